using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Colors;
using CalriTor;

namespace ZWBHP_Vertical
{
    /// <summary>
    /// Draws stairs: a yellow outline from the start, width and length points, hatched with the
    /// double hatch on a yellow background.
    /// </summary>
    class Stairs_cmd : ZWBHP.ZWBHP_cmd
    {
        const string _cmdname = "Stairs";

        public override string cmdname()
        {
            return _cmdname;
        }
        public Stairs_cmd() : base(new ZWBHP.Texts())
        {
        }

        [CommandMethod("Stairs")]
        public static void Stairs()
        {
            Stairs_cmd cmd = new Stairs_cmd();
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

            // One transaction, committed only at the end, so a cancel at any prompt leaves the
            // drawing as it was.
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                PromptPointResult a = ed.GetPoint("\n" + texts.get("IDS_Stairs_StartPoint"));
                if (a.Status != PromptStatus.OK)
                    return;
                PromptPointResult b = ed.GetPoint(new PromptPointOptions("\n" + texts.get("IDS_Stairs_Width"))
                    { UseBasePoint = true, BasePoint = a.Value });
                if (b.Status != PromptStatus.OK)
                    return;
                PromptPointResult c = ed.GetPoint(new PromptPointOptions("\n" + texts.get("IDS_Stairs_Length"))
                    { UseBasePoint = true, BasePoint = b.Value });
                if (c.Status != PromptStatus.OK)
                    return;

                double w = ZWBHP.ZWBHP_Settings.LineWidth;
                Point2d A = a.Value.As2D();
                Point2d B = b.Value.As2D();
                Point2d C = c.Value.As2D();

                // The fourth corner is C moved back by the width vector, so the outline is a
                // parallelogram.
                Polyline pl = new Polyline();
                pl.AddVertexAt(0, A, 0, w, w);
                pl.AddVertexAt(1, B, 0, w, w);
                pl.AddVertexAt(2, C, 0, w, w);
                pl.AddVertexAt(3, C - (B - A), 0, w, w);
                pl.Closed = true;
                pl.Color = Color.FromRgb(246, 237, 14);
                ZWDrawer.Add(pl, tr);

                Hatch hatch = new Hatch();
                hatch.SetHatchPattern(HatchPatternType.PreDefined, "SOLID");
                ZWDrawer.Add(hatch, tr);
                hatch.Associative = true;
                hatch.Color = Color.FromRgb(0, 0, 0);
                hatch.PatternScale = ZWBHP.ZWBHP_Settings.ScaleFactor;
                hatch.BackgroundColor = Color.FromRgb(246, 237, 14);
                hatch.EvaluateHatch(true);
                hatch.SetHatchPattern(HatchPatternType.UserDefined, "DoubleHatch");
                hatch.AppendLoop(HatchLoopTypes.Outermost, new ObjectIdCollection() { pl.ObjectId });

                ObjectIdCollection ids = new ObjectIdCollection() { pl.Id, hatch.Id };
                Tools.PutEntitiesOnLayer(texts.get("IDS_Layers_Stairs"), ids);
                Tools.JoinAsGroup(ids);
                tr.Commit();
            }
        }
    }
}
