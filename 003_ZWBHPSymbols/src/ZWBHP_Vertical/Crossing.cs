/*
 * Draws a crossing area. The user picks a start point and a width point, which become a two-vertex
 * closed polyline with an associative hatch, then drags out the length in a jig that extends that
 * edge into the full boundary. While the jig runs, the UCS is rotated so its X axis follows the
 * width, and the saved UCS is restored whether the jig finishes or is cancelled. Hatch and
 * boundary are then grouped on one layer; if the user chooses to delete the boundary, the hatch is
 * first replaced by a non-associative copy. State passes between steps through the static
 * originalUCS and hatchId fields, so DrawCrossingWidth must run before hatchId is read.
 */
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Colors;
using CalriTor;

namespace ZWBHP_Vertical
{
    namespace Crossing
    {


        class Crossing_cmd : ZWBHP.ZWBHP_cmd
        {

            /// <summary>
            /// Passed to JigAreaPreview and restored after the jig.
            /// </summary>
            internal static Matrix3d originalUCS;
            /// <summary>
            /// Set by DrawCrossingWidth and read by Run to group, erase or replace the hatch.
            /// </summary>
            internal static ObjectId hatchId;
            const string _cmdname = "Crossing";

            public override string cmdname()
            {
                return _cmdname;
            }
            public Crossing_cmd():base(new ZWBHP.Texts())
            {

            }

            [CommandMethod("Crossing")]
            public static void Crossing()
            {
                Crossing_cmd cmd = new Crossing_cmd();
                cmd.Run();
            }
            void Run()
            {
                if (Init() != ErrorStatus.OK)
                {
                    LicErr();
                    return;
                }

                Document doc = Application.DocumentManager.MdiActiveDocument;
                Editor ed = doc.Editor;

                Polyline pline = new Polyline();

                // Saved before the first transaction because the width step replaces the current
                // UCS; both a finished and a cancelled jig put this one back.
                originalUCS = ed.CurrentUserCoordinateSystem;
                Matrix3d newUCS;

                // A failed start or width prompt returns before anything is added and before the
                // UCS changes; the transaction is disposed without a commit.
                using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                {
                    PromptPointResult s = ed.GetPoint("\n" + texts.get("IDS_Crossing_StartPoint"));
                    if (s.Status != PromptStatus.OK)
                        return;
                    PromptPointResult l = ed.GetPoint("\n" + texts.get("IDS_Crossing_Width"));
                    if (l.Status != PromptStatus.OK)
                        return;
                    // The UCS is switched before the jig so the width edge lies along the new X
                    // axis.
                    newUCS = NewUCS(s.Value, l.Value);
                    ed.CurrentUserCoordinateSystem = newUCS;



                    pline = DrawCrossingWidth(s.Value, l.Value, tr);
                    tr.Commit();
                }



                using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                {
                    // The polyline was committed in the previous transaction, so it is reopened by
                    // Id for the jig to modify.
                    pline = tr.GetObject(pline.Id, OpenMode.ForWrite) as Polyline;
                    JigAreaPreview jig = new JigAreaPreview(pline, originalUCS, tr);
                    jig.Message = "\n" + texts.get("IDS_Crossing_Length");
                    // True from Evaluate means the length was accepted; both branches restore the
                    // saved UCS before committing.
                    if (jig.Evaluate())
                    {
                        ed.CurrentUserCoordinateSystem = originalUCS;
                        var idsCol = new ObjectIdCollection();
                        idsCol.Add(hatchId);
                        idsCol.Add(pline.Id);
                        // The layer name comes from the shared text provider; hatch and boundary
                        // join a single group.
                        Tools.PutEntitiesOnLayer(ZWBHP.ZWBHP_cmd.texts.get("IDS_Layers_Horizontal"), idsCol);
                        Tools.JoinAsGroup(idsCol);
                        tr.Commit();
                    }
                    else
                    {
                        // A cancelled jig takes back the width edge and its hatch.
                        ed.CurrentUserCoordinateSystem = originalUCS;
                        pline.Erase();
                        tr.GetObject(hatchId, OpenMode.ForWrite).Erase();
                        tr.Commit();
                        return;
                    }
                }



                PromptKeywordOptions opts = new PromptKeywordOptions("\n" + texts.get("IDS_Crossing_DelBoundary"));
                opts.Keywords.Add(texts.get("IDS_Yes"));
                opts.Keywords.Add(texts.get("IDS_No"));

                // AllowNone lets Enter skip the question; only an explicit Yes keyword deletes the
                // boundary.
                opts.AllowNone = true;

                PromptResult res = doc.Editor.GetKeywords(opts);

                if ((res.Status == PromptStatus.OK) && (res.StringResult == texts.get("IDS_Yes")))
                {
                    using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                    {
                        Hatch hatch = tr.GetObject(hatchId, OpenMode.ForWrite) as Hatch;
                        // The copy is made non-associative and gets its own loop from the boundary
                        // before the boundary is erased, so the fill does not depend on the
                        // polyline once it is removed. It takes the original's place in its group.
                        Hatch newHatch = hatch.Clone() as Hatch;

                        newHatch.Associative = false;
                        ZWDrawer.Add(newHatch, tr, null);
                        newHatch.AppendLoop(HatchLoopTypes.Outermost, new ObjectIdCollection() { pline.ObjectId });
                        newHatch.EvaluateHatch(true);
                        // Groups are found among the hatch's persistent reactors; reactors that
                        // are not groups give null and are skipped.
                        foreach (ObjectId groupId in hatch.GetPersistentReactorIds())
                            (tr.GetObject(groupId, OpenMode.ForWrite) as Group)?.Append(newHatch.ObjectId);
                        hatch.Erase();

                        tr.Commit();
                    }

                    // The boundary is erased in its own transaction, after the replacement hatch
                    // has been committed.
                    using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                    {
                        pline = tr.GetObject(pline.Id, OpenMode.ForWrite) as Polyline;
                        pline.Erase();
                        tr.Commit();

                    }

                }

            }


            /// <summary>
            /// Returns the matrix used as the editor's UCS: origin A, X axis toward B, Y as world Z
            /// crossed with X (X turned 90° counter-clockwise in plan), and Z as X crossed with Y,
            /// which is world Z again. For A = (0,0,0) and B = (0,5,0): X = (0,1,0), Y = (-1,0,0),
            /// Z = (0,0,1).
            /// </summary>
            static Matrix3d NewUCS(Point3d A, Point3d B)
            {
                //Szerokosc skrzyzowania X
                Vector3d vecU = B - A;
                Vector3d nU = vecU.GetNormal();

                //wektor prostopadly do nU i Z0
                Vector3d nV = Vector3d.ZAxis.CrossProduct(nU).GetNormal();
                //Macierz przeliczania z / do nowego UCS
                Matrix3d Matrix = Matrix3d.AlignCoordinateSystem(
                    Point3d.Origin,
                    Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis,
                    A, nU, nV, nU.CrossProduct(nV)
                    );


                return Matrix;
            }

            internal static Polyline DrawCrossingWidth(Point3d X3d,Point3d Y3d, Transaction tr)
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Editor ed = doc.Editor;
                Database db = doc.Database;

                // Z is dropped, so both points become 2D polyline vertices.
                Point2d X = new Point2d(X3d.X, X3d.Y);
                Point2d Y = new Point2d(Y3d.X, Y3d.Y);



                BlockTable bt;
                bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                BlockTableRecord btr;
                btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                Polyline pl = new Polyline();
                // Both vertices carry ZWBHP_Settings.LineWidth as their start and end width.
                pl.AddVertexAt(0, X, 0, (double)ZWBHP.ZWBHP_Settings.LineWidth, (double)ZWBHP.ZWBHP_Settings.LineWidth);
                pl.AddVertexAt(1, Y, 0, (double)ZWBHP.ZWBHP_Settings.LineWidth, (double)ZWBHP.ZWBHP_Settings.LineWidth);

                // Closed with two vertices, the polyline is a single edge traced both ways: the
                // first side of the boundary that the jig extends.
                pl.Closed = true;

                Hatch HatchRS = new Hatch();

                HatchRS.SetHatchPattern(HatchPatternType.PreDefined, "SOLID");
                HatchRS.Associative = true;
                HatchRS.Color = Color.FromRgb(246, 237, 14);
                HatchRS.PatternScale = (double)ZWBHP.ZWBHP_Settings.ScaleFactor;

                // The hatch is evaluated with the predefined SOLID pattern and only then switched
                // to the custom CrossingHatch pattern, all before it is added to the drawing.
                HatchRS.EvaluateHatch(true);
                HatchRS.SetHatchPattern(HatchPatternType.CustomDefined, "CrossingHatch");
                ZWDrawer.Add(HatchRS, tr, null);
                ZWDrawer.Add(pl, tr, null);

                // The polyline was added just before, so its ObjectId exists for the outermost
                // loop.
                if (HatchRS != null)
                    HatchRS.AppendLoop(HatchLoopTypes.Outermost, new ObjectIdCollection() { pl.ObjectId });


                pl.Color = Color.FromRgb(246, 237, 14);
                // Run reaches this hatch later through hatchId; only the polyline is returned.
                hatchId = HatchRS.Id;
                return pl;

            }
        }

        class DrawCrossing
        {
            /// <summary>
            /// Extends the two-vertex width edge into a parallelogram: the length point Len becomes
            /// vertex 2, Len minus the width vector J becomes vertex 3, and the start point is
            /// repeated as vertex 4. For X = (0,0), Y = (10,0) and Len = (12,20): J = (10,0) and L
            /// = (2,20), giving (0,0), (10,0), (12,20), (2,20), (0,0). The Z of Len3d is dropped,
            /// and the returned collection holds only the boundary's Id.
            /// </summary>
            internal static ObjectIdCollection Draw(Polyline Boundary, Point3d Len3d)
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Point2d X = Boundary.StartPoint.As2D();
                Point2d Y = Boundary.GetPoint3dAt(1).As2D();
                Point2d Len = new Point2d(Len3d.X, Len3d.Y);

                Boundary.AddVertexAt(2, Len, 0, (double)ZWBHP.ZWBHP_Settings.LineWidth, (double)ZWBHP.ZWBHP_Settings.LineWidth);

                Vector2d J = Y - X;
                Point2d L = Len - J;

                Boundary.AddVertexAt(3, L, 0, (double)ZWBHP.ZWBHP_Settings.LineWidth, (double)ZWBHP.ZWBHP_Settings.LineWidth);
                Boundary.AddVertexAt(4, X, 0, (double)ZWBHP.ZWBHP_Settings.LineWidth, (double)ZWBHP.ZWBHP_Settings.LineWidth);

                Boundary.Closed = true;


                ObjectIdCollection Ids = new ObjectIdCollection() { Boundary.Id };
                return Ids;


            }
        }
    }
}
