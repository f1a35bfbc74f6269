/*
 * Decides whether an application counts as uninstalled by reading its install folder from the
 * registry and looking there for files of known kinds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UserPC;

namespace License
{
    public class InstallationStateReader : ApplicationStateReader
    {
        public InstallationStateReader(Apka app) : base(app)
        {
        }

        public bool IsUnInstalled()
        {
            string path = UserPC.Rejestr.Read(this.getRegPath(), "Path");
            // A missing Path value under the key means the application is treated as uninstalled.
            if (path == null)
            {
                return true;
            }
            // The patterns have no dot, so "*zrx" matches any name ending in "zrx", and one match
            // for any pattern counts as installed. Only the folder itself is searched, not its
            // subfolders, and a missing folder throws.
            if (this.hasFiles(path, "*zrx"))
            {
                return false;
            }
            if (this.hasFiles(path, "*zelx"))
            {
                return false;
            }
            if (this.hasFiles(path, "*pdf"))
            {
                return false;
            }
            return true;
        }
        private bool hasFiles(string path, string extension)
        {
            IEnumerable<string> files = Directory.EnumerateFiles(path, extension);
            return files.Count() > 0;
        }
    }
}
