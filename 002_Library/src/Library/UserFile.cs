using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace Library
{
    /// <summary>
    /// Static helpers for file paths and simple key/value files.
    /// </summary>
    public class UserFile
    {
        /**
         * @brief EnsurePathExist sprawdza czy podana ścieżka istnieje i jeżeli nie to tworzy foldery według podanej ścieżki
         * 
         * @return false jeżeli nie udalo się utworzyć katalogów
         * 
         * @param path Pełna ścieżka do pliku np  c:\folder\subfolder\subfolder\file.ext.
         *          Funkcja utworzy jako IstniejĄce wszystkie podkatalogi leżące przed nazwą pliku.
         *          W przykładzie powyżej struktura folderów: folder\subfolder\subfolder zostanie utworzona.
         */
        public static bool EnsurePathExist(string path)
        {

            try
            {
                // GetDirectoryName returns null for a root, which counts as existing.
                // "c:\a\b\f.txt" gives "c:\a\b", so the last segment is treated as a file name and
                // is never created as a folder.
                var directory = Path.GetDirectoryName(path);
                if (directory == null)
                {
                    return true;
                }

                if (Directory.Exists(directory))
                {
                    return true;
                }

                string parentDir = Path.GetDirectoryName(directory);

                // Parents are created first, one level per recursive call.
                EnsurePathExist(parentDir);

                Directory.CreateDirectory(directory);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /**
         * @afunc ReadByLines
         * @brief odczytuje zawartosc pliku i ładuje go jako lista stringów - każda kończąca się \n trafia do nowego stringa
         * @param path - ścieżka do pliku
         * @return lista stringow albo null
         */
        public static List<string> ReadByLines(string path)
        {
            List<string> content = new List<string>();
            // Returns null for a missing file, and an empty list for an empty file.
            if (!File.Exists(path)) return null;
            using (TextReader tr = File.OpenText(path))
            {
                string s;
                while ((s = tr.ReadLine()) != null )
                {
                    content.Add(s);
                }
            }
            return content;
        }

        /**
         * @afunc ReadAsCfg
         * @brief odczytuje zawartosc pliku i ładuje go jako słownik parametrów
         * @param path - ścieżka do pliku
         * @param separator - separator pomiędzy wartością parametru a jego kluczem
         * @return słownik parametrów albo null
         */
        public static Dictionary<string, string> ReadAsCfg(string path, string separator)
        {
            var contentByLine = ReadByLines(path);
            if (contentByLine == null) return null;

            var result = new Dictionary<string, string>();
            contentByLine.ForEach(n =>
            {
                // Splits on every separator character, so only lines with exactly one separator
                // are kept. Keys and values are not trimmed.
                var keyVal = n.Split(separator.ToCharArray());
                if (keyVal != null)
                {
                    if (keyVal.Length == 2)
                        result.Add(keyVal[0], keyVal[1]);
                }

            });
            return result;
        }

        /**
         * @afunc SaveAsCfg
         * @brief zapisuje zawartość słownika jako CFG
         * @param path - ścieżka do pliku
         * @param separator - separator pomiędzy wartością parametru a jego kluczem
         * @param cfg - słownik klucz-wartość
         * @return true albo false w przypadku błędu
         */
        public static bool SaveAsCfg(string path, Dictionary<string, string> cfg, string separator)
        {
            try
            {
                // The existing file is replaced. Encoding.UTF8 writes a byte order mark.
                File.WriteAllLines(path, cfg.ToList().Select(s => s.Key + separator + s.Value).ToList(), Encoding.UTF8);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static string RandomFileName( string localization, string Extension)
        {
            string loader =  System.IO.Path.GetRandomFileName();
            loader = System.IO.Path.ChangeExtension(loader, Extension);
            // Adds a trailing backslash so the folder and the random name are joined properly.
            if (!localization.EndsWith("\\")) localization += "\\";
            return localization + loader;
        }

        public static void AddLine(string path, string v)
        {
            // Creates the file if it is missing.
            File.AppendAllLines(path, new List<string> { v });
        }
    }


}
