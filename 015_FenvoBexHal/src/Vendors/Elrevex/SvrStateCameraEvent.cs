/*
 * Groups a camera event's motion, blind and brightness RoiSettings.
 */
namespace FenvoBex.Hal.Vendors.Elrevex
{
    public class SvrStateCameraEvent
    {
        public RoiSettings MotionRoi;
        public RoiSettings BlindRoi;
        public RoiSettings BrightnessRoi;
    }
}
