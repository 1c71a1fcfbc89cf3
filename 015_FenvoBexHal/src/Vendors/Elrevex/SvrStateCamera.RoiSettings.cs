namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrStateCamera
    {
        /// <summary>
        /// Routes a condition to the ROI parser for its rule by comparing ProcessorId text;
        /// unmatched IDs are ignored.
        /// </summary>
        private void ParseRoiSettings(dynamic condition)
        {
            // Comparison is exact string equality on the dynamic value, so the ID text must match
            // exactly.
            if (condition.ProcessorId.text.Value == "2000")
                ParseMotionRoiSettings(condition);

            if (condition.ProcessorId.text.Value == "2008")
                ParseBrightnessChangeRoiSettings(condition);

            if (condition.ProcessorId.text.Value == "2004")
                ParseBlindCameraRoiSettings(condition);
        }
    }
}
