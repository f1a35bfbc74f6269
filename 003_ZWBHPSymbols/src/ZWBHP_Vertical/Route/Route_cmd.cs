using Library;
using CalriTor;
using ZWBHP;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using Application = ZwSoft.ZwCAD.ApplicationServices.Core.Application;

namespace ZWBHP_Vertical.Route
{
    public class Route_cmd : ZWBHP_cmd
    {
        const string _cmdName = "NewRoute";

        public Route_cmd() : base(new Texts()) { }

        public override string cmdname()
        {
            return _cmdName;
        }

        [CommandMethod(_cmdName)]
        public static void NewRoute()
        {
            Route_cmd cmd = new Route_cmd();
            if (cmd.Init() != ErrorStatus.OK)
            {
                cmd.LicErr();
                return;
            }
            new RouteConfig_dlg(texts).ShowDialog();
        }

        /// <summary>
        /// Draws the two edges of a route of the given width along the picked path, as one group.
        /// refLine: 0 the path is the middle, 1 the upper edge, 2 the lower edge.
        /// </summary>
        internal static void Draw(int width, int refLine, ITextProvider texts)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            PromptPointResult ppr = ed.GetPoint("\n" + texts.get("IDS_Drawing_SelectFirstPoint"));
            if (ppr.Status != PromptStatus.OK)
                return;
            Polyline path = new Polyline();
            path.AddVertexAt(0, ppr.Value.As2D(), 0, 0, 0);
            while (true)
            {
                PromptPointOptions ppo = new PromptPointOptions("\n" + texts.get("IDS_Drawing_SelectNextPoint"))
                    { UseBasePoint = true, BasePoint = ppr.Value, AllowNone = true };
                ppr = ed.GetPoint(ppo);
                if (ppr.Status == PromptStatus.None)
                    break;
                if (ppr.Status != PromptStatus.OK)
                    return;
                path.AddVertexAt(path.NumberOfVertices, ppr.Value.As2D(), 0, 0, 0);
            }
            if (path.NumberOfVertices < 2)
                return;

            double[] offsets = refLine == 0 ? new[] { width / 2.0, -width / 2.0 }
                : refLine == 1 ? new[] { 0.0, -width } : new[] { 0.0, width };
            ObjectIdCollection ids = new ObjectIdCollection();
            using (Transaction tr = doc.TransactionManager.StartTransaction())
            {
                foreach (double offset in offsets)
                {
                    Polyline edge = offset == 0 ? path : (Polyline)path.GetOffsetCurves(offset)[0];
                    edge.Color = ZwSoft.ZwCAD.Colors.Color.FromRgb(246, 237, 14);
                    edge.ConstantWidth = ZWBHP_Settings.LineWidth;
                    ZWDrawer.Add(edge, tr);
                    ids.Add(edge.Id);
                }
                tr.Commit();
            }
            Tools.PutEntitiesOnLayer(texts.get("IDS_Layers_Horizontal"), ids);
            Tools.JoinAsGroup(ids);
        }
    }
}
