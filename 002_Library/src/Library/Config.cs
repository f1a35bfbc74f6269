/*
 * A named key-value store that keeps every value as a string. Typed getters parse on read and
 * typed setters format on write, using a "." decimal separator so doubles come back the same on
 * any machine culture. A missing or unparsable entry never throws; it yields "", 0, false or the
 * given default. ConfigFactory fills instances from parsed text, and Config_Saver writes one back
 * out.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Policy;

namespace Library
{
    public class Config
    {
        /// <summary>
        /// Shared by AsDouble, AsInt and Set(double); e.g. Set("k", 2.5) stores "2.5" and
        /// AsDouble("k") reads it back as 2.5.
        /// </summary>
        NumberFormatInfo format = new NumberFormatInfo() { NumberDecimalSeparator = "." };

        /// <summary>
        /// Protected so that a subclass such as Config_Saver's converter can enumerate the raw
        /// entries.
        /// </summary>
        protected Dictionary<string, string> _cfg { get; private set; }
        public string Name;

        private static Config _nullConfig;

        public Config( string name)
        {
            Name = name;
            _cfg = new Dictionary<string, string>();
        }

        /// <summary>
        /// Takes the other instance's dictionary reference instead of copying the entries, so a
        /// later Set on either object is seen by both.
        /// </summary>
        public Config(Config cfg)
        {
            Name = cfg.Name;
            _cfg = cfg._cfg;
        }

        /// <summary>
        /// Created on first access and reused after that; because it is one shared instance, a Set
        /// on it is visible to every caller.
        /// </summary>
        public static Config NullConfig {
            get {
                if (_nullConfig == null)
                    _nullConfig = new Config("");
                return _nullConfig;
            } 
        }

        public int Count { get => _cfg.Count; }

        public bool IsInitialized()
        {
            if( _cfg == null )
                return false;
            if (_cfg.Count == 0)
                return false;
            return true;
        }

        public bool Has(string param)
        {
            return _cfg.ContainsKey(param);
        }
        /// <summary>
        /// Returns "" for a missing key, a null or empty value, or any exception, such as the one
        /// ContainsKey throws for a null key.
        /// </summary>
        public string AsString(string param)
        {
            try
            {
                if (!Has(param)) return "";

                string retVal = _cfg[param];
                if (string.IsNullOrEmpty(retVal))
                    return "";
                return retVal;
            }
            catch (System.Exception )
            {
                return "";

            }
        }

        public double AsDouble(string param, double defval = 0)
        {
            string val = AsString(param);
            double ret;
            return double.TryParse(val, NumberStyles.Any, format, out ret) ? ret : defval;
        }

        /// <summary>
        /// Exact, case-sensitive match against trueVal; a missing key reads as "" and so gives
        /// false.
        /// </summary>
        public bool AsBool(string param, string trueVal = "+")
        {
            string val = AsString(param);
            return val.Equals(trueVal);
        }
        
        /// <summary>
        /// Unlike AsDouble, this has no default parameter, so any failure yields 0.
        /// </summary>
        public int AsInt(string param)
        {
            string val = AsString(param);
            int ret;
            return int.TryParse(val, NumberStyles.Any, format, out ret) ? ret : 0;
        }

        public void Set(string key, double val)
        {
            _cfg[key] = val.ToString(format);
        }

        public void Set(string key, int val)
        {
            _cfg[key] = val.ToString();
        }

        public void Set(string key, string val)
        {
            _cfg[key] = val;
        }
    }
}
