using System;
using System.Drawing;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;

namespace SHERPA
{
    /// <summary>
    /// Holds the settings of the contour analysis (Objects tab) and does the segmentation of an
    /// image into a binary image (objects 255, background 0) and the tracing of its outlines.
    /// </summary>
    public static class Segmentation
    {
        /// <summary>
        /// Names are stored as they are in the config file, so they stay lower case.
        /// </summary>
        public enum DenoiseFilterTypes
        {
            gaussian = 0,
            median = 1
        }

        [Flags]
        public enum SegmentationMethods
        {
            None = 0,
            OTSU = 1,
            HistogramEqualization = 2,
            RATS = 4,
            CannyEdge = 8,
            AdaptiveThreshold = 16,
            ManuallyReworked = 32
        }

        /// <summary>
        /// Constant subtracted from the local mean in adaptive thresholding, so a flat background
        /// does not count as object.
        /// </summary>
        public const int AdaptiveThresholdingConstant = 2;

        // settings of the Objects tab, validation parameters
        public static double ContourAreaMin { get; set; }
        public static double ContourAreaMax { get; set; }
        public static double ContourPerimeterMin { get; set; }
        public static double ContourPerimeterMax { get; set; }
        public static int ContourMinImageBorderDistance { get; set; }
        public static int ContourExamineInnerArea { get; set; }
        public static bool OptimizationApply { get; set; }
        // matching, quality and convexity indicators used for ranking
        public static double ContourHuForEFDsTemplateMax { get; set; }
        public static double ContourEFDsMatchMax { get; set; }
        public static double ContourStandardDeviationMin { get; set; }
        public static double ContourCDFMax { get; set; }
        public static double ContourPCAFMax { get; set; }
        public static double ContourCHMDFMax { get; set; }
        public static double ContourWidthHeightRatioMin { get; set; }
        public static double ContourWidthHeightRatioMax { get; set; }
        public static int ContourMinRankingIndexToShow { get; set; }
        public static bool ShowHeuristicDescriptors { get; set; }
        public static bool UseConvexityForContourAnalysis { get; set; }
        public static bool ForceConvexityForContourAnalysis { get; set; }
        public static double ContourPCAFMatchMin { get; set; }
        public static double ContourCDFMatchMin { get; set; }
        public static double ContourFormFactorMin { get; set; }
        public static double ContourSmoothedPerimeterRatioMin { get; set; }
        public static double ContourSmoothedPerimeterSigma { get; set; }
        public static double ContourCompactnessMatchMin { get; set; }
        public static SegmentationMethods UsedSegmentationMethods { get; set; }
        /// <summary>
        /// Top-hat size used for the last run.
        /// </summary>
        public static int TopHatSize { get; set; }

        /// <summary>
        /// Set after a cancelled run, so the next run computes all contours again.
        /// </summary>
        public static bool MustFitParametersChanged { get; set; }

        private static string _relevantSettingsOfLastRun = null;
        private static string _convexityParametersOfLastCall = null;

        /// <summary>
        /// Everything that changes which contours a run finds, as one comparable string.
        /// </summary>
        private static string relevantSettings()
        {
            return string.Join(";", ContourAreaMin, ContourAreaMax, ContourPerimeterMin, ContourPerimeterMax,
                ContourMinImageBorderDistance, ContourExamineInnerArea, OptimizationApply, UsedSegmentationMethods,
                Config.ImageType, Config.PixelsFor100Micrometers, Config.NumberOfFrequenciesForEFD,
                Config.CannyThresholdStartEdges, Config.CannyThresholdTraceEdges, Config.CannySobelDiameter, Config.CannyDenoiseFilterType, Config.CannyDenoiseDiameter,
                Config.RatsSigmaLow, Config.RatsSigmaHigh, Config.RatsPow, Config.RatsDenoiseFilterType, Config.RatsDenoiseDiameter,
                Config.AdaptiveThresholdingBlocksize, Config.AdaptiveThresholdingDenoiseFilterType, Config.AdaptiveThresholdingDenoiseDiameter,
                Config.OtsuThresholdingDenoiseFilterType, Config.OtsuThresholdingDenoiseDiameter,
                Config.HistogramEqualizationDenoiseFilterType, Config.HistogramEqualizationDenoiseDiameter,
                Config.OptimizationUseOpening, Config.OptimizationUseClosing, Config.OptimizationUseOpeningAndClosing,
                Config.OptimizationUseClosingAndOpening, Config.OptimizationDiameter, Config.OptimizationIterations);
        }

        /// <summary>
        /// True if the settings differ from those of the last run; changes nothing, so it may be
        /// asked more than once.
        /// </summary>
        public static bool RelevantSettingsHaveChanged()
        {
            return MustFitParametersChanged || relevantSettings() != _relevantSettingsOfLastRun;
        }

        /// <summary>
        /// Like RelevantSettingsHaveChanged, but records the current settings as those of the run
        /// that is started now.
        /// </summary>
        public static bool MustFitParamatersChanged()
        {
            bool changed = RelevantSettingsHaveChanged();
            _relevantSettingsOfLastRun = relevantSettings();
            MustFitParametersChanged = false;
            return changed;
        }

        /// <summary>
        /// True if the thresholds deciding whether a template is convex changed since the last
        /// call (or on the first call).
        /// </summary>
        public static bool ConvexityParametersChanged()
        {
            string parameters = string.Join(";", ContourCDFMax, ContourPCAFMax, ContourCHMDFMax);
            if (parameters == _convexityParametersOfLastCall) return false;
            _convexityParametersOfLastCall = parameters;
            return true;
        }

        public static string nameOfSegmentationMethod(SegmentationMethods method)
        {
            switch (method)
            {
                case SegmentationMethods.OTSU: return "Otsu's Thresholding";
                case SegmentationMethods.HistogramEqualization: return "Histogram Equalization + Otsu";
                case SegmentationMethods.RATS: return "RATS";
                case SegmentationMethods.CannyEdge: return "Canny Edge Detector";
                case SegmentationMethods.AdaptiveThreshold: return "Adaptive Thresholding";
                case SegmentationMethods.ManuallyReworked: return "Manually Reworked";
                default: return method.ToString();
            }
        }

        /// <summary>
        /// Brightfield images (with or without border) show dark objects on a light background,
        /// darkfield images light objects on a dark one.
        /// </summary>
        public static bool ObjectsAreDark { get { return Config.ImageType != Config.ImageTypes.Darkfield; } }

        /// <summary>
        /// Gray copy of the image (of its ROI, if set), noise reduced with the given filter.
        /// </summary>
        public static Image<Gray, byte> getDenoisedGrayImage(Image<Bgr, byte> image, DenoiseFilterTypes denoiseFilterType, int denoiseDiameter)
        {
            Image<Gray, byte> grayImage = image.Convert<Gray, byte>();
            if (denoiseFilterType == DenoiseFilterTypes.median)
                return grayImage.SmoothMedian(denoiseDiameter);
            return grayImage.SmoothGaussian(denoiseDiameter);
        }

        /// <summary>
        /// Turns a thresholded image (bright parts 255) into one where the objects are 255.
        /// </summary>
        public static Image<Gray, byte> objectsToForeground(Image<Gray, byte> thresholdedImage)
        {
            if (ObjectsAreDark) return thresholdedImage.Not();
            return thresholdedImage;
        }

        public static Image<Gray, byte> doOtsuThresholding(Image<Bgr, byte> image, DenoiseFilterTypes denoiseFilterType, int denoiseDiameter)
        {
            Image<Gray, byte> grayImage = getDenoisedGrayImage(image, denoiseFilterType, denoiseDiameter);
            return objectsToForeground(grayImage.ThresholdOtsu(new Gray(255)));
        }

        public static Image<Gray, byte> doHistogramEqualization(Image<Bgr, byte> image, DenoiseFilterTypes denoiseFilterType, int denoiseDiameter)
        {
            Image<Gray, byte> grayImage = getDenoisedGrayImage(image, denoiseFilterType, denoiseDiameter);
            grayImage._EqualizeHist();
            return objectsToForeground(grayImage.ThresholdOtsu(new Gray(255)));
        }

        /// <summary>
        /// Edge image: the start (high) threshold begins edges, the trace (low) threshold extends
        /// them; sobelDiameter is the aperture.
        /// </summary>
        public static Image<Gray, byte> doCannyEdge(Image<Bgr, byte> image, DenoiseFilterTypes denoiseFilterType, int denoiseDiameter, int thresholdStartEdges, int thresholdTraceEdges, int sobelDiameter)
        {
            Image<Gray, byte> grayImage = getDenoisedGrayImage(image, denoiseFilterType, denoiseDiameter);
            return grayImage.Canny(thresholdStartEdges, thresholdTraceEdges, sobelDiameter);
        }

        /// <summary>
        /// Threshold against the mean of a blockSize neighbourhood (blockSize odd, at least 3).
        /// </summary>
        public static Image<Gray, byte> doAdaptiveThresholding(Image<Bgr, byte> image, DenoiseFilterTypes denoiseFilterType, int denoiseDiameter, int blockSize)
        {
            Image<Gray, byte> grayImage = getDenoisedGrayImage(image, denoiseFilterType, denoiseDiameter);
            // dark objects lie below mean - C, light objects above mean + C
            if (ObjectsAreDark)
                return grayImage.ThresholdAdaptive(new Gray(255), ADAPTIVE_THRESHOLD_TYPE.CV_ADAPTIVE_THRESH_MEAN_C, THRESH.CV_THRESH_BINARY_INV, blockSize, new Gray(AdaptiveThresholdingConstant));
            return grayImage.ThresholdAdaptive(new Gray(255), ADAPTIVE_THRESHOLD_TYPE.CV_ADAPTIVE_THRESH_MEAN_C, THRESH.CV_THRESH_BINARY, blockSize, new Gray(-AdaptiveThresholdingConstant));
        }

        /// <summary>
        /// Outer outlines of the objects (255) of a binary image, linked by HNext, or only the
        /// largest of them; null if there is none. The storage stays with the contours.
        /// </summary>
        public static Contour<Point> getContoursFromImage(Image<Gray, byte> binaryImage, SegmentationMethods segmentationMethod, bool onlyLargestContour)
        {
            // edges of Canny may have small gaps, a closing links them
            if (segmentationMethod == SegmentationMethods.CannyEdge)
                binaryImage = binaryImage.Dilate(1).Erode(1);
            Contour<Point> contours = binaryImage.FindContours(Config.ChainApproxMethod, RETR_TYPE.CV_RETR_EXTERNAL, new MemStorage());
            if (contours == null || !onlyLargestContour) return contours;
            Contour<Point> largestContour = contours;
            for (Contour<Point> c = contours.HNext; c != null; c = c.HNext)
            {
                if (Math.Abs(c.Area) > Math.Abs(largestContour.Area)) largestContour = c;
            }
            return largestContour;
        }
    }
}
