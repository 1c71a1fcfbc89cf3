/*
 * Holds a multi-camera alarm configuration as public fields, each nullable so null marks a value
 * not set. The sized constructor fills AlarmInputs with one empty AlarmInput per camera, while the
 * parameterless one leaves AlarmInputs null.
 */
using System;
namespace FenvoBex.Hal.Vendors.GE
{
    public class SymDec4StateAlarm
    {
        public AlarmInput[] AlarmInputs;

        public Int32? Timeout;

        public SymEnums.AlarmInputMode? InputMode;

        public Int32? DurationPreAlarm;

        public Int32? DurationPostAlarm;

        public SymDec4Enums.AlarmInputType? AlarmOutputRelay1Type;

        public SymDec4Enums.AlarmInputType? AlarmOutputRelay2Type;

        public Boolean? BuzzerGlobalAlarm;

        public Boolean? BuzzerLiveAlarm;

        public Boolean? BuzzerVideoLossAlarm;

        public Boolean? BuzzerPlaybackAlarm;

        public Boolean? BuzzerDiskFailureAlarm;

        public SymDec4StateAlarm()
        {
        }

        public SymDec4StateAlarm(Int32 numberOfCameras)
        {
            // Each entry starts with both fields null. A count of zero gives an empty array, and a
            // negative count throws OverflowException.
            this.AlarmInputs = new AlarmInput[numberOfCameras];
            for (Int32 cameraIndex = 0; cameraIndex < numberOfCameras; cameraIndex++)
            {
                this.AlarmInputs[cameraIndex] = new AlarmInput();
            }
        }

        public class AlarmInput
        {
            public Boolean? InputEnabled;

            public SymDec4Enums.AlarmInputType? InputType;
        }
    }
}
