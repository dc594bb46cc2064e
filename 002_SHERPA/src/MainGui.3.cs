/*
 * Event handlers and helpers of the main window that open help documents, the quick start guide
 * and settings dialogs, and reload settings from a chosen file. Several menu items and buttons
 * share one helper each, so each dialog is built in one place. To open contour optimization, a row
 * of the contour grid is needed. Its ContourId indexes contourDataList, and that entry's
 * ImageDataListIndex picks the image path and rectangle passed to the dialog. Loading a settings
 * file reads it through Config, copies the values into the segmentation, export and
 * contour-analysis controls, and then saves and rebuilds the recent-files menu.
 */
using System;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.UI;
using Emgu.CV.Structure;

namespace SHERPA
{
    public partial class MainGui : Form
    {
        //-------------------------------------------------------------------------------------------------------------
        private void setForceConvexityEnabled(Boolean status)
        {
            // The compactness, CDF and PCAF minimum-match inputs and their labels are switched
            // together, so the whole group follows one status value.
            labelCompactnessMatch.Enabled = status;
            labelBigger6.Enabled = status;
            textBoxCompactnessMatchMin.Enabled = status;
            labelCDFMatch.Enabled = status;
            labelBigger4.Enabled = status;
            textBoxCDFMatchMin.Enabled = status;
            labelPCAFMatch.Enabled = status;
            labelBigger5.Enabled = status;
            textBoxPCAFMatchMin.Enabled = status;
        }

        private void MainGui_Shown(object sender, EventArgs e)
        {
            // show "Quick Start Guide" if it should be 
            if (Config.ShowQuickStartGuide)
            {
                // This runs on Shown rather than in the constructor, so the guide appears after
                // the main window is visible.
                openQuickStartGuide();
            }
        }

        private void openQuickStartGuide()
        {
            QuickStartGuide quickStartGuide = new QuickStartGuide();
            // Show is modeless, so the guide can stay open while the user keeps working in the
            // main window.
            quickStartGuide.Show();
        }

        private void quickstartGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openQuickStartGuide();
        }

        private void openContourOptimizationSettings()
        {
            // With no rows there is no contour to hand to the dialog, so the user is asked to run
            // the analysis first.
            if ((dataGridViewContourData == null) || (dataGridViewContourData.RowCount == 0))
            {
                MessageBox.Show("Please start contour analysis first, since a valid contour is required to test optimization settings.");
            }
            else
            {
                // first contour in list
                if (dataGridViewContourData.SelectedRows.Count == 0)
                {
                    // Selecting row 0 ensures SelectedRows[0] below exists. If several rows are
                    // selected, the first entry of SelectedRows is used.
                    dataGridViewContourData.Rows[0].Selected = true;
                }

                // The ContourId cell value, not the row position, indexes contourDataList, so a
                // sorted grid still opens the matching contour.
                int selectedIndex = (int)dataGridViewContourData.SelectedRows[0].Cells["ContourId"].Value;
                // The contour given to the dialog is built in this storage, which stays alive
                // until the modal ShowDialog returns and is then released.
                using (MemStorage storage = new MemStorage())
                {
                    ContourOptimizationSettings optimizationForm = new ContourOptimizationSettings(contourDataList[selectedIndex].Contour.GetEmguCVContour(storage), imageDataList[contourDataList[selectedIndex].ImageDataListIndex].FilePath, imageDataList[contourDataList[selectedIndex].ImageDataListIndex].Rect);
                    optimizationForm.ShowDialog();
                }
            }
        }

        private void configureContourOptimizationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openContourOptimizationSettings();
        }

        private void buttonConfigureContourOptimization_Click(object sender, EventArgs e)
        {
            openContourOptimizationSettings();
        }

        private void checkBoxApplyContourOptimization_CheckedChanged(object sender, EventArgs e)
        {
            // Each toggle writes straight to Segmentation.OptimizationApply, with no separate
            // apply step.
            Segmentation.OptimizationApply = checkBoxApplyContourOptimization.Checked;
        }

        private void guideToSuitableSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The path is relative, so the PDF is looked up from the current working directory
                // and opened with the application associated with that file type.
                Process.Start("Documentation\\A straightforward way to suitable settings.pdf");
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file or no associated viewer, is shown to the
                // user instead of being thrown.
                MessageBox.Show("Could not open guide, maybe no pdf viewer is installed.\nError message:\n" + ex.Message);
            }
        }

        private void openSettingsImageTypeDialog()
        {
            enterImageType imageType = new enterImageType();
            imageType.ShowDialog();
        }

        private void configureImageTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSettingsImageTypeDialog();
        }

        private void configureImageTypeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            openSettingsImageTypeDialog();
        }

        private void selectSegmentationProceduresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The parent menu is dropped down before its submenu, because the submenu can only
            // open inside a visible parent. This leaves the user where manual navigation would.
            objectsToolStripMenuItem.Select();
            objectsToolStripMenuItem.ShowDropDown();
            selectSegmentationSettingsToolStripMenuItem.Select();
            selectSegmentationSettingsToolStripMenuItem.ShowDropDown();
        }

        private void configureContourOptimizationToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            openContourOptimizationSettings();
        }

        private void selectFeaturesToExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This uses the same two-step opening, here leading to the export data selection
            // submenu.
            exportToolStripMenuItem.Select();
            exportToolStripMenuItem.ShowDropDown();
            exportSelectDataToExportToolStripMenuItem.Select();
            exportSelectDataToExportToolStripMenuItem.ShowDropDown();
        }


        private void technicalDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("Documentation\\Technical Details.pdf");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not open technical details document, maybe no pdf viewer is installed.\nError message:\n" + ex.Message);
            }
        }

        private void loadSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The settings menu is closed so it does not stay open over the file dialog.
            settingsToolStripMenuItem.HideDropDown();

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Choose config file";
            openFileDialog.Filter = "dmini-files (*.dmini)|*.dmini|All files (*.*)|*.*";
            // The dialog starts at the config file currently in use.
            openFileDialog.InitialDirectory = Path.GetDirectoryName(Config.FilenameConfig);
            openFileDialog.FileName = Path.GetFileName(Config.FilenameConfig);
            openFileDialog.FilterIndex = 0;
            openFileDialog.CheckPathExists = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filename = openFileDialog.FileName;
                // readConfig reports success as a bool. Only on success are the three calls below
                // run, so the controls show the new values. Otherwise they keep the previous
                // settings.
                if (Config.readConfig(filename))
                {
                    // load of config file was ok
                    toolStripStatusLabelMainGui.Text = "Settings loaded from file \"" + filename + "\"";

                    configFileNameList.addFileName(filename);

                    // now use loaded data
                    setSegmentationMethodsToConfig();
                    setExportOptionsToConfig();
                    readContourAnalyzingSettingsFromConfig();
                }
                else
                {
                    // load of config file was not ok
                    MessageBox.Show("Could not load settings from file \"" + filename + "\"");
                    // A file that failed to load is dropped from the recent list, so it is not
                    // offered again.
                    configFileNameList.removeFileName(filename);
                }
                // This runs after either branch, so the saved list and the rebuilt menu reflect
                // the addition or the removal.
                configFileNameList.writeConfigFilesList();
                updateLoadConfigMenuStrip();
            }
        }

        private void exportMetaferVSAIFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            contoursStartExportToVSAIFile();
        }

        private void garbageCollectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GC.Collect();
            // Waiting after the collection means finalizers it queued have run before the handler
            // returns.
            GC.WaitForPendingFinalizers();
        }

        private void tabControlMainGui_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Cancelling the switch to a disabled page keeps the user on the current tab.
            e.Cancel = !e.TabPage.Enabled;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components, so it is disposed only
            // when present and only on an explicit Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
