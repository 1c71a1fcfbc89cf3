/*
 * Pairs a model code with device fields; nested in OpenDeviceParam as mDvrParam.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public struct ConnectionParam
    {
        public MobileModelType dwModal;
        public MobileDevice device;
    }
}
