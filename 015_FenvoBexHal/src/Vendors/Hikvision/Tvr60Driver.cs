/*
 * Drives a hybrid recorder: the base driver covers the analog channels, and this class adds the IP
 * channel table read with NET_DVR_GET_IPPARACFG_V31. ConnectSync first runs the base connection,
 * then reads the protocol list, then calls GetCamerasFromDevice. That method stores the table as
 * the only entry of IpParamCfgs, hands its device list to LoadEncoders to match the device's
 * Encoder objects, and turns every other used IP channel into a Camera whose capabilities come
 * from the camera catalog loaded in the constructor. SetCameraOnline and CheckMaxCameraLimit later
 * read the stored table and the camera data count.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Driver of the TVR 60, the hybrid recorder of the Hikvision family: the analog channels of
    /// HikvisionDriver plus IP cameras and TVE encoders held in the recorder's IP channel table
    /// (NET_DVR_IPPARACFG_V31). The TVN 20 driver extends it.
    /// </summary>
    public class Tvr60Driver : HikvisionDriver
    {
        public const DeviceType Type = DeviceType.Tvr60;

        /// <summary>
        /// Video signal state of a channel, as NET_DVR_WORKSTATE reports it.
        /// </summary>
        protected enum VideoSignalStatus : byte
        {
            Normal = 0,
            SignalLost = 1,
        }

        /// <summary>
        /// Bitrate types of NET_DVR_COMPRESSION_INFO_V30.
        /// </summary>
        protected enum TVR_type : byte
        {
            BITRATETYPE_VARI = 0,
            BITRATETYPE_CONST = 1,
        }

        /// <summary>
        /// The IP camera screen shown by the last ConfigurationCameraGetUi of an IP camera.
        /// </summary>
        protected CameraIpConfigurationUi _configurationCameraIpControl;

        /// <summary>
        /// Protocol written for encoder entries of the IP channel table.
        /// </summary>
        protected int _encoderProtocolType = 1;

        public Tvr60Driver(Device device)
            : base(device)
        {
            // Capabilities come first, including MaxNumberOfIpCameras, which CheckMaxCameraLimit
            // compares against.
            SetSupportedFeatures();
            _maxChannels = 16;
            _defaultCameras = 16;
            _configurationDevice = new Tvr60ConfigurationDeviceInterop(device.Type, this);
            // The IP camera catalog, read by UpdateIpCameraCapabilities (the TVN 20 driver loads its own).
            CamerasByManufacturer = new SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo>();
            // The catalog is filled from an embedded resource into the dictionary created just
            // above, before any camera is read.
            CameraIpUtilities.LoadCameraManufacturer(EquipmentManufacturer.Ge, Properties.Resources.Tvr60Ge, CamerasByManufacturer);
        }

        /// <summary>
        /// Sets the device's supported capabilities.
        /// </summary>
        private void SetSupportedFeatures()
        {
            _deviceCapabilities = new DeviceCapabilities();
            _device.Capabilities = _deviceCapabilities;

            _deviceCapabilities.MaxCommandControlConnections = 128;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 24;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 24;
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 6;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 24;
            // This is the limit that CheckMaxCameraLimit enforces against the camera data count.
            _deviceCapabilities.MaxNumberOfIpCameras = 16;

            _deviceCapabilities.DefaultPort = 8000;
            _deviceCapabilities.StreamingProtocols = new[] {
                VideoStreamingProtocol.Tcp,
                VideoStreamingProtocol.Udp,
            };

            _deviceCapabilities.MaxUserNameLength = 16;
            _deviceCapabilities.MaxPasswordLength = 16;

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
            _deviceCapabilities.PosMode = PosMode.InBand;

            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            _deviceCapabilities.PlaybackFramePrevious = false;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.PlaybackSeek = true;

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
            _deviceCapabilities.PtzToursPlaying = true;
            _deviceCapabilities.PtzToursRecording = true;

            _deviceCapabilities.AudioInputs = 16;
            _deviceCapabilities.AudioOutputs = 1;
            _deviceCapabilities.DigitalOutputs = 4;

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
            _deviceCapabilities.FirmwareFileExtension = new string[] { "dav" };

            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportSnapshotsFromFile = true;
            _deviceCapabilities.ExportSnapshotsFromDevice = true;
            _deviceCapabilities.ExportVideoProgressUpdates = false;
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "mp4", "TVR60.video" };

            _deviceCapabilities.SearchForAlarms = true;
            _deviceCapabilities.SearchForOther = true;
            _deviceCapabilities.SearchForMotion = true;
            _deviceCapabilities.SearchForText = true;

            _deviceCapabilities.LiveStreams = 2;
            _deviceCapabilities.PlaybackStreams = 1;

            _deviceCapabilities.Reboot = true;
            _deviceCapabilities.IsDvr = true;
            _deviceCapabilities.ConfigurationFactoryDefaults = true;
            // Multi-stream support goes with the two live streams declared above.
            _deviceCapabilities.SupportsMultiStream = true;
        }

        /// <summary>
        /// Connects as the analog recorders do, then reads the IP camera protocols and the IP
        /// cameras and encoders of the recorder.
        /// </summary>
        public override void ConnectSync()
        {
            // The base connection runs first; the reads below then use the driver's _userId
            // session for their SDK calls.
            base.ConnectSync();
            // ProtocolList is filled before the camera pass, which derives manufacturer and model
            // from each IP device's protocol type.
            ProtocolList = GetProtocolList();
            GetCamerasFromDevice();
        }

        /// <summary>
        /// Reads the IP channel table, keeps it as IpParamCfgs[0], and brings the encoders and IP
        /// cameras of the device in line with it.
        /// </summary>
        protected virtual void GetCamerasFromDevice()
        {
            // The old table is cleared up front, so a failed read leaves IpParamCfgs empty rather
            // than stale.
            _configurationDevice.IpParamCfgs.Clear();
            int size = Marshal.SizeOf(typeof(NET_DVR_IPPARACFG_V31));
            // The SDK writes the structure into this unmanaged buffer, which is sized from the
            // managed layout.
            IntPtr buffer = Marshal.AllocHGlobal(size);
            NET_DVR_IPPARACFG_V31 ipParaCfg;
            try
            {
                uint bytesReturned;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_IPPARACFG_V31, 0, buffer, (uint)size, out bytesReturned))
                {
                    // When this throws, the finally block still frees the buffer and IpParamCfgs
                    // stays empty, so SetCameraOnline then marks every camera offline.
                    throw new Exception("SDK call failed cannot get Ip camera information: " + GetErrorMessage());
                }
                // The structure is copied out of the buffer before the buffer is freed.
                ipParaCfg = (NET_DVR_IPPARACFG_V31)Marshal.PtrToStructure(buffer, typeof(NET_DVR_IPPARACFG_V31));
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
            _configurationDevice.IpParamCfgs.Add(ipParaCfg);

            // Encoders are matched before the channel pass, and channels backed by an encoder are
            // skipped below.
            LoadEncoders(ipParaCfg.IPDevInfo, ipParaCfg.IPChanInfo);

            for (int i = 0; i < ipParaCfg.IPChanInfo.Length; i++)
            {
                NET_DVR_IPCHANINFO chanInfo = ipParaCfg.IPChanInfo[i];
                // IpId 0 marks an unused channel. Other values are 1-based device positions, so
                // IpId 3 reads IPDevInfo[2].
                if (chanInfo.IpId == 0)
                    continue;

                NET_DVR_IPDEVINFO_V31 devInfo = ipParaCfg.IPDevInfo[chanInfo.IpId - 1];
                if (IsEncoder(devInfo.IpcValue))
                    continue;

                // Table index 0 maps to slot DigitalChannelIndexBase, and each later index maps to
                // the next slot after it.
                int slot = i + DigitalChannelIndexBase;
                // A camera already in that slot is reused and updated, so reconnecting does not
                // add duplicates.
                Camera camera = FindCamera(slot);
                if (camera == null)
                {
                    camera = new Camera();
                    camera.Device = Device;
                    camera.IsIpCamera = true;
                    camera.IsVisible = true;
                    camera.Capabilities.SupportsConfiguration = true;
                    camera.Slot = slot;
                    // Numbered as its slot, after the analog cameras, as the TVN drivers number theirs.
                    camera.Number = slot;
                    Device.Cameras.Add(camera);
                    // Pairing the camera with a CameraData is what GetCameraData below relies on,
                    // and it raises the count that CheckMaxCameraLimit uses.
                    CameraDataAdd(camera, new CameraData(this));
                }

                // Titled with the channel's name, as the TVN drivers title theirs.
                camera.Title = GetConfigurationForPicture_V30(DeviceChannelIndex(slot)).ChannelName;
                camera.UserName = devInfo.UserName;
                camera.Password = devInfo.Password;
                camera.Address = devInfo.IpAddress.IpAddress;
                camera.Port = devInfo.Port;
                // A non-zero Enable byte marks the camera online.
                camera.IsOnline = Convert.ToBoolean(chanInfo.Enable);
                camera.VideoProtocol = (TransportProtocol)devInfo.LinkMode;

                GetCameraData(camera).ProtocolType = devInfo.ProtocolType;
                camera.Manufacturer = GetManufacturerFromProtocol(devInfo.ProtocolType);
                camera.Model = GetModelFromProtocol(devInfo.ProtocolType);
                // This runs after Manufacturer and Model are set, because the catalog lookup uses
                // them.
                UpdateIpCameraCapabilities(camera);
            }
        }

        /// <summary>
        /// Adds an Encoder for each TVE encoder of the IP device table that the device does not
        /// have yet, refreshes the address and credentials of the known ones, and removes the
        /// encoders the table no longer holds.
        /// </summary>
        protected void LoadEncoders(NET_DVR_IPDEVINFO_V31[] devInfos, NET_DVR_IPCHANINFO[] chanInfos)
        {
            // Every encoder matched in this pass is collected here; any encoder of the device left
            // out is removed at the end.
            var found = new List<Encoder>();
            for (int i = 0; i < devInfos.Length; i++)
            {
                NET_DVR_IPDEVINFO_V31 devInfo = devInfos[i];
                // Disabled entries and non-encoder entries are skipped, so an encoder whose entry
                // is disabled is dropped below.
                if (devInfo.Enable == 0 || !IsEncoder(devInfo.IpcValue))
                    continue;

                // Encoders are matched by address, so an entry whose address changed yields a new
                // Encoder, and the one with the old address is removed.
                Encoder encoder = Device.Encoders.Find(e => e.Address == devInfo.IpAddress.IpAddress);
                if (encoder == null)
                {
                    encoder = new Encoder();
                    encoder.ParentDevice = Device;
                    // The number is taken before the add: with two encoders already present, the
                    // new one is titled with 3.
                    encoder.Title = String.Format("{0} Encoder - {1}", Device.Title, Device.Encoders.Count + 1);
                    encoder.Manufacturer = "Lorreria";
                    encoder.Type = DeviceType.EncoderHikvision;
                    // The default arm covers the one encoder kind that IsEncoder accepts and that
                    // has no case here.
                    switch ((HikDeviceType)devInfo.IpcValue)
                    {
                        case HikDeviceType.TVE1600:
                            encoder.Model = "TVE-1600";
                            break;
                        case HikDeviceType.TVE800:
                            encoder.Model = "TVE-800";
                            break;
                        default:
                            encoder.Model = "TVE-400";
                            break;
                    }
                    Device.Encoders.Add(encoder);
                }

                // Address, credentials and port are refreshed on every pass, for known encoders as
                // well as new ones.
                encoder.Address = devInfo.IpAddress.IpAddress;
                encoder.UserName = devInfo.UserName;
                encoder.Password = devInfo.Password;
                encoder.Port = devInfo.Port;
                encoder.IsConnected = true;
                found.Add(encoder);
            }

            List<Encoder> removed = Device.Encoders.FindAll(e => !found.Contains(e));
            // When nothing is removed, no change events fire; additions above fire none either.
            if (removed.Count == 0)
                return;

            // The changing and changed events bracket the whole removal, so listeners see it as
            // one change.
            FireConfigurationDeviceChanging(Device);
            foreach (Encoder encoder in removed)
            {
                foreach (Camera camera in encoder.Cameras)
                {
                    // Dropping each encoder camera's data keeps _cameraData, and so the count in
                    // CheckMaxCameraLimit, in step with the cameras the device still has.
                    _cameraData.Remove(camera);
                }
                encoder.Cameras.Clear();
                Device.Encoders.Remove(encoder);
            }
            FireConfigurationDeviceChanged(Device);
        }

        /// <summary>
        /// Index of the enabled IP device entry with this address, or -1.
        /// </summary>
        protected int FindCameraIpDeviceInfoIndex(NET_DVR_IPDEVINFO_V31[] devInfos, string address)
        {
            // Disabled entries are ignored and the first enabled match wins; when nothing matches,
            // the result is -1.
            for (int i = 0; i < devInfos.Length; i++)
            {
                if (devInfos[i].Enable != 0 && devInfos[i].IpAddress.IpAddress == address)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Throws when adding newCameraCount cameras would pass the device's IP camera limit; the
        /// cameras are read from the device again first.
        /// </summary>
        protected virtual void CheckMaxCameraLimit(int newCameraCount)
        {
            int maxCameraLimit = Device.Capabilities.MaxNumberOfIpCameras;
            // The count covers every entry in _cameraData. With the limit at 16, 14 entries plus 2
            // new ones pass, and 14 plus 3 throws.
            if ((_cameraData.Count + newCameraCount) <= maxCameraLimit) return;

            // The device is read again before throwing, so the driver's cameras and encoders match
            // the device after a refused add.
            GetCamerasFromDevice();
            throw new HalException(String.Format(CoordinatorText.GetText(TextId.HikvisionDeviceReachedMaximumCameras), maxCameraLimit));
        }

        /// <summary>
        /// Sets the stream, PTZ and format capabilities of an IP camera from its model's entry in
        /// the IP camera catalog.
        /// </summary>
        protected virtual void UpdateIpCameraCapabilities(Camera camera)
        {
            EquipmentManufacturer equipmentManufacturer = EquipmentManufacturerConverter.GetEquipmentManufacturer(camera.Manufacturer);
            CameraModelInfo cameraModelInfo = GetCameraModelInfo(equipmentManufacturer, equipmentManufacturer == EquipmentManufacturer.Lorreria ? "" : camera.Model, camera.Codec);
            // Without a catalog entry or its capabilities, the camera keeps whatever capabilities
            // it already had.
            if (cameraModelInfo == null || cameraModelInfo.Capabilities == null) return;

            // A dual-stream model gets two live and two playback streams; any other model gets one
            // of each.
            camera.Capabilities.LiveStreams = cameraModelInfo.Capabilities.DualStream ? 2 : 1;
            camera.Capabilities.PlaybackStreams = cameraModelInfo.Capabilities.DualStream ? 2 : 1;
            camera.Capabilities.SupportsPtz = cameraModelInfo.Capabilities.SupportPtz;
            camera.Capabilities.VideoFormatMotionJpeg = cameraModelInfo.Capabilities.MotionJPeg;
            camera.Capabilities.SupportsMotionDetectionEvent = cameraModelInfo.Capabilities.ActivityDetection;
            camera.Capabilities.VideoResolutionMegaPixel = cameraModelInfo.Capabilities.IsMegaPixel;
            // These four flags are set for every camera that has a catalog entry, whatever that
            // entry holds.
            camera.Capabilities.VideoFormatH264 = true;
            camera.Capabilities.VideoFormatMpeg4Part2 = true;
            camera.Capabilities.VideoResolutionNtsc = true;
            camera.Capabilities.VideoResolutionPal = true;
        }

        /// <summary>
        /// Marks the camera online when its IP channel in the recorder's table is enabled.
        /// </summary>
        protected void SetCameraOnline(Camera camera)
        {
            // The camera starts offline and stays offline when no table is stored or no channel
            // matches.
            camera.IsOnline = false;
            if (_configurationDevice.IpParamCfgs.Count == 0) return;

            INET_DVR_IPPARACFG ipParaCfg = _configurationDevice.IpParamCfgs[0];
            NET_DVR_IPCHANINFO[] chanInfos = ipParaCfg.IPChanInfo;
            for (int i = 0; i < chanInfos.Length; i++)
            {
                NET_DVR_IPCHANINFO chanInfo = chanInfos[i];
                if (chanInfo.IpId == 0) continue;

                NET_DVR_IPDEVINFO_V31 devInfo = ipParaCfg.IPDevInfo[chanInfo.IpId - 1];
                // Address and slot must both match, so a camera whose address appears on two
                // channels is told apart by its slot.
                if (devInfo.IpAddress.IpAddress == camera.Address && camera.Slot == i + DigitalChannelIndexBase)
                {
                    camera.IsOnline = Convert.ToBoolean(chanInfo.Enable);
                    break;
                }
            }
        }

        /// <summary>
        /// True for the TVE encoder kinds of HikDeviceType.
        /// </summary>
        protected bool IsEncoder(byte ipcValue)
        {
            // Any value other than the three listed kinds returns false, so those devices are
            // treated as IP cameras.
            switch ((HikDeviceType)ipcValue)
            {
                case HikDeviceType.TVE1600:
                case HikDeviceType.TVE800:
                case HikDeviceType.TVE400:
                    return true;
            }
            return false;
        }

    }
}
