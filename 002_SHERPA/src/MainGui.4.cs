/*
 * Loads template files and runs contour analysis for the main window. It also declares the Windows
 * taskbar COM interface that drives progress shown on the taskbar button. readTemplateData asks
 * for files, fills templateDataList on a worker task and shows the result in the template grid.
 * doContourAnalysis needs both templateDataList and imageDataList. It either recomputes every
 * contour on a worker task or only refreshes the values of the existing contourDataList. Progress
 * reaches the form's bars through the callbacks r and s, and the static change flags decide how
 * much work the next analysis redoes.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Emgu.CV;
using System.Runtime.CompilerServices;

namespace SHERPA
{
    public partial class MainGui : Form
    {

        #region PROGRESSBAR
        /// <summary>
        /// COM interop binds these methods to the native interface by slot position, so the
        /// declaration order must stay exactly as it is, inherited ITaskbarList and ITaskbarList2
        /// methods included. The PreserveSig methods ignore the returned HRESULT. The methods
        /// without it turn a failing HRESULT into a thrown COMException.
        /// </summary>
        [ComImport()]
            [Guid("ea1afb91-9e28-4b86-90e9-9e9f8a5eefaf"),
            InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        interface ITaskbarList3
        {
            // ITaskbarList
            [PreserveSig]
            void HrInit();
            [PreserveSig]
            void AddTab(IntPtr hwnd);
            [PreserveSig]
            void DeleteTab(IntPtr hwnd);
            [PreserveSig]
            void ActivateTab(IntPtr hwnd);
            [PreserveSig]
            void SetActiveAlt(IntPtr hwnd);

            // ITaskbarList2
            [PreserveSig]
            void MarkFullscreenWindow(
                IntPtr hwnd,
                [MarshalAs(UnmanagedType.Bool)] bool fFullscreen);

            // ITaskbarList3

            void SetProgressValue(IntPtr hwnd, ulong ullCompleted, ulong ullTotal);

            /// <summary>
            /// Takes one of the TBPFLAG values; doContourAnalysis passes TBPF_NOPROGRESS when it
            /// finishes, which clears the taskbar progress.
            /// </summary>
            void SetProgressState(IntPtr hwnd, TBPFLAG tbpFlags);

            void RegisterTab(IntPtr hwndTab, IntPtr hwndMDI);

            void UnregisterTab(IntPtr hwndTab);

            void SetTabOrder(IntPtr hwndTab, IntPtr hwndInsertBefore);

            void SetTabActive(IntPtr hwndTab, IntPtr hwndMDI, TBATFLAG tbatFlags);

            /// <summary>
            /// The array is passed as a native pointer, so cButtons must not exceed the array
            /// length.
            /// </summary>
            void ThumbBarAddButtons(IntPtr hwnd, uint cButtons, [MarshalAs(UnmanagedType.LPArray)] THUMBBUTTON[] pButtons
            );

            void ThumbBarUpdateButtons(IntPtr hwnd, uint cButtons, [MarshalAs(UnmanagedType.LPArray)] THUMBBUTTON[] pButtons
            );

            void ThumbBarSetImageList(IntPtr hwnd, IntPtr himl);

            void SetOverlayIcon(IntPtr hwnd, IntPtr hIcon, [MarshalAs(UnmanagedType.LPWStr)] string pszDescription);

            void SetThumbnailTooltip(IntPtr hwnd, [MarshalAs(UnmanagedType.LPWStr)] string pszTip);

            /// <summary>
            /// Passed by reference so the native side receives a pointer to the four ints of the
            /// RECT.
            /// </summary>
            void SetThumbnailClip(IntPtr hwnd, ref RECT prcClip);
        }
        //Progress Bar implementation and related options
        /// <summary>
        /// The flags that specify the structure of each button in a ThumbButtons.
        /// </summary>

        enum THBFLAGS
        {
            /// <summary>
            /// Bit flags that can be OR-ed together; ENABLED is 0, so a button with no other bit
            /// set is enabled.
            /// </summary>
            THBF_ENABLED = 0,
            THBF_DISABLED = 0x1,
            THBF_DISMISSONCLICK = 0x2,
            THBF_NOBACKGROUND = 0x4,
            THBF_HIDDEN = 0x8
        }
        enum THBMASK
        {
            /// <summary>
            /// Bits for THUMBBUTTON.dwMask that say which of the struct's fields hold valid data.
            /// </summary>
            THB_BITMAP = 0x1,
            THB_ICON = 0x2,
            THB_TOOLTIP = 0x4,
            THB_FLAGS = 0x8
        }

        /// <summary>
        /// Sequential layout keeps the fields in the native order. CharSet.Auto marshals szTip as
        /// UTF-16 on current Windows.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        struct THUMBBUTTON
        {
            [MarshalAs(UnmanagedType.U4)]
            public THBMASK dwMask;
            public uint iId;
            public uint iBitmap;
            public IntPtr hIcon;
            /// <summary>
            /// The tooltip is stored inline as a fixed buffer of 260 characters rather than as a
            /// pointer, and longer text is cut off.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szTip;
            [MarshalAs(UnmanagedType.U4)]
            public THBFLAGS dwFlags;
        }

        /// <summary>
        /// Four ints laid out in sequence, matching the native RECT the interface expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
            public RECT(int left, int top, int right, int bottom)
            {
                this.left = left;
                this.top = top;
                this.right = right;
                this.bottom = bottom;
            }
        }

        /// <summary>
        /// Specifies constants for values that are not "usual" for progress bars..
        /// </summary>

        private enum TBPFLAG
        {
            /// <summary>
            /// Progress states for SetProgressState; NOPROGRESS is 0, and the nonzero values are
            /// single bits.
            /// </summary>
            TBPF_NOPROGRESS = 0,
            TBPF_INDETERMINATE = 0x1,
            TBPF_NORMAL = 0x2,
            TBPF_ERROR = 0x4,
            TBPF_PAUSED = 0x8
        }

        private enum TBATFLAG
        {
            TBATF_USEMDITHUMBNAIL = 0x1,
            TBATF_USEMDILIVEPREVIEW = 0x2
        }

        /// <summary>
        /// Progress callback for template loading. It runs on the UI thread because the
        /// Progress&lt;int&gt; that wraps it is created there, and it only moves the template
        /// progress bar.
        /// </summary>
        private void r(int value)
        {
            progressBarTemplateData.Value = value;
        }

        /// <summary>
        /// Progress callback for contour analysis. It sets the contour bar and passes the same
        /// value to the taskbar with a total of 100, so value is treated as a percentage, e.g. 40
        /// shows 40 of 100. doContourAnalysis sets progressBarContours.Maximum to 100 to match.
        /// </summary>
        private void s(int value)
        {
            progressBarContours.Value = value;
            tbl.SetProgressValue(this.Handle, (ulong)value, (ulong)100);
        }
        #endregion







        #region instantiate datagirdview styles
        /// <summary>
        /// Static, so every MainGui instance and every grid that uses one of these shares the same
        /// style object.
        /// </summary>
        public static DataGridViewCellStyle styleForWhite = new DataGridViewCellStyle();
        public static DataGridViewCellStyle styleForLightGray = new DataGridViewCellStyle();
        public static DataGridViewCellStyle styleForLightGreen = new DataGridViewCellStyle();
        public static DataGridViewCellStyle styleForDarkGreen = new DataGridViewCellStyle();
        public static DataGridViewCellStyle styleForLightRed = new DataGridViewCellStyle();
        public static DataGridViewCellStyle styleForDarkRed = new DataGridViewCellStyle();
        public static DataGridViewCellStyle styleForLightBlue = new DataGridViewCellStyle();

        #endregion

        







        #region mustfit parameter change detection

        private static bool _useConvexityForAnalysis = false;

        private static bool _forceConvexityForAnalysis = false;
        /// <summary>
        /// Read-only view of the static flag, so other classes can read it but not set it.
        /// </summary>
        public static bool ForceConvexityForAnalysis { get { return _forceConvexityForAnalysis; } }

        /// <summary>
        /// Checked only in the recalculation branch of doContourAnalysis: when set, contour matches
        /// are recalculated and the flag is cleared.
        /// </summary>
        private static bool _forceConvexityForAnalysisHasChanged = false;

        // Global variable to check if seomething has changed
        private static bool _sigmaForSmoothingHasChanged = false;
        #endregion 


        /// <summary>
        /// async void, so callers cannot await it. Errors are handled here, both the inner catch
        /// around the worker task and the outer catch for everything else.
        /// </summary>
        public async void readTemplateData(string[] fileNamesFromOpenFileDialog, FileSelector.SelectionModes selectionMode)
        {
            tabControlMainGui.SelectedTab = tabPageTemplates;
            try
            {
                fileselectorTemplateData.SelectionMode = selectionMode;
                // The mode sets the dialog title. An unknown mode returns at once, before any
                // dialog or state change.
                switch (selectionMode)
                {
                    case FileSelector.SelectionModes.files:
                        fileselectorTemplateData.Title = "Please choose template files.";
                        break;
                    case FileSelector.SelectionModes.folder:
                        fileselectorTemplateData.Title = "Please choose the folder containing the template files.";
                        break;
                    case FileSelector.SelectionModes.subfolders:
                        fileselectorTemplateData.Title ="Please choose the folder containing the template files. \nSubfolders will be included automatically.";
                        break;
                    default:
                        return;
                }

                //use saved or file's  folder or executable path
                fileselectorTemplateData.InitialDirectory = Config.FilenameTemplates;

                // When the user cancels, nothing is changed and the current templates stay loaded.
                if (fileselectorTemplateData.ShowDialog()) // if not cancelled by user
                {


                    toolStripStatusLabelMainGui.Text = string.Format("{0} template file(s) loaded, calculating contours", fileselectorTemplateData.FileNames.Length);
                    // Refresh repaints at once, so the new status text shows before the long load
                    // starts.
                    this.Refresh();
                    // Controls stay disabled while the worker runs, so the user cannot start a
                    // second load or analysis on the same list.
                    enableControlsOnTemplatesTab(false);
                    Cursor = Cursors.WaitCursor;

                    // The capacity is the number of selected files; how many items actually arrive
                    // depends on the worker.
                    templateDataList = new List<TemplateDataItem>(fileselectorTemplateData.FileNames.Length);
                    // Contours found with the old templates are discarded, since they no longer
                    // match the new template list.
                    clearContourData();

                    //report progess
                    var progress = new Progress<int>(r);
                    
                    progressBarTemplateData.Visible = true;
                    try
                    {
                        // The Progress<int> captured the UI synchronization context when it was
                        // built, so r runs on the UI thread while populateTemplateDataList runs on
                        // the thread pool. A failure is shown and the method goes on with whatever
                        // items were added.
                        await System.Threading.Tasks.Task.Run(() => DataHandling.populateTemplateDataList(templateDataList, fileselectorTemplateData.FileNames, progress, cts));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error in contour analyzing: " + ex.GetType().ToString() + ": " + ex.Message);
                    }
                    //if templateList if empty then set it to null
                    if (templateDataList.Count == 0) { templateDataList = null;}

                    // An empty result is stored as null, so doContourAnalysis's "load templates
                    // first" check catches it.
                    DataHandling.populateTemplateDataGridView(dataGridViewTemplateData, templateDataList);
                    progressBarTemplateData.Visible = false;
                    // Reports the number of files chosen in the dialog, not the number of items in
                    // templateDataList.
                    toolStripStatusLabelMainGui.Text = string.Format("{0} template file(s) loaded", fileselectorTemplateData.FileNames.Length);
                    enableControlsOnTemplatesTab(true);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // Clearing the saved path means the next dialog does not open in a folder that
                // just failed.
                MessageBox.Show("Error: Could not read template file(s) from disk. Original error:\n" + ex.Message);
                Config.FilenameTemplates = "";
            }
        }

        /// <summary>
        /// Needs both lists to be loaded. Chooses between a full contour recalculation on a worker
        /// task and a cheaper pass over the existing contourDataList.
        /// </summary>
        public async void doContourAnalysis(bool forceNewContourAnalysis)
        {
            if (templateDataList == null || imageDataList == null) { MessageBox.Show("Please load templates and images first"); return; }
            // Invalid settings in the text boxes stop the run before any state changes.
            if (!readContourAnalyzigSettingsFromTextboxes()) { return; }
            getSegmentationMethodsFromMenuStrip();
            // this is just for the convexity threshold change, as that one is part of the templateDataList
            // but needs to fiddled with if not doing contour Analysis as that brings out contourDataList
            if (Segmentation.ConvexityParametersChanged())
            {
                // Convexity values live in templateDataList, so a change to them needs the
                // template grid rebuilt even when no new contours are calculated.
                DataHandling.repopulateTemplateDataGridViewDueToConvexityParameters(this.dataGridViewTemplateData, templateDataList ,_sigmaForSmoothingHasChanged);
            }
            DataHandling.colorizeTemplateDataGridView(dataGridViewTemplateData, templateDataList);
            dataGridViewContourData.ClearSelection();

            // A full run happens when must-fit parameters changed or there are no contours to
            // reuse; otherwise the else branch only refreshes values.
            if (Segmentation.MustFitParamatersChanged() == true || contourDataList == null || contourDataList.Count == 0 )
            {
                clearContourData();
                _sigmaForSmoothingHasChanged = false;
                enableControlsOnContourTab(false);
                toolStripStatusLabelMainGui.Text = string.Format("Calculating contours from {0} {1} image files using ", imageDataList.Count, Config.ImageType.ToString().ToLower());
                // Builds the status text from every enabled segmentation method. None is skipped,
                // and firstDone puts ", " before each name after the first, e.g. two enabled
                // methods give "..., using A, B".
                bool firstDone = false;
                progressBarContours.Maximum = 100;
                foreach (Segmentation.SegmentationMethods segmentationMethod in Enum.GetValues(typeof(Segmentation.SegmentationMethods)))
                {
                    if (segmentationMethod == Segmentation.SegmentationMethods.None) { continue; }
                    // A method counts as enabled only when all of its bits are set in
                    // UsedSegmentationMethods.
                    if ((Segmentation.UsedSegmentationMethods & segmentationMethod) == segmentationMethod)
                    {
                        if (firstDone) toolStripStatusLabelMainGui.Text += ", "; else firstDone = true;
                        toolStripStatusLabelMainGui.Text += Segmentation.nameOfSegmentationMethod(segmentationMethod);
                        if (segmentationMethod == Segmentation.SegmentationMethods.RATS)
                        {
                            // Adds the RATS sigma range with one decimal in the configured
                            // culture, e.g. "(σ = 1.0 - 3.0)".
                            toolStripStatusLabelMainGui.Text += " (σ = " + Config.RatsSigmaLow.ToString("F1", Config.Culture) + " - " + Config.RatsSigmaHigh.ToString("F1", Config.Culture) + ")";
                        }
                    }
                }

                // 1000 is only the starting capacity; the list grows as contours are added.
                contourDataList = new List<ContourDataItem>(1000);
                // A new token source for each full run, so a cancel from an earlier run does not
                // stop this one.
                cts = new CancellationTokenSource();
                CancellationToken ct = cts.Token;

                //report progess
                var progress = new Progress<int>(s);
                this.Refresh();

                // The stopwatch times both the worker task and the grid population below; it is
                // stopped only after populateContourDataGridView.
                DataHandling.stopWatch.Reset();
                DataHandling.stopWatch.Start();
                try
                {
                    // The progress callback s runs on the UI thread. A failure is reported, and
                    // the finally block still fills the grid with the contours gathered so far.
                    await System.Threading.Tasks.Task.Run(() => DataHandling.populateContourDataList(contourDataList, imageDataList, templateDataList, Segmentation.UsedSegmentationMethods, progress, cts));
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error in contour analyzing: " + ex.GetType().ToString() + ": " + ex.Message);
                }
                finally
                {
                    toolStripStatusLabelMainGui.Text = "Analyzing contours for quality indicators";
                    this.Refresh();
                    
                    
                        // Runs in finally, so the grid is filled after success, error or
                        // cancellation alike, using the partial list in the last two cases.
                        DataHandling.populateContourDataGridView(
                        dataGridViewContourData,
                        contourDataList,
                        imageDataList,
                        templateDataList,
                        checkBoxUseConvexityForContourAnalysis.Checked,
                        checkBoxForceConvexityForAnalysis.Checked,
                        checkBoxShowHeuristicDescriptors.Checked,
                        progressBarContours);
                    
                        DataHandling.stopWatch.Stop();
                    // After a cancel, setting MustFitParametersChanged makes the next call do a
                    // full run instead of reusing an incomplete contourDataList.
                    if (cts.IsCancellationRequested)
                    {
                        Segmentation.MustFitParametersChanged = true;
                        toolStripStatusLabelMainGui.Text = string.Format("Contour analyzing was cancelled, up to now {0} valid contours were found in {1} seconds. {2} contours are unique and match ranking settings.", contourDataList.Count, DataHandling.stopWatch.Elapsed.TotalSeconds.ToString("F1", Config.Culture), dataGridViewContourData.RowCount);
                    }
                    else
                    {
                        toolStripStatusLabelMainGui.Text = string.Format("{0} valid contours were found analyzing {3} image files in {1} seconds. {2} contours are unique and match ranking settings."
                            , contourDataList.Count
                            , DataHandling.stopWatch.Elapsed.TotalSeconds.ToString("F1", Config.Culture)
                            , dataGridViewContourData.RowCount
                            , imageDataList.Count);
                    }
                
                }

                enableControlsOnContourTab(true);
                // Removes the taskbar progress that s had been updating.
                tbl.SetProgressState(Handle, TBPFLAG.TBPF_NOPROGRESS);

                FlashIcon.Flash(this, 3);
            }
            else
            {
                // The recalculation path keeps contourDataList and updates only the values that
                // depend on quality and convexity settings.
                enableControlsOnContourTab(false);
                toolStripStatusLabelMainGui.Text = string.Format("Recalculating values for {0} contours ", contourDataList.Count);
                this.Refresh();
               
                    DataHandling.stopWatch.Reset();
                    DataHandling.stopWatch.Start();
                    // Layout is suspended while many rows change and resumed once at the end, not
                    // after each update.
                    dataGridViewContourData.SuspendLayout();
                    // The flag is cleared first, then the matches are recalculated. This must come
                    // before the grid is repopulated, so the repopulation works from the updated
                    // matches.
                    if (_forceConvexityForAnalysisHasChanged)
                    {
                        _forceConvexityForAnalysisHasChanged = false;
                        DataHandling.recalculateContourMatches(
                            contourDataList, 
                            templateDataList,
                            progressBarContours);

                    }
                    repopulateContourDataGridviewDueToQualityParameters();
                    dataGridViewContourData.ResumeLayout();
                    DataHandling.colorizeTemplateDataGridView(dataGridViewTemplateData, templateDataList);
                    DataHandling.stopWatch.Stop();
                    // Same summary as a full run, but the time covers only this recalculation.
                    toolStripStatusLabelMainGui.Text = string.Format("{0} valid contours were found analyzing {3} image files in {1} s, {2} of these are unique and match ranking settings"
                           , contourDataList.Count
                           , DataHandling.stopWatch.Elapsed.TotalSeconds.ToString("F1", Config.Culture)
                           , dataGridViewContourData.RowCount
                           , imageDataList.Count);
                    enableControlsOnContourTab(true);
             
            }


        }
    }
}
