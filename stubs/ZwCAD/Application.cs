// Stand-in for the ZWCAD API: the application with its one document.
using System;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;

namespace ZwSoft.ZwCAD.ApplicationServices
{
    public class Document
    {
        internal Document()
        {
            Database = new Database(true, false);
            Editor = new Editor(this);
        }
        public Database Database { get; }
        public Editor Editor { get; }
        public DatabaseServices.TransactionManager TransactionManager => Database.TransactionManager;
        public DocumentLock LockDocument() => new DocumentLock();
        /// <summary>Queues the string as a typed command line.</summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand) => ZwCADHost.Host.Input(command);
    }

    public class DocumentLock : IDisposable
    {
        /// <summary>
        /// Nothing is locked here, and disposal does nothing; in ZWCAD a document lock holds until
        /// it is disposed.
        /// </summary>
        public void Dispose() { }
    }

    public class DocumentCollection
    {
        /// <summary>
        /// This is never null here; in ZWCAD it is null when no drawing is open.
        /// </summary>
        public Document MdiActiveDocument { get; internal set; } = new Document();
    }

    public static class Application
    {
        public static DocumentCollection DocumentManager => Core.Application.DocumentManager;
        /// <summary>The application object; the plug-in reaches Preferences.Files.SupportPath through late binding.</summary>
        public static object ZcadApplication { get; } = new ZcadApplication();
    }

    public class ZcadApplication
    {
        public ZcadPreferences Preferences { get; } = new ZcadPreferences();
    }

    public class ZcadPreferences
    {
        public ZcadPreferencesFiles Files { get; } = new ZcadPreferencesFiles();
    }

    public class ZcadPreferencesFiles
    {
        public string SupportPath { get; set; } = "";
    }
}

namespace ZwSoft.ZwCAD.ApplicationServices.Core
{
    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
    }
}
