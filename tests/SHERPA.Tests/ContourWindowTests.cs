using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;
using Xunit;
using static SHERPA.Tests.TestHelpers;

namespace SHERPA.Tests
{
    public class ContourWindowTests
    {
        /// <summary>
        /// A 400x240 brightfield image with a 300x120 valve at (50,60) whose dark ribs are 6 px wide
        /// every 12 px; with a notch the top edge has an 8 px wide, 40 px deep cut in the middle.
        /// </summary>
        static string makeValve(bool notch)
        {
            string file = DataHandling.GetTempFileName("png");
            using (Bitmap bitmap = new Bitmap(400, 240))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Brush valve = new SolidBrush(Color.FromArgb(120, 120, 120)))
            using (Brush rib = new SolidBrush(Color.FromArgb(40, 40, 40)))
            using (Brush background = new SolidBrush(Color.FromArgb(220, 220, 220)))
            {
                g.FillRectangle(background, 0, 0, 400, 240);
                g.FillRectangle(valve, 50, 60, 300, 120);
                for (int x = 50; x < 350; x += 12)
                    g.FillRectangle(rib, x, 60, 6, 120);
                if (notch)
                    g.FillRectangle(background, 196, 60, 8, 40);
                bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            return file;
        }

        /// <summary>
        /// The main window after an Otsu analysis of the image's centre 90 % (top left point (20,12)),
        /// with its lists and contour grid filled as the analysis fills them.
        /// </summary>
        static MainGui analysed(string file)
        {
            MainGui gui = loadedMainWindow();
            Segmentation.ContourExamineInnerArea = 90;
            ProgressBar progressBar = (ProgressBar)field(gui, "progressBarContours");
            var images = new List<imageDataItem>();
            var contours = new List<ContourDataItem>();
            var templates = new List<TemplateDataItem>();
            DataHandling.populateImageDataList(images, new[] { file }, progressBar);
            DataHandling.populateContourDataList(contours, images, templates, Segmentation.SegmentationMethods.OTSU, new Progress<int>(), new CancellationTokenSource());
            setField(gui, "imageDataList", images);
            setField(gui, "contourDataList", contours);
            setField(gui, "templateDataList", templates);
            DataHandling.populateContourDataGridView((DataGridView)field(gui, "dataGridViewContourData"), contours, images, templates, false, false, false, progressBar);
            return gui;
        }

        static ShowContour contourWindow(MainGui gui)
        {
            var images = (List<imageDataItem>)field(gui, "imageDataList");
            return new ShowContour((DataGridView)field(gui, "dataGridViewContourData"), 0, (List<ContourDataItem>)field(gui, "contourDataList"),
                images, (List<TemplateDataItem>)field(gui, "templateDataList"), images[0].TopLeftPoint);
        }

        /// <summary>
        /// The central 80 % (240 px) of the valve holds 19 whole ribs 12 px apart; the grid shows the
        /// distance in µm, and the contour window draws each rib as a yellow dot on the valve's rib.
        /// </summary>
        [Fact]
        public void CostaeOfAStripedValveAreCountedAndShown()
        {
            MainGui gui = analysed(makeValve(false));
            var images = (List<imageDataItem>)field(gui, "imageDataList");
            ContourDataItem item = ((List<ContourDataItem>)field(gui, "contourDataList"))[0];
            Assert.InRange(item.DistanceOfCostae, 11.8, 12.2);
            var grid = (DataGridView)field(gui, "dataGridViewContourData");
            Assert.Equal((item.DistanceOfCostae * Config.PixelsToMicrometersFactor).ToString("F3", Config.Culture), grid.Rows[0].Cells["DistanceOfCostae"].Value);

            CostaeCounter counter = new CostaeCounter(images[0], item);
            Assert.Equal(19, counter.NumberOfCostae);
            ShowContour window = contourWindow(gui);
            ((CheckBox)field(window, "checkBoxShowCostae")).Checked = true;
            var shown = (Image<Bgr, byte>)field(window, "_shownImage");
            Point edge = (Point)field(window, "_topLeftEdge");
            foreach (CostaeCounter.costa c in counter.costae.Where(c => c.color > 0 && c.width > 3))
            {
                int x = (int)Math.Round(c.centerPoint.X), y = (int)Math.Round(c.centerPoint.Y);
                Assert.InRange((x + images[0].TopLeftPoint.X - 50) % 12, 1, 4);
                Assert.Equal(new Bgr(Color.Yellow), shown[y + edge.Y + 4, x + edge.X]);
            }

            // the image file is gone: the window closes itself on the way to the contour, and a new
            // one is not shown
            File.Delete(images[0].FilePath);
            call(window, "set_DataGridViewContourDataIndex", 0);
            Assert.True(window.IsDisposed);
            Assert.True(contourWindow(gui).IsDisposed);
        }

        /// <summary>
        /// Rework Contour as the contour window joins it: closing with the stored diameter (13) fills
        /// the 8x40 notch; the contour keeps its place and its row shows the new area and method.
        /// </summary>
        [Fact]
        public void ReworkedContourReplacesTheOutlineAndItsRow()
        {
            MainGui gui = analysed(makeValve(true));
            var images = (List<imageDataItem>)field(gui, "imageDataList");
            var contours = (List<ContourDataItem>)field(gui, "contourDataList");
            var templates = (List<TemplateDataItem>)field(gui, "templateDataList");
            var grid = (DataGridView)field(gui, "dataGridViewContourData");
            ContourDataItem item = contours[0];
            double area = item.Area;
            Rectangle box = item.Contour.BoundingRectangle;
            ShowContour window = contourWindow(gui);
            using (MemStorage storage = new MemStorage())
            {
                EditContour edit = new EditContour(((extendedContour)field(window, "_contour")).GetEmguCVContour(storage),
                    (Image<Bgr, byte>)field(window, "_originalImage"), (Point)field(window, "_topLeftEdge"));
                call(edit, "buttonClosing_Click", null, EventArgs.Empty);
                call(edit, "buttonOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, edit.DialogResult);
                item.Contour = new extendedContour(edit.ReworkedContour);
                item.CalculateBasicCharacteristics();
                item.EFDs.recalculateEFDs(item.Contour, item.IndexOfMostLeftContourPoint);
                item.CalculateMatchings(templates, MainGui.ForceConvexityForAnalysis);
                item.CalculateStandardDeviation();
                item.CountCostae();
                item.SegmentationMethod = Segmentation.SegmentationMethods.ManuallyReworked;
                DataHandling.updateContourDataGridView(grid.Rows[0], item, images[0], templates);
            }
            Assert.InRange(item.Area - area, 300, 380);
            Assert.Equal(box, item.Contour.BoundingRectangle);
            Assert.Equal("Manually Reworked", grid.Rows[0].Cells["SegmentationMethod"].Value);
            double factor = Config.PixelsToMicrometersFactor;
            Assert.Equal((item.Area * factor * factor).ToString("F3", Config.Culture), grid.Rows[0].Cells["Area"].Value);
            call(window, "prepareImages");
            call(window, "updateImage");
        }

        /// <summary>
        /// A double-click on the EFD match cell opens a table with a0/c0 and one row per harmonic.
        /// </summary>
        [Fact]
        public void DoubleClickOnEFDMatchOpensTheEFDTable()
        {
            MainGui gui = analysed(makeValve(false));
            var grid = (DataGridView)field(gui, "dataGridViewContourData");
            EllipticFourierDescriptors efds = ((List<ContourDataItem>)field(gui, "contourDataList"))[0].EFDs;
            call(gui, "dataGridViewContourData_CellDoubleClick", grid, new DataGridViewCellEventArgs(grid.Columns["EFDMatch"].Index, 0));
            ShowTable table = Application.OpenForms.OfType<ShowTable>().Single();
            try
            {
                Assert.Equal(efds.EFDS.Count + 1, table.dataGridView.Rows.Count);
                Assert.Equal(efds.a0, table.dataGridView.Rows[0].Cells["EFDsContourAn"].Value);
                Assert.Equal(efds.EFDS[1].dn_invariant, table.dataGridView.Rows[2].Cells["EFDsContourDnINV"].Value);
                Assert.StartsWith("Elliptic Fourier Descriptors for ", table.Text);
            }
            finally
            {
                table.Close();
            }
        }
    }
}
