/*
 * Registers the EvacuationRoute command: after the base Init check it asks for the start point,
 * offering a settings keyword, and hands that point to EvacuationRoute.Draw.
 */
using BHP = ZWBHP;
using Zw = ZwSoft.ZwCAD;
using ZW = CalriTor;
using Lib = Library;

namespace ZWBHP_Symbols.Special.EvacuationRoute
{
    class EvacuationRoute_cmd : BHP.ZWBHP_cmd
    {
        const string _cmdName = "EvacuationRoute";

        public EvacuationRoute_cmd() : base(new BHP.Texts())
        { }
        public override string cmdname()
        {
            return _cmdName;
        }
        
        [Zw.Runtime.CommandMethod(_cmdName)]
        public void EvacuationRoute()
        {
            EvacuationRoute_cmd cmd = new EvacuationRoute_cmd();
            cmd.Run();
        }
        private void Run()
        {
            // A non-OK status from Init is reported through LicErr and stops the command before
            // any prompt.
            Zw.Runtime.ErrorStatus err = base.Init();
            if (err != Zw.Runtime.ErrorStatus.OK)
            {
                LicErr();
                return;
            }
            Zw.ApplicationServices.Document doc = Zw.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            Zw.EditorInput.PromptPointOptions pointOpt = new Zw.EditorInput.PromptPointOptions("\n" + texts.get("IDS_PickStartPoint"));
            pointOpt.Keywords.Add(texts.get("IDS_Settings"));

            Zw.EditorInput.PromptPointResult resP;
            // Choosing the settings keyword opens the dialog and then prompts for the start point
            // again, so the dialog is closed before Draw reads the settings.
            while (true)
            {
                resP = doc.Editor.GetPoint(pointOpt);
                if(resP.Status == Zw.EditorInput.PromptStatus.Keyword)
                {
                    EvacuationRoute_Settings_dlg settings = new EvacuationRoute_Settings_dlg(texts);
                    settings.ShowDialog();
                }
                if (resP.Status == Zw.EditorInput.PromptStatus.OK)
                    break;
                // Cancel or Error ends the command without drawing; any other status prompts
                // again.
                if (resP.Status == Zw.EditorInput.PromptStatus.Cancel ||
                    resP.Status == Zw.EditorInput.PromptStatus.Error)
                    return;
            }

            ZWBHP_Symbols.Special.EvacuationRoute.EvacuationRoute.Draw(resP.Value, texts);
        }
    }
}
