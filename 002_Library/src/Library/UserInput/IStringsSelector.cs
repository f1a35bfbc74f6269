/*
 * Contract for asking the user to pick strings, returning the dialog result and the picked list.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Library.UserInput
{
    /// <summary>
    /// Prefix: "IAS" 
    /// </summary>
    public interface IStringsSelector
    {
        DialogResult Ask();
        List<string> Selected { get; }
    }
}
