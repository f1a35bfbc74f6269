using System.Linq;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using F = ZWBHP.Tests.Plugin;

namespace ZWBHP.Tests
{
    public class StairsTests
    {
        [Fact]
        public void StairsDrawTheHatchedOutlineAsOneGroup()
        {
            F.Start();
            // The fourth vertex is the third point minus the first edge: (12 - 10, 30 - 0) gives
            // (2,30).
            F.Run("Stairs", "0,0", "10,0", "12,30");
            Polyline pl = Assert.Single(F.All<Polyline>());
            Assert.Equal(new[] { new Point2d(0, 0), new Point2d(10, 0), new Point2d(12, 30), new Point2d(2, 30) },
                Enumerable.Range(0, 4).Select(pl.GetPoint2dAt));
            Assert.True(pl.Closed);
            Assert.Equal("246,237,14", pl.Color.ToString());
            Assert.Equal(5, pl.GetStartWidthAt(3));
            Hatch h = Assert.Single(F.All<Hatch>());
            Assert.Equal("DoubleHatch", h.PatternName);
            Assert.Equal("0,0,0", h.Color.ToString());
            Assert.Equal("246,237,14", h.BackgroundColor.ToString());
            // The pattern scale follows the saved scale setting.
            Assert.Equal(ZWBHP_Settings.ScaleFactor, h.PatternScale);
            Assert.True(h.Associative);
            Assert.Equal(pl.ObjectId, Assert.Single(h.GetAssociatedObjectIds()));
            Assert.All(new Entity[] { pl, h }, e => Assert.Equal(F.Text("IDS_Layers_Stairs"), e.Layer));
            // The group holds the outline first, then its hatch.
            Assert.Equal(new[] { pl.ObjectId, h.ObjectId }, Assert.Single(F.Groups()).GetAllEntityIds());
        }

        [Fact]
        public void StairsCancelledAtTheLengthLeaveNothing()
        {
            F.Start();
            // Cancelling at the third prompt must leave no entity and no empty group.
            F.Run("Stairs", "0,0", "10,0", "ESC");
            Assert.Empty(F.All<Entity>());
            Assert.Empty(F.Groups());
        }
    }
}
