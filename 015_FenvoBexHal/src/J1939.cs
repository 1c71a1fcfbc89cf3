using System;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Vehicle-bus (SAE J1939) values a mobile recorder reports with its video.
    /// </summary>
    public class J1939
    {
        /// <summary>
        /// Accelerator pedal position in percent (0-100).
        /// </summary>
        public int AccPedalPos { get; set; }
        /// <summary>
        /// Brake primary pressure as the device reports it.
        /// </summary>
        public int BrakePrimPress { get; set; }
    }

    /// <summary>
    /// The three axes of an accelerometer reading (GPS data of mobile recorders), in the unit the
    /// recorder reports (raw counts or g).
    /// </summary>
    public class Acceleration
    {
        public Acceleration(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
    }

    /// <summary>
    /// The text a driver overlays on a video (Video.TextOverlay); drivers that overlay text keep
    /// their own state through TextOverlayWriteLine and TextOverlayClear.
    /// </summary>
    public class TextOverlay
    {
    }
}
