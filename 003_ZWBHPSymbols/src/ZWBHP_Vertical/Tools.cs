/*
 * Shared helpers for the drawing code: they read a config file as lines, bundle entities into an
 * anonymous group, and move entities to a named layer. JoinAsGroup and PutEntitiesOnLayer each
 * start and commit their own transaction on the active document. When they are called inside a
 * caller's transaction, their changes become final only when that outer transaction commits.
 */
using System.IO;

using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.ApplicationServices;
using ZWBHP;
using Application = ZwSoft.ZwCAD.ApplicationServices.Core.Application;

namespace ZWBHP_Vertical
{
    public class Tools
    {
        /// <summary>
        /// Returns null when the file is missing; otherwise returns every line of the named file
        /// under ZWBHP_App.ConfigsPath, joined with a backslash.
        /// </summary>
        public static string[] wczytajPlikKonfiguracyjny(string name)
        {
            string file = ZWBHP_App.ConfigsPath + @"\" + name;
            if (!File.Exists(file)) return null;

            return File.ReadAllLines(file);
        }

        public static ErrorStatus JoinAsGroup(ObjectIdCollection KolekcjaObiektow)
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;
            using (Transaction transaction = acDoc.TransactionManager.StartTransaction())
            {
                DBDictionary groupDict = transaction.GetObject(acDoc.Database.GroupDictionaryId, OpenMode.ForWrite) as DBDictionary;
                Group group = new Group("TempGroup", true);
                // SetAt with "*" together with SetAnonymous has the dictionary generate an
                // anonymous name, so each call adds a separate group instead of reusing TempGroup.
                groupDict.SetAt("*", group);
                group.SetAnonymous();
                transaction.AddNewlyCreatedDBObject(group, true);
                foreach (ObjectId id in KolekcjaObiektow)
                {
                    // The ids are appended in collection order, and the method returns OK whenever
                    // no exception is thrown.
                    group.Append(id);
                }
                transaction.Commit();
            }
            return ErrorStatus.OK;
        }

        public static void PutEntitiesOnLayer(string layerName, ObjectIdCollection Entities)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (Transaction transaction = doc.Database.TransactionManager.StartTransaction())
            {
                LayerTable layerTable = transaction.GetObject(doc.Database.LayerTableId, OpenMode.ForWrite) as LayerTable;
                LayerTableRecord layerTableRecord;
                // When no layer of that name exists, it is created with default properties.
                if (!layerTable.Has(layerName))
                {
                    layerTableRecord = new LayerTableRecord();
                    layerTableRecord.Name = layerName;
                    layerTable.UpgradeOpen();
                    layerTable.Add(layerTableRecord);
                    transaction.AddNewlyCreatedDBObject(layerTableRecord, true);
                }

                layerTableRecord = transaction.GetObject(layerTable[layerName], OpenMode.ForWrite) as LayerTableRecord;
                // The layer is unlocked on every call, including when it already existed.
                layerTableRecord.IsLocked = false;

                foreach (ObjectId id in Entities)
                {
                    // An id that is not an Entity makes the cast yield null, and the exception
                    // that follows, like any other here, is caught so the remaining ids are still
                    // moved.
                    try
                    {
                        Entity ent = transaction.GetObject(id, OpenMode.ForWrite) as Entity;
                        ent.LayerId = layerTableRecord.ObjectId;
                    }
                    catch
                    {
                    }
                }
                transaction.Commit();
            }
        }
    }
}
