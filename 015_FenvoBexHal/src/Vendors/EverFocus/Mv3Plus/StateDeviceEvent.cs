/*
 * Carries one device event configuration as nullable public fields, grouped into common settings,
 * trigger conditions, output actions, multiplexed display and recording. A caller can start from
 * an empty instance or clone an existing one field by field with the copy constructor. Equals
 * decides whether two instances hold the same values. It checks the recording-camera list first
 * and then every scalar field, and it treats null as a value of its own. A field left null
 * therefore never matches one set to false or zero, so callers comparing configurations must fill
 * fields consistently on both sides.
 */
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    /// <summary>
    /// Device Event Parameters.
    /// </summary>
    public class StateDeviceEvent
    {
        /// <summary>
        /// Each nullable field has null as a third state. Equals compares these fields with the
        /// lifted == operator, so null matches only null.
        /// </summary>
        public bool? EventActivated;
        public bool? EventEnabled;
        public string EventName;
        public bool? StartupDisable;
        public int? TriggerMaskDuration;
        public int? TriggerDelayDuration;
        public Mv3PlusHttpEnums.EventPriority? EventPriority;
        public bool? InputEnabled;
        public bool? SpeedEnabled;
        public bool? ImpactEnabled;
        public bool? AccelrationEnabled;
        public int? TriggerInput;
        public int? SpeedValue;
        public int? AccelerationValue;
        public bool? AccelerationX;
        public bool? AccelerationY;
        public bool? AccelerationZ;
        public bool? ActivateBuzzerEnabled;
        public Mv3PlusHttpEnums.OutputActionsMode? ActivateBuzzerMode;
        public int? ActivateBuzzerDuration;
        public bool? ActivateOutputEnabled;
        public bool? ActivateAlarmOut1;
        public bool? ActivateAlarmOut2;
        public Mv3PlusHttpEnums.OutputActionsMode? ActivateOutputMode;
        public int? ActivateOutputDuration;
        public bool? CameraCallupEnabled;
        public Mv3PlusHttpEnums.OutputActionsMode? CameraCallupMode;
        public int? CameraCallupDuration;
        public bool? MuxDisplayType;
        public Mv3PlusHttpEnums.CycleMultiplexDisplay? CycleMuxDisplayIndex;
        public int? OneupModeCameraMap;
        public int? FourupModeCameraMap;
        public int? SixupModeCameraMap;
        public int? EightupModeCameraMap;
        public int? NineupModeCameraMap;
        public int? TwelveModeCameraMap;
        public bool? ProtectVideoEnabled;
        public int? PreAlarmDuration;
        public int? PostAlarmDuration;
        public bool? ActivateEventRecordEnabled;
        /// <summary>
        /// Holds one flag per position, which Equals reads by index. The type sets no limit on its
        /// length.
        /// </summary>
        public List<bool> ActivatedEventRecordingCameras;
        public bool? AudioEnabled;
        public bool? ShutdownDvrEnabled = null;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public StateDeviceEvent()
        {
            
        }

        /// <summary>
        /// Constructor to allow a copy of a <see cref="StateDeviceEvent"/>.
        /// </summary>
        /// <param name="eventobj">Populated <see cref="StateDeviceEvent"/> object.</param>
        public StateDeviceEvent(StateDeviceEvent eventobj)
        {
            //Common Parameters
            EventActivated = eventobj.EventActivated;
            // A null source throws NullReferenceException on the first field read, so no partly
            // filled copy is ever returned.
            EventEnabled = eventobj.EventEnabled;
            EventName = eventobj.EventName;
            StartupDisable = eventobj.StartupDisable;
            TriggerMaskDuration = eventobj.TriggerMaskDuration;
            TriggerDelayDuration = eventobj.TriggerDelayDuration;
            EventPriority = eventobj.EventPriority;
            //Trigger and Conditions
            InputEnabled = eventobj.InputEnabled;
            SpeedEnabled = eventobj.SpeedEnabled;
            ImpactEnabled = eventobj.ImpactEnabled;
            AccelrationEnabled = eventobj.AccelrationEnabled;
            TriggerInput = eventobj.TriggerInput;
            SpeedValue = eventobj.SpeedValue;
            AccelerationValue = eventobj.AccelerationValue;
            AccelerationX = eventobj.AccelerationX;
            AccelerationY = eventobj.AccelerationY;
            AccelerationZ = eventobj.AccelerationZ;
            //Other Actions
            ActivateBuzzerEnabled = eventobj.ActivateBuzzerEnabled;
            ActivateBuzzerMode = eventobj.ActivateBuzzerMode;
            ActivateBuzzerDuration = eventobj.ActivateBuzzerDuration;
            ActivateOutputEnabled = eventobj.ActivateOutputEnabled;
            ActivateAlarmOut1 = eventobj.ActivateAlarmOut1;
            ActivateAlarmOut2 = eventobj.ActivateAlarmOut2;
            ActivateOutputMode = eventobj.ActivateOutputMode;
            ActivateOutputDuration = eventobj.ActivateOutputDuration;
            CameraCallupEnabled = eventobj.CameraCallupEnabled;
            CameraCallupMode = eventobj.CameraCallupMode;
            CameraCallupDuration = eventobj.CameraCallupDuration;
            //Mux Action Parameters
            MuxDisplayType = eventobj.MuxDisplayType;
            CycleMuxDisplayIndex = eventobj.CycleMuxDisplayIndex;
            OneupModeCameraMap = eventobj.OneupModeCameraMap;
            FourupModeCameraMap = eventobj.FourupModeCameraMap;
            SixupModeCameraMap = eventobj.SixupModeCameraMap;
            EightupModeCameraMap = eventobj.EightupModeCameraMap;
            NineupModeCameraMap = eventobj.NineupModeCameraMap;
            TwelveModeCameraMap = eventobj.TwelveModeCameraMap;
            //Recording Actions
            ProtectVideoEnabled = eventobj.ProtectVideoEnabled;
            PreAlarmDuration = eventobj.PreAlarmDuration;
            PostAlarmDuration = eventobj.PostAlarmDuration;
            ActivateEventRecordEnabled = eventobj.ActivateEventRecordEnabled;
            // Only the list reference is assigned, so the copy and the source share one list.
            // Changing an entry through either object shows in both, while pointing the field on
            // one object at a new list leaves the other unchanged.
            ActivatedEventRecordingCameras = eventobj.ActivatedEventRecordingCameras;
            AudioEnabled = eventobj.AudioEnabled;
            // Every field the class declares is copied, so a new copy compares equal to its source
            // under Equals.
            ShutdownDvrEnabled = eventobj.ShutdownDvrEnabled;
        }


        /// <summary>
        /// Equals override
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
                // A null argument, or any other runtime type including a subclass of this one, is
                // never equal.
                return false;
            }

            var item = obj as StateDeviceEvent;
            if (item == null)
            {
                return false;
            }

            // Exactly one side having a null list means the instances are unequal. Passing this
            // check also guarantees that when this list is non-null the other one is too, and the
            // Count reads below depend on that.
            if ((this.ActivatedEventRecordingCameras == null) != (item.ActivatedEventRecordingCameras == null))
            {
                return false;
            }
            // Takes the shorter list's length, or zero when both lists are null. For example, if
            // this side holds three flags and the other holds five, min is 3. Only indices 0 to 2
            // are then compared, and the other side's two extra entries do not affect the result.
            var min = this.ActivatedEventRecordingCameras == null ? 0
                : this.ActivatedEventRecordingCameras.Count <= item.ActivatedEventRecordingCameras.Count
                ? this.ActivatedEventRecordingCameras.Count
                : item.ActivatedEventRecordingCameras.Count;
            for (var i = 0; i < min; i++)
            {
                if (this.ActivatedEventRecordingCameras[i] !=
                    item.ActivatedEventRecordingCameras[i])
                {
                    // The first differing flag ends the comparison before any scalar field is
                    // read.
                    return false;
                }
            }

            // Every remaining field must match. Strings use value equality and nullable fields use
            // lifted equality. For example, EventEnabled null on one side and false on the other
            // makes the result false, and so does EventName null against an empty string.
            if ((EventActivated == item.EventActivated)
                && (EventEnabled == item.EventEnabled)
                && (EventName == item.EventName)
                && (EventPriority == item.EventPriority)
                && (StartupDisable == item.StartupDisable)
                && (TriggerMaskDuration == item.TriggerMaskDuration)
                && (TriggerDelayDuration == item.TriggerDelayDuration)
                && (InputEnabled == item.InputEnabled)
                && (SpeedEnabled == item.SpeedEnabled)
                && (ImpactEnabled == item.ImpactEnabled)
                && (AccelrationEnabled == item.AccelrationEnabled)
                && (TriggerInput == item.TriggerInput)
                && (SpeedValue == item.SpeedValue)
                && (AccelerationValue == item.AccelerationValue)
                && (AccelerationX == item.AccelerationX)
                && (AccelerationY == item.AccelerationY)
                && (AccelerationZ == item.AccelerationZ)
                && (ActivateBuzzerEnabled == item.ActivateBuzzerEnabled)
                && (ActivateBuzzerDuration == item.ActivateBuzzerDuration)
                && (ActivateBuzzerMode == item.ActivateBuzzerMode)
                && (ActivateOutputEnabled == item.ActivateOutputEnabled)
                && (ActivateAlarmOut1 == item.ActivateAlarmOut1)
                && (ActivateAlarmOut2 == item.ActivateAlarmOut2)
                && (ActivateOutputMode == item.ActivateOutputMode)
                && (ActivateOutputDuration == item.ActivateOutputDuration)
                && (CameraCallupEnabled == item.CameraCallupEnabled)
                && (CameraCallupMode == item.CameraCallupMode)
                && (CameraCallupDuration == item.CameraCallupDuration)
                && (CycleMuxDisplayIndex == item.CycleMuxDisplayIndex)
                && (MuxDisplayType == item.MuxDisplayType)
                && (ProtectVideoEnabled == item.ProtectVideoEnabled)
                && (PreAlarmDuration == item.PreAlarmDuration)
                && (PostAlarmDuration == item.PostAlarmDuration)
                && (ActivateEventRecordEnabled == item.ActivateEventRecordEnabled)
                && (AudioEnabled == item.AudioEnabled)
                && (ShutdownDvrEnabled == item.ShutdownDvrEnabled)
                && (OneupModeCameraMap == item.OneupModeCameraMap)
                && (FourupModeCameraMap == item.FourupModeCameraMap)
                && (SixupModeCameraMap == item.SixupModeCameraMap)
                && (EightupModeCameraMap == item.EightupModeCameraMap)
                && (NineupModeCameraMap == item.NineupModeCameraMap)
                && (TwelveModeCameraMap == item.TwelveModeCameraMap))      
                return true;
            // Reached when even one scalar field differs.
            return false;
        }

        /// <summary>
        /// GetHash Override.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Reads no field of this class and defers to the inherited implementation.
            return base.GetHashCode();
        }
    }
}
