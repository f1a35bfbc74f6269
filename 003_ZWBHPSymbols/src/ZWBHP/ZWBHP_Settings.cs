using ZWBHP.Settings;

namespace ZWBHP
{
    /// <summary>
    /// Main program settings class. 
    /// </summary>
    public class ZWBHP_Settings
    {
        /// <summary>
        /// Property that defines the global linewidth setting 
        /// </summary>
        public static double LineWidth {
            get {
                // Every read opens and parses the settings file again, so a missing file throws
                // here and values saved by the dialog apply on the next read.
                return SettingsFileHandler.GetParameterFromFile<double>(ZWBHP_Settings.file, "LineWidth");
            }
        }
        /// <summary>
        /// Property that defines the global scale setting  
        /// </summary>
        public static int Scale {
            get {
                return SettingsFileHandler.GetParameterFromFile<int>(ZWBHP_Settings.file, "Scale");
            }
        }
        /// <summary>
        /// Property that defines the global group setting  
        /// </summary>
        public static int Group {
            get {
                return SettingsFileHandler.GetParameterFromFile<int>(ZWBHP_Settings.file, "Group");
            }
        }
        /// <summary>
        /// Property that returns a value that defines how real world scale translates to scalefactor. 
        /// </summary>
        public static double ScaleFactor {
            get {
                // Maps the stored scale index to a multiplier, for example index 2 gives 0.01; an
                // unknown index yields 0.1.
                return SettingsFileHandler.ScaleMultiplierFromIndex(Scale);
            }
        }

        /// <summary>
        /// Static field, so it is fixed from the assembly location the first time this class is
        /// used.
        /// </summary>
        public static string file = $"{ZWBHP_App.ConfigsPath}\\Settings.ini";
    }
}
