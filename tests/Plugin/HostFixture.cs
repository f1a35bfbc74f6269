using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZwCADHost;
using ZwSoft.ZwCAD.DatabaseServices;
using CadApp = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWBHP.Tests
{
    /// <summary>
    /// The plug-in as the host joins it: Netload once, then per test a fresh drawing, the test's own
    /// licence call and typed lines; the drawing is read back through transactions.
    /// </summary>
    public static class HostFixture
    {
        static bool loaded;

        public static void Start()
        {
            if (!loaded) { Host.Netload(typeof(ZWBHP_App).Assembly.Location); loaded = true; }
            Host.Reset();
            ZWBHP_App.Initialize(new License.ActiveState());
        }

        public static void Run(params string[] lines)
        {
            Host.Input(lines);
            Host.RunQueued();
        }

        public static Database Db => CadApp.DocumentManager.MdiActiveDocument.Database;

        public static string Text(string id) => ZWBHP_cmd.texts.get(id);

        /// <summary>Adds the entity to model space and gives its handle, as typed at a prompt.</summary>
        public static string Add(Entity e)
        {
            using (Transaction tr = Db.TransactionManager.StartTransaction())
            {
                BlockTable bt = (BlockTable)tr.GetObject(Db.BlockTableId, OpenMode.ForRead);
                ((BlockTableRecord)tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite)).AppendEntity(e);
                tr.AddNewlyCreatedDBObject(e, true);
                tr.Commit();
            }
            return e.Handle.ToString();
        }

        public static List<T> All<T>() where T : Entity
        {
            using (Transaction tr = Db.TransactionManager.StartTransaction())
            {
                BlockTable bt = (BlockTable)tr.GetObject(Db.BlockTableId, OpenMode.ForRead);
                BlockTableRecord ms = (BlockTableRecord)tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead);
                return ms.Cast<ObjectId>().Select(id => tr.GetObject(id, OpenMode.ForRead)).OfType<T>().ToList();
            }
        }

        public static List<Group> Groups()
        {
            using (Transaction tr = Db.TransactionManager.StartTransaction())
            {
                DBDictionary d = (DBDictionary)tr.GetObject(Db.GroupDictionaryId, OpenMode.ForRead);
                return d.Cast<DBDictionaryEntry>().Select(e => (Group)tr.GetObject(e.Value, OpenMode.ForRead)).ToList();
            }
        }

        /// <summary>Acts once on the first visible form of type T, inside the message loop of the dialog a command shows.</summary>
        public static void OnForm<T>(Action<T> act) where T : Form
        {
            EventHandler h = null;
            h = (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                Application.Idle -= h;
                act(f);
            };
            Application.Idle += h;
        }
    }
}
