/*
 * Manages the configuration of a networked video recorder: adding and deleting IP cameras, reading
 * and writing device and camera settings, and building the configuration forms. Each change edits
 * the shared _vwConfig object model (video inputs, serial ports, storage, PTZ), pushes it with
 * Tvn40DriverUtilities.PushVosConfig and keeps the returned XML in Device.Settings, between
 * FireConfigurationDeviceChanging and FireConfigurationDeviceChanged where those are raised.
 * Cameras of the discovery type also keep their own configuration in Discovery105Configuration,
 * keyed by camera address, and it is pushed on background tasks that are awaited with a timeout.
 * ConfigurationDeviceRetrieve sets the _initialVWConfig baseline and ConfigurationDeviceGetUi
 * creates the control that ConfigurationDeviceSet reads, so both must run before a set. The two
 * form getters block until the static IsCameraDataReady flag becomes true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VWVIDEOEQUIPMENTMANAGERCONTROLLERLib;
using VWEVENTCONTROLLERLib;
using VWSTORAGEACCESSCONTROLLERLib;
using VWPLUGINCONTROLLERLib;
using UltraViewEVP.Configuration;
using XVWTIMELINELib;
using FenvoBex.Hal.Properties;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    public partial class Tvn40Driver : DeviceDriver
    {
        #region Members
        /// <summary>
        /// Working configuration model. Retrieve, delete-all and set replace it, and camera add and
        /// delete edit it in place. The same reference is handed to each
        /// CameraData.ConfigurationData.VosConfig, so edits show up in all of them.
        /// </summary>
        private VisioWaveConfiguration _vwConfig;
        /// <summary>
        /// Baseline deserialized separately from Device.Settings in ConfigurationDeviceRetrieve.
        /// ConfigurationDeviceSet compares its address, NTP list and tunnel port with _vwConfig to
        /// decide on a reboot or a port change, so it stays null until a retrieve has run.
        /// </summary>
        private VisioWaveConfiguration _initialVWConfig;
        /// <summary>
        /// Control built by the latest ConfigurationCameraGetUi call; ConfigurationCameraHasChanged
        /// reads its change flag.
        /// </summary>
        private CameraIpConfigurationUi _configurationCameraIpControl;
        /// <summary>
        /// Control built by ConfigurationDeviceGetUi. ConfigurationDeviceSet takes its VosConfig
        /// and disposes it, so a new form is needed before the next set.
        /// </summary>
        private Tvn40DeviceConfigurationUi _configurationDeviceUIControl;
        private const int NormalPlaybackSpeed = -1;
        /// <summary>
        /// The type of <see cref="Device"/> implemented by this driver.
        /// </summary>
        public const DeviceType Type = DeviceType.Tvn40;

        /// <summary>
        /// Channel count of the recorder. CameraIpAdd builds its 24-slot channel table with a
        /// literal of the same value, so the two must agree.
        /// </summary>
        private const int MaxChannels = 24;
        private const int DefaultLivePort = 5001;
        private const int LowBandwidthPortShift = 100;
        private const int AlternateStreamShift = 50;
        private const int DefaultPtzPort = 8001;
        
        /// <summary>
        /// The invalid video port for DC105 analytics
        /// </summary>
        private const int InvalidVideoPort = -1;
        /// <summary>
        /// The time offset.
        /// </summary>
        private double _timeOffset;
        private bool _isConnected;
        private VWStorageAccessCtrlClass _storage;
        /// <summary>
        /// global to hold info uptil camera retrival complete
        /// </summary>
        public static volatile bool IsCameraDataReady;

        #region Background Worker Members
        private BackgroundWorker _diskAnalysisWorker;
        private BackgroundWorker _searchWorker;
        private SearchRequest _currentSearchRequest;
        private BackgroundWorker _exportWorker;
        private ExportClip _currentExportClip;
        private double _expectedTotalExportSize;
        private Thread _exportWorkerThread;
        private bool _exportInPorgress;
        private bool _exportHasErrors;
        private int _currentPercent;
        private VisioWaveConfiguration _vosConfig;
        #endregion
        #endregion

        #region Camera IP Add
        /// <summary>
        /// Returns a form to obtain user inputs.
        /// </summary>
        public override CameraIpAddUi CameraIpAddGetUiPanel()
        {
            // Limits camera titles typed in the add form to 100 characters.
            return new CameraIpAddUi() { MaxTitleLength = 100 };
        }

        /// <summary>
        /// Adds a new camera to the specified configuration.
        /// </summary>
        /// <param name="newCameras">New cameras to add.</param>
        public override void CameraIpAdd(List<Camera> newCameras)
        {
            // Background pushes of discovery camera configurations. The method waits up to 180
            // seconds for them before it raises the changed event.
            List<Task> tasks = new List<Task>();
            int nCamsCnt = _cameraData.Count;
            VWConfigure vwConfig = new VWConfigure();
            
            // New inputs go into this copy, and the array is swapped into _vwConfig only after the
            // loop. A throw inside the loop therefore leaves _vwConfig.VideoInputList as it was.
            List<VisioWaveConfigurationVideoInput> vwVideoInputList = new List<VisioWaveConfigurationVideoInput>();
            
            // VideoInputList is null when the recorder has no inputs, for example after
            // CameraIpDelete removes the last one.
            if (_vwConfig.VideoInputList != null)
            {
                vwVideoInputList.AddRange(_vwConfig.VideoInputList);
            }

            // Keeps the network address in the configuration the same as the address the driver
            // connects to, because this model is pushed back to the device below.
            _vwConfig.Device.Network.IpAddressOrHostname = _device.Address;
            if (string.IsNullOrEmpty(_vwConfig.Device.General.Name))
            {
                _vwConfig.Device.General.Name = "TRUVISION NVR40";
            }

            #region serial port config
            // Existing serial ports are kept; each PSIA virtual camera in the batch appends one
            // more for its PTZ control.
            List<VisioWaveConfigurationDeviceSerialPort> vosSerialPortList = new List<VisioWaveConfigurationDeviceSerialPort>();

            if (_vwConfig.Device.SerialPortList != null && _vwConfig.Device.SerialPortList.Length > 0)
            {
                vosSerialPortList.AddRange(_vwConfig.Device.SerialPortList);
            }

            #endregion
            // Channel table indexed by zero-based channel number, where an empty string marks a
            // free channel. With 24 entries, channels 0 to 23 exist.
            List<string> sourceNames = new List<string>();
            for(int idx = 0; idx < 24; idx++)
            {
                sourceNames.Add("");
            }

            foreach (VisioWaveConfigurationVideoInput input in vwVideoInputList)
            {
                // Marks each existing input's channel as taken. The number is used directly as an
                // index, so GetCameraNumberFromSourceName must return 0 to 23 for every existing
                // source name.
                int iCameraNumber = Tvn40DriverUtilities.GetCameraNumberFromSourceName(input.General.Name);
                sourceNames[iCameraNumber] = input.General.Name;
            }

            // Rejects the whole batch before any change if there are fewer free slots than new
            // cameras. Example: 22 slots taken and 3 new cameras gives 2 free, which is less than
            // 3, so it throws.
            if (sourceNames.Count(s => string.IsNullOrEmpty(s)) < newCameras.Count)
            {
                throw new Exception("No free channel is available on the TVN40 " + Device.Address);
            }
            // Raised only after the capacity check passes, so a rejected batch raises no changing
            // event.
            FireConfigurationDeviceChanging(Device);

            foreach (Camera camera in newCameras)
            {
                EquipmentManufacturer eManufacturer = EquipmentManufacturerConverter.GetEquipmentManufacturer(camera.Manufacturer);
                // The model info supplies the defaults used below: VOS model and type names, frame
                // rate, resolution and bandwidth.
                CameraModelInfo cameraModelInfo = GetCameraModelInfo(eManufacturer, camera.Model, camera.Codec);
                VisioWaveConfigurationVideoInput vosVideoInput = new VisioWaveConfigurationVideoInput();

                // Converts the VOS type named by the model defaults to its enum value and compares
                // it with 7, as the inline note marks. The result decides the discovery branch
                // further down.
                bool bDiscovery105 = (Convert.ToInt32(ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(VisioWaveConfigurationVideoInputGeneralIpCameraType), cameraModelInfo.DefaultProperties.VosType))) == 7/*discovery105 type*/;
                
                // Takes the first free channel; the check above makes sure there is one.
                int channelIndex = sourceNames.FindIndex(delegate (string sName) { return string.IsNullOrEmpty(sName); });
                // Starts from the list index of the last existing port, and PSIA virtual cameras
                // increment it before creating a port. With three ports it starts at 2 and the new
                // port is created with 3. Because the value is recomputed for each camera from the
                // growing list, later cameras continue the sequence.
                int serialPortIndex = 0;
                if (vosSerialPortList.Count > 0)
                    serialPortIndex = vosSerialPortList.Count - 1; 
                //now set the channel index

                vosVideoInput.Index = (channelIndex + 1).ToString();

                vosVideoInput.General = new VisioWaveConfigurationVideoInputGeneral();
                // The source name is IPCAM_ followed by the one-based channel padded to three
                // digits, so slot 4 becomes "IPCAM_005". GetCameraNumberFromSourceName must map
                // this name back to the same slot on the next add.
                vosVideoInput.General.Name = string.Format("IPCAM_{0}", (channelIndex + 1).ToString("D3"));

                // Camera.Number keeps the zero-based slot, while the input's Index holds the
                // one-based value set just above.
                camera.Number = channelIndex;
                camera.IsIpCamera = true;
                camera.IsOnline = true;

                // Claims the slot, so the next camera in the same batch receives the next free
                // channel.
                sourceNames[channelIndex] = vosVideoInput.General.Name;

                vosVideoInput.General.IpCamera = new VisioWaveConfigurationVideoInputGeneralIpCamera();
                vosVideoInput.General.EnableActivityDetection = false;

                // Manufacturer, model and type each go from a name to an enum through its
                // attribute, then through an int to the configuration enum type.
                vosVideoInput.General.IpCamera.Manufacturer = (VisioWaveConfigurationVideoInputGeneralIpCameraManufacturer)
                    Convert.ToInt32(ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(VisioWaveConfigurationVideoInputGeneralIpCameraManufacturer), camera.Manufacturer));
                string sIpCameraModel = cameraModelInfo.DefaultProperties.VosModel;
                string sIpCameraType = cameraModelInfo.DefaultProperties.VosType;
                vosVideoInput.General.IpCamera.Model = (VisioWaveConfigurationVideoInputGeneralIpCameraModel)
                    Convert.ToInt32(ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(VisioWaveConfigurationVideoInputGeneralIpCameraModel), sIpCameraModel));
               

                vosVideoInput.General.IpCamera.Type = (VisioWaveConfigurationVideoInputGeneralIpCameraType)
                    Convert.ToInt32(ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(VisioWaveConfigurationVideoInputGeneralIpCameraType), sIpCameraType));

                vosVideoInput.General.IpCamera.UserName = camera.UserName;
                vosVideoInput.General.IpCamera.Password = camera.Password;
                vosVideoInput.General.IpCamera.Address = camera.Address;
                // NTSC is the default; the format section below switches to PAL for PAL models.
                vosVideoInput.General.VideoFormat = VisioWaveConfigurationVideoInputGeneralVideoFormat.NTSC_M;

                #region  ptz settings
                // DC105E inputs use the camera's own address; every other type is given
                // "localhost".
                switch (vosVideoInput.General.IpCamera.Type)
                {
                    case VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E:
                        vosVideoInput.General.IpAddressOrDNSName = camera.Address;
                        break;

                    default:
                        //add ip here also in order to sense in makesource
                        vosVideoInput.General.IpAddressOrDNSName = "localhost";
                        break;
                }
                #endregion
#region  format handle

                // set format(NTSC, PAL)
                if (camera.Model.Contains("(PAL)") || camera.Model.EndsWith("-P") || camera.Capabilities.VideoResolutionPal)
                    vosVideoInput.General.VideoFormat = VisioWaveConfigurationVideoInputGeneralVideoFormat.PAL_BGHI;

                //Disable Activity Recording for PSIA virtual
                if (vosVideoInput.General.IpCamera.Model == VisioWaveConfigurationVideoInputGeneralIpCameraModel.PSIAMP ||
                                      (int)vosVideoInput.General.IpCamera.Model == 0) //PSIA virtual
                    vosVideoInput.General.EnableActivityDetection = false;

#endregion
                // ptz settings
                if ((int)vosVideoInput.General.IpCamera.Model == 0 /*PSIA virtual*/)
                {
                    // Add a serialport for ptz control
                    serialPortIndex++;
                    // The PSIA virtual model is enum value 0, as the inline notes mark. The new
                    // port is created from the incremented index and appended to the device list
                    // that gets pushed.
                    VisioWaveConfigurationDeviceSerialPort serialPort = CreateSerialPort(serialPortIndex);
                    vosSerialPortList.Add(serialPort);

                    // PTZ control uses the Kalatel protocol at address 0, and both its Index and
                    // SerialPortIndex take the new port's index.
                    vosVideoInput.General.PtzEnabled = true;
                    vosVideoInput.PtzControl = new VisioWaveConfigurationVideoInputPtzControl();
                    vosVideoInput.PtzControl.Index = serialPort.Index;
                    vosVideoInput.PtzControl.Address = "0";
                    vosVideoInput.PtzControl.SerialPortIndex = serialPort.Index;
                    vosVideoInput.PtzControl.PtzProtocol = VisioWaveConfigurationVideoInputPtzControlPtzProtocol.Kalatel;

                    //add ptz settings also for UI
                    camera.PtzEnabled = true;
                    // The same PTZ values are copied onto the Camera so the UI shows what was
                    // configured.
                    camera.PtzAddress = "0";
                    camera.PtzProtocol = "Kalatel";
                }

                #region bitrate
                vosVideoInput.PrimaryStream = new VisioWaveConfigurationVideoInputPrimaryStream();
                // Unknown is treated as MPEG4ASP. Any codec not listed here leaves CodecType at
                // its default value.
                switch (camera.Codec)
                {
                    case VideoCodec.H264: vosVideoInput.PrimaryStream.CodecType = VisioWaveConfigurationVideoInputPrimaryStreamCodecType.H264; break;
                    case VideoCodec.Mjpeg: vosVideoInput.PrimaryStream.CodecType = VisioWaveConfigurationVideoInputPrimaryStreamCodecType.MJPEG; break;
                    case VideoCodec.Unknown:
                    case VideoCodec.Mpeg4: vosVideoInput.PrimaryStream.CodecType = VisioWaveConfigurationVideoInputPrimaryStreamCodecType.MPEG4ASP; break;
                }

                vosVideoInput.PrimaryStream.FrameRate = cameraModelInfo.DefaultProperties.Framerate;
                vosVideoInput.PrimaryStream.VideoAnalytics = null;

                // The default resolution must have the form "WIDTHxHEIGHT". For example,
                // "1280x720" gives Width "1280" and Height "720". A value without an 'x' yields
                // one element, and reading index 1 then throws.
                string[] arResolutions = cameraModelInfo.DefaultProperties.Resolution.Split(new char[] { 'x' }, StringSplitOptions.RemoveEmptyEntries);
                vosVideoInput.PrimaryStream.Resolution = new VisioWaveConfigurationVideoInputPrimaryStreamResolution();
                vosVideoInput.PrimaryStream.Resolution.Width = arResolutions[0];
                vosVideoInput.PrimaryStream.Resolution.Height = arResolutions[1];
                vosVideoInput.PrimaryStream.Bandwidth = cameraModelInfo.DefaultProperties.Bandwidth.ToString();


                #endregion

                if (vosVideoInput.Recording == null)
                {
                    vosVideoInput.Recording = new VisioWaveConfigurationVideoInputRecording();
                }
                // Each new input gets exactly one continuous recording entry, from
                // CreateContinousRecording.
                List<VisioWaveConfigurationVideoInputRecordingContinuousRecording> recordingList = new List<VisioWaveConfigurationVideoInputRecordingContinuousRecording>();
                VisioWaveConfigurationVideoInputRecordingContinuousRecording vosWaveConfigureVideInputRecord = CreateContinousRecording();
                recordingList.Add(vosWaveConfigureVideInputRecord);
                vosVideoInput.Recording.ContinuousRecording = recordingList.ToArray();

                // The input is added before the discovery branch. That branch later sets Index "0"
                // on the same object, which changes the entry already in the list.
                vwVideoInputList.Add(vosVideoInput);
                // Built with the current serialPortIndex, which for a PSIA virtual camera is the
                // index of the port just created.
                CameraData data = CreateNewCameraData(serialPortIndex, camera, vosVideoInput);
                data.Video = new Video(camera);

                // Discovery cameras fetch their own configuration, adjust it to match this input,
                // cache it by address and push it to the camera on a task.
                if (bDiscovery105)
                {
                    data.Metadata.IsDiscovery = true;
                    // The camera uses the recorder's tunnel port for the fetch below and for the
                    // later push.
                    camera.Port = Device.Port;                   
                    string discSettings = string.Empty;
                    // discSettings returns the raw XML. It is used below when the fetched model
                    // has no video inputs.
                    VisioWaveConfiguration disc105Config = Tvn40DriverUtilities.GetVosConfig(camera.Address, camera.Port, out discSettings);
                    // Fail if a camera failed to connect to
                    if (disc105Config.Device == null)
                    {
                        // Throwing here leaves the earlier cameras of this batch in _cameraData
                        // and Device.Cameras, with the changing event already raised and _vwConfig
                        // inputs not yet swapped.
                        throw new Exception(string.Format(CoordinatorText.GetText(TextId.FormCameraIpAdd_FailedCameraAppearsOffline), camera.Address));
                    }
                    #region discovery 1.05 cfg. file handle
                    disc105Config.Device.Network.IpAddressOrHostname = camera.Address;
                    // The tunnel port is written as the recorder's port number in text form.
                    disc105Config.Device.Network.TunnelPort = camera.Device.Port.ToString();
                    //need to set ntp server
                    disc105Config.Device.Network.NTPServersList[0] = camera.Device.NtpServerAddress;

                    // If the camera model has no inputs, one is deserialized from the raw XML
                    // returned by the fetch.
                    if (disc105Config.VideoInputList == null)
                    {
                        List<VisioWaveConfigurationVideoInput> vInputList = new List<VisioWaveConfigurationVideoInput>();
                        vInputList.Add((VisioWaveConfigurationVideoInput)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfigurationVideoInput), discSettings));
                        disc105Config.VideoInputList = vInputList.ToArray();
                    }
                    else
                    {
                        // Otherwise the first input takes the recorder's source name and the same
                        // PrimaryStream object, shared by reference.
                        disc105Config.VideoInputList[0].General.Name = vosVideoInput.General.Name;
                        disc105Config.VideoInputList[0].PrimaryStream = vosVideoInput.PrimaryStream;
                    }
                    //set the video input identical to previously created one for playback feature.
                    disc105Config.VideoInputList[0].General.IpCamera = null;
                    // The camera-side input drops its IP camera block and points at localhost with
                    // index "0", while format, PTZ and activity flags are copied from the recorder
                    // input.
                    disc105Config.VideoInputList[0].General.IpAddressOrDNSName = "localhost";
                    disc105Config.VideoInputList[0].Index = "0";
                    disc105Config.VideoInputList[0].General.VideoFormat = vosVideoInput.General.VideoFormat;
                    disc105Config.VideoInputList[0].General.PtzEnabled = camera.PtzEnabled;
                    disc105Config.VideoInputList[0].General.EnableActivityDetection = vosVideoInput.General.EnableActivityDetection;
                    disc105Config.Device.General.Name = camera.Type;
                    // The device model is mapped from the recorder input's IP camera model, so
                    // both sides agree on the model.
                    disc105Config.Device.General.Model = Tvn40DriverUtilities.GetVosModelFromIpCameraModel(vosVideoInput.General.IpCamera.Model);

                    // Replaces the whole NTP list with the recorder's list, which overrides the
                    // single entry set a few lines above.
                    disc105Config.Device.Network.NTPServersList = _vwConfig.Device.Network.NTPServersList;

                    disc105Config.Device.Network.SnmpSettings = null;
                    // Adds or replaces the entry so that a re-added address does not throw on a
                    // duplicate key.
                    if (data.ConfigurationData.Discovery105Configuration.ContainsKey(camera.Address))
                    {
                        data.ConfigurationData.Discovery105Configuration[camera.Address] = disc105Config;
                    }
                    else
                    {
                        data.ConfigurationData.Discovery105Configuration.Add(camera.Address, disc105Config);
                    }
                    // Camera.Settings carries the serialized discovery configuration.
                    // ConfigurationCameraRetrieve falls back to it when a fresh fetch returns
                    // nothing.
                    camera.Settings = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), disc105Config);

                    //push 105 config
                    Camera cameraParam = camera;
                    // The lambda captures cameraParam and disc105Config, both declared inside the
                    // loop body, so each task works on its own camera. An exception stays in the
                    // task, and Task.WaitAll below rethrows it as an AggregateException.
                    Task task = Task.Factory.StartNew(() =>
                    {
                        Disc105BgWorker_DoWork(disc105Config, cameraParam);
                    });

                    tasks.Add(task);

                    //discovery 1.05 not fired
                    //Since this is a discovery device, this change will cause 1.05 
                    //to recode its video (bad for two reasons, 1. it takes long, causing the timeout loop to take too long,
                    //and 2. we don't want to assume they want to overite the 1.05-driven config
                    vosVideoInput.Index = "0";
                    #endregion
                }
                // Registered only after the channel, PTZ and discovery setup have succeeded for
                // this camera.
                _cameraData.Add(camera, data);

                nCamsCnt++;
                channelIndex++;
                Device.Cameras.Add(camera);

            }
            //next set the new serial port and videoInput  settings               
            _vwConfig.Device.SerialPortList = vosSerialPortList.ToArray();
            int size = newCameras.Count;
            if (_vwConfig.VideoInputList != null)
                size += _vwConfig.VideoInputList.Length;

            // The built list replaces the input array in one step, after all new cameras are in.
            _vwConfig.VideoInputList = vwVideoInputList.ToArray();
            //Remove the SNMP servers, otherwise they'll already be used 
            _vwConfig.Device.Network.SnmpSettings = null;

            // Storage shares and PTZ settings are recomputed over the whole input list, old and
            // new, once all inputs are present.
            RedistributeStorage(_vwConfig);
            UpdatePtzSettings(_vwConfig);

            // Every CameraData, old and new, gets the same _vwConfig reference. A CameraData
            // without state gets a new Tvn40StateDevice first.
            foreach (CameraData vosData in _cameraData.Values)
            {
                if (vosData.ConfigurationData == null)
                {
                    vosData.ConfigurationData = new Tvn40StateDevice(Device);
                }
                vosData.ConfigurationData.VosConfig = _vwConfig;
            }

            //export the actual device configuration.
            string sDeviceSettings = string.Empty;

            // A failed push is only logged as a warning, not thrown. Device.Settings changes only
            // on a successful push that returns non-empty XML.
            try
            {
                //push config. to bucket
                if (!Tvn40DriverUtilities.PushVosConfig(Device.Address, Device.Port, _vwConfig, out sDeviceSettings))
                {
                    FireLogWarning("Cannot push configuraiton to TVN40 at" + Device.Address);
                }
                else if (!string.IsNullOrEmpty(sDeviceSettings))
                {
                    Device.Settings = sDeviceSettings;
                }
            }
            catch (Exception ex)
            {
                FireLogWarning(ex.Message); 
            }
            //arrived at from trial and error test
            Thread.Sleep(5000);
            // Metadata is saved after the fixed 5-second pause that the note above explains.
            Tvn40DriverUtilities.SaveCameraMetadataToDevice(Device, _vwConfig, _cameraData);
            // Waits at most 180000 ms, which is 3 minutes. The changed event below fires even if
            // discovery pushes are still running after the timeout.
            Task.WaitAll(tasks.ToArray(), 180000);
            FireConfigurationDeviceChanged(Device);
        }
        #endregion

        #region ConfigurationCamera

        /// <summary>
        /// Gets the ui for camera configuration.
        /// </summary>
        /// <param name="camera">Settings for camera.</param>
        public override Form ConfigurationCameraGetUi(Camera camera)
        {
            // Polls every 100 ms on the calling thread until IsCameraDataReady is true. There is
            // no timeout.
            while(!(IsCameraDataReady)) {
                System.Threading.Thread.Sleep(100);
            }
            // The form is created before the data check; when no data is found, the exception is
            // fired and null is returned instead of the form.
            FormCameraConfiguration formCameraConfiguration = new FormCameraConfiguration(this, camera);
            CameraData data = GetCameraData(camera);
            if(data == null) {
                FireException(new Exception("Unable to retrieve camera configuration!.Check for latest Device Configuration"));
                return null;
            }
            if(_configurationCameraIpControl != null) {
                _configurationCameraIpControl = null;
            }
            // A new control on each call, so ConfigurationCameraHasChanged reports on the latest
            // form.
            _configurationCameraIpControl = new Tvn40CameraIpConfigurationUi(data);
            _configurationCameraIpControl.CameraManufacturers = CameraIpGetManufacturerInfoList();
            formCameraConfiguration.ConfigurationControl = _configurationCameraIpControl;
            return formCameraConfiguration;
        }

        /// <summary>
        /// Retrieves all camera settings of the specified configuration.
        /// </summary>
        /// <param name="camera">Settings for camera.</param>
        public override void ConfigurationCameraRetrieve(Camera camera)
        {
            // An unknown camera returns quietly, without the retrieved event.
            CameraData data = GetCameraData(camera);
            if (data == null) {
                return;
            }
            string settings = string.Empty;
            try {
                // Replaces the shared _vwConfig with the recorder's current configuration, taken
                // from the device address and port.
                _vwConfig = data.ConfigurationData.GetConfigurationFromDevice(camera.Device.Address, camera.Device.Port, false, out settings);
            }
            catch(Exception ex) {
                // Falls back to the stored Device.Settings when the fetch throws; with nothing
                // stored, the exception is rethrown.
                if(string.IsNullOrEmpty(Device.Settings)) {
                    throw ex;
                }
                _vwConfig = (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfiguration), Device.Settings);
                settings = Device.Settings;
            }
            // Strips unused values before comparing. Device.Settings is rewritten from the cleaned
            // model only when the XML in hand differs from what is stored.
            Tvn40DriverUtilities.RemoveUnusedConfigValues(this._vwConfig);
            if(!Device.Settings.Equals(settings)) {
                Device.Settings = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), _vwConfig);
            }
            // Discovery cameras also fetch their own configuration from the camera address and
            // port, with the flag set to true.
            if(Tvn40DriverUtilities.IsDiscovery105(camera.Model)) {
                //no need to update the UI list if this is a multichannel one (1.05 or 2.0) since the camera tab will be NOT be displayed
                string ssettings = string.Empty;
                VisioWaveConfiguration sconfig = data.ConfigurationData.GetConfigurationFromDevice(camera.Address, camera.Port, true, out ssettings);
                // An empty result falls back to the camera's stored Settings. With none stored, an
                // UnauthorizedAccessException is fired and the method returns without the
                // retrieved event.
                if(string.IsNullOrEmpty(ssettings)) {
                    //if specialized solution call failed for DC00, SC00, 1.05, 2.0, M4000DVR, M4000HRDVR, TD2201, etc..
                    //try to load the settings saved in the device
                    if(!string.IsNullOrEmpty(camera.Settings)) {
                        sconfig = (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfiguration), camera.Settings);
                        ssettings = camera.Settings;
                    }
                    else {
                        FireException(new UnauthorizedAccessException("Unable to retrieve camera configuration!"));
                        return;
                    }
                }
                camera.Settings = ssettings;
                // Reads the stream of the camera's first input, so the camera configuration must
                // have at least one video input.
                VisioWaveConfigurationVideoInputPrimaryStream stream = sconfig.VideoInputList[0].PrimaryStream;
                // The ROI comes from the camera plugin connection, or from the bundled defaults,
                // and is parsed into data.Roi.
                string roiFromCamera = this.GetRoiFromCamera(camera);
                data.Roi = GetRoiFromXml(roiFromCamera);
                camera.Settings = ssettings;
                if(data.ConfigurationData.Discovery105Configuration.ContainsKey(camera.Address)) {
                    data.ConfigurationData.Discovery105Configuration[camera.Address] = sconfig;
                }
                else {
                    data.ConfigurationData.Discovery105Configuration.Add(camera.Address, sconfig);
                }
                // PTZ state on the Camera is taken from the camera-side configuration. Protocol
                // and address are read only when PTZ is enabled.
                camera.PtzEnabled = sconfig.VideoInputList[0].General.PtzEnabled;
                if(camera.PtzEnabled) {
                    camera.PtzProtocol = ConfigUtilities.GetNameAttributeFromEnum(sconfig.VideoInputList[0].PtzControl.PtzProtocol);
                    camera.PtzAddress = sconfig.VideoInputList[0].PtzControl.Address;
                }
                if(stream != null) {
                    // The stream goes through XML and back, so the recorder input matched by
                    // source name gets its own copy rather than a reference to the camera
                    // configuration's stream.
                    string xmlFromSerializedObject = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfigurationVideoInputPrimaryStream), stream);
                    System.Collections.Generic.List<VisioWaveConfigurationVideoInput> vWInputList = new List<VisioWaveConfigurationVideoInput>();

                    if (_vwConfig.VideoInputList != null)
                        vWInputList.AddRange(_vwConfig.VideoInputList);

                    VisioWaveConfigurationVideoInput wVInput = vWInputList.Find(delegate (VisioWaveConfigurationVideoInput input) { return input.General.Name.Equals(data.SourceName); });
                    if(wVInput != null) {
                        wVInput.PrimaryStream = (VisioWaveConfigurationVideoInputPrimaryStream)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfigurationVideoInputPrimaryStream), xmlFromSerializedObject);
                    }
                    // Stores the list back, even if no input matched, and points this camera's
                    // state at the updated model.
                    _vwConfig.VideoInputList = vWInputList.ToArray();
                    data.ConfigurationData.VosConfig = _vwConfig;
                }
            }
            bool res = false;
            // Rebuilds the per-camera data from the refreshed model, then reads metadata, then
            // raises the retrieved event.
            ResyncCameraData(data.ConfigurationData, _vwConfig, out res);
            GetCameraMetadataInformation(_vwConfig);
            FireConfigurationCameraRetrieved(camera);
        }
        private string GetRoiFromCamera(Camera camera)
        {
            // Connects to the camera's plugin service on a fixed port through the camera's tunnel
            // port, in blocking mode with a 3000 timeout.
            IVWPluginCtrl pluginCtrl = new VWPluginCtrlClass();
            pluginCtrl.Server = camera.Address;
            pluginCtrl.Port = 12001;
            pluginCtrl.TunnelPort = camera.Port;
            pluginCtrl.Blocking = 1;
            pluginCtrl.TimeOut = 3000;
            string roiSettings = string.Empty;
            try
            {
                // Any Connect result other than 2 uses the bundled Resources.Tvn40RoiDefaults. An
                // empty configuration read from the camera falls back to the same defaults.
                if (pluginCtrl.Connect() != 2)
                {
                    roiSettings = Resources.Tvn40RoiDefaults;
                }
                else
                {
                    roiSettings = pluginCtrl.GetConfig();
                }

                if (string.IsNullOrEmpty(roiSettings)) { roiSettings = Resources.Tvn40RoiDefaults; }
            }
            finally
            {
                // Disconnects even if GetConfig throws; the exception itself still reaches the
                // caller.
                pluginCtrl.Disconnect();
            }
            return roiSettings;
        }
        #endregion

        #region CameraIpDelete
        /// <summary>
        /// Removes every camera from the recorder: clears all inputs, resets the serial ports,
        /// pushes the result, then rebuilds state and purges recordings and alarms.
        /// </summary>
        public override void CameraIpDeleteAll(Device device)
        {

            // Does nothing and raises no event when the device has no cameras.
            if (device.Cameras.Count==0)
            {
                return;
            }
            

            string sSettings = device.Settings;
            // Without stored settings nothing is pushed, but the resync, the purge and the changed
            // event below still run.
            if (!string.IsNullOrEmpty(sSettings))
            {
                _vwConfig = (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfiguration), sSettings);
                _vwConfig.VideoInputList = null;
                _vwConfig.Device.SerialPortList = null;
                List<VisioWaveConfigurationDeviceSerialPort> deviceSerialPorts = new List<VisioWaveConfigurationDeviceSerialPort>();
                // Leaves exactly one serial port, created with index 0, in place of the previous
                // list.
                VisioWaveConfigurationDeviceSerialPort serialPort = CreateSerialPort(0);
                deviceSerialPorts.Add(serialPort);
                _vwConfig.Device.SerialPortList = deviceSerialPorts.ToArray();
                _vwConfig.Device.Network.SnmpSettings = null;
                try
                {
                    string settings = string.Empty;
                    // Failure is reported through FireException, not thrown. On success,
                    // Device.Settings takes the XML returned by the device.
                    if (!Tvn40DriverUtilities.PushVosConfig(device.Address, device.Port, _vwConfig, out settings))
                    {
                        FireException(new Exception("Cannot establish connection to TVN40 " + device.Address));
                    }
                    else
                    {
                        device.Settings = settings;
                    }
                }
                catch (Exception ex)
                {
                    FireException(ex);
                }
            }
            // State is rebuilt from Device.Settings, which holds the pushed result when the push
            // succeeded.
            Tvn40StateDevice vosCameraData = CreateCamerasFromVosConfiguration(device.Settings);
            bool syncErrors = false;
            ResyncCameraData(vosCameraData, _vwConfig, out syncErrors);
            DoPurgeAll(device);
            // Only the changed event is raised here; there is no matching changing event in this
            // method.
            FireConfigurationDeviceChanged(device);
        }

        private void DoPurgeAll(Device device)
        {
            // Any exception from purging storages or alarms is swallowed, so the delete still
            // completes.
            try
            {
                Tvn40DriverUtilities.PurgeAllStorages(device);
                Tvn40DriverUtilities.PurgeAllAlarms(device);
            }
            catch { }
        }
        private void DoPurgeCamera(Camera camera)
        {
            try
            {
                // The changed event is raised inside the try block. If a purge throws, the event
                // is skipped without an error.
                CameraData data = GetCameraData(camera);
                Tvn40DriverUtilities.PurgeStorage(data);
                Tvn40DriverUtilities.PurgeAlarm(data);
                FireConfigurationDeviceChanged(Device);
            }
            catch
            {}
        }
        public override void CameraIpDelete(Camera camera)
        {
            FireConfigurationDeviceChanging(camera.Device);
            CameraData data = GetCameraData(camera);
            // Closes the camera's video before its input is removed from the configuration.
            SetVideoState(data.Video, VideoState.Closed);
            //remove camera from cnfg.file   
            List<VisioWaveConfigurationVideoInput> vosVideoInputList = new List<VisioWaveConfigurationVideoInput>();
            if (_vwConfig.VideoInputList != null)
                vosVideoInputList.AddRange(_vwConfig.VideoInputList);
            VisioWaveConfigurationVideoInput remove = null;

            foreach (VisioWaveConfigurationVideoInput vosVideoInput in vosVideoInputList)
            {
                // Matches on IP camera address and removes only the first input that matches.
                if (vosVideoInput.General.IpCamera.Address == data.Camera.Address)
                {
                    remove = vosVideoInput;
                    break;
                }
            }
            //camera found, remove it
            if (remove != null)
            {
                vosVideoInputList.Remove(remove);
            }
            //store new Vos Video Inputs and redo its settings
            if (vosVideoInputList.Count == 0)
            {
                _vwConfig.VideoInputList = null;
            }
            else
            {
                _vwConfig.VideoInputList = vosVideoInputList.ToArray();
                RedistributeStorage(_vwConfig);
                UpdatePtzSettings(_vwConfig);
            }
            
            data.ConfigurationData.VosConfig = _vwConfig;           
            string settings = string.Empty;
            try
            {
                // A failed push is fired, not thrown. Purging and local removal still happen
                // afterwards.
                if (!Tvn40DriverUtilities.PushVosConfig(data.Camera.Device.Address, data.Camera.Device.Port, data.ConfigurationData.VosConfig, out settings))
                {
                    FireException(new Exception("Cannot push configuration to TVN40 " + Device.Address));
                }
            }
            catch (Exception e)
            {
                FireException(e);
            }
            // The purge raises the changed event before the camera is removed from Device.Cameras
            // below, so listeners still see the camera at that point.
            DoPurgeCamera(camera);
            // Device.Settings changes only if the push returned XML.
            if (!string.IsNullOrEmpty(settings))
            {
                Device.Settings = settings;
            }
            Device.Cameras.Remove(camera);
            // Removed by data.Camera, the key the camera data was registered under.
            _cameraData.Remove(data.Camera);
        }
        #endregion

        #region ConfigurationCameraUIChanged
        /// <summary>
        /// If configuration page is open,
        /// check indicator if user has made changes.
        /// </summary>
        /// <returns></returns>
        public override bool ConfigurationCameraHasChanged()
        {
            // Returns false when no camera form has been opened.
            if (_configurationCameraIpControl == null)
            {
                return false;
            }
            // The cast relies on ConfigurationCameraGetUi, which assigns a
            // Tvn40CameraIpConfigurationUi.
            return ((Tvn40CameraIpConfigurationUi)_configurationCameraIpControl).ConfigurationHasChanged;
        }
        #endregion

        #region Device Configuration
        /// <summary>
        /// Return the ui for device config.
        /// </summary>
        /// <returns>Transmission object.</returns>
        public override Form ConfigurationDeviceGetUi()
        {
            // Same polling wait as ConfigurationCameraGetUi: every 100 ms, with no timeout.
            while(!(IsCameraDataReady)) {
                System.Threading.Thread.Sleep(100);
            }            
            // The control receives live references to _vwConfig and _cameraData, not copies.
            _configurationDeviceUIControl = new Tvn40DeviceConfigurationUi(Device, _vwConfig, _cameraData, false, false);

            FormDeviceConfiguration formDeviceConfiguration = new FormDeviceConfiguration();
            formDeviceConfiguration.ConfigurationControl = _configurationDeviceUIControl;
            formDeviceConfiguration.DeviceDriver = this;
            return formDeviceConfiguration;
        }

        /// <summary>
        /// Retrieve the state from the physical device represented by this driver.
        /// </summary>
        public override void ConfigurationDeviceRetrieve()
        {
            // Fresh state object, used both for the fetch and for the resync below.
            Tvn40StateDevice data = new Tvn40StateDevice(Device);

            string sSettings = string.Empty;
            VisioWaveConfiguration tempVwConfig = null;
            try
            {
                // An exception or empty XML is reported through FireException and returns early.
                // In that case _vwConfig and _initialVWConfig stay as they were.
                tempVwConfig = data.GetConfigurationFromDevice(Device.Address, Device.Port, false, out sSettings);
                if (string.IsNullOrEmpty(sSettings))
                {
                    FireException(new Exception("Unable to retrieve device configuration.  Please check your device connection, and try again."));
                    return;
                }
            }
            catch (Exception ex)
            {
                FireException(ex);
                return;
            }

            // A parsed model without a Device section falls back to the stored settings. Otherwise
            // the fetched XML becomes the stored settings.
            if(tempVwConfig.Device == null) {
                if (string.IsNullOrEmpty(Device.Settings))
                {
                    FireException(new Exception("Unable to retrieve device configuration."));
                    return;
                }
                tempVwConfig = (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfiguration), Device.Settings);
            }else {
                Device.Settings = sSettings;
            }
            Tvn40DriverUtilities.RemoveUnusedConfigValues(tempVwConfig);
            if(tempVwConfig.VideoInputList != null) {
                foreach(VisioWaveConfigurationVideoInput camInput in tempVwConfig.VideoInputList) {
                    // For each DC105E input whose camera is known by address but has no cached
                    // configuration, one is fetched and cached.
                    if(camInput.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E) {
                        CameraData cd = GetCameraData(camInput.General.IpAddressOrDNSName);
                        if(cd != null && !cd.ConfigurationData.Discovery105Configuration.ContainsKey(camInput.General.IpAddressOrDNSName)) {
                            string ss = string.Empty;
                            // Uses the recorder's tunnel port, which Int32.Parse requires to be
                            // numeric text.
                            VisioWaveConfiguration discConfig = Tvn40DriverUtilities.GetVosConfig(camInput.General.IpAddressOrDNSName, Int32.Parse(tempVwConfig.Device.Network.TunnelPort), out ss);
                            cd.ConfigurationData.Discovery105Configuration.Add(camInput.General.IpAddressOrDNSName, discConfig);
                        }
                    }
                }
            }
            // The baseline is built from the same XML that tempVwConfig came from, either the
            // fetched settings or the stored ones.
            _initialVWConfig = (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfiguration), Device.Settings);
            // The baseline and _vwConfig are separate object graphs, so edits made through the
            // form do not change the baseline.
            _vwConfig = tempVwConfig;

            bool res = false;
            // Rebuilds the per-camera data from the fetched model before the retrieved event is
            // raised.
            ResyncCameraData(data, tempVwConfig, out res);

            FireConfigurationDeviceRetrieved(Device);
        }

        /// <summary>
        /// Checks to see if the device has changed in such a way that
        /// it will need to be rebooted.
        /// </summary>
        /// <returns></returns>
        public override bool ConfigurationDeviceShouldReboot()
        {
            var shouldReboot = false;
            if (_configurationDeviceUIControl != null)
            {
                // Saves the form state first, so ShouldReboot reflects the latest edits. Returns
                // false when no device form exists.
                _configurationDeviceUIControl.SaveState();
                shouldReboot = _configurationDeviceUIControl.ShouldReboot;
            }
            return shouldReboot;
        }

        /// <summary>
        /// Set the state to the physical device represented by this driver.
        /// </summary>
        public override void ConfigurationDeviceSet()
        {
            FireConfigurationDeviceChanging(Device);
            List<Task> tasks = new List<Task>();

            // Requires a form from ConfigurationDeviceGetUi. Its state is saved before the model
            // is taken from it.
            _configurationDeviceUIControl.SaveState();

            _vwConfig = _configurationDeviceUIControl.VosConfig;
            Tvn40DriverUtilities.RemoveUnusedConfigValues(_vwConfig);

            // A total of 0 drops all recording, any total other than 100 is redistributed, and
            // exactly 100 is kept. For example, 60 leads to RedistributeStorage.
            double totalStoragePercentage = Tvn40DriverUtilities.GetStoragePercentage(_vwConfig);
            if (totalStoragePercentage == 0)
            {
                if (_vwConfig.VideoInputList != null)
                {
                    foreach (VisioWaveConfigurationVideoInput videoInput in _vwConfig.VideoInputList)
                    {
                        videoInput.Recording = null;
                    }
                }
            }
            else if (totalStoragePercentage != 100)
            {
                RedistributeStorage(_vwConfig);
            }

            // Each camera gets the shared model. Discovery cameras also get their own
            // configuration rebuilt and pushed on a task.
            foreach (CameraData cd in _cameraData.Values)
            {
                if (cd.ConfigurationData == null)
                {
                    cd.ConfigurationData = new Tvn40StateDevice(Device);
                }

                cd.ConfigurationData.VosConfig = _vwConfig;

                if (Tvn40DriverUtilities.IsDiscovery105(cd.Camera.Model))
                {
                    VisioWaveConfiguration cfg = null;
                    if (cd.ConfigurationData.Discovery105Configuration.ContainsKey(cd.Camera.Address))
                    {
                        cfg = cd.ConfigurationData.Discovery105Configuration[cd.Camera.Address];
                    }
                    //copy resolution settings

                    List<VisioWaveConfigurationVideoInput> vosVideoInputList = new List<VisioWaveConfigurationVideoInput>();
                    vosVideoInputList.AddRange(_vwConfig.VideoInputList);
                    // Finds the recorder input for this camera by IP camera address.
                    VisioWaveConfigurationVideoInput vosVideoInput = vosVideoInputList.Find(delegate (VisioWaveConfigurationVideoInput input) { return input.General.IpCamera.Address.Equals(cd.Camera.Address); });

                    if (vosVideoInput != null)
                    {
                        // Fetches the camera configuration when none is cached or the cached one
                        // has no inputs. If the fetch returns empty XML, the configuration is
                        // built from the recorder input instead.
                        if (cfg == null || cfg.VideoInputList == null)
                        {
                            string settings = string.Empty;
                            cfg = Tvn40DriverUtilities.GetVosConfig(cd.Camera.Address, cd.Camera.Port, out settings);
                            if (string.IsNullOrEmpty(settings))
                            {
                                cfg = BuildDC105CameraSettings(vosVideoInput, cd.Camera);
                            }

                        }
                        // Copies the stream by reference, along with tunnel port and IP
                        // fragmentation, from the recorder model to the camera configuration.
                        cfg.VideoInputList[0].PrimaryStream = vosVideoInput.PrimaryStream;
                        cfg.Device.Network.TunnelPort = _vwConfig.Device.Network.TunnelPort; //MMI113444
                        cfg.Device.Network.IpFragmentationEnabled = _vwConfig.Device.Network.IpFragmentationEnabled;
                    }
                    //set ntp server for discovery
                    string sIP = "";
                    // When the recorder address is a valid IP, the camera uses the recorder as its
                    // only NTP server; otherwise it gets the recorder's NTP list.
                    if (DataValidation.IsValidIpAddress(Device.Address, out sIP))
                    {
                        cfg.Device.Network.NTPServersList = new string[] { Device.Address };
                    }
                    else
                    {
                        cfg.Device.Network.NTPServersList = _vwConfig.Device.Network.NTPServersList;
                    }
                    //update Cam.Settings
                    cd.Camera.Settings = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), cfg);
                    //geeze never know id a user through API will set the settings because he liked the GetXML behavior, so make sure the new .Settings is regurgitate on a GetXml operation
                    cd.Camera.Device.Settings = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), _vwConfig);
                    // Adds or replaces the cached configuration so repeated sets do not throw on a
                    // duplicate key.
                    if (cd.ConfigurationData.Discovery105Configuration.ContainsKey(cd.Camera.Address))
                    {
                        cd.ConfigurationData.Discovery105Configuration[cd.Camera.Address] = cfg;
                    }
                    else
                    {
                        cd.ConfigurationData.Discovery105Configuration.Add(cd.Camera.Address, cfg);
                    }
                    //push 105 config
                    CameraData cameraData = cd;
                    Task task = Task.Factory.StartNew(() =>
                    {
                        Disc105BgWorker_DoWork(cameraData);
                    });

                    tasks.Add(task);
                }
            }
            #region export settings to device
            string deviceSettings = string.Empty;
            try
            {
                // Device.Settings changes only on a successful push that returns XML. A failure is
                // fired, not thrown.
                if (Tvn40DriverUtilities.PushVosConfig(Device.Address, Device.Port, _vwConfig, out deviceSettings))
                {
                    if (!string.IsNullOrEmpty(deviceSettings))
                    {
                        Device.Settings = deviceSettings;
                    }
                }
                else
                {
                    FireException(new Exception("Cannot push configuration to TVN40 " + Device.Address));
                }
            }
            catch (Exception ex)
            {
                FireException(ex);
            }
            #endregion
            // A changed address, or an NTP list that hasListChanged reports as different, leads to
            // a reboot. The device then adopts the new address and is marked disconnected.
            if (_initialVWConfig.Device.Network.IpAddressOrHostname != _vwConfig.Device.Network.IpAddressOrHostname || hasListChanged(_initialVWConfig.Device.Network.NTPServersList, _vwConfig.Device.Network.NTPServersList))
            {
                RebootDevice();
                Device.Address = _vwConfig.Device.Network.IpAddressOrHostname;
                Device.IsConnected = false;
            }
            // A changed tunnel port becomes Device.Port and marks the device disconnected.
            // Convert.ToInt32 throws if the port is not numeric.
            if (_initialVWConfig.Device.Network.TunnelPort != _vwConfig.Device.Network.TunnelPort)
            {
                Device.Port = Convert.ToInt32(_vwConfig.Device.Network.TunnelPort);
                Device.IsConnected = false;
            }

            // Waits at most 380000 ms, about 6.3 minutes, for the discovery pushes before the
            // changed event is raised.
            Task.WaitAll(tasks.ToArray(), 380000);
            FireConfigurationDeviceChanged(Device);
            if (_configurationDeviceUIControl != null)
            {
                // The form is disposed and cleared, so the next set needs a new call to
                // ConfigurationDeviceGetUi.
                _configurationDeviceUIControl.Dispose();
                _configurationDeviceUIControl = null;
            }
        }
        /// <summary>
        /// Compares only the lengths and the first entries. {"a","b"} against {"a","c"} gives
        /// false, and {"a"} against an empty list gives true. Either list being null throws.
        /// </summary>
        private bool hasListChanged(String[] list1, String[] list2)
        {
          if (list1.Length != list2.Length ||
              (list1.Length >0 && list2.Length > 0 && list1[0] != list2[0])
              ) return true;
          return false;
        }
        #endregion
    }
}
