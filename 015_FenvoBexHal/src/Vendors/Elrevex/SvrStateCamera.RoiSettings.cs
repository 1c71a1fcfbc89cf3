/*
 * Routes a dynamic ROI condition to the motion, brightness-change or blind-camera parser by
 * matching its processor id text against constants.
 */
namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrStateCamera
    {
        private void ParseRoiSettings(dynamic condition)
        {
            // An id matching none of the three constants is ignored and nothing is parsed.
            if (condition.ProcessorId.text.Value == StringConstants.ProcessorIdForMotion)
                ParseMotionRoiSettings(condition);

            if (condition.ProcessorId.text.Value == StringConstants.ProcessorIdForBrightness)
                ParseBrightnessChangeRoiSettings(condition);

            if (condition.ProcessorId.text.Value == StringConstants.ProcessorIdForBlind)
                ParseBlindCameraRoiSettings(condition);
        }
    }
}
