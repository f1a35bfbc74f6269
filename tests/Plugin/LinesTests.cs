using System.Linq;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using F = ZWBHP.Tests.HostFixture;

namespace ZWBHP.Tests
{
    [Collection("Host")]
    public class LinesTests
    {
        [Fact]
        public void SingleColourLineDrawnPointByPointAndClosed()
        {
            F.Start();
            F.Run("TWPK", "0,0", "10,0", "10,10", F.Text("IDS_Close"));
            Polyline pl = Assert.Single(F.All<Polyline>());
            Assert.Equal(3, pl.NumberOfVertices);
            Assert.True(pl.Closed);
            Assert.Equal("0,0,255", pl.Color.ToString());
            Assert.Equal(5, pl.GetStartWidthAt(2));
            Assert.Equal(F.Text("IDS_Layers_Horizontal"), pl.Layer);
        }

        [Fact]
        public void TwoColourLineDrawnAsAGroupedPair()
        {
            F.Start();
            F.Run("TWPPZ", "0,0", "10,0", "10,10", F.Text("IDS_Close"));
            var pls = F.All<Polyline>();
            Assert.Equal(new[] { "255,0,0", "255,255,255" }, pls.Select(p => p.Color.ToString()));
            Assert.All(pls, p => Assert.True(p.Closed && p.NumberOfVertices == 3 && p.Layer == F.Text("IDS_Layers_Horizontal")));
            Assert.Equal("ZWCAD_ISO03W100", pls[1].Linetype);
            Assert.Equal(pls.Select(p => p.ObjectId), Assert.Single(F.Groups()).GetAllEntityIds());
        }

        [Fact]
        public void PickedPolylineConvertedWithTheBaseLineDeleted()
        {
            F.Start();
            Polyline old = new Polyline();
            old.AddVertexAt(0, new Point2d(0, 0), 0.5, 0, 0);
            old.AddVertexAt(1, new Point2d(10, 0), 0, 0, 0);
            F.Run("TWPS", F.Text("IDS_Select"), F.Add(old), F.Text("IDS_Yes"));
            Polyline pl = Assert.Single(F.All<Polyline>());
            Assert.NotEqual(old.ObjectId, pl.ObjectId);
            Assert.Equal("255,255,255", pl.Color.ToString());
            Assert.Equal(0.5, pl.GetBulgeAt(0));
            Assert.Equal(new Point2d(10, 0), pl.GetPoint2dAt(1));
            Assert.Equal(5, pl.GetEndWidthAt(1));
        }
    }
}
