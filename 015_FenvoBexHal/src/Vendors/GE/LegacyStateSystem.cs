using System;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// LegacyStateSystem holds all configuration for a GE UltraView DVR system settings.
    /// All items are nullable to indicate if a field was present or not (not all possible power states contain all fields).
    /// </summary>
    public class LegacyStateSystem
    {
		/// <summary>
		/// Class constructor. Creates an array of timer schedule entries equal to maximum supported number (currently 10).
		/// </summary>
		public LegacyStateSystem()
		{
			// Fixed at ten schedule entries; anything that reads or writes timers by index must
			// stay within 0 to 9.
			RecordingTimers = new RecordingTimer[10];
			for (int index=0; index < RecordingTimers.Length; index++)
			{
				// Every entry is created at construction, so callers never meet a null timer, only
				// timers whose fields are null.
				RecordingTimers[index] = new RecordingTimer();
			}

			// Twenty macro event slots, each created up front in the same way as the timers, so
			// indexes 0 to 19 are always non-null.
			MacroEvents = new MacroEvent[20];
			for (int index = 0; index < MacroEvents.Length; index++)
			{
				MacroEvents[index] = new MacroEvent();
			}

			// Sixteen submacro slots; each SubMacro holds at most ten command characters, Char1 to
			// Char10.
			SubMacros = new SubMacro[16];
			for (int index = 0; index < SubMacros.Length; index++)
			{
				SubMacros[index] = new SubMacro();
			}
		}

		/// <summary>
		/// Indicates whether a new date/time has been set on a DVR.
		/// </summary>
        public bool DateTimeHasChanged;

        //Monitor B SVHS Enable
        public Nullable<bool> MonBSvhsEnabled;
        /// <summary>
        /// From here on each setting is null until present in the read state, unlike
        /// DateTimeHasChanged, which is a plain bool and always starts false.
        /// </summary>
        public Nullable<bool> DisplayCurrentTimeDateOnMonA;
        public Nullable<bool> DisplayCurrentTimeDateOnMonB;
        public Nullable<bool> DisplayMotionIndicator;
        public Nullable<bool> DisplayCameraTitlesOnMonA;
        public Nullable<bool> DisplayCameraTitlesOnMonB;
        public Nullable<bool> DisableCamerasInVideoLossOnPowerUp;
        public Nullable<LegacyEnums.EnableMode> MasterClockMode;
        public Nullable<LegacyEnums.SystemTimeFormat> TimeFormat;
        /// <summary>
        /// Time and date are stored as separate components, each of which can be absent on its own,
        /// so a full clock value exists only when all of them are set.
        /// </summary>
        public Nullable<int> TimeCurrentHour;
        public Nullable<int> TimeCurrentMinute;
        public Nullable<int> TimeCurrentSecond;
        public Nullable<LegacyEnums.SystemDateFormat> DateFormat;
        public Nullable<int> DateCurrentMonth;
        public Nullable<int> DateCurrentDay;
        public Nullable<int> DateCurrentYear;
        public Nullable<LegacyEnums.SystemDaylightSavings> TimeDaylightSavings;
        public Nullable<LegacyEnums.SystemTimeZone> TimeZone;
        public Nullable<int> MultiScreenDwell;
        public Nullable<int> FullScreenDwell;
        /// <summary>
        /// Both RS-232 ports share one baud-rate enum but are stored separately, so each port can
        /// be set on its own.
        /// </summary>
        public Nullable<LegacyEnums.SystemSerialBusRs232BaudRate> SerialBusRs232Port1BaudRate;
        public Nullable<LegacyEnums.SystemSerialBusRs232BaudRate> SerialBusRs232Port2BaudRate;
        public Nullable<int> SerialBusRs485Address;
        public Nullable<LegacyEnums.SystemOnScreenDisplayLanguage> OnScreenDisplayLanguage;
        public Nullable<LegacyEnums.SystemKeyboardLockStatus> FrontPanelKeyboardLockStatus;
        /// <summary>
        /// The array length is fixed by the constructor; replacing it with a differently sized
        /// array bypasses the ten-entry layout and the non-null entries.
        /// </summary>
        public RecordingTimer[] RecordingTimers;
        public Nullable<LegacyEnums.RecordingSpeed48Pps> RecordingAlarmRate;
        public Nullable<LegacyEnums.RecordingLock> RecordingLock;
        public Nullable<LegacyEnums.EnableMode> RecordingTurboMode;
        public Nullable<LegacyEnums.RecordingDiskOverwriteMode> RecordingDiskOverwriteMode;
        public Nullable<int> RecordingDaysTillAutoDelete;
        public MacroEvent[] MacroEvents;
        public SubMacro[] SubMacros;
        public Nullable<LegacyEnums.EnableMode> BackgroundArchive;
        public Nullable<LegacyEnums.EnableMode> Quickwave;
        public Nullable<LegacyEnums.PortSelectMode> PortSelectMode;
        public Nullable<LegacyEnums.AudioMode> RecordingAudioMode;

        /// <summary>
        /// Describes the configuration of a recording timer schedule entry
        /// </summary>
		public class RecordingTimer
		{
			/// <summary>
			/// Day of the week the schedule entry is set for.
			/// </summary>
			public Nullable<LegacyEnums.RecordingTimerDate> Day;
			
			/// <summary>
			/// Hour that recording should start.
			/// </summary>
			public Nullable<int> StartHour;
			
			/// <summary>
			/// Minute that recording should start.
			/// </summary>
			public Nullable<int> StartMinute;
			
			/// <summary>
			/// Hour that recording should stop.
			/// </summary>
			public Nullable<int> EndHour;
			
			/// <summary>
			/// Minute that recording should stop.
			/// </summary>
			public Nullable<int> EndMinute;
			
			/// <summary>
			/// Macro to execute when start time is reached.
			/// </summary>
			public Nullable<LegacyEnums.MacroLink> LinkToMacro;
			
			/// <summary>
			/// Indicates whether the schedule entry is enabled.
			/// </summary>
			public Nullable<LegacyEnums.RecordingTimerStatus> Status;
		}

		/// <summary>
		/// Descibes the configuration of an event driven macro.
		/// </summary>
		public class MacroEvent
		{
			/// <summary>
			/// Day the macro will be run on.
			/// </summary>
			public Nullable<LegacyEnums.MacroDay> Day;
			
			/// <summary>
			/// Hour the macro will occur at.
			/// </summary>
			public Nullable<int> Hour;
			
			/// <summary>
			/// Minute the macro will occur at.
			/// </summary>
			public Nullable<int> Minute;
			
			/// <summary>
			/// Macro Number.
			/// </summary>
			public Nullable<int> MacroNumber;
		}

		/// <summary>
		/// Describes a DVR Submacro.
		/// </summary>
		public class SubMacro
		{
			/// <summary>
			/// How long the macro is.
			/// </summary>
			public Nullable<int> Length;
			
			/// <summary>
			/// Serial command character 1.
			/// </summary>
			public Nullable<int> Char1;
			
			/// <summary>
			/// Serial command character 2.
			/// </summary>
			public Nullable<int> Char2;
			
			/// <summary>
			/// Serial command character 3.
			/// </summary>
			public Nullable<int> Char3;
			
			/// <summary>
			/// Serial command character 4.
			/// </summary>
			public Nullable<int> Char4;
			
			/// <summary>
			/// Serial command character 5.
			/// </summary>
			public Nullable<int> Char5;
			
			/// <summary>
			/// Serial command character 6.
			/// </summary>
			public Nullable<int> Char6;
			
			/// <summary>
			/// Serial command character 7.
			/// </summary>
			public Nullable<int> Char7;
			
			/// <summary>
			/// Serial command character 8.
			/// </summary>
			public Nullable<int> Char8;
			
			/// <summary>
			/// Serial command character 9.
			/// </summary>
			public Nullable<int> Char9;
			
			/// <summary>
			/// Serial command character 10.
			/// </summary>
			public Nullable<int> Char10;
		}

    }
}
