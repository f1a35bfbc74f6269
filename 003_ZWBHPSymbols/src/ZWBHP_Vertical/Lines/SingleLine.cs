/*
 * Draws a polyline of straight segments with a uniform width in one RGB color, point by point, or
 * rebuilds an existing polyline in that style. PolylineDrawing collects clicked points. After each
 * point it commits a fresh polyline built from all points so far and erases the previous one, so
 * the line so far stays visible. The last polyline committed is moved to the layer named by
 * IDS_Layers_Horizontal and returned. Choosing the IDS_Select keyword at the first prompt hands
 * control to ChangeExistingPolyline instead. Both paths take their width from
 * ZWBHP_Settings.LineWidth.
 */
using System.Collections.Generic;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.DatabaseServices;
using CalriTor;
using ZwSoft.ZwCAD.ApplicationServices;

namespace ZWBHP_Vertical.Lines
{
    public class SingleLine
    {
        /// <summary>
        /// Tworzy polilinię w jednym kolorze R, G, B
        /// </summary>
        /// <param name="enableClosing">Opcjonalny parametr włączający zamykanie przez opcję Close</param>
        public static Polyline PolylineDrawing(byte R, byte G, byte B, Library.ITextProvider texts, bool enableClosing = true)
        {
            Document acDoc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            Editor acDocEditor = acDoc.Editor;
            Database acCurDB = acDoc.Database;

            double dWidth = ZWBHP.ZWBHP_Settings.LineWidth;
            List<Point2d> listaPunktow = new List<Point2d>();

            PromptPointOptions OptionsForFirstPoint = new PromptPointOptions("\n" + texts.get("IDS_Drawing_SelectFirstPoint"));

            OptionsForFirstPoint.Keywords.Add(texts.get("IDS_Select"));

            PromptPointResult PointResult = acDocEditor.GetPoint(OptionsForFirstPoint);

            // The keyword skips point entry entirely; Esc or any other non-OK status returns null
            // with nothing drawn.
            if (PointResult.Status == PromptStatus.Keyword)
                return ChangeExistingPolyline(R, G, B, dWidth, texts);
            else if (PointResult.Status != PromptStatus.OK)
                return null;

            Point3d firstPoint = PointResult.Value;

            // Points are stored as 2D X,Y pairs, so the Z of each picked point is dropped.
            listaPunktow.Add(new Point2d(firstPoint.X, firstPoint.Y));

            Polyline pl = null;
            Polyline exPl = null;
            Point3d basePoint = firstPoint;

            while (true)
            {
                PromptPointOptions PointOptions =
                    new PromptPointOptions("\n" + texts.get("IDS_Drawing_SelectNextPoint"))
                    { UseBasePoint = true, BasePoint = basePoint };

                // With AllowNone set, pressing Enter gives a non-OK status, which ends drawing
                // with the line as it stands.
                PointOptions.AllowNone = true;
                if(enableClosing)
                    PointOptions.Keywords.Add(texts.get("IDS_Close"));

                PromptPointResult result = acDocEditor.GetPoint(PointOptions);

                if (result.Status == PromptStatus.Keyword)
                {
                    if(result.StringResult == texts.get("IDS_Close"))
                    {
                        // Close only marks the last committed polyline as closed; if no second
                        // point was ever given, exPl is still null and the loop ends with nothing
                        // drawn.
                        if (exPl != null)
                        {
                            using (Transaction acTrans = acCurDB.TransactionManager.StartTransaction())
                            {
                                exPl = acTrans.GetObject(exPl.Id, OpenMode.ForWrite) as Polyline;
                                exPl.Closed = true;

                                acTrans.Commit();
                            }
                        }

                        break;
                    }
                }
                else if (result.Status != PromptStatus.OK)
                    break;
                else
                {
                    Point3d point = result.Value;

                    basePoint = point;

                    listaPunktow.Add(new Point2d(point.X, point.Y));
                }

                // A new polyline is built from the whole point list instead of extending the old
                // one. With three points, the loop adds vertices 0, 1 and 2, each with bulge 0 and
                // start and end width dWidth.
                using (Transaction acTrans = acCurDB.TransactionManager.StartTransaction())
                {
                    BlockTable acBlkTbl = acTrans.GetObject(acCurDB.BlockTableId,
                                                OpenMode.ForRead) as BlockTable;

                    BlockTableRecord acBlkTblRec = acTrans.GetObject(
                                            acBlkTbl[BlockTableRecord.ModelSpace],
                                                    OpenMode.ForWrite) as BlockTableRecord;

                    pl = new Polyline();

                    for (int i = 0; i < listaPunktow.Count; i++)
                    {
                        pl.AddVertexAt(i, listaPunktow[i], 0, dWidth, dWidth);
                    }
                    pl.Color = ZwSoft.ZwCAD.Colors.Color.FromRgb(R, G, B);

                    acBlkTblRec.AppendEntity(pl);

                    acTrans.AddNewlyCreatedDBObject(pl, true);

                    // The previous copy is erased in the same transaction that adds its
                    // replacement, so after each commit only one polyline from this command
                    // remains in model space.
                    if (exPl != null)
                    {
                        Polyline po = acTrans.GetObject(exPl.ObjectId, OpenMode.ForWrite) as Polyline;
                        po.Erase();
                    }

                    exPl = pl;

                    acTrans.Commit();
                }
            }
            
            // pl is null only when no point after the first was accepted; the layer change is
            // applied once here, not to each intermediate copy.
            if(pl != null)
            {
                string layerName = texts.get("IDS_Layers_Horizontal");

                ObjectIdCollection idColl = new ObjectIdCollection();
                idColl.Add(pl.Id);

                Tools.PutEntitiesOnLayer(layerName, idColl);
                return pl;
            }
            return null;
        }

        /// <summary>
        /// Zmienia istniejącą linię w jednokolorową
        /// </summary>
        /// <param name="Szerokosc"></param>
        /// <param name="texts"></param>
        /// <returns></returns>
        private static Polyline ChangeExistingPolyline(byte R, byte G, byte B, double Szerokosc, Library.ITextProvider texts)
        {
            Document acDoc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            // Ask the user to select the polyline
            PromptEntityOptions options =
              new PromptEntityOptions(
                "\n" + texts.get("IDS_Drawing_SelectPolyToConvert"));

            PromptEntityResult result = acDoc.Editor.GetEntity(options);

            if (result.Status == PromptStatus.OK)
            {
                // Open the selected object for write
                using (Transaction acTrans = acDoc.Database.TransactionManager.StartTransaction())
                {
                    Polyline polyOld = null;
                    // A selected entity that is not a polyline fails the cast and throws. The
                    // message is shown and the method returns null, leaving the transaction
                    // uncommitted.
                    try
                    {
                        polyOld = (Polyline)acTrans.GetObject(result.ObjectId, OpenMode.ForWrite);
                    }
                    catch
                    {
                        acDoc.Editor.WriteMessage("\n" + texts.get("IDS_Drawing_NotAPolyline"));
                        return null;
                    }

                    Polyline poly = new Polyline();

                    // Vertex positions and bulges are copied, so arc segments are kept, while each
                    // segment's start and end width is replaced by Szerokosc.
                    for (int i = 0; i < polyOld.NumberOfVertices; i++)
                    {
                        poly.AddVertexAt(i, polyOld.GetPoint2dAt(i), polyOld.GetBulgeAt(i), Szerokosc, Szerokosc);
                    }
                    poly.Closed = polyOld.Closed;
                    poly.Color = ZwSoft.ZwCAD.Colors.Color.FromRgb(R, G, B);
                    
                    string layerName = texts.get("IDS_Layers_Horizontal");

                    // The copy goes through ZWDrawer.Add before its Id is read for the layer
                    // change.
                    ZWDrawer.Add(poly, acTrans);

                    ObjectIdCollection idColl = new ObjectIdCollection();
                    idColl.Add(poly.Id);

                    Tools.PutEntitiesOnLayer(layerName, idColl);

                    // The original is erased, after LineReader.EraseGrouppedPolyline is called
                    // with it, only when LineReader.DeleteBaseLine returns true; otherwise the old
                    // and new polylines both remain.
                    if (LineReader.DeleteBaseLine(texts))
                    {
                        LineReader.EraseGrouppedPolyline(polyOld, acTrans);
                        polyOld.Erase();
                    }

                    // Commit is reached only on the success path, so the new copy and any erase
                    // take effect together.
                    acTrans.Commit();
                    return poly;
                }
            }
            return null;
        }
    }
}
