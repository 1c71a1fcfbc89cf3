
/*
 * Sets up the driver for an MV7000 caddy. The constructor first fills a new DeviceCapabilities
 * through SetSupportedFeatures and attaches it to the device, then sizes the device's input lists
 * from the counts just written. The capability set marks the unit as a caddy with configuration,
 * live video, PTZ, reboot and firmware upgrade off, and with playback, disk analysis, alarm and
 * event search, file export, GPS and accelerometer support on. Because the input loops read
 * _deviceCapabilities, SetSupportedFeatures has to run before them.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
  /// <summary>
  /// Caddy variant of Mv7000HardDriveCaddyDriver that supplies its own capability values and builds
  /// the device's input lists from them.
  /// </summary>
  internal class Mv7000CaddyDriver : Mv7000HardDriveCaddyDriver
  {
    /// <summary>
    /// Runs after the base constructor and then replaces the capabilities object with a new one.
    /// Moving the loops above SetSupportedFeatures would size the lists from a different
    /// capabilities object.
    /// </summary>
    public Mv7000CaddyDriver(Device device) : base(device)
    {
      SetSupportedFeatures();

      // AudioInputs is set to 0, so this loop adds nothing. AudioInputsEnabled is not cleared
      // first, so any entries already present stay.
      for (var i = 0; i < _deviceCapabilities.AudioInputs; ++i)
      {
        device.AudioInputsEnabled.Add(false);
      }

      // The list is cleared before refilling, so the device ends with exactly DigitalInputs
      // entries; with 12 inputs they are numbered 0 to 11.
      device.DigitalInputs.Clear();

      for (var i = 0; i < _deviceCapabilities.DigitalInputs; i++)
      {
        var digitalInput = new DigitalInput();
        digitalInput.Number = i;
        device.DigitalInputs.Add(digitalInput);
      }

      device.AnalogInputs.Clear();

      // With AnalogInputs set to 2, this adds entries numbered 0 and 1.
      for (var i = 0; i < _deviceCapabilities.AnalogInputs; i++)
      {
        var analogInput = new AnaloglInput();
        analogInput.Number = i;
        device.AnalogInputs.Add(analogInput);
      }
    }

    private void SetSupportedFeatures()
    {
      // Every value set below goes onto this new object, which is also handed to the inherited
      // _device.Capabilities.
      _deviceCapabilities = new DeviceCapabilities();
      _device.Capabilities = _deviceCapabilities;

      _deviceCapabilities.SupportsMultiDeviceRecording = false;
      _deviceCapabilities.IsCaddy = true;
      _deviceCapabilities.DefaultPort = 80;
      _deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] { VideoStreamingProtocol.None };
      _deviceCapabilities.MaxUserNameLength = 12;
      _deviceCapabilities.MaxPasswordLength = 8;
      _deviceCapabilities.AudioInputs = 0;
      _deviceCapabilities.AudioOutputs = 1;
      _deviceCapabilities.LiveStreams = 0;
      _deviceCapabilities.PlaybackStreams = 2;
      _deviceCapabilities.MaxNumberOfCameras = 16;
      _deviceCapabilities.Diagnostics = false;
      _deviceCapabilities.DiskAnalysis = true;
      _deviceCapabilities.FirmwareUpgrade = false;
      _deviceCapabilities.FirmwareFileExtension = new[] { "bin" };
      _deviceCapabilities.ExportVideoFromDevice = false;
      _deviceCapabilities.ExportVideoFromFile = true;
      _deviceCapabilities.ExportVideoMode = ExportVideoMode.MultipleCameras;
      _deviceCapabilities.ExportSnapshot = true;
      _deviceCapabilities.ExportSnapshotsFromFile = false;
      _deviceCapabilities.EnableCameraMaskForFile = true;
      _deviceCapabilities.ExportVideoProgressUpdates = true;
      _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "MV7001Caddy.video" };
      _deviceCapabilities.Reboot = false;
      _deviceCapabilities.PosMode = PosMode.InBand;
      _deviceCapabilities.ConfigurationGet = false;
      _deviceCapabilities.ConfigurationSet = false;
      _deviceCapabilities.ConfigurationFileDownload = false;
      _deviceCapabilities.ConfigurationFileUpload = false;
      _deviceCapabilities.ConfigurationFactoryDefaults = false;
      _deviceCapabilities.Live = false;
      _deviceCapabilities.LiveLocalRecording = false;
      _deviceCapabilities.LivePause = false;
      _deviceCapabilities.LiveStop = false;
      _deviceCapabilities.PlaybackSupportMilliseconds = true;
      _deviceCapabilities.PlaybackSynchronous = false;

      // Rewind and fast forward both offer 1x to 16x in doubling steps. The default indexes pick
      // 1x for rewind and 2x for fast forward, and normal play allows 1x only.
      _deviceCapabilities.PlaybackRewindSpeeds = new float[] { 1, 2, 4, 8, 16 };
      _deviceCapabilities.PlaybackRewindSpeedsDefaultIndex = 0;
      _deviceCapabilities.PlaybackFastForwardSpeeds = new float[] { 1, 2, 4, 8, 16 };
      _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;
      _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1 };
      _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;

      _deviceCapabilities.PlaybackPause = true;
      _deviceCapabilities.PlaybackStop = true;
      _deviceCapabilities.PlaybackFramePrevious = false;
      _deviceCapabilities.PlaybackFrameNext = true;
      _deviceCapabilities.PlaybackSeek = true;
      _deviceCapabilities.PtzPresets = 0;
      // Sets one speed slot, holding 0, with a default index of -1; every PTZ movement flag below
      // is off.
      _deviceCapabilities.PtzSpeeds = new int[1];
      _deviceCapabilities.PtzSpeedsDefaultIndex = -1;
      _deviceCapabilities.PtzFocus = false;
      _deviceCapabilities.PtzIris = false;
      _deviceCapabilities.PtzPresetsGet = false;
      _deviceCapabilities.PtzPresetsSet = false;
      _deviceCapabilities.PtzPan = false;
      _deviceCapabilities.PtzTilt = false;
      _deviceCapabilities.PtzZoom = false;
      _deviceCapabilities.PlaybackDigitalZoom = false;
      _deviceCapabilities.SearchForAlarms = true;
      _deviceCapabilities.SearchForEvents = true;
      _deviceCapabilities.SearchForMotion = false;
      _deviceCapabilities.SearchForText = false;
      _deviceCapabilities.SearchAnalyticsPixelChanges = false;
      _deviceCapabilities.MaxLiveConnectionsPerDevice = 16;
      _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 4;
      _deviceCapabilities.MaxVideoConnectionsPerDevice = 4;
      _deviceCapabilities.MaxVideoConnectionsPerCamera = 4;
      _deviceCapabilities.VideoProtect = false;

      _deviceCapabilities.ExportDeviceLog = false;
      _deviceCapabilities.ExportHardDiskDriveLog = true;

      _deviceCapabilities.AutoDiscoverable = AutoDiscoverableType.Custom;
      _deviceCapabilities.AutoDiscoverableStatusChecking = StatusCheckingType.Custom;

      _deviceCapabilities.SupportsGps = true;
      _deviceCapabilities.HasAccelerometer = true;
      _deviceCapabilities.AudioPlaybackSupportedCount = 4;
      _deviceCapabilities.AudioLocalFilePlaybackSupportedCount = 4;

      // Bitwise OR of the Legends flags enabled for disk analysis.
      _deviceCapabilities.DiskAnalysisLegends = Legends.Alarms | Legends.Event | Legends.VideoLoss | Legends.Recorded | Legends.Untagged | Legends.Accelerometer;

      // Live, playback and local-file audio counts all end at 64; the playback and local-file
      // values replace the 4 set earlier.
      _deviceCapabilities.AudioLiveSupportedCount = 64;
      _deviceCapabilities.AudioPlaybackSupportedCount = 64;
      _deviceCapabilities.AudioLocalFilePlaybackSupportedCount = 64;

      _deviceCapabilities.RequiresChannelCommands = true;
      // The input counts are set last but still before the constructor's loops, which add 12
      // digital and 2 analog entries from them.
      _deviceCapabilities.DigitalInputs = 12;
      _deviceCapabilities.AnalogInputs = 2;
      _deviceCapabilities.SupportVideoPaging = true;
    }
  }
}
