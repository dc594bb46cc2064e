using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;
using Xunit;
using static SHERPA.Tests.TestHelpers;

namespace SHERPA.Tests
{
    public class SegmentationTests
    {
        // the square lies at (40,30) in the image and at (30,20) in the examined region
        static readonly Rectangle Roi = new Rectangle(10, 10, 140, 100);
        static readonly Rectangle SquareInRoi = new Rectangle(30, 20, 40, 40);

        /// <summary>
        /// A 160x120 image with a 40x40 square; dark on light for brightfield, else light on dark.
        /// </summary>
        static string makeImage(Config.ImageTypes imageType)
        {
            Config.setToDefaults();
            Config.ImageType = imageType;
            bool dark = imageType != Config.ImageTypes.Darkfield;
            string file = DataHandling.GetTempFileName("png");
            using (Bitmap bitmap = new Bitmap(160, 120))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(dark ? Color.FromArgb(200, 200, 200) : Color.FromArgb(40, 40, 40));
                using (Brush brush = new SolidBrush(dark ? Color.FromArgb(50, 50, 50) : Color.FromArgb(220, 220, 220)))
                    g.FillRectangle(brush, 40, 30, 40, 40);
                bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            return file;
        }

        static void click(SettingsBase dialog, string handler)
        {
            typeof(SettingsBase).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
        }

        static IImage shown(ShowBase window)
        {
            return ((Emgu.CV.UI.ImageBox)field(window, "imageBoxShow")).Image;
        }

        static Rectangle foregroundBounds(Image<Gray, byte> binary)
        {
            int left = int.MaxValue, top = int.MaxValue, right = -1, bottom = -1;
            for (int y = 0; y < binary.Height; y++)
                for (int x = 0; x < binary.Width; x++)
                    if (binary.Data[y, x, 0] == 255)
                    {
                        left = Math.Min(left, x); top = Math.Min(top, y);
                        right = Math.Max(right, x); bottom = Math.Max(bottom, y);
                    }
            return Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
        }

        static void assertNear(Rectangle expected, Rectangle actual, int tolerance)
        {
            Assert.True(Math.Abs(expected.X - actual.X) <= tolerance && Math.Abs(expected.Y - actual.Y) <= tolerance
                && Math.Abs(expected.Right - actual.Right) <= tolerance && Math.Abs(expected.Bottom - actual.Bottom) <= tolerance,
                "expected " + expected + ", found " + actual);
        }

        /// <summary>
        /// Runs the segmentation preview of a dialog opened from the image window, checks the
        /// binary region shown, then the contour preview drawn at the square's place in the image.
        /// </summary>
        static void previewAndCheck(Config.ImageTypes imageType, Func<ShowImage, string, SettingsBase> openDialog, int tolerance)
        {
            string file = makeImage(imageType);
            using (ShowImage window = new ShowImage(file, Roi))
            {
                window.Show();
                SettingsBase dialog = openDialog(window, file);
                click(dialog, "buttonPreviewSegmentation_Click");
                Image<Gray, byte> binary = (Image<Gray, byte>)shown(window);
                Assert.Equal(Roi.Size, binary.Size);
                assertNear(SquareInRoi, foregroundBounds(binary), tolerance);

                click(dialog, "buttonPreviewContours_Click");
                Image<Bgr, byte> withContours = (Image<Bgr, byte>)shown(window);
                Assert.StartsWith("1 contours found", ((ToolStripStatusLabel)field(window, "toolStripStatusLabelShow")).Text);
                // the square is filled in image coordinates, the background stays as it was
                Image<Bgr, byte> original = new Image<Bgr, byte>(file);
                Assert.NotEqual(original[65, 75], withContours[65, 75]);
                Assert.Equal(original[100, 5], withContours[100, 5]);
                dialog.Close();
            }
        }

        [Fact]
        public void ImageWindowMarksRegionAndOpensTheSettingsDialogs()
        {
            string file = makeImage(Config.ImageTypes.Brightfield);
            using (ShowImage window = new ShowImage(file, Roi))
            {
                window.Show();
                Image<Bgr, byte> image = (Image<Bgr, byte>)shown(window);
                Assert.Equal(new Bgr(Color.Yellow), image[Roi.Y, Roi.X + 50]);
                Assert.Equal(new Bgr(200, 200, 200), image[Roi.Y + 5, Roi.X + 5]);
                foreach (Button button in ((SplitContainer)field(window, "splitContainerShowHorizontal")).Panel2.Controls.OfType<Button>())
                    button.PerformClick();
                Assert.Equal(new[] { "SettingsCannyEdge", "SettingsHistogramEqualization", "SettingsOtsuThresholding", "SettingsRATS" },
                    window.OwnedForms.Select(f => f.GetType().Name).OrderBy(n => n).ToArray());
            }
        }

        /// <summary>
        /// An image larger than the window is painted at zoom 1 as soon as the window shows.
        /// </summary>
        [Fact]
        public void ImageLargerThanTheWindowIsPaintedAtOnce()
        {
            string file = DataHandling.GetTempFileName("png");
            using (Bitmap bitmap = new Bitmap(1600, 1200))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(Color.FromArgb(30, 160, 90));
                bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            using (ShowImage window = new ShowImage(file, new Rectangle(100, 100, 1400, 1000)))
            using (Bitmap screen = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(screen))
            {
                window.Show();
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Control box = (Control)field(window, "imageBoxShow");
                g.CopyFromScreen(box.PointToScreen(new Point(box.Width / 2, box.Height / 2)), Point.Empty, new Size(1, 1));
                Assert.Equal(Color.FromArgb(30, 160, 90).ToArgb(), screen.GetPixel(0, 0).ToArgb());
            }
        }

        [Fact]
        public void OtsuPreviewsDarkSquareAndOkStoresSettings()
        {
            SettingsOtsuThresholding dialog = null;
            previewAndCheck(Config.ImageTypes.Brightfield, (w, f) => dialog = new SettingsOtsuThresholding(w, f, Roi), 1);
            dialog = new SettingsOtsuThresholding();
            dialog.DenoiseFilterType = Segmentation.DenoiseFilterTypes.median;
            dialog.DenoisingDiameter = 9;
            click(dialog, "buttonOK_Click");
            Assert.Equal(Segmentation.DenoiseFilterTypes.median, Config.OtsuThresholdingDenoiseFilterType);
            Assert.Equal(9, Config.OtsuThresholdingDenoiseDiameter);
        }

        [Fact]
        public void HistogramEqualizationPreviewsLightSquareInDarkfield()
        {
            previewAndCheck(Config.ImageTypes.Darkfield, (w, f) => new SettingsHistogramEqualization(w, f, Roi), 1);
        }

        [Fact]
        public void CannyPreviewsOutlineOfSquare()
        {
            previewAndCheck(Config.ImageTypes.Brightfield, (w, f) => new SettingsCannyEdge(w, f, Roi), 2);
        }

        [Fact]
        public void RatsPreviewsLightSquareInDarkfield()
        {
            previewAndCheck(Config.ImageTypes.Darkfield, (w, f) => new SettingsRATS(w, f, Roi), 1);
        }

        [Fact]
        public void LargestContourIsTheOutlineOfTheBiggerObject()
        {
            Image<Gray, byte> binary = new Image<Gray, byte>(100, 100);
            binary.Draw(new Rectangle(5, 5, 10, 10), new Gray(255), -1);
            binary.Draw(new Rectangle(40, 30, 40, 40), new Gray(255), -1);
            Contour<Point> largest = Segmentation.getContoursFromImage(binary, Segmentation.SegmentationMethods.None, true);
            Assert.Equal(new Rectangle(40, 30, 40, 40), largest.BoundingRectangle);
            Assert.Equal(39 * 39, Math.Abs(largest.Area), 1);
            Assert.Null(Segmentation.getContoursFromImage(new Image<Gray, byte>(20, 20), Segmentation.SegmentationMethods.None, true));
        }

        [Fact]
        public void ChangeChecksCompareWithTheLastRun()
        {
            Config.setToDefaults();
            Segmentation.ContourAreaMin = 40;
            Segmentation.MustFitParamatersChanged();
            Assert.False(Segmentation.RelevantSettingsHaveChanged());
            Segmentation.ContourAreaMin = 50;
            Assert.True(Segmentation.RelevantSettingsHaveChanged());
            Assert.True(Segmentation.RelevantSettingsHaveChanged());
            Assert.True(Segmentation.MustFitParamatersChanged());
            Assert.False(Segmentation.MustFitParamatersChanged());
            Segmentation.MustFitParametersChanged = true;
            Assert.True(Segmentation.MustFitParamatersChanged());
            Segmentation.ContourCDFMax = 3;
            Segmentation.ConvexityParametersChanged();
            Assert.False(Segmentation.ConvexityParametersChanged());
            Segmentation.ContourCDFMax = 4;
            Assert.True(Segmentation.ConvexityParametersChanged());
        }
    }
}
