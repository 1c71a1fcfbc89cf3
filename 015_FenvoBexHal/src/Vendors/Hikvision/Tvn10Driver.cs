/*
 * Implements the driver for one network video recorder model on top of a shared base driver and a
 * native SDK. The constructor sets default limits and a capability table, and loads camera
 * catalogs from embedded resources. ConnectSync logs in through the SDK and replaces several of
 * those defaults with values the device reports. It also loads ProtocolList, which the protocol
 * helpers here search to convert between numeric protocol types and manufacturer or model names.
 * For configuration, ConfigurationDeviceGet fills the shared _configurationDevice model, and the
 * UI methods store a deep copy of its state in _initialDeviceState. The save paths then compare
 * edited state against that copy, send only the changed sections, and decide whether the device
 * must reboot.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Driver for one recorder model; the alarm, camera and capability values set in the
    /// constructor are defaults that ConnectSync partly overwrites with what the device reports at
    /// login.
    /// </summary>
    internal class Tvn10Driver : HikvisionNetraTvnDriver
    {
        /// <summary>
        /// Device type this driver is registered for.
        /// </summary>
        public const DeviceType Type = DeviceType.Tvn10;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="device">Device object.</param>
        public Tvn10Driver(Device device) : base(device)
        {
            // Alarm counts are placeholders until ConnectSync reads AlarmInputs and AlarmOutputs
            // from the login structure.
            this._maxOutputAlarms = 1;
            this._maxInputAlarms = 4;
            this._defaultCameras = 16;
            // Shared configuration model used by every get and set method below; it is built with
            // the device type and a reference back to this driver.
            this._configurationDevice = new Tvr11ConfigurationDeviceInterop(device.Type, this);
            // Capabilities are built and attached to the device before the camera catalogs are
            // loaded.
            this.SetSupportedFeatures();
            this.LoadManufacturersAndCamerasSupported();
        }

        private void LoadManufacturersAndCamerasSupported()
        {
            // A sorted dictionary keeps the manufacturers ordered by enum value whenever the
            // catalog is enumerated.
            this.CamerasByManufacturer = new SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo>();
            CameraIpUtilities.LoadCameraManufacturer(EquipmentManufacturer.Ge, Properties.Resources.Tvn10Ge, CamerasByManufacturer);
            CameraIpUtilities.LoadCameraManufacturer(EquipmentManufacturer.Interlogix, Properties.Resources.Tvn21Interlogix, CamerasByManufacturer);
            // The overload without a manufacturer argument loads a third resource into the same
            // dictionary after the two fixed manufacturers.
            CameraIpUtilities.LoadCameraManufacturer(Properties.Resources.Tvn10Others, CamerasByManufacturer);

        }

        /// <summary>
        /// Setup device capabilities.
        /// </summary>
        private void SetSupportedFeatures()
        {
            // The new capability object is attached to the device first; ConnectSync later changes
            // MaxNumberOfIpCameras and IpCamerasStartingIndex on the same _deviceCapabilities
            // field.
            this._deviceCapabilities = new DeviceCapabilities();
            this._device.Capabilities = this._deviceCapabilities;
            _deviceCapabilities.MaxCommandControlConnections = 128;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 24;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 24;
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 6;

            // The 16 IP cameras and the starting index of 32 are defaults; ConnectSync replaces
            // them with MaxIPChanNum and StartIpChannel from the device.
            _deviceCapabilities.MaxNumberOfIpCameras = 16;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 24;
            _deviceCapabilities.IpCamerasStartingIndex = 32;
            _deviceCapabilities.SupportsSpecifyingIpCameraIndex = true;

            _deviceCapabilities.DefaultPort = 8000;
            // Both transport protocols are offered for video streaming.
            _deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] { VideoStreamingProtocol.Tcp, VideoStreamingProtocol.Udp };
            _deviceCapabilities.MaxUserNameLength = 20;
            _deviceCapabilities.MaxPasswordLength = 20;
            _deviceCapabilities.AudioInputs = 16;

            _deviceCapabilities.AudioOutputs = 1;
            _deviceCapabilities.DigitalOutputs = 1;
            // Each speed list is paired with a default index into it; here index 1 selects 2x fast
            // forward, both for device and file playback.
            _deviceCapabilities.PlaybackFastForwardSpeeds = new float[] { 1f, 2.0000000f, 4.0000000f, 8.0000000f };
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFile = new float[] { 1f, 2.0000000f, 4.0000000f, 8.0000000f };
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFileDefaultIndex = 1;

            // Rewind stops at 4x, and its default index 0 selects 1x.
            _deviceCapabilities.PlaybackRewindSpeeds = new float[] { 1f, 2.0000000f, 4.0000000f };
            _deviceCapabilities.PlaybackRewindSpeedsDefaultIndex = 0;
            // Play speeds run from normal down to one eighth, and default index 0 selects normal
            // speed.
            _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1f, 0.5f, 0.25f, 0.125f };
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;
            // Only one bandwidth is offered for playback and live, so 0 is the only valid default
            // index.
            _deviceCapabilities.PlaybackBandwidthsKbps = new int[] { 1024 };
            _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 0;
            _deviceCapabilities.LiveBandwidthsKbps = new int[] { 1024 };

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
            // Preset count the UI may address for PTZ cameras on this device.
            _deviceCapabilities.PtzPresets = 127;

            // Default index 5 selects speed 6 of the seven listed PTZ speeds.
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
            // A single PTZ tour is supported, and it can be both recorded and played.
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
            // Extension a firmware file must have to be offered for upgrade.
            _deviceCapabilities.FirmwareFileExtension = new string[] { "dav" };
            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportSnapshotsFromFile = true;
            _deviceCapabilities.ExportSnapshotsFromDevice = true;
            _deviceCapabilities.ExportVideoProgressUpdates = false;
            // Extensions used for video exported from the device.
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "mp4", "TVN10.video" };
            _deviceCapabilities.SearchForAlarms = true;

            _deviceCapabilities.SearchForOther = true;
            _deviceCapabilities.SearchForMotion = true;
            _deviceCapabilities.SearchForText = false;
            _deviceCapabilities.ExportProgress = false;
            // Two live streams and one playback stream; UpdateIpCameraCapabilities also forces one
            // playback stream on every IP camera.
            _deviceCapabilities.LiveStreams = 2;
            _deviceCapabilities.PlaybackStreams = 1;
            _deviceCapabilities.Reboot = true;
            // Flags the device as a network recorder rather than a DVR.
            _deviceCapabilities.IsDvr = false;
            _deviceCapabilities.IsNvr = true;
            _deviceCapabilities.VideoProtect = true;

            _deviceCapabilities.SupportsEncoder = true;
            _deviceCapabilities.ConfigurationFileDownload = true;
            _deviceCapabilities.ConfigurationFileUpload = true;
            _deviceCapabilities.ConfigurationFileExtension = new string[] { "cfg" };
            // Point-of-sale mode is off for this device.
            _deviceCapabilities.PosMode = PosMode.Disabled;
            _deviceCapabilities.ConfigurationFactoryDefaults = false;
            _deviceCapabilities.VideoContentAnalytics = true;
            // Display names of IP camera models listed as supported; they are plain strings and
            // are not matched against ProtocolList.
            _deviceCapabilities.SupportedIpCameras = new string[] { "CamPlus2 GEC-IP2B-P",
"CamPlus2 GEC-IP2D-P",
"CamPlus2 GEC-IP2VD-DNP",
"UltraView IP UVC-IP-EVRDNR-VA2",
"UltraView IP UVC-IP-EVRDNR-VA2-P",
"UltraView IP UVC-IP-EVRDNR-VA9",
"UltraView IP UVC-IP-EVRDNR-VA9-P",
"UltraView IP UVD-IP-XP3DNR-VA2",
"UltraView IP UVD-IP-XP3DNR-VA2-P",
"UltraView IP UVD-IP-XP3DNR-VA9",
"UltraView IP UVD-IP-XP3DNR-VA9-P",
"UltraView Encoder UVE-101/DC105 (NTSC)",
"UltraView Encoder UVE-101/DC105 (PAL)",
"TVD-N525E-3M-N / TVD-N525E-3M-P",
"TVE-DEC10",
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
"UVP-N120P-36X",
"UVP-N120S-36X",
"UVP-N120F-36X",
"UVP-M1120P-18X",
"UVP-M1120S-18X",
"UVP-M1120F-18X",
"AXIS M3011",
"AXIS M3014",
"AXIS P3301",
"AXIS P3304",
"AXIS P3343",
"AXIS P3344",
"Sony SNC-CH220",
"Sony SNC-EP580",
"Samsung SNB-5000",
"Samsung SNB-7000",
"Samsung SNZ-5200",
"Samsung SNP-5200H"
            };
        }

        #region Helper Methods

        /// <summary>
        /// Find the manufacturer name given the protocol type.
        /// </summary>
        /// <param name="protocolType">Protocol type number.</param>
        /// <returns>Manufacturer name.</returns>
        protected override string GetManufacturerFromProtocol(byte protocolType)
        {
            // For Plus2 type cameras
            string protocolName = FindProtocolByType(protocolType);

            // An empty name means the protocol type was not found in ProtocolList.
            if (string.IsNullOrEmpty(protocolName))
            {
                return string.Empty;
            }

            // The name is compared in upper case, so any casing the device reports matches; the
            // first and third cases give one manufacturer's display text and the second and fourth
            // give the other's.
            switch (protocolName.ToUpperInvariant())
            {
                case "CAMPLUS2 IP":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Ge);
                case "TRUVISION":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Interlogix);
                case "ULTRAVIEW(105)":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Ge);
                case "ULTRAVIEW":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Interlogix);
            }

            // Any protocol name outside the four cases has no manufacturer and yields an empty
            // string.
            return string.Empty;

        }

        /// <summary>
        /// Find the model name given the protocol type.
        /// </summary>
        /// <param name="protocolType">Protocol type number.</param>
        /// <returns>Model name.</returns>
        protected override string GetModelFromProtocol(byte protocolType)
        {
            // For Plus2 type cameras
            string protocolName = FindProtocolByType(protocolType);

            if (string.IsNullOrEmpty(protocolName))
            {
                return string.Empty;
            }

            // Five known protocol names are turned into fixed display spellings, so a device
            // description such as "truvision" returns "TruVision".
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
            }

            // Unlike the manufacturer lookup, an unmatched name is returned as the device wrote
            // it; a description "onvif" comes back as "onvif".
            return protocolName;
        }


        /// <summary>
        /// Returns the NVR protocol type number based on information stored in the Camera metadata.
        /// </summary>
        /// <param name="camera">Camera</param>
        /// <returns>NVR protocol type.</returns>
        protected override int FindCameraProtocolType(Camera camera)
        {
            // The manufacturer text decides the protocol; when it is empty the model text is used
            // in its place.
            string manufacturer = camera.Manufacturer;

            if (string.IsNullOrEmpty(manufacturer))
            {
                manufacturer = camera.Model;
            }

            // The switch compares in upper case, so manufacturer text in any casing matches these
            // labels.
            switch (manufacturer.ToUpperInvariant())
            {
                // For this manufacturer only the exact, case-sensitive model "CamPlus2" selects
                // the first protocol name; every other model falls through to the second one.
                case "GE":
                    if (camera.Model == "CamPlus2")
                    {
                        return FindProtocolTypeByName("CAMPLUS2 IP");
                    }
                    return FindProtocolTypeByName("ULTRAVIEW(105)");
                // These three manufacturer labels all map to the ONVIF protocol entry.
                case "AXIS":
                case "SONY":
                case "SAMSUNG":
                    return FindProtocolTypeByName("ONVIF");
            }

            // A camera with no model at this point gets protocol 0, the same value
            // FindProtocolTypeByName uses for no match.
            if (string.IsNullOrEmpty(camera.Model))
            {
                return 0;
            }

            // The model is used directly as a protocol name; model "TruVision" finds a description
            // "TRUVISION" because the lookup ignores case.
            return FindProtocolTypeByName(camera.Model);
        }

        /// <summary>
        /// Finds the protocol type that corresponds to the protocol name passed in the protocolName argument.
        /// </summary>
        /// <param name="protocolName">Protocol name for the new IP camera.</param>
        /// <returns>Protocol type corresponding to the name.</returns>
        protected override int FindProtocolTypeByName(string protocolName)
        {
            // Returns 0 for an empty or null name and for a name not found.
            if (string.IsNullOrEmpty(protocolName))
            {
                return 0;
            }

            // Linear scan over the first ProtocolNumber entries of the list ConnectSync loaded; if
            // two entries share a description, the first one wins.
            for (int index = 0; index < ProtocolList.ProtocolNumber; index++)
            {
                NET_DVR_PROTO_TYPE protocol = ProtocolList.Protocol[index];
                string eachProtocolName = protocol.Description;

                // Ordinal comparison ignoring case, so culture settings do not change the match.
                if (protocolName.Equals(eachProtocolName, StringComparison.OrdinalIgnoreCase))
                {
                    return protocol.Type;
                }
            }

            return 0;
        }

        #endregion Helper Methods

        #region Public Methods

        #region IDeviceDriver

        /// <summary>
        /// Connect to the device.
        /// </summary>
        public override void ConnectSync()
        {
            // Starts as Zero so the finally block can call FreeHGlobal even if the method returns
            // or throws before the buffer is allocated; FreeHGlobal does nothing for IntPtr.Zero.
            IntPtr lpDeviceInfo = IntPtr.Zero;

            try
            {
                CancelEventArgs connectingEventArgs = new CancelEventArgs();
                // Subscribers can cancel through the event arguments; a cancelled connect returns
                // without logging in, without setting _isConnected and without firing the
                // connected event.
                FireDeviceConnecting(this.Device, ConnectionType.CommandAndControl, connectingEventArgs);

                if (connectingEventArgs.Cancel)
                {
                    // Somebody cancelled the connect request.
                    return;
                }

                // Create the structure that will contain the device information.
                DeviceInfo_V30 structDeviceInfoV30 = new DeviceInfo_V30();

                // Create an IntPtr to receive the structure.
                lpDeviceInfo = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(structDeviceInfoV30));
                // A zeroed structure is copied into the unmanaged buffer so the login call has
                // memory of the right size to fill.
                System.Runtime.InteropServices.Marshal.StructureToPtr(structDeviceInfoV30, lpDeviceInfo, false);

                string resolvedIpAddress = string.Empty;
                int resolvedPort = 0;
                // The configured address is first resolved through DDNS, then through
                // ResolveDeviceAddress; the login below still uses the device's configured port.
                ResolveDdnsConnection(this.Device.Address, 80, this.Device.UserName, this.Device.Password, out resolvedIpAddress, out resolvedPort);
                resolvedIpAddress = DeviceDriver.ResolveDeviceAddress(resolvedIpAddress);
                // The returned user id is the session handle every later SDK call in this driver
                // uses; a negative value means the login failed.
                _userId = HikvisionInterop.NET_DVR_Login_V30(resolvedIpAddress, this.Device.Port, this.Device.UserName, this.Device.Password, lpDeviceInfo);

                if (_userId < 0)
                {
                    // The exception leaves _isConnected unchanged, and the finally block still
                    // frees the buffer.
                    throw new Exception("SDK call failed Couldn't login: " + HikvisionDriver.GetErrorMessage());
                }

                // Marshall the IntPtr to a structure.
                structDeviceInfoV30 = (DeviceInfo_V30)System.Runtime.InteropServices.Marshal.PtrToStructure(lpDeviceInfo, typeof(DeviceInfo_V30));

                // This sets the struct that will be available through the driver object
                DeviceInfo = structDeviceInfoV30;

                // When this read returns null, firmware, serial number, model and the IP camera
                // limit keep their previous values.
                var deviceConfig = GetDeviceConfiguration_V40();

                if (deviceConfig != null)
                {
                    this.Device.FirmwareVersion = deviceConfig.FirmwareVersion;
                    this.Device.SerialNumber = deviceConfig.SerialNumber;

                    // The serial number is validated right after it is stored, before the model is
                    // derived.
                    this.ValidateSerialNumber();

                     // Encoder devices take their model from the serial number; other devices take
                     // it from the type name the device reports.
                     if (this.Device is Encoder)
                    {
                        this.Device.Model = this.GetModelEncoder(this.Device.SerialNumber);
                    }
                    else
                    {
                        this.Device.Model = this.GetDeviceModel(deviceConfig.DevTypeName);
                    }

                    // The device's own IP channel count replaces the default of 16 set in
                    // SetSupportedFeatures.
                    _deviceCapabilities.MaxNumberOfIpCameras = deviceConfig.MaxIPChanNum;
                }

                // Alarm counts and the first IP channel come from the login structure, so they
                // update even when the configuration read returned null.
                _maxInputAlarms = structDeviceInfoV30.AlarmInputs;
                _maxOutputAlarms = structDeviceInfoV30.AlarmOutputs;
                _deviceCapabilities.IpCamerasStartingIndex = structDeviceInfoV30.StartIpChannel;

                // Update mapping adapters
                this.AnalogChannelToSlotIndexBase = structDeviceInfoV30.AnalogChannelStartIndex;
                // The analog and IP channel bases are updated so later channel-to-slot mapping
                // follows the numbering this device reported.
                this.DigitalChannelToSlotIndexBase = structDeviceInfoV30.StartIpChannel;

                // The protocol helpers in this class search ProtocolList, so it is loaded before
                // the cameras are enumerated.
                ProtocolList = GetProtocolList();

                GetCamerasFromDevice();
                // The connected flag is set only after every step above has succeeded; any
                // exception before this point leaves it false.
                _isConnected = true;

                FireDeviceConnected(
                    this.Device,
                    ConnectionType.CommandAndControl);
            }
            finally
            {
                // Unmanaged memory must be explicitly freed. 
                System.Runtime.InteropServices.Marshal.FreeHGlobal(lpDeviceInfo);
            }
        }
        #endregion IDeviceDriver

        #region Configuration Methods

        /// <summary>
        /// Get camera state from device.
        /// </summary>
        /// <param name="cameraNumber">Camera number to retrieve.</param>
        /// <returns>Camera configuration.</returns>
        protected override ConfigurationCameraInterop GetCameraConfig(int cameraNumber)
        {
            // SDK calls use the device channel index, while the interop object and FindCamera keep
            // the camera number.
            var channelNumber = this.DeviceChannelIndex(cameraNumber);
            ConfigurationCameraInterop cameraConfig = new ConfigurationCameraInterop(_configurationDevice, cameraNumber);
            cameraConfig.DvrRecord = this.GetConfigurationForRecord_V30(channelNumber);
            cameraConfig.PictureConfig = this.GetConfigurationForPicture_V31(channelNumber);
            // Every camera read through this path is marked enabled and treated as an IP camera.
            cameraConfig.Enabled = true;

            // The camera is looked up by camera number after the record and picture reads, and a
            // missing camera throws.
            Camera camera = FindCamera(cameraNumber);

            if (camera == null)
            {
                throw new Exception(string.Format("GetCameraConfig failed Invalid camera number: {0}", channelNumber));
            }

            cameraConfig.ManufacturerType = this.FindCameraProtocolType(camera);
            cameraConfig.IsIPCamera = true;
            cameraConfig.IsPanoramicCamera = this.IsPanoramicCamera(camera);
            cameraConfig.IsEncoderCamera = camera.IsEncoderCamera;
            // Text overlay is read only for cameras accepted by IsTruvisionCamera whose protocol
            // is not that vendor's ONVIF type; SetCameraConfig checks the overlay count before
            // sending any.
            if (this.IsTruvisionCamera(camera) && cameraConfig.ManufacturerType != (int)HikvisionProtocol.Truvision_Onvif)
            {
                cameraConfig.TextOverlayConfig = this.GetConfigurationForTextOverlay_V30(channelNumber);
            }
            cameraConfig.VideoInputEffect = this.GetConfigForVideoInputEffect(channelNumber);
            // The ability reads return general objects that are cast to the specific ability
            // structures.
            cameraConfig.CompressionAbility = (NET_DVR_COMPRESSIONCFG_ABILITY)GetCameraAbilities_V30(channelNumber, CapabilityCommand.COMPRESSIONCFG_ABILITY_V30);
            cameraConfig.CompressionConfig = this.GetConfigurationForCompression_Para(channelNumber);
            cameraConfig.OSDCaptureConfig = this.Get_JPEG_CaptureConfig(channelNumber);
            cameraConfig.PicCaptureAbility = (NET_DVR_JPEG_CAPTURE_ABILITY)GetCameraAbilities(channelNumber, CapabilityCommand.PIC_CAPTURE_ABILITY);

            // PoE add mode and port number are read only when the device is a switch type.
            if (this.IsSwitchDeviceType)
            {
                cameraConfig.PoEAddMode = this.GetPoEChannelAddMode(channelNumber);
                var cd = this.GetCameraData(camera);
                cameraConfig.PoEPortNumber = cd.PoEPortNumber;
            }

            // The request names the channel; channel 33 produces "<VideoPicAbility
            // version='2.0'><channelNO>33</channelNO></VideoPicAbility>".
            string strInput = string.Format("<VideoPicAbility version='2.0'><channelNO>{0}</channelNO></VideoPicAbility>", channelNumber);
            string result = this.GetCameraPicAbilitiesXML(strInput);
            // An empty reply leaves IPCameraAbility unset rather than failing the whole read.
            if (!string.IsNullOrEmpty(result))
            {
                cameraConfig.IPCameraAbility = (HikvisionProtocol.VideoPicAbility)ConfigUtilities.GetDeserializedObjectFromXml(typeof(HikvisionProtocol.VideoPicAbility), result);
            }

            return cameraConfig;
        }

        /// <summary>
        /// Set the device with the information for a single camera.
        /// </summary>
        /// <param name="cameraConfig">The ConfigurationCameraInterop to apply.</param>
        /// <param name="isBulk">Is the config a bulk set, if so some actions are not required such as text overlay.</param>
        /// <returns>Bool indicating if the configuration change took effect</returns>
        protected override bool SetCameraConfig(ConfigurationCameraInterop cameraConfig, bool isBulk)
        {
            // Some configurations take effect dynamically and cannot be determined through testing. They will not change the return value
            bool success = true;

            // The channel index addresses the SDK, while the state index selects this camera's
            // change flags for the Is...Changed checks below.
            var channelNumber = this.DeviceChannelIndex(cameraConfig.ChannelNumber);
            var nState = this.FindCameraStateIndex(cameraConfig.ChannelNumber);
            
            // If it's ONVIF then make the recording stream type the same as the recording stream type
            if (cameraConfig.ManufacturerType == (int)HikvisionProtocol.HIK_VENDOR_LIST_TYPE.HIK_VENDOR_DEFAULT)
            {
                // The change is made on cameraConfig itself, so the compression set further down
                // sends the copied stream type.
                cameraConfig.CompressionConfig.GetEventRecordingParam().SetStreamType(cameraConfig.CompressionConfig.GetRecordParam().GetStreamType());
            }

            // Always set picture configuration
            NET_DVR_PICCFG_V31 picCfg = (NET_DVR_PICCFG_V31)cameraConfig.PictureConfig;
            // The picture structure is sent on every call, whatever the change flags say, and its
            // result does not affect the return value.
            this.SetConfigurationForPicture(picCfg, channelNumber, 2023u);

            // Configurable via DVR Record UI.
            if (this.IsCameraRecordChanged(nState))
            {
                NET_DVR_RECORD_V30 dvrRecord = (NET_DVR_RECORD_V30)cameraConfig.DvrRecord;
                // Record settings are sent only when their change flag is set for this camera.
                this.SetConfigurationForRecord_V30(dvrRecord, channelNumber);
            }

            // Optional if we have Configurable via Osd Config UI and got data; Never returns an error
            Camera camera = FindCamera(cameraConfig.ChannelNumber);
            // Overlay is sent only for a found camera accepted by IsTruvisionCamera, outside bulk
            // mode, with overlay data present and its flag changed.
            if ((camera != null) && this.IsTruvisionCamera(camera) && !isBulk && (cameraConfig.TextOverlayConfig.Count > 0) && this.IsCameraTextoverlayChanged(nState))
            {
                List<CameraTextOverlay> to = (List<CameraTextOverlay>)cameraConfig.TextOverlayConfig;
                this.SetTextOverlay_V30(to, channelNumber);
            }

            // Configurable via Osd Config UI and got data; Video Input Effect is probably never changed intentionally; Never returns an error
            if (((NET_DVR_TRUVISION_VIDEOADJUST_PARAM)cameraConfig.VideoInputEffect).dwSize > 0 && this.IsCameraVideoInputEffectChanged(nState))
            {
                // A dwSize of 0 means no video input effect data was read for this camera, so
                // nothing is sent.
                this.SetConfigForVideoInputEffect((NET_DVR_TRUVISION_VIDEOADJUST_PARAM)cameraConfig.VideoInputEffect, channelNumber);
            }

            // Configurable via Osd Config UI and got data; Never returns an error
            if (((NET_DVR_JPEG_CAPTURE_CFG)cameraConfig.OSDCaptureConfig).Size > 0 && this.IsCameraCaptureChanged(nState))
            {
                // Likewise, a Size of 0 means no capture data was read.
                this.SetConfigForJPEGCaptureConfig((NET_DVR_JPEG_CAPTURE_CFG)cameraConfig.OSDCaptureConfig, channelNumber);
            }

            // Configurable via Camera Configuration UI
            if (this.IsCameraCompressionChanged(nState))
            {
                INET_DVR_COMPRESSIONCFG compressionConfig = cameraConfig.CompressionConfig;
                // The compression result is the only one stored in success.
                success = this.SetConfigurationForCompression_Para(compressionConfig, channelNumber);
            }

            // Every once in a while a Compression change doesn't take, if we get there and it was a Compression change, return the result instead of true
            if (!success && (channelNumber > 32))
            {
                // A failure is reported only for channels above 32; for example a failed
                // compression set on channel 33 returns false, while one on channel 1 still
                // returns true.
                return success;
            }

            return true;
        }

        #region Device Configuration UI

        /// <summary>
        /// Get the camera configuration form with the given camera.
        /// </summary>
        /// <param name="camera">Camera to get configuration form for.</param>
        /// <returns>Configuration form.</returns>
        public override Form ConfigurationCameraGetUi(Camera camera)
        {
            // Cameras that IsDiscovery105BasedCamera accepts use their own form, without the state
            // snapshot below.
            if (this.IsDiscovery105BasedCamera(camera))
            {
                return this.ConfigurationCameraGetUiDiscovery105(camera);
            }

            // Get current state into a new state object
            HikvisionStateDevice stateDevice0 = new HikvisionStateDevice(this, _configurationDevice.CameraConfiguration.Count);
            // The state is loaded from _configurationDevice, so that model must have been read
            // before this form is opened.
            stateDevice0.LoadState(_configurationDevice);

            // Copy the initial state of the device to be able to know what has changed later
            string serializedState = ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), stateDevice0);
            // The XML round trip yields an independent copy, so edits the UI makes to stateDevice0
            // leave _initialDeviceState as the baseline that the save path compares against.
            _initialDeviceState = (HikvisionStateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(HikvisionStateDevice), serializedState);

            // Create the user control and pass it to the form.
            _configurationNetraDeviceUiControl = new Tvn10DeviceConfigurationUi(stateDevice0, camera);
            // The UI receives the manufacturer list built from the catalog loaded in the
            // constructor.
            _configurationNetraDeviceUiControl.CameraManufacturers = CameraIpGetManufacturerInfoList();

            // The form keeps this driver and the camera, and shows the control built above.
            var config = new FormCameraConfiguration(this, camera);
            config.ConfigurationControl = _configurationNetraDeviceUiControl;

            return config;
        }

        /// <summary>
        /// Config UI event to set configurable items protected, and call ConfigurationDeviceSet if changes are detected
        /// </summary>
        /// <param name="camera">Camera whose configuration is saved.</param>
        public override void ConfigurationCameraSet(Camera camera)
        {
            // The changing event fires before any save, on both the special camera path and the
            // common path.
            this.FireConfigurationCameraChanging(camera);
            bool success = true;
            // On this path the camera record is updated only when the special save reports
            // success.
            if (this.IsDiscovery105BasedCamera(camera))
            {
                if (this.SaveDiscovery105CameraConfiguration(camera))
                {
                    CameraIpUpdate(camera);
                }
            }
            else
            {
                // Get the UI State
                // Then Get Driver State
                if (camera.IsOnline)
                {
                    // Save pushes pending UI edits into DeviceState before it is compared.
                    _configurationNetraDeviceUiControl.Save();
                    HikvisionStateDevice uiState = _configurationNetraDeviceUiControl.DeviceState;

                    // Only the first camera entry is compared, and only CameraConfiguration[0] is
                    // sent, so this path expects the edited camera's state at index 0.
                    if (!_initialDeviceState.Cameras[0].Equals(uiState.Cameras[0]))
                    {
                        // The UI state is written into the shared model for the camera's slot
                        // before it is sent.
                        uiState.SaveStateCamera(camera.Slot, _configurationDevice);
                        ConfigurationCameraInterop cci = _configurationDevice.CameraConfiguration[0];

                        // Send the current state
                        success = this.SetCameraConfig(cci, false);
                    }

                    // A changed circular recording setting sends the whole device configuration
                    // again.
                    if (_initialDeviceState.SystemState.CircularRecording != uiState.SystemState.CircularRecording)
                    {
                        // When the new value is null, RecycleRecord is left as it was but the
                        // device configuration is still sent.
                        if (uiState.SystemState.CircularRecording.HasValue)
                        {
                            _configurationDevice.DeviceConfig.RecycleRecord = Convert.ToUInt32(uiState.SystemState.CircularRecording);
                        }
                        this.SetDeviceConfiguration_V40((NET_DVR_DEVICECFG_V40)_configurationDevice.DeviceConfig);
                    }
                }

                // The PoE branch runs even for an offline camera, as long as the advanced network
                // model marks the device as supplying PoE power.
                if ((_configurationDevice.AdvNetConfig != null) && _configurationDevice.AdvNetConfig.IsPoEPowerDevice)
                {
                    // The camera needs to exist in the device to get the poe port number
                    // if that rule every changes we need to go to a different structure (Probably Add mode XML)
                    var cd = this.GetCameraData(camera);
                    // PoE port numbers start at 1 and 0 means none; port 3 is PowerPortList[2]
                    // below.
                    int PoePortNumber = cd.PoEPortNumber;

                    // Save runs again so _currentDeviceState, which CameraIPConfigUpdate reads,
                    // holds the latest UI values.
                    _configurationNetraDeviceUiControl.Save();
                    _currentDeviceState = _configurationNetraDeviceUiControl.DeviceState;

                    // Also set the IP camera type if needed
                    if (!_currentDeviceState.StateNetraPoePower.Equals(_initialDeviceState.StateNetraPoePower))
                    {
                        _configurationNetraDeviceUiControl.DeviceState.SaveStatePoEPower(_configurationDevice);
                        // The PoE power state is saved into the model first and then sent to the
                        // device.
                        this.SetPSEConfig();

                        // Set PoE channel type
                        if (PoePortNumber > 0)
                        {
                            if (_currentDeviceState.StateNetraPoePower.PowerPortList[PoePortNumber-1].IpcAddMode != _initialDeviceState.StateNetraPoePower.PowerPortList[PoePortNumber-1].IpcAddMode)
                            { 
                                // The add mode is sent for the first camera's channel number plus
                                // one.
                                this.SetPoEChannelAddMode(_configurationDevice.CameraConfiguration[0].PoEAddMode, _configurationDevice.CameraConfiguration[0].ChannelNumber+1);
                            }
                        }

                    }

                    // This path replaces the plain CameraIpUpdate call used for devices without
                    // PoE.
                    this.CameraIPConfigUpdate(camera, cd);

                }
                else
                {
                    // Without PoE the camera record is updated directly, whatever the online
                    // state.
                    this.CameraIpUpdate(camera);
                }
            }
            // The reboot check compares the UI state with the baseline; a reboot fires the
            // device-changed event instead of the camera-changed event.
            if (this.ConfigurationDeviceShouldReboot())
            {
                this.RebootDevice();
                this.FireConfigurationDeviceChanged(camera.Device);
            }
            else
            {
                this.FireConfigurationCameraChanged(camera);
            }

            // Bypass failure due to Compression Change which always gets set even if no changes
            if (!success && (camera.Slot > 31))
            {
                // The exception comes after the events and any reboot, so the changes that
                // succeeded stay applied; it is raised only for slots above 31.
                throw new Exception(String.Format("May not saved all of the configuration changes because the camera authentication credentials or port for {0} may be incorrect.", camera.Title));
            }
        }

        /// <summary>
        /// Adjust the camera creds as a 'rule' is required for this NVR
        /// </summary>
        /// <param name="camera">The interop camera object</param>
        /// <param name="cd">The structure that was retrieved</param>
        protected void CameraIPConfigUpdate(Camera camera, HikvisionDriver.CameraData cd)
        {
            // Only cameras on a PoE port have their protocol adjusted; all others go straight to
            // CameraIpUpdate.
            if (cd.PoEPortNumber > 0)
            {
                byte protocol;

                // Reads _currentDeviceState, which must already hold the UI state; an add mode of
                // 0 returns without updating the camera at all.
                if (_currentDeviceState.StateNetraPoePower.PowerPortList[cd.PoEPortNumber - 1].IpcAddMode == 0)
                    return;

                // The protocol type is narrowed to a byte to match the field in the camera data.
                protocol = (byte)this.FindCameraProtocolType(camera);
                if (cd.ProtocolType != protocol)
                    cd.ProtocolType = protocol;
            }
            // Runs after the protocol adjustment, or directly for cameras without a PoE port.
            this.CameraIpUpdate(camera);
            return;
        }

        /// <summary>
        /// Get the device configuration form.
        /// </summary>
        /// <returns>Configuration form.</returns>
        public override Form ConfigurationDeviceGetUi()
        {
            // Get current state into a new state object
            HikvisionStateDevice stateDevice0 = new HikvisionStateDevice(this, _configurationDevice.CameraConfiguration.Count);
            // The device form follows the same pattern as the camera form, filling state from the
            // shared model and keeping a deep copy as the baseline.
            stateDevice0.LoadState(_configurationDevice);

            // Copy the initial state of the device to be able to know what has changed later
            string serializedState = ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), stateDevice0);
            // This XML round-trip copy is the baseline that ConfigurationDeviceShouldReboot and
            // ConfigurationDeviceSetSystem compare against.
            _initialDeviceState = (HikvisionStateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(HikvisionStateDevice), serializedState);

            // Create the user control and pass it to the form.
            _configurationNetraDeviceUiControl = new Tvn10DeviceConfigurationUi(stateDevice0);
            // This control is built without a camera, unlike the one in the camera form.
            _configurationNetraDeviceUiControl.CameraManufacturers = CameraIpGetManufacturerInfoList();

            // The form receives the control and this driver; nothing is sent to the device until
            // it is saved.
            return new FormDeviceConfiguration
            {
                ConfigurationControl =
                    _configurationNetraDeviceUiControl,
                DeviceDriver = this
            };
        }
        #endregion // Device Configuration UI

        /// <summary>
        /// Gets the Device configuration.
        /// </summary>   
        protected override void ConfigurationDeviceGet()
        {
            // Refreshes every section of the shared model from the device, and later get and set
            // methods depend on that.
            _configurationDevice.DeviceConfig = this.GetDeviceConfiguration_V40();

            // Camera configurations are read once per camera here; their count sizes every state
            // object built later.
            _configurationDevice.CameraConfiguration = this.GetCameraConfiguration();

            _configurationDevice.NetworkConfig = this.GetNetworkConfig();
            _configurationDevice.NotificationConfig = this.GetNotificationConfig_V30();
            _configurationDevice.DeviceDateTime = this.GetDeviceDateTime();
            _configurationDevice.DstConfiguration = this.GetDaylightSavingsTimeConfiguration();

            _configurationDevice.HolidaysConfig = this.GetDeviceHolidaysConfig();
            _configurationDevice.HDDManagementCfg = this.GetDeviceHDDManagement();

            // The advanced network read is the only one the bulk retrieve replaces with a partial
            // object.
            _configurationDevice.AdvNetConfig = this.GetNetraAdvancedNetworkConfig();
            // The alarm update runs last, after every configuration section has been read.
            this.UpdateDigitalAlarmIO();        // Need to update the alarm parameters after 
        }

        /// <summary>
        /// Builds one network model from eight separate device reads.
        /// </summary>
        protected override NetworkConfiguration GetNetworkConfig()
        {
            return new NetworkConfiguration()
            {
                NetworkSettings = this.GetConfigurationForNetwork_V30(),
                NtpSettings = this.GetConfigurationForNetworkNtp(),
                DdnsSettings = this.GetConfigurationForDdns_V30(),
                EmailSettings = this.GetConfigurationForNetworkEmail_V30(),
                SNMPConfig = this.GetConfigurationForNetworkSNMP(),
                FTPConfig = this.GetConfigurationForNetworkFTP(),
                UPnPNATState = this.GetNetwork_UPnP_NAT_State(),
                UPnPConfig = this.GetUPnPConfig()
            };
        }

        /// <summary>
        /// Sets the network configuration based on what is stored in the config models.
        /// </summary>
        /// <param name="networkConfig">Network configuration to apply.</param>
        protected override void SetNetworkConfig(NetworkConfiguration networkConfig)
        {
            // Each optional section is sent only when its change flag is set, so unchanged
            // settings are not written back.
            if (this.NtpConfigurationChanged)
            {
                NET_DVR_NTPPARA ntp = (NET_DVR_NTPPARA)networkConfig.NtpSettings;
                this.SetConfigurationForNetworkNtp(ntp);
            }

            if (this.DynamicDnsConfigurationChanged)
            {
                INET_DVR_DDNSPARA tmpDdns = networkConfig.DdnsSettings;
                NET_DVR_DDNSPARA_V30 ddns = (NET_DVR_DDNSPARA_V30)tmpDdns;
                this.SetConfigurationForDdns_V30(ddns);
            }

            if (this.EmailConfigurationChanged)
            {
                INET_DVR_EMAILCFG tmpEmail = networkConfig.EmailSettings;
                NET_DVR_EMAILCFG_V30 email = (NET_DVR_EMAILCFG_V30)tmpEmail;
                this.SetConfigurationForNetworkEmail_V30(email);
            }

            if (this.SnmpConfigurationChanged)
            {
                this.SetConfigurationForNetworSNMP(networkConfig.SNMPConfig);
            }

            if (this.FTPConfigurationChanged)
            {
                this.SetConfigurationForNetworkFTP(networkConfig.FTPConfig);
            }

            if (UPnPConfigurationChanged)
            {
                this.SetUPnPConfiguration(networkConfig.UPnPConfig);
            }

            // The base network settings are sent on every call, and last, after the optional
            // sections.
            this.SetConfigurationForNetwork_V30((NET_DVR_NETCFG_V30)networkConfig.NetworkSettings);
        }

        /// <summary>
        /// Gets a single device configuration to configure multiple devices at once 
        /// </summary>
        public override void ConfigurationDeviceBulkRetrieve()
        {
            // Unlike ConfigurationDeviceGet, the alarm update here runs first.
            this.UpdateDigitalAlarmIO();        // Need to update the alarm parameters after 

            _configurationDevice.HolidaysConfig = this.GetDeviceHolidaysConfig();

            _configurationDevice.DeviceConfig = this.GetDeviceConfiguration_V40();
            _configurationDevice.NetworkConfig = this.GetNetworkConfig();
            _configurationDevice.NotificationConfig = this.GetNotificationConfig_V30();
            _configurationDevice.DeviceDateTime = this.GetDeviceDateTime();
            _configurationDevice.DstConfiguration = this.GetDaylightSavingsTimeConfiguration();

            // A fresh advanced network object is built with only telnet and RTSP read from the
            // device and network storage reset to its default.
            _configurationDevice.AdvNetConfig = new AdvancedNetworkConfiguration();
            _configurationDevice.AdvNetConfig.NetStorageCfg = default(NET_DVR_NET_DISKCFG);
            _configurationDevice.AdvNetConfig.NetTelnetCfg = this.GetNeworkTelnetConfiguration();
            _configurationDevice.AdvNetConfig.RtspCfg = this.GetNetworkRtspPort();

            // The camera configurations are not re-read here, so the state uses the camera count
            // already in the model.
            HikvisionStateDevice stateDevice0 = new HikvisionStateDevice(this, _configurationDevice.CameraConfiguration.Count);
            stateDevice0.LoadState(_configurationDevice);

            // The settings string is cleared and the state object handed over for the bulk
            // operation.
            Device.Settings = string.Empty;
            Device.SettingsObject = stateDevice0;

            // Listeners are told the bulk state is ready.
            FireConfigurationDeviceBulkRetrieved(Device);
        }

        /// <summary>
        /// Bulk set configuration to device, only set data that is visible through DeviceConfigurationUI
        /// </summary>
        public override void ConfigurationDeviceBulkSet(object deviceStateXml)
        {
            // The argument must be a string holding the serialized state; any other type fails the
            // cast.
            HikvisionStateDevice srcStateDevice0 = (HikvisionStateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(HikvisionStateDevice), (string)deviceStateXml);

            // update the configuration model
            ConfigurationDeviceGet();

            // The model is refreshed just above, before the changing event fires.
            FireConfigurationDeviceChanging(Device);

            // set current state be the source
            _currentDeviceState = srcStateDevice0;

            // The baseline is rebuilt from the freshly read device, so the change checks below
            // compare against this device, not an earlier UI session.
            _initialDeviceState = new HikvisionStateDevice(this, _configurationDevice.CameraConfiguration.Count);
            _initialDeviceState.LoadState(_configurationDevice);

            // set some values and fill into other models
            srcStateDevice0.NetworkState.IpAddress = _configurationDevice.NetworkConfig.NetworkSettings.Ethernet1.IpAddress;
            // Along with the IP address above, DHCP and date-time are taken from this device, so a
            // bulk copy keeps each device's own identity.
            srcStateDevice0.NetworkState.EnableDHCP = _configurationDevice.NetworkConfig.NetworkSettings.EnableDHCP;
            srcStateDevice0.SystemState.DeviceDateTime = _configurationDevice.DeviceDateTime;

            // Updates the configurationDevice object
            srcStateDevice0.BulkSaveStateNvr(_configurationDevice);

            // Call instead of ConfigurationDeviceSet, which doesn't work for IP devices
            this.BulkSetInputAlarms(_configurationDevice.InputAlarms);    // Restart
            // Output alarms are sent right after input alarms, both from the model the bulk state
            // just updated.
            this.BulkSetOutputAlarms(_configurationDevice.OutputAlarms);

            // Network sections go out according to their change flags, followed by notifications.
            this.SetNetworkConfig(_configurationDevice.NetworkConfig);
            this.SetDvrNotifications();

            // Date and time are sent only when the source state marks them changed; DST and
            // holidays below are always sent.
            if (_currentDeviceState.System.DeviceDateTimeChanged)
            {
                SetDeviceDateTime(_configurationDevice.DeviceDateTime, _userId);
            }

            SetDeviceDstConfig(_configurationDevice.DstConfiguration, _userId);

            this.SetDeviceHolidaysConfig(_configurationDevice.HolidaysConfig, _userId);

            // The device configuration is sent after the time settings.
            this.SetDeviceConfiguration_V40((NET_DVR_DEVICECFG_V40)_configurationDevice.DeviceConfig);

            // Telnet is sent only when the device reports support; the RTSP port is sent every
            // time.
            if (_configurationDevice.AdvNetConfig.IsDeviceSupportTelnet)
            {
                this.SetNetworkTelnetConfiguration(_configurationDevice.AdvNetConfig.NetTelnetCfg);
            }

            this.SetNetworkRtspPort(_configurationDevice.AdvNetConfig.RtspCfg);

            HikvisionStateDevice currentDeviceState = new HikvisionStateDevice(this, _configurationDevice.CameraConfiguration.Count);
            // State rebuilt after all writes is what the base reboot check inspects.
            currentDeviceState.LoadState(_configurationDevice);

            if (this.ShouldRebootDevice(currentDeviceState))
            {
                this.RebootDevice();
            }

            // The changed event fires whether or not a reboot was started.
            FireConfigurationDeviceChanged(Device);
        }


        /// <summary>
        /// Set system configurations.
        /// </summary>
        public override void ConfigurationDeviceSetSystem()
        {
            // DST is always sent, while date and time depend on the change flag in
            // _currentDeviceState.
            this.SetDeviceDstConfig(_configurationDevice.DstConfiguration, _userId);

            if (_currentDeviceState.System.DeviceDateTimeChanged)
            {
                this.SetDeviceDateTime(_configurationDevice.DeviceDateTime, _userId);
            }

            // Cannot be changed if recording has been changed
            this.SetDeviceHolidaysConfig(_configurationDevice.HolidaysConfig, _userId);
            // HDD management is sent only when it was read and its state differs from the baseline
            // taken when the UI opened.
            if (_configurationDevice.HDDManagementCfg != null && !_initialDeviceState.SystemState.HDDState.Equals(_currentDeviceState.SystemState.HDDState))
            {
                this.SetDeviceHDDManagement(_configurationDevice.HDDManagementCfg);
            }
        }

        /// <summary>
        /// Check if a change needs a restart, if so return true
        /// </summary>
        public override bool ConfigurationDeviceShouldReboot()
        {
            // With no configuration UI opened there is nothing to compare, so no reboot is asked
            // for.
            if (_configurationNetraDeviceUiControl == null)
            {
                return false;
            }

            // Besides answering, this call refreshes _currentDeviceState from the UI, which other
            // save steps then read.
            _configurationNetraDeviceUiControl.Save();
            _currentDeviceState = _configurationNetraDeviceUiControl.DeviceState;

            // The audio setting on any stream of any camera forces a reboot; the baseline is
            // indexed the same way, so both states must have matching camera and stream counts.
            for (int nCam = 0; nCam < _currentDeviceState.Cameras.Count; nCam++)
            {
                for (int nComp = 0; nComp < (int)_currentDeviceState.Cameras[nCam].Compressions.Count; nComp++)
                {

                    if (_currentDeviceState.Cameras[nCam].Compressions[nComp].IsAudioOn != _initialDeviceState.Cameras[nCam].Compressions[nComp].IsAudioOn)
                    {
                        return true;
                    }
                }
            }

            // A sensor type change on any input alarm present in both states forces a reboot;
            // alarms missing from either side are skipped.
            var alarm = _currentDeviceState.AlarmState;
            for (int i = 0; i < alarm.InputAlarms.Count; i++)
            {
                if (alarm.InputAlarms[i] != null && _initialDeviceState.AlarmState.InputAlarms[i] != null)
                {
                    if (alarm.InputAlarms[i].SensorType != _initialDeviceState.AlarmState.InputAlarms[i].SensorType)
                    {
                        return true;
                    }
                }
            }

            // PPPoE, HTTP port, control port and work mode changes each force a reboot.
            if (_currentDeviceState.NetworkState.EnablePppoe != _initialDeviceState.NetworkState.EnablePppoe)
            {
                return true;
            }

            if (_currentDeviceState.NetworkState.HttpPort != _initialDeviceState.NetworkState.HttpPort)
            {
                return true;
            }

            if (_currentDeviceState.NetworkState.ControlPort != _initialDeviceState.NetworkState.ControlPort)
            {
                return true;
            }

            // The RTSP port is compared only when advanced network state exists.
            if ((_currentDeviceState.StateNetraAdvNet != null) && (_currentDeviceState.StateNetraAdvNet.RtspPort != _initialDeviceState.StateNetraAdvNet.RtspPort))
            {
                return true;
            }

            if (_currentDeviceState.NetworkState.WorkMode != _initialDeviceState.NetworkState.WorkMode)
            {
                return true;
            }

            if (_currentDeviceState.SystemState.WorkMode != _initialDeviceState.SystemState.WorkMode)
            {
                return true;
            }

            // The HDD storage mode is compared only when HDD state exists.
            if ((_currentDeviceState.SystemState.HDDState != null) && (_currentDeviceState.SystemState.HDDState.HDDStorageMode != _initialDeviceState.SystemState.HDDState.HDDStorageMode))
            {
                return true;
            }

            // Does HDD eSata mode change need restart?
            if ((_currentDeviceState.StateNetraAdvSystem != null)
                && (_currentDeviceState.StateNetraAdvSystem.System_eSataUsage != _initialDeviceState.StateNetraAdvSystem.System_eSataUsage || _currentDeviceState.StateNetraAdvSystem.HotSpareWorkMode != _initialDeviceState.StateNetraAdvSystem.HotSpareWorkMode))
            {
                // An eSATA usage or hot spare work mode change also forces a reboot.
                return true;
            }

            // No listed setting changed, so the changes apply without a restart.
            return false;
        }

        #endregion // Configuration Methods

        #endregion // Public Methods

        /// <summary>
        /// Camera object, so Live, Playback and Ptz is common to win-Five’s IP based cameras.
        /// </summary>
        /// <param name="camera">New Camera object.</param>
        protected override void UpdateIpCameraCapabilities(Camera camera)
        {
            // The base capabilities are applied first so the line below overrides only the
            // playback stream count.
            base.UpdateIpCameraCapabilities(camera);
            camera.Capabilities.PlaybackStreams = 1;
        }
    }
}
