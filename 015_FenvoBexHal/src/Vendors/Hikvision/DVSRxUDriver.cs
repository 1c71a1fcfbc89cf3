/*
 * Describes the DVSRxU to the rest of the layer and moves its per-camera configuration. The
 * constructor fills a DeviceCapabilities object with fixed limits and feature flags, sets 16
 * channels and 16 default cameras, then creates the DVSRxU configuration interop that camera
 * objects are built on. GetCameraConfig reads record, picture, compression, timelapse, PTZ and
 * text overlay settings for one camera into a ConfigurationCameraInterop. SetCameraConfig writes
 * the same groups back in the same order. Daylight saving time is not read from the device.
 */
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
	/// <summary>
	/// Hikvision DVSRxU driver object.  The DVSRxU is part of the Hikvision 4.0 family.
	/// </summary>
	public class DVSRxUDriver : HikvisionDriver
	{
		#region Data Members
		public const DeviceType Type = DeviceType.Dvsrxu;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates a new DVSRxU driver object.
		/// </summary>
		/// <param name="device">The device to initialize.</param>
		public DVSRxUDriver(Device device)
			: base(device)
		{

			// Capabilities are set before the channel counts and before the configuration interop,
			// which receives this driver.
			SetSupportedFeatures();

			_maxChannels = 16;
			_defaultCameras = 16;

			_configurationDevice = new DVSRxUConfigurationDeviceInterop(device.Type, this);

		}
		#endregion
		/// <summary>
		/// Sets the features that this object supports.
		/// </summary>
		protected void SetSupportedFeatures()
		{
			_deviceCapabilities = new DeviceCapabilities();
            // The new capabilities object is attached to the device before any of its values are
            // filled in.
            _device.Capabilities = _deviceCapabilities;

			//
			// Network Connection Settings
			//
			_deviceCapabilities.MaxCommandControlConnections = 128;
			_deviceCapabilities.MaxPlaybackConnectionsPerDevice = 24;
			_deviceCapabilities.MaxLiveConnectionsPerDevice = 24;
			_deviceCapabilities.MaxVideoConnectionsPerCamera = 6;
			_deviceCapabilities.MaxVideoConnectionsPerDevice = 24;
			_deviceCapabilities.DefaultPort = 8000;
			_deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] { VideoStreamingProtocol.Tcp, VideoStreamingProtocol.Udp };
			_deviceCapabilities.MaxUserNameLength = 20;
			_deviceCapabilities.MaxPasswordLength = 20;

			//
			// Playback
			//
			_deviceCapabilities.PlaybackFastForwardSpeeds = new float[] { 1, 2, 4, 8, 16 };
			// Index 1 makes 2x the default fast-forward speed.
			_deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;

			_deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1, 0.5f, 0.25f, 0.125f, 0.0625f };
			// Index 0 selects normal speed; the other entries halve it down to 1/16.
			_deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;

			// Single-entry bandwidth lists leave index 0 as the only valid default.
			_deviceCapabilities.PlaybackBandwidthsKbps = new int[] { 1024 };
			_deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 0;

			//
			// Live
			//
			_deviceCapabilities.LiveBandwidthsKbps = new int[] { 1024 };
			_deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 0;
			_deviceCapabilities.Live = true;
			_deviceCapabilities.LivePause = true;
			_deviceCapabilities.LiveStop = true;
			_deviceCapabilities.PosMode = PosMode.InBand;

			//
			// Playback
			//
			_deviceCapabilities.PlaybackPause = true;
			_deviceCapabilities.PlaybackStop = true;
			// Stepping back a frame is the one playback control reported as unsupported; frame
			// next, pause, stop and seek are on.
			_deviceCapabilities.PlaybackFramePrevious = false;
			_deviceCapabilities.PlaybackFrameNext = true;
			_deviceCapabilities.PlaybackSeek = true;

			_deviceCapabilities.LiveLocalRecording = true;
			//
			// PTZ
			//
			_deviceCapabilities.PtzPresets = 127;
			_deviceCapabilities.PtzSpeeds = new int[] { 1, 2, 3, 4, 5, 6, 7 };
			// Index 5 of speeds 1 to 7 makes 6 the default PTZ speed.
			_deviceCapabilities.PtzSpeedsDefaultIndex = 5;
			_deviceCapabilities.PtzDigitalFileSupported = true;
			_deviceCapabilities.PtzDigitalLiveSupported = true;
			_deviceCapabilities.PtzDigitalPlaybackSupported = true;
			_deviceCapabilities.PtzFocus = false;
			_deviceCapabilities.PtzIris = false;
			_deviceCapabilities.PtzPresetsGet = true;
			_deviceCapabilities.PtzPresetsSet = true;
			_deviceCapabilities.PtzPan = true;
			_deviceCapabilities.PtzTilt = true;
			_deviceCapabilities.PtzZoom = true;
			_deviceCapabilities.PtzTours = 1;
			_deviceCapabilities.PtzToursPlaying = true;
			_deviceCapabilities.PtzToursRecording = true;

			//
			// Miscellaneous
			//
			_deviceCapabilities.AudioInputs = 16;
			_deviceCapabilities.AudioOutputs = 1;
			_deviceCapabilities.ConfigurationGet = true;
			_deviceCapabilities.ConfigurationSet = true;
			_deviceCapabilities.Diagnostics = true;
			_deviceCapabilities.DiskAnalysis = true;
			_deviceCapabilities.CameraAnalysis = true;
			_deviceCapabilities.FirmwareUpgrade = true;
			_deviceCapabilities.ExportProgress = false;
			_deviceCapabilities.ExportVideoFromDevice = true;
			_deviceCapabilities.ExportVideoProgressUpdates = false;
			_deviceCapabilities.ExportSnapshot = true;
			_deviceCapabilities.ExportSnapshotsFromFile = true;
			_deviceCapabilities.ExportedVideoFileExtensions = new string[] { "mp4", "DVSRxU.video" };
			_deviceCapabilities.SearchForAlarms = true;
			_deviceCapabilities.SearchForOther = true;
			_deviceCapabilities.SearchForMotion = true;
			_deviceCapabilities.SearchForText = false;
			// Two live streams but one playback stream are reported alongside SupportsMultiStream.
			_deviceCapabilities.LiveStreams = 2;
			_deviceCapabilities.PlaybackStreams = 1;
			_deviceCapabilities.Reboot = true;
			// An empty array means no firmware file extension is listed.
			_deviceCapabilities.FirmwareFileExtension = new string[0];
			_deviceCapabilities.IsDvr = true;
			_deviceCapabilities.ConfigurationFileDownload = true;
			_deviceCapabilities.ConfigurationFileUpload = true;
			_deviceCapabilities.ConfigurationFileExtension = new string[] { "cfg" };
			_deviceCapabilities.ConfigurationFactoryDefaults = true;
			_deviceCapabilities.SupportsMultiStream = true;
		}



		#region Network
		/// <summary>
		/// Returns a fresh, unfilled structure instead of querying the device.
		/// </summary>
		public override INET_DVR_ZONEANDDST GetDaylightSavingsTimeConfiguration()
		{
			//not supported
			return new NET_DVR_ZONEANDDST();
		}
		#endregion

		#region Camera
		protected override ConfigurationCameraInterop GetCameraConfig(int cameraNumber)
		{
			// The camera number is turned into the device's channel index once, and that index is
			// used for every read below.
			int deviceChannelNumber = DeviceChannelIndex(cameraNumber);

			//create and fill the camera configuration object
			ConfigurationCameraInterop cameraProperties = new ConfigurationCameraInterop(_configurationDevice, cameraNumber);

			// Each group is read separately for the same channel; the object is tied to this
			// driver's configuration interop and keeps the camera number as passed in.
			cameraProperties.DvrRecord = GetConfigurationForRecord(deviceChannelNumber);
			cameraProperties.PictureConfig = GetConfigurationForPicture(deviceChannelNumber);
			cameraProperties.CompressionConfig = GetConfigurationForCompression_V30(deviceChannelNumber);
			cameraProperties.Tvr40TimelapseConfig = GetConfigurationForTimelapse(deviceChannelNumber);
			cameraProperties.PtzConfiguration = GetConfigurationForPtz_V30(deviceChannelNumber);

			// Text overlay is read only for camera numbers below 16; for 16 or more
			// TextOverlayConfig is not assigned here.
			if (cameraNumber < 16)	//channels 1 - 16
				cameraProperties.TextOverlayConfig = GetConfigurationForTextOverlay(deviceChannelNumber);

			// Enabled is set to true for every camera read, whatever the device returned.
			cameraProperties.Enabled = true;

			//reboot not needed
			return cameraProperties;
		}
		protected override bool SetCameraConfig(ConfigurationCameraInterop cameraConfig, bool isBulk)
		{
			// ChannelNumber is converted with the same DeviceChannelIndex call used when reading.
			int deviceChannelNumber = DeviceChannelIndex(cameraConfig.ChannelNumber);

			INET_DVR_RECORD dvrRecord = cameraConfig.DvrRecord;
			SetConfigurationForRecord(dvrRecord, deviceChannelNumber);

			INET_DVR_PICCFG picCfg_V30 = cameraConfig.PictureConfig;
			// The picture settings are sent with an extra constant, 201, that the other set calls
			// do not take.
			SetConfigurationForPicture(picCfg_V30, deviceChannelNumber, 201u);

			INET_DVR_COMPRESSIONCFG compressionCfg_V30 = cameraConfig.CompressionConfig;
			SetConfigurationForCompression_V30(compressionCfg_V30, deviceChannelNumber);

			NET_DVR_COMPRESSIONCFG_TIMELAPSE tlCcfg_V30 = cameraConfig.Tvr40TimelapseConfig;
			SetConfigurationForTimelapse(tlCcfg_V30, deviceChannelNumber);

			INET_DVR_DECODERCFG decoder_V30 = cameraConfig.PtzConfiguration;
			SetConfigurationForPtz_V30(decoder_V30, deviceChannelNumber);

			// Bulk writes skip the text overlay, so overlay text is only written on non-bulk
			// calls.
			if (!isBulk)
			{
				List<CameraTextOverlay> textOverlayConfig = cameraConfig.TextOverlayConfig;
				SetTextOverlay(textOverlayConfig, deviceChannelNumber);
			}

			//reboot not needed
			return true;
		}
		#endregion
	}
}
