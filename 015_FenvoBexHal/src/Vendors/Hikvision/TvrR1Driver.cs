/*
 * Driver for one family of devices, built on the R2 driver. The constructor declares fixed
 * capabilities and 16 channels and rebuilds the per-camera data. ConnectSync logs in through the
 * native SDK, refreshes the device identity, checks the serial number and loads camera titles.
 * Configuration methods fill the shared _configurationDevice object from device reads. Later set
 * calls write it back, and several of them depend on a preceding get having filled it. Native
 * structures are passed through unmanaged buffers from AllocHGlobal, and each is freed in a
 * finally block.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class TvrR1Driver : TvrR2Driver
    {
        public const DeviceType Type = DeviceType.goVision;
        /// <summary>
        /// ValidateSerialNumber matches these strings as substrings of the serial number, not as
        /// whole values.
        /// </summary>
        private const string MODEL_NAME1 = "NVEF";
        private const string MODEL_NAME2 = "NVEC";
        private const string MODEL_NAME_R2 = "2NVEF";

        /// <summary>
        /// SetSupportedFeatures runs first, so Device.Capabilities is replaced before the channel
        /// counts and the configuration object are set.
        /// </summary>
        public TvrR1Driver(Device device)
            : base(device)
        {
            SetSupportedFeatures();

            _maxChannels = 16;
            _defaultCameras = 16;
            _configurationDevice = new TvrR2ConfigurationDeviceInterop(device.Type, this);

            // Clearing first means each camera of the device ends up with exactly one fresh
            // CameraData entry, with nothing left over from the base constructor.
            _cameraData.Clear();
            foreach (Camera camera in device.Cameras)
            {
                CameraDataAdd(camera, new HikvisionDriver.CameraData(this));
            }
        }
        /// <summary>
        /// The serial must contain MODEL_NAME1 or MODEL_NAME2 and must not contain MODEL_NAME_R2.
        /// Because "2NVEF" contains "NVEF", a serial with that text passes the first test and is
        /// rejected only by the last one. A serial containing neither string also throws.
        /// </summary>
        protected override void ValidateSerialNumber()
        {
            if (!(this.Device.SerialNumber.Contains(MODEL_NAME1) || this.Device.SerialNumber.Contains(MODEL_NAME2)) || this.Device.SerialNumber.Contains(MODEL_NAME_R2))
            {
                throw new Exception("SDK call failed Couldn't login: " + CoordinatorText.GetText(TextId.CommonErrorMessageInvaliDeviceType));
            }
        }
        /// <summary>
        /// Order matters here. Login happens first, then the device configuration is read, the
        /// serial is validated, the cameras are created, and then titles, found cameras and the MAC
        /// address are read. Only after all of that is the device marked connected.
        /// </summary>
        public override void ConnectSync()
        {
            IntPtr ptrDeviceInfo = IntPtr.Zero;
            try
            {
                // Listeners can cancel the connection. Returning early still runs the finally
                // block, and FreeHGlobal of IntPtr.Zero does nothing.
                CancelEventArgs eventArgs = new CancelEventArgs();
                FireDeviceConnecting(this.Device, ConnectionType.CommandAndControl, eventArgs);
                if (eventArgs.Cancel)
                {
                    return;
                }
                DeviceInfo devInfo = new DeviceInfo();
                // The login call fills this unmanaged buffer. The finally block frees it whether
                // login succeeds, throws or is cancelled.
                ptrDeviceInfo = Marshal.AllocHGlobal(Marshal.SizeOf(devInfo));
                Marshal.StructureToPtr(devInfo, ptrDeviceInfo, false);
                string ip = string.Empty;
                int port = 0;
                // Only the resolved ip is passed on to the login. The login port is taken from
                // Device.Port, not from the resolved port.
                ResolveDdnsConnection(this.Device.Address, 80, this.Device.UserName, this.Device.Password, out ip, out port);
                ip = ResolveDeviceAddress(ip);
                this._userId = HikvisionInterop.NET_DVR_Login(ip, this.Device.Port, this.Device.UserName, this.Device.Password, ptrDeviceInfo);
                // A negative user id means the SDK login failed. GetErrorMessage reports the SDK's
                // last error in the exception text.
                if (this._userId < 0)
                {
                    throw new Exception("SDK call failed Couldn't login: " + GetErrorMessage());
                }
                // The firmware, serial number and model are overwritten with values the device
                // reports. ValidateSerialNumber runs after this, so it checks the serial from the
                // device rather than the stored one.
                DeviceConfig deviceConfiguration = this.GetConfigurationForDevice();
                if (deviceConfiguration != null)
                {
                    this.Device.FirmwareVersion = deviceConfiguration.FirmwareVersion;
                    this.Device.SerialNumber = deviceConfiguration.SerialNumber;
                    if (this.Device is Encoder)
                    {
                        this.Device.Model = GetModelEncoder(this.Device.SerialNumber);
                    }
                    else
                    {
                        this.Device.Model = DeviceTypeConverter.GetDisplayText(this.Device.Type);
                    }
                    this._defaultCameras = deviceConfiguration.ChannelCount;
                    this.ValidateSerialNumber();
                }
                this._maxInputAlarms = deviceConfiguration.InputAlarmCount;
                this._maxOutputAlarms = deviceConfiguration.OutputAlarmCount;
                this.AnalogChannelToSlotIndexBase = deviceConfiguration.StartChannel;

                DigitalChannelToSlotIndexBase = 33;
                // This adds the default cameras when the list is empty. It must run before the
                // loop below, which reads titles for the cameras present, up to DefaultCameras.
                GetCamerasFromDevice();

                // The loop runs up to the smallest of three counts. For example, with
                // DefaultCameras 16, Cameras.Count 8 and Device.Cameras 8 it runs 8 times. Each
                // picture query uses Slot plus AnalogChannelToSlotIndexBase, so slot 0 with a
                // start channel of 1 asks for channel 1.
                for (int i = 0; i < this.DefaultCameras && i < this.Cameras.Count && i < this.Device.Cameras.Count; i++)
                {
                    INET_DVR_PICCFG pictureConfig = this.GetConfigurationForPicture_V30(this.Cameras[i].Slot + this.AnalogChannelToSlotIndexBase);
                    this.Device.Cameras[i].Title = pictureConfig.ChannelName;
                }
                this.Device.CamerasFoundInDevice = GetCamerasFoundInDevice();
                string macAddress = GetMacAddress();
                this.Device.MacAddress = Utility.FormatMacAddress(macAddress);
                // An exception at any earlier step leaves _isConnected unchanged, and
                // FireDeviceConnected is not raised.
                _isConnected = true;
                FireDeviceConnected(this.Device, ConnectionType.CommandAndControl);
            }
            finally
            {
                Marshal.FreeHGlobal(ptrDeviceInfo);
            }
        }
        /// <summary>
        /// Adds the default cameras and their data only when the device has no cameras, so a
        /// configured camera list is left as it is.
        /// </summary>
        protected override void GetCamerasFromDevice()
        {
            if (this.Device.Cameras.Count == 0)
            {
                AddDefaultCameras(DefaultCameras);
                AddDefaultCameraData();
            }
        }

        /// <summary>
        /// Creates a new capabilities object and attaches it to the device before filling it in, so
        /// the device sees each value set below.
        /// </summary>
        protected void SetSupportedFeatures()
        {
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

            // Each default index points into the array just before it. Fast-forward index 1
            // selects 2.0, play-speed index 0 selects 1.0 and PTZ speed index 5 selects speed 6.
            _deviceCapabilities.PlaybackFastForwardSpeeds = new float[] { 1.0f, 2.0f, 4.0f, 8.0f, 16.0f };
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFile = new float[] { 1.0f, 2.0f, 4.0f, 8.0f, 16.0f };
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFileDefaultIndex = 1;
            _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1.0f, 0.5f, 0.25f, 0.125f, 0.0625f };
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
            _deviceCapabilities.DigitalOutputs = 1;

            _deviceCapabilities.ConfigurationGet = true;
            _deviceCapabilities.ConfigurationSet = true;
            _deviceCapabilities.ConfigurationFileDownload = true;
            _deviceCapabilities.ConfigurationFileUpload = true;
            _deviceCapabilities.ConfigurationFileExtension = new string[] { "cfg" };

            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.DiskAnalysis = true;
            _deviceCapabilities.CameraAnalysis = true;
            _deviceCapabilities.FirmwareUpgrade = true;

            _deviceCapabilities.ExportProgress = false;
            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportVideoProgressUpdates = false;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportSnapshotsFromFile = true;
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "mp4", "TVRR1.video" };

            _deviceCapabilities.SearchForAlarms = true;
            _deviceCapabilities.SearchForEvents = true;
            _deviceCapabilities.SearchForMotion = true;
            _deviceCapabilities.SearchForOther = true;
            _deviceCapabilities.SearchForText = false;
            _deviceCapabilities.LiveStreams = 2;
            _deviceCapabilities.PlaybackStreams = 1;

            _deviceCapabilities.Reboot = true;
            _deviceCapabilities.VideoProtect = true;
            _deviceCapabilities.IsDvr = true;

            _deviceCapabilities.SupportsMultiStream = true;
        }

        /// <summary>
        /// Reads every section into _configurationDevice. The DST settings come from the local
        /// display configuration, and that part is taken from display config because
        /// ConfigurationDeviceSetSystem later writes DST back through the same display structure.
        /// </summary>
        protected override void ConfigurationDeviceGet()
        {
            UpdateDigitalAlarmIO();

            _configurationDevice.DeviceConfig = GetConfigurationForDevice();
            _configurationDevice.CameraConfiguration = GetCameraConfiguration();

            _configurationDevice.NetworkConfig = GetNetworkConfig();
            _configurationDevice.NotificationConfig = GetNotificationConfig();
            _configurationDevice.SerialConfiguration = GetSerialConfig();
            _configurationDevice.DeviceDateTime = GetDeviceDateTime();
            NET_DVR_LOCALDISPLAYCFG displayConfig = GetDeviceDisplayConfig();
            _configurationDevice.DstConfiguration = displayConfig.TimeZoneAndDst;
        }

        /// <summary>
        /// Reads the same sections as ConfigurationDeviceGet except the display/DST configuration.
        /// It then builds a device state sized by the number of camera configurations, stores that
        /// state both as serialized XML and as an object on the device, and raises the retrieved
        /// event.
        /// </summary>
        public override void ConfigurationDeviceBulkRetrieve()
        {
            UpdateDigitalAlarmIO();

            _configurationDevice.DeviceConfig = GetConfigurationForDevice();
            _configurationDevice.CameraConfiguration = GetCameraConfiguration();


            _configurationDevice.NetworkConfig = GetNetworkConfig();
            _configurationDevice.NotificationConfig = GetNotificationConfig();
            _configurationDevice.SerialConfiguration = GetSerialConfig();
            _configurationDevice.DeviceDateTime = GetDeviceDateTime();


            HikvisionStateDevice deviceState = new HikvisionStateDevice(this, _configurationDevice.CameraConfiguration.Count);
            deviceState.LoadState(_configurationDevice);
            this.Device.Settings = Device.Settings = ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), deviceState);
            this.Device.SettingsObject = deviceState;

            FireConfigurationDeviceBulkRetrieved(this.Device);
        }

        /// <summary>
        /// Reads one configuration per input alarm, from 0 to _maxInputAlarms - 1, using the count
        /// that ConnectSync set. A count of zero gives an empty list.
        /// </summary>
        protected override List<INET_DVR_ALARMINCFG> GetInputAlarms()
        {
            List<INET_DVR_ALARMINCFG> alarms = new List<INET_DVR_ALARMINCFG>();
            for (int i = 0; i < this._maxInputAlarms; i++)
            {
                alarms.Add(GetAlarmInConfig_V30(i));
            }
            return alarms;
        }

        /// <summary>
        /// Works like GetInputAlarms, but bounded by _maxOutputAlarms.
        /// </summary>
        protected override List<INET_DVR_ALARMOUTCFG> GetOutputAlarms()
        {
            List<INET_DVR_ALARMOUTCFG> alarms = new List<INET_DVR_ALARMOUTCFG>();
            for (int i = 0; i < this._maxOutputAlarms; i++)
            {
                alarms.Add(GetAlarmOutConfig_V30(i));
            }
            return alarms;
        }
        protected override NetworkConfiguration GetNetworkConfig()
        {
            NetworkConfiguration networkConfig = new NetworkConfiguration();
            networkConfig.NetworkSettings = GetConfigurationForNetwork_V30();
            networkConfig.NtpSettings = GetConfigurationForNetworkNtp();
            networkConfig.EmailSettings = GetConfigurationForNetworkEmail_V30();
            // The DDNS settings are not read from the device. A new default structure is used in
            // their place.
            networkConfig.DdnsSettings = new NET_DVR_DDNSPARA_EX();
            return networkConfig;
        }

        public override void EnableAnalogCameras(List<HikvisionStateCamera> cameras)
        {


        }

        /// <summary>
        /// If the SDK call fails with an error other than NotSupported, the exception is caught and
        /// logged as a warning, and the default-constructed structure is returned. A NotSupported
        /// failure is not thrown, and the buffer is still converted back into a structure.
        /// </summary>
        protected override NET_DVR_LOCALDISPLAYCFG GetDeviceDisplayConfig()
        {
            NET_DVR_LOCALDISPLAYCFG localDisplayCfg;
            localDisplayCfg = new NET_DVR_LOCALDISPLAYCFG();

            int intSizeof = Marshal.SizeOf(localDisplayCfg);
            IntPtr ptrNET_DVR_LOCALDISPLAYCFG = IntPtr.Zero;
            try
            {
                ptrNET_DVR_LOCALDISPLAYCFG = Marshal.AllocHGlobal(intSizeof);
                uint bytesReturned = 0;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(this._userId, (uint)DeviceConfigCommand.NET_DVR_GET_LOCALDISPLAYCFG, 0, ptrNET_DVR_LOCALDISPLAYCFG, (uint)intSizeof, out bytesReturned))
                {
                    if (GetErrorMessage() != ErrorCodeHikSdk.NotSupported.ToString())
                    {
                        throw new Exception(String.Format("SDK call failed at GetDeviceDstConfig failed: {0}", GetErrorMessage()));
                    }
                }

                localDisplayCfg = (NET_DVR_LOCALDISPLAYCFG)Marshal.PtrToStructure(ptrNET_DVR_LOCALDISPLAYCFG, typeof(NET_DVR_LOCALDISPLAYCFG));
                return localDisplayCfg;
            }
            catch (Exception exc)
            {
                FireLogWarning(exc.ToString());
            }
            finally
            {
                Marshal.FreeHGlobal(ptrNET_DVR_LOCALDISPLAYCFG);
            }
            return localDisplayCfg;
        }

        /// <summary>
        /// Each (T)(object) cast unboxes the interface value to a V30 structure. It throws
        /// InvalidCastException if the settings hold a different structure type.
        /// </summary>
        protected override void SetNetworkConfig(NetworkConfiguration networkConfig)
        {
            INET_DVR_NETCFG networkSettings = networkConfig.NetworkSettings;
            NET_DVR_NTPPARA networkNtpSettings = networkConfig.NtpSettings;
            INET_DVR_EMAILCFG networkEmailSettings = networkConfig.EmailSettings;
            SetConfigurationForNetwork_V30((NET_DVR_NETCFG_V30)(object)networkSettings);
            SetConfigurationForNetworkNtp(networkNtpSettings);
            SetConfigurationForNetworkEmail_V30((NET_DVR_EMAILCFG_V30)(object)networkEmailSettings);
        }

        /// <summary>
        /// The device reboots only after the file is accepted. On failure it logs a warning and
        /// throws before the reboot, so the uploaded event is not raised.
        /// </summary>
        public override void ConfigurationDeviceFileUpload(string filename)
        {
            if (!HikvisionInterop.NET_DVR_SetConfigFile(_userId, filename))
            {
                FireLogWarning("NET_DVR_SetConfigFile - SDK call failed cannot set Device Configuration File: " + GetErrorMessage());
                throw new Exception("Cannot set Device Configuration File: " + GetErrorMessage() + " You may have uploaded an invalid configuration file.");
            }
            RebootDevice();
            FireConfigurationDeviceFileUploaded(this.Device, filename);
        }
        /// <summary>
        /// Reads the current display configuration fresh and replaces only TimeZoneAndDst, so every
        /// other display field is written back exactly as the device reported it.
        /// </summary>
        public override void ConfigurationDeviceSetSystem()
        {
            SetConfigurationForDevice(_configurationDevice.DeviceConfig);
            SetConfigurationForSerial(_configurationDevice.SerialConfiguration);
            SetDeviceDateTime(_configurationDevice.DeviceDateTime, _userId);
            NET_DVR_LOCALDISPLAYCFG displayConfig = GetDeviceDisplayConfig();
            displayConfig.TimeZoneAndDst = (NET_DVR_ZONEANDDSTEX)(object)_configurationDevice.DstConfiguration;
            SetDeviceDisplayConfig(displayConfig, _userId);
        }

        /// <summary>
        /// A failed write is logged as a warning and not thrown, so callers such as
        /// ConfigurationDeviceSetSystem carry on as though it succeeded.
        /// </summary>
        protected override void SetDeviceDisplayConfig(NET_DVR_LOCALDISPLAYCFG displayConfig, int userId)
        {
            IntPtr ptrNET_DVR_LOCALDISPLAYCFG = IntPtr.Zero;
            try
            {
                int sizeNET_DVR_LOCALDISPLAYCFG = Marshal.SizeOf(typeof(NET_DVR_LOCALDISPLAYCFG));
                ptrNET_DVR_LOCALDISPLAYCFG = Marshal.AllocHGlobal(sizeNET_DVR_LOCALDISPLAYCFG);
                Marshal.StructureToPtr(displayConfig, ptrNET_DVR_LOCALDISPLAYCFG, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(userId, (uint)DeviceConfigCommand.NET_DVR_SET_LOCALDISPLAYCFG, 0, ptrNET_DVR_LOCALDISPLAYCFG, (uint)sizeNET_DVR_LOCALDISPLAYCFG))
                {
                    throw new Exception(string.Format("Cannot set Display configuration. DVR Error message: {0}", GetErrorMessage()));
                }
            }
            catch (Exception exc)
            {
                FireLogWarning(exc.Message);
            }
            finally
            {
               Marshal.FreeHGlobal(ptrNET_DVR_LOCALDISPLAYCFG);
            }
        }

        /// <summary>
        /// Reads one camera configuration per channel, from 0 to NumberOfChannels - 1, so the list
        /// length follows the channel count held by _configurationDevice.
        /// </summary>
        protected override List<ConfigurationCameraInterop> GetCameraConfiguration(bool isConfiguration= false)
        {
            List<ConfigurationCameraInterop> cameraConfig = new List<ConfigurationCameraInterop>();
            int numChannels = _configurationDevice.NumberOfChannels;
            for (int i = 0; i < numChannels; i++)
            {
                cameraConfig.Add(GetCameraConfig(i));
            }

            return cameraConfig;
        }

        /// <summary>
        /// Replaces CameraConfiguration with a one-element list for this camera's slot.
        /// ConfigurationCameraSet then reads this single entry at index 0.
        /// </summary>
        protected override void ConfigurationCameraGet(Camera camera)
        {
            _configurationDevice.DeviceConfig = GetConfigurationForDevice();
            List<ConfigurationCameraInterop> cameraConfig = new List<ConfigurationCameraInterop>();
            ConfigurationCameraInterop config = GetCameraConfig(camera.Slot);
            cameraConfig.Add(config);
            _configurationDevice.CameraConfiguration = cameraConfig;
        }

        /// <summary>
        /// Saves the UI control and then compares the result with the initial state. The camera
        /// configuration is written only if the first camera's state changed, and the device
        /// configuration only if circular recording changed. Clearing camera.Settings and raising
        /// the changed event happen in every case, and the device reboots only if
        /// ConfigurationDeviceShouldReboot asks for it.
        /// </summary>
        public override void ConfigurationCameraSet(Camera camera)
        {
            FireConfigurationCameraChanging(camera);

            _configurationDeviceUiControl.Save();
            HikvisionStateDevice newDeviceState = _configurationDeviceUiControl.DeviceState;

            if (!_initialDeviceState.Cameras[0].Equals(newDeviceState.Cameras[0]))
            {
                newDeviceState.SaveStateCamera(camera.Slot, _configurationDevice);
                ConfigurationCameraInterop configInterop = _configurationDevice.CameraConfiguration[0];
                SetCameraConfig(configInterop, false);
            }

            if (_initialDeviceState.SystemState.CircularRecording != newDeviceState.SystemState.CircularRecording)
            {
                newDeviceState.SaveStateSystem(_configurationDevice);
                SetConfigurationForDevice(_configurationDevice.DeviceConfig);
            }

            camera.Settings = string.Empty;

            FireConfigurationCameraChanged(camera);
            if (ConfigurationDeviceShouldReboot())
            {
                RebootDevice();
                FireConfigurationDeviceChanged(camera.Device);
            }
        }
    }
}
