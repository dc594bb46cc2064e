/*
 * Holds the application's settings as static fields behind plain get/set properties. They cover
 * image type, preprocessing for five segmentation methods, contour filter limits, folder paths,
 * export choices, view flags, morphological optimization and contour editing. setToDefaults fills
 * every saved setting with built-in values. writeConfig writes those settings as child elements of
 * one Configuration element in an indented XML file, and readConfig walks such a file and assigns
 * each element it recognises by name. Doubles go through one shared culture object on both write
 * and read, so their text round-trips whatever the machine's culture. Both file methods report
 * failures in a message box, return false, and record the path in FilenameConfig only on success.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace SHERPA
{
    public static partial class Config
    {
        /// <summary>
        /// The image types the settings can hold. writeConfig stores the member name, not its
        /// number, and readConfig maps those names back one by one, so renaming a member changes
        /// what existing files restore.
        /// </summary>
        public enum ImageTypes
        {
            /// <summary>
            /// Default set by setToDefaults, and also the value readConfig falls back to for any
            /// stored ImageType text it does not recognise.
            /// </summary>
            Brightfield = 0,
            BrightfieldWithBorder = 1,
            Darkfield = 2
        }

        /// <summary>
        /// Compile-time constants. They never appear in the XML file and setToDefaults does not
        /// touch them, so changing one needs a rebuild rather than a settings change.
        /// </summary>
        public const int ThresholdBetweenLowAndHighFrequencies = 15;
        /// <summary>
        /// CV_CHAIN_APPROX_SIMPLE is the OpenCV contour approximation that keeps only the end
        /// points of horizontal, vertical and diagonal runs. Contours built with it therefore carry
        /// fewer points than with CV_CHAIN_APPROX_NONE.
        /// </summary>
        public const Emgu.CV.CvEnum.CHAIN_APPROX_METHOD ChainApproxMethod = Emgu.CV.CvEnum.CHAIN_APPROX_METHOD.CV_CHAIN_APPROX_SIMPLE;
        public const double partOfInnerContourAreaForStandardDeviation = 0.5;
        /// <summary>
        /// Whatever else reads it, this fraction is the default for both ContourCDFMatchMin and
        /// ContourCompactnessMatchMin in setToDefaults, so editing it shifts those two defaults as
        /// well.
        /// </summary>
        public const double partOfMajorAxisForCostaeCounting = 0.8;

        /// <summary>
        /// Bare file names with no folder part. Like the constants above they are not part of the
        /// saved configuration.
        /// </summary>
        public const string filenameQuickStartGuide = "Quickstart Guide.rtf";
        public const string filenameSettingsGuide = "A straightforward way to suitable settings.rtf";

        /// <summary>
        /// Default location of the configuration file under the user's local application data
        /// folder. writeConfig and readConfig overwrite it through FilenameConfig with the last
        /// path they handled without an error.
        /// </summary>
        private static string _filenameConfig = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\SHERPA\\config.dmini";
        /// <summary>
        /// Shared by every double and several integer conversions in writeConfig and readConfig.
        /// Because both sides use this same object, a value such as 0.0002 is formatted and parsed
        /// with the same decimal separator whatever culture the user runs under.
        /// </summary>
        private static System.Globalization.CultureInfo _cultureInfo = new System.Globalization.CultureInfo("");
        /// <summary>
        /// Backing fields for the properties further down. Every property is a plain pass-through
        /// with no checks, so assigning a field directly, as the Costae code in writeConfig and
        /// readConfig does, has the same effect as using its property.
        /// </summary>
        private static bool _showQuickStartGuide;
        private static ImageTypes _imageType;
        private static int _topHatSize;
        // fields related to Segmentation tab
        private static int _cannyThresholdTraceEdges;
        private static int _cannyThresholdStartEdges;
        private static int _cannySobelDiameter;
        private static Segmentation.DenoiseFilterTypes _cannyDenoiseFilterType;
        private static int _cannyDenoiseDiameter;
        private static double _ratsSigmaLow;
        private static double _ratsSigmaHigh;
        /// <summary>
        /// _ratsSigmaCurrent lives only in memory. setToDefaults, writeConfig and readConfig never
        /// set or save it, so it starts at zero each run until other code assigns it.
        /// </summary>
        private static double _ratsSigmaCurrent;
        private static double _ratsPow;
        private static Segmentation.DenoiseFilterTypes _ratsDenoiseFilterType;
        private static int _ratsDenoiseDiameter;
        private static int _adaptiveThresholdingBlocksize;
        private static Segmentation.DenoiseFilterTypes _adaptiveThresholdingDenoiseFilterType;
        private static int _adaptiveThresholdingDenoiseDiameter;
        private static Segmentation.DenoiseFilterTypes _otsuThresholdingDenoiseFilterType;
        private static int _otsuThresholdingDenoiseDiameter;
        private static Segmentation.DenoiseFilterTypes _histogramEqualizationDenoiseFilterType;
        private static int _histogramEqualizationDenoiseDiameter;

        // fields releated to Frame tab
        private static string _filenameImages = "";
        /// <summary>
        /// The path fields start as empty strings rather than null. That way writeConfig's ToString
        /// calls on them cannot hit a null reference even before setToDefaults or readConfig has
        /// run.
        /// </summary>
        private static string _filenameTemplates = "";
        private static string _filenameAnything = "";
        /// <summary>
        /// Starts empty here, but setToDefaults presets it to the wildcard "*.*".
        /// </summary>
        private static string _filenameWildcardFilterForFolders = "";
        private static string _folderForExport = "";

        // fields related to Analysis tab
        private static bool _contourAnalysisUseRATS;
        /// <summary>
        /// One switch per segmentation method. setToDefaults turns all of them on except the RATS
        /// one, and each is saved as True or False text.
        /// </summary>
        private static bool _contourAnalysisUseOtsuThresholding;
        private static bool _contourAnalysisUseHistogramEqualization;
        /// <summary>
        /// This field is exposed as ContourAnalysisUseCannyEdgeDetection, and that longer name is
        /// also the XML element name, so search a saved file for the property name rather than the
        /// field name.
        /// </summary>
        private static bool _contourAnalysisUseCannyEdge;
        private static bool _contourAnalysisUseAdaptiveThresholding;
        private static double _contourAreaMin;
        /// <summary>
        /// Minimum and maximum limits such as area, perimeter and width/height ratio are kept as
        /// independent values. Nothing here checks that a minimum stays below its maximum, either
        /// on assignment or when read from a file.
        /// </summary>
        private static double _contourAreaMax;
        private static double _contourPerimeterMin;
        private static double _contourPerimeterMax;
        private static double _contourHuForEFDsTemplateMax;
        private static double _contourEFDsMatchMax;
        private static double _contourStandardDeviationMin;
        private static double _contourCDFMax;
        private static double _contourPCAFMax;
        private static double _contourWidthHeightRatioMin;
        private static double _contourWidthHeightRatioMax;
        private static double _contourCHMDFMax;
        private static int _contourMinRankingIndexToShow;
        private static int _contourMinImageBorderDistance;
        private static int _contourExamineInnerArea;
        private static bool _useConvexityForContourAnalysis;
        private static bool _forceConvexityForContourAnalysis;
        private static bool _showHeuristicDescriptors;
        
        //Heuristic descriptors for Costae
        private static double _contourCDFMatchMin;
        /// <summary>
        /// The six Costae limits are saved under element names equal to their property names, for
        /// example ContourPCAFMatchMin, even though writeConfig and readConfig reach them through
        /// these fields.
        /// </summary>
        private static double _contourPCAFMatchMin;
        private static double _contourFormFactorMin;
        private static double _contourSmoothedPerimeterRatioMin;
        private static double _contourSmoothedPerimeterSigma;
        private static double _contourCompactnessMatchMin;

        // fields related to Export tab
        private static double _pixelsFor100Micrometers;
        private static int _numberOfFrequenciesForEFD;
        private static bool _exportBaseMorphologicData;
        private static bool _exportCoordinates;
        private static bool _exportEFDs;
        /// <summary>
        /// The spelling ExportCoordinatsNormalizedToNoOfEFDs is also the XML element name, so
        /// renaming the property or the element would stop existing files from restoring this flag.
        /// </summary>
        private static bool _exportCoordinatsNormalizedToNoOfEFDs;
        private static bool _exportImages;

        // fields related to contour views
        private static bool _showImage;
        private static bool _showContour;
        private static bool _showNormalizedContour;
        private static bool _showConvexHull;
        private static bool _showEnclosingRect;
        private static bool _showCostae;

        // fields related to Optimization
        private static bool _optimizationApply;
        /// <summary>
        /// setToDefaults switches optimization off as a whole (the apply flag) while presetting all
        /// four operation flags to true, with diameter 13 and one iteration.
        /// </summary>
        private static bool _optimizationUseOpening;
        private static bool _optimizationUseClosing;
        private static bool _optimizationUseOpeningAndClosing;
        private static bool _optimizationUseClosingAndOpening;
        private static int _optimizationDiameter;
        private static int _optimizationIterations;

        // fields related to Contour edit
        private static double _contourEditSmoothSigma;
        private static int _contourEditOperatorDiameter;

        // define here all default settings
        public static void setToDefaults()
        {
            // all miscellaneous settings
            ShowQuickStartGuide = true;

            // all segmentation settings
            ImageType = ImageTypes.Brightfield;
            // setToDefaults assigns through the public properties and overwrites every saved
            // setting, whether it came from a file or was changed at run time. It leaves
            // FilenameConfig and RatsSigmaCurrent untouched and writes nothing to disk; call
            // writeConfig to persist the result.
            TopHatSize = 0;
            // default values for Canny
            CannyThresholdStartEdges = 125;
            CannyThresholdTraceEdges = 25;
            CannySobelDiameter = 3;
            CannyDenoiseFilterType = Segmentation.DenoiseFilterTypes.gaussian;
            CannyDenoiseDiameter = 7;
            // default values for RATS
            RatsSigmaLow = 1.0;
            // The RATS sigmas default to the range 1.0 to 11.0 with a power of 2.0. No check here
            // keeps low below high.
            RatsSigmaHigh = 11.0;
            RatsPow = 2.0;
            RatsDenoiseFilterType = Segmentation.DenoiseFilterTypes.gaussian;
            RatsDenoiseDiameter = 5;
            // default values for adaptive thresholding
            AdaptiveThresholdingBlocksize = 11;
            AdaptiveThresholdingDenoiseFilterType = Segmentation.DenoiseFilterTypes.gaussian;
            AdaptiveThresholdingDenoiseDiameter = 7;
            // default values for otsu thresholding
            OtsuThresholdingDenoiseFilterType = Segmentation.DenoiseFilterTypes.gaussian;
            OtsuThresholdingDenoiseDiameter = 5;
            // default values for histogram equalization
            HistogramEqualizationDenoiseFilterType = Segmentation.DenoiseFilterTypes.median;
            HistogramEqualizationDenoiseDiameter = 5;

            // all extra settings for analysis
            ContourAnalysisUseRATS = false;
            // Of the five method switches only RATS starts off.
            ContourAnalysisUseOtsuThresholding = true;
            ContourAnalysisUseHistogramEqualization = true;
            ContourAnalysisUseCannyEdgeDetection = true;
            ContourAnalysisUseAdaptiveThresholding = true;
            ContourAreaMin = 40;
            ContourAreaMax = 100000;
            ContourPerimeterMin = 20;
            ContourPerimeterMax = 100000;
            ContourHuForEFDsTemplateMax = 0.25;
            // ContourEFDsMatchMax is the smallest default at 0.0002. It shows why doubles pass
            // through Culture in writeConfig: under a comma-decimal culture a plain ToString would
            // write 0,0002 instead.
            ContourEFDsMatchMax = 0.0002;
            ContourStandardDeviationMin = 11;
            ContourCDFMax = 1.05;
            ContourPCAFMax = 2;
            ContourWidthHeightRatioMin = 1;
            ContourWidthHeightRatioMax = 15;
            ContourCHMDFMax = 20;
            ContourMinRankingIndexToShow = 5;
            ContourMinImageBorderDistance = 3;
            ContourExamineInnerArea = 100;
            UseConvexityForContourAnalysis = false;
            ForceConvexityForContourAnalysis = false;
            ShowHeuristicDescriptors = false;
            // heuristic descriptors for Costae
            ContourCDFMatchMin = Config.partOfMajorAxisForCostaeCounting;
            ContourPCAFMatchMin = 0.6;
            ContourFormFactorMin = 0.15;
            ContourSmoothedPerimeterRatioMin = 0.95;
            ContourSmoothedPerimeterSigma = 5.0;
            ContourCompactnessMatchMin = Config.partOfMajorAxisForCostaeCounting;

            // all default settings for frame tab
            FilenameTemplates = Application.StartupPath + "\\templates";
            if (!Directory.Exists(FilenameTemplates)) FilenameTemplates = "";
            FilenameImages = Application.StartupPath + "\\sample data";
            if (!Directory.Exists(FilenameImages)) FilenameImages = "";
            FolderForExport = Application.StartupPath + "\\export";
            if (!Directory.Exists(FolderForExport)) FolderForExport = "";
            FilenameAnything = "";
            // As a file wildcard, "*.*" matches any file name.
            FilenameWildcardFilterForFolders = "*.*";
           
            // all default settings for Export tab
            PixelsFor100Micrometers = 980;
            NumberOfFrequenciesForEFD = 30;
            ExportBaseMorphologicData = true;
            ExportCoordinates = true;
            ExportEFDs = true;
            ExportCoordinatsNormalizedToNoOfEFDs = true;
            ExportImages = true;

            // all flags for contour view
            ShowImage = true;
            ShowContour = true;
            ShowNormalizedContour = true;
            ShowConvexHull = true;
            ShowEnclosingRect = true;
            ShowCostae = true;

            // all settings for Optimization
            OptimizationApply = false;
            OptimizationUseClosing = true;
            OptimizationUseOpening = true;
            OptimizationUseOpeningAndClosing = true;
            OptimizationUseClosingAndOpening = true;
            OptimizationDiameter = 13;
            OptimizationIterations = 1;

            // all settings for Contour Edit
            ContourEditSmoothSigma = 5;
            ContourEditOperatorDiameter = 13;
        }

        // write configuration to XML
        public static bool writeConfig(string configFileName)
        {
            // Writes every saved setting to configFileName and returns true on success. An empty
            // name returns false at once with no message. A null name passes this check, since
            // null does not equal an empty string, and ends in the error message inside the try
            // block.
            if (configFileName == "") return false;

            string sDir = Path.GetDirectoryName(configFileName);
            
            // Declared outside the try so the finally block can reach it. It stays null if
            // anything fails before XmlWriter.Create returns.
            XmlWriter writer = null;
            try
            {
                // The target folder is created first, including any missing parent folders,
                // because opening the file through XmlWriter.Create fails when its folder is
                // absent.
                if (!Directory.Exists(sDir)) Directory.CreateDirectory(sDir);

                // Two-space indentation only affects the layout. readConfig matches elements by
                // name and ignores whitespace and element order.
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = "  ";
                // Create replaces an existing file at this path, so the previous configuration is
                // gone once writing starts.
                writer = XmlWriter.Create(configFileName, settings);
                writer.WriteStartDocument();
                // Every setting becomes a child element of this single root, holding its value as
                // text.
                writer.WriteStartElement("Configuration");
                // all miscellaneous settings
                writer.WriteElementString("ShowQuickStartGuide", ShowQuickStartGuide.ToString());

                // all segmentation settings
                writer.WriteElementString("ImageType", ImageType.ToString());
                writer.WriteElementString("TopHatSize", TopHatSize.ToString());

                // things releated to Canny
                writer.WriteElementString("CannyThresholdStartEdges", CannyThresholdStartEdges.ToString());
                writer.WriteElementString("CannyThresholdTraceEdges", CannyThresholdTraceEdges.ToString());
                writer.WriteElementString("CannySobelDiameter", CannySobelDiameter.ToString());
                writer.WriteElementString("CannyDenoiseFilterType", CannyDenoiseFilterType.ToString());
                writer.WriteElementString("CannyDenoiseDiameter", CannyDenoiseDiameter.ToString());

                // things related to RATS
                writer.WriteElementString("RatsSigmaLow", RatsSigmaLow.ToString(Culture));
                writer.WriteElementString("RatsSigmaHigh", RatsSigmaHigh.ToString(Culture));
                writer.WriteElementString("RatsPow", RatsPow.ToString(Culture));
                writer.WriteElementString("RatsDenoiseFilterType", RatsDenoiseFilterType.ToString());
                writer.WriteElementString("RatsDenoiseDiameter", RatsDenoiseDiameter.ToString());

                // things related to adaptive thresholding
                writer.WriteElementString("AdaptiveThresholdingBlocksize", AdaptiveThresholdingBlocksize.ToString(Culture));
                writer.WriteElementString("AdaptiveThresholdingDenoiseFilterType", AdaptiveThresholdingDenoiseFilterType.ToString());
                writer.WriteElementString("AdaptiveThresholdingDenoiseDiameter", AdaptiveThresholdingDenoiseDiameter.ToString());

                // things related to otsu thresholding
                writer.WriteElementString("OtsuThresholdingDenoiseFilterType", OtsuThresholdingDenoiseFilterType.ToString());
                writer.WriteElementString("OtsuThresholdingDenoiseDiameter", OtsuThresholdingDenoiseDiameter.ToString());

                // things related to histogram equalization
                writer.WriteElementString("HistogramEqualizationDenoiseFilterType", HistogramEqualizationDenoiseFilterType.ToString());
                writer.WriteElementString("HistogramEqualizationDenoiseDiameter", HistogramEqualizationDenoiseDiameter.ToString());

                // all things related to Frame tab
                writer.WriteElementString("FilenameData", FilenameImages.ToString());
                // ToString on a string returns the same string; it would only make a difference by
                // throwing if the property held null. An empty path is written as an element
                // without text, and ReadString returns an empty string for it, so empty paths
                // round-trip.
                writer.WriteElementString("FilenameTemplates", FilenameTemplates.ToString());
                writer.WriteElementString("FilenameAnything", FilenameAnything.ToString());
                writer.WriteElementString("FilenameWildcardFilterForFolders", FilenameWildcardFilterForFolders.ToString());
                writer.WriteElementString("FolderForExport", FolderForExport.ToString());

                // all things related to Analysis tab
                writer.WriteElementString("ContourAnalysisUseRATS", ContourAnalysisUseRATS.ToString());
                writer.WriteElementString("ContourAnalysisUseOtsuThresholding", ContourAnalysisUseOtsuThresholding.ToString());
                writer.WriteElementString("ContourAnalysisUseHistogramEqualization", ContourAnalysisUseHistogramEqualization.ToString());
                writer.WriteElementString("ContourAnalysisUseCannyEdgeDetection", ContourAnalysisUseCannyEdgeDetection.ToString());
                writer.WriteElementString("ContourAnalysisUseAdaptiveThresholding", ContourAnalysisUseAdaptiveThresholding.ToString());
                writer.WriteElementString("ContourAreaMin", ContourAreaMin.ToString(Culture));
                writer.WriteElementString("ContourAreaMax", ContourAreaMax.ToString(Culture));
                writer.WriteElementString("ContourPerimeterMin", ContourPerimeterMin.ToString(Culture));
                writer.WriteElementString("ContourPerimeterMax", ContourPerimeterMax.ToString(Culture));
                writer.WriteElementString("ContourHuForEFDsTemplateMax", ContourHuForEFDsTemplateMax.ToString(Culture));
                writer.WriteElementString("ContourEFDsMatchMax", ContourEFDsMatchMax.ToString(Culture));
                writer.WriteElementString("ContourStandardDeviationMin", ContourStandardDeviationMin.ToString(Culture));
                writer.WriteElementString("ContourCDFMax", ContourCDFMax.ToString(Culture));
                writer.WriteElementString("ContourPCAFMax", ContourPCAFMax.ToString(Culture));
                writer.WriteElementString("ContourWidthHeightRatioMin", ContourWidthHeightRatioMin.ToString(Culture));
                writer.WriteElementString("ContourWidthHeightRatioMax", ContourWidthHeightRatioMax.ToString(Culture));
                writer.WriteElementString("ContourCHMDFMax", ContourCHMDFMax.ToString(Culture));
                writer.WriteElementString("ContourMinRankingIndexToShow", ContourMinRankingIndexToShow.ToString(Culture));
                writer.WriteElementString("ContourMinImageBorderDistance", ContourMinImageBorderDistance.ToString(Culture));
                writer.WriteElementString("ContourExamineInnerArea", ContourExamineInnerArea.ToString(Culture));
                writer.WriteElementString("UseConvexityForContourAnalysis", UseConvexityForContourAnalysis.ToString(Culture));
                writer.WriteElementString("ForceConvexityForContourAnalysis", ForceConvexityForContourAnalysis.ToString(Culture));
                writer.WriteElementString("ShowHeuristicDescriptors", ShowHeuristicDescriptors.ToString(Culture));
                // XML file for heuristic descriptors for Costae
                writer.WriteElementString("ContourCDFMatchMin", _contourCDFMatchMin.ToString(Culture));
                writer.WriteElementString("ContourPCAFMatchMin", _contourPCAFMatchMin.ToString(Culture));
                writer.WriteElementString("ContourFormFactorMin", _contourFormFactorMin.ToString(Culture));
                writer.WriteElementString("ContourSmoothedPerimeterRatioMin", _contourSmoothedPerimeterRatioMin.ToString(Culture));
                writer.WriteElementString("ContourSmoothedPerimeterSigma", _contourSmoothedPerimeterSigma.ToString(Culture));
                writer.WriteElementString("ContourCompactnessMatchMin", _contourCompactnessMatchMin.ToString(Culture));

                // all things related to Export tab
                writer.WriteElementString("PixelsFor100Micrometers", PixelsFor100Micrometers.ToString(Culture));
                writer.WriteElementString("NumberOfFrequenciesForEFD", NumberOfFrequenciesForEFD.ToString(Culture));
                writer.WriteElementString("ExportBaseMorphologicData", ExportBaseMorphologicData.ToString(Culture));
                writer.WriteElementString("ExportCoordinates", ExportCoordinates.ToString(Culture));
                writer.WriteElementString("ExportCoordinatsNormalizedToNoOfEFDs", ExportCoordinatsNormalizedToNoOfEFDs.ToString(Culture));
                writer.WriteElementString("ExportEFDs", ExportEFDs.ToString(Culture));
                writer.WriteElementString("ExportImages", ExportImages.ToString(Culture));

                // all things related to contour view                
                writer.WriteElementString("ShowImage", ShowImage.ToString(Culture));
                writer.WriteElementString("ShowContour", ShowContour.ToString(Culture));
                writer.WriteElementString("ShowNormalizedContour", ShowNormalizedContour.ToString(Culture));
                writer.WriteElementString("ShowConvexHull", ShowConvexHull.ToString(Culture));
                writer.WriteElementString("ShowEnclosingRect", ShowEnclosingRect.ToString(Culture));
                writer.WriteElementString("ShowCostae", ShowCostae.ToString(Culture));

                // all things releated to optimization
                writer.WriteElementString("OptimizationApply", OptimizationApply.ToString(Culture));
                writer.WriteElementString("OptimizationUseClosing", OptimizationUseClosing.ToString(Culture));
                writer.WriteElementString("OptimizationUseOpening", OptimizationUseOpening.ToString(Culture));
                writer.WriteElementString("OptimizationUseOpeningAndClosing", OptimizationUseOpeningAndClosing.ToString(Culture));
                writer.WriteElementString("OptimizationUseClosingAndOpening", OptimizationUseClosingAndOpening.ToString(Culture));
                writer.WriteElementString("OptimizationDiameter", OptimizationDiameter.ToString(Culture));
                writer.WriteElementString("OptimizationIterations", OptimizationIterations.ToString(Culture));

                // all things releated to contour editing
                writer.WriteElementString("ContourEditSmoothSigma", ContourEditSmoothSigma.ToString(Culture));
                writer.WriteElementString("ContourEditOperatorDiameter", ContourEditOperatorDiameter.ToString(Culture));

                // we are done with writing the XML
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();

                // The path is recorded only after the file has been written completely, so
                // FilenameConfig keeps its previous value when saving fails.
                FilenameConfig = configFileName;
            }
            catch (Exception ex)
            {
                // The exception is shown in a message box and not rethrown. The caller only sees
                // false.
                MessageBox.Show("Error on saving configuration data:\n" + ex.Message);
                return false;
            }
            finally
            {
                // Closed on every path, like the reader in readConfig, so a failed write does not
                // leave the file locked; after a successful write it is closed already.
                if (writer != null) writer.Close();
            }

            return true;
        }

        /// <summary>
        /// Reads a file written by writeConfig and assigns each recognised element through its
        /// property, in file order. Absent elements keep the value they had before the call,
        /// unknown names are skipped, and a repeated element ends up with its last value. Older or
        /// partial files therefore load over whatever is already set. A value that cannot be
        /// converted throws, which ends the read with a message box and false. Settings assigned
        /// before that element stay changed, and FilenameConfig is not updated.
        /// </summary>
        public static bool readConfig(string configFileName)
        {
            // An empty name or a missing file returns false without any message, unlike the parse
            // errors handled below.
            if (configFileName == "") return false;
            if (!File.Exists(configFileName)) return false;

            // Declared outside the try so the finally block can close it on every path, including
            // failures.
            XmlReader textReader = null;
            try
            {
                // No schema or validation is configured, so any well-formed XML is accepted, and
                // the element names decide what gets assigned.
                textReader = XmlReader.Create(configFileName);
                string sValue;
                // Read visits every node in document order. The Configuration root matches no case
                // and is passed over, and a recognised name is picked up wherever it appears in
                // the tree.
                while (textReader.Read())
                {
                    // Only element start tags are considered. Text, whitespace and end tags are
                    // skipped here because each case pulls its own text with ReadString.
                    if (textReader.NodeType == XmlNodeType.Element)
                    {
                        // Names are matched exactly and case-sensitively, as writeConfig spells
                        // them.
                        switch (textReader.Name)
                        {
                            // all miscellaneous settings
                            case "ShowQuickStartGuide":
                                // Convert.ToBoolean accepts True or False in any letter case, with
                                // surrounding whitespace. Anything else, including an empty
                                // element, throws FormatException and aborts the read at this
                                // point.
                                ShowQuickStartGuide = Convert.ToBoolean(textReader.ReadString());
                                break;

                            // all segmentation settings
                            case "ImageType":
                                // Matched as text rather than through Enum.TryParse, so any
                                // unrecognised name, for example one with different
                                // capitalisation, becomes Brightfield instead of failing.
                                sValue = textReader.ReadString();
                                switch (sValue)
                                {
                                    case "Brightfield":
                                        ImageType = ImageTypes.Brightfield;
                                        break;

                                    case "BrightfieldWithBorder":
                                        ImageType = ImageTypes.BrightfieldWithBorder;
                                        break;

                                    case "Darkfield":
                                        ImageType = ImageTypes.Darkfield;
                                        break;

                                    default:
                                        ImageType = ImageTypes.Brightfield;
                                        break;
                                }
                                break;

                            case "TopHatSize":
                                // Convert.ToInt32 throws FormatException on empty or non-numeric
                                // text, which aborts the whole read at this element. Settings
                                // assigned earlier in the file keep their new values.
                                TopHatSize = Convert.ToInt32(textReader.ReadString());
                                break;

                            // things related to Canny
                            case "CannyThresholdStartEdges":
                                CannyThresholdStartEdges = Convert.ToInt32(textReader.ReadString());
                                break;

                            case "CannyThresholdTraceEdges":
                                CannyThresholdTraceEdges = Convert.ToInt32(textReader.ReadString());
                                break;

                            case "CannySobelDiameter":
                                CannySobelDiameter = Convert.ToInt32(textReader.ReadString());
                                break;

                            case "CannyDenoiseFilterType":
                                // Declared once in the switch block and reused by the later
                                // filter-type cases, since all switch sections share one scope.
                                Segmentation.DenoiseFilterTypes filterTypes;
                                // The TryParse result is ignored. If the text names no member,
                                // filterTypes comes back as the enum's default value and that
                                // value is stored, so a bad filter type never aborts the read.
                                // Enum.TryParse also accepts numeric text, even for numbers that
                                // name no member.
                                Enum.TryParse<Segmentation.DenoiseFilterTypes>(textReader.ReadString(), out filterTypes);
                                CannyDenoiseFilterType = filterTypes;
                                break;

                            case "CannyDenoiseDiameter":
                                CannyDenoiseDiameter = Convert.ToInt32(textReader.ReadString());
                                break;

                            // things related to RATS
                            case "RatsSigmaLow":
                                // Parsed with the same Culture that writeConfig used for
                                // formatting, so the decimal separator in the file is read as
                                // intended whatever the user's culture.
                                RatsSigmaLow = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;

                            case "RatsSigmaHigh":
                                RatsSigmaHigh = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;

                            case "RatsPow":
                                RatsPow = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;

                            case "RatsDenoiseFilterType":
                                Enum.TryParse<Segmentation.DenoiseFilterTypes>(textReader.ReadString(), out filterTypes);
                                RatsDenoiseFilterType = filterTypes;
                                break;

                            case "RatsDenoiseDiameter":
                                RatsDenoiseDiameter = Convert.ToInt32(textReader.ReadString());
                                break;

                            // things related to adaptive thresholding
                            case "AdaptiveThresholdingBlocksize":
                                AdaptiveThresholdingBlocksize = Convert.ToInt32(textReader.ReadString());
                                break;

                            case "AdaptiveThresholdingDenoiseFilterType":
                                Enum.TryParse<Segmentation.DenoiseFilterTypes>(textReader.ReadString(), out filterTypes);
                                AdaptiveThresholdingDenoiseFilterType = filterTypes;
                                break;

                            case "AdaptiveThresholdingDenoiseDiameter":
                                AdaptiveThresholdingDenoiseDiameter = Convert.ToInt32(textReader.ReadString());
                                break;

                            // things related to otsu thresholding
                            case "OtsuThresholdingDenoiseFilterType":
                                Enum.TryParse<Segmentation.DenoiseFilterTypes>(textReader.ReadString(), out filterTypes);
                                OtsuThresholdingDenoiseFilterType = filterTypes;
                                break;

                            case "OtsuThresholdingDenoiseDiameter":
                                OtsuThresholdingDenoiseDiameter = Convert.ToInt32(textReader.ReadString());
                                break;

                            // things related to histogram equalization
                            case "HistogramEqualizationDenoiseFilterType":
                                Enum.TryParse<Segmentation.DenoiseFilterTypes>(textReader.ReadString(), out filterTypes);
                                HistogramEqualizationDenoiseFilterType = filterTypes;
                                break;

                            case "HistogramEqualizationDenoiseDiameter":
                                HistogramEqualizationDenoiseDiameter = Convert.ToInt32(textReader.ReadString());
                                break;

                            // all things related to Frame tab
                            case "FilenameData":
                                // The FilenameData element fills FilenameImages. Paths from the
                                // file are taken as stored and not checked for existence, unlike
                                // the folder defaults in setToDefaults.
                                FilenameImages = textReader.ReadString();
                                break;

                            case "FilenameTemplates":
                                FilenameTemplates = textReader.ReadString();
                                break;

                            case "FilenameAnything":
                                FilenameAnything = textReader.ReadString();
                                break;

                            case "FilenameWildcardFilterForFolders":
                                FilenameWildcardFilterForFolders = textReader.ReadString();
                                break;

                            case "FolderForExport":
                                FolderForExport = textReader.ReadString();
                                break;

                            // all things related to Analysis tab
                            case "ContourAnalysisUseRATS":
                                ContourAnalysisUseRATS = Convert.ToBoolean(textReader.ReadString());
                                break;

                            case "ContourAnalysisUseOtsuThresholding":
                                ContourAnalysisUseOtsuThresholding = Convert.ToBoolean(textReader.ReadString());
                                break;

                            case "ContourAnalysisUseHistogramEqualization":
                                ContourAnalysisUseHistogramEqualization = Convert.ToBoolean(textReader.ReadString());
                                break;

                            case "ContourAnalysisUseCannyEdgeDetection":
                                ContourAnalysisUseCannyEdgeDetection = Convert.ToBoolean(textReader.ReadString());
                                break;

                            case "ContourAnalysisUseAdaptiveThresholding":
                                ContourAnalysisUseAdaptiveThresholding = Convert.ToBoolean(textReader.ReadString());
                                break;

                            case "ContourAreaMin":
                                ContourAreaMin = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;

                            case "ContourAreaMax":
                                ContourAreaMax = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;

                            case "ContourPerimeterMin":
                                ContourPerimeterMin = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;

                            case "ContourPerimeterMax":
                                ContourPerimeterMax = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;

                            case "ContourHuForEFDsTemplateMax":
                                ContourHuForEFDsTemplateMax = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;

                            case "ContourEFDsMatchMax":
                                ContourEFDsMatchMax = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;

                            case "ContourStandardDeviationMin":
                                ContourStandardDeviationMin = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;

                            case "ContourCDFMax":
                                ContourCDFMax = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;

                            case "ContourPCAFMax":
                                ContourPCAFMax = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;

                            case "ContourWidthHeightRatioMin":
                                ContourWidthHeightRatioMin = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;

                            case "ContourWidthHeightRatioMax":
                                ContourWidthHeightRatioMax = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;

                            case "ContourCHMDFMax":
                                ContourCHMDFMax = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;

                            case "ContourMinRankingIndexToShow":
                                // Parsed without Culture although writeConfig passed it when
                                // writing. Plain integer text gives the same number either way.
                                ContourMinRankingIndexToShow = Convert.ToInt32(textReader.ReadString());
                                break;

                            case "ContourMinImageBorderDistance":
                                ContourMinImageBorderDistance = Convert.ToInt32(textReader.ReadString());
                                break;

                            case "ContourExamineInnerArea":
                                ContourExamineInnerArea = Convert.ToInt32(textReader.ReadString());
                                break;

                            case "UseConvexityForContourAnalysis":
                                UseConvexityForContourAnalysis = Convert.ToBoolean(textReader.ReadString());
                                break;

                            case "ForceConvexityForContourAnalysis":
                                ForceConvexityForContourAnalysis = Convert.ToBoolean(textReader.ReadString());
                                break;

                            case "ShowHeuristicDescriptors":
                                ShowHeuristicDescriptors = Convert.ToBoolean(textReader.ReadString());
                                break;

                            // XML file for heuristic descriptors for Costae
                            case "ContourCDFMatchMin":
                                _contourCDFMatchMin = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;
                                
                            case "ContourPCAFMatchMin":
                                _contourPCAFMatchMin = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;

                            case "ContourFormFactorMin":
                                _contourFormFactorMin = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;
                                
                            case "ContourSmoothedPerimeterRatioMin":
                                _contourSmoothedPerimeterRatioMin = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;
                                
                            case "ContourSmoothedPerimeterSigma":
                                _contourSmoothedPerimeterSigma = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;
                                
                            case "ContourCompactnessMatchMin":
                                _contourCompactnessMatchMin = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;
                               
                            // all things related to Export tab
                            case "PixelsFor100Micrometers":
                                PixelsFor100Micrometers = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;

                            case "NumberOfFrequenciesForEFD":
                                // The only integer case that passes Culture. For plain digits it
                                // yields the same result as the integer cases without it.
                                NumberOfFrequenciesForEFD = Convert.ToInt32(textReader.ReadString(), Culture);
                                break;

                            case "ExportBaseMorphologicData":
                                ExportBaseMorphologicData = Convert.ToBoolean(textReader.ReadString());
                                break;

                            case "ExportCoordinates":
                                ExportCoordinates = Convert.ToBoolean(textReader.ReadString());
                                break;

                            case "ExportCoordinatsNormalizedToNoOfEFDs":
                                ExportCoordinatsNormalizedToNoOfEFDs = Convert.ToBoolean(textReader.ReadString());
                                break;

                            case "ExportEFDs":
                                ExportEFDs = Convert.ToBoolean(textReader.ReadString());
                                break;

                            case "ExportImages":
                                ExportImages = Convert.ToBoolean(textReader.ReadString());
                                break;

                            // all things related to contour view
                            case "ShowImage":
                                ShowImage = Convert.ToBoolean(textReader.ReadString());
                                break;

                            case "ShowContour":
                                ShowContour = Convert.ToBoolean(textReader.ReadString());
                                break;

                            case "ShowNormalizedContour":
                                ShowNormalizedContour = Convert.ToBoolean(textReader.ReadString());
                                break;

                            case "ShowConvexHull":
                                ShowConvexHull = Convert.ToBoolean(textReader.ReadString());
                                break;

                            case "ShowEnclosingRect":
                                ShowEnclosingRect = Convert.ToBoolean(textReader.ReadString());
                                break;

                            case "ShowCostae":
                                ShowCostae = Convert.ToBoolean(textReader.ReadString());
                                break;
                                
                            // everything related to Optimization
                            case "OptimizationApply":
                                OptimizationApply = Convert.ToBoolean(textReader.ReadString());
                                break;

                            case "OptimizationUseClosing":
                                OptimizationUseClosing = Convert.ToBoolean(textReader.ReadString());
                                break;

                            case "OptimizationUseOpening":
                                OptimizationUseOpening = Convert.ToBoolean(textReader.ReadString());
                                break;

                            case "OptimizationUseOpeningAndClosing":
                                OptimizationUseOpeningAndClosing = Convert.ToBoolean(textReader.ReadString());
                                break;

                            case "OptimizationUseClosingAndOpening":
                                OptimizationUseClosingAndOpening = Convert.ToBoolean(textReader.ReadString());
                                break;

                            case "OptimizationDiameter":
                                OptimizationDiameter = Convert.ToInt32(textReader.ReadString());
                                break;

                            case "OptimizationIterations":
                                OptimizationIterations = Convert.ToInt32(textReader.ReadString());
                                break;

                            // all things related to contour editing
                            case "ContourEditSmoothSigma":
                                ContourEditSmoothSigma = Convert.ToDouble(textReader.ReadString(), Culture);
                                break;

                            case "ContourEditOperatorDiameter":
                                ContourEditOperatorDiameter= Convert.ToInt32(textReader.ReadString());
                                break;
                        }
                    }
                }

                // Set only after the whole file has been read without an exception, as writeConfig
                // does after writing.
                FilenameConfig = configFileName;
            }
            catch (Exception ex)
            {
                // Malformed XML ends up here as an XmlException, just like a bad value. In either
                // case the finally block still closes the reader.
                MessageBox.Show("Error on loading config data:\n" + ex.Message);
                return false;
            }
            finally
            {
                if (textReader != null) textReader.Close();
            }

            return true;
        }

        /// <summary>
        /// Path of the last file written or read without error, or the per-user default until then.
        /// Both file methods take their path as a parameter and never read this property
        /// themselves.
        /// </summary>
        public static string FilenameConfig { get { return _filenameConfig; } set { _filenameConfig = value; } }

        public static bool ShowQuickStartGuide { get { return _showQuickStartGuide; } set { _showQuickStartGuide = value; } }

        /// <summary>
        /// Plain property with no check. Only readConfig limits file values to the three members,
        /// falling back to Brightfield.
        /// </summary>
        public static ImageTypes ImageType { get { return _imageType; } set { _imageType = value; } }

        public static int TopHatSize { get { return _topHatSize; } set { _topHatSize = value; } }

        public static int CannyThresholdStartEdges { get { return _cannyThresholdTraceEdges; } set { _cannyThresholdTraceEdges = value; } }
        public static int CannyThresholdTraceEdges { get { return _cannyThresholdStartEdges; } set { _cannyThresholdStartEdges = value; } }
        public static int CannySobelDiameter { get { return _cannySobelDiameter; } set { _cannySobelDiameter = value; } }
        public static Segmentation.DenoiseFilterTypes CannyDenoiseFilterType { get { return _cannyDenoiseFilterType; } set { _cannyDenoiseFilterType = value; } }
        public static int CannyDenoiseDiameter { get { return _cannyDenoiseDiameter; } set { _cannyDenoiseDiameter = value; } }

        public static double RatsSigmaLow { get { return _ratsSigmaLow; } set { _ratsSigmaLow = value; } }
        public static double RatsSigmaHigh { get { return _ratsSigmaHigh; } set { _ratsSigmaHigh = value; } }
        /// <summary>
        /// In-memory only; see _ratsSigmaCurrent.
        /// </summary>
        public static double RatsSigmaCurrent { get { return _ratsSigmaCurrent; } set { _ratsSigmaCurrent = value; } }
        public static double RatsPow { get { return _ratsPow; } set { _ratsPow = value; } }
        public static Segmentation.DenoiseFilterTypes RatsDenoiseFilterType { get { return _ratsDenoiseFilterType; } set { _ratsDenoiseFilterType = value; } }
        public static int RatsDenoiseDiameter { get { return _ratsDenoiseDiameter; } set { _ratsDenoiseDiameter = value; } }

        public static int AdaptiveThresholdingBlocksize { get { return _adaptiveThresholdingBlocksize; } set { _adaptiveThresholdingBlocksize = value; } }
        public static Segmentation.DenoiseFilterTypes AdaptiveThresholdingDenoiseFilterType { get { return _adaptiveThresholdingDenoiseFilterType; } set { _adaptiveThresholdingDenoiseFilterType = value; } }
        public static int AdaptiveThresholdingDenoiseDiameter { get { return _adaptiveThresholdingDenoiseDiameter; } set { _adaptiveThresholdingDenoiseDiameter = value; } }

        public static Segmentation.DenoiseFilterTypes OtsuThresholdingDenoiseFilterType { get { return _otsuThresholdingDenoiseFilterType; } set { _otsuThresholdingDenoiseFilterType = value; } }
        public static int OtsuThresholdingDenoiseDiameter { get { return _otsuThresholdingDenoiseDiameter; } set { _otsuThresholdingDenoiseDiameter = value; } }

        public static Segmentation.DenoiseFilterTypes HistogramEqualizationDenoiseFilterType { get { return _histogramEqualizationDenoiseFilterType; } set { _histogramEqualizationDenoiseFilterType = value; } }
        public static int HistogramEqualizationDenoiseDiameter { get { return _histogramEqualizationDenoiseDiameter; } set { _histogramEqualizationDenoiseDiameter = value; } }

        public static string FilenameImages { get { return _filenameImages; } set { _filenameImages = value; } }
        public static string FilenameTemplates { get { return _filenameTemplates; } set { _filenameTemplates = value; } }
        public static string FilenameAnything { get { return _filenameAnything; } set { _filenameAnything = value; } }
        public static string FilenameWildcardFilterForFolders { get { return _filenameWildcardFilterForFolders; } set { _filenameWildcardFilterForFolders = value; } }
        public static string FolderForExport { get { return _folderForExport; } set { _folderForExport = value; } }

        public static bool ContourAnalysisUseRATS { get { return _contourAnalysisUseRATS; } set { _contourAnalysisUseRATS = value; } }
        public static bool ContourAnalysisUseOtsuThresholding { get { return _contourAnalysisUseOtsuThresholding; } set { _contourAnalysisUseOtsuThresholding = value; } }
        public static bool ContourAnalysisUseHistogramEqualization { get { return _contourAnalysisUseHistogramEqualization; } set { _contourAnalysisUseHistogramEqualization = value; } }
        public static bool ContourAnalysisUseCannyEdgeDetection { get { return _contourAnalysisUseCannyEdge; } set { _contourAnalysisUseCannyEdge = value; } }
        public static bool ContourAnalysisUseAdaptiveThresholding { get { return _contourAnalysisUseAdaptiveThresholding; } set { _contourAnalysisUseAdaptiveThresholding = value; } }
        public static double ContourAreaMin { get { return _contourAreaMin; } set { _contourAreaMin = value; } }
        public static double ContourAreaMax { get { return _contourAreaMax; } set { _contourAreaMax = value; } }
        public static double ContourPerimeterMin { get { return _contourPerimeterMin; } set { _contourPerimeterMin = value; } }
        public static double ContourPerimeterMax { get { return _contourPerimeterMax; } set { _contourPerimeterMax = value; } }
        public static double ContourHuForEFDsTemplateMax { get { return _contourHuForEFDsTemplateMax; } set { _contourHuForEFDsTemplateMax = value; } }
        public static double ContourEFDsMatchMax { get { return _contourEFDsMatchMax; } set { _contourEFDsMatchMax = value; } }
        public static double ContourStandardDeviationMin { get { return _contourStandardDeviationMin; } set { _contourStandardDeviationMin = value; } }
        public static double ContourCDFMax { get { return _contourCDFMax; } set { _contourCDFMax = value; } }
        public static double ContourPCAFMax { get { return _contourPCAFMax; } set { _contourPCAFMax = value; } }
        public static double ContourWidthHeightRatioMin { get { return _contourWidthHeightRatioMin; } set { _contourWidthHeightRatioMin = value; } }
        public static double ContourWidthHeightRatioMax { get { return _contourWidthHeightRatioMax; } set { _contourWidthHeightRatioMax = value; } }
        public static double ContourCHMDFMax { get { return _contourCHMDFMax; } set { _contourCHMDFMax = value; } }
        public static int ContourMinRankingIndexToShow { get { return _contourMinRankingIndexToShow; } set { _contourMinRankingIndexToShow = value; } }
        public static int ContourMinImageBorderDistance { get { return _contourMinImageBorderDistance; } set { _contourMinImageBorderDistance = value; } }
        public static int ContourExamineInnerArea { get { return _contourExamineInnerArea; } set { _contourExamineInnerArea = value; } }
        public static double PixelsFor100Micrometers 
        { 
            get { return _pixelsFor100Micrometers; } 
            set { _pixelsFor100Micrometers = value; } 
        }
        /// <summary>
        /// Computed on every get from the calibration. With the default 980 pixels per 100
        /// micrometres, one pixel is 100 / 980 ≈ 0.102 micrometres. The literal 100 is divided by a
        /// double, so a calibration of 0 gives positive infinity rather than an exception.
        /// </summary>
        public static double PixelsToMicrometersFactor { get { return 100 / _pixelsFor100Micrometers; } }
        public static int NumberOfFrequenciesForEFD { get { return _numberOfFrequenciesForEFD; } set { _numberOfFrequenciesForEFD = value; } }
        public static bool ExportBaseMorphologicData { get { return _exportBaseMorphologicData; } set { _exportBaseMorphologicData = value; } }
        public static bool ExportCoordinates { get { return _exportCoordinates; } set { _exportCoordinates = value; } }
        public static bool ExportEFDs { get { return _exportEFDs; } set { _exportEFDs = value; } }
        public static bool ExportCoordinatsNormalizedToNoOfEFDs { get { return _exportCoordinatsNormalizedToNoOfEFDs; } set { _exportCoordinatsNormalizedToNoOfEFDs = value; } }
        public static bool ExportImages { get { return _exportImages; } set { _exportImages = value; } }

        public static bool UseConvexityForContourAnalysis { get { return _useConvexityForContourAnalysis; } set { _useConvexityForContourAnalysis = value; } }
        public static bool ForceConvexityForContourAnalysis { get { return _forceConvexityForContourAnalysis; } set { _forceConvexityForContourAnalysis = value; } }
        
        public static bool ShowHeuristicDescriptors { get { return _showHeuristicDescriptors; } set { _showHeuristicDescriptors = value; } }
        // XML file for heuristic descriptors for Costae
        public static double ContourCDFMatchMin { get { return _contourCDFMatchMin; } set { _contourCDFMatchMin = value; } }
        public static double ContourPCAFMatchMin { get { return _contourPCAFMatchMin; } set { _contourPCAFMatchMin = value; } }
        public static double ContourFormFactorMin { get { return _contourFormFactorMin; } set { _contourFormFactorMin = value; } }
        public static double ContourSmoothedPerimeterRatioMin { get { return _contourSmoothedPerimeterRatioMin; } set { _contourSmoothedPerimeterRatioMin = value; } }
        public static double ContourSmoothedPerimeterSigma { get { return _contourSmoothedPerimeterSigma; } set { _contourSmoothedPerimeterSigma = value; } }
        public static double ContourCompactnessMatchMin { get { return _contourCompactnessMatchMin; } set { _contourCompactnessMatchMin = value; } }

        // all things related to contour view
        public static bool ShowImage { get { return _showImage; } set { _showImage = value; } }
        public static bool ShowContour { get { return _showContour; } set { _showContour = value; } }
        public static bool ShowNormalizedContour { get { return _showNormalizedContour; } set { _showNormalizedContour = value; } }
        public static bool ShowConvexHull { get { return _showConvexHull; } set { _showConvexHull = value; } }
        public static bool ShowEnclosingRect { get { return _showEnclosingRect; } set { _showEnclosingRect = value; } }
        public static bool ShowCostae { get { return _showCostae; } set { _showCostae = value; } }

        // all things related to Optimization
        public static bool OptimizationApply { get { return _optimizationApply; } set { _optimizationApply = value;} }
        public static bool OptimizationUseOpening { get { return _optimizationUseOpening; } set { _optimizationUseOpening = value; } }
        public static bool OptimizationUseClosing { get { return _optimizationUseClosing; } set { _optimizationUseClosing = value; } }
        public static bool OptimizationUseOpeningAndClosing { get { return _optimizationUseOpeningAndClosing; } set { _optimizationUseOpeningAndClosing = value; } }
        public static bool OptimizationUseClosingAndOpening { get { return _optimizationUseClosingAndOpening; } set { _optimizationUseClosingAndOpening = value; } }
        public static int OptimizationDiameter { get { return _optimizationDiameter; } set { _optimizationDiameter = value; } }
        public static int OptimizationIterations { get { return _optimizationIterations; } set { _optimizationIterations = value; } }

        // All things related to contour editing
        public static double ContourEditSmoothSigma { get { return _contourEditSmoothSigma; } set { _contourEditSmoothSigma = value; } }
        public static int ContourEditOperatorDiameter { get { return _contourEditOperatorDiameter; } set { _contourEditOperatorDiameter = value; } }

        /// <summary>
        /// Read-only, so every conversion that passes it uses the one culture object created with
        /// the class, and a file written with it parses with the same separators.
        /// </summary>
        public static System.Globalization.CultureInfo Culture { get { return _cultureInfo; } }
    }
}
