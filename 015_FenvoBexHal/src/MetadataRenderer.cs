using System;
using System.Windows.Forms;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Owns the metadata drawing surface of a video (Video.MetadataDrawingSurface) while a
    /// driver plays a camera's metadata (speed, acceleration, GPS) onto it. The driver creates
    /// one for a metadata playback and disposes it when the playback ends; disposing clears the
    /// surface of what was drawn.
    /// </summary>
    public class MetadataRenderer : IDisposable
    {
        private Control _drawingSurface;
        private readonly DeviceType _deviceType;

        public MetadataRenderer(Control drawingSurface, DeviceType deviceType)
        {
            _drawingSurface = drawingSurface;
            _deviceType = deviceType;
        }

        public void Dispose()
        {
            if (_drawingSurface == null)
                return;

            _drawingSurface.Invalidate();
            _drawingSurface = null;
        }
    }
}
