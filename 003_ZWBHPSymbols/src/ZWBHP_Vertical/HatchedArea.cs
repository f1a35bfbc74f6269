/*
 * Creates a filled, patterned area in model space. The area goes either around a closed polyline
 * the user picks or, after the draw keyword, around a rectangle drawn from two picked corners.
 * Both paths build a new boundary polyline in the second colour and an associative hatch inside an
 * inner transaction, group them and put them on the IDS_Layers_Horizontal layer. The outline is
 * then appended as the hatch's outermost loop in the outer transaction. The hatch starts with the
 * predefined SOLID pattern, is evaluated, and is then switched to the custom pattern named by
 * kreskowanie. For a picked polyline, HatchExistingArea copies its vertices and deleteBoundary
 * asks whether the original should be erased.
 */
using System;
using Library;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.EditorInput;
using ZWBHP;
using Application = ZwSoft.ZwCAD.ApplicationServices.Core.Application;

namespace ZWBHP_Vertical
{
    public class HatchedArea
    {
        /// <summary>
        /// R1/G1/B1 is the hatch background colour, applied only when transparent is false.
        /// R2/G2/B2 colours both the boundary and the hatch. skalaKreskowania is the pattern scale
        /// and kreskowanie the custom pattern name.
        /// </summary>
        public static void drawHatchedArea(
            byte R1, byte G1, byte B1, byte R2, byte G2, byte B2,
            double skalaKreskowania, string kreskowanie, ITextProvider texts,
            bool transparent = false)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database db = doc.Database;

            ObjectIdCollection myCol = new ObjectIdCollection();

            double lineWidth = ZWBHP_Settings.LineWidth;

            PromptEntityOptions options =
                    new PromptEntityOptions("\n" + texts.get("IDS_Drawing_ClosedPolylineArea"));
            // The keyword lets the user answer the entity prompt without picking, which leads to
            // the rectangle branch below.
            options.Keywords.Add(texts.get("IDS_Draw"));

            PromptEntityResult res = ed.GetEntity(options);

            if (res.Status == PromptStatus.OK)
            {
                try
                {
                    using (Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        // The cast throws InvalidCastException when the picked entity is not a
                        // Polyline, and the catch below turns that into a message.
                        Polyline pl1 = (Polyline)tr.GetObject(res.ObjectId, OpenMode.ForRead);

                        // Only closed polylines are accepted; returning here disposes the
                        // transaction without committing.
                        if (pl1.Closed == false)
                        {
                            ed.WriteMessage("\n" + texts.get("IDS_Drawing_PolylineNotClosed"));
                            return;
                        }

                        // The picked polyline is not changed here: HatchExistingArea draws a copy
                        // and may erase the original.
                        HatchExistingArea(
                            pl1, R1, G1, B1, R2, G2, B2, lineWidth, skalaKreskowania, kreskowanie, transparent, texts);

                        tr.Commit();
                    }
                }
                catch (Exception ex)
                {
                    // A picked entity of another type gets this message; any other failure shows
                    // its own.
                    ed.WriteMessage("\n" + (ex is InvalidCastException ? texts.get("IDS_Drawing_NoPolylineSelected") : ex.Message));
                }
            }
            else if (res.Status == PromptStatus.Keyword)
            {
                // Rectangle path: the same corner prompts as the crossed area, then the same
                // outline-plus-hatch construction as HatchExistingArea.
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord btr =
                      (BlockTableRecord)tr.GetObject(
                        bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite
                      );

                    PromptPointResult ppr = ed.GetPoint("\n" + texts.get("IDS_Drawing_RectangleFirstPoint"));

                    // Cancelling either prompt returns and disposes the transaction with nothing
                    // added.
                    if (ppr.Status != PromptStatus.OK) return;

                    PromptPointResult pr = ed.GetCorner("\n" + texts.get("IDS_Drawing_RectangleOppositePoint"), ppr.Value);

                    if (pr.Status != PromptStatus.OK) return;

                    //////////////////////////////////////////////////////
                    Polyline pl;
                    Hatch acHatch;

                    // The inner transaction creates and commits the outline, hatch, group and
                    // layer change before the loop is attached in the outer one.
                    using (Transaction tr1 = db.TransactionManager.StartTransaction())
                    {
                        pl = new Polyline();

                        // The corners are in order: the first point, (second X, first Y), the
                        // second point, and (first X, second Y).
                        pl.AddVertexAt(0, new Point2d(ppr.Value.X, ppr.Value.Y), 0, lineWidth, lineWidth);
                        pl.AddVertexAt(1, new Point2d(pr.Value.X, ppr.Value.Y), 0, lineWidth, lineWidth);
                        pl.AddVertexAt(2, new Point2d(pr.Value.X, pr.Value.Y), 0, lineWidth, lineWidth);
                        pl.AddVertexAt(3, new Point2d(ppr.Value.X, pr.Value.Y), 0, lineWidth, lineWidth);
                        pl.Closed = true;

                        // Add the new object to the block table record and the transaction
                        pl.Color = Color.FromRgb(R2, G2, B2);
                        btr.AppendEntity(pl);
                        tr1.AddNewlyCreatedDBObject(pl, true);

                        //////////////////////////////////////////////////////
                        acHatch = new Hatch();
                        acHatch.SetHatchPattern(HatchPatternType.PreDefined, "SOLID");

                        btr.AppendEntity(acHatch);
                        tr1.AddNewlyCreatedDBObject(acHatch, true);

                        // Associative is set once the hatch is in the database and before its loop
                        // is appended in the outer transaction.
                        acHatch.Associative = true;
                        acHatch.Color = Color.FromRgb(R2, G2, B2);
                        acHatch.PatternScale = skalaKreskowania;

                        // With transparent true the background colour is left at its default.
                        if (!transparent) acHatch.BackgroundColor = Color.FromRgb(R1, G1, B1);
                        // This evaluation runs before the hatch has any loop; the evaluation that
                        // follows AppendLoop is the one with a boundary.
                        acHatch.EvaluateHatch(true);

                        // kreskowanie names a custom pattern (Data\Hatches) and replaces SOLID; the
                        // scale was already set.
                        acHatch.SetHatchPattern(HatchPatternType.CustomDefined, kreskowanie);

                        //////////////////////////////////////////////////////
                        myCol.Add(pl.Id);
                        myCol.Add(acHatch.Id);

                        Tools.PutEntitiesOnLayer(texts.get("IDS_Layers_Horizontal"), myCol);
                        Tools.JoinAsGroup(myCol);
                    
                        tr1.Commit();
                    }

                    //////////////////////////////////////////////////////
                    if (acHatch != null)
                    {
                        // The loop refers to the new outline by its id, and appending it as
                        // Outermost ties the associative hatch to that outline.
                        ObjectIdCollection loopIds = new ObjectIdCollection();
                        loopIds.Add(pl.ObjectId);
                        acHatch.AppendLoop(HatchLoopTypes.Outermost, loopIds);
                        acHatch.EvaluateHatch(true);
                    }

                    // The outer commit saves the appended loop and the re-evaluated hatch.
                    tr.Commit();
                }
            }
                       
        }

        //////////////////////////////////////////////////////
        static void HatchExistingArea(
            Polyline poly,
            byte R1, byte G1, byte B1, byte R2, byte G2, byte B2,
            double szerokoscObwodu, double skalaKreskowania, string kreskowanie, bool transparent, 
            ITextProvider texts)
        {
            // Rebuilds the picked outline as a new closed polyline with the boundary width
            // szerokoscObwodu, then hatches it the same way as the rectangle path.
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database db = doc.Database;

            ObjectIdCollection myCol = new ObjectIdCollection();

            // This transaction is nested in the caller's still-open one, so nothing here is final
            // until the caller commits too.
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                BlockTableRecord btr =
                  (BlockTableRecord)tr.GetObject(
                    bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite
                  );

                //////////////////////////////////////////////////////
                Polyline pl;
                Hatch acHatch;

                using (Transaction tr1 = db.TransactionManager.StartTransaction())
                {
                    pl = new Polyline();
                    for (Int32 i = 0; i < poly.NumberOfVertices; i++)
                    {
                        // Each vertex keeps the original point and bulge, so arc segments carry
                        // over; only the widths are replaced by szerokoscObwodu at both ends.
                        pl.AddVertexAt(i, poly.GetPoint2dAt(i), poly.GetBulgeAt(i), szerokoscObwodu, szerokoscObwodu);
                    }
                    pl.Color = Color.FromRgb(R2, G2, B2);
                    pl.Closed = true;
                    btr.AppendEntity(pl);
                    tr1.AddNewlyCreatedDBObject(pl, true);

                    //////////////////////////////////////////////////////
                    acHatch = new Hatch();
                    acHatch.SetHatchPattern(HatchPatternType.PreDefined, "SOLID");

                    btr.AppendEntity(acHatch);
                    tr1.AddNewlyCreatedDBObject(acHatch, true);

                    acHatch.Associative = true;
                    acHatch.Color = Color.FromRgb(R2, G2, B2);
                    acHatch.PatternScale = skalaKreskowania;

                    if (!transparent) acHatch.BackgroundColor = Color.FromRgb(R1, G1, B1);
                    acHatch.EvaluateHatch(true);

                    acHatch.SetHatchPattern(HatchPatternType.CustomDefined, kreskowanie);

                    myCol.Add(pl.Id);
                    myCol.Add(acHatch.Id);

                    // The erase prompt runs after the copy and hatch exist, so answering yes
                    // removes only the original while the new outline stays.
                    deleteBoundary(poly, tr1, texts);

                    Tools.PutEntitiesOnLayer(texts.get("IDS_Layers_Horizontal"), myCol);
                    Tools.JoinAsGroup(myCol);

                    tr1.Commit();
                }

                if (acHatch != null)
                {
                    ObjectIdCollection loopIds = new ObjectIdCollection();
                    loopIds.Add(pl.ObjectId);
                    acHatch.AppendLoop(HatchLoopTypes.Outermost, loopIds);
                    acHatch.EvaluateHatch(true);
                }

                tr.Commit();
            }
        }

        /// <summary>
        /// Asks whether to erase the original polyline. Only the IDS_Yes answer erases it, through
        /// the transaction passed in, which the caller then commits.
        /// </summary>
        static void deleteBoundary(Polyline poly, ZwSoft.ZwCAD.DatabaseServices.Transaction tr, ITextProvider texts)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            PromptKeywordOptions pko = new PromptKeywordOptions("\n" + texts.get("IDS_Drawing_DeleteBoundary"));
            pko.Keywords.Add(texts.get("IDS_Yes"));
            pko.Keywords.Add(texts.get("IDS_No"));
            // AllowNone lets Enter end the prompt with a status other than OK, so nothing is
            // erased.
            pko.AllowNone = true;
            PromptResult pr = doc.Editor.GetKeywords(pko);

            if (pr.Status == PromptStatus.OK)
            {
                if (pr.StringResult == texts.get("IDS_Yes"))
                {
                    // poly was opened for read in the caller's transaction, so it is reopened for
                    // write here before Erase.
                    poly = tr.GetObject(poly.Id, OpenMode.ForWrite) as Polyline;
                    poly.Erase();
                }
                else if (pr.StringResult == texts.get("IDS_No"))
                {
                    return;
                }
            }
        }
        //////////////////////////////////////////////////////
    }
}
