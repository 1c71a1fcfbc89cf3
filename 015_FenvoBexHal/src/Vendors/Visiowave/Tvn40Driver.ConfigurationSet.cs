/*
 * Turns configuration edits from the camera and device editors into a VisioWave configuration
 * object, pushes it to the TVN 40 and records the accepted XML on the Device and its cameras. Most
 * paths share the _vwConfig field: one step stores it (bulk retrieve, upload, bulk set or camera
 * set) and later steps such as storage redistribution and camera data resync read it. Camera edits
 * run RedistributeStorage and UpdatePtzSettings before serializing. RedistributeStorage spreads
 * disk share across every recording entry, and AdjustStorageAllocation with its helpers then
 * nudges the integer total to LowBandwidthPortShift. Device-level edits either merge chosen bulk
 * fields into the stored XML or merge a submitted XML into a configuration freshly read from the
 * unit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.Visiowave;
using UltraViewEVP.Configuration;
using FenvoBex.Hal.Properties;
using VWMobCamControllerLib;
using VWVIDEOEQUIPMENTMANAGERCONTROLLERLib;
using System.ComponentModel;
using System.Threading;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    /// <summary>
    /// VisioWave TVN 40
    /// </summary>
    public partial class Tvn40Driver : DeviceDriver
    {
        #region overrides
        /// <summary>
        /// Applies the camera editor's pending changes. The changing event goes out first and the
        /// changed events go out last, so listeners see a bracketed update.
        /// </summary>
        public override void ConfigurationCameraSet(Camera camera)
        {
            FireConfigurationDeviceChanging(camera.Device);

            // This first lookup is replaced two lines below, so the data actually used always
            // comes from the UI control's CameraData.
            Tvn40Driver.CameraData cameraData = GetCameraData(camera);
            // Save must run before CameraData is read so that any edits still held in the
            // control's fields reach the configuration object.
            _configurationCameraIpControl.Save();        // save changes in UI control - if any
            cameraData = ((Tvn40CameraIpConfigurationUi)_configurationCameraIpControl).CameraData;

            // The shared field now points at the camera's configuration, so later device
            // operations work on this edited object.
            _vwConfig = cameraData.ConfigurationData.VosConfig;
            // Storage must be redistributed before the XML is produced, so the serialized
            // percentages and TimeLength values reflect the new stream settings.
            RedistributeStorage(_vwConfig);
            UpdatePtzSettings(_vwConfig);

            // The device keeps the full serialized configuration, including the recalculated
            // storage and the trimmed serial port list.
            camera.Device.Settings = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), _vwConfig);

            // set back to scheduled discovery config
            if (cameraData.ConfigurationData.Discovery105Configuration.ContainsKey(camera.Address))
            {
                // Only cameras with a stored discovery configuration under their address get their
                // own Settings rewritten; other cameras keep their current Settings.
                camera.Settings = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), cameraData.ConfigurationData.Discovery105Configuration[camera.Address]);
            }

            // The push uses the same cameraData whose configuration was just serialized, so the
            // device and the stored XML describe the same state.
            CameraIpPushConfig_DoWork(cameraData);
            FireConfigurationCameraChanged(cameraData.Camera);

            FireConfigurationDeviceChanged(this.Device);
        }

        /// <summary>
        /// Returns true when no camera editor exists. Otherwise both checks run, and failing either
        /// one makes the result false.
        /// </summary>
        public override bool ConfigurationCameraIsValid(Camera camera)
        {
            bool valid = true;

            // save current settings inside the UI
            if (_configurationCameraIpControl != null)
            {
                if (!_configurationCameraIpControl.IsValidData())
                {
                    valid = false;
                }
                if (!((Tvn40CameraIpConfigurationUi)_configurationCameraIpControl).IsValidSetting)
                {
                    valid = false;
                }
            }

            return valid;
        }

        /// <summary>
        /// With no device editor yet created there is nothing to reject, so the device is reported
        /// as valid.
        /// </summary>
        public override System.Boolean ConfigurationDeviceIsValid()
        {
            // validate device level config
            bool valid = true;

            if (_configurationDeviceUIControl != null)
            {
                valid = _configurationDeviceUIControl.IsValidConfiguration;
            }

            return valid;
        }

        /// <summary>
        /// Replaces the unit's configuration with the built-in defaults, then rebuilds camera data
        /// from the result and purges recorded storage.
        /// </summary>
        public override void RestoreDeviceToFactoryDefaults(Device device)
        {
            // The defaults are deserialized fresh on each call, so the edits below never change
            // the embedded resource.
            VisioWaveConfiguration config = (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfiguration), Properties.Resources.Tvn40ConfigDefaults);
            Tvn40StateDevice state;
            bool retry;

            // When a configuration is already loaded, its General and Network sections carry over,
            // so the unit keeps its address, ports and general identity across the reset.
            if (_vwConfig != null)
            {
                // preserve these settings
                config.Device.General = _vwConfig.Device.General;
                config.Device.Network = _vwConfig.Device.Network;
            }
            else
            {
                // update network for new device
                config.Device.Network.IpAddressOrHostname = Device.Address;
                // Without a loaded configuration, the network section is seeded from the Device
                // record. The NTP list then holds exactly one entry, the device's NTP server
                // address.
                config.Device.Network.TunnelPort = Device.Port.ToString();

                var servers = new System.Collections.Generic.List<string>();
                servers.Add(Device.NtpServerAddress);
                config.Device.Network.NTPServersList = servers.ToArray();
            }

            try
            {
                string receive = string.Empty;
                // A false return is reported through FireException rather than thrown. In that
                // case Device.Settings and SettingsObject keep their previous values.
                if (Tvn40DriverUtilities.PushVosConfig(this.Device.Address, this.Device.Port, config, out receive) == false)
                    FireException(new Exception("Cannot push configuraiton to TVN40 " + this.Device.Address));
                else
                {
                    this.Device.Settings = receive;
                    this.Device.SettingsObject = config;
                }
            }
            catch (Exception ex)
            {
                FireException(ex);
            }

            // This runs even if the push failed or threw, so camera data is then rebuilt from
            // whatever Device.Settings already held.
            state = CreateCamerasFromVosConfiguration(this.Device.Settings);
            retry = false;
            ResyncCameraData(state, config, out retry);

            // The purge is called with the method's device argument, while the push above used
            // this.Device.
            DoPurgeAll(device);
        }

        /// <summary>
        /// Runs the purge on a background worker so the caller is not blocked. The completion
        /// handler then reboots the unit.
        /// </summary>
        private void DeleteAllStorages(Device device)
        {
            BackgroundWorker purgeWorker = new BackgroundWorker();
            purgeWorker.DoWork += new DoWorkEventHandler(purgeWorker_DoWork);
            purgeWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(purgeWorker_RunWorkerCompleted);
            purgeWorker.RunWorkerAsync(device);
        }

        /// <summary>
        /// BackgroundWorker raises this handler even when DoWork threw, so the reboot is requested
        /// whether or not the purge succeeded.
        /// </summary>
        private void purgeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            RebootDevice();
        }

        private void purgeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The Device arrives as the worker argument. It is also placed in Result so the
            // completion event can reach it.
            Device device = e.Argument as Device;
            e.Result = device;

            // Waits five seconds on the worker thread before purging.
            System.Threading.Thread.Sleep(5000);
            Tvn40DriverUtilities.PurgeAllStorages(device);
        }

        /// <summary>
        /// Reports unsaved edits only when a device editor exists; otherwise nothing can be dirty.
        /// </summary>
        public override bool ConfigurationDeviceHasChanged()
        {
            if (_configurationDeviceUIControl == null)
            {
                return false;
            }

            return _configurationDeviceUIControl.IsFormDirty;
        }

        /// <summary>
        /// Download configuration file from the device and write it to the given file.
        /// Throw exception if no configuration could be retrieved.
        /// </summary>
        /// <param name="filename"></param>
        public override void ConfigurationDeviceFileDownload(string filename)
        {
            string xml = string.Empty;
            // Only the XML text from the out parameter is used; the returned configuration object
            // is ignored.
            Tvn40DriverUtilities.GetVosConfig(Device.Address, Device.Port, out xml);

            // A null or empty reply counts as failure, so no file is written and the downloaded
            // event is not raised.
            if (string.IsNullOrEmpty(xml))
            {
                throw new Exception("Unable to download configuration file!");
            }
            else
            {
                System.IO.File.WriteAllText(filename, xml);
            }

            FireConfigurationDeviceFileDownloaded(Device, filename);
        }

        /// <summary>
        /// Upload configuration file.
        /// The IP in the file is replaced by the device IP,
        /// then the file is uploaded...
        /// </summary>
        /// <param name="filename"></param>
        public override void ConfigurationDeviceFileUpload(string filename)
        {
            // The file is read outside the try block, so a missing or unreadable file throws to
            // the caller instead of going through FireException.
            string xml = System.IO.File.ReadAllText(filename);

            try
            {
                // If deserialization yields null, the method ends quietly with no push and no
                // events.
                VisioWaveConfiguration config = (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfiguration), xml);

                // Only the IP or host name is rewritten to this device; the tunnel port and all
                // other values come from the file unchanged.
                if (config != null)
                {
                    // point to new IP
                    config.Device.Network.IpAddressOrHostname = Device.Address;
                    Tvn40DriverUtilities.RemoveUnusedConfigValues(config);

                    string resultXml = string.Empty;
                    // On a failed push the method returns early, so Device.Settings, _vwConfig and
                    // the upload events stay untouched.
                    if (Tvn40DriverUtilities.PushVosConfig(Device.Address, Device.Port, config, out resultXml) == false)
                    {
                        FireException(new Exception("Cannot push configuration to TVN40 " + Device.Address));
                        return;
                    }
                    Device.Settings = resultXml;
                    // _vwConfig must be updated before ResyncCameraData, which receives it as the
                    // current configuration.
                    _vwConfig = config;  // update config object, required for the following operations

                    // resync camera data points, soft change storage values accordingly
                    Tvn40StateDevice state = CreateCamerasFromVosConfiguration(Device.Settings);
                    bool retry = false;
                    // The retry flag is set by the resync but not read here.
                    ResyncCameraData(state, _vwConfig, out retry);

                    // notify others
                    FireConfigurationDeviceChanged(Device);
                    FireConfigurationDeviceFileUploaded(Device, filename);
                }
            }
            catch (Exception ex)
            {
                FireException(ex);
            }
        }

        /// <summary>
        /// Retrieve the device configuration and store it into the device.
        /// </summary>
        public override void ConfigurationDeviceBulkRetrieve()
        {
            string output = string.Empty;
            // Replaces the shared configuration with whatever the unit returns. Device.Settings
            // receives the raw XML and SettingsObject receives the parsed object.
            _vwConfig = Tvn40DriverUtilities.GetVosConfig(_device.Address, _device.Port, out output);
            Device.Settings = output;
            Device.SettingsObject = _vwConfig;

            FireConfigurationDeviceBulkRetrieved(_device);
        }

        /// <summary>
        /// get User Control object for configuration
        /// </summary>
        /// <param name="obj">null for single configuration, (another device) for bulk configuration</param>
        /// <returns>UserControl object</returns>
        public override System.Windows.Forms.UserControl ConfigurationDeviceBulkGetUi(object obj)
        {
            // wait for a thread to finish camera data alignment for us, failsafe
            while (IsCameraDataReady == false)
            {
                // Polls every 100 ms until camera data is ready, blocking the calling thread for
                // as long as that takes; there is no timeout.
                Thread.Sleep(100);
            }

            // A null argument, or any argument that is not a VisioWaveConfiguration, gives a null
            // config here.
            VisioWaveConfiguration config = obj as VisioWaveConfiguration;
            // The last argument is true only when no object was passed, which marks a
            // single-device edit rather than a bulk one.
            return new Tvn40DeviceConfigurationUi(this.Device, config, _cameraData, true, obj == null);
        }

        /// <summary>
        /// Gets and validates the bulk config settings from the UI and
        /// stores them into the device.
        /// </summary>
        /// <param name="configControl">The bulk config UserControl (Tvn40DeviceConfigurationUi)</param>
        /// <returns>true if the config settings are valid, false otherwise</returns>
        public override bool ConfigurationDeviceBulkSaveState(UserControl configControl)
        {
            // The control is kept in the field, so ConfigurationDeviceIsValid and
            // ConfigurationDeviceHasChanged use this same instance afterwards.
            _configurationDeviceUIControl = (Tvn40DeviceConfigurationUi)configControl;

            // verify the current settings in the form
            _configurationDeviceUIControl.SaveState();

            // On invalid input nothing is written to the device record and false is returned.
            if (!_configurationDeviceUIControl.IsValidConfiguration)
            {
                return false;
            }

            // The base configuration comes from the stored Device.Settings XML, not from the unit,
            // so this step needs no connection.
            VisioWaveConfiguration config = (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfiguration), Device.Settings);
            var bulk = _configurationDeviceUIControl.BulkConfigSettings;

            // Each bulk field below is applied only when it has a value; null or empty fields
            // leave the stored setting as it was.
            var dnservers = new List<string>();

            if (bulk.TunnelPort != null)
            {
                config.Device.Network.TunnelPort = ((int)bulk.TunnelPort).ToString();
            }

            if (bulk.NtpServer != null && bulk.NtpServer != String.Empty)
            {
                // Only the first NTP entry is replaced, which assumes the stored list already has
                // at least one element.
                config.Device.Network.NTPServersList[0] = bulk.NtpServer;
            }

            if (bulk.IpFragementaiton != null)
            {
                config.Device.Network.IpFragmentationEnabled = (bool)bulk.IpFragementaiton;
            }

            if (bulk.EnableAutoDelete != null)
            {
                config.Device.General.AutoDelete.Enabled = (bool)bulk.EnableAutoDelete;
            }

            if (bulk.RetentionPeriod != null)
            {
                config.Device.General.AutoDelete.RetentionTime = ((int)bulk.RetentionPeriod).ToString();
            }

            if (bulk.Netmask != null && bulk.Netmask != String.Empty)
            {
                config.Device.Network.Netmask = bulk.Netmask;
            }

            // The DNS list is rebuilt from whichever of the two fields are filled. For example,
            // giving only Dns2 leaves a one-entry list that holds Dns2.
            if (bulk.Dns1 != null && bulk.Dns1 != String.Empty)
            {
                dnservers.Add(bulk.Dns1);
            }

            if (bulk.Dns2 != null && bulk.Dns2 != String.Empty)
            {
                dnservers.Add(bulk.Dns2);
            }

            // With neither DNS field filled, the existing DNS list is left intact instead of being
            // cleared.
            if (dnservers.Count > 0)
            {
                config.Device.Network.DNSServersList = dnservers.ToArray();
            }

            // Now update all cameras pre-event values
            if (config.VideoInputList != null && config.VideoInputList.Length > 0)
            {
                // Pre- and post-event durations are applied to every event recording entry of
                // every video input, so all cameras end up with the same values.
                foreach (var videoInput in config.VideoInputList)
                {
                    if (videoInput.Recording != null)
                    {
                        if (videoInput.Recording.EventRecording != null)
                        {
                            foreach (var eventRecording in videoInput.Recording.EventRecording)
                            {
                                if (!string.IsNullOrEmpty(bulk.PreEvent))
                                {
                                    eventRecording.PreAlarmDuration = bulk.PreEvent;
                                }
                                if (!string.IsNullOrEmpty(bulk.PostEvent))
                                {
                                    eventRecording.PostAlarmDuration = bulk.PostEvent;
                                }
                            }
                        }
                    }
                }
            }

            // Update device
            Device.Settings = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), config);
            // Only the device record is updated here; ConfigurationDeviceBulkSet is what pushes
            // the result to the unit.
            Device.SettingsObject = config;
            return true;
        }

        /// <summary>
        /// set Device state
        /// </summary>
        /// <param name="deviceStateXML">xml device with changes</param>
        public override void ConfigurationDeviceBulkSet(object deviceStateXML)
        {
            // Merges a submitted configuration into the one currently on the unit, so only the
            // device-level fields and event durations chosen below change.
            FireConfigurationDeviceChanging(_device);

            string resultXml = string.Empty;
            // The argument is converted with ToString, so any object whose text is the
            // configuration XML is accepted.
            _vwConfig = (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfiguration), deviceStateXML.ToString());
            Tvn40DriverUtilities.RemoveUnusedConfigValues(_vwConfig);

            // The live configuration is the merge target, so camera definitions and anything not
            // copied below keep their current values on the unit.
            VisioWaveConfiguration existingConfig = Tvn40DriverUtilities.GetVosConfig(_device.Address, _device.Port, out resultXml);

            //copy the over the network settings
            existingConfig.Device.General.AutoDelete = _vwConfig.Device.General.AutoDelete;

            // copy device level settings           
            existingConfig.Device.Network.DefaultGateway = _vwConfig.Device.Network.DefaultGateway;
            // These network fields are copied as whole values, so the submitted arrays replace the
            // unit's DNS and NTP lists entirely. The IP address is not among the copied fields.
            existingConfig.Device.Network.DNSServersList = _vwConfig.Device.Network.DNSServersList;
            existingConfig.Device.Network.IpFragmentationEnabled = _vwConfig.Device.Network.IpFragmentationEnabled;
            existingConfig.Device.Network.Netmask = _vwConfig.Device.Network.Netmask;
            existingConfig.Device.Network.NTPServersList = _vwConfig.Device.Network.NTPServersList;
            existingConfig.Device.Network.TunnelPort = _vwConfig.Device.Network.TunnelPort;

            // copy pre-event values
            string preEvent = string.Empty;
            string postEvent = string.Empty;

            // The durations are taken from the first entry of the first input with a non-null
            // event list. If that list is empty, both strings stay empty and no durations are
            // changed.
            if (_vwConfig.VideoInputList != null && _vwConfig.VideoInputList.Length > 0)
            {
                foreach (var videoInput in _vwConfig.VideoInputList)
                {
                    if (videoInput.Recording != null)
                    {
                        if (videoInput.Recording.EventRecording != null)
                        {
                            // get the first one, as they are all equal
                            foreach (var eventRecording in videoInput.Recording.EventRecording)
                            {
                                preEvent = eventRecording.PreAlarmDuration;
                                postEvent = eventRecording.PostAlarmDuration;
                                break;
                            }
                            // This break leaves the input loop after the first input that has an
                            // event list, whether or not it held any entries.
                            break;
                        }
                    }
                }
            }

            // update all cameras
            if (existingConfig.VideoInputList != null && existingConfig.VideoInputList.Length > 0)
            {
                // Every event recording on the unit gets the chosen durations; an empty duration
                // leaves that field alone.
                foreach (var videoInput in existingConfig.VideoInputList)
                {
                    if (videoInput.Recording != null)
                    {
                        if (videoInput.Recording.EventRecording != null)
                        {
                            foreach (var eventRecording in videoInput.Recording.EventRecording)
                            {
                                if (!string.IsNullOrEmpty(preEvent))
                                {
                                    eventRecording.PreAlarmDuration = preEvent;
                                }
                                if (!string.IsNullOrEmpty(postEvent))
                                {
                                    eventRecording.PostAlarmDuration = postEvent;
                                }
                            }
                        }
                    }
                }
            }

            try
            {
                // A failed push is reported but not thrown, and _device.Settings then keeps its
                // previous XML.
                if (Tvn40DriverUtilities.PushVosConfig(_device.Address, _device.Port, existingConfig, out resultXml) == false)
                {
                    FireException(new Exception("Cannot establish a connection to TVN40 " + _device.Address));
                }
                else
                {
                    _device.Settings = resultXml;
                }

                // The port is taken from the submitted tunnel port even when the push failed. A
                // non-numeric value raises an exception, which is caught and reported below.
                _device.Port = int.Parse(_vwConfig.Device.Network.TunnelPort);
            }
            catch (Exception ex)
            {
                FireException(ex);
            }

            // The changed event is raised on every path, including failed pushes.
            FireConfigurationDeviceChanged(_device);
        }
        #endregion

        #region private setting helpers

        /// <summary>
        /// Recomputes the storage share and TimeLength of each recording entry from its stream
        /// bitrate, then corrects the integer total so it reaches LowBandwidthPortShift.
        /// </summary>
        private void RedistributeStorage(VisioWaveConfiguration vosConfig)
        {
            if (vosConfig.VideoInputList == null || vosConfig.VideoInputList.Length == 0)
            {
                return;
            }

            // The list holds the same video input objects as the array, so edits made by the
            // helpers land on the configuration's own inputs.
            List<VisioWaveConfigurationVideoInput> scrap = new List<VisioWaveConfigurationVideoInput>(vosConfig.VideoInputList);

            int storageAllocation = 0;
            // Capacity is looked up once per call and shared by every input's calculation.
            double maxStorage = Tvn40DriverUtilities.GetMaxStorageCapacity(_device.Address, _device.Port, vosConfig);

            foreach (var videoInput in scrap)
            {
                // Inputs whose IP camera type is DC105E go through the discovery helper; all other
                // types use the non-discovery helper shown below.
                if (videoInput.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E)
                {
                    // Discovery requires a different configuration
                    storageAllocation += RedistributeStorageDiscovery(vosConfig, maxStorage, videoInput);
                }
                else
                {
                    storageAllocation += RedistributeStorageNonDiscovery(vosConfig, maxStorage, videoInput);
                }
            }

            // The array is rebuilt from the list in the same order.
            vosConfig.VideoInputList = scrap.ToArray();

            // Set total storage to 100 if it did not end up at 100
            if (storageAllocation != LowBandwidthPortShift)
            {
                // The sum is made of truncated integer shares, so small rounding gaps are
                // expected. For example, shares of 33.6, 33.6 and 32.8 add up to 98, a shortfall
                // of 2 that the adjuster closes.
                AdjustStorageAllocation(vosConfig, storageAllocation);
            }
        }

        /// <summary>
        /// Filter out all serial ports that are not being used.
        /// </summary>
        /// <param name="vosConfig"></param>
        private void UpdatePtzSettings(VisioWaveConfiguration vosConfig)
        {
            // Keeps only serial ports referenced by a PTZ-enabled input, plus a freshly built port
            // with index 0 that is always first.
            List<VisioWaveConfigurationDeviceSerialPort> old = new List<VisioWaveConfigurationDeviceSerialPort>();
            List<VisioWaveConfigurationDeviceSerialPort> keepers = new List<VisioWaveConfigurationDeviceSerialPort>();

            keepers.Add(CreateSerialPort(0));

            // A null or empty port list leaves old empty, so only the index-0 port survives.
            if (vosConfig.Device.SerialPortList != null && vosConfig.Device.SerialPortList.Length != 0)
            {
                old.AddRange(vosConfig.Device.SerialPortList);
            }

            // VideoInputList must be non-null here; unlike RedistributeStorage, this loop has no
            // null guard.
            foreach (var videoInput in vosConfig.VideoInputList)
            {
                if (videoInput.General.PtzEnabled == true)
                {
                    // Inputs point at ports by index string, and the match ignores case. Inputs
                    // without PTZ enabled never keep a port alive.
                    string index = videoInput.PtzControl.Index;
                    VisioWaveConfigurationDeviceSerialPort match =
                        old.Find(port => (port.Index.Equals(index, StringComparison.OrdinalIgnoreCase)));

                    // An input whose index has no matching port adds nothing. A port matched by
                    // several inputs is added once per input.
                    if (match != null)
                    {
                        keepers.Add(match);
                    }
                }
            }

            // The rebuilt list replaces the old one, so any port not kept is removed from the
            // configuration.
            vosConfig.Device.SerialPortList = keepers.ToArray();
        }
        #endregion

        /// <summary>
        /// Copies each listed property from camera2 onto camera1. Reference-typed values such as
        /// Settings, SettingsObject and Tag are shared, not cloned.
        /// </summary>
        private void CopyCameraValues(Camera camera1, Camera camera2)
        {
            camera1.Address = camera2.Address;
            camera1.AudioOutputs = camera2.AudioOutputs;
            camera1.Capabilities = camera2.Capabilities;
            camera1.Device = camera2.Device;
            camera1.IsIpCamera = camera2.IsIpCamera;
            camera1.IsOnline = camera2.IsOnline;
            camera1.Manufacturer = camera2.Manufacturer;
            camera1.Model = camera2.Model;
            camera1.Password = camera2.Password;
            camera1.Port = camera2.Port;
            camera1.PtzAddress = camera2.PtzAddress;
            camera1.PtzBaudRate = camera2.PtzBaudRate;
            camera1.PtzEnabled = camera2.PtzEnabled;
            camera1.PtzProtocol = camera2.PtzProtocol;
            camera1.Settings = camera2.Settings;
            camera1.SettingsObject = camera2.SettingsObject;
            camera1.Tag = camera2.Tag;
            camera1.Title = camera2.Title;
            camera1.Type = camera2.Type;
            camera1.UserName = camera2.UserName;
        }

        /// <summary>
        /// Parses region-of-interest polygons from a scenario XML document. Each ROI carries an
        /// integer ID and a list of integer points.
        /// </summary>
        private Dc105RoiSenario GetRoiFromXml(string xml)
        {
            var result = new Dc105RoiSenario();
            var reader = XmlReader.Create(new StringReader(xml));
            var element = XElement.Load(reader);
            // The path is read from the root element's children. A document with no ACTIVE_AREAS,
            // SCENARIO or ROI elements yields an empty scenario rather than an error.
            var roiElements = element.Elements("ACTIVE_AREAS").Elements("SCENARIO").Elements("ROI");

            foreach (var r in roiElements)
            {
                // A ROI without an ID element, or with a non-numeric ID, throws here and aborts
                // the whole parse.
                var roi = new Dc105Roi(int.Parse(r.Element("ID").Value));
                var pointElements = r.Elements("Points").Elements("Point");
                foreach (var p in pointElements)
                {
                    // Each Point must have X_ppt and Y_ppt children holding integers; a missing
                    // child or non-numeric text throws.
                    var xValue = p.Element("X_ppt").Value;
                    var yValue = p.Element("Y_ppt").Value;
                    var x = int.Parse(xValue);
                    var y = int.Parse(yValue);
                    var point = new RoiPoint(x, y);
                    roi.AddPoint(point);
                }
                result.AddRoi(roi);
            }

            return result;
        }

        /// <summary>
        /// Raises every zero or negative share to 1 and adds the increase to delta, so delta keeps
        /// tracking how far the total is from the target.
        /// </summary>
        private void CheckForZeros(ref int delta, VisioWaveConfigurationVideoInputRecording recording)
        {
            if (recording == null)
            {
                return;
            }

            if (recording.ContinuousRecording != null)
            {
                foreach (var r in recording.ContinuousRecording)
                {
                    // The same raise is applied to continuous entries here and to event entries
                    // below.
                    if (r.Percentage <= 0)
                    {
                        // The cast truncates toward zero. For example, a share of -3 becomes 1, a
                        // rise of 4, so delta grows by 1 + 3 = 4. A share of 0 grows delta by 1.
                        int zeroDelta = (int)r.Percentage;
                        r.Percentage = 1;
                        delta++;
                        delta += Math.Abs(zeroDelta);
                    }
                }
            }

            if (recording.EventRecording != null)
            {
                foreach (var r in recording.EventRecording)
                {
                    if (r.Percentage <= 0)
                    {
                        int zeroDelta = (int)r.Percentage;
                        r.Percentage = 1;
                        delta++;
                        delta += Math.Abs(zeroDelta);
                    }
                }
            }
        }

        /// <summary>
        /// Changes shares one point at a time until their integer total equals
        /// LowBandwidthPortShift. totalPercentage is the sum reported by RedistributeStorage.
        /// </summary>
        private void AdjustStorageAllocation(VisioWaveConfiguration vosConfig, int totalPercentage)
        {
            // nothing to adjust for no storage or already full allocation
            if (totalPercentage == 0 || totalPercentage == LowBandwidthPortShift)
            {
                return;
            }

            // A positive delta means too much is allocated and a negative one means too little.
            // For example, a total two above the target gives delta 2, and two single-point cuts
            // are needed.
            int delta = totalPercentage - LowBandwidthPortShift;

            if (vosConfig.VideoInputList == null)
            {
                return;
            }

            // First make sure there is a percentage not equal to zero
            foreach (var videoInput in vosConfig.VideoInputList)
            {
                // Zero shares are raised first, so the cutting pass below always starts from
                // entries of at least 1 and can never push a share under 1.
                if (videoInput.Recording != null)
                {
                    CheckForZeros(ref delta, videoInput.Recording);
                }
            }

            // The direction is fixed once, after the zero pass may already have shifted delta.
            bool subtract = (delta > 0);

            // Continue to adjust the values until they equal LowBandwidthPortShift
            while (delta != 0)
            {
                // Each pass gives every input one adjustment step and stops as soon as delta
                // reaches zero. For example, delta 3 spread over two inputs with one entry each
                // takes two passes: 2 steps in the first and 1 in the second.
                foreach (var videoInput in vosConfig.VideoInputList)
                {
                    if (delta == 0)
                    {
                        break;
                    }

                    if (videoInput.Recording != null)
                    {
                        AdjustVideoInputPercentage(ref delta, subtract, videoInput);
                    }
                }
            }
        }

        /// <summary>
        /// Moves each recording entry of one input by at most one point toward the target and
        /// updates delta to match.
        /// </summary>
        private void AdjustVideoInputPercentage(ref int delta, bool shouldSubtract, VisioWaveConfigurationVideoInput videoInput)
        {
            if (videoInput.Recording.ContinuousRecording != null)
            {
                foreach (var r in videoInput.Recording.ContinuousRecording)
                {
                    if (delta == 0)
                    {
                        return;
                    }

                    // When cutting, entries at 1 or below are skipped so no share drops under 1,
                    // and later entries are still tried.
                    if (shouldSubtract)
                    {
                        // make sure at least 1
                        if (r.Percentage <= 1)
                        {
                            continue;
                        }

                        r.Percentage--;
                        delta--;
                    }
                    else
                    {
                        // make sure we don't take 100
                        if (r.Percentage > 99)
                        {
                            // When adding, the first entry above 99 ends this list, so the
                            // remaining entries in the same list are not raised on this pass.
                            break;
                        }

                        r.Percentage++;
                        delta++;
                    }
                }
            }

            // Event entries follow the same rules as continuous ones, after the continuous list
            // and only while delta is still non-zero.
            if (videoInput.Recording.EventRecording != null)
            {
                foreach (var r in videoInput.Recording.EventRecording)
                {
                    if (delta == 0)
                    {
                        return;
                    }

                    if (shouldSubtract)
                    {
                        // make sure at least 1
                        if (r.Percentage <= 1)
                        {
                            continue;
                        }

                        r.Percentage--;
                        delta--;
                    }
                    else
                    {
                        // make sure we don't take 100
                        if (r.Percentage > 99)
                        {
                            break;
                        }

                        r.Percentage++;
                        delta++;
                    }
                }
            }
        }

        /// <summary>
        /// This will create a new instance of CameraData, register the recording event handlers
        /// and set up the PTZ controller. For discovery cameras the scheduled configuration is stored as well.
        /// </summary>
        /// <param name="serialPortIndex">serial port index used for PTZ</param>
        /// <param name="camera">camera used to create the data</param>
        /// <param name="videoInput">video input configuration of the camera</param>
        /// <returns></returns>
        public CameraData CreateNewCameraData(int serialPortIndex, Camera camera, VisioWaveConfigurationVideoInput videoInput)
        {
            // Builds per-camera runtime data: recording event hooks, a PTZ controller and
            // configuration state. For a discovery camera it also stores that camera's own
            // scheduled configuration under its address.
            CameraData result = new CameraData();
            result.Camera = camera;
            result.Driver = this;
            result.EndRecordingReached += new CameraData.ChannelDataHandler(ChannelData_EndRecordingReached);
            result.StartRecordingReached += new CameraData.ChannelDataHandler(ChannelData_StartRecordingReached);
            // Each CameraData gets its own PTZ controller, configured with a 15000 timeout and
            // blocking mode set to 1.
            result.PtzController = new VWMobCamCtrlClass();
            result.PtzController.TimeOut = 15000;
            result.PtzController.Blocking = 1;
            result.SourceName = videoInput.General.Name;
            result.PtzIndex = serialPortIndex;

            // A fresh state object is created per camera, but its VosConfig refers to the driver's
            // current _vwConfig, so _vwConfig must be loaded before this call.
            result.ConfigurationData = new Tvn40StateDevice(Device);
            result.ConfigurationData.VosConfig = _vwConfig;
            result.Metadata = new Tvn40CameraMetadata();

            // Only the DC105E camera type is treated as discovery; all other types skip the block
            // below.
            result.Metadata.IsDiscovery = videoInput.General.IpCamera.Type ==
                                 VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E;

            if (result.Metadata.IsDiscovery)
            {
                VisioWaveConfiguration setting = new VisioWaveConfiguration();
                string xml = string.Empty;

                // Stored camera Settings are used when present and valid. Otherwise the
                // configuration is fetched from the camera's own address and port, and the
                // returned XML is kept as the camera's Settings.
                if (!string.IsNullOrEmpty(camera.Settings) && IsValidConfiguration(camera.Settings))
                {
                    // Get existing configuration if possible
                    setting = (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfiguration), camera.Settings);
                }
                else
                {
                    // get the scheduled configuraation from the 105
                    setting = Tvn40DriverUtilities.GetVosConfig(camera.Address, camera.Port, out xml);
                    camera.Settings = xml;
                }

                // The dictionary is keyed by camera address, so a second camera data for the same
                // address replaces the earlier entry instead of failing on a duplicate key.
                if (result.ConfigurationData.Discovery105Configuration.ContainsKey(camera.Address))
                {
                    result.ConfigurationData.Discovery105Configuration[camera.Address] = setting;
                }
                else
                {
                    result.ConfigurationData.Discovery105Configuration.Add(camera.Address, setting);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns a new continuous recording entry with a schedule for all seven days, each day
        /// set to Tvn40Enums.DefaultScheduleValue. Other fields keep their type defaults.
        /// </summary>
        private static VisioWaveConfigurationVideoInputRecordingContinuousRecording CreateContinousRecording()
        {
            VisioWaveConfigurationVideoInputRecordingContinuousRecording newRecordingContinuousRecording = new VisioWaveConfigurationVideoInputRecordingContinuousRecording();
            newRecordingContinuousRecording.Schedule = new VisioWaveConfigurationVideoInputRecordingContinuousRecordingSchedule();
            newRecordingContinuousRecording.Schedule.Monday = Tvn40Enums.DefaultScheduleValue;
            newRecordingContinuousRecording.Schedule.Tuesday = Tvn40Enums.DefaultScheduleValue;
            newRecordingContinuousRecording.Schedule.Wednesday = Tvn40Enums.DefaultScheduleValue;
            newRecordingContinuousRecording.Schedule.Thursday = Tvn40Enums.DefaultScheduleValue;
            newRecordingContinuousRecording.Schedule.Friday = Tvn40Enums.DefaultScheduleValue;
            newRecordingContinuousRecording.Schedule.Saturday = Tvn40Enums.DefaultScheduleValue;
            newRecordingContinuousRecording.Schedule.Sunday = Tvn40Enums.DefaultScheduleValue;
            return newRecordingContinuousRecording;
        }

        /// <summary>
        /// Builds a serial port entry with fixed line settings: COM1 over RS232 at 9600 baud, 8
        /// data bits, no parity, one stop bit and flow control Item0. Only Index varies with the
        /// argument.
        /// </summary>
        private static VisioWaveConfigurationDeviceSerialPort CreateSerialPort(int serialPortIndex)
        {
            return new VisioWaveConfigurationDeviceSerialPort()
            {
                DeviceType = VisioWaveConfigurationDeviceSerialPortDeviceType.DIO_IP,
                Index = serialPortIndex.ToString(),
                Type = VisioWaveConfigurationDeviceSerialPortType.COM1,
                ControlType =
                    VisioWaveConfigurationDeviceSerialPortControlType.RS232,
                BaudRate =
                    VisioWaveConfigurationDeviceSerialPortBaudRate.Item9600,
                DataBits = VisioWaveConfigurationDeviceSerialPortDataBits.Item8,
                Parity = VisioWaveConfigurationDeviceSerialPortParity.N,
                StopBits =
                    VisioWaveConfigurationDeviceSerialPortStopBits.Item1,
                FlowControl =
                    VisioWaveConfigurationDeviceSerialPortFlowControl.Item0
            };
        }

        /// <summary>
        /// Sets Percentage and TimeLength on each recording entry of one input and returns the sum
        /// of the truncated shares. An input without a Recording section contributes 0.
        /// </summary>
        private int RedistributeStorageNonDiscovery(VisioWaveConfiguration vosConfig, double maxStorage, VisioWaveConfigurationVideoInput videoInput)
        {
            int storageAllocation = 0;
            if (videoInput.Recording == null)
            {
                return 0;
            }

            // A single VWConfigure instance serves every non-MJPEG time length calculation for
            // this input.
            VWConfigure v = new VWConfigure();
            if (videoInput.Recording.ContinuousRecording != null && videoInput.Recording.ContinuousRecording.Length > 0)
            {
                foreach (var recording in videoInput.Recording.ContinuousRecording)
                {
                    double percentage = 0;
                    // Only Primary, Alternate and their first decimated variants are handled.
                    // Entries on any other stream are left unchanged and add nothing to the sum.
                    if (recording.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Primary ||
                        recording.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_0)
                    {
                        int bandwidth = int.Parse(videoInput.PrimaryStream.Bandwidth);

                        // A decimated stream's bitrate is derived from the full-rate bitrate and
                        // the two frame rates, using the first entry of the decimated stream list,
                        // so that list must be non-empty.
                        if (recording.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_0)
                        {
                            bandwidth = Tvn40DriverUtilities.CalculateLowBandwithBitrate(
                                videoInput.PrimaryStream.FrameRate,
                                bandwidth,
                                videoInput.PrimaryStream.DecimatedStreamList[0].FrameRate);
                        }

                        int maxBitrate = GetMaxBitrateFromStreams(bandwidth, vosConfig);
                        // The helper returns the per-stream capacity and writes this stream's
                        // storage share into percentage.
                        int perStreamCapacity = Tvn40DriverUtilities.StorageInMBPerStream(bandwidth, maxBitrate, maxStorage, out percentage);

                        // The MJPEG test, and the codec name passed on below, always read the
                        // primary stream's codec, including for entries on the alternate stream.
                        if (videoInput.PrimaryStream.CodecType == VisioWaveConfigurationVideoInputPrimaryStreamCodecType.MJPEG)
                        {
                            // Integer division by 60 drops any remainder; for example, 7259
                            // becomes 120.
                            int timeInMinutes = Tvn40DriverUtilities.StorageInTimePerStream(perStreamCapacity, bandwidth) / 60;
                            recording.TimeLength = timeInMinutes.ToString();
                        }
                        else
                        {
                            string manufacturer = ConfigUtilities.GetNameAttributeFromEnum(videoInput.General.IpCamera.Manufacturer);
                            string codec = ConfigUtilities.GetNameAttributeFromEnum(videoInput.PrimaryStream.CodecType);
                            int minutes = v.GetTimeLength(
                                manufacturer,
                                bandwidth,
                                int.Parse(videoInput.PrimaryStream.Resolution.Width),
                                int.Parse(videoInput.PrimaryStream.Resolution.Height),
                                perStreamCapacity,
                                codec);

                            recording.TimeLength = minutes.ToString();
                        }

                        recording.Percentage = percentage;
                        // The entry keeps the exact share, but only its truncated integer part is
                        // counted. For example, 12.7 is stored while 12 is added, and
                        // AdjustStorageAllocation later makes up the difference.
                        storageAllocation += (int)percentage;
                    }
                    else if (recording.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Alternate ||
                        recording.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.AlternateDecimated_0)
                    {
                        // Alternate entries follow the same steps as primary ones, using the
                        // alternate stream's bandwidth, frame rates and resolution.
                        int bandwidth = int.Parse(videoInput.AlternateStream.Bandwidth);

                        if (recording.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.AlternateDecimated_0)
                        {
                            bandwidth = Tvn40DriverUtilities.CalculateLowBandwithBitrate(
                                videoInput.AlternateStream.FrameRate,
                                bandwidth,
                                videoInput.AlternateStream.DecimatedStreamList[0].FrameRate);
                        }

                        int maxBitrate = GetMaxBitrateFromStreams(bandwidth, vosConfig);
                        int perStreamCapacity = Tvn40DriverUtilities.StorageInMBPerStream(bandwidth, maxBitrate, maxStorage, out percentage);

                        if (videoInput.PrimaryStream.CodecType == VisioWaveConfigurationVideoInputPrimaryStreamCodecType.MJPEG)
                        {
                            int timeInMinutes = Tvn40DriverUtilities.StorageInTimePerStream(perStreamCapacity, bandwidth) / 60;
                            recording.TimeLength = timeInMinutes.ToString();
                        }
                        else
                        {
                            string manufacturer = ConfigUtilities.GetNameAttributeFromEnum(videoInput.General.IpCamera.Manufacturer);
                            string codec = ConfigUtilities.GetNameAttributeFromEnum(videoInput.PrimaryStream.CodecType);
                            int minutes = v.GetTimeLength(
                                manufacturer,
                                bandwidth,
                                int.Parse(videoInput.AlternateStream.Resolution.Width),
                                int.Parse(videoInput.AlternateStream.Resolution.Height),
                                perStreamCapacity,
                                codec);

                            recording.TimeLength = minutes.ToString();
                        }

                        recording.Percentage = percentage;
                        storageAllocation += (int)percentage;
                    }
                }
            }

            // Perform step 2 configuring Event Recording
            if (videoInput.Recording.EventRecording != null && videoInput.Recording.EventRecording.Length > 0)
            {
                // Event entries are sized by the same steps as continuous ones, with one
                // difference: a share that comes out at 0 or below is raised to 1 before it is
                // counted.
                foreach (var recording in videoInput.Recording.EventRecording)
                {
                    // Set default percentage for this stream type
                    double percentage = 0;

                    // Step 1: Calculate bandwidth from low bandwidth setting if supported
                    if (recording.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Primary ||
                        recording.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_0)
                    {
                        int bandwidth = int.Parse(videoInput.PrimaryStream.Bandwidth);

                        if (recording.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_0)
                        {
                            bandwidth = Tvn40DriverUtilities.CalculateLowBandwithBitrate(
                                videoInput.PrimaryStream.FrameRate,
                                bandwidth,
                                videoInput.PrimaryStream.DecimatedStreamList[0].FrameRate);
                        }

                        // Step 2: calculate storage for this bitrate
                        int maxBitrate = GetMaxBitrateFromStreams(bandwidth, vosConfig);
                        int perStreamCapacity = Tvn40DriverUtilities.StorageInMBPerStream(
                            bandwidth,
                            maxBitrate,
                            maxStorage,
                            out percentage);

                        if (videoInput.PrimaryStream.CodecType == VisioWaveConfigurationVideoInputPrimaryStreamCodecType.MJPEG)
                        {
                            int timeInMinutes = Tvn40DriverUtilities.StorageInTimePerStream(perStreamCapacity, bandwidth) / 60;
                            recording.TimeLength = timeInMinutes.ToString();
                        }
                        else
                        {
                            string manufacturer = ConfigUtilities.GetNameAttributeFromEnum(videoInput.General.IpCamera.Manufacturer);
                            string codec = ConfigUtilities.GetNameAttributeFromEnum(videoInput.PrimaryStream.CodecType);
                            int minutes = v.GetTimeLength(
                                manufacturer,
                                bandwidth,
                                int.Parse(videoInput.PrimaryStream.Resolution.Width),
                                int.Parse(videoInput.PrimaryStream.Resolution.Height),
                                perStreamCapacity,
                                codec);

                            recording.TimeLength = minutes.ToString();
                        }

                        // make sure and even 0 values get set to 1 since we will be adding to storageAllocation
                        if (percentage <= 0)
                        {
                            // A zero share would add nothing to the sum but would still need
                            // raising later. Setting it to 1 here keeps the stored share and the
                            // counted total in agreement.
                            percentage = 1;
                        }

                        recording.Percentage = percentage;
                        storageAllocation += (int)percentage;
                    }
                    else if (recording.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Alternate ||
                        recording.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.AlternateDecimated_0)
                    {
                        int bandwidth = int.Parse(videoInput.AlternateStream.Bandwidth);

                        if (recording.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.AlternateDecimated_0)
                        {
                            bandwidth = Tvn40DriverUtilities.CalculateLowBandwithBitrate(
                                videoInput.AlternateStream.FrameRate,
                                bandwidth,
                                videoInput.AlternateStream.DecimatedStreamList[0].FrameRate);
                        }

                        int maxBitrate = GetMaxBitrateFromStreams(bandwidth, vosConfig);
                        int perStreamCapacity = Tvn40DriverUtilities.StorageInMBPerStream(bandwidth, maxBitrate, maxStorage, out percentage);

                        if (videoInput.PrimaryStream.CodecType == VisioWaveConfigurationVideoInputPrimaryStreamCodecType.MJPEG)
                        {
                            int timeInMinutes = Tvn40DriverUtilities.StorageInTimePerStream(perStreamCapacity, bandwidth) / 60;
                            recording.TimeLength = timeInMinutes.ToString();
                        }
                        else
                        {
                            string manufacturer = ConfigUtilities.GetNameAttributeFromEnum(videoInput.General.IpCamera.Manufacturer);
                            string codec = ConfigUtilities.GetNameAttributeFromEnum(videoInput.PrimaryStream.CodecType);
                            int minutes = v.GetTimeLength(
                                manufacturer,
                                bandwidth,
                                int.Parse(videoInput.AlternateStream.Resolution.Width),
                                int.Parse(videoInput.AlternateStream.Resolution.Height),
                                perStreamCapacity,
                                codec);

                            recording.TimeLength = minutes.ToString();
                        }

                        // make sure and even 0 values get set to 1 since we will be adding to storageAllocation
                        if (percentage <= 0)
                        {
                            // Gives alternate event entries the same minimum of 1 as primary ones.
                            percentage = 1;
                        }

                        recording.Percentage = percentage;
                        storageAllocation += (int)percentage;
                    }
                }
            }

            // The caller adds this value to the totals of the other inputs before deciding whether
            // an adjustment is needed.
            return storageAllocation;
        }
    }
}
