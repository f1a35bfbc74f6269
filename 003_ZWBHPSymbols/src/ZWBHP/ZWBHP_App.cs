using System;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.Geometry;
using License;

namespace ZWBHP
{
    /// <summary>
    /// Glavna aplikacijska klasa. Služi za učitavanje i inicijalizaciju aplikacije ZWBHP. 
    /// </summary>
    public class ZWBHP_App
    {
        /// <summary>
        /// Licence state component za dohvat informacija o licenci 
        /// </summary>
        public static LicenseStateComponent Lic;
        /// <summary>
        /// Metoda za inicijalizaciju aplikacije. 
        /// U sklopu inicijalizacije postavlja Licence state component 
        /// </summary>
        /// <param name="lic"> reference na Licence state component </param>
        public static void Initialize(LicenseStateComponent lic) {
            Lic = lic;
        }
        /// <summary>
        /// Učitavanje reference na instancu Texts klase koja dohvaća tekstove na korisničkom jeziku iz XML datoteke 
        /// </summary>
        public static void initTexts() {
            ZWBHP_cmd.texts = new Texts();
        }
        /// <summary>
        /// Putanja do korijenske foldere aplikacije 
        /// </summary>
        public static string Path {
            get {
                // Resolves to the folder holding this assembly, so the Configuration, Templates
                // and Data folders must ship beside the plug-in DLL.
                string fullAssemblyPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                return System.IO.Path.GetDirectoryName(fullAssemblyPath);
            }
        }
        /// <summary>
        /// Putanja do foldera sa konfiguracijskim datotekama 
        /// </summary>
        public static string ConfigsPath {
            get {
                // No trailing separator is added to Path, so the folder name is appended with its
                // own backslash.
                return Path + @"\Configuration";
            }
        }
        /// <summary>
        /// Putanja do foldera sa predlošcima 
        /// </summary>
        public static string TemplatesPath {
            get {
                return Path + @"\Templates";
            }
        }
        /// <summary>
        /// Putanja do foldera sa podacima 
        /// </summary>
        public static string DataPath {
            get {
                return Path + @"\Data";
            }
        }
        /// <summary>
        /// Dodaje folder Data\Hatches u Preferences popis puteva za pretraživanje 
        /// textura šrafura, ako folder postoji i ako put već nije zapisan. 
        /// </summary>
        public static void RegisterHatchSearchPath()
        {
            // Built from DataPath, so it has no trailing backslash, which keeps the comparison
            // below consistent.
            string hatchesPath = DataPath + @"\Hatches";
            if (!System.IO.Directory.Exists(hatchesPath))
                return;
            
            // Get the Preferences
            dynamic app = ZwSoft.ZwCAD.ApplicationServices.Application.ZcadApplication;
            // Preferences are reached through late binding, so a misspelled member fails only at
            // run time.
            dynamic pref = app.Preferences;
            dynamic files = pref.Files;

            // Read the current SupportPath value
            string currentSupportPath = (string)files.SupportPath;

            // Split it into separate paths
            string[] supportPaths = currentSupportPath.Split(';');

            // Check if new path already exists
            bool pathAdded = false;
            foreach (string path in supportPaths)
            {
                // Entries are trimmed and stripped of a trailing backslash before an ordinal
                // case-insensitive compare, so "...\Hatches\" and "...\hatches" count as already
                // registered.
                if (string.Equals(path.Trim().TrimEnd('\\'), hatchesPath.TrimEnd('\\'), StringComparison.OrdinalIgnoreCase))
                {
                    pathAdded = true;
                    break;
                }
            }

            // Add new path if not there
            if (!pathAdded)
            {
                // Appended last, so existing support folders keep their search priority; calling
                // again is a no-op once the entry exists.
                files.SupportPath = currentSupportPath + ";" + hatchesPath;
            }
        }
    }
}
