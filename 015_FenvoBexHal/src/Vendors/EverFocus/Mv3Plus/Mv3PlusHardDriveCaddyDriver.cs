/*
 * Drives a removable recorder hard drive (a HardDriveCaddy) through the native SDK wrapper
 * Mv3PlusInterop, on top of Mv3PlusDriver, for playback, search, export and drive discovery but
 * not live video. ConnectSync builds the open parameters from the caddy's first drive, then opens
 * a short-lived search connection to read the recording range, channel count, event titles and
 * daylight saving table. Discovery starts a native disk scan whose results come back through
 * Device_StatusRetrieved, which builds HardDriveCaddy devices and reads each drive's details.
 * History retrieval reads the vehicle table, runs a disk analysis search and merges per-vehicle
 * times, time zones and channel counts into VideoRecording objects. HddHistoryRetrieve and
 * DoSearch share _searchPointer and take turns through _manualResetEvent; the playback methods
 * share _playbackConnectionPointer and the stream mask state.
 */
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using FenvoBex.Hal.Vendors.EverFocus.Mv3Plus;
using System.Threading;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Collections;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    /// <summary>
    /// Handles Hard Disk Stand driver functionality
    /// </summary>
    public class Mv3PlusHardDriveCaddyDriver : Mv3PlusDriver
    {
        #region Constants

        /// <summary>
        /// Static, so shared by every instance of this driver. LastUsedVehicleIdRetrieve only ever
        /// raises it to the highest VehicleIndex it has read, and GetVideoRecordingCurrentVehicle
        /// compares VideoRecordingId against its string form.
        /// </summary>
        private static int latestVehicelIndex = 0;

        /// <summary>
        /// Type of the device
        /// </summary>
        public const DeviceType Type = DeviceType.MV3008Caddy;

        /// <summary>
        /// Supported maximum primary channel count
        /// </summary>
        private const int _maxSupportedPrimaryChannelCount = 12;

        #endregion

        #region Private Fields

        /// <summary>
        /// Recording range of the connected drive, both passed through ConvertToUtcTime by
        /// GetCaddyInformation. LoadDeviceRecordingDateParameters copies them to the base range
        /// fields, and GetDeviceDateTime converts the end time back for the seek limit.
        /// </summary>
        private DateTime _caddyStartTime = DateTime.MinValue;
        private DateTime _caddyEndTime = DateTime.MinValue;
        /// <summary>
        /// Raw DVRTime from the last VideoTimeNormal status callback. Resume, fast forward and
        /// rewind pass it to SdkShellSetPlayTime so the stream restarts at the frame last reported.
        /// </summary>
        private uint _currentCaddyTime = 0;
        /// <summary>
        /// Minutes of offset from UTC, built as TimeZone * 15 + daylight saving minutes; for
        /// example TimeZone 8 with 60 daylight minutes gives 180. DoSearch treats 0 as unknown and
        /// then reads it from the caddy.
        /// </summary>
        private int _timeDifferenceFromUtcToLocalTimeInMinutes = 0;
        private BackgroundWorker _deviceLogWorker;
        /// <summary>
        /// Both flags are read and written by HddHistoryRetrieve: the first turns away a second
        /// concurrent request, the second makes later requests report completion at once.
        /// </summary>
        private bool _historyRetrievalInProgress = false;
        private bool _historyRetrieved = false;
        private BackgroundWorker _discoveryWorker;
        /// <summary>
        /// New drives from the latest scan callback. The mount handler fires this list and then
        /// empties it; the scan result handler empties it right after adding, so only
        /// _devicesPresent keeps those entries.
        /// </summary>
        private List<Device> _devicesFound = new List<Device>();
        /// <summary>
        /// True once SetPlaybackVideoStream has sent a stream mask on the current playback
        /// connection. It is cleared only where that method stops the stream and closes the
        /// connection, so the next play sends the mask again.
        /// </summary>
        bool MaskHddPlaybackApplied = false;
        /// <summary>
        /// The four maps are keyed by vehicle index as text and filled by
        /// RetrieveVideoRecordingsFromDiskAnalysis. Start and end hold raw seconds since _baseTime,
        /// before any offset, and UpdateVehiclesInfo copies all of them onto matching
        /// VideoRecording objects.
        /// </summary>
        Dictionary<string, DvrLocalTime> HDDVehicleTimezones = new Dictionary<string, DvrLocalTime>();
        Dictionary<string, uint> HDDVehicleStartTime = new Dictionary<string, uint>();
        Dictionary<string, uint> HDDVehicleEndTime = new Dictionary<string, uint>();
        Dictionary<string, uint> HDDVehicleChannelCount = new Dictionary<string, uint>();

        /// <summary>
        /// Cached search connection. The history path opens it and leaves it open for the next
        /// step; SetDefaultValues, HardDriveStatusRetrieve and DoSearch close it and set it back to
        /// zero.
        /// </summary>
        private IntPtr _searchPointer = IntPtr.Zero;
        private IntPtr _archivePointer = IntPtr.Zero;
        /// <summary>
        /// Results of the first full disk analysis search. Later disk analysis or All searches copy
        /// these into _searchResults instead of querying the drive again.
        /// </summary>
        protected List<SearchResult> _searchResultsForDiskAnalysis = new List<SearchResult>();
        /// <summary>
        /// Starts signaled. HddHistoryRetrieve and DoSearch each wait on it and reset it before
        /// they use the search connection, then set it again when done, so the two take turns.
        /// </summary>
        private ManualResetEvent _manualResetEvent = new ManualResetEvent(true);

        /// <summary>
        /// Starts true. DiscoveryStart clears it and DiscoveryStop sets it. The scan callbacks fire
        /// device list events only while it is false, and HardDriveStatusRetrieve uses it to drop
        /// the list of a stopped discovery.
        /// </summary>
        private bool _hardDriveDiscoveryStopped = true;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="device">device object</param>
        public Mv3PlusHardDriveCaddyDriver(Device device)
            : base(device)
        {
            device.AudioInputsEnabled.Clear(); // Mv3Plus cameras does not support audio out. Hence this clear
            // Both values reach the native SDK through the open parameters and SdkShellScanHDD;
            // DoSearch also checks the model type to choose the GPS search flag.
            _modelType = MobileModelType.Hdd;
            _deviceType = MobileDeviceType.Hdd;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Connect
        /// </summary>
        public override void ConnectSync()
        {
            try
            {
                // The cast throws if the device is not a HardDriveCaddy; the catch below then
                // reports it, and no connected event is fired.
                HardDriveCaddy device = (HardDriveCaddy)Device;

                // At least one drive is required because CreateHddParam takes the disk id from the
                // first drive.
                if (device.HardDiskDrives.Count == 0)
                    throw new Exception(string.Format("Hard Disk Drive not available {0}", Device.Title));

                // The parameters are assigned before SetDefaultValues opens its search connection.
                // HardDriveStatusRetrieve follows the same order: it sets _deviceParam and then
                // calls ConnectionCreate.
                _deviceParam = CreateHddParam();
                SetDefaultValues();

                // Set even when SetDefaultValues failed part way, because that method logs its
                // errors and does not rethrow.
                _isConnected = true;
                FireDeviceConnected(Device, ConnectionType.Playback);
            }
            catch (Exception e)
            {
                FireException(e);
            }
        }

        /// <summary>
        /// Override
        /// </summary>
        /// <param name="count"></param>
        public override void AddDefaultCameras(int count)
        {
            // Runs only when the device has no cameras yet, so connecting again or calling
            // SetDefaultValues again does not duplicate them.
            if (Device.Cameras.Count > 0)
                return;

            for (int i = 0; i < count; i++)
            {
                string title = string.Format("Camera {0}", i + 1);

                Camera cam = new Camera();
                cam.Capabilities.SupportsConfiguration = true;
                cam.Capabilities.VideoFormatH264 = true;
                cam.Capabilities.SupportsMotionDetectionEvent = false;
                cam.Capabilities.SupportsPtz = false;
                // Only the first _audioSupportedCamerasCount cameras get audio; with a count of 2,
                // cameras 0 and 1 support it and the rest do not.
                cam.Capabilities.SupportsAudio = (i < _audioSupportedCamerasCount);

                cam.Device = Device;
                cam.Title = title;
                // Numbers are zero-based while titles are one-based: the camera titled "Camera 1"
                // has Number 0.
                cam.Number = i;
                cam.IsVisible = true;
                Device.Cameras.Add(cam);
            }
        }

        public override void GetHardDiskDriveInfo(Device device)
        {
            try
            {
                // BeginInvoke runs HddHistoryRetrieve on a thread pool thread and returns at once.
                // The caller learns the outcome only through the completion or exception events
                // raised from that thread.
                new BackgroundWorkerDeviceHistoryRetrieve(HddHistoryRetrieve).BeginInvoke(null, null);              
            }
            catch (Exception e)
            {
                // Covers only a failure to start the asynchronous call; errors inside the
                // retrieval are handled by HddHistoryRetrieve itself.
                _historyRetrievalInProgress = false;
                FireException(e);
            }
        }

        /// <summary>
        /// Disconnect
        /// </summary>
        public override void DisconnectSync()
        {
            try
            {
                // Each of the three connections is closed only if open. All are then zeroed, so a
                // later play, search or export opens a new connection.
                if (_playbackConnectionPointer != IntPtr.Zero)
                    ConnectionClose(_playbackConnectionPointer);

                if (_searchPointer != IntPtr.Zero)
                    ConnectionClose(_searchPointer);
                if (_archiveConnectionPointer != IntPtr.Zero)
                    ConnectionClose(_archiveConnectionPointer);

                _playbackConnectionPointer = IntPtr.Zero;
                _searchPointer = IntPtr.Zero;
                _archiveConnectionPointer = IntPtr.Zero;
            }
            catch (Exception)
            {
            }

            // Runs even when a close threw, since the empty catch above swallows every error.
            ClearPointersOnDeviceDisconnected();

            FireDeviceDisconnected(this, ConnectionType.CommandAndControl);
        }

        private void AbortVideoExportBeforeDisconnect()
        {
            if (_videoExportData == null)
                return;

            if (_videoExportData.ArchiveConnectionPointer == IntPtr.Zero)
                return;

            // Cancels the export archive first, gives the SDK a second, and then closes that
            // connection asynchronously.
            Mv3PlusInterop.SdkShellCancelArchive(_videoExportData.ArchiveConnectionPointer);
            Thread.Sleep(1000);
            ConnectionCloseAsync(_videoExportData.ArchiveConnectionPointer);
        }

        /// <summary>
        /// Live video show
        /// </summary>
        /// <param name="video">Video object</param>
        public override void LiveVideoShow(Video video)
        {
            // Live view is never started for a drive; every request fails through the command
            // failed event.
            FireCommandVideoFailed(video, Command.LiveShow, "This device type doesn't support live video");
        }

        /// <summary>
        /// Gets the device date time
        /// </summary>
        /// <returns>Date and time in UTC</returns>
        public override DateTime GetDeviceDateTime()
        {
            // Uses the end of the recording on the drive as the device's current time;
            // PlaybackSeek refuses to seek past this value.
            return ConvertFromUtcTimeToDeviceTime(_caddyEndTime);
        }

        protected override void Device_StatusRetrieved(
            IntPtr hInstance,
            IntPtr hDevice,
            int iType,
            ref IntPtr pData)
        {
            // Native status callback. iType selects the case, and pData points to a structure
            // whose layout depends on that case. Any exception is only logged as a warning, so
            // nothing propagates back into native code.
            try
            {
                StatusCallbackType type = (StatusCallbackType)iType;
                switch (type)
                {
                    #region VideoTimeNormal
                    case StatusCallbackType.VideoTimeNormal:

                        DvrLocalTime dvrLocalTimeNormal = (DvrLocalTime)Marshal.PtrToStructure(pData, typeof(DvrLocalTime));

                        // A zero DVRTime carries no time and is ignored, leaving the current
                        // playback and live times unchanged.
                        if (dvrLocalTimeNormal.DVRTime == 0)
                            return;

                        if (Device.Cameras != null && Device.Cameras.Count > 0)
                        {
                            // TimeZone counts quarter hours: a value of -20 gives an offset of
                            // -300 minutes, that is minus five hours.
                            Device.Cameras[0].OffsetFromUtc = TimeSpan.FromMinutes(dvrLocalTimeNormal.TimeZone * 15);
                            Device.Cameras[0].DaylightSavingsEnabled = Convert.ToBoolean(dvrLocalTimeNormal.DayLightSaving);
                        }

                        this._currentCaddyTime = dvrLocalTimeNormal.DVRTime;
                        // Same offset as above, plus daylight saving minutes: TimeZone -20 with
                        // DayLightSaving 60 gives -240 minutes.
                        this._timeDifferenceFromUtcToLocalTimeInMinutes = Convert.ToInt32((Convert.ToInt64(dvrLocalTimeNormal.TimeZone) * 15) + Convert.ToInt64(dvrLocalTimeNormal.DayLightSaving));
                        long currentTime = ConvertUtcTimeToLocalTime(dvrLocalTimeNormal);

                        // Happens once per partial video file playback: the offset is stored and
                        // the event is set to release code waiting for the time zone.
                        if (!this.PartialVideoFileTimeZoneUpdated && InPartialVideoFilePlaybackMode)
                        {
                            this.PartialVideoFileTimeZoneUpdated = true;
                            _currentTimeDifferenceFromUtcTimeInMinutes = Convert.ToInt32((Convert.ToInt64(dvrLocalTimeNormal.TimeZone) * 15) + Convert.ToInt64(dvrLocalTimeNormal.DayLightSaving));
                            _autoResetEventPartialFileTimeZoneInfoUpdated.Set();
                        }

                        DateTime currentDateTimeNormal = ConvertSecondsSince1970ToDateTime(currentTime);
                        // hDevice tells which connection the time belongs to, so playback and live
                        // clocks are kept apart; milliseconds come from the native structure.
                        if (this._playbackConnectionPointer.Equals(hDevice))
                        {
                            _currentPlaybackTime = new DateTime(currentDateTimeNormal.Year,
                                currentDateTimeNormal.Month, currentDateTimeNormal.Day,
                                currentDateTimeNormal.Hour, currentDateTimeNormal.Minute,
                                currentDateTimeNormal.Second, (int)dvrLocalTimeNormal.DVRMilliSeconds);
                        }
                        else if (this._liveConnectionPointer.Equals(hDevice))
                        {
                            _currentLiveTime = new DateTime(currentDateTimeNormal.Year,
                                currentDateTimeNormal.Month, currentDateTimeNormal.Day,
                                currentDateTimeNormal.Hour, currentDateTimeNormal.Minute,
                                currentDateTimeNormal.Second, (int)dvrLocalTimeNormal.DVRMilliSeconds);
                        }
                        break;
                    #endregion

                    case StatusCallbackType.ArchiveProgress:
                    case StatusCallbackType.ArchiveProgressEnd:
                    case StatusCallbackType.ArchiveError:
                    case StatusCallbackType.ArchiveCancel:
                    case StatusCallbackType.ArchiveNoData:
                        // Archive events are all handled by the shared archive status routine with
                        // the connection handle.
                        ProcessArchiveStatus(type, hDevice, pData);
                        break;

                    #region DiskScanResult

                    case StatusCallbackType.DiskScanResult:
                        // One drive per callback: it becomes a new HardDriveCaddy in both lists,
                        // and the found list is emptied again right away.
                        HardDriveBasicInfo basicInfo = (HardDriveBasicInfo)Marshal.PtrToStructure(pData, typeof(HardDriveBasicInfo));
                        ProcessHardDriveInformation(basicInfo);
                        _devicesFound.Clear();
                        break;
                    #endregion

                    #region DiskScanFinish

                    case StatusCallbackType.DiskScanFinish:
                        // With no drives present the finish event does nothing. Otherwise the
                        // details of every present drive are read, and the whole list is fired
                        // while discovery runs.
                        if (_devicesPresent.Count == 0)
                            return;
                        this.HardDriveStatusRetrieve();
                        if (!_hardDriveDiscoveryStopped)
                            FireDevicesPresentChanged(Device, _devicesPresent);
                        break;
                    #endregion

                    #region HardDriveMounted

                    case StatusCallbackType.HardDriveMounted:
                        basicInfo = (HardDriveBasicInfo)Marshal.PtrToStructure(pData, typeof(HardDriveBasicInfo));

                        // A drive whose disk number is already present is ignored, so the same
                        // mount is not reported twice.
                        Device availableHardDriveDevice = GetAvailableHardDriveDevice((int)basicInfo.DiskNumber);
                        if (availableHardDriveDevice != null)
                            return;

                        // Adds the drive, rereads every present drive, then fires only the newly
                        // found list and empties it.
                        ProcessHardDriveInformation(basicInfo);
                        this.HardDriveStatusRetrieve();
                        if (!_hardDriveDiscoveryStopped)
                            FireDevicesPresentChanged(Device, _devicesFound);
                        _devicesFound.Clear();
                        break;
                    #endregion

                    #region HardDriveUnMounted
                    case StatusCallbackType.HardDriveUnMounted:
                        // The drive is found by disk number and removed from the present list. The
                        // looked-up device is reported as no longer detected only while discovery
                        // is running.
                        if (_devicesPresent.Count == 0)
                            return;

                        basicInfo = (HardDriveBasicInfo)Marshal.PtrToStructure(pData, typeof(HardDriveBasicInfo));
                        availableHardDriveDevice = GetAvailableHardDriveDevice((int)basicInfo.DiskNumber);

                        if (availableHardDriveDevice != null)
                            _devicesPresent.Remove(availableHardDriveDevice);

                        if (!_hardDriveDiscoveryStopped)
                        {
                            List<Device> notDetectedDevices = new List<Device>();
                            notDetectedDevices.Add(availableHardDriveDevice);

                            FireDevicesPresentNotDetectedChanged(notDetectedDevices);
                        }
                        break;
                    #endregion

                    case StatusCallbackType.ExportSnapshotsProgress:

                        // After a cancel, further progress callbacks are ignored; otherwise each
                        // one carries one exported snapshot image, which is read and passed on.
                        if (_exportSnapshotsData.Status == ExportSnapshotsStatus.Cancelled)
                        {
                            break;
                        }

                        SnapshotsImageData snapshot = ReadExportedSnapshot(pData);
                        FireExportSnapshotImageFromFileCompleted(snapshot.Title, snapshot.Image, snapshot.Time, snapshot.CameraNumber);

                        break;
                    case StatusCallbackType.ExportSnapshotsCancel:
                    case StatusCallbackType.ExportSnapshotsError:
                    case StatusCallbackType.ExportSnapshotsEnd:
                        // Cancel, error and end all finish the snapshot export through the same
                        // post processing.
                        ProcessPostExportSnapshots();
                        break;
                }
            }
            catch (Exception ex)
            {
                FireLogWarning(string.Format("Error in Hdd Status callback {0}", ex.Message));
            }
        }

        /// <summary>
        /// Export device log
        /// </summary>
        /// <param name="filepath">filepath</param>
        public override void ExportDeviceLog(string filepath)
        {
            // A new worker is made for each export, so several exports can run at once, each with
            // its own file path.
            _deviceLogWorker = new BackgroundWorker();
            _deviceLogWorker.DoWork += DeviceLog_DoWork;
            _deviceLogWorker.RunWorkerAsync(filepath);
        }

        /// <summary>
        /// Exports the log
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        private void DeviceLog_DoWork(object sender, DoWorkEventArgs e)
        {
            string filepath = e.Argument as string;
            IntPtr connectionPtr = IntPtr.Zero;
            // Opens a dedicated connection from the current _deviceParam rather than the cached
            // search connection. It therefore reads the log of whatever drive those parameters
            // last named; discovery can replace them.
            Mv3PlusInterop.SdkShellInitialSource(
                ref connectionPtr,
                _deviceParam.dwDeviceType,
                _deviceParam.dwModal, 0);

            // The parameter structure is copied to unmanaged memory only for the open call and
            // freed straight after, whether the call succeeds or throws.
            IntPtr handle = Marshal.AllocHGlobal(Marshal.SizeOf(_deviceParam));
            Marshal.StructureToPtr(_deviceParam, handle, false);
            try
            {
                Mv3PlusInterop.SdkShellOpenSource(connectionPtr, handle, ViewType.None, 0);
            }
            finally
            {
                Marshal.FreeHGlobal(handle);
            }
            // A zero pointer means the source could not be initialised or opened, so the export
            // stops before asking for the log.
            if (connectionPtr == IntPtr.Zero)
            {
                FireException(new Exception(string.Format("Failed to download log file for the device {0}", Device.Address)));
                return;
            }
            string tempFile = Path.GetExtension(filepath).TrimStart(new char[] { '.' });

            // Start 0 and end uint.MaxValue ask for the whole log on the drive, with log type 0.
            uint startTimeInSeconds = 0;
            uint EndTimeInSeconds = uint.MaxValue;
            short logType = 0;
            int result = Mv3PlusInterop.SdkShellGetLogFromHDD(connectionPtr, filepath, startTimeInSeconds, EndTimeInSeconds, logType, 1, 0);

            // The connection is closed before the result is checked. On failure the exception is
            // fired and the completion event still follows.
            ConnectionClose(connectionPtr);
            if (result != 0)
            {
                FireException(new Exception(string.Format("Failed to download log file for the device {0}", Device.Address)));

            }
            FireCommandCompleted(this, Command.ExportDeviceLog);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Create a default hdd param
        /// </summary>
        /// <returns>OpenDeviceParam object</returns>
        private OpenDeviceParam CreateHddParam()
        {

            // Uses as instead of a cast: for a device that is not a caddy, or one with no drives,
            // dwDiskID keeps its default value.
            HardDriveCaddy caddy = this.Device as HardDriveCaddy;

            ConnectionParam connParam = new ConnectionParam();
            connParam.dwModal = _modelType;
            connParam.device = new MobileDevice();
            connParam.device.deviceParam = new DeviceParam();

            OpenDeviceParam deviceParam = new OpenDeviceParam();
            deviceParam.dwDeviceType = _deviceType;
            deviceParam.dwModal = _modelType;
            deviceParam.mDvrParam = connParam;
            if ((caddy != null) && (caddy.HardDiskDrives.Count > 0))
            {
                // Only the first drive of the caddy is ever addressed.
                deviceParam.dwDiskID = (uint)caddy.HardDiskDrives[0].Id;
            }

            return deviceParam;
        }

        /// <summary>
        /// Same layout as CreateHddParam but for a given discovered caddy. It has no guard, so the
        /// caller must skip caddies without drives, as HardDriveStatusRetrieve does.
        /// </summary>
        private OpenDeviceParam CreateHddParamForDiscovery(HardDriveCaddy caddy)
        {
            OpenDeviceParam deviceParam = new OpenDeviceParam();
            deviceParam.dwDeviceType = _deviceType;
            deviceParam.dwModal = _modelType;

            ConnectionParam connParam = new ConnectionParam();
            connParam.dwModal = _modelType;
            connParam.device = new MobileDevice();
            connParam.device.deviceParam = new DeviceParam();

            deviceParam.mDvrParam = connParam;

            deviceParam.dwDiskID = (uint)caddy.HardDiskDrives[0].Id;
            return deviceParam;
        }

        /// <summary>
        /// Set default values
        /// </summary>
        private void SetDefaultValues()
        {
            // Reads all device defaults over a single search connection. The cached one is reused
            // if open; otherwise a new one is created and cached.
            Device.Model = DeviceTypeConverter.GetDisplayText(Device.Type);
            IntPtr connectionPtr = this._searchPointer;

            try
            {
                if (connectionPtr == IntPtr.Zero)
                {
                    connectionPtr = ConnectionCreate(ViewType.Search);
                    _searchPointer = connectionPtr;
                }

                if (connectionPtr == IntPtr.Zero)
                    return;

                // Sets _channelCount, which decides how many default cameras are created in the
                // next steps.
                GetCaddyInformation(connectionPtr);
                Device.CamerasFoundInDevice = _channelCount;
                _isConnected = true;

                AddDefaultCameras(_channelCount);
                AddDefaultCameraData();

                AddDigitalInputs(connectionPtr);
                // Digital inputs and the time zone table are read over the same connection before
                // the finally block closes it.
                UpdateTimezoneInformation(connectionPtr);
            }
            catch (Exception ex)
            {
                string message = string.Format("{0}:{1}", "Error while adding digital inputs", ex.Message);
                this.FireLogWarning(message);
            }
            finally
            {
                // Always closes the search connection and forgets it, also after an early return
                // or an error, so later calls open a fresh one.
                ConnectionClose(connectionPtr);
                connectionPtr = IntPtr.Zero;
                _searchPointer = IntPtr.Zero;
            }
        }

        private void AddDigitalInputs(IntPtr connectionPtr)
        {
            IntPtr eventPointer = IntPtr.Zero;
            try
            {
                int infoSize = Marshal.SizeOf(typeof(EventTitle));
                int cout = 0;
                // Fixed-size unmanaged buffer into which SdkShellGetTableInfo writes the event
                // title table; it is freed in the finally block.
                eventPointer = Marshal.AllocHGlobal(19 * 16);
                if (connectionPtr == IntPtr.Zero)
                    return;

                // Table 0 holds event titles; cout receives how many entries were written.
                Mv3PlusInterop.SdkShellGetTableInfo(connectionPtr, 0, out cout, eventPointer);

                // Both lists are rebuilt from scratch on each read, so titles removed on the drive
                // disappear here too.
                this.Device.DigitalInputs.Clear();
                this.Device.EventsList.Clear();

                for (int i = 0; i < cout; i++)
                {
                    // Entry i starts infoSize * i bytes into the buffer.
                    var singleEvent = (EventTitle)Marshal.PtrToStructure(new IntPtr(eventPointer.ToInt64() + infoSize * i), typeof(EventTitle));
                    // Null padding is trimmed and empty titles are skipped, but i still advances,
                    // so Number keeps the table position: titles "", "Door" give one input with
                    // Number 1.
                    string title = new string(singleEvent.Title).Trim(new char[] { '\0' });

                    if (title == string.Empty)
                        continue;

                    DigitalInput di = new DigitalInput();
                    di.Number = i;
                    di.Title = title;
                    di.IsEnabled = true;
                    this.Device.DigitalInputs.Add(di);

                    EventsList ei = new EventsList();
                    ei.Number = i;
                    ei.Title = title;
                    ei.IsEnabled = true;
                    this.Device.EventsList.Add(ei);
                }
            }
            catch (Exception ex)
            {
                string message = string.Format("{0}:{1}", "Error while adding digital inputs", ex.Message);
                FireLogWarning(message);
            }
            finally
            {
                Marshal.FreeHGlobal(eventPointer);
            }
        }

        private void UpdateTimezoneInformation(IntPtr connectionPtr)
        {
            IntPtr pointer = IntPtr.Zero;
            int responseSize = 0;

            try
            {
                pointer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DaylightSavingInformation)));

                if (connectionPtr == IntPtr.Zero)
                    return;

                // Table 2 holds the daylight saving information; it is stored only when exactly
                // one entry comes back, otherwise the previous value stays.
                Mv3PlusInterop.SdkShellGetTableInfo(connectionPtr, 2, out responseSize, pointer);
                if (responseSize != 1)
                    return;

                _daylightSavingInformation = (DaylightSavingInformation)Marshal.PtrToStructure(pointer, typeof(DaylightSavingInformation));
            }
            catch (Exception ex)
            {
                string message = string.Format("{0}:{1}", "Error in UpdateTimezoneInformation", ex.Message);
                FireLogWarning(message);
            }
            finally
            {
                Marshal.FreeHGlobal(pointer);
            }
        }

        private void GetCaddyInformation(IntPtr connectionPointer)
        {
            if (connectionPointer == IntPtr.Zero)
                return;

            IntPtr deviceInfo = IntPtr.Zero;
            IntPtr systemInfo = IntPtr.Zero;

            try
            {
                systemInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(HardDriveAdvanceInfo)));

                // deviceInfo is passed by reference for the SDK to fill, and systemInfo receives
                // the HardDriveAdvanceInfo structure.
                int result = Mv3PlusInterop.SdkShellGetDeviceInfo(
                    connectionPointer,
                    ref deviceInfo,
                    systemInfo);

                // A non-zero result throws into the catch below, which only logs, so the times and
                // channel count from an earlier read stay in place.
                if (result != 0)
                    throw new Exception(string.Format("SdkShellGetDeviceInfo failed with error code {0}", result));

                HardDriveAdvanceInfo hardDriveAdvanceInfo =  (HardDriveAdvanceInfo)Marshal.PtrToStructure(systemInfo, typeof(HardDriveAdvanceInfo));

                DateTime startTime = ConvertSecondsSince1970ToDateTime(hardDriveAdvanceInfo.StartTime);
                _caddyStartTime = ConvertToUtcTime(startTime);

                // Builds a version text from byte 0 and byte 2 in decimal and byte 3 in hex,
                // leaving byte 1 out: 0x1A020305 gives "5.2.1A".
                var numberString = string.Format("{0:G}.{1:G}.{2:X}", 
                                        (hardDriveAdvanceInfo.FirmwareVersion & 0x000000FF), 
                                        (hardDriveAdvanceInfo.FirmwareVersion & 0x00FF0000) >> 16, 
                                        (hardDriveAdvanceInfo.FirmwareVersion & 0xFF000000) >> 24);

                DateTime endTime = ConvertSecondsSince1970ToDateTime(hardDriveAdvanceInfo.EndTime);
                _caddyEndTime = ConvertToUtcTime(endTime);

                // The end offset is in quarter hours: TimezoneEndOffset 4 gives 60 minutes.
                _currentTimeDifferenceFromUtcTimeInMinutes = hardDriveAdvanceInfo.TimezoneEndOffset * 15;

                _channelCount = _maxSupportedPrimaryChannelCount;
                // When the version text contains "91" anywhere, the serial number picks 4 or 8
                // channels (otherwise 12 stays), and the device is limited to one playback stream
                // with no audio.
                if (numberString.Contains("91"))
                {
                    if (hardDriveAdvanceInfo.SerialNumber.Contains("3004")) _channelCount = 4;
                    if (hardDriveAdvanceInfo.SerialNumber.Contains("3008")) _channelCount = 8;

                    this.Device.Capabilities.PlaybackStreams = 1;
                    this.Device.Capabilities.AudioPlaybackSupportedCount = 0;
                    this.Device.Capabilities.AudioLocalFilePlaybackSupportedCount = 0;
                }
                else
                {
                    // Only the low 16 bits of the video map count, compared by value: 0x0F or less
                    // gives 4, up to 0xFF gives 8, up to 0xFFF gives 12. A map of 0x1F gives 8; 0
                    // or anything above 0xFFF keeps 12.
                    ushort ChannelMask = (ushort)(hardDriveAdvanceInfo.VideoMap);

                    if ((ChannelMask > 0) && (ChannelMask <= 0xF))
                    {
                        _channelCount = 4;
                    }
                    else
                        if ((ChannelMask > 0xF) && (ChannelMask <= 0xFF))
                        {
                            _channelCount = 8;
                        }
                        else
                            if ((ChannelMask > 0xFF) && (ChannelMask <= 0xFFF))
                            {
                                _channelCount = 12;
                            }
                }
            }
            catch (Exception ex)
            {
                string message = string.Format("{0}:{1}", "Error while Getting CaddyInformation", ex.Message);
                FireLogWarning(message);
            }
            finally
            {
                Marshal.FreeHGlobal(systemInfo);
            }
        }

        private void ProcessHardDriveInformation(HardDriveBasicInfo basicInfo)
        {
            HardDiskDrive hardDrive = new HardDiskDrive();

            hardDrive.Id = (int)basicInfo.DiskNumber;
            // Gigabytes to terabytes by dividing by 1024: 2048 GB becomes 2.0.
            hardDrive.CapacityTb = (float)basicInfo.DiskSizeInGb / (float)1024;
            hardDrive.Number = 1;

            HardDriveCaddy newDevice = new HardDriveCaddy();
            // The new device shares this driver's capabilities object rather than a copy.
            newDevice.Capabilities = this._deviceCapabilities;
            newDevice.HardDiskDrives.Add(hardDrive);

            _devicesFound.Add(newDevice);
            _devicesPresent.Add(newDevice);
        }

        private void HardDriveStatusRetrieve()
        {
            // The first scan callback after DiscoveryStop empties the present list and clears the
            // stopped flag instead of reading drives. The calling case then sees the flag as false
            // and fires its list.
            if (this._hardDriveDiscoveryStopped)
            {
                this._devicesPresent.Clear();
                this._hardDriveDiscoveryStopped = false;
                return;
            }

            IntPtr deviceInfo = IntPtr.Zero;
            IntPtr systemInfo = IntPtr.Zero;
            IntPtr vehiclesTablePtr = IntPtr.Zero;
            IntPtr connectionPtr = IntPtr.Zero;

            try
            {
                systemInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(HardDriveAdvanceInfo)));
                // Room for 1024 vehicle table entries; the response size returned by the SDK sets
                // how many are read.
                vehiclesTablePtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VehicleTable)) * 1024);

                // Each present drive gets its own search connection built from its own parameters.
                // _deviceParam is overwritten on every pass, so after the loop it names the last
                // drive read.
                foreach (HardDriveCaddy device in _devicesPresent)
                {
                    if (device.HardDiskDrives.Count == 0)
                        continue;

                    // The previous drive's connection is closed while _deviceParam is still its
                    // own; the finally closes only the last one.
                    ConnectionClose(connectionPtr);
                    connectionPtr = IntPtr.Zero;

                    this._deviceParam = CreateHddParamForDiscovery(device);

                    connectionPtr = ConnectionCreate(ViewType.Search);
                    // A drive whose connection cannot be made is skipped and keeps its earlier
                    // details.
                    if (connectionPtr == IntPtr.Zero)
                        continue;

                    deviceInfo = IntPtr.Zero;
                    // The result code is not checked; the structure is read from the buffer either
                    // way.
                    int result = Mv3PlusInterop.SdkShellGetDeviceInfo(
                        connectionPtr,
                        ref deviceInfo,
                        systemInfo);

                    HardDriveAdvanceInfo hardDriveAdvanceInfo = new HardDriveAdvanceInfo();
                    hardDriveAdvanceInfo = (HardDriveAdvanceInfo)Marshal.PtrToStructure(systemInfo, typeof(HardDriveAdvanceInfo));

                    // The recording range is kept on the driver fields as UTC, while the drive
                    // shows local times: UTC plus offset * 15 plus daylight minutes. Offset 4 with
                    // 60 daylight minutes moves it by 120 minutes.
                    this._deviceRecordingStartTime = ConvertSecondsSince1970ToDateTime(hardDriveAdvanceInfo.StartTime);
                    this._deviceRecordingStartTime = ConvertToUtcTime(this._deviceRecordingStartTime);
                    
                    this._deviceRecordingEndTime = ConvertSecondsSince1970ToDateTime(hardDriveAdvanceInfo.EndTime);
                    this._deviceRecordingEndTime = ConvertToUtcTime(this._deviceRecordingEndTime);

                    device.HardDiskDrives[0].StartTime = this._deviceRecordingStartTime.AddMinutes((hardDriveAdvanceInfo.TimezoneStartOffset * 15) +
                        hardDriveAdvanceInfo.StartDaylightSavings);
                    device.HardDiskDrives[0].EndTime = this._deviceRecordingEndTime.AddMinutes((hardDriveAdvanceInfo.TimezoneEndOffset * 15) +
                        hardDriveAdvanceInfo.EndDaylightSavings);

                    // A channel count of 4, 8 or 12 picks the model directly. Any other count
                    // falls back to the video map ranges used in GetCaddyInformation, and to the
                    // 12-channel model when the map fits none.
                    if (hardDriveAdvanceInfo.ChannelCount == 4)
                        device.Type = DeviceType.MV3004Caddy;
                    else if (hardDriveAdvanceInfo.ChannelCount == 8)
                        device.Type = DeviceType.MV3008Caddy;
                    else if (hardDriveAdvanceInfo.ChannelCount == 12)
                        device.Type = DeviceType.MV3012Caddy;
                    else
                    {
                        device.Type = DeviceType.MV3012Caddy;
                        ushort ChannelMask = (ushort)(hardDriveAdvanceInfo.VideoMap);

                        if ((ChannelMask > 0) && (ChannelMask <= 0xF))
                        {
                            device.Type = DeviceType.MV3004Caddy;
                        }
                        else
                            if ((ChannelMask > 0xF) && (ChannelMask <= 0xFF))
                            {
                                device.Type = DeviceType.MV3008Caddy;
                            }
                            else
                                if ((ChannelMask > 0xFF) && (ChannelMask <= 0xFFF))
                                {
                                    device.Type = DeviceType.MV3012Caddy;
                                }
                    }

                    var numberString = string.Format("{0:G}.{1:G}.{2:X}",
                                        (hardDriveAdvanceInfo.FirmwareVersion & 0x000000FF),
                                        (hardDriveAdvanceInfo.FirmwareVersion & 0x00FF0000) >> 16,
                                        (hardDriveAdvanceInfo.FirmwareVersion & 0xFF000000) >> 24);

                    // Same firmware rule as in GetCaddyInformation. The serial number can change
                    // the discovered device's type, but the capability limits are applied to this
                    // driver's own device.
                    if (numberString.Contains("91"))
                    {
                        if (hardDriveAdvanceInfo.SerialNumber.Contains("3004")) device.Type = DeviceType.MV3004Caddy;
                        if (hardDriveAdvanceInfo.SerialNumber.Contains("3008")) device.Type = DeviceType.MV3008Caddy;

                        this.Device.Capabilities.PlaybackStreams = 1;
                        this.Device.Capabilities.AudioPlaybackSupportedCount = 0;
                        this.Device.Capabilities.AudioLocalFilePlaybackSupportedCount = 0;
                    }

                    int responseSize;
                    // Table 1 is the vehicle table; the caddy title becomes the name of the last
                    // non-empty vehicle entry.
                    Mv3PlusInterop.SdkShellGetTableInfo(connectionPtr, 1, out responseSize, vehiclesTablePtr);
                    device.Title = LastUsedVehicleIdRetrieve(vehiclesTablePtr, responseSize);
                }
            }
            catch (Exception ex)
            {
                string message = string.Format("{0}:{1}", "Error while Retrieving HardDrive Status", ex.Message);
                FireLogWarning(message);
            }
            finally
            {
                // The buffers are always freed, and the connection still open from the last drive
                // is closed here.
                Marshal.FreeHGlobal(systemInfo);
                Marshal.FreeHGlobal(vehiclesTablePtr);

                if (connectionPtr != IntPtr.Zero)
                {
                    ConnectionClose(connectionPtr);
                    connectionPtr = IntPtr.Zero;
                    this._searchPointer = IntPtr.Zero;
                }
            }
        }

        private Device GetAvailableHardDriveDevice(int id)
        {
            // Linear search by the first drive's Id. Each present entry is cast to HardDriveCaddy
            // and must have at least one drive.
            foreach (Device device in _devicesPresent)
            {
                if (((HardDriveCaddy)device).HardDiskDrives[0].Id == id)
                {
                    return device;
                }
            }

            return null;
        }

        private DateTime ConvertToUtcTimeLocal(DateTime dateTime, VideoRecording vRecording)
        {
            // With no recording there is nothing to convert against, so MinValue is returned.
            if (vRecording == null)
            {
                return DateTime.MinValue;
            }

            // SDK gives time always in local time in secs
            if (dateTime < vRecording.StartTime || dateTime > vRecording.EndTime)
            {
                // A time outside the recording is clamped to its start, so the result always falls
                // within the recording's range before the offset.
                dateTime = vRecording.StartTime;
            }


            if (vRecording.DSTEnabled)
            {
                // DST is added to the offset only when DST is enabled for the
                // recording
                return dateTime.AddMinutes((-1 * vRecording.TimeZoneOffset) - 60);
            }
            else
            {
                // Subtracts the offset, and one more hour when daylight saving is on: with an
                // offset of 120, 10:00 becomes 07:00.
                return dateTime.AddMinutes((-1 * vRecording.TimeZoneOffset));
            }
        }

        private DateTime DayOccurrence(int year, int month, DayOfWeek day,
            int occurrenceNumber, int hour, int minutes)
        {

            // Need to add 1 to month to get the dat from DateTime
            // Need to add 1 to occurence number so that will evaluate the
            // multiplication date correctly

            month = month + 1;
            occurrenceNumber = occurrenceNumber + 1;

            DateTime date = new DateTime(year, month, 1);
            // Finds how many days after the 1st of the month the wanted weekday first falls. If
            // the 1st is a Wednesday (3) and the wanted day is Sunday (0), 7 - 3 = 4 days; if the
            // 1st is a Sunday and the wanted day is Wednesday, 10 % 7 = 3; the same day gives 7 %
            // 7 = 0.
            int firstOccurence = 7 - ((int)date.DayOfWeek - (int)day);
            DateTime firstDate = date.AddDays(firstOccurence % 7);
            // Each further occurrence adds a week: a zero-based occurrence of 1 becomes 2, adding
            // 7 days to the first date; the hour and minutes are added after.
            DateTime occurenceDate = firstDate.AddDays(7 * (occurrenceNumber - 1));
            occurenceDate = occurenceDate.AddHours(hour);
            return occurenceDate.AddMinutes(minutes);
        }


        /// <summary>
        /// Returns the first recording on the first drive whose range includes dateTime, with both
        /// ends inclusive. Null comes back for a missing device or capabilities, a device that is
        /// not a caddy, a MinValue time or no match.
        /// </summary>
        public VideoRecording GetVideoRecording(Device device, DateTime dateTime)
        {
            if (device == null)
            {
                return null;
            }

            if (device.Capabilities == null)
            {
                return null;
            }

            if (device.Capabilities.IsCaddy == false)
            {
                return null;
            }

            if (dateTime == DateTime.MinValue)
            {
                return null;
            }

            HardDriveCaddy tempHardDriveCaddy = device as HardDriveCaddy;
            if (tempHardDriveCaddy == null)
            {
                return null;
            }

            foreach (DeviceRecording deviceRecording in tempHardDriveCaddy.HardDiskDrives[0].DeviceRecordings)
            {
                foreach (VideoRecording vRecording in deviceRecording.VideoRecordings)
                {
                    if (dateTime >= vRecording.StartTime && dateTime <= vRecording.EndTime)
                        return vRecording;
                }
            }

            return null;
        }

        /// <summary>
        /// Same guards as GetVideoRecording, but it matches the recording id against the static
        /// latest vehicle index instead of a time.
        /// </summary>
        public VideoRecording GetVideoRecordingCurrentVehicle(Device device)
        {
            if (device == null)
            {
                return null;
            }

            if (device.Capabilities == null)
            {
                return null;
            }

            if (device.Capabilities.IsCaddy == false)
            {
                return null;
            }

            HardDriveCaddy tempHardDriveCaddy = device as HardDriveCaddy;
            if (tempHardDriveCaddy == null)
            {
                return null;
            }

            foreach (DeviceRecording deviceRecording in tempHardDriveCaddy.HardDiskDrives[0].DeviceRecordings)
            {
                foreach (VideoRecording vRecording in deviceRecording.VideoRecordings)
                {
                    if (vRecording.VideoRecordingId == latestVehicelIndex.ToString())
                        return vRecording;
                }
            }

            return null;
        }

        /// <summary>
        /// Do the audio input enable
        /// </summary>
        /// <param name="device">device</param>
        public override void AudioInputEnable(Device device)
        {
            // Applies the playback audio channels for the whole device; the device argument is not
            // used.
            SetPlaybackAudioChannels();
        }

        /// <summary>
        /// Audio input enable/disable for video object
        /// </summary>
        /// <param name="video">Video</param>
        /// <param name="doEnable">state of the audio stream</param>
        public override void AudioInputEnable(Video video, bool doEnable)
        {
            // Switches the audio of the given video's playback on or off.
            SetPlaybackAudioChannel(video, doEnable);
        }

        protected override void LoadDeviceRecordingDateParameters()
        {
            // Without a playback connection the caddy information is read again, so the range
            // below comes from the drive and not from an earlier read.
            if (_playbackConnectionPointer == IntPtr.Zero)
            {
                this._deviceParam = CreateHddParam();
                SetDefaultValues();
            }

            this._deviceRecordingStartTime = this._caddyStartTime;
            this._deviceRecordingEndTime = this._caddyEndTime;
        }

        private string LastUsedVehicleIdRetrieve(IntPtr vehiclesTablePtr, int responseSize)
        {
            // Each entry whose index, start, end and first name character are all zero is blank
            // and skipped. Of the rest, the last one read gives the name, and the highest index
            // updates the static field. For entries (3, "A") and (5, "B"), the result is "B" and
            // the latest index becomes at least 5.
            int vehicleSize = Marshal.SizeOf(typeof(VehicleTable));
            string result = string.Empty;

            for (int i = 0; i < responseSize; i++)
            {
                VehicleTable vehicle = new VehicleTable();
                vehicle = (VehicleTable)Marshal.PtrToStructure(
                    new IntPtr(vehiclesTablePtr.ToInt64() + (vehicleSize * i)),
                    typeof(VehicleTable));

                if (vehicle.VehicleIndex == 0 &&
                    vehicle.StartTime == 0 &&
                    vehicle.EndTime == 0 &&
                    vehicle.VehicleName[0] == 0)
                    continue;

                result = new String(vehicle.VehicleName);
                if (vehicle.VehicleIndex > latestVehicelIndex) latestVehicelIndex = vehicle.VehicleIndex;
            }

            // Only leading and trailing nulls are removed here; RetrieveDeviceRecordings also
            // removes inner nulls and trims whitespace.
            result = result.Trim(new char[] { '\0' });
            return result;
        }

        /// <summary>
        /// Delegate type used only so that GetHardDiskDriveInfo can start HddHistoryRetrieve with
        /// BeginInvoke.
        /// </summary>
        private delegate void BackgroundWorkerDeviceHistoryRetrieve();

        private void HddHistoryRetrieve()
        {
            // History is read once per driver; later requests report completion right away without
            // touching the drive.
            if (_historyRetrieved)
            {
                FireCommandCompleted(this, Command.GetHardDiskDriveInfo);
                return;
            }

            // A request that arrives during retrieval returns without any event; only the running
            // one reports.
            if (_historyRetrievalInProgress)
            {
                return;
            }

            try
            {
                // Waits a second and then for any running search to release the gate, closing it
                // so DoSearch waits until this retrieval ends.
                Thread.Sleep(1000);
                this._manualResetEvent.WaitOne();
                this._manualResetEvent.Reset();
                _historyRetrievalInProgress = true;
                // Vehicles must be loaded first: the disk analysis below reuses the search
                // connection opened here, and UpdateVehiclesInfo fills the recordings it creates.
                RetrieveVehicles();

                if (!RetrieveVideoRecordingsFromDiskAnalysis())
                    throw new Exception(string.Format("Hard Disk Drive Search Fails {0}", Device.Title));

                UpdateVehiclesInfo();

                _historyRetrieved = true;
                _historyRetrievalInProgress = false;
                FireCommandCompleted(this, Command.GetHardDiskDriveInfo);
            }
            catch
            {
                // Any failure clears the in-progress flag, so a later request can retry, and
                // reports one generic exception.
                _historyRetrievalInProgress = false;
                FireException(new Exception(string.Format("Failed to get History Data of the device {0}", this.Device.Address)));
            }
            finally
            {
                // The gate is set again on success and on failure; the early returns above never
                // closed it.
                this._manualResetEvent.Set();
            }
        }

        private void RetrieveVehicles()
        {
            HardDriveCaddy caddy = this.Device as HardDriveCaddy;
            // The list of recordings is built only once. The device must be a caddy with at least
            // one drive, as the access here assumes.
            if (caddy.HardDiskDrives[0].DeviceRecordings.Count > 0)
                return;

            IntPtr deviceInfo = IntPtr.Zero;
            IntPtr vehiclesTablePtr = IntPtr.Zero;

            try
            {
                deviceInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(HardDriveAdvanceInfo)));
                vehiclesTablePtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VehicleTable)) * 1024);

                // Reuses or opens the cached search connection and leaves it open for
                // RetrieveVideoRecordingsFromDiskAnalysis; a later DoSearch or SetDefaultValues
                // closes it.
                IntPtr connectionPtr = this._searchPointer;
                if (connectionPtr == IntPtr.Zero)
                {
                    connectionPtr = ConnectionCreate(ViewType.Search);
                    _searchPointer = connectionPtr;
                }

                // Without a connection no recordings are added, and HddHistoryRetrieve still goes
                // on to the disk analysis.
                if (connectionPtr == IntPtr.Zero)
                    return;

                int responseSize;
                Mv3PlusInterop.SdkShellGetTableInfo(connectionPtr, 1, out responseSize, vehiclesTablePtr);

                // Table 1 is the vehicle table; its entries become the drive's recordings.
                caddy.HardDiskDrives[0].DeviceRecordings.AddRange(RetrieveDeviceRecordings(vehiclesTablePtr, responseSize));
            }
            finally
            {
                Marshal.FreeHGlobal(deviceInfo);
                Marshal.FreeHGlobal(vehiclesTablePtr);
            }
        }

        private List<DeviceRecording> RetrieveDeviceRecordings(IntPtr vehiclesTablePtr, int responseSize)
        {
            List<DeviceRecording> deviceRecordingsList = new List<DeviceRecording>();
            // Groups entries by vehicle name. Entries (1, "Bus"), (2, "Bus") and (3, "Van") give
            // two recordings: Bus with ids "1" and "2", and Van with "3".
            Dictionary<string, DeviceRecording> parents = new Dictionary<string, DeviceRecording>();
            DeviceRecording parent;

            int vehicleSize = Marshal.SizeOf(typeof(VehicleTable));
            for (int i = 0; i < responseSize; i++)
            {
                VehicleTable vehicle = new VehicleTable();
                vehicle = (VehicleTable)Marshal.PtrToStructure(
                    new IntPtr(vehiclesTablePtr.ToInt64() + (vehicleSize * i)),
                    typeof(VehicleTable));

                // Same blank-entry test as LastUsedVehicleIdRetrieve.
                if (vehicle.VehicleIndex == 0 &&
                    vehicle.StartTime == 0 &&
                    vehicle.EndTime == 0 &&
                    vehicle.VehicleName[0] == 0)
                    continue;

                string eventTitle = new String(vehicle.VehicleName);
                // Nulls are removed anywhere in the name and whitespace is trimmed, so names that
                // differ only in padding fall into one group.
                eventTitle = eventTitle.Replace("\0", string.Empty).Trim();

                if (parents.ContainsKey(eventTitle) == false)
                {
                    parent = new DeviceRecording();
                    parent.Title = eventTitle;
                    // Starts with the device-wide channel count; UpdateVehiclesInfo replaces it
                    // with per-vehicle counts found by the search.
                    parent.ChannelCount = _channelCount;
                    parent.HardDriveCaddy = this.Device as HardDriveCaddy;

                    parents[eventTitle] = parent;
                }
                else
                    parent = parents[eventTitle];

                // Times start as MinValue and the id is the vehicle index as text;
                // UpdateVehiclesInfo later fills times from maps keyed by that same text.
                VideoRecording vRecording = new VideoRecording()
                {
                    StartTime = DateTime.MinValue,
                    EndTime = DateTime.MinValue,
                    VideoRecordingId = vehicle.VehicleIndex.ToString(),
                    DeviceRecording = parent,
                };

                parent.VideoRecordings.Add(vRecording);
            }

            foreach (string key in parents.Keys)
            {
                deviceRecordingsList.Add(parents[key]);
            }

            return deviceRecordingsList;
        }

        protected bool RetrieveVideoRecordingsFromDiskAnalysis()
        {
            IntPtr pAllSearchEvent = IntPtr.Zero;
            // Reuses the connection left by RetrieveVehicles, or opens and caches a new one; it is
            // not closed here.
            IntPtr connectionPtr = this._searchPointer;
            if (connectionPtr == IntPtr.Zero)
            {
                connectionPtr = ConnectionCreate(ViewType.Search);
                this._searchPointer = connectionPtr;
            }

            if (connectionPtr == IntPtr.Zero)
                return false;

            // One bit per channel from GetSearchMask; a count of 0 gives mask 0, which is widened
            // below to all bits.
            uint searchMask = GetSearchMask();
            // Asks for everything from 1970 up to a year from now, so the whole drive is covered.
            int searchStartTime = ConvertDateTimeToSeconds(ConvertToUtcTime(new DateTime(1970, 1, 1, 0, 0, 0)));
            int searchEndTime = ConvertDateTimeToSeconds(DateTime.Now.AddYears(1));
            int searchType = 0;

            MetaSearchParam MSP = new MetaSearchParam();
            int resultTotal = 0;
            IntPtr pCurrentSearchEventInfo = IntPtr.Zero;

            try
            {
                // The search type flags are added together, so each flag needs a distinct bit for
                // the sum to work.
                searchType += (int)SearchTypeFlags.Archive;
                searchType += (int)SearchTypeFlags.Diskanalysis;
                searchType += (int)SearchTypeFlags.PreAlarm;
                MSP.AlarmIndex = 255;
                MSP.VehicleIndex = _PrimaryStreamPlaybackVideoMap;

                if (searchMask == 0)
                    searchMask = 0xFFFFFFFF;

                // The return code is not checked; the event count is read next, whatever the
                // search returned.
                int output = Mv3PlusInterop.SdkShellSearchEventList(connectionPtr, searchMask, searchStartTime, searchEndTime, (uint)searchType, MSP);
                int size = Mv3PlusInterop.SdkShellGetSearchEventCount(connectionPtr);

                int eventSize = Marshal.SizeOf(typeof(SearchResultInfo));

                // Room for size results, fetched in one call from index 0 to size - 1.
                pCurrentSearchEventInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(SearchResultInfo)) * size);

                int indexStart = 0;
                int indexEnd = size - 1;
                int totalResultsReceived = 0;


                Mv3PlusInterop.SdkShellGetSearchEventItem(
                    connectionPtr,
                    indexStart,
                    indexEnd,
                    out totalResultsReceived,
                    ref pAllSearchEvent,
                    pCurrentSearchEventInfo);                

                // Only the results actually received are read, each at eventSize * i bytes into
                // the buffer.
                for (int i = 0; i < totalResultsReceived; i++)
                {
                    var result = (SearchResultInfo)Marshal.PtrToStructure(
                        new IntPtr(pCurrentSearchEventInfo.ToInt64() + eventSize * i),
                        typeof(SearchResultInfo));

                    this._searchResulType = GetSearchResultType((int)result.uiEventType);

                    GetCameraNumbers(result.chnmap);

                    // Channel count per vehicle index. The first result stores GetCameraNumber of its
                    // mask; a later result replaces it only when GetCameraNumber of its mask is larger.
                    if (HDDVehicleChannelCount.ContainsKey(result.v_index.ToString()))
                    {
                        if(HDDVehicleChannelCount[result.v_index.ToString()] < GetCameraNumber(result.chnmap))
                            HDDVehicleChannelCount[result.v_index.ToString()] = GetCameraNumber(result.chnmap);
                    }
                    else
                        HDDVehicleChannelCount[result.v_index.ToString()] = GetCameraNumber(result.chnmap);


                    // Results with event type 29 count only toward the channel count above; they
                    // are left out of the time and time zone maps.
                    if (result.uiEventType == 29)
                        continue;

                    DateTime startDateTime = Mv3PlusDriver._baseTime.AddSeconds((int)result.StartTime);
                    DateTime endDateTime = Mv3PlusDriver._baseTime.AddSeconds((int)result.EndTime);

                    // Results with zero or negative length are skipped and do not change the maps.
                    if (startDateTime == endDateTime || startDateTime > endDateTime)
                        continue;

                    int offsetInMinutes = result.offset*15 + result.dst;

                    startDateTime = startDateTime.AddMinutes(offsetInMinutes);
                    endDateTime = endDateTime.AddMinutes(offsetInMinutes);

                    // The first usable result per vehicle sets its time zone; later ones do not
                    // change it.
                    if (HDDVehicleTimezones.ContainsKey(result.v_index.ToString()) == false)
                    {
                        DvrLocalTime timezoneInfo = new DvrLocalTime();
                        timezoneInfo.TimeZone = result.offset;
                        timezoneInfo.DayLightSaving = result.dst;

                        HDDVehicleTimezones[result.v_index.ToString()] = timezoneInfo;
                    }

                    // Keeps the earliest start and the latest end per vehicle, in raw seconds:
                    // results [100, 200] and [50, 150] for one vehicle give start 50 and end 200.
                    if (HDDVehicleStartTime.ContainsKey(result.v_index.ToString()))
                    {
                        if (result.StartTime < HDDVehicleStartTime[result.v_index.ToString()])
                        {
                            HDDVehicleStartTime[result.v_index.ToString()] = result.StartTime;
                        }
                    }
                    else
                    {
                        HDDVehicleStartTime[result.v_index.ToString()] = result.StartTime;
                    }

                    if (HDDVehicleEndTime.ContainsKey(result.v_index.ToString()))
                    {
                        if (result.EndTime > HDDVehicleEndTime[result.v_index.ToString()])
                        {
                            HDDVehicleEndTime[result.v_index.ToString()] = result.EndTime;
                        }
                    }
                    else
                    {
                        HDDVehicleEndTime[result.v_index.ToString()] = result.EndTime;
                    }

                }
                return true;
            }
            catch
            {
                // Any exception gives false, which HddHistoryRetrieve turns into a failed history
                // request; the buffer is still freed.
                return false;
            }
            finally
            {
                Marshal.FreeHGlobal(pCurrentSearchEventInfo);
            }
        }

        private void GetCaddyTimezoneInformation()
        {
            IntPtr connectionPtr = IntPtr.Zero;
            IntPtr deviceInfo = IntPtr.Zero;
            IntPtr systemInfo = IntPtr.Zero;

            try
            {
                // The local pointer is always zero here, so this method always opens a connection
                // of its own and closes it at the end.
                if (connectionPtr == IntPtr.Zero)
                    connectionPtr = ConnectionCreate(ViewType.Search);

                systemInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(HardDriveAdvanceInfo)));

                int result = Mv3PlusInterop.SdkShellGetDeviceInfo(
                    connectionPtr,
                    ref deviceInfo,
                    systemInfo);

                if (result != 0)
                    throw new Exception(string.Format("SdkShellGetDeviceInfo failed with error code {0}", result));

                HardDriveAdvanceInfo hardDriveAdvanceInfo = new HardDriveAdvanceInfo();
                hardDriveAdvanceInfo = (HardDriveAdvanceInfo)Marshal.PtrToStructure(systemInfo, typeof(HardDriveAdvanceInfo));

                DateTime startTime = ConvertSecondsSince1970ToDateTime(hardDriveAdvanceInfo.StartTime);
                // Minutes from UTC, using the end offset and the start daylight saving:
                // TimezoneEndOffset 4 with 60 daylight minutes gives 120.
                _timeDifferenceFromUtcToLocalTimeInMinutes = hardDriveAdvanceInfo.TimezoneEndOffset * 15 + (int)(hardDriveAdvanceInfo.StartDaylightSavings);
            }
            catch (Exception ex)
            {
                string message = string.Format("{0}:{1}", "Error while Getting CaddyInformation", ex.Message);
                FireLogWarning(message);
            }
            finally
            {
                ConnectionClose(connectionPtr);
                Marshal.FreeHGlobal(systemInfo);
            }
        }

        /// <summary>
        /// Search
        /// </summary>
        /// <param name="type">Search type</param>
        /// <param name="worker">Background worker</param>
        /// <param name="e">Do work event args</param>
        protected override void DoSearch(SearchType type, BackgroundWorker worker, DoWorkEventArgs e)
        {
            // Waits for any running history retrieval or search, then closes the gate until the
            // finally block below.
            this._manualResetEvent.WaitOne();
            this._manualResetEvent.Reset();
  
            IntPtr connectionPtr = this._searchPointer;
            // The parameters are rebuilt from the connected drive before any connection opens,
            // replacing whatever discovery left in _deviceParam.
            _deviceParam = CreateHddParam();

            if (connectionPtr == IntPtr.Zero)
            {
                connectionPtr = ConnectionCreate(ViewType.Search);

                // A failed connection reopens the gate before returning, because this early return
                // happens outside the try and its finally.
                if (connectionPtr == IntPtr.Zero)
                {
                    FireException(new Exception(string.Format("Failed to search on the device {0}", Device.Title)));
                    this._manualResetEvent.Set();
                    return;
                }

                this._searchPointer = connectionPtr;
            }

            int eventRequestType = 0;
            bool isDiskAnalysis = false;
            MetaSearchParam param = new MetaSearchParam();
            IntPtr ResultIndex = IntPtr.Zero;
            IntPtr pCurrentSearchEventInfo = IntPtr.Zero;

            try
            {
                uint searchMask = GetSearchMask();

                // An offset of 0 is taken as unknown and read from the caddy; on a drive whose
                // real offset is 0 this happens on every search.
                if (_timeDifferenceFromUtcToLocalTimeInMinutes == 0)
                    GetCaddyTimezoneInformation();

                // Local request times are turned into device seconds by subtracting the offset:
                // with 120 minutes, 7200 seconds are removed from both ends.
                int searchStartTime = ConvertDateTimeToSeconds(_searchRequest.FromDate) - (_timeDifferenceFromUtcToLocalTimeInMinutes * 60);
                int searchEndTime = ConvertDateTimeToSeconds(_searchRequest.ToDate) - (_timeDifferenceFromUtcToLocalTimeInMinutes * 60);

                eventRequestType += (int)SearchTypeFlags.Archive;

                // Disk analysis and All searches run against the drive once. With results already
                // present nothing is added, and a cached analysis is copied instead. Returns
                // inside the try still run the finally, which closes the connection and reopens
                // the gate.
                if (type == SearchType.DiskAnalysis || _searchRequest.ContainsEvent(SearchRequestType.All))
                {
                    if (this._searchResults.Count > 0)
                        return;

                    if (this._searchResultsForDiskAnalysis.Count > 0)
                    {
                        this._searchResults.AddRange(this._searchResultsForDiskAnalysis);
                        return;
                    }

                    eventRequestType += (int)SearchTypeFlags.Diskanalysis;
                    isDiskAnalysis = true;
                }

                // Each requested category adds its own search flags; All adds every category.
                if (_searchRequest.ContainsEvent(SearchRequestType.Alarms) || _searchRequest.ContainsEvent(SearchRequestType.All))
                {
                    eventRequestType += (int)SearchTypeFlags.Alarm;
                    eventRequestType += (int)SearchTypeFlags.Motion;
                    eventRequestType += (int)SearchTypeFlags.PreAlarm;
                }

                if (_searchRequest.ContainsEvent(SearchRequestType.Accelerometer) || _searchRequest.ContainsEvent(SearchRequestType.All))
                {
                    eventRequestType += (int)SearchTypeFlags.Gforce;
                }

                if (_searchRequest.ContainsEvent(SearchRequestType.VideoLoss) || _searchRequest.ContainsEvent(SearchRequestType.All))
                {
                    eventRequestType += (int)SearchTypeFlags.Videoloss;
                }

                if (_searchRequest.ContainsEvent(SearchRequestType.Event) || _searchRequest.ContainsEvent(SearchRequestType.All))
                {
                    eventRequestType += (int)SearchTypeFlags.Digital;
                }

                param.AlarmIndex = 255;
                param.VehicleIndex = _PrimaryStreamPlaybackVideoMap;

                // A mask that covers every channel of the drive is widened to all bits, the same
                // value an empty mask gets.
                if ((_channelCount == 12) && (searchMask == VideoMask12Channel))
                    searchMask = 0xFFFFFFFF;

                if ((_channelCount == 8) && (searchMask == VideoMask8Channel))
                    searchMask = 0xFFFFFFFF;

                if ((_channelCount == 4) && (searchMask == VideoMask4Channel))
                    searchMask = 0xFFFFFFFF;

                if (searchMask == 0)
                    searchMask = 0xFFFFFFFF;

                // GPS search replaces the parameters set just above. The flag depends on the model
                // type, which this driver's constructor sets to Hdd, so GPSEvent is added.
                if (this._searchRequest.ContainsEvent(SearchRequestType.GpsSearch))
                {
                    param = GetGpsSearchParameters();

                    if (_modelType == MobileModelType.Dvr)
                        eventRequestType += (int)SearchTypeFlags.GPS;
                    else if (_modelType == MobileModelType.Hdd)
                        eventRequestType += (int)SearchTypeFlags.GPSEvent;
                }

                int output = Mv3PlusInterop.SdkShellSearchEventList(
                    connectionPtr, 
                    searchMask, 
                    searchStartTime, 
                    searchEndTime, 
                    (uint)eventRequestType, 
                    param);

                // The count is read after the search; its result code is not checked.
                int size = Mv3PlusInterop.SdkShellGetSearchEventCount(connectionPtr);

                int eventSize = Marshal.SizeOf(typeof(SearchResultInfo));
                pCurrentSearchEventInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(SearchResultInfo)) * size);

                int indexStart = 0;
                int indexEnd = size - 1;
                int totalResultsReceived = 0;

                Mv3PlusInterop.SdkShellGetSearchEventItem(
                    connectionPtr,
                    indexStart,
                    indexEnd,
                    out totalResultsReceived,
                    ref ResultIndex,
                    pCurrentSearchEventInfo);


                for (int i = 0; i < size; i++)
                {
                    // Cancellation stops reading. The finally still runs, but the disk analysis
                    // cache at the end is not filled.
                    if (worker.CancellationPending)
                    {
                        return;
                    }

                    var result = (SearchResultInfo)Marshal.PtrToStructure(
                        new IntPtr(pCurrentSearchEventInfo.ToInt64() + eventSize * i),
                        typeof(SearchResultInfo));

                    DateTime startDateTime = Mv3PlusDriver._baseTime.AddSeconds((int)result.StartTime);
                    DateTime endDateTime = Mv3PlusDriver._baseTime.AddSeconds((int)result.EndTime);

                    // Pre and post alarm lengths come in whole minutes.
                    TimeSpan alarmStartAdustTimeSpan = new TimeSpan(0, result.ucPre, 0);
                    TimeSpan alarmEndAdustTimeSpan   = new TimeSpan(0, result.ucPost, 0);

                    SearchResultPriority searchResultPriority = SearchResultPriority.None;
                    // Priority 2, 1 and 0 map to High, Medium and Low; any other value stays None.
                    if (result.priority == 2) searchResultPriority = SearchResultPriority.High;
                    if (result.priority == 1) searchResultPriority = SearchResultPriority.Medium;
                    if (result.priority == 0) searchResultPriority = SearchResultPriority.Low;

                    if (startDateTime == endDateTime || startDateTime > endDateTime)
                        continue;

                    // Moves device times to local time: offset -20 with dst 0 gives -300 minutes.
                    int offsetInMinutes = result.offset * 15 + result.dst;

                    startDateTime = startDateTime.AddMinutes(offsetInMinutes);
                    endDateTime = endDateTime.AddMinutes(offsetInMinutes);                    

                    this._searchResulType = GetSearchResultType((int)result.uiEventType);

                    // A result's own type must match a requested category or All to be kept.
                    if (this._searchResulType == SearchResultType.Alarms && 
                        !_searchRequest.EventTypes.Contains(SearchRequestType.Alarms) && 
                        !_searchRequest.EventTypes.Contains(SearchRequestType.All))
                        continue;

                    if (this._searchResulType == SearchResultType.Event &&
                        !_searchRequest.EventTypes.Contains(SearchRequestType.Event) &&
                        !_searchRequest.EventTypes.Contains(SearchRequestType.All))
                        continue;

                    if (this._searchResulType == SearchResultType.AccelerometerEvent &&
                        !_searchRequest.EventTypes.Contains(SearchRequestType.Accelerometer) &&
                        !_searchRequest.EventTypes.Contains(SearchRequestType.All))
                        continue;

                    // Plain recording segments are only wanted when this search is a disk
                    // analysis.
                    if (isDiskAnalysis == false && this._searchResulType == SearchResultType.NormalVideo)
                        continue;

                    int channelNumber = -1;

                    // Only plain video and video loss results name a channel: the lowest set bit
                    // of the channel map, so 0x0C gives channel 2. Other results use -1.
                    var cameraNumbers = GetCameraNumbers(result.chnmap);
                    if (cameraNumbers.Count != 0)
                    {
                        if (this._searchResulType == SearchResultType.NormalVideo || this._searchResulType == SearchResultType.VideoLoss)
                        {
                            channelNumber = cameraNumbers[0];
                        }
                    }

                    SearchResult searchResult = new SearchResult(
                        startDateTime,
                        endDateTime,
                        Device,
                        channelNumber,
                        this._searchResulType,
                        string.Empty,
                        GetAlarmTitle(this._searchResulType, result.a_index),
                        string.Empty,
                        0,
                        alarmStartAdustTimeSpan,
                        alarmEndAdustTimeSpan,
                        searchResultPriority);

                    this._searchResults.Add(searchResult);
                }
            }
            catch (Exception ex)
            {
                FireException(ex);
            }
            finally
            {
                // Whatever happened, the search connection is closed and forgotten, the buffer
                // freed and the gate reopened.
                if (connectionPtr != IntPtr.Zero)
                {
                    ConnectionClose(connectionPtr);
                    connectionPtr = IntPtr.Zero;
                    this._searchPointer = IntPtr.Zero;
                }
                Marshal.FreeHGlobal(pCurrentSearchEventInfo);
                this._manualResetEvent.Set();
            }

            // The first complete disk analysis or All search fills the cache once; later ones
            // leave it as it is.
            if (type == SearchType.DiskAnalysis || _searchRequest.ContainsEvent(SearchRequestType.All))
            {
                if (this._searchResultsForDiskAnalysis.Count == 0)
                    this._searchResultsForDiskAnalysis.AddRange(this._searchResults);
            }
        }

        public override void ExportVideo(Video[] videos, string filePath, DateTime startTime, DateTime endTime)
        {
            if (videos == null || videos.Length == 0)
            {
                return;
            }

            // Before an export from a caddy the parameters and device details are read again, so
            // the export addresses the connected drive.
            if (this.Device is HardDriveCaddy)
            {
                this._deviceParam = CreateHddParam();
                SetDefaultValues();
            }

            // The export runs on a background thread; this method returns after starting the
            // progress timer of the first video's camera and firing ExportStart.
            ThreadStart del = new ThreadStart(() => { DoVideoExport(videos, filePath, startTime, endTime, string.Empty, 0, string.Empty); });
            Thread thread = new Thread(del);
            thread.IsBackground = true;
            thread.Start();

            CameraData camData = GetCameraData(videos[0]);
            camData.ExportProgressCheckTimer.Start();

            FireCommandVideoCompleted(videos[0], Command.ExportStart);
        }

        private List<int> GetCameraNumbers(uint cameraMask)
        {
            List<int> numbers = new List<int>();
            if (cameraMask == 0)
                return numbers;
            // Walks all 32 bits of the mask and returns the zero-based index of each set bit: 0x05
            // gives [0, 2].
            System.Collections.BitArray ba =
                new System.Collections.BitArray(BitConverter.GetBytes(cameraMask));
            for (var i = 0; i <= ba.Count - 1; i++)
            {
                if (ba[i])
                    numbers.Add(i);
            }
            return numbers;
        }

        private uint GetCameraNumber(uint cameraMask)
        {
            // Only the exact single-bit masks 2048, 128 and 8 (bits 11, 7 and 3) map to 12, 8 and
            // 4 channels; any other mask, such as 0x0F, gives 0.
            if (cameraMask == 2048)
                return 12;
            if (cameraMask == 128)
                return 8;
            if (cameraMask == 8)
                return 4; 
            return 0;
        }

        private void UpdateVehiclesInfo()
        {
            foreach (DeviceRecording dr in (this.Device as HardDriveCaddy).HardDiskDrives[0].DeviceRecordings)
            {
                foreach (VideoRecording vr in dr.VideoRecordings)
                {
                    if (HDDVehicleStartTime.ContainsKey(vr.VideoRecordingId))
                    {
                        // Times become _baseTime plus the stored seconds. Recordings without
                        // search results keep MinValue and are still shifted below.
                        vr.StartTime = Mv3PlusDriver._baseTime.AddSeconds(HDDVehicleStartTime[vr.VideoRecordingId]);
                    }

                    if (HDDVehicleEndTime.ContainsKey(vr.VideoRecordingId))
                    {
                        vr.EndTime = Mv3PlusDriver._baseTime.AddSeconds(HDDVehicleEndTime[vr.VideoRecordingId]);
                    }

                    if (HDDVehicleTimezones.ContainsKey(vr.VideoRecordingId))
                    {
                        // The stored time zone is in quarter hours: 8 becomes an offset of 120
                        // minutes.
                        vr.TimeZoneOffset = HDDVehicleTimezones[vr.VideoRecordingId].TimeZone * 15;
                    }

                    if (HDDVehicleTimezones.ContainsKey(vr.VideoRecordingId))
                    {
                        vr.DSTEnabled = (HDDVehicleTimezones[vr.VideoRecordingId].DayLightSaving > 0) ? true : false;
                    }

                    // Moves both ends to local time, adding one more hour when daylight saving is
                    // on. With offset 120 and daylight saving, a start 1 hour after _baseTime ends
                    // up 4 hours after it.
                    if (vr.DSTEnabled == false)
                    {
                        vr.StartTime = vr.StartTime.AddMinutes(vr.TimeZoneOffset);
                        vr.EndTime = vr.EndTime.AddMinutes(vr.TimeZoneOffset);
                    }
                    else
                    {
                        vr.StartTime = vr.StartTime.AddMinutes(vr.TimeZoneOffset).AddMinutes(60);
                        vr.EndTime = vr.EndTime.AddMinutes(vr.TimeZoneOffset).AddMinutes(60);
                    }

                    // The DeviceRecording's channel count ends up as that of its last recording with
                    // search results; 0 falls back to the device's count.
                    if (HDDVehicleChannelCount.ContainsKey(vr.VideoRecordingId))
                        dr.ChannelCount = (int)HDDVehicleChannelCount[vr.VideoRecordingId];
                }

                if (dr.ChannelCount == 0)
                    dr.ChannelCount = _channelCount;
            }
        }

        private uint GetSearchMask()
        {
            uint searchMask = 0;

            // Sets the lowest _channelCount bits: 8 channels give 0xFF, 12 give 0xFFF, and 0 gives
            // 0.
            for (int i = 0; i < _channelCount; i++)
            {
                searchMask += (uint)1 << i;
            }

            return searchMask;
        }

        public override void DiscoveryStart(string address, int port)
        {
            // Starts discovery with an empty list and notifications on; scan results arrive later
            // through Device_StatusRetrieved.
            this._devicesPresent.Clear();
            this._hardDriveDiscoveryStopped = false;

            _discoveryWorker = new BackgroundWorker();
            _discoveryWorker.DoWork += _discoveryWorker_DoWork;
            _discoveryWorker.WorkerSupportsCancellation = true;
            _discoveryWorker.RunWorkerAsync();
        }

        private void _discoveryWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            lock (_allMv3PlusDrivers)
            {
                // Under the shared lock this driver is registered under the zero handle, replacing
                // any driver registered there before, and only then is the scan started.
                if (AllMv3PlusDrivers.ContainsKey(System.IntPtr.Zero) == true)
                {
                    _allMv3PlusDrivers.Remove(System.IntPtr.Zero);
                }

                _allMv3PlusDrivers.Add(System.IntPtr.Zero, this);
            }

            Mv3PlusInterop.SdkShellScanHDD(_modelType);
            // The worker returns a second after starting the scan; it never checks for
            // cancellation.
            Thread.Sleep(1000);
        }

        public override void DiscoveryStop()
        {
            // Does nothing if discovery was never started.
            if (_discoveryWorker == null)
                return;

            // CancelAsync only requests cancellation; this flag is what stops the callbacks from
            // firing further device list events.
            this._hardDriveDiscoveryStopped = true;
            if (_discoveryWorker.IsBusy)
            {
                _discoveryWorker.CancelAsync();
            }
        }

        public override void PlaybackSeek(Video video, DateTime time)
        {
            TimeSpan span = DateTime.Now.Subtract(time);
            DateTime timeUTC;
            // Local files and drive recordings use different conversions to device UTC.
            if (video.IsLocalFilePlayback == true)
                timeUTC = ConvertToUtcTimeForLocalFile(time);
            else
                timeUTC = ConvertToUtcTime(time);

            // Times at or before the base time move to one second after it.
            if (timeUTC <= _baseTime)
                timeUTC = _baseTime.AddSeconds(1);

            if (video.IsLive)
                return;

            CameraData camData = GetCameraData(video);

            bool newConnection = false;

            // A new playback connection is opened at the seek time itself, so the seek steps below
            // are needed only for an existing connection.
            if (_playbackConnectionPointer == IntPtr.Zero)
            {
                _playbackConnectionPointer = ConnectionCreate(ViewType.PlaybackView, timeUTC);
                if (_playbackConnectionPointer == IntPtr.Zero)
                {
                    FireLogWarning("Connection not established");
                    return;
                }
                newConnection = true;
            }

            _currentViewType = (ViewInfoType)257;
            _currentSpeed = Speed.Speed1x;

            // The video window is created once per camera and reused on later seeks.
            if (camData.VideoPointer == IntPtr.Zero && _playbackConnectionPointer != IntPtr.Zero)
                Mv3PlusInterop.SdkShellCreateVideoWindow(ref camData.VideoPointer, _playbackConnectionPointer, (byte)video.Camera.Number, video.DisplayHandle);

            if (newConnection == false)
            {
                // Seeking past the drive's end time fails, but the play time is still set to the
                // requested time before returning.
                if (video.IsLocalFilePlayback == false)
                {
                    DateTime playbackDevicedate = GetDeviceDateTime();
                    if (time > playbackDevicedate)
                    {
                        string message = string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageCannotSeek), time);
                        FireCommandVideoFailed(video, Command.PlaybackSeek, message);
                        base.SetPlayVideoTime(timeUTC);
                        return;
                    }
                }

                if (!base.SetPlayVideoTime(timeUTC))
                {
                    FireCommandVideoFailed(video, Command.PlaybackSeek, "Failed to set seek time");
                }
            }

            // The stream is set after every seek. Playing state and completion are fired even if
            // this step reported a failure.
            if (!SetPlaybackVideoStream(video.IsAlternateStream))
            {
                FireCommandVideoFailed(video, Command.PlaybackSeek, "Failed play video");
            }

            SetVideoState(video, VideoState.PlaybackPlaying);
            FireAllVideoStateChanged(video, VideoState.PlaybackPlaying);
            FireCommandVideoCompleted(video, Command.PlaybackSeek);

            _currentVideoState = VideoState.PlaybackPlaying;
        }

        public override void PlaybackPlay(Video video)
        {
            if (video.IsLive)
                return;

            if (video.IsLocalFilePlayback == true)
            {
                // A local file first goes through the base play, then continues through this
                // method as well.
                base.PlaybackPlay(video);
            }

            // The resize and double-click handlers are attached on every call.
            videoControl = System.Windows.Forms.Control.FromHandle(video.DisplayHandle);
            videoControl.Resize += new EventHandler(videoControl_Resize);
            videoControl.DoubleClick += new EventHandler(videoControl_DoubleClick);

            CameraData camData = GetCameraData(video);
            _currentViewType = GetPlaybackPlayViewState();

            if (this._playbackConnectionPointer == IntPtr.Zero)
            {
                // A new connection starts two hours before the current time.
                _playbackConnectionPointer = ConnectionCreate(ViewType.PlaybackView, System.DateTime.Now.AddHours(-2));
                if (this._playbackConnectionPointer == IntPtr.Zero)
                {
                    FireLogWarning("Connection not established");
                    return;
                }
            }

            if (_playbackConnectionPointer == IntPtr.Zero)
            {
                FireLogWarning("Connection not established");
                return;
            }

            if (camData.VideoPointer == IntPtr.Zero && _playbackConnectionPointer != IntPtr.Zero)
                Mv3PlusInterop.SdkShellCreateVideoWindow(ref camData.VideoPointer, _playbackConnectionPointer, (byte)video.Camera.Number, video.DisplayHandle);

            // Applies the stored video state before any stream is requested.
            SetVideoState(video, _currentVideoState);

            // Only local file playback sets the stream and fires events here; drive playback gets
            // its stream from PlaybackSeek.
            if (video.IsLocalFilePlayback == true)
            {
                //In case of alternate stream clips begining, it always return all cameras
                //Hence it is possible we are not receiving video for this camera
                //as such we need to set IsAlternateStream to true, to play primary streams
                if (this._PlaybackVideoMap > 0xFFFF)
                {
                    video.IsAlternateStream = true;
                    Mv3PlusInterop.SdkShellWaterMarkCBEnable(_playbackConnectionPointer, false);
                }

                if (!SetPlaybackVideoStream(video.IsAlternateStream))
                {
                    FireCommandVideoFailed(video, Command.PlaybackPlay, "Failed play video");
                }

                FireAllVideoStateChanged(video, _currentVideoState);
                FireCommandVideoCompleted(video, Command.PlaybackPlay);
            }
        }

        public override bool SetPlaybackVideoStream(bool isAlternateStream)
        {
            int activeVideoMask = GetActivePlaybackVideoMask();
            int audioMask = VideoAudioMaskForAllChannels;

            if (_playbackConnectionPointer == IntPtr.Zero)
                return false;

            if (activeVideoMask == 0)
                SetDefaultStateAndSpeed();

            // Any non-zero active mask is replaced by the full mask for the drive's channel count,
            // so all channels are streamed together.
            if (activeVideoMask > 0 && _channelCount == 12)
                activeVideoMask = VideoMask12Channel;
            if (activeVideoMask > 0 && _channelCount == 8)
                activeVideoMask = VideoMask8Channel;
            if (activeVideoMask > 0 && _channelCount == 4)
                activeVideoMask = VideoMask4Channel;

            if (activeVideoMask == 0)
            {
                // With no active video, every audio input is turned off, the stream is stopped and
                // the connection closed. MaskHddPlaybackApplied is cleared, so the next play sends
                // the mask again.
                for (int i = 0; i < Device.AudioInputsEnabled.Count; i++)
                    Device.AudioInputsEnabled[i] = false;

                //Stop video
                if (!isAlternateStream)
                    Mv3PlusInterop.SdkShellSetStreamInfo(_playbackConnectionPointer, 0, 0, 1, 0, (uint)_currentViewType, _currentSpeed);
                else
                    Mv3PlusInterop.SdkShellSetStreamInfo(_playbackConnectionPointer, 0, 0, 0, 0, (uint)_currentViewType, _currentSpeed);

                ConnectionClose(_playbackConnectionPointer);
                _playbackConnectionPointer = IntPtr.Zero;
                MaskHddPlaybackApplied = false;
            }
            else
            {
                //Normal and alternate stream
                //Hdd Playback doesn't have normal and alternate stream separation
                //when you mask PrimaryVideoMask it will automatcally mask
                //alternate stream as well. This results to normal and alternate
                //stream available for the playback.

                if (!isAlternateStream)
                {//Because of  the above mentioned issue, we need to mask PrimaryVideoMask once only.
                    //we use the two bool native params to just ignroe the PrimaryVideoMask
                    //and PrimaryVideoMask1
                    if (MaskHddPlaybackApplied == false)
                    {
                        MaskHddPlaybackApplied = true;
                        Mv3PlusInterop.SdkShellSetStreamInfo(_playbackConnectionPointer, (uint)activeVideoMask, (uint)audioMask, 255, 0, (uint)_currentViewType, _currentSpeed);
                    }
                }
                else
                {
                    if (MaskHddPlaybackApplied == false)
                    {
                        MaskHddPlaybackApplied = true;
                        Mv3PlusInterop.SdkShellSetStreamInfo(_playbackConnectionPointer, 0, (uint)audioMask, 0, (uint)activeVideoMask, (uint)_currentViewType, _currentSpeed);
                    }
                }
            }
            // Returns true after stopping as well; false comes only when there is no playback
            // connection.
            return true;
        }

        public override bool SetPlaybackControlVideoStream(bool isAlternateStream)
        {
            // Same mask rules as SetPlaybackVideoStream, but the mask is sent on every call and an
            // empty mask neither stops the stream nor closes the connection. Resume, fast forward
            // and rewind use it to apply view type and speed changes.
            int activeVideoMask = GetActivePlaybackVideoMask();
            int audioMask = VideoAudioMaskForAllChannels;

            if (_playbackConnectionPointer == IntPtr.Zero)
                return false;

            if (activeVideoMask == 0)
                SetDefaultStateAndSpeed();

            if (activeVideoMask > 0 && _channelCount == 12)
                activeVideoMask = VideoMask12Channel;
            if (activeVideoMask > 0 && _channelCount == 8)
                activeVideoMask = VideoMask8Channel;
            if (activeVideoMask > 0 && _channelCount == 4)
                activeVideoMask = VideoMask4Channel;

            if (activeVideoMask == 0)
            {
                for (int i = 0; i < Device.AudioInputsEnabled.Count; i++)
                    Device.AudioInputsEnabled[i] = false;

            }
            else
            {
                if (!isAlternateStream)
                    Mv3PlusInterop.SdkShellSetStreamInfo(_playbackConnectionPointer, (uint)activeVideoMask, (uint)audioMask, 1, 0, (uint)_currentViewType, _currentSpeed);
                else
                    Mv3PlusInterop.SdkShellSetStreamInfo(_playbackConnectionPointer, 0, (uint)audioMask, 0, (uint)activeVideoMask, (uint)_currentViewType, _currentSpeed);
            }
            return true;
        }

        public bool SetPlaybackVideoStreamOnConnect()
        {
            // Same mask rules, but the stream info is sent once with whatever mask results, even
            // an empty one.
            int activeVideoMask = GetActivePlaybackVideoMask();
            int audioMask = VideoAudioMaskForAllChannels;

            if (_playbackConnectionPointer == IntPtr.Zero)
                return false;

            if (activeVideoMask == 0)
                SetDefaultStateAndSpeed();

            if (activeVideoMask > 0 && _channelCount == 12)
                activeVideoMask = VideoMask12Channel;
            if (activeVideoMask > 0 && _channelCount == 8)
                activeVideoMask = VideoMask8Channel;
            if (activeVideoMask > 0 && _channelCount == 4)
                activeVideoMask = VideoMask4Channel;

            Mv3PlusInterop.SdkShellSetStreamInfo(_playbackConnectionPointer, (uint)activeVideoMask, (uint)audioMask, 255, 0, (uint)_currentViewType, _currentSpeed);
            return true;
        }

        public override void PlaybackFastForward(Video video, float speed)
        {
            if (video.IsLive)
                return;

            // View type and speed are stored before the connection check, so they stay set even
            // when nothing is playing.
            _currentViewType = ViewInfoType.PlaybackForward;
            _currentSpeed = GetSupportedFastForwardRewindSpeed(VideoState.PlaybackFastForwarding, speed);

            if (_playbackConnectionPointer == IntPtr.Zero)
                return;

            // At speed 1, or when the speed maps to 2x, the drive is moved to the last reported
            // time before the new speed is applied.
            if (speed == 1 || _currentSpeed == Speed.Speed2x)
                Mv3PlusInterop.SdkShellSetPlayTime(_playbackConnectionPointer, 1, (int)this._currentCaddyTime, 10);

            // A failure throws instead of firing a command failed event, and the state stays
            // unchanged.
            if (!SetPlaybackControlVideoStream(video.IsAlternateStream))
                throw new Exception("PlaybackFastForward - SDK call failed: ");

            SetVideoState(video, VideoState.PlaybackFastForwarding);
            FireAllVideoStateChanged(video, VideoState.PlaybackFastForwarding);
            FireCommandVideoCompleted(video, Command.PlaybackFastForward);

            _currentVideoState = VideoState.PlaybackFastForwarding;
        }

        public override void PlaybackResume(Video video)
        {
            if (video.IsLive)
                return;

            if (_playbackConnectionPointer == IntPtr.Zero)
                return;

            _currentViewType = ViewInfoType.PlaybackForward;
            _currentSpeed = Speed.Speed1x;

            //In case of alternate stream clips begining, it always return all cameras
            //Hence it is possible we are not receiving video for this camera
            //as such we need to set IsAlternateStream to true, to play primary streams
            if (video.IsLocalFilePlayback == true && this._PlaybackVideoMap > 0xFFFF)
            {
                // Same local-file rule as PlaybackPlay: with a playback map above 0xFFFF the
                // alternate stream flag is set.
                video.IsAlternateStream = true;
            }

            if (!SetPlaybackControlVideoStream(video.IsAlternateStream))
                throw new Exception("PlaybackResume - SDK call failed: ");

            // After the stream is applied, play restarts at the last time reported by the status
            // callback.
            Mv3PlusInterop.SdkShellSetPlayTime(_playbackConnectionPointer, 1, (int)this._currentCaddyTime, 10);
            SetVideoState(video, VideoState.PlaybackPlaying);
            FireAllVideoStateChanged(video, VideoState.PlaybackPlaying);
            FireCommandVideoCompleted(video, Command.PlaybackResume);

            _currentVideoState = VideoState.PlaybackPlaying;
        }

        public override void PlaybackRewind(Video video, float speed)
        {
            if (video.IsLive)
                return;

            if (_playbackConnectionPointer == IntPtr.Zero)
                return;

            _currentViewType = ViewInfoType.PlaybackReverse;
            _currentSpeed = GetSupportedFastForwardRewindSpeed(VideoState.PlaybackRewinding, speed);

            // Only a speed of 1 moves the drive to the last reported time before rewinding.
            if (speed == 1)
                Mv3PlusInterop.SdkShellSetPlayTime(_playbackConnectionPointer, 1, (int)this._currentCaddyTime, 10);

            if (!SetPlaybackControlVideoStream(video.IsAlternateStream))
                throw new Exception("PlaybackRewind - SDK call failed: ");

            SetVideoState(video, VideoState.PlaybackRewinding);
            FireAllVideoStateChanged(video, VideoState.PlaybackRewinding);
            FireCommandVideoCompleted(video, Command.PlaybackRewind);

            _currentVideoState = VideoState.PlaybackRewinding;
        }

        #endregion
    }
}
