/*
 * Keeps an axis-aligned rectangle as a min Point and a max Point that grow as points are added.
 * Add widens each X and Y coordinate on its own and treats a null corner or a NaN coordinate as
 * unset, so both point-based constructors and Union reduce to Add calls. IsNull and the static
 * IsValid report whether both corners exist without NaN coordinates, and Contains rejects every
 * point for such a box. Set copies another box's corners into the existing Point objects, while
 * the SetMin/SetMax methods write single coordinates and need the corners to exist already.
 */
namespace Library
{
    public class BBox
    {
        public Point min;
        public Point max;

        /// <summary>
        /// Leaves min and max null, so IsNull is true until Add or Set fills them.
        /// </summary>
        public BBox()
        {
            // for parsing
        }

        /// <summary>
        /// Corners may come in either order, because each coordinate passes through Add's
        /// comparisons; for example (5,1,2,4) yields min (2,1) and max (5,4).
        /// </summary>
        public BBox(double minX, double minY, double maxX, double maxY)
        {
            Add(new Point(minX, minY));
            Add(new Point(maxX, maxY));
        }
        public BBox(Point p1, Point p2)
        {
            Add(p1);
            Add(p2);
        }

        /// <summary>
        /// Needs both corners set; on an unset box min or max is null and the access throws.
        /// </summary>
        public double Width
        {
            get
            {
                return max.X - min.X;
            }
        }
        public double Height
        {
            get
            {
                return max.Y - min.Y;
            }
        }

        /// <summary>
        /// min oder max enthalten nicht definierte Werte.
        /// </summary>
        /// <returns></returns>
        public bool IsNull()
        {
            if (min == null)
                return true;
            if (max == null)
                return true;
            if(double.IsNaN(min.X))
                return true;
            if (double.IsNaN(min.Y))
                return true;
            if (double.IsNaN(max.X))
                return true;
            if (double.IsNaN(max.Y))
                return true;

            return false;
        }

        public static bool IsValid(BBox range)
        {
            if (range == null)
                return false;
            if (range.IsNull())
                return false;
            return true;
        }

        public Point Min
        {
            get
            {
                return min;
            }
        }
        public Point Max
        {
            get
            {
                return max;
            }
        }

        /// <summary>
        /// Bounds are inclusive, so a point lying exactly on an edge counts as inside.
        /// </summary>
        public bool Contains(Point px)
        {
            if (this.IsNull())
            {
                return false;
            }
            else if (px.X < min.X)
            {
                return false;
            }
            else if (px.X > max.X)
            {
                return false;
            }
            else if (px.Y < min.Y)
            {
                return false;
            }
            else if (px.Y > max.Y)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Null points are ignored, and the first point is copied into fresh Point objects, so the
        /// box does not share the caller's instance.
        /// </summary>
        public void Add(Point px)
        {
            if (px == null)
                return;
            // Min
            if (min == null)
                min = new Point(px);
            else
            {
                // A NaN coordinate is replaced outright, since every comparison with NaN is false
                // and it would otherwise never change.
                if (double.IsNaN(min.X))
                    min.X = px.X;
                else if (px.X < min.X)
                    min.X = px.X;
                if (double.IsNaN(min.Y))
                    min.Y = px.Y;
                else if (px.Y < min.Y)
                    min.Y = px.Y;
            }
            // Max
            if (max == null)
                max = new Point(px);
            else
            {
                if (double.IsNaN(max.X))
                    max.X = px.X;
                else if (px.X > max.X)
                    max.X = px.X;
                if (double.IsNaN(max.Y))
                    max.Y = px.Y;
                else if (px.Y > max.Y)
                    max.Y = px.Y;
            }
        }
        /// <summary>
        /// Vereinigung von bbox
        /// </summary>
        /// <param name="bbox"></param>
        public void Union(BBox bbox)
        {
            // Goes through Add, so null corners of the other box are skipped.
            this.Add(bbox.Min);
            this.Add(bbox.Max);
        }
		/// <summary>
		/// These setters dereference the corner directly and need it to exist already.
		/// </summary>
		public void SetMinX(double v)
		{
			min.X = v;
		}
		public void SetMinY(double v)
		{
			min.Y = v;
		}
		public void SetMaxX(double v)
		{
			max.X = v;
		}
		public void SetMaxY(double v)
		{
			max.Y = v;
		}
        /// <summary>
        /// An invalid source leaves this box unchanged; existing corners are updated in place, so
        /// Point references from Min or Max see the new values.
        /// </summary>
        public void Set(BBox size)
        {
            if (!IsValid(size))
                return;
            if (min == null)
                min = new Point(size.Min);
            else
            {
                min.X = size.Min.X;
                min.Y = size.Min.Y;
            }
            if (max == null)
                max = new Point(size.Max);
            else
            {
                max.X = size.Max.X;
                max.Y = size.Max.Y;
            }
        }

        /// <summary>
        /// Produces "&lt;minX minY;maxX maxY&gt;" using current-culture number formatting, for
        /// example "&lt;1 2;3 4&gt;".
        /// </summary>
        public override string ToString()
        {
            return ("<" + min.X.ToString() + " " + min.Y.ToString() + ";" + max.X.ToString() + " " + max.Y.ToString()+">");
        }
    }
}
