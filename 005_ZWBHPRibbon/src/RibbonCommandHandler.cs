using System;
using System.Windows.Input;

namespace ZWBHP_Ribbon
{
    /// <summary>
    /// A ribbon button's command: runs the given command line in the active document.
    /// </summary>
    public class RibbonCommandHandler : ICommand
    {
        private readonly string cmd;

        public RibbonCommandHandler(string cmd)
        {
            this.cmd = cmd;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.SendStringToExecute(cmd + " ", true, false, true);
        }
    }
}
