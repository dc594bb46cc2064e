using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static SHERPA.Tests.TestHelpers;

namespace SHERPA.Tests
{
    public class TemplateImageLoadingTests
    {
        /// <summary>
        /// A template as "Save as Template" writes it: a black filled square of the given side on white.
        /// </summary>
        static string makeTemplate(int side)
        {
            string file = DataHandling.GetTempFileName("tif");
            using (Bitmap bitmap = new Bitmap(side + 100, side + 80))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, 50, 40, side, side);
                bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Tiff);
            }
            return file;
        }

        static string makeTextFile()
        {
            string file = DataHandling.GetTempFileName("tif");
            File.WriteAllText(file, "no image");
            return file;
        }

        /// <summary>
        /// Progress&lt;int&gt; would post to the window's synchronization context, which runs no
        /// message loop here.
        /// </summary>
        class Percent : IProgress<int>
        {
            public int Last;
            public void Report(int value) { Last = value; }
        }

        /// <summary>
        /// Templates ▸ Load: the list is filled, the EFDs follow and the grid shows the square of
        /// side 61 px (outline 60 px) at 2 µm per pixel.
        /// </summary>
        [Fact]
        public void LoadedTemplateShowsItsMeasuresInMicrometers()
        {
            MainGui gui = loadedMainWindow();
            Config.PixelsFor100Micrometers = 50;
            var list = new List<TemplateDataItem>();
            DataHandling.populateTemplateDataList(list, new[] { makeTemplate(61) });
            var progress = new Percent();
            Assert.True(DataHandling.EFDforTemplateAsync(list, 4096, progress, CancellationToken.None).Result);
            Assert.Equal(100, progress.Last);
            var grid = (DataGridView)field(gui, "dataGridViewTemplateData");
            DataHandling.populateTemplateDataGridView(grid, list);

            DataGridViewRow row = grid.Rows[0];
            Assert.Equal(0, row.Cells["TemplateId"].Value);
            Assert.Equal("14400.00", row.Cells["Area"].Value);
            Assert.Equal("480.00", row.Cells["Perimeter"].Value);
            Assert.Equal("120.00", row.Cells["Width"].Value);
            Assert.Equal("1.000", row.Cells["WidthHeightRatio"].Value);
            Assert.Equal("1.000", row.Cells["CDF"].Value);
            Assert.Equal(true, row.Cells["TemplateIsConvex"].Value);
            Assert.Equal(Config.NumberOfFrequenciesForEFD, list[0].EFDs.EFDS.Count);
            Assert.True(list[0].SmoothedPerimeterRatio > 0.8);

            // the check box of the grid is stored in the template
            row.Cells["TemplateIsConvex"].Value = false;
            setField(gui, "templateDataList", list);
            call(gui, "dataGridViewTemplateData_CellValueChanged", grid, new DataGridViewCellEventArgs(grid.Columns["TemplateIsConvex"].Index, 0));
            Assert.False(list[0].IsConvex);
        }

        /// <summary>
        /// A notched square is not convex by the thresholds of the Contours tab; raised thresholds
        /// (entering the Templates tab after a change) judge it again.
        /// </summary>
        [Fact]
        public void ConvexityThresholdsDecideWhetherATemplateIsConvex()
        {
            MainGui gui = loadedMainWindow();
            string file = DataHandling.GetTempFileName("png");
            using (Bitmap bitmap = new Bitmap(200, 200))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, 50, 50, 100, 100);
                g.FillRectangle(Brushes.White, 80, 50, 40, 50);
                bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            var list = new List<TemplateDataItem>();
            DataHandling.populateTemplateDataList(list, new[] { file });
            var grid = (DataGridView)field(gui, "dataGridViewTemplateData");
            DataHandling.populateTemplateDataGridView(grid, list);
            Assert.True(list[0].CDF > 1.05 && list[0].PCAF > 2 && list[0].CHMDF > 20);
            Assert.Equal(false, grid.Rows[0].Cells["TemplateIsConvex"].Value);

            Segmentation.ContourCDFMax = 2;
            Segmentation.ContourPCAFMax = 50;
            Segmentation.ContourCHMDFMax = 100;
            DataHandling.repopulateTemplateDataGridViewDueToConvexityParameters(grid, list, false);
            Assert.Equal(true, grid.Rows[0].Cells["TemplateIsConvex"].Value);
        }

        /// <summary>
        /// Settings ▸ Adjust Micrometer Factor: the grid is rebuilt with the new µm values.
        /// </summary>
        [Fact]
        public void MicrometerFactorChangeRescalesTheTemplateGrid()
        {
            MainGui gui = loadedMainWindow();
            var list = new List<TemplateDataItem>();
            DataHandling.populateTemplateDataList(list, new[] { makeTemplate(41) });
            var grid = (DataGridView)field(gui, "dataGridViewTemplateData");
            Config.PixelsFor100Micrometers = 100;
            DataHandling.populateTemplateDataGridView(grid, list);
            Assert.Equal("1600.00", grid.Rows[0].Cells["Area"].Value);
            Config.PixelsFor100Micrometers = 200;
            DataHandling.populateTemplateDataGridView(grid, list);
            Assert.Equal("400.00", grid.Rows[0].Cells["Area"].Value);
            Assert.Equal("80.00", grid.Rows[0].Cells["Perimeter"].Value);
        }

        /// <summary>
        /// Settings ▸ Adjust Settings for Elliptic Fourier Analysis: template EFDs get the new count.
        /// </summary>
        [Fact]
        public void EFDSettingChangeRecalculatesTemplateEFDs()
        {
            Config.setToDefaults();
            var list = new List<TemplateDataItem>();
            DataHandling.populateTemplateDataList(list, new[] { makeTemplate(50) });
            DataHandling.recalculateTemplateEFDs(list);
            Assert.Equal(30, list[0].EFDs.EFDS.Count);
            Config.NumberOfFrequenciesForEFD = 12;
            DataHandling.recalculateTemplateEFDs(list);
            Assert.Equal(12, list[0].EFDs.EFDS.Count);
            Config.setToDefaults();
        }

        /// <summary>
        /// Images ▸ Load: one row per image, the region is the centre part of the image.
        /// </summary>
        [Fact]
        public void LoadedImagesAreListedWithTheirRegion()
        {
            MainGui gui = loadedMainWindow();
            Segmentation.ContourExamineInnerArea = 50;
            string[] files = { makeTemplate(20), makeTemplate(60) };
            var list = new List<imageDataItem>();
            var bar = (ProgressBar)field(gui, "progressBarImageData");
            DataHandling.populateImageDataList(list, files, bar);
            var grid = (DataGridView)field(gui, "dataGridViewImageData");
            DataHandling.populateImageDataGridView(grid, list);

            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal(1, grid.Rows[1].Cells["ImageId"].Value);
            Assert.Equal(Path.GetFileName(files[1]), grid.Rows[1].Cells["File"].Value);
            Assert.Equal(new Rectangle(40, 35, 80, 70), list[1].Rect);
            Assert.Equal(list[1].Rect.Location, list[1].TopLeftPoint);
            Assert.False(bar.Visible);
        }

        /// <summary>
        /// A file that is no image is reported and not loaded, the other files are.
        /// </summary>
        [Fact]
        public void FileThatIsNoImageIsReportedNotLoaded()
        {
            Config.setToDefaults();
            string text = makeTextFile();
            var templates = new List<TemplateDataItem>();
            var ex = Assert.Throws<InvalidDataException>(() =>
                DataHandling.populateTemplateDataList(templates, new[] { text, makeTemplate(30) }, new Percent(), new CancellationTokenSource()));
            Assert.Contains(text, ex.Message);
            Assert.Single(templates);

            var images = new List<imageDataItem>();
            Assert.Throws<InvalidDataException>(() => DataHandling.populateImageDataList(images, new[] { text }, new ProgressBar()));
            Assert.Empty(images);
        }

        /// <summary>
        /// A cancelled token stops the EFD step; templates without EFDs are removed.
        /// </summary>
        [Fact]
        public void CancelledEFDStepKeepsOnlyFinishedTemplates()
        {
            Config.setToDefaults();
            var list = new List<TemplateDataItem>();
            DataHandling.populateTemplateDataList(list, new[] { makeTemplate(30) });
            var cts = new CancellationTokenSource();
            cts.Cancel();
            Assert.False(DataHandling.EFDforTemplateAsync(list, 4096, new Percent(), cts.Token).Result);
            Assert.Empty(list);
        }

        static bool accepted(Action<object, KeyPressEventArgs> check, string text, char key)
        {
            var e = new KeyPressEventArgs(key);
            check(new TextBox { Text = text }, e);
            return !e.Handled;
        }

        [Fact]
        public void TextboxInputFiltersLetOnlyValidKeysThrough()
        {
            Assert.True(accepted(DataHandling.checkTextboxInputForFloat, "1", '.'));
            Assert.False(accepted(DataHandling.checkTextboxInputForFloat, "1.5", '.'));
            Assert.False(accepted(DataHandling.checkTextboxInputForFloat, "1", ','));
            Assert.True(accepted(DataHandling.checkTextboxInputForFloat, "1", '\b'));
            Assert.True(accepted(DataHandling.checkTextboxInputForInt, "1", '7'));
            Assert.False(accepted(DataHandling.checkTextboxInputForInt, "1", '.'));
            Assert.True(accepted(DataHandling.checkTextboxInputForFilename, "a", '*'));
            Assert.True(accepted(DataHandling.checkTextboxInputForFilename, "a", '?'));
            Assert.False(accepted(DataHandling.checkTextboxInputForFilename, "a", ':'));
            Assert.False(accepted(DataHandling.checkTextboxInputForFilename, "a", '|'));
        }
    }
}
