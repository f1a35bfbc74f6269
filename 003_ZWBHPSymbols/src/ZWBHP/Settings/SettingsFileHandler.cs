using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace ZWBHP.Settings
{
    /// <summary>
    /// All static methods for retrieving settings from settings file 
    /// </summary>
    internal class SettingsFileHandler
    {
        // Numbers are read and written with a comma decimal separator regardless of the system
        // culture, so "0,35" reads as 0.35 and "0.35" does not.
        static readonly NumberFormatInfo culture = new NumberFormatInfo { NumberDecimalSeparator = ",",
            NumberGroupSeparator = "\u00A0" // nbsp
        };
        /// <summary>
        /// Retrieves a parameter from a settings file by looking for the tag and then converting the value 
        /// to the tag datatype. 
        /// </summary>
        /// <typeparam name="T"> the type of the parameter that is retrieved and a way to determine conversion type  </typeparam>
        /// <param name="file"> the path of a settings file </param>
        /// <param name="parameter"> the tag that identifies the wanted parameter </param>
        /// <returns> the value of the parameter converted to T </returns>
        internal static T GetParameterFromFile<T>(string file, string parameter) {
            T retVal = default(T);
            string[] lines = File.ReadAllLines(file);
            foreach (var line in lines) {
                // Lines are split on the first colon; a line without one leaves a single element
                // and cannot match a parameter with content after it.
                string[] splitLine = line.Split(new[] { ':' }, 2);
                // No break: if a tag appears several times the last occurrence wins; a missing tag
                // returns default(T), e.g. 0.
                if (splitLine[0] == parameter) {
                    retVal = (T)Convert.ChangeType(splitLine[1], typeof(T), culture);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Replaces old settings file with new values 
        /// </summary>
        /// <param name="file"> old file to be upgraded </param>
        /// <param name="newValues"> the new values that should be inserted into the file </param>
        internal static void UpdateSettings(string file, Dictionary<string,object> newValues) {
            // The file is overwritten, so any parameter not in newValues is lost.
            using (var sw = new StreamWriter(file)) {
                foreach (var parameter in newValues) {
                    // Values are written in the comma decimal format the reader expects.
                    sw.WriteLine(string.Format(culture, "{0}:{1}", parameter.Key, parameter.Value));
                }
            }
        }
        /// <summary>
        /// Returns a real world scale string from a given index 
        /// </summary>
        /// <param name="index"> an index of scale </param>
        /// <returns> the given scale as real text </returns>
        public static string ScaleStringFromIndex(int index) {
            switch (index) {
                case 0: return "1:1";
                case 1: return "1:10";
                case 2: return "1:100";
                case 3: return "1:1000";
                default: return "Error";
            }
        }
        /// <summary>
        /// Returns a scale multiplier from a given index 
        /// </summary>
        /// <param name="index"> an index of scale </param>
        /// <returns> a double that represents scale as a multiplier </returns>
        public static double ScaleMultiplierFromIndex(int index) {
            switch (index) {
                case 0: return 1.0;
                case 1: return 0.1;
                case 2: return 0.01;
                case 3: return 0.001;
                // Unknown indexes fall back to the 1:10 multiplier, while ScaleStringFromIndex
                // returns "Error" for the same input.
                default: return 0.1;
            }
        }
    }
}
