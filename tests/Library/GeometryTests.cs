using System;
using Library;
using Xunit;

namespace LibraryTests
{
    public class GeometryTests
    {
        [Fact]
        public void BBoxOrdersSwappedBounds()
        {
            var box = new BBox(5, 0, 1, 2);
            Assert.Equal((1.0, 0.0, 5.0, 2.0), (box.Min.X, box.Min.Y, box.Max.X, box.Max.Y));
            Assert.Equal((4.0, 2.0), (box.Width, box.Height));
        }

        [Fact]
        public void BBoxContainsItsInsideAndEdges()
        {
            var box = new BBox(0, 0, 4, 2);
            Assert.True(box.Contains(new Point(4, 1)));
            Assert.False(box.Contains(new Point(5, 1)));
            Assert.False(box.Contains(new Point(2, -1)));
        }

        [Fact]
        public void EmptyBBoxContainsNothing()
        {
            Assert.False(new BBox().Contains(new Point(0, 0)));
            Assert.False(BBox.IsValid(new BBox()));
        }

        [Fact]
        public void UnionCoversBothBoxes()
        {
            var box = new BBox(0, 0, 4, 2);
            box.Union(new BBox(new Point(-1, 3), new Point(1, 5)));
            Assert.Equal("<-1 0;4 5>", box.ToString());
            box.Union(new BBox());
            Assert.Equal("<-1 0;4 5>", box.ToString());
        }

        [Fact]
        public void DistanceToSegmentBeforeStartIsToTheStart()
        {
            Assert.Equal(5, new Line(new Point(0, 0), new Point(4, 0)).DistanceToSegment(new Point(-3, 4)));
        }

        [Fact]
        public void DistanceToSegmentBeyondEndIsToTheEnd()
        {
            Assert.Equal(5, new Line(new Point(0, 0), new Point(4, 0)).DistanceToSegment(new Point(7, -4)));
        }

        [Fact]
        public void DistanceToSegmentAlongItIsPerpendicular()
        {
            Assert.Equal(3, new Line(new Point(0, 0), new Point(4, 0)).DistanceToSegment(new Point(2, 3)));
        }

        [Fact]
        public void DistanceToLineIgnoresTheEnds()
        {
            Assert.Equal(4, new Line(new Point(0, 0), new Point(0, 2)).DistanceToLine(new Point(-4, 9)), 9);
            // In the XY plane, like the segment distance: the ends' heights do not shorten it.
            Assert.Equal(4, new Line(new Point(0, 0, 0), new Point(0, 2, 5)).DistanceToLine(new Point(-4, 9)), 9);
        }

        [Fact]
        public void AtanOnTheYAxisIsAQuarterTurn()
        {
            Assert.Equal((Math.PI / 2, -Math.PI / 2), (UIMath.Atan(3, 0), UIMath.Atan(-3, 0)));
        }
    }
}
