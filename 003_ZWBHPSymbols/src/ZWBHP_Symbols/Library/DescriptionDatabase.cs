/*
 * Lazily fills a shared static map from block names to descriptions, reading Descriptions.ini in
 * the configs folder, with one "name;description" entry per line.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ZWBHP_Symbols.Library
{
    /// <summary>Słownik opisów: nazwa bloku → opis.</summary>
    internal class DescriptionDatabase
    {
        internal static Dictionary<string, string> Database = new Dictionary<string, string>();
        static bool loaded;

        /// <summary>Wczytuje plik Descriptions.ini przy pierwszym wywołaniu.</summary>
        internal static void EnsureLoaded()
        {
            if (loaded) return;
            // Set before reading, so a missing file is not looked for again and later calls return
            // at once.
            loaded = true;

            string filename = ZWBHP.ZWBHP_App.ConfigsPath + @"\Descriptions.ini";
            if (!File.Exists(filename)) return;

            foreach (string line in File.ReadAllLines(filename))
            {
                string[] split = line.Split(';');
                // Lines without ';' are skipped and the first occurrence of a name wins, so
                // "A;B;C" stores A → B.
                if (split.Length > 1 && !Database.ContainsKey(split[0]))
                {
                    Database.Add(split[0], split[1]);
                }
            }
        }
    }
}
