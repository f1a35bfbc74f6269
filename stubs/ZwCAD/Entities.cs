// Stand-in for the ZWCAD API: the entities the plug-in draws; each keeps what is set on it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.Geometry;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    public enum HatchPatternType { UserDefined, PreDefined, CustomDefined }
    [Flags] public enum HatchLoopTypes { Default = 0, Outermost = 16 }
    public enum AttachmentPoint { TopLeft = 1, BottomLeft = 7 }
    public enum TextAlignmentType { LeftAlignment, CenterAlignment, RightAlignment }
    public enum TextAttachmentType { AttachmentMiddleOfTop = 9 }

    /// <summary>Formats numbers and points for the host's drawing listing.</summary>
    static class Fmt
    {
        internal static string N(double d) => d.ToString("0.####", CultureInfo.InvariantCulture);
        internal static string P(Point3d p) => N(p.X) + "," + N(p.Y) + (p.Z != 0 ? "," + N(p.Z) : "");
        internal static string P(Point2d p) => N(p.X) + "," + N(p.Y);
    }

    public abstract class Entity : DBObject
    {
        public Color Color { get; set; } = Color.ByLayer;
        public string Layer { get; set; } = "0";
        public ObjectId LayerId
        {
            get => Database == null ? ObjectId.Null : ((LayerTable)Database.LayerTableId.Obj)[Layer];
            set => Layer = ((LayerTableRecord)value.Obj).Name;
        }
        public string Linetype { get; set; } = "ByLayer";
        public double LinetypeScale { get; set; } = 1;
        /// <summary>
        /// This does nothing here, so new entities keep layer 0, a ByLayer color and linetype and a
        /// scale of 1 instead of the drawing's current settings.
        /// </summary>
        public void SetDatabaseDefaults() { }
        /// <summary>
        /// Entities without their own override here, Hatch among them, are left unchanged by any
        /// transform.
        /// </summary>
        public virtual void TransformBy(Matrix3d transform) { }
        /// <summary>The geometry part of the host's listing line.</summary>
        internal virtual string Describe() => "";
        internal string Line => $"{Handle} {GetType().Name} layer={Layer} color={Color}"
            + (Linetype != "ByLayer" || LinetypeScale != 1 ? $" linetype={Linetype}*{Fmt.N(LinetypeScale)}" : "") + Describe();
    }

    public abstract class Curve : Entity { }

    public class Polyline : Curve
    {
        struct Vertex { public Point2d P; public double Bulge, StartWidth, EndWidth; }
        List<Vertex> v = new List<Vertex>();
        public bool Closed { get; set; }
        public int NumberOfVertices => v.Count;
        public void AddVertexAt(int index, Point2d pt, double bulge, double startWidth, double endWidth) =>
            v.Insert(index, new Vertex { P = pt, Bulge = bulge, StartWidth = startWidth, EndWidth = endWidth });
        public void RemoveVertexAt(int index) => v.RemoveAt(index);
        public Point2d GetPoint2dAt(int index) => v[index].P;
        public Point3d GetPoint3dAt(int index) => new Point3d(v[index].P.X, v[index].P.Y, 0);
        public double GetBulgeAt(int index) => v[index].Bulge;
        public double GetStartWidthAt(int index) => v[index].StartWidth;
        public double GetEndWidthAt(int index) => v[index].EndWidth;
        public double ConstantWidth
        {
            get => v.Count > 0 ? v[0].StartWidth : 0;
            set => v = v.Select(x => { x.StartWidth = x.EndWidth = value; return x; }).ToList();
        }
        public Point3d StartPoint => GetPoint3dAt(0);
        /// <summary>The enclosed area (straight segments).</summary>
        public double Area => Math.Abs(Enumerable.Range(0, v.Count).Sum(i => v[i].P.X * v[(i + 1) % v.Count].P.Y - v[(i + 1) % v.Count].P.X * v[i].P.Y)) / 2;
        int Segments => Closed ? v.Count : v.Count - 1;
        Vector2d Along(int s) => v[(s + 1) % v.Count].P - v[s].P;

        /// <summary>The derivative by the vertex parameter on the (straight) segment holding the point: the segment's vector.</summary>
        public Vector3d GetFirstDerivative(Point3d point)
        {
            var p = new Point2d(point.X, point.Y);
            int best = 0;
            double bestDist = double.MaxValue;
            for (int s = 0; s < Segments; s++)
            {
                Vector2d d = Along(s), w = p - v[s].P;
                double t = Math.Max(0, Math.Min(1, (w.X * d.X + w.Y * d.Y) / (d.X * d.X + d.Y * d.Y)));
                double dist = (w - d * t).Length;
                if (dist <= bestDist + 1e-9) { best = s; bestDist = dist; }
            }
            Vector2d r = Segments > 0 ? Along(best) : new Vector2d(0, 0);
            return new Vector3d(r.X, r.Y, 0);
        }

        /// <summary>The polyline offset by the distance, positive to the left of the drawing direction, with mitred corners (straight segments).</summary>
        public DBObjectCollection GetOffsetCurves(double offsetDist)
        {
            Vector2d Left(int s) { Vector2d u = Along(s).GetNormal(); return new Vector2d(-u.Y, u.X); }
            // Here bulges and widths are copied unchanged, the vertices move as if every segment
            // were straight, and exactly one curve is returned.
            var c = (Polyline)Clone();
            for (int i = 0; i < v.Count; i++)
            {
                bool hasPrev = Closed || i > 0, hasNext = Closed || i < v.Count - 1;
                Vector2d n1 = Left(hasPrev ? (i + Segments - 1) % Segments : i), n2 = hasNext ? Left(i) : n1;
                Vertex x = v[i];
                x.P = x.P + (n1 + n2) * (offsetDist / (1 + n1.X * n2.X + n1.Y * n2.Y));
                c.v[i] = x;
            }
            return new DBObjectCollection { c };
        }

        /// <summary>
        /// Only vertex positions move here: widths are not scaled, and bulges keep their sign even
        /// under a mirror.
        /// </summary>
        public override void TransformBy(Matrix3d m)
        {
            for (int i = 0; i < v.Count; i++)
            {
                Vertex x = v[i];
                Point3d p = GetPoint3dAt(i).TransformBy(m);
                x.P = new Point2d(p.X, p.Y);
                v[i] = x;
            }
        }
        protected override void CopyParts() => v = new List<Vertex>(v);
        internal override string Describe() => (Closed ? " closed" : "") + string.Concat(v.Select(x => " " + Fmt.P(x.P)
            + (x.Bulge != 0 ? " b" + Fmt.N(x.Bulge) : "") + (x.StartWidth != 0 || x.EndWidth != 0 ? $" w{Fmt.N(x.StartWidth)}/{Fmt.N(x.EndWidth)}" : "")));
    }

    public class Circle : Curve
    {
        public Point3d Center { get; set; }
        public double Radius { get; set; }
        public override void TransformBy(Matrix3d m)
        {
            Radius *= Vector3d.XAxis.TransformBy(m).Length;
            Center = Center.TransformBy(m);
        }
        internal override string Describe() => $" center={Fmt.P(Center)} radius={Fmt.N(Radius)}";
    }

    public class DBText : Entity
    {
        public string TextString { get; set; } = "";
        public double Height { get; set; }
        public Point3d Position { get; set; }
        public double Rotation { get; set; }
        public AttachmentPoint Justify { get; set; } = AttachmentPoint.BottomLeft;
        public override void TransformBy(Matrix3d m)
        {
            Vector3d x = Vector3d.XAxis.RotateBy(Rotation, Vector3d.ZAxis).TransformBy(m);
            Position = Position.TransformBy(m);
            Rotation = Math.Atan2(x.Y, x.X);
            Height *= x.Length;
        }
        internal override string Describe() => $" at={Fmt.P(Position)} text=\"{TextString}\"";
    }

    public class AttributeDefinition : DBText
    {
        public string Tag { get; set; }
        public bool Invisible { get; set; }
    }

    public class AttributeReference : DBText
    {
        public string Tag { get; set; }
        public bool Invisible { get; set; }
        public void SetAttributeFromBlock(AttributeDefinition definition, Matrix3d blockTransform)
        {
            // Only the tag, text, height, justification, visibility, position and rotation are
            // copied here; the layer, color and linetype keep the reference's own values.
            Tag = definition.Tag; TextString = definition.TextString; Height = definition.Height;
            Justify = definition.Justify; Invisible = definition.Invisible;
            Position = definition.Position; Rotation = definition.Rotation;
            TransformBy(blockTransform);
        }
    }

    public class AttributeCollection : IEnumerable<ObjectId>
    {
        readonly BlockReference owner;
        internal readonly List<AttributeReference> items = new List<AttributeReference>();
        internal AttributeCollection(BlockReference blockReference) { owner = blockReference; }
        public ObjectId AppendAttribute(AttributeReference attribute)
        {
            items.Add(attribute);
            return owner.Database.Add(attribute);
        }
        public int Count => items.Count(a => !a.IsErased);
        public IEnumerator<ObjectId> GetEnumerator() => items.Where(a => !a.IsErased).Select(a => a.ObjectId).ToList().GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class BlockReference : Entity
    {
        public BlockReference(Point3d position, ObjectId blockTableRecord)
        {
            Position = position;
            BlockTableRecord = blockTableRecord;
            AttributeCollection = new AttributeCollection(this);
        }
        protected BlockReference() : this(Point3d.Origin, ObjectId.Null) { }
        public Point3d Position { get; set; }
        public double Rotation { get; set; }
        public Scale3d ScaleFactors { get; set; } = new Scale3d(1);
        public ObjectId BlockTableRecord { get; set; }
        public virtual string Name => (BlockTableRecord.Obj as BlockTableRecord)?.Name ?? "";
        public AttributeCollection AttributeCollection { get; private set; }
        public Matrix3d BlockTransform => Matrix3d.Columns(
            new Vector3d(Math.Cos(Rotation), Math.Sin(Rotation), 0) * ScaleFactors.X,
            new Vector3d(-Math.Sin(Rotation), Math.Cos(Rotation), 0) * ScaleFactors.Y,
            Vector3d.ZAxis * ScaleFactors.Z, Position);
        public override void TransformBy(Matrix3d m)
        {
            Vector3d x = Vector3d.XAxis.RotateBy(Rotation, Vector3d.ZAxis).TransformBy(m);
            Position = Position.TransformBy(m);
            Rotation = Math.Atan2(x.Y, x.X);
            ScaleFactors = new Scale3d(ScaleFactors.X * x.Length, ScaleFactors.Y * x.Length, ScaleFactors.Z * x.Length);
            foreach (AttributeReference a in AttributeCollection.items) a.TransformBy(m);
        }
        protected override void CopyParts() => AttributeCollection = new AttributeCollection(this);
        internal override string Describe() => $" block={Name} at={Fmt.P(Position)} rotation={Fmt.N(Rotation * 180 / Math.PI)} scale={Fmt.N(ScaleFactors.X)}"
            + string.Concat(AttributeCollection.items.Where(a => !a.IsErased).Select(a => $" {a.Tag}=\"{a.TextString}\""));
    }

    public class Cell
    {
        public string TextString { get; set; } = "";
        public object Value { get => TextString; set => TextString = Convert.ToString(value); }
        public ObjectId BlockTableRecordId { get; set; }
    }

    /// <summary>A table; like the real one it is a block reference to an anonymous "*T" block.</summary>
    public class Table : BlockReference
    {
        public ObjectId TableStyle { get; set; }
        public Cell[,] Cells { get; private set; } = new Cell[0, 0];
        public int NumRows => Cells.GetLength(0);
        public int NumColumns => Cells.GetLength(1);
        public double RowHeight { get; private set; }
        public double ColumnWidth { get; private set; }
        public override string Name => "*T" + Handle;
        public void SetSize(int rows, int columns)
        {
            Cells = new Cell[rows, columns];
            for (int r = 0; r < rows; r++) for (int c = 0; c < columns; c++) Cells[r, c] = new Cell();
        }
        public void SetRowHeight(double height) => RowHeight = height;
        public void SetColumnWidth(double width) => ColumnWidth = width;
        /// <summary>
        /// The autoFit argument is ignored here.
        /// </summary>
        public void SetBlockTableRecordId(int row, int column, ObjectId blockId, bool autoFit) => Cells[row, column].BlockTableRecordId = blockId;
        protected override void CopyParts() => Cells = (Cell[,])Cells.Clone();
        internal override string Describe() => $" at={Fmt.P(Position)} size={NumRows}x{NumColumns} cells="
            + string.Join("|", Cells.Cast<Cell>().Select(c => c.BlockTableRecordId.IsNull ? c.TextString : "[" + ((BlockTableRecord)c.BlockTableRecordId.Obj).Name + "]"));
    }

    public class MText : Entity
    {
        public string Contents { get; set; } = "";
        public Point3d Location { get; set; }
        /// <summary>
        /// Only the location moves here; the text is neither rotated nor scaled.
        /// </summary>
        public override void TransformBy(Matrix3d m) => Location = Location.TransformBy(m);
        internal override string Describe() => $" at={Fmt.P(Location)} text=\"{Contents}\"";
    }

    public class MLeader : Entity
    {
        List<List<Point3d>> lines = new List<List<Point3d>>();
        /// <summary>Adds a leader line whose first vertex is the point; returns its index.</summary>
        public int AddLeaderLine(Point3d point)
        {
            lines.Add(new List<Point3d> { point });
            return lines.Count - 1;
        }
        public void AddFirstVertex(int leaderLineIndex, Point3d point) => lines[leaderLineIndex].Insert(0, point);
        public void AddLastVertex(int leaderLineIndex, Point3d point) => lines[leaderLineIndex].Add(point);
        public void RemoveFirstVertex(int leaderLineIndex) { if (lines[leaderLineIndex].Count > 0) lines[leaderLineIndex].RemoveAt(0); }
        public Point3d GetLastVertex(int leaderLineIndex) => lines[leaderLineIndex].Last();
        public Point3d GetVertex(int leaderLineIndex, int index) => lines[leaderLineIndex][index];
        public int VerticesCount(int leaderLineIndex) => lines[leaderLineIndex].Count;
        /// <summary>
        /// The arrow symbol is ignored here.
        /// </summary>
        public void SetArrowSymbolId(int leaderLineIndex, ObjectId arrowSymbolId) { }
        public bool EnableDogleg { get; set; } = true;
        public double ArrowSize { get; set; } = 4;
        public double Scale { get; set; } = 1;
        public MText MLeaderText { get; set; }
        public TextAlignmentType TextAlignmentType { get; set; }
        public TextAttachmentType TextAttachmentType { get; set; }
        /// <summary>
        /// Only leader vertices move here; MLeaderText, ArrowSize and Scale are left unchanged.
        /// </summary>
        public override void TransformBy(Matrix3d m) => lines = lines.Select(l => l.Select(p => p.TransformBy(m)).ToList()).ToList();
        protected override void CopyParts() => lines = lines.Select(l => new List<Point3d>(l)).ToList();
        internal override string Describe() => string.Concat(lines.Select(l => " leader" + string.Concat(l.Select(p => " " + Fmt.P(p)))))
            + (MLeaderText != null ? $" text=\"{MLeaderText.Contents}\"" : "");
    }

    public class Hatch : Entity
    {
        /// <summary>The boundary objects of each loop; the listing shows the boundaries' current vertices.</summary>
        List<ObjectId[]> loops = new List<ObjectId[]>();
        public HatchPatternType PatternType { get; private set; }
        public string PatternName { get; private set; } = "";
        /// <summary>
        /// Setting this adds no reactors to the boundaries here; it only decides whether
        /// GetAssociatedObjectIds returns the loop ids.
        /// </summary>
        public bool Associative { get; set; }
        public double PatternScale { get; set; } = 1;
        public Color BackgroundColor { get; set; }
        /// <summary>
        /// The name is stored as given here, and no pattern definition is looked up.
        /// </summary>
        public void SetHatchPattern(HatchPatternType patternType, string patternName) { PatternType = patternType; PatternName = patternName; }
        /// <summary>The filled area, worked out from the loops' boundaries when the hatch is evaluated.</summary>
        public double Area { get; private set; }
        /// <summary>
        /// Here every boundary adds its area, inner loops too, so islands are not subtracted. Arc
        /// segments count as straight, a boundary that is neither a polyline nor a circle adds
        /// nothing, and Area stays unset until this runs.
        /// </summary>
        public void EvaluateHatch(bool underEstimateNumLines) =>
            Area = loops.SelectMany(l => l).Select(i => i.Obj).Sum(o => o is Polyline p ? p.Area : o is Circle c ? Math.PI * c.Radius * c.Radius : 0);
        /// <summary>
        /// The loop type is ignored here, and the ids are stored as given with no check that they
        /// form a closed boundary.
        /// </summary>
        public void AppendLoop(HatchLoopTypes loopType, ObjectIdCollection dbObjIds) => loops.Add(dbObjIds.ToArray());
        public int NumberOfLoops => loops.Count;
        public ObjectIdCollection GetAssociatedObjectIds() => new ObjectIdCollection(Associative ? loops.SelectMany(l => l).ToArray() : new ObjectId[0]);
        protected override void CopyParts() => loops = new List<ObjectId[]>(loops);
        internal override string Describe() => $" pattern={PatternType}:{PatternName} scale={Fmt.N(PatternScale)} background={BackgroundColor?.ToString() ?? "none"}"
            + (Associative ? " associative" : "") + string.Concat(loops.Select(l => $" loop[{string.Join(" ", l.Select(i => i.Handle))}]"
                + string.Concat(l.Select(i => i.Obj).OfType<Polyline>().SelectMany(p => Enumerable.Range(0, p.NumberOfVertices).Select(i => " " + Fmt.P(p.GetPoint2dAt(i)))))));
    }
}
