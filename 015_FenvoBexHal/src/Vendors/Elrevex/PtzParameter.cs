/*
 * Groups a PTZ command and its target camera with pan, tilt, zoom, focus and iris speeds.
 */
namespace FenvoBex.Hal.Vendors.Elrevex
{
    public class PtzParameter
    {
        public PtzCommand PtzCommand;
        public Camera Camera;
        public int PanSpeed;
        public int TiltSpeed;
        public int ZoomSpeed;
        public int FocusSpeed;
        public int IrisSpeed;
    }
}
