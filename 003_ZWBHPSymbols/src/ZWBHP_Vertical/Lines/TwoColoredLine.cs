/*
 * Draws or converts a line as a grouped pair of polylines with identical vertices. The first copy
 * is in color R1,G1,B1 with the default linetype. The second is in R2,G2,B2 with the dashed
 * linetype ZWCAD_ISO03W100, which is loaded from acadiso.lin when the drawing lacks it.
 * DrawTwoColoredLine asks for a first point: picking a point goes to Draw, which rebuilds both
 * polylines after every click, and the IDS_Select keyword goes to ChangeExistingPolyline, which
 * copies a chosen polyline twice. In both paths the pair is put on a layer and joined with
 * Tools.JoinAsGroup, and linetype scale comes from ZWBHP_Settings.ScaleFactor.
 */
using System.Collections.Generic;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.DatabaseServices;
using CalriTor;
using ZwSoft.ZwCAD.ApplicationServices;

namespace ZWBHP_Vertical.Lines
{
    public class TwoColoredLine
    {
        /// <summary>
        /// Tworzy polilinię w dwóch kolorach - R1, G1, B1 kolor górny, R2, G2, B2 - kolor dolny
        /// </summary>
        /// <param name="skalaLinii">współczynnik określający skalę rysowania linii ZWCAD_ISO W100</param>
        /// <param name="texts"></param>
        public static void DrawTwoColoredLine(byte R1, byte G1, byte B1, byte R2, byte G2, byte B2, double skalaLinii, Library.ITextProvider texts)
        {
            Document acDoc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            Editor acDocEditor = acDoc.Editor;
            Database acCurDB = acDoc.Database;

            List<Point2d> listaPunktow = new List<Point2d>();

            PromptPointOptions OptionsForFirstPoint = new PromptPointOptions("\n" + texts.get("IDS_Drawing_SelectFirstPoint"));

            OptionsForFirstPoint.Keywords.Add(texts.get("IDS_Select"));

            PromptPointResult PointResult = acDocEditor.GetPoint(OptionsForFirstPoint);

            if (PointResult.Status == PromptStatus.Keyword)
            {
                // ChangeExistingPolyline returns (null, null) when the selection is cancelled or
                // is not a polyline, which ends the command here.
                var pl = ChangeExistingPolyline(R1, G1, B1, R2, G2, B2, ZWBHP.ZWBHP_Settings.LineWidth, skalaLinii, texts);

                if (pl.pl1 == null || pl.pl2 == null)
                    return;

                // The returned polylines came from a transaction that is already committed, so
                // they are reopened by Id for write. Both then get the linetype scale, which
                // ChangeExistingPolyline itself does not set.
                using (Transaction acTrans = acDoc.Database.TransactionManager.StartTransaction())
                {
                    var pl1 = acTrans.GetObject(pl.pl1.Id, OpenMode.ForWrite) as Polyline;
                    pl1.LinetypeScale = ZWBHP.ZWBHP_Settings.ScaleFactor;
                    pl1 = acTrans.GetObject(pl.pl2.Id, OpenMode.ForWrite) as Polyline;
                    pl1.LinetypeScale = ZWBHP.ZWBHP_Settings.ScaleFactor;

                    acTrans.Commit();
                }
            }
            else if (PointResult.Status != PromptStatus.OK)
                return;
            else
            {
                Point3d firstPoint = PointResult.Value;
                // Draw always gets the IDS_Layers_Horizontal layer and the configured line width
                // here; the pair it returns is not used.
                Draw(R1, G1, B1, R2, G2, B2, firstPoint, ZWBHP.ZWBHP_Settings.LineWidth, texts.get("IDS_Layers_Horizontal"), texts);
            }
        }

        public static (Polyline pl1, Polyline pl2) ChangeExistingPolyline(byte R1, byte G1, byte B1, byte R2, byte G2, byte B2, double Szerokosc, double skalaLinii, Library.ITextProvider texts)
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
                    Polyline poly = new Polyline();

                    Polyline poly2 = new Polyline();
                    Polyline polyOld = null;
                    // A non-polyline selection fails the cast; the message is shown and (null,
                    // null) is returned without committing.
                    try
                    {
                        polyOld = (Polyline)acTrans.GetObject(result.ObjectId, OpenMode.ForWrite);
                    }
                    catch
                    {
                        acDoc.Editor.WriteMessage("\n" + texts.get("IDS_Drawing_NotAPolyline"));
                        return (null, null);
                    }

                    // Both copies get the original's points and bulges, with widths replaced by
                    // Szerokosc, so they lie exactly on top of each other and differ only in color
                    // and linetype.
                    for (int i = 0; i < polyOld.NumberOfVertices; i++)
                    {
                        poly.AddVertexAt(i, polyOld.GetPoint2dAt(i), polyOld.GetBulgeAt(i), Szerokosc, Szerokosc);
                        poly2.AddVertexAt(i, polyOld.GetPoint2dAt(i), polyOld.GetBulgeAt(i), Szerokosc, Szerokosc);
                    }
                    poly.Closed = polyOld.Closed;
                    poly2.Closed = polyOld.Closed;
                    poly.Color = ZwSoft.ZwCAD.Colors.Color.FromRgb(R1, G1, B1);
                    poly2.Color = ZwSoft.ZwCAD.Colors.Color.FromRgb(R2, G2, B2);

                    // The table is upgraded to write before loading. Because of the Has check,
                    // acadiso.lin is read only when ZWCAD_ISO03W100 is absent; otherwise the
                    // existing definition is reused.
                    var lt = (LinetypeTable)acTrans.GetObject(acDoc.Database.LinetypeTableId, OpenMode.ForRead);
                    if(!lt.Has("ZWCAD_ISO03W100"))
                    {
                        lt.UpgradeOpen();
                        acDoc.Database.LoadLineTypeFile("ZWCAD_ISO03W100", "acadiso.lin");
                    }
                    poly2.Linetype = "ZWCAD_ISO03W100";

                    string layerName = texts.get("IDS_Layers_Horizontal");

                    //dodatkowe
                    ZWDrawer.Add(poly, acTrans);
                    ZWDrawer.Add(poly2, acTrans);

                    // Both Ids are read only after both copies went through ZWDrawer.Add. They
                    // share one collection, so the layer change and the grouping treat the pair as
                    // one unit.
                    ObjectIdCollection idColl = new ObjectIdCollection();
                    idColl.Add(poly.Id);
                    idColl.Add(poly2.Id);

                    Tools.PutEntitiesOnLayer(texts.get("IDS_Layers_Horizontal"), idColl);
                    Tools.JoinAsGroup(idColl);

                    // The original is erased, after LineReader.EraseGrouppedPolyline is called
                    // with it, only when LineReader.DeleteBaseLine returns true.
                    if (LineReader.DeleteBaseLine(texts))
                    {
                        LineReader.EraseGrouppedPolyline(polyOld, acTrans);
                        polyOld.Erase();
                    }

                    acTrans.Commit();
                    return (poly, poly2);
                }
            }

            return (null, null);
        }


        /// <summary>
        /// Collects points from firstPoint onward until Close, Enter or Esc. After each accepted
        /// point, it replaces the previous pair with a new pair built from all points so far. It
        /// returns the last committed pair, or (null, null) when no second point was given, in
        /// which case nothing is added.
        /// </summary>
        public static (Polyline pl1, Polyline pl2) Draw(byte R1, byte G1, byte B1, byte R2, byte G2, byte B2, Point3d firstPoint, double Szerokosc, string layer, Library.ITextProvider texts)
        {
            Document acDoc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            Editor acDocEditor = acDoc.Editor;
            Database acCurDB = acDoc.Database;

            List<Point2d> listaPunktow = new List<Point2d>();

            Point3d basePoint = firstPoint;

            listaPunktow.Add(new Point2d(firstPoint.X, firstPoint.Y));

            Polyline pl = null;
            Polyline pl2 = null;
            Polyline exPl = null;
            Polyline exPl2 = null;

            while (true)
            {
                PromptPointOptions PointOptions =
                    new PromptPointOptions("\n" + texts.get("IDS_Drawing_SelectNextPoint")) 
                    { UseBasePoint = true, BasePoint = basePoint };

                PointOptions.AllowNone = true;
                // Unlike the single-color drawing, the Close keyword is always offered here.
                PointOptions.Keywords.Add(texts.get("IDS_Close"));

                PromptPointResult result = acDocEditor.GetPoint(PointOptions);

                if (result.Status == PromptStatus.Keyword)
                {
                    if (result.StringResult == texts.get("IDS_Close"))
                    {
                        // Both previous copies must exist before either is closed, and they are
                        // closed together so the two outlines still match.
                        if (exPl != null && exPl2 != null)
                        {
                            using (Transaction acTrans = acCurDB.TransactionManager.StartTransaction())
                            {
                                exPl = acTrans.GetObject(exPl.Id, OpenMode.ForWrite) as Polyline;
                                exPl.Closed = true;

                                exPl2 = acTrans.GetObject(exPl2.Id, OpenMode.ForWrite) as Polyline;
                                exPl2.Closed = true;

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
                using (Transaction acTrans = acCurDB.TransactionManager.StartTransaction())
                {
                    BlockTable acBlkTbl = acTrans.GetObject(acCurDB.BlockTableId,
                                                OpenMode.ForRead) as BlockTable;

                    BlockTableRecord acBlkTblRec = acTrans.GetObject(
                                            acBlkTbl[BlockTableRecord.ModelSpace],
                                                    OpenMode.ForWrite) as BlockTableRecord;

                    // Both polylines are rebuilt from the full list on each pass. With points A
                    // and B, each gets two vertices with bulge 0 and width Szerokosc.
                    pl = new Polyline();
                    pl2 = new Polyline();

                    for (int i = 0; i < listaPunktow.Count; i++)
                    {
                        pl.AddVertexAt(i, listaPunktow[i], 0, Szerokosc, Szerokosc);
                        pl2.AddVertexAt(i, listaPunktow[i], 0, Szerokosc, Szerokosc);
                    }

                    pl.Color = ZwSoft.ZwCAD.Colors.Color.FromRgb(R1, G1, B1);
                    pl2.Color = ZwSoft.ZwCAD.Colors.Color.FromRgb(R2, G2, B2);

                    // The linetype check runs on every pass, but the file is loaded at most once,
                    // because later passes find the name present.
                    var lt = (LinetypeTable)acTrans.GetObject(acCurDB.LinetypeTableId, OpenMode.ForRead);
                    if(!lt.Has("ZWCAD_ISO03W100"))
                    {
                        lt.UpgradeOpen();
                        acCurDB.LoadLineTypeFile("ZWCAD_ISO03W100", "acadiso.lin");
                    }
                    pl2.Linetype = "ZWCAD_ISO03W100";                    
                    // Only the dashed copy gets a linetype scale here, so the solid copy keeps its
                    // own scale, unlike the conversion path, where the caller sets both.
                    pl2.LinetypeScale = ZWBHP.ZWBHP_Settings.ScaleFactor;

                    //dodatkowe
                    acBlkTblRec.AppendEntity(pl);
                    acTrans.AddNewlyCreatedDBObject(pl, true);

                    acBlkTblRec.AppendEntity(pl2);
                    acTrans.AddNewlyCreatedDBObject(pl2, true);


                    // Each earlier copy is erased in the same transaction that adds its successor,
                    // so after every commit only one pair from this command remains in model
                    // space.
                    if (exPl != null)
                    {
                        Polyline po = acTrans.GetObject(exPl.ObjectId, OpenMode.ForWrite) as Polyline;
                        po.Erase();
                    }

                    exPl = pl;

                    if (exPl2 != null)
                    {
                        Polyline po = acTrans.GetObject(exPl2.ObjectId, OpenMode.ForWrite) as Polyline;
                        po.Erase();
                    }

                    exPl2 = pl2;

                    //KONIEC dodatkowe
                    acTrans.Commit();
                }
            }

            // Layer assignment and grouping happen once, on the final pair, not on each rebuilt
            // pair.
            if (pl != null && pl2 != null)
            {
                string layerName = layer;

                //dodatkowe

                ObjectIdCollection idColl = new ObjectIdCollection();
                idColl.Add(pl.Id);
                idColl.Add(pl2.Id);

                Tools.PutEntitiesOnLayer(layerName, idColl);
                Tools.JoinAsGroup(idColl);

                //koniec dodatkowe

                return (pl, pl2);
            }
            return (null, null);
        }
    }
}
