using System.Linq;
using System.Windows.Forms;
using Library;
using Library.Controls;
using Xunit;

namespace LibraryTests
{
    public class ControlsTests
    {
        [Fact]
        public void FileLocalizatorNeedsAPath()
        {
            using (var loc = new FileLocalizator(null, FileLocalizator.Mode.Dir))
            {
                Assert.False(loc.IsValidLocalization());
                loc.SelectedPath = "C:\\Szablony\\";
                Assert.True(loc.IsValidLocalization());
            }
        }

        [Fact]
        public void ReversingATreeFlipsEveryRootAndItsChildren()
        {
            using (var tree = new TreeView())
            {
                tree.Nodes.Add("a").Nodes.Add("a1").Checked = true;
                tree.Nodes.Add("b").Nodes.Add("b1");
                tree.ReversChecked();
                Assert.Equal(new[] { true, false, true, true }, tree.Nodes.Cast<TreeNode>()
                    .SelectMany(n => new[] { n, n.Nodes[0] }).Select(n => n.Checked));
            }
        }

        [Fact]
        public void CursorIsNotSetInAReadOnlyCell()
        {
            using (var form = new Form())
            {
                var grid = new DataGridView();
                form.Controls.Add(grid);
                form.Show();
                grid.Columns.Add("Text", "Text");
                grid.Rows.Add("abc");
                grid.CurrentCell = grid[0, 0];
                grid.CurrentCell.ReadOnly = true;
                Assert.False(grid.SetCursorPosition(1));
            }
        }
    }
}
