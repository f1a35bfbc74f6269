/*
 * Mutable 3D point with public coordinates; Z defaults to 0, and the copy constructor copies all
 * three values.
 */
namespace Library
{
    public class Point
    {
        public double X;
        public double Y;
        public double Z;

        public Point(double x, double y, double z = 0.0)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Point(Point px)
        {
            X = px.X;
            Y = px.Y;
            Z = px.Z;
        }
    }
}
