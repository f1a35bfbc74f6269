/*
 * Draws and inserts bumper symbols in the active drawing. The LineBumper command either converts
 * an existing polyline or draws a new two-colored line from a picked point. It then places a
 * filled yellow square on every vertex and moves all the created entities onto the bumper layer as
 * one group. Draw resets the static objects collection and InsertPoles adds to it, so InsertPoles
 * has to run after Draw. The PoleBumper command imports a Pole block from the data folder and lets
 * the user drag a scaled reference into place. Both commands first construct an InsertBumper_cmd,
 * whose constructor runs the license check.
 */
using System.Collections.Generic;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using CalriTor;
using ZWBHP;
using Library;
using ZWBHP_Vertical.Lines;
using ZWBHP_Vertical;

namespace ZWBHP_Symbols.Bumpers
{
    class DrawLineBumper
    {
        /// <summary>
        /// Collects the ids of every entity created in one run so they can be put on the layer and
        /// grouped together. Draw resets it at the start of each run.
        /// </summary>
        private static ObjectIdCollection objects;
        internal static void Draw(ITextProvider texts)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            if (doc == null)
                return;
            Editor ed = doc.Editor;
            objects = new ObjectIdCollection();
            List<Point3d> points = new List<Point3d>();
            // Choosing the Select keyword converts an existing polyline and picking a point starts
            // a new line. Any other prompt status leaves points empty, so nothing is inserted.
            PromptPointOptions ppo = new PromptPointOptions("\n" + texts.get("IDS_Bumpers_FirstPointOr"));
            ppo.Keywords.Add(texts.get("IDS_Select"));
            PromptPointResult ppr = ed.GetPoint(ppo);
            if (ppr.Status == PromptStatus.Keyword)
            {
                (Polyline poly, Polyline yellow) data = TwoColoredLine.ChangeExistingPolyline(246, 237, 14, 0, 0, 0, ZWBHP_Settings.LineWidth, ZWBHP_Settings.ScaleFactor, texts);
                if (data.poly == null || data.yellow == null)
                    return;
                objects.Add(data.poly.Id);
                objects.Add(data.yellow.Id);
                using (Transaction trans = doc.Database.TransactionManager.StartTransaction())
                {
                    // Vertices are read here from the yellow polyline with their full 3D
                    // coordinates, and its linetype scale is set to the drawing scale factor. If
                    // the polyline cannot be opened as a Polyline, the method returns before
                    // Commit and no poles are placed.
                    Polyline yellow = trans.GetObject(data.yellow.Id, OpenMode.ForWrite) as Polyline;
                    if (yellow == null)
                        return;
                    yellow.LinetypeScale = ZWBHP_Settings.ScaleFactor;
                    for (int i = 0; i < yellow.NumberOfVertices; i++)
                    {
                        points.Add(yellow.GetPoint3dAt(i));
                    }
                    trans.Commit();
                }
            }
            else if (ppr.Status == PromptStatus.OK)
            {
                (Polyline poly, Polyline yellow) pair = TwoColoredLine.Draw(246, 237, 14, 0, 0, 0, ppr.Value, ZWBHP_Settings.LineWidth, texts.get("IDS_Layers_Bumpers"), texts);
                if (pair.poly == null || pair.yellow == null)
                    return;
                objects.Add(pair.poly.Id);
                objects.Add(pair.yellow.Id);
                // For a new line the vertices come from the main polyline as 2D points, so every
                // pole is placed at Z = 0.
                for (int i = 0; i < pair.poly.NumberOfVertices; i++)
                {
                    Point2d p = pair.poly.GetPoint2dAt(i);
                    points.Add(new Point3d(p.X, p.Y, 0));
                }
            }
            if (points.Count == 0)
                return;
            InsertPoles(points, texts);
        }
        /// <summary>
        /// Each point gets its own transaction holding a closed square polyline and a solid hatch
        /// bounded by it. After the loop, every collected id, including the line entities from
        /// Draw, is moved to the bumper layer and joined into one group.
        /// </summary>
        private static void InsertPoles(List<Point3d> points, ITextProvider texts)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            if (doc == null)
                return;
            foreach (Point3d point in points)
            {
                using (Transaction trans = doc.Database.TransactionManager.StartTransaction())
                {
                    Polyline rec = new Polyline();
                    double xCoord = point.X;
                    double yCoord = point.Y;
                    // Squares are 20 drawing units wide at scale 1. For example, with ScaleFactor
                    // 2.5, halfSize is 25, so a pole at (100, 50) spans from (75, 25) to (125,
                    // 75).
                    double halfSize = 10 * ZWBHP_Settings.ScaleFactor;
                    rec.AddVertexAt(0, new Point2d(xCoord - halfSize, yCoord - halfSize), 0, ZWBHP_Settings.LineWidth, ZWBHP_Settings.LineWidth);
                    rec.AddVertexAt(1, new Point2d(xCoord + halfSize, yCoord - halfSize), 0, ZWBHP_Settings.LineWidth, ZWBHP_Settings.LineWidth);
                    rec.AddVertexAt(2, new Point2d(xCoord + halfSize, yCoord + halfSize), 0, ZWBHP_Settings.LineWidth, ZWBHP_Settings.LineWidth);
                    rec.AddVertexAt(3, new Point2d(xCoord - halfSize, yCoord + halfSize), 0, ZWBHP_Settings.LineWidth, ZWBHP_Settings.LineWidth);
                    // The fifth vertex repeats the first one, and Closed is also set, so the
                    // outline ends where it started.
                    rec.AddVertexAt(4, new Point2d(xCoord - halfSize, yCoord - halfSize), 0, ZWBHP_Settings.LineWidth, ZWBHP_Settings.LineWidth);
                    rec.Color = Color.FromRgb(246, 237, 14);
                    rec.Closed = true;
                    Hatch hatch = new Hatch();
                    hatch.SetHatchPattern(HatchPatternType.PreDefined, "SOLID");
                    hatch.Associative = true;
                    hatch.Color = Color.FromRgb(246, 237, 14);
                    hatch.PatternScale = ZWBHP_Settings.ScaleFactor;
                    hatch.EvaluateHatch(true);
                    // Both entities are added to the database before AppendLoop, because the
                    // boundary loop refers to the square by its ObjectId, which exists only once
                    // the square has been added. The hatch is evaluated again after the loop is
                    // attached.
                    ZWDrawer.Add(hatch, trans);
                    ZWDrawer.Add(rec, trans);
                    hatch.AppendLoop(HatchLoopTypes.Outermost, new ObjectIdCollection(new ObjectId[] { rec.ObjectId }));
                    hatch.EvaluateHatch(true);
                    objects.Add(hatch.Id);
                    objects.Add(rec.Id);
                    trans.Commit();
                }
            }
            Tools.PutEntitiesOnLayer(texts.get("IDS_Layers_Bumpers"), objects);
            Tools.JoinAsGroup(objects);
        }
    }


    class InsertBumper_cmd : ZWBHP_cmd
    {
        /// <summary>
        /// Set only when the license check in the constructor succeeds. Both commands return
        /// immediately while it is false.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Both PoleBumper and LineBumper report this same name from cmdname.
        /// </summary>
        private string _cmdName = "LineBumper";
        public InsertBumper_cmd() : base(new Texts())
        {
            ErrorStatus initResult = Init();
            if (initResult != ErrorStatus.OK)
            {
                LicErr();            
            }
            else
                _initialized = true;
        }
        public override string cmdname()
        {
            return _cmdName;
        }
        /// <summary>
        /// Imports the block definitions from the DWG at BlockPath. If a block named name then
        /// exists, the user places a reference to it with a jig, and it is added in the same
        /// transaction as the import.
        /// </summary>
        public void InsertBlock(string BlockPath, string name, ITextProvider texts)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            if (doc == null)
                return;
            BlockImporter importer;
            ObjectId newIds = new ObjectId();
            using (Transaction trans = doc.Database.TransactionManager.StartTransaction())
            {
                importer = new BlockImporter();
                importer.Import(BlockPath, doc.Database, trans, ref newIds);
                // If no id comes back from the import, or no block has the expected name, the
                // method returns before Commit, so nothing from this run is committed.
                if (newIds == ObjectId.Null)
                {
                    return;
                }
                BlockTable bt =
                    (BlockTable)trans.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                if (!bt.Has(name))
                {
                    return;
                }

                // The reference starts at the origin with a uniform scale of
                // ZWBHP_Settings.ScaleFactor, and the jig then moves it to the picked position.
                BlockReference br = new BlockReference(new Point3d(0,0,0), bt[name]);
                br.ScaleFactors = new Scale3d(ZWBHP_Settings.ScaleFactor);
                JigMover move = new JigMover(br);
                move.Message = texts.get("IDS_Bumpers_PickPosition");
                // A cancelled jig leaves the reference outside the database, so it is disposed
                // here instead of being committed.
                if (!move.Evaluate())
                {
                    br.Dispose();
                    return;
                }
                ZWDrawer.Add(br, trans);
                trans.Commit();                
            }
        }
        /// <summary>
        /// Block folder under the data path. PoleBumper looks for Pole.dwg here and expects it to
        /// define a block named Pole.
        /// </summary>
        private static string path = ZWBHP_App.DataPath + "\\Blocks\\";

        [CommandMethod("PoleBumper")]
        public static void PoleBumper()
        {
            // Constructing the command runs the license check and also sets the shared
            // ZWBHP_cmd.texts that is passed below.
            InsertBumper_cmd command = new InsertBumper_cmd();
            if (!command._initialized)
                return;
            command.InsertBlock(path + "Pole.dwg", "Pole", ZWBHP_cmd.texts);
        }

        [CommandMethod("LineBumper")]
        public static void LineBumper()
        {
            InsertBumper_cmd command = new InsertBumper_cmd();
            if (!command._initialized)
                return;
            DrawLineBumper.Draw(ZWBHP_cmd.texts);            
        }
    }
}
