namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    /// <summary>
    /// Structure for holding the general portion of the device state.
    /// </summary>
    public class StateDeviceGeneral
    {
        /// <summary>
        /// Nullable values stay null when the recorder did not report them, so a missing setting
        /// differs from a reported zero or false.
        /// </summary>
        public int? DelayOn;
        public int? DelayOff;
        public Mv3PlusHttpEnums.SystemTimeStamp? TimeStamp;
        public string DepotName;
        public Mv3PlusHttpEnums.Language? Language;
        public Mv3PlusHttpEnums.VideoMode? VideoStandardType;
        public string DvrId;
        public string DvrModel;
        public string VehicleId;
        public bool? BuzzerSettingEnable;

        /// <summary>
        /// Equals override.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            //
            // See the full list of guidelines at
            //   http://go.microsoft.com/fwlink/?LinkID=85237
            // and also the guidance for operator== at
            //   http://go.microsoft.com/fwlink/?LinkId=85238
            //

            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            var item = obj as StateDeviceGeneral;

            if (item == null)
            {
                return false;
            }

            // Compares every field. Two nulls count as equal, and null against any value counts as
            // different. The string fields are compared by content and are case sensitive.
            if ((DelayOn == item.DelayOn)
                && (DelayOff == item.DelayOff)
                && (TimeStamp == item.TimeStamp)
                && (DepotName == item.DepotName)
                && (Language == item.Language)
                && (DvrId == item.DvrId)
                && (DvrModel == item.DvrModel)
                && (VehicleId == item.VehicleId)
                && (BuzzerSettingEnable == item.BuzzerSettingEnable)
                && (VideoStandardType == item.VideoStandardType))
                return true;
            return false;
        }

        /// <summary>
        /// Hash code override.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
