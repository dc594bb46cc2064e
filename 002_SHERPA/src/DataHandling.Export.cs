using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Emgu.CV;
using Emgu.CV.Structure;

namespace SHERPA
{
    /// <summary>
    /// Export of contour data, template data and the VSAI file.
    /// </summary>
    public static partial class DataHandling
    {
        /// <summary>
        /// Writes the contours marked in the Export column, one row a contour, as the export options
        /// ask: the basic data (the visible grid cells) to fileName, and beside it for "run.csv"
        /// "run.coordinates.csv", "run.efdcoordinates.csv", "run.efds.csv" and "run.&lt;ContourId&gt;.tif".
        /// Coordinates are those of the whole image. Runs on the export worker; a cancel leaves the
        /// files written so far.
        /// </summary>
        public static void exportContours(string fileName, DataGridView dgv, List<ContourDataItem> contours, List<imageDataItem> images,
            List<TemplateDataItem> templates, BackgroundWorker worker, DoWorkEventArgs e)
        {
            string d = Config.ExportDivider;
            string baseName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName));
            List<DataGridViewRow> rows = markedRows(dgv);
            List<DataGridViewColumn> columns = dgv.Columns.Cast<DataGridViewColumn>().Where(c => (c.Visible || c.Name == "ContourId")
                && !(c is DataGridViewButtonColumn) && c.Name != "Export").ToList();
            List<ContourDataItem> items = rows.Select(r => contours[(int)r.Cells["ContourId"].Value]).ToList();
            int maxPoints = items.Max(c => c.Contour.Points.Length);
            int maxNormalizedPoints = items.Max(c => c.EFDs.PointsNormalizedContour == null ? 0 : c.EFDs.PointsNormalizedContour.Length);
            int maxEFDs = items.Max(c => c.EFDs.EFDS.Count);

            StreamWriter basic = null, coordinates = null, normalized = null, efds = null;
            int lastImageIndex = -1;
            Image<Bgr, Byte> image = null;
            try
            {
                if (Config.ExportBaseMorphologicData)
                {
                    basic = new StreamWriter(fileName, false, Encoding.UTF8);
                    // e.g. "Peri-\nmeter\n/ µm" becomes "Perimeter / µm", "Width/\nHeight" "Width/Height"; the key column is named as in the other files
                    basic.WriteLine(string.Join(d, columns.Select(c => c.Name == "ContourId" ? "ContourId" : Regex.Replace(c.HeaderText.Replace("-\n", "").Replace("/\n", "/"), @"\s+", " ").Trim())));
                }
                if (Config.ExportCoordinates)
                {
                    coordinates = new StreamWriter(baseName + ".coordinates.csv", false, Encoding.UTF8);
                    coordinates.WriteLine(pointsHeader(d, maxPoints));
                }
                if (Config.ExportCoordinatsNormalizedToNoOfEFDs)
                {
                    normalized = new StreamWriter(baseName + ".efdcoordinates.csv", false, Encoding.UTF8);
                    normalized.WriteLine(pointsHeader(d, maxNormalizedPoints));
                }
                if (Config.ExportEFDs)
                {
                    efds = new StreamWriter(baseName + ".efds.csv", false, Encoding.UTF8);
                    StringBuilder header = new StringBuilder("ContourId" + d + "File" + d + "a0" + d + "c0");
                    for (int n = 1; n <= maxEFDs; n++)
                        header.AppendFormat("{0}a{1}{0}b{1}{0}c{1}{0}d{1}{0}a{1} inv.{0}b{1} inv.{0}c{1} inv.{0}d{1} inv.", d, n);
                    efds.WriteLine(header);
                }

                for (int i = 0; i < rows.Count; i++)
                {
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    int contourId = (int)rows[i].Cells["ContourId"].Value;
                    ContourDataItem contour = items[i];
                    imageDataItem imageData = images[contour.ImageDataListIndex];
                    Point tL = imageData.TopLeftPoint;
                    string start = contourId + d + imageData.FilePath;

                    if (basic != null)
                        basic.WriteLine(string.Join(d, columns.Select(c => Convert.ToString(rows[i].Cells[c.Index].Value, Config.Culture))));
                    if (coordinates != null)
                        coordinates.WriteLine(start + pointsRow(d, contour.Contour.Points, tL));
                    if (normalized != null)
                        normalized.WriteLine(start + pointsRow(d, contour.EFDs.PointsNormalizedContour ?? new Point[0], tL));
                    if (efds != null)
                    {
                        StringBuilder row = new StringBuilder(start + d + contour.EFDs.a0.ToString(Config.Culture) + d + contour.EFDs.c0.ToString(Config.Culture));
                        foreach (EllipticFourierDescriptors.EFD efd in contour.EFDs.EFDS)
                            foreach (double value in new double[] { efd.an, efd.bn, efd.cn, efd.dn, efd.an_invariant, efd.bn_invariant, efd.cn_invariant, efd.dn_invariant })
                                row.Append(d + value.ToString(Config.Culture));
                        efds.WriteLine(row);
                    }
                    if (Config.ExportImages)
                    {
                        if (contour.ImageDataListIndex != lastImageIndex)
                        {
                            if (image != null)
                                image.Dispose();
                            image = loadBgrImage(imageData.FilePath);
                            lastImageIndex = contour.ImageDataListIndex;
                        }
                        // the crop of the contour window: bounding rectangle with 50 pixels margin, within the image
                        Rectangle croppingBox = contour.Contour.BoundingRectangle;
                        croppingBox.Offset(tL);
                        croppingBox.Inflate(50, 50);
                        croppingBox.Intersect(new Rectangle(0, 0, image.Width, image.Height));
                        using (Image<Bgr, Byte> croppedImage = image.Copy(croppingBox))
                            croppedImage.Save(baseName + "." + contourId + ".tif");
                    }
                    worker.ReportProgress(100 * (i + 1) / rows.Count);
                }
            }
            finally
            {
                foreach (StreamWriter writer in new StreamWriter[] { basic, coordinates, normalized, efds })
                    if (writer != null)
                        writer.Close();
                if (image != null)
                    image.Dispose();
            }
        }

        /// <summary>
        /// Writes the measures of the template grid, one row a template, sizes in µm.
        /// </summary>
        public static void exportTemplates(string fileName, List<TemplateDataItem> templates)
        {
            string d = Config.ExportDivider;
            double f = Config.PixelsToMicrometersFactor;
            try
            {
                using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.UTF8))
                {
                    writer.WriteLine(string.Join(d, "File", "Folder", "Area / µm²", "Perimeter / µm", "Width / µm", "Height / µm",
                        "Width/Height Ratio", "Smoothness", "CDF", "PCAF", "CHMDF", "Template is convex"));
                    foreach (TemplateDataItem t in templates)
                    {
                        writer.WriteLine(Path.GetFileName(t.FilePath) + d + Path.GetDirectoryName(t.FilePath) + d + string.Join(d,
                            new double[] { t.Area * f * f, t.Perimeter * f, t.Width * f, t.Height * f, t.WidthHeightRatio, t.SmoothedPerimeterRatio, t.CDF, t.PCAF, t.CHMDF }
                            .Select(v => v.ToString(Config.Culture))) + d + t.IsConvex);
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // The caller runs on the UI thread with the controls locked, so the error must not leave this method.
                MessageBox.Show("Error on template export: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes the contours marked in the Export column for relocation on the slide: a tab
        /// separated UTF-8 text file with the header line ContourId, File, X, Y and one line a contour,
        /// holding the image file's path and the centre of the contour's bounding rectangle in
        /// pixels of the whole image.
        /// </summary>
        public static void exportContoursToVSAI(string fileName, DataGridView dgv, List<ContourDataItem> contours, List<imageDataItem> images, List<TemplateDataItem> templates)
        {
            try
            {
                using (StreamWriter writer = new StreamWriter(fileName))
                {
                    writer.WriteLine("ContourId\tFile\tX\tY");
                    foreach (DataGridViewRow row in markedRows(dgv))
                    {
                        int contourId = (int)row.Cells["ContourId"].Value;
                        ContourDataItem contour = contours[contourId];
                        imageDataItem imageData = images[contour.ImageDataListIndex];
                        Rectangle r = contour.Contour.BoundingRectangle;
                        writer.WriteLine(contourId + "\t" + imageData.FilePath + "\t" + (imageData.TopLeftPoint.X + r.X + r.Width / 2.0).ToString(Config.Culture)
                            + "\t" + (imageData.TopLeftPoint.Y + r.Y + r.Height / 2.0).ToString(Config.Culture));
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                MessageBox.Show("Error on VSAI export: " + ex.Message);
            }
        }

        private static List<DataGridViewRow> markedRows(DataGridView dgv)
        {
            return dgv.Rows.Cast<DataGridViewRow>().Where(r => (bool)r.Cells["Export"].Value).ToList();
        }

        private static string pointsHeader(string d, int count)
        {
            StringBuilder header = new StringBuilder("ContourId" + d + "File");
            for (int n = 1; n <= count; n++)
                header.AppendFormat("{0}X{1}{0}Y{1}", d, n);
            return header.ToString();
        }

        private static string pointsRow(string d, Point[] points, Point offset)
        {
            StringBuilder row = new StringBuilder();
            foreach (Point p in points)
                row.Append(d + (p.X + offset.X).ToString(Config.Culture) + d + (p.Y + offset.Y).ToString(Config.Culture));
            return row.ToString();
        }
    }
}
