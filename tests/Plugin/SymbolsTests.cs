using System;
using System.Linq;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace ZWBHP.Tests
{
    public class SymbolsTests
    {
        /// <summary>
        /// This uses its own transaction so the block table can be read after the command has
        /// finished.
        /// </summary>
        static bool HasBlock(string name)
        {
            using (Transaction tr = Plugin.Db.TransactionManager.StartTransaction())
                return ((BlockTable)tr.GetObject(Plugin.Db.BlockTableId, OpenMode.ForRead)).Has(name);
        }

        [Fact]
        public void PoleBumperPlacesThePoleBlock()
        {
            Plugin.Start();
            Plugin.Run("PoleBumper", "30,40");
            BlockReference br = Assert.Single(Plugin.All<BlockReference>());
            Assert.Equal(("Pole", new Point3d(30, 40, 0), 1.0), (br.Name, br.Position, br.ScaleFactors.X));
        }

        /// <summary>
        /// The yellow line under the black dashes along (0,0) (100,0) (100,50), a filled yellow post
        /// at each vertex, all on the bumpers layer in one group.
        /// </summary>
        static void AssertLineBumper()
        {
            var pls = Plugin.All<Polyline>();
            // Posts are closed five-point squares, so three vertices pick out the two bumper
            // lines.
            var lines = pls.Where(p => p.NumberOfVertices == 3).ToList();
            Assert.Equal(2, lines.Count);
            Assert.All(lines, l => Assert.Equal("0,0 100,0 100,50", Drawn.Pts(l)));
            // Order matters: the yellow line comes before the black dashed one that lies over it.
            Assert.Equal(new[] { "246,237,14", "0,0,0" }, lines.Select(l => l.Color.ToString()));
            Assert.Equal("ZWCAD_ISO03W100", lines[1].Linetype);
            var posts = pls.Except(lines).Select(Drawn.Pts);
            // Each post is a 20 x 20 square centred on a vertex, e.g. (90,-10) to (110,10) around
            // (100,0).
            Assert.Equal(new[] { "-10,-10 10,-10 10,10 -10,10 -10,-10", "90,-10 110,-10 110,10 90,10 90,-10",
                "90,40 110,40 110,60 90,60 90,40" }, posts);
            var hatches = Plugin.All<Hatch>();
            Assert.Equal(3, hatches.Count);
            // Each post's fill is worked out from its square: 20 x 20.
            Assert.All(hatches, h => Assert.Equal(("SOLID", "246,237,14", 1, 400.0), (h.PatternName, h.Color.ToString(), h.GetAssociatedObjectIds().Count, h.Area)));
            Drawn.OnLayerInOneGroup("IDS_Layers_Bumpers", 2);
        }

        [Fact]
        public void LineBumperIsDrawnWithPostsAtItsVertices()
        {
            Plugin.Start();
            Plugin.Run("LineBumper", "0,0", "100,0", "100,50", "");
            AssertLineBumper();
        }

        [Fact]
        public void LineBumperConvertsAPickedPolyline()
        {
            Plugin.Start();
            // The helper returns the handle of the new open polyline, which is then typed at the
            // selection prompt.
            string picked = Drawn.Polyline(false, 0, 0, 100, 0, 100, 50);
            Plugin.Run("LineBumper", Plugin.Text("IDS_Select"), picked, Plugin.Text("IDS_Yes"));
            // Answering yes removes the picked polyline, so its handle must no longer be found.
            Assert.DoesNotContain(Plugin.All<Entity>(), e => e.Handle.ToString() == picked);
            AssertLineBumper();
        }

        [Fact]
        public void RampIsPlacedAndRotatedOnItsLayer()
        {
            Plugin.Start();
            Plugin.Run("Ramp", "30,40", "90");
            BlockReference br = Assert.Single(Plugin.All<BlockReference>());
            Assert.Equal(("ZWBHP_Ramp", new Point3d(30, 40, 0), 1.0), (br.Name, br.Position, br.ScaleFactors.X));
            // The rotation is entered in degrees: 90 becomes pi / 2 radians, compared to 9
            // decimals.
            Assert.Equal(Math.PI / 2, br.Rotation, 9);
            Assert.Equal(Plugin.Text("IDS_Layers_Ramps"), br.Layer);
        }

        [Fact]
        public void RampCancelledAtTheRotationLeavesTheDrawingAsItWas()
        {
            Plugin.Start();
            Plugin.Run("Ramp", "30,40", "ESC");
            Assert.Empty(Plugin.All<Entity>());
            // Cancelling must also remove the block definition the command added, not only the
            // reference.
            Assert.False(HasBlock("ZWBHP_Ramp"));
        }

        [Fact]
        public void YouAreHereDrawsAFilledPointWithItsLeader()
        {
            Plugin.Start();
            Plugin.Run("YouAreHere", "100,100", "150,150", "");
            Circle c = Assert.Single(Plugin.All<Circle>());
            // A radius of 5 puts the bottom of the point at (100,95), where the leader starts.
            Assert.Equal((new Point3d(100, 100, 0), 5.0, "80,80,80"), (c.Center, c.Radius, c.Color.ToString()));
            Hatch h = Assert.Single(Plugin.All<Hatch>());
            Assert.Equal(("SOLID", "80,80,80"), (h.PatternName, h.Color.ToString()));
            // The fill is associated with the circle alone.
            Assert.Equal(new[] { c.ObjectId }, h.GetAssociatedObjectIds().Cast<ObjectId>());
            MLeader m = Assert.Single(Plugin.All<MLeader>());
            // The leader runs from the bottom of the point to the last picked point.
            Assert.Equal((2, new Point3d(100, 95, 0), new Point3d(150, 150, 0)), (m.VerticesCount(0), m.GetVertex(0, 0), m.GetLastVertex(0)));
            Assert.Equal(("150,150,150", "JESTEŚ TUTAJ"), (m.Color.ToString(), m.MLeaderText.Contents));
            Drawn.OnLayerInOneGroup("IDS_Layers_YouAreHere");
        }

        [Fact]
        public void YouAreHereWithoutALeaderPointKeepsItsFirstLeader()
        {
            Plugin.Start();
            // The empty answer skips the leader point.
            Plugin.Run("YouAreHere", "100,100", "");
            MLeader m = Assert.Single(Plugin.All<MLeader>());
            // Without a leader point, the leader keeps the two vertices from the centre down to
            // (100,95).
            Assert.Equal((2, new Point3d(100, 100, 0), new Point3d(100, 95, 0)), (m.VerticesCount(0), m.GetVertex(0, 0), m.GetLastVertex(0)));
        }
    }
}
