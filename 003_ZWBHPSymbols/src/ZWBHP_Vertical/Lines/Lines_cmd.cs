using System;
using ZWBHP;
using ZwSoft.ZwCAD.Runtime;

namespace ZWBHP_Vertical.Lines
{
    /// <summary>
    /// One command per floor marking; the command name is also the line's name in Lines.ini.
    /// </summary>
    public class Lines_cmd : ZWBHP_cmd
    {
        public Lines_cmd() : base(new Texts()) { }

        //////////////////////////////////////////////////////
        protected void Run(Action worker)
        {
            if (Init() == ErrorStatus.OK)
            {
                worker();
            }
            else
            {
                LicErr();
            }
        }
        //////////////////////////////////////////////////////

        public override string cmdname()
        {
            return "";
        }

        static void Draw(string name)
        {
            Lines_cmd cmd = new Lines_cmd();
            cmd.Run(() => LineReader.DrawLine(name, texts));
        }

        [CommandMethod("TWPR")]
        public void TWPR() { Draw("TWPR"); }

        [CommandMethod("TWPR_D")]
        public void TWPR_D() { Draw("TWPR_D"); }

        [CommandMethod("TWPS")]
        public void TWPS() { Draw("TWPS"); }

        [CommandMethod("TWPS2")]
        public void TWPS2() { Draw("TWPS2"); }

        [CommandMethod("TWPK")]
        public void TWPK() { Draw("TWPK"); }

        [CommandMethod("TWPG")]
        public void TWPG() { Draw("TWPG"); }

        [CommandMethod("TWPO")]
        public void TWPO() { Draw("TWPO"); }

        [CommandMethod("TWPKO")]
        public void TWPKO() { Draw("TWPKO"); }

        [CommandMethod("TWPPZ")]
        public void TWPPZ() { Draw("TWPPZ"); }

        [CommandMethod("TWRTA")]
        public void TWRTA() { Draw("TWRTA"); }

        [CommandMethod("TWPN")]
        public void TWPN() { Draw("TWPN"); }
    }
}
