using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Emgu.CV;
using Emgu.CV.Structure;
using RATSWrapper;

namespace SHERPA
{
    /// <summary>
    /// Contour analysis: finding the contours in the images and ranking them in the contour grid.
    /// </summary>
    public static partial class DataHandling
    {
        private static readonly string[] _heuristicDescriptorColumns = { "Rectangularity", "Compactness", "Ellipticity", "Triangularity", "Roundness", "Convexity by Perimeter", "Convexity by Area" };

        #region contours

        /// <summary>
        /// Runs on a worker thread: segments each image (its examined region) with each chosen
        /// method, RATS once per sigma from low to high, and adds every contour that passes the
        /// validation parameters, together with its optimized variants when optimization is
        /// applied. Progress in percent; a cancel returns with the contours found so far.
        /// </summary>
        public static void populateContourDataList(List<ContourDataItem> contourDataList, List<imageDataItem> imageDataList, List<TemplateDataItem> templateDataList, Segmentation.SegmentationMethods usedSegmentationMethods, IProgress<int> progress, CancellationTokenSource cts)
        {
            ContourOperations contourOperations = new ContourOperations();
            for (int i = 0; i < imageDataList.Count && !cts.IsCancellationRequested; i++)
            {
                imageDataItem imageData = imageDataList[i];
                imageData.setRectToInnerArea(Segmentation.ContourExamineInnerArea);
                Image<Bgr, Byte> image = loadBgrImage(imageData.FilePath);
                if (image == null)
                    continue;
                image.ROI = imageData.Rect;
                Image<Gray, Byte> grayImage = image.Convert<Gray, Byte>();
                foreach (Segmentation.SegmentationMethods method in Enum.GetValues(typeof(Segmentation.SegmentationMethods)))
                {
                    if (method == Segmentation.SegmentationMethods.None || (usedSegmentationMethods & method) != method)
                        continue;
                    if (method == Segmentation.SegmentationMethods.RATS)
                    {
                        for (double sigma = Config.RatsSigmaLow; sigma <= Config.RatsSigmaHigh && !cts.IsCancellationRequested; sigma++)
                        {
                            Config.RatsSigmaCurrent = sigma;
                            addValidContours(contourDataList, new Rats().doRats(image, Config.RatsDenoiseFilterType, Config.RatsDenoiseDiameter, sigma, Config.RatsPow), grayImage, i, imageData, templateDataList, method, sigma, contourOperations, cts);
                        }
                    }
                    else
                        addValidContours(contourDataList, segment(image, method), grayImage, i, imageData, templateDataList, method, 0, contourOperations, cts);
                }
                image.Dispose();
                progress.Report(100 * (i + 1) / imageDataList.Count);
            }
        }

        private static Image<Gray, Byte> segment(Image<Bgr, Byte> image, Segmentation.SegmentationMethods method)
        {
            switch (method)
            {
                case Segmentation.SegmentationMethods.OTSU:
                    return Segmentation.doOtsuThresholding(image, Config.OtsuThresholdingDenoiseFilterType, Config.OtsuThresholdingDenoiseDiameter);
                case Segmentation.SegmentationMethods.HistogramEqualization:
                    return Segmentation.doHistogramEqualization(image, Config.HistogramEqualizationDenoiseFilterType, Config.HistogramEqualizationDenoiseDiameter);
                case Segmentation.SegmentationMethods.CannyEdge:
                    return Segmentation.doCannyEdge(image, Config.CannyDenoiseFilterType, Config.CannyDenoiseDiameter, Config.CannyThresholdStartEdges, Config.CannyThresholdTraceEdges, Config.CannySobelDiameter);
                default:
                    return Segmentation.doAdaptiveThresholding(image, Config.AdaptiveThresholdingDenoiseFilterType, Config.AdaptiveThresholdingDenoiseDiameter, Config.AdaptiveThresholdingBlocksize);
            }
        }

        /// <summary>
        /// Adds the contours of a binary image that pass the validation parameters, each with its
        /// measures, EFDs, best template match, standard deviation and costae. Contours too short
        /// for the EFDs are left out.
        /// </summary>
        private static void addValidContours(List<ContourDataItem> contourDataList, Image<Gray, Byte> binaryImage, Image<Gray, Byte> grayImage, int imageIndex, imageDataItem imageData,
            List<TemplateDataItem> templateDataList, Segmentation.SegmentationMethods method, double sigma, ContourOperations contourOperations, CancellationTokenSource cts)
        {
            double factor = Config.PixelsToMicrometersFactor;
            int border = Segmentation.ContourMinImageBorderDistance;
            using (MemStorage storage = new MemStorage())
            {
                for (Contour<Point> contour = Segmentation.getContoursFromImage(binaryImage, method, false); contour != null && !cts.IsCancellationRequested; contour = contour.HNext)
                {
                    double area = Math.Abs(contour.Area) * factor * factor;
                    double perimeter = contour.Perimeter * factor;
                    if (area <= Segmentation.ContourAreaMin || area >= Segmentation.ContourAreaMax || perimeter <= Segmentation.ContourPerimeterMin || perimeter >= Segmentation.ContourPerimeterMax)
                        continue;
                    // the distance to the border applies only when the whole image is examined
                    Rectangle box = contour.BoundingRectangle;
                    if (Segmentation.ContourExamineInnerArea == 100 && (box.X < border || box.Y < border || box.Right > binaryImage.Width - border || box.Bottom > binaryImage.Height - border))
                        continue;
                    foreach (KeyValuePair<ContourDataItem.optimizationMethods, Contour<Point>> variant in contourOperations.getOptimizedContours(contour, storage, binaryImage.Width, binaryImage.Height))
                    {
                        ContourDataItem item = new ContourDataItem(new extendedContour(variant.Value), imageIndex, imageData, method, sigma, variant.Key);
                        if (item.EFDs.EFDS.Count == 0)
                            continue;
                        item.CalculateMatchings(templateDataList, Segmentation.ForceConvexityForContourAnalysis);
                        item.CalculateStandardDeviation(grayImage);
                        item.CountCostae();
                        contourDataList.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// One row per unique contour: where contours of one image lie on each other (found by
        /// several methods or optimizations), only the best ranked is shown, and only if its
        /// ranking index is at most "show ranking ≤ n". Rows are sorted as the grid was.
        /// </summary>
        public static void populateContourDataGridView(DataGridView dataGridViewContourData, List<ContourDataItem> contourDataList, List<imageDataItem> imageDataList, List<TemplateDataItem> templateDataList,
            bool useConvexity, bool forceConvexity, bool showHeuristicDescriptors, ProgressBar progressBar)
        {
            dataGridViewContourData.Rows.Clear();
            showHeuristicDescriptorsInDataGridView(dataGridViewContourData, showHeuristicDescriptors);
            if (contourDataList == null || imageDataList == null || templateDataList == null)
                return;

            int[] quality = new int[contourDataList.Count];
            int[] convexity = new int[contourDataList.Count];
            List<int> order = new List<int>(contourDataList.Count);
            for (int i = 0; i < contourDataList.Count; i++)
            {
                quality[i] = countFailedQualityIndicators(contourDataList[i]);
                convexity[i] = countFailedConvexityIndicators(contourDataList[i], useConvexity, forceConvexity);
                order.Add(i);
            }
            // best first: ranking index, then quality index, then EFD match
            order.Sort(delegate (int a, int b)
            {
                int result = (quality[a] + convexity[a]).CompareTo(quality[b] + convexity[b]);
                if (result == 0) result = quality[a].CompareTo(quality[b]);
                if (result == 0) result = contourDataList[a].BestMatchOfEFDs.CompareTo(contourDataList[b].BestMatchOfEFDs);
                return result == 0 ? a.CompareTo(b) : result;
            });

            List<int> unique = new List<int>();
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            for (int k = 0; k < order.Count; k++)
            {
                int i = order[k];
                progressBar.Value = progressBar.Maximum * (k + 1) / order.Count;
                if (unique.Exists(delegate (int j) { return isSameObject(contourDataList[i], contourDataList[j]); }))
                    continue;
                unique.Add(i);
                if (quality[i] + convexity[i] > Segmentation.ContourMinRankingIndexToShow)
                    continue;
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dataGridViewContourData);
                row.Cells[dataGridViewContourData.Columns["ContourId"].Index].Value = i;
                row.Cells[dataGridViewContourData.Columns["Export"].Index].Value = false;
                fillContourRow(dataGridViewContourData, row, contourDataList[i], imageDataList[contourDataList[i].ImageDataListIndex], templateDataList, useConvexity, forceConvexity);
                rows.Add(row);
            }
            dataGridViewContourData.Rows.AddRange(rows.ToArray());

            DataGridViewColumn sortedColumn = dataGridViewContourData.SortedColumn ?? dataGridViewContourData.Columns["RankingIndex"];
            dataGridViewContourData.Sort(sortedColumn, dataGridViewContourData.SortOrder == SortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
        }

        /// <summary>
        /// Two contours of one image show the same object if the centroid of each lies within the
        /// bounding rectangle of the other.
        /// </summary>
        private static bool isSameObject(ContourDataItem a, ContourDataItem b)
        {
            return a.ImageDataListIndex == b.ImageDataListIndex && a.Contour.BoundingRectangle.Contains(centroid(b)) && b.Contour.BoundingRectangle.Contains(centroid(a));
        }

        private static Point centroid(ContourDataItem c)
        {
            return new Point((int)(c.Contour.Moments.m10 / c.Contour.Moments.m00), (int)(c.Contour.Moments.m01 / c.Contour.Moments.m00));
        }

        private static bool[] qualityIndicatorsPassed(ContourDataItem c)
        {
            return new bool[] {
                c.BestMatchOfEFDs < Segmentation.ContourEFDsMatchMax,
                c.HuMatch < Segmentation.ContourHuForEFDsTemplateMax,
                c.StandardDeviation >= Segmentation.ContourStandardDeviationMin,
                c.WidthHeightRatio >= Segmentation.ContourWidthHeightRatioMin && c.WidthHeightRatio <= Segmentation.ContourWidthHeightRatioMax,
                c.EFDs.SmoothedPerimeterRatio > Segmentation.ContourSmoothedPerimeterRatioMin,
                c.Formfactor > Segmentation.ContourFormFactorMin };
        }

        /// <summary>
        /// absolute measures CDF, PCAF, CHMDF, then the relative ones CDF-, PCAF- and compactness match
        /// </summary>
        private static bool[] convexityIndicatorsPassed(ContourDataItem c)
        {
            return new bool[] {
                c.CDF < Segmentation.ContourCDFMax,
                c.PCAF < Segmentation.ContourPCAFMax,
                c.CHMDF < Segmentation.ContourCHMDFMax,
                c.CDFMatch > Segmentation.ContourCDFMatchMin,
                c.PCAFMatch > Segmentation.ContourPCAFMatchMin,
                c.CompactnessMatch > Segmentation.ContourCompactnessMatchMin };
        }

        private static int countFailedQualityIndicators(ContourDataItem c)
        {
            return Array.FindAll(qualityIndicatorsPassed(c), delegate (bool passed) { return !passed; }).Length;
        }

        /// <summary>
        /// None without convexity; the relative measures count only when convexity is not forced.
        /// </summary>
        private static int countFailedConvexityIndicators(ContourDataItem c, bool useConvexity, bool forceConvexity)
        {
            if (!useConvexity)
                return 0;
            bool[] passed = convexityIndicatorsPassed(c);
            int failed = 0;
            for (int i = 0; i < passed.Length; i++)
            {
                if (!passed[i] && (i < 3 || !forceConvexity))
                    failed++;
            }
            return failed;
        }

        /// <summary>
        /// Writes all cells of a contour row except ContourId and Export, and colours them: green
        /// within the thresholds, red outside, grey where an indicator is not used.
        /// </summary>
        private static void fillContourRow(DataGridView dataGridViewContourData, DataGridViewRow row, ContourDataItem c, imageDataItem image, List<TemplateDataItem> templateDataList, bool useConvexity, bool forceConvexity)
        {
            double factor = Config.PixelsToMicrometersFactor;
            int template = c.BestEFDMatchingTemplateDataListIndex;
            int quality = countFailedQualityIndicators(c);
            int convexity = countFailedConvexityIndicators(c, useConvexity, forceConvexity);
            string method = Segmentation.nameOfSegmentationMethod(c.SegmentationMethod);
            if (c.SegmentationMethod == Segmentation.SegmentationMethods.RATS)
                method += " (σ = " + c.RatsSigma.ToString("F1", Config.Culture) + ")";
            object[] values = {
                "Delete", 0, "ImageID", c.ImageDataListIndex, "File", Path.GetFileName(image.FilePath), "Folder", Path.GetDirectoryName(image.FilePath),
                "Area", c.Area * factor * factor, "Perimeter", c.Perimeter * factor, "WidthContour", c.Width * factor, "HeightContour", c.Height * factor,
                "DistanceOfCostae", c.DistanceOfCostae * factor, "SegmentationMethod", method, "OptimizationMethod", c.OptimizationMethod.ToString(),
                "TemplateIdEFDs", template, "TemplateEFDs", template >= 0 ? Path.GetFileName(templateDataList[template].FilePath) : "",
                "EFDMatch", c.BestMatchOfEFDs, "HuMatchForBestEFD", c.HuMatch, "Deviation", c.StandardDeviation, "WidthHeightRatio", c.WidthHeightRatio,
                "SmoothedPerimeterRatio", c.EFDs.SmoothedPerimeterRatio, "Formfactor", c.Formfactor, "QualityIndicators", quality,
                "TemplateIsConvex", template >= 0 && templateDataList[template].IsConvex,
                "Rectangularity", c.Rectangularity, "Compactness", c.Compactness, "Ellipticity", c.Ellipticity, "Triangularity", c.Triangularity,
                "Roundness", c.Roundness, "Convexity by Perimeter", c.ConvexityByPerimeter, "Convexity by Area", c.ConvexityByArea,
                "CDF", c.CDF, "PCAF", c.PCAF, "CHMDF", c.CHMDF, "CDFMatch", c.CDFMatch, "PCAFMatch", c.PCAFMatch, "CompactnessMatch", c.CompactnessMatch,
                "ConvexityIndicators", convexity, "RankingIndex", quality + convexity };
            for (int i = 0; i < values.Length; i += 2)
            {
                object value = values[i + 1];
                // numbers as Config.Culture strings, as the sorting parses them so
                if (value is double)
                    value = ((double)value).ToString((string)values[i] == "EFDMatch" ? "F6" : "F3", Config.Culture);
                row.Cells[dataGridViewContourData.Columns[(string)values[i]].Index].Value = value;
            }

            string[] qualityColumns = { "EFDMatch", "HuMatchForBestEFD", "Deviation", "WidthHeightRatio", "SmoothedPerimeterRatio", "Formfactor" };
            bool[] qualityPassed = qualityIndicatorsPassed(c);
            for (int i = 0; i < qualityColumns.Length; i++)
                setCellStyle(row.Cells[dataGridViewContourData.Columns[qualityColumns[i]].Index], false, true, qualityPassed[i]);
            string[] convexityColumns = { "CDF", "PCAF", "CHMDF", "CDFMatch", "PCAFMatch", "CompactnessMatch" };
            bool[] convexityPassed = convexityIndicatorsPassed(c);
            for (int i = 0; i < convexityColumns.Length; i++)
                setCellStyle(row.Cells[dataGridViewContourData.Columns[convexityColumns[i]].Index], false, useConvexity && !(i >= 3 && forceConvexity), convexityPassed[i]);
            setCellStyle(row.Cells[dataGridViewContourData.Columns["TemplateIsConvex"].Index], false, useConvexity, template >= 0 && templateDataList[template].IsConvex);
            setCellStyle(row.Cells[dataGridViewContourData.Columns["QualityIndicators"].Index], false, true, quality == 0);
            setCellStyle(row.Cells[dataGridViewContourData.Columns["ConvexityIndicators"].Index], false, useConvexity, convexity == 0);
            row.Cells[dataGridViewContourData.Columns["RankingIndex"].Index].Style = quality + convexity == 0 ? MainGui.styleForDarkGreen : MainGui.styleForDarkRed;
        }

        /// <summary>
        /// After a contour was reworked: its row is written again; ContourId and Export stay.
        /// </summary>
        public static void updateContourDataGridView(DataGridViewRow row, ContourDataItem contourDataItem, imageDataItem imageDataItem, List<TemplateDataItem> templateDataList)
        {
            fillContourRow(row.DataGridView, row, contourDataItem, imageDataItem, templateDataList, Segmentation.UseConvexityForContourAnalysis, Segmentation.ForceConvexityForContourAnalysis);
        }

        public static void showHeuristicDescriptorsInDataGridView(DataGridView dataGridViewContourData, bool show)
        {
            foreach (string name in _heuristicDescriptorColumns)
            {
                if (dataGridViewContourData.Columns[name] != null)
                    dataGridViewContourData.Columns[name].Visible = show;
            }
        }

        /// <summary>
        /// The smoothing sigma changed.
        /// </summary>
        public static void recalculateContourSmoothedPerimeterRatios(List<ContourDataItem> contourDataList, ProgressBar progressBar)
        {
            for (int i = 0; i < contourDataList.Count; i++)
            {
                contourDataList[i].EFDs.recalculateSmoothedPerimeterRatio();
                progressBar.Value = progressBar.Maximum * (i + 1) / contourDataList.Count;
            }
        }

        /// <summary>
        /// The number of EFD frequencies changed: new EFDs and matches for every contour.
        /// </summary>
        public static void recalculateContourEFDs(List<ContourDataItem> contourDataList, List<TemplateDataItem> templateDataList, ProgressBar progressBar)
        {
            if (contourDataList == null)
                return;
            for (int i = 0; i < contourDataList.Count; i++)
            {
                contourDataList[i].EFDs.recalculateEFDs(contourDataList[i].Contour, contourDataList[i].IndexOfMostLeftContourPoint);
                contourDataList[i].CalculateMatchings(templateDataList, Segmentation.ForceConvexityForContourAnalysis);
                progressBar.Value = progressBar.Maximum * (i + 1) / contourDataList.Count;
            }
        }

        /// <summary>
        /// Matching again against the templates now loaded, skipping non-convex templates if Force
        /// Convexity is on.
        /// </summary>
        public static void recalculateContourMatches(List<ContourDataItem> contourDataList, List<TemplateDataItem> templateDataList, ProgressBar progressBar)
        {
            for (int i = 0; i < contourDataList.Count; i++)
            {
                contourDataList[i].CalculateMatchings(templateDataList, Segmentation.ForceConvexityForContourAnalysis);
                progressBar.Value = progressBar.Maximum * (i + 1) / contourDataList.Count;
            }
        }

        #endregion
    }
}
