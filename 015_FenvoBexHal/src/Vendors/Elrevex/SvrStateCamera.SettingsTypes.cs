
/*
 * Plain data holders for one camera's state: a password-change request, video settings, recording
 * settings and recording statistics. Almost every value is kept as a string, so no parsing or
 * range check happens here. The video and recording types override Equals to compare their fields
 * one by one, which lets two snapshots of a camera's settings be checked for a change. The
 * password and statistics types keep the default reference equality.
 */
namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrStateCamera
    {
        /// <summary>
        /// Carries the inputs for a password change on one channel; nothing in this type checks
        /// that newPassword and confirmPassword match.
        /// </summary>
        public class SvrStateCameraPasswordChange
        {
            /// <summary>
            /// The only numeric field in this file; every other value is text.
            /// </summary>
            public int channelID;
            public string username;
            public string oldPassword;
            public string newPassword;
            public string confirmPassword;
        }

        /// <summary>
        /// Holds every video and audio setting as text, so equality is textual: a brightness of
        /// "50" and one of "050" count as different.
        /// </summary>
        public class SvrStateDeviceCameraVideo
        {
            public string Address;
            public string CameraTitle;
            public string Brightness;
            public string Bitrate;
            public string Contrast;
            public string Saturation;
            public string Hue;
            public string Sharpness;
            public string Exposure;
            public string WhiteBalance;
            public string Gamma;
            public string BacklightCompensation;
            public string Iris;
            public string VideoStandard;
            public string InputNum;
            public string Framerate;
            public string Monochrome;
            public string UserName;
            public string Password;
            public string Port;
            public string Quality;
            public string ResolutionHeight;
            public string ResolutionWidth;
            public string Rotation;
            public string RtpProtocol;
            public string RtpRtspPort;
            public string SourceType;
            public string AudioSource;
            public string AudioVolume;
            public string AudioCapturingOn;

            /// <summary>
            /// Returns false for null or for any object whose runtime type is not exactly this one,
            /// so even a subclass instance never equals a base instance.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null || GetType() != obj.GetType())
                {
                    return false;
                }

                // The cast cannot yield null here, because the exact-type check above has already
                // passed.
                SvrStateCamera.SvrStateDeviceCameraVideo other = obj as SvrStateCamera.SvrStateDeviceCameraVideo;

                if (other == null) return false;

                // Compares all 30 fields with string ==, which is ordinal and case-sensitive, and
                // stops at the first mismatch. A null field equals only another null, so null and
                // "" differ. For example, two objects alike except for Password "a" and "A" are
                // not equal. Because UserName and Password are included, a credential change
                // counts as a settings change.
                return this.Address == other.Address &&
                    this.CameraTitle == other.CameraTitle &&
                       this.Brightness == other.Brightness &&
                        this.Bitrate == other.Bitrate &&
                       this.Contrast == other.Contrast &&
                       this.Saturation == other.Saturation &&
                        this.Hue == other.Hue &&
                       this.Sharpness == other.Sharpness &&
                       this.Exposure == other.Exposure &&
                       this.WhiteBalance == other.WhiteBalance &&
                       this.Gamma == other.Gamma &&
                       this.BacklightCompensation == other.BacklightCompensation &&
                       this.Iris == other.Iris &&
                       this.VideoStandard == other.VideoStandard &&
                       this.InputNum == other.InputNum &&
                       this.Framerate == other.Framerate &&
                       this.Monochrome == other.Monochrome &&
                       this.UserName == other.UserName &&
                       this.Password == other.Password &&
                       this.Port == other.Port &&
                       this.Quality == other.Quality &&
                       this.ResolutionHeight == other.ResolutionHeight &&
                       this.ResolutionWidth == other.ResolutionWidth &&
                       this.Rotation == other.Rotation &&
                       this.RtpProtocol == other.RtpProtocol &&
                       this.RtpRtspPort == other.RtpRtspPort &&
                       this.SourceType == other.SourceType &&
                       this.AudioSource == other.AudioSource &&
                       this.AudioVolume == other.AudioVolume &&
                       this.AudioCapturingOn == other.AudioCapturingOn; 
            }
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// Holds recording, event and trigger settings as text, with the same textual comparison
        /// rules as the video settings.
        /// </summary>
        public class SvrStateDeviceCameraRecording
        {
            public string Live;
            public string MulticastPort;
            public string Paused;
            public string FirmwareVersion;
            public string RecordingState;
            public string RecordingFramerate;
            public string RecordingAudio;
            public string RecordingScheduleId;
            public string EventRecording;
            public string EventRecordingFramerate;
            public string Preroll;
            public string Postroll;
            public string conditionId;
            public string ProcessorId;
            public string TriggerEvent;
            public string TriggerAlarm;
            public string Timezoneid;
            public string IVServerId;
            public string Value;
            public string CameraMemoryActive;
            public string RetrievalTzId;
            public string Port;
            public string TimeMasterOn;
            public string AudioSourceTwowayOn;

            /// <summary>
            /// Applies the same null and exact-type guard as the video Equals before any field is
            /// read.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null || GetType() != obj.GetType())
                {
                    return false;
                }

                SvrStateCamera.SvrStateDeviceCameraRecording other = obj as SvrStateCamera.SvrStateDeviceCameraRecording;

                if (other == null) return false;

                // Compares 23 of the 24 fields. FirmwareVersion is left out, so two objects that
                // differ only in firmware version compare as equal. For example, if Live is "1" in
                // one object and "true" in the other, the method returns false even when every
                // other field matches.
                return this.Live == other.Live &&
                    this.MulticastPort == other.MulticastPort &&
                       this.Paused == other.Paused &&
                        this.RecordingState == other.RecordingState &&
                       this.RecordingFramerate == other.RecordingFramerate &&
                       this.RecordingAudio == other.RecordingAudio &&
                        this.RecordingScheduleId == other.RecordingScheduleId &&
                       this.EventRecording == other.EventRecording &&
                       this.EventRecordingFramerate == other.EventRecordingFramerate &&
                       this.Preroll == other.Preroll &&
                       this.Postroll == other.Postroll &&
                       this.conditionId == other.conditionId &&
                       this.ProcessorId == other.ProcessorId &&
                       this.TriggerEvent == other.TriggerEvent &&
                       this.TriggerAlarm == other.TriggerAlarm &&
                       this.Timezoneid == other.Timezoneid &&
                       this.IVServerId == other.IVServerId &&
                       this.Value == other.Value &&
                       this.CameraMemoryActive == other.CameraMemoryActive &&
                       this.Port == other.Port &&
                       this.RetrievalTzId == other.RetrievalTzId &&
                       this.TimeMasterOn == other.TimeMasterOn &&
                       this.AudioSourceTwowayOn == other.AudioSourceTwowayOn;
            }
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }
        /// <summary>
        /// Recording statistics for a channel, exposed as auto-properties rather than public
        /// fields. All values are strings, so a caller that needs a numeric rate must parse it.
        /// With no Equals override, two instances holding the same values are still unequal.
        /// </summary>
        public class CameraStatistics
        {
            public string csiChannel { get; set; }
            public string csiCurrentDayRecRateMbps { get; set; }
            public string csiCurrentHourRecRateMbps { get; set; }
            public string csiCurrentMinuteRecRateMbps { get; set; }
            public string csiEstimateRecRateMbps { get; set; }
            public string csiOverallRecRateMbps { get; set; }
            public string csiTotalDurationDays { get; set; }
            public string csiTotalNumberOfEvents { get; set; }
        }
    }
}
