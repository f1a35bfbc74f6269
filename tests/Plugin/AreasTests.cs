using System.Linq;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using CadApp = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWBHP.Tests
{
    public class AreasTests
    {
        static double W => ZWBHP_Settings.LineWidth;

        static void AssertHatch(Hatch h, HatchPatternType type, string pattern, string color, string background, Polyline boundary)
        {
            Assert.Equal((type, pattern, 1.0), (h.PatternType, h.PatternName, h.PatternScale));
            Assert.Equal(color, h.Color.ToString());
            Assert.Equal(background, h.BackgroundColor?.ToString());
            Assert.True(h.Associative);
            Assert.Equal(new[] { boundary.ObjectId }, h.GetAssociatedObjectIds().Cast<ObjectId>());
        }

        [Fact]
        public void OnbHatchesADrawnRectangle()
        {
            Plugin.Start();
            Plugin.Run("ONB", Plugin.Text("IDS_Draw"), "0,0", "40,20");
            Polyline pl = Assert.Single(Plugin.All<Polyline>());
            Assert.True(pl.Closed);
            Assert.Equal("0,0 40,0 40,20 0,20", Drawn.Pts(pl));
            Assert.Equal((W, W), (pl.GetStartWidthAt(2), pl.GetEndWidthAt(2)));
            Assert.Equal("0,0,0", pl.Color.ToString());
            Hatch h = Assert.Single(Plugin.All<Hatch>());
            AssertHatch(h, HatchPatternType.CustomDefined, "DoubleHatch", "0,0,0", "246,237,14", pl);
            Assert.Equal(800, h.Area);
            Drawn.OnLayerInOneGroup("IDS_Layers_Horizontal");
        }

        [Fact]
        public void PwzrHatchesAPickedClosedPolylineAndErasesIt()
        {
            Plugin.Start();
            string picked = Drawn.Polyline(true, 0, 0, 50, 0, 25, 40);
            Plugin.Run("PWZR", picked, Plugin.Text("IDS_Yes"));
            Polyline pl = Assert.Single(Plugin.All<Polyline>());
            Assert.NotEqual(picked, pl.Handle.ToString());
            Assert.True(pl.Closed);
            Assert.Equal("0,0 50,0 25,40", Drawn.Pts(pl));
            Assert.Equal(W, pl.GetStartWidthAt(1));
            Assert.Equal("246,237,14", pl.Color.ToString());
            // The out-of-use zone is transparent: no background colour.
            Hatch h = Assert.Single(Plugin.All<Hatch>());
            AssertHatch(h, HatchPatternType.CustomDefined, "DoubleHatch", "246,237,14", null, pl);
            Assert.Equal(1000, h.Area);
            Drawn.OnLayerInOneGroup("IDS_Layers_Horizontal");
        }

        [Fact]
        public void AnOpenPolylineIsRefused()
        {
            Plugin.Start();
            string picked = Drawn.Polyline(false, 0, 0, 50, 0, 25, 40);
            Assert.Contains(Plugin.Text("IDS_Drawing_PolylineNotClosed"), Drawn.Output("ONB", picked));
            Assert.Equal(picked, Assert.Single(Plugin.All<Entity>()).Handle.ToString());
            Assert.Empty(Plugin.Groups());
        }

        [Fact]
        public void PppzDrawsARedCrossedRectangle()
        {
            Plugin.Start();
            Plugin.Run("PPPZ", "0,0", "40,20");
            var pls = Plugin.All<Polyline>();
            Assert.Equal(new[] { "0,0 40,0 40,20 0,20", "0,0 40,20", "40,0 0,20" }, pls.Select(Drawn.Pts));
            Assert.Equal(new[] { true, false, false }, pls.Select(p => p.Closed));
            Assert.All(pls, p => Assert.Equal(("255,0,0", W), (p.Color.ToString(), p.GetEndWidthAt(0))));
            Drawn.OnLayerInOneGroup("IDS_Layers_Horizontal");
        }

        [Fact]
        public void CrossingHatchesTheParallelogramOfThreePoints()
        {
            Plugin.Start();
            Plugin.Run("Crossing", "0,0", "40,0", "50,100", Plugin.Text("IDS_No"));
            Polyline pl = Assert.Single(Plugin.All<Polyline>());
            Assert.True(pl.Closed);
            Assert.Equal("0,0 40,0 50,100 10,100 0,0", Drawn.Pts(pl));
            Assert.Equal(("246,237,14", W), (pl.Color.ToString(), pl.GetStartWidthAt(3)));
            AssertHatch(Assert.Single(Plugin.All<Hatch>()), HatchPatternType.CustomDefined, "CrossingHatch", "246,237,14", null, pl);
            Drawn.OnLayerInOneGroup("IDS_Layers_Horizontal");
        }

        [Fact]
        public void CrossingWithoutItsOutlineKeepsAFillOfItsOwn()
        {
            Plugin.Start();
            Plugin.Run("Crossing", "0,0", "40,0", "50,100", Plugin.Text("IDS_Yes"));
            Assert.Empty(Plugin.All<Polyline>());
            Hatch copy = Assert.Single(Plugin.All<Hatch>());
            Assert.Equal(("CrossingHatch", false), (copy.PatternName, copy.Associative));
            Drawn.OnLayerInOneGroup("IDS_Layers_Horizontal");
        }

        [Fact]
        public void CrossingCancelledAtItsLengthLeavesTheDrawingAsItWas()
        {
            Plugin.Start();
            Plugin.Run("Crossing", "0,0", "40,0", "ESC");
            Assert.Empty(Plugin.All<Entity>());
            Assert.Empty(Plugin.Groups());
            Assert.Equal(Matrix3d.Identity, CadApp.DocumentManager.MdiActiveDocument.Editor.CurrentUserCoordinateSystem);
        }
    }
}
