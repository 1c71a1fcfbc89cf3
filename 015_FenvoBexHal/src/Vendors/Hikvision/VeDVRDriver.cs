/*
 * Drives a VeDvr device through the Hikvision SDK on top of TvrR1Driver. The constructor fills in
 * a fixed capability set, starts with 16 channels and 16 default cameras, and builds one
 * camera-data entry per camera the device already has. ConnectSync raises the connecting event and
 * logs in through HikvisionInterop.NET_DVR_Login. It then reads the device configuration to update
 * firmware, serial number, model and camera count, adds default cameras if the device has none,
 * copies channel names into camera titles and raises the connected event.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using FenvoBex.Hal.Vendors.Hikvision.IsApi;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Concrete driver for VeDVR Device.
    /// This driver uses Hikvision DLL at User level connection to talk to the Device.
    /// </summary>
    public class VeDVRDriver : TvrR1Driver
    {
        public const DeviceType Type = DeviceType.VeDvr;

        // for Network Video Encoder
        private const string MODEL_NAME1 = "NVEF";
        private const string MODEL_NAME2 = "NVEC";
        private const string MODEL_NAME_R2 = "2NVEF";

        /// <summary>
        /// Initializes a new instance of the <see cref="VeDVRDriver"/> class.
        /// </summary>
        /// <param name="device">A VeDVR Device instance.</param>
        public VeDVRDriver(Device device)
            : base(device)
        {

            SetSupportedFeatures();
            // 16 is only the starting value: a connect that reads the configuration overwrites
            // _defaultCameras with the channel count the device reports.
            _maxChannels = 16;
            _defaultCameras = 16;
            _configurationDevice = new TvrR2ConfigurationDeviceInterop(device.Type, this);

            // Clearing first means the camera-data map ends up holding only the entries the loop
            // below adds, one per camera already on the device.
            _cameraData.Clear();

            foreach (Camera camera in device.Cameras)
            {
                this.CameraDataAdd(camera, new HikvisionDriver.CameraData(this));
            }
        }


        /// <summary>
        /// Validates the serial number.
        /// </summary>
        protected override void ValidateSerialNumber()
        {
            // The Tvr returns its reserved serial number in ISAPI output
            // so there isn't a need to validate it here.
        }

        /// <summary>
        /// Connects to a device synchronously. Derived classes should implement connecting using the appropriate protocol.
        /// </summary>
        public override void ConnectSync()
        {
            // Starts as IntPtr.Zero so the finally block can free it even when the method leaves
            // before allocating. Marshal.FreeHGlobal does nothing for a zero pointer.
            IntPtr structPtr = IntPtr.Zero;
            try
            {
                CancelEventArgs e = new CancelEventArgs();
                FireDeviceConnecting(this.Device, ConnectionType.CommandAndControl, e);
                // A cancelled connect returns before any login, leaves _isConnected as it was and
                // raises no connected event.
                if (e.Cancel)
                {
                    return;
                }

                DeviceInfo deviceInfo = new DeviceInfo();

                // The unmanaged buffer passed to the login call is sized for DeviceInfo and filled
                // from a default instance. False is passed because freshly allocated memory holds
                // no old structure to release.
                structPtr = Marshal.AllocHGlobal(Marshal.SizeOf(deviceInfo));
                Marshal.StructureToPtr(deviceInfo, structPtr, false);

                string ipAddr = string.Empty;
                int portNo = 0;

                // Resolve the address and port number based on whether the address is http or https
                ResolveDdnsConnection(Device.Address, 80, Device.UserName, Device.Password, out ipAddr, out portNo);

                // resolve the host name in case the device determined its address through DDNS
                ipAddr = DeviceDriver.ResolveDeviceAddress(ipAddr);

                _userId = HikvisionInterop.NET_DVR_Login(ipAddr, Device.Port, Device.UserName, Device.Password, structPtr);

                // A negative user id is the login failure case. The exception skips the rest of
                // the method, so nothing is marked connected, and the finally block still frees
                // the buffer.
                if (_userId < 0)
                {
                    throw new Exception("SDK call failed Couldn't login: " + TvrR2Driver.GetErrorMessage());
                }

                // When no configuration comes back, firmware, serial number and model stay as they
                // were. The camera count also keeps its current value, which is 16 on a first
                // connect after construction.
                DeviceConfig config = GetConfigurationForDevice();

                if (config != null)
                {
                    this.Device.FirmwareVersion = config.FirmwareVersion;
                    this.Device.SerialNumber = config.SerialNumber;
                    // Encoders get a model derived from their serial number. Every other device
                    // shows the display text of its device type.
                    if (Device is Encoder)
                    {
                        Device.Model = GetModelEncoder(Device.SerialNumber);
                    }
                    else
                    {
                        Device.Model = DeviceTypeConverter.GetDisplayText(Device.Type);
                    }

                    // From here on DefaultCameras is the device's own channel count, which bounds
                    // both the default cameras added below and the title loop. For example, a
                    // device reporting 8 channels gets at most 8 titles read, even if 16 cameras
                    // exist.
                    _defaultCameras = config.ChannelCount;
                    AnalogChannelToSlotIndexBase = config.StartChannel;
                    ValidateSerialNumber();
                }


                // Runs after the configuration read so that default cameras are created with the
                // reported channel count rather than 16.
                GetCamerasFromDevice();

                // Titles are read for up to DefaultCameras cameras present in both Cameras and
                // Device.Cameras. The picture config is requested by slot plus one, so slot 0 asks
                // for channel 1.
                for (int camCount = 0; camCount < DefaultCameras && camCount < Cameras.Count && camCount < this.Device.Cameras.Count; camCount++)
                {
                    INET_DVR_PICCFG picCfg = GetConfigurationForPicture_V30(Cameras[camCount].Slot + 1);
                    // Titles are matched by position, so Cameras[i] and Device.Cameras[i] are
                    // taken to describe the same camera.
                    this.Device.Cameras[camCount].Title = picCfg.ChannelName;
                }

                // Set only after every step above has succeeded. Any exception leaves the flag as
                // it was and raises no connected event.
                _isConnected = true;
                FireDeviceConnected(this.Device, ConnectionType.CommandAndControl);
            }
            finally
            {
                // Runs on every exit, including cancel and login failure, so the unmanaged buffer
                // never outlives the call.
                Marshal.FreeHGlobal(structPtr);
            }
        }

        /// <summary>
        /// Adds default cameras when the device holds none.
        /// </summary>
        protected override void GetCamerasFromDevice()
        {
            // Cameras already on the device are kept as they are. Defaults are created only for a
            // device with none, using DefaultCameras as the count.
            if (this.Device.Cameras.Count == 0)
            {
                AddDefaultCameras(DefaultCameras);
                AddDefaultCameraData();
            }
        }

        /// <summary>
        /// Sets the supported features
        /// </summary>
        protected void SetSupportedFeatures()
        {
            // Each call makes a new capability object and assigns it to the device, replacing
            // whatever the device held.
            _deviceCapabilities = new DeviceCapabilities();
            _device.Capabilities = _deviceCapabilities;

            _deviceCapabilities.MaxCommandControlConnections = 128;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 24;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 24;
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 6;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 24;

            _deviceCapabilities.DefaultPort = 8000;
            _deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] { VideoStreamingProtocol.Tcp, VideoStreamingProtocol.Udp };
            _deviceCapabilities.MaxUserNameLength = 20;
            _deviceCapabilities.MaxPasswordLength = 20;
            _deviceCapabilities.PlaybackFastForwardSpeeds = new float[] { 1f, 2f, 4f, 8f, 16f };
            // Default index 1 selects speed 2 from the fast-forward list, and the same index
            // selects 2 in the from-file list.
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFile = new float[] { 1f, 2f, 4f, 8f, 16f };
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFileDefaultIndex = 1;
            _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1f, 0.5f, 0.25f, 0.125f, 0.0625f };
            // Index 0 selects normal speed 1 from the play-speed list. The other entries only slow
            // playback down, to as little as 1/16.
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackBandwidthsKbps = new int[] { 1024 };
            _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 0;
            _deviceCapabilities.LiveBandwidthsKbps = new int[] { 1024 };
            _deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 0;

            _deviceCapabilities.Live = true;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveStop = true;
            _deviceCapabilities.LiveLocalRecording = true;

            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            _deviceCapabilities.PlaybackFramePrevious = false;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.PlaybackSeek = true;

            _deviceCapabilities.PosMode = PosMode.Disabled;
            _deviceCapabilities.PtzPresets = 127;
            _deviceCapabilities.PtzSpeeds = new int[] { 1, 2, 3, 4, 5, 6, 7 };
            // Index 5 of the seven PTZ speeds selects speed 6.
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
            _deviceCapabilities.AudioInputs = 16;
            _deviceCapabilities.AudioOutputs = 2;
            _deviceCapabilities.ConfigurationGet = true;
            _deviceCapabilities.ConfigurationSet = true;
            _deviceCapabilities.ConfigurationFileDownload = true;
            _deviceCapabilities.ConfigurationFileUpload = true;

            _deviceCapabilities.ConfigurationFileExtension = new string[] { "cfg" };
            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.DiskAnalysis = true;
            _deviceCapabilities.CameraAnalysis = true;
            _deviceCapabilities.FirmwareUpgrade = true;
            _deviceCapabilities.FirmwareFileExtension = new string[] { "hex" };
            _deviceCapabilities.ExportProgress = false;
            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportVideoProgressUpdates = false;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportSnapshotsFromFile = true;
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "mp4", "VeDVR.video" };
            _deviceCapabilities.SearchForAlarms = true;
            _deviceCapabilities.SearchForEvents = true;
            _deviceCapabilities.SearchForMotion = true;
            _deviceCapabilities.SearchForOther = true;
            _deviceCapabilities.SearchForText = false;
            _deviceCapabilities.LiveStreams = 2; // main stream, sub stream
            _deviceCapabilities.PlaybackStreams = 1; // main stream

            _deviceCapabilities.Reboot = true;
            _deviceCapabilities.VideoProtect = true;
            _deviceCapabilities.IsDvr = true;
            _deviceCapabilities.SupportsMultiStream = true;
        }

        /// <summary>
        /// Both notification overrides are empty, so starting or stopping notifications has no
        /// effect on this driver.
        /// </summary>
        public override void NotificationsStart()
        {
        }

        public override void NotificationsStop()
        {
        }
    }
}
