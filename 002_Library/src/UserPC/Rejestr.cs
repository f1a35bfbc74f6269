/*
 * Static helpers that read and write string values under HKEY_LOCAL_MACHINE subkeys. Append and
 * Trim are built as read-modify-write sequences on top of Read and Save.
 */
using Microsoft.Win32;
using System.Collections.Generic;

namespace UserPC
{

    public class Rejestr
    {
        private Rejestr() { }

        public static string Read(string path, string val)
        {
            // Tries the default registry view first, then the 64-bit view. If the subkey is
            // missing in both, Read returns "". A missing value returns null.
            RegistryKey config = Registry.LocalMachine.OpenSubKey(path);
            if (config == null)
            {
                config = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(path);
                if (config == null) return "";
            }

            string r = (string)config.GetValue(val);
            config.Close();
            return r;
        }

        public static void Save(string path, string key, string val)
        {
            // Save opens the subkey writable and never creates it, so a missing subkey throws
            // KeyNotFoundException.
            RegistryKey config = Registry.LocalMachine.OpenSubKey(path, true);
            if (config == null)
            {
                throw new KeyNotFoundException(path);
            }
            config.SetValue(key, val);
            config.Close();
        }

        public static void Append(string path, string key, string val)
        {
            // Read and Save are separate calls, so a concurrent writer between them can be
            // overwritten.
            string pre = Read(path, key);
            string post = pre + val;
            Save(path, key, post);
        }

        public static void Trim(string path, string key, string val)
        {
            string pre = Read(path, key);
            // Removes every occurrence of val, not just the first.
            string post = pre.Replace(val, "");
            Save(path, key, post);
        }

        public static List<string> GetKeys(string path)
        {
            // Uses only the default view, with no 64-bit fallback as in Read.
            string[] keys = Registry.LocalMachine.OpenSubKey(path).GetSubKeyNames();
            List<string> retkeys = new List<string>();
            for (int i = 0; i < keys.Length; ++i)
            { retkeys.Add(keys[i]); }
            return retkeys;
        }
    }
}
