using System.IO;
using ZwSoft.ZwCAD.DatabaseServices;

namespace CalriTor
{
    public class BlockImporter
    {
        /// <summary>
        /// Clones the non-layout block definitions of the drawing file into db (one already there
        /// stays) and sets id to the first of them; id is left as it is when the file is missing or
        /// holds no block.
        /// </summary>
        public void Import(string path, Database db, Transaction tr, ref ObjectId id)
        {
            if (!File.Exists(path))
                return;
            using (Database source = new Database(false, true))
            {
                source.ReadDwgFile(path, FileShare.Read, true, "");
                ObjectIdCollection ids = new ObjectIdCollection();
                using (Transaction str = source.TransactionManager.StartTransaction())
                {
                    BlockTable bt = (BlockTable)str.GetObject(source.BlockTableId, OpenMode.ForRead);
                    foreach (ObjectId btrId in bt)
                    {
                        BlockTableRecord btr = (BlockTableRecord)str.GetObject(btrId, OpenMode.ForRead);
                        if (!btr.IsLayout)
                            ids.Add(btrId);
                    }
                    str.Commit();
                }
                if (ids.Count == 0)
                    return;
                IdMapping map = new IdMapping();
                source.WblockCloneObjects(ids, db.BlockTableId, map, DuplicateRecordCloning.Ignore, false);
                id = map[ids[0]].Value;
            }
        }
    }
}
