/*
 * Parses INI-like lines into Config objects, one per bracketed section header. Each Get call
 * re-runs read, which resets the list and walks every line. Text after ';' is dropped and blank
 * lines are skipped. A header closes the current section and opens a new one, and any other line
 * becomes a key-value pair in the open section. Lines before the first header go into a section
 * named "". Configs.Get then filters the sections by name, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Library
{

    /**
     * @brief Produktem jest lista konfiguracji zawierająca parametry spod nagłówka [string] 
     * */
    public class ConfigFactory
    {
        List<string> content;
        Configs _configs;
        Config _active;
        string Separator;

        public ConfigFactory(List<string> content , string sep =  "=")
        {
            this.content = content;
            _configs = new Configs();
            Separator = sep;
        }

        /// <summary>
        /// Headers may repeat, and each occurrence produces its own Config, so one name can match
        /// several entries.
        /// </summary>
        void read()
        {
            _configs = new Configs();

            foreach (var line in content)
            {
                string lineCleared = removeTrashes(line);

                if (string.IsNullOrEmpty(lineCleared))
                {
                    continue;
                }

                if (isHeader(lineCleared))
                {
                    finishLastConfig();
                    createNewConfig(lineCleared);
                }
                else
                    addParam(lineCleared);
            }

            // Adds the last section, which no later header closes.
            finishLastConfig();
        }

        bool isHeader(string l)
        {
            l = l.ToUpper();
            if (l.IndexOf("[") < 0) return false;
            if (l.IndexOf("]") < 0) return false;
            // A header needs a '[' before the first ']'; e.g. "[Main]" qualifies and "]x[" does
            // not.
            if (l.IndexOf("[") > l.IndexOf("]")) return false;
            return true;
        }

        /**
         * @brief dodaje do aktywnej konfiguracji
         * */
        void addParam(string l)
        {
            // Each character of Separator splits, and the result has at most two parts. For "a =
            // b=c" this gives "a " and " b=c", so the value keeps later separators and becomes
            // "b=c". A line with no separator, or with nothing on one side of it, is ignored.
            var splited = l.Split(Separator.ToCharArray(), 2, StringSplitOptions.RemoveEmptyEntries);
            if (splited.Length < 2) return;

            var tmp = splited.ToList();
            tmp.RemoveAt(0);
            
            string val = string.Join(Separator, tmp);
            val = val.Trim();
            
            add(splited[0].Trim(), val);
        }

        void add(string param, string val)
        {
            if (_active == null)
                _active = new Config("");
            // Set overwrites, so when a key repeats within one section the last line wins.
            _active.Set(param, val);
        }

        void createNewConfig(string l)
        {
            int nams = l.IndexOf("[");
            int name = l.IndexOf("]");
            // Takes the text between the first '[' and the first ']'; "[ Main ]" gives " Main "
            // with its inner spaces kept.
            string section_name = l.Substring(nams + 1, name - nams - 1);
            _active = new Config(section_name);
        }

        void finishLastConfig()
        {
            if (_active == null)
                return;
            _configs.Add(_active);
            _active = null;
        }

        string removeTrashes(string line)
        {
            // Everything from the first ';' on is treated as a comment, including a ';' inside a
            // value.
            if (line.Contains(";"))
            {
                int comPos = line.IndexOf(";", StringComparison.InvariantCultureIgnoreCase);
                if (comPos >= 0)
                {
                    line = line.Substring(0, comPos);
                }
            }
            line = line.Trim();
            return line;
        }

        /**
         * @brief produkuje listę konfiguracyjną wstrkazaną nagłówkiem
         * */
        public Configs Get(string header)
        {
            read();
            return _configs.Get(header);
        }

        /**
         * @brief produkuje listę wszystkich konfiguracji w pliku konfiguracyjnym
         * */
        public Configs Get()
        {
            read();
            return _configs;
        }
    }

    public class Configs : List<Config>
    {
        public Configs()
        {
        }

        public Configs(List<Config> cfgs )
        {
            foreach (var cfg in cfgs )
            {
                Add(cfg);
            }
        }

        /**
         * @brief produkuje listę konfiguracyjną wstrkazaną nagłówkiem
         * */
        public Configs Get(string header)
        {
            // Case-insensitive name match; returns a new Configs, which is empty when nothing
            // matches.
            var filtered = this.Where(m => (string.Compare(m.Name, header, true) == 0)).ToList();
            return new Configs ( filtered );
        }
    }

}
