using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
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

            // the columns of the basic data: the visible ones and the key column, but no buttons and no Export marks
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                if ((column.Visible || column.Name == "ContourId") && !(column is DataGridViewButtonColumn) && column.Name != "Export")
                    columns.Add(column);
            }

            // the contours of the marked rows, and the most points and EFDs among them for the header lines
            List<ContourDataItem> items = new List<ContourDataItem>();
            foreach (DataGridViewRow row in rows)
            {
                items.Add(contours[(int)row.Cells["ContourId"].Value]);
            }
            int maxPoints = 0, maxNormalizedPoints = 0, maxEFDs = 0;
            foreach (ContourDataItem c in items)
            {
                maxPoints = Math.Max(maxPoints, c.Contour.Points.Length);
                maxNormalizedPoints = Math.Max(maxNormalizedPoints, c.EFDs.PointsNormalizedContour == null ? 0 : c.EFDs.PointsNormalizedContour.Length);
                maxEFDs = Math.Max(maxEFDs, c.EFDs.EFDS.Count);
            }

            StreamWriter basic = null, coordinates = null, normalized = null, efds = null;
            int lastImageIndex = -1;
            Image<Bgr, Byte> image = null;
            try
            {
                // open the chosen files and write their header lines
                if (Config.ExportBaseMorphologicData)
                {
                    basic = new StreamWriter(fileName, false, Encoding.UTF8);
                    // the header texts on one line: e.g. "Peri-\nmeter\n/ µm" becomes "Perimeter / µm", "Width/\nHeight" "Width/Height";
                    // the key column is named as in the other files
                    List<string> headers = new List<string>();
                    foreach (DataGridViewColumn column in columns)
                    {
                        if (column.Name == "ContourId")
                            headers.Add("ContourId");
                        else
                            headers.Add(string.Join(" ", column.HeaderText.Replace("-\n", "").Replace("/\n", "/").Split((char[])null, StringSplitOptions.RemoveEmptyEntries)));
                    }
                    basic.WriteLine(string.Join(d, headers));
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
                    {
                        header.AppendFormat("{0}a{1}{0}b{1}{0}c{1}{0}d{1}{0}a{1} inv.{0}b{1} inv.{0}c{1} inv.{0}d{1} inv.", d, n);
                    }
                    efds.WriteLine(header);
                }

                // one line a marked contour in each file, and its crop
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
                    {
                        List<string> cells = new List<string>();
                        foreach (DataGridViewColumn column in columns)
                        {
                            cells.Add(Convert.ToString(rows[i].Cells[column.Index].Value, Config.Culture));
                        }
                        basic.WriteLine(string.Join(d, cells));
                    }
                    if (coordinates != null)
                        coordinates.WriteLine(start + pointsRow(d, contour.Contour.Points, tL));
                    if (normalized != null)
                        normalized.WriteLine(start + pointsRow(d, contour.EFDs.PointsNormalizedContour ?? new Point[0], tL));
                    if (efds != null)
                    {
                        StringBuilder row = new StringBuilder(start + d + contour.EFDs.a0.ToString(Config.Culture) + d + contour.EFDs.c0.ToString(Config.Culture));
                        foreach (EllipticFourierDescriptors.EFD efd in contour.EFDs.EFDS)
                        {
                            foreach (double value in new double[] { efd.an, efd.bn, efd.cn, efd.dn, efd.an_invariant, efd.bn_invariant, efd.cn_invariant, efd.dn_invariant })
                            {
                                row.Append(d + value.ToString(Config.Culture));
                            }
                        }
                        efds.WriteLine(row);
                    }
                    if (Config.ExportImages)
                    {
                        // the image is loaded again only when the contour lies in another one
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
                // the files are closed and the image freed also after a cancel or an error
                foreach (StreamWriter writer in new StreamWriter[] { basic, coordinates, normalized, efds })
                {
                    if (writer != null)
                        writer.Close();
                }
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
                    // file and folder, the measures, and whether the template is convex
                    foreach (TemplateDataItem t in templates)
                    {
                        StringBuilder row = new StringBuilder(Path.GetFileName(t.FilePath) + d + Path.GetDirectoryName(t.FilePath));
                        foreach (double value in new double[] { t.Area * f * f, t.Perimeter * f, t.Width * f, t.Height * f, t.WidthHeightRatio, t.SmoothedPerimeterRatio, t.CDF, t.PCAF, t.CHMDF })
                        {
                            row.Append(d + value.ToString(Config.Culture));
                        }
                        row.Append(d + t.IsConvex);
                        writer.WriteLine(row);
                    }
                }
            }
            catch (IOException ex)
            {
                // The caller runs on the UI thread with the controls locked, so the error must not leave this method.
                MessageBox.Show("Error on template export: " + ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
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
                    // the centre of each marked contour's bounding rectangle, in the whole image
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
            catch (IOException ex)
            {
                MessageBox.Show("Error on VSAI export: " + ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show("Error on VSAI export: " + ex.Message);
            }
        }

        private static List<DataGridViewRow> markedRows(DataGridView dgv)
        {
            // the rows whose Export cell is checked, in grid order
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if ((bool)row.Cells["Export"].Value)
                    rows.Add(row);
            }
            return rows;
        }

        private static string pointsHeader(string d, int count)
        {
            StringBuilder header = new StringBuilder("ContourId" + d + "File");
            for (int n = 1; n <= count; n++)
            {
                header.AppendFormat("{0}X{1}{0}Y{1}", d, n);
            }
            return header.ToString();
        }

        private static string pointsRow(string d, Point[] points, Point offset)
        {
            StringBuilder row = new StringBuilder();
            foreach (Point p in points)
            {
                row.Append(d + (p.X + offset.X).ToString(Config.Culture) + d + (p.Y + offset.Y).ToString(Config.Culture));
            }
            return row.ToString();
        }
    }
}
