/*
 * Event handlers of the main window that link its menus, buttons and three grids (templates,
 * images, contours) to work done by DataHandling and Config. Each grid row carries an id cell
 * (TemplateId, ImageId, ContourId), and handlers use that id, not the row index, as the index into
 * templateDataList, imageDataList or contourDataList, so the link survives sorting. Template
 * loading runs asynchronously with a CancellationTokenSource kept in cts. Contour export runs on a
 * BackgroundWorker whose progress and completion handlers update the progress bar and the contour
 * tab. The Cancel button stops both. Settings move between Config, the config file and the
 * controls: loading or resetting updates the controls, and saving collects the controls into
 * Config first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

using System.IO;

using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.UI;

using RATSWrapper;


namespace SHERPA
{
    public partial class MainGui : Form
    {
        private void tabControlMainGui_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A status message from the previous tab would no longer fit the tab now shown, so the
            // label is cleared on every tab change.
            toolStripStatusLabelMainGui.Text = "";
        }

        private void setAllSettingsToDefaultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Reset all Settings do Defaults?", "Settings", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Defaults go into Config first. The next calls carry them into the contour
                // settings, the text boxes and the export menu, and the file is written last, so
                // the saved file holds the defaults.
                Config.setToDefaults();
                readContourAnalyzingSettingsFromConfig();
                writeContourAnalyzigSettingsToTextboxes();
                saveContourAnalyzingSettingsToConfig();
                setExportOptionsToConfig();
                Config.writeConfig(Config.FilenameConfig);
            }
        }

        private void setMicrometerFactorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EnterMicrometerFactor frmMicrometerFactor = new EnterMicrometerFactor();
            // Only an OK refreshes the grids; a cancelled dialog leaves both as they are. The
            // template grid is refilled first, then the contour grid, whose quality parameters are
            // recomputed.
            if (frmMicrometerFactor.ShowDialog() == DialogResult.OK)
            {
                DataHandling.populateTemplateDataGridView(dataGridViewTemplateData, templateDataList); //update quality parameters area
                repopulateContourDataGridviewDueToQualityParameters();
            }
        }

        private void setEFDSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EnterEFDSettings frmEFDSettings = new EnterEFDSettings();
            if (frmEFDSettings.ShowDialog() == DialogResult.OK)
            {
                // Recalculation runs on the UI thread and blocks it. Refresh is called so the
                // status text and wait cursor appear before the work starts.
                toolStripStatusLabelMainGui.Text = "Recalculating EFDs and matching data, this might take a while...";
                this.Cursor = Cursors.WaitCursor;
                this.Refresh();
                // Templates are recalculated before contours because the contour step gets
                // templateDataList for matching, and it must match against the new template EFDs.
                DataHandling.recalculateTemplateEFDs(templateDataList);
                DataHandling.recalculateContourEFDs(contourDataList, templateDataList, progressBarContours);
                // The grid is rebuilt with the current convexity and heuristic check box states,
                // so the shown matches follow the new EFD settings.
                DataHandling.populateContourDataGridView(dataGridViewContourData, contourDataList, imageDataList, templateDataList,
                    checkBoxUseConvexityForContourAnalysis.Checked, checkBoxForceConvexityForAnalysis.Checked,
                    checkBoxShowHeuristicDescriptors.Checked, progressBarContours);
                toolStripStatusLabelMainGui.Text = "";
                this.Cursor = Cursors.Default;
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About frmAbout = new About();
            frmAbout.ShowDialog();
        }

        private void manualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The relative path is resolved against the process's working directory, and
                // Process.Start opens the PDF with whatever application is associated with it. Any
                // failure, such as a missing file or no viewer, ends in the message below.
                Process.Start("Documentation\\Manual.pdf");
            }
            catch(Exception ex)
            {
                MessageBox.Show("Could not open manual, maybe no pdf viewer is installed.\nError message:\n"+ex.Message);
            }
        }

        //
        // Templates:
        private void dataGridViewTemplateData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the header row. Clicks there, or in any column other than Show,
            // are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex != dataGridViewTemplateData.Columns["Show"].Index)  //show was pressed
                return;
            // The TemplateId cell is used as the list index because sorting changes row order but
            // not the ids.
            int templateID = (int)dataGridViewTemplateData.Rows[e.RowIndex].Cells["TemplateId"].Value;
            string filename = templateDataList[templateID].FilePath;
            ShowTemplate frmShowTemplate = new ShowTemplate(filename);
            frmShowTemplate.ShowDialog();
        }

        private void loadTemplateFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadTemplateFiles(FileSelector.SelectionModes.files);
        }

        private void loadTemplateFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadTemplateFiles(FileSelector.SelectionModes.folder);
        }

        private void loadTemplateFolderSubfoldersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadTemplateFiles(FileSelector.SelectionModes.subfolders);
        }

        /// <summary>
        /// Being async void lets the menu handlers call it without awaiting. Everything before and
        /// after the await runs on the UI thread, so the grid and labels can be touched there. The
        /// dialog title is chosen by mode, and any mode not listed returns before a dialog is
        /// shown.
        /// </summary>
        private async void loadTemplateFiles(FileSelector.SelectionModes selectionMode)
        {
            FileSelector fileselectorTemplateData = new FileSelector(FileSelector.DataTypes.template);
            switch (selectionMode)
            {
                case FileSelector.SelectionModes.files:
                    fileselectorTemplateData.Title = "Please choose RATS template data files.";
                    break;
                case FileSelector.SelectionModes.folder:
                    fileselectorTemplateData.Title = "Please choose the folder containing the RATS template data files.";
                    break;
                case FileSelector.SelectionModes.subfolders:
                    fileselectorTemplateData.Title = "Please choose the folder containing the RATS template data files. \nSubfolders will be included automatically.";
                    break;
                default:
                    return;
            }
            fileselectorTemplateData.SelectionMode = selectionMode;
            fileselectorTemplateData.InitialDirectory = Config.FilenameTemplates;
            if (fileselectorTemplateData.ShowDialog())
            {
                string[] filenamesTemplateData = fileselectorTemplateData.FileNames;
                // The previous template list is replaced only after the user confirmed the dialog.
                // A cancelled dialog keeps the loaded templates.
                templateDataList = new List<TemplateDataItem>(filenamesTemplateData.Length);
                // Both grid handlers are detached while the list is rebuilt and the grid refilled.
                // Otherwise, filling the TemplateIsConvex cells would run CellValueChanged against
                // a list still being built. They are attached again after the grid is repopulated.
                dataGridViewTemplateData.CellValueChanged -= dataGridViewTemplateData_CellValueChanged;
                dataGridViewTemplateData.CurrentCellDirtyStateChanged -= dataGridViewTemplateData_CurrentCellDirtyStateChanged;
                DataHandling.populateTemplateDataList(templateDataList, filenamesTemplateData);
                // A Progress<int> created on the UI thread posts its callbacks back to that
                // thread, so the lambda can set the progress bar while the EFD work runs
                // elsewhere.
                var progress = new Progress<int>(percent =>
                {
                    progressBarTemplateData.Value = percent;
                });

                toolStripStatusLabelMainGui.Text = "Loading template data, please look at the progress bar.";
                progressBarTemplateData.Visible = true;
                this.Refresh();
                // A Cancel from an earlier run must not cancel this load.
                cts = new System.Threading.CancellationTokenSource();
                // The call returns true when all templates were processed and false when the token
                // was cancelled. In that case the message reports the list's count as the number
                // loaded, next to the number of files chosen.
                if (await DataHandling.EFDforTemplateAsync(templateDataList, 4096, progress, cts.Token))
                {
                    toolStripStatusLabelMainGui.Text = string.Format("{0} template data file(s) loaded", fileselectorTemplateData.FileNames.Length);
                }
                else
                {
                    toolStripStatusLabelMainGui.Text = string.Format("{0} of {1} template data file(s) successfully loaded before operation was cancelled.",
                        templateDataList.Count, fileselectorTemplateData.FileNames.Length);
                }
                
                progressBarTemplateData.Visible = false;
                // The grid is filled whether or not the load was cancelled, so it shows whatever
                // is in the list.
                DataHandling.populateTemplateDataGridView(dataGridViewTemplateData, templateDataList);
                dataGridViewTemplateData.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewTemplateData_CellValueChanged);
                dataGridViewTemplateData.CurrentCellDirtyStateChanged += new EventHandler(dataGridViewTemplateData_CurrentCellDirtyStateChanged);
            }
        }

        /// <summary>
        /// Text columns compare as strings. Bool columns compare in reverse, so with an ascending
        /// sort True rows come first: for True against False, "False".CompareTo("True") is
        /// negative. All other columns are parsed as numbers with Config.Culture.
        /// </summary>
        private void dataGridViewTemplateData_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (dataGridViewTemplateDataColumsWithTextData.Contains(e.Column.Name))
            {
                e.SortResult = String.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
            }
            else
                if (e.CellValue1.GetType() == typeof(bool))
                    e.SortResult = e.CellValue2.ToString().CompareTo(e.CellValue1.ToString());
                else
                    e.SortResult = double.Parse(e.CellValue1.ToString(), Config.Culture).CompareTo(double.Parse(e.CellValue2.ToString(), Config.Culture));

            int RowIndex1, RowIndex2;
            // On a tie, the two rows are ordered by their templates' file paths, looked up through
            // TemplateID, so equal values keep a stable order.
            if (e.SortResult == 0)
            {
                RowIndex1 = int.Parse(dataGridViewTemplateData.Rows[e.RowIndex1].Cells["TemplateID"].Value.ToString());
                RowIndex2 = int.Parse(dataGridViewTemplateData.Rows[e.RowIndex2].Cells["TemplateID"].Value.ToString());
                e.SortResult = templateDataList[RowIndex1].FilePath.CompareTo(templateDataList[RowIndex2].FilePath);
            }
            // Handled must be set, or the grid ignores SortResult and uses its own comparison.
            e.Handled = true;
        }

        /// <summary>
        /// Commits a click on the "Template is convex" check box at once, so CellValueChanged
        /// follows without leaving the cell.
        /// </summary>
        private void dataGridViewTemplateData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A check box cell stays dirty until the cell is left. Committing here makes
            // CellValueChanged fire on the click itself.
            if (dataGridViewTemplateData.IsCurrentCellDirty)
                dataGridViewTemplateData.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// The user's choice in the "Template is convex" column is stored in the template, as
        /// matching with Force Convexity skips non-convex templates.
        /// </summary>
        private void dataGridViewTemplateData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header rows and every column except TemplateIsConvex are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex != dataGridViewTemplateData.Columns["TemplateIsConvex"].Index)
                return;
            int templateID = (int)dataGridViewTemplateData.Rows[e.RowIndex].Cells["TemplateId"].Value;
            templateDataList[templateID].IsConvex = (bool)dataGridViewTemplateData.Rows[e.RowIndex].Cells["TemplateIsConvex"].Value;
            // Row colours depend on the convexity flag, so the grid is recoloured after each
            // change.
            DataHandling.colorizeTemplateDataGridView(dataGridViewTemplateData, templateDataList);
        }

        private void templatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControlMainGui.SelectedTab = tabPageTemplates;
        }

        //
        // Images:
        private void dataGridViewImageData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same pattern as the template grid. Only the Show column opens the image, and the
            // ImageId cell indexes imageDataList.
            if (e.RowIndex < 0 || e.ColumnIndex != dataGridViewImageData.Columns["Show"].Index) //show was pressed
                return;
            int imageID = (int)dataGridViewImageData.Rows[e.RowIndex].Cells["ImageId"].Value;
            string filename = imageDataList[imageID].FilePath;
            // The stored rectangle is passed along so the image window can show the region of
            // interest for this image.
            Rectangle ROI = imageDataList[imageID].Rect;
            ShowImage frmShowImage = new ShowImage(filename, ROI);
            frmShowImage.ShowDialog();
        }

        private void loadImageFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty filter means no filename filtering for plain file and folder loads.
            loadImageFiles(FileSelector.SelectionModes.files, "");
        }

        private void loadImageFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadImageFiles(FileSelector.SelectionModes.folder,"");
        }

        private void loadImageFolderSubfoldersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadImageFiles(FileSelector.SelectionModes.subfolders,"");
        }

        private void loadImageFolderFilteredFilenamesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EnterFilenameFilter dlg = new EnterFilenameFilter(Config.FilenameWildcardFilterForFolders);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The chosen filter is stored in Config, so the next filter dialog opens with it
                // already filled in.
                Config.FilenameWildcardFilterForFolders = dlg.FilenameFilter;
                loadImageFiles(FileSelector.SelectionModes.folder, dlg.FilenameFilter);
            }
        }

        private void loadImageFolderSubfoldersFilteredFilenamesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EnterFilenameFilter dlg = new EnterFilenameFilter(Config.FilenameWildcardFilterForFolders);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Config.FilenameWildcardFilterForFolders = dlg.FilenameFilter;
                loadImageFiles(FileSelector.SelectionModes.subfolders, dlg.FilenameFilter);
            }
        }

        /// <summary>
        /// The selector is a shared field, not a new object. Mode, title, start folder and filter
        /// are set on each call so nothing carries over from the previous load. The Images tab is
        /// shown first so the progress bar there is visible.
        /// </summary>
        private void loadImageFiles(FileSelector.SelectionModes selectionMode, string filenameWildcardFilterForFolders)
        {
            tabControlMainGui.SelectedTab = tabPageImages;
            try
            {
                fileselectorImageData.SelectionMode = selectionMode;
                switch (selectionMode)
                {
                    case FileSelector.SelectionModes.files:
                        fileselectorImageData.Title = "Please choose image data files.";
                        break;
                    case FileSelector.SelectionModes.folder:
                        fileselectorImageData.Title = "Please choose the folder containing the image data files.";
                        break;
                    case FileSelector.SelectionModes.subfolders:
                        fileselectorImageData.Title = "Please choose the folder containing the image data files. \nSubfolders will be included automatically.";
                        break;
                    default:
                        // An unknown mode returns inside the try, before any dialog or data
                        // change.
                        return;
                }
                fileselectorImageData.InitialDirectory = Config.FilenameImages;
                fileselectorImageData.FilenameWildcardFilterForFolders = filenameWildcardFilterForFolders;
                if (fileselectorImageData.ShowDialog())
                {
                    // The status text counts the files chosen, not the images that ended up in the
                    // list.
                    toolStripStatusLabelMainGui.Text = string.Format("{0} image data file(s) loading", fileselectorImageData.FileNames.Length);
                    this.Refresh();
                    this.Cursor = Cursors.WaitCursor;
                    // Contour data is cleared before the image list is replaced, since contours
                    // point into imageDataList through ImageDataListIndex.
                    clearContourData();
                    imageDataList = new List<imageDataItem>(fileselectorImageData.FileNames.Length);
                    DataHandling.populateImageDataList(imageDataList, fileselectorImageData.FileNames, progressBarImageData);
                    // An empty result is stored as null rather than an empty list, and the grid is
                    // populated with that null.
                    if (imageDataList.Count == 0)
                        imageDataList = null;
                    DataHandling.populateImageDataGridView(dataGridViewImageData, imageDataList);
                    toolStripStatusLabelMainGui.Text = string.Format("{0} image data file(s) loaded", fileselectorImageData.FileNames.Length);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // The wait cursor is reset here too, since an exception skips the reset above.
                // Clearing Config.FilenameImages stops the next dialog from starting in the folder
                // that just failed.
                this.Cursor = Cursors.Default;
                MessageBox.Show("Error: Could not read image data file(s) from disk. Original error:\n" + ex.Message);
                Config.FilenameImages = "";
            }
        }

        /// <summary>
        /// Text columns compare as strings, and every other column is parsed as a number with
        /// Config.Culture. There is no bool branch and no tie-break, so equal values keep no
        /// defined order.
        /// </summary>
        private void dataGridViewImageData_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (dataGridViewImageDataColumsWithTextData.Contains(e.Column.Name))
            {
                e.SortResult = String.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
            }
            else
                e.SortResult = double.Parse(e.CellValue1.ToString(), Config.Culture).CompareTo(double.Parse(e.CellValue2.ToString(), Config.Culture));

            e.Handled = true;
        }

        private void imageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControlMainGui.SelectedTab = tabPageImages;
        }

        //
        //Contours:

        private void tableLayoutPanelContoursSettings_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Dark and light reds mark the first block of settings, greens the block from column
            // 9, and the blue the single header cell in column 7.
            Color brColor1 = Color.FromArgb(255, 128, 128);
            Color brColor2 = Color.FromArgb(255, 200, 200);
            Color brColor3 = Color.FromArgb(144, 238, 144);
            Color brColor4 = Color.FromArgb(200, 255, 200);
            Color brColor5 = Color.FromArgb(125, 196, 235);

            // Rows 0 to 7 can be coloured. Row 1 is never painted by any branch below.
            if (e.Row > 7) // final row with just MDF textbox is not colored
                return;

            // In columns 0 to 5, row 0 is dark red and rows 2 to 5 alternate: odd rows (3, 5)
            // dark, even rows (2, 4) light.
            if ((e.Column >= 0 && e.Column <= 5) && e.Row <= 5)
            {
                if (e.Row < 1)
                {
                    e.Graphics.FillRectangle(new SolidBrush(brColor1), e.CellBounds);
                }
                else
                if (e.Row > 1)
                    if (e.Row % 2 == 1)
                        e.Graphics.FillRectangle(new SolidBrush(brColor1), e.CellBounds);
                    else
                        e.Graphics.FillRectangle(new SolidBrush(brColor2), e.CellBounds);
            }
            if (e.Column == 7 && e.Row == 0)
            {
                e.Graphics.FillRectangle(new SolidBrush(brColor5), e.CellBounds);
            }
            // Row 0 across columns 9 to 21 is the green header. Every other cell goes through the
            // alternating rules below.
            if (e.Row == 0 && e.Column >= 9 && e.Column <= 21)
            {
                e.Graphics.FillRectangle(new SolidBrush(brColor3), e.CellBounds);
            }
            else
                if (e.Row <= 5 || e.Column <= 13) //threshold boundary condition
                {
                    if (e.Column >= 9 && e.Column <= 13)
                    {
                        if (e.Row < 1)
                        {
                            e.Graphics.FillRectangle(new SolidBrush(brColor3), e.CellBounds);
                        }
                        else
                            if (e.Row > 1)
                                if (e.Row % 2 == 1)
                                    e.Graphics.FillRectangle(new SolidBrush(brColor3), e.CellBounds);
                                else
                                    e.Graphics.FillRectangle(new SolidBrush(brColor4), e.CellBounds);
                    }
                    else
                        if (e.Column >= 15 && e.Column <= 17)
                        {
                            if (e.Row < 1)
                            {
                                e.Graphics.FillRectangle(new SolidBrush(brColor3), e.CellBounds);
                            }
                            else
                                if (e.Row > 1)
                                    if (e.Row % 2 == 1)
                                        e.Graphics.FillRectangle(new SolidBrush(brColor3), e.CellBounds);
                                    else
                                        e.Graphics.FillRectangle(new SolidBrush(brColor4), e.CellBounds);
                        }
                        else
                            if (e.Column >= 19 && e.Column <= 21)
                            {
                                if (e.Row < 1)
                                {
                                    e.Graphics.FillRectangle(new SolidBrush(brColor3), e.CellBounds);
                                }
                                else
                                    if (e.Row > 1)
                                        if (e.Row % 2 == 1)
                                            e.Graphics.FillRectangle(new SolidBrush(brColor3), e.CellBounds);
                                        else
                                            e.Graphics.FillRectangle(new SolidBrush(brColor4), e.CellBounds);
                            }
                }
        }

        /// <summary>
        /// Closing is cancelled only when an item was clicked, so the drop-down stays open for
        /// further clicks. Clicking outside or pressing Escape still closes it.
        /// </summary>
        private void DropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                e.Cancel = true;
            }
        }

        private void buttonContourSaveSettings_Click(object sender, EventArgs e)
        {
            // Only Config is updated here. Whether a file is written depends on
            // saveContourAnalyzingSettingsToConfig.
            saveContourAnalyzingSettingsToConfig();
            toolStripStatusLabelMainGui.Text = "Settings for contour analyzation saved";

            toolStripStatusLabelMainGui.Text = "Settings saved to file \"" + Config.FilenameConfig + "\"";
        }

        private void buttonContourRestoreSettings_Click(object sender, EventArgs e)
        {
            // Restores the controls from the values currently held in Config, undoing unsaved
            // edits.
            readContourAnalyzingSettingsFromConfig();
        }

        private void dataGridViewContourData_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks (row -1) are ignored.
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex == dataGridViewContourData.Columns["Show"].Index)
            {
                // The ContourId cell, not the row index, selects the contour, because the grid can
                // be sorted.
                openShowContourWindow((int)dataGridViewContourData.Rows[e.RowIndex].Cells["ContourId"].Value, e.RowIndex);
            }
            else if (e.ColumnIndex == dataGridViewContourData.Columns["Export"].Index && e.Button == MouseButtons.Right)
            {
                // Mono's grid does not open a column's context menu itself, and the menu's
                // "selected" entries act on the rows selected before the click.
                dataGridViewContourData.ClearSelection();
                // The rows come from contourRowsSelectedAtRightClick, filled in CellMouseDown
                // before the click could change the selection.
                foreach (DataGridViewRow row in contourRowsSelectedAtRightClick)
                {
                    row.Selected = true;
                }
                dataGridViewContourData.Columns["Export"].ContextMenuStrip.Show(Cursor.Position);
            }
            else if (e.ColumnIndex == dataGridViewContourData.Columns["Export"].Index)
            {
                // The cell may hold a number or a bool, so both "0" and "False" count as unchecked
                // and switch to true. Any other value switches to false.
                if (dataGridViewContourData.Rows[e.RowIndex].Cells["Export"].Value.ToString() == "0" ||
                    dataGridViewContourData.Rows[e.RowIndex].Cells["Export"].Value.ToString() == "False")
                    dataGridViewContourData.Rows[e.RowIndex].Cells["Export"].Value = true;
                else
                    dataGridViewContourData.Rows[e.RowIndex].Cells["Export"].Value = false;
            }
        }

        private void dataGridViewContourData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Mouse down comes before the click changes the selection, so the selection is
                // saved here for the context menu opened in CellMouseClick.
                contourRowsSelectedAtRightClick = new DataGridViewRow[dataGridViewContourData.SelectedRows.Count];
                dataGridViewContourData.SelectedRows.CopyTo(contourRowsSelectedAtRightClick, 0);
            }
        }

        private void dataGridViewTemplateData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // Double-clicking any cell of a template row opens that template, unlike CellClick,
            // which reacts only to the Show column.
            int dgwrow = (int)e.RowIndex;
            int templateID = (int)dataGridViewTemplateData.Rows[dgwrow].Cells["TemplateId"].Value;
            ShowTemplate frmShowTemplate = new ShowTemplate(templateDataList[templateID].FilePath);
            frmShowTemplate.ShowDialog();
        }

        private void dataGridViewImageData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // Like CellClick, but for any column: the ImageId cell indexes imageDataList, and the
            // stored rectangle goes to the image window.
            int imageID = (int)dataGridViewImageData.Rows[e.RowIndex].Cells["ImageId"].Value;
            ShowImage frmShowImage = new ShowImage(imageDataList[imageID].FilePath, imageDataList[imageID].Rect);
            frmShowImage.ShowDialog();
        }

        private void dataGridViewContourData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // What a double click does depends on the column. Each branch finds its data through
            // this ContourId.
            int contourID = (int)dataGridViewContourData.Rows[e.RowIndex].Cells["ContourId"].Value;
            if (e.ColumnIndex == dataGridViewContourData.Columns["TemplateEFDs"].Index)
            {
                int templateListIndex = contourDataList[contourID].BestEFDMatchingTemplateDataListIndex;
                // The stored index is checked against the list before use, so a negative value or
                // one beyond the current templates opens nothing.
                if ((templateListIndex >= 0) && (templateListIndex < templateDataList.Count))
                {
                    string filename = templateDataList[templateListIndex].FilePath;
                    ShowTemplate frmShowTemplate = new ShowTemplate(filename);
                    frmShowTemplate.ShowDialog();
                }
            }
            else if (e.ColumnIndex == dataGridViewContourData.Columns["File"].Index)
            {
                // The contour's stored image index leads to the image file and its rectangle.
                int imageListIndex = contourDataList[contourID].ImageDataListIndex;
                ShowImage frmShowImage = new ShowImage(imageDataList[imageListIndex].FilePath, imageDataList[imageListIndex].Rect);
                frmShowImage.ShowDialog();
            }
            else if (e.ColumnIndex == dataGridViewContourData.Columns["OptimizationMethod"].Index)
            {
                openContourOptimizationSettings();
            }
            else if (e.ColumnIndex == dataGridViewContourData.Columns["EFDMatch"].Index)
            {
                // show table of EFDs for this contour
                ShowTable frmShowTable = new ShowTable("Elliptic Fourier Descriptors for " + dataGridViewContourData.Rows[e.RowIndex].Cells["File"].Value, "");
                // One style object serves all nine columns, right-aligned so the numbers line up.
                DataGridViewCellStyle dgw = new DataGridViewCellStyle
                {
                    Alignment = DataGridViewContentAlignment.MiddleRight,
                    Padding = new Padding(3, 0, 21, 0) // 21 for SortGlyph, if present
                };
                DataGridView dataGridViewEFDs = frmShowTable.dataGridView;
                dataGridViewEFDs.Columns.Add("Nr", "Nr.");
                dataGridViewEFDs.Columns["Nr"].ToolTipText = "n";
                dataGridViewEFDs.Columns["Nr"].DefaultCellStyle = dgw;
                dataGridViewEFDs.Columns.Add("EFDsContourAn", "a(n)");
                dataGridViewEFDs.Columns["EFDsContourAn"].ToolTipText = "EFD a(n) of Contour";
                dataGridViewEFDs.Columns["EFDsContourAn"].DefaultCellStyle = dgw;
                dataGridViewEFDs.Columns.Add("EFDsContourBn", "b(n)");
                dataGridViewEFDs.Columns["EFDsContourBn"].ToolTipText = "EFD b(n) of Contour";
                dataGridViewEFDs.Columns["EFDsContourBn"].DefaultCellStyle = dgw;
                dataGridViewEFDs.Columns.Add("EFDsContourCn", "c(n)");
                dataGridViewEFDs.Columns["EFDsContourCn"].ToolTipText = "EFD c(n) of Contour";
                dataGridViewEFDs.Columns["EFDsContourCn"].DefaultCellStyle = dgw;
                dataGridViewEFDs.Columns.Add("EFDsContourDn", "d(n)");
                dataGridViewEFDs.Columns["EFDsContourDn"].ToolTipText = "EFD d(n) of Contour";
                dataGridViewEFDs.Columns["EFDsContourDn"].DefaultCellStyle = dgw;
                dataGridViewEFDs.Columns.Add("EFDsContourAnINV", "Inv. a(n)");
                dataGridViewEFDs.Columns["EFDsContourAnINV"].ToolTipText = "Invariant of EFD a(n)";
                dataGridViewEFDs.Columns["EFDsContourAnINV"].DefaultCellStyle = dgw;
                dataGridViewEFDs.Columns.Add("EFDsContourBnINV", "Inv. b(n)");
                dataGridViewEFDs.Columns["EFDsContourBnINV"].ToolTipText = "Invariant of EFD b(n)";
                dataGridViewEFDs.Columns["EFDsContourBnINV"].DefaultCellStyle = dgw;
                dataGridViewEFDs.Columns.Add("EFDsContourCnINV", "Inv. c(n)");
                dataGridViewEFDs.Columns["EFDsContourCnINV"].ToolTipText = "Invariant of EFD c(n)";
                dataGridViewEFDs.Columns["EFDsContourCnINV"].DefaultCellStyle = dgw;
                dataGridViewEFDs.Columns.Add("EFDsContourDnINV", "Inv. d(n)");
                dataGridViewEFDs.Columns["EFDsContourDnINV"].ToolTipText = "Invariant of EFD d(n)";
                dataGridViewEFDs.Columns["EFDsContourDnINV"].DefaultCellStyle = dgw;

                EllipticFourierDescriptors efds = contourDataList[contourID].EFDs;

                // Row 0 holds only a0 and c0, in the a(n) and c(n) columns; the b, d and invariant
                // cells stay empty. Rows 1 to n follow, so a contour with 3 EFDs gives rows
                // numbered 0 to 3.
                dataGridViewEFDs.Rows.Add(0, efds.a0, "", efds.c0, "", "", "", "", "");
                int countEFDs = efds.EFDS.Count;
                for (int i = 0; i < countEFDs; i++)
                {
                    EllipticFourierDescriptors.EFD efd;
                    if (i < efds.EFDS.Count)
                        efd = efds.EFDS[i];
                    else
                        efd = new EllipticFourierDescriptors.EFD();
                    dataGridViewEFDs.Rows.Add(i + 1, efd.an, efd.bn, efd.cn, efd.dn,
                        efd.an_invariant, efd.bn_invariant, efd.cn_invariant, efd.dn_invariant);
                }

                // Show is used rather than ShowDialog, so the table can stay open while the main
                // window is used. The return skips the contour window opened in the final else.
                frmShowTable.Show();
                return;
            }
            else if (e.ColumnIndex == dataGridViewContourData.Columns["Export"].Index)
            {
                // A double click on Export only toggles the checkbox through CellMouseClick and must
                // not open the contour window.
                return;
            }
            else
            {
                openShowContourWindow(contourID, e.RowIndex);
            }
        }

        private void contoursAnalyzeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControlMainGui.SelectedTab = tabPageContours;
            this.Refresh(); // so Contours Tab is redrawn for progress bar
            // The same entry point as the Start button. The menu path only switches to the
            // Contours tab and repaints first.
            contoursStartAnalyzing();
        }

        private void buttonContoursStartAnalyze_Click(object sender, EventArgs e)
        {
            contoursStartAnalyzing();
        }

        private void buttonContourProgressCancel_Click(object sender, EventArgs e)
        {
            // The same button stops a running contour export. It also signals cts, the token
            // source used by the asynchronous template load.
            if (backgroundWorkerExportContour.IsBusy)
                backgroundWorkerExportContour.CancelAsync();
            cts.Cancel();
        }

        private void textBoxCheckForFloat_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key checks are done in DataHandling. The handler receives the text box as sender and
            // the key event, so it can act on the key press.
            DataHandling.checkTextboxInputForFloat(sender, e);
        }

        private void textBoxCheckForInt_KeyPress(object sender, KeyPressEventArgs e)
        {
            DataHandling.checkTextboxInputForInt(sender, e);
        }

        private void textBoxExamineInnerArea_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change, so the inner area check follows each typed character.
            checkInnerArea();
        }

        private void textBoxCHMDF_KeyPress(object sender, KeyPressEventArgs e)
        {
            DataHandling.checkTextboxInputForFloat(sender, e);
        }

        private void markAllContoursForExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets the Export cell of every row in the grid, shown or not, to true.
            foreach (var row in dataGridViewContourData.Rows)
            {
                ((DataGridViewRow)row).Cells["Export"].Value = true;
            }
        }

        private void unmarkAllContoursForExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (var row in dataGridViewContourData.Rows)
            {
                ((DataGridViewRow)row).Cells["Export"].Value = false;
            }
        }

        private void markSelectedContoursForExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts on SelectedRows. When the command comes from the Export column's context menu,
            // this is the selection restored from before the right-click.
            foreach (var row in dataGridViewContourData.SelectedRows)
            {
                ((DataGridViewRow)row).Cells["Export"].Value = true;
            }
        }

        private void unmarkSelectedContoursForExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (var row in dataGridViewContourData.SelectedRows)
            {
                ((DataGridViewRow)row).Cells["Export"].Value = false;
            }
        }
        
        private void dataGridViewContourData_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            try
            {
                // Both rows' ContourIds are read first. They index contourDataList for the last
                // tie-break and, for the Folder column, give the tie order directly.
                int RowIndex1 = int.Parse(dataGridViewContourData.Rows[e.RowIndex1].Cells["ContourId"].Value.ToString());
                int RowIndex2 = int.Parse(dataGridViewContourData.Rows[e.RowIndex2].Cells["ContourId"].Value.ToString());
                // Text columns compare as strings. On a tie the Folder column falls back to
                // ContourId order; other text columns fall back to RankingIndex and then to
                // BestMatchOfEFDs.
                if (dataGridViewContourDataColumsWithTextData.Contains(e.Column.Name))
                {
                    e.SortResult = String.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
                    // sort further, if e.SortResult == 0, use ranking index
                    if (e.SortResult == 0 && e.Column.Name == "Folder")
                        e.SortResult = RowIndex1.CompareTo(RowIndex2);
                    else
                    {
                        // RankingIndex is compared as a number, so 9 sorts before 10.
                        if (e.SortResult == 0)
                            e.SortResult = Convert.ToInt32(dataGridViewContourData.Rows[e.RowIndex1].Cells["RankingIndex"].Value).CompareTo(Convert.ToInt32(dataGridViewContourData.Rows[e.RowIndex2].Cells["RankingIndex"].Value));
                        if (e.SortResult == 0)
                            e.SortResult = contourDataList[RowIndex1].BestMatchOfEFDs.CompareTo(contourDataList[RowIndex2].BestMatchOfEFDs);
                    }
                }
                else
                {
                    // Non-bool values are parsed as numbers with Config.Culture. Ties go to
                    // RankingIndex, unless that is the column being sorted, and then to
                    // BestMatchOfEFDs.
                    if (e.CellValue1.GetType() != typeof(bool))
                    {
                        e.SortResult = double.Parse(e.CellValue1.ToString(), Config.Culture).CompareTo(double.Parse(e.CellValue2.ToString(), Config.Culture));
                        // sort further, if e.SortResult == 0, use ranking index
                        if (e.SortResult == 0 && e.Column.Name != "RankingIndex")
                            e.SortResult = Convert.ToInt32(dataGridViewContourData.Rows[e.RowIndex1].Cells["RankingIndex"].Value).CompareTo(Convert.ToInt32(dataGridViewContourData.Rows[e.RowIndex2].Cells["RankingIndex"].Value));
                        if (e.SortResult == 0)
                            e.SortResult = contourDataList[RowIndex1].BestMatchOfEFDs.CompareTo(contourDataList[RowIndex2].BestMatchOfEFDs);
                    }
                    else // bool
                    {
                        // Arguments are reversed so True rows come first in ascending order. Ties
                        // go through RankingIndex, then the QualityIndicators text, then
                        // BestMatchOfEFDs.
                        e.SortResult = e.CellValue2.ToString().CompareTo(e.CellValue1.ToString());
                        if (e.SortResult == 0)
                            e.SortResult = Convert.ToInt32(dataGridViewContourData.Rows[e.RowIndex1].Cells["RankingIndex"].Value).CompareTo(Convert.ToInt32(dataGridViewContourData.Rows[e.RowIndex2].Cells["RankingIndex"].Value));
                        if (e.SortResult == 0)
                            e.SortResult = dataGridViewContourData.Rows[e.RowIndex1].Cells["QualityIndicators"].Value.ToString().CompareTo(dataGridViewContourData.Rows[e.RowIndex2].Cells["QualityIndicators"].Value.ToString());
                        if (e.SortResult == 0)
                            e.SortResult = contourDataList[RowIndex1].BestMatchOfEFDs.CompareTo(contourDataList[RowIndex2].BestMatchOfEFDs);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed parse or lookup shows a message for that comparison. Handled is still
                // set afterwards, so the grid keeps whatever SortResult held when the exception
                // was thrown.
                MessageBox.Show("Error on sorting Contour Datagrid: " + ex.Message);
            }
            e.Handled = true;
        }

        private void dataGridViewContourData_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Only selected rows get the extra lines. Just the top and bottom edges are drawn, in
            // red.
            if (dataGridViewContourData.Rows[e.RowIndex].Selected)
            {
                using (Pen p = new Pen(System.Drawing.Color.Red))
                {
                    int borderWidth = 2;
                    p.Width = borderWidth;
                    // Each line is drawn inset by half the pen width, so the 2-pixel line stays
                    // inside the row. For a row at top 100 with height 22, the lines fall at y 101
                    // and 121.
                    int offset = borderWidth / 2;
                    int top = e.RowBounds.Top + offset;
                    int left = e.RowBounds.Left + offset;
                    int width = e.RowBounds.Width - borderWidth;
                    int height = e.RowBounds.Height - borderWidth;

                    e.Graphics.DrawLine(p, left, top, left + width, top);
                    e.Graphics.DrawLine(p, left, top + height, left + width, top + height);
                }
            }
        }

        //
        //End Contours

        private void contoursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControlMainGui.SelectedTab = tabPageContours;
        }

        private void buttonSelectSegmentationMethods_Click(object sender, EventArgs e)
        {
            // Opens the Objects menu and then its segmentation submenu in code, so the button
            // leads straight to those settings.
            objectsToolStripMenuItem.Select();
            objectsToolStripMenuItem.ShowDropDown();
            selectSegmentationSettingsToolStripMenuItem.Select();
            selectSegmentationSettingsToolStripMenuItem.ShowDropDown();
        }

        private void saveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A file of the same name is not checked for here, and the dialog starts at the
            // directory and file name of the current config file.
            SaveFileDialog ofd = new SaveFileDialog
            {
                Title = "Choose filename for config file",
                Filter = "dmini-files (*.dmini)|*.dmini|All files (*.*)|*.*",
                InitialDirectory = Path.GetDirectoryName(Config.FilenameConfig),
                FileName = Path.GetFileName(Config.FilenameConfig),
                FilterIndex = 0,
                CheckPathExists = true
            };
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The export options and contour settings shown on screen are copied into Config
                // before writing, so the file holds the current state rather than the last saved
                // one.
                getExportOptionsFromMenuStrip();
                storeContourAnalyzingSettingsToConfig();
                string filename = ofd.FileName;
                // FilenameConfig is set before writing, so it names the chosen file even if the
                // write fails.
                Config.FilenameConfig = filename;
                if (Config.writeConfig(filename))
                {
                    // Only after a successful write is the file added to the recent list, the list
                    // saved and the load menu rebuilt.
                    configFileNameList.addFileName(filename);
                    configFileNameList.writeConfigFilesList();
                    updateLoadConfigMenuStrip();

                    this.toolStripStatusLabelMainGui.Text = "Settings saved to file \"" + Config.FilenameConfig + "\"";
                }
            }
        }

        private void loadSettingsDropDownItem_Click(object sender, EventArgs e)
        {
            // ToolStripItem.ToString returns the item's text, so each load entry's text is its
            // config file path.
            string filename = sender.ToString();
            if (Config.readConfig(filename))
            {
                this.toolStripStatusLabelMainGui.Text = "Settings loaded from file \"" + filename + "\"";
                configFileNameList.addFileName(filename);
                setSegmentationMethodsToConfig();
                setExportOptionsToConfig();
                readContourAnalyzingSettingsFromConfig();
            }
            else
            {
                MessageBox.Show("Could not load settings from file \"" + filename + "\"");
                // A file that fails to load is dropped from the list, so it stops appearing in the
                // menu.
                configFileNameList.removeFileName(filename);
            }
            // The list is saved and the menu rebuilt in both cases, so an addition or removal
            // takes effect at once.
            configFileNameList.writeConfigFilesList();
            updateLoadConfigMenuStrip();
        }

        private void exportContourDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            contoursStartExport();
        }

        private void exportTemplateDataToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            templatesStartExport();
        }

        private void backgroundWorkerExportContour_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread. exportContours gets the worker and the event args,
            // through which progress reports and a cancelled result can reach the two handlers
            // below.
            BackgroundWorker worker = sender as BackgroundWorker;
            DataHandling.exportContours(fileNameForContourExport, dataGridViewContourData, contourDataList, imageDataList, 
                templateDataList, worker, e);
        }

        private void backgroundWorkerExportContour_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The worker raises ProgressChanged on the UI thread, so the bar can be set directly.
            // The value is used as given.
            progressBarContours.Value = e.ProgressPercentage;
        }

        private void backgroundWorkerExportContour_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An error takes priority over cancellation. Otherwise the message depends on
            // e.Cancelled, and a cancelled export reminds the user that files already written stay
            // on disk.
            if (e.Error != null)
            {
                MessageBox.Show("Error on contour export: " + e.Error.Message);
            }
            else
            {
                toolStripStatusLabelMainGui.Text = "Contours exported";
                if (e.Cancelled)
                {
                    MessageBox.Show("You cancelled the contour export, please delete the generated files manually!");
                    toolStripStatusLabelMainGui.Text = "Export of contour data was cancelled";
                }
                else
                {
                    toolStripStatusLabelMainGui.Text = "Contour data was exported";
                }
            }
            // The contour tab controls are enabled again whatever the outcome, whether success,
            // cancellation or error.
            enableControlsOnContourTab(true);
        }        
    }
}
