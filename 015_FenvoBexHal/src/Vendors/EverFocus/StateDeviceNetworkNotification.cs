namespace FenvoBex.Hal.Vendors.EverFocus
{
    /// <summary>Everfocus-specific state serialized tto/from state schema XML, without wrapper.</summary>
    public class StateDeviceNetworkNotification
    {  // "ALARMINFO" element; DVR doesn't have another one, so this is the only class (no enclosing element class).
        public bool? AlarmsByEmail;     // "E_MAIL"
        public bool? AlarmsByIp;        // "IP_ADDRESS"
        public bool? MotionByEmail;     // "MOTION_MAIL"
        public bool? MotionByIp;        // "MOTIONIP_ADDRESS"
        public bool? VideoLossByEmail;  // "VLOSS_MAIL"
        public bool? VideoLossByIp;     // "VLOSSIP_ADDRESS"

        /// <summary>
        /// Equality requires the exact runtime type and all six switches to match. A switch left
        /// unset (null) differs from one explicitly set to false.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Check for the special cases.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            var right = obj as StateDeviceNetworkNotification;
            if (right == null)
            {
                return false;
            }

            // Each term is a nullable bool comparison, which is true only for same value or both
            // null. New switches must be added here to take part in change detection.
            return (AlarmsByEmail == right.AlarmsByEmail)
                && (AlarmsByIp == right.AlarmsByIp)
                && (MotionByEmail == right.MotionByEmail)
                && (MotionByIp == right.MotionByIp)
                && (VideoLossByEmail == right.VideoLossByEmail)
                && (VideoLossByIp == right.VideoLossByIp);
        }

        // Note: Overriding Equal() requires overriding GetHashCode().
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
