/*
 * Derives a camera's capability flags from its VisioWave video-input configuration, builds and
 * pushes VOS configurations to Discovery105 cameras and to the recorder, collects recorder
 * diagnostics, and forwards PTZ commands. Configuration pushes go through
 * Tvn40DriverUtilities.PushVosConfig, and a false result or an exception is reported through
 * FireException rather than thrown to the caller. Diagnostics open one equipment-manager
 * connection and let four readers fill a shared DeviceDiagnostics object in sequence. The
 * system-info reader must run before the health reader, because it leaves the voltage count in
 * Voltages for the health reader to expand. PTZ commands look up the per-camera data and return
 * early for closed video; in playback, or when PTZ is disabled, the pan, tilt and zoom commands
 * switch to digital zoom.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using FenvoBex.Hal.Properties;
using VWVIDEOEQUIPMENTMANAGERCONTROLLERLib;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    public partial class Tvn40Driver : DeviceDriver
    {
        /// <summary>
        /// Fills camera.Capabilities from the video input and from the model-table entry found for
        /// the camera. Later blocks overwrite values set by earlier ones, so the order of the
        /// blocks decides the result: for example, the alternate-stream block runs last, and its
        /// live bandwidths replace those taken from the primary stream.
        /// </summary>
        public void SetCameraCapabilites(VisioWaveConfigurationVideoInput videoInput, Camera camera)
        {
            camera.Capabilities.SupportsConfiguration = true;
            camera.Capabilities.SupportsMotionDetectionEvent = videoInput.General.EnableActivityDetection;

            camera.Capabilities.VideoResolutionNtsc =
                (videoInput.General.VideoFormat == VisioWaveConfigurationVideoInputGeneralVideoFormat.NTSC_M);

            // The model text is rewritten before GetCameraModelInfo is called below, so the lookup
            // sees the matching video standard. For example, "Cam (PAL)" becomes "Cam (NTSC)" for
            // NTSC_M, and any other format turns "(NTSC)" back into "(PAL)".
            if (videoInput.General.VideoFormat == VisioWaveConfigurationVideoInputGeneralVideoFormat.NTSC_M)
            {
                camera.Model = camera.Model.Replace("(PAL)", "(NTSC)");
            }
            else
            {
                camera.Model = camera.Model.Replace("(NTSC)", "(PAL)");
            }
            
            camera.Capabilities.VideoResolutionPal =
                (videoInput.General.VideoFormat == VisioWaveConfigurationVideoInputGeneralVideoFormat.PAL_BGHI);
            camera.Capabilities.VideoFormatH264 =
                (videoInput.PrimaryStream.CodecType == VisioWaveConfigurationVideoInputPrimaryStreamCodecType.H264);
            camera.Capabilities.VideoFormatMpeg4Part2 = true;          
            // Set to true regardless of the activity-detection value read above; only the PSIA
            // model check further down clears it again.
            camera.Capabilities.SupportsMotionDetectionEvent = true;

            // The manufacturer text is converted to the enum the model table is keyed by, and
            // together with model and codec it selects the model entry. When no entry is found,
            // the PTZ, rotation, quality, MJPEG, megapixel and credential-length values keep
            // whatever they held before.
            var equipmentManufacturer =
                EquipmentManufacturerConverter.GetEquipmentManufacturer(camera.Manufacturer);

            var cameraModelInfo = GetCameraModelInfo(equipmentManufacturer, camera.Model, camera.Codec);
            if (cameraModelInfo != null)
            {
                camera.Capabilities.SupportsPtz = cameraModelInfo.Capabilities.SupportPtz;
                // Rotation is a text list, so a comma means more than one rotation value is
                // offered: "0,180" enables rotation while "0" does not.
                camera.Capabilities.SupportsRotation = cameraModelInfo.Capabilities.Rotation.Contains(",");
                camera.Capabilities.SupportsQuality = true;
                camera.Capabilities.VideoFormatMotionJpeg = cameraModelInfo.Capabilities.DualStream;
                camera.Capabilities.VideoResolutionMegaPixel = cameraModelInfo.Capabilities.IsMegaPixel;
                // A model that requires a password allows up to 50 characters for both password
                // and user name; otherwise both limits are 0.
                camera.Capabilities.MaxPasswordLength =
                    cameraModelInfo.DefaultProperties.IsPasswordRequired ? 50 : 0;
                camera.Capabilities.MaxUserNameLength = camera.Capabilities.MaxPasswordLength;          
            }
            
            // For these two PSIA model values, the motion-detection event is reported as
            // unsupported even though it was set true above.
            if (videoInput.General.IpCamera.Model == VisioWaveConfigurationVideoInputGeneralIpCameraModel.PSIAMP ||
                videoInput.General.IpCamera.Model == VisioWaveConfigurationVideoInputGeneralIpCameraModel.PSIAMP7104)
            {
                camera.Capabilities.SupportsMotionDetectionEvent = false;
            }
            
            // DC105E cameras never report Motion JPEG, even when the model entry says dual stream.
            if (videoInput.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E)
            {
                camera.Capabilities.VideoFormatMotionJpeg = false;
            }
            
            // With a decimated stream list, the live bandwidth choices are LowBandwidthPortShift
            // followed by the primary bandwidth, and the default is index 1, the primary value.
            // More than one decimated entry also raises the live stream count to 2. int.Parse
            // throws on a non-numeric Bandwidth, and nothing in this method catches it.
            if (videoInput.PrimaryStream.DecimatedStreamList != null)
            {
                if (videoInput.PrimaryStream.DecimatedStreamList.Length > 1)
                {                    
                    camera.Capabilities.LiveStreams = 2;
                }
                
                camera.Capabilities.LiveBandwidthsKbps = new[]
                                                         {
                                                             LowBandwidthPortShift,
                                                             int.Parse(videoInput.PrimaryStream.Bandwidth)
                                                         };

                camera.Capabilities.LiveBandwidthsKbpsDefaultIndex = 1; // High
            }
            else
            {
                // Without decimated streams there is no bandwidth choice, which is marked by an
                // empty array and default index -1.
                camera.Capabilities.LiveBandwidthsKbps = new int[] {};
                camera.Capabilities.LiveBandwidthsKbpsDefaultIndex = -1;
            }

            // The playback stream count is the number of continuous entries plus the number of
            // event entries: 1 continuous and 2 event entries give 3. When Recording is null,
            // PlaybackStreams and PlaybackBandwidthsKbps are left as they were.
            if (videoInput.Recording != null)
            {
                int playbackStreams = 0;

                if (videoInput.Recording.ContinuousRecording != null)
                {
                    playbackStreams += videoInput.Recording.ContinuousRecording.Length;
                    foreach (var cr in videoInput.Recording.ContinuousRecording)
                    {
                        // Playback bandwidths are set only when a recording uses one of these
                        // three decimated streams; the loop stops at the first such entry.
                        if (cr.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.AlternateDecimated_0
                            || cr.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_2
                            || cr.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_0)
                        {
                            // Low Stream Selected; Update Playback Details
                            camera.Capabilities.PlaybackBandwidthsKbps = new[]
                                {
                                    LowBandwidthPortShift,
                                    int.Parse(videoInput.PrimaryStream.Bandwidth)
                                };
                            
                            break;
                        }
                    }
                }

                if (videoInput.Recording.EventRecording != null)
                {
                    playbackStreams += videoInput.Recording.EventRecording.Length;
                    foreach (var cr in videoInput.Recording.EventRecording)
                    {
                        // Same three-stream test as for continuous recordings. Each matching event
                        // entry assigns the same two-value array, so the result matches that of
                        // the first match.
                        if (cr.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.AlternateDecimated_0
                            || cr.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_0
                            || cr.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_2)
                        {
                            // Low Stream Selected; Update Playback Details
                            camera.Capabilities.PlaybackBandwidthsKbps = new[]
                                {
                                    LowBandwidthPortShift,
                                    int.Parse(videoInput.PrimaryStream.Bandwidth)
                                };
                        }
                    }
                }

                camera.Capabilities.PlaybackStreams = playbackStreams;
            }

            // An alternate stream always means two live streams. If it has decimated streams, its
            // bandwidth replaces the primary bandwidth as the second, default choice.
            if (videoInput.AlternateStream != null)
            {
                camera.Capabilities.LiveStreams = 2;

                if (videoInput.AlternateStream.DecimatedStreamList != null)
                {
                    camera.Capabilities.LiveBandwidthsKbps = new[]
                        {
                            LowBandwidthPortShift,
                            int.Parse(videoInput.AlternateStream.Bandwidth)
                        };

                    camera.Capabilities.LiveBandwidthsKbpsDefaultIndex = 1;
                }
            }
        }

        /// <summary>
        /// Builds a standalone configuration for a Discovery105 camera. Defaults come from an
        /// embedded XML resource, the caller's video input and the camera's network values are
        /// placed into it, and the result is trimmed before it is returned. The defaults must
        /// contain at least one video input and one NTP entry, since index 0 of both lists is
        /// written.
        /// </summary>
        private VisioWaveConfiguration BuildDC105CameraSettings(VisioWaveConfigurationVideoInput videoInput,
                                                                Camera camera)
        {
            // Load the Defaults for the DC105
            VisioWaveConfiguration camSettings =
                (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfiguration),
                                                                                     Resources.Tvn40Discovery105ConfigurationDefaults);


            camSettings.VideoInputList[0] = videoInput;
            
            camSettings.Device.Network.IpAddressOrHostname = camera.Address;
            // TunnelPort is stored as text, so the integer port is converted here and parsed back
            // with int.Parse when the configuration is pushed.
            camSettings.Device.Network.TunnelPort = camera.Port.ToString();
            camSettings.Device.Network.NTPServersList[0] = camera.Device.NtpServerAddress;

            // Serializing and then deserializing yields a new object graph, so the edits below act
            // on that instance rather than on the videoInput passed in.
            string xml = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), camSettings);            
            VisioWaveConfiguration newSettings =
                (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfiguration), xml);

            // Recording, video analytics and the IP-camera section are dropped, and the input
            // address is set to "localhost" instead of the camera's address.
            newSettings.VideoInputList[0].Recording = null;
            newSettings.VideoInputList[0].PrimaryStream.VideoAnalytics = null;
            newSettings.VideoInputList[0].General.IpAddressOrDNSName = "localhost";
            newSettings.VideoInputList[0].General.IpCamera = null;

            // Pruning runs after the edits above, on the deserialized instance that is returned.
            Tvn40DriverUtilities.RemoveUnusedConfigValues(newSettings);

            return newSettings;
        }

        /// <summary>
        /// Pushes a ready configuration to the host and tunnel port named inside the configuration
        /// itself. On success the device response is stored as camera.Settings; a false result is
        /// reported as a connection error. Any exception, including int.Parse failing on a
        /// non-numeric TunnelPort, goes to FireException instead of propagating.
        /// </summary>
        private void Disc105BgWorker_DoWork(VisioWaveConfiguration vosConfig, Camera camera)
        {
            try
            {
                string response = string.Empty;
                if (!Tvn40DriverUtilities.PushVosConfig(vosConfig.Device.Network.IpAddressOrHostname,
                    int.Parse(vosConfig.Device.Network.TunnelPort),
                                                        vosConfig, out response))
                {
                    FireException(
                        new Exception("Cannot establish a connection to the camera " +
                                      vosConfig.Device.Network.IpAddressOrHostname));
                }
                else
                {
                    camera.Settings = response;
                }
            }
            catch (Exception ex)
            {
                FireException(ex);
            }
        }

        /// <summary>
        /// Pushes a camera's configuration in two stages, provided the recorder XML passes
        /// IsValidConfiguration. First, for a Discovery105 camera that has a stored per-address
        /// configuration, the config goes to the camera itself; then it always goes to the
        /// recorder. Camera metadata is saved against the recorder config before that config is
        /// serialized and validated.
        /// </summary>
        private void CameraIpPushConfig_DoWork(CameraData cd)
        {
            Tvn40DriverUtilities.SaveCameraMetadataToDevice(Device, cd.ConfigurationData.VosConfig,
                                                            _cameraData);

            // SNMP settings are cleared on the recorder config here and on the camera config
            // below, before either is pushed.
            cd.ConfigurationData.VosConfig.Device.Network.SnmpSettings = null;
            string xml = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), cd.ConfigurationData.VosConfig);

            // If validation fails, neither the camera nor the recorder receives anything, and a
            // single "Invalid Configuration!" exception is reported.
            if (IsValidConfiguration(xml))
            {
                if (Tvn40DriverUtilities.IsDiscovery105(cd.Camera.Model) && cd.ConfigurationData.Discovery105Configuration.ContainsKey(cd.Camera.Address))
                {
                    string useFilePath = string.Empty;
                    // This is the stored dictionary entry itself, so the NTP, port, analytics and
                    // file-list changes below remain on it after this method returns.
                    VisioWaveConfiguration cam105Ssettings = cd.ConfigurationData.Discovery105Configuration[cd.Camera.Address];

                    if (cam105Ssettings.Device != null)
                    {
                        cam105Ssettings.Device.Network.SnmpSettings = null;

                        string ipAddress;
                        // The camera's NTP server is the recorder's address when that address is a
                        // valid IP. Otherwise the recorder config's own NTP list is reused.
                        if (DataValidation.IsValidIpAddress(Device.Address, out ipAddress))
                        {
                            cam105Ssettings.Device.Network.NTPServersList = new[] { Device.Address };
                        }
                        else
                        {
                            cam105Ssettings.Device.Network.NTPServersList =
                                cd.ConfigurationData.VosConfig.Device.Network.NTPServersList;
                        }

                        // The camera config's tunnel port is set to Device.Port whenever the two
                        // differ.
                        if (cam105Ssettings.Device.Network.TunnelPort != Device.Port.ToString())
                        {
                            cam105Ssettings.Device.Network.TunnelPort = Device.Port.ToString();
                        }

                        bool hardwareMd = cam105Ssettings.Device.General.VOSVersion.StartsWith("4.2");
                        
                        // With activity detection on, the ROI text is written to
                        // "<SourceName>_AD.xml" under the application-data XML folder, which is
                        // created if missing; source "Lobby" gives "Lobby_AD.xml". The config then
                        // gets an AD video processor and a plugin file entry, both referring to
                        // that file name.
                        if (cam105Ssettings.VideoInputList[0].General.EnableActivityDetection)
                        {
                            var roi = cd.Roi.ToString();
                            string basePath = Path.Combine(Tvn40DriverUtilities.GetApplicationDataFolder(), "XML");

                            if (!Directory.Exists(basePath))
                            {
                                Directory.CreateDirectory(basePath);
                            }

                            string fileName = string.Format("{0}_AD.xml", cd.SourceName);
                            useFilePath = Path.Combine(basePath, fileName);
                            File.WriteAllText(useFilePath, roi);

                            cam105Ssettings.VideoInputList[0].PrimaryStream.VideoAnalytics = CreateVideoAnalyticsPlugin(fileName);
                            cam105Ssettings.FileList = CreateFileList(basePath, fileName);
                        }

                        string response2 = string.Empty;
                        try
                        {
                            // A false push result is reported but does not skip the reboot. When
                            // RequiresReboot is set, the camera is rebooted and the flag cleared,
                            // so later pushes do not reboot again; an exception from the push or
                            // the reboot leaves the flag set.
                            if (
                                !Tvn40DriverUtilities.PushVosConfig(cd.Camera.Address, cd.Camera.Port, cam105Ssettings, out response2))
                            {
                                FireException(
                                    new Exception("Cannot set configuration to camera (" + cd.Camera.Address + ")"));
                            }
                            
                            if (cd.RequiresReboot)
                            {
                                Tvn40DriverUtilities.RebootCamera(cd.Camera, cam105Ssettings);
                                cd.RequiresReboot = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            FireException(ex);
                        }

                        // Clean-up so we do not take up unnecessary space
                        if (File.Exists(useFilePath))
                        {
                            // Runs only when an ROI file was written, since useFilePath stays
                            // empty otherwise and File.Exists returns false for an empty path. The
                            // file is removed even when the push failed.
                            File.Delete(useFilePath);
                        }
                    }
                }

                // The recorder config is pushed after any camera-side push; a false result and
                // exceptions are both reported.
                string response3 = string.Empty;
                try
                {
                    if (!Tvn40DriverUtilities.PushVosConfig(cd.Camera.Device.Address,
                                                       cd.Camera.Device.Port, cd.ConfigurationData.VosConfig,
                                                       out response3))
                    {
                        FireException(
                            new Exception("Cannot set configuration to recorder (" + cd.Camera.Device.Address + ")"));
                    }
                }
                catch (Exception ex)
                {
                    FireException(ex);
                }
            }
            else
            {
                FireException(new Exception("Invalid Configuration!"));
            }
        }

        /// <summary>
        /// Returns a one-element array that describes the ROI file as a PluginsConfig entry at
        /// basePath and fileName.
        /// </summary>
        private static VisioWaveConfigurationFile[] CreateFileList(string basePath, string fileName)
        {
            var files = new List<VisioWaveConfigurationFile>();
                var fileConfig = new VisioWaveConfigurationFile();
                fileConfig.Directory = basePath;
                fileConfig.Name = fileName;
                fileConfig.Type = VisioWaveConfigurationFileType.PluginsConfig;
                files.Add(fileConfig);

            return files.ToArray();
        }

        /// <summary>
        /// Returns a one-element array holding an AD video processor that reads its configuration
        /// from fileName and outputs on port "12001". The revision is drawn afresh on every call.
        /// </summary>
        private static VisioWaveConfigurationVideoInputPrimaryStreamVideoProcessor[] CreateVideoAnalyticsPlugin(string fileName)
        {
            var videoProcessors = new List<VisioWaveConfigurationVideoInputPrimaryStreamVideoProcessor>();
                var videoProcessor = new VisioWaveConfigurationVideoInputPrimaryStreamVideoProcessor(); 
                videoProcessor.Name = "DC105STREAM-01";
                videoProcessor.Type = VisioWaveConfigurationVideoInputPrimaryStreamVideoProcessorType.AD;
                videoProcessor.Configuration =
                    new VisioWaveConfigurationVideoInputPrimaryStreamVideoProcessorConfiguration();
                videoProcessor.Configuration.File = fileName;

                // Randomize revision always
                videoProcessor.Configuration.Revision = GetRandomRevision().ToString();
                videoProcessor.OutputPort = "12001";
                videoProcessors.Add(videoProcessor);
            
            return videoProcessors.ToArray();
        }

        /// <summary>
        /// Random.Next excludes its upper bound, so results run from 1 to 65533, within the 2-byte
        /// range.
        /// </summary>
        private static int GetRandomRevision()
        {
            var rand = new Random();
            
            // The revision number is 2 bytes, not 4 bytes
            return rand.Next(1, 65534);
        }

        /// <summary>
        /// Pushes the stored Discovery105 configuration for cd.Camera.Address to that camera, and
        /// returns silently when cd, its configuration data or the stored entry is missing. The
        /// stored entry itself is modified, so the cleared IP-camera section and the localhost
        /// address persist for later pushes.
        /// </summary>
        private void Disc105BgWorker_DoWork(CameraData cd)
        {
            if (cd == null) return;
            if (cd.ConfigurationData == null) return;
            if (!cd.ConfigurationData.Discovery105Configuration.ContainsKey(cd.Camera.Address)) return;

            VisioWaveConfiguration cameraConfig =
                cd.ConfigurationData.Discovery105Configuration[cd.Camera.Address];
            cameraConfig.VideoInputList[0].General.IpCamera = null;
            cameraConfig.VideoInputList[0].General.IpAddressOrDNSName = "localhost";

            try
            {
                string response = string.Empty;
                if (!Tvn40DriverUtilities.PushVosConfig(cd.Camera.Address, cd.Camera.Port, 
                    cameraConfig, out response))
                {
                    FireException(
                        new Exception("Cannot establish a connection to the camera " +
                                      cameraConfig.Device.Network.IpAddressOrHostname));
                }
                else
                {
                    // The device response becomes cd.Camera.Settings only when the push succeeds.
                    cd.Camera.Settings = response;
                }
            }
            catch (Exception ex)
            {
                FireException(ex);
            }
        }

        /// <summary>
        /// Copies the serial number and firmware version from freshly gathered diagnostics onto
        /// Device, keeping the previous FirmwareDate when no firmware date was read. It then raises
        /// the retrieved event with both objects.
        /// </summary>
        public override void DiagnosticsRetrieve()
        {
            var diagnostics = GetDiagnostics();
            Device.SerialNumber = diagnostics.SerialNumber;
            Device.FirmwareVersion = diagnostics.FirmwareVersion;
            if(diagnostics.FirmwareDateTime.HasValue) Device.FirmwareDate = diagnostics.FirmwareDateTime.Value;
            FireDiagnosticsRetrieved(Device, diagnostics);
        }

        /// <summary>
        /// Connects, runs the four readers, then sets the fields this driver does not report:
        /// recording status becomes NotSupported, and overall health, video-loss and alarm values
        /// become null. Disconnect runs in finally whether or not reading threw, and a partly
        /// filled object is still returned after an exception. A nonzero Connect result means
        /// Offline, zero means Online.
        /// </summary>
        private DeviceDiagnostics GetDiagnostics()
        {
            var diagnostics = new DeviceDiagnostics(DateTime.Now);
            
            var equipmentManager = Tvn40DriverUtilities.CreateEquipmentManager(Device.Address, Device.Port);
            try
            {
                int connectionStatus = equipmentManager.Connect();
                
                // GetSystemInfo must run before GetSystemHealthStat, because it stores the raw
                // voltage count in diagnostics.Voltages, which the health reader parses and
                // replaces. Each reader swallows its own exceptions, so a failing section leaves
                // only its own fields unset.
                GetNetworkInfo(equipmentManager, diagnostics);
                GetSystemInfo(equipmentManager, diagnostics);
                GetSystemHealthStat(equipmentManager, diagnostics);
                GetDiskInfo(equipmentManager, diagnostics);

                diagnostics.RecordingStatus = RecordingStatus.NotSupported;
                diagnostics.SystemHealthOverall = null;
                diagnostics.CamerasInVideoLoss = null;
                diagnostics.CamerasInAlarm = null;

                diagnostics.ConnectedStatus = connectionStatus != 0 ? ConnectionStatus.Offline : ConnectionStatus.Online;
            }
            catch (Exception e)
            {
                FireException(e);
            }
            finally
            {
                equipmentManager.Disconnect();
            }

            return diagnostics;
        }

        private void GetNetworkInfo(VWVideoEquipmentManagerCtrlClass equipmentManager, DeviceDiagnostics diagnostics)
        {
            try
            {
                var networkInfos = equipmentManager.GetNetworkAdapterInfos();
                if (string.IsNullOrEmpty(networkInfos)) return;

                var count = equipmentManager.ExtractInteger("networkAdapterCount", networkInfos);
                var index = 0;

                for (var i = 0; i < count; i++)
                {
                    diagnostics.IpAddress = equipmentManager.ExtractString("ipAddress[" + i + "]", networkInfos);
                    if(diagnostics.IpAddress == "0.0.0.0") continue;
                    // found valid network adapter
                    index = i;
                    break;
                }

                diagnostics.HostName = equipmentManager.ExtractString("hostName[" + index + "]", networkInfos);
                diagnostics.Gateway = equipmentManager.ExtractString("gateway[" + index + "]", networkInfos);
                diagnostics.MacAddress = equipmentManager.ExtractString("macAddress[" + index + "]", networkInfos);
                diagnostics.NicName = equipmentManager.ExtractString("name[" + index + "]", networkInfos);
                diagnostics.SubnetMask = equipmentManager.ExtractString("subnetMask[" + index + "]", networkInfos);
                diagnostics.NicType = equipmentManager.ExtractString("type[" + index + "]", networkInfos);
            }
            catch
            { }
        }

        /// <summary>
        /// Reads identity and hardware fields from the system-info text by key; memory is shown as,
        /// for example, "2048 KByte". Voltages receives the nVoltageCount text, which is a count
        /// rather than voltages, for the health reader to expand.
        /// </summary>
        private void GetSystemInfo(VWVideoEquipmentManagerCtrlClass equipmentManager, DeviceDiagnostics diagnostics)
        {
            try
            {
                var systemInfo = equipmentManager.GetSystemInfos();
                if (string.IsNullOrEmpty(systemInfo)) return;

                diagnostics.EquipmentName = equipmentManager.ExtractString("szEquipmentName", systemInfo);
                diagnostics.ModelName = equipmentManager.ExtractString("szModelName", systemInfo);
                diagnostics.SerialNumber = equipmentManager.ExtractString("szSerialNumber", systemInfo);
                diagnostics.EquipmentHardwareRevision = equipmentManager.ExtractString("szHardwareRevision", systemInfo);
                diagnostics.FirmwareVersion = GetFirmwareVersion(equipmentManager, systemInfo);
                diagnostics.EquipmentBuildDateTime = equipmentManager.ExtractString("szBuildTime", systemInfo);
                diagnostics.DeviceDateTime = Tvn40DriverUtilities.FromUtcTime(equipmentManager.ExtractString("szDateTime", systemInfo));
                diagnostics.EquipmentMemorySize = string.Format("{0} KByte", equipmentManager.ExtractInteger("nMemorySize", systemInfo));
                diagnostics.CpuCount = equipmentManager.ExtractInteger("nCpuCount", systemInfo);
                diagnostics.Voltages = equipmentManager.ExtractString("nVoltageCount", systemInfo);
            }
            catch
            {}
        }

        /// <summary>
        /// Uptime comes from a separate GetUptime call. The CPU temperature is parsed as a float
        /// and truncated by the int cast, so 47.8 gives 47.
        /// </summary>
        private void GetSystemHealthStat(VWVideoEquipmentManagerCtrlClass equipmentManager, DeviceDiagnostics diagnostics)
        {
            try
            {
                var systemHealthInfo = equipmentManager.GetSystemHealthStats();
                if (string.IsNullOrEmpty(systemHealthInfo)) return;

                diagnostics.PowerOnDuration = GetPowerOnDuration(equipmentManager);
                diagnostics.SystemTemperatureC = (int)Converters.FloatParse(equipmentManager.ExtractString("cpu_temperature", systemHealthInfo));

                // Parse Voltages
                int voltageLength = int.Parse(diagnostics.Voltages);
                StringBuilder sb = new StringBuilder();

                // Voltages are indexed from 1 up to the count, parsed with the invariant culture
                // and rounded to two places. A count of "2" with 3.3456 and 12.004 gives "3.35
                // V,12 V" after the trailing comma is trimmed. If Voltages did not hold a number,
                // int.Parse throws above and the fan entry below is not added.
                for (int i = 1; i <= voltageLength; i++)
                {
                    var voltage = double.Parse(equipmentManager.ExtractString(string.Format("voltage[{0}]", i), systemHealthInfo), CultureInfo.InvariantCulture);
                    voltage = Math.Round(voltage, 2);
                    sb.Append(string.Format("{0} V,", voltage));
                }

                diagnostics.Voltages = sb.ToString().TrimEnd(new [] { ',' });

                // Parse Fan Speeds
                const int fanMalFunctionThreshold = 1000; // RPM
                // A CPU fan below 1000 RPM is labelled as failed: 950.4 gives the failure text
                // followed by " (950 RPM)". This method adds a single fan entry.
                var fan1 = new DeviceDiagnostics.Fan();
                var fan1Speed = double.Parse(equipmentManager.ExtractString("cpu_fan_speed", systemHealthInfo), CultureInfo.InvariantCulture);
                fan1.Status = fan1Speed < fanMalFunctionThreshold ? CoordinatorText.GetText(TextId.VisioWaveDiagnosticsStatus_FanFailure) : CoordinatorText.GetText(TextId.VisioWaveDiagnosticsStatus_OK);
                fan1.Status += string.Format(" ({0} RPM)", Math.Round(fan1Speed, 0));
                diagnostics.Fans.Add(fan1);
            }
            catch
            { }
        }

        /// <summary>
        /// Each logical-disk field becomes one "; "-joined string through ConcatenateGroupValues,
        /// while physical disks become Disk objects. When logicalDiskCount has no value, the
        /// logical fields are left untouched.
        /// </summary>
        private void GetDiskInfo(VWVideoEquipmentManagerCtrlClass equipmentManager, DeviceDiagnostics diagnostics)
        {
            try
            {
                var diskInfo = equipmentManager.GetDiskInfos();
                if (string.IsNullOrEmpty(diskInfo)) return;

                // Logical disks
                diagnostics.LogicalDiskCount = equipmentManager.ExtractInteger("logicalDiskCount", diskInfo);

                if (diagnostics.LogicalDiskCount.HasValue)
                {
                    // TVN40 stores multiple KEY[INDEX] pairs (e.g., ldVolumeName[0] contains the first VOLUME_NAME value). 
                    // We'll start by querying each KEY[INDEX] and concatenates the corresponding VALUEs.
                    diagnostics.LogicalDiskVolumeNames = ConcatenateGroupValues<string>(equipmentManager, diskInfo, "ldVolumeName", diagnostics.LogicalDiskCount.Value, null);
                    diagnostics.LogicalDiskDeviceNames = ConcatenateGroupValues<string>(equipmentManager, diskInfo, "ldDeviceName", diagnostics.LogicalDiskCount.Value, null);
                    diagnostics.LogicalDiskNumbers = ConcatenateGroupValues<int>(equipmentManager, diskInfo, "ldDiskNumber", diagnostics.LogicalDiskCount.Value, null);
                    diagnostics.LogicalDiskSerialNumbers = ConcatenateGroupValues<string>(equipmentManager, diskInfo, "ldSerialNumber", diagnostics.LogicalDiskCount.Value, null);
                    diagnostics.LogicalDiskSizes = ConcatenateGroupValues<int>(equipmentManager, diskInfo, "ldTotalSpace", diagnostics.LogicalDiskCount.Value, "MB");
                    diagnostics.LogicalDiskFreeSpaces = ConcatenateGroupValues<int>(equipmentManager, diskInfo, "ldFreeSpace", diagnostics.LogicalDiskCount.Value, "MB");
                }

                // Physical disks
                var physicalDisks = new List<DeviceDiagnostics.Disk>();
                var physicalDiskCount = equipmentManager.ExtractInteger("physicalDiskCount", diskInfo);

                for (var i = 0; i < physicalDiskCount; i++)
                {
                    var physicalDisk = new DeviceDiagnostics.Disk();

                    var diskSize = equipmentManager.ExtractInteger("pdDiskSize[" + i + "]", diskInfo);
                    // The size is divided by one million and rounded to two places, so 1500000
                    // gives 1.5.
                    physicalDisk.CapacityTb = (float)Math.Round(diskSize / 1000000f, 2);

                    var diskStatus = equipmentManager.ExtractString("pdStatus[" + i + "]", diskInfo);
                    // Only the exact text "OK" counts as Normal; any other status, including an
                    // empty one, counts as Failed.
                    physicalDisk.Health = diskStatus == "OK" ? DiskStatus.Normal : DiskStatus.Failed;
                    physicalDisk.Name = equipmentManager.ExtractString("pdModelName[" + i + "]", diskInfo);
                    physicalDisk.Type = equipmentManager.ExtractString("pdInterfaceType[" + i + "]", diskInfo);

                    physicalDisks.Add(physicalDisk);
                }

                diagnostics.Disks = physicalDisks;

                // VisioWave4 disk info contains both the physical and logical information.
                diagnostics.PhysicalDiskPartitions = ConcatenateGroupValues<int>(equipmentManager, diskInfo,
                                                                                 "pdPartitionCount", physicalDiskCount, null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns "X Changelist Y" into "X Y" by removing the divider and trimming both sides:
        /// "4.2.1 Changelist 1234" gives "4.2.1 1234". Without the divider, or with it at index 0,
        /// the text is returned unchanged; an exception yields an empty string.
        /// </summary>
        private string GetFirmwareVersion(VWVideoEquipmentManagerCtrlClass equipmentManager, string source)
        {
            try
            {
                var firmwareInfo = equipmentManager.ExtractString("szSoftwareRevision", source);

                // firmware version value contains a hash of the changelist and requires special formatting
                const string divider = "Changelist";
                int dividerIndex = firmwareInfo.IndexOf(divider);
                if (dividerIndex > 0) // not valid at first or last character
                {
                    var first = firmwareInfo.Substring(0, dividerIndex);
                    var startIndex = dividerIndex + divider.Length;
                    var second = firmwareInfo.Substring(startIndex, firmwareInfo.Length - startIndex);
                    
                    firmwareInfo = string.Format("{0} {1}", first.Trim(), second.Trim());
                }

                return firmwareInfo;
            }
            catch
            {
            }

            return string.Empty;
        }

        /// <summary>
        /// The seconds under the "uptime" key become a TimeSpan; any failure yields a zero
        /// TimeSpan.
        /// </summary>
        private TimeSpan GetPowerOnDuration(VWVideoEquipmentManagerCtrlClass equipmentManager)
        {
            try
            {
                var uptimeInfo = equipmentManager.GetUptime();
                return TimeSpan.FromSeconds(equipmentManager.ExtractNumber("uptime", uptimeInfo));
            }
            catch
            {
            }

            return default(TimeSpan);
        }

        /// <summary>
        /// Reads key[0] through key[count-1] and joins the values with "; ", putting the unit after
        /// each value when one is given. Each entry is written with a leading "; ", and the first
        /// two characters are removed at the end. Count 2 with "MB" gives "500 MB; 250 MB", while a
        /// count of 0 or less gives an empty string.
        /// </summary>
        private string ConcatenateGroupValues<T>(VWVideoEquipmentManagerCtrlClass equipmentManager, string source,
            string key, int count, string unitOfMeasure)
        {
            var optValues = new StringBuilder();
            var optionalNumberFormat = string.IsNullOrEmpty(unitOfMeasure) ? "; {0}" : "; {0} " + unitOfMeasure;

            for (var index = 0; index < count; index++)
            {
                optValues.AppendFormat(optionalNumberFormat, GetValueAsString<T>(equipmentManager, source,
                    string.Format("{0}[{1}]", key, index)));
            }

            return optValues.Length < 2 ? optValues.ToString() : optValues.Remove(0, 2).ToString();
        }

        /// <summary>
        /// Only int and string are handled; any other T yields an empty string for that entry.
        /// </summary>
        private string GetValueAsString<T>(VWVideoEquipmentManagerCtrlClass equipmentManager, string source, string key)
        {
            Type type = typeof(T);

            if (type == typeof(int))
            {
                return equipmentManager.ExtractInteger(key, source).ToString();
            }

            if (type == typeof(string))
            {
                return equipmentManager.ExtractString(key, source);
            }

            return string.Empty;
        }

        /// <summary>
        /// The controller numbers presets from 1, so preset index 0 stores memory 1. Nothing
        /// happens for closed video, for playback, or for a camera without PTZ enabled.
        /// </summary>
        public override void PtzPresetSet(Video video, int presetIndex)
        {
            var camera = video.Camera;
            var cd = GetCameraData(camera);

            if (cd.Video.State == VideoState.Closed) return;
            if (cd.Video.IsPlayback) return;
            if (!camera.PtzEnabled) return;

            GuardSDKFailureStatus(cd.PtzController.StoreMemory((short)(presetIndex + 1)));
        }

        /// <summary>
        /// Recall uses the same +1 mapping as PtzPresetSet, so a preset stored at index n is
        /// recalled at index n.
        /// </summary>
        public override void PtzPresetGoto(Camera camera, int presetIndex)
        {
            var cd = GetCameraData(camera);
            if (cd.Video.State == VideoState.Closed) return;
            if (cd.Video.IsPlayback) return;
            if (!camera.PtzEnabled) return;

            GuardSDKFailureStatus(cd.PtzController.RecallMemory((short)(presetIndex + 1)));
        }

        /// <summary>
        /// Speeds below 4 are raised to 4, so 1 becomes 4. In playback, or when PTZ is disabled,
        /// the move goes to digital zoom with the raised speed; otherwise the pan speed is set on
        /// the controller before the move starts.
        /// </summary>
        public override void PtzPanLeft(Video video, int speed)
        {
            var camera = video.Camera;

            if (speed < 4) speed = 4;

            var cd = GetCameraData(camera);

            if (cd.Video.State == VideoState.Closed) return;
            if (cd.Video.IsPlayback)
            {
                DigitalZoomLeft(cd, speed);
                return;
            }

            if (!camera.PtzEnabled)
            {
                DigitalZoomLeft(cd, speed);
                return;
            }

            cd.PtzController.SetPanSpeed((short)speed);
            GuardSDKFailureStatus(cd.PtzController.Left());
        }

        /// <summary>
        /// Mirrors PtzPanLeft in the opposite direction, with the same speed floor of 4 and the
        /// same digital-zoom fallback.
        /// </summary>
        public override void PtzPanRight(Video video, int speed)
        {
            var camera = video.Camera;

            if (speed < 4) speed = 4;

            var cd = GetCameraData(camera);

            if (cd.Video.State == VideoState.Closed) return;
            if (cd.Video.IsPlayback)
            {
                DigitalZoomRight(cd, speed);
                return;
            }

            if (!camera.PtzEnabled)
            {
                DigitalZoomRight(cd, speed);
                return;
            }

            cd.PtzController.SetPanSpeed((short)speed);
            GuardSDKFailureStatus(cd.PtzController.Right());
        }

        /// <summary>
        /// Tilt counterpart of the pan commands: speed floor 4, digital zoom in playback or without
        /// PTZ, and the tilt speed set before moving.
        /// </summary>
        public override void PtzTiltUp(Video video, int speed)
        {
            var camera = video.Camera;

            if (speed < 4) speed = 4;

            var cd = GetCameraData(camera);

            if (cd.Video.State == VideoState.Closed) return;
            if (cd.Video.IsPlayback)
            {
                DigitalZoomUp(cd, speed);
                return;
            }

            if (!camera.PtzEnabled)
            {
                DigitalZoomUp(cd, speed);
                return;
            }

            cd.PtzController.SetTiltSpeed((short)speed);
            GuardSDKFailureStatus(cd.PtzController.Up());
        }

        public override void PtzTiltDown(Video video, int speed)
        {
            var camera = video.Camera;

            if (speed < 4) speed = 4;

            var cd = GetCameraData(camera);

            if (cd.Video.State == VideoState.Closed) return;
            if (cd.Video.IsPlayback)
            {
                DigitalZoomDown(cd, speed);
                return;
            }

            if (!camera.PtzEnabled)
            {
                DigitalZoomDown(cd, speed);
                return;
            }

            cd.PtzController.SetTiltSpeed((short)speed);
            GuardSDKFailureStatus(cd.PtzController.Down());
        }

        /// <summary>
        /// Zoom follows the same pattern, setting the zoom speed before zooming; in playback or
        /// without PTZ it zooms digitally instead.
        /// </summary>
        public override void PtzZoomIn(Video video, int speed)
        {
            var camera = video.Camera;
            if (speed < 4) speed = 4;

            var cd = GetCameraData(camera);

            if (cd.Video.State == VideoState.Closed) return;
            if (cd.Video.IsPlayback)
            {
                DigitalZoomIn(cd, speed);
                return;
            }

            if (!camera.PtzEnabled) 
            {
                DigitalZoomIn(cd, speed);
                return;
            }

            cd.PtzController.SetZoomSpeed((short)speed);
            GuardSDKFailureStatus(cd.PtzController.ZoomIn());
        }

        public override void PtzZoomOut(Video video, int speed)
        {
            var camera = video.Camera;
            if (speed < 4) speed = 4;

            var cd = GetCameraData(camera);

            if (cd.Video.State == VideoState.Closed) return;
            if (cd.Video.IsPlayback)
            {
                DigitalZoomOut(cd, speed);
                return;
            }

            if (!camera.PtzEnabled)
            {
                DigitalZoomOut(cd, speed);
                return;
            }

            cd.PtzController.SetZoomSpeed((short)speed);
            GuardSDKFailureStatus(cd.PtzController.ZoomOut());
        }

        /// <summary>
        /// Iris has no digital fallback, so playback or disabled PTZ simply ignores the call. The
        /// speed floor of 4 still applies.
        /// </summary>
        public override void PtzIrisEnlarge(Video video, int speed)
        {
            var camera = video.Camera;

            if (speed < 4) speed = 4;

            var cd = GetCameraData(camera);

            if (cd.Video.State == VideoState.Closed) return;
            if (cd.Video.IsPlayback) return;
            if (!camera.PtzEnabled) return;

            cd.PtzController.SetIrisSpeed((short)speed);
            GuardSDKFailureStatus( cd.PtzController.IrisOpen());
        }

        public override void PtzIrisShrink(Video video, int speed)
        {
            var camera = video.Camera;

            if (speed < 4) speed = 4;

            var cd = GetCameraData(camera);

            if (cd.Video.State == VideoState.Closed) return;
            if (cd.Video.IsPlayback) return;
            if (!camera.PtzEnabled) return;

            cd.PtzController.SetIrisSpeed((short)speed);
            GuardSDKFailureStatus(cd.PtzController.IrisClose());
        }

        /// <summary>
        /// Focus behaves like iris: no digital fallback, and the speed is set before the focus
        /// step.
        /// </summary>
        public override void PtzFocusNear(Video video, int speed)
        {
            var camera = video.Camera;

            if (speed < 4) speed = 4;

            var cd = GetCameraData(camera);

            if (cd.Video.State == VideoState.Closed) return;
            if (cd.Video.IsPlayback) return;
            if (!camera.PtzEnabled) return;

            cd.PtzController.SetFocusSpeed((short)speed);
            GuardSDKFailureStatus(cd.PtzController.FocusNear());
        }

        public override void PtzFocusFar(Video video, int speed)
        {
            var camera = video.Camera;

            if (speed < 4) speed = 4;

            var cd = GetCameraData(camera);

            if (cd.Video.State == VideoState.Closed) return;
            if (cd.Video.IsPlayback) return;
            if (!camera.PtzEnabled) return;

            cd.PtzController.SetFocusSpeed((short)speed);
            GuardSDKFailureStatus(cd.PtzController.FocusFar());
        }

        /// <summary>
        /// Stops iris, focus, zoom and movement on the controller, in that order. It does nothing
        /// for closed video, for playback, or for a camera without PTZ enabled.
        /// </summary>
        public override void PtzStop(Video video)
        {
            var camera = video.Camera;
            var cd = GetCameraData(camera);

            if (cd.Video.State == VideoState.Closed) return;
            if (cd.Video.IsPlayback) return;
            if (!camera.PtzEnabled) return;

            cd.PtzController.StopIris();
            cd.PtzController.StopFocus();
            cd.PtzController.StopZoom();
            cd.PtzController.StopMvt();
        }

    }
}
