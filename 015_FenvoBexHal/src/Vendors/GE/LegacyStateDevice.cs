using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Settings of a legacy recorder, one part per configuration page: system, cameras, alarms and
    /// notifications.
    /// </summary>
    public class LegacyStateDevice
    {
        public LegacyStateSystem System = new LegacyStateSystem();
        public List<LegacyStateCamera> Cameras = new List<LegacyStateCamera>();
        public LegacyStateAlarm Alarms = new LegacyStateAlarm();
        public LegacyStateNotification Notifications = new LegacyStateNotification();
        public bool RequiresReboot;
    }
}
