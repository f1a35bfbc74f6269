/*
 * Places a ramp symbol: imports the block definition from the Ramp.dwg file under the data path,
 * then lets the user position and rotate a reference to it with two jigs before adding it to the
 * drawing on the ramps layer. The reference is added and the transaction committed only after both
 * jigs succeed; leaving either jig disposes the transaction without a commit.
 */
using System.Linq;
using BHP = ZWBHP;
using Zw = ZwSoft.ZwCAD;
using ZW = CalriTor;
using Lib = Library;

namespace ZWBHP_Symbols.Special.Ramp
{
    class Ramp_cmd : BHP.ZWBHP_cmd
    {
        const string _cmdName = "Ramp";

        public Ramp_cmd() : base(new BHP.Texts())
        { }
        public override string cmdname()
        {
            return _cmdName;
        }


        [Zw.Runtime.CommandMethod(_cmdName)]
        public static void Ramp()
        {
            Ramp_cmd cmd = new Ramp_cmd();
            cmd.InsertBlock(BHP.ZWBHP_App.DataPath + @"\Blocks\Ramp.dwg", "ZWBHP_Ramp");
        }

        private void InsertBlock(string BlockPath, string name)
        {
            // Init must return OK; otherwise LicErr reports it and nothing is imported.
            Zw.Runtime.ErrorStatus err = base.Init();
            if (err != Zw.Runtime.ErrorStatus.OK)
            {
                LicErr();
                return;
            }
            Zw.ApplicationServices.Document doc =
                Zw.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            using (Zw.DatabaseServices.Transaction tr = doc.TransactionManager.StartTransaction())
            {
                // Get the block table from the drawing
                Zw.DatabaseServices.BlockTable bt = (Zw.DatabaseServices.BlockTable)tr.GetObject(doc.Database.BlockTableId, Zw.DatabaseServices.OpenMode.ForRead);

                // Open the Block table record ModelSpace for write
                Zw.DatabaseServices.BlockTableRecord btr = (Zw.DatabaseServices.BlockTableRecord)tr.GetObject(bt[Zw.DatabaseServices.BlockTableRecord.ModelSpace], Zw.DatabaseServices.OpenMode.ForWrite);

                ZW.BlockImporter bImporter = new ZW.BlockImporter();
                Zw.DatabaseServices.ObjectId blockId = new Zw.DatabaseServices.ObjectId();
                // blockId receives the id of the imported definition through the ref parameter.
                bImporter.Import(BlockPath, doc.Database, tr, ref blockId);
                Zw.DatabaseServices.Entity reader = tr.GetObject(blockId, Zw.DatabaseServices.OpenMode.ForRead) as Zw.DatabaseServices.Entity;

                // The reference looks up its definition by name, so name must match the block name
                // the import creates; it starts at the origin and the jig then moves it.
                Zw.DatabaseServices.BlockReference br = new Zw.DatabaseServices.BlockReference(new Zw.Geometry.Point3d(0,0,0), bt[name]);
                // One uniform scale factor from the global settings applies to all three axes.
                br.ScaleFactors = new Zw.Geometry.Scale3d(BHP.ZWBHP_Settings.ScaleFactor);
                ZW.JigMover jigMover = new ZW.JigMover(br);
                jigMover.Message = texts.get("IDS_Ramps_Position");
                // A false result from either jig means the user left it, so the transaction is
                // disposed without a commit.
                if (!jigMover.Evaluate())
                {
                    tr.Dispose();
                    return;
                }
                ZW.JigRotator jigRotator = new ZW.JigRotator(br);
                jigRotator.Message = texts.get("IDS_Ramps_Rotation");
                if (!jigRotator.Evaluate())
                {
                    tr.Dispose();
                    return;
                }
                // The reference enters the drawing only now, after both jigs succeeded, and needs
                // its id before it can be put on the layer.
                ZW.ZWDrawer.Add(br, tr);
                string layerName = texts.get("IDS_Layers_Ramps");
                Zw.DatabaseServices.ObjectIdCollection objIds = new Zw.DatabaseServices.ObjectIdCollection();
                objIds.Add(br.Id);
                ZWBHP_Vertical.Tools.PutEntitiesOnLayer(layerName, objIds);

                tr.Commit();
            }
        }
    }
}
