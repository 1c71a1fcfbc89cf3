namespace FenvoBex.Hal
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// Stores the location and size of a circle
    /// </summary>
    /// <QualityBand>Experimental</QualityBand>
    public class CircleD
    {
        /// <summary>
        /// Represents a Circle that has X and Y values set to zero and a
        /// radius of zero.
        /// </summary>
        public static readonly CircleD Empty = new CircleD();

        /// <summary>
        /// Defaults give a circle at the origin with radius 0, which IsEmpty treats as empty.
        /// </summary>
        private double radius;
        /// <summary>
        /// PointD is used by value here; Offset below changes this field's X and Y directly.
        /// </summary>
        private PointD origin = new PointD();

        /// <summary>
        /// Initializes a new instance of the <see cref="CircleD"/> class.
        /// </summary>
        public CircleD()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CircleD"/> class.
        /// </summary>
        /// <param name="x">The X value.</param>
        /// <param name="y">The Y value.</param>
        /// <param name="radius">The radius.</param>
        public CircleD(double x, double y, double radius)
            : this(new PointD(x, y), radius)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CircleD"/> class.
        /// </summary>
        /// <param name="origin">The location to use.</param>
        /// <param name="radius">The size to use.</param>
        public CircleD(PointD origin, double radius)
        {
            // The constructor accepts any radius, including zero or negative, and such a circle
            // counts as empty.
            this.origin = origin;
            this.radius = radius;
        }

        /// <summary>
        /// Creates a new Circle from origin and radius values.
        /// </summary>
        /// <param name="origin">The origin.</param>
        /// <param name="radius">The radius.</param>
        /// <returns>CircleD</returns>
        public static CircleD FromOR(PointD origin, double radius)
        {
            return new CircleD(origin, radius);
        }

        /// <summary>
        /// Gets or sets the Origin of the Circle.
        /// </summary>
        /// <value>The origin.</value>
        [Browsable(false)]
        public PointD Origin
        {
            get
            {
                return this.origin;
            }

            set
            {
                this.origin = value;
            }
        }

        /// <summary>
        /// Gets or sets the radius of of the Circle
        /// </summary>
        /// <value>The radius.</value>
        [Browsable(false)]
        public double Radius
        {
            get
            {
                return this.radius;
            }

            set
            {
                this.radius = value;
            }
        }

        /// <summary>
        /// Determines if this Circle is empty
        /// </summary>
        [Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                // A zero or negative radius counts as empty, so Contains still matches the origin
                // point alone when the radius is 0.
                return this.Radius <= 0;
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object"/> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // A null argument fails this test and returns false.
            if (!(obj is CircleD))
            {
                return false;
            }
            
            CircleD circ = (CircleD)obj;

            // Exact double comparison: a circle at (1, 2) with radius 3 equals another only if all
            // three values match bit for bit.
            return circ.Origin == this.Origin && circ.Radius == this.Radius;
        }

        /// <summary>
        /// Determines if the objects are equal
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>Bool</returns>
        public static bool operator ==(CircleD left, CircleD right)
        {
            // Two null operands are equal; a null and a non-null operand are not.
            if (ReferenceEquals(left, right))
            {
                return true;
            }

            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
            {
                return false;
            }

            return left.Origin == right.Origin && left.Radius == right.Radius;
        }

        /// <summary>
        /// Determines if the objects are not equal
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>Bool</returns>
        public static bool operator !=(CircleD left, CircleD right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Determines if the specified point is contained within this circle.
        /// </summary>
        /// <param name="x">x coordinate</param>
        /// <param name="y">y coordinate</param>
        /// <returns></returns>
        public bool Contains(double x, double y)
        {
            double dx = x - Origin.X;
            double dy = y - Origin.Y;
            // Points on the boundary count as inside. Example: origin (0, 0), radius 5, point (3,
            // 4) gives a distance of 5, so it is contained.
            return Math.Sqrt((dx * dx) + (dy * dy)) <= Radius;
        }

        /// <summary>
        /// Determines if the specified point is contained within this circle.
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Contains(PointD pt)
        {
            return Contains(pt.X, pt.Y);
        }

        /// <summary>
        /// Determines if the specified rectangle is contained within this circle.
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public bool Contains(RectangleD rect)
        {
            PointD loc = rect.Location;
            // The far corner is Location plus Size. All four corners are tested.
            PointD p2 = rect.Location + rect.Size;
            return Contains(loc) && Contains(p2) && Contains(loc.X, p2.Y) && Contains(p2.X, loc.Y);
        }
        
        /// <summary>
        /// Gets the Hash Code of the object
        /// </summary>
        /// <returns>Int32</returns>
        public override int GetHashCode()
        {
            // Each coordinate is truncated to an unsigned integer and then rotated, Y by 13 bits
            // and Radius by 26, so values that differ only in their fractions hash the same. Equal
            // circles still get equal hashes.
            return (int)((uint)Origin.X ^
                  (((uint)Origin.Y << 13) | ((uint)Origin.Y >> 19)) ^
                  (((uint)Radius << 26) | ((uint)Radius >> 6)));
        }

        /// <summary>
        /// Inflates a circle by the specified amount.
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public void Inflate(double size)
        {
            // A negative size shrinks the circle, and once the radius reaches zero or below
            // IsEmpty becomes true.
            Radius += size;
        }

        /// <summary>
        /// Inflates a circle by the specified amount.
        /// </summary>
        /// <param name="circ"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static CircleD Inflate(CircleD circ, double size)
        {
            // Changes the passed instance and returns that same object, not a copy. Passing
            // CircleD.Empty would change the shared static instance.
            circ.Inflate(size);
            return circ;
        }

        /// <summary>
        /// Returns true if the specified rectangle interesects with this circle.
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public bool IntersectsWith(RectangleD rect)
        {
            // Tests whether the point of the rectangle nearest the origin lies within the circle.
            PointD loc = rect.Location;
            PointD p2 = rect.BottomRight;
            double cx = Math.Max(Math.Min(loc.X, p2.X), Math.Min(Math.Max(loc.X, p2.X), Origin.X));
            double cy = Math.Max(Math.Min(loc.Y, p2.Y), Math.Min(Math.Max(loc.Y, p2.Y), Origin.Y));
            return Contains(cx, cy);
        }

        /// <summary>
        /// Offsets the location the specified amount.
        /// </summary>
        /// <param name="pos"></param>
        public void Offset(PointD pos)
        {
            Offset(pos.X, pos.Y);
        }

        /// <summary>
        /// Offsets the location the specified amount.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void Offset(double x, double y)
        {
            origin.X += x;
            origin.Y += y;
        }

        /// <summary>
        /// Converts the attributes of this <see cref="CircleD"/> to a
        /// human readable string.
        /// </summary>
        /// <returns>A string that contains the origin
        /// and radius of this <see cref="CircleD"/> .
        /// </returns>
        public override string ToString()
        {
            // The doubled brace writes a literal "{". The output has no closing brace and no "="
            // after Radius, and it uses the current culture's number format.
            return string.Format("{{Origin.X={0}, Origin.Y={1}, Radius{2}",
                Origin.X.ToString(CultureInfo.CurrentCulture),
                Origin.Y.ToString(CultureInfo.CurrentCulture),
                Radius.ToString(CultureInfo.CurrentCulture));
        }
    }
}
