using System;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// LegacyStateCamera holds all configuration for a GE UltraView camera system.
    /// All items are nullable to indicate if a field was present or not (not all possible power states contain all fields).
    /// </summary>
    public class LegacyStateCamera
    {
        /// <summary>
        /// Stores camera level configuration.
        /// </summary>
        public CameraSetting CameraSettings;
        
        /// <summary>
        /// Stores camera recording level configuration.
        /// </summary>
        public RecordingSetting RecordingSettings;

        /// <summary>
        /// Class constructors. Separates the array of camera level settings into uniquely describable types.
        /// </summary>
        public LegacyStateCamera()
        {
            // Both nested holders are created up front, so CameraSettings and RecordingSettings
            // are never null after construction; only their individual fields start unset.
            this.CameraSettings = new CameraSetting();
            this.RecordingSettings = new RecordingSetting();
        }

		/// <summary>
		/// Describes GE camera level settings.
		/// </summary>
        public class CameraSetting
        {
			/// <summary>
			/// Indicates whether the camera is visible in the camera selection navigator.
			/// </summary>
            public Nullable<bool> ShowCameraInNavigator;
            
            /// <summary>
            /// Indicates whether or not the lens controls of the camera are active.
            /// </summary>
            public Nullable<bool> PtzEnabled;

			/// <summary>
			/// Indicates whether the lens of the camera is providing video.
			/// </summary>
            public Nullable<bool> Enabled;

            /// <summary>
			/// A string representation of the camera's name.
			/// </summary>
            public string Title;

            /// <summary>
            /// Signal Gain Hardware Setting.
            /// </summary>
            public Nullable<LegacyEnums.SignalGain> SignalGain;
            
            /// <summary>
            /// Null until read, like every other flag here; a null value means the field was
            /// absent, not that covert mode is off.
            /// </summary>
            public Nullable<bool> CovertEnabled;

            /// <summary>
            /// Flags for the camera's video loss alarm outputs.
            /// </summary>
            public Nullable<bool> AlarmVideoLossRelay1Enabled;
            /// <summary>
            /// Each relay and the buzzer is a separate flag, so any combination of the three
            /// outputs can be set for a video loss alarm.
            /// </summary>
            public Nullable<bool> AlarmVideoLossRelay2Enabled;
            public Nullable<bool> AlarmVideoLossBuzzerEnabled;
			
			/// <summary>
			/// Controls for camera level motion detection.
			/// </summary>
			public Nullable<bool> MotionDetectionEnable;
			/// <summary>
			/// These motion fields are independent of MotionDetectionEnable; a type, sensitivity or
			/// relay mode can be stored while detection itself is off or unset.
			/// </summary>
			public Nullable<LegacyEnums.MotionDetectionType> MotionDetectionType;
			public Nullable<int> MotionSensitivity;
			public Nullable<LegacyEnums.AlarmRelayOutputMode> MotionRelayOutput;
			public Nullable<LegacyEnums.MotionRejectionRatio> MotionRejectionRatio;
			/// <summary>
			/// Motion alarms name their macro through the same MacroLink type that recording timers
			/// use.
			/// </summary>
			public Nullable<LegacyEnums.MacroLink> MotionAlarmLinkToMacro;

            /// <summary>
            /// Indicates whether the camera triggers recording if on a video channel and motion is detected.
            /// </summary>
            public Nullable<bool> MotionLinkToEventEnabled;
            /// <summary>
            /// Kept apart from MotionSensitivity; both are plain integers, and no range is enforced
            /// on either here.
            /// </summary>
            public Nullable<int> MotionTargetSize;
			
			/// <summary>
			/// A collection of mask zones for the camera's field of view.
			/// </summary>
			public byte[] MotionGrid;

        }

        /// <summary>
        /// Describes GE camera recording level settings.
        /// </summary>
        public class RecordingSetting
        {
            /// <summary>
            /// Quality Recording Compression Level.
            /// </summary>
            public Nullable<int> Quality;

            /// <summary>
            /// Rate, in Frames Per Second, that the camera records in the corresponding mode.
            /// </summary>
            public Nullable<int> TimelapseFrameRate;
            /// <summary>
            /// Each recording mode has its own frame rate, so a null rate means that mode's value
            /// was not present rather than zero frames per second.
            /// </summary>
            public Nullable<int> EventFrameRate;
            public Nullable<int> ActivityFrameRate;

            /// <summary>
            /// Type of event that the camera participates in.
            /// </summary>
            public Nullable<LegacyEnums.RecordingEventType> EventType;

            /// <summary>
            /// Associated Camera List – number of the camera to record along with the source camera during an event. Up to three cameras per source camera can be defined.  Set 0x00 for no associated camera.
            /// </summary>
            public Nullable<int> EventAssociatedCamera1;

            /// <summary>
            /// Same rule as EventAssociatedCamera1: zero means no associated camera, which is
            /// different from null, meaning the field was absent.
            /// </summary>
            public Nullable<int> EventAssociatedCamera2;
            public Nullable<int> EventAssociatedCamera3;

            /// <summary>
            /// number of minutes to record prior to the event triggering the recording for the camera.
            /// </summary>
            public Nullable<int> DurationPreEvent;

            /// <summary>
            /// Number of minutes to record after the event triggering the recording has ended for the camera.
            /// </summary>
            public Nullable<int> DurationPostEvent;

        }

    }

}
