using System;

namespace Library
{
    /// <summary>
    /// Segment between two points; the distance methods work in the XY plane only.
    /// </summary>
    public class Line
    {
        public Point sp;
        public Point ep;

        public Line(Point s, Point e)
        {
            sp = s;
            ep = e;
        }

        /// <summary>
        /// Shortest XY distance from p to the segment; Z is ignored. Example: sp(0,0), ep(4,0),
        /// p(2,3) gives d1 = 8 and l2 = 16, so the perpendicular branch returns |2*0 - 3*4| / 4 =
        /// 3.
        /// </summary>
        public double DistanceToSegment(Point p)
        {
            // e is the line segment
            double ex = ep.X - sp.X; // x_2 - x_1
            double ey = ep.Y - sp.Y; // z_2 - z_1

            // l is the vector from the first point of the line to the target
            double lx = p.X - sp.X; // x_c - x_1
            double ly = p.Y - sp.Y; // z_c - z_1

            // the projection of p onto e
            double d1 = lx * ex + ly * ey;

            // distance to the line
            double d2;
            // d1 <= 0 means p projects before sp. A zero-length segment also lands here and
            // returns the distance to sp.
            if (d1 <= 0)
            {
                // First point is closest
                return Math.Sqrt(lx * lx + ly * ly);
            }
            else
            {
                // Square of the line segment
                double l2 = ex * ex + ey * ey;
                // The projection lies beyond ep, so ep is the nearest point.
                if (d1 >= l2)
                {
                    double dx = p.X - ep.X;
                    double dy = p.Y - ep.Y;
                    return Math.Sqrt(dx * dx + dy * dy);
                }
                else
                {
                    // The cross product divided by the segment length is the perpendicular
                    // distance.
                    d2 = (lx * ey - ly * ex); 
                    return Math.Abs(d2) / Math.Sqrt(l2);
                }
            }
        }
        /// <summary>
        /// Distance to the infinite line through sp and ep, in the XY plane. Coincident endpoints
        /// give Infinity or NaN.
        /// </summary>
        public double DistanceToLine(Point p)
        {
            // p2-p1 x p1-p
            return Math.Abs((ep.X-sp.X)*(sp.Y-p.Y)-(sp.X-p.X)*(ep.Y-sp.Y))/Math.Sqrt((ep.X-sp.X)*(ep.X-sp.X)+(ep.Y-sp.Y)*(ep.Y-sp.Y));
        }

        /// <summary>
        /// Includes Z, unlike the distance methods.
        /// </summary>
        public double Length
        {
            get 
            {
                return Math.Sqrt((ep.X - sp.X) * (ep.X - sp.X) + (ep.Y - sp.Y) * (ep.Y - sp.Y) + (ep.Z - sp.Z) * (ep.Z - sp.Z));
            }
        }
    }

}
