/*
 * Drives a networked recorder. The SDK carries live video and playback, and HTTP XML pages carry
 * the recorder's information and configuration. ConnectSync reads the pages first, sizes and names
 * the cameras and sets the time zone and daylight-saving rule, and only then opens the SDK live
 * connection. Live shows, pauses and closes each re-send one stream request built from all live
 * videos. SDK status callbacks are routed to playback time, snapshot export or archive handling.
 * Configuration runs retrieve, then get UI, then validate or change check, then set: retrieve
 * loads an edited and an initial state from the same reads, the screens write into the edited one,
 * and set posts where the two differ.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    /// <summary>
    /// Base of the MV3004/MV3008/MV3012 recorder drivers: a recorder reached over the network.
    /// Video, search and export go through the SDK (SdkShell.dll) like the other Mv3Plus drivers;
    /// configuration is read and written as the recorder's XML pages over HTTP.
    /// </summary>
    public class Mv3PlusDvrDriver : Mv3PlusDriver
    {
        /// <summary>
        /// Replaced by ConnectSync, ConfigurationDeviceRetrieve and ConfigurationCameraRetrieve;
        /// both Set methods save through whichever of these ran last.
        /// </summary>
        private Mv3PlusHttpConfiguration _httpConfiguration;
        /// <summary>
        /// The state the screens and dialogs write into; a new object after each retrieve, sized by
        /// _channelCount.
        /// </summary>
        private Mv3PlusStateDevice _configurationState;
        /// <summary>
        /// Loaded separately from the same reads as the edited state, so the change checks and the
        /// saves can compare each section with what the recorder held.
        /// </summary>
        private Mv3PlusStateDevice _initialConfigurationState;
        /// <summary>
        /// The screens are kept so that change checks and Set can pull their values into the state;
        /// they stay null until a GetUi method builds them.
        /// </summary>
        private Mv3PlusDeviceConfigurationCameraUi _deviceCameraUi;
        private Mv3PlusDeviceConfigurationNetworkUi _deviceNetworkUi;
        private Mv3PlusCameraConfigurationUi _cameraConfigurationUi;

        public Mv3PlusDvrDriver(Device device)
            : base(device)
        {
            // Both types go into the SDK open parameters built by CreateDvrParam.
            _modelType = MobileModelType.Dvr;
            _deviceType = MobileDeviceType.Dvr;
        }

        #region Connection

        /// <summary>
        /// Reads the recorder information over HTTP (which checks the credentials), creates the
        /// cameras and opens the SDK live connection.
        /// </summary>
        public override void ConnectSync()
        {
            CancelEventArgs connecting = new CancelEventArgs();
            // A handler can cancel the connect; returning then leaves the driver's connection
            // flags as they were.
            FireDeviceConnecting(Device, ConnectionType.Live, connecting);
            if (connecting.Cancel)
            {
                return;
            }

            try
            {
                // Kept in the field, so the configuration retrieve methods later replace this
                // reader with their own.
                _httpConfiguration = new Mv3PlusHttpConfiguration(Device, Device.UserName, Device.Password);
                _httpConfiguration.LoadInitialData();

                // The capability count sets how many default cameras are created and the size of
                // every configuration state built later.
                _channelCount = _deviceCapabilities.MaxNumberOfCameras;
                AddDefaultCameras(_channelCount);
                AddDefaultCameraData();
                // Titles and time come after the cameras exist, because LoadTitles indexes
                // Device.Cameras.
                LoadTitles(_httpConfiguration);
                LoadTimeInformation(_httpConfiguration);

                // Recorder address, web port and credentials for the SDK, with an empty file name.
                _deviceParam = CreateDvrParam();
                _liveConnectionPointer = ConnectionCreate(ViewType.LiveView);
                // A zero handle means the SDK opened nothing; the throw reaches the catch below,
                // so no Connected event fires and Device.IsConnected is not set.
                if (_liveConnectionPointer == IntPtr.Zero)
                {
                    throw new Exception(string.Format("Failed to connect to the device {0}", Device.Title));
                }

                _isConnected = true;
                Device.IsConnected = true;
                FireDeviceConnected(Device, ConnectionType.Live);
            }
            catch (Exception)
            {
                // Any failure, whether an HTTP read or the SDK open, clears the flag and goes on
                // to the caller.
                _isConnected = false;
                throw;
            }
        }

        public override void DisconnectSync()
        {
            // The playback connection is closed and its handle zeroed, so a second disconnect does
            // not close it again.
            if (_playbackConnectionPointer != IntPtr.Zero)
            {
                ConnectionClose(_playbackConnectionPointer);
                _playbackConnectionPointer = IntPtr.Zero;
            }

            ClearPointersOnDeviceDisconnected();
            Device.IsConnected = false;
        }

        /// <summary>
        /// True when the recorder accepts the device's user name and password.
        /// </summary>
        public override bool TestCredentialsSync()
        {
            try
            {
                // A new reader is used so the check does not replace _httpConfiguration; only a
                // WebException counts as refused, and other exceptions reach the caller.
                new Mv3PlusHttpConfiguration(Device, Device.UserName, Device.Password).LoadConnectionData();
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        public override bool IsConnected
        {
            get { return _isConnected; }
        }

        public override DateTime GetDeviceDateTime()
        {
            // A fresh reader on each call; the recorder's value is in seconds since 1970 and the
            // base helper turns it into a DateTime.
            Mv3PlusHttpConfiguration httpConfiguration = new Mv3PlusHttpConfiguration(Device, Device.UserName, Device.Password);
            return ConvertSecondsSince1970ToDateTime(httpConfiguration.LoadDeviceCurrentDateTime());
        }

        /// <summary>
        /// Camera and event titles as the recorder names them.
        /// </summary>
        private void LoadTitles(Mv3PlusHttpConfiguration httpConfiguration)
        {
            // Bounded by both counts, so a page with fewer or more entries than cameras cannot
            // overrun; with 8 cameras and 4 entries only the first 4 are renamed.
            for (int i = 0; i < Device.Cameras.Count && i < httpConfiguration.CameraDeserializedFromXml.Cameras.Count; i++)
            {
                CameraInformationSetting camera = httpConfiguration.CameraDeserializedFromXml.Cameras[i];
                // Null entries and empty titles keep the default camera name.
                if (camera != null && !string.IsNullOrEmpty(camera.Title))
                {
                    Device.Cameras[i].Title = camera.Title;
                }
            }

            for (int i = 0; i < Device.EventsList.Count && i < httpConfiguration.EventDeserializedFromXml.Events.Count; i++)
            {
                // Event titles are copied as given, even when the name is empty.
                Device.EventsList[i].Title = httpConfiguration.EventDeserializedFromXml.Events[i].EventIdentification.EventName;
            }
        }

        /// <summary>
        /// The recorder's time zone (TIMEZONE counts minutes from GMT-12:00) and daylight-saving rule,
        /// used to turn HAL times into recorder times for search and playback.
        /// </summary>
        private void LoadTimeInformation(Mv3PlusHttpConfiguration httpConfiguration)
        {
            DateTimeSettings time = httpConfiguration.DateTimeDeserializedFromXml.DateTimeSettings;
            // Without a TIMEZONE value the offset already held is kept.
            if (time.TimeZone.HasValue)
            {
                // Subtracting 720 minutes turns the GMT-12:00 base into a UTC offset: 720 gives 0,
                // 1200 gives +480 (UTC+8), and 0 gives -720.
                _currentTimeDifferenceFromUtcTimeInMinutes = (int)time.TimeZone.Value - 720;
            }

            DaylightSavingSettings dst = httpConfiguration.DateTimeDeserializedFromXml.DaylightSavingSettings;
            _daylightSavingInformation = new DaylightSavingInformation();
            // A missing flag counts as disabled, because only an explicit true gives 1.
            _daylightSavingInformation.Enabled = (byte)(dst.DaylightSavingEnabled == true ? 1 : 0);
            // Missing month, week and weekday fields become 0.
            _daylightSavingInformation.StartMonth = (byte)(dst.StartMonth ?? 0);
            _daylightSavingInformation.StartWeek = (byte)(dst.StartWeekNumber ?? 0);
            _daylightSavingInformation.StartWeekday = (byte)(dst.StartWeekday ?? 0);
            // The hour and minute fields are cast straight to byte with no default.
            _daylightSavingInformation.StartHour = (byte)dst.StartTimeHrs;
            _daylightSavingInformation.StartMinute = (byte)dst.StartTimeMins;
            _daylightSavingInformation.SetHour = (byte)dst.SetTimeHrs;
            _daylightSavingInformation.SetMinute = (byte)dst.SetTimeMins;
            _daylightSavingInformation.EndMonth = (byte)(dst.EndMonth ?? 0);
            _daylightSavingInformation.EndWeek = (byte)(dst.EndWeekNumber ?? 0);
            _daylightSavingInformation.EndWeekday = (byte)(dst.EndWeekday ?? 0);
            _daylightSavingInformation.EndHour = (byte)dst.EndTimeHrs;
            _daylightSavingInformation.EndMinute = (byte)dst.EndTimeMins;
        }

        private OpenDeviceParam CreateDvrParam()
        {
            OpenDeviceParam param = new OpenDeviceParam();
            param.dwDeviceType = _deviceType;
            param.dwModal = _modelType;
            param.mDvrParam.dwModal = _modelType;
            param.mDvrParam.device.deviceParam.szUrl = Device.Address;
            param.mDvrParam.device.deviceParam.usWebPort = (ushort)Device.Port;
            param.mDvrParam.device.deviceParam.szUID = Device.UserName;
            param.mDvrParam.device.deviceParam.szPWD = Device.Password;
            param.szFileName = string.Empty;
            return param;
        }

        /// <summary>
        /// Reading a file's tag points the connection setting at the file; the setting it had (the recorder's)
        /// comes back after it, so later exports and searches reach the recorder.
        /// </summary>
        public override VideoFileTag GetVideoPartialFileTag(string filePath)
        {
            // The setting is saved before the base call and restored in finally, so even a read
            // that throws gives it back.
            OpenDeviceParam deviceParam = _deviceParam;
            try
            {
                return base.GetVideoPartialFileTag(filePath);
            }
            finally
            {
                _deviceParam = deviceParam;
            }
        }

        #endregion

        #region Status

        /// <summary>
        /// The SDK's reports on this recorder's connections, read as the caddy driver reads them: the
        /// play position of the playback connection, the pictures and end of a snapshot export from a
        /// file (pictures go to the snapshots queue), and a video export's reports (ProcessArchiveStatus).
        /// </summary>
        protected override void Device_StatusRetrieved(IntPtr hInstance, IntPtr hDevice, int iType, ref IntPtr pData)
        {
            try
            {
                // The native type code is cast to the enum so it can be routed.
                StatusCallbackType type = (StatusCallbackType)iType;
                if (type == StatusCallbackType.VideoTimeNormal)
                {
                    // For time reports, pData points to a DvrLocalTime structure that is copied
                    // out here.
                    DvrLocalTime time = (DvrLocalTime)Marshal.PtrToStructure(pData, typeof(DvrLocalTime));
                    // Zero times are ignored, and only reports for the playback connection move
                    // the playback position.
                    if (time.DVRTime != 0 && _playbackConnectionPointer.Equals(hDevice))
                    {
                        // The recorder's UTC seconds are converted to recorder local time, then to
                        // a DateTime, and the milliseconds are added.
                        _currentPlaybackTime = ConvertSecondsSince1970ToDateTime(ConvertUtcTimeToLocalTime(time)).AddMilliseconds(time.DVRMilliSeconds);
                    }
                    // Time reports stop here and never reach ProcessArchiveStatus.
                    return;
                }

                switch (type)
                {
                    case StatusCallbackType.ExportSnapshotsProgress:
                        // Pictures that still arrive after a cancel are dropped, not queued.
                        if (_exportSnapshotsData.Status != ExportSnapshotsStatus.Cancelled)
                        {
                            SnapshotsQueueAddImage(ReadExportedSnapshot(pData));
                        }
                        return;
                    case StatusCallbackType.ExportSnapshotsCancel:
                    // Cancel, error and end all finish the snapshot export the same way.
                    case StatusCallbackType.ExportSnapshotsError:
                    case StatusCallbackType.ExportSnapshotsEnd:
                        ProcessPostExportSnapshots();
                        return;
                }

                // Every other report type goes to archive handling.
                ProcessArchiveStatus(type, hDevice, pData);
            }
            catch (Exception ex)
            {
                // All exceptions are caught and logged, so none propagate out of the native
                // callback.
                FireLogWarning(string.Format("Error in Dvr Status callback {0}", ex.Message));
            }
        }

        #endregion

        #region Live

        public override void LiveVideoShow(Video video)
        {
            // Without a live connection the command is reported as failed rather than thrown.
            if (_liveConnectionPointer == IntPtr.Zero)
            {
                FireCommandVideoFailed(video, Command.LiveShow, "Not connected");
                return;
            }

            CameraData cd = GetCameraData(video);
            // The SDK window is created once for each camera and reused; VideoClose zeroes the
            // pointer so that the next show creates a new one.
            if (cd.VideoPointer == IntPtr.Zero)
            {
                Mv3PlusInterop.SdkShellCreateVideoWindow(ref cd.VideoPointer, _liveConnectionPointer, (byte)video.Camera.Number, video.DisplayHandle);
            }

            // The state is set before the stream request; if the request fails, the video stays
            // Live and only the failure is reported.
            SetVideoState(video, VideoState.Live);
            if (!SetLiveVideoStream())
            {
                FireCommandVideoFailed(video, Command.LiveShow, "Failed to show live video");
                return;
            }

            _currentLiveTime = DateTime.Now;
            FireVideoOpened(video, ConnectionType.Live);
            FireCommandVideoCompleted(video, Command.LiveShow);
        }

        public override void LiveVideoPause(Video video)
        {
            // A pause re-sends the stream request, ignores its result, and reports completion
            // either way.
            SetVideoState(video, VideoState.LivePaused);
            SetLiveVideoStream();
            FireCommandVideoCompleted(video, Command.LivePause);
        }

        /// <summary>
        /// Asks the SDK for the cameras that show live video, with the enabled audio inputs.
        /// </summary>
        private bool SetLiveVideoStream()
        {
            int liveMask = GetActiveLiveVideoMask();
            // Audio is asked for only when at least one camera is live, so an empty live mask
            // stops both video and audio.
            int audioMask = liveMask == 0 ? 0 : GetActiveAudioMaskFromDeviceAudioInputs();
            // The SDK returns 0 for success, which is the only case that gives true.
            return Mv3PlusInterop.SdkShellSetStreamInfo(_liveConnectionPointer, (uint)liveMask, (uint)audioMask, MetaMap, DualMap, (uint)ViewInfoType.PlaybackPlay, Speed.Speed1x) == 0;
        }

        public override void VideoClose(Video video)
        {
            // Playback videos close through the base driver.
            if (!video.IsLive)
            {
                base.VideoClose(video);
                return;
            }

            CameraData cd = GetCameraData(video);
            // The window is removed and the pointer zeroed before the state changes.
            Mv3PlusInterop.SdkShellRemoveVideoWindow(cd.VideoPointer);
            cd.VideoPointer = IntPtr.Zero;
            SetVideoState(video, VideoState.Closed);
            cd.Video = null;
            // The stream request is re-sent after Video is cleared, so it covers only the videos
            // still open.
            SetLiveVideoStream();
            FireVideoClosed(video, ConnectionType.Live);
            FireCommandVideoCompleted(video, Command.VideoClose);
        }

        #endregion

        #region HTTP

        /// <summary>
        /// Posts an XML page to the recorder and returns its reply.
        /// </summary>
        public string PostToDevice(string url, string xml)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "text/xml";
            // Credentials go with the request, and the system proxy is bypassed by setting Proxy
            // to null.
            request.PreAuthenticate = true;
            request.Credentials = new NetworkCredential(Device.UserName, Device.Password);
            request.Proxy = null;

            // The body is sent as UTF-8, and ContentLength is set from its bytes before the stream
            // is opened.
            byte[] body = Encoding.UTF8.GetBytes(xml);
            request.ContentLength = body.Length;
            using (Stream requestStream = request.GetRequestStream())
            {
                requestStream.Write(body, 0, body.Length);
            }

            // GetResponse throws WebException on an HTTP error status, so any reply read here came
            // back with a success status; the response and reader are disposed after reading.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Posts the network page. The recorder applies new network settings at once and may drop
        /// the connection before it answers, so a dropped connection is not an error.
        /// </summary>
        public string PostToDeviceForNetworkSettings(string url, string xml)
        {
            try
            {
                return PostToDevice(url, xml);
            }
            catch (WebException e)
            {
                // These three statuses mean the recorder dropped the connection; they give an
                // empty reply, which ParseResultValue turns into an empty result. Other statuses,
                // such as timeouts or refused credentials, are rethrown.
                if (e.Status == WebExceptionStatus.ConnectionClosed || e.Status == WebExceptionStatus.ReceiveFailure || e.Status == WebExceptionStatus.KeepAliveFailure)
                {
                    return string.Empty;
                }
                throw;
            }
        }

        /// <summary>
        /// The value of the result element of a reply to a post ("1" is success); empty when the
        /// reply has none.
        /// </summary>
        public string ParseResultValue(string response)
        {
            // A null or empty reply, including the empty one from a dropped network post, gives an
            // empty result.
            if (string.IsNullOrEmpty(response))
            {
                return string.Empty;
            }

            XmlDocument document = new XmlDocument();
            // With no resolver, external DTDs and entities in the reply are not fetched.
            document.XmlResolver = null;
            try
            {
                document.LoadXml(response);
            }
            catch (XmlException)
            {
                // A reply that is not XML gives an empty result instead of an exception.
                return string.Empty;
            }

            // The first result element anywhere in the reply is used, trimmed: "<reply><result> 1
            // </result></reply>" gives "1".
            XmlNodeList results = document.GetElementsByTagName("result");
            return results.Count == 0 ? string.Empty : results[0].InnerText.Trim();
        }

        #endregion

        #region Disk Analysis and Diagnostics

        /// <summary>
        /// The recorder's recorded period (Disk.xml), which the disk analysis searches.
        /// </summary>
        protected override void LoadDeviceRecordingDateParameters()
        {
            // A fresh reader is used, so the stored configuration reader is left alone.
            Mv3PlusHttpConfiguration httpConfiguration = new Mv3PlusHttpConfiguration(Device, Device.UserName, Device.Password);
            httpConfiguration.LoadDiskAnalysisRequiredData();
            _deviceRecordingStartTime = httpConfiguration.DiskDeserializedFromXml.TotalRecordingStartTime;
            _deviceRecordingEndTime = httpConfiguration.DiskDeserializedFromXml.TotalRecordingEndTime;
        }

        /// <summary>
        /// What the recorder's pages hold: model and firmware (dvr_dev_info.cgi), the disk's status, size, use and
        /// temperature and the recorded period (Disk.xml). Size, use and temperature are left out without a usable
        /// disk, as the configuration state reads them.
        /// </summary>
        public override void DiagnosticsRetrieve()
        {
            // A fresh reader that is not caught here, so HTTP failures reach the caller and no
            // diagnostics fire.
            Mv3PlusHttpConfiguration httpConfiguration = new Mv3PlusHttpConfiguration(Device, Device.UserName, Device.Password);
            httpConfiguration.LoadConnectionData();
            httpConfiguration.LoadDiskAnalysisRequiredData();
            DiskDeserializedFromXml disk = httpConfiguration.DiskDeserializedFromXml;
            DeviceDiagnostics diagnostics = new DeviceDiagnostics(DateTime.Now);
            diagnostics.Device = Device;
            diagnostics.ModelName = httpConfiguration.DeviceInfoDeserializedFromXml.Modelname;
            diagnostics.FirmwareVersion = httpConfiguration.DeviceInfoDeserializedFromXml.FirmwareVersion;
            // The recorded period is set only when both the start and end values are present.
            if (disk.TotalRecordingStartTimeAsInteger.HasValue && disk.TotalRecordingEndTimeAsInteger.HasValue)
            {
                diagnostics.RecordingStartTime = disk.TotalRecordingStartTime;
                diagnostics.RecordingEndTime = disk.TotalRecordingEndTime;
            }

            // Without a disk status, no disk entry is added.
            Mv3PlusHttpEnums.DiskStatus? status = disk.Disk1.Status;
            if (status.HasValue)
            {
                DeviceDiagnostics.Disk drive = new DeviceDiagnostics.Disk();
                drive.Name = "Disk01";
                // The three known statuses map one to one; every other status, including Failed,
                // reports Failed.
                switch (status.Value)
                {
                    case Mv3PlusHttpEnums.DiskStatus.Normal:
                        drive.Health = DiskStatus.Normal;
                        break;
                    case Mv3PlusHttpEnums.DiskStatus.NoHdd:
                        drive.Health = DiskStatus.Missing;
                        break;
                    case Mv3PlusHttpEnums.DiskStatus.FormatRequired:
                        drive.Health = DiskStatus.FormatRequired;
                        break;
                    default:
                        drive.Health = DiskStatus.Failed;
                        break;
                }
                // Size and use are filled for a Normal or Failed disk. Example: 2048 GB total with
                // 512 GB used gives 2.0 TB capacity and 1.5 TB left.
                if (status == Mv3PlusHttpEnums.DiskStatus.Normal || status == Mv3PlusHttpEnums.DiskStatus.Failed)
                {
                    drive.CapacityTb = Convert.ToSingle(disk.Disk1.TotalDiskSizeInGB) / 1024;
                    drive.TemperatureC = disk.Disk1.TemperatureInCelcius;
                    diagnostics.RecordingCapacityTb = drive.CapacityTb;
                    diagnostics.RecordingCapacityLeftTb = drive.CapacityTb - Convert.ToSingle(disk.Disk1.UsedDiskSizeInGB) / 1024;
                }
                diagnostics.Disks.Add(drive);
            }
            FireDiagnosticsRetrieved(Device, diagnostics);
        }

        #endregion

        #region Configuration

        public override void ConfigurationDeviceRetrieve()
        {
            // A failed read throws to the host (through HalFacade), which then opens no window on a missing state.
            _httpConfiguration = new Mv3PlusHttpConfiguration(Device, Device.UserName, Device.Password);
            // The load is sized by the channel count that ConnectSync set.
            _httpConfiguration.LoadDeviceConfiguration(_channelCount);
            // Two separate loads from the same reads give the edited state and the initial one.
            _configurationState = LoadState(_httpConfiguration);
            _initialConfigurationState = LoadState(_httpConfiguration);
            FireConfigurationDeviceRetrieved(Device);
        }

        /// <summary>
        /// Cameras, network and system on three tabs, all editing the retrieved state; the system tab's buttons open
        /// the system information, audio output and data management dialogs.
        /// </summary>
        public override Form ConfigurationDeviceGetUi()
        {
            // Needs ConfigurationDeviceRetrieve first, since both screens get the states it built;
            // LoadData fills each screen from them.
            _deviceCameraUi = new Mv3PlusDeviceConfigurationCameraUi(_configurationState, _initialConfigurationState);
            _deviceCameraUi.Dock = DockStyle.Fill;
            _deviceCameraUi.LoadData();
            _deviceNetworkUi = new Mv3PlusDeviceConfigurationNetworkUi(_configurationState, _initialConfigurationState);
            _deviceNetworkUi.Dock = DockStyle.Fill;
            _deviceNetworkUi.LoadData();
            // Sized from the screens before the tab pages dock them to their own size.
            UserControl control = new UserControl();
            // The larger width and height of the two screens, plus 10 and 30 for room around the
            // tabs: 600x400 and 550x450 give 610x480.
            control.Size = new System.Drawing.Size(Math.Max(_deviceCameraUi.Width, _deviceNetworkUi.Width) + 10, Math.Max(_deviceCameraUi.Height, _deviceNetworkUi.Height) + 30);

            TabControl tabControl = new TabControl();
            tabControl.Dock = DockStyle.Fill;
            TabPage camerasPage = new TabPage(CoordinatorText.GetText(TextId.CommonTabNameCameras));
            camerasPage.Controls.Add(_deviceCameraUi);
            TabPage networkPage = new TabPage(CoordinatorText.GetText(TextId.CommonTabNameNetwork));
            networkPage.Controls.Add(_deviceNetworkUi);
            TabPage systemPage = new TabPage(CoordinatorText.GetText(TextId.CommonTabNameSystem));
            // Buttons sit at tops 10, 45 and 80, each 25 high, with a 10-pixel gap between them.
            systemPage.Controls.Add(CreateSystemButton("buttonSystemInformation", TextId.EverFocusMv3PlusConfigurationButtonSystemInformation, 10, buttonSystemInformation_Click));
            systemPage.Controls.Add(CreateSystemButton("buttonAudioOut", TextId.EverFocusMv3PlusConfigurationButtonAudioOut, 45, buttonAudioOut_Click));
            systemPage.Controls.Add(CreateSystemButton("buttonDataManagement", TextId.EverFocusMv3PlusConfigurationButtonDataManagement, 80, buttonDataManagement_Click));
            tabControl.TabPages.Add(camerasPage);
            tabControl.TabPages.Add(networkPage);
            tabControl.TabPages.Add(systemPage);

            control.Controls.Add(tabControl);

            FormDeviceConfiguration form = new FormDeviceConfiguration();
            form.ConfigurationControl = control;
            form.DeviceDriver = this;
            return form;
        }

        private static Button CreateSystemButton(string name, TextId text, int top, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = CoordinatorText.GetText(text);
            button.Location = new System.Drawing.Point(10, top);
            button.Size = new System.Drawing.Size(180, 25);
            button.Click += click;
            return button;
        }

        private void buttonSystemInformation_Click(object sender, EventArgs e)
        {
            // This dialog is shown without a LoadData call, unlike the other two, and it is
            // disposed when it closes.
            using (Mv3PlusDeviceConfigurationSystemInformation systemInformation = new Mv3PlusDeviceConfigurationSystemInformation(_configurationState))
            {
                systemInformation.ShowDialog((Control)sender);
            }
        }

        private void buttonAudioOut_Click(object sender, EventArgs e)
        {
            using (Mv3PlusDeviceConfigurationSystemAudioOut audioOut = new Mv3PlusDeviceConfigurationSystemAudioOut(_configurationState))
            {
                audioOut.LoadData();
                audioOut.ShowDialog((Control)sender);
            }
        }

        /// <summary>
        /// The dialog's OK keeps its values in the state (SaveData); the window's OK writes them.
        /// </summary>
        private void buttonDataManagement_Click(object sender, EventArgs e)
        {
            using (Mv3PlusDeviceConfigurationSystemDataManagement dataManagement = new Mv3PlusDeviceConfigurationSystemDataManagement(_configurationState))
            {
                dataManagement.LoadData();
                dataManagement.ShowDialog((Control)sender);
            }
        }

        public override bool ConfigurationDeviceIsValid()
        {
            // Both screens must pass, and it uses screens that only ConfigurationDeviceGetUi
            // creates.
            return _deviceCameraUi.IsValid() && _deviceNetworkUi.IsValid();
        }

        /// <summary>
        /// Compares the sections the window and its dialogs edit (cameras, network, wireless, audio, data management).
        /// </summary>
        public override bool ConfigurationDeviceHasChanged()
        {
            // The screens are saved into the state first, so the comparisons see unsaved edits.
            SaveDeviceUi();
            return !_initialConfigurationState.NetworkSettings.Equals(_configurationState.NetworkSettings)
                || !_initialConfigurationState.WirelessSettings.Equals(_configurationState.WirelessSettings)
                || !_initialConfigurationState.StateDeviceAudio.Equals(_configurationState.StateDeviceAudio)
                || !_initialConfigurationState.DataManagement.Equals(_configurationState.DataManagement)
                || CamerasChanged(_initialConfigurationState, _configurationState);
        }

        public override void ConfigurationDeviceSet()
        {
            // Changing fires before anything is written; failures go to FireException instead of
            // the caller, and Changed fires only on success.
            FireConfigurationDeviceChanging(Device);
            try
            {
                SaveDeviceUi();
                // Both states and this driver go to the save, which posts where they differ.
                _httpConfiguration.SaveDeviceConfiguration(_initialConfigurationState, _configurationState, this);
                FireConfigurationDeviceChanged(Device);
            }
            catch (Exception e)
            {
                FireException(e);
            }
        }

        public override void ConfigurationCameraRetrieve(Camera camera)
        {
            try
            {
                // Unlike the device retrieve, failures are reported through FireException instead
                // of thrown.
                _httpConfiguration = new Mv3PlusHttpConfiguration(Device, Device.UserName, Device.Password);
                _httpConfiguration.LoadCameraConfiguration(_channelCount);
                _configurationState = new Mv3PlusStateDevice(_channelCount);
                // Both states load only the camera sections, so this pair replaces any pair the
                // device retrieve built.
                _configurationState.LoadCameraState(_httpConfiguration);
                _initialConfigurationState = new Mv3PlusStateDevice(_channelCount);
                _initialConfigurationState.LoadCameraState(_httpConfiguration);
                FireConfigurationCameraRetrieved(camera);
            }
            catch (Exception e)
            {
                FireException(e);
            }
        }

        public override Form ConfigurationCameraGetUi(Camera camera)
        {
            // The camera number is passed to the screen to pick its camera in the state.
            _cameraConfigurationUi = new Mv3PlusCameraConfigurationUi(_configurationState, _initialConfigurationState, camera.Number);
            FormCameraConfiguration form = new FormCameraConfiguration(this, camera);
            form.ConfigurationControl = _cameraConfigurationUi;
            return form;
        }

        public override bool ConfigurationCameraIsValid(Camera camera)
        {
            return _cameraConfigurationUi.IsDeviceValidData();
        }

        public override bool ConfigurationCameraHasChanged()
        {
            // The screen is saved first when it exists; the check then covers every camera, not
            // only this one.
            if (_cameraConfigurationUi != null)
            {
                _cameraConfigurationUi.Save();
            }
            return CamerasChanged(_initialConfigurationState, _configurationState);
        }

        /// <summary>
        /// Writes the camera page when a camera differs from what was read, and takes the new title
        /// into the HAL camera.
        /// </summary>
        public override void ConfigurationCameraSet(Camera camera)
        {
            FireConfigurationCameraChanging(camera);
            try
            {
                if (_cameraConfigurationUi != null)
                {
                    _cameraConfigurationUi.Save();
                }
                _httpConfiguration.SaveCameraConfiguration(_initialConfigurationState, _configurationState, this);
                // The camera number is used as an index into the state's cameras, so an
                // out-of-range number skips the title copy.
                if (camera.Number < _configurationState.Cameras.Count)
                {
                    camera.Title = _configurationState.Cameras[camera.Number].Title;
                }
                FireConfigurationCameraChanged(camera);
            }
            catch (Exception e)
            {
                FireException(e);
            }
        }

        /// <summary>
        /// The state the configuration screens edit (read by ConfigurationDeviceRetrieve or
        /// ConfigurationCameraRetrieve).
        /// </summary>
        public Mv3PlusStateDevice ConfigurationState
        {
            get { return _configurationState; }
        }

        private Mv3PlusStateDevice LoadState(Mv3PlusHttpConfiguration httpConfiguration)
        {
            // A new object each call, so two calls give states that share nothing.
            Mv3PlusStateDevice state = new Mv3PlusStateDevice(_channelCount);
            state.LoadDeviceState(httpConfiguration);
            return state;
        }

        private void SaveDeviceUi()
        {
            // Null checks let change checks and Set run before the screens exist.
            if (_deviceCameraUi != null)
            {
                _deviceCameraUi.SaveData();
            }
            if (_deviceNetworkUi != null)
            {
                _deviceNetworkUi.SaveData();
            }
        }

        private static bool CamerasChanged(Mv3PlusStateDevice initialState, Mv3PlusStateDevice presentState)
        {
            // Only the initial state's count is walked; both states are built with the same
            // _channelCount. The check returns at the first camera that differs.
            for (int index = 0; index < initialState.Cameras.Count; index++)
            {
                if (!initialState.Cameras[index].Equals(presentState.Cameras[index]))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
