#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Text;
using System.Xml.Serialization;
using FenvoBex.Hal;

#endregion

namespace FenvoBex.Hal.Vendors.DynaColor
{
    /// <summary>
    ///   The Tvr30State Device class reflects the settings that are on the device using the CGI interface on the device.
    /// </summary>
    [XmlRoot("Tvr30StateDevice", IsNullable = false)]
    public class Tvr30StateDevice
    {
        // These arrays indicate the only frames per second that the different modes will allow to be configured through the hardware configuration
        private int[] ntscPPS = new int[] { 120, 240, 480 };
        private int[] palPPS = new int[] { 100, 200, 400 };

        /// <summary>
        /// int.MaxValue marks a value as unset. Save builders skip it and, on the initial side,
        /// treat it as changed.
        /// </summary>
        public static int InvalidInt = int.MaxValue;

        /// <summary>
        /// Default member constructor
        /// </summary>
        public Tvr30StateDevice()
        {
            // Arrays are sized for up to 16 channels. The per-stream PPS, quality and action
            // arrays hold three entries per channel, giving 48. The parameterless constructor is
            // also the one XmlSerializer uses, so deserialized snapshots start with these arrays.
            const int maxChannels = 16;
            _cameraTitle = new string[maxChannels];
            _covert = new Tvr30StateDeviceEnums.OnOffState?[maxChannels];
            _alarmIn = new Tvr30StateDeviceEnums.AlarmIn?[maxChannels];
            _alarmOut = new Tvr30StateDeviceEnums.AlarmOut?[maxChannels];
            _alertNotification = new Tvr30StateDeviceEnums.AlertNotification?[maxChannels];
            _alertIP = new string[3];
            _alertPort = new int?[maxChannels];
            _areaThreshold = new int?[maxChannels];
            _brightness = new int?[maxChannels];
            // _cameraTitle is allocated a second time here. The later pairs (_normalQuality,
            // _eventMaxPPS, _eventQuality, _eventAction) likewise replace the 16-slot arrays with
            // 48-slot ones, and the later sizes win.
            _cameraTitle = new string[maxChannels];
            _contrast = new int?[maxChannels];
            _domeProtocol = new Tvr30StateDeviceEnums.DomeProtocol?[maxChannels];
            _domeId = new int?[maxChannels];
            _eventAction = new Tvr30StateDeviceEnums.EventAction?[maxChannels];
            _eventMaxPPS = new float?[maxChannels];
            _eventQuality = new Tvr30StateDeviceEnums.Quality?[maxChannels];
            _hue = new int?[maxChannels];
            _motionDetect = new Tvr30StateDeviceEnums.MotionDetect?[maxChannels];
            _normalQuality = new Tvr30StateDeviceEnums.Quality?[maxChannels];
            _videoLossDetect = new Tvr30StateDeviceEnums.OnOffState?[maxChannels];
            _saturation = new int?[maxChannels];
            _termination = new Tvr30StateDeviceEnums.OnOffState?[maxChannels];
            _sensitivity = new int?[maxChannels];
            _normalPPS = new float?[maxChannels * 3];
            _normalQuality = new Tvr30StateDeviceEnums.Quality?[maxChannels * 3];
            _eventMaxPPS = new float?[maxChannels * 3];
            _eventQuality = new Tvr30StateDeviceEnums.Quality?[maxChannels * 3];
            _eventAction = new Tvr30StateDeviceEnums.EventAction?[maxChannels * 3];
            _eventTriggerPresets = new int?[maxChannels];
            _audioOff = new Tvr30StateDeviceEnums.OnOffState?[maxChannels];
            _blankPPS = new float[maxChannels * 3];
            _invalidPPS = new float[maxChannels * 3];
            for (int i = 0; i < _invalidPPS.Length; i++)
            {
                // -1 marks a PPS slot as having no known initial value. Diffing against
                // _invalidPPS therefore sends every slot whose value differs from -1.
                _invalidPPS[i] = -1f;
            }
        }

        /// <summary>
        /// Constructor used to return a serialized object from a source.
        /// </summary>
        /// <param name="device"> The device represents the device that the ActiveX control accesses. </param>
        /// <param name="connectionIndex"> The connectionIndex is the spot in the array of its connection in the ActiveX control. </param>
        /// <param name="sessionId"> The sessionId is the string to identify communication between the API and the devices </param>
        /// <param name="maxChannels"> Maximum number of channels </param>
        public Tvr30StateDevice(Device device, int connectionIndex, string sessionId, int maxChannels)
        {
            _device = device;
            _connectionIndex = connectionIndex;
            _sessionId = sessionId;
            _maxChannels = maxChannels;

            // This constructor allocates only the PPS helper arrays. Every other per-channel array
            // stays null, so the GetValue overloads, which write only into null targets, can fill
            // them during parsing.
            _blankPPS = new float[maxChannels * 3];
            _invalidPPS = new float[maxChannels * 3];

            for (int i = 0; i < _invalidPPS.Length; i++)
            {
                _invalidPPS[i] = -1f;
            }
        }

        /// <summary>
        /// Variable used to store the connection index when operating the ActiveX control.
        /// </summary>
        public int ConnectionIndex
        {
            get => _connectionIndex;
            set => _connectionIndex = value;
        }

        /// <summary>
        /// Alarm out range parsed from the Tvr30
        /// </summary>
        public List<string> AlarmOutRange => _alarmOutRange;

        /// <summary>
        /// This is a shipping version 1 firmware string. If shipping version is different, at activation, the system wants a configuration file loaded into the Tvr30 device.
        /// </summary>
        public string ShippingFirmwareV1 => "-4723";

        /// <summary>
        /// Common through a group of methods using the State Device. Do not change the property contents unless you know what you are doing.
        /// </summary>
        public Tvr30StateDeviceEnums.EthernetType? EthernetType
        {
            get => _ethernetType;
            set => _ethernetType = value;
        }

        /// <summary>
        /// This property and other properties were used in SaveAlarms.
        /// </summary>
        public Tvr30StateDeviceEnums.AlarmIn?[] AlarmIn
        {
            get => _alarmIn;
            set => _alarmIn = value;
        }

        public Tvr30StateDeviceEnums.AlarmOut?[] AlarmOut
        {
            get => _alarmOut;
            set => _alarmOut = value;
        }

        public Tvr30StateDeviceEnums.AlertConfigurationSet? AlertConfigurationSet
        {
            get => _alertConfigurationSet;
            set => _alertConfigurationSet = value;
        }

        public string[] AlertIP
        {
            get => _alertIP;
            set => _alertIP = value;
        }

        public Tvr30StateDeviceEnums.AlertNotification?[] AlertNotification
        {
            get => _alertNotification;
            set => _alertNotification = value;
        }

        public int?[] AlertPort
        {
            get => _alertPort;
            set => _alertPort = value;
        }

        public int?[] AreaThreshold
        {
            get => _areaThreshold;
            set => _areaThreshold = value;
        }

        public Tvr30StateDeviceEnums.AudioOutput? AudioOutput
        {
            get => _audioOutput;
            set => _audioOutput = value;
        }

        public Tvr30StateDeviceEnums.AverageNormalPPS? AverageNormalPPS
        {
            get => _averageNormalPPS;
            set => _averageNormalPPS = value;
        }

        public Tvr30StateDeviceEnums.Quality? AverageNormalQuality
        {
            get => _averageNormalQuality;
            set => _averageNormalQuality = value;
        }

        public Tvr30StateDeviceEnums.BandwidthThrottle? BandwidthThrottle
        {
            get => _bandwidthThrottle;
            set => _bandwidthThrottle = value;
        }

        public Tvr30StateDeviceEnums.BaudRate? BaudRate
        {
            get => _baudRate;
            set => _baudRate = value;
        }

        public int? Bits
        {
            get => _bits;
            set => _bits = value;
        }

        public Tvr30StateDeviceEnums.OnOffState?[] Covert
        {
            get => _covert;
            set => _covert = value;
        }

        public Tvr30StateDeviceEnums.OnOffState?[] AudioOff
        {
            get => _audioOff;
            set => _audioOff = value;
        }

        public int?[] Brightness
        {
            get => _brightness;
            set => _brightness = value;
        }

        public string[] CameraTitle
        {
            get => _cameraTitle;
            set => _cameraTitle = value;
        }

        public Tvr30StateDeviceEnums.OnOffState? CircularRecording
        {
            get => _circularRecording;
            set => _circularRecording = value;
        }

        public int?[] Contrast
        {
            get => _contrast;
            set => _contrast = value;
        }

        public string Data
        {
            get => _data;
            set => _data = value;
        }

        public int? DataLifetime
        {
            get => _dataLifetime;
            set => _dataLifetime = value;
        }

        public Tvr30StateDeviceEnums.DateDisplayMode? DateDisplayMode
        {
            get => _dateDisplayMode;
            set => _dateDisplayMode = value;
        }

        public int? DayTimeEnd
        {
            get => _dayTimeEnd;
            set => _dayTimeEnd = value;
        }

        public Tvr30StateDeviceEnums.OnOffState? DaytimeRecord
        {
            get => _daytimeRecord;
            set => _daytimeRecord = value;
        }

        public int? DayTimeStart
        {
            get => _dayTimeStart;
            set => _dayTimeStart = value;
        }

        public int? DdnsPort
        {
            get => _ddnsPort;
            set => _ddnsPort = value;
        }

        public int?[] DomeId
        {
            get => _domeId;
            set => _domeId = value;
        }

        public Tvr30StateDeviceEnums.DomeProtocol?[] DomeProtocol
        {
            get => _domeProtocol;
            set => _domeProtocol = value;
        }

        //The DSP is more of an internal system microprocessor, so users will never want to change it.
        public string Dsp
        {
            get => _dsp;
            set => _dsp = value;
        }

        public string EmailAddress
        {
            get => _emailAddress;
            set => _emailAddress = value;
        }

        public Tvr30StateDeviceEnums.OnOffState? EmailAttachment
        {
            get => _emailAttachment;
            set => _emailAttachment = value;
        }

        public Tvr30StateDeviceEnums.OnOffState? EmailNotice
        {
            get => _emailNotice;
            set => _emailNotice = value;
        }

        public Tvr30StateDeviceEnums.OnOffState? EnableDDNS
        {
            get => _enableDDNS;
            set => _enableDDNS = value;
        }

        public Tvr30StateDeviceEnums.EventAction?[] EventAction
        {
            get => _eventAction;
            set => _eventAction = value;
        }

        public float?[] EventMaxPPS
        {
            get => _eventMaxPPS;
            set => _eventMaxPPS = value;
        }

        public Tvr30StateDeviceEnums.Quality?[] EventQuality
        {
            get => _eventQuality;
            set => _eventQuality = value;
        }

        public string FreeSize
        {
            get => _freeSize;
            set => _freeSize = value;
        }

        public string Hardware
        {
            get => _hardware;
            set => _hardware = value;
        }

        public string HostName
        {
            get => _hostName;
            set => _hostName = value;
        }

        public int? HowManyDaysToRecord
        {
            get => _howManyDaysToRecord;
            set => _howManyDaysToRecord = value;
        }

        public int?[] Hue
        {
            get => _hue;
            set => _hue = value;
        }

        public Tvr30StateDeviceEnums.OnOffState? InternalBuzzer
        {
            get => _internalBuzzer;
            set => _internalBuzzer = value;
        }

        public bool IsBulk
        {
            get => _isBulk;
            set => _isBulk = value;
        }

        public bool IsPAL => _isPAL;

        public Tvr30StateDeviceEnums.OnOffState? KeyBeep
        {
            get => _keyBeep;
            set => _keyBeep = value;
        }

        public Tvr30StateDeviceEnums.Language? Language
        {
            get => _language;
            set => _language = value;
        }

        public string MacAddress1
        {
            get => _macAddress1;
            set => _macAddress1 = value;
        }

        public string MacAddress2
        {
            get => _macAddress2;
            set => _macAddress2 = value;
        }

        public int MaxChannels
        {
            get => _maxChannels;
            set => _maxChannels = value;
        }

        public int? MaxRecordPPS
        {
            get => _maxRecordPPS;
            set => _maxRecordPPS = value;
        }

        public string ModelName
        {
            get => _modelName;
            set => _modelName = value;
        }

        public Tvr30StateDeviceEnums.MotionDetect?[] MotionDetect
        {
            get => _motionDetect;
            set => _motionDetect = value;
        }

        public string NetworkAddress
        {
            get => ParseIpAddress(_networkAddress);
            set => _networkAddress = ParseIpAddress(value);
        }

        public Tvr30StateDeviceEnums.OnOffState? NightRecord
        {
            get => _nightRecord;
            set => _nightRecord = value;
        }

        public int? NightTimeEnd
        {
            get => _nightTimeEnd;
            set => _nightTimeEnd = value;
        }

        public int? NightTimeStart
        {
            get => _nightTimeStart;
            set => _nightTimeStart = value;
        }

        public float?[] NormalPPS
        {
            get => _normalPPS;
            set => _normalPPS = value;
        }

        public Tvr30StateDeviceEnums.Quality?[] NormalQuality
        {
            get => _normalQuality;
            set => _normalQuality = value;
        }

        public Tvr30StateDeviceEnums.Parity? Parity
        {
            get => _parity;
            set => _parity = value;
        }

        public List<string> PossibleAvgNormalPPS => _possibleAvgNormalPPS;

        public List<string> PossiblePPS => _possiblePPS;

        public int? PostAlarmRecording
        {
            get => _postAlarmRecording;
            set => _postAlarmRecording = value;
        }

        public int? PreAlarmRecording
        {
            get => _preAlarmRecording;
            set => _preAlarmRecording = value;
        }

        public Tvr30StateDeviceEnums.PresetConfig? PresetConfig
        {
            get => _presetConfig;
            set => _presetConfig = value;
        }

        public Tvr30StateDeviceEnums.RecordFormat? RecordFormat
        {
            get => _recordFormat;
            set => _recordFormat = value;
        }

        public bool RequiresReboot
        {
            get => _requiresReboot;
            set => _requiresReboot = value;
        }

        public Tvr30StateDeviceEnums.RecordResolution? RecordResolution
        {
            get => _recordResolution;
            set => _recordResolution = value;
        }

        public int?[] Saturation
        {
            get => _saturation;
            set => _saturation = value;
        }

        public int?[] Sensitivity
        {
            get => _sensitivity;
            set => _sensitivity = value;
        }

        public string SmtpAccount
        {
            get => _smtpAccount;
            set => _smtpAccount = value;
        }

        public string SmtpPassword
        {
            get => _smtpPassword;
            set => _smtpPassword = value;
        }

        public int? SmtpPort
        {
            get => _smtpPort;
            set => _smtpPort = value;
        }

        public string SmtpServer
        {
            get => _smtpServer;
            set => _smtpServer = value;
        }

        public string Software
        {
            get => _software;
            set => _software = value;
        }

        public int? Stop
        {
            get => _stop;
            set => _stop = value;
        }

        public Tvr30StateDeviceEnums.OnOffState? SubmitUpdate
        {
            get => _submitUpdate;
            set => _submitUpdate = value;
        }

        public Tvr30StateDeviceEnums.OnOffState?[] Termination
        {
            get => _termination;
            set => _termination = value;
        }

        public Tvr30StateDeviceEnums.TextBaudRate? TextBaudRate
        {
            get => _textBaudRate;
            set => _textBaudRate = value;
        }

        public int? TextBits
        {
            get => _textBits;
            set => _textBits = value;
        }

        public Tvr30StateDeviceEnums.Parity? TextParity
        {
            get => _textParity;
            set => _textParity = value;
        }

        public Tvr30StateDeviceEnums.PosOverlayMode? PosTextMode
        {
            get => _posTextMode;
            set => _posTextMode = value;
        }

        public int? TextStop
        {
            get => _textStop;
            set => _textStop = value;
        }

        public Tvr30StateDeviceEnums.TimeDisplayMode? TimeDisplayMode
        {
            get => _timeDisplayMode;
            set => _timeDisplayMode = value;
        }

        public string TotalSize
        {
            get => _totalSize;
            set => _totalSize = value;
        }

        public int? UnitId
        {
            get => _unitId;
            set => _unitId = value;
        }

        public string UnitName
        {
            get => _unitName;
            set => _unitName = value;
        }

        public Tvr30StateDeviceEnums.OnOffState? UPnP
        {
            get => _uPnP;
            set => _uPnP = value;
        }

        public Tvr30StateDeviceEnums.OnOffState?[] VideoLossDetect
        {
            get => _videoLossDetect;
            set => _videoLossDetect = value;
        }

        public int? WeekendEnd
        {
            get => _weekendEnd;
            set => _weekendEnd = value;
        }

        public Tvr30StateDeviceEnums.OnOffState? WeekendRecord
        {
            get => _weekendRecord;
            set => _weekendRecord = value;
        }

        public Tvr30StateDeviceEnums.OnOffState? WeekendSchedule
        {
            get => _weekendSchedule;
            set => _weekendSchedule = value;
        }

        public int? WeekendStart
        {
            get => _weekendStart;
            set => _weekendStart = value;
        }

        public string NtpServer
        {
            get => _ntpServer;
            set => _ntpServer = value;
        }

        public Tvr30StateDeviceEnums.OnOffState? AutoTimeSync
        {
            get => _autoTimeSync;
            set => _autoTimeSync = value;
        }

        public Tvr30StateDeviceEnums.TimeZone? TimeZone
        {
            get => _timeZone;
            set => _timeZone = value;
        }

        public Tvr30StateDeviceEnums.OnOffState? DaylightSavings
        {
            get => _daylightSavings;
            set => _daylightSavings = value;
        }

        public int? DstStart
        {
            get => _dstStart;
            set => _dstStart = value;
        }

        public int? DstEnd
        {
            get => _dstEnd;
            set => _dstEnd = value;
        }

        public Tvr30StateDeviceEnums.DstBias? DstBias
        {
            get => _dstBias;
            set => _dstBias = value;
        }

        public int?[] EventTriggerPreset
        {
            get => _eventTriggerPresets;
            set => _eventTriggerPresets = value;
        }

        public bool? UseSSLConnection
        {
            get => _useSSLConnection;
            set => _useSSLConnection = value;
        }

        /// <summary>
        /// Removes user-defined underscores from camera titles.
        /// </summary>
        /// <param name="stringArray"> Camera titles </param>
        /// <returns> Unformatted camera titles </returns>
        public static string[] RemoveUnderscores(string[] stringArray)
        {
            int index = 0;
            foreach (string substring in stringArray)
            {
                string name = substring;
                // An empty element throws here. Only one leading underscore is removed before the
                // remaining underscores become spaces.
                if (substring[0] == '_')
                {
                    name = substring.Remove(0, 1);
                }

                // The array passed in is modified and also returned.
                stringArray[index] = name.Replace("_", " ");
                index += 1;
            }

            return stringArray;
        }

        /// <summary>
        /// Turns "slash" into "/" in COM text names
        /// </summary>
        /// <param name="stringArray"> Text names </param>
        /// <returns> Formatted text names </returns>
        public static string[] ReplaceSlashText(string[] stringArray)
        {
            int index = 0;
            foreach (string substring in stringArray)
            {
                // Edits the caller's array in place, so the returned array is the same instance.
                stringArray[index] = substring.Replace("slash", "/");
                index += 1;
            }

            return stringArray;
        }

        /// <summary>
        /// Turns "plus" into "+" in time zone names
        /// </summary>
        /// <param name="stringArray"> Time Zone names </param>
        /// <returns> Formatted text names </returns>
        public static string[] ReplacePlusWithSignedPlus(string[] stringArray)
        {
            int index = 0;
            foreach (string substring in stringArray)
            {
                stringArray[index] = substring.Replace("plus", "+");
                index += 1;
            }

            return stringArray;
        }

        /// <summary>
        /// Turns "point" into "." in time zone names
        /// </summary>
        /// <param name="stringArray"> Time Zone names </param>
        /// <returns> Formatted text names </returns>
        public static string[] ReplacePointWithDot(string[] stringArray)
        {
            int index = 0;
            foreach (string substring in stringArray)
            {
                stringArray[index] = substring.Replace("point", ".");
                index += 1;
            }

            return stringArray;
        }

        public static string[] GetEnumNames(Type enumType)
        {
            var list = new List<string>(Enum.GetNames(enumType));
            return list.ToArray();
        }

        public static int[] GetEnumValues(Type enumType)
        {
            // The cast needs an enum whose underlying type is int, otherwise it throws
            // InvalidCastException.
            return (int[])Enum.GetValues(enumType);
        }

        #region Save Functions

        /// <summary>
        /// Returns a string of all the alarm-related configuration information that has changed.
        /// </summary>
        /// <returns> String containing alarm configuration information </returns>
        public string GetAlarmsSaveString()
        {
            string result = string.Empty;
            result += ToSaveString("Alert_Notification", _alertNotification, _initialState.AlertNotification);
            result += ToSaveString("Alert_IP", _alertIP, _initialState.AlertIP);
            result += ToSaveString("Alert_Port", _alertPort, _initialState.AlertPort);
            result += ToSaveString("Internal_Buzzer", Convert.ToInt32(_internalBuzzer).ToString(), _initialState.InternalBuzzer.ToString());
            result += ToSaveString("Alarm_In", _alarmIn, _initialState.AlarmIn);
            result += ToSaveString("Alarm_Out", _alarmOut, _initialState.AlarmOut);
            result += ToSaveString("Event_trigger_Preset", _eventTriggerPresets, _initialState.EventTriggerPreset);

            return result;
        }

        /// <summary>
        /// Returns a string of all the cameras-related configuration information that has changed.
        /// </summary>
        /// <returns> String containing camera configuration information </returns>
        public string GetCamerasSaveString()
        {
            string result = string.Empty;
            result += ToSaveString("Camera_Title", _cameraTitle, _initialState.CameraTitle);
            result += ToSaveString("Brightness", _brightness, _initialState.Brightness);
            result += ToSaveString("Contrast", _contrast, _initialState.Contrast);
            result += ToSaveString("Saturation", _saturation, _initialState.Saturation);
            result += ToSaveString("Hue", _hue, _initialState.Hue);
            result += ToSaveString("Termination", _termination, _initialState.Termination);
            result += ToSaveString("Video_Loss_Detect", _videoLossDetect, _initialState.VideoLossDetect);
            result += ToSaveString("Motion_Detect", _motionDetect, _initialState.MotionDetect);
            result += ToSaveString("Sensitivity", _sensitivity, _initialState.Sensitivity);
            result += ToSaveString("Area_Threshold", _areaThreshold, _initialState.AreaThreshold);
            result += ToSaveString("Dome_Protocol", _domeProtocol, _initialState.DomeProtocol);
            result += ToSaveString("Dome_ID", _domeId, _initialState.DomeId);

            return result;
        }

        /// <summary>
        /// Returns a string of all the network-related configuration information that has changed.
        /// </summary>
        /// <returns> String containing network configuration information </returns>
        public string GetNetworkSaveString()
        {
            string result = string.Empty;
            result += ToSaveString("Email_Address", _emailAddress, _initialState.EmailAddress);
            result += ToSaveString("SMTP_Server", _smtpServer, _initialState.SmtpServer);
            result += ToSaveString("SMTP_Port", _smtpPort.ToString(), _initialState.SmtpPort.ToString());
            result += ToSaveString("SMTP_Account", _smtpAccount, _initialState.SmtpAccount);
            result += ToSaveString("SMTP_Password", _smtpPassword, _initialState.SmtpPassword);
            result += ToSaveString("Email_Notice", Convert.ToInt32(_emailNotice).ToString(), Convert.ToInt32(_initialState.EmailNotice).ToString());
            result += ToSaveString("Email_Attachment", Convert.ToInt32(_emailAttachment).ToString(), Convert.ToInt32(_initialState.EmailAttachment).ToString());
            result += ToSaveString("Use_SSL_Connection", Convert.ToInt32(_useSSLConnection).ToString(), Convert.ToInt32(_initialState.UseSSLConnection).ToString());
            result += ToSaveString("UPnP", Convert.ToInt32(_uPnP).ToString(), Convert.ToInt32(_initialState.UPnP).ToString());
            result += ToSaveString("Bandwidth_Throttle", Convert.ToInt32(_bandwidthThrottle).ToString(), Convert.ToInt32(_initialState.BandwidthThrottle).ToString());
            result += ToSaveString("Enable_DDNS", Convert.ToInt32(_enableDDNS).ToString(), Convert.ToInt32(_initialState.EnableDDNS).ToString());
            result += ToSaveString("Host_Name", _hostName, _initialState.HostName);
            result += ToSaveString("DDNS_Port", _ddnsPort.ToString(), _initialState.DdnsPort.ToString());
            result += ToSaveString("Submit/Update", Convert.ToInt32(_submitUpdate).ToString(), Convert.ToInt32(_initialState.SubmitUpdate).ToString());

            return result;
        }

        /// <summary>
        /// Returns a string of all the recording-related configuration information that has changed.
        /// </summary>
        /// <returns> String containing recording configuration information </returns>
        public string GetRecordingSaveString()
        {
            string result = string.Empty;
            result += ToSaveString("Data_Lifetime", _dataLifetime, _initialState.DataLifetime);
            result += ToSaveString("Circular_Recording", Convert.ToInt32(_circularRecording).ToString(), Convert.ToInt32(_initialState.CircularRecording).ToString());
            result += ToSaveString("Pre-Alarm_Recording", _preAlarmRecording, _initialState.PreAlarmRecording);
            result += ToSaveString("Event_Duration", _postAlarmRecording, _initialState.PostAlarmRecording);
            result += ToSaveString("Day_Time_Start", _dayTimeStart.ToString(), _initialState.DayTimeStart.ToString());
            result += ToSaveString("Day_Time_End", _dayTimeEnd.ToString(), _initialState.DayTimeEnd.ToString());
            result += ToSaveString("Night_Time_Start", _nightTimeStart.ToString(), _initialState._nightTimeStart.ToString());
            result += ToSaveString("Night_Time_End", _nightTimeEnd.ToString(), _initialState.NightTimeEnd.ToString());
            result += ToSaveString("Weekend_Schedule", Convert.ToInt32(_weekendSchedule).ToString(), Convert.ToInt32(_initialState.WeekendSchedule).ToString());
            result += ToSaveString("Weekend_Start", _weekendStart.ToString(), _initialState.WeekendStart.ToString());
            result += ToSaveString("Weekend_End", _weekendEnd.ToString(), _initialState.WeekendEnd.ToString());
            // Comparing with the resolution read from the device sets the reboot flag as a side
            // effect of building this string.
            if (_recordResolution != _defaultResolution)
                _requiresReboot = true;
            result += ToSaveString("Record_Resolution", Convert.ToInt32(_recordResolution).ToString(), Convert.ToInt32(_initialState.RecordResolution).ToString());
            result += ToSaveString("Record_Format", Convert.ToInt32(_recordFormat).ToString(), Convert.ToInt32(_initialState.RecordFormat).ToString());
            result += ToSaveString("Max_Rec._PPS", Convert.ToInt32(_maxRecordPPS).ToString(), Convert.ToInt32(_initialState.MaxRecordPPS).ToString());
            result += ToSaveString("Preset_Config", Convert.ToInt32(_presetConfig).ToString(), Convert.ToInt32(_initialState.PresetConfig).ToString());

            // 8-channel units have 24 stream slots sent as 0 to 15 and 16 to 23. Others have 48
            // slots in blocks of 16, which keeps each command to at most 16 indexed entries.
            if (_maxChannels == 8)
            {
                result += ToSaveString("Normal_PPS", _normalPPS, 0, 16, _initialState.NormalPPS);
                result += ToSaveString("Normal_PPS", _normalPPS, 16, 24, _initialState.NormalPPS);
                result += ToSaveString("Normal_Qlty", _normalQuality, 0, 16, _initialState.NormalQuality);
                result += ToSaveString("Normal_Qlty", _normalQuality, 16, 24, _initialState.NormalQuality);
                result += ToSaveString("Event_Max_PPS", _eventMaxPPS, 0, 16, _initialState.EventMaxPPS);
                result += ToSaveString("Event_Max_PPS", _eventMaxPPS, 16, 24, _initialState.EventMaxPPS);
                result += ToSaveString("Event_Qlty", _eventQuality, 0, 16, _initialState.EventQuality);
                result += ToSaveString("Event_Qlty", _eventQuality, 16, 24, _initialState.EventQuality);
                result += ToSaveString("Event_Act", _eventAction, 0, 16, _initialState.EventAction);
                result += ToSaveString("Event_Act", _eventAction, 16, 24, _initialState.EventAction);
            }
            else
            {
                result += ToSaveString("Normal_PPS", _normalPPS, 0, 16, _initialState.NormalPPS);
                result += ToSaveString("Normal_PPS", _normalPPS, 16, 32, _initialState.NormalPPS);
                result += ToSaveString("Normal_PPS", _normalPPS, 32, 48, _initialState.NormalPPS);
                result += ToSaveString("Normal_Qlty", _normalQuality, 0, 16, _initialState.NormalQuality);
                result += ToSaveString("Normal_Qlty", _normalQuality, 16, 32, _initialState.NormalQuality);
                result += ToSaveString("Normal_Qlty", _normalQuality, 32, 48, _initialState.NormalQuality);
                result += ToSaveString("Event_Max_PPS", _eventMaxPPS, 0, 16, _initialState.EventMaxPPS);
                result += ToSaveString("Event_Max_PPS", _eventMaxPPS, 16, 32, _initialState.EventMaxPPS);
                result += ToSaveString("Event_Max_PPS", _eventMaxPPS, 32, 48, _initialState.EventMaxPPS);
                result += ToSaveString("Event_Qlty", _eventQuality, 0, 16, _initialState.EventQuality);
                result += ToSaveString("Event_Qlty", _eventQuality, 16, 32, _initialState.EventQuality);
                result += ToSaveString("Event_Qlty", _eventQuality, 32, 48, _initialState.EventQuality);
                result += ToSaveString("Event_Act", _eventAction, 0, 16, _initialState.EventAction);
                result += ToSaveString("Event_Act", _eventAction, 16, 32, _initialState.EventAction);
                result += ToSaveString("Event_Act", _eventAction, 32, 48, _initialState.EventAction);
            }

            return result;
        }

        /// <summary>
        /// Returns a string of all the system-related configuration information that has changed.
        /// </summary>
        /// <returns> String containing system configuration information </returns>
        public string GetSystemSaveString()
        {
            string result = string.Empty;
            result += ToSaveString("Unit_Name", _unitName, _initialState.UnitName);
            result += ToSaveString("Unit_ID", _unitId, _initialState.UnitId);
            // Null enums become empty strings, so the string overload below skips them instead of
            // sending Convert.ToInt32(null), which is 0.
            result += ToSaveString("Baud_Rate", (_baudRate == null) ? string.Empty : Convert.ToInt32(_baudRate).ToString(), (_initialState.BaudRate == null) ? string.Empty : Convert.ToInt32(_initialState.BaudRate).ToString());
            result += ToSaveString("Bits", _bits, _initialState.Bits);
            result += ToSaveString("Stop", _stop, _initialState.Stop);
            result += ToSaveString("Parity", (_parity == null) ? string.Empty : Convert.ToInt32(_parity).ToString(), (_initialState.Parity == null) ? string.Empty : Convert.ToInt32(_initialState.Parity).ToString());
            result += ToSaveString("Audio_Output", (_audioOutput == null) ? string.Empty : Convert.ToInt32(_audioOutput).ToString(), (_initialState.AudioOutput == null) ? string.Empty : Convert.ToInt32(_initialState.AudioOutput).ToString());
            result += ToSaveString("Key_Beep", Convert.ToInt32(_keyBeep).ToString(), Convert.ToInt32(_initialState.KeyBeep).ToString());
            // A value missing from the initial state is passed as empty or null, so a set value counts as changed.
            result += ToSaveString("Text_Baud_Rate", (_textBaudRate == null) ? string.Empty : Convert.ToInt32(_textBaudRate).ToString(), (_initialState.TextBaudRate == null) ? string.Empty : Convert.ToInt32(_initialState.TextBaudRate).ToString());
            result += ToSaveString("Text_Bits", _textBits, _initialState.TextBits);
            result += ToSaveString("Text_Stop", _textStop, _initialState.TextStop);
            result += ToSaveString("Text_Parity", (_textParity == null) ? string.Empty : Convert.ToInt32(_textParity).ToString(), (_initialState.TextParity == null) ? string.Empty : Convert.ToInt32(_initialState.TextParity).ToString());
            result += ToSaveString("Date_Display_Mode", (_dateDisplayMode == null) ? string.Empty : Convert.ToInt32(_dateDisplayMode).ToString(), (_initialState.DateDisplayMode == null) ? string.Empty : Convert.ToInt32(_initialState.DateDisplayMode).ToString());
            result += ToSaveString("Time_Display_Mode", (_timeDisplayMode == null) ? string.Empty : Convert.ToInt32(_timeDisplayMode).ToString(), (_initialState.TimeDisplayMode == null) ? string.Empty : Convert.ToInt32(_initialState.TimeDisplayMode).ToString());
            return result;
        }

        /// <summary>
        /// Called before other methods in the Tvr30 Device State.
        /// </summary>
        public void Init(string configurationData)
        {
            // When no data is given the state is treated as bulk and nothing is parsed.
            // SaveDisplay accepts either _init or _isBulk.
            if (string.IsNullOrEmpty(configurationData)) // Bulk = config the entire hardware
                _isBulk = true;
            else
            {
                _isBulk = false;
                ParseConfigData(configurationData);
            }

            _init = true;
        }

        public void Init(Device device)
        {
            // Parses the live configuration, then serializes this object and deserializes the copy
            // into _initialState. The Get*SaveString methods diff against that snapshot, so it
            // must be taken right after parsing and before any edits.
            _data = GetConfigData(device);
            ParseConfigData(_data);
            _init = true;
            _initalStateXml = BaseXml;
            _initialState = (Tvr30StateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(Tvr30StateDevice), _initalStateXml);
        }

        public string BaseXml
        {
            get { return ConfigUtilities.GetXmlFromSerializedObject(typeof(Tvr30StateDevice), this); }
        }

        /// <summary>
        /// Saves local notification changes to the Tvr30 device.
        /// </summary>
        /// <param name="driver"> The interface to the devices </param>
        /// <param name="initialStateXml"> The current state of the device using its configuration information to reference that passed </param>
        public void SaveNotifications(Tvr30Driver driver, string initialStateXml)
        {
            // Start out with the initial device state or blank device state
            Tvr30StateDevice stateInitial = new Tvr30StateDevice();
            if (!string.IsNullOrEmpty(initialStateXml))
                stateInitial = (Tvr30StateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(Tvr30StateDevice), initialStateXml);

            // Notification
            SetConfigData(ToSaveString("Email_Address", string.IsNullOrEmpty(_emailAddress) ? "&" : _emailAddress, stateInitial.EmailAddress));
            SetConfigData(ToSaveString("SMTP_Server", string.IsNullOrEmpty(_smtpServer) ? "&" : _smtpServer, stateInitial.SmtpServer));
            SetConfigData(ToSaveString("SMTP_Port", !_smtpPort.HasValue ? string.Empty : _smtpPort.ToString(), stateInitial.SmtpPort.HasValue ? stateInitial.SmtpPort.ToString() : string.Empty));
            SetConfigData(ToSaveString("SMTP_Account", string.IsNullOrEmpty(_smtpAccount) ? "&" : _smtpAccount, stateInitial.SmtpAccount));
            SetConfigData(ToSaveString("SMTP_Password", string.IsNullOrEmpty(_smtpPassword) ? "&" : _smtpPassword, stateInitial.SmtpPassword));
            SetConfigData(ToSaveString("Email_Notice", !_emailNotice.HasValue ? string.Empty : Convert.ToInt32(_emailNotice).ToString(), stateInitial.EmailNotice.HasValue ? Convert.ToInt32(stateInitial.EmailNotice.Value).ToString() : string.Empty));
            SetConfigData(ToSaveString("Email_Attachment", !_emailAttachment.HasValue ? string.Empty : Convert.ToInt32(_emailAttachment).ToString(), stateInitial.EmailAttachment.HasValue ? Convert.ToInt32(stateInitial.EmailAttachment.Value).ToString() : string.Empty));
            SetConfigData(ToSaveString("Use_SSL_Connection", !_useSSLConnection.HasValue ? string.Empty : Convert.ToInt32(_useSSLConnection).ToString(), stateInitial._useSSLConnection.HasValue ? Convert.ToInt32(stateInitial.UseSSLConnection.Value).ToString() : string.Empty));

            SetConfigData(ToSaveString("Alert_Notification", _alertNotification, stateInitial.AlertNotification));
            SetConfigData(ToSaveString("Alert_IP", _alertIP, stateInitial.AlertIP));
            SetConfigData(ToSaveString("Alert_Port", _alertPort, stateInitial.AlertPort));
            SetConfigData(ToSaveString("Internal_Buzzer", !_internalBuzzer.HasValue ? string.Empty : Convert.ToInt32(_internalBuzzer).ToString(), stateInitial.InternalBuzzer.HasValue ? Convert.ToInt32(stateInitial.InternalBuzzer.Value).ToString() : string.Empty));
        }

        /// <summary>
        /// Saves local alarm changes to the Tvr30 device.
        /// </summary>
        /// <param name="driver"> The interface to the devices </param>
        /// <param name="initialStateXml"> The current state of the device using its configuration information to reference that passed </param>
        public void SaveAlarms(Tvr30Driver driver, string initialStateXml)
        {
            // Start out with the initial device state or blank device state
            Tvr30StateDevice stateInitial = new Tvr30StateDevice();
            if (!string.IsNullOrEmpty(initialStateXml))
                stateInitial = (Tvr30StateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(Tvr30StateDevice), initialStateXml);

            // Alarms
            SetConfigData(ToSaveString("Alarm_In", _alarmIn, stateInitial.AlarmIn));
            // On 8-channel units the relay C values (C_Only, AplusC, BplusC) are not accepted and All is sent as
            // AplusB. One such relay value anywhere causes the whole array to revert to the
            // initial state, so no alarm-out change is sent.
            if (Tvr30DriverInterop.GetMaxChannel(_connectionIndex) == 8 && _alarmOut != null)
            {
                var isNonValidAlarmEnum = false;
                for (int index = 0; index < _alarmOut.Length; index++)
                {
                    if (_alarmOut[index].HasValue)
                    {
                        var alarmOut = _alarmOut[index];
                        if (alarmOut != null)
                            switch ((Tvr30StateDeviceEnums.AlarmOut)alarmOut)
                            {
                                case Tvr30StateDeviceEnums.AlarmOut.C_Only:
                                case Tvr30StateDeviceEnums.AlarmOut.AplusC:
                                case Tvr30StateDeviceEnums.AlarmOut.BplusC:
                                    isNonValidAlarmEnum = true;
                                    break;
                                case Tvr30StateDeviceEnums.AlarmOut.All:
                                    // The element is rewritten in place, so this object's
                                    // alarm-out state is changed as well as the outgoing command.
                                    _alarmOut[index] = Tvr30StateDeviceEnums.AlarmOut.AplusB;
                                    break;
                            }
                    }
                }

                if (isNonValidAlarmEnum)
                {
                    // The array is replaced by the initial state's array, so the diff below
                    // produces an empty command.
                    _alarmOut = stateInitial.AlarmOut;
                }
            }
            SetConfigData(ToSaveString("Alarm_Out", _alarmOut, stateInitial.AlarmOut));
            SetConfigData(ToSaveString("Event_trigger_Preset", _eventTriggerPresets, stateInitial.EventTriggerPreset));
        }

        /// <summary>
        /// Saves local camera changes to the Tvr30 device.
        /// </summary>
        /// <param name="driver"> The interface to the devices </param>
        /// <param name="initialStateXml"> The current state of the device using its configuration information to reference that passed </param>
        public void SaveCameras(Tvr30Driver driver, string initialStateXml)
        {
            // Grab state initial
            Tvr30StateDevice stateInitial = new Tvr30StateDevice();
            if (!string.IsNullOrEmpty(initialStateXml))
                stateInitial = (Tvr30StateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(Tvr30StateDevice), initialStateXml);

            // Need to call this before calling SaveCameraTitles so that camera titles will update correctly on the DVR.
            if (_cameraTitle != null)
                SaveCameraTitles(_cameraTitle, stateInitial._cameraTitle);

            // Cameras
            SetConfigData(ToSaveString("Covert", _covert, stateInitial.Covert));
            SetConfigData(ToSaveString("Audio_Off", _audioOff, stateInitial.AudioOff));
            SetConfigData(ToSaveString("Brightness", _brightness, stateInitial.Brightness));
            SetConfigData(ToSaveString("Contrast", _contrast, stateInitial.Contrast));
            SetConfigData(ToSaveString("Saturation", _saturation, stateInitial.Saturation));
            SetConfigData(ToSaveString("Hue", _hue, stateInitial.Hue));
            SetConfigData(ToSaveString("Termination", _termination, stateInitial.Termination));
            SetConfigData(ToSaveString("Video_Loss_Detect", _videoLossDetect, stateInitial.VideoLossDetect));
            SetConfigData(ToSaveString("Motion_Detect", _motionDetect, stateInitial.MotionDetect));
            SetConfigData(ToSaveString("Sensitivity", _sensitivity, stateInitial.Sensitivity));
            SetConfigData(ToSaveString("Area_Threshold", _areaThreshold, stateInitial.AreaThreshold));
            // A dome command is skipped when it equals the last saved text. _savedDomeId and
            // _savedPtzProtocol are only ever set to empty here, so any non-empty diff is sent.
            if (ToSaveString("Dome_ID", _domeId, stateInitial.DomeId) != _savedDomeId)
                SetConfigData(ToSaveString("Dome_ID", _domeId, stateInitial.DomeId));
            if (ToSaveString("Dome_Protocol", _domeProtocol, stateInitial.DomeProtocol) != _savedPtzProtocol)
                SetConfigData(ToSaveString("Dome_Protocol", _domeProtocol, stateInitial.DomeProtocol));

            // Update the UTI in native UI controls for camera titles
            int length = driver.Device.Cameras.Count;

            if (_cameraTitle != null)
            {
                // Copies the titles to the in-memory camera list, limited to whichever is shorter,
                // the titles or the cameras. Empty titles leave the existing camera title
                // unchanged.
                length = Math.Min(_cameraTitle.Length, driver.Device.Cameras.Count);

                for (int i = 0; i < length; i++)
                {
                    if (!string.IsNullOrEmpty(_cameraTitle[i]))
                    {
                        driver.Device.Cameras[i].Title = _cameraTitle[i];
                    }
                }
            }
        }

        /// <summary>
        /// Saves local camera title changes to the Tvr30 device. Created as a separate function because the string has ampersands between each string.
        /// </summary>
        private void SaveCameraTitles(string[] cameraTitle, string[] initalSate)
        {
            // With the %%20 escaping applied, the diff yields "Camera_Title[i]=name&" segments.
            // These are split on '&' so each title is sent by itself with the '&' restored.
            string allTitlesString = ToSaveString("Camera_Title", cameraTitle, initalSate);
            var separatedTitlesString = allTitlesString.Split(new char[] {'&'}, StringSplitOptions.RemoveEmptyEntries);

            foreach (string title in separatedTitlesString)
            {
                // The '&' removed by the split is put back, because each command must end with it.
                SetConfigData(title + "&");
            }
        }

        /// <summary>
        /// Saves local display changes to the Tvr30 device.
        /// </summary>
        public void SaveDisplay()
        {
            if (!_init && !_isBulk)
                throw new Exception("Unable to save configuration.!\r\n\r\nMust initialize configuration first.");

            SetConfigData("Date_Display_Mode", !_dateDisplayMode.HasValue ? string.Empty : Convert.ToInt32(_dateDisplayMode).ToString());
            SetConfigData("Time_Display_Mode", !_timeDisplayMode.HasValue ? string.Empty : Convert.ToInt32(_timeDisplayMode).ToString());
        }

        /// <summary>
        /// Saves local network changes to the Tvr30 device.
        /// </summary>
        /// <param name="driver"> The interface to the devices </param>
        /// <param name="initialStateXml"> The current state of the device using its configuration information to reference that passed </param>
        public void SaveNetwork(Tvr30Driver driver, string initialStateXml)
        {
            Tvr30StateDevice stateInitial = new Tvr30StateDevice();
            if (!string.IsNullOrEmpty(initialStateXml))
                stateInitial = (Tvr30StateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(Tvr30StateDevice), initialStateXml);

            if (ShouldSave(_uPnP, stateInitial.UPnP))
                SetConfigData("UPnP", _uPnP == null ? string.Empty : Convert.ToInt32(_uPnP).ToString());
            if (ShouldSave(_bandwidthThrottle, stateInitial.BandwidthThrottle))
                SetConfigData("Bandwidth_Throttle", _bandwidthThrottle == null ? string.Empty : Convert.ToInt32(_bandwidthThrottle).ToString());

            if (ShouldSave(_enableDDNS, stateInitial.EnableDDNS))
                SetConfigData("Enable_DDNS", _enableDDNS == null ? string.Empty : Convert.ToInt32(_enableDDNS).ToString());
            if (ShouldSave(_hostName, stateInitial.HostName))
                SetConfigData("Host_Name", _hostName);
            if (ShouldSave(_ddnsPort, stateInitial.DdnsPort))
                SetConfigData("DDNS_Port", _ddnsPort == null ? string.Empty : _ddnsPort.ToString());
            if (ShouldSave(_submitUpdate, stateInitial.SubmitUpdate))
                SetConfigData("Submit/Update", _submitUpdate == null ? string.Empty : Convert.ToInt32(_submitUpdate).ToString());

            if (ShouldSave(_ntpServer, stateInitial.NtpServer))
                SetConfigData("NTP_Server", _ntpServer);
            if (ShouldSave(_autoTimeSync, stateInitial.AutoTimeSync))
                SetConfigData("Automatically_Time_Sync", _autoTimeSync == null ? string.Empty : Convert.ToInt32(_autoTimeSync.Value).ToString());
        }

        /// <summary>
        /// Saves local recording schedule changes to the Tvr30 device.
        /// </summary>
        public void SaveRecordingSchedule(Tvr30StateDevice initialState)
        {
            if (ShouldSave(_dayTimeStart, initialState.DayTimeStart))
                SetConfigData("Day_Time_Start", _dayTimeStart == null ? string.Empty : _dayTimeStart.ToString());
            if (ShouldSave(_dayTimeEnd, initialState.DayTimeEnd))
                SetConfigData("Day_Time_End", _dayTimeEnd == null ? string.Empty : _dayTimeEnd.ToString());
            if (ShouldSave(_nightTimeStart, initialState.NightTimeStart))
                SetConfigData("Night_Time_Start", _nightTimeStart == null ? string.Empty : _nightTimeStart.ToString());
            if (ShouldSave(_nightTimeEnd, initialState.NightTimeEnd))
                SetConfigData("Night_Time_End", _nightTimeEnd == null ? string.Empty : _nightTimeEnd.ToString());
            if (ShouldSave(_weekendSchedule, initialState.WeekendSchedule))
                SetConfigData("Weekend_Schedule", _weekendSchedule == null ? string.Empty : Convert.ToInt32(_weekendSchedule).ToString());
            if (ShouldSave(_weekendStart, initialState.WeekendStart))
                SetConfigData("Weekend_Start", _weekendStart == null ? string.Empty : _weekendStart.ToString());
            if (ShouldSave(_weekendEnd, initialState.WeekendEnd))
                SetConfigData("Weekend_End", _weekendEnd == null ? string.Empty : _weekendEnd.ToString());
        }

        /// <summary>
        /// Saves local recording changes to the Tvr30 device.
        /// </summary>
        /// <param name="driver"> The interface to the devices </param>
        /// <param name="initialStateXml"> The current state of the device using its configuration information to reference that passed </param>
        public void SaveRecording(Tvr30Driver driver, string initialStateXml)
        {
            Tvr30StateDevice stateInitial = new Tvr30StateDevice();
            if (!string.IsNullOrEmpty(initialStateXml))
                stateInitial = (Tvr30StateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(Tvr30StateDevice), initialStateXml);

            if (ShouldSave(_dataLifetime, stateInitial.DataLifetime))
                SetConfigData("Data_Lifetime", _dataLifetime.HasValue ? _dataLifetime.Value.ToString() : string.Empty);
            if (ShouldSave(_circularRecording, stateInitial.CircularRecording))
                SetConfigData("Circular_Recording", _circularRecording == null ? string.Empty : Convert.ToInt32(_circularRecording).ToString());
            if (ShouldSave(_preAlarmRecording, stateInitial.PreAlarmRecording))
                SetConfigData("Pre-Alarm_Recording", _preAlarmRecording.HasValue ? _preAlarmRecording.Value.ToString() : string.Empty);
            if (ShouldSave(_postAlarmRecording, stateInitial.PostAlarmRecording))
                SetConfigData("Event_Duration", _postAlarmRecording.HasValue ? _postAlarmRecording.Value.ToString() : string.Empty);

            SaveRecordingSchedule(stateInitial);

            if (ShouldSave(_presetConfig, stateInitial.PresetConfig))
                SetConfigData("Preset_Config", _presetConfig == null ? string.Empty : Convert.ToInt32(_presetConfig).ToString());
            // Expert or wizard values are written whenever a preset is set, even if the preset
            // itself did not change.
            if (_presetConfig.HasValue)
            {
                SaveExpertModes(stateInitial);
            }

            // Have to account for 8 channel units which don't have v2 firmware support
            // Must reboot unit for _recordResolution to be updated if resolution change is made.
            if (_software != ShippingFirmwareV1)
            {
                if (_defaultResolution != null)
                {
                    if (_defaultResolution != _recordResolution)
                    {
                        if (_recordResolution != null)
                        {
                            if (_recordFormat == null)
                                _recordFormat = Tvr30StateDeviceEnums.RecordFormat.H264;

                            _requiresReboot = true;
                            SetRecordMode((int)_recordResolution, (int)_recordFormat);
                        }
                    }
                }
                else
                {
                    // Without a resolution parsed from the device, the deserialized initial state
                    // is used as the reference instead.
                    if (stateInitial.RecordResolution != _recordResolution)
                    {
                        if (_recordResolution != null)
                        {
                            if (_recordFormat == null)
                                _recordFormat = Tvr30StateDeviceEnums.RecordFormat.H264;

                            _requiresReboot = true;
                            SetRecordMode((int)_recordResolution, (int)_recordFormat);
                        }
                    }
                }
            }
        }

        // Expert Modes
        private void SaveExpertModes(Tvr30StateDevice initalState)
        {
            switch ((int)_presetConfig)
            {
                // Expert
                case (int)Tvr30StateDeviceEnums.PresetConfig.Expert_Modes:
                    // to configure for first tvr (8 channels)
                    if (_maxChannels == 8)
                    {
                        int firstNormalPpsValue = 0;
                        int firstNormalPpsComparison = 16;
                        // Expert save sends the zero-filled _blankPPS first and the real
                        // _normalPPS values last. Comparing against -1 makes every slot differ, so
                        // all PPS slots are sent. 8-channel units cover indexes 0 to 23 and others
                        // 0 to 47, in blocks of 16.
                        SetConfigData(ToSaveString("Normal_PPS", _blankPPS, firstNormalPpsValue, firstNormalPpsComparison, _invalidPPS));

                        int firstNormalPpsComparison24 = 24;
                        SetConfigData(ToSaveString("Normal_PPS", _blankPPS, firstNormalPpsComparison, firstNormalPpsComparison24, _invalidPPS));

                        int illegalFirstNormalQltyValue = 0;
                        int illegalFirstNormalQltyComparison = 16;
                        SetConfigData(ToSaveString("Normal_Qlty", _normalQuality, illegalFirstNormalQltyValue, illegalFirstNormalQltyComparison, initalState.NormalQuality));

                        int illegalFirstNormalQltyComparison2 = 24;
                        SetConfigData(ToSaveString("Normal_Qlty", _normalQuality, illegalFirstNormalQltyComparison, illegalFirstNormalQltyComparison2, initalState.NormalQuality));

                        int illegalFirstEventMaxPpsValue1 = 0;
                        int illegalFirstEventMaxPpsComparison1 = 16;
                        SetConfigData(ToSaveString("Event_Max_PPS", _eventMaxPPS, illegalFirstEventMaxPpsValue1, illegalFirstEventMaxPpsComparison1, initalState.EventMaxPPS));

                        int illegalSecondEventMaxPpsComparison1 = 24;
                        SetConfigData(ToSaveString("Event_Max_PPS", _eventMaxPPS, illegalFirstEventMaxPpsComparison1, illegalSecondEventMaxPpsComparison1, initalState.EventMaxPPS));

                        int illegalFirstEventQualValue = 0;
                        int illegalFirstEventQualComparison = 16;
                        SetConfigData(ToSaveString("Event_Qlty", _eventQuality, illegalFirstEventQualValue, illegalFirstEventQualComparison, initalState.EventQuality));

                        int illegalSecondEventQualComparison = 24;
                        SetConfigData(ToSaveString("Event_Qlty", _eventQuality, illegalFirstEventQualComparison, illegalSecondEventQualComparison, initalState.EventQuality));

                        int illegalFirstEventActValue = 0;
                        int illegalFirstEventActComparison = 16;
                        SetConfigData(ToSaveString("Event_Act", _eventAction, illegalFirstEventActValue, illegalFirstEventActComparison, initalState.EventAction));

                        int illegalSecondEventActComparison = 24;
                        SetConfigData(ToSaveString("Event_Act", _eventAction, illegalFirstEventActComparison, illegalSecondEventActComparison, initalState.EventAction));

                        int secondNormalPpsValue = 0;
                        int secondNormalPpsComparison = 16;
                        SetConfigData(ToSaveString("Normal_PPS", _normalPPS, secondNormalPpsValue, secondNormalPpsComparison, _invalidPPS));

                        int secondNormalPpsComparison24 = 24;
                        SetConfigData(ToSaveString("Normal_PPS", _normalPPS, secondNormalPpsComparison, secondNormalPpsComparison24, _invalidPPS));
                    }
                    // to configure for all other tvrs (16 channels)
                    else
                    {
                        int firstNormalPpsValue = 0;
                        int firstNormalPpsComparison = 16;
                        SetConfigData(ToSaveString("Normal_PPS", _blankPPS, firstNormalPpsValue, firstNormalPpsComparison, _invalidPPS));

                        int firstNormalPpsValue16 = 16;
                        int firstNormalPpsComparison32 = 32;
                        SetConfigData(ToSaveString("Normal_PPS", _blankPPS, firstNormalPpsValue16, firstNormalPpsComparison32, _invalidPPS));

                        int firstNormalPpsValue32 = 32;
                        int firstNormalPpsComparison48 = 48;
                        SetConfigData(ToSaveString("Normal_PPS", _blankPPS, firstNormalPpsValue32, firstNormalPpsComparison48, _invalidPPS));

                        int illegalFirstNormalQltyValue = 0;
                        int illegalFirstNormalQltyComparison = 16;
                        SetConfigData(ToSaveString("Normal_Qlty", _normalQuality, illegalFirstNormalQltyValue, illegalFirstNormalQltyComparison, initalState.NormalQuality));

                        int illegalFirstNormalQltyComparison32 = 32;
                        SetConfigData(ToSaveString("Normal_Qlty", _normalQuality, illegalFirstNormalQltyComparison, illegalFirstNormalQltyComparison32, initalState.NormalQuality));

                        int illegalFirstNormalQltyComparison48 = 48;
                        SetConfigData(ToSaveString("Normal_Qlty", _normalQuality, illegalFirstNormalQltyComparison32, illegalFirstNormalQltyComparison48, initalState.NormalQuality));

                        int illegalFirstEventMaxPpsValue1 = 0;
                        int illegalFirstEventMaxPpsComparison1 = 16;
                        SetConfigData(ToSaveString("Event_Max_PPS", _eventMaxPPS, illegalFirstEventMaxPpsValue1, illegalFirstEventMaxPpsComparison1, initalState.EventMaxPPS));

                        int illegalSecondEventMaxPpsComparison16 = 32;
                        SetConfigData(ToSaveString("Event_Max_PPS", _eventMaxPPS, illegalFirstEventMaxPpsComparison1, illegalSecondEventMaxPpsComparison16, initalState.EventMaxPPS));

                        int illegalSecondEventMaxPpsComparison32 = 48;
                        SetConfigData(ToSaveString("Event_Max_PPS", _eventMaxPPS, illegalSecondEventMaxPpsComparison16, illegalSecondEventMaxPpsComparison32, initalState.EventMaxPPS));

                        int illegalFirstEventQualValue1 = 0;
                        int illegalFirstEventQualComparison1 = 16;
                        SetConfigData(ToSaveString("Event_Qlty", _eventQuality, illegalFirstEventQualValue1, illegalFirstEventQualComparison1, initalState.EventQuality));

                        int illegalFirstEventQualComparison16 = 32;
                        SetConfigData(ToSaveString("Event_Qlty", _eventQuality, illegalFirstEventQualComparison1, illegalFirstEventQualComparison16, initalState.EventQuality));

                        int illegalFirstEventQualComparison32 = 48;
                        SetConfigData(ToSaveString("Event_Qlty", _eventQuality, illegalFirstEventQualComparison16, illegalFirstEventQualComparison32, initalState.EventQuality));

                        int illegalFirstEventActValue1 = 0;
                        int illegalFirstEventActComparison1 = 16;
                        SetConfigData(ToSaveString("Event_Act", _eventAction, illegalFirstEventActValue1, illegalFirstEventActComparison1, initalState.EventAction));

                        int illegalFirstEventActComparison16 = 32;
                        SetConfigData(ToSaveString("Event_Act", _eventAction, illegalFirstEventActComparison1, illegalFirstEventActComparison16, initalState.EventAction));

                        int illegalFirstEventActComparison32 = 48;
                        SetConfigData(ToSaveString("Event_Act", _eventAction, illegalFirstEventActComparison16, illegalFirstEventActComparison32, initalState.EventAction));

                        int secondNormalPpsValue = 0;
                        int secondNormalPpsComparison = 16;
                        SetConfigData(ToSaveString("Normal_PPS", _normalPPS, secondNormalPpsValue, secondNormalPpsComparison, _invalidPPS));

                        int secondNormalPpsValue16 = 16;
                        int secondNormalPpsComparison32 = 32;
                        SetConfigData(ToSaveString("Normal_PPS", _normalPPS, secondNormalPpsValue16, secondNormalPpsComparison32, _invalidPPS));

                        int secondNormalPpsValue32 = 32;
                        int secondNormalPpsComparison48 = 48;
                        SetConfigData(ToSaveString("Normal_PPS", _normalPPS, secondNormalPpsValue32, secondNormalPpsComparison48, _invalidPPS));
                    }
                    break;

                // For wizard mode
                case (int)Tvr30StateDeviceEnums.PresetConfig.Recording_Wizard:
                    // The wizard values are cast with (int), so a null current value throws
                    // InvalidOperationException. A null initial value is passed as empty.
                    SetConfigData(ToSaveString("Daytime_Record", ((int)_daytimeRecord).ToString(), initalState.DaytimeRecord == null ? string.Empty : ((int)initalState.DaytimeRecord).ToString()));
                    SetConfigData(ToSaveString("Night_Record", ((int)_nightRecord).ToString(), initalState.NightRecord == null ? string.Empty : ((int)initalState.NightRecord).ToString()));
                    SetConfigData(ToSaveString("Weekend_Record", ((int)_weekendRecord).ToString(), initalState.WeekendRecord == null ? string.Empty : ((int)initalState.WeekendRecord).ToString()));
                    SetConfigData(ToSaveString("Average_Normal_Quality", ((int)_averageNormalQuality).ToString(), initalState.AverageNormalQuality == null ? string.Empty : ((int)initalState.AverageNormalQuality).ToString()));
                    SetConfigData(ToSaveString("Average_Normal_PPS", ((int)_averageNormalPPS).ToString(), initalState.AverageNormalPPS == null ? string.Empty : ((int)initalState.AverageNormalPPS).ToString()));
                    SetConfigData(ToSaveString("How_Many_Days_To_Record", _howManyDaysToRecord.ToString(), initalState.HowManyDaysToRecord.ToString()));
                    break;
            }
        }

        /// <summary>
        /// Saves local system changes to the Tvr30 device.
        /// </summary>
        /// <param name="driver"> The interface to the devices </param>
        /// <param name="initialStateXml"> The current state of the device using its configuration information to reference that passed </param>
        public void SaveSystem(Tvr30Driver driver, string initialStateXml)
        {
            Tvr30StateDevice stateInitial = new Tvr30StateDevice();
            if (!string.IsNullOrEmpty(initialStateXml))
                stateInitial = (Tvr30StateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(Tvr30StateDevice), initialStateXml);

            if (ShouldSave(_unitName, stateInitial.UnitName))
                SetConfigData("Unit_Name", _unitName);
            if (ShouldSave(_unitId, stateInitial.UnitId))
                SetConfigData("Unit_ID", _unitId == null ? string.Empty : _unitId.ToString());
            if (ShouldSave(_baudRate, stateInitial.BaudRate))
                SetConfigData("Baud_Rate", _baudRate == null ? string.Empty : Convert.ToInt32(_baudRate).ToString());
            if (ShouldSave(_bits, stateInitial.Bits))
                SetConfigData("Bits", _bits == null ? string.Empty : _bits.ToString());
            if (ShouldSave(_stop, stateInitial.Stop))
                SetConfigData("Stop", _stop == null ? string.Empty : _stop.ToString());
            if (ShouldSave(_parity, stateInitial.Parity))
                SetConfigData("Parity", _parity == null ? string.Empty : Convert.ToInt32(_parity).ToString());
            if (ShouldSave(_audioOutput, stateInitial.AudioOutput))
                SetConfigData("Audio_Output", _audioOutput == null ? string.Empty : Convert.ToInt32(_audioOutput).ToString());
            if (ShouldSave(_keyBeep, stateInitial.KeyBeep))
                SetConfigData("Key_Beep", _keyBeep == null ? string.Empty : Convert.ToInt32(_keyBeep).ToString());
            if (ShouldSave(_textBaudRate, stateInitial.TextBaudRate))
                SetConfigData("Text_Baud_Rate", _textBaudRate == null ? string.Empty : Convert.ToInt32(_textBaudRate).ToString());
            if (ShouldSave(_textBits, stateInitial.TextBits))
                SetConfigData("Text_Bits", _textBits == null ? string.Empty : _textBits.ToString());
            if (ShouldSave(_textStop, stateInitial.TextStop))
                SetConfigData("Text_Stop", _textStop == null ? string.Empty : _textStop.ToString());
            if (ShouldSave(_textParity, stateInitial.TextParity))
                SetConfigData("Text_Parity", _textParity == null ? string.Empty : Convert.ToInt32(_textParity).ToString());
            if (ShouldSave(_posTextMode, stateInitial.PosTextMode))
                SetConfigData("POS_Overlay", _posTextMode == null ? string.Empty : Convert.ToInt32(_posTextMode).ToString());
            if (ShouldSave(_dateDisplayMode, stateInitial.DateDisplayMode))
                SetConfigData("Date_Display_Mode", _dateDisplayMode == null ? string.Empty : Convert.ToInt32(_dateDisplayMode).ToString());
            if (ShouldSave(_timeDisplayMode, stateInitial.TimeDisplayMode))
                SetConfigData("Time_Display_Mode", _timeDisplayMode == null ? string.Empty : Convert.ToInt32(_timeDisplayMode).ToString());
            if (ShouldSave(_timeZone, stateInitial.TimeZone))
                SetConfigData("Time_Zone", _timeZone == null ? string.Empty : Convert.ToInt32(_timeZone).ToString());

            // POS text rendering follows the mode on every save: 0 turns it off and any other
            // value turns it on.
            if (_posTextMode != null)
            {
                switch ((int)_posTextMode)
                {
                    case 0:
                        driver.RenderPosText(false);
                        break;

                    default:
                        driver.RenderPosText(true);
                        break;
                }
            }

            if (ShouldSave(_dstBias, stateInitial.DstBias))
                SetConfigData("DST_Bias", _dstBias == null ? string.Empty : Convert.ToInt32(_dstBias).ToString());
            if (ShouldSave(_daylightSavings, stateInitial.DaylightSavings))
                SetConfigData("Daylight_Saving_Time", _daylightSavings == null ? string.Empty : Convert.ToInt32(_daylightSavings).ToString());
            if (ShouldSave(_dstStart, stateInitial.DstStart))
                SetConfigData("DST_Start", _dstStart == null ? string.Empty : _dstStart.ToString());
            if (ShouldSave(_dstEnd, stateInitial.DstEnd))
                SetConfigData("DST_End", _dstEnd == null ? string.Empty : _dstEnd.ToString());
        }

        public int GetPpsIndexFromValue(float value)
        {
            var index = 0;
            foreach (var ppsValue in PossiblePPS)
            {
                // Returns the position of the first matching option. If nothing matches, the
                // result equals the list count, which is one past the end.
                if (value == Converters.FloatParse(ppsValue))
                    break;
                index++;
            }
            return index;
        }

        public int GetAvgPPSIndexFromValue(float value)
        {
            var index = 0;
            foreach (var ppsValue in PossibleAvgNormalPPS)
            {
                if (value == Converters.FloatParse(ppsValue))
                    break;
                index++;
            }
            return index;
        }

        public static bool IsValidTvr30StringName(string value)
        {
            // Any character other than whitespace, word characters, '-', '*' or '!' makes the name
            // invalid.
            var regex = new Regex("([^\\s\\w\\d\\-*!])");
            if (regex.IsMatch(value))
                return false;
            return true;
        }

        public bool ShouldReboot()
        {
            return _requiresReboot;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Converts an IP from "192.168.002.101" to "192.168.2.101"
        /// </summary>
        private string ParseIpAddress(string ip)
        {
            if (string.IsNullOrEmpty(ip))
                return string.Empty;

            var cleanIpBuilder = new StringBuilder();
            // Each octet is parsed as an int to drop leading zeros. A part that is not a number
            // throws FormatException.
            foreach (var s in ip.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
                cleanIpBuilder.Append(string.Format("{0}.", int.Parse(s)));

            return cleanIpBuilder.ToString().TrimEnd(new[] { '.' });
        }

        /// <summary>
        /// Determines if the value has changed or not.
        /// </summary>
        private bool ShouldSave(Enum currentValue, Enum initialValue)
        {
            if (currentValue == null)
                return false;
            if (initialValue == null)
                return true;
            // Enums are compared by name. A null current value never causes a save, while a null
            // initial value always does.
            return !currentValue.ToString().Equals(initialValue.ToString());
        }

        /// <summary>
        /// Determines if the value has changed or not.
        /// </summary>
        private bool ShouldSave(string currentValue, string initialValue)
        {
            if (string.IsNullOrEmpty(currentValue))
                return false;
            if (string.IsNullOrEmpty(initialValue))
                return true;
            // The comparison ignores case, so a change that only alters case is not saved.
            return !currentValue.Equals(initialValue, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Determines if the value has changed or not.
        /// </summary>
        private bool ShouldSave(int? currentValue, int? initialValue)
        {
            if (currentValue == null)
                return false;
            if (initialValue == null)
                return true;
            return !initialValue.Value.Equals(currentValue.Value);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the configuration file from the device.
        /// </summary>
        /// <param name="device"> </param>
        /// <returns> The Configuration Data as a string </returns>
        private string GetConfigData(Device device)
        {
            // The session id authenticates the request for the device's configuration page.
            return Tvr30Driver.SendHttpCommand(device, "auth/config.get", string.Empty, _sessionId);
        }

        /// <summary>
        /// Takes configuration data in a string and parses it into the associated variables in this class.
        /// </summary>
        /// <param name="htmlInfo"> The configuration data in one long string. </param>
        private void ParseConfigData(string htmlInfo)
        {
            Regex rowsOfCellsRegex = new Regex("<tr>(.*?)</tr>");
            var rowsOfCellsMatches = rowsOfCellsRegex.Matches(htmlInfo);

            // Every GetValue is tried on every row. Each overload writes only while its target is
            // still null or empty, so the first row that matches wins and later duplicates are
            // ignored.
            foreach (Match rowsOfCellsMatch in rowsOfCellsMatches)
            {
                // Motion Detect
                GetValue(ref _motionDetect, rowsOfCellsMatch.Value, "Motion Detect");
                GetValue(ref _sensitivity, _maxChannels, rowsOfCellsMatch.Value, "Sensitivity");
                GetValue(ref _areaThreshold, _maxChannels, rowsOfCellsMatch.Value, "Area Threshold");
                GetValue(ref _domeProtocol, rowsOfCellsMatch.Value, "Dome Protocol");
                GetValue(ref _domeId, _maxChannels, rowsOfCellsMatch.Value, "Dome ID");

                // Cameras
                GetValue(ref _brightness, _maxChannels, rowsOfCellsMatch.Value, "Brightness");
                GetValue(ref _contrast, _maxChannels, rowsOfCellsMatch.Value, "Contrast");
                GetValue(ref _saturation, _maxChannels, rowsOfCellsMatch.Value, "Saturation");
                GetValue(ref _hue, _maxChannels, rowsOfCellsMatch.Value, "Hue");
                GetValue(ref _termination, rowsOfCellsMatch.Value, "Termination");
                // Both labels feed the same array. Whichever row fills it first is kept, because
                // the array-of-strings overload only writes when the array is null.
                GetValue(ref _cameraTitle, _maxChannels, rowsOfCellsMatch.Value, "Camera Title");
                GetValue(ref _cameraTitle, _maxChannels, rowsOfCellsMatch.Value, "Camera Name");

                // Recording
                GetValue(ref _recordResolution, rowsOfCellsMatch.Value, "Record Resolution");
                GetValue(ref _recordFormat, rowsOfCellsMatch.Value, "Record Format");
                GetValueMaxPPS(ref _maxRecordPPS, rowsOfCellsMatch.Value, "Max Rec. PPS");
                GetValue(ref _dayTimeStart, rowsOfCellsMatch.Value, "Day Time Start");
                GetValue(ref _dayTimeEnd, rowsOfCellsMatch.Value, "Day Time End");
                GetValue(ref _nightTimeStart, rowsOfCellsMatch.Value, "Night Time Start");
                GetValue(ref _nightTimeEnd, rowsOfCellsMatch.Value, "Night Time End");
                GetValue(ref _weekendSchedule, rowsOfCellsMatch.Value, "Weekend Schedule");
                GetValue(ref _weekendStart, rowsOfCellsMatch.Value, "Weekend Start");
                GetValue(ref _weekendEnd, rowsOfCellsMatch.Value, "Weekend End");

                // Expert
                GetValue(ref _presetConfig, rowsOfCellsMatch.Value, "Preset Config");
                GetValue(ref _normalPPS, rowsOfCellsMatch.Value, "Normal PPS");
                GetValue(ref _normalQuality, rowsOfCellsMatch.Value, "Normal Qlty");
                GetValue(ref _eventMaxPPS, rowsOfCellsMatch.Value, "Event Max PPS");
                GetValue(ref _eventQuality, rowsOfCellsMatch.Value, "Event Qlty");
                GetValue(ref _eventAction, rowsOfCellsMatch.Value, "Event Act");

                // Wizard
                GetValue(ref _howManyDaysToRecord, rowsOfCellsMatch.Value, "How Many Days To Record");
                GetValue(ref _daytimeRecord, rowsOfCellsMatch.Value, "Daytime Record");
                GetValue(ref _nightRecord, rowsOfCellsMatch.Value, "Night Record");
                GetValue(ref _weekendRecord, rowsOfCellsMatch.Value, "Weekend Record");
                GetValue(ref _averageNormalPPS, rowsOfCellsMatch.Value, "Average Normal PPS");
                GetValue(ref _averageNormalQuality, rowsOfCellsMatch.Value, "Average Normal Quality");

                // Recording
                GetValue(ref _preAlarmRecording, rowsOfCellsMatch.Value, "Pre-Alarm Recording");
                GetValue(ref _postAlarmRecording, rowsOfCellsMatch.Value, "Event Duration");

                // Alarms
                GetValue(ref _alertConfigurationSet, rowsOfCellsMatch.Value, "Alert Configuration Set");
                GetValue(ref _alertNotification, rowsOfCellsMatch.Value, "Alert Notification");
                GetValue(ref _alertIP, 3, rowsOfCellsMatch.Value, "Alert IP");
                GetValue(ref _alertPort, 3, rowsOfCellsMatch.Value, "Alert Port");
                GetValue(ref _internalBuzzer, rowsOfCellsMatch.Value, "Internal Buzzer");
                GetValue(ref _alarmIn, rowsOfCellsMatch.Value, "Alarm In");
                GetValue(ref _alarmOut, rowsOfCellsMatch.Value, "Alarm Out");
                GetValue(ref _videoLossDetect, rowsOfCellsMatch.Value, "Video Loss Detect");

                //Network
                GetValue(ref _bandwidthThrottle, rowsOfCellsMatch.Value, "Bandwidth Throttle");
                GetValue(ref _emailAddress, rowsOfCellsMatch.Value, "Email Address");
                GetValue(ref _smtpServer, rowsOfCellsMatch.Value, "SMTP Server");
                GetValue(ref _smtpPort, rowsOfCellsMatch.Value, "SMTP Port");
                GetValue(ref _smtpAccount, rowsOfCellsMatch.Value, "SMTP Account");
                GetValue(ref _smtpPassword, rowsOfCellsMatch.Value, "SMTP Password");
                GetValue(ref _emailNotice, rowsOfCellsMatch.Value, "Email Notice");
                GetValue(ref _emailAttachment, rowsOfCellsMatch.Value, "Email Attachment");
                GetValue(ref _enableDDNS, rowsOfCellsMatch.Value, "Enable DDNS");
                GetValue(ref _hostName, rowsOfCellsMatch.Value, "Host Name");
                GetValue(ref _ddnsPort, rowsOfCellsMatch.Value, "DDNS Port");
                GetValue(ref _submitUpdate, rowsOfCellsMatch.Value, "Submit/Update");
                GetValue(ref _uPnP, rowsOfCellsMatch.Value, "UPnP");

                // Display
                GetValue(ref _dateDisplayMode, rowsOfCellsMatch.Value, "Date Display Mode");
                GetValue(ref _timeDisplayMode, rowsOfCellsMatch.Value, "Time Display Mode");

                // System
                GetValue(ref _audioOutput, rowsOfCellsMatch.Value, "Audio Output");
                GetValue(ref _keyBeep, rowsOfCellsMatch.Value, "Key Beep");
                GetValue(ref _unitName, rowsOfCellsMatch.Value, "Unit Name");
                GetValue(ref _unitId, rowsOfCellsMatch.Value, "Unit ID");
                GetValue(ref _baudRate, rowsOfCellsMatch.Value, "Baud Rate");
                GetValue(ref _bits, rowsOfCellsMatch.Value, "Bits");
                GetValue(ref _stop, rowsOfCellsMatch.Value, "Stop");
                GetValue(ref _parity, rowsOfCellsMatch.Value, "Parity");
                GetValue(ref _textBaudRate, rowsOfCellsMatch.Value, "Text Baud Rate");
                GetValue(ref _posTextMode, rowsOfCellsMatch.Value, "POS Overlay");
                GetValue(ref _textBits, rowsOfCellsMatch.Value, "Text Bits");
                GetValue(ref _textStop, rowsOfCellsMatch.Value, "Text Stop");
                GetValue(ref _textParity, rowsOfCellsMatch.Value, "Text Parity");
                GetValue(ref _language, rowsOfCellsMatch.Value, "Language");
                GetValue(ref _dataLifetime, rowsOfCellsMatch.Value, "Data Lifetime");
                GetValue(ref _circularRecording, rowsOfCellsMatch.Value, "Circular Recording");
                GetValue(ref _totalSize, rowsOfCellsMatch.Value, "Total Size");
                GetValue(ref _freeSize, rowsOfCellsMatch.Value, "Free Size");

                // "Factory" Defaults. This information should not be changed per device.
                GetValue(ref _modelName, rowsOfCellsMatch.Value, "Model Name");
                GetValue(ref _macAddress1, rowsOfCellsMatch.Value, "MAC Address 1");
                GetValue(ref _macAddress2, rowsOfCellsMatch.Value, "MAC Address 2");
                GetValue(ref _networkAddress, rowsOfCellsMatch.Value, "Network Address");
                GetValue(ref _hardware, rowsOfCellsMatch.Value, "Hardware");
                GetValue(ref _software, rowsOfCellsMatch.Value, "Software");
                GetValue(ref _dsp, rowsOfCellsMatch.Value, "DSP");

                // Time
                GetValue(ref _timeZone, rowsOfCellsMatch.Value, "Time Zone");
                GetValue(ref _dstStart, rowsOfCellsMatch.Value, "DST Start");
                GetValue(ref _dstEnd, rowsOfCellsMatch.Value, "DST End");
                GetValue(ref _dstBias, rowsOfCellsMatch.Value, "DST Bias");
                GetValue(ref _ntpServer, rowsOfCellsMatch.Value, "NTP Server");
                GetValue(ref _autoTimeSync, rowsOfCellsMatch.Value, "Automatically Time Sync");

                // Covert
                GetValue(ref _covert, rowsOfCellsMatch.Value, "Covert");

                // Daylight Savings
                GetValue(ref _daylightSavings, rowsOfCellsMatch.Value, "Daylight Saving Time");

                // Event Trigger Preset
                GetValue(ref _eventTriggerPresets, rowsOfCellsMatch.Value, "Event trigger Preset");

                // SSL
                GetValue(ref _useSSLConnection, rowsOfCellsMatch.Value, "Use SSL Connection");

                // Audio Off
                GetValue(ref _audioOff, rowsOfCellsMatch.Value, "Audio Off");
            }
        }

        /// <summary>
        /// Gets the Dst Bias value from the configuration file.
        /// </summary>
        /// <param name="value"> The value to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the value that needs changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.DstBias? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    int thisValue = 0;

                    if (int.TryParse(substring, out thisValue))
                    {
                        switch (thisValue)
                        {
                            case 30: value = Tvr30StateDeviceEnums.DstBias.Min30; break;
                            case 60: value = Tvr30StateDeviceEnums.DstBias.Min60; break;
                            case 90: value = Tvr30StateDeviceEnums.DstBias.Min90; break;
                            case 120: value = Tvr30StateDeviceEnums.DstBias.Min120; break;
                            // Values other than 30, 60, 90 and 120 fall back to Min60.
                            default: value = Tvr30StateDeviceEnums.DstBias.Min60; break;
                        }
                    }
                    else
                    {
                        // A non-numeric DST Bias falls back to the default bias
                        value = Tvr30StateDeviceEnums.DstBias.Min60;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the Date value from the configuration file.
        /// </summary>
        /// <param name="value"> The value to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the value that needs changing. </param>
        private void GetValue(ref DateTime? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    // The value is read as Unix time in seconds. Text that is not a number makes
                    // double.Parse throw.
                    value = Converters.ConvertFromUnixTime(double.Parse(substring));
                }
            }
        }

        /// <summary>
        /// Gets the Time value from the configuration file.
        /// </summary>
        /// <param name="value"> The value to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the value that needs changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.TimeZone? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = (Tvr30StateDeviceEnums.TimeZone)Convert.ToInt32(substring);
                }
            }
        }

        /// <summary>
        /// Gets an array of alarm in state from the configuration file.
        /// </summary>
        /// <param name="value"> The array of values to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the values that need changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.AlarmIn?[] value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = new Tvr30StateDeviceEnums.AlarmIn?[_maxChannels];

                    for (int i = 0; i < _maxChannels; i++)
                    {
                        substring = GetConfigValue(matchValue, name, i);
                        value[i] = (Tvr30StateDeviceEnums.AlarmIn)Convert.ToInt32(substring);
                    }
                }
            }
        }

        /// <summary>
        /// Gets an array of alarm out state from the configuration file.
        /// </summary>
        /// <param name="value"> The array of values to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the values that need changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.AlarmOut?[] value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    //Get the Alarm Out Range in order to save for later use.
                    GetConfigValueWithRange(matchValue, name, out _alarmOutRange);

                    // Remove the number of items that we need
                    for (int index = 0; index < _maxChannels; index++)
                    {
                        // Removes _maxChannels leading entries so that _alarmOutRange keeps only
                        // the entries after them. If the list has fewer entries than that,
                        // RemoveAt throws.
                        _alarmOutRange.RemoveAt(0);
                    }

                    value = new Tvr30StateDeviceEnums.AlarmOut?[_maxChannels];

                    for (int i = 0; i < _maxChannels; i++)
                    {
                        substring = GetConfigValue(matchValue, name, i);
                        value[i] = (Tvr30StateDeviceEnums.AlarmOut)Convert.ToInt32(substring);
                    }
                }
            }
        }

        /// <summary>
        /// Gets an array of alert configuration set from the configuration file.
        /// </summary>
        /// <param name="value"> The array of values to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the values that need changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.AlertConfigurationSet? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = (Tvr30StateDeviceEnums.AlertConfigurationSet)Convert.ToInt32(substring);
                }
            }
        }

        /// <summary>
        /// Gets an array of alert notifications from the configuration file.
        /// </summary>
        /// <param name="value"> The array of values to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the values that need changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.AlertNotification?[] value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    // Alert notifications always have three slots, matching the three alert IP and
                    // port entries.
                    value = new Tvr30StateDeviceEnums.AlertNotification?[3];

                    for (int i = 0; i < 3; i++)
                    {
                        substring = GetConfigValue(matchValue, name, i);
                        value[i] = (Tvr30StateDeviceEnums.AlertNotification)Convert.ToInt32(substring);
                    }
                }
            }
        }

        /// <summary>
        /// Gets an On or Off state from the configuration file.
        /// </summary>
        /// <param name="value"> The value to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the value that needs changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.OnOffState? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = (Tvr30StateDeviceEnums.OnOffState)Convert.ToInt32(substring);
                }
            }
        }

        /// <summary>
        /// Gets an Audio Output setting from the configuration file.
        /// </summary>
        /// <param name="value"> The value to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the value that needs changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.AudioOutput? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);

                if (!string.IsNullOrEmpty(substring))
                {
                    value = (Tvr30StateDeviceEnums.AudioOutput)Convert.ToInt32(substring);
                }
            }
        }

        /// <summary>
        /// Gets an average normal pps value from the configuration file.
        /// </summary>
        /// <param name="value"> The value to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the value that needs changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.AverageNormalPPS? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    // Get the average normal pps possible range in order to save for later use.
                    List<string> ranges;
                    GetConfigValueWithRange(matchValue, name, out ranges);
                    // Remove the "cname" to keep the list sizes consistent between all wizard properties.
                    ranges.RemoveAt(0);
                    _possibleAvgNormalPPS = ranges;

                    value = (Tvr30StateDeviceEnums.AverageNormalPPS)Convert.ToInt32(substring);
                }
            }
        }

        /// <summary>
        /// Gets an bandwidth throttle state from the configuration file.
        /// </summary>
        /// <param name="value"> The value to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the value that needs changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.BandwidthThrottle? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = (Tvr30StateDeviceEnums.BandwidthThrottle)Convert.ToInt32(substring);
                }
            }
        }

        /// <summary>
        /// Gets a Baud Rate state from the configuration file.
        /// </summary>
        /// <param name="value"> The value to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the value that needs changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.BaudRate? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = (Tvr30StateDeviceEnums.BaudRate)Convert.ToInt32(substring);
                }
            }
        }

        /// <summary>
        /// Gets a Date Display Mode state from the configuration file.
        /// </summary>
        /// <param name="value"> The value to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the value that needs changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.DateDisplayMode? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = (Tvr30StateDeviceEnums.DateDisplayMode)Convert.ToInt32(substring);
                }
            }
        }

        /// <summary>
        /// Gets an array of dome protocol state from the configuration file.
        /// </summary>
        /// <param name="value"> The array of values to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the values that need changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.DomeProtocol?[] value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = new Tvr30StateDeviceEnums.DomeProtocol?[_maxChannels];

                    for (int i = 0; i < _maxChannels; i++)
                    {
                        substring = GetConfigValue(matchValue, name, i);
                        value[i] = (Tvr30StateDeviceEnums.DomeProtocol)Convert.ToInt32(substring);
                    }
                }
            }
        }

        /// <summary>
        /// Gets an array of event action state from the configuration file.
        /// </summary>
        /// <param name="value"> The array of values to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the values that need changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.EventAction?[] value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    // Each channel has three streams, so this array holds _maxChannels*3 slots.
                    value = new Tvr30StateDeviceEnums.EventAction?[_maxChannels*3];

                    for (int i = 0; i < _maxChannels*3;i++)
                    {
                        substring = GetConfigValue(matchValue, name, i);
                        value[i] = (Tvr30StateDeviceEnums.EventAction)Convert.ToInt32(substring);
                    }
                }
            }
        }

        /// <summary>
        /// Gets a language state from the configuration file.
        /// </summary>
        /// <param name="value"> The value to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the value that needs changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.Language? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = (Tvr30StateDeviceEnums.Language)Convert.ToInt32(substring);
                }
            }
        }

        /// <summary>
        /// Gets a max record PPS state from the configuration file.
        /// </summary>
        /// <param name="value"> The value to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the value that needs changing. </param>
        private void GetValueMaxPPS(ref int? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    List<string> ranges;
                    GetConfigValueWithRange(matchValue, name, out ranges);

                    // The device reports an index. The option list starts after the current value,
                    // hence the +1. For a row "1,120,240,480,cmd" the range is
                    // ["1","120","240","480"], so ranges[2] gives 240.
                    value = int.Parse(ranges[int.Parse(substring) + 1]);
                    var configuredFps = new List<int>(palPPS);
                    // Any max rate found in palPPS marks the unit as PAL. The flag is never
                    // cleared once it is set.
                    if (configuredFps.Contains(value.Value))
                        _isPAL = true;
                }
            }
        }

        /// <summary>
        /// Gets an array of motion detect state from the configuration file.
        /// </summary>
        /// <param name="value"> The array of values to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the values that need changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.MotionDetect?[] value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = new Tvr30StateDeviceEnums.MotionDetect?[_maxChannels];

                    for (int i = 0; i < _maxChannels; i++)
                    {
                        substring = GetConfigValue(matchValue, name, i);
                        value[i] = (Tvr30StateDeviceEnums.MotionDetect)Convert.ToInt32(substring);
                    }
                }
            }
        }

        /// <summary>
        /// Gets a parity state from the configuration file.
        /// </summary>
        /// <param name="value"> The value to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the value that needs changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.Parity? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = (Tvr30StateDeviceEnums.Parity)Convert.ToInt32(substring);
                }
            }
        }

        /// <summary>
        /// Gets a preset config state from the configuration file.
        /// </summary>
        /// <param name="value"> The value to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the value that needs changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.PresetConfig? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = (Tvr30StateDeviceEnums.PresetConfig)Convert.ToInt32(substring);
                }
            }
        }

        /// <summary>
        /// Gets an array of normal pps state from the configuration file.
        /// </summary>
        /// <param name="value"> The array of values to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the values that need changing. </param>
        private void GetValue(ref float?[] value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = new float?[_maxChannels * 3];

                    List<string> ranges = new List<string>();

                    for (int i = 0; i < _maxChannels * 3; i++)
                    {
                        // All normal pps values have the same ranges, so the last list read holds the possible values.
                        substring = GetConfigValueWithRange(matchValue, name, i, out ranges);

                        // Ignore these values, move to proper tvr mode(8 or 16 channel)
                        for (int j = 0; j < _maxChannels * 3; j++)
                        {
                            // Drops the first _maxChannels*3 entries of every list that is read.
                            // Only the list read last, on the final i, is kept as _possiblePPS.
                            ranges.RemoveAt(0);
                        }

                        value[i] = Converters.FloatParse(substring);
                    }

                    _possiblePPS = ranges;
                }
            }
        }

        /// <summary>
        /// Gets an array of integer values from the configuration file.
        /// </summary>
        /// <param name="value"> The array of values to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the values that need changing. </param>
        private void GetValue(ref int?[] value, string matchValue, string name)
        {
            if (value == null)
            {
                if (!string.IsNullOrEmpty(GetConfigValue(matchValue, name)))
                {
                    // get the possible value list to know how many to grab
                    List<string> list;
                    GetConfigValueWithRange(matchValue, name, out list);
                    value = new int?[_maxChannels];

                    // This fills the array from the range list rather than from per-index values.
                    // The array has _maxChannels slots, so a list longer than that throws, and
                    // entries that are not numbers leave their slot null.
                    for (int i = 0; i < list.Count; i++)
                    {
                        int tempValue = 0;
                        if (int.TryParse(list[i], out tempValue))
                        {
                            value[i] = tempValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets a quality state from the configuration file.
        /// </summary>
        /// <param name="value"> The value to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the value that needs changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.Quality? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = (Tvr30StateDeviceEnums.Quality)Convert.ToInt32(substring);
                }
            }
        }

        /// <summary>
        /// Gets an array of quality state from the configuration file.
        /// </summary>
        /// <param name="value"> The array of values to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the values that need changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.Quality?[] value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = new Tvr30StateDeviceEnums.Quality?[_maxChannels * 3];

                    for (int i = 0; i < _maxChannels * 3; i++)
                    {
                        substring = GetConfigValue(matchValue, name, i);
                        value[i] = (Tvr30StateDeviceEnums.Quality)Convert.ToInt32(substring);
                    }
                }
            }
        }

        /// <summary>
        /// Gets a record format state from the configuration file.
        /// </summary>
        /// <param name="value"> The value to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the value that needs changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.RecordFormat? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = (Tvr30StateDeviceEnums.RecordFormat)Convert.ToInt32(substring);
                }
            }
        }

        /// <summary>
        /// Gets a record resolution state from the configuration file.
        /// </summary>
        /// <param name="value"> The value to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the value that needs changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.RecordResolution? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = (Tvr30StateDeviceEnums.RecordResolution)Convert.ToInt32(substring);
                    // The resolution read here is also kept as _defaultResolution. SaveRecording
                    // and GetRecordingSaveString compare against it to decide whether a reboot is
                    // needed.
                    _defaultResolution = (Tvr30StateDeviceEnums.RecordResolution)int.Parse(substring);
                }
            }
        }

        /// <summary>
        /// Gets an array of on off state from the configuration file.
        /// </summary>
        /// <param name="value"> The array of values to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the values that need changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.OnOffState?[] value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = new Tvr30StateDeviceEnums.OnOffState?[_maxChannels];

                    for (int i = 0; i < _maxChannels; i++)
                    {
                        substring = GetConfigValue(matchValue, name, i);
                        value[i] = (Tvr30StateDeviceEnums.OnOffState)Convert.ToInt32(substring);
                    }
                }
            }
        }

        /// <summary>
        /// Gets a text baud rate state from the configuration file.
        /// </summary>
        /// <param name="value"> The value to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the value that needs changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.TextBaudRate? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = (Tvr30StateDeviceEnums.TextBaudRate)Convert.ToInt32(substring);
                }
            }
        }

        /// <summary>
        /// Gets a pos text mode state from the configuration file.
        /// </summary>
        /// <param name="value"> The value to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the value that needs changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.PosOverlayMode? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = (Tvr30StateDeviceEnums.PosOverlayMode)Convert.ToInt32(substring);
                }
            }
        }

        /// <summary>
        /// Gets a time display mode state from the configuration file.
        /// </summary>
        /// <param name="value"> The value to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the value that needs changing. </param>
        private void GetValue(ref Tvr30StateDeviceEnums.TimeDisplayMode? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = (Tvr30StateDeviceEnums.TimeDisplayMode)Convert.ToInt32(substring);
                }
            }
        }

        /// <summary>
        /// Gets a integer value from the configuration file.
        /// </summary>
        /// <param name="value"> The value to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the value that needs changing. </param>
        private void GetValue(ref int value, string matchValue, string name)
        {
            // For plain ints, -1 rather than null marks the value as not yet read.
            if (value == -1)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = Convert.ToInt32(substring);
                }
            }
        }

        private void GetValue(ref int? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = Convert.ToInt32(substring);
                }
            }
        }

        /// <summary>
        /// Gets an array of integer values from the configuration file.
        /// </summary>
        /// <param name="value"> The array of values to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the values that need changing. </param>
        private void GetValue(ref int?[] value, int valueSize, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    value = new int?[valueSize];

                    for (int i = 0; i < valueSize; i++)
                    {
                        substring = GetConfigValue(matchValue, name, i);
                        value[i] = Convert.ToInt32(substring);
                    }
                }
            }
        }

        /// <summary>
        /// Gets a string from the configuration file.
        /// </summary>
        /// <param name="value"> The string to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the string that needs changing. </param>
        private void GetValue(ref string value, string matchValue, string name)
        {
            // An empty string is filled again by any later matching row.
            if (string.IsNullOrEmpty(value))
            {
                value = GetConfigValue(matchValue, name);
            }
        }

        private void GetValue(ref bool? value, string matchValue, string name)
        {
            if (value == null)
            {
                string substring = GetConfigValue(matchValue, name);
                if (!string.IsNullOrEmpty(substring))
                {
                    int tempValue = 0;
                    if (int.TryParse(substring, out tempValue))
                    {
                        // 1 maps to true and any other number to false. Text that is not a number
                        // leaves the value null.
                        value = tempValue == 1 ? true : false;
                    }
                }
            }
        }

        /// <summary>
        /// Gets an array of string value from the configuration file.
        /// </summary>
        /// <param name="value"> The array of strings to change. </param>
        /// <param name="matchValue"> The row of data from the configuration file that contains this information. </param>
        /// <param name="name"> The name associated with the strings that need changing. </param>
        private void GetValue(ref string[] value, int valueSize, string matchValue, string name)
        {
            if (value == null)
            {
                if (!string.IsNullOrEmpty(GetConfigValue(matchValue, name)))
                {
                    value = new string[valueSize];

                    for (int i = 0; i < valueSize; i++)
                    {
                        value[i] = GetConfigValue(matchValue, name, i);
                    }
                }
            }
        }

        /// <summary>
        /// Sets an array of single integers from local changes to the Tvr30 device.
        /// </summary>
        /// <param name="command"> The command that accompanies the value. </param>
        /// <param name="parameters"> The array of values that may have been changed from the local set. </param>
        private void SetConfigData(string command, params int?[] parameters)
        {
            string data = string.Empty;
            if (parameters.Length == 1)
            {
                data = string.Format("{0}={1}&", command, parameters[0].ToString());
            }
            else
            {
                int j = 0;
                // The loop variable is int, so a null entry in parameters throws on unboxing.
                foreach (int i in parameters)
                {
                    data += string.Format("{0}[{1}]={2}&", command, j, i.ToString());
                    j += 1;
                }
            }

            SetConfigData(data);
        }

        /// <summary>
        /// Sets an array of single strings from local changes to the Tvr30 device.
        /// </summary>
        /// <param name="command"> The command that accompanies the value. </param>
        /// <param name="parameters"> The array of values that may have been changed from the local set. </param>
        private bool SetConfigData(string command, params string[] parameters)
        {
            string data = string.Empty;
            // An empty first value means the setting is unknown, so nothing is sent and false is
            // returned.
            if (string.IsNullOrEmpty(parameters[0]))
                return false; // Strings are now getting populated across the board, if it's null then it's not an interesting value
            
            if (parameters.Length == 1)
            {
                data = string.Format("{0}={1}&", command, parameters[0]);
            }
            else
            {
                int j = 0;
                foreach (string i in parameters)
                {
                    data += string.Format("{0}[{1}]={2}&", command, j, i);
                    j += 1;
                }
            }
            return SetConfigData(data);
        }

        /// <summary>
        /// Sets a string of many commands from local changes to the Tvr30 device.
        /// </summary>
        /// <param name="data"> The data that must be sent to set.  Includes the commands for which values to save </param>
        private bool SetConfigData(string data)
        {
            if (string.IsNullOrEmpty(data))
                return false;

            // The data string already ends with '&', and several settings can be batched into one
            // request.
            string command = string.Format("/config.set?{0}", data);

            bool ret = true;
            try
            {
                // A zero result from the interop call means success. Any exception is swallowed
                // and reported as false.
                ret = Tvr30DriverInterop.SetConfigData(_connectionIndex, command) == 0;
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }

        public string SetConfigDataHttp(Device device, string param, string sessionId)
        {
            return Tvr30Driver.SendHttpCommand(device, "auth/config.set", param, sessionId);
        }

        /// <summary>
        /// Manually set recording resolution setting with custom string command.
        /// Does not set Tvr30StateDevice private members and does not reboot the unit.
        /// Only use when manually setting out-of-context configurations.
        /// </summary>
        /// <param name="resolution"> The recording resolution. </param>
        /// <param name="recordFormat"> The recording format. </param>
        private void SetRecordMode(int resolution, int recordFormat)
        {
            // Sent through a separate interop call. The stored fields are left unchanged, and the
            // reboot is left to the caller.
            string parameters = string.Format("/config.set?Record_Resolution={0}&Record_Format={1}&", resolution, recordFormat);
            Tvr30DriverInterop.SetRecMode(_connectionIndex, parameters);
        }
        #endregion

        #region ToSave

        /// <summary>
        /// Creates a single string of integer values for the new value to set.
        /// </summary>
        /// <param name="currentState"> The local state of the device's integer array. </param>
        /// <param name="initialState"> The device's original state. </param>
        /// <returns> A single string of all the values in the array concatenated and seperated by commas. </returns>
        private string ToSaveString(Array currentState, Array initialState)
        {
            Array tempInitialState = initialState;

            StringBuilder stringBuffer = new StringBuilder();
            if (currentState == null)
            {
                return stringBuffer.ToString();
            }

            for (int diffLength = Math.Min(tempInitialState.Length, currentState.Length), i = 0; i < diffLength; i++)
            {
                if (currentState.GetValue(i) != null)
                {
                    // Compares element by element over the shorter of the two arrays and emits
                    // only the values that changed, joined with commas.
                    if (initialState.GetValue(i) == null || (int)currentState.GetValue(i) != (int)initialState.GetValue(i))
                    {
                        stringBuffer.Append(string.Format("{0},", (int)currentState.GetValue(i)));
                    }
                }
            }

            // Trim trailing comma
            return stringBuffer.ToString().Trim(new char[] { ',' });
        }

        /// <summary>
        /// Creates a single string of values and the command for the new value to set.
        /// </summary>
        /// <param name="command"> The command to associate with the values </param>
        /// <param name="currentState"> The local state of the device's integer array. </param>
        /// <param name="initialState"> The device's original state. </param>
        /// <returns> A single string of all the values in the array concatenated and seperated by commas followed by the command. </returns>
        private string ToSaveString(string command, Array currentState, Array initialState)
        {
            StringBuilder stringBuffer = new StringBuilder();
            if (currentState == null)
            {
                return stringBuffer.ToString();
            }

            // Only the overlap of the two arrays is compared, so extra current entries beyond the
            // initial array's length are never sent. A null initial array throws.
            for (int diffLength = Math.Min(initialState.Length, currentState.Length), i = 0; i < diffLength; i++)
            {
                if (currentState.GetValue(i) != null)
                {
                    Object currentValue = currentState.GetValue(i);

                    if (currentValue is String)
                    {
                        Object initalValue = initialState.GetValue(i);

                        String currentValueAsString = (String)currentValue;
                        String initalValueAsString = String.Empty;
                        if (initalValue != null)
                            initalValueAsString = (String)initalValue;

                        if (command == "Camera_Title")
                        {
                            // Spaces in titles are written as %%20 on both sides, so the
                            // comparison and the sent text use the same escaping.
                            currentValueAsString = currentValueAsString.Replace(" ", "%%20");
                            initalValueAsString = initalValueAsString.Replace(" ", "%%20");
                        }

                        if (initalValue == null
                            || (!currentValueAsString.Equals(initalValueAsString, StringComparison.OrdinalIgnoreCase)))
                        {
                            stringBuffer.Append(string.Format("{0}[{1}]={2}&", command, i, currentValueAsString));
                        }
                    }
                    else
                    {
                        int currentValueAsInt = (int)currentValue;

                        // Boxed enums unbox to int only when their underlying type is int. The
                        // initial slot being null counts as a change.
                        if (initialState.GetValue(i) == null || (int)initialState.GetValue(i) != currentValueAsInt)
                        {
                            stringBuffer.Append(string.Format("{0}[{1}]={2}&", command, i, currentValueAsInt));
                        }
                    }
                }
            }

            return stringBuffer.ToString();
        }

        /// <summary>
        /// Creates a single string of values and the command for the new value to set.
        /// </summary>
        /// <param name="command"> The command to associate with the values </param>
        /// <param name="currentState"> The local state of the device's integer array. </param>
        /// <param name="startIndex"> The integer array index to start at. </param>
        /// <param name="endIndex"> The integer array index to end at. </param>
        /// <param name="initialState"> The device's original state. </param>
        /// <returns> A single string of all the values in the array concathenated and seperated by commas followed by the command. </returns>
        private string ToSaveString(string command, Array currentState, int startIndex, int endIndex, Array initialState)
        {
            StringBuilder stringBuffer = new StringBuilder();
            if (currentState == null)
            {
                return stringBuffer.ToString();
            }

            for (int i = startIndex; i < endIndex; i++)
            {
                if (currentState.GetValue(i) != null)
                {
                    if (currentState.GetValue(i) is string)
                    {
                        string temp = (string)currentState.GetValue(i);
                        if (!string.IsNullOrEmpty(temp))
                        {
                            string initState = (string)initialState.GetValue(i);
                            if (string.IsNullOrEmpty(initState) || !temp.Equals(initState, StringComparison.OrdinalIgnoreCase))
                            {
                                stringBuffer.Append(string.Format("{0}[{1}]={2}&", command, i, temp));
                            }
                        }

                    }
                    else if (currentState.GetValue(i) is float)
                    {
                        float temp = (float)currentState.GetValue(i);
                        // int.MaxValue becomes a float sentinel here. Null slots are already
                        // skipped above.
                        if (temp != Convert.ToSingle(InvalidInt))
                        {
                            // A null initial element counts as changed. Callers pass the -1
                            // filled _invalidPPS or parsed arrays of the same length.
                            object initState = initialState.GetValue(i);

                            if (initState == null || (float)initState == Convert.ToSingle(InvalidInt) || (float)initState != temp)
                            {
                                stringBuffer.Append(string.Format("{0}[{1}]={2}&", command, i, temp));
                            }
                        }
                    }
                    else
                    {
                        int temp = (int)currentState.GetValue(i);
                        if (temp != InvalidInt)
                        {
                            object initState = initialState.GetValue(i);
                            if (initState == null || (int)initState == InvalidInt || temp != (int)initState)
                            {
                                stringBuffer.Append(string.Format("{0}[{1}]={2}&", command, i, temp));
                            }
                        }
                    }
                }
            }

            return stringBuffer.ToString();
        }

        /// <summary>
        /// Creates a single string a value for the new value to set.
        /// </summary>
        /// <param name="command"> The command that accompanies the value. </param>
        /// <param name="number"> The new value to set. </param>
        /// <param name="initialState"> The device's original state. </param>
        /// <returns> A string of the value concathenated with a command. </returns>
        private string ToSaveString(string command, int? number, int? initialState)
        {
            string result = string.Empty;

            // A null initial value counts as changed when number is set.
            if (number != null && number != InvalidInt && number != initialState)
            {
                result = string.Format("{0}={1}&", command, number.ToString());
            }

            return result;
        }

        /// <summary>
        /// Creates a single string a value from the new buffer.
        /// </summary>
        /// <param name="command"> The command that accompanies the value. </param>
        /// <param name="buffer"> The new value to set. </param>
        /// <param name="initialState"> The device's original state. </param>
        /// <returns> A string of the value concathenated with a command. </returns>
        private string ToSaveString(string command, string buffer, string initialState)
        {
            string result = string.Empty;

            // InvalidInt in its text form counts as unset, as does an empty string.
            if (!string.IsNullOrEmpty(buffer) && buffer != InvalidInt.ToString())
            {
                if (string.IsNullOrEmpty(initialState) || !buffer.Equals(initialState, StringComparison.OrdinalIgnoreCase))
                {
                    result = string.Format("{0}={1}&", command, buffer);
                }
            }

            return result;
        }
        #endregion

        #region GetConfigValue
        private string GetConfigValue(string matchValue, string name)
        {
            string result = string.Empty;
            // Strips every HTML tag and every '=' from the row, then splits on ']'. A row shaped
            // like "[Brightness]=5,3,..." becomes "[Brightness" and "5,3,...". So element 0 is the
            // bracketed name without its closing bracket, which is why "[" is prepended to name
            // before the comparison.
            string[] distinctValues = Regex.Replace(matchValue, "<(.|\\n)+?>", string.Empty).Replace("=", string.Empty).Split(new char[] { ']' });
            name = name.Insert(0, "[");
            // The name comparison ignores case, and every GetValue overload calls this on every
            // row. A row only yields a value when its label matches exactly; any other row returns
            // an empty string.
            if (distinctValues[0].Equals(name, StringComparison.OrdinalIgnoreCase))
            {
                result = distinctValues[1];
                // Keeps only the text before the first comma. A row whose value part holds no
                // comma makes IndexOf return -1, and Substring then throws.
                result = result.Substring(0, result.IndexOf(','));
            }

            return result;
        }

        private string GetConfigValue(string matchValue, string name, int index)
        {
            string result = string.Empty;
            string[] distinctValues = Regex.Replace(matchValue, "<(.|\\n)+?>", string.Empty).Replace("=", string.Empty).Split(new char[] { ']' });
            name = name.Insert(0, "[");
            if (distinctValues[0].Equals(name, StringComparison.OrdinalIgnoreCase))
            {
                result = distinctValues[1];
                // Excluding camera titles fixes camera title spacing issues
                if (name != "[Camera Title")
                    result = result.Replace(" ", "");
                // Takes the element at position index from the comma list. Spaces are stripped
                // first, except for camera titles, so their inner spaces survive. An index past
                // the end of the list throws IndexOutOfRangeException.
                result = result.Split(new char[] { ',' })[index];
            }

            return result;
        }

        private string GetConfigValueWithRange(string matchValue, string name, out List<string> range)
        {
            range = new List<string>();
            string result = string.Empty;
            string[] distinctValues = Regex.Replace(matchValue, "<(.|\\n)+?>", string.Empty).Replace("=", string.Empty).Split(new char[] { ']' });
            name = name.Insert(0, "[");
            if (distinctValues[0].Equals(name, StringComparison.OrdinalIgnoreCase))
            {
                result = distinctValues[1];
                var splitList = result.Split(new char[] { ',' });
                foreach (var item in splitList)
                {
                    range.Add(item.Trim());
                }

                //The last item in the list isn't really a range, it's simply a command/description of the data parsed.
                //It is removed so that only the values remain in the range list.
                range.RemoveAt(range.Count - 1);

                result = result.Substring(0, result.IndexOf(','));
            }

            return result;
        }

        private string GetConfigValueWithRange(string matchValue, string name, int index, out List<string> rangesList)
        {
            rangesList = new List<string>();
            string result = string.Empty;
            string[] distinctValues = Regex.Replace(matchValue, "<(.|\\n)+?>", string.Empty).Replace("=", string.Empty).Split(new char[] { ']' });
            name = name.Insert(0, "[");
            if (distinctValues[0].Equals(name, StringComparison.OrdinalIgnoreCase))
            {
                result = distinctValues[1];

                // Excluding camera titles fixes camera title spacing issues
                if (name != "[Camera Title")
                    result = result.Replace(" ", "");

                string[] values = result.Split(new char[] { ',' });//Get possible values
                result = values[index];//Grab select value of String
                rangesList.AddRange(values); //Grab all possible values
                // Unlike the single-value overload, the items here are not trimmed. Element 0 of
                // the range list is still the first value in the row.
                rangesList.RemoveAt(rangesList.Count - 1);//Remove command from list
            }

            return result;
        }
        #endregion

        #region Variables
        /// <summary>
        /// Device that is being controlled by the COM API.
        /// </summary>
        private Device _device;
        private string _sessionId;
        private bool _init;
        private float[] _blankPPS;
        private float[] _invalidPPS;
        private Tvr30StateDeviceEnums.RecordResolution? _defaultResolution;
        private Tvr30StateDevice _initialState;
        private Tvr30StateDeviceEnums.EthernetType? _ethernetType;
        private Tvr30StateDeviceEnums.AlarmIn?[] _alarmIn;
        private Tvr30StateDeviceEnums.AlarmOut?[] _alarmOut;
        private Tvr30StateDeviceEnums.AlertConfigurationSet? _alertConfigurationSet;
        private string[] _alertIP;
        private Tvr30StateDeviceEnums.AlertNotification?[] _alertNotification;
        private int?[] _alertPort;
        private int?[] _areaThreshold;
        private Tvr30StateDeviceEnums.AudioOutput? _audioOutput;
        private Tvr30StateDeviceEnums.AverageNormalPPS? _averageNormalPPS;
        private Tvr30StateDeviceEnums.Quality? _averageNormalQuality;
        private Tvr30StateDeviceEnums.BandwidthThrottle? _bandwidthThrottle;
        private Tvr30StateDeviceEnums.BaudRate? _baudRate;
        private int? _bits;
        private Tvr30StateDeviceEnums.OnOffState?[] _covert;
        private Tvr30StateDeviceEnums.OnOffState?[] _audioOff;
        private int?[] _brightness;
        private string[] _cameraTitle;
        private Tvr30StateDeviceEnums.OnOffState? _circularRecording;
        private int?[] _contrast;
        private string _data;
        private int? _dataLifetime;
        private Tvr30StateDeviceEnums.DateDisplayMode? _dateDisplayMode;
        private int? _dayTimeEnd;
        private Tvr30StateDeviceEnums.OnOffState? _daytimeRecord;
        private int? _dayTimeStart;
        private int? _ddnsPort;
        private int?[] _domeId;
        private Tvr30StateDeviceEnums.DomeProtocol?[] _domeProtocol;
        private string _dsp;
        private string _emailAddress;
        private Tvr30StateDeviceEnums.OnOffState? _emailAttachment;
        private Tvr30StateDeviceEnums.OnOffState? _emailNotice;
        private Tvr30StateDeviceEnums.OnOffState? _enableDDNS;
        private Tvr30StateDeviceEnums.EventAction?[] _eventAction;
        private float?[] _eventMaxPPS;
        private Tvr30StateDeviceEnums.Quality?[] _eventQuality;
        private string _freeSize;
        private string _hardware;
        private string _hostName;
        private int? _howManyDaysToRecord;
        private int?[] _hue;
        private Tvr30StateDeviceEnums.OnOffState? _internalBuzzer;
        private bool _isBulk;
        private bool _isPAL;
        private Tvr30StateDeviceEnums.OnOffState? _keyBeep;
        private Tvr30StateDeviceEnums.Language? _language;
        private string _macAddress1;
        private string _macAddress2;
        private int _maxChannels;
        private int? _maxRecordPPS;
        private string _modelName;
        private Tvr30StateDeviceEnums.MotionDetect?[] _motionDetect;
        private string _networkAddress;
        private Tvr30StateDeviceEnums.OnOffState? _nightRecord;
        private int? _nightTimeEnd;
        private int? _nightTimeStart;
        private float?[] _normalPPS;
        private Tvr30StateDeviceEnums.Quality?[] _normalQuality;
        private Tvr30StateDeviceEnums.Parity? _parity;
        private int? _postAlarmRecording;
        private int? _preAlarmRecording;
        private Tvr30StateDeviceEnums.PresetConfig? _presetConfig;
        private Tvr30StateDeviceEnums.RecordFormat? _recordFormat;
        private bool _requiresReboot;
        private Tvr30StateDeviceEnums.RecordResolution? _recordResolution;
        private int?[] _saturation;
        private int?[] _sensitivity;
        private string _smtpAccount;
        private string _smtpPassword;
        private int? _smtpPort;
        private string _smtpServer;
        private string _software;
        private int? _stop;
        private Tvr30StateDeviceEnums.OnOffState? _submitUpdate;
        private Tvr30StateDeviceEnums.OnOffState?[] _termination;
        private Tvr30StateDeviceEnums.TextBaudRate? _textBaudRate;
        private int? _textBits;
        private Tvr30StateDeviceEnums.Parity? _textParity;
        private Tvr30StateDeviceEnums.PosOverlayMode? _posTextMode;
        private int? _textStop;
        private Tvr30StateDeviceEnums.TimeDisplayMode? _timeDisplayMode;
        private string _totalSize;
        private int? _unitId;
        private string _unitName;
        private Tvr30StateDeviceEnums.OnOffState? _uPnP;
        private Tvr30StateDeviceEnums.OnOffState?[] _videoLossDetect;
        private int? _weekendEnd;
        private Tvr30StateDeviceEnums.OnOffState? _weekendRecord;
        private Tvr30StateDeviceEnums.OnOffState? _weekendSchedule;
        private int? _weekendStart;
        private string _ntpServer;
        private Tvr30StateDeviceEnums.OnOffState? _autoTimeSync;
        private Tvr30StateDeviceEnums.TimeZone? _timeZone;
        private Tvr30StateDeviceEnums.OnOffState? _daylightSavings;
        private int? _dstStart;
        private int? _dstEnd;
        private Tvr30StateDeviceEnums.DstBias? _dstBias;
        private int?[] _eventTriggerPresets;
        private bool? _useSSLConnection;
        private string _savedPtzProtocol = string.Empty;
        private string _savedDomeId = string.Empty;
        private string _initalStateXml = string.Empty;
        /// <summary>
        /// -1 until a connection index is assigned.
        /// </summary>
        private int _connectionIndex = -1;
        private List<string> _alarmOutRange = new List<string>();
        private List<string> _possibleAvgNormalPPS = new List<string>();
        private List<string> _possiblePPS = new List<string>();
        #endregion
    }
}
