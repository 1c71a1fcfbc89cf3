/*
 * Holds per-camera state for the driver, together with helpers that classify device events and
 * locate cameras in the loaded configuration. CameraData collects one camera's stream choices,
 * zoom rectangle, ROI, PTZ controller and playback timeline. CreateNewTimeline subscribes the
 * timeline's marker callbacks, which raise StartRecordingReached or EndRecordingReached when
 * playback hits the start of the available recording. GetNotificationType maps event-name
 * substrings to notification types, and FindCameraNumberFromAlarm resolves an alarm name through
 * each input's event-recording rules. The private ExportClip and ExportInfo structs bundle what an
 * export needs: a video, the target file with its time range, and a worker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using VWMobCamControllerLib;
using XVWTIMELINELib;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    public partial class Tvn40Driver : DeviceDriver
    {
        /// <summary>
        /// Per-camera state shared by the driver; after construction only Metadata and Roi are
        /// guaranteed non-null, while Video, Timeline, PtzController and the rest stay null until
        /// assigned.
        /// </summary>
        public sealed class CameraData
        {
            public Tvn40Driver Driver;
            public Camera Camera; // This camera
            public Video Video;
            /// <summary>
            /// Derived from Video, so clearing Video is enough to mark the camera as having no
            /// stream.
            /// </summary>
            public bool HasVideo { get { return Video != null; } }
            public string SourceName = string.Empty;
            public string VideoUrl = string.Empty;
            /// <summary>
            /// Starts at -1 and keeps that value until the driver assigns an index.
            /// </summary>
            public int PtzIndex = -1;
            public Tvn40CameraMetadata Metadata;
            public Tvn40StateDevice ConfigurationData;

            public VWTimeLineClass Timeline;
            public Tvn40DriverVideoDisplayContainer VisiowaveDisplay;

            public VWMobCamCtrlClass PtzController;

            public bool UseAlternateStream;
            public bool UseHighBandwidth;
            /// <summary>
            /// Initialised to the local clock at construction.
            /// </summary>
            public DateTime CurrentStreamTime = DateTime.Now;
            public string TimeZone = string.Empty;

            public int DigitalZoomLeft;
            public int DigitalZoomTop;
            /// <summary>
            /// The zoom rectangle starts as left 0, top 0, right 100, bottom 100.
            /// </summary>
            public int DigitalZoomRight = 100;
            public int DigitalZoomBottom = 100;

            public string RoiString = string.Empty;
            public string Netmask = string.Empty;
            public string Gateway = string.Empty;


            public Dc105RoiSenario Roi;

            public int DefaultLiveStream;
            public bool RequiresReboot;

            public VideoFileTag Tag;

            /// <summary>
            /// Both events below pass the CameraData whose timeline reached a marker, so one
            /// handler can serve several cameras.
            /// </summary>
            public delegate void ChannelDataHandler(CameraData cd);
            public event ChannelDataHandler EndRecordingReached;
            public event ChannelDataHandler StartRecordingReached;

            /// <summary>
            /// Metadata and Roi are created here so callers can read and fill them without null
            /// checks.
            /// </summary>
            public CameraData()
            {
                Metadata = new Tvn40CameraMetadata();
                Roi = new Dc105RoiSenario();
            }

            /// <summary>
            /// Raises EndRecordingReached only when the left marker still sits at the timeline's
            /// minimum start. If it has moved, reaching the right marker raises nothing.
            /// </summary>
            private void Timeline_RightMarkerReached(string RightMarker)
            {
                // The handler can run after the timeline has been cleared, so it exits instead of
                // dereferencing null.
                if (Timeline == null)
                    return;
                try
                {
                    if (Timeline.GetLeftMarker() == Timeline.GetMinStart())
                    {
                        if (EndRecordingReached != null)
                        {
                            EndRecordingReached(this);
                        }
                    }
                }
                catch { }
            }

            private void Timeline_LeftMarkerReached(string LeftMarker)
            {
                if (Timeline == null)
                    return;
                try
                {
                    string minStart = Timeline.GetMinStart();
                    // The reported marker is compared with the minimum start ignoring case.
                    if (LeftMarker.Equals(minStart, StringComparison.OrdinalIgnoreCase))
                    {
                        // With no subscribers, the left marker is set back to the minimum start
                        // instead, so it stays at the beginning of the recording.
                        if (StartRecordingReached != null)
                        {
                            StartRecordingReached(this);
                        }
                        else
                        {
                            Timeline.SetLeftMarker(minStart);
                        }
                    }
                }
                catch { }
            }

            /// <summary>
            /// Replaces the timeline with a new, empty one that reports its markers to this camera
            /// and shows the local time zone; PopulateTimeline fills it.
            /// </summary>
            public void CreateNewTimeline()
            {
                Timeline = new VWTimeLineClass();
                // Both handlers are attached before the time zone is set. SetupTimelineTimeZone
                // must run after Timeline is assigned, because it returns early on null.
                Timeline.LeftMarkerReached += Timeline_LeftMarkerReached;
                Timeline.RightMarkerReached += Timeline_RightMarkerReached;
                SetupTimelineTimeZone();
            }

            private void SetupTimelineTimeZone()
            {
                if (Timeline == null)
                    return;

                // The offset is whole hours truncated toward zero; Etc/GMT names carry the opposite
                // sign, so a local offset of -5h gives "Etc/GMT+5" and +5:30 gives "Etc/GMT-5". The
                // half hour is dropped.
                TimeSpan offset = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
                int hours = (int)offset.TotalHours;
                Timeline.TimeZone = "Etc/GMT" + (-hours).ToString("+0;-0");
            }
        }

        /// <summary>
        /// Describes a camera's stream sources: a primary and an alternate stream, each with a low
        /// variant. The four source fields stay null unless assigned.
        /// </summary>
        public sealed class Tvn40CameraMetadata
        {
            public Tvn40Source Primary;
            public Tvn40Source PrimaryLow;

            public Tvn40Source Alternate;
            public Tvn40Source AlternateLow;

            public string Roi = string.Empty;
            public string TimeZone = string.Empty;

            public bool IsDiscovery;
            public bool DisplayRoiOnOsd;
            public int LiveStream;

            public Tvn40CameraMetadata()
            {
            }
        }

        public sealed class Tvn40Source
        {
            public string SourceName = string.Empty;
            public string CameraTitle = string.Empty;
            /// <summary>
            /// Created in the constructor, so SourceFps is never null on a new instance and starts
            /// empty.
            /// </summary>
            public List<int> SourceFps;

            public Tvn40Source()
            {
                SourceFps = new List<int>();
            }
        }

        /// <summary>
        /// Checks are made in a fixed order, and the first branch that returns wins. A matching
        /// branch whose name contains ALARM_OFF sets vosSensorName but does not return, so the
        /// later checks still run and can change the result. Example: an event containing
        /// VIDEO_EQUIPMENT_DISK_FULL and ALARM_OFF sets "disk_full", returns nothing from that
        /// branch, and falls through to Other unless a later check matches.
        /// </summary>
        NotificationType GetNotificationType(string eventName, out string vosSensorName)
        {
            vosSensorName = string.Empty;

            // Motion returns with vosSensorName left empty, and it is checked before every
            // hardware branch.
            if (eventName.Contains("VIDEO_EQUIPMENT") && eventName.Contains("AD_ALARM") && !eventName.Contains("ALARM_OFF"))
            {
                return NotificationType.Motion;
            }

            if (eventName.Contains("VIDEO_EQUIPMENT_VIDEO_INPUT_INACTIVE") && eventName.Contains("ALARM"))
            {
                vosSensorName = "video_input_inactive";

                if (!eventName.Contains("ALARM_OFF"))
                {
                    return NotificationType.VideoLoss;
                }
            }

            // This branch requires ALARM_ON rather than just ALARM.
            if (eventName.Contains("VIDEO_EQUIPMENT_VIDEO_INPUT_FAILURE") && eventName.Contains("ALARM_ON"))
            {
                vosSensorName = "video_input_failure";

                if (!eventName.Contains("ALARM_OFF"))
                {
                    return NotificationType.VideoFailure;
                }
            }

            if (eventName.Contains("VIDEO_EQUIPMENT_CPU_FAN_SPEED") && eventName.Contains("ALARM"))
            {
                vosSensorName = "cpu_fan_speed";

                if (!eventName.Contains("ALARM_OFF"))
                {
                    return NotificationType.FanFailed;
                }
            }

            if (eventName.Contains("VIDEO_EQUIPMENT_SMART_FAILURE_PREDICTION") && eventName.Contains("ALARM"))
            {
                vosSensorName = "smart_failture_prediction";

                if (!eventName.Contains("ALARM_OFF"))
                {
                    return NotificationType.DiskFailed;
                }
            }

            if (eventName.Contains("VIDEO_EQUIPMENT_DISK_FULL") && eventName.Contains("ALARM"))
            {
                vosSensorName = "disk_full";

                if (!eventName.Contains("ALARM_OFF"))
                {
                    return NotificationType.DiskFull;
                }
            }

            if (eventName.Contains("VIDEO_EQUIPMENT_DISK_SPACE_THRESHOLD") && eventName.Contains("ALARM"))
            {
                vosSensorName = "disk_space_threshold";

                if (!eventName.Contains("ALARM_OFF"))
                {
                    return NotificationType.DiskSpaceLow;
                }
            }

            if (eventName.Contains("VIDEO_EQUIPMENT_VOLTAGE_CORE_ALARM") ||
                eventName.Contains("VIDEO_EQUIPMENT_VOLTAGE_2_5_ALARM") ||
                eventName.Contains("VIDEO_EQUIPMENT_VOLTAGE_3_3_ALARM") ||
                eventName.Contains("VIDEO_EQUIPMENT_VOLTAGE_5_ALARM") ||
                eventName.Contains("VIDEO_EQUIPMENT_VOLTAGE_12_ALARM") ||
                eventName.Contains("VIDEO_EQUIPMENT_VOLTAGE_M5_ALARM") ||
                eventName.Contains("VIDEO_EQUIPMENT_VOLTAGE_M12_ALARM"))
            {
                if (eventName.Contains("ALARM"))
                {
                    vosSensorName = "voltage_core";

                    if (!eventName.Contains("ALARM_OFF"))
                    {
                        return NotificationType.SystemVoltage;
                    }
                }
            }

            if (eventName.Contains("VIDEO_EQUIPMENT_SYSTEM_CLOCK_NOT_SET") && eventName.Contains("ALARM"))
            {
                vosSensorName = "system_clock_not_set";

                if (!eventName.Contains("ALARM_OFF"))
                {
                    return NotificationType.SystemClockNotSet;
                }
            }

            if (eventName.Contains("VIDEO_EQUIPMENT_CPU_TEMPERATURE") && eventName.Contains("ALARM"))
            {
                vosSensorName = "cpu_temperature";

                if (!eventName.Contains("ALARM_OFF"))
                {
                    return NotificationType.AbnormalTemperature;
                }
            }

            if (eventName.Contains("VIDEO_EQUIPMENT_NETWORK_MEDIA_DISCONNECTED_1") && eventName.Contains("ALARM"))
            {
                vosSensorName = "network_media_disconnected_1";

                if (!eventName.Contains("ALARM_OFF"))
                {
                    return NotificationType.NetworkDisconnected;
                }
            }

            // Opto inputs return Alarm whether the name contains ALARM_OFF or not.
            if (eventName.Contains("NVR40-OPTO-"))
            {
                return NotificationType.Alarm;
            }

            // Also reached for every cleared (ALARM_OFF) hardware event that matches no later
            // branch.
            return NotificationType.Other;
        }

        /// <summary>
        /// Settings applied to several devices at once. The nullable fields can be null, which is
        /// separate from false or 0, and the string fields default to empty.
        /// </summary>
        public class BulkSettings
        {
            public Nullable<bool> EnableAutoDelete;
            public Nullable<int> RetentionPeriod;
            public string NtpServer = string.Empty;
            public string Dns1 = string.Empty;
            public string Dns2 = string.Empty;
            public string Netmask = string.Empty;
            public string Gateway = string.Empty;
            public string PreEvent = string.Empty;
            public string PostEvent = string.Empty;
            public Nullable<bool> IpFragementaiton;
            public Nullable<int> TunnelPort;
        }

        /// <summary>
        /// Returns -1 when there is no configuration, the input list is null or empty, or no
        /// event-recording rule names this alarm. Inputs are scanned in list order and the first
        /// RecordOnEvent equal to alarmName, ignoring case, wins. Example: if the second input
        /// records on "Door1", the alarm "door1" returns the number parsed from that input's
        /// general name.
        /// </summary>
        int FindCameraNumberFromAlarm(string alarmName)
        {
            int cameraNumber = -1;

            if (_vosConfig == null)
            {
                return cameraNumber;
            }

            if (_vosConfig.VideoInputList == null || _vosConfig.VideoInputList.Length == 0)
            {
                return cameraNumber;
            }

            foreach (VisioWaveConfigurationVideoInput input in _vosConfig.VideoInputList)
            {
                // Inputs with no recording section or no event-recording list are skipped rather
                // than treated as errors.
                if (input.Recording != null && input.Recording.EventRecording != null)
                {
                    foreach (VisioWaveConfigurationVideoInputRecordingEventRecording rec in input.Recording.EventRecording)
                    {
                        if (rec.RecordOnEvent.Equals(alarmName, StringComparison.OrdinalIgnoreCase))
                        {
                            cameraNumber = Tvn40DriverUtilities.GetCameraNumberFromSourceName(input.General.Name);
                            return cameraNumber;
                        }
                    }
                }
            }

            return cameraNumber;
        }

        /// <summary>
        /// A value type, so assigning or passing it copies the fields, and changes to a copy are
        /// not seen in the original.
        /// </summary>
        private struct ExportClip
        {
            public Video Video;
            public VideoFile VideoFile;
            public string ClipInfo;
            public long ExpectedClipSize;

            /// <summary>
            /// ClipInfo starts empty and ExpectedClipSize starts at 0 until the export fills them
            /// in.
            /// </summary>
            public ExportClip(Video video, VideoFile videoFile)
            {
                Video = video;
                ClipInfo = string.Empty;
                ExpectedClipSize = 0;
                VideoFile = videoFile;
            }
        }

        /// <summary>
        /// Pairs a camera with the file an export writes, including its time range.
        /// </summary>
        private struct ExportInfo
        {
            public CameraData CameraData;
            public VideoFile VideoFile;
            public BackgroundWorker ExportWorker;

            public ExportInfo(CameraData cd, string filePath, DateTime startTime, DateTime endTime)
            {
                CameraData = cd;
                // The file carries the requested path and the start and end times unchanged;
                // nothing here checks that startTime comes before endTime.
                VideoFile = new VideoFile();                
                VideoFile.EndTime = endTime;
                VideoFile.StartTime = startTime;
                VideoFile.Filepath = filePath;
                // The worker is not created here, so it stays null until one is assigned.
                ExportWorker = null;
            }
        }

    }
}
