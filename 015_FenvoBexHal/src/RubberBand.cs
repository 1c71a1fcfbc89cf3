using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Frames are drawn inverted, so drawing the same rectangle twice erases it.
    /// </summary>
    public class RubberBand
    {
        public Point TopLeft;
        Point BottomRight;

        public RubberBand(Point startingPoint)
        {
            TopLeft = startingPoint;
            BottomRight = startingPoint;
            Draw(); // Throw down 1st point
        }

        public Rectangle Rectangle
        {
            // Width or height is negative when the end point is left of or above the start.
            get { return new Rectangle(TopLeft, new Size(BottomRight.X - TopLeft.X, BottomRight.Y - TopLeft.Y)); }
        }

        /// <summary>
        /// Removes last point and adds given one.
        /// </summary>
        /// <param name="pt">The last point.</param>
        public void SetBottomRight(Point pt)
        {
            // Remove the last rectangle (Draw using colour)
            Draw();
            // Update only after the old frame is redrawn, or the old frame stays on screen.
            BottomRight = pt;
            // Draw the new rectangle
            Draw();
        }

        /// <summary>
        /// Clears the rectangle.
        /// </summary>
        public void Clear()
        {
            // Remove the last rectangle (Draw using colour)
            Draw();
        }

        /// <summary>
        /// Draws rectangle on parent control.
        /// </summary>
        private void Draw()
        {
            // Nothing is drawn while the end point lies left of or above the start.
            if (BottomRight.X < TopLeft.X) return;
            if (BottomRight.Y < TopLeft.Y) return;

            // Takes screen coordinates.
            ControlPaint.DrawReversibleFrame(new Rectangle(TopLeft.X, TopLeft.Y, BottomRight.X - TopLeft.X,
                                                BottomRight.Y - TopLeft.Y), Color.Green, FrameStyle.Thick);
        }
    }
}
