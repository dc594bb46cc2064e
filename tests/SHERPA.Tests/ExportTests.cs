using System;
using System.Collections.Generic;
using System.ComponentModel;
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
    /// Export ▸ Export Object Data / Template Data / Metafer VSAI File, after an analysis through the
    /// main window of a 400 x 300 image with a dark square at (100,100) of side 100 and a circle of
    /// radius 45 around (300,150), examining the centre 80 % only (region offset (40,30)).
    /// </summary>
    public class ExportTests : IClassFixture<ExportTests.Analysis>
    {
        readonly string dir;
        readonly MainGui gui;

        public ExportTests(Analysis analysis)
        {
            dir = analysis.Dir;
            gui = analysis.Gui;
            call(gui, "unmarkAllContoursForExportToolStripMenuItem_Click", null, EventArgs.Empty);
        }

        public class Analysis : IDisposable
        {
            public readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            public readonly MainGui Gui;

            string image()
            {
                string file = Path.Combine(Dir, "image.png");
                using (Bitmap bitmap = new Bitmap(400, 300))
                using (Graphics g = Graphics.FromImage(bitmap))
                using (Brush brush = new SolidBrush(Color.FromArgb(50, 50, 50)))
                {
                    g.Clear(Color.FromArgb(200, 200, 200));
                    g.FillRectangle(brush, 100, 100, 100, 100);
                    g.FillEllipse(brush, 255, 105, 90, 90);
                    bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                }
                return file;
            }

            string template()
            {
                string file = Path.Combine(Dir, "square.tif");
                using (Bitmap bitmap = new Bitmap(200, 180))
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Black, 50, 40, 100, 100);
                    bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Tiff);
                }
                return file;
            }

            /// <summary>
            /// The main window after "Click Here to Analyze Contours" has finished, shared by the tests.
            /// </summary>
            public Analysis()
            {
                MainGui gui = loadedMainWindow(Path.Combine(Dir, "config.dmini"));
                var templates = new List<TemplateDataItem>();
                DataHandling.populateTemplateDataList(templates, new[] { template() }, null, new CancellationTokenSource());
                var images = new List<imageDataItem>();
                DataHandling.populateImageDataList(images, new[] { image() }, new ProgressBar());
                setField(gui, "templateDataList", templates);
                setField(gui, "imageDataList", images);
                Config.ContourExamineInnerArea = 80;
                ((TextBox)field(gui, "textBoxExamineInnerArea")).Text = "80";
                // Stored first, so the analysis does not ask whether to save changed settings.
                gui.storeContourAnalyzingSettingsToConfig();

                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                call(gui, "buttonContoursStartAnalyze_Click", null, EventArgs.Empty);
                var menu = (MenuStrip)field(gui, "menuStripMainGui");
                Stopwatch watch = Stopwatch.StartNew();
                while (!menu.Enabled && watch.Elapsed.TotalSeconds < 300)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }
                Assert.Equal(2, grid(gui).Rows.Count);
                Gui = gui;
            }

            public void Dispose()
            {
                Gui.Dispose();
                Directory.Delete(Dir, true);
            }
        }

        static DataGridView grid(MainGui gui)
        {
            return (DataGridView)field(gui, "dataGridViewContourData");
        }

        /// <summary>
        /// DataHandling.exportContours as the export worker's DoWork calls it.
        /// </summary>
        static DoWorkEventArgs exportContours(MainGui gui, string file, BackgroundWorker worker)
        {
            var e = new DoWorkEventArgs(null);
            DataHandling.exportContours(file, grid(gui), (List<ContourDataItem>)field(gui, "contourDataList"), (List<imageDataItem>)field(gui, "imageDataList"),
                (List<TemplateDataItem>)field(gui, "templateDataList"), worker, e);
            return e;
        }

        static string[][] read(string file)
        {
            return File.ReadAllLines(file).Select(line => line.Split(';')).ToArray();
        }

        [Fact]
        public void ObjectDataExportWritesEveryChosenFileForTheMarkedContourOnly()
        {
            DataGridView g = grid(gui);
            var list = (List<ContourDataItem>)field(gui, "contourDataList");
            // the square's row: the larger of the two shapes
            DataGridViewRow square = g.Rows.Cast<DataGridViewRow>().OrderBy(r => list[(int)r.Cells["ContourId"].Value].Area).Last();
            call(gui, "dataGridViewContourData_CellMouseClick", g, new DataGridViewCellMouseEventArgs(g.Columns["Export"].Index, square.Index, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            int id = (int)square.Cells["ContourId"].Value;
            ContourDataItem contour = list[id];
            var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            int percent = 0;
            worker.ProgressChanged += (s, e) => percent = e.ProgressPercentage;

            Assert.False(exportContours(gui, Path.Combine(dir, "run.csv"), worker).Cancel);
            Assert.Equal(100, percent);

            string[][] basic = read(Path.Combine(dir, "run.csv"));
            Assert.Equal(2, basic.Length);
            Assert.Equal(new[] { "ContourId", "File", "Folder", "Area / µm²", "Perimeter / µm" }, basic[0].Take(5));
            Assert.Equal(id.ToString(), basic[1][0]);
            Assert.Equal(square.Cells["Area"].Value, basic[1][3]);
            Assert.Equal(square.Cells["RankingIndex"].Value.ToString(), basic[1][Array.IndexOf(basic[0], "Ranking Index")]);

            // coordinates of the whole image: the square's outline lies about x, y = 100..199, not about 60..159
            string[] coordinates = read(Path.Combine(dir, "run.coordinates.csv"))[1];
            Assert.Equal(2 + 2 * contour.Contour.Points.Length, coordinates.Length);
            Assert.Equal(Path.Combine(dir, "image.png"), coordinates[1]);
            Assert.All(coordinates.Skip(2), v => Assert.InRange(int.Parse(v), 98, 201));

            int n = Config.NumberOfFrequenciesForEFD;
            Assert.Equal(2 + 4 * n, read(Path.Combine(dir, "run.efdcoordinates.csv"))[1].Length);
            string[][] efds = read(Path.Combine(dir, "run.efds.csv"));
            Assert.Equal(new[] { "ContourId", "File", "a0", "c0", "a1", "b1" }, efds[0].Take(6));
            Assert.Equal(4 + 8 * n, efds[1].Length);
            Assert.Equal(contour.EFDs.EFDS[2].dn_invariant, double.Parse(efds[1][4 + 8 * 2 + 7], Config.Culture), 12);

            // the crop of the contour window: 50 px around the square
            using (Bitmap crop = new Bitmap(Path.Combine(dir, "run." + id + ".tif")))
                Assert.Equal(contour.Contour.BoundingRectangle.Size + new Size(100, 100), crop.Size);
        }

        [Fact]
        public void CancelledObjectDataExportStopsBeforeTheFirstContour()
        {
            call(gui, "markAllContoursForExportToolStripMenuItem_Click", null, EventArgs.Empty);
            var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            worker.CancelAsync();

            Assert.True(exportContours(gui, Path.Combine(dir, "cancelled.csv"), worker).Cancel);
            Assert.Single(File.ReadAllLines(Path.Combine(dir, "cancelled.csv")));
        }

        [Fact]
        public void TemplateExportWritesOneRowATemplateInMicrometers()
        {
            var templates = (List<TemplateDataItem>)field(gui, "templateDataList");
            DataHandling.exportTemplates(Path.Combine(dir, "templates.csv"), templates);

            string[][] rows = read(Path.Combine(dir, "templates.csv"));
            Assert.Equal(2, rows.Length);
            Assert.Equal(new[] { "square.tif", dir }, rows[1].Take(2));
            double f = Config.PixelsToMicrometersFactor;
            Assert.Equal(templates[0].Area * f * f, double.Parse(rows[1][Array.IndexOf(rows[0], "Area / µm²")], Config.Culture), 6);
            Assert.Equal("True", rows[1].Last());
        }

        [Fact]
        public void VSAIFileListsImageAndCentreOfEachMarkedContour()
        {
            call(gui, "markAllContoursForExportToolStripMenuItem_Click", null, EventArgs.Empty);
            string file = Path.Combine(dir, "slide.vsai");
            DataHandling.exportContoursToVSAI(file, grid(gui), (List<ContourDataItem>)field(gui, "contourDataList"),
                (List<imageDataItem>)field(gui, "imageDataList"), (List<TemplateDataItem>)field(gui, "templateDataList"));

            string[][] lines = File.ReadAllLines(file).Select(line => line.Split('\t')).ToArray();
            Assert.Equal(new[] { "ContourId", "File", "X", "Y" }, lines[0]);
            Assert.Equal(3, lines.Length);
            Assert.All(lines.Skip(1), l => Assert.Equal(Path.Combine(dir, "image.png"), l[1]));
            var centres = lines.Skip(1).Select(l => new PointF(float.Parse(l[2], Config.Culture), float.Parse(l[3], Config.Culture))).OrderBy(p => p.X).ToArray();
            Assert.InRange(centres[0].X, 148, 152);
            Assert.InRange(centres[0].Y, 148, 152);
            Assert.InRange(centres[1].X, 298, 302);
            Assert.InRange(centres[1].Y, 148, 152);
        }
    }
}
