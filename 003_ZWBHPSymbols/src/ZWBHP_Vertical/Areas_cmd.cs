/*
 * Registers ZwCAD commands that each draw one kind of area symbol by handing a fixed name and the
 * class's text provider to AreaReader. Each command method builds a fresh Areas_cmd and passes one
 * of that instance's private drawing methods to Run. Run calls Init and runs the drawing only when
 * Init reports OK; otherwise it calls LicErr and nothing is drawn. Two commands draw named areas,
 * five draw named X symbols through the same DrawX call, and one draws the disabled-area symbol.
 */
using System;
using Library;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.EditorInput;
using ZWBHP_Vertical.Areas;
using ZWBHP;
using ZwSoft.ZwCAD.Runtime;

namespace ZWBHP_Vertical
{
    public class Areas_cmd : ZWBHP_cmd
    {
        /// <summary>
        /// Every instance passes its own text provider to the base, and the private drawing methods
        /// read it through texts.
        /// </summary>
        public Areas_cmd() : base(new ZWBHP.Texts()) { }

        //////////////////////////////////////////////////////
        protected void Run(Action worker)
        {
            // Init gates the whole command: worker runs only when Init returns ErrorStatus.OK.
            if (Init() == ErrorStatus.OK)
            {
                worker();
            }
            else
            {
                // On any other status the worker is skipped, so the command ends without drawing.
                LicErr();
                return;
            }
        }
        //////////////////////////////////////////////////////

        public override string cmdname()
        {
            // Returns an empty name for this command class.
            return "";
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("ONB")]
        public void ONB()
        {
            // A new instance is built per command, so the delegate below binds to that instance
            // and its texts rather than to the one the command was invoked on.
            Areas_cmd cmd = new Areas_cmd();
            cmd.Run(cmd.ObszarNiebezpieczny);
        }
        private void ObszarNiebezpieczny()
        {
            // The name passed here is the only thing that distinguishes this command from OPPZ,
            // which makes the same DrawArea call.
            AreaReader.DrawArea("ObszarNiebezpieczny", texts);
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("OPPZ")]
        public void OPPZ()
        {
            Areas_cmd cmd = new Areas_cmd();
            cmd.Run(cmd.ObszarPrzeciwpozarowy);
        }
        private void ObszarPrzeciwpozarowy()
        {
            AreaReader.DrawArea("ObszarPrzeciwpozarowy", texts);
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("PDPK")]
        public void PDPK()
        {
            Areas_cmd cmd = new Areas_cmd();
            cmd.Run(cmd.NiebieskiX);
        }
        private void NiebieskiX()
        {
            // DrawX is shared by five commands that differ only in the name they pass.
            AreaReader.DrawX("NiebieskiX", texts);
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("PPPZ")]
        public void PPPZ()
        {
            Areas_cmd cmd = new Areas_cmd();
            cmd.Run(cmd.CzerwonyX);
        }
        private void CzerwonyX()
        {
            AreaReader.DrawX("CzerwonyX", texts);
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("PPDK")]
        public void PPDK()
        {
            Areas_cmd cmd = new Areas_cmd();
            cmd.Run(cmd.PomaranczowyX);
        }
        private void PomaranczowyX()
        {
            AreaReader.DrawX("PomaranczowyX", texts);
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("PPGP")]
        public void PPGP()
        {
            Areas_cmd cmd = new Areas_cmd();
            cmd.Run(cmd.ZielonyX);
        }
        private void ZielonyX()
        {
            AreaReader.DrawX("ZielonyX", texts);
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("PPO")]
        public void PPO()
        {
            Areas_cmd cmd = new Areas_cmd();
            cmd.Run(cmd.SzaryX);
        }
        private void SzaryX()
        {
            AreaReader.DrawX("SzaryX", texts);
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("PWZR")]
        public void PWZR()
        {
            Areas_cmd cmd = new Areas_cmd();
            cmd.Run(cmd.PowierzchniaWylaczonaZRuchu);
        }
        private void PowierzchniaWylaczonaZRuchu()
        {
            // Unlike the other workers, this one passes no name, only the text provider.
            AreaReader.DrawDisabledArea(texts);
        }
    }
}
