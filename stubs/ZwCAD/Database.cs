// Stand-in for the ZWCAD API: the in-memory drawing database, its tables, groups and transactions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using Exception = ZwSoft.ZwCAD.Runtime.Exception;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    public enum OpenMode { ForRead, ForWrite }
    public enum DuplicateRecordCloning { Ignore = 1 }

    public struct Handle
    {
        public Handle(long value) { Value = value; }
        public long Value { get; }
        public override string ToString() => Value.ToString("X");
    }

    /// <summary>Refers to a database-resident object; equal ids refer to the same object.</summary>
    public struct ObjectId
    {
        internal readonly DBObject Obj;
        internal ObjectId(DBObject o) { Obj = o; }
        public static ObjectId Null => default;
        public bool IsNull => Obj == null;
        public bool IsErased => Obj != null && Obj.IsErased;
        public Handle Handle => Obj?.Handle ?? default;
        public RXClass ObjectClass => Obj == null ? null : RXObject.GetClass(Obj.GetType());
        public static bool operator ==(ObjectId a, ObjectId b) => a.Obj == b.Obj;
        public static bool operator !=(ObjectId a, ObjectId b) => a.Obj != b.Obj;
        public override bool Equals(object o) => o is ObjectId id && id.Obj == Obj;
        public override int GetHashCode() => Obj?.GetHashCode() ?? 0;
        public override string ToString() => $"({Handle})";
    }

    public class ObjectIdCollection : List<ObjectId>
    {
        public ObjectIdCollection() { }
        public ObjectIdCollection(ObjectId[] ids) : base(ids) { }
        public void Add(IEnumerable<ObjectId> ids) { if (ids != null) AddRange(ids); }
    }

    public class DBObjectCollection : List<DBObject> { }

    public class DBObject : RXObject
    {
        internal List<ObjectId> reactors = new List<ObjectId>();
        public Database Database { get; internal set; }
        public Handle Handle { get; internal set; }
        public ObjectId ObjectId => Database == null ? ObjectId.Null : new ObjectId(this);
        public ObjectId Id => ObjectId;
        public bool IsErased { get; internal set; }
        public void Erase()
        {
            if (IsErased) return;
            IsErased = true;
            Database?.TransactionManager.Log(() => IsErased = false);
        }
        /// <summary>
        /// UpgradeOpen does nothing here, and GetObject ignores the open mode, so an object opened
        /// for read can be changed; ZWCAD throws when an object that is not open for write is
        /// modified.
        /// </summary>
        public void UpgradeOpen() { }
        public ObjectIdCollection GetPersistentReactorIds() => new ObjectIdCollection(reactors.Where(r => !r.IsErased).ToArray());

        /// <summary>A copy outside any database.</summary>
        public virtual object Clone()
        {
            var c = (DBObject)MemberwiseClone();
            c.Database = null; c.Handle = default; c.IsErased = false;
            c.reactors = new List<ObjectId>();
            c.CopyParts();
            return c;
        }
        /// <summary>Gives a clone its own copies of the lists it holds.</summary>
        protected virtual void CopyParts() { }
    }

    public class Database : RXObject
    {
        long next;
        readonly Dictionary<long, DBObject> objects = new Dictionary<long, DBObject>();

        /// <summary>
        /// Both arguments are ignored here, so the block, layer, linetype and group tables, model
        /// and paper space, layer 0 and three linetypes are always built. ZWCAD gives an empty
        /// database when buildDefaultDrawing is false.
        /// </summary>
        public Database(bool buildDefaultDrawing, bool noDocument)
        {
            BlockTableId = Add(new BlockTable());
            LayerTableId = Add(new LayerTable());
            LinetypeTableId = Add(new LinetypeTable());
            GroupDictionaryId = Add(new DBDictionary());
            BlockTable.Add(new BlockTableRecord { Name = BlockTableRecord.ModelSpace });
            BlockTable.Add(new BlockTableRecord { Name = BlockTableRecord.PaperSpace });
            ((LayerTable)LayerTableId.Obj).Add(new LayerTableRecord { Name = "0" });
            foreach (string lt in new[] { "ByBlock", "ByLayer", "Continuous" })
                ((LinetypeTable)LinetypeTableId.Obj).Add(new LinetypeTableRecord { Name = lt });
        }

        public TransactionManager TransactionManager { get; } = new TransactionManager();
        public ObjectId BlockTableId { get; }
        public ObjectId LayerTableId { get; }
        public ObjectId LinetypeTableId { get; }
        public ObjectId GroupDictionaryId { get; }
        /// <summary>
        /// This is always Null here, while ZWCAD gives the current table style.
        /// </summary>
        public ObjectId Tablestyle => ObjectId.Null;
        public ObjectId Dimblk1 => ObjectId.Null;
        internal BlockTable BlockTable => (BlockTable)BlockTableId.Obj;
        internal BlockTableRecord ModelSpace => (BlockTableRecord)BlockTable[BlockTableRecord.ModelSpace].Obj;

        /// <summary>Makes the object resident with the next handle; an enclosing transaction's abort erases it again.</summary>
        internal ObjectId Add(DBObject o)
        {
            o.Database = this;
            o.Handle = new Handle(++next);
            objects[next] = o;
            TransactionManager.Log(() => o.IsErased = true);
            return o.ObjectId;
        }

        /// <summary>The live object with this hex handle, or Null.</summary>
        internal ObjectId Find(string hex) =>
            long.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out long h) && objects.TryGetValue(h, out var o) && !o.IsErased
                ? o.ObjectId : ObjectId.Null;

        /// <summary>
        /// The file is never read here: a name missing from the table is added as an empty record,
        /// and a name already there is left as it is.
        /// </summary>
        public void LoadLineTypeFile(string linetypeName, string fileName)
        {
            var lt = (LinetypeTable)LinetypeTableId.Obj;
            if (!lt.Has(linetypeName)) lt.Add(new LinetypeTableRecord { Name = linetypeName });
        }

        /// <summary>Reads the stand-in's drawing form: each line "BLOCK name" is one blank block definition.</summary>
        public void ReadDwgFile(string fileName, FileShare shareOption, bool allowCPConversion, string password)
        {
            if (!File.Exists(fileName)) throw new Exception(ErrorStatus.FileNotFound, fileName);
            // The share, conversion and password arguments are ignored here, and the blocks read
            // join the tables this database already has.
            foreach (string line in File.ReadAllLines(fileName))
                if (line.StartsWith("BLOCK ") && !BlockTable.Has(line.Substring(6).Trim()))
                    BlockTable.Add(new BlockTableRecord { Name = line.Substring(6).Trim() });
        }

        /// <summary>Copies block definitions into the database of the owner block table; a name already there is mapped to the existing one.</summary>
        public void WblockCloneObjects(ObjectIdCollection identifiers, ObjectId id, IdMapping mapping, DuplicateRecordCloning cloning, bool deferTranslation)
        {
            // Only block table records are copied here, and their entities are copied by Clone
            // without their attributes. The cloning and deferTranslation arguments are ignored,
            // and an existing name is always kept. The mapping gets only each block's own pair,
            // where ZWCAD also maps every cloned object.
            var bt = (BlockTable)id.Obj;
            foreach (ObjectId src in identifiers)
            {
                if (!(src.Obj is BlockTableRecord r)) continue;
                if (!bt.Has(r.Name))
                {
                    var copy = new BlockTableRecord { Name = r.Name };
                    bt.Add(copy);
                    foreach (Entity e in r.entities.Where(e => !e.IsErased)) copy.AppendEntity((Entity)e.Clone());
                }
                mapping.pairs.Add(new IdPair(src, bt[r.Name]));
            }
        }
    }

    public struct IdPair
    {
        public IdPair(ObjectId key, ObjectId value) { Key = key; Value = value; }
        public ObjectId Key { get; }
        public ObjectId Value { get; }
    }

    public class IdMapping
    {
        internal readonly List<IdPair> pairs = new List<IdPair>();
        public IdPair this[ObjectId key] => pairs.First(p => p.Key == key);
    }

    /// <summary>Nested transactions share one undo log; an abort replays the entries made since it started.</summary>
    public class TransactionManager : RXObject
    {
        readonly List<Transaction> open = new List<Transaction>();
        readonly List<Action> undo = new List<Action>();
        public Transaction StartTransaction()
        {
            var t = new Transaction(this, undo.Count);
            open.Add(t);
            return t;
        }
        internal void Log(Action a) { if (open.Count > 0) undo.Add(a); }
        internal void End(Transaction t, bool commit)
        {
            int i = open.IndexOf(t);
            if (i < 0) return;
            while (open.Count > i + 1) End(open[open.Count - 1], false);
            open.RemoveAt(i);
            if (!commit)
            {
                for (int k = undo.Count - 1; k >= t.mark; k--) undo[k]();
                undo.RemoveRange(t.mark, undo.Count - t.mark);
            }
            else if (open.Count == 0) undo.Clear();
        }
    }

    public class Transaction : RXObject
    {
        readonly TransactionManager manager;
        internal readonly int mark;
        internal Transaction(TransactionManager m, int undoMark) { manager = m; mark = undoMark; }
        public void Commit() => manager.End(this, true);
        public void Abort() => manager.End(this, false);
        public override void Dispose() => manager.End(this, false);
        public DBObject GetObject(ObjectId id, OpenMode mode)
        {
            if (id.IsNull) throw new Exception(ErrorStatus.NullObjectId);
            if (id.IsErased) throw new Exception(ErrorStatus.WasErased);
            return id.Obj;
        }
        /// <summary>
        /// This does nothing here, because Add and AppendEntity already make an object resident and
        /// log its erasure for an abort.
        /// </summary>
        public void AddNewlyCreatedDBObject(DBObject obj, bool add) { }
    }

    public abstract class SymbolTableRecord : DBObject
    {
        public string Name { get; set; }
    }

    public abstract class SymbolTable : DBObject, IEnumerable<ObjectId>
    {
        internal readonly List<SymbolTableRecord> records = new List<SymbolTableRecord>();
        SymbolTableRecord Find(string name) => records.FirstOrDefault(r => !r.IsErased && string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase));
        public bool Has(string name) => Find(name) != null;
        public ObjectId this[string name] => Find(name)?.ObjectId ?? throw new Exception(ErrorStatus.KeyNotFound, name);
        public ObjectId Add(SymbolTableRecord record)
        {
            records.Add(record);
            return Database.Add(record);
        }
        public IEnumerator<ObjectId> GetEnumerator() => records.Where(r => !r.IsErased).Select(r => r.ObjectId).ToList().GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class BlockTable : SymbolTable { }
    public class LayerTable : SymbolTable { }
    public class LinetypeTable : SymbolTable { }
    public class LinetypeTableRecord : SymbolTableRecord { }

    public class LayerTableRecord : SymbolTableRecord
    {
        public bool IsLocked { get; set; }
    }

    public class BlockTableRecord : SymbolTableRecord, IEnumerable<ObjectId>
    {
        public const string ModelSpace = "*Model_Space";
        public const string PaperSpace = "*Paper_Space";
        internal readonly List<Entity> entities = new List<Entity>();
        public ObjectId AppendEntity(Entity entity)
        {
            entities.Add(entity);
            return Database.Add(entity);
        }
        public bool IsLayout => Name == ModelSpace || Name.StartsWith(PaperSpace, StringComparison.OrdinalIgnoreCase);
        public bool IsAnonymous => Name.StartsWith("*") && !IsLayout;
        /// <summary>
        /// Here IsFromExternalReference is always false and PreviewIcon is always null, whatever
        /// the block holds.
        /// </summary>
        public bool IsFromExternalReference => false;
        public System.Drawing.Bitmap PreviewIcon => null;
        public IEnumerator<ObjectId> GetEnumerator() => entities.Where(e => !e.IsErased).Select(e => e.ObjectId).ToList().GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class DBDictionaryEntry
    {
        internal DBDictionaryEntry(string key, ObjectId value) { Key = key; Value = value; }
        public string Key { get; }
        public ObjectId Value { get; }
    }

    /// <summary>Named objects; the key "*" names the object anonymously (*A1, *A2, ...).</summary>
    public class DBDictionary : DBObject, IEnumerable<DBDictionaryEntry>
    {
        readonly List<DBDictionaryEntry> entries = new List<DBDictionaryEntry>();
        int anonymous;
        public ObjectId SetAt(string searchKey, DBObject newValue)
        {
            if (searchKey == "*") searchKey = "*A" + ++anonymous;
            if (newValue is Group g) g.Name = searchKey;
            entries.Add(new DBDictionaryEntry(searchKey, Database.Add(newValue)));
            return newValue.ObjectId;
        }
        public IEnumerator<DBDictionaryEntry> GetEnumerator() => entries.Where(e => !e.Value.IsErased).ToList().GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A group: appending an entity puts the group among the entity's persistent reactors.</summary>
    public class Group : DBObject
    {
        readonly List<ObjectId> ids = new List<ObjectId>();
        /// <summary>
        /// The description and selectability are ignored here, and SetAnonymous does nothing; the
        /// anonymous name comes only from the "*" key given to SetAt.
        /// </summary>
        public Group(string description, bool selectable) { }
        public string Name { get; internal set; }
        public void SetAnonymous() { }
        public void Append(ObjectId id)
        {
            ids.Add(id);
            id.Obj.reactors.Add(ObjectId);
        }
        public ObjectId[] GetAllEntityIds() => ids.Where(i => !i.IsErased).ToArray();
    }
}
