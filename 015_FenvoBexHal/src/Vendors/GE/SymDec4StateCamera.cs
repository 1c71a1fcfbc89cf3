/*
 * Holds one camera's state as two groups of nullable settings, general and recording, and decides
 * whether moving to another state needs a device reboot.
 */
namespace FenvoBex.Hal.Vendors.GE
{
    public class SymDec4StateCamera
    {
        #region Properties

        public CameraSetting GeneralSettings;
        public RecordingSetting RecordingSettings;

        #endregion

        /// <summary>
        /// Both groups are created here, so their fields can be read without first checking the
        /// groups for null.
        /// </summary>
        public SymDec4StateCamera()
        {
            GeneralSettings = new CameraSetting();
            RecordingSettings = new RecordingSetting();
        }

        /// <summary>
        /// Determines whether the device must be rebooted to apply the given camera state.
        /// </summary>
        /// <param name="cameraState"></param>
        /// <returns></returns>
        public bool ShouldRebootDevice(SymDec4StateCamera cameraState)
        {
            // Only the recording MPEG setting is compared. Because the values are nullable, two
            // nulls count as equal and return false, while null against a set value returns true.
            if (RecordingSettings.MpegSetting.Value != cameraState.RecordingSettings.MpegSetting.Value)
            {
                return true;
            }

            return false;
        }

        #region Nested Type: CameraSetting

        public class CameraSetting
        {
            /// <summary>
            /// Nullable fields let a setting be absent instead of holding a default value.
            /// </summary>
            public bool? ShowCameraInNavigator;
            public bool? PtzEnabled;
            public string Title;

            public bool? AlarmVideoLossRelay1Enabled;
            public bool? AlarmVideoLossRelay2Enabled;
            public bool? AlarmVideoLossBuzzerEnabled;

            public bool? MotionDetectionEnable;
            public SymDec4Enums.MotionDetectionType? MotionDetectionType;
            public int? MotionSensitivity;
            public SymDec4Enums.RelayOutputMode? MotionRelayOutput;
            public SymDec4Enums.MotionRejectionRatio? MotionRejectionRatio;
            public SymDec4Enums.AlarmLink? MotionLinkToAlarm;
            public int? MotionTargetSize;
            public byte[] MotionGrid;
        }

        #endregion

        #region Nested Type: RecordingSetting

        public class RecordingSetting
        {
            public SymDec4Enums.RecordingMpegSettingType? MpegSetting;
        }

        #endregion
    }
}
