/*
 * Event data carrying a block name and a path as public fields that the constructor sets.
 */
namespace Library.Exceptions
{
    public class TemplateNotFoundEventArgs : System.EventArgs
    {
        public string blockName;
        public string path;
        public TemplateNotFoundEventArgs(string blockName, string path)
        {
            this.blockName = blockName;
            this.path = path;
        }
    }
}
