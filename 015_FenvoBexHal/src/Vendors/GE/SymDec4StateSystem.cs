/*
 * Holds a snapshot of SymDec4 system settings as nullable fields, plus two arrays of sub-objects
 * that the constructor fills so that no element starts out null. ShouldRebootDevice compares one
 * field of this snapshot against another snapshot.
 */
using System;
using System.Net.NetworkInformation;

namespace FenvoBex.Hal.Vendors.GE
{
    public class SymDec4StateSystem
    {
        /// <summary>
        /// Creates every array element up front but leaves all of their fields null.
        /// </summary>
        public SymDec4StateSystem()
        {
            // Recording timers
            RecordingTimers = new RecordingTimer[10];
            // Allocates a fixed ten timer slots, so valid indexes are 0 to 9.
            for (int i = 0; i < RecordingTimers.Length; i++)
            {
                RecordingTimers[i] = new SymDec4StateSystem.RecordingTimer();
            }

            // Mpeg Settings
            RecordingMpegSettings = new SymDec4StateSystem.RecordingMpegSetting[Enum.GetValues(typeof(SymDec4Enums.RecordingMpegSettingType)).Length];
            // Creates one entry per RecordingMpegSettingType member, currently sixteen. Index i
            // matches the member with value i because that enum runs from 0 to 15 without gaps,
            // but MpegSettingType inside each entry is still left null.
            for (int i = 0; i < Enum.GetValues(typeof(SymDec4Enums.RecordingMpegSettingType)).Length; i++)
            {
                RecordingMpegSettings[i] = new SymDec4StateSystem.RecordingMpegSetting();
            }
        }

        #region Properties

        /// <summary>
        /// Returns true only when the speed stream MPEG setting differs between this object and
        /// systemState; every other field is ignored. Both fields must hold a value, since reading
        /// Value on a null nullable throws InvalidOperationException.
        /// </summary>
        public bool ShouldRebootDevice(SymDec4StateSystem systemState)
        {
            if (RecordingSpeedStreamMpegSetting.Value != systemState.RecordingSpeedStreamMpegSetting.Value)
                return true;
            else
                return false;
        }

        // Date & Time
        public bool DateTimeHasChanged = false;

        // Display
        public bool? DisplayRecordingCapacity;
        /// <summary>
        /// Each display flag stays null until assigned, which keeps "not set" distinct from false.
        /// </summary>
        public bool? DisplayLastAlarm;
        public bool? DisplayRecordingPlaybackSpeed;
        public bool? DisplayPlabackTimeDate;
        public bool? DisplayCurrentTimeDate;
        public bool? DisplayCameraTitles;
        public bool? DisplayMotionIndicator;
        public bool? DisplayPointOfSaleText;

        // Time
        public SymEnums.SystemTimeFormat? TimeFormat;
        /// <summary>
        /// Time and date parts are stored as separate integers with no range check in this class.
        /// </summary>
        public int? TimeCurrentHour;
        public int? TimeCurrentMinute;
        public int? TimeCurrentSecond;

        // Date
        public SymEnums.SystemDateFormat? DateFormat;
        public int? DateCurrentMonth;
        public int? DateCurrentDay;
        public int? DateCurrentYear;

        // Time Zone
        public SymDec4Enums.SystemDaylightSavings? TimeDaylightSavings;
        public SymDec4Enums.SystemTimeZone? TimeZone;

        // Window Display
        public int? FullScreenDwell;

        // Serial Bus
        public SymDec4Enums.SystemSerialBusRs232BaudRate? SerialBusRs232BaudRate;
        public int? SerialBusRs485Address;

        // On Screen Dispay
        public SymDec4Enums.SystemOnScreenDisplayLanguage? OnScreenDisplayLanguage;

        // Keyboard
        public SymDec4Enums.SystemKeyboardLockStatus? FrontPanelKeyboardLockStatus;

        // Recording Timers
        public RecordingTimer[] RecordingTimers;

        // Recording Mpeg Settings
        public RecordingMpegSetting[] RecordingMpegSettings;
        /// <summary>
        /// This is the only field that ShouldRebootDevice reads.
        /// </summary>
        public SymDec4Enums.RecordingMpegSettingType? RecordingSpeedStreamMpegSetting;
        public SymEnums.RecordingDiskOverwriteMode? RecordingDiskOverwriteMode;
        public int? RecordingDaysTillAutoDelete;
        #endregion

        #region Sub Classes
        /// <summary>
        /// Represents one recording schedule entry; Day takes a RecordingTimerDate, which covers a
        /// day of the month, a weekday or a weekday range.
        /// </summary>
        public class RecordingTimer
        {
            public SymDec4Enums.RecordingTimerDate? Day;
            public int? StartHour;
            public int? StartMinute;
            public int? EndHour;
            public int? EndMinute;
            public SymDec4Enums.RecordingTimerStatus? Status;
        }

        public class RecordingMpegSetting
        {
            public SymDec4Enums.RecordingMpegSettingType? MpegSettingType;
            /// <summary>
            /// Quality and FrameRate are plain integers here, not the SymDec4Enums types.
            /// </summary>
            public int? Quality;
            public int? FrameRate;
            public SymEnums.RecordingResolution? Resolution;
        }
        #endregion
    }
}
