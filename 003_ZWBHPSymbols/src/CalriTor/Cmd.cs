using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Runtime;

namespace CalriTor
{
    /// <summary>
    /// Base of a plug-in command: Init is OK while a document is active.
    /// </summary>
    public abstract class Cmd
    {
        public virtual ErrorStatus Init()
        {
            return Application.DocumentManager.MdiActiveDocument == null ? ErrorStatus.NoDocument : ErrorStatus.OK;
        }
        public abstract string cmdname();
        public abstract string helppath();
        public abstract string helpID();
    }
}
