/*
 * Driver for a network video recorder that builds on a shared recorder driver base. The
 * constructor fills a capability record and attaches it to the device, loads the camera model
 * tables for each manufacturer from embedded resources, and fixes the channel ceiling at 32.
 * LoadDeviceInformation later replaces the IP camera start index and count with values the device
 * reports. The configuration UI methods snapshot the device state through an XML round trip and
 * keep the UI control in a field. ConfigurationCameraSet compares that snapshot with the edited
 * state and pushes only what changed. The remaining methods translate between the recorder's
 * protocol names and manufacturer or model strings, and push a default configuration to cameras on
 * the IsDiscovery105BasedCamera path.
 */
#region using

using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;
using FenvoBex.Hal.Properties;
using System.Linq;
using System.Net.Configuration;
using System.Windows.Forms;
using System;
using System.Xml.Serialization;

#endregion

namespace FenvoBex.Hal.Vendors.Hikvision
{
    internal class Tvn21Driver : HikvisionNetraTvnDriver
    {
        #region Public Constants

        public const DeviceType Type = DeviceType.Tvn21;

        #endregion

        #region Constructors

        public Tvn21Driver(Device device)
            : base(device)
        {
            // Capabilities are built before the camera tables are loaded, and _maxChannels is set
            // last. 32 is also the default first IP camera slot set in SetSupportedFeatures.
            SetSupportedFeatures();
            LoadManufacturersAndCamerasSupported();
            _maxChannels = 32;
        }
        #endregion

        private void LoadManufacturersAndCamerasSupported()
        {
            // A new sorted dictionary replaces any existing one, so a repeated call does not add
            // duplicates. Keys sort by their enum value.
            CamerasByManufacturer = new SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo>();

            CameraIpUtilities.LoadCameraManufacturer(EquipmentManufacturer.Ge, Resources.Tvn21Ge, CamerasByManufacturer);
            CameraIpUtilities.LoadCameraManufacturer(EquipmentManufacturer.Interlogix, Resources.Tvn21Interlogix, CamerasByManufacturer);
            CameraIpUtilities.LoadCameraManufacturer(Resources.Tvn21Others, CamerasByManufacturer);
        }
  
        /// <summary>
        /// Sets the device supported features
        /// </summary>
        private void SetSupportedFeatures()
        {
            // The values below are defaults. LoadDeviceInformation overwrites
            // IpCamerasStartingIndex and MaxNumberOfIpCameras once the device has answered.
            _deviceCapabilities = new DeviceCapabilities();
            _device.Capabilities = _deviceCapabilities;

            _deviceCapabilities.MaxCommandControlConnections = 128;

            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 24;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 24;
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 6;

            _deviceCapabilities.MaxNumberOfIpCameras = 16;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 24;
            // IP cameras start at slot 32. ConfigurationCameraSet's test of Slot > 31 relies on
            // this boundary to pick out IP camera slots.
            _deviceCapabilities.IpCamerasStartingIndex = 32;
            _deviceCapabilities.SupportsSpecifyingIpCameraIndex = true;

            _deviceCapabilities.DefaultPort = 8000;
            _deviceCapabilities.StreamingProtocols = new[] { VideoStreamingProtocol.Tcp, VideoStreamingProtocol.Udp };

            _deviceCapabilities.MaxUserNameLength = 20;
            _deviceCapabilities.MaxPasswordLength = 20;
           
            _deviceCapabilities.AudioInputs = 16;
            _deviceCapabilities.AudioOutputs = 1;
            _deviceCapabilities.DigitalOutputs = 4;

            _deviceCapabilities.PlaybackFastForwardSpeeds = new[] { 1.0f, 2.0f, 4.0f, 8.0f };
            // Default index 1 selects 2.0x from the fast-forward list. The rewind and play lists
            // below use index 0, which is 1.0x in both.
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFile = new[] { 1.0f, 2.0f, 4.0f, 8.0f };
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFileDefaultIndex = 1;

            _deviceCapabilities.PlaybackRewindSpeeds = new[] { 1.0f, 2.0f, 4.0f };
            _deviceCapabilities.PlaybackRewindSpeedsDefaultIndex = 0;

            _deviceCapabilities.PlaybackPlaySpeeds = new[] { 1.0f, 0.5f, 0.25f, 0.125f }; // added slower playback speeds
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;

            // 1 * 1024 gives 1024 kbps. With a single entry, 0 is the only valid default index.
            _deviceCapabilities.PlaybackBandwidthsKbps = new[] { 1 * 1024 };
            _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 0;

            _deviceCapabilities.LiveBandwidthsKbps = new[] { 1 * 1024 };
            _deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 0;

            _deviceCapabilities.Live = true;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveStop = true;

            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            _deviceCapabilities.PlaybackFramePrevious = true;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.PlaybackSeek = true;

            _deviceCapabilities.LiveLocalRecording = true;

            _deviceCapabilities.PtzPresets = 127;
            _deviceCapabilities.PtzSpeeds = new[] { 1, 2, 3, 4, 5, 6, 7 };
            // Index 5 selects speed 6 from the 1-to-7 list.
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

            _deviceCapabilities.ConfigurationGet = true;
            _deviceCapabilities.ConfigurationSet = true;

            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.DiskAnalysis = true;
            _deviceCapabilities.CameraAnalysis = true;

            _deviceCapabilities.FirmwareUpgrade = true;
            _deviceCapabilities.FirmwareFileExtension = new[] { "dav" };

            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportSnapshotsFromFile = true;
            _deviceCapabilities.ExportSnapshotsFromDevice = true;
            _deviceCapabilities.ExportVideoProgressUpdates = false;
            _deviceCapabilities.ExportedVideoFileExtensions = new[] { "mp4", "TVN21.video" };

            
            _deviceCapabilities.SearchForAlarms = true;
            _deviceCapabilities.SearchForOther = true;
            _deviceCapabilities.SearchForMotion = true;
            _deviceCapabilities.SearchForText = true;

            _deviceCapabilities.ExportProgress = false;

            _deviceCapabilities.LiveStreams = 2; // Main + Sub
            _deviceCapabilities.PlaybackStreams = 2; // Main + Sub

            _deviceCapabilities.Reboot = true;

            _deviceCapabilities.IsDvr = false;
            _deviceCapabilities.IsNvr = true;

            _deviceCapabilities.VideoProtect = true;
            _deviceCapabilities.SupportsEncoder = true;

            _deviceCapabilities.ConfigurationFileDownload = true;
            _deviceCapabilities.ConfigurationFileUpload = true;
            _deviceCapabilities.ConfigurationFileExtension = new[] { "cfg" };

            // Both POS modes are set as combined flags.
            _deviceCapabilities.PosMode = PosMode.InBand | PosMode.OutOfBand;

            _deviceCapabilities.ConfigurationFactoryDefaults = true;
            _deviceCapabilities.VideoContentAnalytics = true;

            // These are display names of supported cameras. The protocol lookups later in this
            // class match on the camera's manufacturer and model fields, not on these strings.
            _deviceCapabilities.SupportedIpCameras = new[] 
            {
                "CamPlus2 GEC-IP2B-P",
                "CamPlus2 GEC-IP2D-P",
                "CamPlus2 GEC-IP2VD-DNP",
                "UltraView IP UVC-IP-EVRDN-HR",
                "UltraView IP UVD-IP-EVRDNR",
                "UltraView IP UVC-IP-EVRDN-HR-P",
                "UltraView IP UVD-IP-EVRDNR-P",
                "UltraView IP UVC-IP-XP3DN-HR",
                "UltraView IP UVD-IP-XP3DNR",
                "UltraView IP UVC-IP-XP3DN-HR-P",
                "UltraView IP UVD-IP-XP3DNR-P",
                "UltraView Encoder UVE-101/DC105 (NTSC)",
                "UltraView Encoder UVE-101/DC105 (PAL)",
                "TruVision MPX TVC-M1120-1-N", 
                "TruVision MPX TVD-M1120V-3-N", 
                "TruVision MPX TVC-M2110-1-N", 
                "TruVision MPX TVD-M2110V-3-N", 
                "TruVision MPX TVD-M2110-2-N", 
                "TruVision IP Cam Open Std TVC-N2 Series", 
                "TruVision IP Cam Open Std TVC-M12 Series", 
                "TruVision IP Cam Open Std TVC-M22 Series", 
                "TruVision IP Cam Open Std TVC-M32 Series", 
                "TruVision IP Cam Open Std TVC-M52 Series", 
                "TruVision IP Dome Open Std TVD-N2 Series", 
                "TruVision IP Dome Open Std TVD-M12 Series", 
                "TruVision IP Dome Open Std TVD-M22 Series", 
                "TruVision IP Dome Open Std TVD-M32 Series", 
                "TruVision IP Dome Open Std TVD-M52 Series",
                "Truvision Encoder Series",
                "Truvision IP Dome Open Std and Bullet IR TVB Series",
                "Truvision IP Dome Open Std and Bullet IR TVD Series",
                "Truvision IP Dome Open Std and Bullet IR TVW Series",
                "Truvision TVP Series(ICE PTZ)",
                "TruVision TVF Fisheye Series",
                "AXIS M3011", "AXIS P3343", "AXIS P3301", 
                "AXIS M1114", "AXIS M3014", "AXIS P3304",
                "AXIS P3344", "AXIS 216MFD", "AXIS 216MFD-V",
                "AXIS P1346E",
                "Arecont AV1305", "Arecont AV1315", "Arecont AV1355",
                "Arecont AV2105DN", "Arecont AV2155",
                "Arecont AV2805DN", "Arecont AV2815",
                "Arecont AV3105", "Arecont AV3155",
                "Arecont AV5105", "Arecont AV5155",
                "ACTi TCM4301", "ACTi TCM5311", "ACTi TCM5611",
                "Panasonic NS202A", "Panasonic NS954",
                "Panasonic WV-NF285", "Panasonic WV-NP244",
                "Panasonic WV-NW484S",
                "Samsung SNB-3000",
                "Samsung SNB-5000",
                "Samsung SNB-7000",
                "Samsung SNZ-5200",
                "Samsung SNB-5200H",
                "Sony SNC-CH220",
                "Sony SNC-EP580",
                "Vivotek RIP8161"
            };
        }


        /// <summary>
        /// Loads the device information from the hal device. Some information is only stored here on the device.
        /// </summary>
        /// <param name="deviceInfo">Device information</param>
        protected override void LoadDeviceInformation(DeviceInfo_V30 deviceInfo)
        {
            // Alarm counts and the first IP channel always come from deviceInfo, whichever branch
            // below runs.
            _maxInputAlarms = deviceInfo.AlarmInputs;
            _maxOutputAlarms = deviceInfo.AlarmOutputs;
            _deviceCapabilities.IpCamerasStartingIndex = deviceInfo.StartIpChannel;

            // The V40 configuration is used when available. When it returns null, the serial
            // number, model and IP camera count are read from deviceInfo instead.
            NET_DVR_DEVICECFG_V40 deviceConfig = GetDeviceConfiguration_V40();
            if (deviceConfig != null)
            {
                this.Device.FirmwareVersion = deviceConfig.FirmwareVersion;
                this.Device.SerialNumber = deviceConfig.SerialNumber;
                // Runs after the serial number is stored and before the model is derived, since
                // encoders take their model from the serial number.
                ValidateSerialNumber();

                if (this.Device is Encoder)
                {
                    this.Device.Model = GetModelEncoder(this.Device.SerialNumber);
                }
                else
                {
                    this.Device.Model = GetDeviceModel(deviceConfig.DvrName);
                }

                _deviceCapabilities.MaxNumberOfIpCameras = deviceConfig.MaxIPChanNum;
            }
            else
            {
                // The raw serial bytes are decoded as UTF-8 and trailing NULs are removed, so
                // "AB12\0\0" becomes "AB12".
                this.Device.SerialNumber = Encoding.UTF8.GetString(deviceInfo.SerialNumber).TrimEnd('\0');
                ValidateSerialNumber();

                if (this.Device is Encoder)
                {
                    this.Device.Model = GetModelEncoder(this.Device.SerialNumber);
                }
                else
                {
                    // With no V40 data, a non-encoder takes the display text of its configured
                    // device type as its model.
                    this.Device.Model = DeviceTypeConverter.GetDisplayText(Device.Type);
                }

                _deviceCapabilities.MaxNumberOfIpCameras = deviceInfo.IpChannels;
            }
        }

        /// <summary>
        /// Gets a form for configuring a camera.
        /// </summary>
        /// <param name="camera">Camera to configure.</param>
        /// <returns>Camera configuration form.</returns>
        public override Form ConfigurationCameraGetUi(Camera camera)
        {
            // Cameras on the IsDiscovery105BasedCamera path get their own form. No state snapshot
            // is taken for them.
            if (IsDiscovery105BasedCamera(camera))
            {
                return ConfigurationCameraGetUiDiscovery105(camera);
            }

            HikvisionStateDevice deviceState = new HikvisionStateDevice(this, _configurationDevice.CameraConfiguration.Count);
            deviceState.LoadState(_configurationDevice);
            string deviceStateXml = ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), deviceState);
            // The XML round trip builds a second object from the serialised state. Edits the UI
            // makes to deviceState therefore leave _initialDeviceState as it was, and
            // ConfigurationCameraSet can compare the two.
            _initialDeviceState = (HikvisionStateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(HikvisionStateDevice), deviceStateXml);

            // The control is kept in a field that ConfigurationCameraSet reads. This method must
            // run before that one, or the field is unset.
            _configurationNetraDeviceUiControl = new Tvn10DeviceConfigurationUi(deviceState, camera);
            _configurationNetraDeviceUiControl.CameraManufacturers = CameraIpGetManufacturerInfoList();
            return new FormCameraConfiguration(this, camera) { ConfigurationControl = _configurationNetraDeviceUiControl };
        }

        /// <summary>
        /// Sets the configuration of the device. This is used when saving the changes made from a  
        /// UI control created with ConfigurationCameraGetUi.
        /// </summary>
        /// <param name="camera">Camera object, use it to determine what has already been saved.</param>
        public override void ConfigurationCameraSet(Camera camera)
        {
            // A changing event is always fired first. The method ends with either a device-changed
            // event after a reboot or a camera-changed event.
            FireConfigurationCameraChanging(camera);

            bool success = true;
            if (IsDiscovery105BasedCamera(camera))
            {
                // An IP update is made only if saving the camera configuration succeeded.
                if (SaveDiscovery105CameraConfiguration(camera))
                {
                    CameraIpUpdate(camera);
                }
            }
            else
            {
                // An offline camera skips the camera and recording settings but still goes through
                // the PoE or IP update below.
                if (camera.IsOnline)
                {
                    _configurationNetraDeviceUiControl.Save();
                    HikvisionStateDevice currentDeviceState = _configurationNetraDeviceUiControl.DeviceState;

                    // Only the first camera entry is compared. After SaveStateCamera writes the
                    // edits for camera.Slot, CameraConfiguration[0] is the entry sent. A failed
                    // send sets success to false.
                    if(!_initialDeviceState.Cameras[0].Equals(currentDeviceState.Cameras[0]))
                    {
                        currentDeviceState.SaveStateCamera(camera.Slot, _configurationDevice);
                        ConfigurationCameraInterop cameraConfig = _configurationDevice.CameraConfiguration[0];
                        success = SetCameraConfig(cameraConfig, false);
                    }

                    // The device config is sent whenever circular recording differs from the
                    // snapshot. RecycleRecord is updated only when a value is present: true
                    // becomes 1 and false becomes 0. A change to null sends the config unchanged.
                    if( _initialDeviceState.SystemState.CircularRecording != currentDeviceState.SystemState.CircularRecording)
                    {
                        if (currentDeviceState.SystemState.CircularRecording.HasValue)
                        {
                            _configurationDevice.DeviceConfig.RecycleRecord = Convert.ToUInt32(currentDeviceState.SystemState.CircularRecording);
                        }
                        SetDeviceConfiguration_V40((NET_DVR_DEVICECFG_V40)_configurationDevice.DeviceConfig);
                    }
                }

                // Recorders that report PoE power take this branch. It can send PoE port settings
                // but makes no CameraIpUpdate call.
                if (_configurationDevice.AdvNetConfig != null && _configurationDevice.AdvNetConfig.IsPoEPowerDevice)
                {
                    HikvisionDriver.CameraData cd = GetCameraData(camera);
                    int poePortNumber = cd.PoEPortNumber;

                    _configurationNetraDeviceUiControl.Save();
                    // _currentDeviceState is shared with CameraIPConfigUpdate, which reads it.
                    _currentDeviceState = _configurationNetraDeviceUiControl.DeviceState;

                    if (!_currentDeviceState.StateNetraPoePower.Equals(_initialDeviceState.StateNetraPoePower))
                    {
                        _configurationNetraDeviceUiControl.DeviceState.SaveStatePoEPower(_configurationDevice);
                        SetPSEConfig();
                        // The PoE port number is 1-based, so port 3 reads PowerPortList[2]. A
                        // value of 0 or less means the camera is not on a PoE port, and the
                        // add-mode check is skipped.
                        if (poePortNumber > 0)
                        {
                            if (_currentDeviceState.StateNetraPoePower.PowerPortList[poePortNumber - 1].IpcAddMode !=
                                _initialDeviceState.StateNetraPoePower.PowerPortList[poePortNumber - 1].IpcAddMode)
                            {
                                // The channel is passed as ChannelNumber + 1, so channel 0 is sent
                                // as 1.
                                SetPoEChannelAddMode(_configurationDevice.CameraConfiguration[0].PoEAddMode,
                                                                            _configurationDevice.CameraConfiguration[0].ChannelNumber + 1);
                            }
                        }
                    }
                }
                else
                {
                    CameraIpUpdate(camera);
                }
            }

            // A reboot is chosen over the camera-changed event. In that case the device-level
            // event is fired instead.
            if (ConfigurationDeviceShouldReboot())
            {
                RebootDevice();
                FireConfigurationDeviceChanged(camera.Device);
            }
            else
            {
                FireConfigurationCameraChanged(camera);
            }

            // The exception comes after the events have fired, and only for slot 32 or higher. For
            // lower slots, a false success ends the method without an exception.
            if (!success && camera.Slot > 31)
            {
                throw new Exception(string.Format("May not saved all of the configuration changes because the camera authentication credentials or port for {0} may be incorrect.", camera.Title));
            }
        }

        /// <summary>
        /// A camera on a PoE port in AUTO (Internal) add mode is left alone. Otherwise its protocol
        /// is refreshed from the manufacturer mapping before the IP update. An unmatched camera
        /// gives -1, which becomes 255 after the byte cast.
        /// </summary>
        private void CameraIPConfigUpdate(Camera camera, HikvisionDriver.CameraData cd)
        {
            if (cd.PoEPortNumber > 0)
            {
                // _currentDeviceState must already be set by the PoE branch of
                // ConfigurationCameraSet. Otherwise this read fails.
                if (_currentDeviceState.StateNetraPoePower.PowerPortList[cd.PoEPortNumber - 1].IpcAddMode == (int)HikvisionStateNetraPoEPowerSwitch.IpcAddModesTypes.Internal)
                {
                    return;
                }

                byte protocolType = (byte)FindCameraProtocolType(camera);
                if (cd.ProtocolType != protocolType)
                {
                    // The stored protocol type is written only when it differs.
                    cd.ProtocolType = protocolType;
                }
            }

            CameraIpUpdate(camera);
        }

        /// <summary>
        /// Gets a form for configuring a device.
        /// </summary>
        /// <returns>Device configuration form.</returns>
        public override Form ConfigurationDeviceGetUi()
        {
            HikvisionStateDevice deviceState = new HikvisionStateDevice(this, _configurationDevice.CameraConfiguration.Count);
            deviceState.LoadState(_configurationDevice);
            string deviceStateXml = ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), deviceState);
            // Same snapshot as the camera UI, taken so that later changes can be compared against
            // it.
            _initialDeviceState = (HikvisionStateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(HikvisionStateDevice), deviceStateXml);

            // The control is built without a camera, giving the device-wide configuration view.
            _configurationNetraDeviceUiControl = new Tvn10DeviceConfigurationUi(deviceState);
            _configurationNetraDeviceUiControl.CameraManufacturers = CameraIpGetManufacturerInfoList();
            return new FormDeviceConfiguration { ConfigurationControl = _configurationNetraDeviceUiControl, DeviceDriver = this };
        }

        protected override void PushDefaultConfigurationToDiscovery105(Camera camera)
        {
            // The built-in default XML is the starting point. The camera's current settings only
            // supply the network section further down.
            string d105DefaultConfig = Resources.Tvr60Discovery105;
            VisioWaveConfiguration VosConfig = XmlToVosConfig(d105DefaultConfig);
            XmlSerializer xRead = new XmlSerializer(typeof(VisioWaveConfiguration));

            try
            {
                // A failure to read the camera's current configuration is only logged as a
                // warning, and the push goes on.
                this.ConfigurationDiscoveryD105Get(camera);
            }
            catch (Exception e)
            {
                FireLogWarning(e.Message);
            }

            String camResStandard;
            if (!camera.Capabilities.VideoResolutionNtsc)
            {
                camResStandard = VisioWaveConfigurationVideoInputGeneralVideoFormat.PAL_BGHI.ToString();
            }
            else
            {
                camResStandard = VisioWaveConfigurationVideoInputGeneralVideoFormat.NTSC_M.ToString();
            }

            EquipmentManufacturer em = EquipmentManufacturerConverter.GetEquipmentManufacturer(camera.Manufacturer);
            string manufacturer = EquipmentManufacturerConverter.GetDisplayText(em);
            // The camera's manufacturer and model must be in the resource table. A null result
            // makes the DefaultProperties read below throw.
            CameraModelInfo cameraModel = CameraIpUtilities.GetCameraModelInfo(manufacturer, camera.Model, Resources.Tvn21Ge);
            
            if (cameraModel == null)
            {
                cameraModel = CameraIpUtilities.GetCameraModelInfo(manufacturer, camera.Model, Resources.Tvn21Ge);
            }

            var media = cameraModel.DefaultProperties;
            // The default XML is read again into a fresh object, and the media defaults of the
            // model are applied to its first video input.
            VosConfig = (VisioWaveConfiguration)xRead.Deserialize(new StringReader(d105DefaultConfig));

            VosConfig.Device.Network.IpAddressOrHostname = camera.Address;
            // The video format and codec are given in the model defaults as attribute strings and
            // resolved to enum values here.
            VosConfig.VideoInputList[0].General.VideoFormat = (VisioWaveConfigurationVideoInputGeneralVideoFormat)ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(VisioWaveConfigurationVideoInputGeneralVideoFormat), media.VideoFormat);
            VosConfig.VideoInputList[0].PrimaryStream.CodecType = (VisioWaveConfigurationVideoInputPrimaryStreamCodecType)ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(VisioWaveConfigurationVideoInputPrimaryStreamCodecType), media.CodecType);
            VosConfig.VideoInputList[0].PrimaryStream.Resolution.Width = media.Width;
            VosConfig.VideoInputList[0].PrimaryStream.Resolution.Height = media.Height;
            VosConfig.VideoInputList[0].PrimaryStream.FrameRate = media.Framerate;
            VosConfig.VideoInputList[0].PrimaryStream.DecimatedStreamList[0].Resolution.Width = media.PrimaryDecimatedWidth;
            VosConfig.VideoInputList[0].PrimaryStream.DecimatedStreamList[0].Resolution.Height = media.PrimaryDecimatedHeight;
            VosConfig.VideoInputList[0].PrimaryStream.DecimatedStreamList[0].FrameRate = media.PrimaryDecimatedFramerate;

            // When the camera already has settings, their whole network section replaces the one
            // built here, including the address set just above. Otherwise the netmask and gateway
            // are copied from the recorder's first Ethernet interface.
            if (!String.IsNullOrEmpty(camera.Settings))
            {
                var config = XmlToVosConfig(camera.Settings);
                VosConfig.Device.Network = config.Device.Network;
            }
            else
            {
                var adv = new ConfigurationDeviceInterop(this.Device.Type, this);
                adv.NetworkConfig = this.GetNetworkConfig();
                VosConfig.Device.Network.Netmask = adv.NetworkConfig.NetworkSettings.Ethernet1.IpAddressMask;
                VosConfig.Device.Network.DefaultGateway = adv.NetworkConfig.NetworkSettings.GatewayIp;
            }

            string VosDefaultConfig = VosConfigurationToXml(VosConfig);

            // camera.Settings is replaced with the built XML before ConfigurationCameraD105Set is
            // called.
            camera.Settings = VosDefaultConfig;
            ConfigurationCameraD105Set(camera);
        }

        /// <summary>
        /// Gets the manufacturer for the device based off the protocol name. 
        /// This uses the list returned from the call to GetDeviceProtocolList
        /// </summary>
        /// <param name="protocolType">The protocol name from the service speaks.</param>
        /// <returns>The HAL manufacturer supported as a string</returns>
        /// 
        protected override string GetManufacturerFromProtocol(byte protocolType)
        {
            string protocolName = FindProtocolByType(protocolType);

            // An unknown protocol type gives an empty name, and the result is an empty string
            // rather than an exception.
            if (string.IsNullOrEmpty(protocolName))
            {
                return string.Empty;
            }

            // Matching ignores case, since the name is upper-cased first. The bare and "(105)"
            // forms of the same name map to different manufacturers.
            switch (protocolName.ToUpperInvariant())
            {
                case "CAMPLUS2 IP":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Ge);
               
                case "LEGEND IP":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Ge);

                case "TRUVISION":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Interlogix);

                case "ULTRAVIEW(105)":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Ge);
                    
                case "ULTRAVIEW":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Interlogix);

                case "ARECONT":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.ArecontVision);

                default:
                    break;
            }

            EquipmentManufacturer manufacturer = EquipmentManufacturerConverter.GetEquipmentManufacturer(protocolName);
            // Names outside the fixed cases are parsed as manufacturer names. An unrecognised one
            // throws, so unlike an empty name it never yields an empty string.
            if (manufacturer == EquipmentManufacturer.Unknown)
            {
                throw new Exception(string.Format("The manufacturer {0} isn't supported", protocolName));
            }

            return EquipmentManufacturerConverter.GetDisplayText(manufacturer);
        }

        /// <summary>
        /// Gets the model for the device based off the protocol name. 
        /// This uses the list returned from the call to GetDeviceProtocolList
        /// </summary>
        /// <param name="protocolType">The protocol name from the service speaks.</param>
        /// <returns>Camera model name</returns>
        protected override string GetModelFromProtocol(byte protocolType)
        {
            string protocolName = FindProtocolByType(protocolType);

            if (string.IsNullOrEmpty(protocolName))
            {
                return string.Empty;
            }

            // Matching ignores case, like the manufacturer lookup. Model text is returned in fixed
            // mixed case.
            switch (protocolName.ToUpperInvariant())
            {
                case "CAMPLUS2 IP":
                    return "CamPlus2";

                case "TRUVISION":
                    return "TruVision";

                case "ULTRAVIEW(105)":
                    return "UltraView(105)";

                case "ULTRAVIEW":
                    return "UltraView";

                case "LEGEND IP":
                    return "Legend IP";

                default:
                    {
                        break;
                    }
            }

            // Any other name, including names the manufacturer lookup accepts, gives an empty
            // model.
            return string.Empty;
        }

        /// <summary>
        /// Finds the protocol index for the given camera
        /// </summary>
        /// <param name="camera">Camera to find the protocol for</param>
        /// <returns>protocol index, -1 if none</returns>
        protected override int FindCameraProtocolType(Camera camera)
        {
            // The first switch ignores case. The pass-through cases send camera.Manufacturer with
            // its original casing, while the other cases send fixed names.
            switch (camera.Manufacturer.ToUpperInvariant())
            {
                case "ARECONT VISION":
                    return FindProtocolTypeByName("ARECONT");

                case "ACTI":
                case "AXIS":
                case "ONVIF":
                case "PANASONIC":
                case "PSIA":
                case "SAMSUNG":
                case "SONY":
                case "VIVOTEK":
                    return FindProtocolTypeByName(camera.Manufacturer);
                case "INTERLOGIX":
                    return FindProtocolTypeByName("TruVision");
                default:
                    {
                        break;
                    }
            }

            // This manufacturer test and the model cases below are exact and case-sensitive. Two
            // regional variants of one model share a protocol. Unmatched models give -1.
            if (camera.Manufacturer == "GE")
            {
                switch (camera.Model)
                {
                    case "CamPlus2":
                        return FindProtocolTypeByName("CAMPLUS2 IP");

                    case "UltraView(105) NTSC":
                    case "UltraView(105) PAL":
                        return FindProtocolTypeByName("UltraView(105)");

                    case "UltraView":
                        return FindProtocolTypeByName("UltraView");

                    case "Legend IP":
                        return FindProtocolTypeByName("Legend IP");

                    default:
                        {
                            return -1;
                        }
                }     
            }

            return -1;
        }
    }
}
