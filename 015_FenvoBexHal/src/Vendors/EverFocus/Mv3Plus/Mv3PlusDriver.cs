namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    #region Using directives
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Xml;
    using System.IO;
    using System.Net;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// One driver per device. Connection pointers, per-camera data and the current playback view,
    /// speed and state are instance fields shared by every command. The SDK initialization flag,
    /// the callback delegates and the map from connection handle to driver are static, so all
    /// instances share them.
    /// </summary>
    public class Mv3PlusDriver : DeviceDriver
    {
        /// <summary>
        /// A new worker is created on each DiskAnalysisRetrieve call, and DiskAnalysisAbort cancels
        /// it while it is busy.
        /// </summary>
        private BackgroundWorker _diskAnalysisWorker;
        /// <summary>
        /// Runs ExportSnapshots_DoWork; a new worker is created for each snapshot export.
        /// </summary>
        private BackgroundWorker _imageLogWorker;
        /// <summary>
        /// Non-null from the moment a snapshot export is set up until it is aborted, fails, or its
        /// queue drains after completion. ExportSnapshots refuses to start a second export while it
        /// is set.
        /// </summary>
        protected ExportSnapshotsData _exportSnapshotsData;
        /// <summary>
        /// Recording range used as the From and To dates of a disk analysis search. Both stay
        /// MinValue until an override of LoadDeviceRecordingDateParameters assigns them.
        /// </summary>
        protected DateTime _deviceRecordingStartTime = DateTime.MinValue;
        protected DateTime _deviceRecordingEndTime = DateTime.MinValue;
        protected List<Device> _devicesPresent = new List<Device>();
        /// <summary>
        /// Filled by DoSearch on a worker thread. The worker copies it into its result, and
        /// ResetSearchRequest and the disk analysis worker clear it.
        /// </summary>
        protected List<SearchResult> _searchResults = new List<SearchResult>();
        /// <summary>
        /// Picks the all-channel masks: a count of 12, 8 or 4 maps to 0xFFF, 0xFF or 0xF in stream
        /// and search masks. Any other count leaves a computed mask as it is.
        /// </summary>
        protected int _channelCount = 12;
        /// <summary>
        /// SdkShellFileTrans and SdkShellCancelTrans receive the same input and output type pair,
        /// so a cancel names the same transfer that was started.
        /// </summary>
        private const int ImageLogInputType = 4;
        private const int ImageLogOutputType = 0x121;
        protected MobileDeviceType _deviceType;
        protected MobileModelType _modelType;
        /// <summary>
        /// Shared by the search worker and disk analysis; whichever runs last overwrites it.
        /// </summary>
        protected SearchRequest _searchRequest;
        protected SearchResultType _searchResulType;
        /// <summary>
        /// One parameter block marshaled by every ConnectionCreate call. Methods that open a file
        /// connection overwrite its model, device type and file name first, and the new values stay
        /// in place after they return.
        /// </summary>
        protected OpenDeviceParam _deviceParam;
        /// <summary>
        /// Set true when a local file playback connection opens and false when
        /// ClearPointersOnDeviceDisconnected runs.
        /// </summary>
        protected bool _isConnected;
        /// <summary>
        /// One CameraData per camera. Active playback and live masks, video counts and stream
        /// updates are all derived by scanning its values.
        /// </summary>
        protected Dictionary<Camera, CameraData> _cameraData = new Dictionary<Camera, CameraData>();
        /// <summary>
        /// Epoch for every second count exchanged with the SDK. It is built with Kind Unspecified.
        /// </summary>
        protected static DateTime _baseTime = new DateTime(1970, 1, 1);
        /// <summary>
        /// IntPtr.Zero means no connection. Device_GpsDataRetrieved compares the live and playback
        /// handles with the handle that sent a metadata report.
        /// </summary>
        protected IntPtr _liveConnectionPointer;
        protected IntPtr _playbackConnectionPointer;
        protected IntPtr _archiveConnectionPointer;
        /// <summary>
        /// Opened lazily by DoExportSnapshotLive and kept for later snapshots until
        /// ClearPointersOnDeviceDisconnected releases it.
        /// </summary>
        protected IntPtr _snapshotConnectionPointer;
        /// <summary>
        /// One bit per channel: 0xF covers channels 0 to 3, 0xFF covers 0 to 7 and 0xFFF covers 0
        /// to 11.
        /// </summary>
        protected const int VideoMask4Channel = 0xf;
        protected const int VideoMask8Channel = 0xff;
        protected const int VideoMask12Channel = 0xfff;
        /// <summary>
        /// Used as the metadata map for primary playback streams, and also as the byte mask when
        /// the firmware version is split into bytes.
        /// </summary>
        protected const uint MetaMap = 0xff;
        protected const uint MetaMapForControl = 0x01;
        protected const uint DualMap = 0x00;
        /// <summary>
        /// Size of every BitArray used to build a mask; 32 bits fill exactly one Int32. A camera
        /// number of 32 or more throws from the BitArray indexer.
        /// </summary>
        protected const int MaxChannels = 32;
        
        /// <summary>
        /// Daylight-saving rule with zero-based month and week occurrence, plus weekday, hour and
        /// minute, for both start and end. When Enabled is zero, all the checks that test it return
        /// false.
        /// </summary>
        protected DaylightSavingInformation _daylightSavingInformation;
        /// <summary>
        /// Standard offset, where local time equals UTC plus this value; for example -300 for five
        /// hours behind UTC. The DST-aware conversions add another 60 during daylight saving. Video
        /// footers set it through ConvertTimeZoneIntoMinutesFromVideoFooter.
        /// </summary>
        protected int _currentTimeDifferenceFromUtcTimeInMinutes;
        /// <summary>
        /// While set, the next GPS report carries _watermarkErrorTime and raises a watermark event,
        /// and the flag is then cleared.
        /// </summary>
        protected bool _watermarkFailed;
        protected DateTime _watermarkErrorTime = DateTime.MinValue;
        /// <summary>
        /// A 10 ms timer that drains _snapshotsQueue one image per tick.
        /// </summary>
        protected System.Timers.Timer _snapshotsTimer;
        /// <summary>
        /// Set by GetVideoPartialFileTag when the header VideoMap exceeds 65535, and read by
        /// PartialFileGetTimeZoneDst to choose a stream layout.
        /// </summary>
        private bool isFileWithAltenateStream = false;
        /// <summary>
        /// Cameras numbered below this count get SupportsAudio in UpdateCapabilities.
        /// </summary>
        protected int _audioSupportedCamerasCount;
        /// <summary>
        /// Audio map for channels 0 to 11, sent with every playback stream update.
        /// </summary>
        protected const int VideoAudioMaskForAllChannels = 0x0fff;
        /// <summary>
        /// Control found from the DisplayHandle of the most recent video passed to PlaybackPlay.
        /// </summary>
        protected Control videoControl;
        protected bool _alternateStreamForPlayback = false;
        /// <summary>
        /// VideoMap from the last file header read by GetFileInfoDictionary. A value above 0xFFFF
        /// marks the file as alternate-stream.
        /// </summary>
        protected uint _PlaybackVideoMap = 0;
        /// <summary>
        /// Primary channel bits occupy the low 16 bits, so a map greater than this carries bits in
        /// the upper half and is treated as alternate stream. The same value is the snapshot video
        /// mask and the VehicleIndex for searches.
        /// </summary>
        protected const int _PrimaryStreamPlaybackVideoMap = 0xFFFF;
        /// <summary>
        /// SnapshotsQueueAddImage adds images and SnapshotsQueueProcess removes them; both lock its
        /// SyncRoot because they run on different threads.
        /// </summary>
        protected Queue _snapshotsQueue = new Queue();
        /// <summary>
        /// PartialFileGetTimeZoneDst sets these two flags: the first to false and the second to
        /// true.
        /// </summary>
        protected bool PartialVideoFileTimeZoneUpdated = false;
        protected bool InPartialVideoFilePlaybackMode = false;
        public int _videoMaskPlayback = 0;
        /// <summary>
        /// PartialFileGetTimeZoneDst resets this event and waits up to five seconds for it. Each of
        /// its error paths sets it before throwing.
        /// </summary>
        public AutoResetEvent _autoResetEventPartialFileTimeZoneInfoUpdated = new AutoResetEvent(false);

        // For Export Playback State
        protected List<int> v_index = new List<int>();
        /// <summary>
        /// Credentials sent with the HTTP requests made by GetXmlDocument.
        /// </summary>
        protected string _defaultUsername = "SDKRemoteUser";
        protected string _defaultPassword = "<password>";
        /// <summary>
        /// Playback mode shared by all playback videos. Each command sets the view and speed before
        /// calling a stream setter, which passes them to SdkShellSetStreamInfo.
        /// </summary>
        protected ViewInfoType _currentViewType = ViewInfoType.PlaybackPlay;
        protected Speed _currentSpeed = Speed.Speed1x;
        protected VideoState _currentVideoState = VideoState.PlaybackPlaying;
        
        /// <summary>
        /// Counts resize events until it reaches the number of active videos; see
        /// videoControl_Resize.
        /// </summary>
        protected int resizeCallsCount = 0;
        /// <summary>
        /// Returned by VideoGetTime. PlaybackSeek resets the playback time to MinValue.
        /// </summary>
        protected DateTime _currentPlaybackTime = DateTime.MinValue;
        protected DateTime _currentLiveTime = DateTime.MinValue;
        /// <summary>
        /// Set when a video control is resized to zero width or height, and cleared once a full
        /// round of resizes has been counted.
        /// </summary>
        private bool isFormMainimized = false;
        /// <summary>
        /// Time of the last snapshot refresh made while paused. It starts at MaxValue.
        /// </summary>
        private DateTime _lastControlResizeTime = DateTime.MaxValue;

        /// <summary>
        /// Only one search runs at a time: Search refuses while this worker is busy.
        /// </summary>
        private BackgroundWorker _searchWorker;
        /// <summary>
        /// Opened by DoSearch and closed in its finally block. SearchAbort stops the search on it.
        /// </summary>
        private IntPtr _searchConnectionPointer;
        /// <summary>
        /// DoSearch sets this just before the SDK search begins, and it is reset when the search
        /// worker completes. SearchAbort waits on it before it calls SdkShellStopSearchEvent.
        /// </summary>
        private ManualResetEvent _searchResetEvent = new ManualResetEvent(false);

        /// <summary>
        /// Hemisphere flag values found in GPS data: East 0, West 1, North 1, South 0.
        /// ProcessGpsDataAsync negates a latitude whose flag is 0 and a longitude whose flag is 1,
        /// which matches these values.
        /// </summary>
        public const int EastDirection = 0;
        public const int WestDirection = 1;
        public const int NorthDirection = 1;
        public const int SouthDirection = 0;

        /// <summary>
        /// Non-null while a video export runs; DoVideoExport refuses to start another.
        /// ProcessArchiveStatus and DoVideoExport's failure path set it back to null.
        /// </summary>
        protected VideoExportData _videoExportData;
        /// <summary>
        /// Default export file size when a caller passes 0, which VideoExportData describes as
        /// megabytes. SearchAbort also uses it as a wait of 2000 milliseconds.
        /// </summary>
        protected const int MAX_FILE_SIZE = 2000;

        /// <summary>
        /// Static, so it is shared by all driver instances. Initialize sets it, and only Shutdown
        /// clears it.
        /// </summary>
        private static bool _isSdkRequiredRelease = false;
        /// <summary>
        /// Serializes Initialize across instances.
        /// </summary>
        private static object _lock = new object();

        /// <summary>
        /// Does no SDK work; Initialize starts the SDK and registers the callbacks.
        /// </summary>
        public Mv3PlusDriver(Device device)
            : base(device)
        {
        }

        public override void Initialize()
        {
            // The first call in the process starts the SDK and registers the callbacks. Later
            // calls on any instance return at once until Shutdown clears the flag.
            lock (_lock)
            {
                if (_isSdkRequiredRelease)
                {
                    return;
                }

                // Runs before the callbacks are registered, and at most once while the flag stays
                // set.
                Mv3PlusInterop.SdkShellInitial(1000);

                // Registers the status and metadata callbacks once for the whole process; the
                // static OnStatusRetrieved and OnGpsDataRetrieved then route each report by its
                // handle.
                DeviceStatusRetrieve();
                GpsDataRetrieve();
                _isSdkRequiredRelease = true;
            }
        }

        /// <summary>
        /// Registers OnStatusRetrieved both as the status callback and for USB detection. A failure
        /// is logged as a warning and not rethrown.
        /// </summary>
        protected void DeviceStatusRetrieve()
        {
            IntPtr hInstance = IntPtr.Zero;
            IntPtr hUser = IntPtr.Zero;
            try
            {
                hUser = Marshal.AllocHGlobal(100);
                // Keeping the delegate in a static field keeps it reachable by the garbage
                // collector for as long as native code may call it. A later call replaces the
                // earlier delegate.
                StatusCallback = new Mv3PlusInterop.DeviceStatusCallbackDelegate(OnStatusRetrieved);
                Mv3PlusInterop.SdkShellSetStatusCallback(hInstance, hUser, StatusCallback);
                Mv3PlusInterop.SdkShellSetDetectUSB(hUser, StatusCallback);
            }
            catch (Exception ex)
            {
                string errorMessage = string.Format("{0}:{1}", "Error while Retrieving Device Status", ex.Message);
                FireLogWarning(errorMessage);
            }
            finally
            {
                Marshal.FreeHGlobal(hUser);
            }
        }

       


        // Define the callback in the driver to route events directly to the proper device
        private static Mv3PlusInterop.DeviceStatusCallbackDelegate StatusCallback = null;
        // Define an array of Mv3PlusDrivers
        protected static Dictionary<IntPtr, Mv3PlusDriver> _allMv3PlusDrivers = new Dictionary<IntPtr, Mv3PlusDriver>();
        /// <summary>
        /// Returns a copy made under the lock, so callers can test and read it without holding the
        /// lock; the copy can differ from the live map by the time it is used.
        /// </summary>
        public static Dictionary<IntPtr, Mv3PlusDriver> AllMv3PlusDrivers { get { lock (_allMv3PlusDrivers) { return new Dictionary<IntPtr, Mv3PlusDriver>(_allMv3PlusDrivers); } } }

        /// <summary>
        /// Static entry point for SDK status reports. hDevice is a connection handle returned by
        /// ConnectionCreate; a handle missing from the map is ignored. The method returns 0 in
        /// every case.
        /// </summary>
        public static int OnStatusRetrieved(IntPtr hInstance, IntPtr hDevice, int iType, ref IntPtr pData)
        {
            if (!AllMv3PlusDrivers.ContainsKey(hDevice))
            {
                return 0;
            }

            // Find the driver for the device that fired the callback
            Mv3PlusDriver mv3PlusDriver = AllMv3PlusDrivers[hDevice];
            // Forwards to the owning driver's Device_StatusRetrieved, which is virtual and empty
            // in this class.
            if (mv3PlusDriver != null)
            {
                // Forward the callback to the appropriate driver
                mv3PlusDriver.Device_StatusRetrieved(hInstance, hDevice, iType, ref pData);
            }
            return 0;
        }

        /// <summary>
        /// Makes no SDK call; it only clears the static flag, so the next Initialize starts the SDK
        /// and registers the callbacks again.
        /// </summary>
        public override void Shutdown()
        {
            if (_isSdkRequiredRelease)
            {
                _isSdkRequiredRelease = false;
            }
        }

        /// <summary>
        /// Live and playback videos each return the time the driver last stored for that mode.
        /// </summary>
        public override System.DateTime VideoGetTime(Video video)
        {
            if (video.IsLive)
            {
                return _currentLiveTime;
            }

            if (video.IsPlayback)
            {
                return _currentPlaybackTime;
            }

            // A video that is neither live nor playback gets the 1970 epoch.
            return ConvertSecondsSince1970ToDateTime(0);
        }

        /// <summary>
        /// Registers OnGpsDataRetrieved for metadata reports; a failure is logged as a warning.
        /// </summary>
        protected void GpsDataRetrieve()
        {
            IntPtr hInstance = IntPtr.Zero;
            IntPtr hUser = IntPtr.Zero;
            try
            {
                hUser = Marshal.AllocHGlobal(100);
                // Held in a static field for the same reason as StatusCallback.
                MetadataCallback = new Mv3PlusInterop.DeviceMetadataCallbackDelegate(OnGpsDataRetrieved);
                Mv3PlusInterop.SdkShellSetMetadataCallback(hInstance, hUser, MetadataCallback);
            }
            catch (Exception ex)
            {
                string errorMessage = string.Format("{0}:{1}", "Error while Retrieving GPS Data", ex.Message);
                FireLogWarning(errorMessage);
            }
            finally
            {
                Marshal.FreeHGlobal(hUser);
            }
        }

        // Define the callback in the driver to route metadata events directly to the proper device
        private static Mv3PlusInterop.DeviceMetadataCallbackDelegate MetadataCallback = null;

        /// <summary>
        /// Routes a metadata report to the driver that owns hDevice; a handle missing from the map
        /// is ignored. The method returns 0 in every case.
        /// </summary>
        public static int OnGpsDataRetrieved(IntPtr hInstance, IntPtr hDevice, int iMetaType, ref IntPtr pMetadata)
        {
            if (!AllMv3PlusDrivers.ContainsKey(hDevice))
            {
                return 0;
            }

            // Find the driver for the device that fired the callback
            Mv3PlusDriver mv3PlusDriver = AllMv3PlusDrivers[hDevice];
            if (mv3PlusDriver != null)
            {
                // Forward the callback to the appropriate driver
                mv3PlusDriver.Device_GpsDataRetrieved(hInstance, hDevice, iMetaType, ref pMetadata);
            }
            return 0;
        }

        /// <summary>
        /// Reports from the live or playback connection are dropped while no video of that kind is
        /// active. Reports from any other handle are processed.
        /// </summary>
        private void Device_GpsDataRetrieved(IntPtr hInstance, IntPtr hDevice, int iMetaType, ref IntPtr pMetadata)
        {
            // Ignore the GPS data if no local videos are playing
            if (hDevice == _liveConnectionPointer && GetActiveLiveVideoMask() == 0)
            {
                return;
            }

            // Ignore the GPS data if no playback videos are playing
            if (hDevice == _playbackConnectionPointer && GetActivePlaybackVideoMask() == 0)
            {
                return;
            }

            // PtrToStructure fills the existing object, which the overload taking an object
            // permits only when DeviceMetaData is a class with formatted layout.
            DeviceMetaData metaData = new DeviceMetaData();
            Marshal.PtrToStructure(pMetadata, metaData);
            // Digital inputs and GPS data are both handed to thread-pool delegates, so the SDK
            // callback returns without waiting for them.
            UpdateDigitalInputs((int)metaData.AlarmMap);
            // The vehicle id bytes are decoded as ASCII, and NUL padding is trimmed from both
            // ends.
            string vehicleId = new ASCIIEncoding().GetString(metaData.VehicleId).Trim('\0');
            ProcessGpsData(metaData.Gps, metaData.GSensor, vehicleId);
        }

        #region Digital Inputs
        public delegate void UpdateDigitalInputsAsyncDelegate(int alarmMap);

        /// <summary>
        /// Bit n of alarmMap sets IsTriggered on the input numbered n; for example 0x5 triggers
        /// inputs 0 and 2 and clears inputs 1 and 3 to 31.
        /// </summary>
        private void UpdateDigitalInputsAsync(int alarmMap)
        {
            // BitConverter gives four bytes, so the array holds 32 bits.
            BitArray bitArray = new BitArray(BitConverter.GetBytes(alarmMap));

            // An input numbered 32 or higher never matches and keeps its state. A cleared bit also
            // clears its input.
            for (int i = 0; i <= bitArray.Count - 1; i++)
            {
                foreach (DigitalInput digitalInput in this.Device.DigitalInputs)
                {
                    if (digitalInput.Number == i)
                    {
                        digitalInput.IsTriggered = bitArray[i];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns at once; UpdateDigitalInputsAsync runs on a thread-pool thread.
        /// </summary>
        private void UpdateDigitalInputs(int alarmMap)
        {
            UpdateDigitalInputsAsyncDelegate d = new UpdateDigitalInputsAsyncDelegate(UpdateDigitalInputsAsync);
            d.BeginInvoke(alarmMap, null, null);
        }
        #endregion Digital Inputs

        #region GPS
        public delegate void ProcessGpsDatasAsyncDelegate(GPSInfo gps, GSensorInfo gsensor, string vehicleId);

        /// <summary>
        /// Builds a Gps value from the raw report and stores it on Device.GpsData, then raises the
        /// GPS event. When a watermark failure is pending, the watermark event is raised first.
        /// </summary>
        private void ProcessGpsDataAsync(GPSInfo gps, GSensorInfo gsensor, string vehicleId)
        {
            // Each coordinate is converted to decimal degrees, then latitude is negated for the
            // south flag 0 and longitude for the west flag 1.
            double latitude = ConvertIntoLatLonFormat(gps.Latitude);
            latitude = (gps.LatitudeSouthNorth == 0) ? latitude * -1.0 : latitude;

            double longitude = ConvertIntoLatLonFormat(gps.Longitude);
            longitude = (gps.LongitudeEastWest == 1) ? longitude * -1.0 : longitude;

            PointD location = new PointD(latitude, longitude);

            // Example: a raw speed of 5000 gives 50, then 50 × 1.150779 = 57.54, rounded to 58.
            float speed = gps.Speed / 100;
            speed = speed * 1.150779F;//knots to miles conversion
            speed = ((float)Math.Round(speed));

            // Course stays -1 when the location is empty; otherwise it holds the direction index
            // from GetGpsDirection.
            float course = -1f;
            if (!location.IsEmpty)
            {
                course = GetGpsDirection(gps.Course);
            }
            // A direction flag of 0 keeps an axis value positive, and any other flag negates it.
            int xval = gsensor.x_dir == 0 ? gsensor.x_val : -1 * gsensor.x_val;
            int yval = gsensor.y_dir == 0 ? gsensor.y_val : -1 * gsensor.y_val;
            int zval = gsensor.z_dir == 0 ? gsensor.z_val : -1 * gsensor.z_val;
            Acceleration accelerationData = new Acceleration(xval, yval, zval);

            // A pending watermark failure is reported once, with its error time, and then cleared.
            // Other reports carry MinValue as the error time.
            if (_watermarkFailed)
            {
                this.Device.GpsData = new Gps(location, accelerationData, course, speed, vehicleId, _watermarkErrorTime);
                FireWaterMarkDataReceived(this.Device);
                _watermarkFailed = false;
            }
            else
            {
                this.Device.GpsData = new Gps(location, accelerationData, course, speed, vehicleId, DateTime.MinValue);
            }
            // Raised for every report that gets this far, whether or not a watermark event was
            // raised.
            FireGpsDataReceived(this.Device);
        }

        /// <summary>
        /// The course is in tenths of a degree. It finds the 45-degree sector [450i, 450(i+1)) and
        /// returns 2i when the value is within 112.5 units of the sector's lower edge, 2(i+1) mod
        /// 16 when within 112.5 of the upper edge, and 2i+1 otherwise. Examples: 1000 gives 4, 1200
        /// gives 5, 1300 gives 6, and 3500 gives 16 mod 16 = 0.
        /// </summary>
        private int GetGpsDirection(int degree)
        {
            for (int i = 0; i < 8; i++)
            {
                if ((degree >= i * 450) && (degree < 450 * (i + 1)))
                {
                    if (degree == i * 450)
                    {
                        return 2 * i;
                    }

                    if ((Math.Abs(degree - i * 450) * 10) < 1125)
                    {
                        return 2 * i;
                    }

                    if ((Math.Abs(degree - (i + 1) * 450) * 10) < 1125)
                    {
                        return (2 * (i + 1)) % 16;
                    }

                    return (2 * i) + 1;
                }
            }

            // Negative values, and values of 3600 or more, give 0.
            return 0;
        }

        /// <summary>
        /// Reads degrees × 1,000,000 plus minutes × 10,000. Example: 45301234 gives 45 degrees and
        /// 0.301234, which becomes 30.1234 minutes; 0.301234 × 100 / 60 = 0.502057, so the result
        /// is 45.502057.
        /// </summary>
        private double ConvertIntoLatLonFormat(uint gpsCoordinate)
        {
            uint divisor = 1000000;

            double doubleGpsCoordinate = Convert.ToDouble(gpsCoordinate);
            double deg = Math.Floor(doubleGpsCoordinate / divisor);
            double min = (double)(doubleGpsCoordinate - (deg * divisor));
            // The fraction is rounded to eight decimal places before it is turned into a part of a
            // degree.
            min = (double)(Decimal.Round(Convert.ToDecimal(min / divisor), 8));
            return deg + ((min * 100) / 60);
        }

        /// <summary>
        /// Inverse of ConvertIntoLatLonFormat for the magnitude; about 45.502057 becomes 45301234.
        /// </summary>
        private uint ConvertFromLatLonFormat(double coordinate)
        {
            // The sign is dropped and only the magnitude is encoded; the callers record hemisphere
            // separately. Another example: 10.25 gives 10,000,000 + 0.25 × 60 × 10,000 =
            // 10,150,000.
            double deg = Math.Floor(Math.Abs(coordinate));
            return (uint)(deg * 1000000 + Math.Round((Math.Abs(coordinate) - deg) * 60 * 10000));
        }

        /// <summary>
        /// Returns at once; ProcessGpsDataAsync runs on a thread-pool thread.
        /// </summary>
        private void ProcessGpsData(GPSInfo gps, GSensorInfo gsensor, string vehicleId)
        {
            ProcessGpsDatasAsyncDelegate d = new ProcessGpsDatasAsyncDelegate(ProcessGpsDataAsync);
            d.BeginInvoke(gps, gsensor, vehicleId, null, null);
        }
        #endregion GPS

        /// <summary>
        /// Empty here; derived drivers override it to handle status reports forwarded by
        /// OnStatusRetrieved, archive reports included.
        /// </summary>
        protected virtual void Device_StatusRetrieved(IntPtr hInstance, IntPtr hDevice, int iType, ref IntPtr pData)
        {
        }

        /// <summary>
        /// Does nothing if the device already has cameras, so existing titles and numbers are never
        /// replaced.
        /// </summary>
        public override void AddDefaultCameras(int count)
        {
            if (this.Device.Cameras.Count > 0)
            {
                return;
            }

            for (int i = 0; i < count; i++)
            {
                // Titles are one-based ("Camera 1") while Number is zero-based; the masks use
                // Number as the bit index.
                string cameraTitle = string.Format("Camera {0}", i + 1);
                Camera cam = new Camera();
                cam.Capabilities.SupportsConfiguration = true;
                cam.Capabilities.VideoFormatH264 = true; 
                cam.Capabilities.SupportsMotionDetectionEvent = false;
                cam.Capabilities.SupportsPtz = false;
                cam.Device = this.Device;
                cam.Title = cameraTitle;
                cam.Number = i;
                cam.IsVisible = true;
                this.Device.Cameras.Add(cam);
            }
        }

        /// <summary>
        /// Does nothing once any camera data exists. Cameras added to the device later get an entry
        /// only through PlaybackPlay, PlaybackLocalFileOpen or export.
        /// </summary>
        protected void AddDefaultCameraData()
        {
            if (_cameraData.Count > 0)
            {
                return;
            }

            // Sorts the device's camera list in place with CameraComparer before the entries are
            // created.
            CameraComparer comparer = new CameraComparer();
            this.Device.Cameras.Sort(comparer);

            foreach (Camera camera in _device.Cameras)
            {
                _cameraData.Add(camera, new CameraData());
            }
        }

        /// <summary>
        /// Sets bit Camera.Number for each camera with an open playback video. Example: playback on
        /// cameras 0 and 2 gives 0b101, which is 5.
        /// </summary>
        protected int GetActivePlaybackVideoMask()
        {
            BitArray bitArray = new BitArray(MaxChannels);
            foreach (CameraData cameraData in _cameraData.Values)
            {
                if (cameraData.HasVideo)
                {
                    if (cameraData.Video.IsPlayback)
                    {
                        bitArray[cameraData.Video.Camera.Number] = true;
                    }
                }
            }

            // CopyTo into a byte array packs eight bits per byte, so the first four bytes hold all
            // 32 bits and ToInt32 reads them; on a little-endian machine bit n becomes value 1 <<
            // n.
            byte[] mask = new byte[bitArray.Count];
            bitArray.CopyTo(mask, 0);
            return BitConverter.ToInt32(mask, 0);
        }

        /// <summary>
        /// Counts live videos that are not LivePaused; paused live video contributes no bit.
        /// </summary>
        protected int GetActiveLiveVideoMask()
        {
            BitArray bitArray = new BitArray(MaxChannels);
            foreach (CameraData cameraData in _cameraData.Values)
            {
                if (cameraData.HasVideo)
                {
                    if (cameraData.Video.IsLive && cameraData.Video.State != VideoState.LivePaused)
                    {
                        bitArray[cameraData.Video.Camera.Number] = true;
                    }
                }
            }

            byte[] mask = new byte[bitArray.Count];
            bitArray.CopyTo(mask, 0);
            return BitConverter.ToInt32(mask, 0);
        }

        /// <summary>
        /// Only audio inputs 0 and 1 are read, into bits 1 and 2; both enabled gives 6. The list
        /// needs at least two entries.
        /// </summary>
        protected int GetActiveAudioMask()
        {          
            BitArray bitArray = new BitArray(MaxChannels);
            bitArray[1] = this.Device.AudioInputsEnabled[0];
            bitArray[2] = this.Device.AudioInputsEnabled[1];

            byte[] mask = new byte[bitArray.Count];
            bitArray.CopyTo(mask, 0);
            return BitConverter.ToInt32(mask, 0);
        }

        /// <summary>
        /// Input n goes to bit n, so inputs 0 and 2 enabled give 5. More than 32 inputs would throw
        /// from the BitArray indexer.
        /// </summary>
        protected int GetActiveAudioMaskFromDeviceAudioInputs()
        {
            BitArray bitArray = new BitArray(MaxChannels);
            for (int camNumber = 0; camNumber < this.Device.AudioInputsEnabled.Count; camNumber++)
            {
                bitArray[camNumber] = this.Device.AudioInputsEnabled[camNumber];
            }
            byte[] mask = new byte[bitArray.Count];
            bitArray.CopyTo(mask, 0);
            return BitConverter.ToInt32(mask, 0);
        }
        /// <summary>
        /// A single bit; for example channel 3 gives 8.
        /// </summary>
        protected int GetCameraMask(int channel)
        {
            BitArray bitArray = new BitArray(MaxChannels);
            bitArray[channel] = true;

            byte[] mask = new byte[bitArray.Count];
            bitArray.CopyTo(mask, 0);
            return BitConverter.ToInt32(mask, 0);
        }

        /// <summary>
        /// Example: channels 0, 2 and 3 give 1 + 4 + 8 = 13.
        /// </summary>
        protected int GetCameraMask(List<int> channels)
        {
            BitArray bitArray = new BitArray(MaxChannels);
            foreach (int channel in channels)
            {
                bitArray[channel] = true;
            }

            byte[] mask = new byte[bitArray.Count];
            bitArray.CopyTo(mask, 0);
            return BitConverter.ToInt32(mask, 0);
        }

        /// <summary>
        /// Alternate-stream channels are placed 16 bits higher; for example channels 0 and 2 give
        /// bits 16 and 18, which is 0x50000. On the alternate stream a channel of 16 or more would
        /// throw.
        /// </summary>
        protected int GetCameraMask(List<int> channels, bool isAlternateStream)
        {
            BitArray bitArray = new BitArray(MaxChannels);

            foreach (int channel in channels)
            {
                if (isAlternateStream)
                {
                    bitArray[channel + 16] = true;
                }
                else
                {
                    bitArray[channel] = true;
                }
                
            }

            byte[] mask = new byte[bitArray.Count];
            bitArray.CopyTo(mask, 0);
            return BitConverter.ToInt32(mask, 0);
        }


        /// <summary>
        /// Also binds the video to its camera's entry, so the active masks see it from then on.
        /// </summary>
        protected CameraData GetCameraData(Video video)
        {
            if (video == null)
            {
                throw new ArgumentNullException("video");
            }

            CameraData cd = GetCameraData(video.Camera);
            cd.Video = video;
            return cd;
        }

        /// <summary>
        /// Throws unless the camera already has an entry; callers that may meet a new camera add
        /// one first.
        /// </summary>
        protected CameraData GetCameraData(Camera camera)
        {
            if (camera == null)
            {
                throw new ArgumentNullException("camera");
            }

            if (!_cameraData.ContainsKey(camera))
            {                
                throw new Exception("Camera information not found. Camera may have been removed from device by another client.");
            }

            return _cameraData[camera];
        }

        /// <summary>
        /// Linear search by camera number; returns null when no registered camera has that number.
        /// </summary>
        protected CameraData GetCameraData(int cameraNumber)
        {
            foreach (Camera camera in _cameraData.Keys)
            {
                if (camera.Number == cameraNumber)
                {
                    return _cameraData[camera];
                }
            }
            return null;
        }
       
        /// <summary>
        /// Used by the archive report handlers to ignore reports from any connection other than the
        /// running export's.
        /// </summary>
        protected bool CompareVideoExportPointer(IntPtr archiveConnectionPointer)
        {
            if (_videoExportData == null)
            {
                return false;
            }

            return _videoExportData.ArchiveConnectionPointer == archiveConnectionPointer;
        }

        #region Time Zone Conversion

        /// <summary>
        /// Seconds since 1970 as a TimeSpan; for example 90 gives 00:01:30.
        /// </summary>
        protected TimeSpan ConvertSecondsSince1970ToTimeSpan(Int64 seconds)
        {
            return ConvertSecondsSince1970ToDateTime(seconds) - _baseTime;
        }

        /// <summary>
        /// Seconds are counted from _baseTime, and the result has Kind Unspecified.
        /// </summary>
        protected DateTime ConvertSecondsSince1970ToDateTime(Int64 seconds)
        {
            return _baseTime.AddSeconds(seconds);
        }

        #endregion

        #region Date Time Conversion

        /// <summary>
        /// TimeZone is counted in 15-minute steps and DayLightSaving in minutes. Example: TimeZone
        /// -20 subtracts 20 × 15 × 60 = 18,000 seconds (five hours) and DayLightSaving 60 adds
        /// 3,600.
        /// </summary>
        protected Int64 ConvertUtcTimeToLocalTime(DvrLocalTime timeInformation)
        {
            return (Convert.ToInt64(timeInformation.DVRTime) + (Convert.ToInt64(timeInformation.TimeZone) * 15 * 60) + (Convert.ToInt64(timeInformation.DayLightSaving) * 60));
        }

        /// <summary>
        /// Times before 1970 are clamped to 0. For example _baseTime plus 90 seconds gives 90.
        /// </summary>
        protected int ConvertDateTimeToSeconds(DateTime time)
        {
            if (time < _baseTime)
            {
                time = _baseTime;
            }
            // A tick is 100 ns, so dividing by 10,000,000 gives whole seconds, with any fraction
            // dropped.
            return (int)((time.Ticks - _baseTime.Ticks) / 10000000);
        }

        #endregion

        #region Connection

        /// <summary>
        /// Creates an SDK source from _deviceParam and opens it for the given view type. On success
        /// the handle is recorded in the driver map so callbacks reach this instance; IntPtr.Zero
        /// means failure. The web port is first capped, so a port of 70000 is sent as 65535.
        /// </summary>
        protected IntPtr ConnectionCreate(ViewType type)
        {
            IntPtr pDeviceInfo = IntPtr.Zero;

            // Cap the WebPort at the absolute maximum
            _deviceParam.mDvrParam.device.deviceParam.usWebPort = (UInt16)Math.Min(UInt16.MaxValue, _device.Port);

            // The SDK returns the new handle through pDeviceInfo. A non-zero status means failure,
            // and nothing is registered.
            if (Mv3PlusInterop.SdkShellInitialSource(ref pDeviceInfo, _deviceParam.dwDeviceType, _deviceParam.dwModal, 0) != 0)
            {
                return IntPtr.Zero;
            }

            // A marshaled copy of _deviceParam is what SdkShellOpenSource receives, and it is
            // freed as soon as that call returns.
            IntPtr pUserParam = Marshal.AllocHGlobal(Marshal.SizeOf(_deviceParam));
            Marshal.StructureToPtr(_deviceParam, pUserParam, false);

            int openResult = Mv3PlusInterop.SdkShellOpenSource(pDeviceInfo, pUserParam, type, 0);
            Marshal.FreeHGlobal(pUserParam);

            // A handle that fails to open is closed and released through ConnectionClose.
            if (openResult != 0)
            {
                ConnectionClose(pDeviceInfo);
                return IntPtr.Zero;
            }

            // A handle that another driver already owns in the map is not taken over; the method
            // returns IntPtr.Zero instead.
            if (AllMv3PlusDrivers.ContainsKey(pDeviceInfo))
            {
                return IntPtr.Zero;
            }

            // Registered under the shared lock so that OnStatusRetrieved and OnGpsDataRetrieved
            // can find this driver.
            if (pDeviceInfo != IntPtr.Zero)
            {
                lock (_allMv3PlusDrivers)
                {
                    _allMv3PlusDrivers.Add(pDeviceInfo, this);
                }
            }
            return pDeviceInfo;
        }

        /// <summary>
        /// Same as the other overload, except that the start time is passed as seconds since 1970
        /// to both the initial and the open call.
        /// </summary>
        protected IntPtr ConnectionCreate(ViewType type, DateTime startTime)
        {
            IntPtr pDeviceInfo = IntPtr.Zero;

            // Cap the WebPort at the absolute maximum
            _deviceParam.mDvrParam.device.deviceParam.usWebPort = (UInt16)Math.Min(UInt16.MaxValue, _device.Port);

            uint startTimeInSeconds = 0;
            // MinValue sends 0. Any other time goes through ConvertDateTimeToSeconds, which clamps
            // times before 1970.
            if (startTime != DateTime.MinValue)
            {
                startTimeInSeconds = (uint)(ConvertDateTimeToSeconds(startTime));
            }
            if (Mv3PlusInterop.SdkShellInitialSource(ref pDeviceInfo, _deviceParam.dwDeviceType, _deviceParam.dwModal, startTimeInSeconds) != 0)
            {
                return IntPtr.Zero;
            }

            IntPtr pUserParam = Marshal.AllocHGlobal(Marshal.SizeOf(_deviceParam));
            Marshal.StructureToPtr(_deviceParam, pUserParam, false);
            try
            {
                if (Mv3PlusInterop.SdkShellOpenSource(pDeviceInfo, pUserParam, type, (int)startTimeInSeconds) != 0)
                {
                    return IntPtr.Zero;
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pUserParam);
            }

            if (AllMv3PlusDrivers.ContainsKey(pDeviceInfo))
            {
                return IntPtr.Zero;
            }

            if (pDeviceInfo != IntPtr.Zero)
            {
                lock (_allMv3PlusDrivers)
                {
                    _allMv3PlusDrivers.Add(pDeviceInfo, this);
                }
            }
            return pDeviceInfo;
        }

        /// <summary>
        /// Closes and releases an SDK source and removes it from the driver map. IntPtr.Zero is
        /// accepted and returns at once; the result is true in every case.
        /// </summary>
        protected bool ConnectionClose(IntPtr pointer)
        {
            if (pointer == IntPtr.Zero)
            {
                return true;
            }

            // A failed close is tried once more, and the second result is not checked.
            if (Mv3PlusInterop.SdkShellCloseSource(pointer, _deviceParam.dwModal) != 0)
            {
                Mv3PlusInterop.SdkShellCloseSource(pointer, _deviceParam.dwModal);
            }

            // A failed release is also tried once more.
            if (Mv3PlusInterop.SdkShellReleaseSource(pointer) != 0)
            {
                Mv3PlusInterop.SdkShellReleaseSource(pointer);
            }

            // Once the handle leaves the map, later callbacks carrying it are ignored.
            if (AllMv3PlusDrivers.ContainsKey(pointer))
            {
                lock (_allMv3PlusDrivers)
                {
                    _allMv3PlusDrivers.Remove(pointer);
                }
            }

            pointer = IntPtr.Zero;
            return true;
        }

        public delegate bool ConnectionCloseAsyncDelegate(IntPtr pointer);

        /// <summary>
        /// Runs on a thread-pool thread through ConnectionRelease, so the one-second sleep does not
        /// block the caller.
        /// </summary>
        public bool ConnectionCloseAsync(IntPtr pointer)
        {
            // Give the SDK a chance to wrap up and close the connection before calling ConnectionClose
            System.Threading.Thread.Sleep(1000);
            return ConnectionClose(pointer);
        }
        
        /// <summary>
        /// Removes the handle from the map without closing it in the SDK.
        /// </summary>
        protected void RemoveConnectionPointerFromList(IntPtr pointer)
        {
            if (AllMv3PlusDrivers.ContainsKey(pointer))
            {
                lock (_allMv3PlusDrivers)
                {
                    _allMv3PlusDrivers.Remove(pointer);
                }
            }
        }

        /// <summary>
        /// Returns at once; the handle is closed about a second later on a thread-pool thread.
        /// </summary>
        public void ConnectionRelease(IntPtr pointer)
        {
            ConnectionCloseAsyncDelegate d = new ConnectionCloseAsyncDelegate(ConnectionCloseAsync);
            d.BeginInvoke(pointer, null, null);
        }

        /// <summary>
        /// Removes every video window, releases the live, playback, export and snapshot
        /// connections, marks the driver disconnected and raises the disconnection event.
        /// </summary>
        protected void ClearPointersOnDeviceDisconnected()
        {
            // Each camera's video is unbound as well, so the active masks read zero afterwards.
            foreach (CameraData cameraData in _cameraData.Values)
            {
                if (cameraData.VideoPointer != IntPtr.Zero)
                {
                    Mv3PlusInterop.SdkShellRemoveVideoWindow(cameraData.VideoPointer);
                    cameraData.Video = null;
                    cameraData.VideoPointer = IntPtr.Zero;
                }
            }
            if (_liveConnectionPointer != IntPtr.Zero)
            {
                ConnectionRelease(_liveConnectionPointer); 
            }
            if (_playbackConnectionPointer != IntPtr.Zero)
            {
                ConnectionRelease(_playbackConnectionPointer);
            }
            // The fields are cleared at once while the closes are still pending, so a new
            // connection can be opened straight away.
            _liveConnectionPointer = IntPtr.Zero;
            _playbackConnectionPointer = IntPtr.Zero;

            if (_videoExportData != null)
            {
                if (_videoExportData.ArchiveConnectionPointer != IntPtr.Zero)
                {
                    ConnectionRelease(_videoExportData.ArchiveConnectionPointer);
                    _videoExportData.ArchiveConnectionPointer = IntPtr.Zero;
                }
            }
            
            if (_snapshotConnectionPointer != IntPtr.Zero)
            {
                ConnectionRelease(_snapshotConnectionPointer);
                _snapshotConnectionPointer = IntPtr.Zero;
            }
            _isConnected = false;
            FireDeviceDisconnected(this, ConnectionType.All);
        }

        #endregion

        #region Daylight Savings

        /// <summary>
        /// Month and occurrence arrive zero-based. It finds the first matching weekday in the
        /// month, adds whole weeks, then adds the hour and minute. Example: month 2 (March),
        /// Sunday, occurrence 1; if March 1st is a Wednesday, distance is 3 and (7 - 3) % 7 = 4
        /// gives the 5th, and one more week gives the 12th.
        /// </summary>
        private DateTime DayOccurrence(int year, Int32 month, DayOfWeek day, int occurrenceNumber, int hour, int minutes)
        {
            month += 1;
            occurrenceNumber += 1;
            DateTime baseDate = new DateTime(year, month, 1);
            // A negative distance also works: if the 1st is a Sunday and the target is Monday,
            // distance is -1 and (7 + 1) % 7 = 1 gives the 2nd.
            int distance = ((int)baseDate.DayOfWeek - (int)day);
            DateTime dayOccurceDate = baseDate.AddDays((7 - distance) % 7);
            dayOccurceDate = dayOccurceDate.AddDays(7 * (occurrenceNumber - 1));
            dayOccurceDate = dayOccurceDate.AddHours(hour);
            dayOccurceDate = dayOccurceDate.AddMinutes(minutes);
            return dayOccurceDate;
        }

        /// <summary>
        /// True from the start instant through one hour after the end instant, both bounds
        /// inclusive; the extra hour covers the repeated hour when clocks go back.
        /// </summary>
        protected bool IsDateUnderDaylightSavings(DateTime datetime)
        {
            if (!Convert.ToBoolean(_daylightSavingInformation.Enabled))
            {
                return false;
            }
            // When the DST period starts in a later month than it ends, the period crosses New
            // Year, so the start is taken from the previous year while the end stays in the given
            // year; a date after that end uses the period starting in the given year and ending in
            // the next.
            int year = _daylightSavingInformation.StartMonth > _daylightSavingInformation.EndMonth ? datetime.Year - 1 : datetime.Year;
            DateTime start = DayOccurrence(year, _daylightSavingInformation.StartMonth, (DayOfWeek)_daylightSavingInformation.StartWeekday, _daylightSavingInformation.StartWeek, _daylightSavingInformation.StartHour, _daylightSavingInformation.StartMinute);
            DateTime end = DayOccurrence(datetime.Year, _daylightSavingInformation.EndMonth, (DayOfWeek)_daylightSavingInformation.EndWeekday, _daylightSavingInformation.EndWeek, _daylightSavingInformation.EndHour, _daylightSavingInformation.EndMinute);
            // This swap applies only to a rule that crosses New Year, once the date is past the
            // previous period's end plus one hour.
            if (year < datetime.Year && datetime > end.AddHours(1))
            {
                start = DayOccurrence(datetime.Year, _daylightSavingInformation.StartMonth, (DayOfWeek)_daylightSavingInformation.StartWeekday, _daylightSavingInformation.StartWeek, _daylightSavingInformation.StartHour, _daylightSavingInformation.StartMinute);
                end = DayOccurrence(datetime.Year + 1, _daylightSavingInformation.EndMonth, (DayOfWeek)_daylightSavingInformation.EndWeekday, _daylightSavingInformation.EndWeek, _daylightSavingInformation.EndHour, _daylightSavingInformation.EndMinute);
            }
            end = end.AddHours(1);
            if ((datetime <= end) && (datetime >= start))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True during the first hour of daylight saving, from the start instant through start plus
        /// one hour inclusive.
        /// </summary>
        protected bool IsDateUnderDaylightSavingsOnStartTime(DateTime datetime)
        {
            if (!Convert.ToBoolean(_daylightSavingInformation.Enabled))
            {
                return false;
            }
            int year = _daylightSavingInformation.StartMonth > _daylightSavingInformation.EndMonth ? datetime.Year - 1 : datetime.Year;
            DateTime start = DayOccurrence(year, _daylightSavingInformation.StartMonth, (DayOfWeek)_daylightSavingInformation.StartWeekday, _daylightSavingInformation.StartWeek, _daylightSavingInformation.StartHour, _daylightSavingInformation.StartMinute);
            DateTime end = DayOccurrence(datetime.Year, _daylightSavingInformation.EndMonth, (DayOfWeek)_daylightSavingInformation.EndWeekday, _daylightSavingInformation.EndWeek, _daylightSavingInformation.EndHour, _daylightSavingInformation.EndMinute);
            if ((datetime >= start) && (datetime <= start.AddHours(1)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True during the last hour before the end instant, from end minus one hour through end
        /// inclusive.
        /// </summary>
        protected bool IsDateUnderDaylightSavingsOnEndTime(DateTime datetime)
        {
            if (!Convert.ToBoolean(_daylightSavingInformation.Enabled))
            {
                return false;
            }
            int year = _daylightSavingInformation.StartMonth > _daylightSavingInformation.EndMonth ? datetime.Year - 1 : datetime.Year;
            DateTime start = DayOccurrence(year, _daylightSavingInformation.StartMonth, (DayOfWeek)_daylightSavingInformation.StartWeekday, _daylightSavingInformation.StartWeek, _daylightSavingInformation.StartHour, _daylightSavingInformation.StartMinute);
            DateTime end = DayOccurrence(datetime.Year, _daylightSavingInformation.EndMonth, (DayOfWeek)_daylightSavingInformation.EndWeekday, _daylightSavingInformation.EndWeek, _daylightSavingInformation.EndHour, _daylightSavingInformation.EndMinute);            
            if ((datetime <= end) && (datetime >= end.AddHours(-1)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when an event begins strictly before the DST start and ends strictly after it;
        /// DoSearch then splits it in two.
        /// </summary>
        protected bool CheckDSTStartToSplitSearchResult(DateTime alarmStartTime, DateTime alarmEndTime)
        {
            if (!Convert.ToBoolean(_daylightSavingInformation.Enabled))
            {
                return false;
            }
            int year = _daylightSavingInformation.StartMonth > _daylightSavingInformation.EndMonth ? alarmStartTime.Year - 1 : alarmStartTime.Year;
            DateTime start = DayOccurrence(year, _daylightSavingInformation.StartMonth, (DayOfWeek)_daylightSavingInformation.StartWeekday, _daylightSavingInformation.StartWeek, _daylightSavingInformation.StartHour, _daylightSavingInformation.StartMinute);
            if ((alarmStartTime < start) && (alarmEndTime > start))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Does not check Enabled, so it returns the configured start even when daylight saving is
        /// off.
        /// </summary>
        protected DateTime GetDaylightSavingsStartTime(DateTime alarmStartTime)
        {
            int year = _daylightSavingInformation.StartMonth > _daylightSavingInformation.EndMonth ? alarmStartTime.Year - 1 : alarmStartTime.Year;
            return DayOccurrence(year, _daylightSavingInformation.StartMonth, (DayOfWeek)_daylightSavingInformation.StartWeekday, _daylightSavingInformation.StartWeek, _daylightSavingInformation.StartHour, _daylightSavingInformation.StartMinute);
        }

        /// <summary>
        /// The DST start plus one hour and one second; for example a start at 02:00 gives 03:00:01.
        /// Enabled is not checked.
        /// </summary>
        protected DateTime GetDaylightSavingsShiftTime(DateTime alarmStartTime)
        {
            int year = _daylightSavingInformation.StartMonth > _daylightSavingInformation.EndMonth ? alarmStartTime.Year - 1 : alarmStartTime.Year;
            DateTime shiftTime = DayOccurrence(year, _daylightSavingInformation.StartMonth, (DayOfWeek)_daylightSavingInformation.StartWeekday, _daylightSavingInformation.StartWeek, _daylightSavingInformation.StartHour, _daylightSavingInformation.StartMinute);
            shiftTime = shiftTime.AddMinutes(60);
            return shiftTime.AddSeconds(1);
        }

        /// <summary>
        /// Moves an event's end one hour later, to follow the clock jump.
        /// </summary>
        protected DateTime GetDaylightSavingsShiftedAlarmEndTime(DateTime alarmEndTime)
        {
            return alarmEndTime.AddMinutes(60);
        }
        #endregion

        #region Time Conversion

        /// <summary>
        /// Converts device-local time to UTC. Example with offset -300: a summer 12:00 gives 12:00
        /// + 300 - 60 = 16:00, and a winter 12:00 gives 17:00. A time in the hour after the DST end
        /// is still under daylight saving by IsDateUnderDaylightSavings but matches none of the
        /// branches, so it falls through and gets the standard offset.
        /// </summary>
        protected DateTime ConvertToUtcTime(DateTime dateTime)
        {
            if (IsDateUnderDaylightSavings(dateTime))
            {
                // Keeps DateTime.Now only until the start-hour branch replaces it; it is read only
                // in that branch.
                DateTime startDate = DateTime.Now;
                if (IsDateUnderDaylightSavingsOnStartTime(dateTime))
                {
                    int startDateYear = _daylightSavingInformation.StartMonth > _daylightSavingInformation.EndMonth ? dateTime.Year - 1 : dateTime.Year;
                    startDate = DayOccurrence(startDateYear, _daylightSavingInformation.StartMonth, (DayOfWeek)_daylightSavingInformation.StartWeekday, _daylightSavingInformation.StartWeek, _daylightSavingInformation.StartHour, _daylightSavingInformation.StartMinute);
                }
                bool isEndTimeUnderDaylight = IsDateUnderDaylightSavingsOnEndTime(dateTime);

                // In the last DST hour the extra hour is still removed; for example 01:30 with the
                // end at 02:00 gives 05:30.
                if (isEndTimeUnderDaylight)
                {
                    return dateTime.AddMinutes((-1 * _currentTimeDifferenceFromUtcTimeInMinutes - 60));
                }

                // Every time in the first DST hour maps to the same UTC instant, that of the DST
                // start itself; a start at 02:00 gives 07:00 for both 02:15 and 02:45.
                if (IsDateUnderDaylightSavingsOnStartTime(dateTime))
                {
                    return startDate.AddMinutes((-1 * _currentTimeDifferenceFromUtcTimeInMinutes));
                }

                // Between the first and last DST hours the daylight hour is removed in addition to
                // the standard offset.
                if (IsDateAfterDaylightSavingsStartTime(dateTime))
                {
                    return dateTime.AddMinutes((-1 * _currentTimeDifferenceFromUtcTimeInMinutes - 60));
                }
            }
            return dateTime.AddMinutes((-1 * _currentTimeDifferenceFromUtcTimeInMinutes));
        }

        /// <summary>
        /// True only strictly inside daylight saving, excluding its first and last hour, with the
        /// same New Year handling as IsDateUnderDaylightSavings.
        /// </summary>
        protected bool IsDateAfterDaylightSavingsStartTime(DateTime datetime)
        {
            if (!Convert.ToBoolean(_daylightSavingInformation.Enabled))
            {
                return false;
            }
            int year = _daylightSavingInformation.StartMonth > _daylightSavingInformation.EndMonth ? datetime.Year - 1 : datetime.Year;
            DateTime start = DayOccurrence(year, _daylightSavingInformation.StartMonth, (DayOfWeek) _daylightSavingInformation.StartWeekday, _daylightSavingInformation.StartWeek, _daylightSavingInformation.StartHour, _daylightSavingInformation.StartMinute);
            DateTime end = DayOccurrence(datetime.Year, _daylightSavingInformation.EndMonth, (DayOfWeek)_daylightSavingInformation.EndWeekday, _daylightSavingInformation.EndWeek, _daylightSavingInformation.EndHour, _daylightSavingInformation.EndMinute);
            if (year < datetime.Year && datetime > end.AddHours(1))
            {
                start = DayOccurrence(datetime.Year, _daylightSavingInformation.StartMonth, (DayOfWeek)_daylightSavingInformation.StartWeekday, _daylightSavingInformation.StartWeek, _daylightSavingInformation.StartHour, _daylightSavingInformation.StartMinute);
                end = DayOccurrence(datetime.Year + 1, _daylightSavingInformation.EndMonth, (DayOfWeek)_daylightSavingInformation.EndWeekday, _daylightSavingInformation.EndWeek, _daylightSavingInformation.EndHour, _daylightSavingInformation.EndMinute);
            }
            if ((datetime >= start.AddHours(1)) && (end.AddHours(-1) > datetime))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same as ConvertToUtcTime, except that an end time in the last DST hour keeps that hour,
        /// and any other DST time subtracts the hour without the after-start check.
        /// </summary>
        protected DateTime ConvertToUtcTime(DateTime dateTime, bool isEndTime)
        {
            if (IsDateUnderDaylightSavings(dateTime))
            {
                DateTime startDate = DateTime.Now;
                if (IsDateUnderDaylightSavingsOnStartTime(dateTime))
                {
                    int startDateYear = _daylightSavingInformation.StartMonth > _daylightSavingInformation.EndMonth ? dateTime.Year - 1 : dateTime.Year;
                    startDate = DayOccurrence(startDateYear, _daylightSavingInformation.StartMonth, (DayOfWeek)_daylightSavingInformation.StartWeekday, _daylightSavingInformation.StartWeek, _daylightSavingInformation.StartHour, _daylightSavingInformation.StartMinute);
                }
                bool isEndTimeUnderDaylight = IsDateUnderDaylightSavingsOnEndTime(dateTime);

                if (isEndTimeUnderDaylight)
                {
                    // With offset -300 and the end at 02:00, an end time of 01:30 gives 06:30 and
                    // a start time of 01:30 gives 05:30.
                    if (isEndTime)
                    {
                        return dateTime.AddMinutes((-1 * _currentTimeDifferenceFromUtcTimeInMinutes - 60)).AddHours(1);
                    }
                    return dateTime.AddMinutes((-1 * _currentTimeDifferenceFromUtcTimeInMinutes - 60));
                }

                if (IsDateUnderDaylightSavingsOnStartTime(dateTime))
                {
                    return startDate.AddMinutes((-1 * _currentTimeDifferenceFromUtcTimeInMinutes));
                }

                // This also covers the hour after the DST end: with offset -300, 02:30 gives
                // 06:30.
                return dateTime.AddMinutes((-1 * _currentTimeDifferenceFromUtcTimeInMinutes - 60));
            }
            return dateTime.AddMinutes((-1 * _currentTimeDifferenceFromUtcTimeInMinutes));
        }

        /// <summary>
        /// Local files use only the offset read from their footer, without daylight-saving
        /// adjustment.
        /// </summary>
        protected DateTime ConvertToUtcTimeForLocalFile(DateTime dateTime)
        {
            return dateTime.AddMinutes((-1 * _currentTimeDifferenceFromUtcTimeInMinutes));
        }

        /// <summary>
        /// Inverse of ConvertToUtcTimeForLocalFile; with offset -300, 17:00 UTC gives 12:00.
        /// </summary>
        protected DateTime ConvertFromUtcTimeToDeviceTimeForLocalFile(DateTime dateTime)
        {
            return dateTime.AddMinutes((_currentTimeDifferenceFromUtcTimeInMinutes));
        }

        /// <summary>
        /// The daylight-saving test runs on the UTC value itself. With offset -300, 12:00 UTC in
        /// summer gives 08:00, and in winter 07:00.
        /// </summary>
        protected DateTime ConvertFromUtcTimeToDeviceTime(DateTime dateTime)
        {
            if (IsDateUnderDaylightSavings(dateTime))
            {              
                return dateTime.AddMinutes(_currentTimeDifferenceFromUtcTimeInMinutes + 60);
            }
            return dateTime.AddMinutes(_currentTimeDifferenceFromUtcTimeInMinutes);
        }


        /// <summary>
        /// With offset -300 this gives -5.0 in winter and -4.0 during daylight saving.
        /// </summary>
        protected double GetTotalHoursDiffernceFromUtcTime(DateTime dateTime)
        {
            if (IsDateUnderDaylightSavings(dateTime))
            {              
                return TimeSpan.FromMinutes(_currentTimeDifferenceFromUtcTimeInMinutes + 60).TotalHours;
            }
            return TimeSpan.FromMinutes(_currentTimeDifferenceFromUtcTimeInMinutes).TotalHours;
        }

        /// <summary>
        /// Rounds hours to whole minutes; for example -4.5 gives -270.
        /// </summary>
        protected void ConvertTimeZoneIntoMinutesFromVideoFooter(float timeInHours)
        {           
                _currentTimeDifferenceFromUtcTimeInMinutes = Convert.ToInt32(timeInHours*60);            
        }
        #endregion

        #region Partial File Parsing
        /// <summary>
        /// Reads the header of a recorded file through a temporary search connection and builds a
        /// VideoFileTag with device type, cameras, start and end times shifted by the header's time
        /// zone, and an offset in hours. It returns null, or a partly filled tag, when reading
        /// fails.
        /// </summary>
        public override VideoFileTag GetVideoPartialFileTag(string filePath)
        {
            // Leaves _deviceParam in file mode after the method returns. WriteVideoFileFooter
            // saves a copy beforehand and restores it for this reason.
            _deviceParam.dwModal = MobileModelType.Image;
            _deviceParam.dwDeviceType = MobileDeviceType.File;

            _deviceParam.szFileName = filePath;
            VideoFileTag fileInfo = null;

            IntPtr pHeaderData = IntPtr.Zero;
            IntPtr pDeviceInfo = IntPtr.Zero;
            IntPtr deviceParam = IntPtr.Zero;

            try
            {
                // Load the information from the specified file into memory. To get the video file
                // header information, you must first connect to the video file (by passing the
                // device access parameters to SdkShellOpenSource) before calling
                // SdkShellGetDeviceInfo.
                pDeviceInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(HardDriveAdvanceInfo)));

                //Open Connection
                deviceParam = ConnectionCreate(ViewType.Search);
                // Fills the buffer allocated above, sized to HardDriveAdvanceInfo, with the file
                // header.
                Mv3PlusInterop.SdkShellGetDeviceInfo(deviceParam, ref pHeaderData, pDeviceInfo);
                
                // Convert the unmanaged pointer that contains the device information into a managed structure.
                HardDriveAdvanceInfo deviceInfo = new HardDriveAdvanceInfo();
                deviceInfo = (HardDriveAdvanceInfo)Marshal.PtrToStructure(pDeviceInfo, typeof(HardDriveAdvanceInfo));


                // Make a partial file object
                fileInfo = LoadVideoPartialFileTag(deviceInfo);               
                // The device type comes from the file name's extensions, not from the header.
                fileInfo.DeviceType = GetDeviceTypeFromFileExtension(filePath);                
                fileInfo.DeviceTitle = fileInfo.DeviceType.ToString();   

                // Records whether the header's video map uses the upper 16 bits;
                // PartialFileGetTimeZoneDst reads this flag later.
                isFileWithAltenateStream = false;
                if (deviceInfo.VideoMap > 65535) 
                {
                    isFileWithAltenateStream = true;
                }

                // Offset in minutes: TimezoneStartOffset counts 15-minute steps and
                // StartDaylightSavings counts minutes. For example -20 and 60 give -300 + 60 =
                // -240, so both times move four hours back and TimeZoneOffset becomes -4.
                int offset = (deviceInfo.TimezoneStartOffset * 15) + (int)deviceInfo.StartDaylightSavings;
                fileInfo.VideoStartTime = ConvertSecondsSince1970ToDateTime(deviceInfo.StartTime).AddMinutes(offset);
                fileInfo.VideoEndTime = ConvertSecondsSince1970ToDateTime(deviceInfo.EndTime).AddMinutes(offset);
                fileInfo.TimeZoneOffset = (float)offset / 60;

                //Close Connection
                ConnectionClose(deviceParam);


                return fileInfo;
            }
            catch (Exception ex)
            {
                // The tag built so far, or null, is still returned after the warning is logged.
                string errorMessage = string.Format("{0}:{1}", "Error while Getting VideoPartialFileTag", ex.Message);
                FireLogWarning(errorMessage);

                return fileInfo;
            }
            finally
            {
                // Frees the header buffer on every path; the SDK handle itself is closed only on
                // the success path.
                deviceParam = IntPtr.Zero;
                Marshal.FreeHGlobal(pDeviceInfo);
            }


        }

        /// <summary>
        /// Times are left in UTC because the offset here is 0; GetVideoPartialFileTag applies the
        /// time zone afterwards. Camera numbers and titles come from the video map.
        /// </summary>
        private VideoFileTag LoadVideoPartialFileTag(HardDriveAdvanceInfo fileInfomation)
        {
            VideoFileTag videoFileTag = new VideoFileTag();
            List<int> cameraNumbers = new List<int>();
            List<string> cameraTitles = new List<string>();

            int offset = 0;
            videoFileTag.VideoStartTime = ConvertSecondsSince1970ToDateTime(fileInfomation.StartTime).AddMinutes(offset);
            videoFileTag.VideoEndTime = ConvertSecondsSince1970ToDateTime(fileInfomation.EndTime).AddMinutes(offset);
            // CameraNumber holds the header's channel count, not one camera's number.
            videoFileTag.CameraNumber = (int)fileInfomation.ChannelCount;
            cameraNumbers = GetActiveCamerasFromFile(fileInfomation.VideoMap);
            for (int i = 0; i < cameraNumbers.Count; i++)
            {
                // Titles are one-based, so camera 0 is titled "Camera 1".
                cameraTitles.Add("Camera " + (cameraNumbers[i] + 1));
            }
            videoFileTag.CameraNumbers = cameraNumbers.ToArray();
            videoFileTag.CameraTitles = cameraTitles.ToArray();
            videoFileTag.TimeZoneOffset = (float)offset / 60;
            return videoFileTag;
        }


        /// <summary>
        /// Lists the set bits among the low twelve. Example: 0x000F0000 is above 0xFFFF, so it is
        /// shifted down to 0xF and gives cameras 0, 1, 2 and 3.
        /// </summary>
        private List<int> GetActiveCamerasFromFile(uint cameraMask)
        {
            List<int> videoMask = new List<int>();
            List<int> activeCameraNumbers = new List<int>();

            // A map carrying bits in both halves keeps only its upper half after the shift.
            if (cameraMask > _PrimaryStreamPlaybackVideoMap)
            {
                cameraMask = (cameraMask >> 16);
            }
                // Only channels 0 to 11 are read; higher bits are ignored.
                videoMask.Add((cameraMask & 1 << 0) == 1 << 0 ? 1 : 0);
                videoMask.Add((cameraMask & 1 << 1) == 1 << 1 ? 1 : 0);
                videoMask.Add((cameraMask & 1 << 2) == 1 << 2 ? 1 : 0);
                videoMask.Add((cameraMask & 1 << 3) == 1 << 3 ? 1 : 0);
                videoMask.Add((cameraMask & 1 << 4) == 1 << 4 ? 1 : 0);
                videoMask.Add((cameraMask & 1 << 5) == 1 << 5 ? 1 : 0);
                videoMask.Add((cameraMask & 1 << 6) == 1 << 6 ? 1 : 0);
                videoMask.Add((cameraMask & 1 << 7) == 1 << 7 ? 1 : 0);
                videoMask.Add((cameraMask & 1 << 8) == 1 << 8 ? 1 : 0);
                videoMask.Add((cameraMask & 1 << 9) == 1 << 9 ? 1 : 0);
                videoMask.Add((cameraMask & 1 << 10) == 1 << 10 ? 1 : 0);
                videoMask.Add((cameraMask & 1 << 11) == 1 << 11 ? 1 : 0);

            for (int i = 0; i < videoMask.Count; i++)
            {
                if (videoMask[i] == 1)
                {
                    activeCameraNumbers.Add(i);
                }
            }

            return activeCameraNumbers;
        }



        /// <summary>
        /// Returns an empty string for any type outside the four listed.
        /// </summary>
        public string GetDeviceModel(DeviceType type)
        {
            switch (type)
            {             
                case DeviceType.MV3008:
                    return "3008";
                case DeviceType.MV3004:
                    return "3004";
                case DeviceType.MV3004Caddy:
                    return "3004Caddy";
                case DeviceType.MV3008Caddy:
                    return "3008Caddy";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Tests each extension from the last backwards. Example: "clip.MV3008.partial" checks
        /// "partial" first and, if that is not a DeviceType name, strips it and finds MV3008.
        /// Returns UnKnown when no extension matches.
        /// </summary>
        public DeviceType GetDeviceTypeFromFileExtension(string filePath)
        {

            string path = filePath;
            string extension = System.IO.Path.GetExtension(path);
            extension = extension.TrimStart('.');
            while (extension.Length > 0)
            {
                // IsDefined is case-sensitive while Parse is told to ignore case, so only an
                // extension with the exact member spelling is accepted.
                if (Enum.IsDefined(typeof(DeviceType), extension))
                {
                    return (DeviceType)Enum.Parse(typeof(DeviceType), extension, true);
                }
                path = System.IO.Path.GetFileNameWithoutExtension(path);
                extension = System.IO.Path.GetExtension(path);
                extension = extension.TrimStart('.');
            }
            return DeviceType.UnKnown;
        }

        #endregion



        #region Local Files Related Functions 


        #region Metadata OSD Parsing
        /// <summary>
        /// Update the v_index array for current video's file
        /// </summary>
        public void GetVehicleIndex()
        {
            // Fetches the vehicle table from the device over HTTP and keeps the indexes that share
            // the last entry's value. Any failure leaves a single 0 appended.
            try
            {
                XmlDocument xmlDocument = GetXmlDocument(string.Format("http://{0}:{1}/get_vid_table.cgi", this.Device.Address, this.Device.Port));

                XmlNodeList nodeList = xmlDocument.GetElementsByTagName("entry");

                // Cleared before filling, so an empty table leaves v_index empty.
                v_index.Clear();

                if (nodeList != null && nodeList.Count > 0)
                {
                    v_index = GetVehicleIndexValueFromDevice(nodeList);                   
                }
            }
            catch (Exception ex)
            {
                // A failure before the Clear appends 0 to the old contents.
                v_index.Add(0);
            }
        }
       

        /// <summary>
        /// Returns current Vehicle  index from xml related to file
        /// </summary>
        /// <param name="xmlNodeList"></param>
        /// <returns></returns>
        private List<int> GetVehicleIndexValueFromDevice(XmlNodeList   xmlNodeList)
        {
            // Each entry's first child is parsed as an int and paired with its second child's
            // text; a non-numeric index throws to the caller.
            List<KeyValuePair<int, string>> pair = new List<KeyValuePair<int, string>>();
            foreach (XmlNode node in xmlNodeList)
            {
                pair.Add(new KeyValuePair<int, string>(int.Parse(node.FirstChild.InnerText), node.FirstChild.NextSibling.InnerText.ToString()));
            }
            // Example: entries (0,"A"), (1,"B"), (2,"A") have the last value "A", so the result is
            // [0, 2].
            KeyValuePair<int, string> cur = pair[pair.Count - 1];
            List<int> res = new List<int>(); 
            foreach (KeyValuePair<int, string> item in pair)
            {
                if (item.Value == cur.Value)
                    res.Add(item.Key);
            }
            return res;
        }

        /// <summary>
        /// Returns XmlDocument for Indivitual calls for related Url
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private XmlDocument GetXmlDocument(string url)
        {

            // A null resolver means no DTD or other external resource is fetched while the
            // response loads.
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            // Basic device credentials come from _defaultUsername and _defaultPassword. Setting
            // Proxy to null sends the request directly without the system proxy.
            webRequest.PreAuthenticate = true;
            webRequest.Credentials = new NetworkCredential(_defaultUsername, _defaultPassword);
            webRequest.Proxy = null;
            using (HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse())
            {
                using (Stream xmlStream = webResponse.GetResponseStream())
                {
                    // A read on the response stream that stalls for ten seconds throws.
                    xmlStream.ReadTimeout = 10000;
                    xmlDocument.Load(xmlStream);
                }
            }
            return xmlDocument;
        }
        #endregion

        #region Set Fileinformation for Local file playback
        /// <summary>
        /// Set Fileinformation which is used for setting stream for playing video
        /// </summary>
        /// <param name="video"></param>
        public override void PlaybackLocalFileOpen(Video video)
        {
            // Binds the video to its camera, reads the file header, opens the playback connection
            // with watermark callbacks enabled, loads the file's time zone offset and sets the
            // play time to 0.
            string filePath = video.LocalFilePlayback.Filepath;
            // Paths over 222 characters throw before any state changes.
            if (filePath.Length > 222)
            {
                throw new Exception("File Name is Too large ,Please rename then try to play");
            }
            // The camera entry is added and bound even when the file turns out to be missing.
            if (!_cameraData.ContainsKey(video.Camera))
            {
                _cameraData.Add(video.Camera, new CameraData());
            }
            GetCameraData(video).Video = video;

            // A missing file returns silently, without a connection, so PlaybackPlay then logs
            // "Connection not established".
            if (!System.IO.File.Exists(filePath))
            {
                return;
            }           
           
            // Only its side effects are used here: _PlaybackVideoMap, video.IsAlternateStream and
            // the device capabilities.
            GetFileInfoDictionary(filePath, video);
            // The parameters are set again because the header read closed its own search
            // connection.
            _deviceParam.dwModal = MobileModelType.Image;
            _deviceParam.dwDeviceType = MobileDeviceType.File;
            _deviceParam.szFileName = filePath;
            _playbackConnectionPointer = ConnectionCreate(ViewType.PlaybackView);
            if (_playbackConnectionPointer == IntPtr.Zero)
            {
                FireLogWarning("Connection not established");
                return;
            }

            if (_playbackConnectionPointer != IntPtr.Zero)
            {
                // Watermark callbacks start enabled; PlaybackPlay and PlaybackSeek turn them off
                // again for alternate-stream files.
                Mv3PlusInterop.SdkShellWaterMarkCBEnable(_playbackConnectionPointer, true);
            }

            VideoFileTag videoFileTag = new VideoFileTag();
            // Any extension containing "partial" is read from its header; other files are read
            // from their footer.
            if (Path.GetExtension(video.LocalFilePlayback.Filepath).TrimStart('.').Contains("partial"))
            {
                videoFileTag = GetVideoPartialFileTag(video.LocalFilePlayback.Filepath);
            }
            else
            {
                videoFileTag.LoadFromFile(video.LocalFilePlayback.Filepath);
            }

            // Sets the stored UTC offset that the local-file time conversions use.
            if (videoFileTag != null)
            {
                ConvertTimeZoneIntoMinutesFromVideoFooter(videoFileTag.TimeZoneOffset);
            }

            Mv3PlusInterop.SdkShellSetPlayTime(_playbackConnectionPointer, 0x00000001, 0, 10);
            // _isConnected is set only once a playback connection exists.
            if (_playbackConnectionPointer != IntPtr.Zero)
            {
                _isConnected = true;
            }

        }

        /// <summary>
        /// Returns the Dictionary with Header information
        /// </summary>
        /// <param name="FilePath"></param>
        /// <param name="video"></param>
        /// <returns></returns>
        private Dictionary<string, string> GetFileInfoDictionary(string FilePath, Video video)
        {
            // Reads the file header through a temporary search connection and returns it as text
            // fields. It also records _PlaybackVideoMap, sets the video's stream kind and updates
            // the device capabilities. An empty dictionary comes back if the connection fails.
            Dictionary<string, string> fileInfoDictionary = new Dictionary<string, string>();
            _deviceParam.dwModal = MobileModelType.Image;
            _deviceParam.dwDeviceType = MobileDeviceType.File;

            _deviceParam.szFileName = FilePath;
            IntPtr pHeaderData = IntPtr.Zero;
            IntPtr pDeviceInfo = IntPtr.Zero;

            try
            {

                // Load the information from the specified file into memory. To get the video file
                // header information, you must first connect to the video file (by passing the
                // device access parameters to SdkShellOpenSource) before calling
                // SdkShellGetDeviceInfo.
                pDeviceInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(HardDriveAdvanceInfo)));
               
                //Open Connection
                IntPtr deviceParam = ConnectionCreate(ViewType.Search);
                // Nothing else is changed on this path, so the earlier _PlaybackVideoMap and
                // capabilities remain.
                if (deviceParam == IntPtr.Zero)
                {
                    FireLogWarning("Connection not established");
                    return fileInfoDictionary; 
                }
                Mv3PlusInterop.SdkShellGetDeviceInfo(deviceParam, ref pHeaderData, pDeviceInfo);
                // Convert the unmanaged pointer that contains the device information into a managed structure.
                HardDriveAdvanceInfo deviceInfo = new HardDriveAdvanceInfo();

                deviceInfo = (HardDriveAdvanceInfo)Marshal.PtrToStructure(pDeviceInfo, typeof(HardDriveAdvanceInfo));

                 // Read later by PlaybackPlay, PlaybackSeek, PlaybackResume and DoVideoExport to
                 // choose the alternate stream.
                 _PlaybackVideoMap = deviceInfo.VideoMap;

                 // A primary-stream file leaves AllowSnapshotForAlternateStream true; an
                 // alternate-stream file sets it false and marks the video as alternate stream.
                 this.Device.Capabilities.AllowSnapshotForAlternateStream = true;

                 video.IsAlternateStream = false;
                
                if (deviceInfo.VideoMap > _PrimaryStreamPlaybackVideoMap)
                {
                    this.Device.Capabilities.AllowSnapshotForAlternateStream = false;

                    video.IsAlternateStream = true;
                }
                byte[] firmwareVersion = new byte[4];
                uint FWversion = deviceInfo.FirmwareVersion;
                uint mask = MetaMap;

                for (int i = 0; i < 4; i++)
                {

                    firmwareVersion[i] = Convert.ToByte((FWversion & mask));
                    FWversion = FWversion >> 8;
                }

                fileInfoDictionary["Product"] = deviceInfo.Product.ToString();
                fileInfoDictionary["Mode"] = deviceInfo.ModelName.ToString();
                fileInfoDictionary["LocalChannels"] = deviceInfo.ChannelCount.ToString();
                string FWVersion = string.Format("{0}.{1}.{2}.{3}", firmwareVersion[0], firmwareVersion[1], firmwareVersion[2], firmwareVersion[3]);
                fileInfoDictionary["FWVersion"] = FWVersion;
                fileInfoDictionary["AVFormat"] = deviceInfo.AvFormat.ToString();
                DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(deviceInfo.StartTime);
                // The format uses 24-hour HH with an AM/PM designator.
                fileInfoDictionary["StartTime"] = startTime.ToString("yyyy/M/d HH:mm:ss tt");
                DateTime endTime = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(deviceInfo.EndTime);
                fileInfoDictionary["EndTime"] = endTime.ToString("yyyy/M/d HH:mm:ss tt");
                fileInfoDictionary["VideoMap"] = deviceInfo.VideoMap.ToString();
                fileInfoDictionary["AudioMap"] = deviceInfo.AudioMap.ToString();

                //Close Connection
                ConnectionClose(deviceParam);
                // Runs after the header connection closes, using the dotted firmware string.
                UpdateCapabilities(video, FWVersion);

            }
            catch (Exception ex)
            {
                // The dictionary may hold only the fields set before the failure.
                string errorMessage = string.Format("{0}:{1}", "Error while Getting VideoPartialFileTag", ex.Message);
                FireLogWarning(errorMessage);
            }
            finally
            {
               Marshal.FreeHGlobal(pDeviceInfo);
            }
          
            return fileInfoDictionary;
        }
      
        private void UpdateCapabilities(Video video, string firmwareVersion)
        {
            if (firmwareVersion.Contains("91"))
            {
                for (int i = 0; i < video.Camera.Device.Cameras.Count; i++)
                {
                    video.Camera.Device.Cameras[i].Capabilities.SupportsAudio = false;
                }
            }
            else
            {
                for (int i = 0; i < video.Camera.Device.Cameras.Count; i++)
                {
                    if (video.Camera.Device.Cameras[i].Number < _audioSupportedCamerasCount)
                    {
                        video.Camera.Device.Cameras[i].Capabilities.SupportsAudio = true;
                    }
                }
            }
            // Every digital input is enabled and given a one-based title: "Event 1", "Event 2" and
            // so on.
            for (int i = 0; i < video.Camera.Device.DigitalInputs.Count; i++)
            {
                video.Camera.Device.DigitalInputs[i].IsEnabled = true;
                video.Camera.Device.DigitalInputs[i].Title = "Event " + (i + 1);
            }

            // Files offer a single playback stream.
            video.Camera.Device.Capabilities.PlaybackStreams = 1;
        }

        #endregion

        /// <summary>
        /// Create the dummy connection to file to set the Timezone offset in partial file due to some issue in library we have to do this.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="videoFileTag"></param>
        public void PartialFileGetTimeZoneDst(string filename, VideoFileTag videoFileTag)
        {
            // Opens a throwaway playback connection, starts a stream and waits up to five seconds
            // for the time zone event. It then shifts the tag's start and end times by the stored
            // UTC offset and closes the connection. Every failure throws the same exception.
            PartialVideoFileTimeZoneUpdated = false;
            InPartialVideoFilePlaybackMode = true;

            // make it false to wait for information to be set
            _autoResetEventPartialFileTimeZoneInfoUpdated.Reset();

            // GetVideoPartialFileTag must run before this, because isFileWithAltenateStream comes
            // from its header read.
            _deviceParam.dwModal = MobileModelType.Image;
            _deviceParam.dwDeviceType = MobileDeviceType.File;

            _deviceParam.szFileName = filename;
            IntPtr connection = IntPtr.Zero;

            try
            {
                connection = ConnectionCreate(ViewType.PlaybackView);
            }
            catch (Exception ex)
            {
                if (connection != IntPtr.Zero)
                {
                    ConnectionClose(connection);
                }
                // Leaves the event signaled before throwing.
                _autoResetEventPartialFileTimeZoneInfoUpdated.Set();
                throw new Exception("Error creating video tag for partial file");
            }
            

            if (connection == IntPtr.Zero)
            {
                _autoResetEventPartialFileTimeZoneInfoUpdated.Set();
                throw new Exception("Error creating video tag for partial file");
            }

            try
            {
                // The stream layout follows isFileWithAltenateStream from the most recent
                // GetVideoPartialFileTag.
                if (isFileWithAltenateStream)
                {
                    Mv3PlusInterop.SdkShellSetStreamInfo(connection, 0x00000000, 0x00000000, 0x00000000, 0x00000FFF, 0x00000100, Speed.Speed1x);
                }
                else
                {
                    Mv3PlusInterop.SdkShellSetStreamInfo(connection, 0x00000001, 0x00000000, 0x00000FFF, 0x00000000, 0x00000100, Speed.Speed1x);
                }
                //wait until OnTimeCallback is fired 
                _autoResetEventPartialFileTimeZoneInfoUpdated.WaitOne(5000);

            }
            catch (Exception ex)
            {
                ConnectionClose(connection);
                _autoResetEventPartialFileTimeZoneInfoUpdated.Set();
                throw new Exception("Error creating video tag for partial file");
            }
            try
            {
                // The wait returns either when the event is set or after five seconds, and the
                // offset is applied as it then stands; TimeZoneOffset is stored in hours.
                videoFileTag.VideoStartTime = videoFileTag.VideoStartTime.AddMinutes(_currentTimeDifferenceFromUtcTimeInMinutes);
                videoFileTag.VideoEndTime = videoFileTag.VideoEndTime.AddMinutes(_currentTimeDifferenceFromUtcTimeInMinutes);
                videoFileTag.TimeZoneOffset = (float)_currentTimeDifferenceFromUtcTimeInMinutes / 60;

            }
            catch (Exception ex)
            {
                ConnectionClose(connection);
                throw new Exception("Error creating video tag for partial file");

            }
            ConnectionClose(connection);
        }


        #endregion // Endof using Local Files

        #region Playback

        #region VideoState and Speed

        // Get/Set video state and speed

        public override void PlaybackPlay(List<Video> videoList)
        {
            // Plays each video in list order, and each call rebuilds the shared stream.
            for (int i = 0; i < videoList.Count; i++)
            {
                PlaybackPlay(videoList[i]);
            }
        }


        /// <summary>
        /// Binds the video to its camera and makes sure the playback connection exists, opening the
        /// file first for local playback. It then creates the camera's video window, applies the
        /// shared state, refreshes the stream masks and raises the state events.
        /// </summary>
        public override void PlaybackPlay(Video video)
        {
            if (video.IsLive)
            {
                return;
            }

            // Unlike GetCameraData(Camera), this adds a missing camera instead of throwing.
            if (!_cameraData.ContainsKey(video.Camera))
            {
                _cameraData.Add(video.Camera, new CameraData());
            }

            // Resize and double-click handlers are added to the display control on every call.
            videoControl = Control.FromHandle(video.DisplayHandle);
            videoControl.Resize += new EventHandler(videoControl_Resize);
            videoControl.DoubleClick += new EventHandler(videoControl_DoubleClick);

            // Binding the video here puts its camera in the active playback mask.
            CameraData cd = GetCameraData(video);

            // Always start play using 1X Forward
            _currentViewType = GetPlaybackPlayViewState();

            // For local files PlaybackLocalFileOpen already opens _playbackConnectionPointer; the
            // ConnectionCreate is used only for device playback.
            if (_playbackConnectionPointer == IntPtr.Zero)
            {
                if (video.IsLocalFilePlayback)
                {
                    PlaybackLocalFileOpen(video);
                }
                else
                {
                    _playbackConnectionPointer = ConnectionCreate(ViewType.PlaybackView);
                }
            }
            
            // Stops with a warning when neither path produced a connection.
            if (_playbackConnectionPointer == IntPtr.Zero)
            {
                FireLogWarning("Connection not established");
                return;
            }

            // The window is created once per camera and reused until VideoClose clears
            // VideoPointer.
            if (cd.VideoPointer == IntPtr.Zero)
            {
                Mv3PlusInterop.SdkShellCreateVideoWindow(ref cd.VideoPointer, _playbackConnectionPointer, (byte)video.Camera.Number, video.DisplayHandle);
            }

            SetVideoState(video, _currentVideoState);

            if (video.IsLocalFilePlayback)
            {
                // This flag marks that the camera map is used for the file only; otherwise the same flag
                // is used for making live drivers with camera number mask
                video.Camera.Device.Capabilities.EnableCameraMaskForFile = true;
                // An alternate-stream file also disables snapshot export from the file and turns
                // watermark callbacks off.
                if (_PlaybackVideoMap > _PrimaryStreamPlaybackVideoMap)
                {
                    video.IsAlternateStream = true;
                    video.Camera.Device.Capabilities.ExportSnapshotsFromFile = false;
                    Mv3PlusInterop.SdkShellWaterMarkCBEnable(_playbackConnectionPointer, false);
                }
            }

            // The stream update returns false only when no playback connection exists.
            if (!SetPlaybackVideoStream(video.IsAlternateStream))
            {
                FireCommandVideoFailed(video, Command.PlaybackPlay, "Failed play video");
            }

            // Every open playback video gets the shared state, not just this one.
            FireAllVideoStateChanged(video, _currentVideoState);
            FireCommandVideoCompleted(video, Command.PlaybackPlay);
        }

        /// <summary>
        /// If the first video is device playback and the time is past the device clock, every
        /// playback video switches to live instead. Otherwise live videos are closed, any video not
        /// yet in playback is started, and the seek runs on the first video.
        /// </summary>
        public override void PlaybackSeek(List<Video> videos, DateTime time)
        {
            if (videos.Count == 0)
            {
                return;
            }

            // Only the first video decides whether to check the device clock.
            Video video = videos[0];
            if (!video.IsLocalFilePlayback)
            {
                DateTime deviceTime = GetDeviceDateTime();
                if (time > deviceTime)
                {
                    SwitchToLive();
                    return;
                }
            }

            for (int i = 0; i < videos.Count; i++)
            {
                Video vid = videos[i];
                if (vid.IsLive)
                {
                    VideoClose(vid);
                }
                if (!vid.IsPlayback)
                {
                    PlaybackPlay(vid);
                }
            }
            // The play time is set on the shared playback connection, so every playback camera
            // moves to it.
            PlaybackSeek(video, time);
        }

        /// <summary>
        /// Converts the time to UTC, switches to live if it is past the device clock, and makes
        /// sure the video plays. It then sets the stream, creates the window if needed, sets the
        /// play time and reports PlaybackPlaying.
        /// </summary>
        public override void PlaybackSeek(Video video, DateTime time)
        {
            DateTime utcTime;

            if (video.IsLocalFilePlayback)
            {
                // Local files use their footer offset only; device playback uses the
                // daylight-saving-aware conversion.
                utcTime = ConvertToUtcTimeForLocalFile(time);
            }
            else
            {
                DateTime deviceTime = GetDeviceDateTime();
                if (time > deviceTime)
                {
                    SwitchToLive();
                    return;
                }

                utcTime = ConvertToUtcTime(time);
            }

            // Times at or before 1970 move to one second past the epoch.
            if (utcTime <= _baseTime)
            {
                utcTime = _baseTime.AddSeconds(1);
            }

            // A live video is closed and reopened as playback before the seek.
            if (video.IsLive)
            {
                VideoClose(video);
                PlaybackPlay(video);
            }

            CameraData cd = GetCameraData(video);

            // Set desired motion play even though we are jumping to a specific time
            // Also set 'PlaybackPlaying' as the video state to make sure the time slider does not get any updated time
            _currentViewType = ViewInfoType.OpenSpecifyTime;
            // The view and speed go into the SetPlaybackVideoStream call below.
            _currentSpeed = Speed.Speed1x;

            if (video.IsLocalFilePlayback && _PlaybackVideoMap > _PrimaryStreamPlaybackVideoMap)
            {
                video.IsAlternateStream = true;
                Mv3PlusInterop.SdkShellWaterMarkCBEnable(_playbackConnectionPointer, false);
            }

            // The stream is set before the window is created and the time is set; the steps run in
            // that order.
            if (!SetPlaybackVideoStream(video.IsAlternateStream))
            {
                FireCommandVideoFailed(video, Command.PlaybackSeek, "Failed play video");
            }
           
            if (cd.VideoPointer == IntPtr.Zero)
            {
                Mv3PlusInterop.SdkShellCreateVideoWindow(ref cd.VideoPointer, _playbackConnectionPointer, (byte)video.Camera.Number, video.DisplayHandle);
            }

            // A failure raises an event but does not stop the state updates below.
            if (!SetPlayVideoTime(utcTime))
            {
                FireCommandVideoFailed(video, Command.PlaybackSeek, "Failed to set seek time");
            }
            // VideoGetTime returns MinValue for playback until something stores a new time.
            _currentPlaybackTime = DateTime.MinValue;
            SetVideoState(video, VideoState.PlaybackPlaying);
            FireAllVideoStateChanged(video, VideoState.PlaybackPlaying);
            FireCommandVideoCompleted(video, Command.PlaybackSeek);
           

            _currentVideoState = VideoState.PlaybackPlaying;
        }

        /// <summary>
        /// Resumes at 1x with the OpenSpecifyTime view and reports PlaybackPlaying for all playback
        /// videos. It throws when no playback connection exists.
        /// </summary>
        public override void PlaybackResume(Video video)
        {
            if (video.IsLive)
            {
                return;
            }

            _currentViewType = ViewInfoType.OpenSpecifyTime;
            _currentSpeed = Speed.Speed1x;

            // Local alternate-stream files are switched to the alternate stream first.
            if (video.IsLocalFilePlayback && _PlaybackVideoMap > _PrimaryStreamPlaybackVideoMap)
            {
                video.IsAlternateStream = true;
            }

            if (!SetPlaybackControlVideoStream(video.IsAlternateStream))
            {
                throw new Exception("PlaybackResume - SDK call failed: ");
            }

            SetVideoState(video, VideoState.PlaybackPlaying);
            FireAllVideoStateChanged(video, VideoState.PlaybackPlaying);
            FireCommandVideoCompleted(video, Command.PlaybackResume);

            _currentVideoState = VideoState.PlaybackPlaying;
        }

        /// <summary>
        /// Pauses with speed 0 and the PlaybackPause view. When the video has no background image
        /// yet, every open video gets a snapshot as its background.
        /// </summary>
        public override void PlaybackPause(Video video)
        {
            if (video.IsLive)
            {
                return;
            }

            _currentViewType = ViewInfoType.PlaybackPause;
            _currentSpeed = Speed.Speed0x;

            if (!SetPlaybackControlVideoStream(video.IsAlternateStream))
            {
                throw new Exception("PlaybackPause - SDK call failed: ");
            }

            SetVideoState(video, VideoState.PlaybackPaused);
            FireAllVideoStateChanged(video, VideoState.PlaybackPaused);
            FireCommandVideoCompleted(video, Command.PlaybackPause);

            _currentVideoState = VideoState.PlaybackPaused;

            // Capture a snapshot if this is the first control since starting playback
            if (video.DrawingSurface.BackgroundImage == null)
            {
                TakeSnapShotOnPause();
            }
        }

        /// <summary>
        /// Reverse playback at a speed accepted by GetSupportedFastForwardRewindSpeed; it throws
        /// when no playback connection exists.
        /// </summary>
        public override void PlaybackRewind(Video video, float speed)
        {
            if (video.IsLive)
            {
                return;
            }

            _currentViewType = ViewInfoType.PlaybackReverse;
            _currentSpeed = GetSupportedFastForwardRewindSpeed(VideoState.PlaybackRewinding, speed);

            if (!SetPlaybackControlVideoStream(video.IsAlternateStream))
            {
                throw new Exception("PlaybackRewind - SDK call failed: ");
            }

            SetVideoState(video, VideoState.PlaybackRewinding);
            FireAllVideoStateChanged(video, VideoState.PlaybackRewinding);
            FireCommandVideoCompleted(video, Command.PlaybackRewind);

            _currentVideoState = VideoState.PlaybackRewinding;
        }

        /// <summary>
        /// Forward playback at a speed accepted by GetSupportedFastForwardRewindSpeed; it throws
        /// when no playback connection exists.
        /// </summary>
        public override void PlaybackFastForward(Video video, float speed)
        {
            if (video.IsLive)
            {
                return;
            }

            _currentViewType = ViewInfoType.PlaybackForward;
            _currentSpeed = GetSupportedFastForwardRewindSpeed(VideoState.PlaybackFastForwarding, speed);

            if (!SetPlaybackControlVideoStream(video.IsAlternateStream))
            {
                throw new Exception("PlaybackFastForward - SDK call failed: ");
            }

            SetVideoState(video, VideoState.PlaybackFastForwarding);
            FireAllVideoStateChanged(video, VideoState.PlaybackFastForwarding);
            FireCommandVideoCompleted(video, Command.PlaybackFastForward);

            _currentVideoState = VideoState.PlaybackFastForwarding;
        }

        /// <summary>
        /// Steps back one frame with speed 0. The video ends up paused, while the shared state
        /// records FramePrevious, so the next PlaybackPlay reopens with OpenSpecifyTime.
        /// </summary>
        public override void PlaybackFramePrevious(Video video)
        {
            if (video.IsLive)
            {
                return;
            }

            _currentViewType = ViewInfoType.PlaybackPreviousFrame;
            _currentSpeed = Speed.Speed0x;

            if (!SetPlaybackControlVideoStream(video.IsAlternateStream))
            {
                throw new Exception("PlaybackFramePrevious - SDK call failed: ");
            }

            SetVideoState(video, VideoState.PlaybackFramePrevious);
            // The video itself ends up paused; all videos were then told the state was
            // FramePrevious.
            SetVideoState(video, VideoState.PlaybackPaused);
            FireAllVideoStateChanged(video, VideoState.PlaybackFramePrevious);
            FireCommandVideoCompleted(video, Command.PlaybackFramePrevious);

            _currentVideoState = VideoState.PlaybackFramePrevious;

            // Capture a snapshot if this is the first control since starting playback
            if (video.DrawingSurface.BackgroundImage == null)
            {
                TakeSnapShotOnPause();

            }
        }

        /// <summary>
        /// Steps forward one frame the same way as PlaybackFramePrevious, recording FrameNext as
        /// the shared state.
        /// </summary>
        public override void PlaybackFrameNext(Video video)
        {
            if (video.IsLive)
            {
                return;
            }

            _currentViewType = ViewInfoType.PlaybackNextFrame;
            _currentSpeed = Speed.Speed0x;

            if (!SetPlaybackControlVideoStream(video.IsAlternateStream))
            {
                throw new Exception("PlaybackFrameNext - SDK call failed: ");
            }

            SetVideoState(video, VideoState.PlaybackFrameNext);

            SetVideoState(video, VideoState.PlaybackPaused);
            FireAllVideoStateChanged(video, VideoState.PlaybackFrameNext);
            FireCommandVideoCompleted(video, Command.PlaybackFrameNext);

            _currentVideoState = VideoState.PlaybackFrameNext;

            // Capture a snapshot if this is the first control since starting playback
            if (video.DrawingSurface.BackgroundImage == null)
            {
                TakeSnapShotOnPause();
            }
        }

        #endregion

        /// <summary>
        /// Removes the camera's window and unbinds its video, then rebuilds the playback stream.
        /// Closing the last playback video closes the connection and resets the shared view, speed
        /// and state to 1x play.
        /// </summary>
        public override void VideoClose(Video video)
        {
            CameraData cd = GetCameraData(video);

            if (cd == null)
            {
                return;
            }

            // The state before closing decides whether the closed event reports Live or Playback.
            VideoState previousState = video.State;
            SetVideoState(video, VideoState.Closed);

            // Unbinding happens before the stream update so that this camera drops out of the
            // mask.
            Mv3PlusInterop.SdkShellRemoveVideoWindow(cd.VideoPointer);
            cd.Video = null;
            cd.VideoPointer = IntPtr.Zero;

            if (SetPlaybackVideoStream(video.IsAlternateStream))
            {
                FireVideoClosed(video, (previousState == VideoState.Live ? ConnectionType.Live : ConnectionType.Playback));
                FireCommandVideoCompleted(video, Command.VideoClose);
            }
            else
            {
                FireCommandVideoFailed(video, Command.LiveShow, "Failed to close video");
                FireException(new Exception("Failed to close video"));
                SetVideoState(video, VideoState.Closed);
            }

            // Once nothing plays back, the next PlaybackPlay starts from 1x play.
            if (GetActivePlaybackVideoMask() == 0)
            {
                _currentVideoState = VideoState.PlaybackPlaying;
                _currentViewType = ViewInfoType.PlaybackPlay;
                _currentSpeed = Speed.Speed1x;
            }
        }

        /// <summary>
        /// Sends the active playback cameras to the SDK. Any active camera widens the mask to all
        /// channels for 12, 8 or 4 channel counts; for example one camera on an 8-channel device
        /// sends 0xFF. With no active camera, audio inputs are turned off, a final stream setting
        /// is sent and the connection is closed. It returns false only when no connection exists.
        /// </summary>
        public virtual bool SetPlaybackVideoStream(bool isAlternateStream)
        {
            int activeCameraMask = GetActivePlaybackVideoMask();
            int audioMask = VideoAudioMaskForAllChannels; 

            if (_playbackConnectionPointer == IntPtr.Zero)
            {
                return false;
            }

            // Resets speed to 1x and the view to PlaybackPlay before the final stream setting.
            if (activeCameraMask == 0)
            {
                SetDefaultStateAndSpeed();
            }
            if (activeCameraMask > 0)
            {
                if (_channelCount == 12)
                {
                    activeCameraMask = VideoMask12Channel;
                }
                if (_channelCount == 8)
                {
                    activeCameraMask = VideoMask8Channel;
                }
                if (_channelCount == 4)
                {
                    activeCameraMask = VideoMask4Channel;
                }
            }
            if (activeCameraMask == 0)
            {
                for (int camNumber = 0; camNumber < this.Device.AudioInputsEnabled.Count; camNumber++)
                {
                    this.Device.AudioInputsEnabled[camNumber] = false;                
                }                      
                
                // The primary layout puts the camera mask second and metadata third; the alternate
                // layout puts the camera mask fifth and zeroes the primary mask.
                if (!isAlternateStream)
                {
                    Mv3PlusInterop.SdkShellSetStreamInfo(_playbackConnectionPointer, 0x00000000, 0x00000000, 0x00000001, 0x00000000, (uint)_currentViewType, _currentSpeed);
                }
                else
                {
                    Mv3PlusInterop.SdkShellSetStreamInfo(_playbackConnectionPointer, 0x00000000, 0x00000000, 0x00000000, 0x00000000, (uint)_currentViewType, _currentSpeed);
                }
                // Close the playback connection when there are no more local video or snapshots playing
                ConnectionClose(_playbackConnectionPointer);
                _playbackConnectionPointer = IntPtr.Zero;
            }
            else
            {
                if (!isAlternateStream)
                {
                    Mv3PlusInterop.SdkShellSetStreamInfo(_playbackConnectionPointer, (uint)activeCameraMask, (uint)audioMask, MetaMap, 0x00000000, (uint)_currentViewType, _currentSpeed);//SingleStream
                }
                else
                {
                    Mv3PlusInterop.SdkShellSetStreamInfo(_playbackConnectionPointer, 0x00000000, 0x00000FFF, 0x00000000, (uint)activeCameraMask, (uint)_currentViewType, _currentSpeed);
                }               
                                            
            }

            // Still true after the connection closes.
            return true;
        }

        /// <summary>
        /// For  Playing Playback with alternate stram
        /// </summary>
        /// <param name="isAlternateStream"></param>
        /// <returns></returns>
        public virtual bool SetPlaybackControlVideoStream(bool isAlternateStream)
        {
            // Same as SetPlaybackVideoStream except that the primary stream sends a metadata map
            // of 1 and closing sends no final stream setting. Resume, pause, rewind, fast forward
            // and frame stepping use it.
            int activeCameraMask = GetActivePlaybackVideoMask();
            int audioMask = VideoAudioMaskForAllChannels;

            if (_playbackConnectionPointer == IntPtr.Zero)
            {
                return false;
            }

            if (activeCameraMask == 0)
            {
                SetDefaultStateAndSpeed();
            }
            if (activeCameraMask > 0)
            {
                if (_channelCount == 12)
                {
                    activeCameraMask = VideoMask12Channel;
                }
                if (_channelCount == 8)
                {
                    activeCameraMask = VideoMask8Channel;
                }
                if (_channelCount == 4)
                {
                    activeCameraMask = VideoMask4Channel;
                }
            }
            if (activeCameraMask == 0)
            {
                for (int camNumber = 0; camNumber < this.Device.AudioInputsEnabled.Count; camNumber++)
                {
                    this.Device.AudioInputsEnabled[camNumber] = false;
                }

                // Close the playback connection when there are no more local video or snapshots playing
                ConnectionClose(_playbackConnectionPointer);
                _playbackConnectionPointer = IntPtr.Zero;
            }
            else
            {
                if (!isAlternateStream)
                {
                    Mv3PlusInterop.SdkShellSetStreamInfo(_playbackConnectionPointer, (uint)activeCameraMask, (uint)audioMask, 0x00000001, 0x00000000, (uint)_currentViewType, _currentSpeed);
                }
                else
                {
                    Mv3PlusInterop.SdkShellSetStreamInfo(_playbackConnectionPointer, 0x00000000, (uint)audioMask, 0x00000000, (uint)activeCameraMask, (uint)_currentViewType, _currentSpeed);
                }
            }

            return true;
        }

        /// <summary>
        /// Converts to seconds since 1970; true when the SDK returns 0.
        /// </summary>
        protected bool SetPlayVideoTime(DateTime time)
        {
            int seconds = ConvertDateTimeToSeconds(time);
            return Mv3PlusInterop.SdkShellSetPlayTime(_playbackConnectionPointer, 0x00000001, seconds, 10) == 0 ? true : false;
        }

        /// <summary>
        /// Routes enabled audio: both inputs give 11 in and 12 out, only the first gives 11 for
        /// both, only the second gives 12 for both, and neither gives 0 for both.
        /// </summary>
        protected void SetPlaybackAudioChannels()
        {
            int inAudioChannel = 0;
            int outAudioChannel = 0;

            if (Device.AudioInputsEnabled[0] && Device.AudioInputsEnabled[1])
            {
                inAudioChannel = 11;
                outAudioChannel = 12;
            }
            else if (Device.AudioInputsEnabled[0])
            {
                inAudioChannel = 11;
                outAudioChannel = 11;
            }
            else if (Device.AudioInputsEnabled[1])
            {
                inAudioChannel = 12;
                outAudioChannel = 12;
            }
            Mv3PlusInterop.SdkShellSetAudioCH(_playbackConnectionPointer, inAudioChannel, _playbackConnectionPointer, outAudioChannel);

        }

        /// <summary>
        /// Channels are one-based here, so camera 0 uses channel 1; disabling sends 0 for both
        /// directions.
        /// </summary>
        protected void SetPlaybackAudioChannel(Video video, bool doEnable)
        {
            if (video == null)
            {
                return;
            }

            IntPtr playbackPointer = this._playbackConnectionPointer;
            int inAudioChannel = 0;
            int outAudioChannel = 0;

            if (doEnable)
            {
                inAudioChannel = video.Camera.Number + 1;
                outAudioChannel = video.Camera.Number + 1;
            }

            Mv3PlusInterop.SdkShellSetAudioCH(_playbackConnectionPointer, inAudioChannel, _playbackConnectionPointer, outAudioChannel);

        }

        /// <summary>
        /// A speed equal to one of the listed values is cast to Speed by its integer part, so 4.0
        /// gives (Speed)4. An unlisted speed gets the configured default index cast to Speed. Any
        /// other state gives 1x.
        /// </summary>
        public Speed GetSupportedFastForwardRewindSpeed(VideoState state, float speed)
        {
            if (state == VideoState.PlaybackFastForwarding)
            {
                for (int index = 0; index < Capabilities.PlaybackFastForwardSpeeds.Length; index++)
                {
                    if (Capabilities.PlaybackFastForwardSpeeds[index] == speed)
                    {
                        return (Speed)((int)speed);
                    }
                }

                return (Speed)Capabilities.PlaybackFastForwardSpeedsDefaultIndex;
            }
            else if (state == VideoState.PlaybackRewinding)
            {
                for (int index = 0; index < Capabilities.PlaybackRewindSpeeds.Length; index++)
                {
                    if (Capabilities.PlaybackRewindSpeeds[index] == speed)
                    {
                        return (Speed)((int)speed);
                    }
                }

                return (Speed)Capabilities.PlaybackRewindSpeedsDefaultIndex;
            }
            else
            {
                return Speed.Speed1x;
            }
        }

        /// <summary>
        /// Updates every open video of the same kind as the given video: live videos for a live
        /// command, playback videos for a playback command, each playback video also getting the
        /// current speed index.
        /// </summary>
        public void FireAllVideoStateChanged(Video video, VideoState state)
        {
            foreach (CameraData cameraData in _cameraData.Values)
            {
                if (cameraData.HasVideo)
                {
                    if (cameraData.Video.IsLive && video.IsPlayback)
                    {
                        continue;
                    }

                    if (cameraData.Video.IsPlayback && video.IsLive)
                    {
                        continue;
                    }

                    if (video.IsPlayback)
                    {
                        cameraData.Video.PlaybackSpeedIndex = GetCurrnetPlaybackSpeedIndex();
                        SetVideoState(cameraData.Video, state);
                    }
                    if (video.IsLive)
                    {
                        SetVideoState(cameraData.Video, state);
                    }
                }
            }
        }

        /// <summary>
        /// Position of the current speed in the fast-forward list, or 0 when it is not listed (for
        /// example Speed0x, unless 0 is listed).
        /// </summary>
        private int GetCurrnetPlaybackSpeedIndex()
        {
            for (int index = 0; index < Capabilities.PlaybackFastForwardSpeeds.Length; index++)
            {
                if (Capabilities.PlaybackFastForwardSpeeds[index] == (int)_currentSpeed)
                {
                    return index;
                }
            }
            return 0;
        }

        protected void SetDefaultStateAndSpeed()
        {
            _currentSpeed = Speed.Speed1x;
            _currentViewType = ViewInfoType.PlaybackPlay;
        }

        /// <summary>
        /// Each open, non-closed video with a drawing surface gets a fresh snapshot stretched over
        /// its background. A camera without a window gets a null image.
        /// </summary>
        protected void TakeSnapShotOnPause()
        {
            foreach (CameraData cameraData in _cameraData.Values)
            {                               
                if (cameraData.Video != null && cameraData.HasVideo && cameraData.Video.State != VideoState.Closed && cameraData.Video.DrawingSurface != null)
                {
                    cameraData.Video.DrawingSurface.BackgroundImage = ExportSnapshot(cameraData.Video);
                    cameraData.Video.DrawingSurface.BackgroundImageLayout = ImageLayout.Stretch;
                }
            }
        }

        /// <summary>
        /// Chooses the view for the next play and resets state. Playing or paused gives play at 1x;
        /// frame stepping gives OpenSpecifyTime at 1x; rewinding or fast-forwarding keeps its state
        /// and speed with the play view.
        /// </summary>
        protected ViewInfoType GetPlaybackPlayViewState()
        {
            switch (_currentVideoState)
            {
                case VideoState.PlaybackPlaying:
                    _currentVideoState = VideoState.PlaybackPlaying;
                    _currentSpeed = Speed.Speed1x;
                    return ViewInfoType.PlaybackPlay;

                case VideoState.PlaybackPaused:
                    _currentVideoState = VideoState.PlaybackPlaying;
                    _currentSpeed = Speed.Speed1x;
                    return ViewInfoType.PlaybackPlay;

                case VideoState.PlaybackFramePrevious:
                case VideoState.PlaybackFrameNext:
                    _currentVideoState = VideoState.PlaybackPlaying;
                    _currentSpeed = Speed.Speed1x;
                    return ViewInfoType.OpenSpecifyTime;

                case VideoState.PlaybackRewinding:
                    _currentVideoState = VideoState.PlaybackRewinding;
                    return ViewInfoType.PlaybackPlay;

                case VideoState.PlaybackFastForwarding:
                    _currentVideoState = VideoState.PlaybackFastForwarding;
                    return ViewInfoType.PlaybackPlay;

                default:
                    return ViewInfoType.PlaybackPlay;
            }
        }

        /// <summary>
        /// A zero-size control marks the window minimized. While paused or frame-stepped it
        /// refreshes the background snapshots, ignoring a resize whose elapsed Seconds component is
        /// 0. It counts resize calls and, once the count reaches the number of active videos,
        /// resets the count and clears the minimized flag.
        /// </summary>
        protected void videoControl_Resize(object sender, EventArgs e)
        {
            Control ctl = (Control)sender;
            if (ctl.Height == 0 || ctl.Width == 0)
            {
                isFormMainimized = true;
                return;
            }
            // Control may resize every millisecond or so when dragging a corner of the resizable window
            if (_currentVideoState == VideoState.PlaybackFramePrevious || _currentVideoState == VideoState.PlaybackFrameNext || _currentVideoState == VideoState.PlaybackPaused)
            {
                if (DateTime.Now.Subtract(_lastControlResizeTime).Seconds == 0)
                {
                    return;
                }

                TakeSnapShotOnPause();
                _lastControlResizeTime = DateTime.Now;
            }

            if (GetActiveVideoCount() <= 0)
            {
                return;
            }
            resizeCallsCount++;
            if (resizeCallsCount < GetActiveVideoCount())
            {
                return;
            }

            if (isFormMainimized)
            {
                isFormMainimized = false;
            }

            resizeCallsCount = 0;
        }

        private void RefreshWindow()
        {
            Mv3PlusInterop.SdkShellUpdateWindow(0);
        }

        /// <summary>
        /// Redraws SDK windows and restarts the resize count, but only while some video is active.
        /// </summary>
        protected void videoControl_DoubleClick(object sender, EventArgs e)
        {
            if (GetActiveVideoCount() > 0)
            {
                Mv3PlusInterop.SdkShellUpdateWindow(0);
                resizeCallsCount = 0;
            }
        }

        /// <summary>
        /// Counts cameras whose bound video is live or playback.
        /// </summary>
        protected int GetActiveVideoCount()
        {
            int count = 0;

            foreach (CameraData cameraData in _cameraData.Values)
            {
                if (!cameraData.HasVideo)
                {
                    continue;
                }

                if (cameraData.Video.IsLive || cameraData.Video.IsPlayback)
                {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// Closes a playback video without raising VideoClosed and without unbinding it, then
        /// rebuilds the stream; SwitchToLive uses it before showing live video.
        /// </summary>
        public virtual void PlaybackStopSilent(Video video)
        {
            CameraData cd = GetCameraData(video);

            SetVideoState(video, VideoState.Closed);

            Mv3PlusInterop.SdkShellRemoveVideoWindow(cd.VideoPointer);

            if (SetPlaybackVideoStream(video.IsAlternateStream))
            {
                FireCommandVideoCompleted(video, Command.VideoClose);
            }
        }

        /// <summary>
        /// Each camera with a playback video is stopped quietly and then shown live.
        /// </summary>
        protected void SwitchToLive()
        {
            foreach (CameraData cameraData in _cameraData.Values)
            {
                if (!cameraData.HasVideo)
                {
                    continue;
                }

                if (cameraData.Video.IsPlayback)
                {
                    PlaybackStopSilent(cameraData.Video);
                    LiveVideoShow(cameraData.Video);
                }
            }
        }
        #endregion // End of Playback

        #region Disk Analysis

        /// <summary>
        /// Loads the device's recording range, then searches it for alarms and video loss on every
        /// channel in a background worker; the results are raised once the worker completes.
        /// </summary>
        public override void DiskAnalysisRetrieve()
        {
            LoadDeviceRecordingDateParameters();

            _diskAnalysisWorker = new BackgroundWorker();
            _diskAnalysisWorker.WorkerSupportsCancellation = true;
            _diskAnalysisWorker.DoWork += new DoWorkEventHandler(DiskAnalysis_DoWork);
            _diskAnalysisWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DiskAnalysis_RunWorkerCompleted);
            _diskAnalysisWorker.RunWorkerAsync();
        }

        /// <summary>
        /// The aborted event is raised at once, even if no worker was running.
        /// </summary>
        public override void DiskAnalysisAbort()
        {
            if (_diskAnalysisWorker != null && _diskAnalysisWorker.IsBusy)
            {
                _diskAnalysisWorker.CancelAsync();
            }
            FireDiskAnalysisAborted(this.Device);
        }

        protected void DiskAnalysis_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            List<SearchResult> results = new List<SearchResult>();

            if (worker.CancellationPending)
            {
                return;
            }

            // Builds a fresh request covering every channel; DoSearch adds alarm boundaries for
            // disk analysis.
            InitializeSearchRequestForDiskAnalysis(_channelCount);
            DoSearch(SearchType.DiskAnalysis, _diskAnalysisWorker, e);

            // Results are copied before the shared list is cleared.
            results.AddRange(_searchResults);
            _searchResults.Clear();

            e.Result = results;
        }

        /// <summary>
        /// A cancelled run raises nothing here.
        /// </summary>
        protected void DiskAnalysis_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                return;
            }

            FireDiskAnalysisRetrieved(this.Device, e.Result as List<SearchResult>);
        }

        /// <summary>
        /// Creates the shared request if needed, then resets it so no earlier search settings
        /// remain.
        /// </summary>
        private void InitializeSearchRequestForDiskAnalysis(int channelCount)
        {
            if (_searchRequest == null)
            {
                _searchRequest = new SearchRequest();
            }

            ResetSearchRequest();

            _searchRequest.EventTypes.Add(SearchRequestType.Alarms);
            _searchRequest.EventTypes.Add(SearchRequestType.VideoLoss);
            _searchRequest.FromDate = _deviceRecordingStartTime;
            _searchRequest.ToDate = _deviceRecordingEndTime;

            for (int i = 0; i < channelCount; i++)
            {
                _searchRequest.CameraNumbers.Add(i);
            }
        }

        private void ResetSearchRequest()
        {
            _searchRequest.CameraNumbers.Clear();
            _searchRequest.EventTypes.Clear();
            _searchRequest.FromDate = DateTime.MinValue;
            _searchRequest.ToDate = DateTime.MinValue;
            _searchRequest.TextToFind = string.Empty;
            _searchResults.Clear();
        }

        /// <summary>
        /// Splits each camera's results into segments at every start and end and labels each
        /// segment by the results covering it. Example: Alarm 0–30 and NormalVideo 0–60 give
        /// boundaries 0, 0, 30, 60; the segment 0–0 is skipped, 0–30 becomes Alarms and 30–60
        /// becomes NormalVideo.
        /// </summary>
        private List<SearchResult> ConvertSearchResultsToDiskAnalysisResults()
        {
            List<List<SearchResult>> resultsPerCamera = new List<List<SearchResult>>();
            for (int i = 0; i < _channelCount; i++)
            {
                resultsPerCamera.Add(new List<SearchResult>());
            }

            foreach (SearchResult result in _searchResults)
            {
                // Results without a camera (number -1) are left out.
                if (result.CameraNumber >= 0)
                {
                    resultsPerCamera[result.CameraNumber].Add(result);
                }
            }

            List<DateTime> boundaries = new List<DateTime>();
            List<SearchResult> diskAnalysisResults = new List<SearchResult>();
            int cameraNumber = -1;

            for (int channel = 0; channel < _channelCount; channel++)
            {
                boundaries.Clear();
                foreach (SearchResult result in resultsPerCamera[channel])
                {
                    boundaries.Add(result.StartTime);
                    boundaries.Add(result.EndTime);
                    cameraNumber = result.CameraNumber;
                }

                boundaries.Sort();

                for (int i = 0; i < boundaries.Count - 1; i++)
                {
                    DateTime clipStart = boundaries[i];
                    DateTime clipEnd = boundaries[i + 1];
                    if (clipStart == clipEnd)
                    {
                        continue;
                    }

                    // Segments covered by nothing of interest come back as Other and are dropped.
                    SearchResultType clipType = GetClipType(clipStart, clipEnd, resultsPerCamera[channel]);
                    if (clipType != SearchResultType.Other)
                    {
                        diskAnalysisResults.Add(new SearchResult(boundaries[i], boundaries[i + 1], this.Device, cameraNumber, clipType, string.Empty, string.Empty, string.Empty, 0));
                    }
                }
            }

            return diskAnalysisResults;
        }

        /// <summary>
        /// Combines the types of every result that fully contains the segment, then returns Alarms
        /// first, VideoLoss next, NormalVideo last, or Other.
        /// </summary>
        private SearchResultType GetClipType(DateTime startTime, DateTime endTime, List<SearchResult> searchResult)
        {
            SearchResultType clipType = SearchResultType.Other;

            foreach (SearchResult result in searchResult)
            {
                if (startTime >= result.StartTime && endTime <= result.EndTime)
                {
                    clipType |= result.Type;
                }
            }

            if ((clipType & SearchResultType.Alarms) == SearchResultType.Alarms)
            {
                return SearchResultType.Alarms;
            }

            if ((clipType & SearchResultType.VideoLoss) == SearchResultType.VideoLoss)
            {
                return SearchResultType.VideoLoss;
            }

            if ((clipType & SearchResultType.NormalVideo) == SearchResultType.NormalVideo)
            {
                return SearchResultType.NormalVideo;
            }

            return SearchResultType.Other;
        }

        /// <summary>
        /// Empty here; overrides set the recording range used by disk analysis.
        /// </summary>
        protected virtual void LoadDeviceRecordingDateParameters()
        {
        }

        #endregion // End of Disk Analysis

        #region Search

        /// <summary>
        /// Starts a search on a background worker. It raises an exception event, without searching,
        /// when no event type is given or a search is already running.
        /// </summary>
        public override void Search(SearchRequest searchRequest)
        {
            // The previous results are cleared even when the search is then refused.
            _searchResults.Clear();

            if (searchRequest.EventTypes.Count == 0)
            {
                FireException(new Exception("No event types provided"));
                return;
            }

            if (_searchWorker != null)
            {
                if (_searchWorker.IsBusy)
                {
                    FireException(new Exception("Search is in progress..."));
                    return;
                }
            }

            _searchWorker = new BackgroundWorker();
            _searchWorker.DoWork += new DoWorkEventHandler(searchWorker_DoWork);
            _searchWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(searchWorker_RunWorkerCompleted);
            _searchWorker.WorkerSupportsCancellation = true;
            _searchWorker.RunWorkerAsync(searchRequest);
        }

        /// <summary>
        /// Runs on a thread-pool thread. The shared request is replaced by this search's request
        /// before DoSearch reads it.
        /// </summary>
        private void searchWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            _searchRequest = e.Argument as SearchRequest;
            BackgroundWorker worker = sender as BackgroundWorker;
            List<SearchResult> results = new List<SearchResult>();

            DoSearch(SearchType.Search, worker, e);

            results.AddRange(_searchResults);

            e.Result = results;
        }

        /// <summary>
        /// Raises either the abort event or the results followed by 100% progress, then resets the
        /// event SearchAbort waits on.
        /// </summary>
        private void searchWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                FireSearchAborted(_device, _searchRequest);
            }
            else
            {
                FireSearchResultsRetrieved(_device, e.Result as List<SearchResult>);
                FireSearchProgress(_device, 100);
            }
            _searchResetEvent.Reset();
        }

        /// <summary>
        /// Example: cameras 0, 2 and 3 give 1 + 4 + 8 = 13.
        /// </summary>
        private uint GetSearchMask()
        {
            uint searchMask = 0;
            for (int i = 0; i < _searchRequest.CameraNumbers.Count; i++)
            {
                searchMask += (uint) (1 << _searchRequest.CameraNumbers[i]);
            }
            return searchMask;
        }

        /// <summary>
        /// Example: 0x5 gives [0, 2]; 0 gives an empty list.
        /// </summary>
        private List<int> GetCameraNumbers(uint cameraMask)
        {
            List<int> cameraNumbers = new List<int>();
            if (cameraMask == 0)
            {
                return cameraNumbers;
            }
            BitArray bitArray = new BitArray(BitConverter.GetBytes(cameraMask));
            for (int i = 0; i <= bitArray.Count - 1; i++)
            {
                if (bitArray[i])
                {
                    cameraNumbers.Add(i);
                }
            }
            return cameraNumbers;
        }

        /// <summary>
        /// Converts the request's GPS rectangle into SDK search parameters. Each corner magnitude
        /// goes through ConvertFromLatLonFormat; in DVR mode each hemisphere flag is 0 for a
        /// negative coordinate and 1 otherwise, while HDD mode uses fixed flags.
        /// </summary>
        protected MetaSearchParam GetGpsSearchParameters()
        {
            MetaSearchParam metaSearchParameters = new MetaSearchParam();

            double lattitude1 = _searchRequest.GpsRegion.Rectangle.Left;
            double longitude1 = _searchRequest.GpsRegion.Rectangle.Top;
            double lattitude2 = _searchRequest.GpsRegion.Rectangle.Right;
            double longitude2 = _searchRequest.GpsRegion.Rectangle.Bottom;

            // The magnitude is written in the device's degrees-and-minutes form, so 45.7 becomes
            // 45420000; the sign is carried by the hemisphere flags.
            metaSearchParameters.gps_lon1 = ConvertFromLatLonFormat(lattitude1);
            metaSearchParameters.gps_lat1 = ConvertFromLatLonFormat(longitude1);
            metaSearchParameters.gps_lon2 = ConvertFromLatLonFormat(lattitude2);
            metaSearchParameters.gps_lat2 = ConvertFromLatLonFormat(longitude2);
            #region When MODE==1 (DVR)
            if (_modelType == MobileModelType.Dvr)
            {
                metaSearchParameters.mode = 1;
                metaSearchParameters.range = 0;
                metaSearchParameters.gps_lon1_ew = (byte)(lattitude1 < 0 ? 0 : 1);
                metaSearchParameters.gps_lat1_sn = (byte)(longitude1 < 0 ? 0 : 1);
                metaSearchParameters.gps_lon2_ew = (byte)(lattitude2 < 0 ? 0 : 1);
                metaSearchParameters.gps_lat2_sn = (byte)(longitude2 < 0 ? 0 : 1);
            }
            #endregion
            #region When Mode==1 (HDD)
            else if (_modelType == MobileModelType.Hdd)
            {
                // The signs of the rectangle are not used in this mode.
                metaSearchParameters.gps_inout = 3; //valid
                metaSearchParameters.gps_lat1_sn = 0x01; //North
                metaSearchParameters.gps_lat2_sn = 0x01; //North
                metaSearchParameters.gps_lon1_ew = 0x00;//East
                metaSearchParameters.gps_lon2_ew = 0x00;//East
            }
            #endregion
            return metaSearchParameters;
        }

        /// <summary>
        /// Runs one SDK event search for the shared request and appends matching results to
        /// _searchResults. Each result is shifted by its own time zone, filtered by the requested
        /// types and split at a DST start when needed. Failures are raised as exception events, and
        /// the search connection is closed in every case.
        /// </summary>
        protected virtual void DoSearch(SearchType type, BackgroundWorker worker, DoWorkEventArgs e)
        {
            uint cameraMask = GetSearchMask();

            // A From date before 1980 becomes ten years before now.
            if (_searchRequest.FromDate < new DateTime(1980, 1, 1, 0, 0, 0))
            {
                _searchRequest.FromDate = DateTime.Now.AddYears(-10);
            }
            // The request is in device-local time, so both ends go through the
            // daylight-saving-aware UTC conversion.
            int fromDate = ConvertDateTimeToSeconds(ConvertToUtcTime(_searchRequest.FromDate));
            int toDate = ConvertDateTimeToSeconds(ConvertToUtcTime(_searchRequest.ToDate));

            int bitmask = 0;
            bool doDiffSev = false;

            MetaSearchParam metaSearchParameter = new MetaSearchParam();
            IntPtr gpsPtr = IntPtr.Zero;
            IntPtr videoSearchResult = IntPtr.Zero;
            try
            {
                // Refreshes v_index over HTTP before each search.
                GetVehicleIndex();

                bitmask += (int)SearchBitMasks.SDK_SEARCH_NORMAL;
                // Normal-video records are kept only when alarm boundaries are requested, which
                // happens for disk analysis or an All search.
                if (type == SearchType.DiskAnalysis || _searchRequest.ContainsEvent(SearchRequestType.All))
                {
                    bitmask += (int)SearchBitMasks.SDK_ET_SEARCH_ALARM_BOUNDARY;
                    doDiffSev = true;
                }

                if (_searchRequest.ContainsEvent(SearchRequestType.Alarms) || _searchRequest.ContainsEvent(SearchRequestType.All))
                {
                    bitmask += (int)SearchBitMasks.SDK_SEARCH_ALARM_VIDEO;
                    bitmask += (int)SearchBitMasks.SDK_SEARCH_SENSOR;
                    bitmask += (int)SearchBitMasks.SDK_SEARCH_VEHICLE;
                }
                if (_searchRequest.ContainsEvent(SearchRequestType.Accelerometer) || _searchRequest.ContainsEvent(SearchRequestType.All))
                {
                    bitmask += (int)SearchBitMasks.SDK_SEACH_GSENSOR;
                }
                if (_searchRequest.ContainsEvent(SearchRequestType.VideoLoss) || _searchRequest.ContainsEvent(SearchRequestType.All))
                {
                    bitmask += (int)SearchBitMasks.SDK_SEARCH_VIDEO_LOSS;
                }
                if (_searchRequest.ContainsEvent(SearchRequestType.Event) || _searchRequest.ContainsEvent(SearchRequestType.All))
                {
                    bitmask += (int)SearchBitMasks.SDK_SEARCH_OTHER_EVENT;
                }

                // These are the defaults; a GPS search replaces the whole structure below.
                metaSearchParameter.AlarmIndex = VideoMask8Channel;
                metaSearchParameter.VehicleIndex = _PrimaryStreamPlaybackVideoMap;

                // A mask that covers every channel is widened to all 32 bits; for example all 12
                // cameras give 0xFFF, which becomes 0xFFFFFFFF.
                if (_channelCount == 12)
                {
                    if (cameraMask == VideoMask12Channel)//AllOn mask
                    {
                        cameraMask = 0xffffffff;
                    }
                }
                else if (_channelCount == 8)
                {
                    if (cameraMask == VideoMask8Channel)//AllOn mask
                    {
                        cameraMask = 0xffffffff;
                    }
                }
                else if (_channelCount == 4)
                {
                    if (cameraMask == VideoMask4Channel)//AllOn mask
                    {
                        cameraMask = 0xffffffff;
                    }
                }

                // An empty camera selection also searches all channels.
                if (cameraMask == 0)
                {
                    cameraMask = 0xffffffff;
                }

                #region GPS Search
                if (_searchRequest.ContainsEvent(SearchRequestType.GpsSearch))
                {
                    metaSearchParameter = GetGpsSearchParameters();
                    if (_modelType == MobileModelType.Dvr)
                    {
                        bitmask += (int)SearchBitMasks.SDK_ET_SEARCH_META;
                    }
                    else if (_modelType == MobileModelType.Hdd)
                    {
                        bitmask += (int)SearchBitMasks.SDK_SEARCH_GPS;
                    }
                }
                #endregion GPS Search

                // Each search opens its own connection from the current _deviceParam.
                _searchConnectionPointer = ConnectionCreate(ViewType.Search);
                if (_searchConnectionPointer == IntPtr.Zero)
                {
                    FireException(new Exception(string.Format("Failed to search on the device {0}", this.Device.Title)));
                    return;
                }

                // A cancel that arrives before the SDK search starts ends the worker as cancelled.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                _searchResetEvent.Set();
                // The count is read after SdkShellSearchEventList returns.
                Mv3PlusInterop.SdkShellSearchEventList(_searchConnectionPointer, cameraMask, fromDate, toDate, (uint)bitmask, metaSearchParameter);
                int resultCount = Mv3PlusInterop.SdkShellGetSearchEventCount(_searchConnectionPointer);
                int sizeThis = Marshal.SizeOf(typeof(SearchResultInfo));
                // One buffer holds every item, each item taking Marshal.SizeOf(SearchResultInfo)
                // bytes.
                videoSearchResult = Marshal.AllocHGlobal((Marshal.SizeOf(typeof(SearchResultInfo)) * resultCount));
                int readIndex = 0;
                int eventAmount = 0;
                // Reads from index 0 with resultCount - 1 as the amount argument. eventAmount
                // reports how many items were written, and only those are parsed.
                int readAmount = resultCount - 1;
                Mv3PlusInterop.SdkShellGetSearchEventItem(_searchConnectionPointer, readIndex, readAmount, out eventAmount, ref gpsPtr, videoSearchResult);

                // A cancel between items stops the loop, keeping the results added so far.
                for (int i = 0; i < eventAmount; i++)
                {
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    SearchResultInfo videoSearch = new SearchResultInfo();
                    // Items are read at fixed offsets.
                    videoSearch = (SearchResultInfo)Marshal.PtrToStructure(new IntPtr(videoSearchResult.ToInt64() + (sizeThis * i)), typeof(SearchResultInfo));

                    // SDK times are seconds since 1970, cast to int before conversion.
                    DateTime start = _baseTime.AddSeconds((int)videoSearch.StartTime);
                    DateTime end = _baseTime.AddSeconds((int)videoSearch.EndTime);
                    TimeSpan preTime = new TimeSpan(0, (int)videoSearch.ucPre, 0);
                    TimeSpan postTime = new TimeSpan(0, (int)videoSearch.ucPost, 0);
                    // Priority 2 is High, 1 is Medium, 0 is Low; any other value stays None.
                    SearchResultPriority priority = SearchResultPriority.None;
                    if (videoSearch.priority == 2)
                    {
                        priority = SearchResultPriority.High;
                    }
                    if (videoSearch.priority == 1)
                    {
                        priority = SearchResultPriority.Medium;
                    }
                    if (videoSearch.priority == 0)
                    {
                        priority = SearchResultPriority.Low;
                    }

                    // Zero-length and reversed items are skipped.
                    if ((start == end) || (start > end))
                    {
                        continue;
                    }

                    // Each item carries its own offset in 15-minute steps plus DST minutes; for
                    // example -20 and 60 move it by -240 minutes.
                    int timeOffset = (videoSearch.offset * 15) + videoSearch.dst;
                    start = start.AddMinutes(timeOffset);
                    end = end.AddMinutes(timeOffset);

                    // Alarm, event and accelerometer items are kept only when their type or All
                    // was requested.
                    _searchResulType = GetSearchResultType((int)videoSearch.uiEventType);
                    if (_searchResulType == SearchResultType.Alarms && (!(_searchRequest.EventTypes.Contains(SearchRequestType.Alarms) || _searchRequest.EventTypes.Contains(SearchRequestType.All))))
                    {
                        continue;
                    }
                    if (_searchResulType == SearchResultType.Event && (!(_searchRequest.EventTypes.Contains(SearchRequestType.Event) || _searchRequest.EventTypes.Contains(SearchRequestType.All))))
                    {
                        continue;
                    }
                    if (_searchResulType == SearchResultType.AccelerometerEvent && (!(_searchRequest.EventTypes.Contains(SearchRequestType.Accelerometer) || _searchRequest.EventTypes.Contains(SearchRequestType.All))))
                    {
                        continue;
                    }
                    if (!doDiffSev && _searchResulType == SearchResultType.NormalVideo)
                    {
                        continue;
                    }

                    // Only NormalVideo and VideoLoss items get a camera number, taken from the
                    // lowest bit of the channel map; other types use -1.
                    int CameraNumber = -1;
                    List<int> chanelList = GetCameraNumbers(videoSearch.chnmap);
                    if (chanelList.Count > 0)
                    {
                        if ((_searchResulType == SearchResultType.NormalVideo) ||
                            (_searchResulType == SearchResultType.VideoLoss))
                        {
                            CameraNumber = chanelList[0];
                        }
                    }

                    // Example with a DST start at 02:00: an alarm from 01:30 to 02:30 becomes
                    // 01:30–02:00 and 03:00:01–03:30.
                    bool checkDSTStartToSplit = false;
                    if (_searchResulType == SearchResultType.Alarms || _searchResulType == SearchResultType.VideoLoss)
                    {
                        checkDSTStartToSplit = CheckDSTStartToSplitSearchResult(start, end);
                    }
                    if (checkDSTStartToSplit)
                    {
                        DateTime alarmStartTime = start;
                        DateTime alarmEndTime = GetDaylightSavingsStartTime(start);
                        DateTime shiftedAlarmStartTime = GetDaylightSavingsShiftTime(start);
                        DateTime shiftedAlarmEndTime = GetDaylightSavingsShiftedAlarmEndTime(end);
                        this._searchResults.Add(new SearchResult(alarmStartTime, alarmEndTime, this.Device, CameraNumber, _searchResulType, string.Empty, GetAlarmTitle(_searchResulType, (int)videoSearch.a_index), string.Empty, 0, preTime, postTime, priority));
                        this._searchResults.Add(new SearchResult(shiftedAlarmStartTime, shiftedAlarmEndTime, this.Device, CameraNumber, _searchResulType, string.Empty, GetAlarmTitle(_searchResulType, (int)videoSearch.a_index), string.Empty, 0, preTime, postTime, priority));
                    }
                    else
                    {
                        this._searchResults.Add(new SearchResult(start, end, this.Device, CameraNumber, _searchResulType, string.Empty, GetAlarmTitle(_searchResulType, (int)videoSearch.a_index), string.Empty, 0, preTime, postTime, priority));
                    }

                }
            }
            catch (Exception eSearch)
            {
                // The exception is raised as an event, so the worker still completes normally with
                // any results found so far.
                FireException(eSearch);
            }
            finally
            {
                // Runs even after an early return; both calls do nothing for IntPtr.Zero.
                Marshal.FreeHGlobal(videoSearchResult);
                ConnectionClose(_searchConnectionPointer);
            }
        }

        /// <summary>
        /// Returns the structure with a full channel map for 4, 8 or 12 cameras; any other camera
        /// count leaves chnmap unchanged.
        /// </summary>
        public SearchResultInfo GetChannelMapForAlarm(SearchResultInfo alarmData)
        {

            if (this.Device.Cameras.Count == 4)
            {
                alarmData.chnmap = VideoMask4Channel; //chnMap f for 4 channels
            }
            else if (this.Device.Cameras.Count == 8)
            {
                alarmData.chnmap = VideoMask8Channel; //chnMap ff for 8
            }
            else if (this.Device.Cameras.Count == 12)
            {
                alarmData.chnmap = VideoMask12Channel; //chnMap fff for 12
            }
            return alarmData;
        }

        /// <summary>
        /// Alarm, event and accelerometer results are titled from the device's event list by index;
        /// an out-of-range index or any other type gives an empty title.
        /// </summary>
        protected string GetAlarmTitle(SearchResultType type, int alarmNumber)
        {
            switch (type)
            {
                case SearchResultType.Alarms:
                case SearchResultType.Event:
                case SearchResultType.AccelerometerEvent:
                    {
                        if (this.Device.EventsList.Count <= alarmNumber)
                        {
                            return string.Empty;
                        }
                        return Device.EventsList[alarmNumber].Title;
                    }
                default:
                    break;
            }
            return string.Empty;
        }

        /// <summary>
        /// Fixed titles for known event codes; any other code is "System Event".
        /// </summary>
        protected string GetEventTitle(int type)
        {
            switch (type)
            {
                case (int)SearchTypes.ET_SEARCH_SPEED:
                    return "High Speed";
                case (int)SearchTypes.ET_SEARCH_IMPACT_SENSOR:
                    return "Impact Sensor";
                case (int)SearchTypes.ET_SEARCH_GSENSOR:
                    return "Accelerometer Event";
                case (int)SearchTypes.ET_SEARCH_POWER_ON:
                    return "Power On";
                case (int)SearchTypes.ET_SEARCH_HDD_ERROR:
                    return "Hard Drive Fault";
                case (int)SearchTypes.ET_SEARCH_SYSTEM_ERROR:
                    return "System Fault";
                default:
                    return "System Event";
            }
        }

        /// <summary>
        /// Maps SDK event codes to result types; unknown codes count as NormalVideo.
        /// </summary>
        protected SearchResultType GetSearchResultType(int type)
        {
            switch (type)
            {
                case (int)SearchTypes.ET_SEARCH_ALARM_BOUNDARY:
                    return SearchResultType.Alarms;

                case (int)SearchTypes.ET_SEARCH_VIDEO_LOSS:
                    return SearchResultType.VideoLoss;

                case (int)SearchTypes.ET_SEARCH_SPEED:
                case (int)SearchTypes.ET_SEARCH_IMPACT_SENSOR:
                    return SearchResultType.Event;

                case (int)SearchTypes.ET_SEARCH_GSENSOR:
                    return SearchResultType.AccelerometerEvent;

                case (int)SearchTypes.ET_SEARCH_POWER_ON:
                case (int)SearchTypes.ET_SEARCH_HDD_ERROR:
                case (int)SearchTypes.ET_SEARCH_SYSTEM_ERROR:
                    return SearchResultType.SystemEvent;

                case (int)SearchTypes.ET_SEARCH_META:
                case (int)SearchTypes.ET_SEARCH_NOT_V:
                case (int)SearchTypes.ET_SEARCH_GPS:
                    return SearchResultType.GpsSearch;

                case (int)SearchTypes.ET_SEARCH_NORMAL:
                    return SearchResultType.NormalVideo;

                default:
                    return SearchResultType.NormalVideo;
            }
        }

        /// <summary>
        /// Requests cancellation, waits up to 2000 ms for the search to begin, then tells the SDK
        /// to stop the search on the search connection.
        /// </summary>
        public override void SearchAbort()
        {
            if (_searchWorker == null)
            {
                return;
            }

            if (_searchWorker.IsBusy)
            {
                _searchWorker.CancelAsync();
                _searchResetEvent.WaitOne(MAX_FILE_SIZE);
                if (_searchConnectionPointer != IntPtr.Zero)
                {
                    Mv3PlusInterop.SdkShellStopSearchEvent(_searchConnectionPointer);
                }
            }
        }

        #endregion // End of Search

        #region Export

        /// <summary>
        /// Exceptions from the export are raised as events instead of being thrown.
        /// </summary>
        public override void ExportVideo(Video[] videos, string filePath, DateTime startTime, DateTime endTime)
        {
            try
            {
                ExportVideo(videos, filePath, startTime, endTime, null);
            }
            catch (Exception ex)
            {
                FireException(ex);
            }
        }

        public override void ExportVideo(Video[] videos, string filePath, DateTime startTime, DateTime endTime, string state)
        {
            ExportVideo(videos, filePath, startTime, endTime, state, 0, string.Empty);
        }

        /// <summary>
        /// Remembers the export running before the call, so start actions run only when
        /// DoVideoExport created a new export that survived its own failure handling.
        /// </summary>
        public override void ExportVideo(Video[] videos, string filePath, DateTime startTime, DateTime endTime, string stateXml, uint maxFileSize, string applicationData)
        {
            VideoExportData runningExport = _videoExportData;
            DoVideoExport(videos, filePath, startTime, endTime, stateXml, maxFileSize, applicationData);
            if (_videoExportData != null && _videoExportData != runningExport)
            {
                // Progress checking begins on the first video's camera, and the ExportStart
                // completion is raised.
                GetCameraData(_videoExportData.Videos[0]).ExportProgressCheckTimer.Start();
                FireCommandVideoCompleted(videos[0], Command.ExportStart);
            }
        }

        /// <summary>
        /// Starts an SDK archive of the given cameras and time range into a file, resuming from a
        /// saved state when one is given. It records the export in _videoExportData and prepares
        /// its progress timer. Failures clear _videoExportData and raise failure events; completion
        /// is reported later through ProcessArchiveStatus.
        /// </summary>
        protected void DoVideoExport(Video[] videos, string filePath, DateTime startTime, DateTime endTime, string stateXml, uint maxFileSize, string applicationData)
        {
            // Times before 1970, an export already running and an empty video list all return
            // without any event.
            if (startTime < _baseTime || endTime < _baseTime)
            {
                return;
            }

            if (_videoExportData != null)
            {
                return;
            }

            if (videos.Length == 0)
            {
                return;
            }

            //for file write of IMG, it's required that filename part(without directory) be at most 185 bytes as XmlConfig special handling(i.e, +8 chars)
            try
            {
                // The name is cut before the character preceding the first exported extension; for
                // example "cam1.ext.part" becomes "cam1.ext" and then "cam1". Names of 185
                // characters or more throw.
                string fileNameWithoutPath = Path.GetFileNameWithoutExtension(filePath);
                int startIndex = fileNameWithoutPath.IndexOf(_deviceCapabilities.ExportedVideoFileExtensions[0]);
                if (startIndex > 0)
                {
                    fileNameWithoutPath = fileNameWithoutPath.Substring(0, startIndex - 1);
                }

                if (fileNameWithoutPath.Length >= 185)
                {
                    throw new Exception(CoordinatorText.GetText(TextId.EverfocusMv3PlusVideoExportFilenameTooLong));
                }

                // Created before the connection so that concurrent calls see an export in
                // progress.
                _videoExportData = new VideoExportData();


                // If exporting a partial video file, we must first connect to the file, just like in playback
                if (videos[0].IsLocalFilePlayback)
                {
                    // A local file export first reads the file's tag and header, then switches to
                    // the alternate stream if the header map needs it and loads the file's time
                    // zone.
                    _deviceParam.dwModal = MobileModelType.Image;
                    _deviceParam.dwDeviceType = MobileDeviceType.File;

                    _deviceParam.szFileName = videos[0].LocalFilePlayback.Filepath;
                    VideoFileTag videoFileTag = new VideoFileTag();
                    if (Path.GetExtension(videos[0].LocalFilePlayback.Filepath).TrimStart('.').Contains("partial"))
                    {
                        videoFileTag = GetVideoPartialFileTag(videos[0].LocalFilePlayback.Filepath);
                    }
                    else
                    {
                        videoFileTag.LoadFromFile(videos[0].LocalFilePlayback.Filepath);
                    }
                    GetFileInfoDictionary(videos[0].LocalFilePlayback.Filepath, videos[0]);

                    if (_PlaybackVideoMap > _PrimaryStreamPlaybackVideoMap)
                    {
                        videos[0].IsAlternateStream = true;
                    }

                    if (videoFileTag != null)
                    {
                        ConvertTimeZoneIntoMinutesFromVideoFooter(videoFileTag.TimeZoneOffset);
                    }
                }

                // Open a connection dedicated for this video export

                IntPtr deviceParam = ConnectionCreate(ViewType.Archive);
                // Fails when the archive connection could not be opened.
                if (_videoExportData == null || deviceParam == IntPtr.Zero)
                {
                    throw new Exception(string.Format("Error while archiving the video of Device {0}", this.Device.Address));
                }
                _videoExportData.ArchiveConnectionPointer = deviceParam;
                List<int> cameraNumbers = new List<int>();
                foreach (Video videoitem in videos)
                {
                    _videoExportData.Videos.Add(videoitem);
                    cameraNumbers.Add(videoitem.Camera.Number);

                    if (!_cameraData.ContainsKey(videoitem.Camera))
                    {
                        _cameraData.Add(videoitem.Camera, new CameraData());
                    }
                }
                // The mask covers every exported camera, shifted 16 bits for the alternate stream.
                _videoExportData.CameraMask = GetCameraMask(cameraNumbers, videos[0].IsAlternateStream);
                _videoExportData.DeviceType = videos[0].Camera.Device.Type;
                // The end time uses the end-time conversion, which keeps the last DST hour.
                _videoExportData.VideoFile.StartTime = ConvertToUtcTime(startTime);
                _videoExportData.VideoFile.EndTime = ConvertToUtcTime(endTime, true);
                _videoExportData.VideoFile.Filepath = filePath;
                _videoExportData.VideoFile.ApplicationData = applicationData;
                _videoExportData.MaxFileSize = maxFileSize;
                _videoExportData.ApplicationData = applicationData;

                string _lastArchiveState = string.Empty;
                string _lastArchiveFilename = string.Empty;
                int _lastArchiveSeqNo = 0;

                // A saved state supplies the last block id, the last file name and its sequence
                // number.
                if (!string.IsNullOrEmpty(stateXml))
                {
                    DeserializeExportStateFromXml(stateXml, out _lastArchiveState, out _lastArchiveFilename, out _lastArchiveSeqNo);
                }

                // A missing or non-numeric state sets LastBlockId to UInt32.MaxValue, meaning
                // there is no block to resume from.
                if (!UInt32.TryParse(_lastArchiveState, out _videoExportData.LastBlockId))
                {
                    _videoExportData.LastBlockId = UInt32.MaxValue;
                }

                // Progress is kept on the first video's camera data.
                CameraData cameraData = GetCameraData(_videoExportData.Videos[0]);
                cameraData.Video = _videoExportData.Videos[0];
                cameraData.ExportFileProgressActual = 0;
                cameraData.VideoExportRetryCount = 0;
                cameraData.VideoExportPercentage = 0;
                // The timer fires once per start; ExportProgressCheckTimer_Elapsed restarts it
                // after each report.
                cameraData.ExportProgressCheckTimer.Interval = 1000;
                cameraData.ExportProgressCheckTimer.AutoReset = false;
                cameraData.ExportProgressCheckTimer.Elapsed += new System.Timers.ElapsedEventHandler(ExportProgressCheckTimer_Elapsed);

                // Set the name of the last archived file
                _videoExportData.LastArchiveFilename = _lastArchiveFilename;
                _videoExportData.ArchivedFileSeqNo = _lastArchiveSeqNo;

                // Audio is included for both sound channels when the first video has audio input
                // enabled.
                uint IncludeAudio = 0;
                if (_videoExportData.Videos[0].IsAudioInputEnabled)
                {
                    IncludeAudio = (uint)MobileSoundChannel.First | (uint)MobileSoundChannel.Second;
                }
                int startTimeInSeconds = ConvertDateTimeToSeconds(_videoExportData.VideoFile.StartTime);
                int endTimeInSeconds = ConvertDateTimeToSeconds(_videoExportData.VideoFile.EndTime);

                string videoFileName;
                // When resuming, the last archived file lives in the target's directory.
                if (string.IsNullOrEmpty(_videoExportData.LastArchiveFilename))
                {
                    videoFileName = _videoExportData.VideoFile.Filepath;
                }
                else
                {
                    //assume to have the directory as the same as dirname(_videoExportData.VideoFile.Filepath)
                    videoFileName = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(_videoExportData.VideoFile.Filepath)), _videoExportData.LastArchiveFilename);
                }

                // Set when the file is missing but a block id is known.
                bool asDataFile = false;
                if (!File.Exists(videoFileName) && _videoExportData.LastBlockId != UInt32.MaxValue)
                {
                    //no need for assigning block id but telling sdk function when validate last archive file
                    asDataFile = true;
                }

                if (_videoExportData.MaxFileSize == 0)
                {
                    _videoExportData.MaxFileSize = (uint)MAX_FILE_SIZE;
                }

                // raise this video file copy started event only allowed from local file playback or caddy mask device
                if (_videoExportData.Videos[0].IsLocalFilePlayback || _videoExportData.Videos[0].Camera.Device.Capabilities.IsCaddy)
                {
                    // sometimes the data file whose size is 0 can't be reported by onVideoCopyProgress
                    FireExportVideoFileStarted(_videoExportData.Videos[0], videoFileName);
                }

                // Any non-zero status from the SDK is treated as a failure to start.
                if (Mv3PlusInterop.SdkShellArchive(deviceParam, (uint)_videoExportData.CameraMask, IncludeAudio, startTimeInSeconds, endTimeInSeconds,
                    videoFileName, _videoExportData.MaxFileSize,
                    _videoExportData.LastBlockId, asDataFile) != 0)
                {
                    throw new Exception("SDK call SdkShellArchive failed to start video export");
                }

            }
            catch (Exception e)
            {
                // On failure the export record is cleared, so a new export can start.
                _videoExportData = null;
                FireCommandVideoFailed(videos[0], Command.ExportVideo, e.Message);
                FireException(e);
            }
        }

        /// <summary>
        /// Reports the percentage stored by the archive progress handler when it has changed,
        /// capping it at 99, then restarts itself. Once _videoExportData is null it returns without
        /// restarting, which ends the chain.
        /// </summary>
        private void ExportProgressCheckTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (this._videoExportData == null)
            {
                return;
            }
            CameraData cameraData = GetCameraData(this._videoExportData.Videos[0]);

            cameraData.ExportProgressCheckTimer.Stop();

            if (cameraData.VideoExportPercentage != cameraData.ExportFileProgressActual)
            {
                cameraData.ExportFileProgressActual = cameraData.VideoExportPercentage;
                // Avoid reporting 100 percent here, the final message is sent when the export completes
                if (cameraData.ExportFileProgressActual >= 100)
                {
                    cameraData.ExportFileProgressActual = 99;
                }
                FireExportProgress(this._videoExportData.Videos[0], cameraData.ExportFileProgressActual);
            }
            cameraData.ExportProgressCheckTimer.Start();
        }

        /// <summary>
        /// Marks the export aborted and asks the SDK to cancel; the SDK's cancel report then
        /// finishes the cleanup through ProcessArchiveStatus.
        /// </summary>
        public override void ExportVideoAbort(Video[] videos)
        {
            if (_videoExportData == null)
            {
                return;
            }

            if (_videoExportData.ArchiveConnectionPointer == IntPtr.Zero)
            {
                return;
            }

            _videoExportData.IsAborted = true;

            if (Mv3PlusInterop.SdkShellCancelArchive(_videoExportData.ArchiveConnectionPointer) != 0)
            {
                FireException(new Exception("SDK call failed to stop video export"));
            }            
        }

        /// <summary>
        /// Pausing is the same as aborting.
        /// </summary>
        public override void ExportVideoPause(Video[] videos)
        {
            ExportVideoAbort(videos);
        }

        /// <summary>
        /// Writes a footer for the running export, using its application data and frame rate.
        /// </summary>
        protected void PrepareAndWriteVideoFileFooter(string filePath)
        {
            VideoFile videoFile = new VideoFile();
            videoFile.Filepath = filePath;
            videoFile.ApplicationData = _videoExportData.VideoFile.ApplicationData;
            videoFile.FrameRate = _videoExportData.VideoFile.FrameRate;

            WriteVideoFileFooter(_videoExportData.Videos.ToArray(), videoFile);
        }

        /// <summary>
        /// Appends a VideoFileTag to the exported file describing the device, every given camera,
        /// encryption, and the recorded times and offset read back from the file's own header.
        /// _deviceParam is saved before and restored after, because reading the header rewrites it.
        /// </summary>
        public override void WriteVideoFileFooter(Video[] videos, VideoFile videoFile)
        {
            Device device = null;
            VideoFileTag meta = new VideoFileTag();
            List<int> cameraNumbers = new List<int>();
            List<string> cameraTitles = new List<string>();

            // The path is taken from videoFile only while an export is running.
            string path = (_videoExportData != null) ? videoFile.Filepath : string.Empty;
            if (string.IsNullOrEmpty(path) && _deviceParam.dwDeviceType == MobileDeviceType.File)
            {
                path = _videoExportData.VideoFile.Filepath;
            }
            for (int index = 0; index < videos.Length; index++)
            {
                Video video = videos[index];

                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }

                if (device == null)
                {
                    device = video.Camera.Device;
                    meta.DeviceType = video.Camera.Device.Type;
                    // Titles over 100 characters are cut to 99; a title of exactly 100 is kept
                    // whole.
                    if (video.Camera.Device.Title.Length > 100)
                    {
                        meta.DeviceTitle = video.Camera.Device.Title.Substring(0, 99);
                    }
                    else
                    {
                        meta.DeviceTitle = video.Camera.Device.Title;
                    }

                    if (video.Camera.Title.Length > 100)
                    {
                        meta.CameraTitle = video.Camera.Title.Substring(0, 99);
                    }
                    else
                    {
                        meta.CameraTitle = video.Camera.Title;
                    }

                    meta.ShowDateTime = true;
                    meta.IsEncrypted = IsVideoFileEncrypted(video);
                }

                // Every video adds its camera number and title, not only the first.
                cameraNumbers.Add(video.Camera.Number);
                cameraTitles.Add(video.Camera.Title);

                // don't break and leave here since we want meta to have information set through all of the channels from the given channel mask
            }

            meta.CameraNumbers = cameraNumbers.ToArray();
            meta.CameraTitles = cameraTitles.ToArray();
            meta.ApplicationData = this._videoExportData.ApplicationData;

            //backup _deviceParam
            OpenDeviceParam deviceParamBak = CopyDeviceParam(_deviceParam);

            // Get time and timezone information since SdkVideoControlEx_GetVideoInfo does not return it
            VideoFileTag meta2 = GetVideoPartialFileTag(path);
            // Without header data the tag keeps its default times.
            if (meta2 != null)
            {
                meta.VideoStartTime = meta2.VideoStartTime;
                meta.VideoEndTime = meta2.VideoEndTime;
                // The offset is for the start time, including the daylight-saving hour when it
                // applies.
                meta.TimeZoneOffset = (float)GetTotalHoursDiffernceFromUtcTime(meta.VideoStartTime);
            }



            meta.AppendToFile(path);
            //restore _deviceParam
            _deviceParam = CopyDeviceParam(deviceParamBak);
        }

        /// <summary>
        /// Round-trips the parameters through unmanaged memory, so the result is a separate
        /// instance rebuilt from the marshaled bytes.
        /// </summary>
        private OpenDeviceParam CopyDeviceParam(OpenDeviceParam srcDeviceParam)
        {
            IntPtr pMgr = IntPtr.Zero;
            try
            {
                pMgr = Marshal.AllocHGlobal(Marshal.SizeOf(srcDeviceParam));
                Marshal.StructureToPtr(srcDeviceParam, pMgr, false);
                return (OpenDeviceParam)Marshal.PtrToStructure(pMgr, typeof(OpenDeviceParam));
            }
            finally
            {
                Marshal.FreeHGlobal(pMgr);
            }
        }

        /// <summary>
        /// Produces a fragment such as
        /// &lt;VideoState&gt;&lt;State&gt;12&lt;/State&gt;&lt;Filename&gt;a.dat&lt;/Filename&gt;&lt;SequenceNumber&gt;3&lt;/SequenceNumber&gt;&lt;/VideoState&gt;,
        /// without an XML declaration.
        /// </summary>
        protected string SerializeExportStateToXml(string state, string filename, int seqNo)
        {
            XmlWriterSettings writerSettings = new XmlWriterSettings();
            writerSettings.OmitXmlDeclaration = true;
            writerSettings.ConformanceLevel = ConformanceLevel.Fragment;
            writerSettings.CloseOutput = false;

            StringBuilder sb = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb, writerSettings))
            {
                writer.WriteStartElement("VideoState");
                {
                    writer.WriteElementString("State", state);
                    writer.WriteElementString("Filename", filename);
                    writer.WriteElementString("SequenceNumber", Convert.ToString(seqNo));
                }
                writer.WriteEndElement();
                writer.Flush();
            }

            return (sb.ToString());
        }

        /// <summary>
        /// Reads the first State, Filename and SequenceNumber elements. Any parse failure is
        /// reported as InvalidResumeState.
        /// </summary>
        protected void DeserializeExportStateFromXml(string stateXml, out string state, out string filename, out int seqNo)
        {
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(stateXml);

                state = xmlDocument.GetElementsByTagName("State").Item(0).InnerXml;
                filename = xmlDocument.GetElementsByTagName("Filename").Item(0).InnerXml;
                string seqNoString = xmlDocument.GetElementsByTagName("SequenceNumber").Item(0).InnerXml;
                seqNo = Int32.Parse(seqNoString);
            }
            catch (Exception)
            {
                throw new HalException(string.Format("Invalid State XML = [{0}]", stateXml), ErrorCode.InvalidResumeState);
            }
        }

        /// <summary>
        /// Per-camera state: the bound video, its SDK window handle, and export progress fields and
        /// timer.
        /// </summary>
        public class CameraData
        {
            public Video Video;

            public bool HasVideo
            {
                get
                {
                    return this.Video != null;
                }
            }

            /// <summary>
            /// A field, so it can be passed by ref to SdkShellCreateVideoWindow; IntPtr.Zero means
            /// no window.
            /// </summary>
            public IntPtr VideoPointer = IntPtr.Zero;
            public int VideoExportRetryCount = 0;
            /// <summary>
            /// VideoExportPercentage is written by the archive progress handler;
            /// ExportFileProgressActual is the last value reported.
            /// </summary>
            public int VideoExportPercentage = 0;
            public int ExportFileProgressActual = 0;
            public System.Timers.Timer ExportProgressCheckTimer = new System.Timers.Timer();
        }

        // Used to manipulate video export
        public class VideoExportData
        {
            public DeviceType DeviceType;
            public int CameraMask;
            public bool IsAborted;
            /// <summary>
            /// UInt32.MaxValue means there is no block to resume from.
            /// </summary>
            public UInt32 LastBlockId;
            public string LastArchiveFilename;
            public int ArchivedFileSeqNo;
            public UInt32 MaxFileSize; // maxsize in megabytes of file
            /// <summary>
            /// Compared with callback handles so that reports from other connections are ignored.
            /// </summary>
            public IntPtr ArchiveConnectionPointer = IntPtr.Zero;
            public List<Video> Videos = new List<Video>();
            public VideoFile VideoFile = new VideoFile();
            public string ApplicationData;
        }
        #endregion // End of Export video

        #region Export Snapshots

        /// <summary>
        /// Both public entry points share the same snapshot routine.
        /// </summary>
        public override Image ExportSnapshot(Camera camera, ref DateTime snapshotTime)
        {
            return DoExportSnapshotLive(camera, ref snapshotTime);
        }
        
        public override Image ExportSnapshotLive(Camera camera, ref DateTime snapshotTime)
        {
            return DoExportSnapshotLive(camera, ref snapshotTime);
        }

        /// <summary>
        /// A camera with a video window is captured from that window. Otherwise it uses a shared
        /// snapshot connection, opening it on first use and starting continuous snapshots, then
        /// copies one JPEG from the device and decodes it. The time comes from the device,
        /// converted to the machine's local time.
        /// </summary>
        private Image DoExportSnapshotLive(Camera camera, ref DateTime snapshotTime)
        {
            CameraData cd = GetCameraData(camera);
            int hr = 0;
            try
            {
                if (cd.VideoPointer == IntPtr.Zero) //does not have live video
                {
                    try
                    {
                        if (_snapshotConnectionPointer == IntPtr.Zero) //try connecting to camera 
                        {
                            _snapshotConnectionPointer = this.ConnectionCreate(ViewType.DvrSnapshot);
                            if (_snapshotConnectionPointer != IntPtr.Zero) //connection established
                            {
                                // Requests every primary channel when the snapshot stream starts.
                                uint videoMask = _PrimaryStreamPlaybackVideoMap;
                                hr = Mv3PlusInterop.SdkShellContinueSnapShot_Start(_snapshotConnectionPointer, videoMask, 512);
                                if (hr < 0)
                                {
                                    throw new Exception(string.Format("Unable to execute SdkShellContinueSnapShot_Start. Error Code: {0}", hr));
                                }

                                // Let the snapshot stream for a moment before trying to grab the first frame
                                System.Threading.Thread.Sleep(1000);
                            }
                            else
                            {
                                throw new Exception("Unable to create SnapshotPointer.");
                            }
                        }

                        // Returns null when no snapshot connection exists.
                        if (_snapshotConnectionPointer == IntPtr.Zero)
                        {
                            return null;
                        }

                        // An 8 MB unmanaged buffer receives the image and is freed right after the
                        // copy.
                        int BufferSize = 8 * 1024 * 1024;
                        IntPtr pBuf = IntPtr.Zero;
                        int pOutLength = 0;
                        uint ActualSecondsUTC = 0;
                        byte[] data;
                        try
                        {

                            pBuf = Marshal.AllocCoTaskMem(BufferSize);
                            hr = Mv3PlusInterop.SdkShellRemoteSnapShot(_snapshotConnectionPointer, (uint)camera.Number, 512, pBuf, out pOutLength, out ActualSecondsUTC);
                            if (hr < 0)
                            {
                                throw new Exception(string.Format("Unable to execute SdkShellRemoteSnapShot. Error Code: {0}", hr));
                            }

                            // Only the bytes the SDK reports are copied.
                            data = new byte[pOutLength];
                            Marshal.Copy(pBuf, data, 0, pOutLength);
                        }
                        finally
                        {
                            Marshal.FreeCoTaskMem(pBuf);
                        }

                        if (pOutLength > 0)
                        {
                            // The device time is seconds since 1970 in UTC; ToLocalTime treats the
                            // Unspecified value as UTC.
                            snapshotTime = ConvertSecondsSince1970ToDateTime(ActualSecondsUTC);
                            snapshotTime = snapshotTime.ToLocalTime();
                            try
                            {
                                using (MemoryStream mStream = new MemoryStream(data))
                                {
                                    // Copying into a new Bitmap lets the memory stream be disposed
                                    // while the image stays usable.
                                    Image originalImage = Image.FromStream(mStream);
                                    ImageFormat imageFormat = ImageFormat.Jpeg;
                                    Bitmap exportedImage = new Bitmap(originalImage);
                                    originalImage.Dispose();
                                    return exportedImage;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Undecodable bytes are saved to a temporary .jpg, and its path
                                // goes into the exception.
                                string tempFile = Path.GetTempPath();
                                tempFile = tempFile + Guid.NewGuid().ToString() + ".jpg";
                                File.WriteAllBytes(tempFile, data);

                                throw new Exception(string.Format("ExportSnapshot failed with buffer size={0}. See buffer file path={1}", pOutLength, tempFile), ex);
                            }
                        }

                        // An empty snapshot returns null.
                        return null;                       
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Unable to ExportSnapshot.", ex);
                    }
                }
                else
                {//with live video
                    #region Continue Svr use
                    // With live video, the image comes from the window and the time from
                    // VideoGetTime.
                    using (MemoryStream stream1 = new MemoryStream())
                    {
                        Bitmap snapShotImage = ExportSnapshot(cd.Video);
                        snapshotTime = VideoGetTime(cd.Video);
                        return snapShotImage;
                    }
                    #endregion

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Has the SDK write the window's image to a temporary JPEG, copies it into a new Bitmap
        /// and deletes the file. Returns null when the camera has no window.
        /// </summary>
        public override Bitmap ExportSnapshot(Video video)
        {
            CameraData cd = GetCameraData(video);
            string snapshotPath = Path.GetTempPath();
            snapshotPath = snapshotPath + Guid.NewGuid().ToString() + ".jpg";
            try
            {
                if (cd.VideoPointer == IntPtr.Zero)
                {
                    return null;
                }
                Mv3PlusInterop.SdkShellSnapshot(cd.VideoPointer, snapshotPath);
                Image image;
                using (image = Image.FromFile(snapshotPath))
                {
                    // The copy lets the file be closed and deleted while the bitmap remains
                    // usable.
                    Bitmap imageBackup = new Bitmap(image);
                    image.Dispose();
                    System.GC.WaitForPendingFinalizers();
                    return imageBackup;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The temporary file is deleted on every path.
                if (File.Exists(snapshotPath))
                {
                    File.Delete(snapshotPath);
                }
            }
        }

        #region Download multiple snapshots

        /// <summary>
        /// Cancels a snapshot export on the calling thread: it marks it cancelled, empties the
        /// queue, cancels the transfer, closes the connection, clears the record and raises
        /// completion.
        /// </summary>
        public override void ExportSnapshotsAbort(string sourceFilepath)
        {
            if (_exportSnapshotsData == null)
            {
                return;
            }
            if (_exportSnapshotsData.ImageLogPointer == IntPtr.Zero)
            {
                return;
            }
            _exportSnapshotsData.Status = ExportSnapshotsStatus.Cancelled;
            SnapshotsQueueCleanup(false);
            Mv3PlusInterop.SdkShellCancelTrans(_exportSnapshotsData.ImageLogPointer, ImageLogInputType, ImageLogOutputType);
            ConnectionClose(_exportSnapshotsData.ImageLogPointer);
            _exportSnapshotsData = null;
            FireCommandCompleted(this, Command.ExportSnapshots);
        }

        /// <summary>
        /// Runs the same cancel on a background thread and raises completion at once, without
        /// waiting for it.
        /// </summary>
        public override void ExportSnapshotsAbort(Device device)
        {
            if (_exportSnapshotsData == null)
            {
                return;
            }
            if (_exportSnapshotsData.ImageLogPointer == IntPtr.Zero)
            {
                return;
            }

            new Thread(new ParameterizedThreadStart(ExportSnapshotsAbort)) { IsBackground = true, Name = "Abort Export Snapshots" }.Start(device);  

            FireCommandCompleted(this, Command.ExportSnapshots);
        }

        /// <summary>
        /// Reads _exportSnapshotsData again on the background thread.
        /// </summary>
        private void ExportSnapshotsAbort(Object deviceObj)
        {
            Device device = (Device)deviceObj;

            _exportSnapshotsData.Status = ExportSnapshotsStatus.Cancelled;

            SnapshotsQueueCleanup(false);
            Mv3PlusInterop.SdkShellCancelTrans(_exportSnapshotsData.ImageLogPointer, ImageLogInputType, ImageLogOutputType);
            ConnectionClose(_exportSnapshotsData.ImageLogPointer);
            _exportSnapshotsData = null;
        }

        /// <summary>
        /// Opens an image-log connection to the file, loads the file's time zone, then starts a
        /// background worker that transfers snapshots at the given interval. It refuses while
        /// another snapshot export exists.
        /// </summary>
        public override void ExportSnapshots(string sourceFilepath, List<int> cameraNumbers, DateTime startTime, DateTime endTime, TimeSpan imageInterval)
        {
            if (_exportSnapshotsData != null)
            {
                FireException(new Exception("Export Snapshots is in  progress..."));
                return;
            }

            // The file parameters must be in place before the image-log connection opens.
            _deviceParam.dwDeviceType = MobileDeviceType.File;
            _deviceParam.dwModal = MobileModelType.Image;
            _deviceParam.szFileName = sourceFilepath;

            _exportSnapshotsData = new ExportSnapshotsData();
            // Open a video connection so we can export preview images
            _exportSnapshotsData.ImageLogPointer = this.ConnectionCreate(ViewType.Imagelog);
            if (_exportSnapshotsData.ImageLogPointer == IntPtr.Zero)
            {
                _exportSnapshotsData = null;
                FireException(new Exception("Failed to export snapshots..."));
                return;
            }
            
            VideoFileTag videoFileTag = new VideoFileTag();
            // Only an extension exactly equal to "partial" is read from its header here.
            if (Path.GetExtension(sourceFilepath).TrimStart('.') == "partial")
            {
                videoFileTag = GetVideoPartialFileTag(sourceFilepath);
            }
            else
            {
                videoFileTag.LoadFromFile(sourceFilepath);
            }
            
            if (videoFileTag != null)
            {
                ConvertTimeZoneIntoMinutesFromVideoFooter(videoFileTag.TimeZoneOffset);
            }

            // Snapshot times use the file's fixed offset, without daylight saving.
            _exportSnapshotsData.StartTime = ConvertToUtcTimeForLocalFile(startTime);
            _exportSnapshotsData.EndTime = ConvertToUtcTimeForLocalFile(endTime);
            _exportSnapshotsData.FileName = sourceFilepath;
            // The interval is cut to whole seconds; 1.9 s becomes 1.
            _exportSnapshotsData.Interval = (uint)imageInterval.TotalSeconds;
            _exportSnapshotsData.CameraMask = GetCameraMask(cameraNumbers);

            _imageLogWorker = new BackgroundWorker();
            _imageLogWorker.WorkerSupportsCancellation = true;
            _imageLogWorker.DoWork += new DoWorkEventHandler(ExportSnapshots_DoWork);
            _imageLogWorker.RunWorkerAsync();
        }

        /// <summary>
        /// One decoded snapshot waiting in the queue, with its device title, time and camera
        /// number.
        /// </summary>
        public class SnapshotsImageData
        {
            public Image Image;
            public string Title;
            public DateTime Time;
            public int CameraNumber;

            public SnapshotsImageData(int cameraNumber, string title, DateTime dateTime, Image image)
            {
                this.Image = image;
                this.Title = title;
                this.Time = dateTime;
                this.CameraNumber = cameraNumber;
            }
        }

        /// <summary>
        /// Called from the thread that receives snapshots; the timer thread removes images under
        /// the same lock.
        /// </summary>
        public void SnapshotsQueueAddImage(SnapshotsImageData imageInfo)
        {
            lock (_snapshotsQueue.SyncRoot)
            {
                _snapshotsQueue.Enqueue(imageInfo);
            }
        }

        /// <summary>
        /// The SDK's reports on a video export's archive connection (progress, end, error, cancel, no
        /// data), for the recorder and the caddy drivers alike.
        /// </summary>
        private protected void ProcessArchiveStatus(StatusCallbackType type, IntPtr hDevice, IntPtr pData)
        {
            // Progress reports only store the percentage, which the timer reports. End writes the
            // footer, reports the final percentage and closes the connection. Error, cancel and
            // no-data close the connection and clear the export, raising the matching events.
            // Reports for another handle, or with no export running, are ignored.
            switch (type)
            {
                #region ArchiveProgress
                case StatusCallbackType.ArchiveProgress:

                    if (_videoExportData == null)
                        return;

                    // The SDK passes the percentage as the pointer value itself.
                    int percentage = pData.ToInt32();
                    if (!CompareVideoExportPointer(hDevice))
                        return;

                    Mv3PlusDriver.CameraData camData = GetCameraData(_videoExportData.Videos[0]);

                    // 100 is held back to 99 until the end report arrives.
                    if (percentage == 100)
                        percentage = 99;

                    camData.VideoExportPercentage = percentage;

                    break;
                #endregion

                #region ArchiveProgressEnd
                case StatusCallbackType.ArchiveProgressEnd:
                    if (_videoExportData == null)
                        return;

                    // After an abort, the end report is ignored; the cancel report does the
                    // cleanup.
                    if (_videoExportData.IsAborted)
                        return;

                    if (!CompareVideoExportPointer(hDevice))
                        return;

                    percentage = pData.ToInt32();

                    // The footer is written before the export record is cleared, because it reads
                    // that record.
                    PrepareAndWriteVideoFileFooter(_videoExportData.VideoFile.Filepath);
                    FireExportProgress(_videoExportData.Videos[0], percentage);
                    ProcessPostVideoExport();
                    _videoExportData.ArchiveConnectionPointer = IntPtr.Zero;
                    _videoExportData = null;
                    _archiveConnectionPointer = IntPtr.Zero;
                    break;
                #endregion

                #region ArchiveError
                case StatusCallbackType.ArchiveError:
                    if (_videoExportData == null)
                        return;

                    if (!CompareVideoExportPointer(hDevice))
                        return;

                    ProcessPostVideoExport();
                    _videoExportData.ArchiveConnectionPointer = IntPtr.Zero;
                    _videoExportData = null;
                    FireException(new Exception("Couldn't export video"));
                    break;
                #endregion

                #region ArchiveCancel
                case StatusCallbackType.ArchiveCancel:

                    if (_videoExportData == null)
                        return;

                    if (!CompareVideoExportPointer(hDevice))
                        return;

                    FireCommandVideoCompleted(_videoExportData.Videos[0], Command.ExportStop);
                    ProcessPostVideoExport();
                    _videoExportData.ArchiveConnectionPointer = IntPtr.Zero;
                    _videoExportData = null;
                    break;
                #endregion

                #region ArchiveNoData
                case StatusCallbackType.ArchiveNoData:

                    if (_videoExportData == null)
                        return;

                    if (!CompareVideoExportPointer(hDevice))
                        return;

                    ProcessPostVideoExport();
                    FireCommandVideoCompleted(_videoExportData.Videos[0], Command.ExportStop);
                    _videoExportData.ArchiveConnectionPointer = IntPtr.Zero;
                    _videoExportData = null;
                    FireException(new Exception("Couldn't export video, video data not available"));
                    break;
                #endregion

            }
        }

        /// <summary>
        /// Raises ExportStop for an aborted export and closes the archive connection if it is still
        /// set.
        /// </summary>
        protected void ProcessPostVideoExport()
        {
            if (_videoExportData == null)
                return;

            if (_videoExportData.IsAborted)
                FireCommandVideoCompleted(_videoExportData.Videos[0], Command.ExportStop);

            if (_videoExportData.ArchiveConnectionPointer != IntPtr.Zero)
                ConnectionClose(_videoExportData.ArchiveConnectionPointer);
        }

        /// <summary>
        /// The picture of an ExportSnapshotsProgress report, with its time and camera.
        /// </summary>
        protected SnapshotsImageData ReadExportedSnapshot(IntPtr pData)
        {
            // Copies ImageSize bytes from the SDK's buffer and decodes them. The time is converted
            // with the report's time zone fields, and then the file's stored offset is added on
            // top.
            ExportSnapshotsInfo exportSnapshotsInfo = new ExportSnapshotsInfo();
            exportSnapshotsInfo = (ExportSnapshotsInfo)Marshal.PtrToStructure(pData, typeof(ExportSnapshotsInfo));

            byte[] imageBytes = new byte[exportSnapshotsInfo.ImageSize];

            Marshal.Copy(exportSnapshotsInfo.ImageBuffer, imageBytes, 0, (int)exportSnapshotsInfo.ImageSize);

            MemoryStream stream = new MemoryStream(imageBytes);

            System.Drawing.Image snapshotImage = Bitmap.FromStream(stream);

            stream.Close();

            long imageTime = ConvertUtcTimeToLocalTime(exportSnapshotsInfo.ImageTime);

            DateTime imageDateTime = ConvertSecondsSince1970ToDateTime(imageTime);

            imageDateTime = ConvertFromUtcTimeToDeviceTimeForLocalFile(imageDateTime);

            return new SnapshotsImageData(exportSnapshotsInfo.CameraNumber, Device.Title, imageDateTime, snapshotImage);
        }

        /// <summary>
        /// Cancel, error and end of a snapshot export release the image log connection and mark the
        /// export completed.
        /// </summary>
        protected void ProcessPostExportSnapshots()
        {
            // Releases the image-log connection asynchronously and marks the export completed; the
            // queue timer finishes the cleanup once the queue is empty.
            if (_exportSnapshotsData == null)
                return;

            if (_exportSnapshotsData.ImageLogPointer == IntPtr.Zero)
                return;

            ConnectionRelease(_exportSnapshotsData.ImageLogPointer);

            _exportSnapshotsData.Status = ExportSnapshotsStatus.Completed;
        }

        /// <summary>
        /// Takes at most one image per timer tick. Once the queue is empty and the export is marked
        /// completed, it stops the timer, clears the export record and raises completion.
        /// </summary>
        public void SnapshotsQueueProcess()
        {
            SnapshotsImageData imageInfo = null;
            int queueCount = 0;

            lock (_snapshotsQueue.SyncRoot)
            {
                queueCount = _snapshotsQueue.Count;
                if (queueCount > 0)
                {
                    imageInfo = (SnapshotsImageData)_snapshotsQueue.Dequeue();
                }
            }

            // Completion waits until every queued image has been delivered.
            if (queueCount == 0 && _exportSnapshotsData.Status == ExportSnapshotsStatus.Completed)
            {
                SnapshotsQueueCleanup(true);
                FireCommandCompleted(this, Command.ExportSnapshots);
            }

            if (imageInfo != null)
            {
                FireExportSnapshotImageFromFileCompleted(imageInfo.Title, imageInfo.Image, imageInfo.Time, imageInfo.CameraNumber);
            }
        }

        /// <summary>
        /// Stops the timer and empties the queue; the export record is cleared only when asked.
        /// </summary>
        public void SnapshotsQueueCleanup(bool clearExportInfo)
        {
            if (_snapshotsTimer != null)
            {
                _snapshotsTimer.Stop();
            }

            lock (_snapshotsQueue.SyncRoot)
            {
                _snapshotsQueue.Clear();
            }

            if (clearExportInfo)
            {
                _exportSnapshotsData = null;
            }
        }

        /// <summary>
        /// Creates a new timer on each call, optionally with a fresh queue; at 10 ms it can deliver
        /// about a hundred images a second.
        /// </summary>
        public void SnapshotsTimerInit(bool initQueue)
        {
            if (initQueue)
            {
                _snapshotsQueue = new Queue();
            }
            _snapshotsTimer = new System.Timers.Timer();
            _snapshotsTimer.Interval = 10;
            _snapshotsTimer.Elapsed += new System.Timers.ElapsedEventHandler(SnapshotsTimer_Elapsed);
            _snapshotsTimer.Start();
        }

        /// <summary>
        /// Exceptions from a tick are swallowed, and the timer keeps firing.
        /// </summary>
        private void SnapshotsTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                SnapshotsQueueProcess();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Clamps the range to the file's recorded span, keeps only cameras present in both the
        /// requested mask and the file's map, and starts the SDK transfer. On success it marks the
        /// export in progress and starts the queue timer; on failure it closes the connection and
        /// clears the export.
        /// </summary>
        private void ExportSnapshots_DoWork(object sender, DoWorkEventArgs e)
        {

            // An export already in progress is not started twice.
            if (_exportSnapshotsData.Status == ExportSnapshotsStatus.Inprogress)
            {
                return;
            }
            int start = ConvertDateTimeToSeconds(_exportSnapshotsData.StartTime);
            int end = ConvertDateTimeToSeconds(_exportSnapshotsData.EndTime);

            IntPtr mgr = IntPtr.Zero;
            IntPtr pOutHddAdvancedInfo = IntPtr.Zero;

            try
            {
                #region Get Device Info
                pOutHddAdvancedInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(HardDriveAdvanceInfo)));
                Mv3PlusInterop.SdkShellGetDeviceInfo(_exportSnapshotsData.ImageLogPointer, ref mgr, pOutHddAdvancedInfo);
                HardDriveAdvanceInfo hardDriveAdvancedInfo = new HardDriveAdvanceInfo();
                hardDriveAdvancedInfo = (HardDriveAdvanceInfo)Marshal.PtrToStructure(pOutHddAdvancedInfo, typeof(HardDriveAdvanceInfo));
                

                // Times outside the file's recorded span are pulled inside it.
                if (end > hardDriveAdvancedInfo.EndTime)
                {
                    end = (int)hardDriveAdvancedInfo.EndTime;
                }

                if (start < hardDriveAdvancedInfo.StartTime)
                {
                    start = (int)hardDriveAdvancedInfo.StartTime;
                }

                // Example: requested 0b0111 with file map 0b0101 gives 0b0101; only the first
                // _channelCount bits are tested.
                BitArray exportCameraMaskArray = new BitArray(BitConverter.GetBytes(_exportSnapshotsData.CameraMask));
                BitArray deviceCameraMaskArray = new BitArray(BitConverter.GetBytes((int)hardDriveAdvancedInfo.VideoMap));
                int finalCameraMask = 0;
                for (int i = 0; i < _channelCount; i++)
                {
                    if (exportCameraMaskArray[i])
                    {
                        if (deviceCameraMaskArray[i])
                        {
                            finalCameraMask = SetBit(i, finalCameraMask);
                        }
                    }
                }
                #endregion Get Device Info
                if (Mv3PlusInterop.SdkShellFileTrans(_exportSnapshotsData.ImageLogPointer, _exportSnapshotsData.FileName, ImageLogInputType, String.Empty, ImageLogOutputType, finalCameraMask,
                    start, end, _exportSnapshotsData.Interval, IntPtr.Zero) == 0)
                {
                    _exportSnapshotsData.Status = ExportSnapshotsStatus.Inprogress;
                    SnapshotsTimerInit(true);
                }
                else
                {
                    if (_exportSnapshotsData.ImageLogPointer != IntPtr.Zero)
                    {
                        ConnectionClose(_exportSnapshotsData.ImageLogPointer);
                    }
                    _exportSnapshotsData = null;
                    FireException(new Exception("Failed to export snapshots..."));
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the export record stays set.
                string errorMessage = string.Format("{0}:{1}", "Error in Export Snapshots invoke", ex.Message);
                FireLogWarning(errorMessage);
            }
            finally
            {
                Marshal.FreeHGlobal(pOutHddAdvancedInfo);
            }
        }

        /// <summary>
        /// Example: SetBit(3, 5) gives 5 | 8 = 13.
        /// </summary>
        private int SetBit(int bit, int target)
        {
            int singleBit = 1 << bit;
            return target | singleBit;
        }

        #endregion Download multiple snapshots

        #endregion // End of Export Snapshots

        /// <summary>
        /// True only after a local file playback connection opened, and false again after
        /// disconnection.
        /// </summary>
        public override bool IsConnected
        {
            get { return _isConnected; }
        }
    }
}
