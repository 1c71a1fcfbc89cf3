/*
 * Drives a networked video recorder through the HikvisionInterop SDK calls: SDK setup and
 * teardown, login and logout, building the camera list, alarm input and output state, starting
 * live video, and digital zoom. Initialize must run before ConnectSync, which logs in and stores
 * the session in _userId; the alarm, protocol-list, live-video and logout calls below all pass
 * that session. ConnectSync reads the device configuration to set the camera count and the channel
 * bases, creates the cameras, and pairs each camera with a CameraData entry in _cameraData.
 * DisconnectSync walks those entries to stop streams before logging out, and Shutdown releases the
 * SDK once the reference count drops below one. The zoom helpers keep one rectangle per CameraData
 * and move or scale it inside the decoded picture size.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;




namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Device Driver for Hikvision TVR-10.
    /// </summary>
    public partial class HikvisionDriver : DeviceDriver
    {

        /// <summary>
        /// Gets the DefaultCameras, which is used to determine the mininimum number of cameras available on the device.
        /// </summary>
        /// <value>The number of cameras.</value>
        public int DefaultCameras
        {
            // Starts at 16. ConnectSync replaces it with the configured channel count and adds one
            // for a V-Stream camera, so the value reflects the device only after a successful
            // connect.
            get { return _defaultCameras; }
        }

        /// <summary>
        /// Gets the UserId of the current session.
        /// </summary>
        /// <value>The user id.</value>
        public int UserId
        {
            // Stays -1 until ConnectSync logs in. SDK calls below that need a session pass this
            // value; TestCredentialsSync uses its own local session and never touches it.
            get { return _userId; }
        }


        /// <summary>
        /// ConnectSync sets this to true only after cameras, alarm counts and the MAC address were
        /// all read, so a connect that throws partway leaves it false. DisconnectSync sets it back
        /// to false after logout succeeds.
        /// </summary>
        public override bool IsConnected
        {
            get { return _isConnected; }
        }

        /// <summary>
        /// FindProtocolByType and FindProtocolTypeByName scan only this table, so protocol and
        /// manufacturer mapping yields empty strings or -1 until it holds the device's list, for
        /// example one read by GetProtocolList.
        /// </summary>
        public NET_DVR_IPC_PROTO_LIST ProtocolList
        {
            get { return _protocolList; }
            set
            {
                _protocolList = value;
            }
        }

        public List<Camera> Cameras
        {
            get
            {
                // Builds a new list from the dictionary keys on every read. Changing the returned
                // list does not change _cameraData, and a loop that reads this property each pass
                // copies the keys each time.
                return new List<Camera>(_cameraData.Keys);
            }
        }

        /// <summary>
        /// Analog Channel Index Base (used for Channel calculation)
        /// </summary>
        public int AnalogChannelIndexBase
        {
            // Always 0, so AddDefaultCameras gives each default camera a Slot equal to its Number.
            get { return 0; }
        }

        /// <summary>
        /// Digital Channel Index Base (used for Channel calculation)
        /// </summary>
        public int DigitalChannelIndexBase
        {
            // Camera numbers at or above this value count as digital in DeviceChannelIndex. It
            // starts at 32 and only drops when the DigitalChannelToSlotIndexBase setter is given a
            // smaller value.
            get { return _startIpIdx; }
        }

        //------------------------------------------------------------
        // Slot and channel helpers
        //------------------------------------------------------------
        /// <summary>
        /// Analog Channel To Slot Index Base (used for Channel calculation)
        /// </summary>
        public int AnalogChannelToSlotIndexBase { get { return _slotbase; } set { _slotbase = value; } }

        /// <summary>
        /// Digital Channel To Slot Index Base (used for Channel calculation)
        /// </summary>
        public int DigitalChannelToSlotIndexBase
        {
            get { return _ipslotbase; }
            // Turns an absolute device channel into an offset from the digital start index, and
            // may lower that start index. Reading the property back returns the offset, not the
            // value that was assigned.
            set
            {
                // Zero is a special case: the offset becomes 1 and the start index stays as it is.
                if (0 == value)
                {
                    _ipslotbase = 1;
                    return;
                }
                // A value below the current start index, such as 10 with the start index at 32,
                // moves digital numbering to begin at 10 with offset 0, so camera 10 maps to
                // device channel 10.
                if (value < _startIpIdx)
                {
                    _ipslotbase = 0;
                    _startIpIdx = value;
                }
                else
                {
                    // Example: ConnectSync assigns 33 while the start index is 32, which stores an
                    // offset of 1, so camera 32 maps to device channel 33.
                    _ipslotbase = value - _startIpIdx;
                }
            }
        }

        #region Used by derived classes

        private object _lockObject = new object();
        private int _connectId = -1;

        /// <summary>
        /// These alarm limits are only defaults. ConnectSync overwrites the output and input counts
        /// with the values from the device configuration.
        /// </summary>
        protected int _maxOutputAlarms = 4;
        protected int _maxInputAlarms = 16;
        protected int _maxDigitalAlarmIO = 16;
        protected int _maxChannels = 32;
        protected int _maxFastForwardRewindSpeed = 16;
        protected float _minSlowForwardSpeed = 0.0625f; //used for calculating slow forward speeds
        
        /// <summary>
        /// The keys are the cameras the driver knows about, used by Cameras and FindCamera. Each
        /// value holds the per-stream state that DisconnectSync walks to stop live and playback
        /// video. AddDefaultCameras and the constructor each add exactly one CameraData per camera.
        /// </summary>
        protected Dictionary<Camera, List<CameraData>> _cameraData = new Dictionary<Camera, List<CameraData>>();
        protected int _defaultCameras = 16;

        /// <summary>
        /// Handles and the session id use -1 to mean none open.
        /// </summary>
        protected int _listenHandle = -1;
        protected int _userId = -1;
        protected int _upgradeHandle = -1;
        protected int _waitTimeForPlaybackTextInMilliSeconds = 300; // used for pausing thread for playback text

        protected int _fontSize = 10;

        /// <summary>
        /// The constructor sets a 15 second interval and hooks Elapsed, but nothing here starts the
        /// timer.
        /// </summary>
        protected System.Timers.Timer _firmwareUpgradeProgressCheckTimer = new System.Timers.Timer();

        protected int[] bitrateInKbps = new int[24] { 0,0,32,48,64,80,96,128,160,192,224,256,320,384,448,512,640,768,896,1024,1280,1536,1792,2048 };

        #endregion // Used by derived classes

        /// <summary>
        /// Start index of DigitalChannel
        /// </summary>
        private int _startIpIdx = 32;

        /// <summary>
        /// State for a search: -1 means no search handle, and results build up in the list along
        /// with the type and description.
        /// </summary>
        protected int _searchHandle = -1;
        protected SearchResultType _searchResulType = SearchResultType.Other;
        protected List<SearchResult> _searchResults = new List<SearchResult>();
        protected string _searchResultDescription = string.Empty;

        /// <summary>
        /// Calculate the device channel from the  camera number.
        /// Analog cameras: Device channel = camera number + analog channel to slot index base
        /// Digital cameras: Device channel = camera number + digital channel to slot index base
        /// </summary>
        /// <param name="cameraNumber"></param>
        /// <returns></returns>
        public int DeviceChannelIndex(int cameraNumber)
        {
            // Example after ConnectSync, with StartChannel 1 and a digital offset of 1: camera 0
            // maps to channel 1, camera 31 to channel 32, and camera 32 to channel 33. ConnectSync
            // passes a camera's Slot here, which equals its Number for default cameras.
            if (cameraNumber < DigitalChannelIndexBase)
            {
                return cameraNumber + AnalogChannelToSlotIndexBase;
            }
            else
            {
                return cameraNumber + DigitalChannelToSlotIndexBase;
            }
        }

        /// <summary>
        /// Adds the default cameras.
        /// </summary>
        public override void AddDefaultCameras(int count)
        {
            // Runs only for a device that has no cameras yet. Cameras that were already configured
            // are kept as they are, along with the CameraData the constructor gave them.
            if (this.Device.Cameras.Count > 0)
            {
                return;
            }
            // Clears the dictionary first so that _cameraData and Device.Cameras are rebuilt
            // together and hold the same cameras.
            _cameraData.Clear();

            for (int i = 0; i < count; i++)
            {
                // Titles count from 1, while Number and Slot count from 0: index 0 becomes "Camera
                // 1" with slot 0.
                string title = string.Format("Camera {0}", i + 1);

                Camera camera = new Camera();
                camera.Capabilities.SupportsConfiguration = true;
                camera.Capabilities.VideoFormatH264 = true;
                camera.Capabilities.SupportsMotionDetectionEvent = true;
                camera.Capabilities.SupportsPtz = true;
                // The user may steer it: PTZ commands go to the recorder (HikvisionDriver.PlaybackAndPtz.cs).
                camera.PtzEnabled = true;
                camera.Device = this.Device;
                camera.Title = title;
                camera.Number = i;
                camera.Slot = i + AnalogChannelIndexBase;
                camera.IsVisible = true;
                camera.IsEnabled = true;
                this.Device.Cameras.Add(camera);
                // Each new camera gets one CameraData tied to this driver, which live video,
                // playback and zoom state hang off later.
                CameraDataAdd(camera, new CameraData(this));
            }
        }

        

        public HikvisionDriver(Device device) :
            base(device)
        {
            // The firmware-upgrade check fires every 15000 ms once the timer is started elsewhere.
            _firmwareUpgradeProgressCheckTimer.Interval = 15000.0; // 15 sec
            _firmwareUpgradeProgressCheckTimer.Elapsed += new System.Timers.ElapsedEventHandler(_firmwareUpgradeProgressCheckTimer_Elapsed);

            // Wraps OnExceptionCallback in the interop delegate type and keeps it in
            // ExceptionCallback.
            ExceptionCallback = new HikvisionInterop.ExceptionCallback(OnExceptionCallback);

            // A notification port of 1 is replaced with 5001; every other value is kept.
            if (device.NotificationPort == 1)
            {
                device.NotificationPort = 5001;
            }
            // Cameras loaded with the device get their CameraData here, so AddDefaultCameraData
            // later finds the dictionary non-empty and adds nothing.
            foreach (Camera camera in device.Cameras)
            {
                CameraData cameraData = new CameraData(this);
                CameraDataAdd(camera, cameraData);
            }
        }

        /// <summary>
        /// Maps a protocol type to a manufacturer display text. It first looks up the description
        /// in ProtocolList, then compares it in upper case. Several descriptions share a
        /// manufacturer: "UltraView(105)" gives EquipmentManufacturer.Ge while plain "UltraView"
        /// gives Lorreria. Unknown types or descriptions give an empty string.
        /// </summary>
        protected virtual string GetManufacturerFromProtocol(byte protocolType)
        {
            string protocol = FindProtocolByType(protocolType);
            if (string.IsNullOrEmpty(protocol)) return string.Empty;

            switch (protocol.ToUpperInvariant())
            {
                case "CAMPLUS2 IP":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Ge);
                case "LEGEND IP":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Ge);
                case "TRUVISION":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Lorreria);
                case "ULTRAVIEW(105)":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Ge);
                case "ULTRAVIEW":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Lorreria);
                case "ACTI":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Acti);
                case "ARECONT":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.ArecontVision);
                case "AXIS":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Axis);
                case "ONVIF":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Onvif);
                case "PANASONIC":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Panasonic);
                case "PSIA":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Psia);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Known descriptions get fixed-case model names. Any other description is returned
        /// unchanged, so a type described as "Legend IP" or "AXIS" gives that text as the model.
        /// </summary>
        protected virtual string GetModelFromProtocol(byte protocolType)
        {
            string protocol = FindProtocolByType(protocolType);
            if (string.IsNullOrEmpty(protocol)) return string.Empty;

            switch (protocol.ToUpperInvariant())
            {
                case "CAMPLUS2 IP":
                    return "CamPlus2";
                case "TRUVISION":
                    return "TruVision";
                case "ULTRAVIEW(105)":
                    return "UltraView(105)";
                case "ULTRAVIEW":
                    return "UltraView";
                default:
                    return protocol;
            }
        }

        /// <summary>
        /// Does the reverse of the two methods above. The manufacturer is compared in upper case,
        /// while the model under Ge is compared with its exact case. Example: Ge with model
        /// "UltraView(105) PAL" looks up "UltraView(105)". Other manufacturers are looked up by
        /// their own name. An empty manufacturer or a name not found gives -1.
        /// </summary>
        protected virtual int FindCameraProtocolType(Camera camera)
        {
            if (string.IsNullOrEmpty(camera.Manufacturer)) return -1;

            switch (camera.Manufacturer.ToUpperInvariant())
            {
                case "ARECONT VISION":
                    return FindProtocolTypeByName("Arecont");
                case "GE":
                    switch (camera.Model)
                    {
                        case "Legend IP":
                            return FindProtocolTypeByName("Legend IP");
                        case "CamPlus2":
                            return FindProtocolTypeByName("CamPlus2 IP");
                        case "UltraView(105) NTSC":
                        case "UltraView(105) PAL":
                            return FindProtocolTypeByName("UltraView(105)");
                        default:
                            return FindProtocolTypeByName(camera.Model);
                    }
                case "LORRERIA":
                    return FindProtocolTypeByName("TruVision");
                default:
                    return FindProtocolTypeByName(camera.Manufacturer);
            }
        }

        protected bool IsDiscovery105BasedCamera(Camera camera)
        {
            // True only when the manufacturer equals the Ge display text exactly and the model
            // begins with "UltraView(105)". Once the manufacturer matches, Model must not be null.
            if (camera.Manufacturer != EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Ge)) return false;
            return camera.Model.StartsWith("UltraView(105)");
        }

        protected virtual void SetEncoderCameraManufacturer(Camera camera)
        {
            // "Lorreria" resolves to the "TruVision" protocol in FindCameraProtocolType. Type
            // becomes that protocol's description, or an empty string when ProtocolList has no
            // such entry.
            camera.Manufacturer = "Lorreria";
            int protocolType = FindCameraProtocolType(camera);
            camera.Type = FindProtocolByType(protocolType);
        }

        protected Camera FindCamera(int slot)
        {
            // Returns the first known camera with that slot, or null when none matches. It
            // searches the _cameraData keys, not Device.Cameras.
            List<Camera> knownDeviceCameras = new List<Camera>(_cameraData.Keys);
            return knownDeviceCameras.Find(c => c.Slot == slot);
        }

        protected NET_DVR_IPC_PROTO_LIST GetProtocolList()
        {
            // If the SDK call fails, HandlingErrorMessage runs and this newly constructed instance
            // is returned instead of device data.
            NET_DVR_IPC_PROTO_LIST proto = new NET_DVR_IPC_PROTO_LIST();
            int size = Marshal.SizeOf(typeof(NET_DVR_IPC_PROTO_LIST));
            IntPtr pproto = IntPtr.Zero;
            try
            {
                // The SDK fills an unmanaged buffer of the structure's marshalled size, which is
                // then copied into a managed instance.
                pproto = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
                if (!HikvisionInterop.NET_DVR_GetIPCProtoList(_userId, pproto))
                    HandlingErrorMessage();
                else
                    proto = (NET_DVR_IPC_PROTO_LIST)System.Runtime.InteropServices.Marshal.PtrToStructure(pproto, typeof(NET_DVR_IPC_PROTO_LIST));
                return proto;
            }
            finally
            {
                // Runs on every path. If AllocHGlobal threw, the pointer is still IntPtr.Zero,
                // which FreeHGlobal ignores.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pproto);
            }
        }

        protected virtual string FindProtocolByType(int protocolType)
        {
            // Negative types, including the -1 that FindCameraProtocolType returns on no match,
            // give an empty string without scanning.
            if (protocolType < 0)
            {
                return string.Empty;
            }
            // Scans only the first ProtocolNumber entries, and the first entry with a matching
            // type wins.
            for (int i = 0; i < ProtocolList.ProtocolNumber; i++)
            {
                NET_DVR_PROTO_TYPE protocol = ProtocolList.Protocol[i];
                if (protocolType == protocol.Type)
                {
                    return protocol.Description;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the type of the first entry whose description equals the name ignoring case, or
        /// begins with the name using a case-sensitive culture comparison. List order decides ties:
        /// "UltraView" also matches an "UltraView(105)" entry if that entry comes first.
        /// </summary>
        protected virtual int FindProtocolTypeByName(string protocolName)
        {
            if (string.IsNullOrEmpty(protocolName))
            {
                return (-1);
            }

            for (int i = 0; i < ProtocolList.ProtocolNumber; i++)
            {
                NET_DVR_PROTO_TYPE protocol = ProtocolList.Protocol[i];

                string protocolDescription = protocol.Description;

                if (protocolName.Equals(protocolDescription, StringComparison.OrdinalIgnoreCase))
                {
                    // The cast to byte keeps results in 0..255, so -1 is the only negative result
                    // and callers can test for it.
                    return ((byte)protocol.Type);
                }
                else if (protocolDescription.StartsWith(protocolName))
                {
                    return ((byte)protocol.Type);
                }
            }

            return (-1);
        }

        /// <summary>
        /// Determines whether the specified camera model is a panoramic camera.
        /// </summary>
        /// <param name="cameraModel">The camera model.</param>
        /// <returns>
        /// 	<c>true</c> if the specified camera model is panoramic; otherwise, <c>false</c>.
        /// </returns>
        private bool IsPanoramicCamera(string cameraModel)
        {
            // A case-sensitive prefix test on "TVF"; a null model throws.
            return cameraModel.StartsWith("TVF");
        }

        public override bool DeviceSupportsIpCameraModel(EquipmentManufacturer cameraManufacturer, string cameraModel)
        {
            // Any Lorreria model counts as supported unless it is panoramic. Every other case is
            // decided by the base driver.
            if ((cameraManufacturer == EquipmentManufacturer.Lorreria) && (!IsPanoramicCamera(cameraModel)))
            {
                return (true);
            }
            return (base.DeviceSupportsIpCameraModel(cameraManufacturer, cameraModel));
        }

        #region DeviceDriver members

        /// <summary>
        /// Initialize Hikvision driver.
        /// </summary>
        public override void Initialize()
        {
            // Throws before the reference count is raised, so a failed SDK init needs no matching
            // Shutdown.
            if (false == HikvisionInterop.NET_DVR_Init())
            {
                throw new Exception("Hikvision environment initialization failed");
            }

            // The archiver init runs on every Initialize, and Shutdown runs its cleanup on every
            // call, so the two stay paired one for one.
            HikvisionInterop.ARCHIVER_Init();

            AudioSetSharedMode();

            // Shutdown cleans up the SDK only when this count falls below 1, so each Initialize
            // needs a matching Shutdown.
            _referenceCount++;

            HikvisionInterop.NET_DVR_SetRecvTimeOut(15000, 12); // receive timeout is 15 seconds
            //Socket Connection Time Limit
            HikvisionInterop.NET_DVR_SetConnectTime(15000, 12);

            // SDK logging is turned on only when a log path is configured; it writes into an
            // "sdklog" folder under that path.
            if (!string.IsNullOrEmpty(DeviceDriver.SdkLogFilepath))
            {
                HikvisionInterop.NET_DVR_SetLogToFile(3, string.Format(@"{0}/sdklog", DeviceDriver.SdkLogFilepath), false);
            }
        }

        /// <summary>
        /// Release Hikvision environment.
        /// </summary>
        public override void Shutdown()
        {
            // If the SDK cleanup fails, the exception skips DisposeMetadataRenderer and
            // ARCHIVER_Cleanup for this call, while the count stays lowered.
            _referenceCount--;
            if (_referenceCount < 1)
            {
                if (false == HikvisionInterop.NET_DVR_Cleanup())
                {
                    throw new Exception(string.Format("Couldn't cleanup TVR10 at {0} - {1}",
                        this.Device.Address,
                        GetErrorMessage()));
                }
            }
            DisposeMetadataRenderer();

            HikvisionInterop.ARCHIVER_Cleanup();
        }


        /// <summary>
        /// Disposes resources used by subclass to render event metadata.
        /// </summary>
        /// <remarks>
        /// This method should be overriden by subclasses that define renderer for event metadata.
        /// </remarks>
        protected virtual void DisposeMetadataRenderer()
        {
            //Do nothing by default
        }

        public override bool TestCredentialsSync()
        {
            // A device that fails the connection test returns false before any login is tried.
            if (!TestConnectionSync())
            {
                return (false);
            }

            int userId = -1;

            IntPtr deviceInfoUnmanagedPointer = IntPtr.Zero;

            try
            {
                DeviceInfo deviceInfo = new DeviceInfo();
                deviceInfoUnmanagedPointer = Marshal.AllocHGlobal(Marshal.SizeOf(deviceInfo));
                // Gives the SDK a buffer to write device information into; this method never reads
                // the result back.
                Marshal.StructureToPtr(deviceInfo, deviceInfoUnmanagedPointer, false);

                string ipAddress = string.Empty;
                int port = 0;
                // Unlike ConnectSync, a DDNS failure here is not caught separately; it falls into
                // the catch below and the method returns false.
                ResolveDdnsConnection(Device.Address, Device.Port, Device.UserName, Device.Password, out ipAddress, out port);

                ipAddress = ResolveHostAddress(ipAddress);
                // Logs in with the resolved address but with Device.Port; the port from DDNS
                // resolution is not used.
                userId = HikvisionInterop.NET_DVR_Login(ipAddress, Device.Port,
                    Device.UserName, Device.Password, deviceInfoUnmanagedPointer);

                // A session id of 0 or more means the credentials worked. The throwaway session is
                // logged out at once and _userId is left unchanged.
                if (userId >= 0)
                {
                    HikvisionInterop.NET_DVR_Logout(userId);
                    return (true);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Frees the buffer whether the login succeeded, failed or threw.
                Marshal.FreeHGlobal(deviceInfoUnmanagedPointer);
            }
            return (false);
        }

        /// <summary>
        /// Connects to Hikvision Digital Video Recorder.
        /// </summary>
        public override void ConnectSync()
        {
            IntPtr deviceInfoUnmanagedPointer = IntPtr.Zero;

            try
            {
                CancelEventArgs ce = new CancelEventArgs();
                // A handler can cancel the connect. The return happens before any buffer is
                // allocated, and the finally then frees IntPtr.Zero, which does nothing.
                FireDeviceConnecting(Device, ConnectionType.CommandAndControl, ce);
                if (ce.Cancel)
                {
                    return;
                }

                DeviceInfo deviceInfo = new DeviceInfo();

                deviceInfoUnmanagedPointer = Marshal.AllocHGlobal(Marshal.SizeOf(deviceInfo));
                Marshal.StructureToPtr(deviceInfo, deviceInfoUnmanagedPointer, false);

                string ipAddress = string.Empty;
                int port = 0;

                // A DDNS failure is only logged as a warning. The connect goes on with whatever
                // ipAddress holds at that point.
                try
                {
                    ResolveDdnsConnection(Device.Address, Device.Port, Device.UserName, Device.Password, out ipAddress, out port);
                }
                catch (Exception ex)
                {
                    FireLogWarning(ex.Message);
                }

                ipAddress = ResolveHostAddress(ipAddress);

                _userId = HikvisionInterop.NET_DVR_Login(ipAddress, Device.Port,
                    Device.UserName, Device.Password, deviceInfoUnmanagedPointer);

                // A negative id means the login failed. The exception leaves _isConnected false
                // and skips the connected event.
                if (_userId < 0)
                {
                    throw new Exception(string.Format(CoordinatorText.GetText(TextId.HikvisionCommonCouldNotConnectToDevice), this.Device.Title));
                }

                DeviceConfig deviceConfig = this.GetConfigurationForDevice();
                if (deviceConfig != null)
                {
                    // Firmware, serial number and model come from the configuration. Encoders take
                    // their model from the serial number through GetModelEncoder, which throws on
                    // an unknown prefix.
                    Device.FirmwareVersion = GetFirmwareVersion(deviceConfig);

                    Device.SerialNumber = deviceConfig.SerialNumber;
                    if (this.Device is Encoder)
                    {
                        this.Device.Model = GetModelEncoder(this.Device.SerialNumber);
                    }
                    else
                    {
                        this.Device.Model = DeviceTypeConverter.GetDisplayText(Device.Type); //Retains casing
                    }
                    // The device channel count becomes the number of default cameras to create.
                    _defaultCameras = deviceConfig.ChannelCount;

                    // Example: StartChannel 1 maps analog camera 0 to device channel 1. Passing 33
                    // through the digital setter, with the start index at 32, stores an offset of
                    // 1.
                    this.AnalogChannelToSlotIndexBase = deviceConfig.StartChannel;
                    this.DigitalChannelToSlotIndexBase = 33;
                    
                    ValidateSerialNumber();
                }

                bool virtualStreamChannelEnabled = false;
                if (this.Device.Capabilities.VStream)
                {
                    // Adds one extra camera at the highest slot; the loop below turns it into the
                    // V-Stream camera.
                    _defaultCameras++; // increment to show View camera
                }

                // Creates cameras only if the device has none, and CameraData only if the
                // dictionary is empty, so reconnecting does not duplicate entries.
                AddDefaultCameras(_defaultCameras);
                AddDefaultCameraData();


                Device.CamerasFoundInDevice = _defaultCameras;

                bool hasZeroChannelConfig = HasZeroChannelConfig();
                bool canDisapleAnalogChannels = CanDisapleAnalogChannels();
                // This default array is read only when analog channels can be disabled, and in
                // that case it is replaced by the device's array. It is indexed by camera slot.
                byte[] analogChannelEnabled = new byte[16];
                
                if (canDisapleAnalogChannels)
                {
                    analogChannelEnabled = GetAnalogChannelEnabledArray();
                }

                // Stops early if the device holds fewer cameras than _defaultCameras. The Cameras
                // list and Device.Cameras are read at the same index, so both must hold the same
                // cameras in the same order.
                for (int analogCamIdx = 0; analogCamIdx < _defaultCameras; analogCamIdx++)
                {
                    if (analogCamIdx >= Device.Cameras.Count)
                    {
                        break;
                    }
                    // Example: 16 channels plus V-Stream gives 17 cameras, and slot 16 is the one
                    // checked here. The test depends on the zero-channel config, not on the
                    // VStream flag.
                    if (hasZeroChannelConfig && Cameras[analogCamIdx].Slot == _defaultCameras - 1)
                    {
                        // The V-Stream camera cannot be configured, has no PTZ and no playback
                        // streams, and is visible only while the device reports the zero channel
                        // as enabled.
                        virtualStreamChannelEnabled = System.Convert.ToBoolean(this.GetZeroChannelConfig().Enabled);
                        this.Device.Cameras[analogCamIdx].Title = "V-Stream";
                        this.Device.Cameras[analogCamIdx].IsVirtualStream = true;
                        this.Device.Cameras[analogCamIdx].Capabilities.SupportsConfiguration = false;
                        this.Device.Cameras[analogCamIdx].Capabilities.SupportsPtz = false;
                        this.Device.Cameras[analogCamIdx].Capabilities.PlaybackStreams = 0;
                        this.Device.Cameras[analogCamIdx].IsVisible = virtualStreamChannelEnabled;
                    }
                    else
                    {
                        // Picture settings are read by device channel, not by slot, so the slot
                        // goes through the analog or digital offset first.
                        int i = DeviceChannelIndex(Cameras[analogCamIdx].Slot);
                        if (canDisapleAnalogChannels)
                        {
                            // An entry of 1 marks an enabled channel, which takes its channel name
                            // from the device. A disabled channel is hidden and keeps its default
                            // title.
                            if (analogChannelEnabled[Cameras[analogCamIdx].Slot] == 1)
                            {
                                INET_DVR_PICCFG pciCfg = GetConfigurationForPicture_V30(i);
                                Device.Cameras[analogCamIdx].Title = pciCfg.ChannelName;
                            }
                            else
                            {
                                Device.Cameras[analogCamIdx].IsVisible = false;
                            }
                        }
                        else
                        {
                            INET_DVR_PICCFG pciCfg = GetConfigurationForPicture_V30(i);
                            Device.Cameras[analogCamIdx].Title = pciCfg.ChannelName;
                        }
                    }
                }

                // The alarm limits from the device replace the defaults of 4 outputs and 16
                // inputs.
                _maxInputAlarms = deviceConfig.InputAlarmCount;
                _maxOutputAlarms = deviceConfig.OutputAlarmCount;

                string macAddress = GetMacAddress();
                Device.MacAddress = Utility.FormatMacAddress(macAddress);

                // Set only after every earlier step succeeded, and immediately before the
                // connected event, so handlers see a connected driver.
                _isConnected = true;

                FireDeviceConnected(Device, ConnectionType.CommandAndControl);
            }
            finally
            {
                // Frees the login buffer even when the login or any later step throws.
                Marshal.FreeHGlobal(deviceInfoUnmanagedPointer);
            }
        }

        /// <summary>
        /// Gets cameras found in device.
        /// </summary>
        /// <returns></returns>
        protected virtual int GetCamerasFoundInDevice()
        {
            // Counts the device's own cameras plus those of each encoder and each panoramic
            // camera. Example: 16 cameras plus two encoders with 4 each gives 24.
            int cameraFoundCount = this.Device.Cameras.Count;
            foreach (Encoder encoder in this.Device.Encoders)
            {
                cameraFoundCount += encoder.Cameras.Count;
            }
            foreach (CameraPanoramic cameraPanoramic in this.Device.PanoramicCameras)
            {
                cameraFoundCount += cameraPanoramic.Cameras.Count;
            }

            return (cameraFoundCount);
        }

        protected virtual string GetMacAddress()
        {
            // Reads the MAC of the first Ethernet entry in the network configuration; ConnectSync
            // formats it before storing it.
            return GetConfigurationForNetwork().Ethernet1.MacAddress;
        }

        /// <summary>
        /// Gets Digital Alarm IO Configuration and State.
        /// </summary>
        public override void UpdateDigitalAlarmIO()
        {
            // Does nothing until a configuration object exists.
            if (_configurationDevice == null)
            {
                return;
            }

            NET_DVR_IPALARMININFO_V40[] ipAlarmInInfo = null;
            NET_DVR_IPALARMOUTINFO_V40[] ipAlarmOutInfo = null;

            // Digital alarm info is loaded only for NVR or hybrid devices. Otherwise both arrays
            // stay null, and alarms at index 32 or above get no AlarmType.
            if (_deviceCapabilities.IsNvr || _deviceCapabilities.IsHybrid)
            {
                _configurationDevice.DigitalOutputConfiguration = this.GetDigitalOutputConfiguration();
                _configurationDevice.DigitalInputConfiguration = this.GetDigitalInputConfiguration();

                ipAlarmInInfo = _configurationDevice.DigitalInputConfiguration.IPAlarmInInfo;
                ipAlarmOutInfo = _configurationDevice.DigitalOutputConfiguration.IPAlarmOutInfo;
            }
           

            _configurationDevice.OutputAlarms.Clear();
            _configurationDevice.OutputAlarms = this.GetOutputAlarms();

            _configurationDevice.InputAlarms.Clear();
            _configurationDevice.InputAlarms = this.GetInputAlarms();

            _configurationDevice.WorkState = GetWorkStateConfig();

            this.Device.DigitalInputs.Clear();
            // Entries that are null are skipped, but Number keeps the list index, so the numbers
            // can have gaps. Example: index 3 becomes "A<-4", and index 34 reads digital entry 2.
            for (int alarmIdx = 0; alarmIdx < _configurationDevice.InputAlarms.Count; alarmIdx++)
            {
                if (_configurationDevice.InputAlarms[alarmIdx] != null)
                {
                    DigitalInput alarm = new DigitalInput();
                    alarm.Number = alarmIdx;
                    if (alarmIdx < 32)
                    {
                        alarm.AlarmType = string.Format("A<-{0}", alarmIdx + 1);
                    }
                    else
                    {
                        if (null != ipAlarmInInfo)
                        {
                            // Digital inputs are labelled with the IP channel of their source and
                            // that source's input number.
                            int ipChannel = GetIPChannelForDigitalAlarm(ipAlarmInInfo[alarmIdx - 32].IpId);
                            alarm.AlarmType = string.Format("D{0}<-{1}", ipChannel, ipAlarmInInfo[alarmIdx - 32].DigitalInput);
                        }
                    }
                    alarm.Title = _configurationDevice.InputAlarms[alarmIdx].AlarmInName;

                    this.Device.DigitalInputs.Add(alarm);
                }
            }
            // Output state is read once and indexed with the same index as the output list; a
            // value of 1 marks the output as triggered.
            NET_DVR_ALARMOUTSTATUS_V30 AlmOutState = GetAlarmOuputStatus();
            this.Device.DigitalOutputs.Clear();
            for (int outputIdx = 0; outputIdx < _configurationDevice.OutputAlarms.Count; outputIdx++)
            {
                if (_configurationDevice.OutputAlarms[outputIdx] != null)
                {
                    DigitalOutput alarm = new DigitalOutput();
                    alarm.Number = outputIdx;
                    if (outputIdx < 32)
                    {
                        alarm.AlarmType = string.Format("A->{0}", outputIdx + 1);
                        // Local outputs, below index 32, belong to no camera slot.
                        alarm.CameraSlot = -1;  // Not applicable
                    }
                    else
                    {
                        if (null != ipAlarmOutInfo)
                        {
                            int ipChannel = GetIPChannelForDigitalAlarm(ipAlarmOutInfo[outputIdx - 32].IpId);
                            alarm.AlarmType = string.Format("D{0}->{1}", ipChannel,
                                ipAlarmOutInfo[outputIdx - 32].AlarmOutChannel);
                            // The slot is the digital start index plus the channel minus one.
                            // Example: start index 32 and channel 1 give slot 32.
                            alarm.CameraSlot = GetCameraSlotByIpId(ipChannel);
                        }
                    }
                    // Converts the device's delay code to seconds, where -1 stands for outputs
                    // that must be reset by hand.
                    alarm.ResetIntervalInSec = GetAlarmOutDurationInSec(_configurationDevice.OutputAlarms[outputIdx].Delay);
                    alarm.Title = _configurationDevice.OutputAlarms[outputIdx].Name;
                    alarm.IsTriggered = (AlmOutState.Output[outputIdx] == 1) ? true : false;

                    this.Device.DigitalOutputs.Add(alarm);
                }
            }

            // The capability counts become the number of non-null entries actually added, not the
            // size of the device lists.
            _deviceCapabilities.DigitalOutputs = this.Device.DigitalOutputs.Count;
            _deviceCapabilities.DigitalInputs = this.Device.DigitalInputs.Count;
        }

        private int GetCameraSlotByIpId(int ipId)
        {
            return (DigitalChannelIndexBase + ipId) - 1;
        }

        /// <summary>
        /// DigitalIO TriggerAlarmOutput
        /// </summary>
        /// <param name="AlmOutput">Alarm Output to toggle</param>
        public override void TriggerAlarmOutput(DigitalOutput AlmOutput)
        {
            bool IsFind = false;
            int index = 0;
            // Matches by alarm Number, not by list position, because Number can skip indices.
            for (int i = 0; i < this.Device.DigitalOutputs.Count; i++)
            {
                if (AlmOutput.Number == this.Device.DigitalOutputs[i].Number)
                {
                    IsFind = true;
                    index = i;
                    break;
                }
            }

            if (false == IsFind)
            {
                throw new Exception(string.Format("Can't trigger Alarm output {0}: Not found within device.", AlmOutput.AlarmType));
            }
            // Toggles based on the state held by the argument: a triggered output is sent 0, any
            // other is sent 1.
            int value = AlmOutput.IsTriggered ? 0 : 1;

            if (!HikvisionInterop.NET_DVR_SetAlarmOut(_userId, AlmOutput.Number, value))
            {
                throw new Exception(string.Format("SDK call failed - Can't trigger Alarm output - {0}", GetErrorMessage()));
            }
            // The stored output changes only after the SDK accepted the command, so a failed call
            // leaves the old state.
            this.Device.DigitalOutputs[index].IsTriggered = System.Convert.ToBoolean(value);
        }
        
        /// <summary>
        /// Duration in seconds of triggered output
        /// </summary>
        /// <param name="delay"></param>
        /// <returns></returns>
        protected int GetAlarmOutDurationInSec(uint delay)
        {
            // Codes 0 to 6 map to 5, 10, 30, 60, 120, 300 and 600 seconds; code 3 gives 60. Every
            // other code gives -1.
            switch (delay)
            {
                case 0:
                    return 5;
                case 1:
                    return 10;
                case 2:
                    return 30;
                case 3:
                    return 60;
                case 4:
                    return 120;
                case 5:
                    return 300;
                case 6:
                    return 600;
            }
            return (-1); // manual reset
        }

        protected string GetModelEncoder(string serialNumber)
        {
            // The serial must contain exactly one '-', otherwise the result is an empty string.
            // The part after it is tested for the prefixes 40, 80 and 16 in that order. Example:
            // "ABC-8012" gives "TVE-800", while "ABC-1234" throws.
            string[] parts = serialNumber.Split('-');
            if (parts.Length != 2)
            {
                return (string.Empty);
            }

            if (parts[1].StartsWith("40"))
            {
                return ("TVE-400");
            }
            if (parts[1].StartsWith("80"))
            {
                return ("TVE-800");
            }
            if (parts[1].StartsWith("16"))
            {
                return ("TVE-1600");
            }

            throw new Exception(string.Format("Invalid encoder serial number - {0}", serialNumber));
        }

        protected void AddDefaultCameraData()
        {
            // Does nothing if any CameraData exists, so cameras that the constructor or
            // AddDefaultCameras already registered are not added twice.
            if (_cameraData.Count > 0)
            {
                return;
            }
            foreach (Camera camera in _device.Cameras)
            {
                CameraData cameraData = new CameraData(this);
                CameraDataAdd(camera, cameraData);
            }
        }


        public override void DisconnectSync()
        {
            // Throws when there is no device, before any stream is touched.
            if (this.Device == null)
            {
                throw new Exception("Can't disconnect because device may be offline.");
            }

            _disconnecting = true;

            foreach (List<CameraData> cameraList in _cameraData.Values)
            {
                foreach (CameraData cameraData in cameraList)
                {
                    // Stops live and playback on every stream that is not already closing, using
                    // the silent variants so that no per-stream events fire during disconnect.
                    if (cameraData.Video != null && cameraData.Video.IsClosing == false)
                    {
                        LiveVideoStopSilent(cameraData.Video);
                        PlaybackStopSilent(cameraData.Video);
                    }
                }
            }
            // A hook that does nothing by default. It runs before logout, while the session is
            // still valid.
            DisGuardingChannel();
            // Logs out only when a session exists. A logout failure throws before the disconnected
            // event and leaves _isConnected unchanged.
            if ((_userId != -1) && (false == HikvisionInterop.NET_DVR_Logout(_userId)))
            {
                string errorMessage = GetErrorMessage();
                throw new Exception(string.Format("Couldn't logout - {0}.", errorMessage));
            }
            FireDeviceDisconnected(this, ConnectionType.CommandAndControl);

            _isConnected = false;
            _disconnecting = false;
        }
        protected virtual void DisGuardingChannel()
        {
            //This is intentionaly left empty
        }

        /// <summary>
        /// Clears the video loss.
        /// </summary>
        /// <param name="cd">The cd.</param>
        private void ClearVideoLoss(CameraData cd)
        {
            // Only IP cameras show the video-loss image, so other cameras are left alone.
            if (!cd.Video.Camera.IsIpCamera)
            {
                return;
            }
            if (cd.Video.DrawingSurface.BackgroundImage != null)
            {
                cd.Video.DrawingSurface.BackgroundImage = null;
            }
        }

        /// <summary>
        /// Shows the vidoe loss.
        /// </summary>
        /// <param name="cd">The cd.</param>
        private void ShowVidoeLoss(CameraData cd)
        {
            if (!cd.Video.Camera.IsIpCamera)
            {
                return;
            }
            // Sets the image only when none is shown, so repeated calls do not reassign it.
            if (cd.Video.DrawingSurface.BackgroundImage == null)
            {
                cd.Video.DrawingSurface.BackgroundImage = FenvoBex.Hal.Properties.Resources.VideoPlayer_VideoLoss;
                cd.Video.DrawingSurface.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            }
        }

        public void LiveVideoForSnapshotIPCam(Video video)
        {
            // Clears any live or playback stream first, so the request below starts from an idle
            // video.
            LiveVideoStopSilent(video);
            PlaybackStopSilent(video);

            //Window handle is IntPtr.Zero when _showBehaviour is Normal
            IntPtr windowHandleUnmanagedPtr = IntPtr.Zero;

            try
            {
                // May allocate a window handle through the ref argument, which the finally block
                // frees on every path.
                CameraData cameraData = LiveVideoShowRequestVideo(video, ref windowHandleUnmanagedPtr);

                int tryRequestLiveStreamTimes = 0;
                // Sometimes the camera is not ready after discover, so retry
                while (cameraData.LiveHandle < 0 && tryRequestLiveStreamTimes++ < 3) 
                {
                    System.Threading.Thread.Sleep(1000);
                    cameraData.LiveHandle = HikvisionInterop.NET_DVR_RealPlay_V30(_userId,
                                windowHandleUnmanagedPtr,
                                    null,       //The Control render
                                    IntPtr.Zero,//IntPtr.Zero when _showBehaviour is Normal
                                    true);
                }

                // Returns without changing the video state when there is no video or drawing
                // surface.
                if (cameraData.Video == null || cameraData.Video.DrawingSurface == null)
                {
                    return;
                }

                cameraData.Video.DrawingSurface.BackgroundImage = null;

                // After all retries fail, the video is closed and its last frame removed. Unlike
                // LiveVideoShow, no failure event is raised.
                if (cameraData.LiveHandle < 0)
                {
                    SetVideoState(video, VideoState.Closed);
                    VideoRemoveLastFrame(cameraData);
                    return;
                }

                // On success the video is bound to the camera data and normal forward speed is
                // restored before the state changes to live.
                cameraData.Video = video;
                cameraData.ForwardMultiplier = 1.0f;
                SetVideoState(video, VideoState.Live);
            }
            finally
            {
                Marshal.FreeHGlobal(windowHandleUnmanagedPtr);
            }
        }
        public override void LiveVideoShow(Video video)
        {
            CancelEventArgs cancelEventArgs = new CancelEventArgs();
            // Handlers can cancel before any running stream is stopped.
            FireVideoOpening(video, ConnectionType.Live, cancelEventArgs);
            if (cancelEventArgs.Cancel)
            {
                return;
            }

            FireLogInfo("LiveVideoShow - Camera "+ video.Camera.Slot);
            LiveVideoStopSilent(video);
            PlaybackStopSilent(video);

            //Window handle is IntPtr.Zero when _showBehaviour is Normal
            IntPtr windowHandleUnmanagedPtr = IntPtr.Zero;

            try
            {
                // Low-bandwidth videos are switched to the alternate stream before the request, so
                // the request asks for that stream. The flag is only set here, never cleared.
                if (!video.IsBandwidthHigh)
                {
                    video.IsAlternateStream = true;
                }

                CameraData cameraData = LiveVideoShowRequestVideo(video, ref windowHandleUnmanagedPtr);

                if (cameraData.Video == null || cameraData.Video.DrawingSurface == null)
                {
                    return;
                }

                cameraData.Video.DrawingSurface.BackgroundImage = null;

                // A negative handle means the request failed. The SDK error code picks the
                // message: connection-limit codes, memory or decoder codes, and otherwise a
                // message based on the camera kind.
                if (cameraData.LiveHandle < 0)
                {
                    ErrorCodeHikSdk errorCode = GetErrorCode();

                    FireLogWarning(string.Format("Live Handler failed: errorcode {0} camera {1}",errorCode.ToString(),video.Camera.Title));
                    
                    switch (errorCode)
                    {
                        case ErrorCodeHikSdk.VideoConnectionsMaxedOut:
                        case ErrorCodeHikSdk.NetworkReceiveError:
                            FireCommandVideoFailed(video, Command.LiveShow, CoordinatorText.GetText(TextId.CommonErrorMessageDeviceConnectionLimitReached));
                            break;
                        case ErrorCodeHikSdk.ResourceAllocationError:
                        case ErrorCodeHikSdk.PlayM4DecodeVideoError:
                        case ErrorCodeHikSdk.PlayM4AllocMemoryError:
                        case ErrorCodeHikSdk.PlayM4CreateDdrawError:
                        case ErrorCodeHikSdk.PlayM4CreateOffScreenError:
                        case ErrorCodeHikSdk.PlayM4BufferOverflow:
                        case ErrorCodeHikSdk.PlayM4InitDecoderError:
                        case ErrorCodeHikSdk.PlayM4BltError:
                            FireCommandVideoFailed(video, Command.LiveShow, CoordinatorText.GetText(TextId.VideoStreamErrorMessage_InsufficentMemory));
                            break;
                        default:
                            // Alternate stream requested from a view, virtual stream or single stream camera
                            if (video.IsAlternateStream && (video.Camera is CameraView || video.Camera.IsVirtualStream || video.Camera.Capabilities.LiveStreams == 1))
                            {
                                FireCommandVideoFailed(video, Command.LiveShow, string.Format(CoordinatorText.GetText(TextId.HikvisionLiveVideoShowFailedVideoView), video.Camera.Title));
                            }
                            else if (video.Camera.IsIpCamera)
                            {
                                FireCommandVideoFailed(video, Command.LiveShow, string.Format(CoordinatorText.GetText(TextId.HikvisionLiveVideoShowFailedIpCamera), video.Camera.Title));
                            }
                            else
                            {
                                FireCommandVideoFailed(video, Command.LiveShow, string.Format(CoordinatorText.GetText(TextId.HikvisionLiveVideoShowFailed), video.Camera.Title));
                            }    
                            break;
                    }
                     
                    // Every failure path ends the same way: the video is closed and its last frame
                    // removed.
                    SetVideoState(video, VideoState.Closed);
                     
                    VideoRemoveLastFrame(cameraData);
                    return;
                }
                LiveVideoShowRequestVideoSucceeded(video, cameraData);

            }
            finally
            {
                Marshal.FreeHGlobal(windowHandleUnmanagedPtr);
            }
        }
        #endregion  // DeviceDriver members

        #region [Digital Zoom Helpers]

        /// <summary>
        /// Updates HiK sdk to zoom digitally into live or PB video
        /// </summary>
        /// <param name="video"></param>
        /// <param name="rect"></param>
        /// <param name="cd"></param>
        protected void DoDigitalZoomPlayCtrl(Video video, Rectangle rect, CameraData cd)
        {
            // Applies only to local file playback; other videos return without firing the
            // completion event.
            if (!video.IsLocalFilePlayback)
            {
                return;
            }
            int playIndex = cd.FileData.LocalFilePort;
            IntPtr rectPtr = IntPtr.Zero;
            try
            {
                // Rect takes corner coordinates: a Rectangle at (10, 20) of size 100 by 50 becomes
                // left 10, top 20, right 110, bottom 70.
                Rect r = new Rect(rect.X, rect.Y, rect.Right, rect.Bottom);
                rectPtr = Marshal.AllocHGlobal(Marshal.SizeOf(r));
                Marshal.StructureToPtr(r, rectPtr, true);
                UInt32 HWND = 0;
                bool bDisplayRegionContinuous = true;
                bool bZoom = HikvisionInterop.PlayM4_SetDisplayRegion(playIndex, HWND, rectPtr, video.DisplayHandle, bDisplayRegionContinuous);
                // On failure the zoom rectangle is reset, so the next zoom step starts from the
                // full picture. The completion event fires either way.
                if (!bZoom)
                {
                    cd.DigitalZoomRectangle = Rectangle.Empty;
                    FireLogWarning("SDK call failed PlayM4_SetDisplayRegion: " + GetErrorMessage());
                }
                FireCommandVideoCompleted(video, Command.PlaybackDigitalZoom);
            }
            finally
            {
                Marshal.FreeHGlobal(rectPtr);
            }
        }
        /// <summary>
        /// Calculates the zoom region of current player.
        /// </summary>
        /// <param name="position">The cur pos.</param>
        /// <returns></returns>
        protected Rectangle CalculateZoomRegion(Video video, Rectangle rect, CameraData cd)
        {
            // Returns the given rectangle unchanged.
            return rect;
        }


        /// <summary>
        /// Calculates new zoom region 
        /// </summary>
        /// <param name="cameraData"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        protected Rectangle CalculateZoomRegion(Video video, PtzCommand command, CameraData cd)
        {
            //Initialize the zoom instance
            if (cd.DigitalZoomRectangle == Rectangle.Empty)
            {
                // The first step after a reset starts from the full decoded picture.
                cd.DigitalZoomRectangle = GetPictureSize(video, cd);
            }

            int regionTop = cd.DigitalZoomRectangle.Top;
            int regionBottom = cd.DigitalZoomRectangle.Bottom;
            int regionHeight = regionBottom - regionTop;

            int regionLeft = cd.DigitalZoomRectangle.Left;
            int regionRight = cd.DigitalZoomRectangle.Right;
            int regionWidth = regionRight - regionLeft;

            // Example: a 704 by 576 picture with speed 5 gives a factor of 0.1, a height shift of
            // ceil(57.6) = 58 and a width shift of ceil(70.4) = 71.
            float speedFactor = cd.DigitalZoomSpeed / 50.0f;
            int heightShift = (int)Math.Ceiling(regionHeight * speedFactor);
            int widthShift = (int)Math.Ceiling(regionWidth * speedFactor);

            switch (command)
            {
                case PtzCommand.ZoomIn:
                    {
                        // Zoom into picture
                        regionTop = cd.DigitalZoomRectangle.Top + heightShift;
                        // Shrinks the region evenly on both sides. With the example above: top 58,
                        // height 576 - 116 = 460, left 71, width 704 - 142 = 562.
                        regionBottom = regionTop + (cd.DigitalZoomRectangle.Height - 2 * heightShift);
                        regionHeight = regionBottom - regionTop;


                        regionLeft = cd.DigitalZoomRectangle.Left + widthShift;
                        regionRight = regionLeft + (cd.DigitalZoomRectangle.Width - 2 * widthShift);
                        regionWidth = regionRight - regionLeft;
                    }
                    break;
                case PtzCommand.ZoomOut:
                    {
                        // Zoom out of picture
                        regionTop = cd.DigitalZoomRectangle.Top - heightShift;
                        // Grows the region by one shift on each side, which ValidateNewRegion then
                        // clamps to the picture.
                        regionBottom = regionTop + (cd.DigitalZoomRectangle.Height + 2 * heightShift);
                        regionHeight = regionBottom - regionTop;

                        regionLeft = cd.DigitalZoomRectangle.Left - widthShift;
                        regionRight = regionLeft + (cd.DigitalZoomRectangle.Width + 2 * widthShift);
                        regionWidth = regionRight - regionLeft;
                    }
                    break;
                case PtzCommand.PanLeft:
                    {
                        // Pan and tilt move both edges by the same shift, so the width and height
                        // stay as computed before the switch.
                        regionLeft = cd.DigitalZoomRectangle.Left - widthShift;
                        regionRight = cd.DigitalZoomRectangle.Right - widthShift;
                    }
                    break;
                case PtzCommand.PanRight:
                    {
                        // Pan right
                        regionLeft = cd.DigitalZoomRectangle.Left + widthShift;
                        regionRight = cd.DigitalZoomRectangle.Right + widthShift;
                    }
                    break;
                case PtzCommand.TiltUp:
                    {
                        regionTop = cd.DigitalZoomRectangle.Top - heightShift;
                        regionBottom = cd.DigitalZoomRectangle.Bottom - heightShift;
                    }
                    break;
                case PtzCommand.TiltDown:
                    {
                        regionTop = cd.DigitalZoomRectangle.Top + heightShift;
                        regionBottom = cd.DigitalZoomRectangle.Bottom + heightShift;
                    }
                    break;
                case PtzCommand.UpLeft:
                    {
                        regionTop = cd.DigitalZoomRectangle.Top - heightShift;
                        regionBottom = cd.DigitalZoomRectangle.Bottom - heightShift;
                        regionLeft = cd.DigitalZoomRectangle.Left - widthShift;
                        regionRight = cd.DigitalZoomRectangle.Right - widthShift;
                    }
                    break;
                case PtzCommand.UpRight:
                    {
                        regionTop = cd.DigitalZoomRectangle.Top - heightShift;
                        regionBottom = cd.DigitalZoomRectangle.Bottom - heightShift;
                        regionLeft = cd.DigitalZoomRectangle.Left + widthShift;
                        regionRight = cd.DigitalZoomRectangle.Right + widthShift;
                    }
                    break;
                case PtzCommand.DownLeft:
                    {
                        regionTop = cd.DigitalZoomRectangle.Top + heightShift;
                        regionBottom = cd.DigitalZoomRectangle.Bottom + heightShift;
                        regionLeft = cd.DigitalZoomRectangle.Left - widthShift;
                        regionRight = cd.DigitalZoomRectangle.Right - widthShift;
                    }
                    break;
                case PtzCommand.DownRight:
                    {
                        regionTop = cd.DigitalZoomRectangle.Top + heightShift;
                        regionBottom = cd.DigitalZoomRectangle.Bottom + heightShift;
                        regionLeft = cd.DigitalZoomRectangle.Left + widthShift;
                        regionRight = cd.DigitalZoomRectangle.Right + widthShift;
                    }
                    break;
            }

            // Any command not handled above keeps the current region, subject to the same
            // clamping.
            ValidateNewRegion(video, cd, ref regionTop, ref regionBottom, ref regionHeight, ref regionLeft, ref regionRight, ref regionWidth, command);
            // Only left, top, width and height are stored, so right and bottom matter only for the
            // checks in ValidateNewRegion.
            cd.DigitalZoomRectangle = new Rectangle(regionLeft, regionTop, regionWidth, regionHeight);
            return cd.DigitalZoomRectangle;
        }

        /// <summary>
        /// Sets valid variables for HikSDK to zoom current player.
        /// </summary>
        /// <param name="cameraData"></param>
        /// <param name="regionTop"></param>
        /// <param name="regionBottom"></param>
        /// <param name="regionHeight"></param>
        /// <param name="regionLeft"></param>
        /// <param name="regionRight"></param>
        /// <param name="regionWidth"></param>
        protected void ValidateNewRegion(Video video, CameraData cd, ref int regionTop, ref int regionBottom, 
                                        ref int regionHeight, ref int regionLeft, ref int regionRight, ref int regionWidth, PtzCommand command)
        {
            // The region may not shrink below the picture size divided by FontSizeNormal. A region
            // that is too small keeps the previous origin, and one larger than the picture in
            // either dimension resets to the full picture.
            Rectangle pictureSize = GetPictureSize(video, cd);

            if (regionWidth < pictureSize.Width / FontSizeNormal)
            {
                regionWidth = pictureSize.Width / FontSizeNormal;
                regionLeft = cd.DigitalZoomRectangle.Left;
            }

            if (regionHeight < pictureSize.Height / FontSizeNormal)
            {
                regionHeight = pictureSize.Height / FontSizeNormal;
                regionTop = cd.DigitalZoomRectangle.Top;
            }
            if ((regionWidth > pictureSize.Width) || (regionHeight > pictureSize.Height))
            {
                regionWidth = pictureSize.Width;
                regionLeft = pictureSize.Left;
                regionHeight = pictureSize.Height;
                regionTop = pictureSize.Top;
            }

            //Validate again
            if (regionLeft < pictureSize.Left)
            {
                if(command == PtzCommand.PanLeft || command == PtzCommand.ZoomOut )
                    regionLeft = pictureSize.Left;
            }
            if (regionRight > pictureSize.Right)
            {
                // Clamps by moving left to the picture's right edge minus the width, which keeps
                // the width instead of narrowing the region.
                if (command == PtzCommand.PanRight || command == PtzCommand.ZoomOut)
                    regionLeft = pictureSize.Right - regionWidth;
            }
            if (regionTop < pictureSize.Top)
            {
                if (command == PtzCommand.TiltUp || command == PtzCommand.ZoomOut)
                    regionTop = pictureSize.Top;
                
            }
            if (regionBottom > pictureSize.Bottom)
            {
                // Clamps by moving top to the picture's bottom edge minus the height, which keeps
                // the height.
                if (command == PtzCommand.TiltDown || command == PtzCommand.ZoomOut)
                {
                    regionBottom = pictureSize.Bottom;
                    regionTop = pictureSize.Bottom - regionHeight;
                }
            }
        }


        /// <summary>
        /// Gets the size of the picture.
        /// </summary>
        /// <returns></returns>
        protected Rectangle GetPictureSize(Video video, CameraData cd)
        {
            // Picks the player port in this order: local file, live stream, playback stream. With
            // none of them open the result is an empty rectangle.
            int playIndex = -1;
            if (video.IsLocalFilePlayback)
            {
                playIndex = cd.FileData.LocalFilePort;
            }
            else if (cd.LiveHandle >= 0)
            {
                playIndex = HikvisionInterop.NET_DVR_GetRealPlayerIndex((uint)cd.LiveHandle);
            }
            else if (cd.PlaybackHandle >= 0)
            {
                playIndex = HikvisionInterop.NET_DVR_GetPlayBackPlayerIndex((uint)cd.PlaybackHandle);
            }
            else
            {
                return new Rectangle();
            }

            int width, height;
            // On failure the zoom rectangle is reset and the error logged, and the rectangle is
            // still built from whatever the call returned.
            if (!HikvisionInterop.PlayM4_GetPictureSize(playIndex, out width, out height))
            {
                cd.DigitalZoomRectangle = Rectangle.Empty;
                string lastError = GetErrorMessage();
                FireLogInfo("SDK call failed: PlayM4_GetPictureSize" + lastError);
            }

            return new Rectangle(0, 0, width, height);
        }

       
        /// <summary>
        /// Resets Zoom Region
        /// </summary>
        /// <param name="cameraData"></param>
        protected void DigitalZoomResetZoom(CameraData cd)
        {
            // An empty rectangle makes the next CalculateZoomRegion start again from the full
            // picture.
            cd.DigitalZoomRectangle = Rectangle.Empty;
        }

        #endregion // Zoom Helpers
    }
}
