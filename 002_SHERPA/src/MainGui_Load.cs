/*
 * Sets up the main form when it opens. Loading first resets Config to defaults, then reads either
 * the first recent settings file or the default settings file; if that read fails, it records the
 * default file instead. It then sizes and places the window, builds the columns of the template,
 * image and contour grids and wires their click handlers. Last, it copies Config values into the
 * menus and text boxes. The other methods open a modal contour viewer, rebuild the recent-settings
 * drop-down from configFileNameList, save settings on close and report the selected row count.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;
using System.IO;
using System.Drawing;

namespace SHERPA
{
    public partial class MainGui : Form
    {
        /// <summary>
        /// Runs once when the form loads. The order of steps matters: Config must hold defaults
        /// before the tooltips are built, and the settings file must be read before the menus, the
        /// recent-files drop-down and the analysis text boxes are filled from Config.
        /// </summary>
        private void MainGui_Load(object sender, EventArgs e)
        {
            // setToolTipTexts reads Config at the moment it is called, so calling it right after
            // setToDefaults makes every "recommended" value in the tooltips a default value and
            // not one taken from the settings file read below.
            Config.setToDefaults();
            setToolTipTexts();

            // Starts from the default settings filename and switches to the first entry of the
            // recent-files list only when that list has at least one entry.
            string fileConfig = Config.FilenameConfig;
            if (configFileNameList.lastConfigFiles.Count > 0)
            {
                fileConfig = configFileNameList.lastConfigFiles[0];
            }
            // On a failed read, the failing name is dropped from the recent list and the current
            // Config values (the defaults set above) are written to the default file. That file is
            // then added to the list and the list is saved, so the next start has a readable file
            // to try first.
            if (!Config.readConfig(fileConfig))
            {
                MessageBox.Show("Could not load settings from file \"" + fileConfig + "\". Maybe this the first time SHERPA was started? Using default settings.");
                configFileNameList.removeFileName(fileConfig);
                Config.writeConfig(Config.FilenameConfig);
                configFileNameList.addFileName (Config.FilenameConfig);
                configFileNameList.writeConfigFilesList();
            }
            else
            {
                // The status bar names the file that was actually loaded, which may be a recent
                // file and not the default one.
                toolStripStatusLabelMainGui.Text = "Settings loaded from file \"" + fileConfig + "\"";
            }

            /* first set up items of Main window to generic size */
            
            //resize for netbook
            this.Width = Math.Min(1900, SystemInformation.VirtualScreen.Width);
            // The width is capped at 1900 pixels or at the width of the whole virtual screen,
            // whichever is smaller. If the right edge then passes the working-area width of the
            // screen holding the first control, the window is moved to the left edge. For example,
            // on a single 1366-pixel screen the width becomes 1366, so a window whose left edge is
            // at 100 ends at 1466 and is moved to X = 0.
            if (this.DesktopBounds.Right > Screen.GetWorkingArea(this.Controls[0]).Width)
            {
                // Point is a value type, so the location is copied, changed and assigned back;
                // changing this.Location.X directly would not compile.
                Point pleft = this.Location;
                pleft.X = 0;
                this.Location = pleft;
            }

            //define some styles
            styleForWhite = new DataGridViewCellStyle();
            // styleForWhite is created here, but the other styles below are only given colours, so
            // those objects must already exist before this line runs.
            styleForWhite.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Right-aligned numbers get a 3-pixel left padding and no padding on the other sides.
            styleForWhite.Padding = new Padding(3, 0, 0, 0);

            // Each coloured style sets the selection colour to the same value as its background,
            // so a selected cell keeps its colour instead of turning into the default highlight.
            styleForLightGreen.BackColor = Color.LightGreen;
            styleForLightGreen.SelectionBackColor = Color.LightGreen;

            styleForLightRed.BackColor = Color.FromArgb(255, 200, 200);
            styleForLightRed.SelectionBackColor = Color.FromArgb(255, 200, 200);

            styleForDarkRed.BackColor = Color.FromArgb(255, 128, 128);
            styleForDarkRed.SelectionBackColor = Color.FromArgb(255, 128, 128);

            styleForDarkGreen.BackColor = Color.Green;
            styleForDarkGreen.SelectionBackColor = Color.Green;

            styleForLightGray.BackColor = Color.FromArgb(230, 230, 230);
            styleForLightGray.SelectionBackColor = Color.FromArgb(230, 230, 230);

            styleForLightBlue.BackColor = Color.LightBlue;
            styleForLightBlue.SelectionBackColor = Color.LightBlue;


            //columns for template data
            dataGridViewTemplateData.Columns.Clear();
            dataGridViewTemplateData.RowHeadersVisible = false;
            dataGridViewTemplateData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;

            // The ID column is kept but hidden, so each row carries its ID without showing it.
            dataGridViewTemplateData.Columns.Add("TemplateId", "ID");
            dataGridViewTemplateData.Columns["TemplateId"].Visible = false;
            dataGridViewTemplateData.Columns.Add("File", "File");
            dataGridViewTemplateData.Columns["File"].ToolTipText = "Filename of template file";
            dataGridViewTemplateData.Columns.Add("Folder", "Folder");
            dataGridViewTemplateData.Columns["Folder"].ToolTipText = "Folder of template file";
            // The Folder column takes up the width left over by the others but never shrinks below
            // 43 pixels.
            dataGridViewTemplateData.Columns["Folder"].MinimumWidth = 43;
            dataGridViewTemplateData.Columns["Folder"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Columns.Add(name, header) creates a text column. The "\n" in headers splits them
            // over several lines.
            dataGridViewTemplateData.Columns.Add("Area", "Area\n/ µm²");
            dataGridViewTemplateData.Columns["Area"].ToolTipText = "Area / µm² of template shape";
            dataGridViewTemplateData.Columns["Area"].DefaultCellStyle = styleForWhite;
            dataGridViewTemplateData.Columns.Add("Perimeter", "Perimeter\n/ µm");
            dataGridViewTemplateData.Columns["Perimeter"].ToolTipText = "Perimeter / µm of template contour";
            dataGridViewTemplateData.Columns["Perimeter"].DefaultCellStyle = styleForWhite;
            dataGridViewTemplateData.Columns.Add("Width", "Width\n/ µm");
            dataGridViewTemplateData.Columns["Width"].ToolTipText = "Width / µm of template contour";
            dataGridViewTemplateData.Columns["Width"].DefaultCellStyle = styleForWhite;
            dataGridViewTemplateData.Columns.Add("Height", "Height\n/ µm");
            dataGridViewTemplateData.Columns["Height"].ToolTipText = "Height / µm of template contour";
            dataGridViewTemplateData.Columns["Height"].DefaultCellStyle = styleForWhite;
            dataGridViewTemplateData.Columns.Add("WidthHeightRatio", "Width/Height\nRatio");
            dataGridViewTemplateData.Columns["WidthHeightRatio"].ToolTipText = "Width/height ratio of template contour";
            dataGridViewTemplateData.Columns["WidthHeightRatio"].DefaultCellStyle = styleForWhite;
            dataGridViewTemplateData.Columns.Add("SmoothedPerimeterRatio", "Smooth-\nness");
            dataGridViewTemplateData.Columns["SmoothedPerimeterRatio"].ToolTipText = "Ratio of perimeters of smoothed and original template contour, used to estimate contour smoothness";
            dataGridViewTemplateData.Columns["SmoothedPerimeterRatio"].DefaultCellStyle = styleForWhite;
            dataGridViewTemplateData.Columns.Add("CDF", "CDF\n");
            dataGridViewTemplateData.Columns["CDF"].ToolTipText = "\"Convexity defection factor\" of template  contour";
            dataGridViewTemplateData.Columns["CDF"].DefaultCellStyle = styleForWhite;
            dataGridViewTemplateData.Columns.Add("PCAF", "PCAF\n");
            dataGridViewTemplateData.Columns["PCAF"].ToolTipText = "\"Percent concave area fraction\" of template contour";
            dataGridViewTemplateData.Columns["PCAF"].DefaultCellStyle = styleForWhite;
            dataGridViewTemplateData.Columns.Add("CHMDF", "CHMDF\n");
            dataGridViewTemplateData.Columns["CHMDF"].ToolTipText = "\"Convex hull maximum distance factor\" of template contour";
            dataGridViewTemplateData.Columns["CHMDF"].DefaultCellStyle = styleForWhite;
            // This check-box column sorts by itself when its header is clicked (Automatic), unlike
            // the contour grid, whose columns are set to NotSortable or Programmatic further down.
            DataGridViewCheckBoxColumn colCheckBox = new DataGridViewCheckBoxColumn();
            colCheckBox.HeaderText = "Template\nis convex";
            colCheckBox.Name = "TemplateIsConvex";
            colCheckBox.ToolTipText = "Template is convex, i.e. values for CDF, PCAF and CHMDF are below thresholds (see tab \"Contours\")";
            colCheckBox.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridViewTemplateData.Columns.Add(colCheckBox);
            // With UseColumnTextForButtonValue set, every row's button shows the column Text
            // "Show" and no per-cell value is needed.
            DataGridViewButtonColumn colButton = new DataGridViewButtonColumn();
            colButton.HeaderText = "";
            colButton.Name = "Show";
            colButton.Text = "Show";
            colButton.ToolTipText = "Show template image";
            colButton.UseColumnTextForButtonValue = true;
            dataGridViewTemplateData.Columns.Add(colButton);

            // The handlers are attached in code here, so they are added each time this load method
            // runs.
            dataGridViewTemplateData.CellClick += new DataGridViewCellEventHandler(dataGridViewTemplateData_CellClick);
            dataGridViewTemplateData.CellDoubleClick += new DataGridViewCellEventHandler(dataGridViewTemplateData_CellDoubleClick);

            // Names the template-grid columns whose cells hold text; every other visible value
            // column of this grid holds numbers.
            dataGridViewTemplateDataColumsWithTextData = new string[] { "File", "Folder" };

            /*common stuff*/
            //columns for image data
            dataGridViewImageData.Columns.Clear();
            dataGridViewImageData.RowHeadersVisible = false;
            dataGridViewImageData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;

            dataGridViewImageData.Columns.Add("ImageId", "ID");
            dataGridViewImageData.Columns["ImageId"].Visible = false;
            dataGridViewImageData.Columns.Add("File", "File");
            dataGridViewImageData.Columns["File"].ToolTipText = "Filename of image data file";
            dataGridViewImageData.Columns.Add("Folder", "Folder");
            dataGridViewImageData.Columns["Folder"].ToolTipText = "Folder of image data file";
            dataGridViewImageData.Columns["Folder"].MinimumWidth = 43;
            dataGridViewImageData.Columns["Folder"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colButton = new DataGridViewButtonColumn();
            colButton.HeaderText = "";
            colButton.Name = "Show";
            colButton.Text = "Show";
            colButton.ToolTipText = "Show image";
            colButton.UseColumnTextForButtonValue = true;
            dataGridViewImageData.Columns.Add(colButton);

            dataGridViewImageData.CellClick += new DataGridViewCellEventHandler(dataGridViewImageData_CellClick);
            dataGridViewImageData.CellDoubleClick += new DataGridViewCellEventHandler(dataGridViewImageData_CellDoubleClick);

            dataGridViewImageDataColumsWithTextData = new string[] { "File", "Folder" };

            //columns for contour data
            dataGridViewContourData.Columns.Clear();
            dataGridViewContourData.RowHeadersVisible = false;
            dataGridViewContourData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;

            // The contour grid keeps three hidden bookkeeping columns (ContourId, Delete,
            // ImageID). They hold row values that are not displayed.
            dataGridViewContourData.Columns.Add("ContourId", "ID");
            dataGridViewContourData.Columns["ContourId"].Visible = false;
            dataGridViewContourData.Columns.Add("Delete", "Delete");
            dataGridViewContourData.Columns["Delete"].Visible = false;
            dataGridViewContourData.Columns.Add("ImageID", "ImageID\n");
            dataGridViewContourData.Columns["ImageID"].Visible = false;
            dataGridViewContourData.Columns.Add("File", "File\n\n");
            dataGridViewContourData.Columns["File"].ToolTipText = "Filename of image data file";
            dataGridViewContourData.Columns.Add("Folder", "Folder\n\n");
            dataGridViewContourData.Columns["Folder"].ToolTipText = "Folder of image data file";
            dataGridViewContourData.Columns["Folder"].MinimumWidth = 43;
            dataGridViewContourData.Columns["Folder"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewContourData.Columns.Add("Area", "Area\n/ µm²\n");
            dataGridViewContourData.Columns["Area"].ToolTipText = "Area / µm² of contour shape";
            dataGridViewContourData.Columns["Area"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("Perimeter", "Peri-\nmeter\n/ µm");
            dataGridViewContourData.Columns["Perimeter"].ToolTipText = "Perimeter / µm of contour";
            dataGridViewContourData.Columns["Perimeter"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("WidthContour", "Width\n/ µm\n");
            dataGridViewContourData.Columns["WidthContour"].ToolTipText = "Width / µm of contour";
            dataGridViewContourData.Columns["WidthContour"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("HeightContour", "Height\n/ µm\n");
            dataGridViewContourData.Columns["HeightContour"].ToolTipText = "Height / µm of contour";
            dataGridViewContourData.Columns["HeightContour"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("DistanceOfCostae", "Costae\nDistance\n/ µm");
            dataGridViewContourData.Columns["DistanceOfCostae"].ToolTipText = "Distance of costae along central 90% of the valve's major axis";
            dataGridViewContourData.Columns["DistanceOfCostae"].DefaultCellStyle = styleForWhite;
            // The trailing spaces in this header, together with the fixed width of 150, keep the
            // segmentation-method column wide.
            dataGridViewContourData.Columns.Add("SegmentationMethod", "Segmentation Method           \n\n");
            dataGridViewContourData.Columns["SegmentationMethod"].ToolTipText = "Segmentation method used to derive contour";
            dataGridViewContourData.Columns["SegmentationMethod"].Width = 150;
            dataGridViewContourData.Columns.Add("OptimizationMethod", "Optimization\nMethod\n");
            dataGridViewContourData.Columns["OptimizationMethod"].ToolTipText = "Optimization Method used to derive contour";
            dataGridViewContourData.Columns["OptimizationMethod"].Width = 100;
            // The ID of the best-matching template is stored in a hidden column, while the next
            // column shows that template's filename.
            dataGridViewContourData.Columns.Add("TemplateIdEFDs", "TemplateID (EFDIs)\n");
            dataGridViewContourData.Columns["TemplateIdEFDs"].Visible = false;
            dataGridViewContourData.Columns.Add("TemplateEFDs", "Template\n(best EFDIs Match)\n");
            dataGridViewContourData.Columns["TemplateEFDs"].ToolTipText = "Filename of best matching template, according to matching of elliptic Fourier descriptor invariants";
            dataGridViewContourData.Columns.Add("EFDMatch", "Best\nEFDIs\nMatch");
            dataGridViewContourData.Columns["EFDMatch"].ToolTipText = "Best matching of elliptic Fourier descriptor invariants of contour and templates";
            dataGridViewContourData.Columns["EFDMatch"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("HuMatchForBestEFD", "Hu Match\nfor EFDIs\nTemplate");
            dataGridViewContourData.Columns["HuMatchForBestEFD"].ToolTipText = "Match of Hu invariants of contour with best matching template (according to EFDIs-Match)";
            dataGridViewContourData.Columns["HuMatchForBestEFD"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("Deviation", "Std.\nDev.\n");
            // 50.0 is formatted with Config.Culture and prints as "50", so the header tooltip
            // reads "inner 50%".
            dataGridViewContourData.Columns["Deviation"].ToolTipText = "Standard deviation of texture intensity within inner " + 50.0.ToString(Config.Culture) + "% of the contour's area";
            dataGridViewContourData.Columns["Deviation"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("WidthHeightRatio", "Width/\nHeight\nRatio");
            dataGridViewContourData.Columns["WidthHeightRatio"].ToolTipText = "Width/height ratio of contour";
            dataGridViewContourData.Columns["WidthHeightRatio"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("SmoothedPerimeterRatio", "Contour\nSmooth-\nness");
            dataGridViewContourData.Columns["SmoothedPerimeterRatio"].ToolTipText = "Ratio of perimeters of smoothed and original contour, used to estimate contour smoothness";
            dataGridViewContourData.Columns["SmoothedPerimeterRatio"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("Formfactor", "Form-\nfactor\n");
            dataGridViewContourData.Columns["Formfactor"].ToolTipText = "Formfactor of contour";
            dataGridViewContourData.Columns["Formfactor"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("QualityIndicators", "Quality\nIndex\n");
            dataGridViewContourData.Columns["QualityIndicators"].ToolTipText = "Number of failed quality indicators for contour";
            dataGridViewContourData.Columns["QualityIndicators"].DefaultCellStyle = styleForWhite;
            colCheckBox = new DataGridViewCheckBoxColumn();
            colCheckBox.HeaderText = "Tem-\nplate is\nconvex";
            colCheckBox.Name = "TemplateIsConvex";
            colCheckBox.ToolTipText = "Best matching template is convex, i.e. values for CDF, PCAF and CHMDF are below thresholds";
            dataGridViewContourData.Columns.Add(colCheckBox);
            dataGridViewContourData.Columns.Add("Rectangularity", "Rectangu-\nlarity\n");
            dataGridViewContourData.Columns["Rectangularity"].ToolTipText = "Heuristic descriptor: Rectangularity";
            dataGridViewContourData.Columns["Rectangularity"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("Compactness", "Compact-\nness\n");
            dataGridViewContourData.Columns["Compactness"].ToolTipText = "Heuristic descriptor: Triangularity";
            dataGridViewContourData.Columns["Compactness"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("Ellipticity", "Ellip-\nticity\n");
            dataGridViewContourData.Columns["Ellipticity"].ToolTipText = "Heuristic descriptor: Ellipticity";
            dataGridViewContourData.Columns["Ellipticity"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("Triangularity", "Triangu-\nlarity\n");
            dataGridViewContourData.Columns["Triangularity"].ToolTipText = "Heuristic descriptor: Triangularity";
            dataGridViewContourData.Columns["Triangularity"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("Roundness", "Round-\nness\n");
            dataGridViewContourData.Columns["Roundness"].ToolTipText = "Heuristic descriptor: Roundness";
            dataGridViewContourData.Columns["Roundness"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("Convexity by Perimeter", "Convexity\nby\nPerimeter");
            dataGridViewContourData.Columns["Convexity by Perimeter"].ToolTipText = "Heuristic descriptor: Convexity (calculated by perimeter)";
            dataGridViewContourData.Columns["Convexity by Perimeter"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("Convexity by Area", "Convexity\nby\nArea");
            dataGridViewContourData.Columns["Convexity by Area"].ToolTipText = "HeuristicdDescriptor: Convexity (calculated by area)";
            dataGridViewContourData.Columns["Convexity by Area"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("CDF", "CDF\n\n");
            dataGridViewContourData.Columns["CDF"].ToolTipText = "\"Convexity defection factor\" of contour";
            dataGridViewContourData.Columns["CDF"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("PCAF", "PCAF\n\n");
            dataGridViewContourData.Columns["PCAF"].ToolTipText = "\"Percent concave area fraction\" of contour";
            dataGridViewContourData.Columns["PCAF"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("CHMDF", "CHMDF\n\n");
            dataGridViewContourData.Columns["CHMDF"].ToolTipText = "\"Convex hull maximum distance factor\" of contour";
            dataGridViewContourData.Columns["CHMDF"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("CDFMatch", "CDF\nMatch\n");
            dataGridViewContourData.Columns["CDFMatch"].ToolTipText = "Match of CDF between contour and best matching template";
            dataGridViewContourData.Columns["CDFMatch"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("PCAFMatch", "PCAF\nMatch\n");
            dataGridViewContourData.Columns["PCAFMatch"].ToolTipText = "Match of PCAF between contour and best matching template";
            dataGridViewContourData.Columns["PCAFMatch"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("CompactnessMatch", "Compact-\nness\nMatch");
            dataGridViewContourData.Columns["CompactnessMatch"].ToolTipText = "Match of heuristic descriptor \"compactness\" between contour and best matching template";
            dataGridViewContourData.Columns["CompactnessMatch"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("ConvexityIndicators", "Convexity\nDefect\nIndex");
            dataGridViewContourData.Columns["ConvexityIndicators"].ToolTipText = "Number of failed convexity indicators for contour";
            dataGridViewContourData.Columns["ConvexityIndicators"].DefaultCellStyle = styleForWhite;
            dataGridViewContourData.Columns.Add("RankingIndex", "Ranking\nIndex\n");
            dataGridViewContourData.Columns["RankingIndex"].ToolTipText = "Ranking index, i.e. sum of failed quality and convexity indicators";
            dataGridViewContourData.Columns["RankingIndex"].DefaultCellStyle = styleForWhite;
            // The Export column is the only one here with its own background colour. It carries
            // the export context menu, which is attached to the column rather than to the whole
            // grid.
            colCheckBox = new DataGridViewCheckBoxColumn();
            colCheckBox.HeaderText = "Export\n\n";
            colCheckBox.Name = "Export";
            colCheckBox.ToolTipText = "Mark contour for export";
            colCheckBox.DefaultCellStyle.BackColor = Color.LightBlue;
            colCheckBox.ContextMenuStrip = contextMenuStripMarkContoursForExport;
            dataGridViewContourData.Columns.Add(colCheckBox);
            colButton = new DataGridViewButtonColumn();
            colButton.HeaderText = "";
            colButton.Name = "Show";
            colButton.Text = "Show";
            colButton.ToolTipText = "Show contour";
            colButton.UseColumnTextForButtonValue = true;
            dataGridViewContourData.Columns.Add(colButton);

            // This loop must run after all columns have been added; any column added later would
            // keep its default sort mode.
            foreach (DataGridViewColumn column in dataGridViewContourData.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // RankingIndex is the only contour column left sortable. Programmatic mode means the
            // grid never reorders rows itself: the header-click handler wired below has to sort
            // and set the glyph. The glyph and the stored direction and column start as ascending
            // on RankingIndex, so the handler knows which column was sorted last.
            dataGridViewContourDataSortingDirection = System.ComponentModel.ListSortDirection.Ascending;
            dataGridViewContourData.Columns["RankingIndex"].SortMode = DataGridViewColumnSortMode.Programmatic;
            dataGridViewContourData.Columns["RankingIndex"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            oldDataGridViewContourDataSortingColumn = dataGridViewContourData.Columns["RankingIndex"];

            dataGridViewContourData.CellMouseClick += new DataGridViewCellMouseEventHandler(dataGridViewContourData_CellMouseClick);
            dataGridViewContourData.CellMouseDown += new DataGridViewCellMouseEventHandler(dataGridViewContourData_CellMouseDown);
            dataGridViewContourData.CellDoubleClick += new DataGridViewCellEventHandler(dataGridViewContourData_CellDoubleClick);
            dataGridViewContourData.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(dataGridViewContourData_ColumnHeaderMouseClick);

            // Auto-sized header height and wrapped cells let the multi-line headers and long text
            // values show in full.
            dataGridViewContourData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewContourData.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            // The contour grid has five text columns. Besides file and folder, they hold the
            // template name and the segmentation and optimization method names; all other visible
            // value columns are numeric.
            dataGridViewContourDataColumsWithTextData = new string[] { "File", "Folder", "TemplateEFDs", "SegmentationMethod", "OptimizationMethod" };

            //progress bars
            progressBarTemplateData.Visible = false;
            progressBarImageData.Visible = false;
            progressBarContours.Visible = false;

            //menu items
            selectSegmentationSettingsToolStripMenuItem.DropDown.Closing += new ToolStripDropDownClosingEventHandler(DropDown_Closing);
            exportSelectDataToExportToolStripMenuItem.DropDown.Closing += new ToolStripDropDownClosingEventHandler(DropDown_Closing);
            setSegmentationMethodsToConfig();
            setExportOptionsToConfig();

            //buttonContourAnalyzeAllContours settings
            buttonContourProgressCancel.Visible = false;
            buttonContourProgressCancel.Enabled = false;
            progressBarContours.Minimum = 0;
            progressBarContours.Maximum = 100;
            progressBarContours.Value = 0;
            // Built after the settings file has been handled, so the recent-files menu includes
            // any entry added when the read failed.
            updateLoadConfigMenuStrip();
            readContourAnalyzingSettingsFromConfig();
        }

        /// <summary>
        /// Each tooltip quotes the current Config value as the "recommended" one, formatted with
        /// Config.Culture. The texts are set once, so later changes to Config do not update them.
        /// </summary>
        private void setToolTipTexts()
        {
            toolTipMainGui.SetToolTip(textBoxContourAreaMin, "Minimum required size of contour area, value of " + Config.ContourAreaMin.ToString(Config.Culture) + " recommended");
            toolTipMainGui.SetToolTip(textBoxContourAreaMax, "Maximum required size of contour area, value of " + Config.ContourAreaMax.ToString(Config.Culture) + " recommended");
            toolTipMainGui.SetToolTip(textBoxContourPerimeterMin, "Minimum required length of contour perimeter, value of " + Config.ContourPerimeterMin.ToString(Config.Culture) + " recommended");
            toolTipMainGui.SetToolTip(textBoxContourPerimeterMax, "Maximum required length of contour perimeter, value of " + Config.ContourPerimeterMax.ToString(Config.Culture) + " recommended");
            toolTipMainGui.SetToolTip(textBoxContourCDFMax, "Maximum for acceptable \"convexity defection factor\",  value of " + Config.ContourCDFMax.ToString(Config.Culture) + " recommended");
            toolTipMainGui.SetToolTip(checkBoxUseConvexityForContourAnalysis, "Use absolute (CDF, PCAF, CHMDF) as well as relative convexity measures (CDF-, PCAF-, compactness-match, only if \"Force Convexity\" is not selected) for ranking");
            toolTipMainGui.SetToolTip(checkBoxForceConvexityForAnalysis, "Force use of absolute convexity measures, don't use relative measures for ranking. Non-convex templates are skipped");
            toolTipMainGui.SetToolTip(textBoxPCAFMax, "Maximum for acceptable \"percent concave area fraction\", value of " + (Config.ContourPCAFMax).ToString(Config.Culture) + " recommended");
            toolTipMainGui.SetToolTip(textBoxCHMDFMax, "Maximum for acceptable \"convex hull maximum distance factor\", value of " + Config.ContourCHMDFMax.ToString(Config.Culture) + " recommended");
            toolTipMainGui.SetToolTip(textBoxEFDsMatchMax, "Maximum for acceptable matching value of elliptic Fourier descriptor invariants, value of " + Config.ContourEFDsMatchMax.ToString(Config.Culture) + " recommended");
            toolTipMainGui.SetToolTip(textBoxHuMatchForEFDsTemplateMax, "Maximum for acceptable matching value of Hu invariants between contour and the template which matches best according to EFDIs, value of " + Config.ContourHuForEFDsTemplateMax.ToString(Config.Culture) + " recommended");
            toolTipMainGui.SetToolTip(textBoxWidthHeightRatioMin, "Minimum for acceptable width/height ratio, value of " + Config.ContourWidthHeightRatioMin.ToString(Config.Culture) + " recommended");
            toolTipMainGui.SetToolTip(textBoxWidthHeightRatioMax, "Maximum for acceptable width/height ratio, value of " + Config.ContourWidthHeightRatioMax.ToString(Config.Culture) + " recommended");
            toolTipMainGui.SetToolTip(textBoxPCAFMatchMin, "Minimum for acceptable match between PCAF of contour and template, value of " + Config.ContourPCAFMatchMin.ToString(Config.Culture) + " recommended");
            toolTipMainGui.SetToolTip(textBoxCDFMatchMin, "Minimum for acceptable match between CDF of contour and template, value of " + Config.ContourCDFMatchMin.ToString(Config.Culture) + " recommended");
            toolTipMainGui.SetToolTip(textBoxFormfactorMin, "Minimum for acceptable formfactor of contour, value of " + Config.ContourFormFactorMin.ToString(Config.Culture) + " recommended");
            // This tooltip gives its value as a lower bound (">=") and says that it only applies
            // when the inner-area setting is 100%.
            toolTipMainGui.SetToolTip(textBoxContourDistanceImageBorder, "Minimum required distance of contour to image border, value >= " + Config.ContourMinImageBorderDistance.ToString(Config.Culture) + " recommended, only applicable when \"Examine only central Area\" = 100%");
            // This tooltip states the configured inner-area percentage as a fact, not as a
            // recommendation.
            toolTipMainGui.SetToolTip(textBoxExamineInnerArea, "Examine only the center " + Config.ContourExamineInnerArea.ToString(Config.Culture) + "% of each image");
            toolTipMainGui.SetToolTip(textBoxStandardDeviationMin, "Minimum for standard deviation of texture intensity within inner " + 50.0.ToString (Config.Culture) + "% of the contour's area, value of " + Config.ContourStandardDeviationMin.ToString(Config.Culture) + " recommended");
            toolTipMainGui.SetToolTip(textBoxSmoothedPerimeterRatioMin, "Minimum for ratio of perimeters of smoothed and original contour (approximation for smoothness), value of " + Config.ContourSmoothedPerimeterRatioMin.ToString(Config.Culture) + " recommended");
            toolTipMainGui.SetToolTip(textBoxSmoothedPerimeterSigma, "Sigma for calculation of smoothed contour, value of " + Config.ContourSmoothedPerimeterSigma.ToString(Config.Culture) + " recommended");
            toolTipMainGui.SetToolTip(textBoxCompactnessMatchMin, "Minimum for acceptable match of compactness between contour and template, value of " + Config.ContourCompactnessMatchMin.ToString(Config.Culture) + " recommended");

            // "F0" drops the decimals, so the label reads "Std. Dev. of inner 50%".
            labelStandardDeviationMin.Text = "Std. Dev. of inner " + 50.0.ToString("F0", Config.Culture) + "%";
        }

        /// <summary>
        /// contourDataID is an index into contourDataList. That entry's ImageDataListIndex then
        /// indexes imageDataList to get the image's top-left point, while dataGridViewContourID is
        /// handed to the window together with the grid and all three lists.
        /// </summary>
        private void openShowContourWindow(int contourDataID, int dataGridViewContourID)
        {
            int IDindex = contourDataList[contourDataID].ImageDataListIndex;
            string filePath = imageDataList[IDindex].FilePath;
            Point tL = imageDataList[IDindex].TopLeftPoint;
            extendedContour contour = contourDataList[contourDataID].Contour;

            // ShowDialog blocks until the viewer closes. A form shown this way is not disposed
            // when it closes, so Dispose is called afterwards either way.
            ShowContour newWindow = new ShowContour (dataGridViewContourData, dataGridViewContourID, contourDataList, imageDataList, templateDataList, tL);
            // A window whose image could not be loaded has closed itself already.
            if (!newWindow.IsDisposed)
                newWindow.ShowDialog();
            newWindow.Dispose();
        }

        /// <summary>
        /// A new drop-down replaces the old one on each call. It lists the recent settings files in
        /// list order, and every item uses the same click handler.
        /// </summary>
        private void updateLoadConfigMenuStrip()
        {
            ToolStripDropDown tsd = new ToolStripDropDown();
            foreach (string configFileName in configFileNameList.lastConfigFiles)
            {
                tsd.Items.Add(configFileName);
                // Items.Add(string) adds the item at the end, so the item just added is at index
                // Count - 1 when its Click handler is attached.
                tsd.Items[tsd.Items.Count - 1].Click += new EventHandler(loadSettingsDropDownItem_Click);
            }
            loadSettingsToolStripMenuItem.DropDown = tsd;
        }

        /// <summary>
        /// The current export options, analysis text-box values and segmentation menu checks are
        /// copied into Config before the save prompt, so any file saved there includes unsaved
        /// edits. After the prompt, Config is always written to the default settings file, whatever
        /// the user chose.
        /// </summary>
        private void MainGui_FormClosing(object sender, FormClosingEventArgs e)
        {
            getExportOptionsFromMenuStrip();
            readContourAnalyzigSettingsFromTextboxes();
            getSegmentationMethodsFromMenuStrip();
            promptForSaveSettings();
            Config.writeConfig(Config.FilenameConfig);
        }

        /// <summary>
        /// Shared selection handler. The sender is cast with "as", so it must be a DataGridView;
        /// any other sender would give null and fail on the next line.
        /// </summary>
        private void dataGridViews_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            // Singular text for exactly one row; any other count, including zero, uses the plural
            // form, e.g. "0 rows selected" or "3 rows selected".
            if (dataGridView.SelectedRows.Count == 1)
                toolStripStatusLabelMainGui.Text = "1 row selected";
            else
                toolStripStatusLabelMainGui.Text = string.Format("{0} rows selected", dataGridView.SelectedRows.Count);
        }
    }
}
