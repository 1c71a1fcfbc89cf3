/*
 * Turns alarm callbacks from the device SDK into Notification objects and raises them through
 * FireNotificationReceived. Each callback arrives as two pointers: one to the record of the
 * sending device and one to an event structure. Each handler copies its structure into managed
 * memory, drops empty or unrecognised events, and picks a NotificationType and message text from
 * CoordinatorText. It then takes the device address from the device IP field, or failing that the
 * socket IP field, and returns without firing if both are blank. Device channel numbers are
 * shifted by DynamicCameraChannelNumberV40, or turned zero-based directly for people counting and
 * fire alarms. Timestamps come either from the per-address clock delta read by
 * GetDeviceDateTimeForNotifications or from a time carried in the event itself.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Implements HikvisionDriver class
    /// </summary>
    public partial class HikvisionDriver : DeviceDriver
    {
        /// <summary>
        /// Handling of notifications from the Hikvision device.
        /// </summary>
        /// <param name="alarmSource"></param>
        /// <param name="alarmData"></param>
        protected void HandleAlarmMessage_V40(IntPtr alarmSource, IntPtr alarmData)
        {
            NET_DVR_ALARMINFO_V40 notification = new NET_DVR_ALARMINFO_V40();
            // Copies the unmanaged V40 alarm into a managed value. Its fixed header holds the
            // alarm type and a per-type union read in the switch below. AlarmData points to the
            // variable list of ints that the switch walks.
            notification = (NET_DVR_ALARMINFO_V40)Marshal.PtrToStructure(alarmData, typeof(NET_DVR_ALARMINFO_V40));
            // Negative type codes are dropped before the cast, so they never reach the type and
            // text lookups.
            if (notification.AlarmFixedHeader.AlarmType < 0)
            {
                return;
            }

            AlarmType alarmType = (AlarmType)notification.AlarmFixedHeader.AlarmType;
            // The type is resolved before any text, address or channel work. A code that the V40
            // map reports as Spam costs only the warning that map logs. Every code without a case
            // in that map becomes Spam.
            NotificationType type = GetNotificationType_V40(alarmType);

            if (type == NotificationType.Spam)
            {
                return;
            }

            Notification eventNotification = new Notification(type);
            // The base message is the text for the alarm code. The disk branch below may append
            // the list of failed disks to it.
            eventNotification.Message = GetNotificationText_V40(alarmType);
            NET_DVR_ALARMER dvrAlarmer = new NET_DVR_ALARMER();
            dvrAlarmer = (NET_DVR_ALARMER)Marshal.PtrToStructure(alarmSource, typeof(NET_DVR_ALARMER));
            // The alarm source record identifies the sending device. Its character arrays are
            // padded with null characters, so TrimEnd leaves only the address text.
            string ipAddress = new string(dvrAlarmer.DeviceIpAddress);
            ipAddress = ipAddress.TrimEnd('\0');

            // The device IP field takes priority and the socket IP field is only a fallback. An
            // event with neither is dropped without firing, because the address names the device
            // on the notification and also keys the clock delta lookup.
            if (string.IsNullOrEmpty(ipAddress))
            {
                ipAddress = new string(dvrAlarmer.SocketIpAddress);
                ipAddress = ipAddress.TrimEnd('\0');
                if (ipAddress.Length > 0)
                {
                    eventNotification.DeviceAddress = ipAddress;
                }
                else
                {
                    return;
                }
            }
            else
            {
                eventNotification.DeviceAddress = ipAddress;
            }

            // The MAC address is copied only when the valid flag is exactly 1; any other flag
            // value leaves MacAddress unset.
            if (dvrAlarmer.MacAddressValid == 1)
            {
                eventNotification.MacAddress = dvrAlarmer.MacAddress;
            }
            // This must run after DeviceAddress is set, since the per-device clock delta is looked
            // up by that address.
            eventNotification.Timestamp = this.GetDeviceDateTimeForNotifications(eventNotification.DeviceAddress);

            // Marshal.SizeOf of int is 4, so entry n of the AlarmData int list sits at byte offset
            // n times 4.
            int intSize = Marshal.SizeOf(typeof(int));
            int index = 0;

            switch (alarmType)
            {
                case AlarmType.SwitchAlarm:
                    // For input alarms the union is read in its sensor layout. AlarmInputNo is
                    // zero-based and is reported one-based, so input 0 becomes port 1.
                    SensorAlarm _SensorAlarm = notification.AlarmFixedHeader.UAlarmInfo.AlarmSensorIO;
                    eventNotification.PortInputs.Add(_SensorAlarm.AlarmInputNo + 1);

                    // The loop skips the first TrigerAlarmOutNum entries of AlarmData and reads
                    // the next TrigerRecordChanNum entries as channel numbers. With 2 and 3 it
                    // reads entries 2, 3 and 4, at byte offsets 8, 12 and 16.
                    int firstRecordChannel = _SensorAlarm.TrigerAlarmOutNum;
                    for (int n = firstRecordChannel; n < _SensorAlarm.TrigerRecordChanNum + firstRecordChannel; n++)
                    {
                        index = (int)Marshal.PtrToStructure(notification.AlarmData + (n * intSize), typeof(int));

                        // Channel values of 512 or more are skipped. The rest go through
                        // DynamicCameraChannelNumberV40, so on a device whose effective start IP
                        // channel is above 1, a value of 5 is added as camera 4.
                        if (index < 512)
                        {
                            index = this.DynamicCameraChannelNumberV40(index, dvrAlarmer);
                            eventNotification.CameraNumbers.Add(index);
                        }
                    }

                    // The notification fires even when no channel passed the filter, carrying only
                    // the port input.
                    this.FireNotificationReceived(eventNotification);
                    break;
                case AlarmType.VideoLoss:
                case AlarmType.MotionDetected:
                case AlarmType.TamperingDetected:
                case AlarmType.VideoFailure:
                case AlarmType.RecordAbnormal:
                case AlarmType.OemEvent:
                case AlarmType.RecordResolutionMismatchOSD:
                case AlarmType.IpConflict:
                case AlarmType.IpcIpConflict:
                    // For channel-based alarms the union's AlarmChannel field is the count of ints
                    // to read from entry 0 onward. A count of 0 fires the notification with no
                    // cameras.
                    int channelCount = notification.AlarmFixedHeader.UAlarmInfo.AlarmChannel;
                    for (int m = 0; m < channelCount; m++)
                    {
                        index = (int)Marshal.PtrToStructure(notification.AlarmData + (m * intSize), typeof(int));

                        if (index < 512)
                        {
                            // The same 512 filter and start-channel shift as the input-alarm
                            // branch apply, so both branches number cameras alike.
                            index = this.DynamicCameraChannelNumberV40(index, dvrAlarmer);
                            eventNotification.CameraNumbers.Add(index);
                        }
                    }

                    this.FireNotificationReceived(eventNotification);
                    break;
                case AlarmType.HardDriveFull:
                case AlarmType.HardDriveNotFormatted:
                case AlarmType.HardDriveError:
                    // For disk alarms the count comes from the union, and the list holds disk
                    // numbers rather than channels, so no channel shift is applied.
                    int diskCount = notification.AlarmFixedHeader.UAlarmInfo.AlarmHardDiskNumber;
                    StringBuilder _strDiskNumber = new StringBuilder();

                    int diskNumber = 0;
                    for (int n = 0; n < diskCount; n++)
                    {
                        diskNumber = (int)Marshal.PtrToStructure(notification.AlarmData + (n * intSize), typeof(int));
                        // Disk numbers below 33 are collected as a comma-terminated list; larger
                        // values are ignored.
                        if (diskNumber < 33)
                        {
                            _strDiskNumber.AppendFormat("{0},", diskNumber);
                        }
                    }

                    // Only a non-empty list changes the message. Disks 1 and 3 build "1,3,", the
                    // trailing comma is trimmed, and the message becomes base text, a period, the
                    // failed-disk text and "1,3". With nothing collected, the base message is left
                    // as it was.
                    if (!string.IsNullOrEmpty(_strDiskNumber.ToString()))
                    {
                        string msg = string.Format("{0} {1}", CoordinatorText.GetText(TextId.NotificationDiskNumberFailed), _strDiskNumber.ToString().TrimEnd(','));
                        eventNotification.Message = string.Format("{0}. {1}", eventNotification.Message, msg);
                    }

                    this.FireNotificationReceived(eventNotification);
                    break;
                // These alarms carry no channel or disk list, so the base notification is fired as
                // built.
                case AlarmType.UnexpectedVideoFormatNtscPal:
                case AlarmType.IllegalAccess:
                case AlarmType.NetworkException:
                case AlarmType.DisksSpaceLow:
                    this.FireNotificationReceived(eventNotification);
                    break;
                // Every code that GetNotificationType_V40 does not turn into Spam has a case
                // above, so none of them reaches this branch, and it fires nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// This method is used to decide if to increase the channel number 
        /// to accomodate dvr that skip channel 1
        /// </summary>
        /// <param name="index"></param>
        /// <param name="startIpChannel"></param>
        /// <returns></returns>
        protected int DynamicCameraChannelNumber(int index, int startIpChannel)
        {
            // The result is index plus one only when startIpChannel is exactly 1. Index 3 with
            // start 1 gives 4, while start 0 or 33 returns 3 unchanged.
            // DynamicCameraChannelNumberV40 shifts the other way.
            int cam = index;

            if (startIpChannel == 1)
            {
                cam++;
            }
            return cam;
        }

        /// <summary>
        /// This method is used to decide if to decrease the channel number 
        /// to accomodate dvr whose IP channels do not start at 1
        /// </summary>
        /// <param name="index"></param>
        /// <param name="dvrAlarmer"></param>
        /// <returns></returns>
        protected int DynamicCameraChannelNumberV40(int index, NET_DVR_ALARMER dvrAlarmer)
        {
            int cam = index;
            // The start IP channel comes from the alarm source record and may be overridden by
            // serial number before the shift is decided.
            int startIpChannel = dvrAlarmer.StartIPChan;
            // A serial containing TVN2264 that reports a start above 1 is treated as starting at
            // 1, so it gets no shift. A serial containing TVB that reports 0 is treated as 33, so
            // it does get the shift. The TVN2264 test is checked first.
            if (dvrAlarmer.SerialNumber.Contains("TVN2264") && startIpChannel > 1)
            {
                startIpChannel = 1;
            }
            else if (dvrAlarmer.SerialNumber.Contains("TVB") && startIpChannel == 0)
            {
                startIpChannel = 33;
            }
            // Any effective start above 1 subtracts exactly one, whatever its value: start 33 with
            // index 5 gives 4. A start of 0 or 1 returns the index as it came.
            if (startIpChannel > 1)
            {
                //Hikvision start IP Channel Number is not 1. 
                //To start at #1 we have to shift the index by -1
                cam--;
            }
            return cam;
        }


        /// <summary>
        /// The channel association mapped to events has changed over the vendor
        /// releases of the DLL (otherwise we wouldn't have to map it). This method
        /// allows the correct channel to be determined at runtime
        /// </summary>
        protected int[] NotificationChannelMap(NotificationType type, NET_DVR_ALARMINFO_V30 alarmInfo)
        {
            int[] channels;
            // Motion alarms read their channels from AlarmRelateChannel and all other types read
            // from Channel. Each element is copied into a new int array of the same length, so the
            // caller gets one entry per slot of the source array, zero slots included.
            if (type == NotificationType.Motion)
            {
                channels = new int[alarmInfo.AlarmRelateChannel.Length];
                for (int _int = 0; _int < alarmInfo.AlarmRelateChannel.Length; _int++)
                {
                    channels[_int] = alarmInfo.AlarmRelateChannel[_int];
                }
            }
            else
            {
                channels = new int[alarmInfo.Channel.Length];
                for (int _int = 0; _int < alarmInfo.Channel.Length; _int++)
                {
                    channels[_int] = alarmInfo.Channel[_int];
                }
            }
            return channels;
        }

        /// <summary>
        /// Gets the current device time for notifications.
        /// The Hikvision doesn't tell the device time on notifications.
        /// In order for the Coordinator to timestamp the notifications with the
        /// correspondent device time, the Hikvision driver has to timestap the events
        /// with the device time. This can be done based on remembered delta between the 
        /// device time and the PC time.
        /// </summary>
        /// <param name="address">The device.</param>
        /// <returns>The current device time for notifications</returns>
        protected DateTime GetDeviceDateTimeForNotifications(string address)
        {
            // The delta is stored per device address and subtracted from the local PC clock. With
            // a stored delta of 90 seconds, an event handled at PC time T is stamped T minus 90
            // seconds.
            if (_notificationDeviceTimePcTimeDelta.ContainsKey(address))
            {
                TimeSpan delta = _notificationDeviceTimePcTimeDelta[address];
                return DateTime.Now.Subtract(delta);
            }
            else
            {
                // An address with no stored delta, such as one never recorded, gets the plain
                // local PC time.
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Method to resolve alarm type into notification type.
        /// </summary>
        /// <param name="alarmType">Hikvision NET_DVR_ALARMINFO_V30.AlarmType value</param>
        /// <returns>Appropriate NotificationType</returns>
        protected NotificationType GetNotificationType(AlarmType alarmType)
        {
            // This older map covers the V30 type set. It includes DisksFull, but VideoFailure,
            // NetworkException and DisksSpaceLow have no case and fall to Spam. OemEvent maps to
            // Alarm here but to Vca in the V40 map.
            switch (alarmType)
            {
                case AlarmType.HardDriveFull:
                    return NotificationType.DiskFull;

                case AlarmType.HardDriveNotFormatted:
                    return NotificationType.DiskNotFormatted;

                case AlarmType.UnexpectedVideoFormatNtscPal:
                    return NotificationType.Other;

                case AlarmType.TamperingDetected:
                    return NotificationType.LensCovered;

                case AlarmType.HardDriveError:
                    return NotificationType.DiskFailed;

                case AlarmType.SwitchAlarm:
                    return NotificationType.Alarm;

                case AlarmType.VideoLoss:
                    return NotificationType.VideoLoss;

                case AlarmType.MotionDetected:
                    return NotificationType.Motion;

                case AlarmType.OemEvent:
                    return NotificationType.Alarm;

                case AlarmType.IllegalAccess:
                    return NotificationType.IllegalAccess;

                case AlarmType.DisksFull:
                    return NotificationType.DiskFull;

                case AlarmType.RecordAbnormal:
                    return NotificationType.RecordAbnormal;

                default:
                    // Unknown codes are logged with their enum value and returned as Spam instead
                    // of throwing.
                    FireLogWarning(string.Format("Received unknown notification type ({0})", alarmType));
                    return NotificationType.Spam;
            }
        }

        /// <summary>
        /// V40 counterpart of GetNotificationType, used by HandleAlarmMessage_V40. It adds
        /// VideoFailure, RecordResolutionMismatchOSD, IpConflict, IpcIpConflict, NetworkException
        /// and DisksSpaceLow, but has no DisksFull case, so DisksFull becomes Spam on this path.
        /// </summary>
        protected NotificationType GetNotificationType_V40(AlarmType alarmType)
        {
            switch (alarmType)
            {
                case AlarmType.SwitchAlarm:
                    return NotificationType.Alarm;

                case AlarmType.HardDriveFull:
                    return NotificationType.DiskFull;

                case AlarmType.VideoLoss:
                    return NotificationType.VideoLoss;

                case AlarmType.MotionDetected:
                    return NotificationType.Motion;

                case AlarmType.HardDriveNotFormatted:
                    return NotificationType.DiskNotFormatted;

                case AlarmType.HardDriveError:
                    return NotificationType.DiskFailed;

                case AlarmType.TamperingDetected:
                    return NotificationType.LensCovered;

                case AlarmType.UnexpectedVideoFormatNtscPal:
                    return NotificationType.Other;

                case AlarmType.IllegalAccess:
                    return NotificationType.IllegalAccess;

                case AlarmType.VideoFailure:
                    return NotificationType.VideoFailure;

                case AlarmType.RecordAbnormal:
                    return NotificationType.RecordAbnormal;

                case AlarmType.OemEvent:
                    // OemEvent and IpConflict both yield the generic Vca type here.
                    // GetNotificationText_V40 gives them the scene-changed and VCA-detected texts.
                    return NotificationType.Vca;

                case AlarmType.RecordResolutionMismatchOSD:
                    return NotificationType.Other;

                case AlarmType.IpConflict:
                    return NotificationType.Vca;

                case AlarmType.IpcIpConflict:
                    return NotificationType.Other;

                case AlarmType.NetworkException:
                    return NotificationType.NetworkFailure;

                case AlarmType.DisksSpaceLow:
                    return NotificationType.DiskSpaceLow;

                default:
                    // HandleAlarmMessage_V40 returns as soon as it sees Spam, so an unmapped code
                    // produces only this warning.
                    FireLogWarning(string.Format("Received unknown notification type ({0})", alarmType));
                    return NotificationType.Spam;
            }
        }

        /// <summary>
        /// Method to resolve alarm type into text to attach onto the notification.
        /// </summary>
        /// <param name="alarmType">Hikvision NET_DVR_ALARMINFO_V30.AlarmType value</param>
        /// <returns>Appropriate text</returns>
        protected string GetNotificationText(AlarmType alarmType)
        {
            // Each known code maps to one CoordinatorText entry, and unmapped codes return an
            // empty string rather than null. AbnormalShutdown and WatchdogReboot have texts here
            // even though GetNotificationType has no case for them and reports them as Spam.
            switch (alarmType)
            {
                case AlarmType.SwitchAlarm:
                    return CoordinatorText.GetText(TextId.NotificationTypeAlarmDetected);

                case AlarmType.HardDriveFull:
                    return CoordinatorText.GetText(TextId.NotificationTypeDiskFull);

                case AlarmType.VideoLoss:
                    return CoordinatorText.GetText(TextId.NotificationTypeVideoSignalLost);

                case AlarmType.MotionDetected:
                    return CoordinatorText.GetText(TextId.NotificationTypeMotionDetected);

                case AlarmType.HardDriveNotFormatted:
                    return CoordinatorText.GetText(TextId.NotificationTypeHardDriveNotFormatted);

                case AlarmType.TamperingDetected:
                    return CoordinatorText.GetText(TextId.NotificationTypeTamperingDetected);

                case AlarmType.HardDriveError:
                    return CoordinatorText.GetText(TextId.NotificationTypeHardDriveError);

                case AlarmType.OemEvent:
                    return CoordinatorText.GetText(TextId.NotificationTypeAlarmDetected);

                case AlarmType.IllegalAccess:
                    return CoordinatorText.GetText(TextId.NotificationTypeIllegalAccess);

                case AlarmType.DisksFull:
                    return CoordinatorText.GetText(TextId.NotificationTypeDiskFull);

                case AlarmType.UnexpectedVideoFormatNtscPal:
                    return CoordinatorText.GetText(TextId.NotificationTypeMismatchNtscPal);

                case AlarmType.VideoFailure:
                    return CoordinatorText.GetText(TextId.NotificationTypeVideoFailure);

                case AlarmType.RecordAbnormal:
                    return CoordinatorText.GetText(TextId.NotificationTypeRecordAbnormal);

                case AlarmType.IpConflict:
                    return CoordinatorText.GetText(TextId.NotificationTypeIpConflict);

                case AlarmType.NetworkException:
                    return CoordinatorText.GetText(TextId.NotificationTypeNetworkException);

                case AlarmType.DisksSpaceLow:
                    return CoordinatorText.GetText(TextId.NotificationTypeDisksSpaceLow);

                case AlarmType.AbnormalShutdown:
                    return CoordinatorText.GetText(TextId.NotificationTypeAbnormalShutdown);

                case AlarmType.WatchdogReboot:
                    return CoordinatorText.GetText(TextId.NotificationTypeWatchdogReboot);

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Text lookup for the base message in HandleAlarmMessage_V40. It differs from
        /// GetNotificationText for several codes. OemEvent, IpConflict, IpcIpConflict and
        /// DisksSpaceLow get the scene-changed, VCA-detected, PoE power and hot-spare texts.
        /// DisksFull and the shutdown and watchdog codes fall to the empty default.
        /// </summary>
        protected string GetNotificationText_V40(AlarmType alarmType)
        {
            switch (alarmType)
            {
                case AlarmType.SwitchAlarm:
                    return CoordinatorText.GetText(TextId.NotificationTypeAlarmDetected);

                case AlarmType.HardDriveFull:
                    return CoordinatorText.GetText(TextId.NotificationTypeDiskFull);

                case AlarmType.VideoLoss:
                    return CoordinatorText.GetText(TextId.NotificationTypeVideoSignalLost);

                case AlarmType.MotionDetected:
                    return CoordinatorText.GetText(TextId.NotificationTypeMotionDetected);

                case AlarmType.HardDriveNotFormatted:
                    return CoordinatorText.GetText(TextId.NotificationTypeHardDriveNotFormatted);

                case AlarmType.HardDriveError:
                    return CoordinatorText.GetText(TextId.NotificationTypeHardDriveError);

                case AlarmType.TamperingDetected:
                    return CoordinatorText.GetText(TextId.NotificationTypeTamperingDetected);

                case AlarmType.UnexpectedVideoFormatNtscPal:
                    return CoordinatorText.GetText(TextId.NotificationTypeMismatchNtscPal);

                case AlarmType.IllegalAccess:
                    return CoordinatorText.GetText(TextId.NotificationTypeIllegalAccess);

                case AlarmType.VideoFailure:
                    return CoordinatorText.GetText(TextId.NotificationTypeVideoFailure);

                case AlarmType.RecordAbnormal:
                    return CoordinatorText.GetText(TextId.NotificationTypeRecordAbnormal);

                case AlarmType.OemEvent:
                    return CoordinatorText.GetText(TextId.NotificationTypeIntelligentSceneChanged);

                case AlarmType.RecordResolutionMismatchOSD:
                    return CoordinatorText.GetText(TextId.NotificationTypeRecordResolutionMismatchOSD);

                case AlarmType.NetworkException:
                    return CoordinatorText.GetText(TextId.NotificationTypeNetworkException);

                case AlarmType.IpConflict:
                    return CoordinatorText.GetText(TextId.NotificationTypeVCADetected);

                case AlarmType.IpcIpConflict:
                    return CoordinatorText.GetText(TextId.NotificationTypePoEPowerAbnormal);

                case AlarmType.DisksSpaceLow:
                    return CoordinatorText.GetText(TextId.NotificationTypeHotspareAlarm);

                default:
                    return string.Empty;
            }
        }

        protected void HandleVcaAlarmMessage(IntPtr alarmSource, IntPtr alarmData)
        {
            NET_VCA_RULE_ALARM vcaAlarm = (NET_VCA_RULE_ALARM)Marshal.PtrToStructure(alarmData, typeof(NET_VCA_RULE_ALARM));

            // A rule alarm whose Size field is 0 is dropped with no notification and no log.
            if (vcaAlarm.Size == 0)
                return;

            var userInputMessage = string.Empty;
            // The rule's event type picks the text and the type. Line crossing, area enter and
            // exit, intrusion, left object and taken object each send a dedicated type and return.
            // Loitering, left-take, parking, running and high density only set the text, then
            // break to the shared send after the switch.
            switch (vcaAlarm.RuleInfo.EventType)
            {
                case VCA_EVENT_TYPE.VCA_TRAVERSE_PLANE:
                    userInputMessage = CoordinatorText.GetText(TextId.VcaAlarmMessage_CrossLine);
                    NotifyVcaAlarmMessage(alarmSource, userInputMessage, vcaAlarm.DevInfo, NotificationType.VcaCrossLine);
                    return;
                case VCA_EVENT_TYPE.VCA_ENTER_AREA:
                    userInputMessage = CoordinatorText.GetText(TextId.VcaAlarmMessage_EnterArea);
                    NotifyVcaAlarmMessage(alarmSource, userInputMessage, vcaAlarm.DevInfo, NotificationType.VcaRegionEnter);
                    return;
                case VCA_EVENT_TYPE.VCA_EXIT_AREA:
                    userInputMessage = CoordinatorText.GetText(TextId.VcaAlarmMessage_ExitArea);
                    NotifyVcaAlarmMessage(alarmSource, userInputMessage, vcaAlarm.DevInfo, NotificationType.VcaRegionExit);
                    return;
                case VCA_EVENT_TYPE.VCA_INTRUSION:
                    userInputMessage = CoordinatorText.GetText(TextId.VcaAlarmMessage_Intrusion);
                    NotifyVcaAlarmMessage(alarmSource, userInputMessage, vcaAlarm.DevInfo, NotificationType.VcaIntrusion);
                    return;
                case VCA_EVENT_TYPE.VCA_LOITER:
                    userInputMessage = CoordinatorText.GetText(TextId.VcaAlarmMessage_Loiter);
                    break;
                case VCA_EVENT_TYPE.VCA_LEFT_TAKE:
                    userInputMessage = CoordinatorText.GetText(TextId.VcaAlarmMessage_LeftTake);
                    break;
                case VCA_EVENT_TYPE.VCA_PARKING:
                    userInputMessage = CoordinatorText.GetText(TextId.VcaAlarmMessage_Parking);
                    break;
                case VCA_EVENT_TYPE.VCA_RUN:
                    userInputMessage = CoordinatorText.GetText(TextId.VcaAlarmMessage_Run);
                    break;
                case VCA_EVENT_TYPE.VCA_HIGH_DENSITY:
                    userInputMessage = CoordinatorText.GetText(TextId.VcaAlarmMessage_HighDensity);
                    break;
                case VCA_EVENT_TYPE.VCA_LEFT:
                    userInputMessage = CoordinatorText.GetText(TextId.VcaAlarmMessage_Left);
                    NotifyVcaAlarmMessage(alarmSource, userInputMessage, vcaAlarm.DevInfo, NotificationType.VcaUnattendedBaggage);
                    return;
                case VCA_EVENT_TYPE.VCA_TAKE:
                    userInputMessage = CoordinatorText.GetText(TextId.VcaAlarmMessage_Take);
                    NotifyVcaAlarmMessage(alarmSource, userInputMessage, vcaAlarm.DevInfo, NotificationType.VcaObjectRemoval);
                    return;
                default:
                    // Unrecognised event types are logged and dropped without a notification.
                    FireLogWarning(string.Format("Not recornize VCAalarm type {0}", vcaAlarm.RuleInfo.EventType));
                    return;
            }
            // Only the cases that break reach this call, so those five events share the generic
            // Vca type and differ only in message text.
            NotifyVcaAlarmMessage(alarmSource, userInputMessage, vcaAlarm.DevInfo, NotificationType.Vca);
        }

        protected void HandleVcaSceneChangeDetection(IntPtr alarmSource, IntPtr alarmData)
        {
            NET_DVR_SCENECHANGE_DETECTION_RESULT sceneChange = (NET_DVR_SCENECHANGE_DETECTION_RESULT)Marshal.PtrToStructure(alarmData, typeof(NET_DVR_SCENECHANGE_DETECTION_RESULT));

            // Same shape as the other single-event VCA handlers: copy the structure, drop it when
            // Size is 0, then pass a fixed text and type to NotifyVcaAlarmMessage. That method
            // adds the address, MAC, camera and time.
            if (sceneChange.Size == 0)
            {
                return;
            }

            var userInputMessage = CoordinatorText.GetText(TextId.VcaAlarmMessage_SceneChange);
            NotifyVcaAlarmMessage(alarmSource, userInputMessage, sceneChange.DevInfo, NotificationType.VcaSceneChange);
        }

        protected void HandleVcaDefocusDetection(IntPtr alarmSource, IntPtr alarmData)
        {
            // Defocus events follow that pattern with the defocus text and the VcaDefocusDetection
            // type. Their device info supplies the channel.
            NET_DVR_DEFOCUS_ALARM vcaDefocus = (NET_DVR_DEFOCUS_ALARM)Marshal.PtrToStructure(alarmData, typeof(NET_DVR_DEFOCUS_ALARM));

            if (vcaDefocus.Size == 0)
            {
                return;
            }

            var userInputMessage = CoordinatorText.GetText(TextId.VcaAlarmMessage_Defocus);
            NotifyVcaAlarmMessage(alarmSource, userInputMessage, vcaDefocus.DevInfo, NotificationType.VcaDefocusDetection);
         
        }

        protected void HandleVcaFaceDetection(IntPtr alarmSource, IntPtr alarmData)
        {
            // Face detection follows the same pattern with its own text and the VcaFaceDetection
            // type.
            NET_DVR_FACE_DETECTION vcaFace = (NET_DVR_FACE_DETECTION)Marshal.PtrToStructure(alarmData, typeof(NET_DVR_FACE_DETECTION));

            if (vcaFace.Size == 0)
            {
                return;
            }

            var userInputMessage = CoordinatorText.GetText(TextId.VcaAlarmMessage_FaceDetection);
            NotifyVcaAlarmMessage(alarmSource, userInputMessage, vcaFace.DevInfo, NotificationType.VcaFaceDetection);
        }

        protected void HandleVcaFaceSnapshotAlarm(IntPtr alarmSource, IntPtr alarmData)
        {
            // Face snapshots get their own text but the generic Vca type rather than a dedicated
            // one.
            NET_VCA_FACESNAP_RESULT faceSnap = (NET_VCA_FACESNAP_RESULT)Marshal.PtrToStructure(alarmData, typeof(NET_VCA_FACESNAP_RESULT));

            if (faceSnap.Size == 0)
            {
                return;
            }

            var userInputMessage = CoordinatorText.GetText(TextId.VcaAlarmMessage_FaceSnapDetect);
            NotifyVcaAlarmMessage(alarmSource, userInputMessage, faceSnap.DevInfo, NotificationType.Vca);
        }

        protected void HandleAudioException(IntPtr alarmSource, IntPtr alarmData)
        {
            NET_DVR_AUDIOEXCEPTION_ALARM audioException = 
                (NET_DVR_AUDIOEXCEPTION_ALARM)Marshal.PtrToStructure(alarmData, typeof(NET_DVR_AUDIOEXCEPTION_ALARM));

            // Empty structures are dropped first, then any alarm kind that
            // IsRecognizedAudioException rejects.
            if (audioException.Size == 0)
            {
                return;
            }

            if (!IsRecognizedAudioException(audioException))
            {
                return;
            }

            var userInputMessage = CoordinatorText.GetText(TextId.VcaAlarmMessage_AudioException);
            NotifyVcaAlarmMessage(alarmSource, userInputMessage, audioException.DevInfo, NotificationType.VcaAudioException);
        }

        /// <summary>
        ///  Determines whether [is recognized audio exception] [the specified audio exception].
        /// </summary>
        /// <param name="audioException">The audio exception.</param>
        /// <returns>
        ///   <c>true</c> if [is recognized audio exception] [the specified audio exception]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsRecognizedAudioException(NET_DVR_AUDIOEXCEPTION_ALARM audioException)
        {
            // Only AlarmType 1 returns true. Value 0 and every other value return false, so
            // HandleAudioException drops those events.
            return audioException.AlarmType == 1; // 0-sound level too high, 1-sound level too low
        }

        protected void NotifyVcaAlarmMessage(IntPtr alarmSource, string vcaMsg, NET_VCA_DEV_INFO devInfo, NotificationType type)
        {
            // Shared tail for every VCA and audio handler in this class. The caller supplies text
            // and type, and this method adds the source address, MAC, one camera and the time
            // before firing.
            Notification eventNotification = new Notification(type);
            eventNotification.Message = vcaMsg;
            NET_DVR_ALARMER dvrAlarmer = new NET_DVR_ALARMER();
            dvrAlarmer = (NET_DVR_ALARMER)Marshal.PtrToStructure(alarmSource, typeof(NET_DVR_ALARMER));
            string ipAddress = new string(dvrAlarmer.DeviceIpAddress);
            ipAddress = ipAddress.TrimEnd('\0');

            // Same address rule as the other handlers: device IP first, socket IP as fallback, and
            // no notification at all when both are blank.
            if (string.IsNullOrEmpty(ipAddress))
            {
                ipAddress = new string(dvrAlarmer.SocketIpAddress);
                ipAddress = ipAddress.TrimEnd('\0');
                if (ipAddress.Length > 0)
                {
                    eventNotification.DeviceAddress = ipAddress;
                }
                else
                {
                    return;
                }
            }
            else
            {
                eventNotification.DeviceAddress = ipAddress;
            }

            if (dvrAlarmer.MacAddressValid == 1)
            {
                eventNotification.MacAddress = dvrAlarmer.MacAddress;
            }

            // Exactly one camera is added: the device info channel shifted by
            // DynamicCameraChannelNumberV40. Unlike the V40 alarm path, there is no 512 filter
            // here, so every channel value is reported.
            int detectingChannel = this.DynamicCameraChannelNumberV40(devInfo.IvmsChannel, dvrAlarmer);
            eventNotification.CameraNumbers.Add(detectingChannel);

            // The timestamp is set after the address because the clock delta is looked up by the
            // address.
            eventNotification.Timestamp = this.GetDeviceDateTimeForNotifications(eventNotification.DeviceAddress);
            this.FireNotificationReceived(eventNotification);
        }

        protected void HandleAlarmOsborneHoffmanReceiver(IntPtr alarmSource, IntPtr alarmData)
        {
            NET_DVR_OH_RECEIVER_ALARM OHreceiverAlarm = (NET_DVR_OH_RECEIVER_ALARM)Marshal.PtrToStructure(alarmData, typeof(NET_DVR_OH_RECEIVER_ALARM));

            // Receiver alarms whose Size field is 0 are dropped.
            if (OHreceiverAlarm.Size == 0)
            {
                return;
            }

            // IntrusionAlarm and the enum name as text are the defaults kept for codes with no
            // case below. An unknown receiver code is therefore still reported, whereas the VCA
            // handler drops unknown types.
            NotificationType type = NotificationType.IntrusionAlarm;
            string eventType = string.Empty;
            string zoneNum = "N/A";
            OH_EVENT_TYPE eType = (OH_EVENT_TYPE)OHreceiverAlarm.AlarmType;
            switch (eType)
            {
                case OH_EVENT_TYPE.OH_EVENT_C:
                    type = NotificationType.IntrusionArmingAlarm;
                    eventType = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHArming);
                    break;
                case OH_EVENT_TYPE.OH_EVENT_O:
                    type = NotificationType.IntrusionDisarmingAlarm;
                    eventType = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHDisarming);
                    break;
                case OH_EVENT_TYPE.OH_EVENT_HEARTBEAT:
                    type = NotificationType.Heartbeat;
                    eventType = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHHeartbeat);
                    break;
                case OH_EVENT_TYPE.OH_EVENT_BA:
                    type = NotificationType.IntrusionBurglaryAlarm;
                    eventType = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionBA);
                    break;
                case OH_EVENT_TYPE.OH_EVENT_EA:
                    type = NotificationType.IntrusionExitAlarm;
                    eventType = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionEA);
                    break;
                case OH_EVENT_TYPE.OH_EVENT_FA:
                    type = NotificationType.IntrusionFireAlarm;
                    eventType = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionFA);
                    break;
                case OH_EVENT_TYPE.OH_EVENT_GA:
                    type = NotificationType.IntrusionGasAlarm;
                    eventType = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionGA);
                    break;
                case OH_EVENT_TYPE.OH_EVENT_HA:
                    type = NotificationType.IntrusionHoldupAlarm;
                    eventType = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionHA);
                    break;
                case OH_EVENT_TYPE.OH_EVENT_JA:
                    type = NotificationType.IntrusionUserCodeTamperAlarm;
                    eventType = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionJA);
                    break;
                case OH_EVENT_TYPE.OH_EVENT_KA:
                    type = NotificationType.IntrusionHighTemperatureAlarm;
                    eventType = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionKA);
                    break;
                case OH_EVENT_TYPE.OH_EVENT_MA:
                    type = NotificationType.IntrusionMedicalAlarm;
                    eventType = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionMA);
                    break;
                case OH_EVENT_TYPE.OH_EVENT_PA:
                    type = NotificationType.IntrusionPanicAlarm;
                    eventType = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionPA);
                    break;
                case OH_EVENT_TYPE.OH_EVENT_QA:
                    type = NotificationType.IntrusionEmergencyAlarm;
                    eventType = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionQA);
                    break;
                case OH_EVENT_TYPE.OH_EVENT_TA:
                    type = NotificationType.IntrusionTamperAlarm;
                    eventType = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionTA);
                    break;
                case OH_EVENT_TYPE.OH_EVENT_UA:
                    type = NotificationType.IntrusionGeneralAlarm;
                    eventType = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionUA);
                    break;
                case OH_EVENT_TYPE.OH_EVENT_WA:
                    type = NotificationType.IntrusionWaterAlarm;
                    eventType = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionWA);
                    break;
                case OH_EVENT_TYPE.OH_EVENT_ZA:
                    type = NotificationType.IntrusionLowTemperatureAlarm;
                    eventType = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionZA);
                    break;
                default:
                    // For a code not defined in the enum, ToString yields its number, so the
                    // message shows the raw code.
                    eventType = string.Format("{0}", eType.ToString());
                    break;
            }

            Notification eventNotification = new Notification(type);
            string alarmInfo = string.Empty;
            // Additional info, when present, is joined to the event text with a hyphen, giving the
            // event text, a hyphen, then the info.
            if(string.IsNullOrEmpty(OHreceiverAlarm.AdditionalInfo))
            {
                alarmInfo = eventType;
            }
            else
            {
                alarmInfo = string.Format("{0}-{1}", eventType, OHreceiverAlarm.AdditionalInfo);
            }
            // A zone number above 0 selects the zoned format, filled with the combined text, the
            // board number and the zone. Zone 0 selects the no-zone format, which gets only the
            // plain event text and the board, so any additional info is left out.
            if (OHreceiverAlarm.AlarmZoneNum > 0)
            {
                zoneNum = string.Format("{0}", OHreceiverAlarm.AlarmZoneNum);
                eventNotification.Message = string.Format(CoordinatorText.GetText(TextId.NotificationAlarmOHMessage), alarmInfo, OHreceiverAlarm.AlarmBoardNum, zoneNum);
            }
            else
            {
                eventNotification.Message = string.Format(CoordinatorText.GetText(TextId.NotificationAlarmOHMessageNoZone), eventType, OHreceiverAlarm.AlarmBoardNum);
            }
            

            NET_DVR_ALARMER dvrAlarmer = new NET_DVR_ALARMER();
            dvrAlarmer = (NET_DVR_ALARMER)Marshal.PtrToStructure(alarmSource, typeof(NET_DVR_ALARMER));
            string ipAddress = new string(dvrAlarmer.DeviceIpAddress);
            ipAddress = ipAddress.TrimEnd('\0');

            // The address fallback and the early return when both fields are blank match the other
            // handlers.
            if (string.IsNullOrEmpty(ipAddress))
            {
                ipAddress = new string(dvrAlarmer.SocketIpAddress);
                ipAddress = ipAddress.TrimEnd('\0');
                if (ipAddress.Length > 0)
                {
                    eventNotification.DeviceAddress = ipAddress;
                }
                else
                {
                    return;
                }
            }
            else
            {
                eventNotification.DeviceAddress = ipAddress;
            }

            if (dvrAlarmer.MacAddressValid == 1)
            {
                eventNotification.MacAddress = dvrAlarmer.MacAddress;
            }
            // Receiver alarms carry no time of their own here, so the per-device clock delta is
            // used once the address is known.
            eventNotification.Timestamp = this.GetDeviceDateTimeForNotifications(eventNotification.DeviceAddress);

            int relatedCameraChannel; 
            // Every VideoChannel slot above 0 is shifted by DynamicCameraChannelNumberV40 and
            // added; zero slots are skipped. A receiver alarm with no linked channels fires with
            // an empty camera list.
            for (int i = 0; i < OHreceiverAlarm.VideoChannel.Length; i++)
            {
                if (OHreceiverAlarm.VideoChannel[i] > 0)
                {
                    relatedCameraChannel = this.DynamicCameraChannelNumberV40(OHreceiverAlarm.VideoChannel[i], dvrAlarmer);
                    eventNotification.CameraNumbers.Add(relatedCameraChannel);
                }
            }
            this.FireNotificationReceived(eventNotification);
        }

        protected void HandleAlarmPdcPeopleCounting(IntPtr alarmSource, IntPtr alarmData)
        {
            NET_DVR_PDC_ALARM_INFO pdcAlarmResult = (NET_DVR_PDC_ALARM_INFO)Marshal.PtrToStructure(alarmData, typeof(NET_DVR_PDC_ALARM_INFO));
            // People-counting results whose Size field is 0 are dropped.
            if (pdcAlarmResult.Size == 0)
            {
                return;
            }
            Notification eventNotification = new Notification(NotificationType.ObjectCounting);
            // The message shows the enter and leave counts. The same two numbers go into Tag as a
            // NotificationInfo, so code can read them without parsing text.
            eventNotification.Message = string.Format(CoordinatorText.GetText(TextId.NotificationAlarmObjectCounting), pdcAlarmResult.EnterNum, pdcAlarmResult.LeaveNum);

            eventNotification.Tag = new NotificationInfo(pdcAlarmResult.EnterNum, pdcAlarmResult.LeaveNum);
            
            // The channel is made zero-based directly, without DynamicCameraChannelNumberV40.
            // Channel 1 gives camera 0, and channel 0 also gives 0 rather than going negative.
            var channel = pdcAlarmResult.Channel > 0 ? (pdcAlarmResult.Channel - 1) : 0;
            eventNotification.CameraNumbers.Add(channel);

            NET_DVR_ALARMER dvrAlarmer = new NET_DVR_ALARMER();
            dvrAlarmer = (NET_DVR_ALARMER)Marshal.PtrToStructure(alarmSource, typeof(NET_DVR_ALARMER));
            string ipAddress = new string(dvrAlarmer.DeviceIpAddress);
            ipAddress = ipAddress.TrimEnd('\0');
            
            // If neither address field is filled, the method returns and the counts built above
            // are discarded unsent.
            if (string.IsNullOrEmpty(ipAddress))
            {
                ipAddress = new string(dvrAlarmer.SocketIpAddress);
                ipAddress = ipAddress.TrimEnd('\0');
                if (ipAddress.Length > 0)
                {
                    eventNotification.DeviceAddress = ipAddress;
                }
                else
                {
                    return;
                }
            }
            else
            {
                eventNotification.DeviceAddress = ipAddress;
            }

            if (dvrAlarmer.MacAddressValid == 1)
            {
                eventNotification.MacAddress = dvrAlarmer.MacAddress;
            }

            // Mode 0 takes the frame's relative time through ParseTime. Any other mode uses the
            // start of the statistics window, built field by field. Neither uses the clock delta;
            // both take the time carried in the event.
            if (pdcAlarmResult.Mode == 0)
            {
                eventNotification.Timestamp = this.ParseTime(pdcAlarmResult.StatModeParam.FrameTime.RelativeTime);
            }
            else
            {
                NET_DVR_TIME startTime = pdcAlarmResult.StatModeParam.StaticTime.tmStart;
                // The DateTime constructor throws if any field is out of range, for example a
                // month or day of 0.
                eventNotification.Timestamp = new DateTime((Int32)startTime.dwYear, (Int32)startTime.dwMonth, (Int32)startTime.dwDay, (Int32)startTime.dwHour, (Int32)startTime.dwMinute, (Int32)startTime.dwSecond);
            }

            this.FireNotificationReceived(eventNotification);
        }

        protected void HandleFireDetectionAlarm(IntPtr alarmSource, IntPtr alarmData)
        {
            // This handler has no Size check, so every fire alarm read from the pointer is
            // processed.
            NET_DVR_FIREDETECTION_ALARM FireDetectionAlarm = (NET_DVR_FIREDETECTION_ALARM)Marshal.PtrToStructure(alarmData, typeof(NET_DVR_FIREDETECTION_ALARM));
            string eventType = string.Empty;
            // Sub-types 1 and 2 get their own texts. Sub-type 0 and every other value fall to the
            // fire-source text.
            switch (FireDetectionAlarm.AlarmSubType)
            {
                case 1:
                    eventType = CoordinatorText.GetText(TextId.NotificationFireSmokeDetectionAlarm);
                    break;
                case 2:
                    eventType = CoordinatorText.GetText(TextId.NotificationFireAndSmokeDetectionAlarm);
                    break;
                default:
                    eventType = CoordinatorText.GetText(TextId.NotificationFireSourceDetectionAlarm);
                    break;
            }
            
            // Fire alarms use the generic Alarm type; the sub-type shows only in the message.
            Notification eventNotification = new Notification(NotificationType.Alarm);
            
            // The channel is made zero-based directly, as in people counting: channel 3 gives
            // camera 2, and channel 0 stays 0.
            var cam = FireDetectionAlarm.DevInfo.Channel > 0 ? FireDetectionAlarm.DevInfo.Channel - 1 : 0;
            eventNotification.CameraNumbers.Add(cam);

            // The format text takes the event text, the highest fire temperature and the target
            // distance as its three arguments.
            eventNotification.Message = string.Format(CoordinatorText.GetText(TextId.NotificationFireAlarmDetectionMessage), eventType, FireDetectionAlarm.FireMaxTemperature, FireDetectionAlarm.TargetDistance);

            NET_DVR_ALARMER dvrAlarmer = new NET_DVR_ALARMER();
            dvrAlarmer = (NET_DVR_ALARMER)Marshal.PtrToStructure(alarmSource, typeof(NET_DVR_ALARMER));
            string ipAddress = new string(dvrAlarmer.DeviceIpAddress);
            ipAddress = ipAddress.TrimEnd('\0');

            // The same device-IP-then-socket-IP rule applies, and a blank address drops the alarm.
            if (string.IsNullOrEmpty(ipAddress))
            {
                ipAddress = new string(dvrAlarmer.SocketIpAddress);
                ipAddress = ipAddress.TrimEnd('\0');
                if (ipAddress.Length > 0)
                {
                    eventNotification.DeviceAddress = ipAddress;
                }
                else
                {
                    return;
                }
            }
            else
            {
                eventNotification.DeviceAddress = ipAddress;
            }

            if (dvrAlarmer.MacAddressValid == 1)
            {
                eventNotification.MacAddress = dvrAlarmer.MacAddress;
            }
            // The time comes from the alarm's own absolute time through ParseTime, not from the
            // per-device clock delta.
            eventNotification.Timestamp = this.ParseTime(FireDetectionAlarm.AbsTime);
            
            this.FireNotificationReceived(eventNotification);
        }

    }
}
