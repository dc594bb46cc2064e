/*
 * Keeps the contour-analysis parameters in step across three places: the form's text boxes, check
 * boxes and menu items, the static Segmentation properties, and the in-memory Config. Saved
 * settings flow Config → Segmentation → controls through readContourAnalyzingSettingsFromConfig.
 * Edited settings flow controls → Segmentation through readContourAnalyzigSettingsFromTextboxes,
 * and then on to Config through storeContourAnalyzingSettingsToConfig. contoursStartAnalyzing uses
 * these values to decide whether the cached contourDataList can be re-matched and shown again, or
 * must be cleared and rebuilt by a new analysis. The export methods lock the contour tab while
 * they run; the event handlers at the end keep Force Convexity implying Use Convexity and set
 * change flags that later repopulation reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using System.Windows.Forms;

namespace SHERPA
{
    public partial class MainGui : Form
    {
        /// <summary>
        /// Copies the five segmentation-method flags from Config onto the menu checkmarks. It reads
        /// Config and does not write it.
        /// </summary>
        private void setSegmentationMethodsToConfig()
        {
            contoursSettingsUseRATSToolStripMenuItem.Checked = Config.ContourAnalysisUseRATS;
            contoursSettingsUseOtsuThresholdingToolStripMenuItem.Checked = Config.ContourAnalysisUseOtsuThresholding;
            contoursSettingsUseHistogramEqualizationToolStripMenuItem.Checked = Config.ContourAnalysisUseHistogramEqualization;
            contoursSettingsUseCannyEdgeDetectionToolStripMenuItem.Checked = Config.ContourAnalysisUseCannyEdgeDetection;
            contoursSettingsUseAdaptiveThresholdingToolStripMenuItem.Checked = Config.ContourAnalysisUseAdaptiveThresholding;
        }

        /// <summary>
        /// Builds a flags value from the checked menu items. For example, with Otsu and RATS
        /// checked the result is OTSU | RATS, and with nothing checked it stays None.
        /// contoursStartAnalyzing switches on the stored value, and only RATS on its own matches
        /// its RATS case.
        /// </summary>
        public void getSegmentationMethodsFromMenuStrip()
        {
            var segAlgorithms = Segmentation.SegmentationMethods.None;
            if (contoursSettingsUseOtsuThresholdingToolStripMenuItem.Checked) segAlgorithms |= Segmentation.SegmentationMethods.OTSU;
            if (contoursSettingsUseHistogramEqualizationToolStripMenuItem.Checked) segAlgorithms |= Segmentation.SegmentationMethods.HistogramEqualization;
            if (contoursSettingsUseRATSToolStripMenuItem.Checked) segAlgorithms |= Segmentation.SegmentationMethods.RATS;
            if (contoursSettingsUseCannyEdgeDetectionToolStripMenuItem.Checked) segAlgorithms |= Segmentation.SegmentationMethods.CannyEdge;
            if (contoursSettingsUseAdaptiveThresholdingToolStripMenuItem.Checked) segAlgorithms |= Segmentation.SegmentationMethods.AdaptiveThreshold;

            Segmentation.UsedSegmentationMethods = segAlgorithms;
        }

        /// <summary>
        /// Copies the five export flags from Config onto the export menu checkmarks.
        /// </summary>
        private void setExportOptionsToConfig()
        {
            exportBasicMorphologicDataToolStripMenuItem.Checked = Config.ExportBaseMorphologicData;
            exportContourCoordinatesToolStripMenuItem.Checked = Config.ExportCoordinates;
            exportCoordinatesOfContourNormalizedToNoOfEFDsHarmoniesToolStripMenuItem.Checked = Config.ExportCoordinatsNormalizedToNoOfEFDs;
            exportEllipticFourierDescriptorsToolStripMenuItem.Checked = Config.ExportEFDs;
            exportCroppedImagesOfContourToolStripMenuItem.Checked = Config.ExportImages;
        }

        /// <summary>
        /// Copies the export menu checkmarks back into Config in memory. Both contour exports call
        /// this first, so the export uses the menu state at the moment of the click.
        /// </summary>
        private void getExportOptionsFromMenuStrip()
        {
            Config.ExportBaseMorphologicData = exportBasicMorphologicDataToolStripMenuItem.Checked;
            Config.ExportCoordinates = exportContourCoordinatesToolStripMenuItem.Checked;
            Config.ExportCoordinatsNormalizedToNoOfEFDs = exportCoordinatesOfContourNormalizedToNoOfEFDsHarmoniesToolStripMenuItem.Checked;
            Config.ExportEFDs = exportEllipticFourierDescriptorsToolStripMenuItem.Checked;
            Config.ExportImages = exportCroppedImagesOfContourToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Parses the text boxes first and copies values into Config only if every field parsed. On
        /// failure Config is left untouched, but Segmentation may already hold the fields parsed
        /// before the failing one. This method changes Config only in memory;
        /// saveContourAnalyzingSettingsToConfig and the contour export are the callers here that
        /// write it to a file.
        /// </summary>
        public void storeContourAnalyzingSettingsToConfig()
        {
            if(readContourAnalyzigSettingsFromTextboxes())
            {
                Config.ContourAnalysisUseRATS = contoursSettingsUseRATSToolStripMenuItem.Checked;
                Config.ContourAnalysisUseOtsuThresholding = contoursSettingsUseOtsuThresholdingToolStripMenuItem.Checked;
                Config.ContourAnalysisUseHistogramEqualization = contoursSettingsUseHistogramEqualizationToolStripMenuItem.Checked;
                Config.ContourAnalysisUseCannyEdgeDetection = contoursSettingsUseCannyEdgeDetectionToolStripMenuItem.Checked;
                Config.ContourAnalysisUseAdaptiveThresholding = contoursSettingsUseAdaptiveThresholdingToolStripMenuItem.Checked;

                // These Segmentation values are the ones just parsed, including the clamped inner
                // area and smoothing sigma.
                Config.ContourAreaMin = Segmentation.ContourAreaMin;
                Config.ContourAreaMax = Segmentation.ContourAreaMax;
                Config.ContourPerimeterMin = Segmentation.ContourPerimeterMin;
                Config.ContourPerimeterMax = Segmentation.ContourPerimeterMax;
                Config.ContourMinImageBorderDistance = Segmentation.ContourMinImageBorderDistance;
                Config.ContourExamineInnerArea = Segmentation.ContourExamineInnerArea;
                Config.OptimizationApply = Segmentation.OptimizationApply;
                Config.ContourHuForEFDsTemplateMax = Segmentation.ContourHuForEFDsTemplateMax;
                Config.ContourEFDsMatchMax = Segmentation.ContourEFDsMatchMax;
                Config.ContourStandardDeviationMin = Segmentation.ContourStandardDeviationMin;
                Config.ContourCDFMax = Segmentation.ContourCDFMax;
                Config.ContourPCAFMax = Segmentation.ContourPCAFMax;
                Config.ContourCHMDFMax = Segmentation.ContourCHMDFMax;
                Config.ContourWidthHeightRatioMin = Segmentation.ContourWidthHeightRatioMin;
                Config.ContourWidthHeightRatioMax = Segmentation.ContourWidthHeightRatioMax;
                Config.ContourMinRankingIndexToShow = Segmentation.ContourMinRankingIndexToShow;
                Config.ShowHeuristicDescriptors = Segmentation.ShowHeuristicDescriptors;
                Config.UseConvexityForContourAnalysis = Segmentation.UseConvexityForContourAnalysis;
                Config.ForceConvexityForContourAnalysis = Segmentation.ForceConvexityForContourAnalysis;
                Config.ContourPCAFMatchMin = Segmentation.ContourPCAFMatchMin;
                Config.ContourCDFMatchMin = Segmentation.ContourCDFMatchMin;
                Config.ContourSmoothedPerimeterRatioMin = Segmentation.ContourSmoothedPerimeterRatioMin;
                Config.ContourSmoothedPerimeterSigma = Segmentation.ContourSmoothedPerimeterSigma;
                Config.ContourCompactnessMatchMin = Segmentation.ContourCompactnessMatchMin;
                Config.ContourFormFactorMin = Segmentation.ContourFormFactorMin;
            }
        }

        /// <summary>
        /// The file is written even when parsing fails; it then holds the unchanged in-memory
        /// Config.
        /// </summary>
        private void saveContourAnalyzingSettingsToConfig()
        {
            storeContourAnalyzingSettingsToConfig();
            Config.writeConfig(Config.FilenameConfig);
        }

        /// <summary>
        /// Loads Config into Segmentation and then mirrors it into the controls. The order matters,
        /// because writeContourAnalyzigSettingsToTextboxes reads from Segmentation, not from
        /// Config.
        /// </summary>
        private void readContourAnalyzingSettingsFromConfig()
        {
            Segmentation.ContourAreaMin = Config.ContourAreaMin;
            Segmentation.ContourAreaMax = Config.ContourAreaMax;
            Segmentation.ContourPerimeterMin = Config.ContourPerimeterMin;
            Segmentation.ContourPerimeterMax = Config.ContourPerimeterMax;
            Segmentation.ContourMinImageBorderDistance = Config.ContourMinImageBorderDistance;
            Segmentation.ContourExamineInnerArea = Config.ContourExamineInnerArea;
            Segmentation.OptimizationApply = Config.OptimizationApply;
            Segmentation.ContourHuForEFDsTemplateMax = Config.ContourHuForEFDsTemplateMax;
            Segmentation.ContourEFDsMatchMax = Config.ContourEFDsMatchMax;
            Segmentation.ContourStandardDeviationMin = Config.ContourStandardDeviationMin;
            Segmentation.ContourCDFMax = Config.ContourCDFMax;
            Segmentation.ContourCHMDFMax = Config.ContourCHMDFMax;
            Segmentation.ContourPCAFMax = Config.ContourPCAFMax;
            Segmentation.ContourWidthHeightRatioMin = Config.ContourWidthHeightRatioMin;
            Segmentation.ContourWidthHeightRatioMax = Config.ContourWidthHeightRatioMax;
            Segmentation.ContourMinRankingIndexToShow = Config.ContourMinRankingIndexToShow;
            Segmentation.ShowHeuristicDescriptors = Config.ShowHeuristicDescriptors;
            Segmentation.UseConvexityForContourAnalysis = Config.UseConvexityForContourAnalysis;
            Segmentation.ForceConvexityForContourAnalysis = Config.ForceConvexityForContourAnalysis;
            Segmentation.ContourPCAFMatchMin = Config.ContourPCAFMatchMin;
            Segmentation.ContourCDFMatchMin = Config.ContourCDFMatchMin;
            Segmentation.ContourFormFactorMin = Config.ContourFormFactorMin;
            Segmentation.ContourSmoothedPerimeterRatioMin = Config.ContourSmoothedPerimeterRatioMin;
            Segmentation.ContourSmoothedPerimeterSigma = Config.ContourSmoothedPerimeterSigma;
            Segmentation.ContourCompactnessMatchMin = Config.ContourCompactnessMatchMin;

            // Fills the controls from the Segmentation values set above, then sets the method menu
            // checkmarks from Config.
            writeContourAnalyzigSettingsToTextboxes();
            setSegmentationMethodsToConfig();
        }

        /// <summary>
        /// Formats each value with Config.Culture, so that
        /// readContourAnalyzigSettingsFromTextboxes, which parses with the same culture, reads the
        /// same numbers back. Fixed-point formats round: 0.12345 shown with F4 becomes "0.1235",
        /// and reading it back stores 0.1235. That rounded value can then differ from Config and
        /// trigger the save prompt.
        /// </summary>
        private void writeContourAnalyzigSettingsToTextboxes()
        {
            textBoxContourAreaMin.Text = Segmentation.ContourAreaMin.ToString(Config.Culture);
            textBoxContourAreaMax.Text = Segmentation.ContourAreaMax.ToString(Config.Culture);
            textBoxContourPerimeterMin.Text = Segmentation.ContourPerimeterMin.ToString(Config.Culture);
            textBoxContourPerimeterMax.Text = Segmentation.ContourPerimeterMax.ToString(Config.Culture);
            // The border distance and the inner-area percentage are integers, so "D" shows them
            // without decimals.
            textBoxContourDistanceImageBorder.Text = Segmentation.ContourMinImageBorderDistance.ToString("D", Config.Culture);
            textBoxExamineInnerArea.Text = Segmentation.ContourExamineInnerArea.ToString("D", Config.Culture);
            checkBoxApplyContourOptimization.Checked = Segmentation.OptimizationApply;
            textBoxHuMatchForEFDsTemplateMax.Text = Segmentation.ContourHuForEFDsTemplateMax.ToString("F4", Config.Culture);
            textBoxEFDsMatchMax.Text = Segmentation.ContourEFDsMatchMax.ToString("F4", Config.Culture);
            textBoxStandardDeviationMin.Text = Segmentation.ContourStandardDeviationMin.ToString("F2", Config.Culture);
            textBoxContourCDFMax.Text = Segmentation.ContourCDFMax.ToString("F2", Config.Culture);
            textBoxPCAFMax.Text = Segmentation.ContourPCAFMax.ToString("F2", Config.Culture);
            textBoxWidthHeightRatioMin.Text = Segmentation.ContourWidthHeightRatioMin.ToString("F2", Config.Culture);
            textBoxWidthHeightRatioMax.Text = Segmentation.ContourWidthHeightRatioMax.ToString("F2", Config.Culture);
            textBoxCHMDFMax.Text = Segmentation.ContourCHMDFMax.ToString("F2", Config.Culture);
            textBoxSmoothedPerimeterRatioMin.Text = Segmentation.ContourSmoothedPerimeterRatioMin.ToString("F3", Config.Culture);
            textBoxSmoothedPerimeterSigma.Text = Segmentation.ContourSmoothedPerimeterSigma.ToString("F2", Config.Culture);
            textBoxFormfactorMin.Text = Segmentation.ContourFormFactorMin.ToString("F3", Config.Culture);
            checkBoxUseConvexityForContourAnalysis.Checked = Segmentation.UseConvexityForContourAnalysis;
            checkBoxForceConvexityForAnalysis.Checked = Segmentation.ForceConvexityForContourAnalysis;
            // Use Convexity enables the CDF, PCAF and CHMDF controls. setForceConvexityEnabled
            // receives the negation of Force Convexity, so it is passed true while Force is off.
            setUseConvexityEnabled(Segmentation.UseConvexityForContourAnalysis);
            setForceConvexityEnabled(!Segmentation.ForceConvexityForContourAnalysis);
            textBoxCDFMatchMin.Text = Segmentation.ContourCDFMatchMin.ToString("F3", Config.Culture);
            textBoxPCAFMatchMin.Text = Segmentation.ContourPCAFMatchMin.ToString("F3", Config.Culture);
            textBoxCompactnessMatchMin.Text = Segmentation.ContourCompactnessMatchMin.ToString("F3", Config.Culture);
            // NumericUpDown.Value throws ArgumentOutOfRangeException if the stored index lies
            // outside the control's Minimum and Maximum.
            numericUpDownMinRankingIndexToShow.Value = Segmentation.ContourMinRankingIndexToShow;
            checkBoxShowHeuristicDescriptors.Checked = Segmentation.ShowHeuristicDescriptors;
        }

        /// <summary>
        /// Converts every text box with Config.Culture and assigns each result to Segmentation as
        /// soon as it is parsed. A failure at one field therefore leaves the earlier fields updated
        /// and the later ones unchanged. Any exception, such as an empty or non-numeric text
        /// (FormatException) or an integer overflow, is caught, reported once, and returns false.
        /// Two values are clamped on the way: an inner area above 100 becomes 100, and a sigma
        /// below 1.0 becomes 1.0. Negative inner areas are not clamped.
        /// </summary>
        private bool readContourAnalyzigSettingsFromTextboxes()
        {
            try
            {
                Segmentation.ContourAreaMin = Convert.ToDouble(textBoxContourAreaMin.Text, Config.Culture);
                Segmentation.ContourAreaMax = Convert.ToDouble(textBoxContourAreaMax.Text, Config.Culture);
                Segmentation.ContourPerimeterMin = Convert.ToDouble(textBoxContourPerimeterMin.Text, Config.Culture);
                Segmentation.ContourPerimeterMax = Convert.ToDouble(textBoxContourPerimeterMax.Text, Config.Culture);
                Segmentation.ContourMinImageBorderDistance = Convert.ToInt32(textBoxContourDistanceImageBorder.Text, Config.Culture);
                Segmentation.ContourExamineInnerArea = Convert.ToInt32(textBoxExamineInnerArea.Text, Config.Culture);
                // Example: "150" is stored as 100 and the box is rewritten to "100".
                if (Segmentation.ContourExamineInnerArea > 100)
                {
                    Segmentation.ContourExamineInnerArea = 100;
                    textBoxExamineInnerArea.Text = "100";
                }
                Segmentation.OptimizationApply = checkBoxApplyContourOptimization.Checked;
                Segmentation.ContourHuForEFDsTemplateMax = Convert.ToDouble(textBoxHuMatchForEFDsTemplateMax.Text, Config.Culture);
                Segmentation.ContourEFDsMatchMax = Convert.ToDouble(textBoxEFDsMatchMax.Text, Config.Culture);
                Segmentation.ContourStandardDeviationMin = Convert.ToDouble(textBoxStandardDeviationMin.Text, Config.Culture);
                Segmentation.ContourCDFMax = Convert.ToDouble(textBoxContourCDFMax.Text, Config.Culture);
                Segmentation.ContourPCAFMax = Convert.ToDouble(textBoxPCAFMax.Text, Config.Culture);
                Segmentation.ContourWidthHeightRatioMin = Convert.ToDouble(textBoxWidthHeightRatioMin.Text, Config.Culture);
                Segmentation.ContourWidthHeightRatioMax = Convert.ToDouble(textBoxWidthHeightRatioMax.Text, Config.Culture);
                Segmentation.ContourCHMDFMax = Convert.ToDouble(textBoxCHMDFMax.Text, Config.Culture);
                Segmentation.ContourSmoothedPerimeterRatioMin = Convert.ToDouble(textBoxSmoothedPerimeterRatioMin.Text, Config.Culture);
                Segmentation.ContourSmoothedPerimeterSigma = Convert.ToDouble(textBoxSmoothedPerimeterSigma.Text, Config.Culture);
                // Example: "0.5" is stored as 1.0 and the box shows "1.00". Rewriting the box
                // raises its TextChanged event.
                if (Segmentation.ContourSmoothedPerimeterSigma < 1.0)
                {
                    Segmentation.ContourSmoothedPerimeterSigma = 1.0;
                    textBoxSmoothedPerimeterSigma.Text = "1.00";
                }
                Segmentation.ContourCompactnessMatchMin = Convert.ToDouble(textBoxCompactnessMatchMin.Text, Config.Culture);
                Segmentation.UseConvexityForContourAnalysis = checkBoxUseConvexityForContourAnalysis.Checked;
                Segmentation.ForceConvexityForContourAnalysis = checkBoxForceConvexityForAnalysis.Checked;
                Segmentation.ContourPCAFMatchMin = Convert.ToDouble(textBoxPCAFMatchMin.Text, Config.Culture);
                Segmentation.ContourCDFMatchMin = Convert.ToDouble(textBoxCDFMatchMin.Text, Config.Culture);
                Segmentation.ContourFormFactorMin = Convert.ToDouble(textBoxFormfactorMin.Text, Config.Culture);
                Segmentation.ContourMinRankingIndexToShow = (int)numericUpDownMinRankingIndexToShow.Value;
                Segmentation.ShowHeuristicDescriptors = checkBoxShowHeuristicDescriptors.Checked;
                // Parsing also shows or hides the heuristic descriptor columns, so every caller
                // applies that setting to the grid immediately.
                DataHandling.showHeuristicDescriptorsInDataGridView(dataGridViewContourData, Segmentation.ShowHeuristicDescriptors);
            }
            catch
            {
                // One message covers every parse error, whether the value is out of range or
                // simply not a number.
                MessageBox.Show("Parameter out of Range detected!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Empties the grid and the cached list, but keeps the list instance rather than setting it
        /// to null. After this, contoursStartAnalyzing sees Count == 0 and takes the fresh-analysis
        /// path. The forced collection and the wait for finalizers reclaim the released contour
        /// data before a new analysis allocates more.
        /// </summary>
        public void clearContourData()
        {
            dataGridViewContourData.Rows.Clear();

            if (contourDataList != null)
                contourDataList.Clear();

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        
        /// <summary>
        /// With false, the method shows the wait cursor, resets and shows the progress bar, and
        /// shows and enables the cancel button. It also disables the start button, the menu, the
        /// Templates and Images tabs, the grid and the settings panel. The Contours tab page itself
        /// stays enabled so that the progress bar and cancel button stay usable. True reverses each
        /// of these steps, except the progress value, which is left as it is.
        /// </summary>
        private void enableControlsOnContourTab(bool setToEnabled)
        {
            if (setToEnabled)
                Cursor = Cursors.Default;
            else
                Cursor = Cursors.WaitCursor;

            if (!setToEnabled)
                progressBarContours.Value = 0;
            progressBarContours.Visible = !setToEnabled;
            buttonContourProgressCancel.Visible = !setToEnabled;
            buttonContourProgressCancel.Enabled = !setToEnabled;
            buttonContoursStartAnalyze.Enabled = setToEnabled;
            menuStripMainGui.Enabled = setToEnabled;
            tabControlMainGui.TabPages["tabPageTemplates"].Enabled = setToEnabled;
            tabControlMainGui.TabPages["tabPageImages"].Enabled = setToEnabled;
            dataGridViewContourData.Enabled = setToEnabled;
            tableLayoutPanelContoursSettings.Enabled = setToEnabled;

            // Repaints at once, because callers such as templatesStartExport then block the UI
            // thread with synchronous work.
            Refresh();
        }

        /// <summary>
        /// Locks or unlocks the menu and all three tab pages, including the Templates page itself.
        /// Unlike the contour version, it has no progress bar or cancel button to show.
        /// </summary>
        private void enableControlsOnTemplatesTab(bool setToEnabled)
        {
            if (setToEnabled)
                Cursor = Cursors.Default;
            else
                Cursor = Cursors.WaitCursor;

            menuStripMainGui.Enabled = setToEnabled;
            tabControlMainGui.TabPages["tabPageTemplates"].Enabled = setToEnabled;
            tabControlMainGui.TabPages["tabPageImages"].Enabled = setToEnabled;
            tabControlMainGui.TabPages["tabPageContours"].Enabled = setToEnabled;

            Refresh();
        }

        /// <summary>
        /// Decides between reusing the cached contours and running a new analysis. The cache is
        /// cleared when the settings changed and a cache exists, or when the settings did not
        /// change and there is no cache. Tracing the four cases: changed with a cache → clear → new
        /// analysis; unchanged with a cache → reuse; changed with no cache → new analysis;
        /// unchanged with no cache → grid cleared → new analysis.
        /// </summary>
        private async void contoursStartAnalyzing()
        {
            // the values now in the textboxes decide whether the cached contours can be reused;
            // a bad value has been reported and nothing is analyzed
            if (!readContourAnalyzigSettingsFromTextboxes()) { return; }

            // get segmentation method from menu
            getSegmentationMethodsFromMenuStrip();

            // check inner area setting
            checkInnerArea();

            // examine, if contours were already analyzed and conclude what to do
            switch (Segmentation.UsedSegmentationMethods)
            {
                // Matches only when RATS is the sole method selected; any combination that
                // includes RATS goes to the default branch. Here a difference between the top-hat
                // size used last time and Config.TopHatSize also counts as a change.
                case Segmentation.SegmentationMethods.RATS:
                    // topHatSize relevant for RATS
                    if (
                        ((Segmentation.RelevantSettingsHaveChanged() == true ||
                        Segmentation.TopHatSize != Config.TopHatSize) &&
                        contourDataList != null &&
                        contourDataList.Count != 0) ||
                        ((!Segmentation.RelevantSettingsHaveChanged() &&
                        Segmentation.TopHatSize == Config.TopHatSize) &&
                        (contourDataList == null || contourDataList.Count == 0))
                       )
                    {
                        clearContourData();
                    }
                    break;
                default:
                    // topHatSize not relevant
                    if (((Segmentation.RelevantSettingsHaveChanged() == true) &&
                        contourDataList != null &&
                        contourDataList.Count != 0) ||
                        ((!Segmentation.RelevantSettingsHaveChanged()) &&
                        (contourDataList == null || contourDataList.Count == 0))
                       )
                    {
                        clearContourData();
                    }
                    break;
            }

            // Runs after the cache decision. At this point Segmentation already holds the freshly
            // parsed text-box values, and the prompt compares them with Config.
            promptForSaveSettings();

            // if we already got a list of contourData, repopulate the dataGridView,
            // otherwise find contours in all images and store data to dataGridView
            if (contourDataList != null && contourDataList.Count != 0)
            {
                // The cached contours are matched against the templates now loaded, and Force
                // Convexity decides which templates may be the best match.
                DataHandling.recalculateContourMatches(contourDataList, templateDataList, progressBarContours);

                // Both branches end by filling the grid with the same arguments. The repopulate
                // path also resets the convexity flags and recalculates smoothed perimeter ratios
                // if sigma was edited. A sigma change on its own takes the else branch, which does
                // not recalculate those ratios.
                if (_forceConvexityForAnalysisHasChanged || _useConvexityForAnalysis != checkBoxUseConvexityForContourAnalysis.Checked)
                {
                    _forceConvexityForAnalysisHasChanged = false;
                    _useConvexityForAnalysis = checkBoxUseConvexityForContourAnalysis.Checked;

                    repopulateContourDataGridviewDueToQualityParameters();
                }
                else
                {
                    DataHandling.populateContourDataGridView(dataGridViewContourData, contourDataList, imageDataList, templateDataList, checkBoxUseConvexityForContourAnalysis.Checked, checkBoxForceConvexityForAnalysis.Checked, checkBoxShowHeuristicDescriptors.Checked, progressBarContours);
                }
            }
            else
            {
                // Records the top-hat size used for this analysis, so that the next RATS-only run
                // can compare it with Config.TopHatSize.
                Segmentation.TopHatSize = Config.TopHatSize;

                // A fresh list replaces the cached contours before the analysis fills a new one.
                contourDataList = new List<ContourDataItem>();

                // doContourAnalysis locks the controls, runs the analysis and re-enables them.
                doContourAnalysis(true);
            }
        }
        
        /// <summary>
        /// Compares every parsed Segmentation value with Config using exact equality, and every
        /// method checkmark with its Config flag. If any differs, it asks the user. Yes copies the
        /// values into Config in memory only. No leaves them different, so the same question comes
        /// back on the next analysis.
        /// </summary>
        private void promptForSaveSettings()
        {
            // look for modified segmentation settings
            if (
                Segmentation.ContourAreaMax != Config.ContourAreaMax ||
                Segmentation.ContourAreaMin != Config.ContourAreaMin || 
                Segmentation.ContourCDFMatchMin != Config.ContourCDFMatchMin || 
                Segmentation.ContourCDFMax != Config.ContourCDFMax || 
                Segmentation.ContourCHMDFMax != Config.ContourCHMDFMax || 
                Segmentation.ContourCompactnessMatchMin != Config.ContourCompactnessMatchMin || 
                Segmentation.ContourEFDsMatchMax != Config.ContourEFDsMatchMax || 
                Segmentation.ContourExamineInnerArea != Config.ContourExamineInnerArea || 
                Segmentation.ContourFormFactorMin != Config.ContourFormFactorMin || 
                Segmentation.ContourHuForEFDsTemplateMax != Config.ContourHuForEFDsTemplateMax || 
                Segmentation.ContourMinImageBorderDistance != Config.ContourMinImageBorderDistance || 
                Segmentation.ContourMinRankingIndexToShow != Config.ContourMinRankingIndexToShow || 
                Segmentation.ContourPCAFMatchMin != Config.ContourPCAFMatchMin || 
                Segmentation.ContourPCAFMax != Config.ContourPCAFMax || 
                Segmentation.ContourPerimeterMax != Config.ContourPerimeterMax || 
                Segmentation.ContourPerimeterMin != Config.ContourPerimeterMin || 
                Segmentation.ContourSmoothedPerimeterRatioMin != Config.ContourSmoothedPerimeterRatioMin || 
                Segmentation.ContourSmoothedPerimeterSigma != Config.ContourSmoothedPerimeterSigma || 
                Segmentation.ContourStandardDeviationMin != Config.ContourStandardDeviationMin || 
                Segmentation.ContourWidthHeightRatioMax != Config.ContourWidthHeightRatioMax || 
                Segmentation.ContourWidthHeightRatioMin != Config.ContourWidthHeightRatioMin || 
                Segmentation.ShowHeuristicDescriptors != Config.ShowHeuristicDescriptors || 
                Segmentation.UseConvexityForContourAnalysis != Config.UseConvexityForContourAnalysis || 
                Segmentation.ForceConvexityForContourAnalysis != Config.ForceConvexityForContourAnalysis || 
                Segmentation.OptimizationApply != Config.OptimizationApply ||
                contoursSettingsUseRATSToolStripMenuItem.Checked != Config.ContourAnalysisUseRATS ||
                contoursSettingsUseOtsuThresholdingToolStripMenuItem.Checked != Config.ContourAnalysisUseOtsuThresholding ||
                contoursSettingsUseHistogramEqualizationToolStripMenuItem.Checked != Config.ContourAnalysisUseHistogramEqualization ||
                contoursSettingsUseCannyEdgeDetectionToolStripMenuItem.Checked != Config.ContourAnalysisUseCannyEdgeDetection ||
                contoursSettingsUseAdaptiveThresholdingToolStripMenuItem.Checked != Config.ContourAnalysisUseAdaptiveThresholding
                )
            {
                // storeContourAnalyzingSettingsToConfig parses the text boxes again; they were
                // just parsed successfully, so the same values are stored.
                if (MessageBox.Show("Save Settings for Contour Analysis?", "Settings for Contour Analysis were changed", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    storeContourAnalyzingSettingsToConfig();
                }
            }
        }

        /// <summary>
        /// Counts the rows marked for export before asking for a file name. Each row's Export cell
        /// must hold a bool, because the cast unboxes it. If backgroundWorkerExportContour is
        /// already busy, a second request does nothing and shows no message.
        /// </summary>
        private void contoursStartExport()
        {
            // check, if at least a single contour is marked for export
            int exportCount = 0;

            getExportOptionsFromMenuStrip();

            foreach (DataGridViewRow dgr in dataGridViewContourData.Rows)
            {
                // A null or non-bool Export cell would throw here, since the value is unboxed
                // directly to bool.
                if ((bool)dgr.Cells["Export"].Value == true)
                    exportCount++;
            }

            if (exportCount == 0)
            {
                MessageBox.Show("Please select contours to export");
            }
            else if (!backgroundWorkerExportContour.IsBusy)
            {
                var saveDialog = new SaveFileDialog();
                saveDialog.Title = "Choose filename(s) for contour export";
                saveDialog.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
                saveDialog.FilterIndex = 0;
                saveDialog.CheckPathExists = true;
                saveDialog.InitialDirectory = Config.FolderForExport;

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    // The controls stay locked after this method returns. This method does not
                    // re-enable them; it leaves that for after the background export.
                    enableControlsOnContourTab(false);

                    fileNameForContourExport = saveDialog.FileName;

                    toolStripStatusLabelMainGui.Text = "Exporting contours";

                    // store parameters to special config file that is related to the export file
                    configFileNameBeforeExport = Config.FilenameConfig;
                    // The temporary file is a snapshot of the in-memory Config taken before the
                    // analyzed settings overwrite it, so it can be restored below.
                    string configFileNameTemporary = DataHandling.GetTempFileName("dmini");
                    Config.writeConfig(configFileNameTemporary);
                    storeContourAnalyzingSettingsToConfig();
                    // Example: exporting to "data.csv" writes the settings used next to it as
                    // "data.csv.settings.dmini".
                    Config.writeConfig(fileNameForContourExport + ".settings.dmini");
                    // Reloading the temporary copy replaces the in-memory settings just stored, so
                    // the export changes no setting, saved or not; the active settings file keeps
                    // its name.
                    Config.readConfig(configFileNameTemporary);
                    // Restores the remembered active file name after the reload, so later saves
                    // still go to the same settings file.
                    Config.FilenameConfig = configFileNameBeforeExport;
                    // Set after the reload, so that the reload does not overwrite the newly chosen
                    // export folder.
                    Config.FolderForExport = Path.GetDirectoryName(saveDialog.FileName);

                    progressBarContours.Maximum = 100;

                    // From here the export runs on backgroundWorkerExportContour, using
                    // fileNameForContourExport set above.
                    backgroundWorkerExportContour.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Exports the loaded templates synchronously on the UI thread. It locks the contour-tab
        /// controls for the duration and unlocks them as soon as the export call returns.
        /// </summary>
        private void templatesStartExport()
        {
            if (templateDataList == null || templateDataList.Count == 0)
            {
                MessageBox.Show("Please load templates first");
            }
            else
            {
                var saveDialog = new SaveFileDialog();
                saveDialog.Title = "Choose filename(s) for template export";
                saveDialog.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
                saveDialog.FilterIndex = 0;
                saveDialog.CheckPathExists = true;
                saveDialog.InitialDirectory = Config.FolderForExport;

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    enableControlsOnContourTab(false);

                    progressBarContours.Maximum = 100;

                    fileNameForTemplateExport = saveDialog.FileName;

                    // The chosen folder is kept in Config in memory and becomes the starting
                    // folder of the next export dialog.
                    Config.FolderForExport = Path.GetDirectoryName(saveDialog.FileName);

                    toolStripStatusLabelMainGui.Text = "Exporting templates";
                    // Repaints so the status text is visible before the blocking export begins.
                    Refresh();

                    // No exception handling here: if the export throws, the status text and the
                    // locked controls are left as they are.
                    DataHandling.exportTemplates(fileNameForTemplateExport, templateDataList);
                    toolStripStatusLabelMainGui.Text = "";
                    enableControlsOnContourTab(true);
                }
            }
        }

        /// <summary>
        /// Same row check as contoursStartExport, but the export runs synchronously and there is no
        /// check on the background worker. The grid is passed to the export together with the
        /// contour, image and template lists.
        /// </summary>
        private void contoursStartExportToVSAIFile()
        {
            // check, if at least a single contour is marked for export
            int exportCount = 0;

            getExportOptionsFromMenuStrip();

            foreach (DataGridViewRow dgr in dataGridViewContourData.Rows)
            {
                if ((bool)dgr.Cells["Export"].Value == true)
                    exportCount++;
            }

            if (exportCount == 0)
            {
                MessageBox.Show("Please select contours to export");
            }
            else
            {
                var saveDialog = new SaveFileDialog();
                saveDialog.Title = "Choose filename(s) for VSAI export";
                saveDialog.Filter = "VSAI files (*.vsai)|*.vsai|All files (*.*)|*.*";
                saveDialog.FilterIndex = 0;
                saveDialog.CheckPathExists = true;
                saveDialog.InitialDirectory = Config.FolderForExport;

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    enableControlsOnContourTab(false);

                    progressBarContours.Maximum = 100;

                    fileNameForContourExportToVSAIFile = saveDialog.FileName;

                    Config.FolderForExport = Path.GetDirectoryName(saveDialog.FileName);

                    toolStripStatusLabelMainGui.Text = "Exporting contours to VSAI file";
                    Refresh();

                    DataHandling.exportContoursToVSAI(fileNameForContourExportToVSAIFile, dataGridViewContourData, contourDataList, imageDataList, templateDataList);
                    toolStripStatusLabelMainGui.Text = "";

                    // Unlocks the controls only after the synchronous export has returned.
                    enableControlsOnContourTab(true);
                }
            }
        }

        /// <summary>
        /// Normalizes the inner-area text box and ties the border-distance box to it. An empty box
        /// becomes "0". Text that is not a number returns early, leaving the tooltip and the border
        /// box's enabled state unchanged. Example: "80" disables the border-distance box and sets
        /// the tooltip to "Examine only the center 80% of each image".
        /// </summary>
        private void checkInnerArea()
        {
            if (textBoxExamineInnerArea.Text == "")
            {
                textBoxExamineInnerArea.Text = "0";
            }

            // Text that is no number, such as pasted letters, is left for the analysis to report.
            int inne;
            // int.TryParse uses the current culture here, whereas the settings parser uses
            // Config.Culture.
            if (!int.TryParse(textBoxExamineInnerArea.Text, out inne))
                return;
            if (inne > 100)
            {
                inne = 100;
                textBoxExamineInnerArea.Text = "100";
            }
            // The border distance can be edited only when the whole image (exactly 100%) is
            // examined. Below 100%, including negative values, the box is disabled.
            if (inne == 100)
            {
                textBoxContourDistanceImageBorder.Enabled = true;
            }
            else
            {
                textBoxContourDistanceImageBorder.Enabled = false;
            }

            toolTipMainGui.SetToolTip(textBoxExamineInnerArea, string.Format("Examine only the center {0}% of each image", inne));
        }

        /// <summary>
        /// Refills the grid from the cached contours without running segmentation again.
        /// </summary>
        private void repopulateContourDataGridviewDueToQualityParameters()
        {
            if (contourDataList == null)
                return;

            // The flag is cleared before recalculating, so each sigma edit costs at most one
            // recalculation of the smoothed perimeter ratios.
            if (_sigmaForSmoothingHasChanged)
            {
                _sigmaForSmoothingHasChanged = false;
                DataHandling.recalculateContourSmoothedPerimeterRatios(contourDataList, progressBarContours);
            }
            DataHandling.populateContourDataGridView(dataGridViewContourData, contourDataList, imageDataList, templateDataList, checkBoxUseConvexityForContourAnalysis.Checked, checkBoxForceConvexityForAnalysis.Checked, checkBoxShowHeuristicDescriptors.Checked, progressBarContours);
        }

        /// <summary>
        /// Shows or hides the heuristic descriptor columns at once, without re-analysis; the
        /// Segmentation value is updated only at the next parse.
        /// </summary>
        private void checkBoxShowHeuristicDescriptors_CheckedChanged(object sender, EventArgs e)
        {
            DataHandling.showHeuristicDescriptorsInDataGridView(dataGridViewContourData, checkBoxShowHeuristicDescriptors.Checked);
        }

        /// <summary>
        /// Sorts the contour grid by the clicked column and toggles its direction. Clicking the
        /// Show column does nothing. Example: clicking the area column twice sorts it ascending,
        /// then descending; a third click finds Descending, so it resets that column and sorts
        /// ascending again.
        /// </summary>
        private void dataGridViewContourData_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Get the column the user clicked
            var newColumn = dataGridViewContourData.Columns[e.ColumnIndex];
            if (newColumn == dataGridViewContourData.Columns["Show"])
                return;

            if (oldDataGridViewContourDataSortingColumn != null)
            {
                // The direction flips to descending only when the same column is clicked and the
                // grid currently reports ascending order.
                if (oldDataGridViewContourDataSortingColumn == newColumn &&
                    dataGridViewContourData.SortOrder == SortOrder.Ascending)
                {
                    dataGridViewContourDataSortingDirection =
                        ListSortDirection.Descending;
                }
                else
                {
                    dataGridViewContourDataSortingDirection =
                        ListSortDirection.Ascending;
                    // Clears the previous column's glyph and makes it NotSortable, so that only
                    // the column just clicked shows a sort arrow.
                    oldDataGridViewContourDataSortingColumn.HeaderCell.SortGlyphDirection =
                        SortOrder.None;
                    oldDataGridViewContourDataSortingColumn.SortMode =
                        DataGridViewColumnSortMode.NotSortable;
                }
            }
            else
            {
                dataGridViewContourDataSortingDirection =
                    ListSortDirection.Ascending;
            }

            // If no column has been selected, display an
            // error dialog  box.
            if (newColumn == null)
            {
                MessageBox.Show("Select a single column and try again.",
                    "Error: Invalid Selection", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
            else
            {
                // The column is switched to Programmatic so its glyph can be set; each click sorts
                // through this handler.
                dataGridViewContourData.Sort(newColumn, dataGridViewContourDataSortingDirection);
                newColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                newColumn.HeaderCell.SortGlyphDirection =
                    dataGridViewContourDataSortingDirection == ListSortDirection.Ascending ?
                    SortOrder.Ascending : SortOrder.Descending;
            }

            // Remembers the clicked column, which the next click compares against to decide the
            // direction.
            oldDataGridViewContourDataSortingColumn =
                dataGridViewContourData.Columns[e.ColumnIndex];
        }

        /// <summary>
        /// Keeps the invariant that Force Convexity implies Use Convexity, from the Use side.
        /// Unchecking Use also unchecks Force, which raises Force's own change handling.
        /// </summary>
        private void checkBoxUseConvexity_CheckedChanged(object sender, EventArgs e)
        {
            // contoursStartAnalyzing compares this field with the check box to detect a change; it
            // also updates the field after repopulating the grid.
            _useConvexityForAnalysis = checkBoxUseConvexityForContourAnalysis.Checked;
            setUseConvexityEnabled(_useConvexityForAnalysis);

            // if user desactivates Use Convexity, then force Convexity is also not valid anymore
            if (!checkBoxUseConvexityForContourAnalysis.Checked)
                checkBoxForceConvexityForAnalysis.Checked = false;
        }

        /// <summary>
        /// Any edit sets the flag, even one that ends at the same value.
        /// repopulateContourDataGridviewDueToQualityParameters clears it; tabPageTemplates_Enter
        /// reads it without clearing it.
        /// </summary>
        private void textBoxSmoothedPerimeterSigma_TextChanged(object sender, EventArgs e)
        {
            _sigmaForSmoothingHasChanged = true;
        }

        /// <summary>
        /// Marks Force Convexity as changed so that the next analysis repopulates the grid.
        /// Checking Force also checks Use, keeping Force ⇒ Use from this side.
        /// </summary>
        private void checkBoxForceConvexity_CheckedChanged(object sender, EventArgs e)
        {
            _forceConvexityForAnalysisHasChanged = true;
            _forceConvexityForAnalysis = checkBoxForceConvexityForAnalysis.Checked;
            setForceConvexityEnabled(!_forceConvexityForAnalysis);
            // if convexity is forced, then the setting Use Convexity must also be checked
            if (checkBoxForceConvexityForAnalysis.Checked)
            {
                checkBoxUseConvexityForContourAnalysis.Checked = true;
            }
        }

        /// <summary>
        /// Parses the settings before the Templates tab is shown. The result is ignored, so after a
        /// parse error the tab still opens with the partly updated values.
        /// </summary>
        private void tabPageTemplates_Enter(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            readContourAnalyzigSettingsFromTextboxes();

            // check, if we have to refill the datagridview containing template data
            if (Segmentation.ConvexityParametersChanged())
            {
                // Passes the sigma flag without resetting it, so the contour side still sees the
                // edit on its next repopulation.
                DataHandling.repopulateTemplateDataGridViewDueToConvexityParameters(dataGridViewTemplateData, templateDataList, _sigmaForSmoothingHasChanged);
            }

            // the colours of the template data need to be reloaded anyway
            DataHandling.colorizeTemplateDataGridView(dataGridViewTemplateData, templateDataList);

            // This always recolors the template grid, whether or not it was refilled.
            Cursor = Cursors.Default;
        }
        
        /// <summary>
        /// Enables or disables the convexity-based limits (CDF, PCAF and CHMDF maximum boxes and
        /// their labels) together with Use Convexity.
        /// </summary>
        private void setUseConvexityEnabled(bool status)
        {
            labelConvexityDefectionFactor.Enabled = status;
            labelSmaller6.Enabled = status;
            textBoxContourCDFMax.Enabled = status;
            labelPCAF.Enabled = status;
            labelSmaller10.Enabled = status;
            textBoxPCAFMax.Enabled = status;
            labelCHMDF.Enabled = status;
            labelSmaller9.Enabled = status;
            textBoxCHMDFMax.Enabled = status;
        }
    }
}
