using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZWBHP_Symbols.Special.Arrows;
using F = ZWBHP.Tests.Plugin;

namespace ZWBHP.Tests
{
    public class ArrowsTests
    {
        [Fact]
        public void ArrowsListsTheTemplatesAndInsertsThePickedOne()
        {
            F.Start();
            Dictionary<string, string> listed = null;
            F.OnForm<Arrows_dlg>(f =>
            {
                ListView lv = f.Controls.OfType<ListView>().Single();
                listed = lv.Items.Cast<ListViewItem>().ToDictionary(i => i.Text, i => i.SubItems[1].Text);
                lv.Items.Cast<ListViewItem>().Single(i => i.Text == "WPrawo").Selected = true;
                f.Controls.OfType<Button>().Single(b => b.Text == F.Text("IDS_Insert")).PerformClick();
                f.Close();
            });
            F.Run("Arrows", "20,5", "90");
            Assert.Equal(new[] { "Prosto", "ProstoWPrawo", "WLewo", "WPrawo" }, listed.Keys.OrderBy(k => k, StringComparer.Ordinal));
            Assert.Equal("Strzałka kierunkowa w prawo", listed["WPrawo"]);
            BlockReference br = Assert.Single(F.All<BlockReference>());
            Assert.Equal("WPrawo", br.Name);
            Assert.Equal(new Point3d(20, 5, 0), br.Position);
            Assert.Equal(Math.PI / 2, br.Rotation, 9);
            Assert.Equal(F.Text("IDS_Layers_Horizontal"), br.Layer);
        }
    }
}
