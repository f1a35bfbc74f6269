/*
 * A concrete IHelp that only stores a help path and a topic id; its Define does nothing.
 */
using System.Windows.Forms;

namespace Library
{
    public class DlgHelp : IHelp
    {
        public DlgHelp(string path, string topic)
            : base(path, topic)
        {
        }
        public override void Define()
        {
        }
    }
}
