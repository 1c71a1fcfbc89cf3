/*
 * Holds a legacy recorder's alarm settings: AlarmInputs carries one AlarmInput per camera when
 * built with a count, and the other fields are shared settings. Every field is nullable, so each
 * can stay null when it has no value.
 */
namespace FenvoBex.Hal.Vendors.GE
{
    public class LegacyStateAlarm
    {
        public class AlarmInput
        {	        
	        public bool? Enabled;
	        public LegacyEnums.AlarmInputType? AlarmInputType;
	        public LegacyEnums.EnableMode? FreezeMode;
	        public LegacyEnums.MacroLink? AlarmLinkToMacro;
	        public LegacyEnums.AlarmRelayOutputMode? AlarmRelayType;
	        public int? CameraDisplayOnQuad1;
	        public int? CameraDisplayOnQuad2;
	        public int? CameraDisplayOnQuad3;
	        public int? CameraDisplayOnQuad4;
	        public int? CameraDisplayOnQuad1Preset;
	        public int? CameraDisplayOnQuad2Preset;
	        public int? CameraDisplayOnQuad3Preset;
	        public int? CameraDisplayOnQuad4Preset;
	        public LegacyEnums.AlarmIntrusionMode? Instrusion;
        }

        public AlarmInput[] AlarmInputs;        
        public int? Timeout;
        public LegacyEnums.AlarmInputMode? InputMode;
        public int? DurationPreAlarm;
        public int? DurationPostAlarm;
		public LegacyEnums.AlarmInputType? AlarmOutputRelay1Type;
		public LegacyEnums.AlarmInputType? AlarmOutputRelay2Type;
        public LegacyEnums.AlarmRecordMode? AlarmRecordMode;
        public bool? DisplayFullscreenAlarm;
        public bool? TriggerRelay2OnArchiveFailure;
        public bool? BuzzerGlobalAlarm;
        public bool? BuzzerLiveAlarm;
        public bool? BuzzerVideoLossAlarm;
        public bool? BuzzerPlaybackAlarm;
        public bool? BuzzerDiskFailureAlarm;

        /// <summary>
        /// Leaves AlarmInputs null, so the array must be assigned before it is indexed.
        /// </summary>
        public LegacyStateAlarm() {}

        /// <summary>
        /// Fills every slot, so no element is null, though each element's fields start null. A
        /// count of zero gives an empty array, and a negative count throws OverflowException.
        /// </summary>
        public LegacyStateAlarm(int numberOfCameras)
        {
        	AlarmInputs = new AlarmInput[numberOfCameras];
        	for (int i=0; i<numberOfCameras; i++) {
        		AlarmInputs[i] = new AlarmInput();
        	}
        }
    }
}
