namespace FenvoBex.Hal
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Stores a rectangular or circular region
    /// </summary>
    public class GpsRegion
    {
        /// <summary>
        /// At most one geometry is active at a time. Each setter resets the other geometry to its
        /// Empty instance.
        /// </summary>
        private RectangleD rectangularRegion = RectangleD.Empty;
        /// <summary>
        /// Starts as the shared static CircleD.Empty. Methods that change the circle in place are
        /// guarded by an IsEmpty check so they never touch the shared instance.
        /// </summary>
        private CircleD circularRegion = CircleD.Empty;

        #region constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="GpsRegion"/> class.
        /// </summary>
        public GpsRegion()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GpsRegion"/> class
        /// using the given instance to initialize.
        /// </summary>
        /// <param name="region">A valid instance of a region.</param>
        public GpsRegion(GpsRegion region)
        {
            // Copies the circle only when the source rectangle is empty. The circle is copied into
            // a new object, so moving the copy leaves the source in place.
            if (!region.Rectangle.IsEmpty)
            {
                Rectangle = region.Rectangle;
            }
            else
            {
                Circle = new CircleD(region.Circle.Origin, region.Circle.Radius);
            }
        }
        #endregion

        #region properties
        /// <summary>
        /// Gets or sets the Rectangle which defines this region.
        /// </summary>
        /// <value>The Rectangle.</value>
        public RectangleD Rectangle
        {
            get
            {
                return this.rectangularRegion;
            }

            set
            {
                this.rectangularRegion = value;
                // Assigning a rectangle discards any circle, keeping the two geometries mutually
                // exclusive.
                this.circularRegion = CircleD.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the Circle which defines this region
        /// </summary>
        /// <value>The Circle.</value>
        public CircleD Circle
        {
            get
            {
                return this.circularRegion;
            }

            set
            {
                this.circularRegion = value;
                // Assigning a circle discards any rectangle, for the same reason.
                this.rectangularRegion = RectangleD.Empty;
            }
        }
        #endregion

        #region constructor setters
        /// <summary>
        /// Prepoulates a region with a rectangle region.
        /// </summary>
        /// <param name="rectangle">base rectangle region</param>
        public GpsRegion(RectangleD rectangle)
        {
            this.Rectangle = rectangle;
        }

        /// <summary>
        /// Prepopulates a region with a circular region.
        /// </summary>
        /// <param name="circle">base circle region</param>
        public GpsRegion(CircleD circle)
        {
            this.Circle = circle;
        }
        #endregion

        #region flag properties
        /// <summary>
        /// Determines if this Region is empty
        /// </summary>
        [Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                // True only when neither geometry is set, including a newly constructed region.
                return rectangularRegion.IsEmpty && circularRegion.IsEmpty;
            }
        }

        /// <summary>
        /// Determines if this region was built with a 
        /// rectangle as its primary geometry
        /// </summary>
        public bool IsRectangular
        {
            get
            {
                return !(this.rectangularRegion.IsEmpty);
            }
        }

        /// <summary>
        /// Determines if this region was built with a 
        /// Circle as its primary geometry
        /// </summary>
        public bool IsCircular
        {
            get
            {
                return !(this.circularRegion.IsEmpty);
            }
        }
        #endregion

        #region override methods
        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object"/> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Null and other types fail here, so the cast below always succeeds.
            if (!((obj != null) && (obj is GpsRegion)))
            {
                return false;
            }

            GpsRegion rgn = obj as GpsRegion;

            // Both geometries must match, as GetHashCode combines both.
            return (rgn.Rectangle == this.Rectangle && rgn.Circle == this.Circle);
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator ==(GpsRegion left, GpsRegion right)
        {
            // Handles null operands before calling Equals on the left operand.
            return object.Equals(left, right);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator !=(GpsRegion left, GpsRegion right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Determines if the specified point is contained within this rect.
        /// </summary>
        /// <param name="x">x coordinate</param>
        /// <param name="y">y coordinate</param>
        /// <returns></returns>
        public bool Contains(double x, double y)
        {
            // The inactive geometry is empty. An empty circle still matches a point exactly at its
            // own origin because the radius test uses <=.
            return (rectangularRegion.Contains(x, y) || (circularRegion.Contains(x, y)));
        }

        /// <summary>
        /// Determines if the specified point is contained within this rect.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool Contains(PointD p)
        {
            return (rectangularRegion.Contains(p) || circularRegion.Contains(p));
        }

        /// <summary>
        /// Determines if the specified rectangle is contained within this rect.
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public bool Contains(RectangleD rect)
        {
            return (rectangularRegion.Contains(rect) || circularRegion.Contains(rect));
        }
        
        /// <summary>
        /// Gets the Hash Code of the object
        /// </summary>
        /// <returns>Int32</returns>
        public override int GetHashCode()
        {
            // Sums the hashes of both geometries, the inactive one included. Integer overflow
            // wraps, since the code runs unchecked by default.
            return rectangularRegion.GetHashCode() + 
                circularRegion.GetHashCode();
        }

        /// <summary>
        /// Prunes a Region.
        /// </summary>
        /// <param name="rect"></param>
        public void Intersect(RectangleD rect)
        {
            // Intersecting only applies to a rectangular region; a circular region is left
            // unchanged.
            if(this.rectangularRegion.IsEmpty)
            {
                return;
            }

            // RectangleD is changed in place here; if it is a struct, this updates the stored
            // field value.
            this.rectangularRegion.Intersect(rect);
        }

        /// <summary>
        /// Returns true if the specified rectangle interesects with this region.
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public bool IntersectsWith(RectangleD rect)
        {
            return (this.rectangularRegion.IntersectsWith(rect) || 
                this.circularRegion.IntersectsWith(rect));
        }

        /// <summary>
        /// Offsets the location the specified amount.
        /// </summary>
        /// <param name="pos"></param>
        public void Offset(PointD pos)
        {
            // Skips empty geometries so the shared Empty instances are never moved.
            if (!this.rectangularRegion.IsEmpty)
            {
                this.rectangularRegion.Offset(pos);
            }

            if (!this.circularRegion.IsEmpty)
            {
                this.circularRegion.Offset(pos);
            }
        }

        /// <summary>
        /// Offsets the location the specified amount.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void Offset(double x, double y)
        {
            Offset(new PointD(x, y));
        }

        /// <summary>
        /// Converts the attributes of this <see cref="GpsRegion"/> to a
        /// human readable string.
        /// </summary>
        /// <returns>A string that describes the circle or
        /// rectangle of this <see cref="GpsRegion"/> .
        /// </returns>
        public override string ToString()
        {
            // A circle takes priority. An empty region falls through to the rectangle's text.
            if (!this.circularRegion.IsEmpty)
            {
                return this.circularRegion.ToString();
            }
            else
            {
                return this.rectangularRegion.ToString();
            }
        }
        #endregion  // override methods
    }
}
