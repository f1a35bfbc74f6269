using System;
using ZwSoft.ZwCAD.Runtime;
using Library;

namespace ZWBHP_Symbols.Special.Arrows
{
    public class Arrows_cmd : ZWBHP.ZWBHP_cmd
    {
        private const string _cmdName = "Arrows";

        public Arrows_cmd() : base(new ZWBHP.Texts()) { }

        public override String cmdname() {
            return _cmdName;
        }

        [CommandMethod("Arrows")]
        public static void Arrows() {
            Arrows_cmd _cmd = new Arrows_cmd();
            _cmd.Run(texts);
        }
        /// <summary>
        /// Init, tests licence, runs dialog.
        /// </summary>
        private void Run(ITextProvider texts) {
            ErrorStatus r = base.Init();
            if (r != ErrorStatus.OK) {
                LicErr();
                return;
            }

            Arrows_dlg dlg = new Arrows_dlg(texts);
            dlg.ShowDialog();
        }
    }
}
