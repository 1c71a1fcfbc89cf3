/*
 * Holds the configuration state of one camera channel on a Hikvision recorder, along with nested
 * types for stream compression, event rules and recording or alarm schedules, and fills ability
 * lists from SDK capability structures. A camera is built with its DeviceType, then Initialize
 * sizes Compressions, and the Load methods fill the ability fields from device replies. The Copy
 * methods move settings field by field into objects the target already owns, so the target's lists
 * decide how many entries are copied and the source must hold at least as many. Equals compares
 * two instances by their XML from ConfigUtilities.GetXML, and ShouldRebootDevice does the same for
 * schedules only, then checks per-stream resolution, audio and the recording flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Media;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Most settings are nullable, so an unset value stays distinct from false or zero, and the XML
    /// comparisons in Equals and ShouldRebootDevice see that difference too.
    /// </summary>
    public class HikvisionStateCamera
    {
        /// <summary>
        /// Position of each stream in Compressions.
        /// </summary>
        public enum StreamIndex
        {
            /// <summary>
            /// Initialize creates four Compressions entries, or five when isOSDSetting is true, so
            /// which of these positions exist in a given instance depends on the device type.
            /// </summary>
            MainStream = 0,
            SubStream = 1,
            MainStreamEvent = 2,
            MainStreamSchedule = 3,
            MainStreamAlarm = 4,
            MainStreamManual = 5
        }

        /// <summary>
        /// Encoding settings for one stream; every field is nullable so a stream read only in part
        /// keeps its unknown values as null.
        /// </summary>
        public class HikvisionStateCameraCompression
        {
            public bool? IsEventRecordingOn;
            public bool? IsAudioOn;
            public int? Resolution;
            public uint? FrameRate;
            public int? ImageQuality;
            public int? BitrateType;
            public uint? MaxBitrate;

            /// <summary>
            /// Every field is a value or nullable value type, so after the copy the target shares
            /// no state with the source; a null source throws on the first read.
            /// </summary>
            public void Copy(HikvisionStateCameraCompression source)
            {
                this.IsEventRecordingOn = source.IsEventRecordingOn;
                this.IsAudioOn = source.IsAudioOn;
                this.Resolution = source.Resolution;
                this.FrameRate = source.FrameRate;
                this.ImageQuality = source.ImageQuality;
                this.BitrateType = source.BitrateType;
                this.MaxBitrate = source.MaxBitrate;
            }
        }

        /// <summary>
        /// Actions raised by one kind of event; the camera owns one instance each for motion, video
        /// loss and camera tampering, and CopyCameraProperties copies into these instances rather
        /// than replacing them.
        /// </summary>
        public class EventRule
        {
            public bool? IsFullScreenOn;
            public bool? IsBuzzerOn;
            public bool? IsEmailOn;
            public bool? IsNotifyMeOn;
            public bool? IsTriggerAlarm;
            public bool? IsTriggerAlarm1On;
            public bool? IsTriggerAlarm2On;
            public bool? IsTriggerAlarm3On;
            public bool? IsTriggerAlarm4On;
            public bool? IsUploadFTPOn;
            public bool? IsPlayAudioOn;

            public byte TriggerAlarmAudioFile;
            /// <summary>
            /// Sixty-four flags, all false at construction.
            /// </summary>
            public bool[] IsTriggerIPAlmOut = new bool[64];

            /// <summary>
            /// Copies the nullable flags and the audio file number; the IsTriggerIPAlmOut array is
            /// not touched, so the target keeps its own array contents.
            /// </summary>
            public void Copy(EventRule source)
            {
                this.IsFullScreenOn = source.IsFullScreenOn;
                this.IsBuzzerOn = source.IsBuzzerOn;
                this.IsNotifyMeOn = source.IsNotifyMeOn;
                this.IsEmailOn = source.IsEmailOn;
                this.IsTriggerAlarm = source.IsTriggerAlarm;
                this.IsTriggerAlarm1On = source.IsTriggerAlarm1On;
                this.IsTriggerAlarm2On = source.IsTriggerAlarm2On;
                this.IsTriggerAlarm3On = source.IsTriggerAlarm3On;
                this.IsTriggerAlarm4On = source.IsTriggerAlarm4On;
                this.IsUploadFTPOn = source.IsUploadFTPOn;
                this.IsPlayAudioOn = source.IsPlayAudioOn;
                this.TriggerAlarmAudioFile = source.TriggerAlarmAudioFile;
            }
        }

        /// <summary>
        /// One schedule: its time periods plus an all-day flag; RecordingType and Param apply to
        /// different schedule kinds, as the field comments below say.
        /// </summary>
        public class HikvisionStateCameraSchedule
        {
            /// <summary>
            /// Owned by this instance; Copy clears and refills this list instead of replacing the
            /// reference, so other holders of the list see the new periods.
            /// </summary>
            public List<HikvisionStateCameraSchedulePeriod> SchedulePeriods = new List<HikvisionStateCameraSchedulePeriod>();
            public bool? IsRecordAllDayOn;

            // for recording schedule
            public int? RecordingType;

            // for video loss and Camera tampering schedule
            public int? Param;

            public void Copy(HikvisionStateCameraSchedule source)
            {
                // Copying onto itself would clear SchedulePeriods before the loop reads it and
                // lose every period, so that case returns at once.
                if (source == this)
                    return;

                IsRecordAllDayOn = source.IsRecordAllDayOn;
                RecordingType = source.RecordingType;
                Param = source.Param;

                // Periods are rebuilt as fresh copies so later edits to the source's periods do
                // not reach this schedule.
                SchedulePeriods.Clear();

                for (var i = 0; i < source.SchedulePeriods.Count; i++)
                {
                    var sourcePeriod = source.SchedulePeriods[i];

                    // Null entries are skipped, so the target can end up shorter than the source:
                    // a source of [p1, null, p2] yields two copied periods.
                    if (sourcePeriod == null) continue;

                    var period = new HikvisionStateCameraSchedulePeriod();
                    period.Copy(sourcePeriod);

                    SchedulePeriods.Add(period);
                }
            }
        }

        /// <summary>
        /// One time window in a schedule, with per-window RecordingType and Param.
        /// </summary>
        public class HikvisionStateCameraSchedulePeriod
        {
            public int? StartHour;
            public int? StartMin;
            public int? StopHour;
            public int? StopMin;
            public int? RecordingType;

            // for video loss and camera tampering schedule
            public int? Param;

            /// <summary>
            /// Enabled only when all four time parts are set and at least one is positive: 00:00 to
            /// 00:00 counts as disabled, while 00:00 to 23:59 is enabled because StopHour is 23.
            /// </summary>
            public bool IsEnabled
            {
                get
                {
                    return StartHour != null &&
                           StartMin != null &&
                           StopHour != null &&
                           StopMin != null &&
                           (StartHour > 0 ||
                            StartMin > 0 ||
                            StopHour > 0 ||
                            StopMin > 0);
                }
            }
            /// <summary>
            /// Plain field copy; the source must not be null.
            /// </summary>
            public void Copy(HikvisionStateCameraSchedulePeriod sourcePeriod)
            {
                StartHour = sourcePeriod.StartHour;
                StartMin = sourcePeriod.StartMin;
                StopHour = sourcePeriod.StopHour;
                StopMin = sourcePeriod.StopMin;
                RecordingType = sourcePeriod.RecordingType;
                Param = sourcePeriod.Param;
            }
        }

        /// <summary>
        /// Both flags start true; CopyCamera copies them as a pair.
        /// </summary>
        public bool Enabled = true;
        public bool EnabledNewValue = true;
        public bool? IsVisible;
        public bool? IsPtzEnabled;
        public bool? IsAudioOuputEnabled1;
        public bool? IsAudioOuputEnabled2;
        public int CameraIndex;
        public string CameraMake;
        public string CameraModel;
        public string CameraFirmwareVersion;
        public int ManufacturerType;
        public bool IsIPCamera;
        public string Title;
        public int? IpcMode;
        #region properties that uniformata sets
        // for osd

        public bool? IsDisplayTitle;
        public bool? IsShowDateTime;
        public int? DateTimeFormat;
        public int? DateTimeDisplaySetting;
        public bool? IsDisplayWeek;
        public bool? IsDisplayTitleAnalog;
        public bool? IsShowDateTimeAnalog;
        public bool? IsDisplayWeekAnalog;
        // for osd
        public int? TimeFormat;
        /// <summary>
        /// NamePositionX and NamePositionY, with VideoInputMode, TimeFormat and IsDisplayWeek, are
        /// copied by CopyCameraProperties only when isOSDSetting is true for the target.
        /// </summary>
        public int? NamePositionX;
        public int? NamePositionY;
        // for motion detection
        public bool? IsMotionDetectionEnabled;
        public int? MotionDetectionSensitivity;
        public int? MotionDetectionTargetSize;
        // for video loss
        public bool? IsVideoLossEnabled;
        public int? CameraTampering;
        public int? PrivacyMask;

        public bool? IsCovert;
        public bool? IsCameraNotInUse;
        // for camera lightning
        public int? Brightness;
        public int? Contrast;
        public int? Saturation;
        public int? Hue;
        // for advanced camera settings
        public int? VideoInputMode;
        public bool? VideoIrModeEnabled;
        public bool? VideoAutoDefogEnabled;
        public bool? VideoDayNightEnabled;
        public int? VideoMirrorMode;
        public int? VideoRotateImage;
        #endregion properties that uniformata sets
        // for ptz settings
        public int? PtzDecoderType;
        public int? PtzDecoderAddress;
        public int? PtzBaudRate;
        public int? PtzParity;
        public int? PtzFlowControl;
        public int? PtzDataBits;
        public int? PtzStopBits;
        // for motion area from device
        public byte[] MotionScope;
        // for camera tampering area from device
        public Rectangle? CamerTamperingArea;
        // for recording properties
        public bool? IsRecordingOn;
        public bool? IsRecordingSecondaryStream;
        /// <summary>
        /// Empty until Initialize runs; ShouldRebootDevice and CopyCameraRecordingProperties loop
        /// over this list's count and index the other camera's list with the same index.
        /// </summary>
        public List<HikvisionStateCameraCompression> Compressions = new List<HikvisionStateCameraCompression>();
        public int? PreEvent;
        public int? PostEvent;
        public int? ExpiredTime;
        public bool? IsRedundantOn;
        public bool? IsRecordAudio;
        /// <summary>
        /// Nothing here adds to the schedule lists; the Copy methods only overwrite entries the
        /// target already has, one for one by index.
        /// </summary>
        public List<HikvisionStateCameraSchedule> RecordingSchedules = new List<HikvisionStateCameraSchedule>();
        // Event Properties
        public EventRule MotionEventRule = new EventRule();
        public EventRule VideoLossEventRule = new EventRule();
        public EventRule CameraTamperingEventRule = new EventRule();
        /// <summary>
        /// Sixty-four flags, all false at construction.
        /// </summary>
        public bool[] MotionTriggerCamera = new bool[64];
        public List<HikvisionStateCameraSchedule> MotionSchedules = new List<HikvisionStateCameraSchedule>();
        public List<HikvisionStateCameraSchedule> VideoLossSchedules = new List<HikvisionStateCameraSchedule>();
        public List<HikvisionStateCameraSchedule> CameraTamperingSchedules = new List<HikvisionStateCameraSchedule>();

        /// <summary>
        /// Four privacy-zone slots and, below, sixteen motion-rectangle slots, all null until
        /// assigned.
        /// </summary>
        public PictureConfigShelter[] PrivacyZones = new PictureConfigShelter[4];
        public PictureConfigShelter[] MotionRects = new PictureConfigShelter[16];

        public bool IsEncoderCamera;
        public int VideoFormat;
        public int? CaptureSize;
        public int? CaptureQuality;
        // number of poe ports for each encoder
        public int PoePortNum;
        public bool IsPanoramicCamera;
        public List<CameraTextOverlay> TextOverlayList = new List<CameraTextOverlay>();

        //Device Type
        public DeviceType _devType;
        /// <summary>
        /// A public parameterless constructor is what XmlSerializer needs to build instances; the
        /// device type stays at its default, which changes what Initialize and CopyCameraProperties
        /// do.
        /// </summary>
        public HikvisionStateCamera()
        { }

        /// <summary>
        /// Set the device type here before calling Initialize, since Initialize reads it to decide
        /// how many Compressions entries to create.
        /// </summary>
        public HikvisionStateCamera(DeviceType devType)
        {
            _devType = devType;
        }

        /// <summary>
        /// Appends entries on every call, so calling it twice doubles the list; call it once, after
        /// the device type is set.
        /// </summary>
        public void Initialize()
        {
            this.Compressions.Add(new HikvisionStateCameraCompression());
            this.Compressions.Add(new HikvisionStateCameraCompression());
            this.Compressions.Add(new HikvisionStateCameraCompression());
            this.Compressions.Add(new HikvisionStateCameraCompression());

            if (isOSDSetting)
                this.Compressions.Add(new HikvisionStateCameraCompression());
        }

        /// <summary>
        /// Keeps the default object hash, unlike Equals, which compares serialized content.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public string IPAddress { get; set; }

        /// <summary>
        /// True for the Tvr11, Tvr12, Tvr41, Tvr42, Tvn50 and EncoderHikvision device types, false
        /// for all others; it controls the fifth Compressions entry and the OSD-only fields in
        /// CopyCameraProperties.
        /// </summary>
        public bool isOSDSetting
        {
            get
            {
                switch (_devType)
                {
                    case DeviceType.Tvr11:
                    case DeviceType.Tvr12:
                    case DeviceType.Tvr41:
                    case DeviceType.Tvr42:
                    case DeviceType.Tvn50:
                    case DeviceType.EncoderHikvision:
                        return true;
                    default:
                        break;
                }
                return false;
            }
        }

        /// <summary>
        /// True only for Tvn50.
        /// </summary>
        public bool isUsedPicCFG31
        {
            get
            {
                switch (_devType)
                {
                    case DeviceType.Tvn50:
                        return true;
                    default:
                        break;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns true at the first difference found, checking in order the recording, motion,
        /// video-loss and camera-tampering schedule lists as serialized XML, then each stream's
        /// resolution and audio flag and the recording flag. The argument's Compressions must hold
        /// at least as many entries as this instance's.
        /// </summary>
        public bool ShouldRebootDevice(HikvisionStateCamera stateCamera)
        {
            var recordingScheduleXML = ConfigUtilities.GetXML(typeof(List<HikvisionStateCameraSchedule>), stateCamera.RecordingSchedules);
            var newXML = ConfigUtilities.GetXML(typeof(List<HikvisionStateCameraSchedule>), this.RecordingSchedules);

            // String comparison of whole serializations, so any change in a period, its order, or
            // the schedule count counts as a difference.
            if (!recordingScheduleXML.Equals(newXML))
                return true;

            var motionScheduleXML = ConfigUtilities.GetXML(typeof(List<HikvisionStateCameraSchedule>), stateCamera.MotionSchedules);
            newXML = ConfigUtilities.GetXML(typeof(List<HikvisionStateCameraSchedule>), this.MotionSchedules);

            if (!motionScheduleXML.Equals(newXML))
                return true;

            var videoLossScheduleXML = ConfigUtilities.GetXML(typeof(List<HikvisionStateCameraSchedule>), stateCamera.VideoLossSchedules);
            newXML = ConfigUtilities.GetXML(typeof(List<HikvisionStateCameraSchedule>), this.VideoLossSchedules);

            if (!videoLossScheduleXML.Equals(newXML))
                return true;

            var cameraTamperingScheduleXML = ConfigUtilities.GetXML(typeof(List<HikvisionStateCameraSchedule>), stateCamera.CameraTamperingSchedules);
            newXML = ConfigUtilities.GetXML(typeof(List<HikvisionStateCameraSchedule>), this.CameraTamperingSchedules);

            if (!cameraTamperingScheduleXML.Equals(newXML))
                return true;

            // Bounded by this instance's count; a longer list on the argument has its extra
            // entries ignored.
            for (var i = 0; i < this.Compressions.Count; i++)
            {
                if (stateCamera.Compressions[i].Resolution != this.Compressions[i].Resolution)
                    return true;

                if (stateCamera.Compressions[i].IsAudioOn != this.Compressions[i].IsAudioOn)
                    return true;

                // This check sits inside the loop, so with an empty Compressions list the
                // recording flag is never compared and the method returns false once the schedules
                // match.
                if (stateCamera.IsRecordingOn != this.IsRecordingOn)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The cast throws InvalidCastException for any other type; otherwise two cameras are equal
        /// when every serialized field and property matches, ability lists included.
        /// </summary>
        public override bool Equals(Object obj)
        {
            HikvisionStateCamera cam = (HikvisionStateCamera)obj;

            var objXML = ConfigUtilities.GetXML(typeof(HikvisionStateCamera), cam);
            var xml = ConfigUtilities.GetXML(typeof(HikvisionStateCamera), this);

            return objXML.Equals(xml);
        }

        /// <summary>
        /// Copies the enabled flags, title and IPC mode, then the camera properties and the full
        /// recording properties, in that order.
        /// </summary>
        public void CopyCamera(HikvisionStateCamera source)
        {
            Enabled = source.Enabled;
            EnabledNewValue = source.EnabledNewValue;

            Title = source.Title;
            IpcMode = source.IpcMode;

            this.CopyCameraProperties(source);
            this.CopyCameraRecordingProperties(source);
        }

        /// <summary>
        /// Copies image, OSD, detection and event settings; schedule and event-rule objects are
        /// filled in place, so the target keeps its own instances.
        /// </summary>
        public void CopyCameraProperties(HikvisionStateCamera source)
        {
            this.Brightness = source.Brightness;
            this.Contrast = source.Contrast;
            this.Saturation = source.Saturation;
            this.Hue = source.Hue;

            // The device type checked is the target's, not the source's, so copying from an OSD
            // camera to a non-OSD one leaves these fields unchanged.
            if (isOSDSetting)
            {
                this.VideoInputMode = source.VideoInputMode;
                this.TimeFormat = source.TimeFormat;
                this.IsDisplayWeek = source.IsDisplayWeek;
                this.NamePositionX = source.NamePositionX;
                this.NamePositionY = source.NamePositionY;
            }

            this.IsDisplayTitle = source.IsDisplayTitle;
            this.IsVisible = source.IsVisible;
            this.IsShowDateTime = source.IsShowDateTime;
            this.DateTimeFormat = source.DateTimeFormat;
            this.DateTimeDisplaySetting = source.DateTimeDisplaySetting;
            this.IsDisplayWeek = source.IsDisplayWeek;
            this.IsDisplayTitleAnalog = source.IsDisplayTitleAnalog;
            this.IsShowDateTimeAnalog = source.IsShowDateTimeAnalog;
            this.IsDisplayWeekAnalog = source.IsDisplayWeekAnalog;
            this.IsVisible = source.IsVisible;
            this.IsShowDateTime = source.IsShowDateTime;
            this.DateTimeFormat = source.DateTimeFormat;
            this.IsMotionDetectionEnabled = source.IsMotionDetectionEnabled;
            this.IsVideoLossEnabled = source.IsVideoLossEnabled;
            this.CameraTampering = source.CameraTampering;
            this.PrivacyMask = source.PrivacyMask;
            this.IsAudioOuputEnabled1 = source.IsAudioOuputEnabled1;
            this.IsAudioOuputEnabled2 = source.IsAudioOuputEnabled2;
            this.DateTimeDisplaySetting = source.DateTimeDisplaySetting;
            this.PtzDecoderType = source.PtzDecoderType;
            this.IsCovert = source.IsCovert;

            // Copy fills the target's own rule objects, so references held elsewhere to them see
            // the new values.
            this.MotionEventRule.Copy(source.MotionEventRule);
            this.VideoLossEventRule.Copy(source.VideoLossEventRule);
            this.CameraTamperingEventRule.Copy(source.CameraTamperingEventRule);

            // Bounded by the target's schedule count; the source needs at least as many entries in
            // each of the three lists or indexing throws.
            for (var i = 0; i < this.MotionSchedules.Count; i++)
            {
                this.MotionSchedules[i].Copy(source.MotionSchedules[i]);
            }

            for (var i = 0; i < this.VideoLossSchedules.Count; i++)
            {
                this.VideoLossSchedules[i].Copy(source.VideoLossSchedules[i]);
            }

            for (var i = 0; i < this.CameraTamperingSchedules.Count; i++)
            {
                this.CameraTamperingSchedules[i].Copy(source.CameraTamperingSchedules[i]);
            }
        }

        /// <summary>
        /// Copies recording flags, schedules, event timing, every stream's compression settings and
        /// capture settings; both cameras need matching list lengths for the index-based loops.
        /// </summary>
        public void CopyCameraRecordingProperties(HikvisionStateCamera source)
        {
            this.IsRecordingOn = source.IsRecordingOn;
            this.IsRecordAudio = source.IsRecordAudio;

            for (var i = 0; i < this.RecordingSchedules.Count; i++)
            {
                this.RecordingSchedules[i].Copy(source.RecordingSchedules[i]);
            }

            this.PreEvent = source.PreEvent;
            this.PostEvent = source.PostEvent;
            this.ExpiredTime = source.ExpiredTime;
            this.IsRedundantOn = source.IsRedundantOn;

            // Each compression is copied in place by index, so the source's Compressions must be
            // at least as long as the target's.
            for (var i = 0; i < this.Compressions.Count; i++)
            {
                this.Compressions[i].Copy(source.Compressions[i]);
            }

            this.CaptureQuality = source.CaptureQuality;
            this.CaptureSize = source.CaptureSize;
        }

        /// <summary>
        /// Same as CopyCameraRecordingProperties but leaves IsRecordAudio, Compressions,
        /// CaptureQuality and CaptureSize untouched.
        /// </summary>
        public void CopyIPCameraRecordingProperties(HikvisionStateCamera source)
        {
            this.IsRecordingOn = source.IsRecordingOn;

            for (var i = 0; i < this.RecordingSchedules.Count; i++)
            {
                this.RecordingSchedules[i].Copy(source.RecordingSchedules[i]);
            }

            this.PreEvent = source.PreEvent;
            this.PostEvent = source.PostEvent;
            this.ExpiredTime = source.ExpiredTime;
            this.IsRedundantOn = source.IsRedundantOn;
        }

        /// <summary>
        /// With IsNullable set, XmlSerializer writes a null value as a nil element instead of
        /// leaving the element out.
        /// </summary>
        [System.Xml.Serialization.XmlElement("StreamTypeAbilities", IsNullable = true)]
        public SerializableListKeyValuePairIntString StreamTypeAbilities = new SerializableListKeyValuePairIntString();
        [System.Xml.Serialization.XmlElement("ResolutionAbilities", IsNullable = true)]
        public SerializableListKeyValuePairIntString[] ResolutionAbilities = new SerializableListKeyValuePairIntString[4];
        [System.Xml.Serialization.XmlElement("BitrateAbilities", IsNullable = true)]
        public SerializableListKeyValuePairIntString BitrateAbilities = new SerializableListKeyValuePairIntString();
        [System.Xml.Serialization.XmlElement("SubBitrateAbilities", IsNullable = true)]
        public SerializableListKeyValuePairIntString SubBitrateAbilities = new SerializableListKeyValuePairIntString();
        [System.Xml.Serialization.XmlElement("BitrateTypeAbilities", IsNullable = true)]
        public SerializableListKeyValuePairIntString BitrateTypeAbilities = new SerializableListKeyValuePairIntString();
        [System.Xml.Serialization.XmlElement("FrameratesAbilities", IsNullable = true)]
        public SerializableDictionaryIntDictionaryIntString FrameratesAbilities = new SerializableDictionaryIntDictionaryIntString();//Key : Resolution
        [System.Xml.Serialization.XmlElement("SubFrameratesAbilities", IsNullable = true)]
        public SerializableDictionaryIntDictionaryIntString SubFrameratesAbilities = new SerializableDictionaryIntDictionaryIntString();//Key : Resolution
        [System.Xml.Serialization.XmlElement("EncodeStreamTypeAbilities", IsNullable = true)]
        public SerializableListKeyValuePairIntString[] EncodeStreamTypeAbilities = new SerializableListKeyValuePairIntString[2];
        [System.Xml.Serialization.XmlElement("PicCaptureAbilities", IsNullable = true)]
        public SerializableListKeyValuePairIntString PicCaptureAbilities = new SerializableListKeyValuePairIntString();


        /// <summary>
        /// Reads only abilities of type 1 and adds each node as a (value, description) pair; a pair
        /// already in PicCaptureAbilities is not added twice, so repeated loads do not duplicate
        /// entries.
        /// </summary>
        internal void LoadPicCaptureAbilities(NET_DVR_COMPRESSIONCFG_ABILITY picCapAbilities)
        {
            for (int i = 0; i < picCapAbilities.AbilityNumber; ++i)
            {
                switch (picCapAbilities.Abilities[i].AbilityType)
                {
                    case 1:
                        for (int j = 0; j < picCapAbilities.Abilities[i].NodeNumber; ++j)
                        {
                            string strDescription = picCapAbilities.Abilities[i].DescriptionNode[j].Description;
                            int nValue = picCapAbilities.Abilities[i].DescriptionNode[j].Value;
                            KeyValuePair<int, string> pair = new KeyValuePair<int, string>(nValue, strDescription);
                            if (!PicCaptureAbilities.Contains(pair))
                                PicCaptureAbilities.Add(pair);
                        }
                        break;
                }
            }

        }

        /// <summary>
        /// Sorts each capability node into an ability list by its type, then fills empty lists from
        /// others. ResolutionAbilities and EncodeStreamTypeAbilities are recreated on every call,
        /// while the other lists keep what earlier calls added.
        /// </summary>
        internal void LoadAbilities(NET_DVR_COMPRESSIONCFG_ABILITY_V30 compressionAbilities)
        {
            // Placeholder so type-4 nodes always have a map to write into; each type-4 ability
            // replaces it before its nodes are read.
            Dictionary<int, string> frameRates = new Dictionary<int, string>();
            int resolution;
            int relateResolution;
            for (int i = 0; i < ResolutionAbilities.Length; i++)
            {
                ResolutionAbilities[i] = new SerializableListKeyValuePairIntString();
            }

            for (int i = 0; i < EncodeStreamTypeAbilities.Length; i++)
            {
                EncodeStreamTypeAbilities[i] = new SerializableListKeyValuePairIntString();
            }

            for (int i = 0; i < compressionAbilities.AbilityNumber; ++i)
            {
                // A type-4 ability opens a new frame-rate map before the node loop below, so that
                // ability's nodes fill the map just created.
                if (compressionAbilities.Abilities[i].AbilityType == 4)
                {
                    relateResolution = compressionAbilities.Abilities[i].RelateResolution;

                    if (relateResolution > 0)
                    {
                        frameRates = new Dictionary<int, string>();
                        resolution = compressionAbilities.Abilities[i].Resolution;

                        // A related value of 3 files the map under the sub-stream frame rates; any
                        // other positive value files it under the main ones, keyed by the
                        // ability's resolution.
                        if (relateResolution == 0x3)
                        {
                            // When the resolution is already present, the new map is not stored,
                            // so only the first ability for a given resolution supplies the kept
                            // frame-rate list.
                            if (!SubFrameratesAbilities.ContainsKey(resolution))
                                SubFrameratesAbilities.Add(resolution, frameRates);
                        }
                        else
                        {
                            if (!FrameratesAbilities.ContainsKey(resolution))
                                FrameratesAbilities.Add(resolution, frameRates);
                        }
                    }
                    else
                    {
                        // A related value of zero or below files the map under key 0 in the main
                        // frame rates.
                        frameRates = new Dictionary<int, string>();
                        if (!FrameratesAbilities.ContainsKey(0))
                            FrameratesAbilities.Add(0, frameRates);
                    }
                }

                // Each node becomes a (value, description) pair and is added to the list for the
                // ability's type unless an equal pair is already there; types not listed in the
                // switch are dropped.
                for (int j = 0; j < compressionAbilities.Abilities[i].NodeNumber; ++j)
                {
                    string strDescription = compressionAbilities.Abilities[i].DescriptionNode[j].Description;
                    int nValue = compressionAbilities.Abilities[i].DescriptionNode[j].Value;
                    KeyValuePair<int, string> pair = new KeyValuePair<int, string>(nValue, strDescription);

                    switch (compressionAbilities.Abilities[i].AbilityType)
                    {
                        case 0: // Stream Type
                            // A stream-type description matching this text in any case is stored
                            // as "Sub Stream" instead.
                            if (strDescription.ToLower() == "sub sremeam")
                            {
                                strDescription = "Sub Stream";
                                pair = new KeyValuePair<int, string>(nValue, strDescription);
                            }

                            if (!StreamTypeAbilities.Contains(pair))
                                StreamTypeAbilities.Add(pair);

                            break;
                        case 1:// Resolution
                            if (!ResolutionAbilities[0].Contains(pair))
                                ResolutionAbilities[0].Add(pair);
                            break;
                        case 2:// Resolution
                            if (!ResolutionAbilities[1].Contains(pair))
                                ResolutionAbilities[1].Add(pair);
                            break;
                        case 3:// Resolution
                            if (!ResolutionAbilities[2].Contains(pair))
                                ResolutionAbilities[2].Add(pair);
                            break;
                        case 9:// Resolution
                            if (!ResolutionAbilities[3].Contains(pair))
                                ResolutionAbilities[3].Add(pair);
                            break;
                        case 6:
                            if (!BitrateAbilities.Contains(pair))
                                BitrateAbilities.Add(pair);
                            break;
                        case 5:
                            if (!BitrateTypeAbilities.Contains(pair))
                                BitrateTypeAbilities.Add(pair);
                            break;
                        case 4:
                            // Empty descriptions are skipped, and a repeated frame-rate value
                            // keeps its first description.
                            if (!string.IsNullOrEmpty(strDescription) && !frameRates.ContainsKey(pair.Key))
                                frameRates.Add(pair.Key, pair.Value);

                            break;
                        case 10:
                            if (!EncodeStreamTypeAbilities[0].Contains(pair))
                                EncodeStreamTypeAbilities[0].Add(pair);
                            break;
                        case 11:
                            if (!EncodeStreamTypeAbilities[1].Contains(pair))
                                EncodeStreamTypeAbilities[1].Add(pair);
                            break;
                    }
                }
            }

            // Assigns the same dictionary object, so afterwards the main and sub frame-rate fields
            // share one instance and additions through either appear in both.
            if (SubFrameratesAbilities.Count == 0)
            {
                SubFrameratesAbilities = FrameratesAbilities;
            }

            // Slots 2 and 3 fall back to slot 0 by reference, so the slots then share one list
            // object.
            if (ResolutionAbilities[2].Count == 0)
            {
                ResolutionAbilities[2] = ResolutionAbilities[0];
            }

            if (ResolutionAbilities[3].Count == 0)
            {
                ResolutionAbilities[3] = ResolutionAbilities[0];
            }
        }

        [System.Xml.Serialization.XmlElement("IPCameraAbilities", IsNullable = true)]
        public HikvisionStateIPCameraAbility IPCameraAbilities = new HikvisionStateIPCameraAbility();

        /// <summary>
        /// Reads only the first element of each array in the ability data. Flags are set but never
        /// cleared here, except the channel-name and week flags, which are assigned either way.
        /// </summary>
        internal void LoadIPCameraAbilities(VideoPicAbility videopicAbilities)
        {
            if (videopicAbilities.OSD != null)
            {
                IPCameraAbilities.IsOSDSupported = true;

                if (videopicAbilities.OSD[0].ChannelName != null)
                {
                    // Only the exact lowercase string "true" enables the option; "True" or a
                    // missing value gives false.
                    IPCameraAbilities.IsChannelNameEnable = videopicAbilities.OSD[0].ChannelName[0].enabled == "true" ? true : false;
                }

                if (videopicAbilities.OSD[0].Week != null)
                {
                    IPCameraAbilities.IsWeekEnable = videopicAbilities.OSD[0].Week[0].enabled == "true" ? true : false;
                }

                // Channel-name positions go to postype 0 and general OSD positions to postype 1,
                // which decides the dictionary SetPosOptions fills.
                if (videopicAbilities.OSD[0].ChannelName != null && videopicAbilities.OSD[0].ChannelName[0].Position != null)
                {
                    IPCameraAbilities.SetPosOptions(videopicAbilities.OSD[0].ChannelName[0].Position[0].opt, 0);
                }

                if (videopicAbilities.OSD[0].Position != null)
                {
                    IPCameraAbilities.SetPosOptions(videopicAbilities.OSD[0].Position[0].opt, 1);
                }

                if (videopicAbilities.OSD[0].OSDHourType != null)
                {
                    IPCameraAbilities.IsTimeFormatSupported = true;
                }
            }

            if (videopicAbilities.MotionDetection != null)
            {
                // Coordinate regions allow motion detection only when the area count parses above
                // zero; any other region type allows it without a count.
                if (videopicAbilities.MotionDetection[0].regionType[0].opt == "coordinate" )
                {
                    // Convert.ToInt32 on a string throws FormatException on non-numeric text; a
                    // null string gives 0, which leaves motion detection disallowed.
                    IPCameraAbilities.CoordinateMotionAreaNum = Convert.ToInt32(videopicAbilities.MotionDetection[0].Coordinate[0].MotionAreaNum);
                    if (IPCameraAbilities.CoordinateMotionAreaNum  > 0)
                    {
                        IPCameraAbilities.IsMDAllowed = true;
                    }
                }
                else
                {
                    IPCameraAbilities.IsMDAllowed = true;
                }
               
            }

            if (videopicAbilities.HideDetection != null)
            {
                // The hide and privacy-mask area counts parse the same way and stay 0 when their
                // sections are absent.
                IPCameraAbilities.HideAreaNum = Convert.ToInt32(videopicAbilities.HideDetection[0].HideAreaNum);
            }

            if (videopicAbilities.PrivacyMask != null)
            {
                IPCameraAbilities.PrivacyMaskAreaNum = Convert.ToInt32(videopicAbilities.PrivacyMask[0].PrivacyMaskAreaNum);
            }
        }
    }

    /// <summary>
    /// Capability flags and position options for an IP camera, serialized with the camera's state
    /// so Equals also compares them.
    /// </summary>
    public class HikvisionStateIPCameraAbility
    {
        //osd 
        public bool IsOSDSupported = false;
        public bool IsChannelNameEnable = false;
        public bool IsWeekEnable = false;
        public bool IsTimeFormatSupported = false;
        public bool IsMDAllowed = false;
        public int CoordinateMotionAreaNum = 0;
        public int HideAreaNum = 0;
        public int PrivacyMaskAreaNum = 0;


        /// <summary>
        /// Splits a comma-separated list and stores each name under the number GetValueKey gives
        /// it. For "LeftUp,RightDown", the first pass finds the comma at 6, takes "LeftUp" and
        /// moves to 7; no comma follows, so the rest, "RightDown", is taken and index reaches the
        /// end, giving keys 0 and 3.
        /// </summary>
        public void SetPosOptions(string opts, int postype)
        {
            int index = 0;
            while (index < opts.Length)
            {
                int endIndex = opts.IndexOf(",", index);

                int length;
                string comType;
                // A comma found exactly at index means an empty segment, which falls to the else
                // branch and takes the whole remainder as one name, commas included.
                if (endIndex > index)
                {
                    length = endIndex - index;
                    comType = opts.Substring(index, length);
                    index = endIndex + 1;
                }
                else
                {
                    length = opts.Length - index;
                    comType = opts.Substring(index, length);
                    index = opts.Length;
                }

                var valuekey = GetValueKey(comType);
                // Postype 0 fills the channel-name positions; any other value fills the OSD
                // positions.
                if (postype == 0)
                {
                    ChannelNamePosAbilities.Add(valuekey, comType);
                }
                else
                {
                    OSDPosAbilities.Add(valuekey, comType);
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive match against nine names, giving 0 to 7 and 9; any other string,
        /// including an empty one, also yields 0, the same key as LeftUp.
        /// </summary>
        private int GetValueKey(string pstr)
        {
            int valk = 0;
            if (pstr == "LeftUp")
            {
                valk = 0;
            }
            else if (pstr == "RightUp")
            {
                valk = 1;
            }
            else if (pstr == "LeftDown")
            {
                valk = 2;
            }
            else if (pstr == "RightDown")
            {
                valk = 3;
            }
            else if (pstr == "MidLeft")
            {
                valk = 4;
            }
            else if (pstr == "MidUp")
            {
                valk = 5;
            }
            else if (pstr == "MidRight")
            {
                valk = 6;
            }
            else if (pstr == "MidDown")
            {
                valk = 7;
            }
            else if (pstr == "Mid")
            {
                valk = 9;
            }

            return valk;
        }

        [System.Xml.Serialization.XmlElement("ChannelNamePosAbilities", IsNullable = true)]
        public SerializableDictionaryIntString ChannelNamePosAbilities = new SerializableDictionaryIntString();//Key : vkpos
        [System.Xml.Serialization.XmlElement("OSDPosAbilities", IsNullable = true)]
        public SerializableDictionaryIntString OSDPosAbilities = new SerializableDictionaryIntString();
    }
    // Vstream Channel
    ////////////////////
    public class HikvisionStateVstreamChannel
    {
        /// <summary>
        /// Per-channel stream state; all three values are nullable so unread values stay null.
        /// </summary>
        public bool? IsEnableVstream;
        public int? VFrameRate;
        public int? VMaxBitrate;

        /// <summary>
        /// Plain field copy; the source must not be null.
        /// </summary>
        public void Copy(HikvisionStateVstreamChannel source)
        {
            this.IsEnableVstream = source.IsEnableVstream;
            this.VFrameRate = source.VFrameRate;
            this.VMaxBitrate = source.VMaxBitrate;
        }

        /// <summary>
        /// Keeps the default object hash, as HikvisionStateCamera does.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Same XML-based comparison as HikvisionStateCamera.Equals: the cast throws for any other
        /// type, and equality means identical serializations.
        /// </summary>
        public override bool Equals(Object obj)
        {
            HikvisionStateVstreamChannel cam = (HikvisionStateVstreamChannel)obj;

            var objXML = ConfigUtilities.GetXML(typeof(HikvisionStateVstreamChannel), cam);
            var xml = ConfigUtilities.GetXML(typeof(HikvisionStateVstreamChannel), this);

            return objXML.Equals(xml);
        }
    }
}
