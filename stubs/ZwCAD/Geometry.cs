// Stand-in for the ZWCAD API: points, vectors and matrices with real arithmetic.
using System;

namespace ZwSoft.ZwCAD.Geometry
{
    public struct Tolerance
    {
        public Tolerance(double equalVector, double equalPoint) { EqualVector = equalVector; EqualPoint = equalPoint; }
        public double EqualVector { get; }
        public double EqualPoint { get; }
        public static Tolerance Global { get; set; } = new Tolerance(1e-10, 1e-10);
    }

    public struct Point2d
    {
        public Point2d(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
        public static Point2d Origin => new Point2d(0, 0);
        public double GetDistanceTo(Point2d p) => (p - this).Length;
        public static Vector2d operator -(Point2d a, Point2d b) => new Vector2d(a.X - b.X, a.Y - b.Y);
        public static Point2d operator +(Point2d a, Vector2d v) => new Point2d(a.X + v.X, a.Y + v.Y);
        public static Point2d operator -(Point2d a, Vector2d v) => new Point2d(a.X - v.X, a.Y - v.Y);
        public static bool operator ==(Point2d a, Point2d b) => (a - b).Length <= Tolerance.Global.EqualPoint;
        public static bool operator !=(Point2d a, Point2d b) => !(a == b);
        public override bool Equals(object o) => o is Point2d p && p == this;
        public override int GetHashCode() => X.GetHashCode() ^ Y.GetHashCode();
        public override string ToString() => $"({X},{Y})";
    }

    public struct Vector2d
    {
        public Vector2d(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
        public double Length => Math.Sqrt(X * X + Y * Y);
        public double Angle => (Math.Atan2(Y, X) + 2 * Math.PI) % (2 * Math.PI);
        public Vector2d GetNormal() => this * (1 / Length);
        public static Vector2d operator *(Vector2d v, double d) => new Vector2d(v.X * d, v.Y * d);
        public static Vector2d operator *(double d, Vector2d v) => v * d;
        public static Vector2d operator +(Vector2d a, Vector2d b) => new Vector2d(a.X + b.X, a.Y + b.Y);
        public static Vector2d operator -(Vector2d a, Vector2d b) => new Vector2d(a.X - b.X, a.Y - b.Y);
        public static Vector2d operator -(Vector2d a) => new Vector2d(-a.X, -a.Y);
        public override string ToString() => $"({X},{Y})";
    }

    public struct Point3d
    {
        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public static Point3d Origin => new Point3d(0, 0, 0);
        public double DistanceTo(Point3d p) => (p - this).Length;
        public Vector3d GetVectorTo(Point3d p) => p - this;
        public Point3d TransformBy(Matrix3d m) => new Point3d(
            m[0, 0] * X + m[0, 1] * Y + m[0, 2] * Z + m[0, 3],
            m[1, 0] * X + m[1, 1] * Y + m[1, 2] * Z + m[1, 3],
            m[2, 0] * X + m[2, 1] * Y + m[2, 2] * Z + m[2, 3]);
        public bool IsEqualTo(Point3d p, Tolerance t) => (p - this).Length <= t.EqualPoint;
        public static Vector3d operator -(Point3d a, Point3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Point3d operator +(Point3d a, Vector3d v) => new Point3d(a.X + v.X, a.Y + v.Y, a.Z + v.Z);
        public static Point3d operator -(Point3d a, Vector3d v) => new Point3d(a.X - v.X, a.Y - v.Y, a.Z - v.Z);
        public static bool operator ==(Point3d a, Point3d b) => a.IsEqualTo(b, Tolerance.Global);
        public static bool operator !=(Point3d a, Point3d b) => !(a == b);
        public override bool Equals(object o) => o is Point3d p && p == this;
        public override int GetHashCode() => X.GetHashCode() ^ Y.GetHashCode() ^ Z.GetHashCode();
        public override string ToString() => $"({X},{Y},{Z})";
    }

    public struct Vector3d
    {
        public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public static Vector3d XAxis => new Vector3d(1, 0, 0);
        public static Vector3d YAxis => new Vector3d(0, 1, 0);
        public static Vector3d ZAxis => new Vector3d(0, 0, 1);
        public double Length => Math.Sqrt(DotProduct(this));
        public Vector3d GetNormal() => this * (1 / Length);
        public double DotProduct(Vector3d v) => X * v.X + Y * v.Y + Z * v.Z;
        public Vector3d CrossProduct(Vector3d v) => new Vector3d(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);
        public Vector3d TransformBy(Matrix3d m) => Point3d.Origin.TransformBy(m).GetVectorTo((Point3d.Origin + this).TransformBy(m));
        public Vector3d RotateBy(double angle, Vector3d axis)
        {
            Vector3d k = axis.GetNormal();
            return this * Math.Cos(angle) + k.CrossProduct(this) * Math.Sin(angle) + k * (k.DotProduct(this) * (1 - Math.Cos(angle)));
        }
        public static Vector3d operator *(Vector3d v, double d) => new Vector3d(v.X * d, v.Y * d, v.Z * d);
        public static Vector3d operator *(double d, Vector3d v) => v * d;
        public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3d operator -(Vector3d a, Vector3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vector3d operator -(Vector3d a) => a * -1;
        public override string ToString() => $"({X},{Y},{Z})";
    }

    public struct Scale3d
    {
        public Scale3d(double s) : this(s, s, s) { }
        public Scale3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }

    /// <summary>4x4 row-major matrix; a null array is the identity, so default(Matrix3d) is the identity.</summary>
    public struct Matrix3d
    {
        readonly double[] m;
        Matrix3d(double[] a) { m = a; }
        public double this[int r, int c] => m == null ? (r == c ? 1 : 0) : m[r * 4 + c];
        public static Matrix3d Identity => new Matrix3d();

        /// <summary>The matrix whose columns are the images of the axes and the origin.</summary>
        internal static Matrix3d Columns(Vector3d x, Vector3d y, Vector3d z, Point3d o) => new Matrix3d(new[] {
            x.X, y.X, z.X, o.X, x.Y, y.Y, z.Y, o.Y, x.Z, y.Z, z.Z, o.Z, 0, 0, 0, 1.0 });
        public static Matrix3d Displacement(Vector3d v) => Columns(Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis, Point3d.Origin + v);
        public static Matrix3d Scaling(double s, Point3d center) =>
            Columns(Vector3d.XAxis * s, Vector3d.YAxis * s, Vector3d.ZAxis * s, center - (center - Point3d.Origin) * s);
        public static Matrix3d Rotation(double angle, Vector3d axis, Point3d center)
        {
            Vector3d x = Vector3d.XAxis.RotateBy(angle, axis), y = Vector3d.YAxis.RotateBy(angle, axis), z = Vector3d.ZAxis.RotateBy(angle, axis);
            return Columns(x, y, z, center - (x * center.X + y * center.Y + z * center.Z));
        }
        public static Matrix3d AlignCoordinateSystem(Point3d fromOrigin, Vector3d fromXAxis, Vector3d fromYAxis, Vector3d fromZAxis,
            Point3d toOrigin, Vector3d toXAxis, Vector3d toYAxis, Vector3d toZAxis) =>
            Columns(toXAxis, toYAxis, toZAxis, toOrigin) * Columns(fromXAxis, fromYAxis, fromZAxis, fromOrigin).Inverse();

        public static Matrix3d operator *(Matrix3d a, Matrix3d b)
        {
            var r = new double[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++)
                        r[i * 4 + j] += a[i, k] * b[k, j];
            return new Matrix3d(r);
        }

        public Matrix3d Inverse()
        {
            var a = new double[4, 8];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++) { a[i, j] = this[i, j]; a[i, j + 4] = i == j ? 1 : 0; }
            for (int c = 0; c < 4; c++)
            {
                int p = c;
                for (int r = c + 1; r < 4; r++) if (Math.Abs(a[r, c]) > Math.Abs(a[p, c])) p = r;
                for (int j = 0; j < 8; j++) { double t = a[c, j]; a[c, j] = a[p, j]; a[p, j] = t; }
                double d = a[c, c];
                for (int j = 0; j < 8; j++) a[c, j] /= d;
                for (int r = 0; r < 4; r++)
                    if (r != c) { double f = a[r, c]; for (int j = 0; j < 8; j++) a[r, j] -= f * a[c, j]; }
            }
            var res = new double[16];
            for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) res[i * 4 + j] = a[i, j + 4];
            return new Matrix3d(res);
        }
    }
}
