/*
 * Draws an evacuation route as one polyline that the user extends point by point, then ends it
 * with a tapered arrowhead and moves it to the route layer. Each pick rebuilds the whole polyline
 * from the list of picked points in its own transaction and erases the polyline drawn for the
 * previous pick, so the drawing shows the route as it grows. Colour, width and arrow size are read
 * from EvacuationRoute_Settings once, at the start of each route.
 */
using System.Collections.Generic;
using System.Linq;
using BHP = ZWBHP;
using Zw = ZwSoft.ZwCAD;
using ZW = CalriTor;
using Lib = Library;
using System.Windows;

namespace ZWBHP_Symbols.Special.EvacuationRoute
{
    class EvacuationRoute
    {
        internal static void Draw(Zw.Geometry.Point3d firstPoint, Lib.ITextProvider texts)
        {
            Zw.ApplicationServices.Document doc =
                Zw.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Zw.EditorInput.Editor ed = doc.Editor;
            Zw.DatabaseServices.Database db = doc.Database;

            // The rubber-band line of each prompt starts at the last picked point.
            Zw.Geometry.Point3d curBasePoint = firstPoint;
            Zw.Colors.Color color = EvacuationRoute_Settings.LineColor;
            double lineWidth = EvacuationRoute_Settings.LineWidth;
            double arrowSize = EvacuationRoute_Settings.ArrowSize;
            
            List<Zw.Geometry.Point2d> points = new List<Zw.Geometry.Point2d>();
            points.Add(ZW.PointExtender.As2D(firstPoint));
            // prevLine holds the polyline from the previous pick so it can be erased; curLine
            // stays null until a second point is picked.
            Zw.DatabaseServices.Polyline prevLine = null;
            Zw.DatabaseServices.Polyline curLine = null;
            while(true)
            {
                Zw.EditorInput.PromptPointOptions optP = new Zw.EditorInput.PromptPointOptions("\n" + texts.get("IDS_PickNextPoint"))
                {
                    UseBasePoint = true
                };
                optP.BasePoint = curBasePoint;
                Zw.EditorInput.PromptPointOptions opt = optP;
                // AllowNone lets Enter end the route; Enter, Esc or any other non-OK status leaves
                // the loop, and the polylines already committed stay in the drawing.
                opt.AllowNone = true;
                Zw.EditorInput.PromptPointResult res = ed.GetPoint(opt);
                if (res.Status != Zw.EditorInput.PromptStatus.OK)
                {
                    break;
                }
                Zw.Geometry.Point3d pointPer = res.Value;
                curBasePoint = pointPer;
                points.Add(new Zw.Geometry.Point2d(pointPer.X, pointPer.Y));

                using (Zw.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // Get the block table from the drawing
                    Zw.DatabaseServices.BlockTable bt = (Zw.DatabaseServices.BlockTable)tr.GetObject(db.BlockTableId, Zw.DatabaseServices.OpenMode.ForRead);

                    // Open the Block table record ModelSpace for write
                    Zw.DatabaseServices.BlockTableRecord btr = (Zw.DatabaseServices.BlockTableRecord)tr.GetObject(bt[Zw.DatabaseServices.BlockTableRecord.ModelSpace], Zw.DatabaseServices.OpenMode.ForWrite);

                    // Create the polyline through all picked points
                    curLine = new Zw.DatabaseServices.Polyline();
                    // Every vertex gets the same start and end width and no bulge, so each segment
                    // is straight with constant width.
                    for(int i=0; i<points.Count; i++)
                        curLine.AddVertexAt(i, points[i], 0, lineWidth, lineWidth);
                    curLine.Color = color;

                    btr.AppendEntity(curLine);
                    tr.AddNewlyCreatedDBObject(curLine, true);

                    // If we made previous line - delete it
                    if (prevLine != null)
                    {
                        // prevLine came from an already committed transaction, so it is reopened
                        // for write by its id before erasing.
                        Zw.DatabaseServices.Polyline pl2 = tr.GetObject(prevLine.ObjectId, Zw.DatabaseServices.OpenMode.ForWrite) as Zw.DatabaseServices.Polyline;
                        pl2.Erase();
                    }
                    // Now current line is previous for next iteration
                    prevLine = curLine;
                    // Apply transaction and continue with new one
                    tr.Commit();
                }
                
            }

            // Only the start point was picked, so nothing was drawn and there is no arrow or layer
            // to set.
            if (curLine == null)
                return;

            using (Zw.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
            {
                // The final polyline is reopened for write because the transaction that created it
                // has already been committed.
                curLine = tr.GetObject(curLine.Id, Zw.DatabaseServices.OpenMode.ForWrite) as Zw.DatabaseServices.Polyline;
                if (curLine != null)
                {
                    Zw.Geometry.Point3d lastPoint = curLine.GetPoint3dAt(curLine.NumberOfVertices - 1);
                    // The first derivative at the end point, once normalised, is the unit
                    // direction of travel along the last segment.
                    Zw.Geometry.Vector3d derivative = curLine.GetFirstDerivative(lastPoint);
                    derivative = derivative.GetNormal();
                    // Example: with ArrowSize 4, the new vertex sits 4 units back from the end
                    // point along that direction.
                    Zw.Geometry.Point3d prevPoint = lastPoint - derivative * arrowSize;
                    // Inserting before the last vertex makes the new vertex start the final
                    // segment, whose width runs from LineWidth + arrowSize down to 0, giving an
                    // arrowhead 4 units long and LineWidth + 4 wide at its base.
                    curLine.AddVertexAt(curLine.NumberOfVertices - 1, new Zw.Geometry.Point2d(prevPoint.X, prevPoint.Y),0,EvacuationRoute_Settings.LineWidth+arrowSize,0);
                    tr.Commit();
                }
            }

            string layerName = texts.get("IDS_Layers_EvacuationRoute");
            Zw.DatabaseServices.ObjectIdCollection objIds = new Zw.DatabaseServices.ObjectIdCollection();
            objIds.Add(curLine.Id);
            // Only the final polyline is placed on the layer named by the
            // IDS_Layers_EvacuationRoute text.
            ZWBHP_Vertical.Tools.PutEntitiesOnLayer(layerName, objIds);
        }
    }
}
