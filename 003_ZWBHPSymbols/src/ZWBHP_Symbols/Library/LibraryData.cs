using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ZWBHP_Symbols.Library
{

    // A single library content item (catalog drawing, MANIFY file or block in the current drawing)
    internal class LibraryItem
    {
        internal LibraryItemKind Kind;
        internal string Name;        // block name in the current drawing (DrawingBlock items)
        internal string DwgPath;     // path of the DWG to import (null for DrawingBlock items)
        internal string PreviewPath; // cached preview image (Manify: extracted from the archive)

        // Path used as the preview cache key (null when there is nothing to preview by path)
        internal string CacheKey
        {
            // Drawing blocks have no file, so a prefixed name keeps their key apart from file
            // paths. Other items prefer the extracted preview over the DWG path.
            get { return Kind == LibraryItemKind.DrawingBlock ? "block::" + Name : (PreviewPath ?? DwgPath); }
        }
    }

    // One node of the library tree
    internal class NodeInfo
    {
        internal readonly NodeKind Kind;
        internal readonly string Path;
        internal readonly UserCatalog Catalog;     // for user catalogs

        internal NodeInfo(NodeKind kind, string path = null, UserCatalog catalog = null)
        {
            Kind = kind; Path = path; Catalog = catalog;
        }
    }

    // A user-added drawing database
    internal class UserCatalog
    {
        internal string Path;
        internal bool UsePngPreviews;
    }

    // Favorites and recently opened drawings, persisted in the user's profile.
    // File format (line oriented, '|' separated):
    //   [CATALOGS]   <0|1> | <path>
    //   [FAVORITES]  <kind> | <name> | <dwgPath> | <previewPath>
    //   [RECENT]     <kind> | <name> | <dwgPath> | <previewPath>
    internal static class LibraryStore
    {
        /// <summary>
        /// This is the maximum number of recent entries. Older ones are trimmed on each AddRecent.
        /// </summary>
        private const int RecentLimit = 30;
        private static bool loaded;

        private static string StorePath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                    "Northwind", "ZWBHP", "Library.cfg");
            }
        }

        internal static void EnsureLoaded()
        {
            if (loaded)
                return;
            // The flag is set before Load; a store that cannot be read clears it again, so the next
            // call retries and nothing is saved over the store meanwhile.
            loaded = true;
            Load();
        }

        private static void Load()
        {
            // Clearing first means lines from a partial file never mix with entries from an
            // earlier load.
            Catalogs.Clear();
            Favorites.Clear();
            Recent.Clear();
            try
            {
                if (!File.Exists(StorePath))
                    return;
                string section = null;
                foreach (string raw in File.ReadAllLines(StorePath))
                {
                    string line = raw.Trim();
                    if (line.Length == 0)
                        continue;
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        // Section headers match without regard to case. Lines before any header
                        // are ignored.
                        section = line.ToUpperInvariant();
                        continue;
                    }
                    // A '|' inside a path or name shifts the fields. Extra fields beyond the
                    // needed ones are ignored.
                    string[] f = line.Split('|');
                    try
                    {
                        if (section == "[CATALOGS]" && f.Length >= 2)
                        {
                            Catalogs.Add(new UserCatalog { UsePngPreviews = f[0] == "1", Path = f[1] });
                        }
                        else if ((section == "[FAVORITES]" || section == "[RECENT]") && f.Length >= 4)
                        {
                            LibraryItem item = new LibraryItem
                            {
                                Kind = (LibraryItemKind)Enum.Parse(typeof(LibraryItemKind), f[0]),
                                Name = f[1],
                                DwgPath = f[2].Length == 0 ? null : f[2],
                                PreviewPath = f[3].Length == 0 ? null : f[3]
                            };
                            if (section == "[FAVORITES]")
                                Favorites.Add(item);
                            else
                                Recent.Add(item);
                        }
                    }
                    catch { /* damaged line — skipped */ }
                }
            }
            catch { /* a damaged store must not break the library */ loaded = false; }
        }

        internal static void Save()
        {
            if (!loaded)
                return;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(StorePath));
                // The whole file is overwritten on every save, so the in-memory lists are the only
                // source.
                using (StreamWriter w = new StreamWriter(StorePath, false))
                {
                    w.WriteLine("[CATALOGS]");
                    foreach (UserCatalog c in Catalogs)
                        w.WriteLine((c.UsePngPreviews ? "1" : "0") + "|" + c.Path);
                    w.WriteLine("[FAVORITES]");
                    foreach (LibraryItem i in Favorites)
                        w.WriteLine(Serialize(i));
                    w.WriteLine("[RECENT]");
                    foreach (LibraryItem i in Recent)
                        w.WriteLine(Serialize(i));
                }
            }
            catch { /* no write access etc. — not fatal */ }
        }

        private static string Serialize(LibraryItem i)
        {
            return i.Kind + "|" + i.Name + "|" + i.DwgPath + "|" + i.PreviewPath;
        }

        internal static bool IsFavorite(LibraryItem item)
        {
            // Items match by kind, DWG path and name, all without case. PreviewPath is not part of
            // the match.
            return Favorites.Any(f => SameItem(f, item));
        }

        internal static void ToggleFavorite(LibraryItem item)
        {
            if (item == null || item.Kind == LibraryItemKind.DrawingBlock)
                return; // blocks of the current drawing are not library content
            LibraryItem existing = Favorites.FirstOrDefault(f => SameItem(f, item));
            if (existing != null)
                Favorites.Remove(existing);
            else
                Favorites.Add(Clone(item));
            Save();
        }

        internal static void AddRecent(LibraryItem item)
        {
            if (item == null || item.Kind == LibraryItemKind.DrawingBlock)
                return;
            // Existing duplicates are removed, and the item moves to the front as most recent.
            Recent.RemoveAll(r => SameItem(r, item));
            Recent.Insert(0, Clone(item));
            if (Recent.Count > RecentLimit)
                Recent.RemoveRange(RecentLimit, Recent.Count - RecentLimit);
            Save();
        }

        private static bool SameItem(LibraryItem a, LibraryItem b)
        {
            return a.Kind == b.Kind &&
                   string.Equals(a.DwgPath, b.DwgPath, StringComparison.OrdinalIgnoreCase) &&
                   string.Equals(a.Name, b.Name, StringComparison.OrdinalIgnoreCase);
        }

        private static LibraryItem Clone(LibraryItem i)
        {
            return new LibraryItem { Kind = i.Kind, Name = i.Name, DwgPath = i.DwgPath, PreviewPath = i.PreviewPath };
        }

        internal static List<UserCatalog> Catalogs = new List<UserCatalog>();
        internal static List<LibraryItem> Favorites = new List<LibraryItem>();
        internal static List<LibraryItem> Recent = new List<LibraryItem>();
    }
}
