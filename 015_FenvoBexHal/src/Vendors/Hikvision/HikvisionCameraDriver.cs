/*
 * Connects to a networked video recorder through interop calls and describes it to the rest of the
 * program as cameras and a capability table. It also serves playback seeks, event searches, PTZ
 * moves and a browser-based configuration form. ConnectSync resolves the address, logs in and
 * keeps the returned _userId. It then copies the device info into capabilities and slot bases, and
 * builds cameras, titles, models and alarm channels in that order. Later calls reuse _userId or
 * per-camera handles kept in CameraData. Closing the configuration form re-tests the connection
 * and re-reads the cameras, bracketed by changing and changed events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
	/// <summary>
	/// The constructor only sets defaults and a fixed capability table. ConnectSync overwrites
	/// several of these with values reported by the device.
	/// </summary>
	internal class HikvisionCameraDriver : TvRecorderDriver
	{
		public const DeviceType Type = DeviceType.EncoderHikvision;

		/// <summary>
		/// Returns null in two cases, so callers must handle null. The first is when the
		/// synchronous connection test fails, which also marks the device offline. The second is
		/// when building the page throws; the message is logged and the device is marked offline.
		/// </summary>
		public override Form	ConfigurationDeviceGetUi()
		{
			if	(!IsDeviceOnline())
			{
				return null;
			}
			try
			{
				return	LoadWebPage();
			}	
			catch	(Exception	ex)
			{
				FireLogWarning(ex.Message);
				SetDeviceOffline();
				return	null;
			}
		}

		private	FormConfigurationWebpage	LoadWebPage()
		{
			// The network configuration is read even when _webPort overrides the port.
			INET_DVR_NETCFG	networkConfig = GetConfigurationForNetwork_V30();

			string	fullAddress = String.Empty;

			IPAddress	address;
			int	httpPort = _webPort <= 0 ? networkConfig.HttpPort : _webPort;
			if (IPAddress.TryParse(Device.Address, out address))
				fullAddress = string.Format("http://{0}:{1}", Device.Address, httpPort);
			else
			{
				// A host name that does not parse as an IP is resolved through DDNS. The proxy IP
				// is then paired with the HTTP port, and the scheme is added further down.
				string proxyIp    = string.Empty;
				int    proxyPort = 0;
				ResolveDdnsConnection(Device.Address, Device.Port, Device.UserName, Device.Password, out proxyIp, out proxyPort);
				fullAddress = String.Format("{0}:{1}", proxyIp, httpPort);
			}

			FormConfigurationWebpage	webpage = new FormConfigurationWebpage();
			webpage.Text = String.Format("{0} - {1}", CoordinatorText.GetText(TextId.FormDeviceConfiguration_Title), Device.Title);
			// Closing the form is what triggers the device refresh in webpage_FormClosed.
			webpage.FormClosing += new FormClosingEventHandler(webpage_FormClosing);
			webpage.FormClosed	+= new FormClosedEventHandler(webpage_FormClosed);
			if (!fullAddress.StartsWith("http://"))
				fullAddress = "http://" + fullAddress;
			
			Uri uri;
			// If the address does not form an absolute URI, the form is still returned, but with
			// no page loaded.
			if (Uri.TryCreate(fullAddress, UriKind.Absolute, out uri))
				webpage.Browser.Navigate(uri);
			return webpage;
		}

		/// <summary>
		/// Runs after the user leaves the web configuration. On success it re-reads cameras and
		/// titles between the changing and changed events. A failed test or any exception marks the
		/// device disconnected and still fires the changed event, so listeners see the new state.
		/// GetCamerasFromDevice may defer its work to a background worker, so camera updates can
		/// arrive after the changed event.
		/// </summary>
		void webpage_FormClosed(object sender, FormClosedEventArgs e)
		{
			if	(TestConnectionSync())
			{
				try
				{
					Device.Capabilities.LosesVideoAfterConfigurationChanged = false;
					GetCamerasFromDevice();
					FireConfigurationDeviceChanging(Device);
					UpdateCameraTitleForAnalogChannels();
					// Stream info is refreshed only when the device reports a zero-channel
					// configuration.
					if (HasZeroChannelConfig())
					{
						UpdateVStreamInfo();
					}
					FireConfigurationDeviceChanged(Device);
					Device.Capabilities.LosesVideoAfterConfigurationChanged = false;
				}
				catch (Exception exception)
				{
					FireLogWarning(exception.Message);
					Device.IsConnected = false;
					FireConfigurationDeviceChanged(Device);
				}
			}
			else
			{
				Device.IsConnected = false;
				FireConfigurationDeviceChanged(Device);
			}
		}

		void webpage_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		protected override void ConfigurationDeviceGet()
		{
		}

		protected override void	ConfigurationCameraGet(Camera camera)
		{
		}	
		/// <summary>
		/// Fires the retrieved event at once with the current object; the device is not queried.
		/// </summary>
		public override void	ConfigurationDeviceRetrieve()
		{
			FireConfigurationDeviceRetrieved(Device);
		}
		/// <summary>
		/// Same as above for a single camera: no device query.
		/// </summary>
		public override void ConfigurationCameraRetrieve(Camera camera)
		{
			FireConfigurationCameraRetrieved(camera);
		}

		/// <summary>
		/// Any failed synchronous test also runs SetDeviceOffline, so callers only need to check
		/// the result.
		/// </summary>
		private bool IsDeviceOnline()
		{
			bool isConnected = TestConnectionSync();
			if (!isConnected)
				SetDeviceOffline();
			return isConnected;
		}

		/// <summary>
		/// The order is flag first, then the disconnect for all connection types, then the changed
		/// event, so handlers of both events already see IsConnected false.
		/// </summary>
		private void SetDeviceOffline()
		{
			Device.IsConnected = false;
			FireDeviceDisconnected(this, ConnectionType.All);
			FireConfigurationDeviceChanged(Device);
		}

		/// <summary>
		/// Passes channelNumber straight to the V40 picture config, with no slot-base offset added
		/// here.
		/// </summary>
		public override string GetIPChannelName(int channelNumber)
		{
			return GetPicCameraConfigV40(channelNumber).ChannelName;
		}

		public	HikvisionCameraDriver(Device	device) : base(device)
		{
			_maxChannels = 16;
			_defaultCameras = 1;
			_maxOutputAlarms = 1;
			_maxInputAlarms = 16;
			SetSupportedFeatures();
		}

		/// <summary>
		/// Replaces any earlier capability object on the device. IsNvr, IsDvr and
		/// IpCamerasStartingIndex are overwritten in ConnectSync from the login reply.
		/// </summary>
		void	SetSupportedFeatures()
		{
			_deviceCapabilities = new DeviceCapabilities();
			_device.Capabilities = _deviceCapabilities;
			_deviceCapabilities.MaxCommandControlConnections = 128;
			_deviceCapabilities.MaxPlaybackConnectionsPerDevice = 128;
			_deviceCapabilities.MaxLiveConnectionsPerDevice = 128;
			_deviceCapabilities.MaxVideoConnectionsPerCamera = 16;
			_deviceCapabilities.MaxVideoConnectionsPerDevice = 128;
			_deviceCapabilities.IpCamerasStartingIndex = 33;
			_deviceCapabilities.DefaultPort = 8000;
			_deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] { VideoStreamingProtocol.Tcp, VideoStreamingProtocol.Udp };
			_deviceCapabilities.MaxUserNameLength = 16;
			_deviceCapabilities.MaxPasswordLength = 16;

			// Default index 1 selects 2.0x for both fast-forward lists.
			_deviceCapabilities.PlaybackFastForwardSpeeds = new float[] { 1.0f, 2.0f, 4.0f, 8.0f };
			_deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;
			_deviceCapabilities.PlaybackFastForwardSpeedsFromFile = new float[] { 1.0f, 2.0f, 4.0f, 8.0f };
			_deviceCapabilities.PlaybackFastForwardSpeedsFromFileDefaultIndex = 1;

			// Index 0 is normal speed; each later entry halves it, down to 0.0625x.
			_deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1.0f, 0.5f, 0.25f, 0.125f, 0.0625f };
			_deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;

			_deviceCapabilities.PlaybackBandwidthsKbps = new int[] { 1024 };
			_deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 0;
			_deviceCapabilities.LiveBandwidthsKbps = new int[] { 1024 };
			_deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 0;

			_deviceCapabilities.Live = true;
			_deviceCapabilities.LivePause = true;
			_deviceCapabilities.LiveStop = true;
			_deviceCapabilities.PosMode = PosMode.Disabled;
			_deviceCapabilities.PlaybackPause = true;
			_deviceCapabilities.PlaybackStop = true;
			_deviceCapabilities.PlaybackFramePrevious = false;
			_deviceCapabilities.PlaybackFrameNext = true;
			_deviceCapabilities.PlaybackSeek = true;
			_deviceCapabilities.LiveLocalRecording = true;

			_deviceCapabilities.PtzPresets = 127;
			// Default index 5 selects speed 6 of 1 to 7.
			_deviceCapabilities.PtzSpeeds = new int[] { 1, 2, 3, 4, 5, 6, 7 };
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
			_deviceCapabilities.PtzTours = 1;
			_deviceCapabilities.PtzToursPlaying = true;
			_deviceCapabilities.PtzToursRecording = true;
			_deviceCapabilities.PtzCombined = true;
			_deviceCapabilities.PtzAutoFocus = true;
			_deviceCapabilities.AudioInputs = 16;
			_deviceCapabilities.AudioOutputs = 1;
			_deviceCapabilities.DigitalOutputs = 4;

			_deviceCapabilities.ConfigurationGet = true;
			_deviceCapabilities.ConfigurationSet = false;
			// Together with ConfigurationSet false, this matches the browser form being the only
			// way to change settings.
			_deviceCapabilities.ConfigurationByWebPageOnly = true;
			_deviceCapabilities.ConfigurationFileDownload = true;
			_deviceCapabilities.ConfigurationFileUpload = true;
			_deviceCapabilities.ConfigurationFileExtension = new string[] { "cfg" };

			_deviceCapabilities.Diagnostics = true;
			_deviceCapabilities.DiskAnalysis = false;
			_deviceCapabilities.CameraAnalysis = true;
			_deviceCapabilities.FirmwareUpgrade = true;
			_deviceCapabilities.ExportProgress = true;
			_deviceCapabilities.FirmwareFileExtension = new string[] { "dav" };
			_deviceCapabilities.ExportVideoFromDevice = true;
			_deviceCapabilities.ExportSnapshot = true;
			_deviceCapabilities.ExportSnapshotsFromFile = true;
			_deviceCapabilities.ExportSnapshotsFromDevice = true;
			_deviceCapabilities.ExportVideoProgressUpdates = false;
			_deviceCapabilities.ExportedVideoFileExtensions = new string[] { "mp4", "video" };
			_deviceCapabilities.SearchForAlarms = true;
			_deviceCapabilities.SearchForOther = true;
			_deviceCapabilities.SearchForMotion = true;
			_deviceCapabilities.SearchForText = true;
			_deviceCapabilities.SearchForVcaAlarms = true;
			_deviceCapabilities.SearchAnalyticsPixelChanges = false;
			_deviceCapabilities.LiveStreams = 2;
			_deviceCapabilities.PlaybackStreams = 1;
			_deviceCapabilities.VStream = false;
			_deviceCapabilities.Reboot = true;
			_deviceCapabilities.IsDvr = true;
			_deviceCapabilities.IsNvr = false;
			_deviceCapabilities.ConfigurationFactoryDefaults = false;
			_deviceCapabilities.VideoContentAnalytics = true;
			_deviceCapabilities.SupportsMultiStream = true;
		}

		/// <summary>
		/// Connects in a fixed order. A cancelling subscriber stops everything before any memory is
		/// allocated. The login writes device info into an unmanaged buffer, which is copied back
		/// and freed in finally, also when login throws. _isConnected and the connected event are
		/// set only after every step succeeds, so any exception leaves the driver disconnected.
		/// </summary>
		public override void ConnectSync()
		{
			IntPtr deviceInfoPtr = IntPtr.Zero;
			try
			{
				CancelEventArgs args = new CancelEventArgs();
				FireDeviceConnecting(Device, ConnectionType.CommandAndControl, args);
				if (args.Cancel)
					return;

				DeviceInfo_V30 deviceInfo = new DeviceInfo_V30();

				// Device info
				deviceInfoPtr = Marshal.AllocHGlobal(Marshal.SizeOf(deviceInfo));
				Marshal.StructureToPtr(deviceInfo, deviceInfoPtr, false);

				string proxyIpAddress = string.Empty;
				int    proxyPort   = 0; 
				// A DDNS failure is only logged. The connection continues with whatever
				// proxyIpAddress holds, passed through ResolveDeviceAddress.
				try
				{
					ResolveDdnsConnection(
						Device.Address, 
						Device.Port, 
						Device.UserName, 
						Device.Password, 
						out proxyIpAddress, 
						out proxyPort);
				}
				catch (Exception exception)
				{
					FireLogWarning(exception.Message);
				}
				
				proxyIpAddress = DeviceDriver.ResolveDeviceAddress(proxyIpAddress);

				_userId = HikvisionInterop.NET_DVR_Login_V30(
					proxyIpAddress,
					Device.Port,
					Device.UserName,
					Device.Password,
					deviceInfoPtr);

				// A return value of -1 indicates failure.
				if (_userId < 0)
				{
					throw	new Exception(
						String.Format(CoordinatorText.GetText(TextId.HikvisionCommonCouldNotConnectToDevice), 
						Device.Title));					
				}

				// The login filled the unmanaged buffer, so the struct must be read back from it;
				// the managed copy passed in is not updated.
				deviceInfo = (DeviceInfo_V30)Marshal.PtrToStructure(
					deviceInfoPtr,
					typeof(DeviceInfo_V30));
				DeviceInfo = deviceInfo;
				// Both flags are set from channel counts, so a device with analog and IP channels
				// is both.
				Device.Capabilities.IsNvr = (deviceInfo.IpChannels > 0);
				Device.Capabilities.IsDvr = (deviceInfo.AnalogChannels > 0);

				_maxInputAlarms = deviceInfo.AlarmInputs;
				_maxOutputAlarms = deviceInfo.AlarmOutputs;

				Device.Capabilities.IpCamerasStartingIndex = deviceInfo.StartIpChannel;
				Device.Capabilities.MaxNumberOfIpCameras = deviceInfo.IpChannels;

				// These bases turn camera slots into device channel numbers, for example in
				// UpdateCameraTitleForAnalogChannels.
				AnalogChannelToSlotIndexBase	= deviceInfo.AnalogChannelStartIndex;
				DigitalChannelToSlotIndexBase	= deviceInfo.StartIpChannel;

				// The serial field is a fixed-size byte array, so trailing NUL padding is trimmed
				// after decoding.
				Device.SerialNumber = Encoding.UTF8.GetString(deviceInfo.SerialNumber).TrimEnd('\0');
				Device.Model = DeviceTypeConverter.GetDisplayText(Device.Type);
				_defaultCameras = deviceInfo.AnalogChannels;

				// The V40 configuration may be null; the firmware is then left as is, and
				// GetCameraModel returns early.
				NET_DVR_DEVICECFG_V40	nvrInfo40 = GetDeviceConfiguration_V40();
				if	(nvrInfo40 != null)
				{
					Device.FirmwareVersion = nvrInfo40.FirmwareVersion;
				}

				ValidateSerialNumber();

				// Set this so device will show in configuration details
				Device.CamerasFoundInDevice = _defaultCameras;

				UpdateDeviceNetwork();

				AddDefaultCameras(_defaultCameras);

				UpdateCameraTitleForAnalogChannels();

				string macAddress = GetMacAddress();

				Device.MacAddress = Utility.FormatMacAddress(macAddress);

				GetCameraModel(nvrInfo40);

				// Must follow GetCameraModel, which sets SupportThermometryEvent, the flag that
				// decides which cameras get an alarm channel.
				GuardingChannel();

				_isConnected = true;

				FireDeviceConnected(Device, ConnectionType.CommandAndControl);
			}
			finally
			{
				Marshal.FreeHGlobal(deviceInfoPtr);
			}
		}

		/// <summary>
		/// Does nothing when the count already matches, or when any camera has a different device
		/// address. Otherwise it clears the camera list and _cameraData and rebuilds both, which
		/// drops existing camera settings. For count 3 and an AnalogChannelIndexBase of 1, it
		/// creates "Camera 1" to "Camera 3" in slots 1 to 3.
		/// </summary>
		public override void	AddDefaultCameras(int count)
		{
			if (Device.Cameras.Count == count)
				return;
			foreach (Camera camera in Device.Cameras)
			{
				if (camera.Device.Address != this.Device.Address)
					return;
			}
			Device.Cameras.Clear();
			_cameraData.Clear();
			for	(int	i = 0 ; i < count ; ++i)
			{
				string cameraTitle = String.Format("Camera {0}", i + 1);
				Camera camera = new Camera();
				camera.Capabilities.SupportsConfiguration = true;
				camera.Capabilities.VideoFormatH264 = true;
				camera.Capabilities.SupportsMotionDetectionEvent = true;
				camera.Capabilities.SupportsPtz = true;
				camera.Device = this.Device;
				camera.Title = cameraTitle;
				camera.Slot = i + AnalogChannelIndexBase;
				camera.IsVisible = true;
				camera.Manufacturer = this.Device.Manufacturer;
				Device.Cameras.Add(camera);
				CameraDataAdd(camera, new HikvisionDriver.CameraData(this));
			}
		}
		/// <summary>
		/// Stops early on an empty list or on a camera from another address. Each camera is titled
		/// from the picture config at slot plus AnalogChannelToSlotIndexBase; slot 2 with base 1
		/// reads channel 3. A camera with an empty name is hidden.
		/// </summary>
		protected override void UpdateCameraTitleForAnalogChannels()
		{

			if (Device.Cameras.Count == 0)
				return;
			foreach (Camera camera in Device.Cameras)
			{
				if (camera.Device.Address != this.Device.Address)
					return;
			}
			for (int i = 0; i < Cameras.Count; i++)
			{
				// Only index 0 can be skipped, and only when its slot is 0.
				if (i <= 0 && Cameras[i].Slot == 0)
					continue;
				INET_DVR_PICCFG	picConfig = GetConfigurationForPicture_V30(Cameras[i].Slot + AnalogChannelToSlotIndexBase);
				Device.Cameras[i].Title = picConfig.ChannelName == null ? String.Empty : picConfig.ChannelName;
				if (Device.Cameras[i].Title.Length == 0)
					Device.Cameras[i].IsVisible = false;
			}
		}

		/// <summary>
		/// If the reported HTTP port differs from the stored one, the ports are updated and the
		/// camera refresh moves to a background worker that waits for the HTTP API. The method then
		/// returns at once. Otherwise the channel count is read and cameras are rebuilt
		/// synchronously.
		/// </summary>
		protected override void	GetCamerasFromDevice(bool isConfiguration = false)
		{
			INET_DVR_NETCFG funcNetFg = GetConfigurationForNetwork_V30();

			if (Device.HttpPort != funcNetFg.HttpPort)
			{
				Device.HttpPort = funcNetFg.HttpPort;
				Device.Port = funcNetFg.Port;

				BackgroundWorker worker = new BackgroundWorker();
				worker.DoWork += new DoWorkEventHandler(TestIsapiConnectionHttpPort);
				worker.RunWorkerAsync();
				return;
			}

			NET_DVR_DEVICECFG_V40	funcDevCFG = GetDeviceConfiguration_V40();
			if	(funcDevCFG != null)
			{
				_defaultCameras = funcDevCFG.ChannelCount;
				AddDefaultCameras(_defaultCameras);
				GetCameraModel(funcDevCFG);
			}
		}

		private void UpdateDeviceNetwork()
		{
			INET_DVR_NETCFG networkConfig = GetConfigurationForNetwork_V30();
			Device.HttpPort = networkConfig.HttpPort;
			Device.Port = networkConfig.Port;
		}

		/// <summary>
		/// Picks a model name, falling back to Device.Model when DevTypeName starts with "UNKNOW".
		/// It copies address and credentials to every camera. Only cameras with a distinct model
		/// and a serial not starting with the two listed prefixes are probed; they get two live
		/// streams and a resolution check. A thermal check runs only when object counting is
		/// absent.
		/// </summary>
		protected void GetCameraModel(NET_DVR_DEVICECFG_V40 deviceConfig)
		{
			if (deviceConfig == null)
				return;

			string modelCode = string.Empty;
			if (deviceConfig.DevTypeName.StartsWith("UNKNOW"))
				modelCode = Device.Model;
			else
				modelCode = deviceConfig.DevTypeName;

			foreach (Camera camera in Device.Cameras)
			{
				camera.Model = modelCode;
				camera.Address = Device.Address;
				camera.UserName = Device.UserName;
				camera.Password = Device.Password;
				camera.Capabilities.LiveStreams = 1;

				if (modelCode != Device.Model &&
					!deviceConfig.SerialNumber.StartsWith("TVE") &&
					!deviceConfig.SerialNumber.StartsWith("TVF"))
				{
					camera.Capabilities.SupportObjectCounting = IsObjectCountingCamera(camera);
					if (!camera.Capabilities.SupportObjectCounting)
						camera.Capabilities.SupportThermometryEvent = IsThermalCamera(camera);

					camera.Capabilities.LiveStreams = 2;

					GetCameraResolutionSize(camera);
				}
			}
		}

		/// <summary>
		/// A dewarp view seeks its parent source with the view's own speed index, then restores the
		/// dewarp state on that source.
		/// </summary>
		public override void PlaybackSeek(Video video, DateTime time)
		{
			if (video is VideoView)
			{
				VideoView videoView = video as VideoView;
				Video source = videoView.IsDewarpStream ? videoView.Parent : video;
				int playbackSpeedIndex = videoView.IsDewarpStream ? videoView.PlaybackSpeedIndex : video.PlaybackSpeedIndex;
				this.PlaybackSeekForCamera(source, time);
				this.DewarpVideoStateSet(source, true, playbackSpeedIndex);
			}
			else
			{
				this.PlaybackSeekForCamera(video, time);
			}
		}

		/// <summary>
		/// Virtual streams are ignored. The speed index is reset to 0, which is 1.0x in the
		/// play-speed table. The video is bound to its CameraData if none is set yet.
		/// </summary>
		private void PlaybackSeekForCamera(Video video, DateTime time)
		{
			if (video.Camera.IsVirtualStream)
			{
				return;
			}
			video.PlaybackSpeedIndex = 0;
			HikvisionDriver.CameraData cameraData = this.GetCameraData(video);
			if (cameraData.Video == null)
			{
				cameraData.Video = video;
			}
			if (video.IsLocalFilePlayback)
			{
				if (this.DoSeekFilePlayback(cameraData, time))
				{
					cameraData.ForwardMultiplier = 1f;
					this.FireCommandVideoCompleted(video, Command.PlaybackSeek);
				}
				else
				{
					// The SDK error text, if any, is appended in parentheses to the message.
					string message = string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageCannotSeek), time);
					string errorMessage = HikvisionDriver.GetErrorMessage();
					if (!string.IsNullOrEmpty(errorMessage))
					{
						message += string.Format(" ({0})", errorMessage);
					}
					this.FireCommandVideoFailed(video, Command.PlaybackSeek, message);
				}
			}
			else
			{
				CancelEventArgs args = new CancelEventArgs();
				this.FireVideoOpening(video, ConnectionType.Playback, args);
				if (!args.Cancel)
				{
					// Any live or playback session on this video is stopped first, since
					// DoSeek_V40 stores a new playback handle in the same CameraData.
					this.LiveVideoStopSilent(video);
					this.PlaybackStopSilent(video);
					// A failure on the alternate stream switches to the main stream without
					// counting an attempt; that switch stays on the video. Each main-stream
					// failure moves the start one minute earlier. Seeking 10:05 on the sub-stream
					// tries sub 10:05, then main 10:05 down to 9:56, for 11 calls in total. The
					// failure message then shows 9:55. A HalException from DoSeek_V40 leaves the
					// loop uncaught.
					int attempts = 0;
					bool isSeeked = false;
					while (attempts < 10)
					{
						isSeeked = this.DoSeek_V40(video, time);
						if (isSeeked)
						{
							break;
						}
						if (video.IsAlternateStream)
						{
							video.IsAlternateStream = false;
						}
						else
						{
							time = time.Subtract(TimeSpan.FromMinutes(1.0));
							attempts++;
						}
					}
					if (!isSeeked)
					{
						string seekMessage = string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageCannotSeek), time);
						string seekErrorMessage = HikvisionDriver.GetErrorMessage();
						if (!string.IsNullOrEmpty(seekErrorMessage))
						{
							FireLogWarning(string.Format("{0} {1}", seekMessage, seekErrorMessage));
						}
						this.FireCommandVideoFailed(video, Command.PlaybackSeek, seekMessage);
						return;
					}
					this.FireVideoOpened(video, ConnectionType.Playback);
					this.FireCommandVideoCompleted(video, Command.PlaybackSeek);
				}
			}
		}
		
		/// <summary>
		/// Opens playback by time for one camera channel, taken from the slot through
		/// DeviceChannelIndex. The window runs 24 hours from the seek start. The parameter struct
		/// is marshalled to unmanaged memory, which is freed in finally. A negative handle returns
		/// false, except when the connection limit is reached, which throws. The handle is stored
		/// even when negative.
		/// </summary>
		private bool DoSeek_V40(Video video, DateTime seekStartTime)
		{
			IntPtr vodParamPtr = IntPtr.Zero;
			IntPtr vodParamUnMngdPtr = IntPtr.Zero;
			try
			{
				DvrTime playbackStartTime = new DvrTime();
				playbackStartTime.Set(seekStartTime);
				DvrTime playbackEndTime = new DvrTime();
				playbackEndTime.Set(seekStartTime.AddHours(24));

				NET_DVR_VOD_PARA vodParam = new NET_DVR_VOD_PARA();
				vodParam.hWnd = video.DisplayHandle;

				// Convert.ToUInt32 throws on a negative channel index.
				vodParam.IDInfo.Channel = Convert.ToUInt32(this.DeviceChannelIndex(video.Camera.Slot));

				// video.IsAlternateStream denotes whether we want the main or sub stream
				vodParam.DrawFrame = 0;

				vodParam.BeginTime = playbackStartTime;

				vodParam.EndTime = playbackEndTime;

				// The same flag picks the stream type: false gives 0, true gives 1.
				vodParam.StreamType = Convert.ToByte(video.IsAlternateStream);

				vodParam.SingleChanDecodeMode = 0;

				int sizeMem = Marshal.SizeOf(vodParam);
				vodParamUnMngdPtr = Marshal.AllocHGlobal(Marshal.SizeOf(vodParam));
				Marshal.StructureToPtr(vodParam, vodParamUnMngdPtr, true);

				HikvisionDriver.CameraData cameraData = this.GetCameraData(video);
				cameraData.PlaybackHandle = HikvisionInterop.NET_DVR_PlayBackByTime_V40(_userId, vodParamUnMngdPtr);
				if (cameraData.PlaybackHandle < 0)
				{
					if (HikvisionDriver.GetErrorCode() == ErrorCodeHikSdk.VideoConnectionsMaxedOut)
					{
						throw new HalException(CoordinatorText.GetText(TextId.CommonErrorMessageDeviceConnectionLimitReached), ErrorCode.ConnectionsMaxedOut);
					}
					return false;
				}

				// The play command is needed to start the stream; a failure there is passed to
				// HandleError and reported as a failed seek.
				if (!HikvisionInterop.NET_DVR_PlayBackControl(cameraData.PlaybackHandle, (int)PlaybackCommand.Play, 0, IntPtr.Zero))
				{
					HandleError();
					return false;
				}
				cameraData.ForwardMultiplier = 1f;

				return true;
			}
			finally
			{
				Marshal.FreeHGlobal(vodParamPtr);
				Marshal.FreeHGlobal(vodParamUnMngdPtr);
			}
		}

		/// <summary>
		/// For each requested camera, All gives one search for type 0xFF. Otherwise each selected
		/// kind gets its own SearchCamera call, with the result type and description fields set
		/// just before it. The description is reset per camera, so Alarms and Motion, which run
		/// before Vca and Other, get it empty.
		/// </summary>
		protected override void SearchImplementation(bool isDiskAnalysis, BackgroundWorker worker)
		{
			for (int iCamera = 0; iCamera < _searchRequest.CameraNumbers.Count; iCamera++)
			{
				if (_searchRequest.ContainsEvent(SearchRequestType.All))
				{
					_searchResulType = SearchResultType.NormalVideo;
					SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[iCamera], 0xFF, worker);
				}
				else
				{
					_searchResultDescription = string.Empty;
					if (_searchRequest.ContainsEvent(SearchRequestType.Alarms))
					{
						_searchResulType = SearchResultType.Alarms;
						SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[iCamera], 2, worker);
					}
					if (_searchRequest.ContainsEvent(SearchRequestType.Motion))
					{
						_searchResulType = SearchResultType.Motion;
						SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[iCamera], 1, worker);
					}
					if	(_searchRequest.ContainsEvent(SearchRequestType.Vca))
					{
						_searchResulType = SearchResultType.Vca;
						_searchResultDescription = CoordinatorText.GetText(TextId.NotificationTypeVCADetected);
						SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[iCamera], 7, worker);
					}
					if	(_searchRequest.ContainsEvent(SearchRequestType.Other))
					{
						_searchResulType = SearchResultType.Other;
						_searchResultDescription = CoordinatorText.GetText(TextId.HikvisionCommonSearchSchedule);
						SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[iCamera], 0xff, worker);
					}
				}
			}
		}

		/// <summary>
		/// Maps device file types back to result types. Codes 5, 6 and 8 also overwrite
		/// _searchResultDescription as a side effect. Any code not listed counts as normal video.
		/// </summary>
		public override SearchResultType MapResultType(int ftype)
		{	
			switch (ftype)
			{
				case	1:		//	Motion detected.
				case	4:	// Motion & Alarm
					return	SearchResultType.Motion;
				case	2:	//	ALARM Sensor	
				case	3:	//	ALARM & Motion
					return	SearchResultType.Alarms;
				case	13:
				case	19:
					return	SearchResultType.Vca;
				case	5:	//	Command Trigger (manual)	[Set Alarm I/O]
					_searchResultDescription = CoordinatorText.GetText(TextId.HikvisionCommonSearchCommandTrigger);
					return	SearchResultType.Other;
				case	6:	// Manual Record
				case	8:	// Alarm Upload
					_searchResultDescription = CoordinatorText.GetText(TextId.HikvisionCommonSearchManuallyRecord);
					return	SearchResultType.Other;
			}

			return	SearchResultType.NormalVideo;
		}

		/// <summary>
		/// On a VideoView, only a wall-mounted dewarp stream moves, with tilt inverted; every other
		/// view returns without action. Speed is the larger magnitude. For pan -3 and tilt 5 this
		/// gives UpLeft at speed 5, while 0 and 0 give None. Live cameras with PTZ use the SDK on
		/// the live handle, and failures are only logged. All other cases use digital zoom.
		/// </summary>
		public override void Ptz(Video video, int pan, int tilt, int zoom)
		{
			if	(video is VideoView)
			{
				VideoView videoView = video as VideoView;
				if (videoView.IsDewarpStream)
				{
					switch (videoView.MountType)
					{
						case DewarpMountType.Wall:
							//dewarping is already flipped by the matrix, pan tilt movements need to be flipped.
							DewarpMove(videoView, pan, -1 * tilt);
							break;
					}
				}

				return;
			}

			Camera camera             = video.Camera;
			HikvisionDriver.CameraData cameraData     = GetCameraData(video);

			if (video.IsLocalFilePlayback)
				return;

			PtzCommand panTilt = PtzCommand.None;
			int panSpeed = Math.Abs(pan);
			int tiltSpeed = Math.Abs(tilt);
			int speed = panSpeed > tiltSpeed ? panSpeed : tiltSpeed;

			if (pan == 0 && tilt > 0)
				panTilt = PtzCommand.TiltUp;
			else if (pan == 0 && tilt < 0)
				panTilt = PtzCommand.TiltDown;
			else if (pan > 0 && tilt == 0)
				panTilt = PtzCommand.PanRight;
			else if (pan < 0 && tilt == 0)
				panTilt = PtzCommand.PanLeft;
			else if (pan > 0 && tilt > 0)
				panTilt = PtzCommand.UpRight;
			else if (pan > 0 && tilt < 0)
				panTilt = PtzCommand.DownRight;
			else if (pan < 0 && tilt > 0)
				panTilt = PtzCommand.UpLeft;
			else if (pan < 0 && tilt < 0)
				panTilt = PtzCommand.DownLeft;


			if	(video.IsLive)
			{
				if (camera.PtzEnabled)
				{
					cameraData.PtzCommandPrevious = panTilt;

					if (!HikvisionInterop.NET_DVR_PTZControlWithSpeed(cameraData.LiveHandle, (int)panTilt, 0, speed))
					{
						FireLogWarning("SDK call failed:" + HikvisionDriver.GetErrorMessage());
					}
				}
				else
				{
					cameraData.DigitalZoomSpeed = speed;
					LiveVideoDigitalZoom(cameraData.Video, panTilt);
				}
			}
			else
			{
				cameraData.DigitalZoomSpeed = speed;
				PlaybackDigitalZoom(cameraData.Video, panTilt);
			}
		}

		/// <summary>
		/// Runs on a worker thread. It polls once a second until the HTTP API accepts the
		/// credentials, with no limit on tries, then repeats the camera refresh from
		/// GetCamerasFromDevice.
		/// </summary>
		private void TestIsapiConnectionHttpPort(object sender, DoWorkEventArgs e)
		{
			HikVisionISAPIDriver isapiDriver = new	HikVisionISAPIDriver(this.Device);
			while (!isapiDriver.TestCredentialsSync())
			{
				Thread.Sleep(1000);
			}
			NET_DVR_DEVICECFG_V40	funcDevCFG = GetDeviceConfiguration_V40();
			if	(funcDevCFG != null)
			{
				_defaultCameras = funcDevCFG.ChannelCount;
				AddDefaultCameras(_defaultCameras);
				GetCameraModel(funcDevCFG);
			}
		}

		

		/// <summary>
		/// Opens one alarm channel per thermal-capable camera using _userId. On failure the
		/// negative handle is kept, and DisGuardingChannel skips it.
		/// </summary>
		private void GuardingChannel()
		{
			foreach (Camera camera in Device.Cameras)
			{
				if (camera.Capabilities.SupportThermometryEvent)
				{
					HikvisionDriver.CameraData cameraData = GetCameraData(camera);
					cameraData.ArmingChannelHandle = HikvisionInterop.NET_DVR_SetupAlarmChan_V30(_userId);
					if (cameraData.ArmingChannelHandle < 0)
					{
						HandlingErrorMessage();
					}	
				}
			}
		}

		/// <summary>
		/// Closes every non-negative alarm handle. With an empty camera list, it walks all lists in
		/// _cameraData instead, so stored handles are still closed. Handles are not reset after
		/// closing.
		/// </summary>
		protected override void DisGuardingChannel()
		{
			if (this.Device.Cameras.Count > 0)
			{
				foreach (Camera camera in Device.Cameras)
				{
					if (camera.Capabilities.SupportThermometryEvent)
					{
						HikvisionDriver.CameraData cameraData = GetCameraData(camera);
						if (cameraData.ArmingChannelHandle >= 0)
						{
							HikvisionInterop.NET_DVR_CloseAlarmChan_V30(cameraData.ArmingChannelHandle);
						}
					}
				}
			}
			else
			{
				foreach (List<HikvisionDriver.CameraData> cameraDataList in _cameraData.Values)
				{
					foreach (HikvisionDriver.CameraData cameraData in cameraDataList)
					{
						if (cameraData.ArmingChannelHandle >= 0)
						{
							HikvisionInterop.NET_DVR_CloseAlarmChan_V30(cameraData.ArmingChannelHandle);
						}
					}
				}
			}
		}
	}
}
