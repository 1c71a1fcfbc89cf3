/*
 * G-sensor reading: one value byte and one direction byte for each axis x, y and z.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public struct GSensorInfo
    {
        public byte x_val;
        public byte x_dir;
        public byte y_val;
        public byte y_dir;
        public byte z_val;
        public byte z_dir;
    }
}
