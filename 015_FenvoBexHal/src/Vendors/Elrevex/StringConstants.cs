/*
 * Gathers fixed values for one vendor driver in four classes with no state or logic: status and
 * codec words, channel states, numeric identifiers kept as text, default settings, user-facing
 * messages for holidays, schedules and alarms, port bounds, configuration property keys and camera
 * type names. Every member is a compile-time const. C# copies const values into each calling
 * assembly at build time, so an edited value only reaches other assemblies once they are rebuilt.
 */
namespace FenvoBex.Hal.Vendors.Elrevex
{
    public class StringConstants
    {
        public const string Completed = "Completed";
        public const string Failed = "Failed";
        public const string JsonArray = "JArray";

        //CODEC
        public const string CodecH264 = "H264";
        public const string CodecMpeg4 = "MPEG4";
        public const string CodecMjpeg = "MJPEG";

        //Video Standard
        public const string VideoStandardNtsc = "NTSC";
        public const string VideoStandardPal = "PAL";
        public const string KeyFrame = "Key Frame Only";

        // Channel Status
        public const string Online = "Online";
        public const string Offline = "Offline";
        public const string StreamingChannel = "Streaming";
        public const string NonStreamingChannel = "Present & not streaming";
        public const string NotClaimed = "Unknown";

        public const string Camera = "Camera";
        public const string Model = "TruVision SVR";
        public const string DeviceType = "SvrDriver";

        public const string ParamTypeInteger = "IntegerParamType";
        public const string Threshold = "Threshold";
        public const string Direction = "Direction";
        public const string Duration = "Duration";
        public const string Tag = "tag";

        public const string Never = "Never";

        // default configuration values
        public const string AutoLower = "auto";
        public const string AutoUpper = "Auto";
        public const string DefaultLower = "default";
        public const string DefaultUpper = "Default";
        /// <summary>
        /// These numeric defaults are text, not numbers; arithmetic needs a parse first, e.g.
        /// int.Parse(DefaultFrameRate) gives 15.
        /// </summary>
        public const string DefaultFrameRate = "15";
        public const string DefaultLowerQualityLow = "low";
        public const string DefaultUpperQualityLow = "Low";
        public const string DefaultLowerQualityFine = "fine";
        public const string DefaultUpperQualityFine = "Fine";
        public const string Default0 = "0";
        public const string Default1 = "1";
        public const string Default10 = "10";
        public const string Array = "Array";

        /// <summary>
        /// Processor identifiers are decimal text, so comparing one with an int needs a conversion
        /// on one side.
        /// </summary>
        public const string ProcessorIdForMotion = "2000";
        public const string ProcessorIdForBlind = "2004";
        public const string ProcessorIdForBrightness = "2008";
        public const string ProcessorIdForMotionDetection = "32";
        public const string ProcessorIdForAlarmInputs = "30";

        public const string RecordingStateOn = "1";
        public const string CameraMemoryOn = "1";

        /// <summary>
        /// The three condition identifiers sit on consecutive values, 10065 to 10067, with one per
        /// region kind.
        /// </summary>
        public const string ConditionIdMotionDetectionRoi = "10065";
        public const string ConditionIdBrightnessChangeRoi = "10066";
        public const string ConditionIdBlindCameraRoi = "10067";
        /// <summary>
        /// Read as four space-separated x y pairs, these are the corners of a 330 by 330 square:
        /// (0,0), (330,0), (330,330), (0,330).
        /// </summary>
        public const string RoiSelectCompleteArea = "0 0 330 0 330 330 0 330";
        public const string RoiValue = "50";

        public const string RotationAngle0 = "0";
        public const string RotationAngle90 = "90";
        public const string RotationAngle180 = "180";
        public const string RotationAngle270 = "270";

        public const string Always = "Always";
        public const string Holidays = "Holidays";

        // Holiday constants
        public const string HolidayDateFormat = "yyyy-MM-dd";
        /// <summary>
        /// The limit of 8 is only message text; no member here enforces it.
        /// </summary>
        public const string MaximumHolidaysMessage = "Maximum 8 holidays can be created.";
        public const string HolidayDeleteMessage = "Are you sure you want to delete the holiday.";
        public const string HolidayDeleteCaption = "Holiday Delete.";

        // Schedule constants
        public const string ScheduleDefaultModifyMessage = "You can not modify the default Schedules.";
        public const string ScheduleDefaultDeleteMessage = "You can not delete the default Schedules.";
        public const string ScheduleEmptySelectErrorMessage = "Please select atleast one weekday or a holiday for the schedule.";
        public const string ScheduleDeleteMessage = "Are you sure you want to delete the Schedule.";
        public const string Schedule = "Schedule";
        public const string ScheduleDeleteCaption = "Schedule Delete";
        public const string ScheduleAlreadyInUseMessage = "Schedule is already in use";
        public const string ScheduleCannotDeleteCaption = "Cannot Delete Schedule";
        /// <summary>
        /// These fragments start in lower case so they can follow a schedule name. Those ending in
        /// a colon expect more text after them.
        /// </summary>
        public const string ScheduleAssignedToDeviceNotificationMessage = "assigned to Device Notification.";
        public const string ScheduleAssignedToCameraRecordingMessage = "assigned to Recording of Camera:";
        public const string ScheduleAssignedToCameraMotionROIMessage = "assigned to Motion Detection ROI of Camera:";
        public const string ScheduleAssignedToCameraBrightnessROIMessage = "assigned to Brightness change ROI of Camera:";
        public const string ScheduleAssignedToCameraBlindROIMessage = "assigned to Blind camera ROI of Camera:";
        public const string ScheduleAssignedToCameraAlarmInputMessage = "assigned to Alarm imput of Camera:";
        public const string ScheduleNameForNewIntervalRow = "buttonAddNewRowControl";
        public const string ScheduleErrorMessageForNullValue = "Please select a valid Time Zone.";

        public const string ThresholdDefault95 = "95";  // default threshold text

        // Alarm Group constants
        public const string AlarmGroupCpu = "CPU";
        public const string AlarmGroupNetwork = "Network";
        public const string AlarmGroupDiskRead = "Disk Read";
        public const string AlarmGroupDiskWrite = "Diksk Write";
        public const string AlarmGroupDiskBusy = "Disk Busy";
        /// <summary>
        /// Month comes first. FFFFFF prints up to six fractional-second digits and drops trailing
        /// zeros, so a quarter second appears as .25.
        /// </summary>
        public const string DateTimeFormatString = "MM-dd-yyyy HH:mm:ss.FFFFFF";

        public const string AlarmTitleEmptyMessage = "Please provide the alarm title";
        public const string BoschModel = "Bosch";
        public const string MaximumLenghthForTitleMessage = "Maximum 32 characters allowed.";
    }

    public class IntegerConstants
    {
        public const int DefaultStreamPort = 554; // RTSP standard
        /// <summary>
        /// 65535 is the largest value a 16-bit TCP or UDP port number holds; 1024 is the first port
        /// above the well-known 0–1023 range.
        /// </summary>
        public const int PortMaximumValue = 65535;
        public const int PortMinimumValue = 1024;
        public const int MaximumCellRowValue = 14;
        public const int MaximumCellColumnValue = 14;
    }

    /// <summary>
    /// Each value equals its member's name, so nameof(ConfigurationProperty.Quality) yields the
    /// same text as the constant.
    /// </summary>
    public class ConfigurationProperty
    {
        public const string Quality = "Quality";
        public const string Bitrate = "Bitrate";
        public const string AudioInSource = "AudioInSource";
        public const string AudioInVolume = "AudioInVolume";

        // Image control properties
        public const string Brightness = "Brightness"; 
        public const string Contrast = "Contrast"; 
        public const string Saturation = "Saturation"; 
        public const string Hue = "Hue"; 
        public const string Sharpness = "Sharpness"; 
        public const string Exposure = "Exposure"; 
        public const string WhiteBalance = "WhiteBalance"; 
        public const string Gamma = "Gamma";
        public const string BacklightCompensation = "BacklightCompensation";
        public const string Iris = "Iris";

        public const string RtpProtocol = "RtpProtocol";
    }

    /// <summary>
    /// All four names end with the text CodecMjpeg holds, so a suffix match against that constant
    /// finds each of them.
    /// </summary>
    public class CameraTypes
    {
        public const string Bosch8008 = "Bosch VideoJet 8008 MJPEG";
        public const string BoschV8X4 = "Bosch VideoJet V8-X4 MJPEG";
        public const string BoschV8X8 = "Bosch VideoJet V8-X8 MJPEG";
        public const string BoschDinion = "Bosch Dinion IP NWC-0495 MJPEG";
    }
}
