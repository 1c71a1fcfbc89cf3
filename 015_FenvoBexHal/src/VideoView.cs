/*
 * Extends Video, built from a camera, with dewarp display and mount settings, a parent video, a
 * position and dewarp flags, all plain auto-properties.
 */
using System;
using System.Drawing;
using System.Drawing.Text;


namespace FenvoBex.Hal
{
    public class VideoView : Video
    {
        public VideoView(Camera camera) : base(camera) { }

        public DewarpDisplayType DisplayType { get; set; }
        public DewarpMountType MountType { get; set; }

        public Video Parent { get; set; }
        public PointF Position { get; set; }

        public Boolean IsDewarpStream { get; set; }
        public Boolean IsDewarpEnabled { get; set; }
    }

}
