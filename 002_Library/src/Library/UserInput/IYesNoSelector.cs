using System.Windows.Forms;

namespace Library.UserInput
{
    /// <summary>
    /// Prefix: "IAS" 
    /// </summary>
    public interface IYesNoSelector
    {
        /// <summary>
        /// Returns the user's answer as a DialogResult.
        /// </summary>
        DialogResult Ask();
    }
}
