/*
 * Collects audio, remote control, language, front panel, replay and timestamp settings as nullable
 * values, with value-based comparison.
 */
namespace FenvoBex.Hal.Vendors.EverFocus
{
    public class StateDeviceSystemMiscellaneous
    {
        public bool? BiDirectionalAudio;
        public bool? BidirectionalAudioRecord;
        public int? RemoteControlId;
        public Tvr20Enums.Language? Language;
        public bool? FrontPanelLight;
        public bool? FrontPanelTone;
        public int? ReplayInSeconds;
        public Tvr20Enums.Timestamp? Timestamp;


        /// <summary>
        /// Returns false for null, or for any object whose runtime type differs, before the cast is
        /// attempted.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            var other = obj as StateDeviceSystemMiscellaneous;

            if (other == null)
            {
                return false;
            }

            // All eight fields take part. A null in one instance matches only a null in the other,
            // so an unset FrontPanelTone differs from false and an unset ReplayInSeconds differs
            // from 0.
            return BiDirectionalAudio == other.BiDirectionalAudio
                   && BidirectionalAudioRecord == other.BidirectionalAudioRecord
                   && RemoteControlId == other.RemoteControlId
                   && Language == other.Language
                   && FrontPanelLight == other.FrontPanelLight
                   && FrontPanelTone == other.FrontPanelTone
                   && ReplayInSeconds == other.ReplayInSeconds
                   && Timestamp == other.Timestamp;
        }

        public override int GetHashCode()
        {
            // ReSharper disable once BaseObjectGetHashCodeCallInGetHashCode
            return base.GetHashCode();
        }
    }
}
