/*
 * Exposes the application's user settings as static properties, each of which reads or writes one
 * entry of Properties.Settings.Default. The rest of the program can then read configuration
 * through Config instead of through the settings object. The class holds no state of its own:
 * every getter returns the stored value at the time of the call, with one property scaling it
 * first. Every setter replaces the stored value at once, so the next reader anywhere sees the
 * change. A setter changes only the value held in memory; writing it to disk takes a separate Save
 * call on the settings object.
 */
namespace SHERPA
{
    /// <summary>
    /// Static class that holds any settings from the Dialog Window (settings_form)
    /// Provides access to the settings throughout the application
    /// </summary>
    public static partial class Config
    {
        /// <summary>
        /// Has no setter, so through Config this value is read-only; it can only be changed on
        /// Properties.Settings.Default itself.
        /// </summary>
        public static int TicksToSkip { get { return Properties.Settings.Default.TicksToSkip; } }

        // LDF
        public static int LM_OwCutoff { get { return Properties.Settings.Default.LM_OwCutoff; } }

        // Live Detection:
        public static int MinAreaForDetection { get { return Properties.Settings.Default.MinAreaForDetection; } set { Properties.Settings.Default.MinAreaForDetection = value; } }

        /// <summary>
        /// Together with MinAreaForDetection this forms an area range. Both setters store any int
        /// as given, so keeping the minimum at or below the maximum is up to whoever writes the
        /// pair.
        /// </summary>
        public static int MaxAreaForDetection { get { return Properties.Settings.Default.MaxAreaForDetection; } set { Properties.Settings.Default.MaxAreaForDetection = value; } }

        // Export directory for datafiles (in Trackfile subfolder):
        public static string DataExportFolder { get { return Properties.Settings.Default.DataExportFolder; } set { Properties.Settings.Default.DataExportFolder = value; } }

        // Export divider for columns:
        public static string ExportDivider { get { return Properties.Settings.Default.ExportDivider; } }

        // Autoflash after every ["AutoFlashAfter"]-th read
        public static int AutoFlashAfter { get { return Properties.Settings.Default.AutoFlashAfter; } set { Properties.Settings.Default.AutoFlashAfter = value; } }

        // Amount of particles in the test file:
        public static int NumberOfTracksInSampleFile { get { return Properties.Settings.Default.NumberOfTracksInSampleFile; } set { Properties.Settings.Default.NumberOfTracksInSampleFile = value; } }

        // Min and Max area restrictions for sample file:
        public static int AreaMinTracksInSampleFile { get { return Properties.Settings.Default.AreaMinTracksInSampleFile; } set { Properties.Settings.Default.AreaMinTracksInSampleFile = value; } }

        /// <summary>
        /// The same applies to this minimum and maximum pair for the sample file: each setter
        /// stores its own value without comparing it to the other.
        /// </summary>
        public static int AreaMaxTracksInSampleFile { get { return Properties.Settings.Default.AreaMaxTracksInSampleFile; } set { Properties.Settings.Default.AreaMaxTracksInSampleFile = value; } }

        //Threshhold settings
        public static bool UseDynamicThreshholding { get { return Properties.Settings.Default.useDynamicThreshhold; } }

        /// <summary>
        /// Threshhold, ThreshholdMax and ThreshholdMin are three independent read-only keys.
        /// Property names do not always match their keys: UseDynamicThreshholding reads
        /// useDynamicThreshhold, so trace a setting by its key name.
        /// </summary>
        public static int Threshhold { get { return Properties.Settings.Default.Threshhold; } }

        public static int ThreshholdMax { get { return Properties.Settings.Default.ThreshholdMax; } }

        public static int ThreshholdMin { get { return Properties.Settings.Default.ThreshholdMin; } }

        /// <summary>
        /// Invert, OnlyAccept8Bit and OnlyAcceptLZWTIFFImages are plain bool switches with no
        /// setter, read from keys of the same names.
        /// </summary>
        public static bool Invert { get { return Properties.Settings.Default.Invert; } }

        public static bool OnlyAccept8Bit { get { return Properties.Settings.Default.OnlyAccept8Bit; } }

        public static bool OnlyAcceptLZWTIFFImages { get { return Properties.Settings.Default.OnlyAcceptLZWTIFFImages; } }

        /// <summary>
        /// Get and Set the language
        /// Language identifiers as provided in the resource files:
        /// de for German, en-US for english, pl for polish, ...
        /// </summary>
        public static string Language
        {
            get { return Properties.Settings.Default.Language; }
            set { Properties.Settings.Default.Language = value; }
        }

        //Qualitative Variables
        public static int MinTrackLength { get { return Properties.Settings.Default.MinTrackLength; } set { Properties.Settings.Default.MinTrackLength = value; } }

        /// <summary>
        /// Each quality criterion below is stored as two separate settings, an int ending in Value
        /// and a double limit. Each getter and setter touches only its own key, so updating one
        /// never changes its partner.
        /// </summary>
        public static int MinSpeedValue { get { return Properties.Settings.Default.MinSpeedValue; } set { Properties.Settings.Default.MinSpeedValue = value; } }

        /// <summary>
        /// The double limits are returned exactly as stored; no conversion from the matching int
        /// Value happens here.
        /// </summary>
        public static double MinSpeed { get { return Properties.Settings.Default.MinSpeed; } set { Properties.Settings.Default.MinSpeed = value; } }

        public static int MaxSpeedValue { get { return Properties.Settings.Default.MaxSpeedValue; } set { Properties.Settings.Default.MaxSpeedValue = value; } }

        public static double MaxSpeed { get { return Properties.Settings.Default.MaxSpeed; } set { Properties.Settings.Default.MaxSpeed = value; } }

        public static int SlowFastBoundaryValue { get { return Properties.Settings.Default.SlowFastBoundaryValue; } set { Properties.Settings.Default.SlowFastBoundaryValue = value; } }

        /// <summary>
        /// Reads and writes the key SlowFastBoundry, whose spelling differs from the property name;
        /// a search for SlowFastBoundary will not find the key.
        /// </summary>
        public static double SlowFastBoundary { get { return Properties.Settings.Default.SlowFastBoundry; } set { Properties.Settings.Default.SlowFastBoundry = value; } }

        public static int StuckValue { get { return Properties.Settings.Default.StuckValue; } set { Properties.Settings.Default.StuckValue = value; } }

        public static double StuckThreshold { get { return Properties.Settings.Default.StuckThreshold; } set { Properties.Settings.Default.StuckThreshold = value; } }

        public static int TurningValue { get { return Properties.Settings.Default.TurningValue; } set { Properties.Settings.Default.TurningValue = value; } }

        public static double TurningThreshold { get { return Properties.Settings.Default.TurningThreshold; } set { Properties.Settings.Default.TurningThreshold = value; } }

        /// <summary>
        /// ExtentRatioValue and ExtentRatioThreshold map to the keys ExtentPercentageVal and
        /// ExtentPercentage. The number is returned unscaled, so whether it is a ratio or a
        /// percentage depends only on what was stored.
        /// </summary>
        public static int ExtentRatioValue { get { return Properties.Settings.Default.ExtentPercentageVal; } set { Properties.Settings.Default.ExtentPercentageVal = value; } }

        public static double ExtentRatioThreshold { get { return Properties.Settings.Default.ExtentPercentage; } set { Properties.Settings.Default.ExtentPercentage = value; } }

        /// <summary>
        /// Despite the name, this is a read-write int and not a bool, and any int value passes
        /// through unchanged in both directions.
        /// </summary>
        public static int acceptTracksWithoutEndInMiddle
        {
            get
            {
                return Properties.Settings.Default.acceptTracksWithoutEndInMiddle;
            }

            set
            {
                Properties.Settings.Default.acceptTracksWithoutEndInMiddle = value;
            }
        }

        /// <summary>
        /// Reads the key Track_MeanSB and has no setter.
        /// </summary>
        public static int meanSB
        {
            get
            {
                return Properties.Settings.Default.Track_MeanSB;
            }
        }

        /// <summary>
        /// Bool switch stored under the key MSD_SegLength10; the property name differs in case
        /// only.
        /// </summary>
        public static bool MSD_seglength10
        {
            get
            {
                return Properties.Settings.Default.MSD_SegLength10;
            }

            set
            {
                Properties.Settings.Default.MSD_SegLength10 = value;
            }
        }

        /// <summary>
        /// The string JacksonModelCorners and the int Jackson_ModelCornersValue below are separate
        /// keys, so setting one does not update the other.
        /// </summary>
        public static string JacksonModelCorners
        {
            get
            {
                return Properties.Settings.Default.Jackson_ModelCorners;
            }

            set
            {
                Properties.Settings.Default.Jackson_ModelCorners = value;
            }
        }

        public static int Jackson_ModelCornersValue
        {
            get
            {
                return Properties.Settings.Default.Jackson_ModelCornersValue;
            }

            set
            {
                Properties.Settings.Default.Jackson_ModelCornersValue = value;
            }
        }

        /// <summary>
        /// Holds the raw int under Jackson_Significance; JacksonSignificanceThreshold below derives
        /// its result from this same key.
        /// </summary>
        public static int JacksonSignificance
        {
            get
            {
                return Properties.Settings.Default.Jackson_Significance;
            }

            set
            {
                Properties.Settings.Default.Jackson_Significance = value;
            }
        }

        /// <summary>
        /// Read-only view of Jackson_Significance scaled to a fraction. A new value set through
        /// JacksonSignificance shows up here at once.
        /// </summary>
        public static double JacksonSignificanceThreshold
        {
            get
            {
                // The cast to double comes before the division, so the fraction is not lost to
                // integer division; a stored 5 gives 0.05 and 100 gives 1.0.
                return (double)Properties.Settings.Default.Jackson_Significance / 100.0;
            }
        }

        /// <summary>
        /// The property names put Min last while the keys put it first, as in MinTiffWidth and
        /// MinTiffHeight.
        /// </summary>
        public static int TiffMinWidth { get { return Properties.Settings.Default.MinTiffWidth; } set { Properties.Settings.Default.MinTiffWidth = value; } }
        public static int TiffMinHeight { get { return Properties.Settings.Default.MinTiffHeight; } set { Properties.Settings.Default.MinTiffHeight = value; } }

        /// <summary>
        /// All FT settings are plain ints stored as given. What each number selects is decided by
        /// the code that reads it.
        /// </summary>
        public static int FTTie { get { return Properties.Settings.Default.FT_TieMethod; } set { Properties.Settings.Default.FT_TieMethod = value; } }

        public static int FTFourierFit { get { return Properties.Settings.Default.FT_FourierFit; } set { Properties.Settings.Default.FT_FourierFit = value; } }
        public static int FTWindow { get { return Properties.Settings.Default.FT_Window; } set { Properties.Settings.Default.FT_Window = value; } }
        public static int FTspacing { get { return Properties.Settings.Default.FT_Spacing; } set { Properties.Settings.Default.FT_Spacing = value; } }
        public static int FTlevel { get { return Properties.Settings.Default.FT_Level; } set { Properties.Settings.Default.FT_Level = value; } }
        public static int FTType { get { return Properties.Settings.Default.FT_Type; } set { Properties.Settings.Default.FT_Type = value; } }
        /// <summary>
        /// FTaverage maps to the key FT_AverageTracks.
        /// </summary>
        public static int FTaverage { get { return Properties.Settings.Default.FT_AverageTracks; } set { Properties.Settings.Default.FT_AverageTracks = value; } }

        /// <summary>
        /// OW_size and OW_type map one to one to keys of the same names.
        /// </summary>
        public static int OW_size { get { return Properties.Settings.Default.OW_size; } set { Properties.Settings.Default.OW_size = value; } }
        public static int OW_type { get { return Properties.Settings.Default.OW_type; } set { Properties.Settings.Default.OW_type = value; } }
    }
}
