/*
 * Keeps an editable copy of a device's settings and moves values in both directions between it and
 * a ConfigurationDeviceInterop. LoadState fills the per-channel camera states first, because the
 * alarm loader depends on them, and then fills the alarm, network, notification, system and
 * vstream state objects. SaveState writes the same groups back in the same order and finishes with
 * PoE ports. BulkPushConfig and BulkSaveStateNvr reuse those writers with _bulkPushCfg set, so
 * several writers skip or shorten their work during a bulk push. Most writers copy a value only
 * when the state field is not null, which leaves unedited fields as the device reported them.
 * isNetraHW and isMultiNetwork are derived from DeviceType and choose record layouts and day
 * counts throughout, while Equals and ShouldRebootDevice compare two instances area by area.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Web.Script.Serialization;
using System.Drawing;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Holds one state object per settings area plus one camera state per channel. The
    /// parameterless constructor leaves the camera list and DeviceDriver unset. LoadState,
    /// SaveState, the camera loaders and the comparisons therefore need either the driver-based
    /// constructor or a Cameras list and DeviceDriver assigned before they run.
    /// </summary>
    public class HikvisionStateDevice
    {
        /// <summary>
        /// ScriptIgnore and XmlIgnore keep the driver reference out of JavaScriptSerializer and
        /// XmlSerializer output. A serialized state therefore carries settings only, and
        /// deserialization leaves DeviceDriver null until code assigns it.
        /// </summary>
        [ScriptIgnore]
        [XmlIgnore]
        public HikvisionDriver DeviceDriver;
        /// <summary>
        /// DeviceType drives isNetraHW, isMultiNetwork, the eight-or-seven schedule day count and
        /// the Dvsrxu/Tvr40 timelapse choice in the recording methods. The constructor takes it
        /// from the driver's device, and LoadState overwrites it from the configuration before any
        /// loader reads it.
        /// </summary>
        public DeviceType DeviceType;
        public Boolean _shouldRebootDevice;
        protected List<HikvisionStateCamera> _cameras;  /// Member variables for storing local cached copies of input values returned from the HS2400
        /// <summary>
        /// Every area object is created at field initialization, so it is non-null on both
        /// construction paths. Only the alarm, notification, system and network objects receive
        /// Initialize calls, and only in the driver-based constructor.
        /// </summary>
        public HikvisionStateDeviceAlarm AlarmState = new HikvisionStateDeviceAlarm();
        public HikvisionStateDeviceNetwork NetworkState = new HikvisionStateDeviceNetwork();
        public HikvisionStateDeviceNotifications NotificationsState = new HikvisionStateDeviceNotifications();
        public HikvisionStateDeviceSystem SystemState = new HikvisionStateDeviceSystem();
        public HikvisionStateVstreamChannel VstreamState = new HikvisionStateVstreamChannel();
        /// <summary>
        /// The storage, advanced network, advanced system and PoE objects are filled by
        /// LoadStateNetHDD, LoadStateNetwork, LoadStateNetraAdvSystem and LoadStatePoEPower. They
        /// take part in Equals, except the PoE object, which Equals does not compare.
        /// </summary>
        public HikvisionStateNetworkStorage StateNetStorage = new HikvisionStateNetworkStorage();
        public HikvisionStateNetraAdvNetwork StateNetraAdvNet = new HikvisionStateNetraAdvNetwork();
        public HikvisionStateNetraAdvSystem StateNetraAdvSystem = new HikvisionStateNetraAdvSystem();
        public HikvisionStateNetraPoEPowerSwitch StateNetraPoePower = new HikvisionStateNetraPoEPowerSwitch();

        /// <summary>
        /// LoadStateRecording, SaveStateRecording and BulkSaveStateRecording index
        /// cameraState.Compressions with these five constants. The alarm slot at index 4 is read or
        /// written only after a check that Compressions holds more than four entries.
        /// </summary>
        private const Int32 MainStreamIndex = 0;          // The index corresponding to the main video stream in the compression states list.
        private const Int32 SubStreamIndex = 1;           // The index corresponding to the sub video stream in the compression states list.
        private const Int32 EventStreamIndex = 2;           // The index corresponding to the event recording video stream in the compression states list.
        private const Int32 ScheduleStreamIndex = 3;           // The index corresponding to the schedule recording video stream in the compression states list.
        private const Int32 AlarmStreamIndex = 4;           // The index corresponding to the alarm recording video stream in the compression states list.

        /// <summary>
        /// Set to true only while BulkSaveStateNvr or BulkPushConfig runs, and cleared at the end
        /// of each. While set, the alarm audio, alarm schedule and network disk writers return at
        /// once, and SaveGeneralNetworkState stops after DNS and multicast. SaveStateNetwork skips
        /// DDNS, and SaveStateSystem returns after the eSATA value, before the HDD and advanced
        /// system writes.
        /// </summary>
        protected Boolean _bulkPushCfg = false;


        /// <summary>
        /// Used when the object is created by a serializer. Both DeviceDriver and the camera list
        /// remain null until they are assigned.
        /// </summary>
        public HikvisionStateDevice()
        {

        }

        /// <summary>
        /// Builds one initialized camera state per channel, then initializes four of the area
        /// objects. DeviceType is assigned before those Initialize calls because AlarmState and
        /// NetworkState receive isNetraHW and isMultiNetwork, and both are computed from
        /// DeviceType.
        /// </summary>
        public HikvisionStateDevice(HikvisionDriver driver, int cameraCount)
        {
            // The driver is kept because LoadStateCamera and SaveStateCamera walk
            // DeviceDriver.Cameras by slot, and SaveState picks driver cameras by position.
            DeviceDriver = driver;
            // The capacity only pre-sizes the list, and the loop adds the entries. LoadState later
            // reads _cameras[i] for every configured camera, so cameraCount must be at least the
            // configuration's camera count.
            _cameras = new List<HikvisionStateCamera>(cameraCount);
            DeviceType = driver.Device.Type;
            for (var i = 0; i < cameraCount; i++)
            {
                var newSState = new HikvisionStateCamera(DeviceType);
                newSState.Initialize();
                _cameras.Add(newSState);
            }
            // AlarmState is told whether the device counts as isNetraHW. NetworkState also
            // receives isMultiNetwork, and in this class that flag is acted on only for isNetraHW
            // devices.
            AlarmState.Initialize(isNetraHW);
            NotificationsState.Initialize();
            SystemState.Initialize();
            NetworkState.Initialize(isNetraHW, isMultiNetwork);
        }

        /// <summary>
        /// Returns true for seven DeviceType values and false for every other type, including Tvr40
        /// and Dvsrxu from the timelapse branch. Callers use it to pick eight schedule days instead
        /// of seven, the V40 device and V30 network and email casts, buzzer and alarm audio
        /// handling, network disks and telnet.
        /// </summary>
        public Boolean isNetraHW
        {
            get
            {
                switch (DeviceType)
                {
                    case DeviceType.Tvr11:
                    case DeviceType.Tvr12:
                    case DeviceType.Tvr41:
                    case DeviceType.Tvr42:
                    case DeviceType.Tvn50:
                    case DeviceType.MV7000:
                    case DeviceType.MV7001:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Three types report several network interfaces. This class acts on the flag only inside
        /// isNetraHW branches, so of these three only Tvn50, which is also in the isNetraHW list,
        /// reaches LoadNetBonding_Multi and SaveStateNetBonding_Multi.
        /// </summary>
        public Boolean isMultiNetwork
        {
            get
            {
                switch (DeviceType)
                {
                    //MV4190-S4P100k model has multi-network interface
                    case DeviceType.Tvn50:
                    case DeviceType.MV4190:
                    case DeviceType.MV4191:
                        return true;
                    default :
                        return false;
                }
            }
        }

        /// <summary>
        /// Both inputs come from LoadStateNetraAdvSystem, so the answer reflects the last advanced
        /// system load or any direct edits made since.
        /// </summary>
        public Boolean isHotSpareRedundantDevice
        {
            get
            {
                // The work mode is consulted only when hot spare is supported. An unsupported
                // device reports false whatever its stored work mode is, and a supported one
                // reports true only for mode 1.
                if (StateNetraAdvSystem.IsHotSpareSupported)
                {
                    if (StateNetraAdvSystem.HotSpareWorkMode == 1)
                        return true;
                    else
                        return false;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// This function takes in a Hikvision configuration info and maps all the properties 
        /// onto model that can be shared amongst driver and UI.
        /// </summary>
        /// <param name="configurationInfo">Hikvision configuration info.</param>
        public virtual void LoadState(ConfigurationDeviceInterop configurationInfo)
        {
            // DeviceType is refreshed first because the camera, alarm, network and schedule
            // loaders below branch on isNetraHW and on the timelapse model test.
            DeviceType = configurationInfo.DeviceType;
            // The loop runs over the configuration's cameras and indexes _cameras by the same
            // position. The state list must therefore be at least as long as CameraConfiguration,
            // which the driver-based constructor provides when given that count.
            int nCameraCount = configurationInfo.CameraConfiguration.Count;
            // RecycleRecord is numeric, and Convert.ToBoolean maps any nonzero value to true and
            // zero to false.
            SystemState.CircularRecording = Convert.ToBoolean(configurationInfo.DeviceConfig.RecycleRecord);
            for (int i = 0; i < nCameraCount; ++i)
            {
                // State and configuration cameras are paired by list position. Only the enabled
                // branch reloads a camera's full settings.
                var hikvisionStateCamera = _cameras[i];
                var hikvisionConfigurationCamera = configurationInfo.CameraConfiguration[i];

                hikvisionStateCamera.Enabled = hikvisionConfigurationCamera.Enabled;
                // Enabled and EnabledNewValue start out equal so that HasCamerasEnableStateChanged
                // sees no change. LoadStateCamera may later replace EnabledNewValue from the video
                // adjustment block, and the two can then differ straight after load.
                hikvisionStateCamera.EnabledNewValue = hikvisionConfigurationCamera.Enabled;
                
                if (hikvisionConfigurationCamera.Enabled)
                {
                    // The driver camera is found by a slot equal to the channel number, not by
                    // position. LoadStateCamera reads visibility, PTZ and audio outputs from that
                    // camera, so every enabled channel needs a driver camera in that slot.
                    var camera = DeviceDriver.Cameras.Find(c => c.Slot == hikvisionConfigurationCamera.ChannelNumber);

                    // load general camera info
                    LoadStateCamera(hikvisionStateCamera, hikvisionConfigurationCamera, camera);

                    // load recording info
                    LoadStateRecording(hikvisionStateCamera, hikvisionConfigurationCamera);

                    // Runs after LoadStateCamera and reads three trigger flags for every non-null
                    // output alarm from index 32 up. LoadStateCamera fills IP camera slots from
                    // the same PictureConfig calls, so overlapping entries receive the same
                    // values.
                    LoadIPCameraTriggerAlarmOutput(i, hikvisionStateCamera, configurationInfo);
                }
                else if (hikvisionConfigurationCamera.IsIPCamera)
                {
                    // A disabled IP channel keeps only its channel number, name and driver
                    // visibility. Compression, schedules and event rules are left as they were,
                    // and the driver camera for that slot must exist.
                    var camera = DeviceDriver.Cameras.Find(c => c.Slot == hikvisionConfigurationCamera.ChannelNumber);
                    hikvisionStateCamera.CameraIndex = hikvisionConfigurationCamera.ChannelNumber;
                    hikvisionStateCamera.Title = hikvisionConfigurationCamera.PictureConfig.ChannelName;
                    hikvisionStateCamera.IsVisible = camera.IsVisible;
                }
                else
                {
                    // A disabled non-IP channel stores its list position as the camera index,
                    // whereas both other branches use the configured channel number.
                    hikvisionStateCamera.CameraIndex = i;
                }
            }
            // Alarms load after cameras because LoadStateAlarms reads each camera's CameraIndex to
            // pick per-channel record and PTZ entries. LoadStateSystem writes PTZ serial values
            // into the camera states filled above, and LoadStateNetwork triggers the network disk
            // load.
            LoadStateAlarms(configurationInfo);
            LoadStateNetwork(configurationInfo);
            LoadStateNotications(configurationInfo);
            LoadStateSystem(configurationInfo);
            LoadStateVstream(configurationInfo);
        }

        /// <summary>
        /// The vstream block is read only when its Size field is positive, so a zero size leaves
        /// VstreamState with its previous values. Bitrate and frame rate are narrowed to int with
        /// plain casts.
        /// </summary>
        private void LoadStateVstream(ConfigurationDeviceInterop configurationInfo)
        {
            // A positive Size is the only sign used here that the vstream block was filled.
            if (configurationInfo.VStreamConfig.Size > 0)
            {
                VstreamState.IsEnableVstream = Convert.ToBoolean(configurationInfo.VStreamConfig.Enabled);
                VstreamState.VMaxBitrate = (int)configurationInfo.VStreamConfig.VideoBitrate;
                VstreamState.VFrameRate = (int)configurationInfo.VStreamConfig.VideoFrameRate;
            }
        }
        /// <summary>
        /// Populates cameraState recording settings from cameraConfiguration
        /// </summary>
        /// <param name="cameraState"></param>
        /// <param name="cameraConfiguration"></param>
        protected void LoadStateRecording(HikvisionStateCamera cameraState, 
                    ConfigurationCameraInterop cameraConfiguration)
        {
            // Event times, the record flag, secondary stream, expiry, redundancy and audio
            // recording are copied straight from the camera configuration. Compression and
            // schedules follow.
            cameraState.PreEvent = (int)cameraConfiguration.PreRecordTime;
            cameraState.PostEvent = (int)cameraConfiguration.RecordTime;
            // Record is numeric, and any nonzero value reads as recording on.
            cameraState.IsRecordingOn = Convert.ToBoolean(cameraConfiguration.Record);
            cameraState.IsRecordingSecondaryStream = cameraConfiguration.RecordSecondaryStream;
            cameraState.ExpiredTime = cameraConfiguration.RecorderDuration;
            cameraState.IsRedundantOn = cameraConfiguration.IsRedundant;
            cameraState.IsRecordAudio = cameraConfiguration.IsRecordAudio;

            // Each stream kind fills its own Compressions slot. Record params go to main, network
            // params to sub, event params to event, timelapse params to schedule, and alarm params
            // to the fifth slot when that slot exists.
            if (cameraConfiguration.CompressionConfig != null)
            {
                var compressionRecordInfo =
                    cameraConfiguration.CompressionConfig.GetRecordParam();
                // Resolution, quality, frame rate, bitrate type and maximum bitrate are copied as
                // the compression getters return them.
                cameraState.Compressions[MainStreamIndex].Resolution = compressionRecordInfo.GetResolution();
                cameraState.Compressions[MainStreamIndex].ImageQuality = compressionRecordInfo.GetPicQuality();
                cameraState.Compressions[MainStreamIndex].FrameRate = compressionRecordInfo.GetVideoFrameRate();
                cameraState.Compressions[MainStreamIndex].BitrateType = compressionRecordInfo.GetBitrateType();
                // Bit 0 of the stream type is read as the audio flag. For example, a stream type
                // of 0x81 gives 0x81 & 0x01 = 1, so IsAudioOn is true, and 0x80 gives 0, so
                // IsAudioOn is false.
                cameraState.Compressions[MainStreamIndex].IsAudioOn = (compressionRecordInfo.GetStreamType() & 0x01) == 1;
                cameraState.Compressions[MainStreamIndex].MaxBitrate = compressionRecordInfo.GetVideoBitrate();

                var compressionNetworkInfo =
                    cameraConfiguration.CompressionConfig.GetNetworkParam();
                // The sub stream slot is filled from the network compression parameters with the
                // same field set and the same audio bit.
                cameraState.Compressions[SubStreamIndex].Resolution = compressionNetworkInfo.GetResolution();
                cameraState.Compressions[SubStreamIndex].ImageQuality = compressionNetworkInfo.GetPicQuality();
                cameraState.Compressions[SubStreamIndex].FrameRate = compressionNetworkInfo.GetVideoFrameRate();
                cameraState.Compressions[SubStreamIndex].BitrateType = compressionNetworkInfo.GetBitrateType();
                cameraState.Compressions[SubStreamIndex].IsAudioOn = (compressionNetworkInfo.GetStreamType() & 0x01) == 1;
                cameraState.Compressions[SubStreamIndex].MaxBitrate = compressionNetworkInfo.GetVideoBitrate();

                var compressionEventRecordInfo =
                    cameraConfiguration.CompressionConfig.GetEventRecordingParam();
                // The event slot uses the event recording parameters and is the only slot that
                // also reads the 0x80 bit.
                cameraState.Compressions[EventStreamIndex].Resolution = compressionEventRecordInfo.GetResolution();
                cameraState.Compressions[EventStreamIndex].ImageQuality = compressionEventRecordInfo.GetPicQuality();
                cameraState.Compressions[EventStreamIndex].FrameRate = compressionEventRecordInfo.GetVideoFrameRate();
                cameraState.Compressions[EventStreamIndex].BitrateType = compressionEventRecordInfo.GetBitrateType();
                cameraState.Compressions[EventStreamIndex].IsAudioOn = (compressionEventRecordInfo.GetStreamType() & 0x01) == 1;
                cameraState.Compressions[EventStreamIndex].MaxBitrate = compressionEventRecordInfo.GetVideoBitrate();
                // Bit 0x80 of the event stream type is read as IsEventRecordingOn. With 0x81 both
                // audio and event recording read as on, and with 0x01 only audio is on.
                cameraState.Compressions[EventStreamIndex].IsEventRecordingOn = (compressionEventRecordInfo.GetStreamType() & 0x80) == 0x80;

                INET_DVR_COMPRESSION_INFO compressionScheduleRecordInfo;
                // For Dvsrxu and Tvr40 the schedule stream comes from the separate
                // Tvr40TimelapseConfig block, and every other type takes it from the compression
                // config. SaveStateRecording and BulkSaveStateRecording repeat this test, so the
                // three places must change together.
                if (DeviceType == DeviceType.Dvsrxu || DeviceType == DeviceType.Tvr40)
                {
                    compressionScheduleRecordInfo =
                        cameraConfiguration.Tvr40TimelapseConfig.struTimeLapsePara;
                }
                else
                {
                    compressionScheduleRecordInfo =
                        cameraConfiguration.CompressionConfig.GetTimelapseParam();
                }
                // The schedule slot takes the same six fields, read from whichever timelapse
                // source was chosen above.
                cameraState.Compressions[ScheduleStreamIndex].Resolution = compressionScheduleRecordInfo.GetResolution();
                cameraState.Compressions[ScheduleStreamIndex].ImageQuality = compressionScheduleRecordInfo.GetPicQuality();
                cameraState.Compressions[ScheduleStreamIndex].FrameRate = compressionScheduleRecordInfo.GetVideoFrameRate();
                cameraState.Compressions[ScheduleStreamIndex].BitrateType = compressionScheduleRecordInfo.GetBitrateType();
                cameraState.Compressions[ScheduleStreamIndex].IsAudioOn = (compressionScheduleRecordInfo.GetStreamType() & 0x01) == 1;
                cameraState.Compressions[ScheduleStreamIndex].MaxBitrate = compressionScheduleRecordInfo.GetVideoBitrate();

                // Only camera states created with a fifth compression slot get the alarm stream.
                // With four slots, indexing AlarmStreamIndex would be out of range.
                if (cameraState.Compressions.Count > 4)
                {
                    var compressionAlarmRecordInfo =
                        cameraConfiguration.CompressionConfig.GetAlarmRecordingParam();
                    cameraState.Compressions[AlarmStreamIndex].Resolution = compressionAlarmRecordInfo.GetResolution();
                    cameraState.Compressions[AlarmStreamIndex].ImageQuality = compressionAlarmRecordInfo.GetPicQuality();
                    cameraState.Compressions[AlarmStreamIndex].FrameRate = compressionAlarmRecordInfo.GetVideoFrameRate();
                    cameraState.Compressions[AlarmStreamIndex].BitrateType = compressionAlarmRecordInfo.GetBitrateType();
                    cameraState.Compressions[AlarmStreamIndex].IsAudioOn = (compressionAlarmRecordInfo.GetStreamType() & 0x01) == 1;
                    cameraState.Compressions[AlarmStreamIndex].MaxBitrate = compressionAlarmRecordInfo.GetVideoBitrate();
                }
            }

            // Recording schedules are appended, one per day index. The list needs to start empty
            // so that entry i lines up with day i when SaveStateRecording writes the entries back
            // by position.
            List<HikvisionStateCamera.HikvisionStateCameraSchedule> recordingSchedules =
                cameraState.RecordingSchedules;
            int noOfSchedules;
            // isNetraHW devices use eight schedule entries and all others use seven. The alarm
            // input, alarm output and camera event schedule loaders use the same count.
            if (isNetraHW)
            {
                noOfSchedules = 8;
            }
            else
            {
                noOfSchedules = 7;
            }
            for (int i = 0; i < noOfSchedules; i++)
            {
                var recordingSchedule = new HikvisionStateCamera.HikvisionStateCameraSchedule();
                // Record type and parameter are out arguments, so these initial zeros are only
                // there to satisfy definite assignment before the call.
                int recordType = 0;
                int recordParam = 0;
                // GetRecordAllDay returns the all-day flag for day i and hands back that day's
                // record type and parameter.
                recordingSchedule.IsRecordAllDayOn =
                    cameraConfiguration.DvrRecord.GetRecordAllDay(i, out recordType, out recordParam);
                recordingSchedule.RecordingType = recordType;
                recordingSchedule.Param = recordParam;

                NET_DVR_RECORDSCHED[] dvrSchedules;
                // GetRecordSchedules yields the timed periods for day i. Each period becomes a
                // state period with its start, stop, record type and parameter, in the order the
                // configuration lists them.
                cameraConfiguration.DvrRecord.GetRecordSchedules(i, out dvrSchedules);
                for (var j = 0; j < dvrSchedules.Length; j++)
                {
                    var schedule = new HikvisionStateCamera.HikvisionStateCameraSchedulePeriod();
                    schedule.StartHour = dvrSchedules[j].RecordTime.StartHour;
                    schedule.StartMin = dvrSchedules[j].RecordTime.StartMin;
                    schedule.StopHour = dvrSchedules[j].RecordTime.StopHour;
                    schedule.StopMin = dvrSchedules[j].RecordTime.StopMin;
                    schedule.RecordingType = dvrSchedules[j].RecordType;
                    schedule.Param = dvrSchedules[j].Param;
                    recordingSchedule.SchedulePeriods.Add(schedule);
                }

                // The day is added after its periods are built, so a day with no periods is still
                // stored as an empty entry and positions stay aligned.
                recordingSchedules.Add(recordingSchedule);
            }
        }

        /// <summary>
        /// Copies up to sixteen alarm audio file slots and the play port. Only slots with a
        /// positive file length are copied, so empty slots keep whatever name, size and edit flag
        /// the state already held.
        /// </summary>
        private void LoadStateAlarmAudio(NET_DVR_ALARM_AUDIO_CFG alarmAudioCfg)
        {
            AlarmState.AlarmAudio.NumberOfAlarmAudioFile = alarmAudioCfg.NumberOfAudioFile;

            // The bound is fixed at sixteen, so both AudioFile and AlarmAudioFiles must hold at
            // least sixteen entries.
            for (int i = 0; i < 16; i++)
            {
                if (alarmAudioCfg.AudioFile[i].AudioFileLength > 0)
                {
                    AlarmState.AlarmAudio.AlarmAudioFiles[i].FileName = alarmAudioCfg.AudioFile[i].AudioFileName;
                    AlarmState.AlarmAudio.AlarmAudioFiles[i].FileSize = alarmAudioCfg.AudioFile[i].AudioFileLength;
                    AlarmState.AlarmAudio.AlarmAudioFiles[i].IsEditable = alarmAudioCfg.AudioFile[i].AudioSupportModifying;

                    // Initialize the boolean to ensure a value exists to test against when editing if it has been setup for use.
                    if (alarmAudioCfg.AudioFile[i].AudioSupportModifying)
                    {
                        // SaveStateAlarmAudio casts Delete to bool for empty modifiable slots, so
                        // this false is what lets a loaded modifiable slot be saved without an
                        // explicit choice.
                        AlarmState.AlarmAudio.AlarmAudioFiles[i].Delete = false;
                    }
                }
            }

            // Convert.ToInt16 throws OverflowException when the play port is above 32767.
            AlarmState.AlarmAudio.AudioPort = Convert.ToInt16(alarmAudioCfg.AudioPlayPort);
        }

        /// <summary>
        /// Rebuilds both alarm lists from scratch with one entry per configuration entry, including
        /// null where the configuration has null. List positions therefore match configuration
        /// positions for SaveStateAlarms. Finally, on isNetraHW devices, it reads buzzer times and
        /// alarm audio.
        /// </summary>
        protected void LoadStateAlarms(ConfigurationDeviceInterop configurationInfo)
        {
            // input alarms
            AlarmState.InputAlarms.Clear();
            // A null InputAlarms leaves the cleared list empty.
            if (configurationInfo.InputAlarms != null)
            {
                for (int i = 0; i < configurationInfo.InputAlarms.Count; i++)
                {
                    var dvrInputAlarmSettings = configurationInfo.InputAlarms[i];
                    // Null entries are kept as null so that later entries stay at their
                    // configuration index.
                    if (dvrInputAlarmSettings == null)
                    {
                        AlarmState.InputAlarms.Add(null);
                    }
                    else
                    {
                        var alarmInputSettings = new HikvisionStateDeviceAlarmInput();
                        // NVR
                        if (i < 32)
                        {
                            alarmInputSettings.CameraNumber = i;
                        }
                        else
                        {
                            // Only the first IP parameter block is searched, and a null channel
                            // list leaves CameraNumber unset.
                            var ipChanInfo = configurationInfo.IpParamCfgs[0].IPChanInfo;
                            if (ipChanInfo != null)
                            {
                                var ipIpAlarmInInfo = configurationInfo.DigitalInputConfiguration.IPAlarmInInfo;
                                for (int j = 0; j < ipChanInfo.Count(); j++)
                                {
                                    // The first matching channel wins because the loop breaks on
                                    // it.
                                    if (ipChanInfo[j].IpId == ipIpAlarmInInfo[i - 32].IpId)
                                    {
                                        alarmInputSettings.CameraNumber = j + 32;
                                        break;
                                    }
                                }
                            }
                        }

                        alarmInputSettings.AlarmTitle = dvrInputAlarmSettings.AlarmInName;
                        alarmInputSettings.SensorType = dvrInputAlarmSettings.AlarmType;

                        // The schedule list belongs to the new alarm and is filled in place by the
                        // loader.
                        List<HikvisionStateCamera.HikvisionStateCameraSchedule> scheduleList = alarmInputSettings.Schedules;
                        LoadStateDeviceAlarmInputSchedules(scheduleList, dvrInputAlarmSettings);
                        // IfActOnAlarm is numeric, and any nonzero value reads as true.
                        alarmInputSettings.IfActOnAlarm = Convert.ToBoolean(dvrInputAlarmSettings.IfActOnAlarm);

                        // The exception type is a bit set: 1 full screen, 2 buzzer, 4 upload to
                        // client, 8 alarm output, 16 email, 64 play audio and 512 FTP. For
                        // example, 17 turns on full screen and email and leaves the other five
                        // off. Bits outside these seven are ignored here and cleared by
                        // SaveStateAlarms.
                        int exceptionType = (int)dvrInputAlarmSettings.ExceptionType;
                        alarmInputSettings.ExceptionTypeFullScreenOnAlarm = (exceptionType & 1) == 1;
                        alarmInputSettings.ExceptionTypeBuzzerOnAlarm = (exceptionType & 2) == 2;
                        alarmInputSettings.ExceptionTypeUploadToClientOnAlarm = (exceptionType & 4) == 4;
                        alarmInputSettings.ExceptionTypeTriggerAlarmOutOnAlarm = (exceptionType & 8) == 8;
                        alarmInputSettings.ExceptionTypeSendEmailOnAlarm = (exceptionType & 16) == 16;
                        alarmInputSettings.ExceptionTypePlayAudioOn = (exceptionType & 64) == 64;
                        alarmInputSettings.ExceptionTypeUploadFTPOn = (exceptionType & 512) == 512;
                        // The chosen audio file is copied as is, next to the play audio bit 64
                        // above.
                        alarmInputSettings.TriggerAlarmAudioFile = dvrInputAlarmSettings.PlayAlarmAudioFile;

                        // The first four alarm output slots map to the four fixed
                        // TriggerOutputAlarm flags, and any nonzero byte counts as triggered.
                        alarmInputSettings.TriggerOutputAlarm1 = Convert.ToBoolean(dvrInputAlarmSettings.AlarmOutput[0]);
                        alarmInputSettings.TriggerOutputAlarm2 = Convert.ToBoolean(dvrInputAlarmSettings.AlarmOutput[1]);
                        alarmInputSettings.TriggerOutputAlarm3 = Convert.ToBoolean(dvrInputAlarmSettings.AlarmOutput[2]);
                        alarmInputSettings.TriggerOutputAlarm4 = Convert.ToBoolean(dvrInputAlarmSettings.AlarmOutput[3]);

                        // Driver outputs numbered 32 or more are treated as IP alarm outputs. Each
                        // one receives its number and alarm type as a name pair and its trigger
                        // flag read from AlarmOutput at that number. Both lists follow driver
                        // output order, while SaveStateAlarms writes entry j to slot j + 32.
                        var digitalOutputs = DeviceDriver.Device.DigitalOutputs;
                        for (int j = 0; j < digitalOutputs.Count; j++)
                        {
                            if (digitalOutputs[j].Number >= 32)
                            {
                                var alarmOutName = new KeyValuePair<int, String>(digitalOutputs[j].Number, digitalOutputs[j].AlarmType);
                                alarmInputSettings.IPAlmOutName.Add(alarmOutName);
                                alarmInputSettings.TriggerIPAlarmOutput.Add(Convert.ToBoolean(dvrInputAlarmSettings.AlarmOutput[digitalOutputs[j].Number]));
                            }
                        }
                        
                        // One entry is added per camera state, read at that camera's CameraIndex
                        // in the device arrays, so these lists line up with Cameras by position.
                        // SaveStateAlarms uses the same mapping in reverse.
                        for (int j = 0; j < this.Cameras.Count; j++)
                        {
                            int cameraIndex = this.Cameras[j].CameraIndex;
                            alarmInputSettings.RecordCameras.Add(Convert.ToBoolean(dvrInputAlarmSettings.RecordChannel[cameraIndex]));

                            alarmInputSettings.PtzIfPreset.Add(Convert.ToBoolean(dvrInputAlarmSettings.IfEnablePresetPoints[cameraIndex]));
                            alarmInputSettings.PtzPresetNumber.Add(dvrInputAlarmSettings.PtzPresetPoint[cameraIndex]);
                            alarmInputSettings.PtzIfPresetTour.Add(Convert.ToBoolean(dvrInputAlarmSettings.IfCruiseSequence[cameraIndex]));
                            alarmInputSettings.PtzPresetTourNumber.Add(dvrInputAlarmSettings.CruiseSequenceNumber[cameraIndex]);
                            alarmInputSettings.PtzIfShadowTour.Add(Convert.ToBoolean(dvrInputAlarmSettings.IfPtzTrackCruise[cameraIndex]));
                            alarmInputSettings.PtzShadowTourNumber.Add(dvrInputAlarmSettings.PtzTrackCruiseNumber[cameraIndex]);

                            // PtzIfNone is true only when preset, preset tour and shadow tour are
                            // all off for that camera. For example, flags 0, 0, 1 give false.
                            alarmInputSettings.PtzIfNone.Add(!Convert.ToBoolean(dvrInputAlarmSettings.IfEnablePresetPoints[cameraIndex]) &&
                                                             !Convert.ToBoolean(dvrInputAlarmSettings.IfCruiseSequence[cameraIndex]) &&
                                                             !Convert.ToBoolean(dvrInputAlarmSettings.IfPtzTrackCruise[cameraIndex]));
                        }

                        //load data to external variable.
                        AlarmState.InputAlarms.Add(alarmInputSettings);
                    }
                }
            }

            // output alarms
            AlarmState.OutputAlarms.Clear();
            // Output alarms are rebuilt with the same null-preserving layout. Delay becomes
            // AlarmDuration and the output variant of the schedule loader fills each entry's
            // schedules.
            if (configurationInfo.OutputAlarms != null)
            {
                for (int i = 0; i < configurationInfo.OutputAlarms.Count; i++)
                {
                    if (configurationInfo.OutputAlarms[i] == null)
                    {
                        AlarmState.OutputAlarms.Add(null);
                    }
                    else
                    {
                        AlarmState.OutputAlarms.Add(new HikvisionStateDeviceAlarmOutput());
                        // Index i is the entry just added, because the list was cleared and grows
                        // by exactly one entry per iteration.
                        AlarmState.OutputAlarms[i].AlarmDuration = (Int32)configurationInfo.OutputAlarms[i].Delay;
                        AlarmState.OutputAlarms[i].AlarmOutputName = configurationInfo.OutputAlarms[i].Name;

                        List<HikvisionStateCamera.HikvisionStateCameraSchedule> scheduleList = AlarmState.OutputAlarms[i].Schedules;
                        LoadStateDeviceAlarmOutputSchedules(scheduleList, configurationInfo.OutputAlarms[i]);

                    }
                }
            }
            // Buzzer times exist only in the V40 device config, so the cast is limited to
            // isNetraHW devices. Alarm audio files are loaded only when that block's size is
            // positive.
            if (isNetraHW)
            {
                var systemConfigNetra = (NET_DVR_DEVICECFG_V40)configurationInfo.DeviceConfig;
                AlarmState.AlarmAudio.SystemBuzzTime = systemConfigNetra.SystemBuzzer;
                AlarmState.AlarmAudio.CameraBuzzTime = systemConfigNetra.CameraBuzzer;
                
                if (configurationInfo.AlarmAudioCfg.Size > 0)
                {
                    LoadStateAlarmAudio(configurationInfo.AlarmAudioCfg);
                }
            }
        }
    

        /// <summary>
        /// Appends one schedule per day index with each period's start and stop times. Unlike
        /// recording schedules, these periods carry no record type or parameter.
        /// </summary>
        private void LoadStateDeviceAlarmInputSchedules(List<HikvisionStateCamera.HikvisionStateCameraSchedule> scheduleList, 
            INET_DVR_ALARMINCFG dvrSchedules)
        {
            int noOfSchedules;
            // Eight days for isNetraHW devices and seven otherwise, matching the count
            // SaveStateDeviceAlarmInputSchedules later writes back by position.
            if (isNetraHW)
            {
                noOfSchedules = 8;
            }
            else
            {
                noOfSchedules = 7;
            }

            for (int i = 0; i < noOfSchedules; i++)
            {
                HikvisionStateCamera.HikvisionStateCameraSchedule schedule = new HikvisionStateCamera.HikvisionStateCameraSchedule();
                NET_DVR_SCHEDTIME[] dvrScheduleList;
                // GetSchedules returns the day's periods through an out array, and the array's
                // length decides how many periods are kept.
                dvrSchedules.GetSchedules(i, out dvrScheduleList);
                for (int j = 0; j < dvrScheduleList.Length; j++)
                {
                    HikvisionStateCamera.HikvisionStateCameraSchedulePeriod schedulePeriod = new HikvisionStateCamera.HikvisionStateCameraSchedulePeriod();
                    schedulePeriod.StartHour = dvrScheduleList[j].StartHour;
                    schedulePeriod.StartMin = dvrScheduleList[j].StartMin;
                    schedulePeriod.StopHour = dvrScheduleList[j].StopHour;
                    schedulePeriod.StopMin = dvrScheduleList[j].StopMin;
                    schedule.SchedulePeriods.Add(schedulePeriod);
                }

                // A day with no periods is still added, so positions stay aligned with day
                // indices.
                scheduleList.Add(schedule);
            }
        }

        /// <summary>
        /// Output alarm counterpart of the input schedule loader. It uses the same day count and
        /// period fields, read from the output configuration.
        /// </summary>
        private void LoadStateDeviceAlarmOutputSchedules(List<HikvisionStateCamera.HikvisionStateCameraSchedule> scheduleList,
            INET_DVR_ALARMOUTCFG dvrSchedules)
        {
            int noOfSchedules;
            if (isNetraHW)
            {
                noOfSchedules = 8;
            }
            else
            {
                noOfSchedules = 7;
            }

            for (int i = 0; i < noOfSchedules; i++)
            {
                HikvisionStateCamera.HikvisionStateCameraSchedule schedule = new HikvisionStateCamera.HikvisionStateCameraSchedule();
                NET_DVR_SCHEDTIME[] dvrScheduleList;
                // Each call yields day i's periods from the output alarm configuration.
                dvrSchedules.GetSchedules(i, out dvrScheduleList);
                for (int j = 0; j < dvrScheduleList.Length; j++)
                {
                    HikvisionStateCamera.HikvisionStateCameraSchedulePeriod schedulePeriod = new HikvisionStateCamera.HikvisionStateCameraSchedulePeriod();
                    schedulePeriod.StartHour = dvrScheduleList[j].StartHour;
                    schedulePeriod.StartMin = dvrScheduleList[j].StartMin;
                    schedulePeriod.StopHour = dvrScheduleList[j].StopHour;
                    schedulePeriod.StopMin = dvrScheduleList[j].StopMin;
                    schedule.SchedulePeriods.Add(schedulePeriod);
                }

                scheduleList.Add(schedule);
            }
        }

        /// <summary>
        /// Reads the multi-interface layout: work mode, bond MTU and master interface, default
        /// route, and each card's address settings up to NetworkCardNum. It also reads the NAT
        /// fields and the second and third alarm hosts from the general V30 block it contains. It
        /// runs after the common Ethernet1 fields, so MTU here comes from the bond.
        /// </summary>
        private void LoadNetBonding_Multi(ConfigurationDeviceInterop configurationInfo)
        {
            NET_DVR_NETCFG_COMPLEX multiNetworkCfg = (NET_DVR_NETCFG_COMPLEX)configurationInfo.NetworkConfig.NetworkSettings;
            NetworkState.WorkMode = multiNetworkCfg.WorkMode;
            NetworkState.MTU = multiNetworkCfg.NetBonding.BondMTU;
            NetworkState.MainNIC = multiNetworkCfg.NetBonding.BondMasterNIC;
            NetworkState.DefaultRoute = multiNetworkCfg.NicCards.DefaultRoute;
            // NICCardState must have at least NetworkCardNum entries, because the loop bound comes
            // from the configuration only.
            for (int i = 0; i < multiNetworkCfg.NicCards.NetworkCardNum; i++)
            {
                NET_DVR_ETHERNET_MULTI nicCard = multiNetworkCfg.NicCards.NICCardCfg[i];
                NetworkState.NICCardState[i].NicInterface = nicCard.NetInterface;
                NetworkState.NICCardState[i].IpAddress = nicCard.IpAddress;
                NetworkState.NICCardState[i].SubnetMask = nicCard.IpAddressMask;
                NetworkState.NICCardState[i].Gateway = nicCard.GatewayIpAddr.IpAddress;
                NetworkState.NICCardState[i].MacAddress = nicCard.MacAddress;
                NetworkState.NICCardState[i].EnableDHCP = nicCard.EnableDHCP;
                NetworkState.NICCardState[i].MTU = nicCard.MTU;
            }
            // NAT and the extra alarm hosts sit in the nested V30 block, the same fields the
            // single-interface branch reads directly.
            NET_DVR_NETCFG_V30 netGenCfg = multiNetworkCfg.NetGenCfg;
            NetworkState.EnableNAT = Convert.ToBoolean(netGenCfg.NatFlag);
            NetworkState.NATHttpPort = netGenCfg.NatHttpPort;
            NetworkState.NATServerPort = netGenCfg.NatCommandPort;

            StateNetraAdvNet.AlarmHost2IpAddress = netGenCfg.AlarmHost2IpAddr.IpAddress;
            StateNetraAdvNet.AlarmHost2Port = netGenCfg.AlarmHost2IpPort;
            StateNetraAdvNet.AlarmHost3IpAddress = netGenCfg.AlarmHost3IpAddr.IpAddress;
            StateNetraAdvNet.AlarmHost3Port = netGenCfg.AlarmHost3IpPort;
        }

        /// <summary>
        /// Returns early when NetworkConfig is null and leaves NetworkState untouched. Otherwise it
        /// reads the common Ethernet1 fields, then the isNetraHW extras, then NTP, DDNS, email,
        /// NFS, SNMP, FTP and UPnP, each behind a null or size check where one is shown.
        /// </summary>
        private void LoadStateNetwork(ConfigurationDeviceInterop configurationInfo)
        {
            if (configurationInfo.NetworkConfig == null)
            {
                return;
            }

            // Address, mask and MAC come from the first Ethernet entry, while gateway, DNS,
            // multicast and ports come from the top level of the network settings.
            NetworkState.AdapterType = (Int32)configurationInfo.NetworkConfig.NetworkSettings.Ethernet1.NetInterface;
            NetworkState.IpAddress = configurationInfo.NetworkConfig.NetworkSettings.Ethernet1.IpAddress;
            NetworkState.SubnetMask = configurationInfo.NetworkConfig.NetworkSettings.Ethernet1.IpAddressMask;
            NetworkState.Gateway = configurationInfo.NetworkConfig.NetworkSettings.GatewayIp;
            NetworkState.MacAddress = configurationInfo.NetworkConfig.NetworkSettings.Ethernet1.MacAddress;
            NetworkState.MulticastAddress = configurationInfo.NetworkConfig.NetworkSettings.MultiCastIp;
            NetworkState.ControlPort = configurationInfo.NetworkConfig.NetworkSettings.Port;
            NetworkState.HttpPort = configurationInfo.NetworkConfig.NetworkSettings.HttpPort;
            NetworkState.EnableDHCP = configurationInfo.NetworkConfig.NetworkSettings.EnableDHCP;
            NetworkState.DnsServer1 = configurationInfo.NetworkConfig.NetworkSettings.DnsServer1;
            NetworkState.DnsServer2 = configurationInfo.NetworkConfig.NetworkSettings.DnsServer2;
            NetworkState.PppoeIpServerIpAddress = configurationInfo.NetworkConfig.NetworkSettings.IpServer;
            // The PPPoE enable value is numeric and is stored as Int32.
            NetworkState.EnablePppoe = (Int32)configurationInfo.NetworkConfig.NetworkSettings.EnablePPPoE;
            NetworkState.PppoeIpAddress = configurationInfo.NetworkConfig.NetworkSettings.PPPoEIpAddress;
            NetworkState.PppoeUsername = configurationInfo.NetworkConfig.NetworkSettings.PPPoEUser;
            NetworkState.PppoePassword = configurationInfo.NetworkConfig.NetworkSettings.PPPoEPassword;
            // Both verify fields start as the stored password, so a form comparing password and
            // verify sees them as equal until one is edited.
            NetworkState.PppoeVerifyPassword = configurationInfo.NetworkConfig.NetworkSettings.PPPoEPassword;
            // Only isNetraHW devices read NAT, MTU, alarm host, network disk and telnet settings.
            // Among these, a multi-interface device reads them through the bonding layout.
            if (isNetraHW)
            {
                if (isMultiNetwork)
                {
                    LoadNetBonding_Multi(configurationInfo);
                }
                else
                {
                    // A single-interface isNetraHW device exposes NAT, MTU and the second and
                    // third alarm hosts through the V30 form of its network settings.
                    NET_DVR_NETCFG_V30 netGenCfg = (NET_DVR_NETCFG_V30)configurationInfo.NetworkConfig.NetworkSettings;
                    NetworkState.EnableNAT = Convert.ToBoolean(netGenCfg.NatFlag);
                    NetworkState.NATHttpPort = netGenCfg.NatHttpPort;
                    NetworkState.NATServerPort = netGenCfg.NatCommandPort;
                    NetworkState.MTU = netGenCfg.MTU;
                    StateNetraAdvNet.AlarmHost2IpAddress = netGenCfg.AlarmHost2IpAddr.IpAddress;
                    StateNetraAdvNet.AlarmHost2Port = netGenCfg.AlarmHost2IpPort;
                    StateNetraAdvNet.AlarmHost3IpAddress = netGenCfg.AlarmHost3IpAddr.IpAddress;
                    StateNetraAdvNet.AlarmHost3Port = netGenCfg.AlarmHost3IpPort;
                }

                // Network disk and telnet settings are read only when the advanced network block
                // exists. The telnet flags are read only when the device reports telnet support.
                if (configurationInfo.AdvNetConfig != null)
                {
                    LoadStateNetHDD(configurationInfo);

                    if (configurationInfo.AdvNetConfig.IsDeviceSupportTelnet)
                    {
                        StateNetraAdvNet.IsTelnetSupported = configurationInfo.AdvNetConfig.NetTelnetCfg.IsTelnetSupported;
                        StateNetraAdvNet.EnableTelnet = configurationInfo.AdvNetConfig.NetTelnetCfg.EnableTelnet; 
                    }
                }
            }

            // NTP settings are read without a null check on NtpSettings. The NTP offset hours and
            // minutes are kept as separate values.
            NetworkState.EnableNtp = configurationInfo.NetworkConfig.NtpSettings.enableNtp;
            NetworkState.NtpTimeSyncInterval = configurationInfo.NetworkConfig.NtpSettings.syncInterval;
            NetworkState.NtpServer = configurationInfo.NetworkConfig.NtpSettings.NtpServer;
            NetworkState.NtpPort = configurationInfo.NetworkConfig.NtpSettings.ntpPort;
            NetworkState.NtpOffsetHours = configurationInfo.NetworkConfig.NtpSettings.timeDifferenceHour;
            NetworkState.NtpOffsetMinutes = configurationInfo.NetworkConfig.NtpSettings.timeDifferenceMinute;

            // With no per-provider entries, the single set of DDNS fields is read for the provider
            // index in HostIndex. Otherwise every provider entry i is filled from index i.
            // DdnsServiceProvider.Value relies on HostIndex having just been stored.
            if (configurationInfo.NetworkConfig.DdnsSettings != null)
            {
                NetworkState.EnableDdns = configurationInfo.NetworkConfig.DdnsSettings.EnableDdns;
                NetworkState.DdnsServiceProvider = configurationInfo.NetworkConfig.DdnsSettings.HostIndex;

                if (NetworkState.DynamicDnsTypeState.Count == 0)
                {
                    NetworkState.DdnsDomainName = 
                        configurationInfo.NetworkConfig.DdnsSettings.GetDomainName(NetworkState.DdnsServiceProvider.Value);
                    NetworkState.DdnsUsername = 
                        configurationInfo.NetworkConfig.DdnsSettings.GetUsername(NetworkState.DdnsServiceProvider.Value);
                    NetworkState.DdnsPassword = 
                        configurationInfo.NetworkConfig.DdnsSettings.GetPassword(NetworkState.DdnsServiceProvider.Value);
                    // As with PPPoE, the DDNS verify password starts equal to the stored password.
                    NetworkState.DdnsVerifyPassword =
                        configurationInfo.NetworkConfig.DdnsSettings.GetPassword(NetworkState.DdnsServiceProvider.Value);
                    NetworkState.DdnsServerAddress = 
                        configurationInfo.NetworkConfig.DdnsSettings.GetServerName(NetworkState.DdnsServiceProvider.Value);
                    NetworkState.DdnsPort = configurationInfo.NetworkConfig.DdnsSettings.GetDdnsPort(NetworkState.DdnsServiceProvider.Value);
                }
                else
                {
                    // Each provider entry is read from its own index, whatever provider is
                    // currently selected.
                    for (int i = 0; i < NetworkState.DynamicDnsTypeState.Count; i++)
                    {
                        NetworkState.DynamicDnsTypeState[i].DdnsDomainName =
                            configurationInfo.NetworkConfig.DdnsSettings.GetDomainName(i);
                        NetworkState.DynamicDnsTypeState[i].DdnsUsername =
                            configurationInfo.NetworkConfig.DdnsSettings.GetUsername(i);
                        NetworkState.DynamicDnsTypeState[i].DdnsPassword =
                            configurationInfo.NetworkConfig.DdnsSettings.GetPassword(i);
                        NetworkState.DynamicDnsTypeState[i].DdnsVerifyPassword =
                            configurationInfo.NetworkConfig.DdnsSettings.GetPassword(i);
                        NetworkState.DynamicDnsTypeState[i].DdnsServerAddress =
                            configurationInfo.NetworkConfig.DdnsSettings.GetServerName(i);
                        NetworkState.DynamicDnsTypeState[i].DdnsPort = configurationInfo.NetworkConfig.DdnsSettings.GetDdnsPort(i);
                    }
                }
            }

            // Email settings are read only when that block exists. SSL and SMTP port are read only
            // on isNetraHW devices, through the V30 email layout.
            if (configurationInfo.NetworkConfig.EmailSettings != null)
            {
                NetworkState.EmailSenderName = configurationInfo.NetworkConfig.EmailSettings.SenderName;
                NetworkState.EmailSenderAddress = configurationInfo.NetworkConfig.EmailSettings.SenderAddress;
                NetworkState.EmailEnableAuthentication = configurationInfo.NetworkConfig.EmailSettings.EnableAuthentication;
                NetworkState.EmailSenderUsername = configurationInfo.NetworkConfig.EmailSettings.Username;
                NetworkState.EmailSenderPassword = configurationInfo.NetworkConfig.EmailSettings.Password;
                NetworkState.EmailSenderAccountVerifyPassword = configurationInfo.NetworkConfig.EmailSettings.Password;
                NetworkState.EmailReceiverName1 = configurationInfo.NetworkConfig.EmailSettings.ReceiverName1;
                NetworkState.EmailReceiverAddress1 = configurationInfo.NetworkConfig.EmailSettings.ReceiverAddress1;
                NetworkState.EmailReceiverName2 = configurationInfo.NetworkConfig.EmailSettings.ReceiverName2;
                NetworkState.EmailReceiverAddress2 = configurationInfo.NetworkConfig.EmailSettings.ReceiverAddress2;
                NetworkState.EmailReceiverName3 = configurationInfo.NetworkConfig.EmailSettings.ReceiverName3;
                NetworkState.EmailReceiverAddress3 = configurationInfo.NetworkConfig.EmailSettings.ReceiverAddress3;
                NetworkState.StmpServer = configurationInfo.NetworkConfig.EmailSettings.SmtpServer;
                // EnableAttachment is numeric, and any nonzero value enables snapshot attachment.
                NetworkState.EmailEnableAttachSnapshots = Convert.ToBoolean(configurationInfo.NetworkConfig.EmailSettings.EnableAttachment);
                NetworkState.EmailAttachSnapshotsNumber = configurationInfo.NetworkConfig.EmailSettings.MailInterval;
                if (isNetraHW)
                {
                    NET_DVR_EMAILCFG_V30 emailCfg = (NET_DVR_EMAILCFG_V30)configurationInfo.NetworkConfig.EmailSettings;
                    NetworkState.EmailEnableSSL = emailCfg.EnableSSL;
                    NetworkState.EmailSmtpPort = emailCfg.SMTPPort;
                }
            }

            // NfsSettings must be set. When its parameter array is present, the disk list is
            // cleared and rebuilt with one entry per array element.
            NET_DVR_NFSPARA[] nfsSettings = configurationInfo.NetworkConfig.NfsSettings.nfsDiskParameters;
            if (nfsSettings != null)
            {
                NetworkState.NfsDisks.Clear();

                for (int i = 0; i < nfsSettings.Count(); i++)
                {
                    var nfsDisk = new NfsDisk();
                    nfsDisk.NfsDirectory = nfsSettings[i].NfsDirectory;
                    nfsDisk.NfsHostIpAddress = nfsSettings[i].NfsHostIpAddress;
                    NetworkState.NfsDisks.Add(nfsDisk);
                }
            }

            // SNMP, FTP and UPnP blocks are read only when their size field is positive, so a zero
            // size leaves the earlier state values in place.
            if (configurationInfo.NetworkConfig.SNMPConfig.Size > 0)
            {
                NetworkState.SnmpEnabled = Convert.ToBoolean(configurationInfo.NetworkConfig.SNMPConfig.Enable);
                NetworkState.Version = configurationInfo.NetworkConfig.SNMPConfig.Version;
                NetworkState.SnmpPort = configurationInfo.NetworkConfig.SNMPConfig.ServerPort;
                NetworkState.SnmpReadCommunity = configurationInfo.NetworkConfig.SNMPConfig.ReadCommunity;
                NetworkState.SnmpWriteCommunity = configurationInfo.NetworkConfig.SNMPConfig.WriteCommunity;
                NetworkState.TrapAddress = configurationInfo.NetworkConfig.SNMPConfig.TrapHostIP;
                NetworkState.TrapPort = configurationInfo.NetworkConfig.SNMPConfig.TrapHostPort;
            }

            if (configurationInfo.NetworkConfig.FTPConfig.dwSize > 0)
            {
                // FTP enable, port and directory level are numeric fields converted to Int32. The
                // parent and child directory modes are copied unchanged.
                NetworkState.EnableFtp = Convert.ToInt32(configurationInfo.NetworkConfig.FTPConfig.EnableFTP);
                NetworkState.FtpServerIpAddress = configurationInfo.NetworkConfig.FTPConfig.FTPServer;
                NetworkState.FtpPort = Convert.ToInt32(configurationInfo.NetworkConfig.FTPConfig.FTPPort);
                NetworkState.FtpUsername = configurationInfo.NetworkConfig.FTPConfig.FTPUserName;
                NetworkState.FtpPassword = configurationInfo.NetworkConfig.FTPConfig.FTPPassword;
                NetworkState.FtpDirectory = Convert.ToInt32(configurationInfo.NetworkConfig.FTPConfig.DirLevel);
                NetworkState.FtpParentDirectory = configurationInfo.NetworkConfig.FTPConfig.TopDirMode;
                NetworkState.FtpChildDirectory = configurationInfo.NetworkConfig.FTPConfig.SubDirMode;
            }

            if (configurationInfo.NetworkConfig.UPnPConfig.Size > 0)
            {
                NetworkState.EnableUPnP = Convert.ToBoolean(configurationInfo.NetworkConfig.UPnPConfig.EnableUpnp);
                NetworkState.UPnPMappedType = configurationInfo.NetworkConfig.UPnPConfig.NatType;

                NET_DVR_UPNP_NAT_STATE upnpNATState = configurationInfo.NetworkConfig.UPnPNATState;
                // Exactly three UPnP port mapping entries are read, so both UPnPNATState and
                // UpnpPortMappingState need at least three entries.
                for (int i = 0; i < 3; i++)
                {
                    // For each mapping, the enable flag, ports, status and external and internal
                    // addresses are copied. The status goes through Convert.ToInt16.
                    NetworkState.UPnPNATState[i].Enable = Convert.ToBoolean(upnpNATState.UpnpPortMappingState[i].Enabled);
                    NetworkState.UPnPNATState[i].InternalPort = Convert.ToInt32(upnpNATState.UpnpPortMappingState[i].InternalPort);
                    NetworkState.UPnPNATState[i].ExternalPort = Convert.ToInt32(upnpNATState.UpnpPortMappingState[i].ExternalPort);
                    NetworkState.UPnPNATState[i].Status = Convert.ToInt16(upnpNATState.UpnpPortMappingState[i].Status);
                    NetworkState.UPnPNATState[i].MappedExternalIP = upnpNATState.UpnpPortMappingState[i].NatExternalIp.IpAddress;
                    NetworkState.UPnPNATState[i].InternalNATIP = upnpNATState.UpnpPortMappingState[i].NatInternalIp.IpAddress;
                }
            }
        }

        /// <summary>
        /// Populate notifications properties
        /// </summary>
        /// <param name="configurationInfo"></param>
        protected void LoadStateNotications(ConfigurationDeviceInterop configurationInfo)
        {
            // Returns without change when there is no network config or the first notification
            // slot is null. Otherwise it reads the alarm host address and port and splits each
            // notification's exception type into five flags plus its alarm output triggers.
            if (configurationInfo.NetworkConfig == null || configurationInfo.NotificationConfig.Notifications(0) == null)
            {
                return;
            }

            NotificationsState.NotificationsClientIpAddress = configurationInfo.NetworkConfig.NetworkSettings.AlarmHostIp;
            NotificationsState.NotificationsPort = configurationInfo.NetworkConfig.NetworkSettings.AlarmHostPort;

            // The state's Notifications list must have an entry for every index below
            // NotificationSize.
            int nNoOfNotifications = configurationInfo.NotificationConfig.NotificationSize();
            for (int i = 0; i < nNoOfNotifications; i++)
            {
                INET_DVR_EXCEPTION_INFO dvrExceptionInfo = configurationInfo.NotificationConfig.Notifications(i);

                var notification = dvrExceptionInfo.ExceptionType;
                // Bits 1, 2, 4, 8 and 16 each set one flag. For example, an exception type of 10
                // (8 + 2) turns buzzer and alarm output on and the other three off. Other bits are
                // ignored here and cleared by SaveStateNotifications.
                if ((notification & 1) == 1)
                {
                    NotificationsState.Notifications[i].NotificationTypeFullScreenOnAlarm = true;
                }
                else
                {
                    NotificationsState.Notifications[i].NotificationTypeFullScreenOnAlarm = false;
                }

                if ((notification & 2) == 2)
                {
                    NotificationsState.Notifications[i].NotificationTypeBuzzerOnAlarm = true;
                }
                else
                {
                    NotificationsState.Notifications[i].NotificationTypeBuzzerOnAlarm = false;
                }

                if ((notification & 4) == 4)
                {
                    NotificationsState.Notifications[i].NotificationTypeUploadToClientOnAlarm = true;
                }
                else
                {
                    NotificationsState.Notifications[i].NotificationTypeUploadToClientOnAlarm = false;
                }

                if ((notification & 8) == 8)
                {
                    NotificationsState.Notifications[i].NotificationTypeTriggerAlarmOutOnAlarm = true;
                }
                else
                {
                    NotificationsState.Notifications[i].NotificationTypeTriggerAlarmOutOnAlarm = false;
                }

                if ((notification & 16) == 16)
                {
                    NotificationsState.Notifications[i].NotificationTypeSendEmailOnAlarm = true;
                }
                else
                {
                    NotificationsState.Notifications[i].NotificationTypeSendEmailOnAlarm = false;
                }

                // One trigger flag is read per element of AlarmOutput, so the state's OutputAlarms
                // must be at least that long.
                for (int j = 0; j < dvrExceptionInfo.AlarmOutput.Length; j++)
                {
                    NotificationsState.Notifications[i].OutputAlarms[j] = dvrExceptionInfo.GetTriggerAlarmOutput(j);
                }
            }
        }

        /// <summary>
        /// Populate system properties
        /// </summary>
        /// <param name="configurationInfo"></param>
        protected void LoadStateSystem(ConfigurationDeviceInterop configurationInfo)
        {
            // Returns at once when DeviceConfig is null. Otherwise it reads identity and counts,
            // total disk capacity, firmware, time and DST, PTZ serial settings, serial port, POS,
            // holidays, HDD quotas and advanced system settings, in that order.
            if (configurationInfo.DeviceConfig == null)
            {
                return;
            }

            SystemState.DeviceId = (Int32)configurationInfo.DeviceConfig.DvrId;
            SystemState.InputAlarmsCount = configurationInfo.DeviceConfig.InputAlarmCount;
            SystemState.OutputAlarmsCount = configurationInfo.DeviceConfig.OutputAlarmCount;
            SystemState.HardDrivesCount = configurationInfo.DeviceConfig.HardDriveCount;
            // totalCapacity is computed here and reused below for the HDD capacity, so both values
            // come from the same sum.
            Single totalCapacity = 0;

            // Without a work state or disk list the total stays 0, and both capacity values are
            // derived from zero.
            if (configurationInfo.WorkState != null && configurationInfo.WorkState.WorkDiskStates != null)
            {
                foreach (var diskState in configurationInfo.WorkState.WorkDiskStates)
                {
                    // Volumes are summed as unsigned 32-bit values into a Single, and
                    // Convert.ToUInt32 throws for a negative or oversized volume. For example,
                    // volumes 1024000 and 512000 add to 1536000, which divided by 1024 gives 1500
                    // for the formatter.
                    totalCapacity += Convert.ToUInt32(diskState.Volume);
                }
            }

            SystemState.HardDrivesCapacity = Converters.StorageCapacityToString(totalCapacity / 1024f);

            // Firmware version and date are joined as the version, the word build, and the date.
            SystemState.FirmwareVersion =
                    String.Format("{0} build {1}", configurationInfo.DeviceConfig.FirmwareVersion,
                        configurationInfo.DeviceConfig.FirmwareDate);
            SystemState.EncoderVersion = configurationInfo.DeviceConfig.DspFirmwareVersion;
            SystemState.SerialNumber = configurationInfo.DeviceConfig.SerialNumber;
            SystemState.DeviceDateTime = configurationInfo.DeviceDateTime;

            // DST values are read only when a DST configuration exists. The start and end parts
            // are cast to Int32, and the auto-adjust flag is nonzero for true.
            if (configurationInfo.DstConfiguration != null)
            {
                SystemState.DstEnable = Convert.ToBoolean(configurationInfo.DstConfiguration.EnableDst);
                SystemState.DstStartOnMonth = (Int32)configurationInfo.DstConfiguration.DstStartDateTime.Month;
                SystemState.DstStartOnWeek = (Int32)configurationInfo.DstConfiguration.DstStartDateTime.Week;
                SystemState.DstStartOnDay = (Int32)configurationInfo.DstConfiguration.DstStartDateTime.Day;
                SystemState.DstStartOnHour = (Int32)configurationInfo.DstConfiguration.DstStartDateTime.Hour;
                SystemState.DstStartOnMinute = (Int32)configurationInfo.DstConfiguration.DstStartDateTime.Minute;
                SystemState.DstEndOnMonth = (Int32)configurationInfo.DstConfiguration.DstEndDateTime.Month;
                SystemState.DstEndOnWeek = (Int32)configurationInfo.DstConfiguration.DstEndDateTime.Week;
                SystemState.DstEndOnDay = (Int32)configurationInfo.DstConfiguration.DstEndDateTime.Day;
                SystemState.DstEndOnHour = (Int32)configurationInfo.DstConfiguration.DstEndDateTime.Hour;
                SystemState.DstEndOnMinute = (Int32)configurationInfo.DstConfiguration.DstEndDateTime.Minute;
                SystemState.DstBiasMinute = configurationInfo.DstConfiguration.DstBias;
                SystemState.DstAutoAdjust = Convert.ToBoolean(configurationInfo.DstConfiguration.AutoDstAdjust);
            }

            // PTZ serial settings are read per camera state by position, and only for enabled
            // cameras that have a PTZ configuration. CameraConfiguration must therefore be at
            // least as long as Cameras.
            for (int i = 0; i < Cameras.Count; i++)
            {
                if (configurationInfo.CameraConfiguration[i].Enabled &&
                    configurationInfo.CameraConfiguration[i].PtzConfiguration != null)
                {
                    Cameras[i].PtzBaudRate = (int)configurationInfo.CameraConfiguration[i].PtzConfiguration.GetBaudRate();
                    Cameras[i].PtzParity = configurationInfo.CameraConfiguration[i].PtzConfiguration.GetParity();
                    Cameras[i].PtzFlowControl = configurationInfo.CameraConfiguration[i].PtzConfiguration.GetFlowControl();
                    Cameras[i].PtzDataBits = configurationInfo.CameraConfiguration[i].PtzConfiguration.GetDataBit();
                    Cameras[i].PtzStopBits = configurationInfo.CameraConfiguration[i].PtzConfiguration.GetStopBit();
                    Cameras[i].PtzDecoderAddress = configurationInfo.CameraConfiguration[i].PtzConfiguration.GetDecoderAddress();
                }
            }

            // Serial port settings are read only when a serial configuration exists. Baud rate and
            // work mode are cast to Int32.
            if (configurationInfo.SerialConfiguration != null)
            {
                SystemState.BaudRate = (Int32)configurationInfo.SerialConfiguration.baudRate;
                SystemState.Parity = configurationInfo.SerialConfiguration.parity;
                SystemState.FlowControl = configurationInfo.SerialConfiguration.flowControl;
                SystemState.DataBits = configurationInfo.SerialConfiguration.dataBit;
                SystemState.StopBits = configurationInfo.SerialConfiguration.stopBit;
                SystemState.WorkMode = (Int32)configurationInfo.SerialConfiguration.workMode;
            }

            // When the text insertion block's size is positive, the POS protocol comes from its
            // ATM parameters. Otherwise it comes from PosConfiguration. SaveStateSystem follows
            // the same split but writes only EnablePos in the first case.
            if (configurationInfo.TextInsertionCfg.TISize > 0)
            {
                SystemState.EnablePos = configurationInfo.TextInsertionCfg.TIEnable;
                SystemState.TiType = configurationInfo.TextInsertionCfg.TIType;

                NET_DVR_TI_ATM_T ptextInsertionAtmInfo = 
                    configurationInfo.TextInsertionCfg.UTextInParam.InitATMParam();

                SystemState.PosProtocol = (int)ptextInsertionAtmInfo.ATMProType;
            }
            else
            {
                SystemState.PosProtocol = (Int32)configurationInfo.PosConfiguration.AtmType;
            }

            // Thirty-two holiday slots are read when the holiday block's size is positive, so
            // Holidaystate needs 32 entries.
            if (configurationInfo.HolidaysConfig.Size > 0)
            {
                for (int i = 0; i < 32; i++)
                {
                    NET_DVR_HOLIDAY_PARAM holidayParam = configurationInfo.HolidaysConfig.HolidayParam[i];

                    SystemState.Holidaystate[i].EnableHoliday = Convert.ToBoolean(holidayParam.Enable);
                    SystemState.Holidaystate[i].HolidayMode = holidayParam.DateMode;
                    SystemState.Holidaystate[i].HolidayName = holidayParam.HolidayName;
                    
                    // DateMode 1 reads month, week number and weekday. Mode 2 reads year, month
                    // and day. Any other value reads month and day only. Fields the chosen mode
                    // does not use keep their earlier values.
                    switch(holidayParam.DateMode)
                    {
                        case 1:

                            NET_DVR_HOLIDATE_MODEB holidayModeBDate = holidayParam.UHolidays.InitModeB();

                            SystemState.Holidaystate[i].HolidayStartMonth = holidayModeBDate.startmonth;
                            SystemState.Holidaystate[i].HolidayStartWeek = holidayModeBDate.startweeknum;
                            SystemState.Holidaystate[i].HolidayStartWeekDay = holidayModeBDate.startweekday;
                            SystemState.Holidaystate[i].HolidayEndMonth = holidayModeBDate.endmonth;
                            SystemState.Holidaystate[i].HolidayEndWeek = holidayModeBDate.endweeknum;
                            SystemState.Holidaystate[i].HolidayEndWeekDay = holidayModeBDate.endweekday;
                            break;
                        case 2:

                            NET_DVR_HOLIDATE_MODEC holidayModeCDate = holidayParam.UHolidays.InitModeC();

                            SystemState.Holidaystate[i].HolidayStartYear = holidayModeCDate.startyear;
                            SystemState.Holidaystate[i].HolidayStartMonth = holidayModeCDate.startmonth;
                            SystemState.Holidaystate[i].HolidayStartDay = holidayModeCDate.startday;
                            SystemState.Holidaystate[i].HolidayEndYear = holidayModeCDate.endyear;
                            SystemState.Holidaystate[i].HolidayEndMonth = holidayModeCDate.endmonth;
                            SystemState.Holidaystate[i].HolidayEndDay = holidayModeCDate.endday;
                            break;
                        default:

                            NET_DVR_HOLIDATE_MODEA holidayModeADate = holidayParam.UHolidays.InitModeA();
                            SystemState.Holidaystate[i].HolidayStartMonth = holidayModeADate.startmonth;
                            SystemState.Holidaystate[i].HolidayStartDay = holidayModeADate.startday;
                            SystemState.Holidaystate[i].HolidayEndMonth = holidayModeADate.endmonth;
                            SystemState.Holidaystate[i].HolidayEndDay = holidayModeADate.endday;
                            break;
                    }
                }
            }
            if (configurationInfo.HDDManagementCfg != null)
            {
                // A fresh HDD state with sixteen quota entries is built on every load. Each
                // reported channel also gets a fresh entry in the loop below.
                SystemState.HDDState = new HikvisionDeviceStateHDDManagement();
                for (int i=0; i<16; i++)
                {
                    SystemState.HDDState.DiskQuotaPerCamera[i] = new HikvisionDeviceStateHDDDiskQuota();
                }
                // Storage mode comes from DeviceConfig. Capacity reuses totalCapacity divided by
                // 1024 and converted to UInt32, so the 1536000 example gives 1500.
                SystemState.HDDState.HDDStorageMode = configurationInfo.DeviceConfig.StorageMode;
                SystemState.HDDState.HDDCapacityGB = Convert.ToUInt32(totalCapacity / 1024f);

                int numberOfChannels = configurationInfo.NumberOfChannels;
                // When the configuration reports zero channels, the camera configuration count is
                // used instead. SaveStateSystem chooses its count differently and uses the camera
                // count only on Tvn50.
                if (numberOfChannels == 0)
                {
                    numberOfChannels = configurationInfo.CameraConfiguration.Count;
                }

                for (int i = 0; i < numberOfChannels; i++)
                {
                    // Each reported channel gets a fresh quota entry holding its used picture and
                    // record capacity and the two maximum capacities, converted to Int32.
                    SystemState.HDDState.DiskQuotaPerCamera[i] = new HikvisionDeviceStateHDDDiskQuota();
                    SystemState.HDDState.DiskQuotaPerCamera[i].HDDUsedPicCapacity
                        = configurationInfo.HDDManagementCfg.UsedPictureCapacity(i);
                    SystemState.HDDState.DiskQuotaPerCamera[i].HDDUsedRecCapacity
                        = configurationInfo.HDDManagementCfg.UsedRecordCapacity(i);
                    SystemState.HDDState.DiskQuotaPerCamera[i].MaxPictureCapacity
                        = Convert.ToInt32(configurationInfo.HDDManagementCfg.GetMaxPictureCapacity(i));
                    SystemState.HDDState.DiskQuotaPerCamera[i].MaxRecordCapacity
                        = Convert.ToInt32(configurationInfo.HDDManagementCfg.GetMaxRecordCapacity(i));
                }
                // Dual-stream and group support are inferred from whether those sub-blocks have a
                // nonzero size. SaveStateSystem writes the ratios or group cameras back only when
                // the matching flag is true.
                SystemState.HDDState.IsSupportedDualStreamHdd = configurationInfo.HDDManagementCfg.DualStreamDiskCfg.Size != 0;
                SystemState.HDDState.DualStreamNormRecRatio = configurationInfo.HDDManagementCfg.DualStreamRecCapacityRatio;
                SystemState.HDDState.DualStreamPictureRatio = configurationInfo.HDDManagementCfg.DualStreamPicCapacityRatio;
                SystemState.HDDState.DualStreamThinRecRatio = configurationInfo.HDDManagementCfg.DualStreamThinCapacityRatio;

                SystemState.HDDState.IsSupportedGroupHdd = configurationInfo.HDDManagementCfg.DiskGroupCfg.Size != 0;
                SystemState.HDDState.NumberOfHddGroup = configurationInfo.HDDManagementCfg.HDDGroupCount;
                SystemState.HDDState.GrpCameras = configurationInfo.HDDManagementCfg.HDDGroupCameras; 
            }
            // Advanced system settings load last, and only when that block exists.
            if (configurationInfo.AdvSysConfig != null)
            {
                LoadStateNetraAdvSystem(configurationInfo);
            }
        }

        /// <summary>
        /// Brute force save methods for Tvr models, please use EVA other devices
        /// </summary>
        /// <param name="configurationInfo"></param>
        public void BulkSaveStateNvr(ConfigurationDeviceInterop configurationInfo)
        {
            // Runs the alarm, network, notification and system writers with _bulkPushCfg set.
            // Cameras, vstream and PoE are not written. The flag is cleared at the end, so later
            // SaveState calls take the full paths.
            _bulkPushCfg = true;
            SaveStateAlarms(configurationInfo);
            SaveStateNetwork(configurationInfo);
            SaveStateNotifications(configurationInfo);
            SaveStateSystem(configurationInfo);
            _bulkPushCfg = false;
        }

        /// <summary>
        /// Saves all the local state values back to the Hikvision settings member.
        /// </summary>
        /// <param name="configurationInfo">Hikvision configuration info.</param>
        public void SaveState(ConfigurationDeviceInterop configurationInfo)
        {
            // Cameras are saved by position while both lists have entries. Unlike LoadState, which
            // matches driver cameras by slot, this method takes DeviceDriver.Cameras[i], so the
            // driver list order must match the configuration order.
            for (int i = 0; i < configurationInfo.CameraConfiguration.Count; i++)
            {
                // Extra configuration cameras beyond the state list are left unsaved.
                if (_cameras.Count <= i)
                {
                    break;
                }

                var hikvisionStateCamera = _cameras[i];
                var hikvisionConfigurationCamera = configurationInfo.CameraConfiguration[i];
                Camera curCamera = null;
                // Without a driver, curCamera stays null. SaveStateCamera then skips the
                // driver-side fields and the trigger channel loop.
                if (DeviceDriver != null)
                {
                     curCamera = DeviceDriver.Cameras[i];
                }
                // Enabled is read from the configuration, not the state, so enabling a camera only
                // in the state does not route it through SaveStateCamera here.
                if (hikvisionConfigurationCamera.Enabled)
                {
                    SaveStateCamera(hikvisionStateCamera, hikvisionConfigurationCamera, curCamera);
                    SaveStateRecording(hikvisionStateCamera, hikvisionConfigurationCamera);
                    // IP alarm output triggers are written after the camera settings, for every
                    // non-null output from index 32 up.
                    SaveIPCameraTriggerAlarmOutput(i, hikvisionStateCamera, configurationInfo);
                }
                else if (hikvisionConfigurationCamera.IsIPCamera && curCamera != null && hikvisionStateCamera.IsVisible.HasValue)
                {
                    // For a disabled IP channel, only the visibility flag is pushed to the driver
                    // camera, and only when the state holds a value.
                    curCamera.IsVisible = (bool)hikvisionStateCamera.IsVisible;
                }
            }

            // alarms
            SaveStateAlarms(configurationInfo);

            // network
            SaveStateNetwork(configurationInfo);

            // notifications
            SaveStateNotifications(configurationInfo);

            // system
            SaveStateSystem(configurationInfo);
            
            // vstream
            SaveStateVstream(configurationInfo);

            // PoE port settings are written last, and only by this full save.
            SaveStatePoEPower(configurationInfo);
            
        }

        /// <summary>
        /// Saves one camera chosen by channel number in both lists and by slot in the driver. Here
        /// Enabled comes from the state, and IP alarm output triggers are not written. Find returns
        /// null for a missing number, so the state camera and configuration camera must both exist
        /// for that channel.
        /// </summary>
        public void SaveStateCamera(int cameraNumber, ConfigurationDeviceInterop configurationInfo)
        {
            var hikvisionStateCamera = _cameras.Find(c=>c.CameraIndex==cameraNumber);
            var hikvisionConfigurationCamera = configurationInfo.CameraConfiguration.Find(c=>c.ChannelNumber==cameraNumber);
            Camera curCamera = null;
            if (DeviceDriver != null)
            {
                 curCamera = DeviceDriver.Cameras.Find(c=>c.Slot==cameraNumber);
            }

            // A disabled state camera is left entirely unsaved by this method.
            if (hikvisionStateCamera.Enabled)
            {
                SaveStateCamera(hikvisionStateCamera, hikvisionConfigurationCamera, curCamera);
                SaveStateRecording(hikvisionStateCamera, hikvisionConfigurationCamera);
            }

        }
        
        /// <summary>
        /// Saves all the local state recording properties of a camera back to the 
        /// Hikvision camera configuration member.
        /// </summary>
        /// <param name="cameraState">Local state camera recording to be saved.</param>
        /// <param name="cameraConfiguration">Hikvision camera configuration settings.</param>
        public void SaveStateRecording(HikvisionStateCamera cameraState, 
                    ConfigurationCameraInterop cameraConfiguration)
        {
            // Every field is copied only when non-null, so unset state values leave the loaded
            // configuration unchanged. Compression slots and then schedules follow.
            if (cameraState.PreEvent != null)
            {
                cameraConfiguration.PreRecordTime = (uint)cameraState.PreEvent;
            }
            if (cameraState.PostEvent != null)
            {
                cameraConfiguration.RecordTime = (uint)cameraState.PostEvent; 
            }
            if (cameraState.IsRecordingOn != null)
            {
                // Convert.ToUInt16 turns true into 1 and false into 0.
                cameraConfiguration.Record = Convert.ToUInt16(cameraState.IsRecordingOn);
            }
            if (cameraState.IsRecordingSecondaryStream != null)
            {
                cameraConfiguration.RecordSecondaryStream = Convert.ToBoolean(cameraState.IsRecordingSecondaryStream);
            }
            if (cameraState.ExpiredTime != null)
            {
                cameraConfiguration.RecorderDuration = (int)cameraState.ExpiredTime;
            }
            if (cameraState.IsRedundantOn != null)
            {
                cameraConfiguration.IsRedundant = (bool)cameraState.IsRedundantOn;
            }
            if (cameraState.IsRecordAudio != null)
            {
                cameraConfiguration.IsRecordAudio = (bool)cameraState.IsRecordAudio;
            }
            // Compression is written only when a compression config exists. Each slot is written
            // through the parameter object its getter returns.
            if (cameraConfiguration.CompressionConfig != null)
            {
                var compressionRecordInfo =
                    cameraConfiguration.CompressionConfig.GetRecordParam();
                if (cameraState.Compressions[MainStreamIndex].Resolution != null)
                {
                    // With no resolution abilities, the stored value is written as is. Otherwise
                    // the value is looked up in the abilities: a hit is written, and a miss falls
                    // back to the first ability. List.Find returns a default pair on a miss, and
                    // the key comparison below separates a hit from a miss.
                    if (cameraState.ResolutionAbilities[MainStreamIndex].Count == 0)
                    {
                        compressionRecordInfo.SetResolution((byte)cameraState.Compressions[MainStreamIndex].Resolution);
                    }
                    else
                    {
                        var selectedResolutionKVP = cameraState.ResolutionAbilities[MainStreamIndex].Find(res=> res.Key == cameraState.Compressions[MainStreamIndex].Resolution);

                        if (selectedResolutionKVP.Key == cameraState.Compressions[MainStreamIndex].Resolution)
                        {
                            compressionRecordInfo.SetResolution((byte)cameraState.Compressions[MainStreamIndex].Resolution);
                        }
                        else
                        {
                            compressionRecordInfo.SetResolution((byte)cameraState.ResolutionAbilities[MainStreamIndex][0].Key);
                        }

                    }
                }
                // Quality, frame rate, bitrate type and maximum bitrate are narrowed to byte or
                // uint as the setters require.
                if (cameraState.Compressions[MainStreamIndex].ImageQuality != null)
                {
                    compressionRecordInfo.SetPicQuality((byte)cameraState.Compressions[MainStreamIndex].ImageQuality);
                }
                if (cameraState.Compressions[MainStreamIndex].FrameRate != null)
                {
                    compressionRecordInfo.SetVideoFrameRate((uint)cameraState.Compressions[MainStreamIndex].FrameRate);
                }
                if (cameraState.Compressions[MainStreamIndex].BitrateType != null)
                {
                    compressionRecordInfo.SetBitrateType((byte)cameraState.Compressions[MainStreamIndex].BitrateType);
                }
                if (cameraState.Compressions[MainStreamIndex].IsAudioOn != null)
                {
                    // Audio toggles only bit 0 of the current stream type and keeps every other
                    // bit. For example, 0x80 with audio on becomes 0x81, and 0x81 with audio off
                    // becomes 0x80.
                    byte currentValue = compressionRecordInfo.GetStreamType();
                    if (cameraState.Compressions[MainStreamIndex].IsAudioOn == true)
                    {
                        compressionRecordInfo.SetStreamType((byte)(currentValue | 0x01));
                    }
                    else
                    {
                        compressionRecordInfo.SetStreamType((byte)(currentValue & ~0x01));
                    }
                }
                if (cameraState.Compressions[MainStreamIndex].MaxBitrate != null)
                {
                    compressionRecordInfo.SetVideoBitrate((uint)cameraState.Compressions[MainStreamIndex].MaxBitrate);
                }

                var compressionNetworkInfo =
                    cameraConfiguration.CompressionConfig.GetNetworkParam();
                // Unlike the main stream, the sub stream's resolution is written without the
                // ability check.
                if (cameraState.Compressions[SubStreamIndex].Resolution != null)
                {
                    compressionNetworkInfo.SetResolution((byte)cameraState.Compressions[SubStreamIndex].Resolution);
                }
                if (cameraState.Compressions[SubStreamIndex].ImageQuality != null)
                {
                    compressionNetworkInfo.SetPicQuality((byte)cameraState.Compressions[SubStreamIndex].ImageQuality);
                }
                if (cameraState.Compressions[SubStreamIndex].FrameRate != null)
                {
                    compressionNetworkInfo.SetVideoFrameRate((uint)cameraState.Compressions[SubStreamIndex].FrameRate);
                }
                if (cameraState.Compressions[SubStreamIndex].BitrateType != null)
                {
                    compressionNetworkInfo.SetBitrateType((byte)cameraState.Compressions[SubStreamIndex].BitrateType);
                }
                if (cameraState.Compressions[SubStreamIndex].IsAudioOn != null)
                {
                    byte currentValue = compressionNetworkInfo.GetStreamType();
                    if (cameraState.Compressions[SubStreamIndex].IsAudioOn == true)
                    {
                        compressionNetworkInfo.SetStreamType((byte)(currentValue | 0x01));
                    }
                    else
                    {
                        compressionNetworkInfo.SetStreamType((byte)(currentValue & ~0x01));
                    }
                }
                if (cameraState.Compressions[SubStreamIndex].MaxBitrate != null)
                {
                    compressionNetworkInfo.SetVideoBitrate((uint)cameraState.Compressions[SubStreamIndex].MaxBitrate);
                }

                var compressionEventRecordInfo =
                    cameraConfiguration.CompressionConfig.GetEventRecordingParam();
                if (cameraState.Compressions[EventStreamIndex].Resolution != null)
                {
                    compressionEventRecordInfo.SetResolution((byte)cameraState.Compressions[EventStreamIndex].Resolution);
                }
                if (cameraState.Compressions[EventStreamIndex].ImageQuality != null)
                {
                    compressionEventRecordInfo.SetPicQuality((byte)cameraState.Compressions[EventStreamIndex].ImageQuality);
                }
                if (cameraState.Compressions[EventStreamIndex].FrameRate != null)
                {
                    compressionEventRecordInfo.SetVideoFrameRate((uint)cameraState.Compressions[EventStreamIndex].FrameRate);
                }
                if (cameraState.Compressions[EventStreamIndex].BitrateType != null)
                {
                    compressionEventRecordInfo.SetBitrateType((byte)cameraState.Compressions[EventStreamIndex].BitrateType);
                }
                if (cameraState.Compressions[EventStreamIndex].IsAudioOn != null)
                {
                    byte currentValue = compressionEventRecordInfo.GetStreamType();
                    if (cameraState.Compressions[EventStreamIndex].IsAudioOn == true)
                    {
                        compressionEventRecordInfo.SetStreamType((byte)(currentValue | 0x01));
                    }
                    else
                    {
                        compressionEventRecordInfo.SetStreamType((byte)(currentValue & ~0x01));
                    }
                }
                if (cameraState.Compressions[EventStreamIndex].MaxBitrate != null)
                {
                    compressionEventRecordInfo.SetVideoBitrate((uint)cameraState.Compressions[EventStreamIndex].MaxBitrate);
                }
                // The event recording bit 0x80 is set after the audio bit, and the stream type is
                // read again so the audio change is kept. For example, 0x01 with event recording
                // on becomes 0x81.
                if (cameraState.Compressions[EventStreamIndex].IsEventRecordingOn != null)
                {
                    byte currentValue = compressionEventRecordInfo.GetStreamType();
                    if (cameraState.Compressions[EventStreamIndex].IsEventRecordingOn == true)
                    {
                        compressionEventRecordInfo.SetStreamType((byte)(currentValue | 0x80));
                    }
                    else
                    {
                        compressionEventRecordInfo.SetStreamType((byte)(currentValue & ~0x80));
                    }
                }

                INET_DVR_COMPRESSION_INFO compressionScheduleRecordInfo;
                // The schedule stream source uses the same Dvsrxu/Tvr40 test as
                // LoadStateRecording.
                if (DeviceType == DeviceType.Dvsrxu || DeviceType == DeviceType.Tvr40)
                {
                    compressionScheduleRecordInfo =
                        cameraConfiguration.Tvr40TimelapseConfig.struTimeLapsePara;
                }
                else
                {
                    compressionScheduleRecordInfo =
                        cameraConfiguration.CompressionConfig.GetTimelapseParam();
                }
                if (cameraState.Compressions[ScheduleStreamIndex].Resolution != null)
                {
                    compressionScheduleRecordInfo.SetResolution((byte)cameraState.Compressions[ScheduleStreamIndex].Resolution);
                }
                if (cameraState.Compressions[ScheduleStreamIndex].ImageQuality != null)
                {
                    compressionScheduleRecordInfo.SetPicQuality((byte)cameraState.Compressions[ScheduleStreamIndex].ImageQuality);
                }
                if (cameraState.Compressions[ScheduleStreamIndex].FrameRate != null)
                {
                    compressionScheduleRecordInfo.SetVideoFrameRate((uint)cameraState.Compressions[ScheduleStreamIndex].FrameRate);
                }
                if (cameraState.Compressions[ScheduleStreamIndex].BitrateType != null)
                {
                    compressionScheduleRecordInfo.SetBitrateType((byte)cameraState.Compressions[ScheduleStreamIndex].BitrateType);
                }
                if (cameraState.Compressions[ScheduleStreamIndex].IsAudioOn != null)
                {
                    byte currentValue = compressionScheduleRecordInfo.GetStreamType();
                    if (cameraState.Compressions[ScheduleStreamIndex].IsAudioOn == true)
                    {
                        compressionScheduleRecordInfo.SetStreamType((byte)(currentValue | 0x01));
                    }
                    else
                    {
                        compressionScheduleRecordInfo.SetStreamType((byte)(currentValue & ~0x01));
                    }
                }
                if (cameraState.Compressions[ScheduleStreamIndex].MaxBitrate != null)
                {
                    compressionScheduleRecordInfo.SetVideoBitrate((uint)cameraState.Compressions[ScheduleStreamIndex].MaxBitrate);
                }

                // The alarm stream is written only when the state has a fifth compression slot.
                if (cameraState.Compressions.Count > 4)
                {
                    var compressionAlarmRecordInfo =
                        cameraConfiguration.CompressionConfig.GetAlarmRecordingParam();
                    if (cameraState.Compressions[AlarmStreamIndex].Resolution != null)
                    {
                        compressionAlarmRecordInfo.SetResolution((byte)cameraState.Compressions[AlarmStreamIndex].Resolution);
                    }
                    if (cameraState.Compressions[AlarmStreamIndex].ImageQuality != null)
                    {
                        compressionAlarmRecordInfo.SetPicQuality((byte)cameraState.Compressions[AlarmStreamIndex].ImageQuality);
                    }
                    if (cameraState.Compressions[AlarmStreamIndex].FrameRate != null)
                    {
                        compressionAlarmRecordInfo.SetVideoFrameRate((uint)cameraState.Compressions[AlarmStreamIndex].FrameRate);
                    }
                    if (cameraState.Compressions[AlarmStreamIndex].BitrateType != null)
                    {
                        compressionAlarmRecordInfo.SetBitrateType((byte)cameraState.Compressions[AlarmStreamIndex].BitrateType);
                    }
                    if (cameraState.Compressions[AlarmStreamIndex].IsAudioOn != null)
                    {
                        byte currentValue = compressionAlarmRecordInfo.GetStreamType();
                        if (cameraState.Compressions[AlarmStreamIndex].IsAudioOn == true)
                        {
                            compressionAlarmRecordInfo.SetStreamType((byte)(currentValue | 0x01));
                        }
                        else
                        {
                            compressionAlarmRecordInfo.SetStreamType((byte)(currentValue & ~0x01));
                        }
                    }
                    if (cameraState.Compressions[AlarmStreamIndex].MaxBitrate != null)
                    {
                        compressionAlarmRecordInfo.SetVideoBitrate((uint)cameraState.Compressions[AlarmStreamIndex].MaxBitrate);
                    }
                }
            }

            // Every day held in RecordingSchedules is written back by index. The nullable casts
            // need IsRecordAllDayOn, RecordingType, Param and each period's fields to be set, or
            // they throw InvalidOperationException.
            List<HikvisionStateCamera.HikvisionStateCameraSchedule> recordingSchedules = 
                cameraState.RecordingSchedules;
            for (int i = 0; i < recordingSchedules.Count; i++)
            {
                HikvisionStateCamera.HikvisionStateCameraSchedule schedule = recordingSchedules[i];
                int recordType = (int)schedule.RecordingType;
                int recordParam = (int)schedule.Param;
                cameraConfiguration.DvrRecord.SetRecordAllDay(i, (bool)schedule.IsRecordAllDayOn,
                    recordType, recordParam);
                // The array passed for each day holds exactly the state's periods for that day, in
                // list order.
                NET_DVR_RECORDSCHED[] dvrSchedules = new NET_DVR_RECORDSCHED[schedule.SchedulePeriods.Count];
                for (int j = 0; j < dvrSchedules.Length; j++)
                {
                    var schedulePeriod = schedule.SchedulePeriods[j];
                    dvrSchedules[j].RecordTime.StartHour = (byte)schedulePeriod.StartHour;
                    dvrSchedules[j].RecordTime.StartMin = (byte)schedulePeriod.StartMin;
                    dvrSchedules[j].RecordTime.StopHour = (byte)schedulePeriod.StopHour;
                    dvrSchedules[j].RecordTime.StopMin = (byte)schedulePeriod.StopMin;
                    dvrSchedules[j].RecordType = (byte)schedulePeriod.RecordingType;
                    dvrSchedules[j].Param = (byte)schedulePeriod.Param;
                }
                // Each day is sent with SetRecordSchedules after its all-day setting has been
                // written.
                cameraConfiguration.DvrRecord.SetRecordSchedules(i, dvrSchedules);
            }
        }

        /// <summary>
        /// Saves all the local state alarm audio settings to the Hikvision configuration
        /// member.
        /// </summary>
        /// <param name="configurationInfo">Hikvision configuration info.</param>
        // for Netra
        private void SaveStateAlarmAudio(ConfigurationDeviceInterop configurationInfo)
        {
            // Skipped entirely during a bulk push. Of the sixteen slots, an empty one is marked
            // for deletion when the configuration allows changes and the state's Delete flag is
            // true. A slot with a size writes the state's file name. The Delete cast needs a value
            // for every empty modifiable slot.
            if (_bulkPushCfg)
            {
                return;
            }
            for (int i = 0; i < 16; i++)
            {
                if (AlarmState.AlarmAudio.AlarmAudioFiles[i].FileSize == 0)
                {
                    // The && stops before the Delete cast when the slot is not modifiable, so
                    // unmodifiable slots need no Delete value.
                    if (configurationInfo.AlarmAudioCfg.AudioFile[i].AudioSupportModifying
                        && (bool)AlarmState.AlarmAudio.AlarmAudioFiles[i].Delete)
                    {
                        configurationInfo.AlarmAudioCfg.AudioFile[i].DeleteAudioFile = 1;
                    }
                }
                else
                {
                    configurationInfo.AlarmAudioCfg.AudioFile[i].AudioFileName = AlarmState.AlarmAudio.AlarmAudioFiles[i].FileName;
                }
            }
            // The play port is written back only when set, and Convert.ToUInt32 rejects a negative
            // value.
            if (AlarmState.AlarmAudio.AudioPort != null)
            {
                configurationInfo.AlarmAudioCfg.AudioPlayPort = Convert.ToUInt32(AlarmState.AlarmAudio.AudioPort);
            }
        }

        /// <summary>
        /// Writes input and output alarms back by position. It stops at the shorter of the
        /// configuration and state lists and skips positions where either side is null. On
        /// isNetraHW devices it then writes buzzer times and, when that block has a size, alarm
        /// audio.
        /// </summary>
        private void SaveStateAlarms(ConfigurationDeviceInterop configurationInfo)
        {
            for (int i = 0; i < configurationInfo.InputAlarms.Count; i++)
            {
                // A state list shorter than the configuration stops the loop, leaving the
                // remaining configuration alarms as they were.
                if (AlarmState.InputAlarms.Count <= i)
                {
                    break;
                }

                var dvrInputAlarmSettings = configurationInfo.InputAlarms[i];
                if (dvrInputAlarmSettings != null && AlarmState.InputAlarms[i] != null)
                {
                    if (AlarmState.InputAlarms[i].AlarmTitle != null)
                    {
                        dvrInputAlarmSettings.AlarmInName = AlarmState.InputAlarms[i].AlarmTitle;
                    }
                    if (AlarmState.InputAlarms[i].SensorType != null)
                    {
                        // Convert.ToByte throws OverflowException for a sensor type above 255.
                        dvrInputAlarmSettings.AlarmType = Convert.ToByte(AlarmState.InputAlarms[i].SensorType);
                    }

                    List<HikvisionStateCamera.HikvisionStateCameraSchedule> scheduleList = AlarmState.InputAlarms[i].Schedules;
                    // The schedule writer returns at once during a bulk push, so bulk saves keep
                    // the configuration's alarm schedules.
                    SaveStateDeviceAlarmInputSchedules(scheduleList, dvrInputAlarmSettings);
                    if (AlarmState.InputAlarms[i].IfActOnAlarm != null)
                    {
                        dvrInputAlarmSettings.IfActOnAlarm = Convert.ToByte(AlarmState.InputAlarms[i].IfActOnAlarm);
                    }

                    // The exception type is rebuilt from zero out of the seven flags, so bits
                    // without a flag here are cleared. For example, full screen, buzzer and FTP on
                    // give 1 + 2 + 512 = 515.
                    int exceptionType = 0;
                    if (AlarmState.InputAlarms[i].ExceptionTypeFullScreenOnAlarm != null && AlarmState.InputAlarms[i].ExceptionTypeFullScreenOnAlarm == true)
                    {
                        exceptionType += 1;
                    }
                    if (AlarmState.InputAlarms[i].ExceptionTypeBuzzerOnAlarm != null && AlarmState.InputAlarms[i].ExceptionTypeBuzzerOnAlarm == true)
                    {
                        exceptionType += 2;
                    }
                    if (AlarmState.InputAlarms[i].ExceptionTypeUploadToClientOnAlarm != null && AlarmState.InputAlarms[i].ExceptionTypeUploadToClientOnAlarm == true)
                    {
                        exceptionType += 4;
                    }
                    if (AlarmState.InputAlarms[i].ExceptionTypeTriggerAlarmOutOnAlarm != null && AlarmState.InputAlarms[i].ExceptionTypeTriggerAlarmOutOnAlarm == true)
                    {
                        exceptionType += 8;
                    }
                    if (AlarmState.InputAlarms[i].ExceptionTypeSendEmailOnAlarm != null && AlarmState.InputAlarms[i].ExceptionTypeSendEmailOnAlarm == true)
                    {
                        exceptionType += 16;
                    }
                    if (AlarmState.InputAlarms[i].ExceptionTypePlayAudioOn != null && AlarmState.InputAlarms[i].ExceptionTypePlayAudioOn == true)
                    {
                        exceptionType += 64;
                    }
                    if (AlarmState.InputAlarms[i].ExceptionTypeUploadFTPOn != null && AlarmState.InputAlarms[i].ExceptionTypeUploadFTPOn == true)
                    {
                        exceptionType += 512;
                    }
                    dvrInputAlarmSettings.ExceptionType = (UInt32)exceptionType;
                    // PlayAlarmAudioFile is copied without a null check, unlike the fields around
                    // it.
                    dvrInputAlarmSettings.PlayAlarmAudioFile = AlarmState.InputAlarms[i].TriggerAlarmAudioFile;

                    if (AlarmState.InputAlarms[i].TriggerOutputAlarm1 != null)
                    {
                        dvrInputAlarmSettings.AlarmOutput[0] = Convert.ToByte(AlarmState.InputAlarms[i].TriggerOutputAlarm1);
                    }
                    if (AlarmState.InputAlarms[i].TriggerOutputAlarm2 != null)
                    {
                        dvrInputAlarmSettings.AlarmOutput[1] = Convert.ToByte(AlarmState.InputAlarms[i].TriggerOutputAlarm2);
                    }
                    if (AlarmState.InputAlarms[i].TriggerOutputAlarm3 != null)
                    {
                        dvrInputAlarmSettings.AlarmOutput[2] = Convert.ToByte(AlarmState.InputAlarms[i].TriggerOutputAlarm3);
                    }
                    if (AlarmState.InputAlarms[i].TriggerOutputAlarm4 != null)
                    {
                        dvrInputAlarmSettings.AlarmOutput[3] = Convert.ToByte(AlarmState.InputAlarms[i].TriggerOutputAlarm4);
                    }

                    // IP alarm output flags go to AlarmOutput slots from 32 up by list position.
                    // Entry 0 goes to slot 32 and entry 1 to slot 33.
                    for (int j = 0; j < AlarmState.InputAlarms[i].TriggerIPAlarmOutput.Count; j++)
                    {
                        dvrInputAlarmSettings.AlarmOutput[j + 32]
                            = Convert.ToByte(AlarmState.InputAlarms[i].TriggerIPAlarmOutput[j]);
                    }
                    // The per-camera lists are indexed by position j, while the device arrays use
                    // Cameras[j].CameraIndex, mirroring the load. Every PTZ list must be at least
                    // as long as RecordCameras because the same j indexes them all.
                    for (int j = 0; j < AlarmState.InputAlarms[i].RecordCameras.Count; j++)
                    {
                        int cameraIndex = Cameras[j].CameraIndex;
                        if (AlarmState.InputAlarms[i].RecordCameras[j] != null)
                        {
                            dvrInputAlarmSettings.RecordChannel[cameraIndex]
                                = Convert.ToByte(AlarmState.InputAlarms[i].RecordCameras[j]);
                        }

                        if (AlarmState.InputAlarms[i].PtzIfPreset[j] != null)
                        {
                            dvrInputAlarmSettings.IfEnablePresetPoints[cameraIndex]
                                = Convert.ToByte(AlarmState.InputAlarms[i].PtzIfPreset[j]);
                        }
                        if (AlarmState.InputAlarms[i].PtzPresetNumber[j] != null)
                        {
                            dvrInputAlarmSettings.PtzPresetPoint[cameraIndex]
                                = Convert.ToByte(AlarmState.InputAlarms[i].PtzPresetNumber[j]);
                        }

                        if (AlarmState.InputAlarms[i].PtzIfPresetTour[j] != null)
                        {
                            dvrInputAlarmSettings.IfCruiseSequence[cameraIndex]
                                = Convert.ToByte(AlarmState.InputAlarms[i].PtzIfPresetTour[j]);
                        }
                        if (AlarmState.InputAlarms[i].PtzPresetTourNumber[j] != null)
                        {
                            dvrInputAlarmSettings.CruiseSequenceNumber[cameraIndex]
                                = Convert.ToByte(AlarmState.InputAlarms[i].PtzPresetTourNumber[j]);
                        }

                        if (AlarmState.InputAlarms[i].PtzIfShadowTour[j] != null)
                        {
                            dvrInputAlarmSettings.IfPtzTrackCruise[cameraIndex]
                                = Convert.ToByte(AlarmState.InputAlarms[i].PtzIfShadowTour[j]);
                        }
                        if (AlarmState.InputAlarms[i].PtzShadowTourNumber[j] != null)
                        {
                            dvrInputAlarmSettings.PtzTrackCruiseNumber[cameraIndex]
                                = Convert.ToByte(AlarmState.InputAlarms[i].PtzShadowTourNumber[j]);
                        }
                    }
                }
            }

            // output alarms
            for (int i = 0; i < configurationInfo.OutputAlarms.Count; i++)
            {
                // Output alarms stop at the shorter list, as the inputs do. Delay and name are
                // written only when set, and the schedules follow.
                if (AlarmState.OutputAlarms.Count <= i)
                {
                    break;
                }

                var newOutputAlarm = AlarmState.OutputAlarms[i];
                var dvrOutputAlarmSettings = configurationInfo.OutputAlarms[i];
                if (newOutputAlarm != null && dvrOutputAlarmSettings != null)
                {
                    if (newOutputAlarm.AlarmDuration != null)
                    {
                        // AlarmDuration is cast to UInt32, so it needs to be non-negative to keep
                        // its value.
                        dvrOutputAlarmSettings.Delay = (UInt32)newOutputAlarm.AlarmDuration;
                    }
                    if (newOutputAlarm.AlarmOutputName != null)
                    {
                        dvrOutputAlarmSettings.Name = newOutputAlarm.AlarmOutputName;
                    }

                    List<HikvisionStateCamera.HikvisionStateCameraSchedule> scheduleList = newOutputAlarm.Schedules;
                    SaveStateDeviceAlarmOutputSchedules(scheduleList, dvrOutputAlarmSettings);
                }
            }

            // Buzzer times are stored in DeviceConfig only for isNetraHW devices. Alarm audio is
            // saved only when its block has a size, and SaveStateAlarmAudio itself returns early
            // during a bulk push.
            if (isNetraHW)
            {
                if (AlarmState.AlarmAudio.SystemBuzzTime != null)
                {
                    configurationInfo.DeviceConfig.SystemBuzzer = Convert.ToByte(AlarmState.AlarmAudio.SystemBuzzTime);
                }

                if (AlarmState.AlarmAudio.CameraBuzzTime != null)
                {
                    configurationInfo.DeviceConfig.CameraBuzzer = Convert.ToByte(AlarmState.AlarmAudio.CameraBuzzTime);
                }

                if (configurationInfo.AlarmAudioCfg.Size > 0)
                {
                    SaveStateAlarmAudio(configurationInfo);
                } 
            }
        }

        /// <summary>
        /// Writes each day's periods back by index, and is skipped during a bulk push. Each day
        /// gets a fresh array sized to its period count, and fields left null in a period stay at
        /// the struct default of zero.
        /// </summary>
        private void SaveStateDeviceAlarmInputSchedules(List<HikvisionStateCamera.HikvisionStateCameraSchedule> scheduleList, 
            INET_DVR_ALARMINCFG dvrSchedules)
        {
            if (_bulkPushCfg)
            {
                return;
            }
            for (int i = 0; i < scheduleList.Count; i++)
            {
                HikvisionStateCamera.HikvisionStateCameraSchedule schedule = scheduleList[i];
                // The new array replaces the day's period list in one SetSchedules call, so a
                // removed state period is not carried over.
                NET_DVR_SCHEDTIME[] dvrScheduleList = new NET_DVR_SCHEDTIME[schedule.SchedulePeriods.Count];
                for (int j = 0; j < dvrScheduleList.Length; j++)
                {
                    HikvisionStateCamera.HikvisionStateCameraSchedulePeriod schedulePeriod = schedule.SchedulePeriods[j];
                    if (schedulePeriod.StartHour != null)
                    {
                        dvrScheduleList[j].StartHour = (byte) schedulePeriod.StartHour;
                    }
                    if (schedulePeriod.StartMin != null)
                    {
                        dvrScheduleList[j].StartMin = (byte) schedulePeriod.StartMin;
                    }
                    if (schedulePeriod.StopHour != null)
                    {
                        dvrScheduleList[j].StopHour = (byte) schedulePeriod.StopHour;
                    }
                    if (schedulePeriod.StopMin != null)
                    {
                        dvrScheduleList[j].StopMin = (byte) schedulePeriod.StopMin;
                    }
                }
                dvrSchedules.SetSchedules(i, dvrScheduleList);
            }
        }

        /// <summary>
        /// Output alarm counterpart of the input schedule writer, with the same bulk skip and the
        /// same null handling for period fields.
        /// </summary>
        private void SaveStateDeviceAlarmOutputSchedules(List<HikvisionStateCamera.HikvisionStateCameraSchedule> scheduleList,
            INET_DVR_ALARMOUTCFG dvrSchedules)
        {
            if (_bulkPushCfg)
            {
                return;
            }
            for (int i = 0; i < scheduleList.Count; i++)
            {
                HikvisionStateCamera.HikvisionStateCameraSchedule schedule = scheduleList[i];
                NET_DVR_SCHEDTIME[] dvrScheduleList = new NET_DVR_SCHEDTIME[schedule.SchedulePeriods.Count];
                for (int j = 0; j < dvrScheduleList.Length; j++)
                {
                    HikvisionStateCamera.HikvisionStateCameraSchedulePeriod schedulePeriod = schedule.SchedulePeriods[j];
                    if (schedulePeriod.StartHour != null)
                    {
                        dvrScheduleList[j].StartHour = (byte)schedulePeriod.StartHour;
                    }
                    if (schedulePeriod.StartMin != null)
                    {
                        dvrScheduleList[j].StartMin = (byte)schedulePeriod.StartMin;
                    }
                    if (schedulePeriod.StopHour != null)
                    {
                        dvrScheduleList[j].StopHour = (byte)schedulePeriod.StopHour;
                    }
                    if (schedulePeriod.StopMin != null)
                    {
                        dvrScheduleList[j].StopMin = (byte)schedulePeriod.StopMin;
                    }
                }
                dvrSchedules.SetSchedules(i, dvrScheduleList);
            }
        }

        /// <summary>
        /// Writes the work mode first. For modes below 2 it writes the bond MTU and master
        /// interface when set; for other modes it writes the default route and every card's address
        /// settings. NAT and extra alarm host fields go to the nested V30 block in both cases, so
        /// for example mode 1 leaves the per-card settings unchanged.
        /// </summary>
        private void SaveStateNetBonding_Multi(ConfigurationDeviceInterop configurationInfo)
        {
            NET_DVR_NETCFG_COMPLEX multiNetworkCfg =
                (NET_DVR_NETCFG_COMPLEX)configurationInfo.NetworkConfig.NetworkSettings;
            multiNetworkCfg.WorkMode = Convert.ToByte(NetworkState.WorkMode);
            if (NetworkState.WorkMode < 2)
            {
                if (NetworkState.MTU.HasValue)
                    multiNetworkCfg.NetBonding.BondMTU = (UInt16)NetworkState.MTU;
                if (NetworkState.MainNIC.HasValue)
                    multiNetworkCfg.NetBonding.BondMasterNIC = (Byte)NetworkState.MainNIC;
            }
            else
            {
                // In per-card mode, DefaultRoute must hold a value for the byte cast. Each card is
                // edited through a local and assigned back into NICCardCfg at the same index.
                multiNetworkCfg.NicCards.DefaultRoute = (byte)NetworkState.DefaultRoute;
                for (int i = 0; i < multiNetworkCfg.NicCards.NetworkCardNum; i++)
                {
                    NET_DVR_ETHERNET_MULTI nicCard = multiNetworkCfg.NicCards.NICCardCfg[i];
                    nicCard.NetInterface = (UInt16)NetworkState.NICCardState[i].NicInterface;
                    nicCard.IpAddress = NetworkState.NICCardState[i].IpAddress;
                    nicCard.IpAddressMask = NetworkState.NICCardState[i].SubnetMask;
                    nicCard.GatewayIpAddr.IpAddress = NetworkState.NICCardState[i].Gateway;
                    nicCard.EnableDHCP = (Boolean)NetworkState.NICCardState[i].EnableDHCP;
                    // Convert.ToUInt16 throws OverflowException for an MTU above 65535.
                    nicCard.MTU = Convert.ToUInt16(NetworkState.NICCardState[i].MTU);
                    multiNetworkCfg.NicCards.NICCardCfg[i] = nicCard;
                }
            }

            NET_DVR_NETCFG_V30 netGenCfg = multiNetworkCfg.NetGenCfg;
            netGenCfg.NatFlag = Convert.ToByte(NetworkState.EnableNAT);
            netGenCfg.NatHttpPort = Convert.ToUInt16(NetworkState.NATHttpPort);
            netGenCfg.NatCommandPort = Convert.ToUInt16(NetworkState.NATServerPort);
            netGenCfg.AlarmHost2IpAddr.IpAddress = StateNetraAdvNet.AlarmHost2IpAddress;
            netGenCfg.AlarmHost2IpPort = Convert.ToUInt16(StateNetraAdvNet.AlarmHost2Port);
            netGenCfg.AlarmHost3IpAddr.IpAddress = StateNetraAdvNet.AlarmHost3IpAddress;
            netGenCfg.AlarmHost3IpPort = Convert.ToUInt16(StateNetraAdvNet.AlarmHost3Port);
        }

        /// <summary>
        /// Writes isNetraHW extras first, then the general fields, NTP, email, NFS, SNMP, FTP, UPnP
        /// and DDNS. Most writes need a non-null state value, but the two NTP update flags and the
        /// UPnP settings are written whenever their block allows.
        /// </summary>
        private void SaveStateNetwork(ConfigurationDeviceInterop configurationInfo)
        {
            if (isNetraHW)
            {
                if (isMultiNetwork)
                {
                    SaveStateNetBonding_Multi(configurationInfo);
                }
                else
                {
                    // A single-interface isNetraHW device edits the V30 form and assigns it back
                    // to NetworkSettings, so SaveGeneralNetworkState then works on the updated
                    // settings.
                    NET_DVR_NETCFG_V30 netGenCfg = (NET_DVR_NETCFG_V30)configurationInfo.NetworkConfig.NetworkSettings;
                    netGenCfg.NatFlag = Convert.ToByte(NetworkState.EnableNAT);
                    netGenCfg.NatHttpPort = Convert.ToUInt16(NetworkState.NATHttpPort);
                    netGenCfg.NatCommandPort = Convert.ToUInt16(NetworkState.NATServerPort);
                    // Convert.ToUInt16 turns a null MTU into 0, because this write has no null
                    // check.
                    netGenCfg.MTU = Convert.ToUInt16(NetworkState.MTU);
                    netGenCfg.AlarmHost2IpAddr.IpAddress = StateNetraAdvNet.AlarmHost2IpAddress;
                    netGenCfg.AlarmHost2IpPort = Convert.ToUInt16(StateNetraAdvNet.AlarmHost2Port);
                    netGenCfg.AlarmHost3IpAddr.IpAddress = StateNetraAdvNet.AlarmHost3IpAddress;
                    netGenCfg.AlarmHost3IpPort = Convert.ToUInt16(StateNetraAdvNet.AlarmHost3Port);

                    configurationInfo.NetworkConfig.NetworkSettings = netGenCfg;
                }

                // Email
                var emailInfo = (NET_DVR_EMAILCFG_V30)configurationInfo.NetworkConfig.EmailSettings;
                if (NetworkState.EmailEnableSSL != null)
                {
                    emailInfo.EnableSSL = (bool)NetworkState.EmailEnableSSL;
                }
                if (NetworkState.EmailSmtpPort != null)
                {
                    emailInfo.SMTPPort = (int)NetworkState.EmailSmtpPort;
                }

                if (configurationInfo.AdvNetConfig != null)
                {
                    SaveStateNetHDD(configurationInfo);

                    // Telnet is written only when the device reports telnet support at both
                    // levels. The state value goes through Convert.ToBoolean, which maps null to
                    // false.
                    if (configurationInfo.AdvNetConfig.IsDeviceSupportTelnet
                        && configurationInfo.AdvNetConfig.NetTelnetCfg.IsTelnetSupported)
                    {
                        configurationInfo.AdvNetConfig.NetTelnetCfg.EnableTelnet =
                            Convert.ToBoolean(StateNetraAdvNet.EnableTelnet);
                    }
                }
            }

            // general network settings
            SaveGeneralNetworkState(configurationInfo.NetworkConfig.NetworkSettings);

            if (NetworkState.EnableNtp != null)
            {
                configurationInfo.NetworkConfig.NtpSettings.enableNtp = Convert.ToByte(NetworkState.EnableNtp);
            }
            if (NetworkState.NtpTimeSyncInterval != null)
            {
                configurationInfo.NetworkConfig.NtpSettings.syncInterval = Convert.ToUInt16(NetworkState.NtpTimeSyncInterval);
            }
            // NtpServer is replaced only when both the state and the configuration hold a value.
            if (NetworkState.NtpServer != null && configurationInfo.NetworkConfig.NtpSettings.NtpServer != null)
            {
                configurationInfo.NetworkConfig.NtpSettings.NtpServer = NetworkState.NtpServer;
            }
            if (NetworkState.NtpPort != null)
            {
                configurationInfo.NetworkConfig.NtpSettings.ntpPort = Convert.ToUInt16(NetworkState.NtpPort);
            }
            if (NetworkState.NtpOffsetHours != null)
            {
                // Convert.ToSByte keeps the offset's sign and needs it within -128 to 127.
                configurationInfo.NetworkConfig.NtpSettings.timeDifferenceHour = Convert.ToSByte(NetworkState.NtpOffsetHours);
            }
            if (NetworkState.NtpOffsetMinutes != null)
            {
                configurationInfo.NetworkConfig.NtpSettings.timeDifferenceMinute = Convert.ToSByte(NetworkState.NtpOffsetMinutes);
            }

            // These two flags are written even when unset, because Convert.ToByte gives 0 for
            // false or null.
            configurationInfo.NetworkConfig.NtpSettings.AllowTimeUpdateFromExternal = Convert.ToByte(NetworkState.AllowTimeUpdateFromExternal);
            configurationInfo.NetworkConfig.NtpSettings.AllowMultiUpdatePerDay = Convert.ToByte(NetworkState.AllowMultiUpdatePerDay);

            if (NetworkState.EmailSenderName != null)
            {
                configurationInfo.NetworkConfig.EmailSettings.SenderName = NetworkState.EmailSenderName;
            }
            if (NetworkState.EmailSenderAddress != null)
            {
                configurationInfo.NetworkConfig.EmailSettings.SenderAddress = NetworkState.EmailSenderAddress;
            }
            if (NetworkState.EmailEnableAuthentication != null)
            {
                // The authentication flag becomes 1 or 0 in the byte field.
                configurationInfo.NetworkConfig.EmailSettings.EnableAuthentication = Convert.ToByte(NetworkState.EmailEnableAuthentication);
            }
            if (NetworkState.EmailSenderUsername != null)
            {
                configurationInfo.NetworkConfig.EmailSettings.Username = NetworkState.EmailSenderUsername;
            }
            if (NetworkState.EmailSenderPassword != null)
            {
                configurationInfo.NetworkConfig.EmailSettings.Password = NetworkState.EmailSenderPassword;
            }
            if (NetworkState.EmailReceiverName1 != null)
            {
                configurationInfo.NetworkConfig.EmailSettings.ReceiverName1 = NetworkState.EmailReceiverName1;
            }
            if (NetworkState.EmailReceiverAddress1 != null)
            {
                configurationInfo.NetworkConfig.EmailSettings.ReceiverAddress1 = NetworkState.EmailReceiverAddress1;
            }
            if (NetworkState.EmailReceiverName2 != null)
            {
                configurationInfo.NetworkConfig.EmailSettings.ReceiverName2 = NetworkState.EmailReceiverName2;
            }
            if (NetworkState.EmailReceiverAddress2 != null)
            {
                configurationInfo.NetworkConfig.EmailSettings.ReceiverAddress2 = NetworkState.EmailReceiverAddress2;
            }
            if (NetworkState.EmailReceiverName3 != null)
            {
                configurationInfo.NetworkConfig.EmailSettings.ReceiverName3 = NetworkState.EmailReceiverName3;
            }
            if (NetworkState.EmailReceiverAddress3 != null)
            {
                configurationInfo.NetworkConfig.EmailSettings.ReceiverAddress3 = NetworkState.EmailReceiverAddress3;
            }
            if (NetworkState.StmpServer != null)
            {
                configurationInfo.NetworkConfig.EmailSettings.SmtpServer = NetworkState.StmpServer;
            }
            if (NetworkState.EmailEnableAttachSnapshots != null)
            {
                configurationInfo.NetworkConfig.EmailSettings.EnableAttachment = Convert.ToByte(NetworkState.EmailEnableAttachSnapshots);
            }
            if (NetworkState.EmailAttachSnapshotsNumber != null)
            {
                // MailInterval is filled from the snapshot count, which must be within 0 to 255.
                configurationInfo.NetworkConfig.EmailSettings.MailInterval = Convert.ToByte(NetworkState.EmailAttachSnapshotsNumber);
            }

            // nfs
            for (int i = 0; i < NetworkState.NfsDisks.Count; i++)
            {
                // Each NFS disk is written at the same index in the configuration array, so the
                // array must be at least as long as NfsDisks. Both fields are skipped when the
                // array is null.
                if (NetworkState.NfsDisks[i].NfsDirectory != null && configurationInfo.NetworkConfig.NfsSettings.nfsDiskParameters != null)
                {
                    configurationInfo.NetworkConfig.NfsSettings.nfsDiskParameters[i].NfsDirectory = NetworkState.NfsDisks[i].NfsDirectory;
                }
                if (NetworkState.NfsDisks[i].NfsHostIpAddress != null && configurationInfo.NetworkConfig.NfsSettings.nfsDiskParameters != null)
                {
                    configurationInfo.NetworkConfig.NfsSettings.nfsDiskParameters[i].NfsHostIpAddress = NetworkState.NfsDisks[i].NfsHostIpAddress;
                }
            }

            // SNMP
            if (NetworkState.SnmpEnabled != null)
            {
                // SNMP fields are written whenever set, without the size check the load applies.
                configurationInfo.NetworkConfig.SNMPConfig.Enable = Convert.ToByte(NetworkState.SnmpEnabled);
            }
            if (NetworkState.Version != null)
            {
                configurationInfo.NetworkConfig.SNMPConfig.Version = Convert.ToByte(NetworkState.Version);
            }
            if (NetworkState.SnmpPort != null)
            {
                configurationInfo.NetworkConfig.SNMPConfig.ServerPort = Convert.ToUInt16(NetworkState.SnmpPort);
            }
            if (NetworkState.SnmpReadCommunity != null)
            {
                configurationInfo.NetworkConfig.SNMPConfig.ReadCommunity = NetworkState.SnmpReadCommunity;
            }
            if (NetworkState.SnmpWriteCommunity != null)
            {
                configurationInfo.NetworkConfig.SNMPConfig.WriteCommunity = NetworkState.SnmpWriteCommunity;
            }
            if (NetworkState.TrapAddress != null)
            {
                configurationInfo.NetworkConfig.SNMPConfig.TrapHostIP = NetworkState.TrapAddress;
            }
            if (NetworkState.TrapPort != null)
            {
                configurationInfo.NetworkConfig.SNMPConfig.TrapHostPort = Convert.ToUInt16(NetworkState.TrapPort);
            }

            // FTP
            if (NetworkState.EnableFtp != null)
            {
                // FTP enable, port and directory level are stored as unsigned 32-bit values, and
                // the two directory modes as 16-bit values.
                configurationInfo.NetworkConfig.FTPConfig.EnableFTP = Convert.ToUInt32(NetworkState.EnableFtp);
            }
            if (NetworkState.FtpServerIpAddress != null)
            {
                configurationInfo.NetworkConfig.FTPConfig.FTPServer = NetworkState.FtpServerIpAddress;
            }
            if (NetworkState.FtpPort != null)
            {
                configurationInfo.NetworkConfig.FTPConfig.FTPPort = Convert.ToUInt32(NetworkState.FtpPort);
            }
            if (NetworkState.FtpUsername != null)
            {
                configurationInfo.NetworkConfig.FTPConfig.FTPUserName = NetworkState.FtpUsername;
            }
            if (NetworkState.FtpPassword != null)
            {
                configurationInfo.NetworkConfig.FTPConfig.FTPPassword = NetworkState.FtpPassword;
            }
            if (NetworkState.FtpDirectory != null)
            {
                configurationInfo.NetworkConfig.FTPConfig.DirLevel = Convert.ToUInt32(NetworkState.FtpDirectory);
            }
            if (NetworkState.FtpParentDirectory != null)
            {
                configurationInfo.NetworkConfig.FTPConfig.TopDirMode = Convert.ToUInt16(NetworkState.FtpParentDirectory);
            }
            if (NetworkState.FtpChildDirectory != null)
            {
                configurationInfo.NetworkConfig.FTPConfig.SubDirMode = Convert.ToUInt16(NetworkState.FtpChildDirectory);
            }

            // UPnP
            if (configurationInfo.NetworkConfig.UPnPConfig.Size > 0)
            {
                // The enable flag and mapping type are written whenever the UPnP block has a size.
                // Mapping type 0 also sets EnableNat to 1 and writes the three external ports as
                // manual mappings, while other types leave the mappings alone.
                configurationInfo.NetworkConfig.UPnPConfig.EnableUpnp = Convert.ToUInt16(NetworkState.EnableUPnP);
                configurationInfo.NetworkConfig.UPnPConfig.NatType = Convert.ToByte(NetworkState.UPnPMappedType);
                if (NetworkState.UPnPMappedType == 0)
                {
                    configurationInfo.NetworkConfig.UPnPConfig.EnableNat = 1;

                    for (int i = 0; i < 3; i++)
                    {
                        // Mapping index i takes the external port of state entry i, so
                        // UPnPNATState needs three entries.
                        configurationInfo.NetworkConfig.UPnPConfig.ManuallyMappedNATPort(i, Convert.ToUInt16(NetworkState.UPnPNATState[i].ExternalPort));
                    }
                }
            }

            // DDNS is left untouched during a bulk push.
            if (!_bulkPushCfg)
            {
                SaveStateNetworkDDNS(configurationInfo);
            }
        }

        /// <summary>
        /// Save network properties that are common across all device types
        /// </summary>
        /// <param name="NetConfig"></param>
        private void SaveGeneralNetworkState(INET_DVR_NETCFG NetConfig)
        {
            // Writes the fields shared by every network layout. DNS servers and the multicast
            // address are written on every save. The address, ports, DHCP and PPPoE are written
            // only outside a bulk push.
            if (NetworkState.DnsServer1 != null)
            {
                NetConfig.DnsServer1 = NetworkState.DnsServer1;
            }
            if (NetworkState.DnsServer2 != null)
            {
                NetConfig.DnsServer2 = NetworkState.DnsServer2;
            }
            if (NetworkState.MulticastAddress != null)
            {
                NetConfig.MultiCastIp = NetworkState.MulticastAddress;
            }

            // The bulk return placed here means a bulk push never changes the device's address,
            // ports or PPPoE login.
            if (_bulkPushCfg)
            {
                return;
            }

            if (NetworkState.IpAddress != null)
            {
                NetConfig.Ethernet1.IpAddress = NetworkState.IpAddress;
            }
            if (NetworkState.SubnetMask != null)
            {
                NetConfig.Ethernet1.IpAddressMask = NetworkState.SubnetMask;
            }
            if (NetworkState.Gateway != null)
            {
                NetConfig.GatewayIp = NetworkState.Gateway;
            }
            if (NetworkState.ControlPort != null)
            {
                // Control and HTTP ports go through Convert.ToUInt16 and must be within 0 to
                // 65535.
                NetConfig.Port = Convert.ToUInt16(NetworkState.ControlPort);
            }
            if (NetworkState.HttpPort != null)
            {
                NetConfig.HttpPort = Convert.ToUInt16(NetworkState.HttpPort);
            }
            if (NetworkState.EnableDHCP != null)
            {
                NetConfig.EnableDHCP = Convert.ToBoolean(NetworkState.EnableDHCP);
            }
            if (NetworkState.PppoeIpServerIpAddress != null)
            {
                NetConfig.IpServer = NetworkState.PppoeIpServerIpAddress;
            }
            if (NetworkState.EnablePppoe != null)
            {
                // The PPPoE enable value is stored as an unsigned 32-bit number, so it must not be
                // negative.
                NetConfig.EnablePPPoE = Convert.ToUInt32(NetworkState.EnablePppoe);
            }
            if (NetworkState.PppoeIpAddress != null)
            {
                NetConfig.PPPoEIpAddress = NetworkState.PppoeIpAddress;
            }
            if (NetworkState.PppoeUsername != null)
            {
                NetConfig.PPPoEUser = NetworkState.PppoeUsername;
            }
            if (NetworkState.PppoePassword != null)
            {
                NetConfig.PPPoEPassword = NetworkState.PppoePassword;
            }
        }

        /// <summary>
        /// Save DDNS
        /// </summary>
        /// <param name="configurationInfo"></param>
        protected void SaveStateNetworkDDNS(ConfigurationDeviceInterop configurationInfo)
        {
            // Mirrors the load. With no per-provider entries, the single field set goes to the
            // provider index in DdnsServiceProvider. Otherwise each entry i goes to provider i.
            // Every field write is gated on DdnsServiceProvider being set.
            if (NetworkState.EnableDdns != null)
            {
                configurationInfo.NetworkConfig.DdnsSettings.EnableDdns = Convert.ToByte(NetworkState.EnableDdns);
            }
            if (NetworkState.DdnsServiceProvider != null)
            {
                configurationInfo.NetworkConfig.DdnsSettings.HostIndex = Convert.ToByte(NetworkState.DdnsServiceProvider);
            }

            if (NetworkState.DynamicDnsTypeState.Count == 0)
            {
                // The selected provider decides which slot receives the single field set. For
                // example, provider 2 writes domain, user, password, server and port into slot 2.
                if (NetworkState.DdnsDomainName != null && NetworkState.DdnsServiceProvider != null)
                {
                    configurationInfo.NetworkConfig.DdnsSettings.SetDomainName((int)NetworkState.DdnsServiceProvider, NetworkState.DdnsDomainName);
                }
                if (NetworkState.DdnsUsername != null && NetworkState.DdnsServiceProvider != null)
                {
                    configurationInfo.NetworkConfig.DdnsSettings.SetUsername((int)NetworkState.DdnsServiceProvider, NetworkState.DdnsUsername);
                }
                if (NetworkState.DdnsPassword != null && NetworkState.DdnsServiceProvider != null)
                {
                    configurationInfo.NetworkConfig.DdnsSettings.SetPassword((int)NetworkState.DdnsServiceProvider, NetworkState.DdnsPassword);
                }
                if (NetworkState.DdnsServerAddress != null && NetworkState.DdnsServiceProvider != null)
                {
                    configurationInfo.NetworkConfig.DdnsSettings.SetServerName((int)NetworkState.DdnsServiceProvider, NetworkState.DdnsServerAddress);
                }
                if (NetworkState.DdnsPort != null && NetworkState.DdnsServiceProvider != null)
                {
                    configurationInfo.NetworkConfig.DdnsSettings.SetDdnsPort((int)NetworkState.DdnsServiceProvider, Convert.ToUInt16(NetworkState.DdnsPort));
                }
            }
            else
            {
                for (int i = 0; i < NetworkState.DynamicDnsTypeState.Count; i++)
                {
                    // In per-provider mode, the selected provider only gates the writes. Each
                    // entry still goes to its own index.
                    if (NetworkState.DynamicDnsTypeState[i].DdnsDomainName != null && NetworkState.DdnsServiceProvider != null)
                    {
                        configurationInfo.NetworkConfig.DdnsSettings.SetDomainName(i, NetworkState.DynamicDnsTypeState[i].DdnsDomainName);
                    }
                    if (NetworkState.DynamicDnsTypeState[i].DdnsUsername != null && NetworkState.DdnsServiceProvider != null)
                    {
                        configurationInfo.NetworkConfig.DdnsSettings.SetUsername(i, NetworkState.DynamicDnsTypeState[i].DdnsUsername);
                    }
                    if (NetworkState.DynamicDnsTypeState[i].DdnsPassword != null && NetworkState.DdnsServiceProvider != null)
                    {
                        configurationInfo.NetworkConfig.DdnsSettings.SetPassword(i, NetworkState.DynamicDnsTypeState[i].DdnsPassword);
                    }
                    if (NetworkState.DynamicDnsTypeState[i].DdnsServerAddress != null && NetworkState.DdnsServiceProvider != null)
                    {
                        configurationInfo.NetworkConfig.DdnsSettings.SetServerName(i, NetworkState.DynamicDnsTypeState[i].DdnsServerAddress);
                    }
                    if (NetworkState.DynamicDnsTypeState[i].DdnsPort != null && NetworkState.DdnsServiceProvider != null)
                    {
                        configurationInfo.NetworkConfig.DdnsSettings.SetDdnsPort(i, 
                            Convert.ToUInt16(NetworkState.DynamicDnsTypeState[i].DdnsPort));
                    }
                }
            }
        }

        /// <summary>
        /// Writes the alarm host address and port into the network settings and assigns them back.
        /// It then rebuilds each notification's exception type from five flags, sets the output
        /// triggers that hold a value, and stores each entry back with SeNotifications.
        /// </summary>
        private void SaveStateNotifications(ConfigurationDeviceInterop configurationInfo)
        {
            Int32 bitmask = 0;
            INET_DVR_NETCFG netConfig = configurationInfo.NetworkConfig.NetworkSettings;
            if (NotificationsState.NotificationsClientIpAddress != null)
            {
                netConfig.AlarmHostIp = NotificationsState.NotificationsClientIpAddress;
            }
            if (NotificationsState.NotificationsPort != null)
            {
                netConfig.AlarmHostPort = Convert.ToUInt16(NotificationsState.NotificationsPort);
            }
            // The edited settings are assigned back before the notification loop runs.
            configurationInfo.NetworkConfig.NetworkSettings = netConfig;
            int nNoOfNotifications = configurationInfo.NotificationConfig.NotificationSize();
            for (int i = 0; i < nNoOfNotifications; i++)
            {
                // The mask is reset for each notification, so bits other than 1, 2, 4, 8 and 16
                // end up cleared. For example, buzzer and email give 2 + 16 = 18.
                bitmask = 0;
                if (NotificationsState.Notifications[i].NotificationTypeFullScreenOnAlarm != null
                    && NotificationsState.Notifications[i].NotificationTypeFullScreenOnAlarm == true)
                {
                    bitmask += 1;
                }
                if (NotificationsState.Notifications[i].NotificationTypeBuzzerOnAlarm != null
                    && NotificationsState.Notifications[i].NotificationTypeBuzzerOnAlarm == true)
                {
                    bitmask += 2;
                }
                if (NotificationsState.Notifications[i].NotificationTypeUploadToClientOnAlarm != null
                    && NotificationsState.Notifications[i].NotificationTypeUploadToClientOnAlarm == true)
                {
                    bitmask += 4;
                }
                if (NotificationsState.Notifications[i].NotificationTypeTriggerAlarmOutOnAlarm != null
                    && NotificationsState.Notifications[i].NotificationTypeTriggerAlarmOutOnAlarm == true)
                {
                    bitmask += 8;
                }
                if (NotificationsState.Notifications[i].NotificationTypeSendEmailOnAlarm != null
                    && NotificationsState.Notifications[i].NotificationTypeSendEmailOnAlarm == true)
                {
                    bitmask += 16;
                }
                INET_DVR_EXCEPTION_INFO dvrExceptionInfo = configurationInfo.NotificationConfig.Notifications(i);
                dvrExceptionInfo.ExceptionType = (UInt32)bitmask;
                // Triggers with no state value keep their configured setting. The state's
                // OutputAlarms must be at least as long as AlarmOutput.
                for (int j = 0; j < dvrExceptionInfo.AlarmOutput.Length; j++)
                {
                    if (NotificationsState.Notifications[i].OutputAlarms[j] != null)
                    {
                        dvrExceptionInfo.SetTriggerAlarmOutput(j, Convert.ToBoolean(NotificationsState.Notifications[i].OutputAlarms[j]));
                    }
                }
                // The edited entry is stored back at its own index after its type and triggers are
                // set.
                configurationInfo.NotificationConfig.SeNotifications(i, dvrExceptionInfo);
            }
        }

        public void SaveStateSystem(ConfigurationDeviceInterop configurationInfo)
        {
            //General System Settings
            if (SystemState.CircularRecording != null)
            {
                // Writes general, DST, PTZ serial, serial port, POS and holiday settings. During a
                // bulk push it stops after the eSATA value; otherwise it goes on to HDD quotas and
                // advanced system settings. DstConfiguration and SerialConfiguration must exist
                // whenever a matching state value is set, because they are used without null
                // checks.
                configurationInfo.DeviceConfig.RecycleRecord = Convert.ToUInt32(SystemState.CircularRecording);
            }

            if (SystemState.DeviceDateTime != null)
            {
                // DeviceDateTime is written only when the state holds a time.
                configurationInfo.DeviceDateTime = (DateTime)SystemState.DeviceDateTime;
            }

            if (SystemState.DstEnable != null)
            {
                configurationInfo.DstConfiguration.EnableDst = Convert.ToUInt32(SystemState.DstEnable);
            }
            if (SystemState.DstStartOnMonth != null)
            {
                configurationInfo.DstConfiguration.DstStartMonth = (UInt32)SystemState.DstStartOnMonth;
            }
            if (SystemState.DstStartOnWeek != null)
            {
                configurationInfo.DstConfiguration.DstStartWeek = (UInt32)SystemState.DstStartOnWeek;
            }
            if (SystemState.DstStartOnDay != null)
            {
                configurationInfo.DstConfiguration.DstStartDay = (UInt32)SystemState.DstStartOnDay;
            }
            if (SystemState.DstStartOnHour != null)
            {
                configurationInfo.DstConfiguration.DstStartHour = (UInt32)SystemState.DstStartOnHour;
            }
            if (SystemState.DstStartOnMinute != null)
            {
                configurationInfo.DstConfiguration.DstStartMinute = (UInt32)SystemState.DstStartOnMinute;
            }
            if (SystemState.DstEndOnMonth != null)
            {
                configurationInfo.DstConfiguration.DstEndMonth = (UInt32)SystemState.DstEndOnMonth;
            }
            if (SystemState.DstEndOnWeek != null)
            {
                configurationInfo.DstConfiguration.DstEndWeek = (UInt32)SystemState.DstEndOnWeek;
            }
            if (SystemState.DstEndOnDay != null)
            {
                configurationInfo.DstConfiguration.DstEndDay = (UInt32)SystemState.DstEndOnDay;
            }
            if (SystemState.DstEndOnHour != null)
            {
                configurationInfo.DstConfiguration.DstEndHour = (UInt32)SystemState.DstEndOnHour;
            }
            if (SystemState.DstEndOnMinute != null)
            {
                configurationInfo.DstConfiguration.DstEndMinute = (UInt32)SystemState.DstEndOnMinute;
            }
            if (SystemState.DstBiasMinute != null)
            {
                // DstBias is a byte, so the bias must be within 0 to 255 to pass through the cast
                // unchanged.
                configurationInfo.DstConfiguration.DstBias = (Byte)SystemState.DstBiasMinute;
            }
            if (SystemState.DstAutoAdjust != null)
            {
                configurationInfo.DstConfiguration.AutoDstAdjust = Convert.ToByte(SystemState.DstAutoAdjust);
            }

            for (int i = 0; i < configurationInfo.CameraConfiguration.Count; i++)
            {
                // PTZ serial settings go back only while both lists have entries, only for state
                // cameras marked enabled, and only for fields that are set. The decoder address is
                // written by SaveStateCamera instead.
                if (Cameras.Count <= i)
                {
                    break;
                }
                if (Cameras[i].Enabled && configurationInfo.CameraConfiguration[i].PtzConfiguration != null)
                {
                    if (Cameras[i].PtzBaudRate != null)
                    {
                        configurationInfo.CameraConfiguration[i].PtzConfiguration.SetBaudRate((uint)Cameras[i].PtzBaudRate);
                    }
                    if (Cameras[i].PtzParity != null)
                    {
                        configurationInfo.CameraConfiguration[i].PtzConfiguration.SetParity(Convert.ToByte(Cameras[i].PtzParity));
                    }
                    if (Cameras[i].PtzFlowControl != null)
                    {
                        configurationInfo.CameraConfiguration[i].PtzConfiguration.SetFlowControl(Convert.ToByte(Cameras[i].PtzFlowControl));
                    }
                    if (Cameras[i].PtzDataBits != null)
                    {
                        configurationInfo.CameraConfiguration[i].PtzConfiguration.SetDataBit(Convert.ToByte(Cameras[i].PtzDataBits));
                    }
                    if (Cameras[i].PtzStopBits != null)
                    {
                        configurationInfo.CameraConfiguration[i].PtzConfiguration.SetStopBit(Convert.ToByte(Cameras[i].PtzStopBits));
                    }
                }
            }

            if (SystemState.BaudRate != null)
            {
                // Baud rate and work mode are cast to uint, and the other serial fields go through
                // Convert.ToByte.
                configurationInfo.SerialConfiguration.baudRate = (uint)SystemState.BaudRate;
            }
            if (SystemState.Parity != null)
            {
                configurationInfo.SerialConfiguration.parity = Convert.ToByte(SystemState.Parity);
            }
            if (SystemState.FlowControl != null)
            {
                configurationInfo.SerialConfiguration.flowControl = Convert.ToByte(SystemState.FlowControl);
            }
            if (SystemState.DataBits != null)
            {
                configurationInfo.SerialConfiguration.dataBit = Convert.ToByte(SystemState.DataBits);
            }
            if (SystemState.StopBits != null)
            {
                configurationInfo.SerialConfiguration.stopBit = Convert.ToByte(SystemState.StopBits);
            }
            if (SystemState.WorkMode != null)
            {
                configurationInfo.SerialConfiguration.workMode = (uint)SystemState.WorkMode;
            }

            // When text insertion is present, only the enable flag is written. The POS protocol is
            // written only when that block's size is zero.
            if (configurationInfo.TextInsertionCfg.TISize > 0)
            {
                if (SystemState.EnablePos != null)
                {
                    configurationInfo.TextInsertionCfg.TIEnable = Convert.ToByte(SystemState.EnablePos);
                }
            }
            else if (SystemState.PosProtocol != null)
            {
                configurationInfo.PosConfiguration.AtmType = (UInt32)SystemState.PosProtocol;
            }

            // Each of the thirty-two holidays is edited through a local and stored back. The
            // switch uses the mode just written, so changing a holiday's mode writes the date
            // fields for the new mode. For example, mode 2 writes start and end year, month and
            // day through SetHolidayModeC.
            if (configurationInfo.HolidaysConfig.Size > 0)
            {
                for (int i = 0; i < 32; i++)
                {
                    NET_DVR_HOLIDAY_PARAM holidayParam = configurationInfo.HolidaysConfig.HolidayParam[i];

                    // Convert.ToByte gives 0 for null, so an unset holiday is written as disabled
                    // with mode 0, and mode 0 takes the default branch.
                    holidayParam.Enable = Convert.ToByte(SystemState.Holidaystate[i].EnableHoliday);
                    holidayParam.DateMode = Convert.ToByte(SystemState.Holidaystate[i].HolidayMode);
                    holidayParam.HolidayName = SystemState.Holidaystate[i].HolidayName;

                    switch (holidayParam.DateMode)
                    {
                        case 1:

                            NET_DVR_HOLIDATE_MODEB holidayModeBDate = holidayParam.UHolidays.InitModeB();

                            holidayModeBDate.startmonth = Convert.ToByte(SystemState.Holidaystate[i].HolidayStartMonth);
                            holidayModeBDate.startweeknum = Convert.ToByte(SystemState.Holidaystate[i].HolidayStartWeek);
                            holidayModeBDate.startweekday = Convert.ToByte(SystemState.Holidaystate[i].HolidayStartWeekDay);
                            holidayModeBDate.endmonth = Convert.ToByte(SystemState.Holidaystate[i].HolidayEndMonth);
                            holidayModeBDate.endweeknum = Convert.ToByte(SystemState.Holidaystate[i].HolidayEndWeek);
                            holidayModeBDate.endweekday = Convert.ToByte(SystemState.Holidaystate[i].HolidayEndWeekDay);

                            holidayParam.UHolidays.SetHolidayModeB(holidayModeBDate);
                            break;
                        case 2:

                            NET_DVR_HOLIDATE_MODEC holidayModeCDate = holidayParam.UHolidays.InitModeC();

                            holidayModeCDate.startyear = Convert.ToUInt16(SystemState.Holidaystate[i].HolidayStartYear);
                            holidayModeCDate.startmonth = Convert.ToByte(SystemState.Holidaystate[i].HolidayStartMonth);
                            holidayModeCDate.startday = Convert.ToByte(SystemState.Holidaystate[i].HolidayStartDay);
                            holidayModeCDate.endyear = Convert.ToUInt16(SystemState.Holidaystate[i].HolidayEndYear);
                            holidayModeCDate.endmonth = Convert.ToByte(SystemState.Holidaystate[i].HolidayEndMonth);
                            holidayModeCDate.endday = Convert.ToByte(SystemState.Holidaystate[i].HolidayEndDay);

                            holidayParam.UHolidays.SetHolidayModeC(holidayModeCDate);
                            break;
                        default:

                            NET_DVR_HOLIDATE_MODEA holidayModeADate = holidayParam.UHolidays.InitModeA();
                            holidayModeADate.startmonth = Convert.ToByte(SystemState.Holidaystate[i].HolidayStartMonth);
                            holidayModeADate.startday = Convert.ToByte(SystemState.Holidaystate[i].HolidayStartDay);
                            holidayModeADate.endmonth = Convert.ToByte(SystemState.Holidaystate[i].HolidayEndMonth);
                            holidayModeADate.endday = Convert.ToByte(SystemState.Holidaystate[i].HolidayEndDay);

                            holidayParam.UHolidays.SetHolidayModeA(holidayModeADate);
                            break;
                    }

                    // The edited holiday replaces the entry at the same index.
                    configurationInfo.HolidaysConfig.HolidayParam[i] = holidayParam;
                }
            }

            // A bulk push ends here, after writing the eSATA usage only when the advanced system
            // block exists.
            if (_bulkPushCfg)
            {
                if (configurationInfo.AdvSysConfig != null)
                    ((NET_DVR_DEVICECFG_V40)configurationInfo.DeviceConfig).EsataUseage = Convert.ToByte(StateNetraAdvSystem.System_eSataUsage);

                return;
            }

            // HDD settings need both the configuration block and HDDState. The channel count comes
            // from the configuration except on Tvn50, where the camera count is used. Each
            // channel's picture and record quotas come from DiskQuotaPerCamera at the same index.
            if (configurationInfo.HDDManagementCfg != null && SystemState.HDDState!=null)
            {
                configurationInfo.DeviceConfig.StorageMode = Convert.ToByte(SystemState.HDDState.HDDStorageMode);
                int numberOfChannels = configurationInfo.NumberOfChannels;
                if (DeviceType == DeviceType.Tvn50)
                {
                    numberOfChannels = configurationInfo.CameraConfiguration.Count;
                }
                for (int i = 0; i < numberOfChannels; i++)
                {
                    configurationInfo.HDDManagementCfg.SetMaxPictureCapacity(Convert.ToUInt32(SystemState.HDDState.DiskQuotaPerCamera[i].MaxPictureCapacity), i);
                    configurationInfo.HDDManagementCfg.SetMaxRecordCapacity(Convert.ToUInt32(SystemState.HDDState.DiskQuotaPerCamera[i].MaxRecordCapacity), i);
                }

                // Ratios and group cameras are written only when LoadStateSystem found those
                // sub-blocks. Each ratio must be within 0 to 255 for Convert.ToByte.
                if (SystemState.HDDState.IsSupportedDualStreamHdd)
                {
                    configurationInfo.HDDManagementCfg.DualStreamRecCapacityRatio =
                        Convert.ToByte(SystemState.HDDState.DualStreamNormRecRatio);
                    configurationInfo.HDDManagementCfg.DualStreamPicCapacityRatio =
                        Convert.ToByte(SystemState.HDDState.DualStreamPictureRatio);
                    configurationInfo.HDDManagementCfg.DualStreamThinCapacityRatio =
                        Convert.ToByte(SystemState.HDDState.DualStreamThinRecRatio);
                }
                if (SystemState.HDDState.IsSupportedGroupHdd)
                {
                    configurationInfo.HDDManagementCfg.HDDGroupCameras = SystemState.HDDState.GrpCameras; 
                }
            }

            // Advanced system settings are written last, and only outside a bulk push.
            if (configurationInfo.AdvSysConfig != null)
            {
                SaveStateNetraAdvSystem(configurationInfo);
            }
        }

        /// <summary>
        /// Writes vstream enable, bitrate and frame rate when the block has a size and each value
        /// is set. Bitrate and frame rate are cast to UInt32.
        /// </summary>
        private void SaveStateVstream(ConfigurationDeviceInterop configurationInfo)
        {
            if (configurationInfo.VStreamConfig.Size > 0)
            {
                if (VstreamState.IsEnableVstream != null)
                {
                    configurationInfo.VStreamConfig.Enabled = Convert.ToByte(VstreamState.IsEnableVstream);
                }
                if (VstreamState.VMaxBitrate != null)
                {
                    configurationInfo.VStreamConfig.VideoBitrate = (UInt32)VstreamState.VMaxBitrate;
                }
                if (VstreamState.VFrameRate != null)
                {
                    configurationInfo.VStreamConfig.VideoFrameRate = (UInt32)VstreamState.VFrameRate;
                }
            }
        }
        /// <summary>
        /// Property for the hikvision camera settings.
        /// </summary>
        public List<HikvisionStateCamera> Cameras
        {
            // Returns the live list, so edits made through Cameras change this state directly. The
            // setter replaces the list that LoadState and SaveState index by position.
            get { return _cameras; }
            set { _cameras = value; }
        }

        /// <summary>
        /// Network and Alarms expose the public fields through settable properties, while
        /// Notifications and System are read-only views. Setting either property also changes what
        /// the load and save methods use.
        /// </summary>
        public HikvisionStateDeviceNetwork Network
        {
            get { return NetworkState; }
            set { NetworkState = value; }

        }

        public HikvisionStateDeviceNotifications Notifications
        {
            get { return NotificationsState; }
        }

        public HikvisionStateDeviceAlarm Alarms
        {
            get { return AlarmState; }
            set { AlarmState = value; }
        }

        public HikvisionStateDeviceSystem System
        {
            get { return SystemState; }
        }


        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override bool Equals(object obj)
        {            
            
            // obj is cast directly, so it must be an instance of this class with at least as many
            // cameras as this one.
            var hikvisionStateDevice = (HikvisionStateDevice)obj;

            // Camera states are compared by position over this object's cameras, using each camera
            // state's own Equals.
            for (int i = 0; i < _cameras.Count; i++)
            {
                if (!hikvisionStateDevice.Cameras[i].Equals(_cameras[i]))
                {
                    return false;
                }

            }
            // The area objects are compared next, and the first difference returns false. PoE
            // state is not part of the comparison.
            if (!hikvisionStateDevice.AlarmState.Equals(AlarmState) ||
                !hikvisionStateDevice.NetworkState.Equals(NetworkState) ||
                !hikvisionStateDevice.NotificationsState.Equals(NotificationsState) ||
                !hikvisionStateDevice.SystemState.Equals(SystemState) ||
                !hikvisionStateDevice.VstreamState.Equals(VstreamState)||
                !hikvisionStateDevice.StateNetStorage.Equals(StateNetStorage) ||
                !hikvisionStateDevice.StateNetraAdvNet.Equals(StateNetraAdvNet)||
                !hikvisionStateDevice.StateNetraAdvSystem.Equals(StateNetraAdvSystem))
                return false;

            return true;
        }
        /// <summary>
        /// This function compares two hikvision states and returns a boolean if we should reboot the DVR.
        /// </summary>
        /// <param name="stateDevice">Hikvision state that should reboot.</param>
        public virtual Boolean ShouldRebootDevice(HikvisionStateDevice stateDevice)
        {
            // Returns true on the first reason found. It first checks this object's cameras for a
            // changed enable state, then asks the argument's camera, alarm, network, notification
            // and system objects whether a reboot is needed, passing this object's matching object
            // each time.
            if (HasCamerasEnableStateChanged())
            {
                return true;
            }

            // camera settings
            for (int i = 0; i < _cameras.Count; i++)
            {
                // Cameras are compared by position, so stateDevice needs at least as many cameras
                // as this object.
                if (stateDevice.Cameras[i].ShouldRebootDevice(_cameras[i]) == true)
                {
                    return true;
                }
            }

            // alarm settings
            if (stateDevice.AlarmState.ShouldRebootDevice(AlarmState) == true)
            {
                return true;
            }

            // network settings
            if (stateDevice.NetworkState.ShouldRebootDevice(NetworkState) == true)
            {
                return true;
            }

            // notification settings
            if (stateDevice.Notifications.ShouldRebootDevice(Notifications) == true)
            {
                return true;
            }

            // system settings
            if (stateDevice.System.ShouldRebootDevice(System) == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// This functions checks if any of the cameras has a changed Enable status
        /// </summary>
        public Boolean HasCamerasEnableStateChanged()
        {
            // Compares each camera's Enabled with EnabledNewValue. LoadState sets them equal, but
            // LoadStateCamera may reset EnabledNewValue from the video adjustment block, and
            // SaveStateCamera writes EnabledNewValue to that block.
            for (int i = 0; i < Cameras.Count; i++)
            {
                if (Cameras[i].Enabled != Cameras[i].EnabledNewValue)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// This function push all mandotory config to devices.
        /// </summary>
        /// <param name="configurationInfo">Hikvision configuration info.</param>
        /// 
        public void BulkPushConfig(ConfigurationDeviceInterop configurationInfo)
        {
            // Runs a reduced save with _bulkPushCfg set. Enabled cameras go through the bulk
            // camera and recording writers. Alarms, network, notifications, system and vstream
            // then use their normal writers with the bulk shortcuts. Driver cameras, IP alarm
            // output triggers and PoE ports are not written.
            _bulkPushCfg = true;
            // camera
            for (int i = 0; i < configurationInfo.CameraConfiguration.Count; i++)
            {
                if (_cameras.Count <= i)
                {
                    break;
                }

                var hikvisionStateCamera = _cameras[i];
                var hikvisionConfigurationCamera = configurationInfo.CameraConfiguration[i];

                // As in SaveState, a camera's enabled state is read from the configuration.
                if (hikvisionConfigurationCamera.Enabled)
                {
                    BulkSaveStateCamera(hikvisionStateCamera, hikvisionConfigurationCamera);
                    BulkSaveStateRecording(hikvisionStateCamera, hikvisionConfigurationCamera);
                }
            }

            // alarms
            SaveStateAlarms(configurationInfo);

            // network
            SaveStateNetwork(configurationInfo);

            // notifications
            SaveStateNotifications(configurationInfo);

            // system
            SaveStateSystem(configurationInfo);

            // vstream
            SaveStateVstream(configurationInfo);

            // Cleared at the end so that later SaveState calls take the full paths.
            _bulkPushCfg = false;
        }

        /// <summary>
        /// This function push mandotory config to devices per camera
        /// </summary>
        /// <param name="stateCamera">current Hikvision camera state</param>
        /// <param name="configurationCamera">Hikvision configuration info of camera.</param>
        /// 
        public void BulkSaveStateCamera(HikvisionStateCamera cameraState, 
            ConfigurationCameraInterop cameraConfiguration)
        {
            // Writes a subset of camera settings: OSD week and time format, picture tuning, title
            // and date display, detection enables, tampering and privacy values, PTZ decoder,
            // event rule flags and audio files, and capture settings. Channel name, covert mode,
            // video adjustment, motion area, sensitivity, schedules and overlays are left
            // unchanged.
            if (cameraState.isOSDSetting)
            {
                // isUsedPicCFG31 selects the V31 picture layout, which also carries the name
                // position. The V30 layout stores the time format in HourOSDType.
                if (cameraState.isUsedPicCFG31)
                {
                    var cameraPicSettings = (NET_DVR_PICCFG_V31)cameraConfiguration.PictureConfig;
                    if (cameraState.IsDisplayWeek != null)
                    {
                        cameraPicSettings.OsdShowWeek = Convert.ToByte(cameraState.IsDisplayWeek);
                    }
                    if (cameraState.TimeFormat != null)
                    {
                        cameraPicSettings.OSDTimeFormat = Convert.ToByte(cameraState.TimeFormat);
                    }
                    if (cameraState.NamePositionX != null)
                    {
                        cameraPicSettings.NamePosX = (int)cameraState.NamePositionX;
                    }
                    if (cameraState.NamePositionY != null)
                    {
                        cameraPicSettings.NamePosY = (int)cameraState.NamePositionY;
                    }
                }
                else
                {
                    var cameraPicSettings = (NET_DVR_PICCFG_V30)cameraConfiguration.PictureConfig;
                    if (cameraState.IsDisplayWeek != null)
                    {
                        cameraPicSettings.OsdShowWeek = Convert.ToByte(cameraState.IsDisplayWeek);
                    }
                    if (cameraState.TimeFormat != null)
                    {
                        cameraPicSettings.HourOSDType = Convert.ToByte(cameraState.TimeFormat);
                    }
                }
            }

            // When the video input effect block has a size, the mode is written there, and the
            // four custom values only for mode 255. Without that block, the values go to the
            // picture config setters.
            if (cameraConfiguration.VideoInputEffect.dwSize > 0)
            {
                if (cameraState.VideoInputMode != null)
                {
                    cameraConfiguration.VideoInputEffect.wEffectMode = Convert.ToUInt16(cameraState.VideoInputMode);
                }

                if (cameraState.VideoInputMode == 255)
                {
                    if (cameraState.Brightness != null)
                    {
                        cameraConfiguration.VideoInputEffect.struCustomizeMode.Brightness = Convert.ToUInt32(cameraState.Brightness);
                    }
                    if (cameraState.Contrast != null)
                    {
                        cameraConfiguration.VideoInputEffect.struCustomizeMode.Contrast = Convert.ToUInt32(cameraState.Contrast);
                    }
                    if (cameraState.Saturation != null)
                    {
                        cameraConfiguration.VideoInputEffect.struCustomizeMode.Saturation = Convert.ToUInt32(cameraState.Saturation);
                    }
                    if (cameraState.Hue != null)
                    {
                        cameraConfiguration.VideoInputEffect.struCustomizeMode.Hue = Convert.ToUInt32(cameraState.Hue);
                    }
                }
            }
            else
            {
                if (cameraState.Brightness != null)
                {
                    cameraConfiguration.PictureConfig.SetBrightness((int)cameraState.Brightness);
                }
                if (cameraState.Contrast != null)
                {
                    cameraConfiguration.PictureConfig.SetContrast((int)cameraState.Contrast);
                }
                if (cameraState.Saturation != null)
                {
                    cameraConfiguration.PictureConfig.SetSaturation((int)cameraState.Saturation);
                }
                if (cameraState.Hue != null)
                {
                    cameraConfiguration.PictureConfig.SetHue((int)cameraState.Hue);
                }
            }

            if (cameraState.IsDisplayTitle != null)
            {
                cameraConfiguration.PictureConfig.ShowCameraTitle = (bool)cameraState.IsDisplayTitle;
            }
            if (cameraState.IsShowDateTime != null)
            {
                cameraConfiguration.PictureConfig.ShowDateTime = (bool) cameraState.IsShowDateTime;
            }
            if (cameraState.DateTimeFormat != null)
            {
                cameraConfiguration.PictureConfig.DateTimeFormat = (uint)cameraState.DateTimeFormat;
            }
            if (cameraState.DateTimeDisplaySetting != null)
            {
                cameraConfiguration.PictureConfig.DateTimeDisplaySetting = (Int32)cameraState.DateTimeDisplaySetting;
            }
            if (cameraState.IsMotionDetectionEnabled != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionDetection((bool) cameraState.IsMotionDetectionEnabled);
            }
            if (cameraState.IsVideoLossEnabled != null)
            {
                cameraConfiguration.PictureConfig.EnableVideoLoss((bool)cameraState.IsVideoLossEnabled);
            }
            if (cameraState.CameraTampering != null)
            {
                cameraConfiguration.PictureConfig.SetHideAlarm((int)cameraState.CameraTampering);
            }
            if (cameraState.PrivacyMask != null)
            {
                cameraConfiguration.PictureConfig.SetPrivacyMask((Int32)cameraState.PrivacyMask);
            }

            // The PTZ decoder address and type are written only when the camera has a PTZ
            // configuration.
            if (cameraConfiguration.PtzConfiguration != null)
            {
                if (cameraState.PtzDecoderAddress != null)
                {
                    cameraConfiguration.PtzConfiguration.SetDecoderAddress((ushort)cameraState.PtzDecoderAddress);
                }
                if (cameraState.PtzDecoderType != null)
                {
                    cameraConfiguration.PtzConfiguration.SetDecoderType((ushort)cameraState.PtzDecoderType);
                }
            }

            // Each event rule flag maps to one picture config call. Output indices 0 to 3
            // correspond to the four fixed alarm output flags.
            if (cameraState.MotionEventRule.IsBuzzerOn != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionBuzzerNotification((bool)cameraState.MotionEventRule.IsBuzzerOn);
            }
            if (cameraState.MotionEventRule.IsEmailOn != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionEmailNotification((bool)cameraState.MotionEventRule.IsEmailOn);
            }
            if (cameraState.MotionEventRule.IsFullScreenOn != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionFullScreenNotification((bool)cameraState.MotionEventRule.IsFullScreenOn);
            }
            if (cameraState.MotionEventRule.IsNotifyMeOn != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionUploadToClientNotification((bool)cameraState.MotionEventRule.IsNotifyMeOn);
            }
            if (cameraState.MotionEventRule.IsTriggerAlarm != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionTriggerNotification((bool)cameraState.MotionEventRule.IsTriggerAlarm);
            }
            if (cameraState.MotionEventRule.IsTriggerAlarm1On != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionTriggerAlarmOutput(0, (bool)cameraState.MotionEventRule.IsTriggerAlarm1On);
            }
            if (cameraState.MotionEventRule.IsTriggerAlarm2On != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionTriggerAlarmOutput(1, (bool)cameraState.MotionEventRule.IsTriggerAlarm2On);
            }
            if (cameraState.MotionEventRule.IsTriggerAlarm3On != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionTriggerAlarmOutput(2, (bool)cameraState.MotionEventRule.IsTriggerAlarm3On);
            }
            if (cameraState.MotionEventRule.IsTriggerAlarm4On != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionTriggerAlarmOutput(3, (bool)cameraState.MotionEventRule.IsTriggerAlarm4On);
            }
            if (cameraState.MotionEventRule.IsUploadFTPOn != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionUploadToFTPNotification((bool)cameraState.MotionEventRule.IsUploadFTPOn);
            }
            if (cameraState.VideoLossEventRule.IsBuzzerOn != null)
            {
                cameraConfiguration.PictureConfig.EnableVLossBuzzerNotification((bool)cameraState.VideoLossEventRule.IsBuzzerOn);
            }
            if (cameraState.VideoLossEventRule.IsEmailOn != null)
            {
                cameraConfiguration.PictureConfig.EnableVLossEmailNotification((bool)cameraState.VideoLossEventRule.IsEmailOn);
            }
            if (cameraState.VideoLossEventRule.IsFullScreenOn != null)
            {
                cameraConfiguration.PictureConfig.EnableVLossFullScreenNotification((bool)cameraState.VideoLossEventRule.IsFullScreenOn);
            }
            if (cameraState.VideoLossEventRule.IsNotifyMeOn != null)
            {
                cameraConfiguration.PictureConfig.EnableVLossUploadToClientNotification((bool)cameraState.VideoLossEventRule.IsNotifyMeOn);
            }
            if (cameraState.VideoLossEventRule.IsTriggerAlarm != null)
            {
                cameraConfiguration.PictureConfig.EnableVLossTriggerNotification((bool)cameraState.VideoLossEventRule.IsTriggerAlarm);
            }
            if (cameraState.VideoLossEventRule.IsTriggerAlarm1On != null)
            {
                cameraConfiguration.PictureConfig.EnableVLossTriggerAlarmOutput(0, (bool)cameraState.VideoLossEventRule.IsTriggerAlarm1On);
            }
            if (cameraState.VideoLossEventRule.IsTriggerAlarm2On != null)
            {
                cameraConfiguration.PictureConfig.EnableVLossTriggerAlarmOutput(1, (bool)cameraState.VideoLossEventRule.IsTriggerAlarm2On);
            }
            if (cameraState.VideoLossEventRule.IsTriggerAlarm3On != null)
            {
                cameraConfiguration.PictureConfig.EnableVLossTriggerAlarmOutput(2, (bool)cameraState.VideoLossEventRule.IsTriggerAlarm3On);
            }
            if (cameraState.VideoLossEventRule.IsTriggerAlarm4On != null)
            {
                cameraConfiguration.PictureConfig.EnableVLossTriggerAlarmOutput(3, (bool)cameraState.VideoLossEventRule.IsTriggerAlarm4On);
            }
            if (cameraState.CameraTamperingEventRule.IsBuzzerOn != null)
            {
                cameraConfiguration.PictureConfig.EnableHideBuzzerNotification((bool)cameraState.CameraTamperingEventRule.IsBuzzerOn);
            }
            if (cameraState.CameraTamperingEventRule.IsEmailOn != null)
            {
                cameraConfiguration.PictureConfig.EnableHideEmailNotification((bool)cameraState.CameraTamperingEventRule.IsEmailOn);
            }
            if (cameraState.CameraTamperingEventRule.IsFullScreenOn != null)
            {
                cameraConfiguration.PictureConfig.EnableHideFullScreenNotification((bool)cameraState.CameraTamperingEventRule.IsFullScreenOn);
            }
            if (cameraState.CameraTamperingEventRule.IsNotifyMeOn != null)
            {
                cameraConfiguration.PictureConfig.EnableHideUploadToClientNotification((bool)cameraState.CameraTamperingEventRule.IsNotifyMeOn);
            }
            if (cameraState.CameraTamperingEventRule.IsTriggerAlarm != null)
            {
                cameraConfiguration.PictureConfig.EnableHideTriggerNotification((bool)cameraState.CameraTamperingEventRule.IsTriggerAlarm);
            }
            if (cameraState.CameraTamperingEventRule.IsTriggerAlarm1On != null)
            {
                cameraConfiguration.PictureConfig.EnableHideTriggerAlarmOutput(0, (bool)cameraState.CameraTamperingEventRule.IsTriggerAlarm1On);
            }
            if (cameraState.CameraTamperingEventRule.IsTriggerAlarm2On != null)
            {
                cameraConfiguration.PictureConfig.EnableHideTriggerAlarmOutput(1, (bool)cameraState.CameraTamperingEventRule.IsTriggerAlarm2On);
            }
            if (cameraState.CameraTamperingEventRule.IsTriggerAlarm3On != null)
            {
                cameraConfiguration.PictureConfig.EnableHideTriggerAlarmOutput(2, (bool)cameraState.CameraTamperingEventRule.IsTriggerAlarm3On);
            }
            if (cameraState.CameraTamperingEventRule.IsTriggerAlarm4On != null)
            {
                cameraConfiguration.PictureConfig.EnableHideTriggerAlarmOutput(3, (bool)cameraState.CameraTamperingEventRule.IsTriggerAlarm4On);
            }

            //For support Audio trigger...
            if (cameraState.MotionEventRule.IsPlayAudioOn != null)
            {
                // The play flag and the chosen file are written together, and only when the play
                // flag is set, so a file change without a flag value is not saved.
                cameraConfiguration.PictureConfig.EnableMotionPlayAudioNotification(
                    (bool)cameraState.MotionEventRule.IsPlayAudioOn);
                cameraConfiguration.PictureConfig.MotionTriggerAlarmAudioFile = 
                    cameraState.MotionEventRule.TriggerAlarmAudioFile;
            }
            if (cameraState.VideoLossEventRule.IsPlayAudioOn != null)
            {
                cameraConfiguration.PictureConfig.EnableVLossPlayAudioNotification(
                    (bool)cameraState.VideoLossEventRule.IsPlayAudioOn);
                cameraConfiguration.PictureConfig.VLossTriggerAlarmAudioFile =
                    cameraState.VideoLossEventRule.TriggerAlarmAudioFile;
            }
            if (cameraState.CameraTamperingEventRule.IsPlayAudioOn != null)
            {
                cameraConfiguration.PictureConfig.EnableHidePlayAudioNotification(
                    (bool)cameraState.CameraTamperingEventRule.IsPlayAudioOn);
                cameraConfiguration.PictureConfig.TamperingTriggerAlarmAudioFile =
                    cameraState.CameraTamperingEventRule.TriggerAlarmAudioFile;
            }

            // Capture size and quality are written only when the camera reports capture ability.
            // Convert.ToInt16 needs both within Int16 range.
            if (cameraConfiguration.PicCaptureAbility.Size > 0)
            {
                if (cameraState.CaptureSize != null)
                {
                    cameraConfiguration.OSDCaptureConfig.CaptureResolution = Convert.ToInt16(cameraState.CaptureSize);
                }

                if (cameraState.CaptureQuality != null)
                {
                    cameraConfiguration.OSDCaptureConfig.CaptureQuality = Convert.ToInt16(cameraState.CaptureQuality);
                }
            }
        }

        /// <summary>
        /// Brute force methodology of TVRs (UI implemenation style). Remaining TVR functions still rely on this
        /// method. The device will update automatically when config is updated.
        /// </summary>
        /// <param name="cameraState"></param>
        /// <param name="cameraConfiguration"></param>
        public void BulkSaveStateRecording(HikvisionStateCamera cameraState,
                    ConfigurationCameraInterop cameraConfiguration)
        {
            // Writes the same stream fields as SaveStateRecording but leaves out the secondary
            // stream flag and the recording schedules, so bulk pushes keep the configured
            // schedules.
            if (cameraState.PreEvent != null)
            {
                cameraConfiguration.PreRecordTime = (uint)cameraState.PreEvent;
            }
            if (cameraState.PostEvent != null)
            {
                cameraConfiguration.RecordTime = (uint)cameraState.PostEvent;
            }
            if (cameraState.IsRecordingOn != null)
            {
                cameraConfiguration.Record = Convert.ToUInt16(cameraState.IsRecordingOn);
            }
            if (cameraState.ExpiredTime != null)
            {
                cameraConfiguration.RecorderDuration = (int)cameraState.ExpiredTime;
            }
            if (cameraState.IsRedundantOn != null)
            {
                cameraConfiguration.IsRedundant = (bool)cameraState.IsRedundantOn;
            }
            if (cameraState.IsRecordAudio != null)
            {
                cameraConfiguration.IsRecordAudio = (bool)cameraState.IsRecordAudio;
            }
            if (cameraConfiguration.CompressionConfig != null)
            {
                var compressionRecordInfo =
                    cameraConfiguration.CompressionConfig.GetRecordParam();
                if (cameraState.Compressions[MainStreamIndex].Resolution != null)
                {
                    // Same resolution check as SaveStateRecording: a value missing from a
                    // non-empty ability list is replaced by the first ability.
                    if (cameraState.ResolutionAbilities[MainStreamIndex].Count == 0)
                    {
                        compressionRecordInfo.SetResolution((byte)cameraState.Compressions[MainStreamIndex].Resolution);
                    }
                    else
                    {
                        var selectedResolutionKVP = cameraState.ResolutionAbilities[MainStreamIndex].Find(res => res.Key == cameraState.Compressions[MainStreamIndex].Resolution);

                        if (selectedResolutionKVP.Key == cameraState.Compressions[MainStreamIndex].Resolution)
                        {
                            compressionRecordInfo.SetResolution((byte)cameraState.Compressions[MainStreamIndex].Resolution);
                        }
                        else
                        {
                            compressionRecordInfo.SetResolution((byte)cameraState.ResolutionAbilities[MainStreamIndex][0].Key);
                        }
                    }
                }
                if (cameraState.Compressions[MainStreamIndex].ImageQuality != null)
                {
                    compressionRecordInfo.SetPicQuality((byte)cameraState.Compressions[MainStreamIndex].ImageQuality);
                }
                if (cameraState.Compressions[MainStreamIndex].FrameRate != null)
                {
                    compressionRecordInfo.SetVideoFrameRate((uint)cameraState.Compressions[MainStreamIndex].FrameRate);
                }
                if (cameraState.Compressions[MainStreamIndex].BitrateType != null)
                {
                    compressionRecordInfo.SetBitrateType((byte)cameraState.Compressions[MainStreamIndex].BitrateType);
                }
                if (cameraState.Compressions[MainStreamIndex].IsAudioOn != null)
                {
                    byte currentValue = compressionRecordInfo.GetStreamType();
                    if (cameraState.Compressions[MainStreamIndex].IsAudioOn == true)
                    {
                        compressionRecordInfo.SetStreamType((byte)(currentValue | 0x01));
                    }
                    else
                    {
                        compressionRecordInfo.SetStreamType((byte)(currentValue & ~0x01));
                    }
                }
                if (cameraState.Compressions[MainStreamIndex].MaxBitrate != null)
                {
                    compressionRecordInfo.SetVideoBitrate((uint)cameraState.Compressions[MainStreamIndex].MaxBitrate);
                }

                var compressionNetworkInfo =
                    cameraConfiguration.CompressionConfig.GetNetworkParam();
                if (cameraState.Compressions[SubStreamIndex].Resolution != null)
                {
                    compressionNetworkInfo.SetResolution((byte)cameraState.Compressions[SubStreamIndex].Resolution);
                }
                if (cameraState.Compressions[SubStreamIndex].ImageQuality != null)
                {
                    compressionNetworkInfo.SetPicQuality((byte)cameraState.Compressions[SubStreamIndex].ImageQuality);
                }
                if (cameraState.Compressions[SubStreamIndex].FrameRate != null)
                {
                    compressionNetworkInfo.SetVideoFrameRate((uint)cameraState.Compressions[SubStreamIndex].FrameRate);
                }
                if (cameraState.Compressions[SubStreamIndex].BitrateType != null)
                {
                    compressionNetworkInfo.SetBitrateType((byte)cameraState.Compressions[SubStreamIndex].BitrateType);
                }
                if (cameraState.Compressions[SubStreamIndex].IsAudioOn != null)
                {
                    byte currentValue = compressionNetworkInfo.GetStreamType();
                    if (cameraState.Compressions[SubStreamIndex].IsAudioOn == true)
                    {
                        compressionNetworkInfo.SetStreamType((byte)(currentValue | 0x01));
                    }
                    else
                    {
                        compressionNetworkInfo.SetStreamType((byte)(currentValue & ~0x01));
                    }
                }
                if (cameraState.Compressions[SubStreamIndex].MaxBitrate != null)
                {
                    compressionNetworkInfo.SetVideoBitrate((uint)cameraState.Compressions[SubStreamIndex].MaxBitrate);
                }

                var compressionEventRecordInfo =
                    cameraConfiguration.CompressionConfig.GetEventRecordingParam();
                if (cameraState.Compressions[EventStreamIndex].Resolution != null)
                {
                    compressionEventRecordInfo.SetResolution((byte)cameraState.Compressions[EventStreamIndex].Resolution);
                }
                if (cameraState.Compressions[EventStreamIndex].ImageQuality != null)
                {
                    compressionEventRecordInfo.SetPicQuality((byte)cameraState.Compressions[EventStreamIndex].ImageQuality);
                }
                if (cameraState.Compressions[EventStreamIndex].FrameRate != null)
                {
                    compressionEventRecordInfo.SetVideoFrameRate((uint)cameraState.Compressions[EventStreamIndex].FrameRate);
                }
                if (cameraState.Compressions[EventStreamIndex].BitrateType != null)
                {
                    compressionEventRecordInfo.SetBitrateType((byte)cameraState.Compressions[EventStreamIndex].BitrateType);
                }
                if (cameraState.Compressions[EventStreamIndex].IsAudioOn != null)
                {
                    byte currentValue = compressionEventRecordInfo.GetStreamType();
                    if (cameraState.Compressions[EventStreamIndex].IsAudioOn == true)
                    {
                        compressionEventRecordInfo.SetStreamType((byte)(currentValue | 0x01));
                    }
                    else
                    {
                        compressionEventRecordInfo.SetStreamType((byte)(currentValue & ~0x01));
                    }
                }
                if (cameraState.Compressions[EventStreamIndex].MaxBitrate != null)
                {
                    compressionEventRecordInfo.SetVideoBitrate((uint)cameraState.Compressions[EventStreamIndex].MaxBitrate);
                }
                if (cameraState.Compressions[EventStreamIndex].IsEventRecordingOn != null)
                {
                    // The stream type is read again after the audio bit, so both the 0x01 and 0x80
                    // changes survive.
                    byte currentValue = compressionEventRecordInfo.GetStreamType();
                    if (cameraState.Compressions[EventStreamIndex].IsEventRecordingOn == true)
                    {
                        compressionEventRecordInfo.SetStreamType((byte)(currentValue | 0x80));
                    }
                    else
                    {
                        compressionEventRecordInfo.SetStreamType((byte)(currentValue & ~0x80));
                    }
                }

                INET_DVR_COMPRESSION_INFO compressionScheduleRecordInfo;
                // The timelapse source follows the same Dvsrxu/Tvr40 split as the other recording
                // methods.
                if (DeviceType == DeviceType.Dvsrxu || DeviceType == DeviceType.Tvr40)
                {
                    compressionScheduleRecordInfo =
                        cameraConfiguration.Tvr40TimelapseConfig.struTimeLapsePara;
                }
                else
                {
                    compressionScheduleRecordInfo =
                        cameraConfiguration.CompressionConfig.GetTimelapseParam();
                }
                if (cameraState.Compressions[ScheduleStreamIndex].Resolution != null)
                {
                    compressionScheduleRecordInfo.SetResolution((byte)cameraState.Compressions[ScheduleStreamIndex].Resolution);
                }
                if (cameraState.Compressions[ScheduleStreamIndex].ImageQuality != null)
                {
                    compressionScheduleRecordInfo.SetPicQuality((byte)cameraState.Compressions[ScheduleStreamIndex].ImageQuality);
                }
                if (cameraState.Compressions[ScheduleStreamIndex].FrameRate != null)
                {
                    compressionScheduleRecordInfo.SetVideoFrameRate((uint)cameraState.Compressions[ScheduleStreamIndex].FrameRate);
                }
                if (cameraState.Compressions[ScheduleStreamIndex].BitrateType != null)
                {
                    compressionScheduleRecordInfo.SetBitrateType((byte)cameraState.Compressions[ScheduleStreamIndex].BitrateType);
                }
                if (cameraState.Compressions[ScheduleStreamIndex].IsAudioOn != null)
                {
                    byte currentValue = compressionScheduleRecordInfo.GetStreamType();
                    if (cameraState.Compressions[ScheduleStreamIndex].IsAudioOn == true)
                    {
                        compressionScheduleRecordInfo.SetStreamType((byte)(currentValue | 0x01));
                    }
                    else
                    {
                        compressionScheduleRecordInfo.SetStreamType((byte)(currentValue & ~0x01));
                    }
                }
                if (cameraState.Compressions[ScheduleStreamIndex].MaxBitrate != null)
                {
                    compressionScheduleRecordInfo.SetVideoBitrate((uint)cameraState.Compressions[ScheduleStreamIndex].MaxBitrate);
                }

                if (cameraState.Compressions.Count > 4)
                {
                    var compressionAlarmRecordInfo =
                        cameraConfiguration.CompressionConfig.GetAlarmRecordingParam();
                    if (cameraState.Compressions[AlarmStreamIndex].Resolution != null)
                    {
                        compressionAlarmRecordInfo.SetResolution((byte)cameraState.Compressions[AlarmStreamIndex].Resolution);
                    }
                    if (cameraState.Compressions[AlarmStreamIndex].ImageQuality != null)
                    {
                        compressionAlarmRecordInfo.SetPicQuality((byte)cameraState.Compressions[AlarmStreamIndex].ImageQuality);
                    }
                    if (cameraState.Compressions[AlarmStreamIndex].FrameRate != null)
                    {
                        compressionAlarmRecordInfo.SetVideoFrameRate((uint)cameraState.Compressions[AlarmStreamIndex].FrameRate);
                    }
                    if (cameraState.Compressions[AlarmStreamIndex].BitrateType != null)
                    {
                        compressionAlarmRecordInfo.SetBitrateType((byte)cameraState.Compressions[AlarmStreamIndex].BitrateType);
                    }
                    if (cameraState.Compressions[AlarmStreamIndex].IsAudioOn != null)
                    {
                        byte currentValue = compressionAlarmRecordInfo.GetStreamType();
                        if (cameraState.Compressions[AlarmStreamIndex].IsAudioOn == true)
                        {
                            compressionAlarmRecordInfo.SetStreamType((byte)(currentValue | 0x01));
                        }
                        else
                        {
                            compressionAlarmRecordInfo.SetStreamType((byte)(currentValue & ~0x01));
                        }
                    }
                    if (cameraState.Compressions[AlarmStreamIndex].MaxBitrate != null)
                    {
                        compressionAlarmRecordInfo.SetVideoBitrate((uint)cameraState.Compressions[AlarmStreamIndex].MaxBitrate);
                    }
                }
            }
        }

        /// <summary>
        /// Populates cameraState properties from cameraConfiguration
        /// </summary>
        /// <param name="cameraState"></param>
        /// <param name="cameraConfiguration"></param>
        /// <param name="camera"></param>
        protected void LoadStateCamera(HikvisionStateCamera cameraState, 
                ConfigurationCameraInterop cameraConfiguration, Camera camera)
        {
            // Fills one camera state from its configuration and its driver camera, loading
            // compression abilities first. camera must not be null, because visibility, PTZ enable
            // and audio outputs are read from it. DeviceDriver must also be set for the trigger
            // channel loop.
            cameraState.LoadAbilities(cameraConfiguration.CompressionAbility);

            cameraState.ManufacturerType = cameraConfiguration.ManufacturerType;
            cameraState.IsVisible = camera.IsVisible;
            cameraState.IsPtzEnabled = camera.PtzEnabled;
            var audioOutputs = camera.AudioOutputs;
            // Audio outputs form a bit set: 0x01 enables output 1 and 0x02 enables output 2. For
            // example, 3 turns both on, and SaveStateCamera rebuilds the value as 1 + 2.
            cameraState.IsAudioOuputEnabled1 = (audioOutputs & 0x01) == 1;
            cameraState.IsAudioOuputEnabled2 = (audioOutputs & 0x02) == 2;
            // The camera index is the configured channel number, which later matches
            // SaveStateCamera(int) lookups and alarm per-channel arrays.
            cameraState.CameraIndex = cameraConfiguration.ChannelNumber;
            cameraState.Title = cameraConfiguration.GetChannelName();
            cameraState.Enabled = cameraConfiguration.Enabled;
            cameraState.IsIPCamera = cameraConfiguration.IsIPCamera;
            cameraState.IsEncoderCamera = cameraConfiguration.IsEncoderCamera;

            cameraState.VideoFormat = Convert.ToInt16(cameraConfiguration.PictureConfig.VideoFormat);

            // OSD fields are read only when the camera state reports OSD settings. The V31 layout
            // adds the name position, IP camera abilities when present, and the covert flag.
            if (cameraState.isOSDSetting)
            {
                if (cameraState.isUsedPicCFG31)
                {
                    var cameraPicSettings = (NET_DVR_PICCFG_V31)cameraConfiguration.PictureConfig;
                    cameraState.IsDisplayWeek = Convert.ToBoolean(cameraPicSettings.OsdShowWeek);
                    cameraState.TimeFormat = cameraPicSettings.OSDTimeFormat;
                    cameraState.NamePositionX = cameraPicSettings.NamePosX;
                    cameraState.NamePositionY = cameraPicSettings.NamePosY;
                    if (cameraConfiguration.IPCameraAbility != null)
                    {
                        cameraState.LoadIPCameraAbilities(cameraConfiguration.IPCameraAbility);
                    }

                    cameraState.IsCovert = Convert.ToBoolean(cameraPicSettings.CovertCamera);
                }
                else
                {
                    var cameraPicSettings = (NET_DVR_PICCFG_V30)cameraConfiguration.PictureConfig;
                    cameraState.IsDisplayWeek = Convert.ToBoolean(cameraPicSettings.OsdShowWeek);
                    cameraState.TimeFormat = cameraPicSettings.HourOSDType;
                    cameraState.IsCovert = Convert.ToBoolean(cameraPicSettings.CovertCamera);
                }
            }

            // With a video input effect block, the mode and four custom values are read from it.
            // Otherwise brightness, contrast, saturation and hue come from the picture config.
            if (cameraConfiguration.VideoInputEffect.dwSize > 0)
            {
                cameraState.VideoInputMode = cameraConfiguration.VideoInputEffect.wEffectMode;
                cameraState.Brightness = Convert.ToUInt16(cameraConfiguration.VideoInputEffect.struCustomizeMode.Brightness);
                cameraState.Contrast = Convert.ToUInt16(cameraConfiguration.VideoInputEffect.struCustomizeMode.Contrast);
                cameraState.Saturation = Convert.ToUInt16(cameraConfiguration.VideoInputEffect.struCustomizeMode.Saturation);
                cameraState.Hue = Convert.ToUInt16(cameraConfiguration.VideoInputEffect.struCustomizeMode.Hue);
            }
            else
            {
                cameraState.Brightness = cameraConfiguration.PictureConfig.GetBrightness();
                cameraState.Contrast = cameraConfiguration.PictureConfig.GetContrast();
                cameraState.Saturation = cameraConfiguration.PictureConfig.GetSaturation();
                cameraState.Hue = cameraConfiguration.PictureConfig.GetHue();
            }

            // Camera make, model and firmware are read only when the camera info block has a size.
            if (cameraConfiguration.CameraInfo.Size > 0)
            {
                cameraState.CameraMake = cameraConfiguration.CameraInfo.DeviceMake;
                cameraState.CameraModel = cameraConfiguration.CameraInfo.DeviceModel;
                cameraState.CameraFirmwareVersion =
                    cameraConfiguration.CameraInfo.FirmwareVersion;
            }

            // Video adjustment fields are read when that block has a size. EnableCamera replaces
            // EnabledNewValue here, so HasCamerasEnableStateChanged can report a change straight
            // after load.
            if (cameraConfiguration.VideoAdjustmentConfig.Size > 0)
            {
                cameraState.VideoIrModeEnabled = Convert.ToBoolean(cameraConfiguration.VideoAdjustmentConfig.IrMode);
                cameraState.VideoAutoDefogEnabled = Convert.ToBoolean(cameraConfiguration.VideoAdjustmentConfig.AutoDefog);
                cameraState.VideoDayNightEnabled = Convert.ToBoolean(cameraConfiguration.VideoAdjustmentConfig.AutoDayNight);
                cameraState.VideoMirrorMode = Convert.ToUInt16(cameraConfiguration.VideoAdjustmentConfig.MirrorMode);
                cameraState.VideoRotateImage = Convert.ToUInt16(cameraConfiguration.VideoAdjustmentConfig.RotateMode);
                cameraState.EnabledNewValue = Convert.ToBoolean(cameraConfiguration.VideoAdjustmentConfig.EnableCamera);
                cameraState.IpcMode = Convert.ToUInt16(cameraConfiguration.VideoAdjustmentConfig.IpcMode);

                cameraState.IsDisplayTitleAnalog = Convert.ToBoolean(cameraConfiguration.VideoAdjustmentConfig.AnalogCamName);
                cameraState.IsShowDateTimeAnalog = Convert.ToBoolean(cameraConfiguration.VideoAdjustmentConfig.AnalogDateFormat);
                cameraState.IsDisplayWeekAnalog = Convert.ToBoolean(cameraConfiguration.VideoAdjustmentConfig.AnalogWeek);
            }

            // Display flags, detection enables, tampering, privacy mask, sensitivity and target
            // size are read on every load, without size checks.
            cameraState.IsDisplayTitle = cameraConfiguration.PictureConfig.ShowCameraTitle;
            cameraState.IsShowDateTime = cameraConfiguration.PictureConfig.ShowDateTime;
            cameraState.DateTimeFormat = Convert.ToInt16(cameraConfiguration.PictureConfig.DateTimeFormat);
            cameraState.DateTimeDisplaySetting = cameraConfiguration.PictureConfig.DateTimeDisplaySetting;
            cameraState.IsMotionDetectionEnabled = cameraConfiguration.PictureConfig.IsMotionDetectionEnabled();
            cameraState.IsVideoLossEnabled = cameraConfiguration.PictureConfig.IsVideoLossEnabled();
            cameraState.CameraTampering = cameraConfiguration.PictureConfig.GetHideAlarm();
            cameraState.PrivacyMask = cameraConfiguration.PictureConfig.GetPrivacyMask();
            cameraState.MotionDetectionSensitivity = cameraConfiguration.PictureConfig.MotionSensitivity;
            cameraState.MotionDetectionTargetSize = cameraConfiguration.PictureConfig.TargetSize;

            // V31 picture layouts use either the motion scope grid or the motion rectangles,
            // chosen by IsMotionScopeUsed. Older layouts always use the scope.
            if (cameraState.isUsedPicCFG31)
            {
                var cameraPicSettings = (NET_DVR_PICCFG_V31)cameraConfiguration.PictureConfig;
                if (cameraPicSettings.IsMotionScopeUsed == true)
                {
                    cameraState.MotionScope = cameraPicSettings.GetMotionScope();
                }
                else
                {
                    cameraState.MotionRects = cameraPicSettings.MotionRects;
                }
            }
            else
            {
                cameraState.MotionScope = cameraConfiguration.PictureConfig.GetMotionScope();
            }
            cameraState.CamerTamperingArea = cameraConfiguration.PictureConfig.GetHideAlarmArea();
            cameraState.PrivacyZones = cameraConfiguration.PictureConfig.PrivacyZones;

            // The PTZ decoder address and type are read only when a PTZ configuration exists.
            if (cameraConfiguration.PtzConfiguration != null)
            {
                cameraState.PtzDecoderAddress = cameraConfiguration.PtzConfiguration.GetDecoderAddress();
                cameraState.PtzDecoderType = cameraConfiguration.PtzConfiguration.GetDecoderType();
            }

            // Motion rule flags mirror the writes in SaveStateCamera. Indices 0 to 3 are the four
            // fixed alarm outputs.
            cameraState.MotionEventRule.IsBuzzerOn = cameraConfiguration.PictureConfig.IsMotionBuzzerNotification();
            cameraState.MotionEventRule.IsEmailOn = cameraConfiguration.PictureConfig.IsMotionEmailNotification();
            cameraState.MotionEventRule.IsFullScreenOn = cameraConfiguration.PictureConfig.IsMotionFullScreenNotification();
            cameraState.MotionEventRule.IsNotifyMeOn = cameraConfiguration.PictureConfig.IsMotionUploadToClientNotification();
            cameraState.MotionEventRule.IsTriggerAlarm = cameraConfiguration.PictureConfig.IsMotionTriggerNotification();
            cameraState.MotionEventRule.IsTriggerAlarm1On = cameraConfiguration.PictureConfig.HasMotionTriggerAlarmOutput(0);
            cameraState.MotionEventRule.IsTriggerAlarm2On = cameraConfiguration.PictureConfig.HasMotionTriggerAlarmOutput(1);
            cameraState.MotionEventRule.IsTriggerAlarm3On = cameraConfiguration.PictureConfig.HasMotionTriggerAlarmOutput(2);
            cameraState.MotionEventRule.IsTriggerAlarm4On = cameraConfiguration.PictureConfig.HasMotionTriggerAlarmOutput(3);
            cameraState.MotionEventRule.IsUploadFTPOn = cameraConfiguration.PictureConfig.IsMotionUploadToFTPNotification();

            //For support Audio trigger...
            cameraState.MotionEventRule.IsPlayAudioOn = cameraConfiguration.PictureConfig.IsMotionPlayAudioNotification();
            // The motion audio file is read together with the play flag, matching how the writers
            // save them as a pair.
            cameraState.MotionEventRule.TriggerAlarmAudioFile = cameraConfiguration.PictureConfig.MotionTriggerAlarmAudioFile;

            // For every driver camera, the motion trigger record flag is read at its slot. IP
            // cameras also get their trigger output flags at slot - 32, so IP camera slots must be
            // 32 or higher. For example, slot 35 fills entry 3 of each IsTriggerIPAlmOut array.
            var devCameras = DeviceDriver.Cameras;
            for (int i = 0; i < devCameras.Count; i++)
            {
                Camera slotCam = devCameras[i];
                int camindex = slotCam.Slot;
                cameraState.MotionTriggerCamera[camindex] = cameraConfiguration.PictureConfig.IsMotionTriggerRecordChannel(camindex);
                if (slotCam.IsIpCamera)
                {
                    cameraState.MotionEventRule.IsTriggerIPAlmOut[camindex - 32] =
                        cameraConfiguration.PictureConfig.HasMotionTriggerAlarmOutput(camindex);
                    cameraState.VideoLossEventRule.IsTriggerIPAlmOut[camindex - 32] =
                        cameraConfiguration.PictureConfig.HasVLossTriggerAlarmOutput(camindex);
                    cameraState.CameraTamperingEventRule.IsTriggerIPAlmOut[camindex - 32] =
                        cameraConfiguration.PictureConfig.HasHideTriggerAlarmOutput(camindex);
                }
            }

            // Video loss rule flags use the same layout as the motion rule, including the four
            // fixed outputs.
            cameraState.VideoLossEventRule.IsBuzzerOn = cameraConfiguration.PictureConfig.IsVLossBuzzerNotification();
            cameraState.VideoLossEventRule.IsEmailOn = cameraConfiguration.PictureConfig.IsVLossEmailNotification();
            cameraState.VideoLossEventRule.IsFullScreenOn = cameraConfiguration.PictureConfig.IsVLossFullScreenNotification();
            cameraState.VideoLossEventRule.IsNotifyMeOn = cameraConfiguration.PictureConfig.IsVLossUploadToClientNotification();
            cameraState.VideoLossEventRule.IsTriggerAlarm = cameraConfiguration.PictureConfig.IsVLossTriggerNotification();
            cameraState.VideoLossEventRule.IsTriggerAlarm1On = cameraConfiguration.PictureConfig.HasVLossTriggerAlarmOutput(0);
            cameraState.VideoLossEventRule.IsTriggerAlarm2On = cameraConfiguration.PictureConfig.HasVLossTriggerAlarmOutput(1);
            cameraState.VideoLossEventRule.IsTriggerAlarm3On = cameraConfiguration.PictureConfig.HasVLossTriggerAlarmOutput(2);
            cameraState.VideoLossEventRule.IsTriggerAlarm4On = cameraConfiguration.PictureConfig.HasVLossTriggerAlarmOutput(3);
            
            //For support Audio trigger...
            cameraState.VideoLossEventRule.IsPlayAudioOn = cameraConfiguration.PictureConfig.IsVLossPlayAudioNotification();
            cameraState.VideoLossEventRule.TriggerAlarmAudioFile = cameraConfiguration.PictureConfig.VLossTriggerAlarmAudioFile;

            // Tampering rule flags come from the hide-alarm calls of the picture config.
            cameraState.CameraTamperingEventRule.IsBuzzerOn = cameraConfiguration.PictureConfig.IsHideBuzzerNotification();
            cameraState.CameraTamperingEventRule.IsEmailOn = cameraConfiguration.PictureConfig.IsHideEmailNotification();
            cameraState.CameraTamperingEventRule.IsFullScreenOn = cameraConfiguration.PictureConfig.IsHideFullScreenNotification();
            cameraState.CameraTamperingEventRule.IsNotifyMeOn = cameraConfiguration.PictureConfig.IsHideUploadToClientNotification();
            cameraState.CameraTamperingEventRule.IsTriggerAlarm = cameraConfiguration.PictureConfig.IsHideTriggerNotification();
            cameraState.CameraTamperingEventRule.IsTriggerAlarm1On = cameraConfiguration.PictureConfig.HasHideTriggerAlarmOutput(0);
            cameraState.CameraTamperingEventRule.IsTriggerAlarm2On = cameraConfiguration.PictureConfig.HasHideTriggerAlarmOutput(1);
            cameraState.CameraTamperingEventRule.IsTriggerAlarm3On = cameraConfiguration.PictureConfig.HasHideTriggerAlarmOutput(2);
            cameraState.CameraTamperingEventRule.IsTriggerAlarm4On = cameraConfiguration.PictureConfig.HasHideTriggerAlarmOutput(3);
            
            //For support Audio trigger...
            cameraState.CameraTamperingEventRule.IsPlayAudioOn = cameraConfiguration.PictureConfig.IsHidePlayAudioNotification();
            cameraState.CameraTamperingEventRule.TriggerAlarmAudioFile = cameraConfiguration.PictureConfig.TamperingTriggerAlarmAudioFile;
            
            // Motion, video loss and tampering schedules are appended using the same
            // eight-or-seven day count.
            List<HikvisionStateCamera.HikvisionStateCameraSchedule> motionScheduleList = cameraState.MotionSchedules;
            LoadStateCameraSchedules(motionScheduleList, cameraConfiguration.PictureConfig.GetPictureMotionSchedules());

            List<HikvisionStateCamera.HikvisionStateCameraSchedule> videoLossScheduleList = cameraState.VideoLossSchedules;
            LoadStateCameraSchedules(videoLossScheduleList, cameraConfiguration.PictureConfig.GetPictureVideoLossSchedules());

            List<HikvisionStateCamera.HikvisionStateCameraSchedule> cameraTamperingScheduleList = cameraState.CameraTamperingSchedules;
            LoadStateCameraSchedules(cameraTamperingScheduleList, cameraConfiguration.PictureConfig.GetPictureHideAlarmSchedules());

            // Overlays are appended as copies, so the state list should start empty for positions
            // to match the save.
            List<CameraTextOverlay> textOverlayList = cameraState.TextOverlayList;
            LoadStateCameraTextOverlay(textOverlayList, cameraConfiguration.TextOverlayConfig);

            // Capture abilities load before the size and quality values, and only when the ability
            // block has a size.
            if (cameraConfiguration.PicCaptureAbility.Size > 0)
            {
                cameraState.LoadPicCaptureAbilities(cameraConfiguration.PicCaptureAbility);
                cameraState.CaptureSize = cameraConfiguration.OSDCaptureConfig.CaptureResolution;
                cameraState.CaptureQuality = cameraConfiguration.OSDCaptureConfig.CaptureQuality;
            }
        }

        /// <summary>
        /// Appends a new copy of each overlay, so the state list does not share objects with the
        /// configuration list. Name, visibility, text and position are copied.
        /// </summary>
        private void LoadStateCameraTextOverlay(List<CameraTextOverlay> textOverlayList, List<CameraTextOverlay> dvrTextOverlayList)
        {
            for (int i = 0; i < dvrTextOverlayList.Count; i++)
            {
                var dvrTextOverlay = new CameraTextOverlay();
                dvrTextOverlay.Name = dvrTextOverlayList[i].Name;
                dvrTextOverlay.Show = dvrTextOverlayList[i].Show;
                dvrTextOverlay.Text = dvrTextOverlayList[i].Text;
                dvrTextOverlay.X = dvrTextOverlayList[i].X;
                dvrTextOverlay.Y = dvrTextOverlayList[i].Y;
                textOverlayList.Add(dvrTextOverlay);
            }
        }


        /// <summary>
        /// Appends one schedule per day, eight for isNetraHW devices and seven otherwise, each with
        /// its periods' start and stop times.
        /// </summary>
        private void LoadStateCameraSchedules(List<HikvisionStateCamera.HikvisionStateCameraSchedule> scheduleList,
            INET_DVR_SCHEDULES dvrSchedules)
        {
            int noOfSchedules;
            if (isNetraHW)
            {
                noOfSchedules = 8;
            }
            else
            {
                noOfSchedules = 7;
            }
            for (int i = 0; i < noOfSchedules; i++)
            {
                var schedule = new HikvisionStateCamera.HikvisionStateCameraSchedule();
                NET_DVR_SCHEDTIME[] dvrScheduleList;
                dvrSchedules.GetSchedules(i, out dvrScheduleList);
                // The period count per day is whatever length GetSchedules returns.
                for (var j = 0; j < dvrScheduleList.Length; j++)
                {
                    var schedulePeriod = new HikvisionStateCamera.HikvisionStateCameraSchedulePeriod();
                    schedulePeriod.StartHour = dvrScheduleList[j].StartHour;
                    schedulePeriod.StartMin = dvrScheduleList[j].StartMin;
                    schedulePeriod.StopHour = dvrScheduleList[j].StopHour;
                    schedulePeriod.StopMin = dvrScheduleList[j].StopMin;
                    schedule.SchedulePeriods.Add(schedulePeriod);
                }

                scheduleList.Add(schedule);
            }
        }

        /// <summary>
        /// Reads three event rule triggers for each output alarm index from 32 up that has a
        /// configuration entry, into IsTriggerIPAlmOut at index - 32. For example, output 33 fills
        /// entry 1. Null outputs leave their entries unchanged.
        /// </summary>
        protected void LoadIPCameraTriggerAlarmOutput(int camIdx, 
            HikvisionStateCamera cameraState, 
            ConfigurationDeviceInterop configurationInfo)
        {
            var configCamera = configurationInfo.CameraConfiguration[camIdx];
            for (int i = 32; i < configurationInfo.OutputAlarms.Count; i++)
            {
                if (configurationInfo.OutputAlarms[i] != null)
                {
                    cameraState.MotionEventRule.IsTriggerIPAlmOut[i - 32] =
                        configCamera.PictureConfig.HasMotionTriggerAlarmOutput(i);
                    cameraState.VideoLossEventRule.IsTriggerIPAlmOut[i - 32] =
                        configCamera.PictureConfig.HasVLossTriggerAlarmOutput(i);
                    cameraState.CameraTamperingEventRule.IsTriggerIPAlmOut[i - 32] =
                        configCamera.PictureConfig.HasHideTriggerAlarmOutput(i);
                }
            }
        }

        /// <summary>
        /// Writes the same three triggers back for every non-null output from 32 up. SaveState
        /// calls it only for enabled cameras, after SaveStateCamera.
        /// </summary>
        protected void SaveIPCameraTriggerAlarmOutput(int camIdx,
            HikvisionStateCamera cameraState,
            ConfigurationDeviceInterop configurationInfo)
        {
            var configCamera = configurationInfo.CameraConfiguration[camIdx];
            for (int i = 32; i < configurationInfo.OutputAlarms.Count; i++)
            {
                if (configurationInfo.OutputAlarms[i] != null)
                {
                    configCamera.PictureConfig.EnableMotionTriggerAlarmOutput(i, 
                        cameraState.MotionEventRule.IsTriggerIPAlmOut[i - 32]);
                    configCamera.PictureConfig.EnableVLossTriggerAlarmOutput(i,
                        cameraState.VideoLossEventRule.IsTriggerIPAlmOut[i - 32]);
                    configCamera.PictureConfig.EnableHideTriggerAlarmOutput(i,
                        cameraState.CameraTamperingEventRule.IsTriggerIPAlmOut[i - 32]);
                }
            }
        }

        /// <summary>
        /// Populates cameraConfiguration from cameraState
        /// </summary>
        /// <param name="cameraState"></param>
        /// <param name="cameraConfiguration"></param>
        public void SaveStateCamera(HikvisionStateCamera cameraState, 
            ConfigurationCameraInterop cameraConfiguration, Camera camera)
        {
            // When a driver camera is given, pushes visibility, PTZ enable, the rebuilt audio
            // output mask and the title to it. It then writes the configuration: name, IPC mode,
            // OSD, picture tuning, video adjustment, display, detection, motion area, privacy, PTZ
            // decoder, event rules, trigger channels, schedules, overlays and capture, skipping
            // null state values.
            if (camera != null)
            {
                if (cameraState.IsVisible != null)
                {
                    camera.IsVisible = (Boolean)cameraState.IsVisible;
                }
                if (cameraState.IsPtzEnabled != null)
                {
                    camera.PtzEnabled = (Boolean)cameraState.IsPtzEnabled;
                }
                // AudioOutputs is always assigned, so an unset flag counts as off. For example,
                // output 1 on and output 2 unset gives 1.
                int audioOutput = 0;
                if (cameraState.IsAudioOuputEnabled1 != null &&
                    (Boolean)cameraState.IsAudioOuputEnabled1)
                {
                    audioOutput += 1;
                }
                if (cameraState.IsAudioOuputEnabled2 != null &&
                    (Boolean)cameraState.IsAudioOuputEnabled2)
                {
                    audioOutput += 2;
                }
                camera.AudioOutputs = audioOutput;
                if (cameraState.Title != null)
                {
                    camera.Title = cameraState.Title;
                }
            }

            if (cameraState.Title != null)
            {
                cameraConfiguration.SetChannelName(cameraState.Title);
            }

            if (cameraState.IpcMode != null)
            {
                cameraConfiguration.VideoAdjustmentConfig.IpcMode = Convert.ToByte(cameraState.IpcMode);
            }

            // The same OSD split as the load applies, and covert mode is written in both layouts.
            if (cameraState.isOSDSetting)
            {
                if (cameraState.isUsedPicCFG31)
                {
                    var cameraPicSettings = (NET_DVR_PICCFG_V31)cameraConfiguration.PictureConfig;
                    if (cameraState.IsDisplayWeek != null)
                    {
                        cameraPicSettings.OsdShowWeek = Convert.ToByte(cameraState.IsDisplayWeek);
                    }
                    if (cameraState.TimeFormat != null)
                    {
                        cameraPicSettings.OSDTimeFormat = Convert.ToByte(cameraState.TimeFormat);
                    }
                    if (cameraState.NamePositionX != null)
                    {
                        cameraPicSettings.NamePosX = (int)cameraState.NamePositionX;
                    }
                    if (cameraState.NamePositionY != null)
                    {
                        cameraPicSettings.NamePosY = (int)cameraState.NamePositionY;
                    }

                    if (cameraState.IsCovert != null)
                    {
                        cameraPicSettings.CovertCamera = Convert.ToByte(cameraState.IsCovert);
                    }
                }
                else
                {
                    var cameraPicSettings = (NET_DVR_PICCFG_V30)cameraConfiguration.PictureConfig;
                    if (cameraState.IsDisplayWeek != null)
                    {
                        cameraPicSettings.OsdShowWeek = Convert.ToByte(cameraState.IsDisplayWeek);
                    }
                    if (cameraState.TimeFormat != null)
                    {
                        cameraPicSettings.HourOSDType = Convert.ToByte(cameraState.TimeFormat);
                    }

                    if (cameraState.IsCovert != null)
                    {
                        cameraPicSettings.CovertCamera = Convert.ToByte(cameraState.IsCovert);
                    }
                }
            }

            if (cameraConfiguration.VideoInputEffect.dwSize > 0)
            {
                if (cameraState.VideoInputMode != null)
                {
                    cameraConfiguration.VideoInputEffect.wEffectMode = Convert.ToUInt16(cameraState.VideoInputMode);
                }

                // Custom brightness, contrast, saturation and hue are written to the effect block
                // only for mode 255. Other modes change only the mode value.
                if (cameraState.VideoInputMode == 255)
                {
                    if (cameraState.Brightness != null)
                    {
                        cameraConfiguration.VideoInputEffect.struCustomizeMode.Brightness = Convert.ToUInt32(cameraState.Brightness);
                    }
                    if (cameraState.Contrast != null)
                    {
                        cameraConfiguration.VideoInputEffect.struCustomizeMode.Contrast = Convert.ToUInt32(cameraState.Contrast);
                    }
                    if (cameraState.Saturation != null)
                    {
                        cameraConfiguration.VideoInputEffect.struCustomizeMode.Saturation = Convert.ToUInt32(cameraState.Saturation);
                    }
                    if (cameraState.Hue != null)
                    {
                        cameraConfiguration.VideoInputEffect.struCustomizeMode.Hue = Convert.ToUInt32(cameraState.Hue);
                    }
                }
            }
            else
            {
                if (cameraState.Brightness != null)
                {
                    cameraConfiguration.PictureConfig.SetBrightness((int)cameraState.Brightness);
                }
                if (cameraState.Contrast != null)
                {
                    cameraConfiguration.PictureConfig.SetContrast((int)cameraState.Contrast);
                }
                if (cameraState.Saturation != null)
                {
                    cameraConfiguration.PictureConfig.SetSaturation((int)cameraState.Saturation);
                }
                if (cameraState.Hue != null)
                {
                    cameraConfiguration.PictureConfig.SetHue((int)cameraState.Hue);
                }
            }

            if (cameraConfiguration.VideoAdjustmentConfig.Size > 0)
            {
                if (cameraState.VideoIrModeEnabled != null)
                {
                    cameraConfiguration.VideoAdjustmentConfig.IrMode = Convert.ToByte(cameraState.VideoIrModeEnabled);
                }
                if (cameraState.VideoAutoDefogEnabled != null)
                {
                    cameraConfiguration.VideoAdjustmentConfig.AutoDefog = Convert.ToByte(cameraState.VideoAutoDefogEnabled);
                }
                if (cameraState.VideoDayNightEnabled != null)
                {
                    cameraConfiguration.VideoAdjustmentConfig.AutoDayNight = Convert.ToByte(cameraState.VideoDayNightEnabled);
                }
                if (cameraState.VideoMirrorMode != null)
                {
                    cameraConfiguration.VideoAdjustmentConfig.MirrorMode = Convert.ToByte(cameraState.VideoMirrorMode);
                }
                if (cameraState.VideoRotateImage != null)
                {
                    cameraConfiguration.VideoAdjustmentConfig.RotateMode = Convert.ToByte(cameraState.VideoRotateImage);
                }
                // EnableCamera is written from EnabledNewValue whenever the block has a size. This
                // is where the enable switch tracked by HasCamerasEnableStateChanged reaches the
                // configuration.
                cameraConfiguration.VideoAdjustmentConfig.EnableCamera = Convert.ToByte(cameraState.EnabledNewValue);
            }

            if (cameraState.IsDisplayTitle != null)
            {
                cameraConfiguration.PictureConfig.ShowCameraTitle = (bool)cameraState.IsDisplayTitle;
            }
            if (cameraState.IsShowDateTime != null)
            {
                cameraConfiguration.PictureConfig.ShowDateTime = (bool)cameraState.IsShowDateTime;
            }

            if (cameraState.IsDisplayTitleAnalog!= null)
            {
                cameraConfiguration.VideoAdjustmentConfig.AnalogCamName = Convert.ToByte(cameraState.IsDisplayTitleAnalog);
            }
            // The analog date flag is written to both the date format field and the time format
            // field.
            if (cameraState.IsShowDateTimeAnalog!= null)
            {
                cameraConfiguration.VideoAdjustmentConfig.AnalogDateFormat = Convert.ToByte(cameraState.IsShowDateTimeAnalog);
                cameraConfiguration.VideoAdjustmentConfig.AnalogTimeFormat = Convert.ToByte(cameraState.IsShowDateTimeAnalog);
            }
            if (cameraState.IsDisplayWeekAnalog != null)
            {
                cameraConfiguration.VideoAdjustmentConfig.AnalogWeek = Convert.ToByte(cameraState.IsDisplayWeekAnalog);
            }

            if (cameraState.DateTimeFormat != null)
            {
                cameraConfiguration.PictureConfig.DateTimeFormat = (uint)cameraState.DateTimeFormat;
            }
            if (cameraState.DateTimeDisplaySetting != null)
            {
                cameraConfiguration.PictureConfig.DateTimeDisplaySetting = (Int32)cameraState.DateTimeDisplaySetting;
            }
            if (cameraState.IsMotionDetectionEnabled != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionDetection((bool)cameraState.IsMotionDetectionEnabled);
            }
            // Motion sensitivity and target size are written here but not by BulkSaveStateCamera.
            if (cameraState.MotionDetectionSensitivity != null)
            {
                cameraConfiguration.PictureConfig.MotionSensitivity = (Int32)cameraState.MotionDetectionSensitivity;
            }
            if (cameraState.MotionDetectionTargetSize != null)
            {
                cameraConfiguration.PictureConfig.TargetSize = (Int32)cameraState.MotionDetectionTargetSize;
            }
            if (cameraState.IsVideoLossEnabled != null)
            {
                cameraConfiguration.PictureConfig.EnableVideoLoss((bool)cameraState.IsVideoLossEnabled);
            }
            if (cameraState.CameraTampering != null)
            {
                cameraConfiguration.PictureConfig.SetHideAlarm((int)cameraState.CameraTampering);
            }
            if (cameraState.PrivacyMask != null)
            {
                cameraConfiguration.PictureConfig.SetPrivacyMask((Int32)cameraState.PrivacyMask);
            }

            // The motion area follows the same choice as the load. V31 with the scope in use
            // writes the scope when set, V31 without it writes the rectangles as they are, and
            // older layouts write the scope when set.
            if (cameraState.isUsedPicCFG31)
            {
                var cameraPicSettings = (NET_DVR_PICCFG_V31)cameraConfiguration.PictureConfig;
                if (cameraPicSettings.IsMotionScopeUsed == true)
                {
                    if (cameraState.MotionScope != null)
                    {
                        cameraConfiguration.PictureConfig.SetMotionScope(cameraState.MotionScope);
                    }
                }
                else
                {
                    cameraPicSettings.MotionRects = cameraState.MotionRects;
                }
            }
            else if (cameraState.MotionScope != null)
            {
                cameraConfiguration.PictureConfig.SetMotionScope(cameraState.MotionScope);
            }

            if (cameraState.CamerTamperingArea != null)
            {
                cameraConfiguration.PictureConfig.SetHideAlarmArea((Rectangle)cameraState.CamerTamperingArea);
            }

            // Privacy zones are copied without a null check, so a null state list replaces the
            // configuration's list.
            cameraConfiguration.PictureConfig.PrivacyZones = cameraState.PrivacyZones;

            if (cameraConfiguration.PtzConfiguration != null)
            {
                if (cameraState.PtzDecoderAddress != null)
                {
                    cameraConfiguration.PtzConfiguration.SetDecoderAddress((ushort)cameraState.PtzDecoderAddress);
                }
                if (cameraState.PtzDecoderType != null)
                {
                    cameraConfiguration.PtzConfiguration.SetDecoderType((ushort)cameraState.PtzDecoderType);
                }
            }

            if (cameraState.MotionEventRule.IsBuzzerOn != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionBuzzerNotification((bool)cameraState.MotionEventRule.IsBuzzerOn);
            }
            if (cameraState.MotionEventRule.IsEmailOn != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionEmailNotification((bool)cameraState.MotionEventRule.IsEmailOn);
            }
            if (cameraState.MotionEventRule.IsFullScreenOn != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionFullScreenNotification((bool)cameraState.MotionEventRule.IsFullScreenOn);
            }
            if (cameraState.MotionEventRule.IsNotifyMeOn != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionUploadToClientNotification((bool)cameraState.MotionEventRule.IsNotifyMeOn);
            }
            if (cameraState.MotionEventRule.IsTriggerAlarm != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionTriggerNotification((bool)cameraState.MotionEventRule.IsTriggerAlarm);
            }
            if (cameraState.MotionEventRule.IsTriggerAlarm1On != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionTriggerAlarmOutput(0, (bool)cameraState.MotionEventRule.IsTriggerAlarm1On);
            }
            if (cameraState.MotionEventRule.IsTriggerAlarm2On != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionTriggerAlarmOutput(1, (bool)cameraState.MotionEventRule.IsTriggerAlarm2On);
            }
            if (cameraState.MotionEventRule.IsTriggerAlarm3On != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionTriggerAlarmOutput(2, (bool)cameraState.MotionEventRule.IsTriggerAlarm3On);
            }
            if (cameraState.MotionEventRule.IsTriggerAlarm4On != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionTriggerAlarmOutput(3, (bool)cameraState.MotionEventRule.IsTriggerAlarm4On);
            }

            //For support Audio trigger...
            if (cameraState.MotionEventRule.IsPlayAudioOn != null)
            {
                // The play flag and audio file are saved as a pair, and only when the flag is set.
                cameraConfiguration.PictureConfig.EnableMotionPlayAudioNotification(
                    (bool)cameraState.MotionEventRule.IsPlayAudioOn);

                cameraConfiguration.PictureConfig.MotionTriggerAlarmAudioFile 
                    = cameraState.MotionEventRule.TriggerAlarmAudioFile;
            }
            if (cameraState.MotionEventRule.IsUploadFTPOn != null)
            {
                cameraConfiguration.PictureConfig.EnableMotionUploadToFTPNotification((bool)cameraState.MotionEventRule.IsUploadFTPOn);
            }

            // Trigger channels and IP alarm output triggers are written only when a driver camera
            // was given. The loop covers all driver cameras, and IP camera slots must be at least
            // 32, as in the load.
            if (camera!=null)
            {
                var cameras = DeviceDriver.Cameras;
                for (int i = 0; i < cameras.Count; i++)
                {
                    Camera slotCam = cameras[i];
                    int camindex = slotCam.Slot;
                    cameraConfiguration.PictureConfig.SetMotionRecordChannel(camindex, cameraState.MotionTriggerCamera[camindex]);
                    if (slotCam.IsIpCamera)
                    {
                        cameraConfiguration.PictureConfig.EnableMotionTriggerAlarmOutput(camindex,
                            cameraState.MotionEventRule.IsTriggerIPAlmOut[camindex - 32]);
                        cameraConfiguration.PictureConfig.EnableVLossTriggerAlarmOutput(camindex,
                            cameraState.VideoLossEventRule.IsTriggerIPAlmOut[camindex - 32]);
                        cameraConfiguration.PictureConfig.EnableHideTriggerAlarmOutput(camindex, 
                            cameraState.CameraTamperingEventRule.IsTriggerIPAlmOut[camindex - 32]);
                    }
                }
            }
            
            // Video loss rule writes follow, using the same null-gated pattern as the motion rule.
            if (cameraState.VideoLossEventRule.IsBuzzerOn != null)
            {
                cameraConfiguration.PictureConfig.EnableVLossBuzzerNotification((bool)cameraState.VideoLossEventRule.IsBuzzerOn);
            }
            if (cameraState.VideoLossEventRule.IsEmailOn != null)
            {
                cameraConfiguration.PictureConfig.EnableVLossEmailNotification((bool)cameraState.VideoLossEventRule.IsEmailOn);
            }
            if (cameraState.VideoLossEventRule.IsFullScreenOn != null)
            {
                cameraConfiguration.PictureConfig.EnableVLossFullScreenNotification((bool)cameraState.VideoLossEventRule.IsFullScreenOn);
            }
            if (cameraState.VideoLossEventRule.IsNotifyMeOn != null)
            {
                cameraConfiguration.PictureConfig.EnableVLossUploadToClientNotification((bool)cameraState.VideoLossEventRule.IsNotifyMeOn);
            }
            if (cameraState.VideoLossEventRule.IsTriggerAlarm != null)
            {
                cameraConfiguration.PictureConfig.EnableVLossTriggerNotification((bool)cameraState.VideoLossEventRule.IsTriggerAlarm);
            }
            if (cameraState.VideoLossEventRule.IsTriggerAlarm1On != null)
            {
                cameraConfiguration.PictureConfig.EnableVLossTriggerAlarmOutput(0, (bool)cameraState.VideoLossEventRule.IsTriggerAlarm1On);
            }
            if (cameraState.VideoLossEventRule.IsTriggerAlarm2On != null)
            {
                cameraConfiguration.PictureConfig.EnableVLossTriggerAlarmOutput(1, (bool)cameraState.VideoLossEventRule.IsTriggerAlarm2On);
            }
            if (cameraState.VideoLossEventRule.IsTriggerAlarm3On != null)
            {
                cameraConfiguration.PictureConfig.EnableVLossTriggerAlarmOutput(2, (bool)cameraState.VideoLossEventRule.IsTriggerAlarm3On);
            }
            if (cameraState.VideoLossEventRule.IsTriggerAlarm4On != null)
            {
                cameraConfiguration.PictureConfig.EnableVLossTriggerAlarmOutput(3, (bool)cameraState.VideoLossEventRule.IsTriggerAlarm4On);
            }

            //For support Audio trigger...
            if (cameraState.VideoLossEventRule.IsPlayAudioOn != null)
            {
                cameraConfiguration.PictureConfig.EnableVLossPlayAudioNotification
                    ((bool)cameraState.VideoLossEventRule.IsPlayAudioOn);
                cameraConfiguration.PictureConfig.VLossTriggerAlarmAudioFile = 
                    cameraState.VideoLossEventRule.TriggerAlarmAudioFile;
            }

            // Tampering rule writes use the hide-alarm calls that LoadStateCamera reads from.
            if (cameraState.CameraTamperingEventRule.IsBuzzerOn != null)
            {
                cameraConfiguration.PictureConfig.EnableHideBuzzerNotification((bool)cameraState.CameraTamperingEventRule.IsBuzzerOn);
            }
            if (cameraState.CameraTamperingEventRule.IsEmailOn != null)
            {
                cameraConfiguration.PictureConfig.EnableHideEmailNotification((bool)cameraState.CameraTamperingEventRule.IsEmailOn);
            }
            if (cameraState.CameraTamperingEventRule.IsFullScreenOn != null)
            {
                cameraConfiguration.PictureConfig.EnableHideFullScreenNotification((bool)cameraState.CameraTamperingEventRule.IsFullScreenOn);
            }
            if (cameraState.CameraTamperingEventRule.IsNotifyMeOn != null)
            {
                cameraConfiguration.PictureConfig.EnableHideUploadToClientNotification((bool)cameraState.CameraTamperingEventRule.IsNotifyMeOn);
            }
            if (cameraState.CameraTamperingEventRule.IsTriggerAlarm != null)
            {
                cameraConfiguration.PictureConfig.EnableHideTriggerNotification((bool)cameraState.CameraTamperingEventRule.IsTriggerAlarm);
            }
            if (cameraState.CameraTamperingEventRule.IsTriggerAlarm1On != null)
            {
                cameraConfiguration.PictureConfig.EnableHideTriggerAlarmOutput(0, (bool)cameraState.CameraTamperingEventRule.IsTriggerAlarm1On);
            }
            if (cameraState.CameraTamperingEventRule.IsTriggerAlarm2On != null)
            {
                cameraConfiguration.PictureConfig.EnableHideTriggerAlarmOutput(1, (bool)cameraState.CameraTamperingEventRule.IsTriggerAlarm2On);
            }
            if (cameraState.CameraTamperingEventRule.IsTriggerAlarm3On != null)
            {
                cameraConfiguration.PictureConfig.EnableHideTriggerAlarmOutput(2, (bool)cameraState.CameraTamperingEventRule.IsTriggerAlarm3On);
            }
            if (cameraState.CameraTamperingEventRule.IsTriggerAlarm4On != null)
            {
                cameraConfiguration.PictureConfig.EnableHideTriggerAlarmOutput(3, (bool)cameraState.CameraTamperingEventRule.IsTriggerAlarm4On);
            }

            //For support Audio trigger...
            if (cameraState.CameraTamperingEventRule.IsPlayAudioOn != null)
            {
                cameraConfiguration.PictureConfig.EnableHidePlayAudioNotification((bool)cameraState.CameraTamperingEventRule.IsPlayAudioOn);
                cameraConfiguration.PictureConfig.TamperingTriggerAlarmAudioFile = 
                    cameraState.CameraTamperingEventRule.TriggerAlarmAudioFile;
            }

            // Event schedules are written back by day index through SaveStateCameraSchedules.
            List<HikvisionStateCamera.HikvisionStateCameraSchedule> motionScheduleList = cameraState.MotionSchedules;
            SaveStateCameraSchedules(motionScheduleList, cameraConfiguration.PictureConfig.GetPictureMotionSchedules());

            List<HikvisionStateCamera.HikvisionStateCameraSchedule> videoLossScheduleList = cameraState.VideoLossSchedules;
            SaveStateCameraSchedules(videoLossScheduleList, cameraConfiguration.PictureConfig.GetPictureVideoLossSchedules());

            List<HikvisionStateCamera.HikvisionStateCameraSchedule> cameraTamperingScheduleList = cameraState.CameraTamperingSchedules;
            SaveStateCameraSchedules(cameraTamperingScheduleList, cameraConfiguration.PictureConfig.GetPictureHideAlarmSchedules());

            // Overlays are written only when the state holds some, and each goes to the same index
            // in the configuration list.
            if (cameraState.TextOverlayList.Count > 0)
            {
                List<CameraTextOverlay> textOverlayList = cameraState.TextOverlayList;
                SaveStateCameraTextOverlay(textOverlayList, cameraConfiguration.TextOverlayConfig);
            }

            // Capture values are written only when the camera reports capture ability.
            if (cameraConfiguration.PicCaptureAbility.Size > 0)
            {
                if (cameraState.CaptureSize != null)
                {
                    cameraConfiguration.OSDCaptureConfig.CaptureResolution = Convert.ToInt16(cameraState.CaptureSize);
                }

                if (cameraState.CaptureQuality != null)
                {
                    cameraConfiguration.OSDCaptureConfig.CaptureQuality = Convert.ToInt16(cameraState.CaptureQuality);
                }
            }
        }

        /// <summary>
        /// Copies each state overlay onto the configuration entry at the same position, so the
        /// configuration list must be at least as long. Name, visibility and position are kept when
        /// unset, while a null text becomes an empty string.
        /// </summary>
        private void SaveStateCameraTextOverlay(List<CameraTextOverlay> textOverlayList, List<CameraTextOverlay> dvrTextOverlayList)
        {
            for (int i = 0; i < textOverlayList.Count; i++)
            {
                var textOverlay = textOverlayList[i];
                if (textOverlay.Name != null)
                {
                    dvrTextOverlayList[i].Name = textOverlay.Name;
                }

                if (textOverlay.Show != null)
                {
                    dvrTextOverlayList[i].Show = textOverlay.Show;
                }

                if (textOverlay.Text == null)
                {
                    dvrTextOverlayList[i].Text = String.Empty;
                }
                else
                {
                    dvrTextOverlayList[i].Text = textOverlay.Text;
                }

                if (textOverlay.X != null)
                {
                    dvrTextOverlayList[i].X = textOverlay.X;
                }
                if (textOverlay.Y != null)
                {
                    dvrTextOverlayList[i].Y = textOverlay.Y;
                }
            }
        }

        /// <summary>
        /// Writes each day's periods back by index. Unlike the alarm schedule writers, it has no
        /// bulk check and no null checks, so every period must have all four times set or the casts
        /// throw.
        /// </summary>
        private void SaveStateCameraSchedules(List<HikvisionStateCamera.HikvisionStateCameraSchedule> scheduleList, 
            INET_DVR_SCHEDULES dvrSchedules)
        {
            for (int i = 0; i < scheduleList.Count; i++)
            {
                HikvisionStateCamera.HikvisionStateCameraSchedule schedule = scheduleList[i];
                NET_DVR_SCHEDTIME[] dvrScheduleList = new NET_DVR_SCHEDTIME[schedule.SchedulePeriods.Count];
                for (int j = 0; j < dvrScheduleList.Length; j++)
                {
                    HikvisionStateCamera.HikvisionStateCameraSchedulePeriod schedulePeriod = schedule.SchedulePeriods[j];
                    dvrScheduleList[j].StartHour = (byte)schedulePeriod.StartHour;
                    dvrScheduleList[j].StartMin = (byte)schedulePeriod.StartMin;
                    dvrScheduleList[j].StopHour = (byte)schedulePeriod.StopHour;
                    dvrScheduleList[j].StopMin = (byte)schedulePeriod.StopMin;
                }
                dvrSchedules.SetSchedules(i, dvrScheduleList);
            }
        }

        /// <summary>
        /// Function to load network harddrive settings(separated from load to handle versions)
        /// </summary>
        /// <param name="configurationInfo">NetworkPtzTvrConfigurationInterop</param>
        public void LoadStateNetHDD(ConfigurationDeviceInterop configurationInfo)
        {
            // Stores whether network disks are supported and resets their state through
            // InitStateNetHDD. When supported, it copies server address, path and type for all
            // eight entries.
            StateNetStorage.IsNetHDDSupported = configurationInfo.AdvNetConfig.IsDeviceSupportNetHDD;
            StateNetStorage.InitStateNetHDD();
            if (StateNetStorage.IsNetHDDSupported)
            {
                // The bound is fixed at eight, so both NetDiskParam and NetHDDState need at least
                // eight entries.
                for (int i = 0; i < 8; i++)
                {
                    NET_DVR_SINGLE_NET_DISK_INFO sNetStorageCfgInfo =
                        configurationInfo.AdvNetConfig.NetStorageCfg.NetDiskParam[i];
                    StateNetStorage.NetHDDState[i].NetHDDServerIP = sNetStorageCfgInfo.NetDiskAddr.IpAddress;
                    StateNetStorage.NetHDDState[i].NetHDDPath = sNetStorageCfgInfo.PathDirectory;
                    StateNetStorage.NetHDDState[i].NetHDDType = sNetStorageCfgInfo.NetDiskType;
                }
            }
        }

        /// <summary>
        /// Function to save network harddrive settings(separated from load to handle versions)
        /// </summary>
        /// <param name="configurationInfo">NetworkPtzTvrConfigurationInterop</param>
        public void SaveStateNetHDD(ConfigurationDeviceInterop configurationInfo)
        {
            // Skipped during a bulk push. Only entries with a non-empty server address are
            // written, so clearing an address in the state leaves the configured disk unchanged.
            if (_bulkPushCfg)
            {
                return;
            }

            if (configurationInfo.AdvNetConfig.IsDeviceSupportNetHDD)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (!String.IsNullOrEmpty(StateNetStorage.NetHDDState[i].NetHDDServerIP))
                    {
                        configurationInfo.AdvNetConfig.NetStorageCfg.NetDiskParam[i].NetDiskAddr.IpAddress =
                            StateNetStorage.NetHDDState[i].NetHDDServerIP;
                        configurationInfo.AdvNetConfig.NetStorageCfg.NetDiskParam[i].PathDirectory =
                            StateNetStorage.NetHDDState[i].NetHDDPath;
                        // The disk type goes through Convert.ToByte and must be within 0 to 255.
                        configurationInfo.AdvNetConfig.NetStorageCfg.NetDiskParam[i].NetDiskType =
                            Convert.ToByte(StateNetStorage.NetHDDState[i].NetHDDType);
                    }
                }
            }
        }

        /// <summary>
        /// Advance system settings is divided into few sections, Datetime, AutoArchive and HotSpare. Most of advSys sections domain
        /// resides in netraWorker.load. For this reason, I am separating the setting loads in load and save methods...AutoArvhive is
        /// part of it as it is a repeated workload (not used in Netra worker). HotSpare is part of SWG siteGuard and installGuard.
        /// </summary>
        /// <param name="configurationInfo">NetworkPtzTvrConfigurationInterop</param>
        public void LoadStateNetraAdvSystem(ConfigurationDeviceInterop configurationInfo)
        {
            // Reads support flags, eSATA usage and RAID support, the last two from the V40 device
            // config. It then reads date and time formats, auto archive, hot spare and screen
            // output settings, each only when the device reports support for it.
            StateNetraAdvSystem.IsSystemTimeDateSupported = configurationInfo.AdvSysConfig.IsDeviceSupportSysConfigDateTime;
            StateNetraAdvSystem.IsAutoBackupSupported = configurationInfo.AdvSysConfig.IsDeviceSupportAutoArchive;

            NET_DVR_DEVICECFG_V40 systemConfigNetra = (NET_DVR_DEVICECFG_V40)configurationInfo.DeviceConfig;
            StateNetraAdvSystem.System_eSataUsage = systemConfigNetra.EsataUseage;
            StateNetraAdvSystem.IsRaidSupported = systemConfigNetra.IsDeviceSupportedRaid;

            if (StateNetraAdvSystem.IsSystemTimeDateSupported)
            {
                NET_DVR_SYSTEM_DATETIME_CFG systemDateTime = configurationInfo.AdvSysConfig.SystemDateTime;
                StateNetraAdvSystem.SystemDateFormat = systemDateTime.DateFormat;
                StateNetraAdvSystem.SystemTimeFormat = systemDateTime.TimeFormat;
                StateNetraAdvSystem.SystemDisplayWeek = Convert.ToBoolean(systemDateTime.DispWeek);
                StateNetraAdvSystem.DateFormatAbility = systemDateTime.DateFormatAbility;
                StateNetraAdvSystem.TimeFormatAbility = systemDateTime.TimeFormatAbility;
            }

            if (StateNetraAdvSystem.IsAutoBackupSupported)
            {
                NET_DVR_AUTOBACKUP_CFG_V30 autoBackup = configurationInfo.AdvSysConfig.SystemAutoArchive;
                // A new archive state replaces the old one on each load. Its 64 archive type
                // entries are appended starting from index 0.
                StateNetraAdvSystem.StateArchive = new HikvisionStateArchive();
                StateNetraAdvSystem.StateArchive.IsEnableAutoBackup = Convert.ToBoolean(autoBackup.Enable);
                StateNetraAdvSystem.StateArchive.AutoBackupIntervalTime = (int)autoBackup.IntervalTime;
                StateNetraAdvSystem.StateArchive.OverWriteBackup = autoBackup.OverWrite;
                StateNetraAdvSystem.StateArchive.AutoBackupDiskType = autoBackup.DiskType;
                StateNetraAdvSystem.StateArchive.StartDateTime = autoBackup.StartTime.AsDateTime;
                StateNetraAdvSystem.StateArchive.EndDateTime = autoBackup.EndTime.AsDateTime;

                // Sixty-four archive types are read, and SaveStateNetraAdvSystem writes the same
                // 64 back by index.
                for (int i = 0; i < 64; i++)
                {
                    HikvisionStateBackupType oStateBackupType = new HikvisionStateBackupType();
                    oStateBackupType.GetAllBackupConfigType(autoBackup.GetArchiveType(i));
                    StateNetraAdvSystem.StateArchive.ArchiveType.Add(oStateBackupType);
                }

                StateNetraAdvSystem.StateArchive.NasIPAddress = autoBackup.NasAddr.IpAddress;
                StateNetraAdvSystem.StateArchive.NasDirectory = autoBackup.NASDirectory;
                StateNetraAdvSystem.StateArchive.IsNasSupported = autoBackup.IsArchivingSupportedNAS;
            }

            // Hot spare support is stored even when it is false. The work mode is read only when
            // hot spare is supported, and isHotSpareRedundantDevice depends on both.
            StateNetraAdvSystem.IsHotSpareSupported = configurationInfo.AdvSysConfig.IsDeviceSupportHotSpare;
            if (StateNetraAdvSystem.IsHotSpareSupported)
            {
                StateNetraAdvSystem.HotSpareWorkMode = configurationInfo.AdvSysConfig.SystemHotSpare.WorkMode;
            }

            // HDMI and VGA output resolutions are read only when screen output configuration is
            // supported.
            StateNetraAdvSystem.IsScreenOutputSupported = configurationInfo.AdvSysConfig.IsDeviceSupportScreenResolutionCfg;
            if (StateNetraAdvSystem.IsScreenOutputSupported)
            {
                StateNetraAdvSystem.CurrentHdmiScreenResol = configurationInfo.AdvSysConfig.SystemOutputScreenResolution.CurHdmiResolution;
                StateNetraAdvSystem.CurrentVgaScreenResol = configurationInfo.AdvSysConfig.SystemOutputScreenResolution.CurVgaResolution;
            }
        }

        public void SaveStateNetraAdvSystem(ConfigurationDeviceInterop configurationInfo)
        {
            ((NET_DVR_DEVICECFG_V40)configurationInfo.DeviceConfig).EsataUseage = Convert.ToByte(StateNetraAdvSystem.System_eSataUsage);

            // The date and time block is edited through a local and assigned back. DateFormat and
            // TimeFormat need values within 0 to 255.
            if (StateNetraAdvSystem.IsSystemTimeDateSupported)
            {
                NET_DVR_SYSTEM_DATETIME_CFG systemDateTime = configurationInfo.AdvSysConfig.SystemDateTime;
                systemDateTime.DateFormat = Convert.ToByte(StateNetraAdvSystem.SystemDateFormat);
                systemDateTime.TimeFormat = Convert.ToByte(StateNetraAdvSystem.SystemTimeFormat);
                systemDateTime.DispWeek = Convert.ToByte(StateNetraAdvSystem.SystemDisplayWeek);
                configurationInfo.AdvSysConfig.SystemDateTime = systemDateTime;
            }

            if (StateNetraAdvSystem.IsAutoBackupSupported)
            {
                var autoBackup = configurationInfo.AdvSysConfig.SystemAutoArchive;
                autoBackup.Enable = Convert.ToByte(StateNetraAdvSystem.StateArchive.IsEnableAutoBackup);
                // The interval goes through Convert.ToByte, so it must be within 0 to 255.
                // ArchiveType needs 64 entries for the loop below.
                autoBackup.IntervalTime = Convert.ToByte(StateNetraAdvSystem.StateArchive.AutoBackupIntervalTime);
                autoBackup.OverWrite = Convert.ToByte(StateNetraAdvSystem.StateArchive.OverWriteBackup);
                autoBackup.DiskType = Convert.ToByte(StateNetraAdvSystem.StateArchive.AutoBackupDiskType);
                autoBackup.StartTime.Set(StateNetraAdvSystem.StateArchive.StartDateTime);
                autoBackup.EndTime.Set(StateNetraAdvSystem.StateArchive.EndDateTime);
                
                for (int i = 0; i < 64; i++)
                {
                    var hikvisionBackupType = StateNetraAdvSystem.StateArchive.ArchiveType[i];
                    autoBackup.SetArchiveType(i, hikvisionBackupType.SeBackupConfigType());
                }

                autoBackup.DiskDescription = StateNetraAdvSystem.StateArchive.DiskDescription;
                // The NAS address and directory are written only when the configuration says
                // archiving to NAS is supported.
                if (autoBackup.IsArchivingSupportedNAS)
                {
                    autoBackup.NasAddr.IpAddress = StateNetraAdvSystem.StateArchive.NasIPAddress;
                    autoBackup.NASDirectory = StateNetraAdvSystem.StateArchive.NasDirectory;
                }
                // The edited archive block is assigned back after all its fields are set.
                configurationInfo.AdvSysConfig.SystemAutoArchive = autoBackup;
            }

            // Hot spare mode and screen resolutions are written only for features the last load
            // marked as supported.
            if (StateNetraAdvSystem.IsHotSpareSupported)
            {
                configurationInfo.AdvSysConfig.SystemHotSpare.WorkMode = Convert.ToByte(StateNetraAdvSystem.HotSpareWorkMode);
            }

            if (StateNetraAdvSystem.IsScreenOutputSupported)
            {
                configurationInfo.AdvSysConfig.SystemOutputScreenResolution.CurHdmiResolution = StateNetraAdvSystem.CurrentHdmiScreenResol;
                configurationInfo.AdvSysConfig.SystemOutputScreenResolution.CurVgaResolution = StateNetraAdvSystem.CurrentVgaScreenResol;
            }
        }

        /// <summary>
        /// This function is for PoEPower devices like NTS 20XX/60XX series which obtained PortPowerModeCfg from 
        /// NET_DVR_GET_PORT_POWER_MODE_CFG, it's collecting power port mode configuration from hikvision 
        /// configuration struct then mapping properties to NetraHikVision state struct.
        /// </summary>
        /// <param name="configurationInfo"></param>
        private void LoadStatePoEPower(ConfigurationDeviceInterop configurationInfo)
        {
            // Returns when there is no advanced network block. For PoE power devices, it reads the
            // port count, auto mode and internal PoE address. It then builds one port state per
            // port holding the power mode and, when a camera sits on that port, the camera's add
            // mode and channel number.
            if (configurationInfo.AdvNetConfig == null)
            {
                return;
            }
            if (configurationInfo.AdvNetConfig.IsPoEPowerDevice)
            {
                StateNetraPoePower.IsPoEPowerSwitch = configurationInfo.AdvNetConfig.IsPoEPowerDevice;
                StateNetraPoePower.TotalPowerPorts =
                    configurationInfo.AdvNetConfig.NetPoEPortPowerModeCfg.TotalPsePorts;
                StateNetraPoePower.AutoPoeModeEnable =
                    configurationInfo.AdvNetConfig.NetPoEPortPowerModeCfg.AutoPoeModeEnable;
                StateNetraAdvNet.PoeIpAddress =
                    configurationInfo.AdvNetConfig.NetPoeIPCfg.InternalIPv4.IpAddress;
                var nCameraCount = configurationInfo.CameraConfiguration.Count;
                for (int i = 0; i < StateNetraPoePower.TotalPowerPorts; i++)
                {
                    var curPortState = new StateNetraPoEPowerPort();
                    curPortState.PowerMode = configurationInfo.AdvNetConfig.NetPoEPortPowerModeCfg.PortPowerMode[i];
                    for (int j = 0; j < nCameraCount; j++)
                    {
                        // Port index i is 0-based while PoEPortNumber is 1-based, so port index 0
                        // matches the camera on port 1. Only the first match whose add-mode block
                        // has a size is used.
                        if (configurationInfo.CameraConfiguration[j].PoEPortNumber == (i + 1)
                            && configurationInfo.CameraConfiguration[j].PoEAddMode.Size > 0)
                        {
                            curPortState.IpcAddMode = configurationInfo.CameraConfiguration[j].PoEAddMode.AddMode;
                            curPortState.IpcId = configurationInfo.CameraConfiguration[j].ChannelNumber;
                            break;
                        }
                    }
                    // Ports are appended, so PowerPortList should start empty for its positions to
                    // match port indices.
                    StateNetraPoePower.PowerPortList.Add(curPortState);
                }
            }
        }

        /// <summary>
        /// This function enables Poe PowerStateManager to get modified configuration from application logic back to HikvisionConfigurationStruct 
        /// so we can bulk push config to device.(Similar to other SaveState series) It's only applicable to PoEPower devices like
        /// NTS20xx and 60x.
        /// </summary>
        /// <param name="configurationInfo"></param>
        public void SaveStatePoEPower(ConfigurationDeviceInterop configurationInfo)
        {
            // Writes the auto mode and each port's power mode. It then updates the add mode of the
            // camera whose channel number equals the port's IpcId. PowerPortList must hold
            // TotalPowerPorts entries, as LoadStatePoEPower builds it.
            if (configurationInfo.AdvNetConfig == null)
            {
                return;
            }
            if (configurationInfo.AdvNetConfig.IsPoEPowerDevice)
            {
                configurationInfo.AdvNetConfig.NetPoEPortPowerModeCfg.AutoPoeModeEnable = StateNetraPoePower.AutoPoeModeEnable;
                var nCameraCount = configurationInfo.CameraConfiguration.Count;
                for (int i = 0; i < StateNetraPoePower.TotalPowerPorts; i++)
                {
                    var curPortState = StateNetraPoePower.PowerPortList[i];
                    // Convert.ToByte needs the power mode within 0 to 255.
                    configurationInfo.AdvNetConfig.NetPoEPortPowerModeCfg.PortPowerMode[i] = Convert.ToByte(curPortState.PowerMode);
                    for (int j = 0; j < nCameraCount; j++)
                    {
                        if (configurationInfo.CameraConfiguration[j].ChannelNumber == curPortState.IpcId
                            && configurationInfo.CameraConfiguration[j].PoEAddMode.Size > 0)
                        {
                            // Only the first camera with that channel number and a sized add-mode
                            // block is updated.
                            configurationInfo.CameraConfiguration[j].PoEAddMode.AddMode = Convert.ToByte(curPortState.IpcAddMode);
                            break;
                        }
                    }
                }
            }
        }
    }
}
