using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Emgu.CV;
using Emgu.CV.Structure;

namespace SHERPA
{
    /// <summary>
    /// Loading of templates and images, the template and image grids, and small helpers used all
    /// over the program. Contours and exports are in the other parts of this class.
    /// </summary>
    public static partial class DataHandling
    {
        /// <summary>
        /// Times an analysis or a re-ranking; only the UI thread uses it.
        /// </summary>
        public static readonly Stopwatch stopWatch = new Stopwatch();

        private static int _gcCounter = 0;

        /// <summary>
        /// Images hold memory that is freed only by finalizers. The EFD and contour code calls
        /// this very often, also from worker threads, so a collection is done only every 100th
        /// call, or at once when forced.
        /// </summary>
        public static void doGC(bool force)
        {
            if (force || Interlocked.Increment(ref _gcCounter) % 100 == 0)
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Returns a new image for each call, as callers set its ROI; null when the file cannot be
        /// read as an image.
        /// </summary>
        public static Image<Bgr, Byte> loadBgrImage(string fileName)
        {
            try
            {
                return new Image<Bgr, Byte>(fileName);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Lets digits, control keys and one decimal separator of Config.Culture through.
        /// </summary>
        public static void checkTextboxInputForFloat(object sender, KeyPressEventArgs e)
        {
            string separator = Config.Culture.NumberFormat.NumberDecimalSeparator;
            if (char.IsControl(e.KeyChar) || (e.KeyChar >= '0' && e.KeyChar <= '9'))
                return;
            if (e.KeyChar.ToString() == separator && !((Control)sender).Text.Contains(separator))
                return;
            e.Handled = true;
        }

        /// <summary>
        /// Lets digits and control keys through.
        /// </summary>
        public static void checkTextboxInputForInt(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !(e.KeyChar >= '0' && e.KeyChar <= '9'))
                e.Handled = true;
        }

        /// <summary>
        /// The text is a search pattern for file names, so the wildcards * and ? are allowed
        /// although they are invalid in file names.
        /// </summary>
        public static void checkTextboxInputForFilename(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || e.KeyChar == '*' || e.KeyChar == '?')
                return;
            if (Array.IndexOf(Path.GetInvalidFileNameChars(), e.KeyChar) >= 0 || "\\/:\"<>|".IndexOf(e.KeyChar) >= 0)
                e.Handled = true;
        }

        /// <summary>
        /// A new unique file name in the temp folder, e.g. "...\Temp\<guid>.dmini" for "dmini".
        /// </summary>
        public static string GetTempFileName(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + "." + extension);
        }

        #region templates

        /// <summary>
        /// Reads the files as templates, without EFDs (EFDforTemplateAsync follows). Files that are
        /// no image or hold no shape are not loaded and are reported in one message.
        /// </summary>
        public static void populateTemplateDataList(List<TemplateDataItem> templateDataList, string[] fileNames)
        {
            List<string> failedFiles = addTemplates(templateDataList, fileNames, null, null, false);
            if (failedFiles.Count > 0)
                MessageBox.Show(failedTemplatesMessage(failedFiles));
        }

        /// <summary>
        /// Runs on a worker thread and does the whole job including the EFDs. Progress is reported
        /// in percent. A cancel returns the templates loaded so far. Files that could not be loaded
        /// are reported by an exception after all other files are loaded.
        /// </summary>
        public static void populateTemplateDataList(List<TemplateDataItem> templateDataList, string[] fileNames, IProgress<int> progress, CancellationTokenSource cts)
        {
            List<string> failedFiles = addTemplates(templateDataList, fileNames, progress, cts, true);
            if (failedFiles.Count > 0)
                throw new InvalidDataException(failedTemplatesMessage(failedFiles));
        }

        private static string failedTemplatesMessage(List<string> failedFiles)
        {
            return "The following file(s) could not be loaded as template (no image with a dark shape on a light background):\n" + string.Join("\n", failedFiles);
        }

        private static List<string> addTemplates(List<TemplateDataItem> templateDataList, string[] fileNames, IProgress<int> progress, CancellationTokenSource cts, bool calculateEFDs)
        {
            List<string> failedFiles = new List<string>();
            for (int i = 0; i < fileNames.Length; i++)
            {
                if (cts != null && cts.IsCancellationRequested)
                    break;
                TemplateDataItem template = loadTemplate(fileNames[i]);
                if (template == null)
                    failedFiles.Add(fileNames[i]);
                else
                {
                    if (calculateEFDs)
                        template.calculateEFDs();
                    templateDataList.Add(template);
                }
                if (progress != null)
                    progress.Report(100 * (i + 1) / fileNames.Length);
            }
            return failedFiles;
        }

        /// <summary>
        /// A template is a dark shape on a light background. The inverted image shows the shape as
        /// the white object whose outer contour is taken. Null if the file is no image or holds no
        /// shape.
        /// </summary>
        private static TemplateDataItem loadTemplate(string fileName)
        {
            Image<Bgr, Byte> image = loadBgrImage(fileName);
            if (image == null)
                return null;
            Image<Gray, Byte> binaryImage = image.Convert<Gray, Byte>().ThresholdBinaryInv(new Gray(127), new Gray(255));
            Contour<Point> contour = Segmentation.getContoursFromImage(binaryImage, Segmentation.SegmentationMethods.None, true);
            if (contour == null)
                return null;
            return new TemplateDataItem(fileName, new extendedContour(contour));
        }

        /// <summary>
        /// Calculates the EFDs of the templates in a worker task; progress in percent. The number
        /// passed by the caller (4096) is not needed by the calculation. Returns false if the token
        /// cancelled the run; the templates without EFDs are then removed from the list.
        /// </summary>
        public static Task<bool> EFDforTemplateAsync(List<TemplateDataItem> templateDataList, int n, IProgress<int> progress, CancellationToken token)
        {
            return Task.Run(() =>
            {
                for (int i = 0; i < templateDataList.Count; i++)
                {
                    if (token.IsCancellationRequested)
                    {
                        templateDataList.RemoveRange(i, templateDataList.Count - i);
                        return false;
                    }
                    templateDataList[i].calculateEFDs();
                    progress.Report(100 * (i + 1) / templateDataList.Count);
                }
                return true;
            });
        }

        /// <summary>
        /// Fills the template grid; sizes in µm through Config.PixelsToMicrometersFactor, numbers
        /// as Config.Culture strings. TemplateId is the index into the list. The "Template is
        /// convex" check box is the only cell the user can change.
        /// </summary>
        public static void populateTemplateDataGridView(DataGridView dataGridViewTemplateData, List<TemplateDataItem> templateDataList)
        {
            dataGridViewTemplateData.Rows.Clear();
            if (templateDataList == null)
                return;
            dataGridViewTemplateData.ReadOnly = false;
            foreach (DataGridViewColumn column in dataGridViewTemplateData.Columns)
                column.ReadOnly = column.Name != "TemplateIsConvex";
            double factor = Config.PixelsToMicrometersFactor;
            for (int i = 0; i < templateDataList.Count; i++)
            {
                TemplateDataItem t = templateDataList[i];
                dataGridViewTemplateData.Rows.Add(i, Path.GetFileName(t.FilePath), Path.GetDirectoryName(t.FilePath),
                    (t.Area * factor * factor).ToString("F2", Config.Culture), (t.Perimeter * factor).ToString("F2", Config.Culture),
                    (t.Width * factor).ToString("F2", Config.Culture), (t.Height * factor).ToString("F2", Config.Culture),
                    t.WidthHeightRatio.ToString("F3", Config.Culture), t.SmoothedPerimeterRatio.ToString("F3", Config.Culture),
                    t.CDF.ToString("F3", Config.Culture), t.PCAF.ToString("F2", Config.Culture), t.CHMDF.ToString("F2", Config.Culture),
                    t.IsConvex);
            }
            colorizeTemplateDataGridView(dataGridViewTemplateData, templateDataList);
        }

        /// <summary>
        /// The convexity thresholds changed: each template is judged again (this overrides a choice
        /// made in the grid) and, if sigma changed, its smoothed perimeter ratio is recalculated.
        /// </summary>
        public static void repopulateTemplateDataGridViewDueToConvexityParameters(DataGridView dataGridViewTemplateData, List<TemplateDataItem> templateDataList, bool sigmaForSmoothingHasChanged)
        {
            if (templateDataList == null)
                return;
            foreach (TemplateDataItem t in templateDataList)
            {
                t.IsConvex = t.isConvexByThresholds();
                if (sigmaForSmoothingHasChanged && t.EFDs != null)
                    t.EFDs.recalculateSmoothedPerimeterRatio();
            }
            populateTemplateDataGridView(dataGridViewTemplateData, templateDataList);
        }

        /// <summary>
        /// Colours the cells by the current thresholds: green within, red outside. Convexity cells
        /// are grey when convexity is not used; with Force Convexity the rows of non-convex
        /// templates are grey, as those templates are skipped.
        /// </summary>
        public static void colorizeTemplateDataGridView(DataGridView dataGridViewTemplateData, List<TemplateDataItem> templateDataList)
        {
            if (templateDataList == null)
                return;
            foreach (DataGridViewRow row in dataGridViewTemplateData.Rows)
            {
                TemplateDataItem t = templateDataList[(int)row.Cells["TemplateId"].Value];
                bool skipped = Segmentation.UseConvexityForContourAnalysis && Segmentation.ForceConvexityForContourAnalysis && !t.IsConvex;
                setCellStyle(row.Cells["WidthHeightRatio"], skipped, true, t.WidthHeightRatio >= Segmentation.ContourWidthHeightRatioMin && t.WidthHeightRatio <= Segmentation.ContourWidthHeightRatioMax);
                setCellStyle(row.Cells["SmoothedPerimeterRatio"], skipped, true, t.SmoothedPerimeterRatio > Segmentation.ContourSmoothedPerimeterRatioMin);
                setCellStyle(row.Cells["CDF"], skipped, Segmentation.UseConvexityForContourAnalysis, t.CDF < Segmentation.ContourCDFMax);
                setCellStyle(row.Cells["PCAF"], skipped, Segmentation.UseConvexityForContourAnalysis, t.PCAF < Segmentation.ContourPCAFMax);
                setCellStyle(row.Cells["CHMDF"], skipped, Segmentation.UseConvexityForContourAnalysis, t.CHMDF < Segmentation.ContourCHMDFMax);
                setCellStyle(row.Cells["TemplateIsConvex"], skipped, Segmentation.UseConvexityForContourAnalysis, t.IsConvex);
                foreach (string name in new string[] { "File", "Folder", "Area", "Perimeter", "Width", "Height" })
                    row.Cells[name].Style = skipped ? MainGui.styleForLightGray : null;
            }
        }

        private static void setCellStyle(DataGridViewCell cell, bool skipped, bool used, bool ok)
        {
            if (skipped || !used)
                cell.Style = MainGui.styleForLightGray;
            else
                cell.Style = ok ? MainGui.styleForLightGreen : MainGui.styleForLightRed;
        }

        /// <summary>
        /// The number of harmonics changed, so every template gets new EFDs.
        /// </summary>
        public static void recalculateTemplateEFDs(List<TemplateDataItem> templateDataList)
        {
            if (templateDataList == null)
                return;
            foreach (TemplateDataItem t in templateDataList)
                t.calculateEFDs();
        }

        #endregion

        #region images

        /// <summary>
        /// Adds one item per file in file order, as contours refer to images by list index. A file
        /// that is no image throws; the caller reports it.
        /// </summary>
        public static void populateImageDataList(List<imageDataItem> imageDataList, string[] fileNames, ProgressBar progressBar)
        {
            progressBar.Maximum = fileNames.Length;
            progressBar.Value = 0;
            progressBar.Visible = true;
            try
            {
                foreach (string fileName in fileNames)
                {
                    Image<Bgr, Byte> image = loadBgrImage(fileName);
                    if (image == null)
                        throw new InvalidDataException(fileName + " is no image file that can be read.");
                    imageDataList.Add(new imageDataItem(fileName, image.Width, image.Height));
                    image.Dispose();
                    progressBar.Value++;
                    progressBar.Refresh();
                }
            }
            finally
            {
                progressBar.Visible = false;
            }
        }

        /// <summary>
        /// ImageId is the index into the list.
        /// </summary>
        public static void populateImageDataGridView(DataGridView dataGridViewImageData, List<imageDataItem> imageDataList)
        {
            dataGridViewImageData.Rows.Clear();
            if (imageDataList == null)
                return;
            for (int i = 0; i < imageDataList.Count; i++)
                dataGridViewImageData.Rows.Add(i, Path.GetFileName(imageDataList[i].FilePath), Path.GetDirectoryName(imageDataList[i].FilePath));
        }

        #endregion
    }
}
