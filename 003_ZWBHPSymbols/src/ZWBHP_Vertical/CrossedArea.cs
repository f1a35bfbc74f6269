/*
 * Draws a rectangle and both of its diagonals in model space from two corners the user picks, all
 * in one RGB colour. The three polylines are added inside one transaction, then gathered into an
 * anonymous group and moved to the layer named by IDS_Layers_Horizontal before the commit.
 * Cancelling either prompt returns before anything is added.
 */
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
    public class CrossedArea
    {
        /// <summary>
        /// R, G and B set the colour of all three polylines, and texts supplies the prompt strings
        /// and the target layer name.
        /// </summary>
        public static void drawCrossedArea(byte R, byte G, byte B, ITextProvider texts)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database db = doc.Database;

            ObjectIdCollection myCol = new ObjectIdCollection();

            // Every vertex uses this value as both its start and end width, so each segment has a
            // constant width.
            double lineWidth = ZWBHP_Settings.LineWidth;

            // The prompts run inside this transaction, so an early return disposes it uncommitted
            // and leaves the drawing unchanged.
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                BlockTableRecord btr =
                  (BlockTableRecord)tr.GetObject(
                    bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite
                  );

                PromptPointResult ppr =
                  ed.GetPoint("\n" + texts.get("IDS_Drawing_RectangleFirstPoint"));

                if (ppr.Status != PromptStatus.OK) return;

                // GetCorner uses the first point as its base, so the second pick is the opposite
                // corner.
                PromptPointResult pr = ed.GetCorner("\n" + texts.get("IDS_Drawing_RectangleOppositePoint"), ppr.Value);

                if (pr.Status != PromptStatus.OK) return;
                //////////////////////////////////////////////////////
                Polyline pl = new Polyline();
                // Vertices go round the rectangle: the first point, then (second X, first Y), the
                // second point, and (first X, second Y). For picks (0,0) and (10,5) this gives
                // (0,0), (10,0), (10,5), (0,5).
                pl.AddVertexAt(0, new Point2d(ppr.Value.X, ppr.Value.Y), 0, lineWidth, lineWidth);
                pl.AddVertexAt(1, new Point2d(pr.Value.X, ppr.Value.Y), 0, lineWidth, lineWidth);
                pl.AddVertexAt(2, new Point2d(pr.Value.X, pr.Value.Y), 0, lineWidth, lineWidth);
                pl.AddVertexAt(3, new Point2d(ppr.Value.X, pr.Value.Y), 0, lineWidth, lineWidth);
                pl.Closed = true;

                pl.Color = Color.FromRgb(R, G, B);
                btr.AppendEntity(pl);
                tr.AddNewlyCreatedDBObject(pl, true);

                ///////////////////////////////////////////////////////
                Polyline pl1 = new Polyline();
                // The first diagonal joins the two picked points directly, e.g. (0,0) to (10,5).
                pl1.AddVertexAt(0, new Point2d(ppr.Value.X, ppr.Value.Y), 0, lineWidth, lineWidth);
                pl1.AddVertexAt(1, new Point2d(pr.Value.X, pr.Value.Y), 0, lineWidth, lineWidth);

                pl1.Color = Color.FromRgb(R, G, B);
                btr.AppendEntity(pl1);
                tr.AddNewlyCreatedDBObject(pl1, true);

                ///////////////////////////////////////////////////////
                Polyline pl2 = new Polyline();
                // The second diagonal joins the other two corners, e.g. (10,0) to (0,5).
                pl2.AddVertexAt(0, new Point2d(pr.Value.X, ppr.Value.Y), 0, lineWidth, lineWidth);
                pl2.AddVertexAt(1, new Point2d(ppr.Value.X, pr.Value.Y), 0, lineWidth, lineWidth);

                pl2.Color = Color.FromRgb(R, G, B);
                btr.AppendEntity(pl2);
                tr.AddNewlyCreatedDBObject(pl2, true);

                // The ids are read only after AppendEntity has added each polyline to model space.
                myCol.Add(pl.Id);
                myCol.Add(pl1.Id);
                myCol.Add(pl2.Id);

                // JoinAsGroup and PutEntitiesOnLayer each open their own transaction, nested
                // inside this one, so their changes are saved only when this outer transaction
                // commits.
                Tools.JoinAsGroup(myCol);
                Tools.PutEntitiesOnLayer(texts.get("IDS_Layers_Horizontal"), myCol);
                    
                tr.Commit();
            }
        }
    }
}
