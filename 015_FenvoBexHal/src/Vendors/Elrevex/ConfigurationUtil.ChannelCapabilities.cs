namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class ConfigurationUtil
    {
        /// <summary>
        /// Returns the default value of an IP camera setting.
        /// </summary>
        /// <param name="setting">IP camera setting.</param>
        /// <returns>"auto" for automatic settings, otherwise the default value.</returns>
        public static string GetDefaultValueForIpCamera(dynamic setting)
        {
            if (setting == null)
            {
                return null;
            }

            // An Auto member that is present wins over Default, so the caller gets the literal
            // "auto" even when a default value is also set.
            if (setting.Auto != null)
            {
                return "auto";
            }

            // The null check on setting repeats the guard above and can never be false here.
            if (setting != null && setting.Default != null)
            {
                return setting.Default;
            }

            return null;
        }

        /// <summary>
        /// Returns a notification type based on a source event type (lpsevt.h).
        /// </summary>
        /// <param name="type">Source event type.</param>
        /// <returns>Notification type.</returns>
        public static NotificationType GetNotificationType(SvrNotificationType type)
        {
            switch (type)
            {
                case SvrNotificationType.etCameraMdActivated:
                case SvrNotificationType.etLpsMotionDetected:
                case SvrNotificationType.etMotionDetected:
                    return NotificationType.Motion;
                case SvrNotificationType.etVideoSignalLost:
                    return NotificationType.VideoLoss;
                case SvrNotificationType.etVideoSourceLost:
                    return NotificationType.VideoFailure;
                case SvrNotificationType.etAlarmSignalLost:
                case SvrNotificationType.etDryContactActivated:
                    return NotificationType.Alarm;
                case SvrNotificationType.etAlarmSignalRestored:
                case SvrNotificationType.etDryContactRestored:
                    return NotificationType.AlarmCleared;
                // Both the blind and the restored events map to LensCovered, so callers cannot
                // tell covering from clearing by this category alone.
                case SvrNotificationType.etLpsBlindCameraDetected:
                case SvrNotificationType.etLpsBlindCameraRestored:
                    return NotificationType.LensCovered;
            }

            // Event types without a case, including ones added later, fall through to Other rather
            // than failing.
            return NotificationType.Other;
        }

        /// <summary>
        /// Returns channel capabilities based on the video source type.
        /// </summary>
        /// <param name="sourceType">Video source type.</param>
        /// <param name="capabilities">Video source capabilities.</param>
        /// <returns>Channel capabilities.</returns>
        public static dynamic GetChannelCapabilitiesBySourceType(string sourceType, dynamic capabilities)
        {
            // A null capabilities object yields null; a non-null one still needs Sources.Source to
            // be enumerable, or the late-bound access throws at run time.
            if (capabilities == null)
            {
                return null;
            }

            foreach (dynamic caps in capabilities.Sources.Source)
            {
                // The cast to string makes == compare text through string equality instead of a
                // late-bound object comparison; matching is exact and case-sensitive, and the
                // first entry with that name wins.
                if ((string)caps.Name == sourceType)
                {
                    return caps.SourceCapabilities;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the video source entry that matches the video source type.
        /// </summary>
        /// <param name="sourceType">Video source type.</param>
        /// <param name="capabilities">Video source capabilities.</param>
        /// <returns>Matching video source entry.</returns>
        public static dynamic GetCoreChannelCapabilitiesBySourceType(string sourceType, dynamic capabilities)
        {
            // There is no null guard here, so a null capabilities object throws at run time
            // instead of returning null.
            foreach (dynamic caps in capabilities.Sources.Source)
            {
                if ((string)caps.Name == sourceType)
                {
                    return caps;
                }
            }

            return null;
        }

    }
}
