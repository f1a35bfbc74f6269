/*
 * Registers the BHPLibrary command, which checks the license through the base command class and
 * then opens the library dialog.
 */
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using ZWBHP;
using CalriTor;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.ApplicationServices;

namespace ZWBHP_Symbols.Library
{
    public class Library_cmd : ZWBHP_cmd
    {
        private const string _cmdName = "BHPLibrary";

        public override string cmdname()
        {
            return _cmdName;
        }

        public Library_cmd() : base(new Texts())
        {
        }

        [CommandMethod("BHPLibrary")]
        public void Library()
        {
            // Each invocation builds a fresh command object, whose constructor hands a new Texts
            // to the base class.
            Library_cmd groupCmd = new Library_cmd();
            groupCmd.Run();
        }

        private void Run()
        {
            ZwSoft.ZwCAD.Runtime.ErrorStatus err = this.Init();
            // A non-OK status from Init shows the license error, and no dialog opens.
            if (err != ZwSoft.ZwCAD.Runtime.ErrorStatus.OK)
            {
                this.LicErr();
                return;
            }

            // Both stores are loaded before the dialog shows; LibraryStore's EnsureLoaded returns
            // at once after a successful load.
            DescriptionDatabase.EnsureLoaded();
            LibraryStore.EnsureLoaded();
            Library_dlg.ShowForm(ZWBHP_cmd.texts);
        }
    }
}
