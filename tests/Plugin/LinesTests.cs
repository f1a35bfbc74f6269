using System.Linq;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using F = ZWBHP.Tests.Plugin;

namespace ZWBHP.Tests
{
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
            using (Transaction tr = F.Db.TransactionManager.StartTransaction())
            {
                BlockTable bt = (BlockTable)tr.GetObject(F.Db.BlockTableId, OpenMode.ForRead);
                ((BlockTableRecord)tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite)).AppendEntity(old);
                tr.AddNewlyCreatedDBObject(old, true);
                tr.Commit();
            }
            F.Run("TWPS", F.Text("IDS_Select"), old.Handle.ToString(), F.Text("IDS_Yes"));
            Polyline pl = Assert.Single(F.All<Polyline>());
            Assert.NotEqual(old.ObjectId, pl.ObjectId);
            Assert.Equal("255,255,255", pl.Color.ToString());
            Assert.Equal(0.5, pl.GetBulgeAt(0));
            Assert.Equal(new Point2d(10, 0), pl.GetPoint2dAt(1));
            Assert.Equal(5, pl.GetEndWidthAt(1));
        }
    }
}
