using System.Drawing;
using System.Windows.Forms;

namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl.UserControls
{
    /// <summary>
    /// Paints a tool strip flat in one back color, without the system border, and marks a pressed or
    /// hovered button with a lighter shade of that color.
    /// </summary>
    internal class CustomToolStripRenderer : ToolStripRenderer
    {
        private readonly Color _backColor;

        public CustomToolStripRenderer(Color backColor)
        {
            _backColor = backColor;
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(_backColor))
            {
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
            }
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripButton button = e.Item as ToolStripButton;
            if (button == null || !(button.Pressed || button.Selected || button.Checked))
            {
                return;
            }

            Color shade = button.Pressed || button.Checked ? ControlPaint.Light(_backColor, 0.6f) : ControlPaint.Light(_backColor, 0.3f);
            using (SolidBrush brush = new SolidBrush(shade))
            {
                e.Graphics.FillRectangle(brush, new Rectangle(Point.Empty, e.Item.Size));
            }
        }
    }
}
