/*
 * Holds the SVR driver's camera-model normalization, its notification subscription and its
 * connection handling. The model helpers rewrite or look up a camera's Model, VideoStandard and
 * codec against the per-manufacturer catalog in CamerasByManufacturer, and all of them share
 * ModelInfoMatchesCamera as the matching rule. Connecting runs the SDK connect on an MTA worker
 * thread and blocks on _connectAutoResetEvent until the status callback reports online. It then
 * loads the configuration so that channel ids can be mapped to camera numbers. Notifications
 * depend on that mapping: the native event callback parses JSON, translates the type and channel,
 * and raises FireNotificationReceived.
 */
using System;
using System.Text;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Microsoft.Win32;
using FenvoBex.Hal.Vendors.Elrevex.LnrApi;
using static FenvoBex.Hal.Vendors.Elrevex.ConfigurationUtil;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrDriver : DeviceDriver, IDisposable
    {
        #region Private Methods

        /// <summary>
        /// Returns the catalog name for a camera of the one manufacturer the guard tests; every
        /// other manufacturer gets its Model back unchanged. The first catalog entry accepted by
        /// ModelInfoMatchesCamera wins, so the catalog order decides between overlapping names.
        /// </summary>
        private string GetCameraSourceModel(Camera camera)
        {
            EquipmentManufacturer manufacturer = EquipmentManufacturerConverter.GetEquipmentManufacturer(camera.Manufacturer);

            if (manufacturer != EquipmentManufacturer.Interlogix)
                return camera.Model;

            var cameraModels = CamerasByManufacturer[manufacturer].CameraModels;

            foreach (CameraModelInfo cameraModel in cameraModels)
            {
                if (ModelInfoMatchesCamera(cameraModel, camera))
                {
                    return cameraModel.Name;
                }
            }

            // No catalog entry matched, so the raw model string is used as the source model.
            return camera.Model;
        }
		
        /// <summary>
        /// Normalizes a camera in place. Port 8000 is moved to 80, then a trailing "-N" or "-P" in
        /// either case is stripped and recorded as NTSC or PAL. For example, "ABC-n" becomes Model
        /// "ABC" with VideoStandard Ntsc. Model must have at least two characters, or Substring
        /// throws.
        /// </summary>
        private void GetCorrectInterlogixModel(Camera camera)
        {
            if (camera.Port == 8000)
                camera.Port = 80;

            string ntscExtension = camera.Model.Substring(camera.Model.Length - 2, 2).ToUpperInvariant();
            // The ordinal compare runs on the upper-cased suffix, so "-n" and "-N" are treated
            // alike.
            if (String.CompareOrdinal(ntscExtension, "-N") == 0)
            {
                // When a suffix is found, it is removed and the method returns at once, so at most
                // one suffix is ever stripped.
                camera.Model = camera.Model.Substring(0, camera.Model.Length - 2);
                camera.VideoStandard = VideoStandard.Ntsc;
                return;
            }

            string palExtension = camera.Model.Substring(camera.Model.Length - 2, 2).ToUpperInvariant();
            if (String.CompareOrdinal(palExtension, "-P") == 0)
            {
                camera.Model = camera.Model.Substring(0, camera.Model.Length - 2);
                camera.VideoStandard = VideoStandard.Pal;
                return;
            }

        }
        /// <summary>
        /// Strips a video-standard suffix from the model's first word and records the standard,
        /// then applies manufacturer-specific renaming. For example, "XY100N PTZ" gives tempModel
        /// "XY100N", which sets Ntsc, and the final Model is "XY100 PTZ". When no rule produces a
        /// revised name, Model is left untouched.
        /// </summary>
        private void GetCorrectCameraModel(Camera camera)
        {
            // For PTZ models only the first space-separated token is examined, so words after it
            // are kept by the final Replace.
            string tempModel = camera.Model.Contains("PTZ") ? camera.Model.Split(' ')[0] : camera.Model;

            string revisedModel = string.Empty;
            // The "-P" test must come before the bare "P" test. Otherwise "XY100-P" would lose
            // only the "P" and keep a trailing hyphen.
            if (tempModel.EndsWith("-P"))
            {
                camera.VideoStandard = VideoStandard.Pal;
                revisedModel = tempModel.Substring(0, tempModel.Length - 2);
            }
            else if (tempModel.EndsWith("P"))
            {
                camera.VideoStandard = VideoStandard.Pal;
                revisedModel = tempModel.Substring(0, tempModel.Length - 1);
            }
            else if (tempModel.EndsWith("-N"))
            {
                camera.VideoStandard = VideoStandard.Ntsc;
                revisedModel = tempModel.Substring(0, tempModel.Length - 2);
            }
            else if (tempModel.EndsWith("N"))
            {
                camera.VideoStandard = VideoStandard.Ntsc;
                revisedModel = tempModel.Substring(0, tempModel.Length - 1);
            }

            // The manufacturer branches can overwrite the suffix result. The first one replaces it
            // only when the model contains "M-Night", and that replacement is built from
            // tempModel, so any suffix stripped above is kept in that case.
            if (EquipmentManufacturerConverter.GetEquipmentManufacturer(camera.Manufacturer) == EquipmentManufacturer.Mobotix)
            {
                if (tempModel.Contains("M-Night"))
                    revisedModel = tempModel.Replace("M-Night", String.Empty);
            }
            else if (EquipmentManufacturerConverter.GetEquipmentManufacturer(camera.Manufacturer) == EquipmentManufacturer.IqInvision)
            {
                EquipmentManufacturer manufacturer = EquipmentManufacturerConverter.GetEquipmentManufacturer(camera.Manufacturer);
                // Picks the first catalog name that is a case-insensitive prefix of the full
                // Model, or that the Model is a prefix of. The comparison uses camera.Model, not
                // tempModel, and the match replaces any suffix-stripped value.
                var cameraModels = CamerasByManufacturer[manufacturer].CameraModels;
                foreach (CameraModelInfo cameraModel in cameraModels)
                {
                    if (cameraModel.Name.StartsWith(camera.Model, StringComparison.InvariantCultureIgnoreCase) ||
                        camera.Model.StartsWith(cameraModel.Name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        revisedModel = cameraModel.Name;
                        break;
                    }
                }
            }

            //Replace -N / -P in model...
            if (!string.IsNullOrEmpty(revisedModel))
                camera.Model = camera.Model.Replace(tempModel, revisedModel);
        }

        /// <summary>
        /// Returns the codec string used for streaming: "H264", the CodecMpeg4 constant, or an
        /// empty string, which stands for MJPEG or for no known codec. A codec already set on the
        /// camera takes priority over the catalog.
        /// </summary>
        private string GetDefaultCodecType(Camera camera)
        {
            //Codec type is already set in our camera object...
            if (camera.Codec == VideoCodec.H264)
            {
                return "H264";
            }
            if (camera.Codec == VideoCodec.Mpeg4)
            {
                return CodecMpeg4;
            }
            if (camera.Codec == VideoCodec.Mjpeg)
            {
                return string.Empty;
            }

            //just use whatever first H264 we can find...
            EquipmentManufacturer manufacturer = EquipmentManufacturerConverter.GetEquipmentManufacturer(camera.Manufacturer);
            var cameraModels = CamerasByManufacturer[manufacturer].CameraModels;
            foreach( CameraModelInfo cameraModel in cameraModels )
            {
                if( ModelInfoMatchesCamera(cameraModel, camera) )
                {
                    if( ModelInfoSupportsCodec( cameraModel, VideoCodec.H264 ) )
                        return "H264";

                    if( ModelInfoSupportsCodec( cameraModel, VideoCodec.Mpeg4 ) )
                        return CodecMpeg4;

                    return string.Empty;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Decides whether a catalog entry describes the camera. A substring match counts unless
        /// the camera model has a "+", in which case the entry must have one too. For example, the
        /// camera "LNC222+" rejects the entry "LNC222" and accepts "LNC222+", while the camera
        /// "LNC222" accepts either.
        /// </summary>
        private bool ModelInfoMatchesCamera(CameraModelInfo modelInfo, Camera camera)
        {
            //Optima equipment seems to be using "+" to indicate "wide angle". ex. "LNC222+"
            if (camera.Model.Contains( modelInfo.Name))
            {
                if (camera.Model.Contains( "+") )
                {
                    if (modelInfo.Name.Contains("+"))
                        return true;
                    else
                        return false;
                }
                else
                {
                    return true;
                }
            }

            if (modelInfo.Name.Contains("xx"))
            {
                // some cameras (IQEye) have 'xx' as part of their name
                // to indicate pan-tilt-zoom.
                // we need a regex to see if incoming camera's model 
                // matches this name
                Regex re = new Regex(modelInfo.Name.Replace("xx", ".."));
                return re.IsMatch(camera.Model);
            }

            return false;
        }

        /// <summary>
        /// A null Codecs list means the entry claims no codecs, so it is treated as unsupported
        /// rather than throwing.
        /// </summary>
        private bool ModelInfoSupportsCodec(CameraModelInfo modelInfo, VideoCodec codec)
        {
            if (modelInfo.Codecs == null)
                return false;

            foreach( VideoCodecInfo codecInfo in modelInfo.Codecs )
            {
                if (codecInfo.Type == codec)
                    return true;
            }

            return false;
        }

        #endregion

        #region Notifications

        /// <summary>
        /// The SDK check runs on the caller's thread, so a missing SDK throws here. All remaining
        /// work runs on a background thread, so failures there are only logged, and completion is
        /// reported through FireCommandCompleted.
        /// </summary>
        public override void NotificationsStart()
        {
            if (!SdkRegistryKeyExists())
                throw new Exception( "error starting notification service. SDK not installed" );

            // Make sure notifications get started on a background thread
            // to prevent interference with the UI
            Thread backgroundThread = new Thread(() => DoNotificationsStart());
            backgroundThread.IsBackground = true;
            backgroundThread.Start();
        }

        private void DoNotificationsStart()
        {
            // The flag is set only after SubScribeEvents succeeds, so a failed start can be
            // retried by calling NotificationsStart again.
            if (_isListeningForNotifications)
                return;  // Return early to prevent double-subscription

            try
            {
                if (!IsConnected)
                {
                    DoConnectSync();
                }

                {
                    // SubscribeEvents will allow us to get back the notifications
                    // configured on the SVR.
                    //
                    // So we need to first make sure our driver knows about the cameras on the SVR,
                    // since notifications only come back with a camera channel id.
                    //
                    // So we need to get the configuration information.
                    // The most reliable way to do this is to do CallGetConfig2()

                    ThreadStart start = () =>
                                            {
                                                // The configuration is loaded before subscribing
                                                // because events carry only a channel id.
                                                // GetCameraNumberFromChannelId needs the cameras'
                                                // channel data to turn that id into a camera number.
                                                string xml = SvrInterop.CallGetConfig2(_connectionPointer, -1);
                                                ProcessConfigurationDeviceXml(xml);
                                            };
                    Thread thread = new Thread(start);
                    thread.SetApartmentState(ApartmentState.MTA);  // Might be O.K. - http://www.dreamincode.net/forums/topic/30038-threadapartmentstate-also-called-good-practices-for-com-interop/
                    thread.IsBackground = true;
                    thread.Start();

                    // This might take a while...
                    thread.Join(20 * 1000);     // 20 seconds
                }


                // The delegate is kept in a field so that the garbage collector cannot reclaim it
                // while native code still holds the callback pointer. It is created only once and
                // reused on later starts.
                if (_delegateNotificationsRetrieved == null)
                    _delegateNotificationsRetrieved = new SvrInterop.EventStatusCallbackDelegate(Svr_NotificationsRetrieved);
                // Note: Must maintain a reference to the callback delegate,
                // since it may be called after the SubScribeEvents function returns
                SvrInterop.SubScribeEvents(_connectionPointer, -1, 0, 0, _delegateNotificationsRetrieved);

                _isListeningForNotifications = true;
                FireCommandCompleted(this, Command.NotificationsStart);

            }
            catch (Exception ex)
            {
                FireLogInfo(String.Format("Error in SetDeviceOnline(): {0}", ex.Message));
            }
        }

        /// <summary>
        /// The cancel runs on a background thread. The flag is cleared only after CancelEventsLive
        /// returns, so a NotificationsStart issued before then still sees the listener as active
        /// and returns early.
        /// </summary>
        public override void NotificationsStop()
        {
            if (!_isListeningForNotifications)
                return;  // Return early when the listener was never attached

            Thread backgroundThread = new Thread(() =>
            {
                SvrInterop.CancelEventsLive(_connectionPointer, -1);
                _isListeningForNotifications = false;
                FireCommandCompleted(this, Command.NotificationsStop);
            });
            backgroundThread.IsBackground = true;
            backgroundThread.Start();
        }

        /// <summary>
        /// Invoked by the SDK for each event as a JSON string. Events that arrive while
        /// disconnected are dropped. Any parse or mapping error is logged as a warning and never
        /// propagates back into the native caller.
        /// </summary>
        private void Svr_NotificationsRetrieved(string jsonNotification)
        {
            if (!IsConnected)
                return;

            try
            {
                // Parse the notification data
                SvrInterop.EventData eventData = DeserializeFromJson<SvrInterop.EventData>(jsonNotification);

                // Translate Elrevex type to PRIDEVIO type
                NotificationType type = GetNotificationType(eventData.AlarmType);
                Notification notification = new Notification(type);

                if (notification == null)
                    return;

                if (notification.Type == NotificationType.Other)
                    notification.Message = eventData.AlarmType.ToString();

                // The event time is converted to local time before it is stored on the
                // notification.
                notification.Timestamp = eventData.EventTime.ToLocalTime();

                int cameraNumber = GetCameraNumberFromChannelId(eventData.ChannelId);
                // A channel id that is not mapped returns -1, and the notification is then raised
                // without any camera number.
                if (cameraNumber >= 0)
                    notification.CameraNumbers.Add(cameraNumber);

                notification.DeviceAddress = Device.Address;
                // The type mapping folds detected and restored events together (both motion events
                // become Motion), so this text is what tells the two apart.
                notification.Message = GetNotificationText(eventData.AlarmType);

                FireNotificationReceived(notification);
            }
            catch (Exception ex)
            {
                string msg = string.Format("{0}:{1}", "Unknown event occurred", ex.Message);
                FireLogWarning(msg);
            }
        }

        /// <summary>
        /// Groups related SVR event types under one NotificationType. A detected event and its
        /// restored pair map to the same value, except for alarm signal and dry contact, which are
        /// split into Alarm and AlarmCleared. Every unlisted type falls back to Other.
        /// </summary>
        public static NotificationType GetNotificationType(SvrNotificationType type)
        {
            // There are a lot of possible notification types
            // We're only implementing a few right now.
            // More can be added/translated as we need them.
            switch (type)
            {
                case SvrNotificationType.etMotionDetected:
                case SvrNotificationType.etMotionRestored:
                case SvrNotificationType.etCameraMdActivated:
                case SvrNotificationType.etCameraMdRestored:
                case SvrNotificationType.etLpsMotionDetected:
                case SvrNotificationType.etLpsMotionRestored:
                    return NotificationType.Motion;

                case SvrNotificationType.etVideoSignalLost:
                case SvrNotificationType.etVideoSignalRestored:
                    return NotificationType.VideoLoss;
                case SvrNotificationType.etVideoSourceLost:
                case SvrNotificationType.etVideoSourceRestored:
                    return NotificationType.VideoFailure;

                case SvrNotificationType.etAlarmSignalLost:
                case SvrNotificationType.etDryContactActivated:
                    return NotificationType.Alarm;
                case SvrNotificationType.etAlarmSignalRestored:
                case SvrNotificationType.etDryContactRestored:
                    return NotificationType.AlarmCleared;

                case SvrNotificationType.etLpsBrightnessChangeDetected:
                case SvrNotificationType.etLpsBrightnessChangeRestored:
                case SvrNotificationType.etLpsBlindCameraDetected:
                case SvrNotificationType.etLpsBlindCameraRestored:
                    return NotificationType.LensCovered;

                default:
                    return NotificationType.Other;
            }
        }

        /// <summary>
        /// Gives the display text for each SVR event type. The Lps motion events share the plain
        /// motion wording, and unlisted types get a fixed placeholder.
        /// </summary>
        private string GetNotificationText(SvrNotificationType type)
        {
            // There are a lot of possible notification types
            // We're only implementing a few right now.
            // More can be added/translated as we need them.
            switch (type)
            {
                // These are a JSON encoded string, containing:
                // TypeOfAlarm:    dependant on type ie: etCRSEventServerDisconnect
                // TimeOfAlarm:    (UTC) 20/09/2014 11:00:00 must be translated to local time
                // ChannelID:      Is the device number of original system (could be a frigate)
                //    (if it's one of us, the user may have the option of expanding the
                //     view to all cameras on that system, only make "view" functionality available)


                case SvrNotificationType.etMotionDetected:
                    return "Motion Detected";
                case SvrNotificationType.etMotionRestored:
                    return "Motion Restored";

                case SvrNotificationType.etVideoSignalLost:
                    return "Video Signal Lost";
                case SvrNotificationType.etVideoSignalRestored:
                    return "Video Signal Restored";

                case SvrNotificationType.etAlarmSignalLost:
                    return "Alarm Signal Lost";
                case SvrNotificationType.etAlarmSignalRestored:
                    return "Alarm Signal Restored";

                case SvrNotificationType.etVideoSourceLost:
                    return "Video Source Lost";
                case SvrNotificationType.etVideoSourceRestored:
                    return "Video Source Restored";
                case SvrNotificationType.etRotationChanged:
                    return "Rotation Changed";
                case SvrNotificationType.etCamMemDownloadFailed:
                    return "CamMem Download Failed";
                case SvrNotificationType.etCamMemDownloadRestored:
                    return "CamMem Download Restored";
                case SvrNotificationType.etCamMemDownloadStarted:
                    return "CamMem Download Started";
                case SvrNotificationType.etCamMemDownloadCompleted:
                    return "CamMem Download Completed";
                case SvrNotificationType.etRecCPUThresholdExceeded:
                    return "RecCPU Threshold Exceeded";
                case SvrNotificationType.etRecCPUThresholdRestored:
                    return "RecCPUThresholdRestored";
                case SvrNotificationType.etRecNetworkThresholdExceeded:
                    return "RecNetwork Threshold Exceeded";
                case SvrNotificationType.etRecNetworkThresholdRestoredd:
                    return "RecNetworkThreshold Restoredd";
                case SvrNotificationType.etRecDiskReadThresholdExceeded:
                    return "RecDisk Read Threshold Exceeded";
                case SvrNotificationType.etRecDiskReadThresholdRestored:
                    return "RecDisk ReadThreshold Restored";
                case SvrNotificationType.etRecDiskWriteThresholdExceeded:
                    return "RecDisk Write Threshold Exceeded";
                case SvrNotificationType.etRecDiskWriteThresholdRestored:
                    return "RecDisk WriteThreshold Restored";
                case SvrNotificationType.etRecStorageShortage:
                    return "RecStorage Shortage";
                case SvrNotificationType.etRecStorageShortageRestored:
                    return "RecStorage Shortage Restored";
                case SvrNotificationType.etRecStorageFileDeleted:
                    return "RecStorage File Deleted";
                case SvrNotificationType.etDryContactActivated:
                    return "DryContact Activated";
                case SvrNotificationType.etDryContactRestored:
                    return "DryContact Restored";
                case SvrNotificationType.etCameraMdActivated:
                    return "CameraMd Activated";
                case SvrNotificationType.etCameraMdRestored:
                    return "CameraMd Restored";
                case SvrNotificationType.etChannelConfigMismatch:
                    return "Channel Config Mismatch";
                case SvrNotificationType.etClientEventStart:
                    return "Client Event Start";
                case SvrNotificationType.etClientEventEnd:
                    return "Client Event End";
                case SvrNotificationType.etFailCreateLnrFile:
                    return "Fail Create SvrFile";
                case SvrNotificationType.etStorageFailure:
                    return "Storage Failure";
                case SvrNotificationType.etFailoverStarted:
                    return "Failover Started";
                case SvrNotificationType.etFailoverRestored:
                    return "Failover Restored";
                case SvrNotificationType.etFailoverFailed:
                    return "Failover Failed";
                case SvrNotificationType.etOverflowStarted:
                    return "Overflow Started";
                case SvrNotificationType.etOverflowRestored:
                    return "Overflow Restored";
                case SvrNotificationType.etStorageUnavailable:
                    return "Storage Unavailable";
                case SvrNotificationType.etCameraTimeSyncFailed:
                    return "Camera TimeSync Failed";
                case SvrNotificationType.etCameraTimeSyncRestored:
                    return "Camera TimeSync Restored";
                case SvrNotificationType.etAccessDenied:
                    return "Access Denied";
                case SvrNotificationType.etAccessRestored:
                    return "Access Restored";
                case SvrNotificationType.etRecDiskBusyThresholdExceeded:
                    return "RecDiskBusy Threshold Exceeded";
                case SvrNotificationType.etRecDiskBusyThresholdRestored:
                    return "RecDiskBusy Threshold Restored";
                case SvrNotificationType.etRecorderConfigurationChanged:
                    return "Recorder Configuration Changed";
                case SvrNotificationType.etChannelConfigurationChanged:
                    return "Channel Configuration Changed";
                case SvrNotificationType.etChannelAdded:
                    return "Channel Added";
                case SvrNotificationType.etChannelDeleted:
                    return "Channel Deleted";
                case SvrNotificationType.etResolutionChanged:
                    return "Resolution Changed";
                case SvrNotificationType.etLpsMotionDetected:
                    return "Motion Detected";
                case SvrNotificationType.etLpsMotionRestored:
                    return "Motion Restored";
                case SvrNotificationType.etLpsBrightnessChangeDetected:
                    return "Brightness Change Detected";
                case SvrNotificationType.etLpsBrightnessChangeRestored:
                    return "Brightness ChangeRestored";
                case SvrNotificationType.etLpsBlindCameraDetected:
                    return "Blind Camera Detected";
                case SvrNotificationType.etLpsBlindCameraRestored:
                    return "Blind Camera Restored";
                case SvrNotificationType.etLNRChannelCreated:
                    return "Channel Created";
                case SvrNotificationType.etLNRChannelDeleted:
                    return "Channel Deleted";
                case SvrNotificationType.etLNRChannelCfgUpdated:
                    return "ChannelCfg Updated";

                default:
                    return "<unknown notification>";
            }
        }

        /// <summary>
        /// Searches the device's own cameras first and then each encoder's cameras, returning the
        /// first camera whose channel ID equals channelId. The value -1 means no match, and callers
        /// test it with &gt;= 0.
        /// </summary>
        private int GetCameraNumberFromChannelId(int channelId)
        {
            foreach (Camera camera in Device.Cameras)
            {
                CameraData data = GetCameraData(camera);
                if (data.Channel.ID == channelId)
                    return camera.Number;   // Found it
            }

            //frigates
            foreach (Encoder frigate in Device.Encoders)
            {
                foreach (Camera camera in frigate.Cameras)
                {
                    CameraData data = GetCameraData(camera);
                    if (data.Channel.ID == channelId)
                        return camera.Number;   // Found it
                }
            }

            return -1;
        }

        #endregion

        #region Connection

        /// <summary>
        /// Connection runs in this order: SDK check, SDK connect, the connected event, RTSP
        /// connect, the configuration load of up to 90 seconds, and then streaming handlers. An
        /// existing connection returns at once. Failures inside the try are wrapped in an "Error
        /// connecting" exception, but the SDK-validation exception escapes unwrapped.
        /// </summary>
        public override void ConnectSync()
        {
            // When the user agrees to install, ValidateSdkIsInstalled returns false after the
            // installer finishes, so this throw still ends the attempt and the caller must connect
            // again.
            if (!ValidateSdkIsInstalled())
                throw new HalException("SVR SDK is installed. Please reconnect the device.");
            if (IsConnected)
                return;

            try
            {
                DoConnectSync();

                FireDeviceConnected(Device, ConnectionType.CommandAndControl);

                // Init the rtsp player & then connect

                _rtpsController.Connect();


                {
                    // Now get the configuration information (this is done in a background thread
                    // since it might take a while for the SVR to send this data to us)
                    ThreadStart start = () =>
                                            {
                                                string xml = SvrInterop.CallGetConfig2(_connectionPointer, -1);
                                                ProcessConfigurationDeviceXml(xml);
                                            };
                    Thread thread = new Thread(start);
                    thread.SetApartmentState(ApartmentState.MTA);  // Might be O.K. - http://www.dreamincode.net/forums/topic/30038-threadapartmentstate-also-called-good-practices-for-com-interop/
                    thread.IsBackground = true;
                    thread.Start();

                    // This might take a while...
                    thread.Join(90 * 1000);     // 90 seconds
                }


                // Each camera's handler is created only after the configuration wait.
                CreateStreamingEventHandlers();
            }
            catch (Exception ex)
            {
                throw new Exception("Error connecting", ex);
            }
        }

        /// <summary>
        /// Inits the SVR so we can talk to it and connects...
        /// </summary>
        private void DoConnectSync()
        {
            // The status delegate is stored in a field for the same reason as the events delegate:
            // native code keeps calling it after Connect returns.
            if (_delegateConnected == null)
                _delegateConnected = new SvrInterop.ConnectionStatusCallbackDelegate(Svr_Connected);

            // Use same thread when initializing & connecting (don't waste resources)

            _connectAutoResetEvent.Reset();
            Thread thread = new Thread(() => {
                                                // The SDK instance is created only once and reused
                                                // while _connectionPointer is non-zero.
                                                // DisconnectSync and the timeout path zero it, so
                                                // the next connect builds a new one.
                                                if (_connectionPointer == IntPtr.Zero)
                                                    _connectionPointer = SvrInterop.InitializeLnvrInstance();
                                                SvrInterop.Connect(_connectionPointer, Device.Address, string.Empty, Device.UserName, Device.Password, _delegateConnected);
                                           }
                                        );
            thread.SetApartmentState(ApartmentState.MTA);
            thread.IsBackground = true;
            thread.Start();

            // According to the SDK, Connect() registers a callback for status.
            // Presumably, our callback will be called eventually when the device comes online
            if (!_connectAutoResetEvent.WaitOne(TimeSpan.FromSeconds(15)))
            {
                // Join has no timeout here, so the caller blocks until the SDK's Connect call
                // returns. The instance is then torn down, and its pointer is zeroed so that it is
                // never reused.
                thread.Join();
                if (_connectionPointer != IntPtr.Zero)
                {
                    SvrInterop.Disconnect(_connectionPointer);
                    SvrInterop.DestroyLnvrInstance(_connectionPointer);
                }
                _connectionPointer = IntPtr.Zero;
                _connectAutoResetEvent.Reset();
                string deviceTypeText = DeviceTypeConverter.GetDisplayText(Device.Type);
                string text = string.Format(CoordinatorText.GetText(TextId.ElrevexSvrCouldNotConnectToDevice), deviceTypeText, Device.Address);
                throw new Exception(text);
            }
        }

        /// <summary>
        /// Each CameraData gets its event control only once, because of the null check, so repeated
        /// connects do not add duplicate StreamPause or StreamResume subscriptions.
        /// </summary>
        private void CreateStreamingEventHandlers()
        {
            foreach (CameraData cameraData in _cameraData.Values)
            {
                if (cameraData.VideoEventHandler == null)
                {
                    cameraData.VideoEventHandler = new ElrevexEventHandlerControl();
                    // Reading Handle forces the control's window handle to be created on the
                    // current thread, and the handle value is cached on CameraData.
                    cameraData.VideoEventHandlerHandle = cameraData.VideoEventHandler.Handle;
                    cameraData.VideoEventHandler.StreamPause += new ElrevexEventHandlerControl.UniversalHandler(cameraData.VideoEventHandler_StreamPause);
                    cameraData.VideoEventHandler.StreamResume += new ElrevexEventHandlerControl.UniversalHandler(cameraData.VideoEventHandler_StreamResume);
                }
            }
        }

        private void Svr_Connected(string status)
        {
            // The status is matched as a substring. An offline status leaves the event unset, and
            // DoConnectSync then times out.
            if (status.Contains("Online"))   // status contains either "Online" or "Offline"
                _connectAutoResetEvent.Set();
        }

        /// <summary>
        /// RTSP streaming is stopped before the SVR session. Any search in progress is reported as
        /// aborted through FireException before the connection state is cleared.
        /// </summary>
        public override void DisconnectSync()
        {
            if (!IsConnected)
                return;

            _rtpsController.Disconnect();
            SvrInterop.Disconnect(_connectionPointer);

            if (_searchInProgress)
                FireException(new Exception("Search aborted, due to disconnect"));

            // Zeroing the pointer makes IsConnected-independent callers, and the next
            // DoConnectSync, treat the SDK instance as absent.
            _connectionPointer = IntPtr.Zero;
            _searchInProgress = false;
            FireDeviceDisconnected(this, ConnectionType.CommandAndControl);
        }
        #endregion

        #region SDK Validation
        /// <summary>
        /// Returns true when the SDK is present. Otherwise the user is asked whether to install it:
        /// No throws, and Yes runs the installer and returns false, so the current connect is not
        /// carried out.
        /// </summary>
        private bool ValidateSdkIsInstalled()
        {
            if (SdkRegistryKeyExists())
                return true;

            DialogResult result = MessageBox.Show(CoordinatorText.GetText(TextId.ElrevexSvrSdkNotInstalledMessage),
                                 CoordinatorText.GetText(TextId.ElrevexSvrSdkNotInstalledCaption), MessageBoxButtons.YesNo);

            if (result != DialogResult.Yes)
                throw new HalException( "SVR SDK is not installed." );

            InstallSvrComponents();
            return false;
        }

        /// <summary>
        /// Checks two installer registry keys and accepts either. On a 64-bit OS it looks under
        /// Wow6432Node, the 32-bit registry view, and on a 32-bit OS it uses the plain paths.
        /// </summary>
        public bool SdkRegistryKeyExists()
        {
            RegistryKey key = null;

            //if 64bit OS, check Wow6432Node...
            if (Environment.Is64BitOperatingSystem)
            {

                key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Elrevex\Lnvr Prerequisites for Prism Installer");
                if (key != null)
                    return true;

                key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Elrevex\LNV Suite Client Runtime Installer");
                if (key != null)
                    return true;

            }
            else
            {
                key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Elrevex\Lnvr Prerequisites for Prism Installer");
                if (key != null)
                    return true;
                key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Elrevex\LNV Suite Client Runtime Installer");
                if (key != null)
                    return true;

            }

            return false;
        }


        /// <summary>
        /// Runs the bundled installer from the application's base directory and blocks until it
        /// exits. A missing file throws a HalException before anything is started.
        /// </summary>
        private void InstallSvrComponents()
        {
            Process process = null;

            string installFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"SVR SDK Installer\SVR SDK Installer.exe");
            if (!File.Exists(installFile))
                throw new HalException(CoordinatorText.GetText(TextId.ElrevexSvrSdkCouldNotLocateInstallerFile));

            // Run the installer
            var info = new ProcessStartInfo();
            info.CreateNoWindow = true;
            // Shell execute is required for the "runas" verb to take effect. On OS major version 6
            // and later it requests elevation, and a refused elevation prompt makes Process.Start
            // throw.
            info.UseShellExecute = true;
            info.RedirectStandardError = false;
            info.RedirectStandardOutput = false;
            info.FileName = installFile;
            if (Environment.OSVersion.Version.Major >= 6)
            {
                // We need to run as Admin to install this...
                info.Verb = "runas";
            }

            // note, we don't want to suppress the installer from running as it does things we need it to do
            // such as... the Microsoft Redistributable installable

            process = Process.Start(info);
            process.WaitForExit();
        }
			
        #endregion

        /// <summary>
        /// String constants naming specific encoder and camera types together with their MJPEG
        /// stream variant.
        /// </summary>
        public class CameraTypes
        {
            public const string Bosch8008 = "Bosch VideoJet 8008 MJPEG";
            public const string BoschV8X4 = "Bosch VideoJet V8-X4 MJPEG";
            public const string BoschV8X8 = "Bosch VideoJet V8-X8 MJPEG";
            public const string BoschDinion = "Bosch Dinion IP NWC-0495 MJPEG";
        }
    }
}
