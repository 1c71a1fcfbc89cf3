/*
 * Implements the Hikvision recorder's configuration operations for single cameras, bulk device
 * settings, IP channels and Discovery105 encoders. Most native calls share one pattern: allocate
 * an unmanaged buffer the size of an SDK structure, marshal it in or out around
 * NET_DVR_GetDVRConfig or NET_DVR_SetDVRConfig, and free it in a finally block. Retrieval methods
 * fill the shared _configurationDevice interop holder, which HikvisionStateDevice snapshots load
 * from and push back into. Save paths compare a snapshot taken before editing
 * (_initialDeviceState) with the edited state to decide what to write and whether to reboot.
 * Encoder settings travel as VisioWaveConfiguration XML stored in camera.Settings.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using UltraViewEVP.Configuration;
using FenvoBex.Hal.Properties;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class HikvisionDriver : DeviceDriver
    {
        /// <summary>
        /// Writes the given clock time to the device behind the login handle userId and throws with
        /// the SDK error text if the device rejects it.
        /// </summary>
        public virtual void SetDeviceDateTime(DateTime time, int userId)
        {
            // Copy structure to unmanaged.
            var dvrTime = new DvrTime();
            // DvrTime.Set copies the DateTime fields into the SDK time layout before it is
            // marshalled.
            dvrTime.Set(time);

            var size = Marshal.SizeOf(dvrTime);
            var hglobal = IntPtr.Zero;
            // This buffer is allocated before the try block, so the finally that frees it covers
            // only the SDK call and the field reset.
            hglobal = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(dvrTime, hglobal, true);

            try
            {
                // Push config to device.
                if (
                    !HikvisionInterop.NET_DVR_SetDVRConfig(userId, (uint)DeviceConfigCommand.NET_DVR_SET_TIMECFG, 0, hglobal,
                                                           (uint)size))
                {
                    // On failure the cached time delta is left untouched, because the reset below
                    // runs only after a successful set.
                    throw new Exception(string.Format("SDK failed at SetDvrDateTime: {0}", GetErrorMessage()));
                }

                // Zero out time span member.
                _deviceTimePcTimeDelta = null;
            }
            finally
            {
                // Freed whether the set succeeded or threw, so each call releases its unmanaged
                // block exactly once.
                Marshal.FreeHGlobal(hglobal);
            }
        }

        /// <summary>
        /// Writes the time-zone and daylight-saving structure for the login handle supplied by the
        /// caller instead of the driver's own _userId.
        /// </summary>
        public virtual void SetDeviceDstConfig(INET_DVR_ZONEANDDST dstConfig, int userId)
        {
            // Starting from IntPtr.Zero lets the finally block run safely even if allocation
            // throws, since Marshal.FreeHGlobal does nothing for a zero handle.
            var hglobal = IntPtr.Zero;

            try
            {
                // The buffer is sized from the concrete NET_DVR_ZONEANDDST type, while the
                // parameter is typed by its interface.
                var size = Marshal.SizeOf(typeof(NET_DVR_ZONEANDDST));
                hglobal = Marshal.AllocHGlobal(size);
                // fDeleteOld is false because the buffer is newly allocated and holds no earlier
                // structure whose sub-allocations would need releasing.
                Marshal.StructureToPtr(dstConfig, hglobal, false);
                // The boolean result of this SDK call is not examined, so a rejected configuration
                // produces no exception here.
                HikvisionInterop.NET_DVR_SetDVRConfig(userId, (uint)DeviceConfigCommand.NET_DVR_SET_ZONEANDDST, 0, hglobal,
                                                       (uint)size);
            }
            finally
            {
                Marshal.FreeHGlobal(hglobal);
            }
        }

        /// <summary>
        /// Writes the holiday schedule structure for the supplied login handle, using the same
        /// allocate, marshal, set and free sequence as the DST setter.
        /// </summary>
        public virtual void SetDeviceHolidaysConfig(NET_DVR_HOLIDAY_PARAM_CFG holConfig, int userId)
        {
            var hglobal = IntPtr.Zero;

            try
            {
                var size = Marshal.SizeOf(typeof(NET_DVR_HOLIDAY_PARAM_CFG));
                hglobal = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(holConfig, hglobal, false);
                // As with the DST setter, the SDK result is not checked here.
                HikvisionInterop.NET_DVR_SetDVRConfig(userId, (uint)DeviceConfigCommand.NET_DVR_SET_HOLIDAY_PARAM_CFG, 0, hglobal,
                                                       (uint)size);
            }
            finally
            {
                Marshal.FreeHGlobal(hglobal);
            }
        }

        /// <summary>
        /// Pushes SNMP settings using the driver's stored _userId and turns an SDK failure into an
        /// exception carrying GetErrorMessage text.
        /// </summary>
        public virtual void SetConfigurationForNetworSNMP(NET_DVR_SNMPCFG snmpConfig)
        {
            var hglobal = IntPtr.Zero;

            try
            {
                var size = Marshal.SizeOf(typeof(NET_DVR_SNMPCFG));
                hglobal = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(snmpConfig, hglobal, false);
                if (
                    !HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_SNMPCFG, 0, hglobal,
                                                            ((uint)size)))
                {
                    throw new Exception(string.Format("SetConfigurationForSNMP - SDK call failed: {0}",
                                                      GetErrorMessage()));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(hglobal);
            }
        }

        /// <summary>
        /// Pushes FTP settings using the driver's stored login; it has the same buffer lifetime and
        /// error handling as the SNMP setter.
        /// </summary>
        public virtual void SetConfigurationForNetworkFTP(NET_DVR_FTPCFG ftpConfig)
        {
            var hglobal = IntPtr.Zero;


            try
            {
                var size = Marshal.SizeOf(typeof(NET_DVR_FTPCFG));
                hglobal = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(ftpConfig, hglobal, false);
                if (
                    !HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_FTPCFG, 0, hglobal,
                                                            ((uint)size)))
                {
                    throw new Exception(string.Format("SetConfigurationForFTP - SDK call failed: {0}",
                                                      GetErrorMessage()));
                }

            }
            finally
            {
                Marshal.FreeHGlobal(hglobal);
            }
        }

        /// <summary>
        /// Pushes the zero-channel configuration, passing channel 1 where the other setters in this
        /// file pass 0.
        /// </summary>
        public void SetDeviceVstreamConfig(NET_DVR_ZEROCHANCFG vstreamcfg)
        {
            var hglobal = IntPtr.Zero;

            try
            {
                var size = Marshal.SizeOf(typeof(NET_DVR_ZEROCHANCFG));
                hglobal = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(vstreamcfg, hglobal, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_ZEROCHANCFG, 1, hglobal,
                                                            ((uint)size)))
                {
                    throw new Exception(string.Format("SetConfigurationForVStream - SDK call failed: {0}", GetErrorMessage()));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(hglobal);
            }
        }

        /// <summary>Retrieves the camera configuration from the device.</summary>
        /// <param name="camera">The camera to retrieve.</param>
        public override void ConfigurationCameraRetrieve(Camera camera)
        {
            // The work state is refreshed first so the snapshot built later in
            // ConfigurationCameraGetUi includes current runtime status alongside the camera
            // settings.
            _configurationDevice.WorkState = GetWorkStateConfig();
            // ConfigurationCameraGet must finish before listeners are told the camera was
            // retrieved, because they read _configurationDevice.
            ConfigurationCameraGet(camera);
            FireConfigurationCameraRetrieved(camera);
        }

        #region Ui Methods

        /// <summary>
        /// Fills _configurationDevice for one camera: device settings, a one-element camera list
        /// and the alarm inputs and outputs.
        /// </summary>
        protected virtual void ConfigurationCameraGet(Camera camera)
        {
            _configurationDevice.DeviceConfig = GetConfigurationForDevice();

            // Hard code for single camera.
            var configurations = new List<ConfigurationCameraInterop>();
            // Only the requested camera is read, so index 0 of CameraConfiguration always refers
            // to this camera; ConfigurationCameraSet depends on that.
            configurations.Add(GetCameraConfig(camera.Number));
            _configurationDevice.CameraConfiguration = configurations;
            _configurationDevice.InputAlarms = GetInputAlarms();
            _configurationDevice.OutputAlarms = GetOutputAlarms();
        }

        /// <summary>Builds the configuration form for the given camera.</summary>
        /// <param name="camera">The camera to configure.</param>
        /// <returns>The ui panel for the given driver.</returns>
        public override Form ConfigurationCameraGetUi(Camera camera)
        {
            // The state is sized from CameraConfiguration.Count, which is 1 after
            // ConfigurationCameraGet, and is built from whatever the last retrieve stored.
            var state = new HikvisionStateDevice(this, this._configurationDevice.CameraConfiguration.Count);
            state.LoadState(_configurationDevice);
            // Serializing and deserializing the state gives _initialDeviceState as a separate
            // object graph, so edits made through the UI to state cannot change the baseline that
            // ConfigurationCameraSet compares against.
            var stateXml = ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), state);
            _initialDeviceState = (HikvisionStateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(HikvisionStateDevice), stateXml);

            // The UI control is stored on the driver because ConfigurationCameraSet later calls
            // Save on it and reads its DeviceState; that method therefore needs this one to have
            // run first.
            this._configurationDeviceUiControl = new HikvisionDeviceConfigurationUi(state, camera);

            return new FormCameraConfiguration(this, camera) { ConfigurationControl = _configurationDeviceUiControl };
        }

        #endregion

        #region Supporting Methods

        /// <summary>
        /// Reads the V40 IP channel table (channel group 0) from the recorder and makes it the only
        /// entry in _configurationDevice.IpParamCfgs.
        /// </summary>
        protected void UpdateIpParaCfg()
        {
            var hglobal = IntPtr.Zero;

            try
            {
                var size = Marshal.SizeOf(typeof(NET_DVR_IPPARACFG_V40));
                hglobal = Marshal.AllocHGlobal(size);
                uint returned;

                // Passing 0 as the channel selects the first group; the out count of bytes
                // returned is not used.
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_IPPARACFG_V40, 0, hglobal,
                                                          (uint)size, out returned))
                {
                    throw new Exception("SDK call failed cannot get Ip camera information: " + GetErrorMessage());
                }

                var ipParaCfg = (NET_DVR_IPPARACFG_V40)Marshal.PtrToStructure(hglobal, typeof(NET_DVR_IPPARACFG_V40));

                // Clearing before adding means lookups that loop over IpParamCfgs only ever see
                // the group just read, with list index 0.
                _configurationDevice.IpParamCfgs.Clear();
                _configurationDevice.IpParamCfgs.Add(ipParaCfg);

            }
            finally
            {
                Marshal.FreeHGlobal(hglobal);
            }
        }

        /// <summary>
        /// Returns the Enable flag of the first IP channel whose IpId equals ipId, searching every
        /// cached group in order; returns false when nothing matches. UpdateIpParaCfg must have
        /// filled the cache beforehand.
        /// </summary>
        protected bool IsIPCameraOnlineForAlarmOut(int ipId)
        {
            var isOnline = false;

            for (var index = 0; index < _configurationDevice.IpParamCfgs.Count; index++)
            {
                var finished = false;
                foreach (var ipChanInfo in _configurationDevice.IpParamCfgs[index].IPChanInfo)
                {
                    // An IpId of 0 marks an unbound channel and is never treated as a match, so
                    // passing ipId 0 always gives false.
                    if (ipChanInfo.IpId == 0 || ipChanInfo.IpId != ipId)
                    {
                        continue;
                    }

                    // Convert.ToBoolean on a numeric flag is true for any non-zero value.
                    isOnline = Convert.ToBoolean(ipChanInfo.Enable);
                    finished = true;
                    break;
                }

                // The inner break only leaves the foreach loop; this flag ends the outer group
                // loop after the first match.
                if (finished)
                {
                    break;
                }
            }

            return isOnline;
        }

        /// <summary>
        /// Maps an IP device id to a 1-based channel number across groups of 64 and returns 0 if
        /// the id is not bound to any channel. Example: a match at array position 2 in group 1
        /// gives (2 + 1) + 1 * 64 = 67.
        /// </summary>
        protected int GetIPChannelForDigitalAlarm(int ipId)
        {
            var channel = 0;

            for (var index = 0; index < _configurationDevice.IpParamCfgs.Count; index++)
            {
                var finished = false;
                foreach (var ipChanInfo in _configurationDevice.IpParamCfgs[index].IPChanInfo)
                {
                    if (ipChanInfo.IpId == 0 || ipChanInfo.IpId != ipId)
                    {
                        continue;
                    }

                    // Array.IndexOf recovers the position of the matched element; with value-type
                    // entries it finds the first equal element, and that is also the one the
                    // foreach reached first.
                    channel = (Array.IndexOf(_configurationDevice.IpParamCfgs[index].IPChanInfo, ipChanInfo) + 1) + (index * 64);
                    finished = true;
                    break;
                }

                if (finished)
                {
                    break;
                }
            }

            return channel;
        }

        /// <summary>
        /// Reads the V31 IP parameter block, overwrites the analog enable flags from the camera
        /// list by position, and writes the whole block back. Other fields keep their device
        /// values.
        /// </summary>
        public virtual void EnableAnalogCameras(List<HikvisionStateCamera> cameras)
        {
            var hglobal = IntPtr.Zero;

            try
            {
                var size = Marshal.SizeOf(typeof(NET_DVR_IPPARACFG_V31));
                hglobal = Marshal.AllocHGlobal(size);
                uint returned;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_IPPARACFG_V31, 0, hglobal,
                                                          (uint)size, out returned))
                {
                    throw new Exception("EnableAnalogCameras - SDK call NET_DVR_GetDVRConfig failed: " + GetErrorMessage());
                }

                var ipParaCfgV31 = (NET_DVR_IPPARACFG_V31)Marshal.PtrToStructure(hglobal, typeof(NET_DVR_IPPARACFG_V31));

                // The loop runs over the device array's length, so extra list entries beyond it
                // are ignored. Example: 2 cameras and 32 slots update only indexes 0 and 1, and
                // only when those cameras are analog.
                for (var index = 0; index < ipParaCfgV31.AnalogChanEnable.Length; index++)
                {
                    if (cameras.Count > index && !cameras[index].IsIPCamera)
                    {
                        ipParaCfgV31.AnalogChanEnable[index] = Convert.ToByte(cameras[index].EnabledNewValue);
                    }
                }

                // fDeleteOld is true because the buffer already holds the structure just read from
                // the device.
                Marshal.StructureToPtr(ipParaCfgV31, hglobal, true);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_IPPARACFG_V31, 0, hglobal,
                                                          (uint)size))
                {
                    throw new Exception("EnableAnalogCameras - SDK call NET_DVR_SetDVRConfig failed: " +
                                        GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(hglobal);
            }
        }

        /// <summary>Pushes ip camera configuration to device , discovery105.</summary>
        /// <param name="camera">The camera to work with.</param>
        protected virtual void PushDefaultConfigurationToDiscovery105(Camera camera)
        {
            // Retrieve the configuration upgrade values for the particular device
            var model = CameraIpUtilities.GetCameraModelInfo(camera.Manufacturer, camera.Model, Resources.Tvr60Ge);
            var props = model.DefaultProperties;
            // The template XML from resources is the starting configuration; only the network,
            // video-format and stream fields set below are changed.
            string xml = Resources.Tvr60Discovery105;
            VisioWaveConfiguration config = this.XmlToVosConfig(xml);

            // Serialize to object

            XmlSerializer serializer = new XmlSerializer(typeof(VisioWaveConfiguration));
            // The deserialized template replaces config, so the object used from here on comes
            // from this XmlSerializer call.
            config = serializer.Deserialize(new StringReader(xml)) as VisioWaveConfiguration;

            // Update Ip Address.
            config.Device.Network.IpAddressOrHostname = camera.Address;

            // Apply the model's default stream settings.
            config.VideoInputList[0].General.VideoFormat = (VisioWaveConfigurationVideoInputGeneralVideoFormat)ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(VisioWaveConfigurationVideoInputGeneralVideoFormat), props.VideoFormat);
            // Enum values are resolved from the attribute text held in the model's properties via
            // ConfigUtilities.
            config.VideoInputList[0].PrimaryStream.CodecType =(VisioWaveConfigurationVideoInputPrimaryStreamCodecType)ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(VisioWaveConfigurationVideoInputPrimaryStreamCodecType), props.CodecType);
            config.VideoInputList[0].PrimaryStream.Resolution.Width = props.Width;
            config.VideoInputList[0].PrimaryStream.Resolution.Height = props.Height;
            config.VideoInputList[0].PrimaryStream.FrameRate = props.Framerate;
            // Only the first decimated stream of the first video input is configured; these paths
            // assume the template contains both.
            config.VideoInputList[0].PrimaryStream.DecimatedStreamList[0].Resolution.Width = props.PrimaryDecimatedWidth;
            config.VideoInputList[0].PrimaryStream.DecimatedStreamList[0].Resolution.Height = props.PrimaryDecimatedHeight;
            config.VideoInputList[0].PrimaryStream.DecimatedStreamList[0].FrameRate = props.PrimaryDecimatedFramerate;

            // See if we have previous network information.
            if (!string.IsNullOrEmpty(camera.Settings))
            {
                // Update network from our last configuration.
                VisioWaveConfiguration oldConfig = this.XmlToVosConfig(camera.Settings);
                // When earlier settings exist, their entire Network section replaces the
                // template's, including the address assigned above.
                config.Device.Network = oldConfig.Device.Network;
            }
            else
            {
                // Update network from the device configuration.
                var deviceConfig = new ConfigurationDeviceInterop(this.Device.Type, this);
                // Without earlier settings, the netmask and gateway are copied from the recorder's
                // first Ethernet port, and the camera keeps the address set above.
                deviceConfig.NetworkConfig = this.GetNetworkConfig();
                config.Device.Network.Netmask = deviceConfig.NetworkConfig.NetworkSettings.Ethernet1.IpAddressMask;
                config.Device.Network.DefaultGateway = deviceConfig.NetworkConfig.NetworkSettings.GatewayIp;
            }

            // The final XML is stored in camera.Settings because ConfigurationCameraD105Set reads
            // its input from there, not from a parameter.
            string configString = this.VosConfigurationToXml(config);

            // Update camera settings - used for control way below...
            camera.Settings = configString;

            // Final Push
            this.ConfigurationCameraD105Set(camera);
        }

        /// <summary>
        /// Asks the encoder to restart through an HTTP POST whose URL depends on the VOS version.
        /// Any exception, including a timeout, is caught and ignored, so the caller cannot tell
        /// whether the restart was accepted.
        /// </summary>
        internal void RebootCamera(Camera camera, VisioWaveConfiguration vosConfig)
        {
            try
            {
                var restartUrl = string.Empty;
                // Versions whose text starts with "4.2" use the PHP admin page, and every other
                // version uses the /restart/restart path.
                if (vosConfig.Device.General.VOSVersion.StartsWith("4.2"))
                {
                    restartUrl = string.Format("http://{0}/admin/restart.php", camera.Address);
                }
                else
                {
                    restartUrl = string.Format("http://{0}/restart/restart", camera.Address);
                }

                // Reboot

                var request = WebRequest.Create(restartUrl);
                request.Method = "POST";
                request.Credentials = new NetworkCredential(camera.UserName, camera.Password);
                // Setting Proxy to null sends the request straight to the camera address without
                // using a proxy.
                request.Proxy = null;
                // The 5000 ms timeout limits how long a request that gets no answer can block the
                // caller.
                request.Timeout = 5000;
                // Create POST data and convert it to a byte array.
                var postData = @"DO_RESTART=OK";
                var byteArray = Encoding.UTF8.GetBytes(postData);
                request.ContentType = @"application/x-www-form-urlencoded";
                request.ContentLength = byteArray.Length;
                // ContentLength has to be set before the request stream is opened and must equal
                // the number of bytes written to it.
                var dataStream = request.GetRequestStream();
                dataStream.Write(byteArray, 0, byteArray.Length);

                // Close the Stream object.
                dataStream.Close();

                // GetResponse is what actually completes the POST; the body is read to the end and
                // then discarded.
                var response = request.GetResponse();
                dataStream = response.GetResponseStream();

                // Open the stream using a StreamReader for easy access.
                var reader = new StreamReader(dataStream);
                // Read the content.
                reader.ReadToEnd();
                // Clean up the streams.
                reader.Close();
                dataStream.Close();
                response.Close();
            }
            catch
            {

            }
        }

        /// <summary>Pushes ip camera configuration to device , discovery105.</summary>
        /// <param name="camera">The camera to work with.</param>
        protected virtual void ConfigurationCameraD105Set(Camera camera)
        {
            // The VWConfigure session is created before the try block so the finally can always
            // call Disconnect, including when Connect fails or was never reached.
            VWConfigure config = new VWConfigure();
            try
            {
                string xml = camera.Settings;

                // Serialize to object
                VisioWaveConfiguration vosConfig = this.XmlToVosConfig(xml);

                // Only the first video input is handled; if VideoInputList is empty, indexing it
                // throws before any push happens.
                if (vosConfig.VideoInputList[0] != null)
                {
                    if (vosConfig.VideoInputList[0].PrimaryStream != null)
                    {
                        // Get rid of VideoAnalytics as they no longer exist in 9.2.27+ VOS.
                        // This fix allows legacy systems to 'upgrade' VOS successfully.
                        vosConfig.VideoInputList[0].PrimaryStream.VideoAnalytics = null;
                    }
                }

                // Update settings xml
                string updatedXml = VosConfigurationToXml(vosConfig);


                // Push config to discovery105.
                if (this.IsValidConfiguration(updatedXml))
                {
                    // If the connection fails, the method returns without pushing anything and
                    // without throwing.
                    if (config.Connect(camera.Address))
                    {
                        string error = string.Empty;
                        bool setSuccess = false;
                        // Up to three attempts are made, and the error text from each failed
                        // attempt is overwritten rather than reported.
                        for (var retry = 0; retry < 3; retry++)
                        {
                            if (config.SetConfiguration(updatedXml, out error))
                            {
                                setSuccess = true;
                                break;
                            }
                        }

                        // The exception is thrown only after all three attempts have failed.
                        if (!setSuccess)
                            throw new Exception("ConfigurationCameraD105Set - SDK call failed to push configuration to Discovery105.");
                    }
                }
            }
            finally
            {
                config.Disconnect();
            }
        }

        /// <summary>Retrieves ip camera configuration from discovery105.</summary>
        /// <param name="camera">The camera to work with.</param>
        protected virtual void ConfigurationDiscoveryD105Get(Camera camera)
        {
            // Pulls the encoder's live configuration XML, stores it in camera.Settings, and copies
            // the PTZ and video-format details onto the camera.
            var config = new VWConfigure();
            try
            {
                if (config.Connect(camera.Address))
                {
                    var error = string.Empty;
                    var xml = config.GetConfiguration(out error);

                    // A non-empty error string leaves the camera untouched, including its previous
                    // Settings.
                    if (string.IsNullOrEmpty(error))
                    {
                        // Update settings.
                        camera.Settings = xml;

                        // Serialize to object
                        VisioWaveConfiguration vosConfig = XmlToVosConfig(xml);

                        if (vosConfig.VideoInputList[0] != null)
                        {
                            if (vosConfig.VideoInputList[0].PtzControl != null)
                            {
                                // The PTZ fields are copied only when a PtzControl section exists;
                                // the baud rate comes from the first serial port's enum name
                                // attribute parsed as an integer.
                                camera.PtzEnabled = vosConfig.VideoInputList[0].General.PtzEnabled;
                                camera.PtzProtocol = vosConfig.VideoInputList[0].PtzControl.PtzProtocol.ToString();
                                camera.PtzAddress = vosConfig.VideoInputList[0].PtzControl.Address;
                                camera.PtzBaudRate =
                                    Convert.ToInt32(ConfigUtilities.GetNameAttributeFromEnum(vosConfig.Device.SerialPortList[0].BaudRate));
                            }
                        }

                        if (vosConfig.VideoInputList[0] != null)
                        {
                            // Update video format(NTSC /PAL)
                            if (camera.Capabilities != null)
                            {
                                // Exactly one of the two flags can be true; a format other than
                                // NTSC_M or PAL_BGHI clears both.
                                camera.Capabilities.VideoResolutionNtsc =
                                    (vosConfig.VideoInputList[0].General.VideoFormat ==
                                     VisioWaveConfigurationVideoInputGeneralVideoFormat.NTSC_M);
                                camera.Capabilities.VideoResolutionPal =
                                    (vosConfig.VideoInputList[0].General.VideoFormat ==
                                     VisioWaveConfigurationVideoInputGeneralVideoFormat.PAL_BGHI);
                            }
                        }
                    }
                }
            }
            finally
            {
                // Disconnect and Dispose run whether or not Connect succeeded or the parse threw.
                config.Disconnect();
                config.Dispose();
                config = null;
            }
        }

        /// <summary>
        /// Serializes a VisioWaveConfiguration to a UTF-8 string and strips the byte-order mark
        /// that the UTF-8 XmlTextWriter writes at the start of the stream.
        /// </summary>
        protected virtual String VosConfigurationToXml(VisioWaveConfiguration config)
        {
            string configurationResult = string.Empty;

            var mem = new MemoryStream();

            // Serialize to object
            var serializer = new XmlSerializer(typeof(VisioWaveConfiguration));

            // This XMLTextWriter associates UTF-8 encoding type with the Serializer class. 
            var xmlWriter = new XmlTextWriter(mem, Encoding.UTF8);

            // Serialize
            serializer.Serialize(xmlWriter, config);

            // Convert to string
            mem = (MemoryStream)xmlWriter.BaseStream;
            // The encoded bytes include the UTF-8 preamble, so the decoded string begins with the
            // BOM character U+FEFF.
            configurationResult = Encoding.UTF8.GetString(mem.ToArray());

            // remove BOM
            var bom = Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble());
            // Decoding the three preamble bytes yields a one-character string, so exactly one
            // character is removed when it is present.
            if (configurationResult.StartsWith(bom))
            {
                configurationResult = configurationResult.Remove(0, bom.Length);
            }

            return configurationResult;
        }

        /// <summary>
        /// Deserializes settings XML into a VisioWaveConfiguration. Malformed XML makes Deserialize
        /// throw InvalidOperationException, and a different root type yields null through the as
        /// cast.
        /// </summary>
        protected virtual VisioWaveConfiguration XmlToVosConfig(string xml)
        {
            var config = new VisioWaveConfiguration();

            // Serialize to object
            var serializer = new XmlSerializer(typeof(VisioWaveConfiguration));
            config = serializer.Deserialize(new StringReader(xml)) as VisioWaveConfiguration;

            return config;
        }

        /// <summary>
        /// Returns false only for a null or empty string. Otherwise it returns true or throws:
        /// parse errors and schema violations raise exceptions, which are rethrown.
        /// </summary>
        protected virtual Boolean IsValidConfiguration(String config)
        {
            if (String.IsNullOrEmpty(config))
            {
                return false;
            }

            try
            {
                var document = new XmlDocument();
                // A null XmlResolver stops LoadXml from fetching external DTDs or entities.
                document.XmlResolver = null;
                document.LoadXml(config);


                var schemaDocument = Resources.VosConfigSchema;

                // Read
                XmlSchema schema = XmlSchema.Read(
                    XmlReader.Create(new StringReader(schemaDocument)),
                    null);


                // Corrections
                schema.TargetNamespace = null;

                XmlReaderSettings settings = new XmlReaderSettings();
                settings.Schemas.Add(schema);
                settings.ValidationType = ValidationType.Schema;

                // The XML is re-read from the loaded document's InnerXml so that validation runs
                // on the parsed and normalized text.
                XmlReader reader = XmlReader.Create(new StringReader(document.InnerXml), settings);
                // No ValidationEventHandler is attached, so the first schema error surfaces as an
                // XmlSchemaValidationException from Read.
                while (reader.Read())
                {
                    // Reading validates against the schema.
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return true;
        }

        #endregion

        ////////////////////////////////////////////////////////////////////////////////
        #region IP CAMERA N3

        /// <summary>Returns a panel to add ip cameras with.</summary>
        /// <returns></returns>
        public override CameraIpAddUi CameraIpAddGetUiPanel()
        {
            // Starts from the base panel and only tightens the maximum username and password
            // lengths it accepts for this recorder.
            var ui = base.CameraIpAddGetUiPanel();
            ui.MaxUsernameLength = 32;
            ui.MaxPasswordLength = 16;
            return ui;
        }

        #endregion

        #region Support Methods

        /// <summary>
        /// Reads the older NET_DVR_IPPARACFG block and returns its analog channel enable flags.
        /// Unmarshalling produces a managed copy, so the array stays valid after the buffer is
        /// freed.
        /// </summary>
        public virtual Byte[] GetAnalogChannelEnabledArray()
        {
            var configList = new List<Camera>();
            var ipParaSize = Marshal.SizeOf(typeof(NET_DVR_IPPARACFG));
            var hGlobal = IntPtr.Zero;

            try
            {
                hGlobal = Marshal.AllocHGlobal(ipParaSize);
                uint returned;
                if (
                    !HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_IPPARACFG, 0, hGlobal,
                                                            (uint)ipParaSize, out returned))
                {
                    throw new Exception("CamerasIpGet - SDK call NET_DVR_GetDVRConfig failed: " + GetErrorMessage());
                }

                var ipConfig = (NET_DVR_IPPARACFG)Marshal.PtrToStructure(hGlobal, typeof(NET_DVR_IPPARACFG));
                return ipConfig.AnalogChanEnable;
            }
            finally
            {
                Marshal.FreeHGlobal(hGlobal);
            }
        }

        /// <summary>
        /// Probes whether the device accepts the NET_DVR_IPPARACFG request: true when the read
        /// succeeds, false when the SDK reports NotSupported, and an exception for any other
        /// failure.
        /// </summary>
        protected bool CanDisapleAnalogChannels()
        {
            var configList = new List<Camera>();
            var ipParaSize = Marshal.SizeOf(typeof(NET_DVR_IPPARACFG));
            var hGlobal = IntPtr.Zero;

            try
            {
                hGlobal = Marshal.AllocHGlobal(ipParaSize);
                uint returned;
                if (
                    !HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_IPPARACFG, 0, hGlobal,
                                                            (uint)ipParaSize, out returned))
                {
                    // The error code must be read right after the failed call, before any other
                    // SDK call can replace the last error.
                    if (GetErrorCode() == ErrorCodeHikSdk.NotSupported)
                    {
                        return false;
                    }

                    throw new Exception("CamerasIpGet - SDK call NET_DVR_GetDVRConfig failed: " + GetErrorMessage());
                }

                NET_DVR_IPPARACFG ipConfig = (NET_DVR_IPPARACFG)Marshal.PtrToStructure(hGlobal, typeof(NET_DVR_IPPARACFG));
                return true;
            }
            finally
            {
                Marshal.FreeHGlobal(hGlobal);
            }
        }

        /// <summary>
        /// Reads the recorder's IP channel table (channel group 0) and returns a camera for each
        /// enabled IP channel, with the address and credentials of the IP device behind it.
        /// </summary>
        public virtual List<Camera> CamerasIpGet()
        {
            // Refreshes the cache first so index 0 holds the table just read from the device.
            UpdateIpParaCfg();
            var ipParaCfg = (NET_DVR_IPPARACFG_V40)_configurationDevice.IpParamCfgs[0];
            var cameras = new List<Camera>();
            for (int i = 0; i < ipParaCfg.IPChanInfo.Length; i++)
            {
                NET_DVR_IPCHANINFO chanInfo = ipParaCfg.IPChanInfo[i];
                // Channels with no bound device (IpId 0) or with the enable flag off are skipped,
                // so slot numbers can have gaps.
                if (chanInfo.IpId == 0 || chanInfo.Enable == 0)
                    continue;

                // IpId is 1-based into IPDevInfo. Example: channel 0 with IpId 3 reads
                // IPDevInfo[2] and becomes slot DigitalChannelIndexBase + 0.
                NET_DVR_IPDEVINFO_V31 devInfo = ipParaCfg.IPDevInfo[chanInfo.IpId - 1];
                Camera camera = new Camera();
                camera.Device = Device;
                camera.Slot = i + DigitalChannelIndexBase;
                camera.UserName = devInfo.UserName;
                camera.Password = devInfo.Password;
                camera.Address = devInfo.IpAddress.IpAddress;
                camera.Port = devInfo.Port;
                // Online is set for every enabled channel from the table alone; no connectivity
                // check is made.
                camera.IsOnline = true;
                cameras.Add(camera);
            }
            return cameras;
        }

        /// <summary>
        /// Writes the device's IP cameras into the recorder's IP channel table: each camera gets
        /// the IP device entry and the IP channel of its slot; the other entries are left as the
        /// recorder has them.
        /// </summary>
        public virtual void CamerasIpSet()
        {
            // The write starts from a fresh read, so table entries for slots without a camera keep
            // the recorder's values.
            UpdateIpParaCfg();
            var ipParaCfg = (NET_DVR_IPPARACFG_V40)_configurationDevice.IpParamCfgs[0];
            foreach (Camera camera in Device.Cameras)
            {
                // Slots are converted back to table positions by subtracting
                // DigitalChannelIndexBase, the reverse of the mapping in CamerasIpGet.
                int index = camera.Slot - DigitalChannelIndexBase;
                // Analog cameras and slots outside the table are skipped instead of raising
                // errors.
                if (!camera.IsIpCamera || index < 0 || index >= ipParaCfg.IPChanInfo.Length)
                    continue;

                ipParaCfg.IPDevInfo[index].Enable = 1;
                ipParaCfg.IPDevInfo[index].UserName = camera.UserName;
                ipParaCfg.IPDevInfo[index].Password = camera.Password;
                ipParaCfg.IPDevInfo[index].IpAddress.IpAddress = camera.Address;
                ipParaCfg.IPDevInfo[index].Port = (ushort)camera.Port;
                ipParaCfg.IPChanInfo[index].Enable = 1;
                // Each channel is bound to the device entry at its own position, stored as a
                // 1-based id. Example: slot base + 2 uses IPDevInfo[2] and IpId 3, which
                // CamerasIpGet reads back as IPDevInfo[3 - 1].
                ipParaCfg.IPChanInfo[index].IpId = (byte)(index + 1);
                ipParaCfg.IPChanInfo[index].Channel = 1;
            }

            int size = Marshal.SizeOf(typeof(NET_DVR_IPPARACFG_V40));
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                // The buffer is new, so fDeleteOld is false; it is freed in the finally block
                // whether the set succeeds or throws.
                Marshal.StructureToPtr(ipParaCfg, buffer, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_IPPARACFG_V40, 0, buffer, (uint)size))
                {
                    throw new Exception("SDK call failed cannot set Ip camera information: " + GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>Updates a camera in the camera list, then resets.</summary>
        /// <param name="camera">The camera to update.</param>
        public virtual void CameraIpUpdate(Camera camera)
        {
            // Cameras are matched by Number, and only the first match is changed.
            var cameras = this.CamerasIpGet();

            for (int i = 0; i < cameras.Count; i++)
            {
                var c = cameras[i];
                if (c.Number == camera.Number)
                {
                    c.Address = camera.Address;
                    c.UserName = camera.UserName;
                    c.Password = camera.Password;
                    c.Port = camera.Port;
                    c.Manufacturer = camera.Manufacturer;
                    c.Type = camera.Type;
                    c.Model = camera.Model;
                    c.Title = camera.Title;
                    break;
                }
            }
            // The table is rewritten from Device.Cameras; afterwards listeners are notified with
            // the camera that was passed in.
            this.CamerasIpSet();

            FireConfigurationCameraChanged(camera);
        }

       
        /// <summary>Gets the next available slot.</summary>
        /// <param name="cameras">The cameras.</param>
        /// <returns></returns>
        protected int CameraIpGetNextAvailableSlot(List<Camera> cameras)
        {
            // Scans upward from DigitalChannelIndexBase for the first slot no camera uses and
            // returns 64 when every slot below 64 is taken.
            var slot = DigitalChannelIndexBase;
            while (slot < 64)
            {
                var result = cameras.Find(c => c.Slot == slot);
                if (result == null)
                {
                    break;
                }
                slot++;
            }

            return slot;
        }

        /// <summary>
        /// True when no camera in the list occupies the given slot; an empty list makes every index
        /// available.
        /// </summary>
        protected bool CameraIpIsIndexAvailable(List<Camera> cameras, int index)
        {
            var result = cameras.Find(c => c.Slot == index);
            if (result == null)
            {
                return true;
            }
            return false;
        }

        /// <summary>Gets the next available camera number (32-63).</summary>
        /// <param name="cameras">The cameras.</param>
        /// <returns></returns>
        protected int CameraIpGetNextAvailableNumber(List<Camera> cameras)
        {
            // Returns the first free number in 32..63, or 64 when all of them are in use, so
            // callers must treat 64 as no number available.
            var cameraNumber = 32;
            while (cameraNumber < 64)
            {
                var result = cameras.Find(c => c.Number == cameraNumber);
                if (result == null)
                {
                    break;
                }
                cameraNumber++;
            }

            return cameraNumber;
        }

        /// <summary>
        /// Collects every unused number from 32 to 63 in ascending order; the result is empty when
        /// all are taken.
        /// </summary>
        protected List<int> CameraIpGetAllAvailableNumbers(List<Camera> cameras)
        {
            var retVal = new List<int>();
            var cameraNumber = 32;
            while (cameraNumber < 64)
            {
                var result = cameras.Find(c => c.Number == cameraNumber);
                if (result == null)
                {
                    retVal.Add(cameraNumber);
                }
                cameraNumber++;
            }

            return retVal;
        }

        #endregion

        ////////////////////////////////////////////////////////////////////////////////

        #region Overrides of DeviceDriver

        /// <summary>Pushes configured values to device.</summary>
        /// <param name="camera">The changed camera.</param>
        public override void ConfigurationCameraSet(Camera camera)
        {
            // Listeners are notified before anything is written to the device.
            FireConfigurationCameraChanging(camera);

            
            // Save moves the UI edits into DeviceState, which is compared below against the
            // baseline captured in ConfigurationCameraGetUi.
            _configurationDeviceUiControl.Save();
            var state = _configurationDeviceUiControl.DeviceState;

            // Camera index 0 is compared because the single-camera retrieve builds a one-element
            // list; the camera settings are written only if that state changed.
            if (!this._initialDeviceState.Cameras[0].Equals(state.Cameras[0]))
            {
                // Set state with the new values.
                state.SaveStateCamera(camera.Slot, _configurationDevice);
                ConfigurationCameraInterop updateConfig = _configurationDevice.CameraConfiguration[0];

                SetCameraConfig(updateConfig, false);
            }

            // CircularRecording is the only system field this path checks; a change rewrites the
            // whole device configuration block.
            if (this._initialDeviceState.SystemState.CircularRecording != state.SystemState.CircularRecording)
            {
                state.SaveStateSystem(_configurationDevice);
                this.SetConfigurationForDevice(_configurationDevice.DeviceConfig);
            }

            // After a reboot the device-changed event is raised. Otherwise the cached encoder XML
            // is cleared and the camera-changed event is raised.
            if (this.ConfigurationDeviceShouldReboot())
            {
                this.RebootDevice();
                FireConfigurationDeviceChanged(camera.Device);
            }
            else
            {

                camera.Settings = string.Empty;
                FireConfigurationCameraChanged(camera);
            }

        }

        /// <summary>
        /// Reads every configuration section into _configurationDevice, builds a state object from
        /// them, and publishes it both as XML in Device.Settings and as the live object in
        /// SettingsObject.
        /// </summary>
        public override void ConfigurationDeviceBulkRetrieve()
        {
            _configurationDevice.DeviceConfig = GetConfigurationForDevice();
            _configurationDevice.CameraConfiguration = GetCameraConfiguration(false);
            _configurationDevice.NetworkConfig = GetNetworkConfig();
            _configurationDevice.InputAlarms = GetInputAlarms();
            _configurationDevice.OutputAlarms = GetOutputAlarms();
            _configurationDevice.NotificationConfig = GetNotificationConfig();
            _configurationDevice.SerialConfiguration = GetSerialConfig();
            _configurationDevice.DeviceDateTime = GetDeviceDateTime();
            _configurationDevice.WorkState = GetWorkStateConfig();

            // The state is sized from the number of cameras just read, so it matches the device's
            // current channel count.
            var state = new HikvisionStateDevice(this, this._configurationDevice.CameraConfiguration.Count);
            state.LoadState(_configurationDevice);

            // Push data to interface control and settings.
            this.Device.Settings = this.Device.Settings = 
                ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), state);
            this.Device.SettingsObject = state;

            FireConfigurationDeviceBulkRetrieved(this.Device);

        }

        /// <summary>
        /// Accepts the bulk control only if it is valid, saves its edits, and stores the serialized
        /// state in Device.Settings; no device call is made here.
        /// </summary>
        public override bool ConfigurationDeviceBulkSaveState(UserControl configControl)
        {
            // The direct cast throws for a control of another type; a null reference passes the
            // cast and produces false below.
            var control = (HikvisionDeviceConfigurationUi)configControl;

            if (control == null)
            {
                return false;
            }

            // The control is stored before validation, so it stays assigned even when false is
            // returned.
            _configurationDeviceUiControl = control;

            if (!ConfigurationDeviceIsValid())
            {
                return false;
            }

            _configurationDeviceUiControl.Save();

            // Save new state to disk.
            var state = _configurationDeviceUiControl.DeviceState;
            Device.Settings = ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), state);
            return true;

        }

        /// <summary>
        /// Applies a serialized bulk state to the connected device: reads the current
        /// configuration, keeps device-specific values, pushes the rest, and reboots if the change
        /// requires it.
        /// </summary>
        public override void ConfigurationDeviceBulkSet(object deviceStateXML)
        {
            var newState = (HikvisionStateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(HikvisionStateDevice), (String)deviceStateXML);

            // Get state.
            this.ConfigurationDeviceGet();
            FireConfigurationDeviceChanging(Device);

            // _currentDeviceState must be set before ConfigurationDeviceBulkSave, which reads its
            // DeviceDateTimeChanged flag.
            _currentDeviceState = newState;
            // The baseline is taken from the freshly read device configuration, not from the
            // incoming state, so the reboot decision compares against what the device had.
            _initialDeviceState = new HikvisionStateDevice(this, this._configurationDevice.CameraConfiguration.Count);
            _initialDeviceState.LoadState(_configurationDevice);

            // Force certain device settings.
            newState.NetworkState.IpAddress = this._configurationDevice.NetworkConfig.NetworkSettings.Ethernet1.IpAddress;
            newState.NetworkState.ControlPort = this._configurationDevice.NetworkConfig.NetworkSettings.Ethernet1.Port;
            newState.SystemState.DeviceDateTime = this._configurationDevice.DeviceDateTime;

            // Update title
            for (int index = 0; index < newState.Cameras.Count; index++)
            {
                // Analog cameras keep the channel name already on the device; the index must also
                // be valid in CameraConfiguration, so the incoming state should not list more
                // cameras than the device has.
                if (!newState.Cameras[index].IsIPCamera)
                {
                    ConfigurationCameraInterop stateCamera = this._configurationDevice.CameraConfiguration[index];
                    newState.Cameras[index].Title = stateCamera.GetChannelName();
                }
            }

            // Push to config interops.
            newState.BulkPushConfig(this._configurationDevice);

            // Perform 1 bluk set.
            this.ConfigurationDeviceBulkSave();

            // Determine if reboot is needed.
            var currState = new HikvisionStateDevice(this, this._configurationDevice.CameraConfiguration.Count);
            // The state reloaded after saving reflects what was pushed, and ShouldRebootDevice
            // compares it with the baseline.
            currState.LoadState(_configurationDevice);
            if (_initialDeviceState.ShouldRebootDevice(currState))
            {
                this.RebootDevice();
            }

            FireConfigurationDeviceChanged(this.Device);
        }

        /// <summary>
        /// Writes every section from _configurationDevice in a fixed order; the clock is written
        /// last and only when the state marks it changed. _currentDeviceState must already be set.
        /// </summary>
        protected void ConfigurationDeviceBulkSave()
        {
            SetCamerasConfig(_configurationDevice.CameraConfiguration, true);
            SetNetworkConfig(_configurationDevice.NetworkConfig);
            SetInputAlarms(_configurationDevice.InputAlarms);
            SetOutputAlarms(_configurationDevice.OutputAlarms);
            SetDvrNotifications();
            SetConfigurationForDevice(_configurationDevice.DeviceConfig);
            SetConfigurationForSerial(_configurationDevice.SerialConfiguration);

            // Skipping an unchanged clock avoids resetting the device time to the value read at
            // retrieve time.
            if (this._currentDeviceState.System.DeviceDateTimeChanged)
            {
                SetDeviceDateTime(_configurationDevice.DeviceDateTime, _userId);
            }
        }

        /// <summary>Builds the bulk configuration control.</summary>
        /// <returns></returns>
        public override UserControl ConfigurationDeviceBulkGetUi(object deviceStateObject)
        {
            // Builds the bulk editing control for either a blank template or an existing state.
            HikvisionStateDevice state;

            // ConfigMode defaults to a bulk set from device.
            var mode = ConfigMode.BulkFromDevice;

            // If the state was not provided, we have a blank bulk.
            // Otherwise, we will pass back the configuration.
            if (deviceStateObject == null)
            {
                // Without a supplied state, a new one with DefaultCameras cameras is created and
                // the mode switches to BulkBlank.
                state = new HikvisionStateDevice(this, DefaultCameras);
                deviceStateObject = state;
                mode = ConfigMode.BulkBlank;
            }

            state = (HikvisionStateDevice)deviceStateObject;
            _configurationDeviceUiControl = new HikvisionDeviceConfigurationUi(state);

            // The manufacturer list is loaded only for NVR or hybrid devices, which can hold IP
            // cameras.
            if (this.Device.Capabilities.IsNvr || this.Device.Capabilities.IsHybrid)
            {
                this._configurationDeviceUiControl.CameraManufacturers = this.CameraIpGetManufacturerInfoList();
            }

            _configurationDeviceUiControl.ConfigMode = mode;

            return _configurationDeviceUiControl;
        }

        /// <summary>
        /// Reads the text-insert configuration through NET_DVR_GetTextInCFG, which takes an input
        /// selector buffer and an output buffer, and returns the unmarshalled result.
        /// </summary>
        public virtual NET_DVR_TI_CFG_T GetDeviceTextInsertConfig()
        {
            var configTi = new NET_DVR_TI_CFG_T();
            var sizeConfig = Marshal.SizeOf(configTi);
            var hglobalConfig = IntPtr.Zero;
            var hglobalParm = IntPtr.Zero;
            var inputTi = new NET_DVR_TI_INPUT();
            // The selector values are fixed here, so this method always queries the same device id
            // and type.
            inputTi.DeviceID = 0;
            inputTi.DeviceType = 1;

            try
            {
                hglobalConfig = Marshal.AllocHGlobal(sizeConfig);
                hglobalParm = Marshal.AllocHGlobal(Marshal.SizeOf(inputTi));

                Marshal.StructureToPtr(inputTi, hglobalParm, false);
                // The empty output structure is marshalled into the buffer before the call so that
                // it is initialized when the SDK fills it.
                Marshal.StructureToPtr(configTi, hglobalConfig, false);
                if (!HikvisionInterop.NET_DVR_GetTextInCFG(_userId, hglobalParm, hglobalConfig))
                {
                    throw new Exception(string.Format("SDK call failed at GetDeviceTextInsertConfig: {0}", GetErrorMessage()));
                }

                configTi = (NET_DVR_TI_CFG_T)Marshal.PtrToStructure(hglobalConfig, typeof(NET_DVR_TI_CFG_T));
                return configTi;
            }
            finally
            {
                // Both buffers are freed in the finally block; a buffer that was never allocated
                // is still IntPtr.Zero, and freeing it does nothing.
                Marshal.FreeHGlobal(hglobalConfig);
                Marshal.FreeHGlobal(hglobalParm);
            }
        }

        #endregion
    }
}
