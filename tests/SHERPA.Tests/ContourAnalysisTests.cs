using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static SHERPA.Tests.TestHelpers;

namespace SHERPA.Tests
{
    /// <summary>
    /// Objects ▸ Analyze Contours, run through the main window's handlers on images with a
    /// 150 x 60 px ellipse and a rectangle of the same size beside an ellipse template.
    /// </summary>
    public class ContourAnalysisTests
    {
        static string save(Bitmap bitmap, string extension)
        {
            string file = DataHandling.GetTempFileName(extension);
            bitmap.Save(file, extension == "tif" ? System.Drawing.Imaging.ImageFormat.Tiff : System.Drawing.Imaging.ImageFormat.Png);
            bitmap.Dispose();
            return file;
        }

        /// <summary>
        /// dark rectangle at (30,70) and dark ellipse at (220,70) on a light background
        /// </summary>
        static string makeImage()
        {
            Bitmap bitmap = new Bitmap(400, 200);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Brush brush = new SolidBrush(Color.FromArgb(50, 50, 50)))
            {
                g.Clear(Color.FromArgb(200, 200, 200));
                g.FillRectangle(brush, 30, 70, 150, 60);
                g.FillEllipse(brush, 220, 70, 150, 60);
            }
            return save(bitmap, "png");
        }

        /// <summary>
        /// egg: the ellipse with a second harmonic, x = 75 cos t + 6 cos 2t, y = 30 sin t
        /// </summary>
        static string makeTemplate(bool rectangle = false, bool egg = false)
        {
            Bitmap bitmap = new Bitmap(250, 160);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                if (rectangle)
                    g.FillRectangle(Brushes.Black, 50, 50, 150, 60);
                else if (egg)
                    g.FillPolygon(Brushes.Black, Enumerable.Range(0, 720).Select(i => i * Math.PI / 360)
                        .Select(t => new PointF((float)(125 + 75 * Math.Cos(t) + 6 * Math.Cos(2 * t)), (float)(80 + 30 * Math.Sin(t)))).ToArray());
                else
                    g.FillEllipse(Brushes.Black, 50, 50, 150, 60);
            }
            return save(bitmap, "tif");
        }

        /// <summary>
        /// The main window after Load, with the template and the given number of images loaded.
        /// </summary>
        static MainGui mainGui(int numberOfImages)
        {
            MainGui gui = loadedMainWindow();
            var templates = new List<TemplateDataItem>();
            DataHandling.populateTemplateDataList(templates, new[] { makeTemplate() }, null, new CancellationTokenSource());
            var images = new List<imageDataItem>();
            DataHandling.populateImageDataList(images, Enumerable.Range(0, numberOfImages).Select(i => makeImage()).ToArray(), new ProgressBar());
            setField(gui, "templateDataList", templates);
            setField(gui, "imageDataList", images);
            return gui;
        }

        /// <summary>
        /// Clicks "Click Here to Analyze Contours" and waits until the controls are enabled again;
        /// cancelImmediately clicks Cancel right after the start.
        /// </summary>
        static void analyze(MainGui gui, bool cancelImmediately = false)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            call(gui, "buttonContoursStartAnalyze_Click", null, EventArgs.Empty);
            if (cancelImmediately)
                call(gui, "buttonContourProgressCancel_Click", null, EventArgs.Empty);
            var menu = (MenuStrip)field(gui, "menuStripMainGui");
            Stopwatch watch = Stopwatch.StartNew();
            while (!menu.Enabled && watch.Elapsed.TotalSeconds < 300)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Assert.True(menu.Enabled);
        }

        static DataGridView grid(MainGui gui)
        {
            return (DataGridView)field(gui, "dataGridViewContourData");
        }

        static List<ContourDataItem> contours(MainGui gui)
        {
            return (List<ContourDataItem>)field(gui, "contourDataList");
        }

        static string status(MainGui gui)
        {
            return ((ToolStripStatusLabel)field(gui, "toolStripStatusLabelMainGui")).Text;
        }

        [Fact]
        public void AnalysisFindsBothShapesAndRanksTheEllipseFirst()
        {
            MainGui gui = mainGui(1);
            analyze(gui);

            Assert.Contains("valid contours were found analyzing 1 image files", status(gui));
            Assert.Equal(100, ((ProgressBar)field(gui, "progressBarContours")).Value);
            // several methods find each shape, one row is shown per shape
            Assert.True(contours(gui).Count > 2);
            DataGridView g = grid(gui);
            Assert.Equal(2, g.Rows.Count);
            DataGridViewRow ellipse = g.Rows[0], rectangle = g.Rows[1];
            ContourDataItem ellipseItem = contours(gui)[(int)ellipse.Cells["ContourId"].Value];
            Assert.InRange(ellipseItem.Area, 6500, 7500);
            Assert.InRange(ellipseItem.WidthHeightRatio, 2.3, 2.7);
            Assert.Equal(0, ellipseItem.BestEFDMatchingTemplateDataListIndex);
            Assert.EndsWith(".tif", (string)ellipse.Cells["TemplateEFDs"].Value);
            Assert.True(ellipseItem.BestMatchOfEFDs < Config.ContourEFDsMatchMax);
            Assert.InRange(contours(gui)[(int)rectangle.Cells["ContourId"].Value].Area, 8500, 9500);
            Assert.True(int.Parse(ellipse.Cells["RankingIndex"].Value.ToString()) < int.Parse(rectangle.Cells["RankingIndex"].Value.ToString()));
            Assert.Same(MainGui.styleForLightGreen, ellipse.Cells["EFDMatch"].Style);
            Assert.Same(MainGui.styleForLightRed, rectangle.Cells["EFDMatch"].Style);
            Assert.Equal((ellipseItem.Area * Config.PixelsToMicrometersFactor * Config.PixelsToMicrometersFactor).ToString("F3", Config.Culture), ellipse.Cells["Area"].Value);

            // an egg differs from the ellipse in the second harmonic, which the match compares
            var egg = new List<TemplateDataItem>();
            DataHandling.populateTemplateDataList(egg, new[] { makeTemplate(egg: true) }, null, new CancellationTokenSource());
            Assert.True(ellipseItem.EFDs.matchEFD(egg[0].EFDs.EFDS, 0) > Config.ContourEFDsMatchMax);
        }

        [Fact]
        public void CancelStopsTheRunAndTheNextRunStartsAfresh()
        {
            MainGui gui = mainGui(4);
            analyze(gui, true);
            int foundBeforeCancel = contours(gui).Count;
            Assert.Contains("cancelled, up to now " + foundBeforeCancel + " valid contours", status(gui));

            analyze(gui);
            Assert.Contains("analyzing 4 image files", status(gui));
            Assert.True(contours(gui).Count > foundBeforeCancel);
            Assert.Equal(8, grid(gui).Rows.Count);
        }

        [Fact]
        public void RankingThresholdReranksCachedContoursValidationParameterSegmentsAgain()
        {
            MainGui gui = mainGui(1);
            analyze(gui);
            List<ContourDataItem> found = contours(gui);
            int count = found.Count;
            int ellipseRanking = int.Parse(grid(gui).Rows[0].Cells["RankingIndex"].Value.ToString());

            // show ranking ≤ the ellipse's index: the rectangle is hidden, nothing is segmented again
            Config.ContourMinRankingIndexToShow = ellipseRanking;
            ((NumericUpDown)field(gui, "numericUpDownMinRankingIndexToShow")).Value = ellipseRanking;
            analyze(gui);
            Assert.Same(found, contours(gui));
            Assert.Equal(count, found.Count);
            Assert.Equal(1, grid(gui).Rows.Count);

            // templates loaded again, the ellipse now second: the cached contours are matched against them
            var templates = new List<TemplateDataItem>();
            DataHandling.populateTemplateDataList(templates, new[] { makeTemplate(true), makeTemplate() }, null, new CancellationTokenSource());
            setField(gui, "templateDataList", templates);
            analyze(gui);
            Assert.Same(found, contours(gui));
            Assert.Equal(1, contours(gui)[(int)grid(gui).Rows[0].Cells["ContourId"].Value].BestEFDMatchingTemplateDataListIndex);

            // pasted text that is no number leaves the inner area for the analysis to report
            ((TextBox)field(gui, "textBoxExamineInnerArea")).Text = "a";
            ((TextBox)field(gui, "textBoxExamineInnerArea")).Text = "100";

            // an area maximum below the rectangle's area (about 91 µm²) segments again without it
            Config.ContourAreaMax = 80;
            ((TextBox)field(gui, "textBoxContourAreaMax")).Text = "80";
            analyze(gui);
            Assert.NotSame(found, contours(gui));
            Assert.All(contours(gui), c => Assert.InRange(c.Area, 6500, 7500));
        }

        [Fact]
        public void SortingAndExportMarks()
        {
            MainGui gui = mainGui(1);
            analyze(gui);
            DataGridView g = grid(gui);
            Func<int, double> area = row => double.Parse((string)g.Rows[row].Cells["Area"].Value, Config.Culture);

            var header = new DataGridViewCellMouseEventArgs(g.Columns["Area"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            call(gui, "dataGridViewContourData_ColumnHeaderMouseClick", g, header);
            Assert.True(area(0) < area(1));
            call(gui, "dataGridViewContourData_ColumnHeaderMouseClick", g, header);
            Assert.True(area(0) > area(1));

            // a right click on an Export cell opens the column's menu for the rows selected before it
            // (Mono's grid selects the clicked row in between) and marks nothing, a left click marks
            Func<MouseButtons, DataGridViewCellMouseEventArgs> click = button => new DataGridViewCellMouseEventArgs(g.Columns["Export"].Index, 1, 0, 0, new MouseEventArgs(button, 1, 0, 0, 0));
            g.ClearSelection();
            g.Rows[0].Selected = true;
            call(gui, "dataGridViewContourData_CellMouseDown", g, click(MouseButtons.Right));
            g.Rows[0].Selected = false;
            g.Rows[1].Selected = true;
            call(gui, "dataGridViewContourData_CellMouseClick", g, click(MouseButtons.Right));
            Assert.True(g.Columns["Export"].ContextMenuStrip.Visible);
            g.Columns["Export"].ContextMenuStrip.Close();
            Assert.Equal(new[] { true, false }, new[] { g.Rows[0].Selected, g.Rows[1].Selected });
            call(gui, "markSelectedContoursForExportToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(new object[] { true, false }, new[] { g.Rows[0].Cells["Export"].Value, g.Rows[1].Cells["Export"].Value });
            call(gui, "dataGridViewContourData_CellMouseClick", g, click(MouseButtons.Left));
            Assert.Equal(true, g.Rows[1].Cells["Export"].Value);

            g.ClearSelection();
            g.Rows[1].Selected = true;
            call(gui, "unmarkSelectedContoursForExportToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(new object[] { true, false }, new[] { g.Rows[0].Cells["Export"].Value, g.Rows[1].Cells["Export"].Value });
            call(gui, "unmarkAllContoursForExportToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(false, g.Rows[0].Cells["Export"].Value);
            call(gui, "markAllContoursForExportToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(true, g.Rows[1].Cells["Export"].Value);
        }

        [Fact]
        public void ApplyingContourOptimizationChangesTheNextAnalysis()
        {
            MainGui gui = mainGui(1);
            analyze(gui);
            Assert.All(contours(gui), c => Assert.Equal(ContourDataItem.optimizationMethods.None, c.OptimizationMethod));

            Config.OptimizationApply = true;
            ((CheckBox)field(gui, "checkBoxApplyContourOptimization")).Checked = true;
            analyze(gui);
            Assert.Contains(contours(gui), c => c.OptimizationMethod == ContourDataItem.optimizationMethods.Opening);
            Assert.Contains(contours(gui), c => c.OptimizationMethod == ContourDataItem.optimizationMethods.ClosingAndOpening);
        }

        [Fact]
        public void RatsSegmentsOncePerSigmaFromLowToHigh()
        {
            MainGui gui = mainGui(1);
            Config.RatsSigmaLow = 1;
            Config.RatsSigmaHigh = 3;
            var list = new List<ContourDataItem>();
            DataHandling.populateContourDataList(list, (List<imageDataItem>)field(gui, "imageDataList"), (List<TemplateDataItem>)field(gui, "templateDataList"),
                Segmentation.SegmentationMethods.RATS, new Progress<int>(), new CancellationTokenSource());
            Assert.Equal(new double[] { 1, 1, 2, 2, 3, 3 }, list.Select(c => c.RatsSigma));
            Assert.All(list, c => Assert.Equal(Segmentation.SegmentationMethods.RATS, c.SegmentationMethod));
        }
    }
}
