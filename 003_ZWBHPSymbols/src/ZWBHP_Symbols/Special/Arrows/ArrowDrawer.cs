using Library;
using CalriTor;
using ZWBHP;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using Application = ZwSoft.ZwCAD.ApplicationServices.Core.Application;

namespace ZWBHP_Symbols.Special.Arrows
{
    static class ArrowDrawer
    {
        /// <summary>
        /// Imports the arrow's drawing, then moves and rotates a reference to it with the jigs and
        /// adds it on the horizontal layer; a cancel ends the transaction uncommitted.
        /// </summary>
        internal static void InsertIntoDrawing(string name)
        {
            ITextProvider texts = ZWBHP_cmd.texts;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            using (Transaction tr = doc.TransactionManager.StartTransaction())
            {
                ObjectId blockId = ObjectId.Null;
                new BlockImporter().Import(ZWBHP_App.TemplatesPath + @"\Horizontal\Arrows\" + name + ".dwg", doc.Database, tr, ref blockId);
                if (blockId.IsNull)
                    return;
                BlockReference br = new BlockReference(Point3d.Origin, blockId);
                br.ScaleFactors = new Scale3d(ZWBHP_Settings.ScaleFactor);
                JigMover mover = new JigMover(br);
                mover.Message = "\n" + texts.get("IDS_Signs_Position");
                if (!mover.Evaluate())
                    return;
                JigRotator rotator = new JigRotator(br);
                rotator.Message = "\n" + texts.get("IDS_Signs_Rotation");
                if (!rotator.Evaluate())
                    return;
                ZWDrawer.Add(br, tr);
                ObjectIdCollection ids = new ObjectIdCollection();
                ids.Add(br.Id);
                ZWBHP_Vertical.Tools.PutEntitiesOnLayer(texts.get("IDS_Layers_Horizontal"), ids);
                tr.Commit();
            }
        }
    }
}
