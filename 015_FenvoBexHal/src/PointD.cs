/*
 * Provides double-precision geometry values: PointD is a position, SizeD an extent, and RectangleD
 * stores a location plus a size. Adding a SizeD to a PointD gives a shifted point. RectangleD
 * derives Right and Bottom as x+width and y+height, and builds its containment and intersection
 * tests from them. All three are mutable structs, so setters, Intersect and Offset change only the
 * variable they are called on, not earlier copies. Equality compares the doubles exactly.
 */
using System;
using System.Globalization;

namespace FenvoBex.Hal
{
    /// <summary>
    /// A point with double coordinates (GPS latitude/longitude or plain X/Y), the double
    /// counterpart of System.Drawing.PointF.
    /// </summary>
    public struct PointD
    {
        private double x;
        private double y;

        public PointD(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        public double X { get { return x; } set { x = value; } }
        public double Y { get { return y; } set { y = value; } }

        /// <summary>
        /// True when both coordinates are 0.
        /// </summary>
        public bool IsEmpty { get { return x == 0 && y == 0; } }

        public static PointD operator +(PointD pt, SizeD sz)
        {
            return new PointD(pt.X + sz.Width, pt.Y + sz.Height);
        }

        public static bool operator ==(PointD left, PointD right)
        {
            // Doubles are compared exactly. A coordinate of NaN never equals itself, so a point
            // holding NaN is unequal to itself under both == and Equals.
            return left.X == right.X && left.Y == right.Y;
        }

        public static bool operator !=(PointD left, PointD right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            return obj is PointD && (PointD)obj == this;
        }

        public override int GetHashCode()
        {
            // XOR of the two hashes keeps equal points hashing alike, but swapped coordinates
            // collide: (1,2) and (2,1) give the same hash.
            return x.GetHashCode() ^ y.GetHashCode();
        }

        public override string ToString()
        {
            // The doubled braces print literal braces. The numbers follow the current culture, so
            // 1.5 prints as "1,5" under a comma-decimal culture.
            return string.Format("{{X={0}, Y={1}}}", x.ToString(CultureInfo.CurrentCulture), y.ToString(CultureInfo.CurrentCulture));
        }
    }

    /// <summary>
    /// A width and height in doubles.
    /// </summary>
    public struct SizeD
    {
        private double width;
        private double height;

        public SizeD(double width, double height)
        {
            this.width = width;
            this.height = height;
        }

        public double Width { get { return width; } set { width = value; } }
        public double Height { get { return height; } set { height = value; } }
    }

    /// <summary>
    /// An axis-aligned rectangle with double coordinates, the double counterpart of
    /// System.Drawing.RectangleF: Left/Top is Location, Right/Bottom is Location plus Size.
    /// </summary>
    public struct RectangleD
    {
        /// <summary>
        /// Empty is the all-zero default, and IsEmpty is true for it because its width is 0.
        /// </summary>
        public static readonly RectangleD Empty = new RectangleD();

        private double x;
        private double y;
        private double width;
        private double height;

        public RectangleD(PointD location, SizeD size)
        {
            x = location.X;
            y = location.Y;
            width = size.Width;
            height = size.Height;
        }

        public PointD Location
        {
            get { return new PointD(x, y); }
            set { x = value.X; y = value.Y; }
        }

        public SizeD Size
        {
            get { return new SizeD(width, height); }
            set { width = value.Width; height = value.Height; }
        }

        public double Left { get { return x; } }
        public double Top { get { return y; } }
        public double Right { get { return x + width; } }
        public double Bottom { get { return y + height; } }
        public PointD BottomRight { get { return new PointD(Right, Bottom); } }

        /// <summary>
        /// True when the width or the height is not positive.
        /// </summary>
        public bool IsEmpty { get { return width <= 0 || height <= 0; } }

        public bool Contains(double px, double py)
        {
            // The test is half-open: the left and top edges are inside, the right and bottom edges
            // outside. For a 10x10 rectangle at (0,0), (0,0) is contained but (10,5) is not. A
            // rectangle with zero width contains no point.
            return x <= px && px < x + width && y <= py && py < y + height;
        }

        public bool Contains(PointD pt)
        {
            return Contains(pt.X, pt.Y);
        }

        public bool Contains(RectangleD rect)
        {
            // This test is closed on both sides, so a rectangle contains itself, and an inner
            // rectangle may touch the outer's right or bottom edge.
            return x <= rect.x && rect.x + rect.width <= x + width && y <= rect.y && rect.y + rect.height <= y + height;
        }

        /// <summary>
        /// Replaces this rectangle by its intersection with rect (Empty when they do not meet).
        /// </summary>
        public void Intersect(RectangleD rect)
        {
            double left = Math.Max(x, rect.x);
            double right = Math.Min(x + width, rect.x + rect.width);
            double top = Math.Max(y, rect.y);
            double bottom = Math.Min(y + height, rect.y + rect.height);
            // Using >= keeps rectangles that only touch. (0,0,10,10) intersected with (10,0,5,5)
            // gives left=10, right=10, top=0, bottom=5, which becomes (10,0,0,5) rather than
            // Empty. IsEmpty still reports that result as empty.
            if (right >= left && bottom >= top)
            {
                x = left;
                y = top;
                width = right - left;
                height = bottom - top;
            }
            else
            {
                // Assigning to this replaces all four fields at once, which a struct method is
                // allowed to do.
                this = Empty;
            }
        }

        public bool IntersectsWith(RectangleD rect)
        {
            // Strict comparisons mean rectangles sharing only an edge do not intersect here, even
            // though Intersect gives them a zero-size result.
            return rect.x < x + width && x < rect.x + rect.width && rect.y < y + height && y < rect.y + rect.height;
        }

        public void Offset(PointD pos)
        {
            x += pos.X;
            y += pos.Y;
        }

        public static bool operator ==(RectangleD left, RectangleD right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(RectangleD left, RectangleD right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is RectangleD)) return false;
            RectangleD r = (RectangleD)obj;
            return r.x == x && r.y == y && r.width == width && r.height == height;
        }

        public override int GetHashCode()
        {
            // The XOR hash keeps equal rectangles hashing alike. Rectangles whose four values are
            // merely reordered collide.
            return x.GetHashCode() ^ y.GetHashCode() ^ width.GetHashCode() ^ height.GetHashCode();
        }

        public override string ToString()
        {
            // No culture is passed, so string.Format uses the current culture for the numbers.
            return string.Format("{{X={0},Y={1},Width={2},Height={3}}}", x, y, width, height);
        }
    }
}
