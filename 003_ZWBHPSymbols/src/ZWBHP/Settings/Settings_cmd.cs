using System;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Colors;
using Library;

namespace ZWBHP.Settings
{
    public class Settings_cmd : ZWBHP_cmd
    {
        private const string _cmdName = "ZWBHP:Settings";

        /// <summary>
        /// Each instance builds its own Texts for the base class, while Run receives the shared
        /// static texts.
        /// </summary>
        public Settings_cmd() : base(new Texts()) { }

        public override String cmdname() {
            return _cmdName;
        }

        /// <summary>
        /// The command name is repeated here because the attribute needs a constant; keep it equal
        /// to _cmdName.
        /// </summary>
        [CommandMethod("ZWBHP:Settings")]
        public static void Settings() {
            // define the command instance
            Settings_cmd _cmd = new Settings_cmd();
            // run the command
            _cmd.Run(texts);
        }
        /// <summary>
        /// Init, tests licence, runs dialog. 
        /// </summary>
        /// <param name="texts"> texts to pass to dialog </param>
        private void Run(ITextProvider texts) {
            // The dialog only opens when base initialisation, which includes the licence check,
            // returns OK.
            ErrorStatus r = base.Init();
            if (r != ErrorStatus.OK) {
                LicErr();
                return;
            }

            using (Settings_dlg dlg = new Settings_dlg(texts))
                dlg.ShowDialog();
        }
    }
}
