/*
 * Drives a TV recorder through the vendor network SDK and through the recorder's own web pages.
 * The constructor fixes the channel counts, publishes a capability set on the device and loads the
 * supported IP-camera list, so callers should read capabilities only after construction. Pan and
 * tilt requests become a single SDK direction command for live cameras with PTZ, or are routed to
 * digital zoom for live cameras without PTZ and for playback; on some analog channels repeated
 * commands are dropped. Configuration is not edited field by field: a web-page form is opened, and
 * closing it re-reads the cameras and raises the configuration events. Live snapshots and
 * hard-disk diagnostics go through SDK calls and SDK structures.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenvoBex.Hal.Properties;
using System.Runtime.InteropServices;
using System.Net;

namespace FenvoBex.Hal.Vendors.Hikvision
{
	/// <summary>
	/// Inherits login, camera data, dewarp and digital zoom support from the hybrid base driver and
	/// overrides only the recorder-specific parts.
	/// </summary>
	internal class TvRecorderDriver : HikvisionNetraHybridDriver
	{
		#region Device driver declarations

		/// <summary>
		/// Device type this driver is registered for.
		/// </summary>
		public const DeviceType Type = DeviceType.TvRecorder;

		#endregion


		#region Constructors && Destructor
		/// <summary>
		/// Field values set here must precede SetSupportedFeatures and the camera-list load,
		/// because both run in this same constructor.
		/// </summary>
		public TvRecorderDriver(Device device) : base(device)
		{
            //Any device specific initialization from the database or extended properties should be called here.
            _maxChannels = 32;
            // Default camera count shown for a new device, kept below the 32-channel maximum.
            _defaultCameras = 16;

            //setup specific capabilities and features 
            SetSupportedFeatures();

            //**** Method to load Manufacturers and Camera Icons for IP Cameras
            LoadManufacturersAndCamerasSupported();
         }

		#endregion

        /// <summary>
        /// Maps signed pan and tilt values to one command, and the larger magnitude becomes the
        /// speed; pan 3 with tilt -5 gives DownRight at speed 5.
        /// </summary>
        public override void Ptz(Video video, int pan, int tilt, int zoom)
        {
            //Step1: Check if dewarp video - handled else where
            if (video is VideoView)
            {
                // Every VideoView returns from this block, so dewarp views never reach the SDK PTZ
                // path, even when they are not in PTZ display mode.
                VideoView dewarpVideo = (VideoView)video;
                if (dewarpVideo.IsDewarpStream &&
                    dewarpVideo.DisplayType == DewarpDisplayType.Ptz)
                {
                    // Tilt is negated before the dewarp move, so the dewarp path uses the opposite
                    // vertical sign to the SDK path.
                    DewarpMove(dewarpVideo, pan, -1 * tilt); 
                }
                // Non-PTZ dewarp views end here with no movement at all.
                return;
            }

            // Camera and camera data are looked up before the local-file check, but they are only
            // used after it.
            Camera camera = video.Camera;
            CameraData cameraData = GetCameraData(video);

            // Local file playback gets no PTZ or digital zoom from this method.
            if (video.IsLocalFilePlayback)
                return;

            // When pan and tilt are both zero, none of the branches below match and None is sent
            // on, which is how a stop request reaches the device or the zoom handler.
            PtzCommand command = PtzCommand.None;

            // Speed is direction-free, so the absolute values are compared.
            int val1 = Math.Abs(pan);
            int val2 = Math.Abs(tilt);
            // Example: pan -2, tilt 7 gives maxSpeed 7 and UpLeft.
            int maxSpeed = (val1 > val2) ? val1 : val2;


            // The single-axis cases are checked first, so a zero on one axis never produces a
            // diagonal command.
            if ((pan == 0) && (tilt > 0))      //don't combine - tilt 
                command = PtzCommand.TiltUp;
            else if ((pan == 0) && (tilt < 0)) //don't combine - tilt 
                command = PtzCommand.TiltDown;
            else if ((pan > 0) && (tilt == 0)) //don't combine - pan
                command = PtzCommand.PanRight;
            else if ((pan < 0) && (tilt == 0)) //don't combine - pan
                command = PtzCommand.PanLeft;
            else if ((pan > 0) && (tilt > 0))
                command = PtzCommand.UpRight;
            else if ((pan > 0) && (tilt < 0))
                command = PtzCommand.DownRight;
            else if ((pan < 0) && (tilt > 0))
                command = PtzCommand.UpLeft;
            else if ((pan < 0) && (tilt < 0))
                command = PtzCommand.DownLeft;


            // Live video with optical PTZ goes to the SDK, live video without PTZ goes to digital
            // zoom, and anything else is treated as playback.
            if (video.IsLive)
            {
                // PtzEnabled decides between sending a real SDK command and doing digital zoom on
                // the decoded picture.
                if (camera.PtzEnabled)
                {
                    //if is TVR and not IP camera (due to varying range of TVR series - handled by controlling duplicate command logic
                    if (!camera.IsIpCamera && camera.Device.Model.StartsWith("TVR", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Only analog channels on models whose name starts with TVR are normalized
                        // and compared with the previous command; the comparison uses the
                        // normalized value, so TiltDown followed by TiltDown2 counts as a repeat.
                        command = NormalizePtzCommand(command);
                        // A repeated command, including a second None, is dropped before the SDK
                        // call and PtzCommandPrevious stays unchanged.
                        if (cameraData.PtzCommandPrevious == command)
                        {
                            // Returning here keeps the device from getting the same command again
                            // while it still acts on the last one.
                            return;
                        }
                    }
                    // Stored before the SDK call, so a failed call still counts as the previous
                    // command for the next duplicate check.
                    cameraData.PtzCommandPrevious = command;


                    // The live handle of the camera data selects the stream, and the enum value is
                    // passed as the SDK command code together with the computed speed.
                    if (!(HikvisionInterop.NET_DVR_PTZControlWithSpeed(cameraData.LiveHandle, (int) command, 0, maxSpeed)))
                    {
                        // Failure is only logged; no retry is made and no exception is thrown to
                        // the caller.
                        this.FireLogWarning("SDK call failed:" + HikvisionDriver.GetErrorMessage());
                        // The return adds nothing to the flow, because the method ends after this
                        // block anyway.
                        return;
                    }
               
                }
                else
                {
                    //digital ptz for live
                    cameraData.DigitalZoomSpeed = maxSpeed;
                    // Digital zoom uses DigitalZoomSpeed, which is set just above, so the speed
                    // must be stored before this call.
                    this.LiveVideoDigitalZoom(cameraData.Video, command);
                    // The method ends after this branch anyway; the return makes that explicit.
                    return;
                }
            }
            else //playback
            {
                // Playback, including archive playback of cameras with PTZ, always uses digital
                // zoom, with the same speed rule as live.
                cameraData.DigitalZoomSpeed = maxSpeed;
                // Receives the same direction command as the SDK path, so None from a zero input
                // reaches the zoom handler too.
                this.PlaybackDigitalZoom(cameraData.Video, command);
            }
        }

        /// <summary>
        /// For TVRSeries - only needed for TVRSeries because of varying TVR model and different interpretation for reset/duplicate PTZ commands
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        private PtzCommand NormalizePtzCommand(PtzCommand command)
        {
            // Both tilt codes of each direction fold into one value, so two tilt variants compare
            // as equal in the duplicate check in Ptz.
            switch (command)
            {
                // TiltDown and TiltDown2 become TiltUp here.
                case PtzCommand.TiltDown:
                case PtzCommand.TiltDown2:
                    {
                        // This value is also what gets sent to the SDK, because Ptz sends the
                        // normalized command.
                        return PtzCommand.TiltUp;
                    }
                // TiltUp and TiltUp2 become TiltDown, the opposite direction of the incoming code.
                case PtzCommand.TiltUp:
                case PtzCommand.TiltUp2:
                    {
                        return PtzCommand.TiltDown;
                    }
                // Pan, diagonal and None pass through unchanged.
                default: 
                    {
                        return command;
                    }
            }
        }

        /// <summary>
        /// Builds a new capability object and assigns it to the device first, so the settings made
        /// afterwards are visible through the device's Capabilities.
        /// </summary>
        private void SetSupportedFeatures()
        {
            //Device Capabilities
            _deviceCapabilities = new DeviceCapabilities();
            // The driver field and the device hold the same instance; later code such as
            // webpage_FormClosed writes through Device.Capabilities.
            _device.Capabilities = _deviceCapabilities;

            // Connection limits: the device allows 128 control, live, playback and video
            // connections, with at most 16 video connections per camera.
            _deviceCapabilities.MaxCommandControlConnections = 128;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 128;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 128;
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 16;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 128;

            // IP cameras start at slot 33, one past the 32 channels set in the constructor.
            _deviceCapabilities.IpCamerasStartingIndex = 33;
            // Default SDK port shown for new devices.
            _deviceCapabilities.DefaultPort = 8000;
            // Any of the three transports may be chosen for streaming.
            _deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[]
                {
                    VideoStreamingProtocol.Tcp,
                    VideoStreamingProtocol.Udp,
                    VideoStreamingProtocol.Multicast
                };

            //** Any restrictions here 
            _deviceCapabilities.MaxUserNameLength = 16;
            // Credentials longer than 16 characters are outside the stated limit.
            _deviceCapabilities.MaxPasswordLength = 16;

            //NVR Playback Capabilities 
            _deviceCapabilities.PlaybackFastForwardSpeeds = new[] { 1.0F, 2.0F, 4.0F, 8.0F };
            // Index 1 of the fast-forward list is 2.0, so 2X is the default.
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1; //2X
            // Playback from a file uses the same speed list and default as playback from the
            // device.
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFile = new[] { 1.0F, 2.0F, 4.0F, 8.0F };
            // Index 1 again selects 2X.
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFileDefaultIndex = 1; //2X

            // Rewind offers only up to 4X, one step fewer than fast forward.
            _deviceCapabilities.PlaybackRewindSpeeds = new[] { 1.0F, 2.0F, 4.0F };
            // Index 0 selects 1X rewind.
            _deviceCapabilities.PlaybackRewindSpeedsDefaultIndex = 0; //1X
            // Play speeds fall by halves from normal, 1.0 down to 0.0625 (one sixteenth).
            _deviceCapabilities.PlaybackPlaySpeeds = new[] { 1.0F, 0.5F, 0.25F, 0.125F, 0.0625F };
            // Index 0 selects normal speed.
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;

            // A single bandwidth choice, so index 0 is the only valid default.
            _deviceCapabilities.PlaybackBandwidthsKbps = new int[1] { 1024 };
            _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 0;


            // Live streaming has the same single 1024 kbps choice.
            _deviceCapabilities.LiveBandwidthsKbps = new int[1] { 1024 };
            _deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 0;

            _deviceCapabilities.Live = true;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveStop = true;
            // Point-of-sale data is supported both in the stream and outside it.
            _deviceCapabilities.PosMode = PosMode.InBand | PosMode.OutOfBand;

            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;

            _deviceCapabilities.PlaybackFramePrevious = true;
            _deviceCapabilities.PlaybackFrameNext = true;

            _deviceCapabilities.PlaybackSeek = true;

            _deviceCapabilities.LiveLocalRecording = true;

            //NVR PTZ
            _deviceCapabilities.PtzPresets = 256;
            // Seven PTZ speeds; the default index 5 selects speed 6.
            _deviceCapabilities.PtzSpeeds = new int[]{1,2,3,4,5,6,7};
            _deviceCapabilities.PtzSpeedsDefaultIndex = 5;
            _deviceCapabilities.PtzDigitalFileSupported = true;
            _deviceCapabilities.PtzDigitalLiveSupported = true;
            _deviceCapabilities.PtzDigitalPlaybackSupported = true;
            _deviceCapabilities.PtzFocus = true;
            _deviceCapabilities.PtzIris = true;
            _deviceCapabilities.PtzPresetsGet = true;
            _deviceCapabilities.PtzPresetsSet = true;
            _deviceCapabilities.PtzPan = true;
            _deviceCapabilities.PtzTilt = true;
            _deviceCapabilities.PtzZoom = true;
            // A single PTZ tour, which can be both recorded and played.
            _deviceCapabilities.PtzTours = 1;
            _deviceCapabilities.PtzToursPlaying = true;
            _deviceCapabilities.PtzToursRecording = true;
            _deviceCapabilities.PtzCombined = true;
            _deviceCapabilities.PtzAutoFocus = true;

            //NVR Audio Inputs
            _deviceCapabilities.AudioInputs = 16;
            
            //NVR Audio Outputs
            _deviceCapabilities.AudioOutputs = 1;

            //NVR Digital Outputs
            _deviceCapabilities.DigitalOutputs = 4;

            //NVR Configuration
            _deviceCapabilities.ConfigurationGet = true;
            // Settings cannot be written field by field; ConfigurationByWebPageOnly sends all
            // editing to the web forms opened by ConfigurationDeviceGetUi.
            _deviceCapabilities.ConfigurationSet = false;
            _deviceCapabilities.ConfigurationByWebPageOnly = true;
            // Whole configuration files can still be downloaded and uploaded, with the extension
            // listed below.
            _deviceCapabilities.ConfigurationFileDownload = true;
            _deviceCapabilities.ConfigurationFileUpload = true;
            _deviceCapabilities.ConfigurationFileExtension = new[] { "cfg" };


            //NVR Diagnostics
            _deviceCapabilities.Diagnostics = true;
            // Disk analysis relies on GetDiskStates below.
            _deviceCapabilities.DiskAnalysis = true;
            _deviceCapabilities.CameraAnalysis = true;


            //NVR Firmware Upgrades
            _deviceCapabilities.FirmwareUpgrade = true;

            //NVR Export
            _deviceCapabilities.ExportProgress = true;
            // Sits among the export settings but sets the firmware upgrade file type.
            _deviceCapabilities.FirmwareFileExtension = new string[1] { "dav" };
            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportSnapshotLive = true;
            _deviceCapabilities.ExportSnapshotsFromFile = true;
            _deviceCapabilities.ExportSnapshotsFromDevice = true;
            // Export runs without progress updates even though ExportProgress is set.
            _deviceCapabilities.ExportVideoProgressUpdates = false;
            // Exported video is offered in these two file types.
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "mp4", "video" };

            //NVR Search
            //              Possible tiems flags supported
            _deviceCapabilities.SearchForAlarms = true;
            // Search flags: alarms, other events, motion, text and pixel-change analytics.
            _deviceCapabilities.SearchForOther = true;
            _deviceCapabilities.SearchForMotion = true;
            _deviceCapabilities.SearchForText = true;
            _deviceCapabilities.SearchAnalyticsPixelChanges = true;

            //NVR Stream
            _deviceCapabilities.LiveStreams = 2;
            // Two streams each for live and playback, as SupportsMultiStream states.
            _deviceCapabilities.PlaybackStreams = 2;
            // The V-stream setting is shown in the client options and not in the device options.
            _deviceCapabilities.VStream = true; //***** Vstream  config at client option instead of at device option
            _deviceCapabilities.Reboot = true;
            // The device is reported as both DVR and NVR, since it carries analog channels and IP
            // channels.
            _deviceCapabilities.IsDvr = true;
            _deviceCapabilities.IsNvr = true;
            // No factory-default reset is offered.
            _deviceCapabilities.ConfigurationFactoryDefaults = false;
            _deviceCapabilities.VideoContentAnalytics = true;
            _deviceCapabilities.SupportsMultiStream = true;
            // Network statistics are supported.
            _deviceCapabilities.SupportNetworkStatistics = true;
        }

		/// <summary>
		/// Loads known cameras and their manufacturers appropriate to this device.
		/// The supported cameras and maufacturers will be bound to the config control for the device
		/// to display in the configuration dialog.
		/// </summary>
		private void LoadManufacturersAndCamerasSupported()
		{
			// A new dictionary replaces any previous one, so calling this again does not add
			// duplicates.
			CamerasByManufacturer = new SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo>();

			// One manufacturer entry is loaded from an embedded resource into the sorted
			// dictionary.
			CameraIpUtilities.LoadCameraManufacturer(
			   EquipmentManufacturer.Interlogix,
			   Resources.Tvn21Interlogix,
			   CamerasByManufacturer);
		}


        /// <summary>
        /// Returns the stock failure image instead of throwing; snapshotTime is passed by ref but
        /// never changed here.
        /// </summary>
        public override Image ExportSnapshotLive(Camera camera, ref DateTime snapshotTime)
        {
            // A negative UserId is treated as no open SDK session, so no capture is attempted.
            if (UserId < 0)
            {
                // Same failure image as an SDK error, so callers cannot tell the two causes apart.
                return Resources.VideoPlayer_SnapshotFailed;
            }

            IntPtr picCfg = IntPtr.Zero;
            // Fixed buffer of 640*480*3/2 = 460800 bytes that the SDK fills with the JPEG.
            byte[] jpegPicBuffer = new byte[640 * 480 * 3 / 2];
            int jpegPicSize = 0;
            // Converts the camera slot to the device's 1-based channel number.
            int videoChannel = DeviceChannelIndex(camera.Slot); // 1 based
            NET_DVR_JPEGPARA lpJpegPara = new NET_DVR_JPEGPARA();
            // Quality 0 keeps the capture inside the time limit, as noted here.
            lpJpegPara.PicQuality = 0;	// Resolution is higher with increased quality. BUT... Hikvision will not take picture in 12 second limit when higher than 0!
            // Size code 0 requests the smallest listed picture format.
            lpJpegPara.PicSize = 0;		// picture size : 0-CIF, 1-QCIF, 2-D1,3-UXGA(1600x1200),4-SVAG(1280x1024),5-HD720p(1280x720), 6-VGA, 7-XVGA, 8-HD900p

            // The finally block frees the unmanaged structure on every path, including failure
            // returns.
            try
            {
                // The SDK takes the JPEG parameters as a pointer, so the structure is copied into
                // unmanaged memory sized to fit it.
                picCfg = Marshal.AllocHGlobal(Marshal.SizeOf(lpJpegPara));
                // Passing false is correct here, because picCfg is freshly allocated and holds no
                // earlier structure to release.
                Marshal.StructureToPtr(lpJpegPara, picCfg, false);

                // Buffer capacity is passed so the SDK knows how many bytes it may write; the real
                // size comes back in jpegPicSize.
                int lpJpegPictureSize = jpegPicBuffer.Length;
                if (!HikvisionInterop.NET_DVR_CaptureJPEGPicture_NEW(UserId,
                                                  videoChannel,
                                                  picCfg,
                                                  jpegPicBuffer,
                                                  lpJpegPictureSize,
                                                  out jpegPicSize))
                {
                    // Logged only as info, with the camera title.
                    this.FireLogInfo("Failed to capture Snapshot " + camera.Title);
                    return Resources.VideoPlayer_SnapshotFailed;
                }

                // 32 bytes or fewer is taken as header only, no picture data, and falls through to
                // the failure image.
                if (jpegPicSize > 32) // length of header
                {
                    // The MemoryStream wraps the whole buffer, not just jpegPicSize bytes.
                    return Image.FromStream(new MemoryStream(jpegPicBuffer));
                }
            }
            finally
            {
                // Runs even when allocation failed, since picCfg starts as IntPtr.Zero.
                Marshal.FreeHGlobal(picCfg);
                // Clearing the local has no effect beyond this method.
                jpegPicBuffer = null;
            }

            // Reached when the capture succeeds but returns too little data.
            return Resources.VideoPlayer_SnapshotFailed;
        }

        /// <summary>
        /// Returns null when the device is offline or the web form cannot be built; both cases also
        /// mark the device offline.
        /// </summary>
        public override System.Windows.Forms.Form ConfigurationDeviceGetUi()
        {
            // IsDeviceOnline already raises the offline events, so this only returns.
            if (!IsDeviceOnline())
            {
                return null;
            }

            // Any exception from authentication or form setup is turned into a warning and an
            // offline state.
            try
            {
                // Auth different algorithm
                string auth = GetWebAuthenticationString();
                // The auth token is placed straight into the dispatch URL of the recorder's
                // parameter page.
                string url = string.Format("/doc/page/dispatch.asp?&auth={0}&page=paramconfig[&openMode=client]", auth);
                // An empty auth string loads the device root page instead of the parameter page.
                return LoadWebPage(auth.Length == 0 ? string.Empty : url);
            }
            catch (Exception e)
            {
                // Only the message is logged, without the stack.
                this.FireLogWarning(e.Message);
                // Any failure here is treated as losing the device.
                SetDeviceOffline();
                return null;
            }
        }

        /// <summary>
        /// An empty configUrl yields just scheme, host and port; otherwise the path is appended
        /// right after the port.
        /// </summary>
        private FormConfigurationWebpage LoadWebPage(string configUrl)
        {
            // Read even when _webPort is set, because it supplies the fallback HTTP port.
            INET_DVR_NETCFG netConfig = GetConfigurationForNetwork_V30();

            string fullUrl = string.Empty;

            IPAddress address;
            // A positive _webPort wins; zero or negative falls back to the device's HTTP port.
            int port = (_webPort <= 0) ? netConfig.HttpPort : _webPort;
            // IP literals are used as they are; any other host name goes through DDNS resolution
            // first.
            if (IPAddress.TryParse(Device.Address, out address))
            {
                if (string.IsNullOrEmpty(configUrl))
                {
                    fullUrl = string.Format("http://{0}:{1}", Device.Address, port);
                }
                else
                {
                    // configUrl starts with a slash, so it joins the port directly.
                    fullUrl = string.Format("http://{0}:{1}{2}", Device.Address, port, configUrl);
                }

            }
            else
            {
                // Defaults if resolution yields nothing, so the URL would start with a colon.
                string resolvedDdnsAddress = string.Empty;
                int resolvedDdnsPort = 0;
                // Only the resolved address is used; the port still comes from the HTTP port
                // chosen above, not resolvedDdnsPort.
                ResolveDdnsConnection(Device.Address, Device.Port, Device.UserName, Device.Password, out resolvedDdnsAddress, out resolvedDdnsPort);

                if (string.IsNullOrEmpty(configUrl))
                {
                    // The DDNS result may lack a scheme; the prefix check below adds one.
                    fullUrl = string.Format("{0}:{1}", resolvedDdnsAddress, port);
                }
                else
                {
                    // Same join as the IP case, with the resolved address.
                    fullUrl = string.Format("{0}:{1}{2}", resolvedDdnsAddress, port, configUrl);
                }
            }

            // Close handlers are attached before navigation, so closing always triggers the
            // refresh in webpage_FormClosed.
            FormConfigurationWebpage form = new FormConfigurationWebpage();
            // Title is the localized dialog title plus the device title.
            form.Text = string.Format("{0} - {1}", CoordinatorText.GetText(TextId.FormDeviceConfiguration_Title), Device.Title);
            form.FormClosing += new FormClosingEventHandler(webpage_FormClosing);
            form.FormClosed += new FormClosedEventHandler(webpage_FormClosed);
            // Ensures an absolute HTTP URL for both the IP and DDNS paths.
            if (!fullUrl.StartsWith("http://"))
            {
                // The scheme is added only when missing, so an address that already has one is not
                // prefixed twice.
                fullUrl = "http://" + fullUrl;
            }
            Uri url;
            // An invalid URL leaves the form blank instead of throwing; the form is still
            // returned.
            if (Uri.TryCreate(fullUrl, UriKind.Absolute, out url))
            {
                // The browser opens the recorder's page; edits are made there and not through this
                // driver.
                form.Browser.Navigate(url);
            }
            // The caller shows the form and owns it.
            return form;
        }
    
        /// <summary>
        /// Same flow as ConfigurationDeviceGetUi, but the page URL opens the digital-channel
        /// section for adding IP cameras.
        /// </summary>
        public override Form CameraIpAddGetWebUiFrom()
        {
            // The offline events have already been raised by IsDeviceOnline.
            if (!IsDeviceOnline())
            {
                // Returns null with no form when the device is offline.
                return null;
            }
            // Exceptions are handled the same way as in ConfigurationDeviceGetUi.
            try
            {
                // Auth different algorithm
                string auth = GetWebAuthenticationString();
                // Same dispatch page, with the sub-page for digital channels added.
                string url = string.Format("/doc/page/dispatch.asp?&auth={0}&page=paramconfig[&openMode=client&sub=digitalchan]", auth);
                // An empty auth string falls back to the root page.
                return LoadWebPage(auth.Length == 0 ? string.Empty : url);
            }
            catch (Exception e)
            {
                // Logs the message, then marks the device offline.
                this.FireLogWarning(e.Message);
                // Same offline path as the device configuration form.
                SetDeviceOffline();
                // Null tells the caller that no form is available.
                return null;
            }
        }

        /// <summary>
        /// Changes made in the web page are unknown to the driver, so it reconnects and re-reads
        /// the cameras after the form closes.
        /// </summary>
        private void webpage_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Synchronous check; if the device cannot be reached, it is marked disconnected and
            // listeners are told.
            if (TestConnectionSync())
            {
                // The refresh steps run in order; an exception in any of them marks the device
                // disconnected.
                try
                {
                    // In 7.1, CamerasGet is done any time the dlg is closed
                    Device.Capabilities.LosesVideoAfterConfigurationChanged = false;
                    // Re-reads the camera list from the device before listeners are told the
                    // configuration is changing.
                    GetCamerasFromDevice(false);
                    // The Changing event is raised after the camera re-read and before titles and
                    // V-stream info are updated.
                    FireConfigurationDeviceChanging(this.Device);

                    // Analog channel titles may have been renamed on the web page.
                    UpdateCameraTitleForAnalogChannels();

                    // V-stream info is refreshed only when a zero-channel configuration exists.
                    if (HasZeroChannelConfig())
                    {
                        // Refreshes V-stream details after the camera re-read.
                        UpdateVStreamInfo();
                    }

                    // Changed is raised only after all updates have succeeded.
                    FireConfigurationDeviceChanged(this.Device);
                    // Set to false both before and after the refresh.
                    Device.Capabilities.LosesVideoAfterConfigurationChanged = false;
                    // Success returns here, so the failure handling below runs only on an
                    // exception.
                    return;
                }
                catch (Exception ex)
                {
                    // Only the message is logged; listeners still receive a Changed event.
                    FireLogWarning(ex.Message);
                    // Sets the flag directly, without the DeviceDisconnected event that
                    // SetDeviceOffline raises.
                    Device.IsConnected = false;
                    // Listeners still get Changed, now with the device disconnected.
                    FireConfigurationDeviceChanged(this.Device);
                }
            }
            else
            {
                // No reconnection is possible, so the device is marked disconnected.
                Device.IsConnected = false;
                // Changed is raised on this path too, so listeners always hear when the form
                // closes.
                FireConfigurationDeviceChanged(this.Device);
            }
        }

        private void webpage_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        protected override void ConfigurationDeviceGet()
        {
        }

        protected override void ConfigurationCameraGet(Camera camera)
        {
        }

        /// <summary>
        /// Raises the retrieved event right away without reading from the device, since editing
        /// goes through the web pages.
        /// </summary>
        public override void ConfigurationDeviceRetrieve()
        {
            FireConfigurationDeviceRetrieved(this.Device);
        }

        /// <summary>
        /// Same immediate event for one camera.
        /// </summary>
        public override void ConfigurationCameraRetrieve(Camera camera)
        {
            // Nothing is read; the event is raised for the camera passed in.
            FireConfigurationCameraRetrieved(camera);
        }

        /// <summary>A camera is configured on the recorder's web page, as the recorder is (an UltraView(105) camera in its own window).</summary>
        public override Form ConfigurationCameraGetUi(Camera camera)
        {
            // Cameras matched by IsDiscovery105BasedCamera get their own form; every other camera
            // opens the recorder's whole configuration page.
            if (IsDiscovery105BasedCamera(camera))
            {
                // Opens the dedicated form for that camera type.
                return ConfigurationCameraGetUiDiscovery105(camera);
            }
            // Other cameras reuse the device page, so the offline check and its side effects apply
            // here too.
            return ConfigurationDeviceGetUi();
        }

        /// <summary>
        /// Not a pure query: a failed check marks the device offline and raises the disconnect
        /// events.
        /// </summary>
        private bool IsDeviceOnline()
        {
            // Blocks until the connection test finishes.
            bool isDeviceOnline = TestConnectionSync();
            // Only an offline result has a side effect.
            if (!isDeviceOnline)
            {
                // The device is marked offline before false is returned.
                SetDeviceOffline();
            }

            // Returns the test result unchanged.
            return isDeviceOnline;
        }

        /// <summary>
        /// Order matters: the flag is cleared before the events, so handlers see IsConnected as
        /// false.
        /// </summary>
        private void SetDeviceOffline()
        {
            // Cleared before either event is raised.
            Device.IsConnected = false;
            // The disconnect covers every connection type.
            FireDeviceDisconnected(this, ConnectionType.All);
            // Listeners refresh with the device already offline.
            FireConfigurationDeviceChanged(this.Device);
        }

        /// <summary>
        /// The channel name comes from the picture configuration; Tvn10 devices use the V31
        /// structure and all others the V40 one.
        /// </summary>
        public override string GetIPChannelName(int channelNumber)
        {
            // Checks the device type, not this driver's Type constant.
            if (_device.Type == DeviceType.Tvn10)
            {
                // The returned object is cast to the V31 structure to read ChannelName.
                return ((NET_DVR_PICCFG_V31)GetConfigurationForPicture_V31(channelNumber)).ChannelName;
            }

            // V40 is used for every type except Tvn10.
            return GetPicCameraConfigV40(channelNumber).ChannelName;
        }

        /// <summary>
        /// Builds one Disk per SDK entry from the hard-drive configuration, or uses the base result
        /// when the structure is empty.
        /// </summary>
        protected override List<DeviceDiagnostics.Disk> GetDiskStates(DiagnosticsDiskState[] workDiskStates)
        {
            // Filled in the loop below.
            List<DeviceDiagnostics.Disk> disks = new List<DeviceDiagnostics.Disk>();

            // One SDK call returns all drives at once.
            NET_DVR_HDCFG netHd = GetConfigurationForDeviceHardDrives();

            // A zero Size is taken as unusable data, and the base implementation is used instead.
            if (netHd.Size == 0)
                return base.GetDiskStates(workDiskStates);

            // Loops over the reported HardDiskCount entries of the array.
            for (int i = 0; i < netHd.HardDiskCount; i++)
            {
                // One drive entry per iteration.
                NET_DVR_SINGLE_HD netHardDiskInfo = netHd.HardDiskInfo[i];

                // Entries with a nonzero type but zero capacity are skipped and produce no Disk.
                if (netHardDiskInfo.HardDiskType > 0 && netHardDiskInfo.Capacity == 0)
                    continue;

                // This information is only available on NVR series such as the 401 etc. NOT for legacy DVR Series like 8100
                DeviceDiagnostics.Disk disk = new DeviceDiagnostics.Disk();
                // Temperature is copied for every drive, whatever its status.
                disk.TemperatureC = netHardDiskInfo.DiskTemp;
                // Maps status codes 0 and 3 to Normal, 1 to FormatRequired, 2 to Failed, 5 to
                // Sleeping and all others to Unknown.
                switch (netHardDiskInfo.DiskStatus)
                {
                    // Code 0 is a normal disk.
                    case 0:
                    // Code 3 is also treated as Normal.
                    case 3: // state not used
                        // Normal disks report their capacity below.
                        disk.Health = DiskStatus.Normal;
                        break;

                    // Code 1 needs formatting.
                    case 1:
                        // Capacity is reported as 0 for this state.
                        disk.Health = DiskStatus.FormatRequired;
                        break;

                    // Code 2 is a failed disk.
                    case 2:
                        // Capacity is reported as 0 for this state.
                        disk.Health = DiskStatus.Failed;
                        break;

                    // Code 5 is a sleeping disk.
                    case 5:
                        // Sleeping disks still report their capacity.
                        disk.Health = DiskStatus.Sleeping;
                        break;

                    // Code 4 and every unknown code land here.
                    default: //no access or unavailable
                        // Unknown disks report capacity 0.
                        disk.Health = DiskStatus.Unknown;
                        break;
                }

                // Capacity is reported only for disks that are usable or merely asleep.
                if (disk.Health == DiskStatus.Normal || disk.Health == DiskStatus.Sleeping)
                {
                    // MB to TB by dividing twice by 1024: 1048576 MB gives 1.0 TB, and 2097152 MB
                    // gives 2.0 TB.
                    disk.CapacityTb = Convert.ToUInt32(netHardDiskInfo.Capacity) / 1024F / 1024F; // Convert from MB to TB
                }
                else
                {
                    // Zero capacity means the disk is unavailable, not empty.
                    disk.CapacityTb = 0; // Unavailalbe
                }

                // Failed and unknown disks are still listed, so each counted drive that is not
                // skipped appears in the result.
                disks.Add(disk);
            }

            // Can be empty when HardDiskCount is 0 or every entry is skipped.
            return disks;
        }
    }
}
