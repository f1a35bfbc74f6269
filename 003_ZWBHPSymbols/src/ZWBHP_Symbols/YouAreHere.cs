/*
 * Draws a location marker in the active drawing: a filled circle at a picked point with a
 * multileader carrying a label, then lets the user extend the leader point by point, and finally
 * puts all three entities on one layer as a group. The YouAreHere command passes the licence check
 * in Init and takes the start point, offering a settings keyword that opens a dialog. It then
 * hands the point and the text provider to Draw. Draw reads colours, radius and label from the
 * static YouAreHere_Settings fields at the moment of the call, so any change to them applies to
 * the next symbol drawn.
 */
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;
using dwg = ZwSoft.ZwCAD.ApplicationServices.Application;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Colors;
using CalriTor;

namespace ZWBHP_Symbols
{
    namespace Special
    {
        class YouAreHere
        {
            /// <summary>
            /// The circle, its solid hatch and the leader are built and committed in one
            /// transaction before any prompt, so the marker is already in the drawing while leader
            /// points are picked; each later step reopens the leader by its Id.
            /// </summary>
            internal static void Draw(Point3d firstPoint, global::Library.ITextProvider texts)
            {
                var doc = dwg.DocumentManager.MdiActiveDocument;

                // PPP is the rubber-band base for the next pick: the centre at first, then each
                // accepted point.
                Point3d PPP = firstPoint;

                Color PointColor = YouAreHere_Settings.PointColor;
                Color refLineColor = YouAreHere_Settings.refLineColor;
                double r = YouAreHere_Settings.radius;
   

                MLeader MLL = new MLeader();
                MLL.AddLeaderLine(firstPoint);
                // The leader runs from the centre to the circle's lowest point (x, y - r); with r
                // = 5 and a centre at (100, 50) that is (100, 45). Z is set to 0 whatever the
                // centre's Z is.
                MLL.AddLastVertex(0, new Point3d(firstPoint.X, firstPoint.Y - r, 0));
                MLL.Color = refLineColor;

                MText MT = new MText();
                MT.Contents = YouAreHere_Settings.text;
                MLL.MLeaderText = MT;
                MLL.TextAlignmentType = TextAlignmentType.CenterAlignment;
                // The label is centred and attached by the middle of its top edge.
                MLL.TextAttachmentType = TextAttachmentType.AttachmentMiddleOfTop;

                ObjectIdCollection idsCol = new ObjectIdCollection();


                using (Transaction tr=  doc.Database.TransactionManager.StartTransaction())
                {
                    Circle C = new Circle();
                    C.Center = firstPoint;
                    C.Radius = r;
                    C.Color = PointColor;
                    // The circle is added before the hatch so that C.Id exists when the circle
                    // becomes the hatch's boundary loop.
                    ZWDrawer.Add(C, tr,null);
                    idsCol.Add(C.Id);

                    Hatch H = new Hatch();
                    H.SetDatabaseDefaults();
                    H.SetHatchPattern(HatchPatternType.PreDefined, "SOLID");
                    H.Associative = true;
                    H.Color = PointColor;
                    ZWDrawer.Add(H, tr,null);
                    idsCol.Add(H.Id);
                    // The loop is appended only after the hatch has been added, since an
                    // associative loop refers to the circle by its ObjectId; EvaluateHatch then
                    // computes the fill.
                    H.AppendLoop(HatchLoopTypes.Default, new ObjectIdCollection() { C.Id });
                    H.EvaluateHatch(true);

                    ZWDrawer.Add(MLL, tr, null);

                    tr.Commit();
                }





                // Records whether any pick replaced the leader; only then does the final vertex
                // clean-up run.
                bool cloned = false;
                while (true)
                {

                    var opts = new PromptPointOptions("\n" + texts.get("IDS_YouAreHere_LeaderPoint"));
                    opts.UseBasePoint = true;
                    opts.BasePoint = PPP;
                    // AllowNone lets Enter end the loop; Enter, Esc or any other non-OK status
                    // breaks out and keeps the leader as it stands.
                    opts.AllowNone = true;
                    var ed = doc.Editor.GetPoint(opts);
              
                    if (ed.Status == PromptStatus.OK)
                    {
                        var Last = ed.Value;
                        PPP = Last;

                        using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                        {

                            MLL = tr.GetObject(MLL.Id, OpenMode.ForWrite) as MLeader;
                            // Each accepted point replaces the leader with a clone: the clone's
                            // first vertex is swapped for the circle's lowest point and the picked
                            // point is appended as its new last vertex, so every pick adds one
                            // vertex to the path.
                            var cln = MLL.Clone() as MLeader;
                            cln.RemoveFirstVertex(0);
                            cln.AddFirstVertex(0, new Point3d(firstPoint.X, firstPoint.Y - r, 0));
                            cln.AddLastVertex(0,Last);

                            // The old leader is erased in the same transaction, and MLL then
                            // tracks the clone, so the next pick and the layer and group step use
                            // the clone's Id.
                            MLL.Erase();
                            // The clone gets the MText created at the start, keeping the label.
                            cln.MLeaderText = MT;

                            ZWDrawer.Add(cln, tr, null);

                            tr.Commit();
                            MLL = cln;
                            cloned = true;

                        }


                    }
                    else
                        break;



                }

        
                // A leader that was never replaced keeps its first placement.
                if (cloned)
                using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                {
                    MLL = tr.GetObject(MLL.Id, OpenMode.ForWrite) as MLeader;
                    // Two leading vertices of the clone are removed and the anchor is added back,
                    // so the finished leader has a single start at the circle's edge.
                    MLL.RemoveFirstVertex(0);
                    MLL.RemoveFirstVertex(0);
                    MLL.AddFirstVertex(0, new Point3d(firstPoint.X, firstPoint.Y - r, 0));
                    tr.Commit();
                }
                // The leader's Id is added only now because MLL may have been replaced several
                // times; only the surviving leader joins the circle and hatch.
                idsCol.Add(MLL.Id);
                // The layer name comes from the text provider; the three entities are then joined
                // as one group.
                ZWBHP_Vertical.Tools.PutEntitiesOnLayer(texts.get("IDS_Layers_YouAreHere"), idsCol);
                ZWBHP_Vertical.Tools.JoinAsGroup(idsCol);
            }
        }

        /// <summary>
        /// Init, LicErr and texts used below come from ZWBHP.ZWBHP_cmd, built here with a
        /// ZWBHP.Texts instance.
        /// </summary>
        public class YouAreHere_cmd : ZWBHP.ZWBHP_cmd
        {
            /// <summary>
            /// Same name as the CommandMethod attribute; cmdname returns it.
            /// </summary>
            const string _cmdName = "YouAreHere";

            public YouAreHere_cmd() :base(new ZWBHP.Texts())
            {

            }

            
            public override string cmdname()
            {
                return _cmdName;
            }

            [CommandMethod("YouAreHere")]
            public static void YouAreHere()
            {
                // A fresh instance is created for each invocation of the command.
                YouAreHere_cmd cmd = new YouAreHere_cmd();
                
                cmd.Run();
            }


            void Run()
            {
                // A non-OK status from Init ends the command after LicErr, before any prompt.
                ErrorStatus bbb = Init();
                if (bbb != ErrorStatus.OK)
                {
                    LicErr();
                    return;
                }

                Document doc = dwg.DocumentManager.MdiActiveDocument;

                //Pobranie punktu z linii komend
                var pp = new PromptPointOptions("\n" + texts.get("IDS_PickStartPoint"));
                // Choosing the settings keyword opens the dialog and then repeats the prompt, so
                // settings can be changed any number of times before a point is picked.
                pp.Keywords.Add(texts.get("IDS_Settings"));
                PromptPointResult ppr;
                while (true)
                {


                    ppr = doc.Editor.GetPoint(pp);


                    if (ppr.Status == PromptStatus.Keyword)
                    {

                        YouAreHere_Settings_dlg dlg = new YouAreHere_Settings_dlg(texts);
                        dlg.ShowDialog();
                    }
                    if (ppr.Status == PromptStatus.OK)
                        break;
                    // Cancel or Error leaves without drawing; any other status, such as a keyword,
                    // loops back to the prompt.
                    if ((ppr.Status == PromptStatus.Cancel) || (ppr.Status == PromptStatus.Error))
                        return;

                }

                ZWBHP_Symbols.Special.YouAreHere.Draw(ppr.Value,texts);





            }
        }


        /// <summary>
        /// Mutable defaults read by Draw on every call: a grey leader, a darker grey filled circle,
        /// the label text and the circle radius in drawing units.
        /// </summary>
        static class YouAreHere_Settings
        {
            public static Color refLineColor = Color.FromRgb(150, 150, 150);
            public static Color PointColor = Color.FromRgb(80, 80, 80);
            public static string text = "JESTEŚ TUTAJ";
            public static double radius = 5;
        }
    }
}
