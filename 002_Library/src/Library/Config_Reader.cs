/*
 * Connects files and Config objects. Config_Reader reads every line of a file and hands them to
 * ConfigFactory, returning all sections. Config_Saver writes one Config back as a header line
 * followed by key=value lines. The file is read again on each access to Configs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Library
{
    public class Config_Reader
    {
        protected string Path;
        protected string Separator;

        public Config_Reader(string configPath, string separator = "=")
        {
            Path = configPath;
            Separator = separator;
        }

        /// <summary>
        /// Invoked with the path when the file is missing, just before Configs returns null.
        /// </summary>
        public Action<string> FileNotFound;
        public Configs Configs
        {
            get
            {
                if ( !File.Exists(Path))
                {
                    FileNotFound?.Invoke(Path);
                    return null;
                }

                var lines = File.ReadAllLines(Path);
                var retVal = new ConfigFactory(lines.ToList(),Separator).Get();
                return retVal;
            }
        }
    }


    public class Config_Saver
    {
        string Path;
        public Config_Saver(string path)
        {
            Path = path;
        }

        public void Save(Config cfg)
        {
            Config_ToStringsConverter converter = new Config_ToStringsConverter( cfg);
            var content = converter.ToStrings();
            // Replaces any existing content of the file.
            File.WriteAllLines(Path, content.ToArray());
        }

        /// <summary>
        /// Subclasses Config only to reach the protected _cfg; the copy constructor shares the
        /// source dictionary, so the output lists the caller's current entries.
        /// </summary>
        private class Config_ToStringsConverter : Config
        {
            public Config_ToStringsConverter( Config cfg) : base(cfg)
            {
            }

            public List<string> ToStrings()
            {
                List<string> retVal = new List<string>();
                retVal.Add("[" + Name + "]");
                foreach( var k  in _cfg )
                {
                    // Always writes "=", whatever separator a reader of the file was built with.
                    retVal.Add(k.Key + "=" + k.Value);
                }
                return retVal;
            }
        }
    }
}
