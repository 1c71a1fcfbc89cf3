/*
 * Connects to one model of networked video recorder through the Hikvision SDK and uses it to read
 * and write device, network, alarm, camera, time and overlay settings. It also manages the
 * recorder's IP camera channel table and runs recording searches. Most reads follow one pattern:
 * allocate an unmanaged buffer the size of a fixed-layout structure, call NET_DVR_GetDVRConfig
 * with a command code and channel argument, copy the buffer into a managed struct, and free it in
 * finally; writes reverse this with StructureToPtr and NET_DVR_SetDVRConfig. ConnectSync has to
 * run first, because it sets _userId, the login handle nearly every SDK call passes, together with
 * the alarm counts and channel index bases that later calls use. The configuration readers collect
 * values into _configurationDevice, which the setters later write back; depending on the method, a
 * failure is either logged as a warning with a default struct returned, or rethrown with a fixed
 * message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using FenvoBex.Hal.Properties;
using FenvoBex.Hal.ConfigApp;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// The Hikvision GE Driver
    /// 
    /// H.264 TruVision DVR - 16 Channel Analog & IP (Cameras)
    /// 
    /// Also referred to as a GoVision 2 in the codebase
    /// </summary>
    public class TvrR2Driver : HikvisionDriver
    {
        #region Public Static Members

        public const DeviceType Type = DeviceType.goVision2;

        /// <summary>
        /// MANUFACTURER_GE and TYPE_GE_Truvision are stamped onto each IP camera that CamerasIpGet
        /// builds. MANUFACTURER_GE also names the manufacturer entry that GetSupportedManufacturers
        /// loads.
        /// </summary>
        public const String MANUFACTURER_GE = "GE";
        public const String TYPE_GE_Truvision = "TruVision H.264";


        /// <summary>
        /// Substring that ValidateSerialNumber looks for in the serial number reported at login. A
        /// device whose serial number lacks it is rejected and the connection is aborted.
        /// </summary>
        private const string MODEL_NAME = "2NVEF";

        #endregion Public Static Members

        #region Protected Members

        protected byte[] _analogCameraEnabled;
        /// <summary>
        /// Handle returned by NET_DVR_StartVoiceCom_V30 when AudioOutputEnable turns audio on. It
        /// is kept so the same session can be passed to NET_DVR_StopVoiceCom when audio is turned
        /// off.
        /// </summary>
        protected int _voiceComId;
        /// <summary>
        /// IP camera editing control created by ConfigurationCameraGetUi for an IP camera.
        /// ConfigurationCameraSet calls Save on it and ConfigurationCameraIsValid asks it for
        /// validation; the validity check returns true while this field is still null.
        /// </summary>
        protected CameraIpConfigurationUi _configurationCameraIpControl;
        #endregion Protected Members

        #region Configuration Public Methods

        /// <summary>
        /// The cached device-to-PC clock offset is cleared first, so the GetDeviceDateTime call
        /// inside ConfigurationDeviceGet queries the recorder instead of extrapolating from an old
        /// offset. A successful reading then caches a fresh offset.
        /// </summary>
        public override void ConfigurationDeviceRetrieve()
        {
            _deviceTimePcTimeDelta = null;
            ConfigurationDeviceGet();
            // Settings is blanked after the configuration is read, so listeners of the retrieved
            // event see an empty Settings string on the device.
            Device.Settings = String.Empty;
            FireConfigurationDeviceRetrieved(Device);
        }

        /// <summary>
        /// Digital alarm IO is refreshed first, then each configuration group is read from the
        /// recorder into _configurationDevice. DST settings are taken from the local display
        /// configuration rather than from GetDaylightSavingsTimeConfiguration. If the display read
        /// throws internally, the time zone block of a default structure is stored.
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
            // The whole display structure is read here, but only its TimeZoneAndDst member is
            // kept.
            var displayConfig = GetDeviceDisplayConfig();
            _configurationDevice.DstConfiguration = displayConfig.TimeZoneAndDst;
        }


        /// <summary>
        /// Reads the local display configuration, which holds the time zone and DST block used by
        /// ConfigurationDeviceGet and rewritten by ConfigurationDeviceSetSystem. When the SDK fails
        /// and the error name equals NotSupported, nothing is thrown and the buffer is still copied
        /// out. Any other failure is logged as a warning with its full exception text, and the
        /// default-constructed structure is returned.
        /// </summary>
        protected virtual NET_DVR_LOCALDISPLAYCFG GetDeviceDisplayConfig()
        {
            var displayConfig = new NET_DVR_LOCALDISPLAYCFG();
            // The size of the managed layout sets both the unmanaged allocation and the buffer
            // size passed to the SDK, so the two always agree.
            var size = Marshal.SizeOf(displayConfig);
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_LOCALDISPLAYCFG, 0, ptrInputCfg, (uint)size,
                                                           out retBytes))
                {
                    // GetErrorMessage returns the enum member name of the last SDK error, so this
                    // compares strings: the call fails only when that name differs from
                    // ErrorCodeHikSdk.NotSupported's name.
                    if (GetErrorMessage() != ErrorCodeHikSdk.NotSupported.ToString())
                        throw new Exception(string.Format("SDK call failed at GetDeviceDstConfig failed: {0}", GetErrorMessage()));
                }

                displayConfig = (NET_DVR_LOCALDISPLAYCFG)Marshal.PtrToStructure(ptrInputCfg, typeof(NET_DVR_LOCALDISPLAYCFG));
                return displayConfig;
            }
            catch (Exception errorMessage1)
            {
                FireLogWarning(errorMessage1.ToString());
            }
            finally
            {
                // FreeHGlobal does nothing for IntPtr.Zero, so this also covers the case where
                // AllocHGlobal threw before the pointer was assigned.
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return displayConfig;
        }


        /// <summary>
        /// Analog cameras are handled by the base driver. For an IP camera, the identity and
        /// connection fields are copied from the camera in Device.Cameras with the same Slot, so
        /// the caller's object matches the driver's list. If no camera has that slot, nothing is
        /// copied and no retrieved event is raised.
        /// </summary>
        public override void ConfigurationCameraRetrieve(Camera camera)
        {
            if (!camera.IsIpCamera)
            {
                base.ConfigurationCameraRetrieve(camera);
                return;
            }

            // Matching is by Slot only; if several cameras share a slot, Find returns the first
            // one.
            Camera visioWaveCameraToConfigure = Device.Cameras.Find(o => o.Slot == camera.Slot);
            if (visioWaveCameraToConfigure == null)
                return;

            camera.Manufacturer = visioWaveCameraToConfigure.Manufacturer;
            camera.Model = visioWaveCameraToConfigure.Model;

            camera.Type = visioWaveCameraToConfigure.Type;
            camera.UserName = visioWaveCameraToConfigure.UserName;
            camera.Password = visioWaveCameraToConfigure.Password;
            camera.Address = visioWaveCameraToConfigure.Address;
            camera.Port = visioWaveCameraToConfigure.Port;

            FireConfigurationCameraRetrieved(camera);
        }

        /// <summary>
        /// Analog cameras go to the base driver. The IP path uses _configurationCameraIpControl, so
        /// ConfigurationCameraGetUi must have built the IP form for this camera first. Save runs
        /// before CameraIpUpdate, and the changed event is raised only after the update returns.
        /// </summary>
        public override void ConfigurationCameraSet(Camera camera)
        {
            if (!camera.IsIpCamera)
            {
                base.ConfigurationCameraSet(camera);
                return;
            }

            _configurationCameraIpControl.Save();
            CameraIpUpdate(camera);
            FireConfigurationCameraChanged(camera);
        }

        #endregion Configuration Public Methods

        #region Protected Methods

        /// <summary>
        /// Builds a list with a fixed layout: 32 analog positions followed by _maxDigitalAlarmIO IP
        /// positions. This lets a list index equal the SDK alarm number, and SetInputAlarms depends
        /// on that. Example: with _maxInputAlarms 4 and _maxDigitalAlarmIO 2, where only the second
        /// IP entry has an IpId, the list holds 4 configs, 28 nulls, one null, then the config read
        /// for alarm number 33.
        /// </summary>
        protected override List<INET_DVR_ALARMINCFG> GetInputAlarms()
        {
            var alarmInputs = new List<INET_DVR_ALARMINCFG>();
            // The bound is the literal 32 rather than _maxInputAlarms, so the IP part of the list
            // starts at index 32 whatever the analog count is.
            for (var alarm = 0; alarm < 32; alarm++)
            {
                if (alarm < _maxInputAlarms)
                {
                    // analog alarm ins
                    alarmInputs.Add(GetAlarmInConfig_V30(alarm));
                }
                else
                {
                    // we don't have any going to IP so they should be empty
                    alarmInputs.Add(null);
                }
            }
            
            // Read from _configurationDevice, so DigitalInputConfiguration must be loaded before
            // this runs, as ConfigurationCameraGet does. The IPAlarmInInfo array needs at least
            // _maxDigitalAlarmIO entries.
            var alarmsList = _configurationDevice.DigitalInputConfiguration.IPAlarmInInfo;
            for (var alarm = 0; alarm < _maxDigitalAlarmIO; alarm++)
            {
                // An IpId of 0 marks an IP alarm input not tied to any IP device; its position is
                // filled with null.
                if (alarmsList[alarm].IpId > 0)
                {
                    // For IP alarms, their position starts after the maximum number of alarm inputs on the DVR
                    alarmInputs.Add(GetAlarmInConfig_V30(alarm + 32));
                }
                else
                {
                    alarmInputs.Add(null);
                }
            }

            return alarmInputs;
        }

        /// <summary>
        /// Uses the same 32-plus-IP layout as GetInputAlarms, with one extra condition. An IP alarm
        /// output is read only when its IpId is positive and IsIPCameraOnlineForAlarmOut reports
        /// that IP device online; otherwise its position holds null. SetOutputAlarms writes each
        /// entry back using its index as the alarm number, so positions have to be kept even for
        /// empty slots.
        /// </summary>
        protected override List<INET_DVR_ALARMOUTCFG> GetOutputAlarms()
        {
            var alarmOutputs = new List<INET_DVR_ALARMOUTCFG>();
            for (var alarm = 0; alarm < 32; alarm++)
            {
                if (alarm < _maxOutputAlarms)
                {
                    // analog alarm outs
                    alarmOutputs.Add(GetAlarmOutConfig_V30(alarm));
                }
                else
                {
                    alarmOutputs.Add(null);
                }
            }

            // DigitalOutputConfiguration must already be in _configurationDevice;
            // ConfigurationCameraGet sets it just before calling this method.
            var alarmsList = _configurationDevice.DigitalOutputConfiguration.IPAlarmOutInfo;
            for (var alarm = 0; alarm < _maxDigitalAlarmIO; alarm++)
            {
                if (alarmsList[alarm].IpId > 0)
                {
                    // Online state is checked per IP device id, so an output tied to an offline
                    // camera gets a null position instead of an SDK read.
                    if (IsIPCameraOnlineForAlarmOut(alarmsList[alarm].IpId))
                    {
                        // For IP alarms, their position starts after the maximum number of alarm inputs/outputs on the DVR
                        alarmOutputs.Add(GetAlarmOutConfig_V30(alarm + 32));
                    }
                    else
                    {
                        alarmOutputs.Add(null);
                    }
                }
                else
                {
                    alarmOutputs.Add(null);
                }
            }
            return alarmOutputs;
        }

        /// <summary>
        /// Reads the general device configuration. Unlike the readers that log a warning and return
        /// a default, every failure here, including a false SDK return, is replaced by a new
        /// exception with a fixed message. The SDK error name is not passed on, and
        /// ConfigurationDeviceGet and ConfigurationCameraGet stop at this point.
        /// </summary>
        protected override DeviceConfig GetConfigurationForDevice()
        {
            var deviceCfg = new DeviceConfig();
            var size = Marshal.SizeOf(typeof(DeviceConfig));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_DEVICECFG, 0, ptrInputCfg, (uint)size, out retBytes))
                {
                    throw new Exception("SDK call failed");
                }
                deviceCfg = (DeviceConfig)Marshal.PtrToStructure(ptrInputCfg, typeof(DeviceConfig));
            }
            catch (Exception)
            {
                throw new Exception("Couldn't retrieve DeviceConfig");
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return deviceCfg;
        }

        /// <summary>
        /// Reads the work-state structure through HikvisionInterop.ReadStruct with the current
        /// login handle. No buffer management is needed in this method.
        /// </summary>
        protected override DiagnosticsWorkState_V30 GetWorkStateConfig()
        {
            return HikvisionInterop.ReadStruct<DiagnosticsWorkState_V30>(_userId);
        }

        /// <summary>
        /// Groups five network reads into one object, evaluated in initializer order: network, NTP,
        /// DDNS, NFS, then email. The network, NTP and NFS readers throw on failure, which aborts
        /// the whole group. The DDNS and email readers log a warning and return a default
        /// structure.
        /// </summary>
        protected override NetworkConfiguration GetNetworkConfig()
        {
            return new NetworkConfiguration
                                    {
                                        NetworkSettings = GetConfigurationForNetwork_V30(),
                                        NtpSettings = GetConfigurationForNetworkNtp(),
                                        DdnsSettings = GetConfigurationForDdns_V30(),
                                        NfsSettings = GetConfigurationForNetworkNfs(),
                                        EmailSettings = GetConfigurationForNetworkEmail_V30()
                                    };
        }


        /// <summary>
        /// Reads one alarm input by its SDK number: 0 to 31 for analog inputs and 32 plus the IP
        /// index for IP inputs, as GetInputAlarms passes it. On failure a warning with the SDK
        /// error name is logged and a default TVRR2 structure is returned, so callers get a
        /// non-null object either way.
        /// </summary>
        protected override INET_DVR_ALARMINCFG GetAlarmInConfig_V30(int alarmInNumber)
        {
            var alarmInConfig = new TVRR2_NET_DVR_ALARMINCFG_V30();
            var size = Marshal.SizeOf(typeof(TVRR2_NET_DVR_ALARMINCFG_V30));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_ALARMINCFG_V30, alarmInNumber, ptrInputCfg, (uint)size,
                                                           out retBytes))
                {
                    throw new Exception("Cannot get alarm input configuration - " + GetErrorMessage());
                }
                alarmInConfig = (TVRR2_NET_DVR_ALARMINCFG_V30)Marshal.PtrToStructure(ptrInputCfg, typeof(TVRR2_NET_DVR_ALARMINCFG_V30));
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }

            return alarmInConfig;
        }

        /// <summary>
        /// Reads one alarm output by its SDK number, using the same numbering as GetOutputAlarms. A
        /// failed call logs the SDK error name and returns a default TVRR2 structure instead of
        /// throwing.
        /// </summary>
        protected override INET_DVR_ALARMOUTCFG GetAlarmOutConfig_V30(int outputAlarmNumber)
        {
            var alarmOutputConfig = new TVRR2_NET_DVR_ALARMOUTCFG_V30();
            var size = Marshal.SizeOf(typeof(TVRR2_NET_DVR_ALARMOUTCFG_V30));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_ALARMOUTCFG_V30, outputAlarmNumber, ptrInputCfg, (uint)size,
                                                           out retBytes))
                {
                    throw new Exception("SDK call failed with Error Message: " + GetErrorMessage());
                }

                alarmOutputConfig = (TVRR2_NET_DVR_ALARMOUTCFG_V30)Marshal.PtrToStructure(ptrInputCfg, typeof(TVRR2_NET_DVR_ALARMOUTCFG_V30));
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return alarmOutputConfig;
        }

        /// <summary>
        /// Adds 1 to the 0-based channelIndex before the call, so index 0 queries SDK channel 1.
        /// The public _V30 readers below pass channelIndex unchanged, so their callers must already
        /// hold the device's channel number. Any failure becomes a fixed-message exception.
        /// </summary>
        NET_DVR_RECORD_V30 GetRecordingConfig(int channelIndex)
        {
            var recordingSettings = new NET_DVR_RECORD_V30();
            var size = Marshal.SizeOf(typeof(NET_DVR_RECORD_V30));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_RECORDCFG, channelIndex + 1, ptrInputCfg, (uint)size, out retBytes))
                {
                    throw new Exception("SDK call failed");
                }
                recordingSettings = (NET_DVR_RECORD_V30)Marshal.PtrToStructure(ptrInputCfg, typeof(NET_DVR_RECORD_V30));
            }
            catch (Exception)
            {
                throw new Exception("Couldn't retrieve RecordingConfig");
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return recordingSettings;
        }

        /// <summary>
        /// Uses the same +1 conversion as GetRecordingConfig, so index 2 reads the compression
        /// settings of SDK channel 3. Failures are rethrown with a fixed message.
        /// </summary>
        NET_DVR_COMPRESSIONCFG_V30 GetCompressionConfig(int channelIndex)
        {
            var compressionConfig = new NET_DVR_COMPRESSIONCFG_V30();
            var size = Marshal.SizeOf(typeof(NET_DVR_COMPRESSIONCFG_V30));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_COMPRESSCFG, channelIndex + 1, ptrInputCfg, (uint)size, out retBytes))
                {
                    throw new Exception("SDK call failed");
                }
                compressionConfig = (NET_DVR_COMPRESSIONCFG_V30)Marshal.PtrToStructure(ptrInputCfg, typeof(NET_DVR_COMPRESSIONCFG_V30));
            }
            catch (Exception)
            {
                throw new Exception("Couldn't retrieve CompressionConfig");
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return compressionConfig;
        }

        /// <summary>
        /// Passes channelIndex to the SDK as is, without the +1 shift used by the private readers.
        /// Any failure is replaced by an exception with a fixed message.
        /// </summary>
        public override NET_DVR_PICCFG_EX GetPictureConfig(int channelIndex)
        {
            var pictureSettings = new NET_DVR_PICCFG_EX();
            var size = Marshal.SizeOf(typeof(NET_DVR_PICCFG_EX));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_PICCFG_EX, channelIndex, ptrInputCfg, (uint)size, out retBytes))
                {
                    throw new Exception("SDK call failed");
                }
                pictureSettings = (NET_DVR_PICCFG_EX)Marshal.PtrToStructure(ptrInputCfg, typeof(NET_DVR_PICCFG_EX));
            }
            catch (Exception)
            {
                throw new Exception("Couldn't set DeviceConfig");
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return pictureSettings;
        }

        /// <summary>
        /// Reads the device-wide serial port configuration, with channel argument 0. A failure
        /// becomes a fixed-message exception, which aborts ConfigurationDeviceGet before the
        /// date-time and DST values are read.
        /// </summary>
        protected override NET_DVR_RS232CFG GetSerialConfig()
        {
            var serialConfig = new NET_DVR_RS232CFG();
            var size = Marshal.SizeOf(typeof(NET_DVR_RS232CFG));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_RS232CFG, 0, ptrInputCfg, (uint)size, out retBytes))
                {
                    throw new Exception("SDK call failed");
                }
                serialConfig = (NET_DVR_RS232CFG)Marshal.PtrToStructure(ptrInputCfg, typeof(NET_DVR_RS232CFG));
            }
            catch (Exception)
            {
                throw new Exception("Couldn't retrieve SerialConfig");
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return serialConfig;
        }

        /// <summary>
        /// Converts the 0-based channelIndex to the SDK channel number by adding 1, as the other
        /// private readers do. GetConfigurationForPtz_V30 below is the public variant and passes
        /// its index unchanged.
        /// </summary>
        NET_DVR_DECODERCFG_V30 GetPtzConfig(int channelIndex)
        {
            var ptzConfig = new NET_DVR_DECODERCFG_V30();
            var size = Marshal.SizeOf(typeof(NET_DVR_DECODERCFG_V30));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_DECODERCFG, channelIndex + 1, ptrInputCfg, (uint)size, out retBytes))
                {
                    throw new Exception("SDK call failed");
                }
                ptzConfig = (NET_DVR_DECODERCFG_V30)Marshal.PtrToStructure(ptrInputCfg, typeof(NET_DVR_DECODERCFG_V30));
            }
            catch (Exception)
            {
                throw new Exception("Couldn't retrieve PtzConfig");
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return ptzConfig;
        }

        /// <summary>
        /// Returns the V30 network structure behind the INET_DVR_NETCFG interface. SetNetworkConfig
        /// casts it back to NET_DVR_NETCFG_V30, so whatever NetworkSettings holds must stay this
        /// concrete type. A failure is rethrown with the SDK error name appended.
        /// </summary>
        public override INET_DVR_NETCFG GetConfigurationForNetwork_V30()
        {
            var netConfig = new NET_DVR_NETCFG_V30();
            var size = Marshal.SizeOf(typeof(NET_DVR_NETCFG_V30));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_NETCFG_V30, 0, ptrInputCfg, (uint)size, out retBytes))
                {
                    throw new Exception("Cannot get network configuration: " + GetErrorMessage());
                }
                netConfig = (NET_DVR_NETCFG_V30)Marshal.PtrToStructure(ptrInputCfg, typeof(NET_DVR_NETCFG_V30));
            }
            catch (Exception)
            {
                throw new Exception("Couldn't retrieve network configuration: " + GetErrorMessage());
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return netConfig;
        }

        /// <summary>
        /// Non-V30 network read using NET_DVR_GET_NETCFG. It returns the same interface type as the
        /// V30 reader but a different concrete struct, so the result cannot be passed where a
        /// NET_DVR_NETCFG_V30 cast is made.
        /// </summary>
        public override INET_DVR_NETCFG GetConfigurationForNetwork()
        {
            var netConfig = new NET_DVR_NETCFG();
            var size = Marshal.SizeOf(typeof(NET_DVR_NETCFG));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_NETCFG, 0, ptrInputCfg, (uint)size, out retBytes))
                {
                    throw new Exception("Cannot get network configuration: " + GetErrorMessage());
                }
                netConfig = (NET_DVR_NETCFG)Marshal.PtrToStructure(ptrInputCfg, typeof(NET_DVR_NETCFG));
            }
            catch (Exception)
            {
                throw new Exception("Couldn't retrieve network configuration: " + GetErrorMessage());
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return netConfig;
        }

        /// <summary>
        /// Reads the NFS settings for GetNetworkConfig. A failure throws with the SDK error name,
        /// which stops GetNetworkConfig before the email read.
        /// </summary>
        public override NET_DVR_NFSCFG GetConfigurationForNetworkNfs()
        {
            var nfsConfig = new NET_DVR_NFSCFG();
            var size = Marshal.SizeOf(typeof(NET_DVR_NFSCFG));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_NFSCFG, 0, ptrInputCfg, (uint)size, out retBytes))
                {
                    throw new Exception("Cannot get NFS configuration: " + GetErrorMessage());
                }
                nfsConfig = (NET_DVR_NFSCFG)Marshal.PtrToStructure(ptrInputCfg, typeof(NET_DVR_NFSCFG));
            }
            catch (Exception)
            {
                throw new Exception("Couldn't retrieve NFS configuration: " + GetErrorMessage());
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return nfsConfig;
        }

        /// <summary>
        /// Reads the NTP settings for GetNetworkConfig. Both the SDK failure and the rethrow
        /// produce the same message text with the SDK error name.
        /// </summary>
        public override NET_DVR_NTPPARA GetConfigurationForNetworkNtp()
        {
            var ntpConfig = new NET_DVR_NTPPARA();
            var size = Marshal.SizeOf(typeof(NET_DVR_NTPPARA));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_NTPCFG, 0, ptrInputCfg, (uint)size, out retBytes))
                {
                    throw new Exception("Cannot get network NTP configuration: " + GetErrorMessage());
                }
                ntpConfig = (NET_DVR_NTPPARA)Marshal.PtrToStructure(ptrInputCfg, typeof(NET_DVR_NTPPARA));
            }
            catch (Exception)
            {
                throw new Exception("Cannot get network NTP configuration: " + GetErrorMessage());
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return ntpConfig;
        }

        /// <summary>
        /// Reads the application-level network settings. SetConfigurationForNetworkAdvanced writes
        /// the same structure back using the matching SET command.
        /// </summary>
        public override NET_DVR_NETAPPCFG GetConfigurationForNetworkAdvanced()
        {
            var networkAdv = new NET_DVR_NETAPPCFG();
            var size = Marshal.SizeOf(typeof(NET_DVR_NETAPPCFG));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_NETAPPCFG, 0, ptrInputCfg, (uint)size, out retBytes))
                {
                    throw new Exception("Cannot get advanced network configuration: " + GetErrorMessage());
                }
                networkAdv = (NET_DVR_NETAPPCFG)Marshal.PtrToStructure(ptrInputCfg, typeof(NET_DVR_NETAPPCFG));
            }
            catch (Exception)
            {
                throw new Exception("Couldn't retrieve advanced network configuration: " + GetErrorMessage());
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return networkAdv;
        }

        /// <summary>
        /// Unlike the network, NTP and NFS readers, a failure here is only logged and a default V30
        /// structure is returned, so GetNetworkConfig keeps going. SetNetworkConfig later casts
        /// this value to NET_DVR_DDNSPARA_V30.
        /// </summary>
        public override INET_DVR_DDNSPARA GetConfigurationForDdns_V30()
        {
            var ddns = new NET_DVR_DDNSPARA_V30();
            var size = Marshal.SizeOf(typeof(NET_DVR_DDNSPARA_V30));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_DDNSCFG_V30, 0, ptrInputCfg, (uint)size, out retBytes))
                {
                    throw new Exception("Cannot get DDNS configuration. Error Message: " + GetErrorMessage());
                }
                ddns = (NET_DVR_DDNSPARA_V30)Marshal.PtrToStructure(ptrInputCfg, typeof(NET_DVR_DDNSPARA_V30));
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }

            return ddns;
        }


        /// <summary>
        /// Extended DDNS read. A NotSupported error is tolerated and the buffer is copied anyway;
        /// other errors are logged and the default NET_DVR_DDNSPARA_EX is returned.
        /// </summary>
        public override INET_DVR_DDNSPARA GetConfigurationForDdns()
        {
            var ddns = new NET_DVR_DDNSPARA_EX();
            var size = Marshal.SizeOf(typeof(NET_DVR_DDNSPARA_EX));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_DDNSCFG_EX, 0, ptrInputCfg, (uint)size, out retBytes))
                {
                    if (GetErrorMessage() != ErrorCodeHikSdk.NotSupported.ToString())
                        throw new Exception("Cannot get Extended DDNS configuration. Error Message: " + GetErrorMessage());
                }
                ddns = (NET_DVR_DDNSPARA_EX)Marshal.PtrToStructure(ptrInputCfg, typeof(NET_DVR_DDNSPARA_EX));
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return ddns;
        }


        /// <summary>
        /// Copies the buffer only after a successful call. On failure, an error name of NoError is
        /// taken as nothing to report and the default structure comes back without a log entry. Any
        /// other error name is logged as a warning, and the default is still returned.
        /// </summary>
        public override INET_DVR_EMAILCFG GetConfigurationForNetworkEmail_V30()
        {
            var email = new NET_DVR_EMAILCFG_V30();
            var size = Marshal.SizeOf(typeof(NET_DVR_EMAILCFG_V30));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_EMAILCFG_V30, 0, ptrInputCfg, (uint)size, out retBytes))
                {
                    email = (NET_DVR_EMAILCFG_V30)Marshal.PtrToStructure(ptrInputCfg, typeof(NET_DVR_EMAILCFG_V30));
                }
                else if (GetErrorMessage() != ErrorCodeHikSdk.NoError.ToString())
                {
                    throw new Exception(string.Format("Get network email configuration failed: {0}", GetErrorMessage()));
                }
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return email;
        }

        /// <summary>
        /// Non-V30 email read. It logs a fixed message without the SDK error name and returns the
        /// default NET_DVR_EMAILCFG on failure.
        /// </summary>
        public override INET_DVR_EMAILCFG GetConfigurationForNetworkEmail()
        {
            var email = new NET_DVR_EMAILCFG();
            var size = Marshal.SizeOf(typeof(NET_DVR_EMAILCFG));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_EMAILPARACFG, 0, ptrInputCfg, (uint)size, out retBytes))
                {
                    throw new Exception("Cannot get network email configuration" + GetErrorMessage());
                }
                email = (NET_DVR_EMAILCFG)Marshal.PtrToStructure(ptrInputCfg, typeof(NET_DVR_EMAILCFG));
            }
            catch (Exception)
            {
                FireLogWarning("Cannot get network email configuration");
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return email;
        }

        /// <summary>
        /// Reads the timelapse compression settings for the channel index passed as is. On failure
        /// it logs a warning and returns the default structure.
        /// </summary>
        public override NET_DVR_COMPRESSIONCFG_TIMELAPSE GetConfigurationForTimelapse(int channelIndex)
        {
            var timelapseConfig = new NET_DVR_COMPRESSIONCFG_TIMELAPSE();
            var size = Marshal.SizeOf(typeof(NET_DVR_COMPRESSIONCFG_TIMELAPSE));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_COMPRESSCFG_TIMELAPSE, channelIndex, ptrInputCfg, (uint)size, out retBytes))
                {
                    throw new Exception("GetTvr40TimelapseConfig: Cannot get compression configuration");
                }
                timelapseConfig = (NET_DVR_COMPRESSIONCFG_TIMELAPSE)Marshal.PtrToStructure(ptrInputCfg, typeof(NET_DVR_COMPRESSIONCFG_TIMELAPSE));
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return timelapseConfig;
        }

        /// <summary>
        /// Reads the V30 compression settings for the given channel number. It logs a warning on
        /// failure, so callers receive a default structure rather than an exception.
        /// </summary>
        public override INET_DVR_COMPRESSIONCFG GetConfigurationForCompression_V30(int channelIndex)
        {
            var cmpConfig = new NET_DVR_COMPRESSIONCFG_V30();
            var size = Marshal.SizeOf(typeof(NET_DVR_COMPRESSIONCFG_V30));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_COMPRESSCFG_V30, channelIndex, ptrInputCfg, (uint)size, out retBytes))
                {
                    throw new Exception("GetConfigurationForCompression_V30: Cannot get compression configuration");
                }
                cmpConfig = (NET_DVR_COMPRESSIONCFG_V30)Marshal.PtrToStructure(ptrInputCfg, typeof(NET_DVR_COMPRESSIONCFG_V30));
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return cmpConfig;
        }


        /// <summary>
        /// Uses the TVRR2 record layout, which SetConfigurationForRecord_V30 also uses to size its
        /// buffer. A record read here and written back therefore marshals with matching sizes.
        /// </summary>
        public override INET_DVR_RECORD GetConfigurationForRecord_V30(int channelIndex)
        {
            var record = new TVRR2_NET_DVR_RECORD_V30();
            var size = Marshal.SizeOf(typeof(TVRR2_NET_DVR_RECORD_V30));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_RECORDCFG_V30, channelIndex,
                                                           ptrInputCfg, (uint)size, out retBytes))
                {
                    throw new Exception("Cannot get record configuration " + GetErrorMessage());
                }

                record = (TVRR2_NET_DVR_RECORD_V30)Marshal.PtrToStructure(ptrInputCfg, typeof(TVRR2_NET_DVR_RECORD_V30));
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return record;
        }

        /// <summary>
        /// Returns the TVRR2 picture layout. Its ChannelName supplies camera titles in ConnectSync
        /// and CamerasIpGet and is rewritten in CamerasIpSet. Callers cast the interface back to
        /// TVRR2_NET_DVR_PICCFG_V30; that cast also works after a failure, because a default
        /// instance of the same type is returned.
        /// </summary>
        public override INET_DVR_PICCFG GetConfigurationForPicture_V30(int channelIndex)
        {
            var picCfg = new TVRR2_NET_DVR_PICCFG_V30();
            var size = Marshal.SizeOf(typeof(TVRR2_NET_DVR_PICCFG_V30));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_PICCFG_V30, channelIndex, ptrInputCfg, (uint)size, out retBytes))
                {
                    throw new Exception("Cannot get NET_DVR_PICCFG_V30 configuration: " + GetErrorMessage());
                }
                picCfg = (TVRR2_NET_DVR_PICCFG_V30)Marshal.PtrToStructure(ptrInputCfg, typeof(TVRR2_NET_DVR_PICCFG_V30));
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return picCfg;
        }

        /// <summary>
        /// Public PTZ read that passes channelIndex unchanged, unlike the private GetPtzConfig. On
        /// failure it logs a fixed message and returns a default structure.
        /// </summary>
        public override INET_DVR_DECODERCFG GetConfigurationForPtz_V30(int channelIndex)
        {
            var ptzConfig = new NET_DVR_DECODERCFG_V30();
            var size = Marshal.SizeOf(typeof(NET_DVR_DECODERCFG_V30));
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_DECODERCFG_V30, channelIndex, ptrInputCfg, (uint)size, out retBytes))
                {
                    throw new Exception("Cannot get ptz configuration");
                }
                ptzConfig = (NET_DVR_DECODERCFG_V30)Marshal.PtrToStructure(ptrInputCfg, typeof(NET_DVR_DECODERCFG_V30));
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return ptzConfig;
        }

        /// <summary>
        /// Turns each entry of the structure's stringInfos array into a CameraTextOverlay named
        /// "String 1", "String 2" and so on. Unlike most readers here, failures go to the caller
        /// after the buffer is freed.
        /// </summary>
        public override List<CameraTextOverlay> GetConfigurationForTextOverlay_V30(int channelIndex)
        {
             var textOverlay = new List<CameraTextOverlay>();
             var size = Marshal.SizeOf(typeof(NET_DVR_SHOWSTRING_V30));

             var ptrInputCfg = IntPtr.Zero;
             try
             {
                 ptrInputCfg = Marshal.AllocHGlobal(size); 
                 uint retBytes;
                 if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_SHOWSTRING_V30, channelIndex, ptrInputCfg, (uint)size,
                                                            out retBytes))
                 {
                     throw new Exception("Cannot get Text Overlay Configuration: " + GetErrorMessage());
                 }

                 var showStringCfg = (NET_DVR_SHOWSTRING_V30)Marshal.PtrToStructure(ptrInputCfg, typeof(NET_DVR_SHOWSTRING_V30));
                 for (var i = 0; i < showStringCfg.stringInfos.Length; i++)
                 {
                     var stringInfo = showStringCfg.stringInfos[i];
                     // Only a flag value of exactly 1 counts as shown; any other value gives a
                     // hidden overlay.
                     var enabled = stringInfo.ShowString == 1;
                     var x = stringInfo.ShowStringTopLeftX;
                     var y = stringInfo.ShowStringTopLeftY;

                     // since Hik uses character arrays, remove byte arrays ending with a 0 by converting the selected array to string
                     string userCaption;
                     // Text is ASCII-decoded up to the first zero byte, or over the whole array
                     // when no zero is present. For example, the bytes of "Gate" followed by zeros
                     // give the caption "Gate".
                     if ((Array.IndexOf(stringInfo.Text, (byte)(0)) != -1)) // if array contains null char
                         userCaption = Encoding.ASCII.GetString(stringInfo.Text, 0, Array.IndexOf(stringInfo.Text, (byte)(0)));
                     else // otherwise just do normal convert, as there is no null char at the end of the array
                         userCaption = Encoding.ASCII.GetString(stringInfo.Text, 0, stringInfo.Text.Length);

                     textOverlay.Add(new CameraTextOverlay(string.Format("String {0}", i + 1), enabled, x, y, userCaption));
                 }

                 return textOverlay;
             }
             catch (Exception ex)
             {
                 throw ex;
             }
             finally
             {
                 Marshal.FreeHGlobal(ptrInputCfg);
             }
        }

        /// <summary>
        /// The recorder clock is queried once, and the difference to the PC clock is cached in
        /// _deviceTimePcTimeDelta. Later calls return DateTime.Now minus that delta without an SDK
        /// call. Example: if the PC reads 10:00:05 when the device reports 10:00:00, the delta is 5
        /// seconds, and a call at PC time 10:30:05 returns 10:30:00. On failure a warning is
        /// logged, DateTime.MinValue is returned and nothing is cached.
        /// </summary>
        public override DateTime GetDeviceDateTime()
        {
            if (_deviceTimePcTimeDelta != null)
            {
                return DateTime.Now.Subtract((TimeSpan)_deviceTimePcTimeDelta);
            }

            var time = new DvrTime();
            var size = Marshal.SizeOf(time);
            var ptrInputCfg = IntPtr.Zero;
            try
            {
                ptrInputCfg = Marshal.AllocHGlobal(size);
                uint retBytes;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_TIMECFG, 0, ptrInputCfg, (uint)size,
                                                           out retBytes))
                {
                    throw new Exception(String.Format("SDK call failed at GetDvrDateTime failed: {0}", GetErrorMessage()));
                }

                time = (DvrTime)Marshal.PtrToStructure(ptrInputCfg, typeof(DvrTime));
                // The DateTime constructor throws on out-of-range fields, such as month 0; that
                // exception is caught below and leads to the DateTime.MinValue result.
                var deviceTime = new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);
                // The offset is measured right after the read, so the time the SDK call took is
                // not counted in it.
                _deviceTimePcTimeDelta = DateTime.Now.Subtract(deviceTime);
                return deviceTime;
            }
            catch (Exception ex)
            {
                FireLogWarning(ex.ToString());
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInputCfg);
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Reads the zone-and-DST structure directly with NET_DVR_GET_ZONEANDDST.
        /// ConfigurationDeviceGet takes DST from the display configuration instead. A NotSupported
        /// error still copies the buffer; other errors are logged and the default structure is
        /// returned.
        /// </summary>
        public override INET_DVR_ZONEANDDST GetDaylightSavingsTimeConfiguration()
        {
            var dstConfig = new NET_DVR_ZONEANDDST();
            var size = Marshal.SizeOf(dstConfig);
            var ptrInOstCfg = IntPtr.Zero;

            try
            {
                ptrInOstCfg = Marshal.AllocHGlobal(size);

                uint retBytes;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_ZONEANDDST, 0, ptrInOstCfg, (uint)size,
                                                           out retBytes))
                {
                    if (GetErrorMessage() != ErrorCodeHikSdk.NotSupported.ToString()) //ignore for older cards that are unsupported by the sdk and return the config anyway
                        throw new Exception(string.Format("SDK call failed at GetDeviceDstConfig failed: {0}", GetErrorMessage()));
                }

                dstConfig = (NET_DVR_ZONEANDDST)Marshal.PtrToStructure(ptrInOstCfg, typeof(NET_DVR_ZONEANDDST));

                return dstConfig;
            }
            catch (Exception ex)
            {
                FireLogWarning(ex.ToString());
            }
            finally
            {
                Marshal.FreeHGlobal(ptrInOstCfg);
            }
            return dstConfig;
        }

        /// <summary>
        /// Asks the SDK to save the device's configuration file to the given local path. A failure
        /// throws with the SDK error name, and the downloaded event is not raised.
        /// </summary>
        public override void ConfigurationDeviceFileDownload(String filename)
        {
            if (!HikvisionInterop.NET_DVR_GetConfigFile(_userId, filename))
            {
                throw new Exception("NET_DVR_GetConfigFile - SDK call failed cannot get Device Configuration File: " + GetErrorMessage());
            }
            FireConfigurationDeviceFileDownloaded(Device, filename);
        }

        /// <summary>
        /// Validity is decided by the device UI control. When no control has been built yet, the
        /// data counts as valid.
        /// </summary>
        public override bool ConfigurationDeviceIsValid()
        {
            if (_configurationDeviceUiControl == null)
                return true;

            return _configurationDeviceUiControl.IsDeviceValidData();
        }

        /// <summary>
        /// Analog cameras defer to the base check. IP cameras are validated by the IP control built
        /// in ConfigurationCameraGetUi, or count as valid when it does not exist yet.
        /// </summary>
        public override bool ConfigurationCameraIsValid(Camera camera)
        {
            if (!camera.IsIpCamera)
                return base.ConfigurationCameraIsValid(camera);

            if (_configurationCameraIpControl == null)
                return true;

            return _configurationCameraIpControl.IsValidData();
        }

        /// <summary>
        /// Returns the base driver's answer unchanged.
        /// </summary>
        public override bool ConfigurationDeviceHasChanged()
        {
            return base.ConfigurationDeviceHasChanged();
        }

        /// <summary>
        /// Marks the device disconnected and raises the changing event before the restore. After a
        /// successful restore, IP cameras are removed from both Device.Cameras and _cameraData, and
        /// the device is rebooted before the changed event. If the restore call fails, the
        /// exception leaves the device marked disconnected with its cameras still in place.
        /// </summary>
        public override void RestoreDeviceToFactoryDefaults(Device device)
        {
            device.IsConnected = false;
            FireConfigurationDeviceChanging(device);
            if (!HikvisionInterop.NET_DVR_RestoreConfig(_userId))
            {
                throw new Exception("SDK call failed NET_DVR_RestoreConfig: " + GetErrorMessage());
            }

            // After restore we have to remove any IP cameras
            var ipCameras = device.Cameras.FindAll(camera => camera.IsIpCamera);
            // The loop runs over the separate FindAll result, so removing from Device.Cameras
            // inside it does not disturb the enumeration.
            foreach (var cam in ipCameras)
            {
                Device.Cameras.Remove(cam);
                _cameraData.Remove(cam);
            }

            RebootDevice();
            FireConfigurationDeviceChanged(device);
        }

        /// <summary>
        /// Writes the device and serial settings. The clock is written only if the date-time in the
        /// UI state differs from the initial snapshot. The display configuration is then re-read
        /// and only its time zone block replaced, so its other fields are sent back as the device
        /// holds them. DstConfiguration must hold a NET_DVR_ZONEANDDSTEX for the cast to work.
        /// </summary>
        public override void ConfigurationDeviceSetSystem()
        {
            SetConfigurationForDevice(_configurationDevice.DeviceConfig);
            SetConfigurationForSerial(_configurationDevice.SerialConfiguration);
            // _initialDeviceState is captured in ConfigurationCameraGetUi. Comparing it with the
            // current state avoids resetting the clock when only other settings were edited.
            if (_initialDeviceState.System.DeviceDateTime != _currentDeviceState.System.DeviceDateTime)
                SetDeviceDateTime(_configurationDevice.DeviceDateTime, _userId);
            var displayConfig = GetDeviceDisplayConfig();
            displayConfig.TimeZoneAndDst = (NET_DVR_ZONEANDDSTEX)_configurationDevice.DstConfiguration;
            SetDeviceDisplayConfig(displayConfig, _userId);
        }

        /// <summary>
        /// Writes the display configuration with the caller's login handle. Failures are logged as
        /// warnings and not rethrown, so ConfigurationDeviceSetSystem returns normally even when
        /// the DST write fails.
        /// </summary>
        protected virtual void SetDeviceDisplayConfig(NET_DVR_LOCALDISPLAYCFG displayConfig, int userId)
        {
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                var size = Marshal.SizeOf(typeof(NET_DVR_LOCALDISPLAYCFG));
                unmanagedPointer = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(displayConfig, unmanagedPointer, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(userId, (uint)DeviceConfigCommand.NET_DVR_SET_LOCALDISPLAYCFG, 0, unmanagedPointer, (uint)size))
                {
                    throw new Exception(String.Format("Cannot set Display configuration. DVR Error message: {0}", GetErrorMessage()));
                }
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// Sends a local configuration file to the recorder. On success the device is marked
        /// disconnected before the uploaded event is raised. On failure the SDK error is logged,
        /// then thrown again with a hint that the file may be invalid.
        /// </summary>
        public override void ConfigurationDeviceFileUpload(String filename)
        {
            if (!HikvisionInterop.NET_DVR_SetConfigFile(_userId, filename) )
            {
                FireLogWarning("NET_DVR_SetConfigFile - SDK call failed cannot set Device Configuration File: " + GetErrorMessage());
                throw new Exception("Cannot set Device Configuration File: " + GetErrorMessage() + " You may have uploaded an invalid configuration file.");
            }
            Device.IsConnected = false;
            FireConfigurationDeviceFileUploaded(Device, filename);
        }

        /// <summary>
        /// Call Hikvision apis to set the settings in the associated _configurationDevice object
        /// </summary>
        protected override void SetInputAlarms(List<INET_DVR_ALARMINCFG> inputAlarms)
        {
            // The list index is used as the SDK alarm number, which matches the layout built by
            // GetInputAlarms: analog inputs at 0 to 31 and IP inputs from 32.
            for (var i = 0; i < inputAlarms.Count; i++)
            {
                SetConfigurationForAlarmIn_V30(inputAlarms[i], i);
            }
        }

        /// <summary>
        /// Call Hikvision apis to set the settings in the associated _configurationDevice object
        /// </summary>
        protected override void SetOutputAlarms(List<INET_DVR_ALARMOUTCFG> outputAlarms)
        {
            // The list index is the SDK alarm output number, mirroring GetOutputAlarms, so the
            // list must keep its 32-plus-IP positions.
            for (var i = 0; i < outputAlarms.Count; i++)
            {
                SetConfigurationForAlarmOut_V30(outputAlarms[i], i);
            }
        }

        /// <summary>
        /// Call Hikvision apis to set the settings in the associated _configurationDevice object
        /// </summary>
        protected override void SetCamerasConfig(List<ConfigurationCameraInterop> cameraList, bool isBulk)
        {
            // Apply Camera Configurations
            for (var i = 0; i < cameraList.Count; i++)
            {
                // Each camera is applied separately with the same bulk flag, in list order.
                var camera = cameraList[i];
                SetCameraConfig(camera, isBulk);
            }
        }


        /// <summary>
        /// The cast to DeviceConfig runs before the try, so a wrong concrete type surfaces as an
        /// InvalidCastException. SDK failures inside the try are replaced by a fixed-message
        /// exception.
        /// </summary>
        protected override void SetConfigurationForDevice(INET_DVR_DEVICECFG deviceConfig)
        {
            var dvrCfg = (DeviceConfig)deviceConfig;
            var size = Marshal.SizeOf(typeof(DeviceConfig));
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                unmanagedPointer = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(dvrCfg, unmanagedPointer, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_DEVICECFG, 0, unmanagedPointer, (uint)size))
                {
                    throw new Exception("SDK call failed");
                }
            }
            catch (Exception)
            {
                throw new Exception("Couldn't set DeviceConfig");
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// Writes the network, NTP, DDNS and email settings in that order. Each setter logs its own
        /// failure, so one failing write does not stop the rest. The casts require the concrete V30
        /// types produced by the matching getters in GetNetworkConfig.
        /// </summary>
        protected override void SetNetworkConfig(NetworkConfiguration networkConfig)
        {
            var netCfg = networkConfig.NetworkSettings;
            var ntpCfg = networkConfig.NtpSettings;
            var nfsCfg = networkConfig.NfsSettings;
            var emailCfg = networkConfig.EmailSettings;
            var ddnsCfg = networkConfig.DdnsSettings;

            SetConfigurationForNetwork_V30((NET_DVR_NETCFG_V30)netCfg);
            SetConfigurationForNetworkNtp(ntpCfg);
            SetConfigurationForDdns_V30((NET_DVR_DDNSPARA_V30)ddnsCfg);
            SetConfigurationForNetworkEmail_V30((NET_DVR_EMAILCFG_V30)emailCfg);
        }

        /// <summary>
        /// The buffer is sized by the TVRR2 alarm-in layout, while StructureToPtr writes the boxed
        /// argument, so both must be the same type. A null entry, as GetInputAlarms stores for
        /// unused positions, makes StructureToPtr throw; that is logged and SetInputAlarms moves on
        /// to the next index.
        /// </summary>
        protected override void SetConfigurationForAlarmIn_V30(INET_DVR_ALARMINCFG alarmInConfig, int alarmInNumber)
        {
            var size = Marshal.SizeOf(typeof(TVRR2_NET_DVR_ALARMINCFG_V30));
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                unmanagedPointer = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(alarmInConfig, unmanagedPointer, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_ALARMINCFG_V30, alarmInNumber, unmanagedPointer, (uint)size))
                {
                    throw new Exception("Cannot set alarm input configuration" + GetErrorMessage());
                }
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// Same write pattern as SetConfigurationForAlarmIn_V30, sized by the TVRR2 alarm-out
        /// layout. Null or failed entries are logged and do not stop SetOutputAlarms.
        /// </summary>
        protected override void SetConfigurationForAlarmOut_V30(INET_DVR_ALARMOUTCFG alarmOutConfig, int alarmOutNumber)
        {
            var size = Marshal.SizeOf(typeof(TVRR2_NET_DVR_ALARMOUTCFG_V30));
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                unmanagedPointer = Marshal.AllocHGlobal(size);

                Marshal.StructureToPtr(alarmOutConfig, unmanagedPointer, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_ALARMOUTCFG_V30, alarmOutNumber, unmanagedPointer, (uint)size))
                {
                    throw new Exception("Couldn't retrieve NET_DVR_ALARMOUTCFG_V30");
                }
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// The size is fixed to NET_DVR_NETCFG_V30, matching the type that SetNetworkConfig casts
        /// to before calling. Failures are logged with the SDK error name.
        /// </summary>
        public override void SetConfigurationForNetwork_V30(INET_DVR_NETCFG networkConfig)
        {
            var size = Marshal.SizeOf(typeof(NET_DVR_NETCFG_V30));
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                unmanagedPointer = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(networkConfig, unmanagedPointer, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_NETCFG_V30, 0, unmanagedPointer, (uint)size))
                {
                    throw new Exception("Cannot set network configuration: " + GetErrorMessage());
                }
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// Writes the NFS structure with channel argument 0. Failures are only logged.
        /// </summary>
        public override void SetConfigurationForNetworkNfs(NET_DVR_NFSCFG nfsConfig)
        {
            var size = Marshal.SizeOf(typeof(NET_DVR_NFSCFG));
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                unmanagedPointer = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(nfsConfig, unmanagedPointer, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_NFSCFG, 0, unmanagedPointer, (uint)size))
                {
                    throw new Exception("Cannot set NFS configuration: " + GetErrorMessage());
                }
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// Writes the application-level network structure read by
        /// GetConfigurationForNetworkAdvanced. Failures are only logged.
        /// </summary>
        public override void SetConfigurationForNetworkAdvanced(NET_DVR_NETAPPCFG networkAdvConfig)
        {
            var size = Marshal.SizeOf(typeof(NET_DVR_NETAPPCFG));
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                unmanagedPointer = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(networkAdvConfig, unmanagedPointer, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_NETAPPCFG, 0, unmanagedPointer, (uint)size))
                {
                    throw new Exception("Cannot set network configuration: " + GetErrorMessage());
                }
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// Sized for NET_DVR_DDNSPARA_V30, the type SetNetworkConfig passes in. A failed write is
        /// logged and does not stop SetNetworkConfig.
        /// </summary>
        public override void SetConfigurationForDdns_V30(INET_DVR_DDNSPARA networkDdnsConfig)
        {
            var size = Marshal.SizeOf(typeof(NET_DVR_DDNSPARA_V30));
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                unmanagedPointer = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(networkDdnsConfig, unmanagedPointer, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_DDNSCFG_V30, 0, unmanagedPointer, (uint)size))
                {
                    throw new Exception("Cannot set DDNS configuration: " + GetErrorMessage());
                }
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// Writes the extended DDNS structure with the matching EX command. Its buffer size comes
        /// from NET_DVR_DDNSPARA_EX, so callers need to pass that type.
        /// </summary>
        public override void SetConfigurationForDdns(INET_DVR_DDNSPARA networkDdnsConfig)
        {
            var size = Marshal.SizeOf(typeof(NET_DVR_DDNSPARA_EX));
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                unmanagedPointer = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(networkDdnsConfig, unmanagedPointer, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_DDNSCFG_EX, 0, unmanagedPointer, (uint)size))
                {
                    throw new Exception("Cannot set DDNS configuration: " + GetErrorMessage());
                }
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// Writes the V30 email structure, the last step of SetNetworkConfig. Failures are logged.
        /// </summary>
        public override void SetConfigurationForNetworkEmail_V30(INET_DVR_EMAILCFG networkEmailConfig)
        {
            var size = Marshal.SizeOf(typeof(NET_DVR_EMAILCFG_V30));
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                unmanagedPointer = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(networkEmailConfig, unmanagedPointer, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_EMAILCFG_V30, 0, unmanagedPointer, (uint)size))
                {
                    throw new Exception("Cannot set network configuration: " + GetErrorMessage());
                }
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// Writes the NTP structure that GetConfigurationForNetworkNtp reads. Failures are logged,
        /// not thrown.
        /// </summary>
        public override void SetConfigurationForNetworkNtp(NET_DVR_NTPPARA networkNtpConfig)
        {
            var size = Marshal.SizeOf(typeof(NET_DVR_NTPPARA));
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                unmanagedPointer = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(networkNtpConfig, unmanagedPointer, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_NTPCFG, 0, unmanagedPointer, (uint)size))
                {
                    throw new Exception("Cannot set network NTP configuration: " + GetErrorMessage());
                }
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// Writes the timelapse compression settings for the channel index passed as is. Failures
        /// are logged.
        /// </summary>
        public override void SetConfigurationForTimelapse(NET_DVR_COMPRESSIONCFG_TIMELAPSE compressionConfig, int channelIndex)
        {
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                var size = Marshal.SizeOf(typeof(NET_DVR_COMPRESSIONCFG_TIMELAPSE));
                unmanagedPointer = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(compressionConfig, unmanagedPointer, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_COMPRESSCFG_TIMELAPSE, channelIndex, unmanagedPointer, (uint)size))
                {
                    throw new Exception("Cannot set tvr40 timelapse config. Error code is: " + GetErrorMessage());
                }
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// The one setter here that reports success. It returns true once the SDK accepts the
        /// structure, and false after a failure has been logged.
        /// </summary>
        public override bool SetConfigurationForCompression_V30(INET_DVR_COMPRESSIONCFG compressionConfig, int channelIndex)
        {
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                var size = Marshal.SizeOf(typeof(NET_DVR_COMPRESSIONCFG_V30));
                unmanagedPointer = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(compressionConfig, unmanagedPointer, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_COMPRESSCFG_V30, channelIndex, unmanagedPointer, (uint)size))
                {
                    throw new Exception("Cannot set compression configuration. Error code is: " + GetErrorMessage());
                }
                return true;
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
            return false;
        }

        /// <summary>
        /// Sized by the TVRR2 record layout returned by GetConfigurationForRecord_V30. Failures are
        /// logged with the SDK error name.
        /// </summary>
        public override void SetConfigurationForRecord_V30(INET_DVR_RECORD recordConfig, int channelIndex)
        {
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                var size = Marshal.SizeOf(typeof(TVRR2_NET_DVR_RECORD_V30));
                unmanagedPointer = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(recordConfig, unmanagedPointer, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_RECORDCFG_V30, channelIndex, unmanagedPointer, (uint)size))
                {
                    throw new Exception("Cannot set dvr record configuration. Error code is: " + GetErrorMessage());
                }
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// Builds a fresh 8-slot overlay structure from the list and sends it whole, so slots
        /// beyond the list length go out with default values. A list longer than 8 entries indexes
        /// past the array, and text longer than 44 characters overflows its buffer. Both cases
        /// throw, and like any other failure here the exception is logged and rethrown to the
        /// caller.
        /// </summary>
        public override void SetTextOverlay_V30(List<CameraTextOverlay> overLayStrings, int channelIndex)
        {
            var size = Marshal.SizeOf(typeof(NET_DVR_SHOWSTRING_V30));
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                var showString = new NET_DVR_SHOWSTRING_V30();
                // The structure carries its own marshalled byte size in this field.
                showString.size = (uint)size;
                showString.stringInfos = new NET_DVR_SHOWSTRINGINFO[8];
                for (var i = 0; i < overLayStrings.Count; i++)
                {
                    var textOverlay = overLayStrings[i];
                    // Show, X and Y are nullable; reading Value throws when any of them is unset.
                    showString.stringInfos[i].ShowString = (ushort)(textOverlay.Show.Value ? 1 : 0);
                    showString.stringInfos[i].ShowStringTopLeftX = (ushort)textOverlay.X.Value;
                    showString.stringInfos[i].ShowStringTopLeftY = (ushort)textOverlay.Y.Value;
                    var text = textOverlay.Text == null ? "" : textOverlay.Text;

                    // StringSize holds the character count, which equals the number of ASCII bytes
                    // written below.
                    showString.stringInfos[i].StringSize = (ushort)text.Length;
                    // Always send the full set, array secondary length must always be 44 
                    showString.stringInfos[i].Text = new byte[44];
                    // The 44-byte buffer starts zero-filled, so shorter text ends in zero bytes.
                    // GetConfigurationForTextOverlay_V30 relies on that zero to find the end of
                    // the caption.
                    Encoding.ASCII.GetBytes(text, 0, text.Length, showString.stringInfos[i].Text, 0);
                }

                unmanagedPointer = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(showString, unmanagedPointer, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_SHOWSTRING_V30, channelIndex, unmanagedPointer, (uint)size))
                {
                    throw new Exception("Cannot set Text Overlay Configuration: " + GetErrorMessage());
                }
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
                throw errorMessage;
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// Unlike its getter, this is not an override. The buffer size comes from the boxed
        /// argument's runtime type, and the argument is cast to the TVRR2 layout, so only a
        /// TVRR2_NET_DVR_PICCFG_V30 can be passed. Failures are logged.
        /// </summary>
        public void SetConfigurationForPicture_V30(INET_DVR_PICCFG config, int channelIndex)
        {
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                var size = Marshal.SizeOf(config);
                unmanagedPointer = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr((TVRR2_NET_DVR_PICCFG_V30)config, unmanagedPointer, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_PICCFG_V30, channelIndex, unmanagedPointer, (uint)size))
                {
                    throw new Exception("Cannot set picture configuration: " + GetErrorMessage());
                }
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// A false return from the SDK is ignored when the last error name is "NoError". Only a
        /// named error is logged as a failure.
        /// </summary>
        public override void SetConfigurationForPtz_V30(INET_DVR_DECODERCFG ptzConfig, int channelIndex)
        {
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                var size = Marshal.SizeOf(typeof(NET_DVR_DECODERCFG_V30));
                unmanagedPointer = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(ptzConfig, unmanagedPointer, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_DECODERCFG_V30, channelIndex, unmanagedPointer, (uint)size)
                    && HikvisionDriver.GetErrorMessage() != "NoError")
                {
                    throw new Exception(String.Format("Cannot set ptz configuration. DVR Error message: {0}", HikvisionDriver.GetErrorMessage()));
                }
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// Writes the serial configuration with channel argument 0, as part of
        /// ConfigurationDeviceSetSystem. Failures are logged and that method carries on.
        /// </summary>
        public override void SetConfigurationForSerial(NET_DVR_RS232CFG serialConfig)
        {
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                var size = Marshal.SizeOf(typeof(NET_DVR_RS232CFG));
                unmanagedPointer = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(serialConfig, unmanagedPointer, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_RS232CFG, 0, unmanagedPointer, (uint)size))
                {
                    throw new Exception(String.Format("Cannot set serial configuration. DVR Error message: {0}", HikvisionDriver.GetErrorMessage()));
                }
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// Uses NET_DVR_ClientSetframeformat, a dedicated SDK call that takes only the login handle
        /// and the buffer, with no command code or channel.
        /// </summary>
        public override void SetConfigurationForPos(NET_DVR_FRAMEFORMAT_V30 PosConfig)
        {
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                var size = Marshal.SizeOf(typeof(NET_DVR_FRAMEFORMAT_V30));
                unmanagedPointer = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(PosConfig, unmanagedPointer, false);
                if (!HikvisionInterop.NET_DVR_ClientSetframeformat(_userId, unmanagedPointer))
                {
                    throw new Exception(String.Format("Cannot set POS configuration. DVR Error message: {0}", HikvisionDriver.GetErrorMessage()));
                }
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// The DateTime is converted through DvrTime.Set and written with the caller's login
        /// handle. The cached clock offset is cleared only after a successful write, so the next
        /// GetDeviceDateTime queries the device. After a failure the old offset stays in place.
        /// </summary>
        public override void SetDeviceDateTime(DateTime time, int userId)
        {
            var dvrTime = new DvrTime();
            dvrTime.Set(time);
            var size = Marshal.SizeOf(dvrTime);
            IntPtr ptrInToDvrTimeCfg = IntPtr.Zero;

            ptrInToDvrTimeCfg = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(dvrTime, ptrInToDvrTimeCfg, true);

            try
            {
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(userId, (uint)DeviceConfigCommand.NET_DVR_SET_TIMECFG, 0, ptrInToDvrTimeCfg, (uint)size))
                {
                    throw new Exception(String.Format("SDK failed at SetDvrDateTime: {0}", GetErrorMessage()));
                }
                _deviceTimePcTimeDelta = null;
            }
            catch (Exception ex)
            {
                FireLogWarning(ex.ToString());
            }
            finally { Marshal.FreeHGlobal(ptrInToDvrTimeCfg); }
        }

        /// <summary>
        /// Writes the zone-and-DST structure with the caller's login handle. The buffer is sized
        /// for NET_DVR_ZONEANDDST, so the argument must be that type. Failures are logged.
        /// </summary>
        public override void SetDeviceDstConfig(INET_DVR_ZONEANDDST dstConfig, int userId)
        {
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                var size = Marshal.SizeOf(typeof(NET_DVR_ZONEANDDST));
                unmanagedPointer = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(dstConfig, unmanagedPointer, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(userId, (uint)DeviceConfigCommand.NET_DVR_SET_ZONEANDDST, 0, unmanagedPointer, (uint)size))
                {
                    throw new Exception(String.Format("Cannot set Dst configuration. DVR Error message: {0}", GetErrorMessage()));
                }
            }
            catch (Exception errorMessage)
            {
                FireLogWarning(errorMessage.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// Builds the configuration form. For an IP camera it hosts a new IP control and keeps it
        /// for later Save and validation. For an analog camera it loads the device state from
        /// _configurationDevice, stores a snapshot in _initialDeviceState, and hosts the device
        /// control bound to the live state.
        /// </summary>
        public override Form ConfigurationCameraGetUi(Camera camera)
        {
            FormCameraConfiguration configurationUi = null;
            if (camera.IsIpCamera)
            {
                _configurationCameraIpControl = new HikvisionCameraIpConfigurationUi(camera, null);
                configurationUi = new FormCameraConfiguration(this, camera);
                configurationUi.ConfigurationControl = _configurationCameraIpControl;
            }
            else
            {
                var deviceState = new HikvisionStateDevice(this, _configurationDevice.CameraConfiguration.Count);
                deviceState.LoadState(_configurationDevice);
                // Serializing and then deserializing gives an independent copy, so edits made
                // through the UI to deviceState leave the snapshot unchanged for the later
                // comparison in ConfigurationDeviceSetSystem.
                var _prevStateXml = ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), deviceState);
                _initialDeviceState = (HikvisionStateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(HikvisionStateDevice), _prevStateXml);
                _configurationDeviceUiControl = new HikvisionDeviceConfigurationUi(deviceState, camera);
                configurationUi = new FormCameraConfiguration(this, camera);
                configurationUi.ConfigurationControl = _configurationDeviceUiControl;
            }

            return configurationUi;
        }

        /// <summary>
        /// Returns analog channels first, one entry for each channel up to NumberOfChannels, with
        /// an empty ConfigurationCameraInterop for disabled channels. After that comes one entry
        /// for each IP camera in Device.Cameras. GetCamerasFromDevice runs between the two parts so
        /// the IP list reflects the recorder's current table.
        /// </summary>
        protected override List<ConfigurationCameraInterop> GetCameraConfiguration(bool isConfiguration = false)
        {
            var cameraConfigs = new List<ConfigurationCameraInterop>();
            var channelCount = _configurationDevice.NumberOfChannels;
            // The enabled array must have at least NumberOfChannels entries; a byte value of 1
            // marks an enabled analog channel.
            var enabledArray = GetAnalogChannelEnabledArray();
            for (var i = 0; i < channelCount; i++)
            {
                ConfigurationCameraInterop cameraConfig;
                if (enabledArray[i] == 1)
                    cameraConfig = GetCameraConfig(i);
                else
                    cameraConfig = new ConfigurationCameraInterop();
                cameraConfigs.Add(cameraConfig);
            }

            GetCamerasFromDevice();
            for (var i = 0; i < Device.Cameras.Count; i++)
            {
                var camera = Device.Cameras[i];
                if (camera.IsIpCamera)
                {
                    // IP camera configs are looked up by Slot and flagged with IsIPCamera so later
                    // writes can tell them apart from analog entries.
                    var ipCameraConfig = GetCameraConfig(camera.Slot);
                    ipCameraConfig.IsIPCamera = true;
                    cameraConfigs.Add(ipCameraConfig);
                }
            }
            return cameraConfigs;
        }

        /// <summary>
        /// Loads only what the single-camera form needs: the device config, this camera's settings
        /// (empty when its analog channel is disabled), the digital IO, and both alarm lists. The
        /// camera's Slot indexes the analog enabled array directly.
        /// </summary>
        protected override void ConfigurationCameraGet(Camera camera)
        {
            _configurationDevice.DeviceConfig = GetConfigurationForDevice();
            var enabledArray = GetAnalogChannelEnabledArray();
            var cameraConfigs = new List<ConfigurationCameraInterop>();
            ConfigurationCameraInterop cameraConfig;
            if (enabledArray[camera.Slot] == 1)
                cameraConfig = GetCameraConfig(camera.Slot);
            else
                cameraConfig = new ConfigurationCameraInterop();
            cameraConfigs.Add(cameraConfig);

            _configurationDevice.CameraConfiguration = cameraConfigs;
            // Digital input and output configuration are stored before the alarm lists, because
            // GetInputAlarms and GetOutputAlarms read them from _configurationDevice.
            _configurationDevice.DigitalInputConfiguration = GetDigitalInputConfiguration();
            _configurationDevice.DigitalOutputConfiguration = GetDigitalOutputConfiguration();
            _configurationDevice.InputAlarms = GetInputAlarms();
            _configurationDevice.OutputAlarms = GetOutputAlarms();
        }

        /// <summary>
        /// Reads, modifies and writes back the IP parameter structure. Only AnalogChanEnable
        /// entries that have a matching camera in the list are overwritten with that camera's
        /// EnabledNewValue; for example, with 16 cameras entries 0 to 15 change and any further
        /// entries keep the device values. There is no catch, so both SDK failures reach the
        /// caller.
        /// </summary>
        public override void EnableAnalogCameras(List<HikvisionStateCamera> cameras)
        {
            var size = Marshal.SizeOf(typeof(NET_DVR_IPPARACFG));
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                unmanagedPointer = Marshal.AllocHGlobal(size);
                uint bytesRequired;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_IPPARACFG, 0, unmanagedPointer, (uint)size,
                                                           out bytesRequired))
                {
                    throw new Exception("SDK call failed");
                }

                var ipCameraConfig = (NET_DVR_IPPARACFG)Marshal.PtrToStructure(unmanagedPointer, typeof(NET_DVR_IPPARACFG));
                for (var i = 0; i < ipCameraConfig.AnalogChanEnable.Length; i++)
                {
                    if (cameras.Count > i)
                    {
                        ipCameraConfig.AnalogChanEnable[i] = Convert.ToByte(cameras[i].EnabledNewValue);
                    }
                }

                // The structure is written into the same buffer it was read from, so everything
                // except the edited flags goes back as the device reported it.
                Marshal.StructureToPtr(ipCameraConfig, unmanagedPointer, true);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_IPPARACFG, 0, unmanagedPointer, (uint)size))
                {
                    var message = GetErrorMessage();
                    throw new Exception("SDK call failed - " + message);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// Reads the IP parameter structure and returns its AnalogChanEnable bytes. A nonzero byte
        /// means the analog channel at that index is enabled. Errors reach the caller after the
        /// buffer is freed.
        /// </summary>
        public override byte[] GetAnalogChannelEnabledArray()
        {
            var cameras = new List<Camera>();
            var size = Marshal.SizeOf(typeof(NET_DVR_IPPARACFG));
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                unmanagedPointer = Marshal.AllocHGlobal(size);
                uint bytesRequired;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_IPPARACFG, 0, unmanagedPointer, (uint)size,
                                                           out bytesRequired))
                {
                    throw new Exception("CamerasIpGet - SDK call NET_DVR_GetDVRConfig failed: " + GetErrorMessage());
                }

                var structure = (NET_DVR_IPPARACFG)Marshal.PtrToStructure(unmanagedPointer, typeof(NET_DVR_IPPARACFG));
                return structure.AnalogChanEnable;
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        #endregion Protected Methods

        #region IP Cameras HikvisionDriver Interface Methods

        /// <summary>
        /// Gets the set of supported manufacturers and camera models supported for adding new IP cameras to 
        /// the selected VisioWave device. Users can only add from this list because the manufacturer-model
        /// combination are required to configure the camera.
        /// </summary>
        /// <returns>List of supported manufacturers, each object will have a list of supported models loaded</returns>
        protected List<CameraManufacturerInfo> GetSupportedManufacturers()
        {
            // Loads one manufacturer entry, keyed by MANUFACTURER_GE, from the GoVision2Ge
            // resource into a new list.
            var manufacturers = new List<CameraManufacturerInfo>();
            CameraIpUtilities.LoadCameraManufacturer(MANUFACTURER_GE, Resources.GoVision2Ge, manufacturers);
            return manufacturers;
        }

        /// <summary>
        /// Returns false only for null or empty input. Otherwise the text has to parse as XML and
        /// then validate against the VosConfigSchema resource. Any parse or schema error is
        /// rethrown rather than turned into false, so callers get either true or an exception.
        /// </summary>
        protected override bool IsValidConfiguration(string config)
        {
            if (String.IsNullOrEmpty(config))
                return false;

            try
            {
                var testXmlDoc = new XmlDocument { XmlResolver = null };
                testXmlDoc.LoadXml(config); // this will throw xml validation errors
                var schemaDoc = XmlSchema.Read(XmlReader.Create(new StringReader(Resources.VosConfigSchema)), null);
                // Clearing the target namespace lets the schema match elements that carry no
                // namespace in the document.
                schemaDoc.TargetNamespace = null;
                var settings = new XmlReaderSettings();
                settings.Schemas.Add(schemaDoc);
                // With schema validation on and no validation handler attached, the first schema
                // violation throws during Read, and the empty loop below reads to the end to
                // trigger it.
                settings.ValidationType = ValidationType.Schema;
                // validate it against the schema to ensure proper configuration
                var reader = XmlReader.Create(new StringReader(testXmlDoc.InnerXml), settings);
                while (reader.Read());
            }
            catch (Exception exception)
            {
                throw exception;
            }

            return true;
        }

        /// <summary>
        /// Raises changing, then adds each new camera to Device.Cameras before CamerasIpSet,
        /// because CamerasIpSet builds the recorder's IP table from that list. A negative or
        /// already taken slot is replaced by the next free one. All cameras go to the recorder in a
        /// single CamerasIpSet call after the loop, followed by the changed event.
        /// </summary>
        public override void CameraIpAdd(List<Camera> newCameras)
        {
            FireConfigurationDeviceChanging(Device);
            for (var i = 0; i < newCameras.Count; i++)
            {
                var cameraConfig = newCameras[i];

                if (cameraConfig.Slot < 0 || !CameraIpIsIndexAvailable(Device.Cameras, cameraConfig.Slot))
                    cameraConfig.Slot = CameraIpGetNextAvailableSlot(Device.Cameras);

                cameraConfig.IsIpCamera = true;
                cameraConfig.IsOnline = true;
                Device.Cameras.Add(cameraConfig); // do it here so that logic works in CamerasIpSet

                CameraDataAdd(cameraConfig, new CameraData(this));
            }
            CamerasIpSet();
            FireConfigurationDeviceChanged(Device);
        }

        /// <summary>
        /// Analog cameras are ignored. The IP camera is dropped from both lists and the recorder
        /// table is rewritten; no changing or changed event is raised here.
        /// </summary>
        public override void CameraIpDelete(Camera camera)
        {
            if (!camera.IsIpCamera)
                return;
            Device.Cameras.Remove(camera);
            _cameraData.Remove(camera);
            CamerasIpSet();
        }

        /// <summary>
        /// Collects the IP cameras plus every camera attached to the device's encoders, removes
        /// them from Device.Cameras and _cameraData, rewrites the recorder table, and only then
        /// clears the encoders, so CamerasIpSet sees the reduced camera list.
        /// </summary>
        public override void CameraIpDeleteAll(Device device)
        {
            FireConfigurationDeviceChanging(device);
            var camerasToDelete = device.Cameras.FindAll(camera => camera.IsIpCamera);
            foreach (var encoder in device.Encoders)
            {
                foreach (var camera in encoder.Cameras)
                {
                    camerasToDelete.Add(camera);
                }
            }

            foreach (var camera in camerasToDelete)
            {
                Device.Cameras.Remove(camera);
                _cameraData.Remove(camera);
            }

            CamerasIpSet();

            if (device.Encoders.Count > 0)
                device.Encoders.Clear();
            FireConfigurationDeviceChanged(Device);
        }

        /// <summary>
        /// Copies the channel table and analog enable flags into a V31 structure and makes it the
        /// single entry of _configurationDevice.IpParamCfgs, replacing any earlier entry.
        /// </summary>
        private void ConfigIPPARA(NET_DVR_IPPARACFG config)
        {
            NET_DVR_IPPARACFG_V31 iPParam;
            iPParam = new NET_DVR_IPPARACFG_V31();
            iPParam.IPChanInfo = config.IPChanInfo;
            iPParam.AnalogChanEnable = config.AnalogChanEnable;

            _configurationDevice.IpParamCfgs.Clear();
            _configurationDevice.IpParamCfgs.Add(iPParam);

        }

        /// <summary>
        /// Builds a Camera for each IP channel that is enabled and linked to a device entry. The
        /// channel position i becomes slot i plus DigitalChannelIndexBase, and the title comes from
        /// the picture configuration at that slot plus DigitalChannelToSlotIndexBase, with a
        /// numbered default when the name is null. The raw table is then stored through
        /// ConfigIPPARA.
        /// </summary>
        public override List<Camera> CamerasIpGet()
        {
            var cameras = new List<Camera>();
            var size = Marshal.SizeOf(typeof(NET_DVR_IPPARACFG));
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                unmanagedPointer = Marshal.AllocHGlobal(size);
                uint bytesRequired;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_IPPARACFG, 0, unmanagedPointer, (uint)size,
                                                           out bytesRequired))
                {
                    throw new Exception("CamerasIpGet - SDK call NET_DVR_GetDVRConfig failed: " + GetErrorMessage());
                }

                var ipCameraConfig = (NET_DVR_IPPARACFG)Marshal.PtrToStructure(unmanagedPointer, typeof(NET_DVR_IPPARACFG));
                for (var i = 0; i < ipCameraConfig.IPChanInfo.Length; i++)
                {
                    var cameraInfo = ipCameraConfig.IPChanInfo[i];
                    if (cameraInfo.IpId > 0 && cameraInfo.Enable == 1)
                    {
                        // IpId is 1-based into IPDevInfo, so IpId 3 reads IPDevInfo[2]; an IpId of
                        // 0 was excluded above.
                        var deviceInfo = ipCameraConfig.IPDevInfo[cameraInfo.IpId - 1];
                        var camera = new Camera();
                        camera.Device = Device;
                        camera.Slot = i + DigitalChannelIndexBase;
                        camera.UserName = deviceInfo.UserName;
                        camera.Password = deviceInfo.Password;
                        camera.Address = deviceInfo.IpAddress.IpAddress;
                        camera.Port = deviceInfo.Port;

                        var cameraConfig = (TVRR2_NET_DVR_PICCFG_V30)GetConfigurationForPicture_V30(camera.Slot + DigitalChannelToSlotIndexBase);
                        camera.Title = cameraConfig.ChannelName == null ? string.Format("IP Camera {0}", i + 1) : cameraConfig.ChannelName;

                        // These are standard values and are consistent with all Megapixel cameras
                        camera.Manufacturer = MANUFACTURER_GE;
                        camera.Type = TYPE_GE_Truvision;

                        camera.IsIpCamera = true;
                        // Enable equals 1 at this point, so IsOnline is true for every camera
                        // added here.
                        camera.IsOnline = Convert.ToBoolean(cameraInfo.Enable);
                        cameras.Add(camera);
                    }
                }

                ConfigIPPARA(ipCameraConfig);
                return cameras;
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }


        /// <summary>
        /// Rewrites the recorder's IP channel table from Device.Cameras. The current structure is
        /// read first so its other fields are kept, then both IP arrays are replaced and each IP
        /// camera with a positive slot is filled in. Example: the list [analog, analog, IP at slot
        /// s] gives vwCameras 0, fills IPDevInfo[0], and sets IPChanInfo[s minus
        /// DigitalChannelIndexBase].IpId to 1. Titles are written after the table is accepted.
        /// </summary>
        public override void CamerasIpSet()
        {
            var cameras = new List<Camera>();
            cameras.AddRange(Device.Cameras);

            var size = Marshal.SizeOf(typeof(NET_DVR_IPPARACFG));
            var unmanagedPointer = IntPtr.Zero;
            try
            {
                unmanagedPointer = Marshal.AllocHGlobal(size);
                uint bytesRequired;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_IPPARACFG, 0, unmanagedPointer, (uint)size,
                                                           out bytesRequired))
                {
                    throw new Exception("CamerasIpSet - SDK call NET_DVR_GetDVRConfig failed: " + GetErrorMessage());
                }

                var ipCameraConfig = (NET_DVR_IPPARACFG)Marshal.PtrToStructure(unmanagedPointer, typeof(NET_DVR_IPPARACFG));
                // Fresh 32-entry arrays drop any IP entries that are not in Device.Cameras, so
                // cameras removed from the list also disappear from the recorder.
                ipCameraConfig.IPChanInfo = new NET_DVR_IPCHANINFO[32];
                ipCameraConfig.IPDevInfo = new NET_DVR_IPDEVINFO[32];
                // Counts analog entries seen so far; the device entry index is the camera's list
                // position minus this count.
                var analogCameras = 0;
                for (var i = 0; i < cameras.Count; i++)
                {
                    var camera = cameras[i];
                    if (!camera.IsIpCamera)
                    {
                        analogCameras += 1;
                        continue;
                    }

                    if (camera.Slot > 0) // only supported channels above 32, while 64 channel devices are supported ip cameras still come in at 33 so we have to use an offset.
                    {
                        var cameraData = GetCameraData(camera);
                        var manufacturer = camera.Manufacturer;
                        var type = camera.Type;
                        var title = camera.Title;

                        var index = camera.Slot - DigitalChannelIndexBase;
                        // This is the only difference between the DVR Driver and this driver, the DVR driver will use +1.
                        // This driver uses the same array index so that the title works properly when sent.
                        ipCameraConfig.IPChanInfo[index].Enable = 1;
                        ipCameraConfig.IPChanInfo[index].Channel = (byte)(cameraData.EncoderCameraNumber + 1); // pass in the analog camera index of the encoder to this IP camera

                        //subtracting analog cameras from index lets us select the right device id to expect on the DVR
                        var vwCameras = i - analogCameras;
                        ipCameraConfig.IPChanInfo[index].IpId = (byte)(vwCameras + 1);

                        ipCameraConfig.IPDevInfo[vwCameras].Enable = 1;
                        ipCameraConfig.IPDevInfo[vwCameras].UserName = camera.UserName;
                        ipCameraConfig.IPDevInfo[vwCameras].Password = camera.Password;
                        ipCameraConfig.IPDevInfo[vwCameras].IpAddress.IpAddress = camera.Address;
                        ipCameraConfig.IPDevInfo[vwCameras].Port = (UInt16)camera.Port;
                        ipCameraConfig.IPDevInfo[vwCameras].IpCameraType = 0;
                    }
                }
                Marshal.StructureToPtr(ipCameraConfig, unmanagedPointer, true);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_IPPARACFG, 0, unmanagedPointer, (uint)size))
                {
                    throw new Exception("CamerasIpSet - SDK call NET_DVR_SetDVRConfig failed: " + GetErrorMessage());
                }

                // This was added only for the TruVision cameras that use the DVR driver
                for (var i = 0; i < cameras.Count; i++)
                {
                    var camera = cameras[i];
                    // Only IP cameras with a positive slot and a non-empty title get a picture
                    // configuration write for their name.
                    if (camera.IsIpCamera && camera.Slot > 0 && !string.IsNullOrEmpty(camera.Title))
                    {
                        var index = DeviceChannelIndex(camera.Slot);
                        var cameraConfig = (TVRR2_NET_DVR_PICCFG_V30)GetConfigurationForPicture_V30(index);
                        cameraConfig.ChannelName = camera.Title;
                        SetConfigurationForPicture_V30(cameraConfig, index + 1);
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        #endregion IP Cameras HikvisionDriver Interface Methods

        #region Common Methods

        /// <summary>
        /// Returns the ErrorCodeHikSdk member name for the SDK's last error code, or null when the
        /// code has no named member. Callers compare this string with names such as NotSupported
        /// and NoError.
        /// </summary>
        public static String GetErrorMessage()
        {
            var code = HikvisionInterop.NET_DVR_GetLastError();
            return System.Enum.GetName(typeof(ErrorCodeHikSdk), code);
        }

		#endregion Common Methods

        #region Search Members

        /// <summary>
        /// For each requested camera, runs one SearchCamera call per search code. The All request
        /// replaces the other categories with a single 0xff search. Otherwise each selected
        /// category runs in turn, and _searchResulType, plus _searchResultDescription for Other and
        /// Event, is set before each call. Example: Alarms plus Motion for 2 cameras makes 4
        /// SearchCamera calls.
        /// </summary>
        protected override void SearchImplementation(bool isDiskAnalysis, BackgroundWorker worker)
        {
            for (int i = 0; i < _searchRequest.CameraNumbers.Count; i++)
            {
                if (_searchRequest.ContainsEvent(SearchRequestType.All))
                {
                    _searchResulType = SearchResultType.NormalVideo;
                    SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[i], 0xff, worker);
                }
                else
                {
                    if (_searchRequest.ContainsEvent(SearchRequestType.Alarms))
                    {
                        _searchResulType = SearchResultType.Alarms;
                        SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[i], 2, worker);
                    }
                    if (_searchRequest.ContainsEvent(SearchRequestType.Motion))
                    {
                        _searchResulType = SearchResultType.Motion;
                        SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[i], 1, worker);    // Motion detection
                    }
                    if (_searchRequest.ContainsEvent(SearchRequestType.Protected))
                    {
                        _searchResulType = SearchResultType.Protected;
                        // Uses the same 0xff code as All but tags the results as Protected.
                        SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[i], 0xff, worker);
                    }
                    if (_searchRequest.ContainsEvent(SearchRequestType.Other))
                    {
                        _searchResulType = SearchResultType.Other;

                        // Each Other sub-search sets its own description first, so results from
                        // different codes carry different labels under the same Other result type.
                        _searchResultDescription = CoordinatorText.GetText(TextId.HikvisionCommonSearchSchedule);
                        SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[i], 0, worker);    // Schedule recording

                        _searchResultDescription = CoordinatorText.GetText(TextId.HikvisionCommonSearchAlarmOrMotion);
                        SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[i], 3, worker);    // Alarm or motion detection

                        _searchResultDescription = CoordinatorText.GetText(TextId.HikvisionCommonSearchAlarmAndMotion);
                        SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[i], 4, worker);    // Alarm and motion detection

                        _searchResultDescription = CoordinatorText.GetText(TextId.HikvisionCommonSearchCommandTrigger);
                        SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[i], 5, worker);    // Command trigger(Alarm Upload)

                        _searchResultDescription = CoordinatorText.GetText(TextId.HikvisionCommonSearchManuallyRecord);
                        SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[i], 6, worker);    // Manually record
                    }
                    if (_searchRequest.ContainsEvent(SearchRequestType.Event))
                    {
                        _searchResulType = SearchResultType.Event;
                        // Event searches reuse the Event result type for all five codes and tell
                        // them apart only by description.
                        _searchResultDescription = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextAlwaysLowQuality);
                        SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[i], 9, worker);

                        _searchResultDescription = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextAlwaysLowQualityorEvent);
                        SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[i], 11, worker);

                        _searchResultDescription = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextAlwaysOrEvent);
                        SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[i], 10, worker);

                        _searchResultDescription = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextAnyEvent);
                        SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[i], 12, worker);

                        _searchResultDescription = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextOemEvent);
                        SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[i], 13, worker);
                    }
                }
            }
        }

        #endregion Search Members

        #region Public Methods

        /// <summary>
        /// Sets the capabilities and the manufacturer list, then the channel limits and a TVRR2
        /// configuration holder. _cameraData is cleared and a fresh CameraData is registered for
        /// every camera already on the device. _defaultCameras starts at 16, and ConnectSync later
        /// replaces it with the channel count the recorder reports.
        /// </summary>
        public TvrR2Driver(Device device)
            : base(device)
        {
            SetSupportedFeatures();
            LoadManufacturersAndCamerasSupported();

            _maxChannels = 64;
            _defaultCameras = 16;
            _configurationDevice = new TvrR2ConfigurationDeviceInterop(device.Type, this);
            _cameraData.Clear();
            foreach (var camera in device.Cameras)
            {
                CameraDataAdd(camera, new CameraData(this));
            }
        }

        /// <summary>
        /// Replaces CamerasByManufacturer with a sorted map holding only the Ge entry loaded from
        /// the GoVision2Ge resource.
        /// </summary>
        private void LoadManufacturersAndCamerasSupported()
        {
            CamerasByManufacturer = new SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo>();
            CameraIpUtilities.LoadCameraManufacturer(EquipmentManufacturer.Ge, Resources.GoVision2Ge, CamerasByManufacturer);
        }

        #endregion Public Methods

        #region Connection Methods

        /// <summary>
        /// Raises connecting and stops if a listener cancels. Otherwise it resolves the address,
        /// logs in to get _userId, loads firmware, serial, model, channel and alarm counts from the
        /// V40 configuration, checks the serial, sets the channel index bases, loads cameras, reads
        /// titles for enabled analog channels, then records the MAC address and marks the driver
        /// connected. Exceptions reach the caller, and the device-info buffer is freed in finally.
        /// </summary>
        public override void ConnectSync()
        {
            var deviceInfo = new DeviceInfo();
            var deviceInfoPointer = IntPtr.Zero;
            try
            {
                var cancelEvent = new CancelEventArgs();
                FireDeviceConnecting(Device, ConnectionType.CommandAndControl, cancelEvent);
                if (cancelEvent.Cancel)
                {
                    return;
                }
                deviceInfoPointer = Marshal.AllocHGlobal(Marshal.SizeOf(deviceInfo));
                Marshal.StructureToPtr(deviceInfo, deviceInfoPointer, false);
                var address = string.Empty;
                var discoverPort = 0;
                // The DDNS resolution is given port 80; the login below uses Device.Port instead
                // of the port this returns.
                ResolveDdnsConnection(Device.Address, 80, Device.UserName, Device.Password, out address, out discoverPort);
                address = ResolveDeviceAddress(address);
                _userId = HikvisionInterop.NET_DVR_Login(address,Device.Port, Device.UserName, Device.Password, deviceInfoPointer);

                // A negative handle from NET_DVR_Login means the login failed, and no later SDK
                // call is made.
                if (_userId < 0)
                {
                    throw new Exception("SDK call failed Couldn't login: " + GetErrorMessage());
                }

                //load device info
                var deviceCfgv40 = GetDeviceConfiguration_V40();
                if (deviceCfgv40 != null)
                {
                    Device.FirmwareVersion = deviceCfgv40.FirmwareVersion;
                    Device.SerialNumber = deviceCfgv40.SerialNumber;
                    if (Device is Encoder)
                    {
                        // Encoders take their model from the serial number; other devices use the
                        // display text of their device type.
                        Device.Model = GetModelEncoder(Device.SerialNumber);
                    }
                    else
                    {
                        Device.Model = DeviceTypeConverter.GetDisplayText(Device.Type);
                    }

                    // The reported channel count replaces the default of 16 and limits both
                    // AddDefaultCameras and the title loop below.
                    _defaultCameras = deviceCfgv40.ChannelCount;
                    // Runs once SerialNumber is set. A mismatch throws before _isConnected is set
                    // or the connected event is raised.
                    ValidateSerialNumber();
                    _deviceCapabilities.MaxNumberOfIpCameras = deviceCfgv40.MaxIPChanNum;
                }

                _maxInputAlarms = deviceCfgv40.InputAlarmCount;
                _maxOutputAlarms = deviceCfgv40.OutputAlarmCount;
                // IP cameras start 32 channels after the device's first channel; for example,
                // StartChannel 1 gives a starting index of 33.
                Device.Capabilities.IpCamerasStartingIndex = deviceCfgv40.StartChannel + 32;
                AnalogChannelToSlotIndexBase = deviceCfgv40.StartChannel;
                // Fixed base that CamerasIpGet adds to IP slots when it reads their picture
                // configuration for titles.
                DigitalChannelToSlotIndexBase = 33;
				GetCamerasFromDevice();

				// The analog enable flags decide which cameras get a title read; disabled channels
				// keep whatever title they already had.
				var enabledArray = GetAnalogChannelEnabledArray();
                // The loop assumes the enabled array has at least DefaultCameras entries and analog
                // cameras first in Cameras; titles are read only for the cameras present.
                for (int i = 0; i < DefaultCameras && i < Cameras.Count && i < Device.Cameras.Count; i++)
                {
                    if (enabledArray[i] != 0)
                    {
                        // DeviceChannelIndex maps the camera slot to the SDK channel number that
                        // the picture read expects.
                        var channelIndex = DeviceChannelIndex(Cameras[i].Slot);
                        var configurationForPicture_v30 = GetConfigurationForPicture_V30(channelIndex);
                        Device.Cameras[i].Title = configurationForPicture_v30.ChannelName;
                    }
                }

				// Found cameras are recorded only after the titles are loaded, so the device ends
				// up with both.
				Device.CamerasFoundInDevice = GetCamerasFoundInDevice();

                var macAddress = GetMacAddress();
                // The raw MAC value from GetMacAddress is formatted before being stored on the
                // device.
                Device.MacAddress = Utility.FormatMacAddress(macAddress);
                _isConnected = true;
                FireDeviceConnected(Device, ConnectionType.CommandAndControl);
            }
            finally
            {
                Marshal.FreeHGlobal(deviceInfoPointer);
            }
        }

        /// <summary>
        /// Case-sensitive substring check of the serial number against MODEL_NAME. When the
        /// substring is missing, a login error with localized text is thrown.
        /// </summary>
        protected override void ValidateSerialNumber()
        {
			if(!Device.SerialNumber.Contains(MODEL_NAME))
				throw new Exception("SDK call failed Couldn't login: " + CoordinatorText.GetText(TextId.CommonErrorMessageInvaliDeviceType));
        }

        /// <summary>
        /// Syncs Device.Cameras with the recorder's IP table. Default analog cameras are created
        /// only when the list is empty. Each IP camera read by CamerasIpGet either updates an
        /// existing camera matched by address or slot, or is added with a new CameraData. IP
        /// cameras left in the list without a matching address-and-slot pair in the table are then
        /// removed.
        /// </summary>
        protected virtual void GetCamerasFromDevice()
        {
            if (Device.Cameras.Count == 0)
            {
				AddDefaultCameras(DefaultCameras);
                AddDefaultCameraData();
            }

            var cameras = CamerasIpGet();
            for (var i = 0; i < cameras.Count; i++)
            {
                var newCamera = cameras[i];
                newCamera.Capabilities.SupportsConfiguration = true;
                newCamera.IsIpCamera = true;
                newCamera.IsVisible = true;
                newCamera.IsOnline = true;
                // A model whose capabilities report dual stream gets 2 live streams, any other
                // known model gets 1, and a model with no info keeps its current value.
                if (CameraIpUtilities.GetCameraModelInfo(newCamera.Manufacturer, newCamera.Model, Resources.GoVision2Ge)
                    is var modelInfo && modelInfo != null && modelInfo.Capabilities != null)
                    newCamera.Capabilities.LiveStreams = modelInfo.Capabilities.DualStream ? 2 : 1;

                // Example: a stored IP camera at slot 33 whose address changed on the recorder is
                // matched by slot here, and it survives the removal pass below because its address
                // and slot are overwritten with the new values.
                var existingCamera = Device.Cameras.Find(c => c.Address == newCamera.Address || c.Slot == newCamera.Slot);
                if (existingCamera != null)
                {
                    // keep camera info in order and save them all together
                    existingCamera.Type = newCamera.Type;
                    existingCamera.Manufacturer = newCamera.Manufacturer;
                    existingCamera.Model = newCamera.Model;
                    existingCamera.UserName = newCamera.UserName;
                    existingCamera.Password = newCamera.Password;
                    existingCamera.Address = newCamera.Address;
                    existingCamera.Port = newCamera.Port;
                    existingCamera.Slot = newCamera.Slot;
                    existingCamera.Settings = newCamera.Settings;
                    existingCamera.PtzProtocol = newCamera.PtzProtocol;
                    existingCamera.PtzAddress = newCamera.PtzAddress;
                    existingCamera.PtzBaudRate = newCamera.PtzBaudRate;
                    existingCamera.Capabilities.LiveStreams = newCamera.Capabilities.LiveStreams;
                }
                else
                {
                    Device.Cameras.Add(newCamera);
                    CameraDataAdd(newCamera, new CameraData(this));
                }
            }

            // Deletions are collected first and applied after the loop, so the list is not changed
            // while it is being indexed.
            var camerasToDelete = new List<Camera>();
            for (var i = 0; i < Device.Cameras.Count; i++)
            {
                var camera = Device.Cameras[i];
                if(camera.IsIpCamera)
                {
                    // if VisioWave can't find the camera on the network or has its profile removed
                    // remove it from the device. this is a list of camera's we don't want to preserve from the past
                    // if external to w3 and gets removed with the device
                    // the profile needs to be removable when a camera is removed
                    var foundCamera = cameras.Find(c => c.Address == camera.Address && c.Slot == camera.Slot);
                    if (foundCamera == null)
                        camerasToDelete.Add(camera);
                }
            }

            foreach (var camera in camerasToDelete)
            {
                Device.Cameras.Remove(camera);
                _cameraData.Remove(camera);
            }
        }

        #endregion
        #region Camera Audio Methods

        #region Live Audio

        /// <summary>
        /// Enabling starts a voice session on the recorder, stores its handle, and adds each audio
        /// output whose bit is set in the camera's AudioOutputs mask, using 1-based output numbers.
        /// For example, mask 3 with 2 outputs adds outputs 1 and 2, while mask 2 adds only output
        /// 2. Disabling stops the stored session and clears the flag.
        /// </summary>
        public override void AudioOutputEnable(Video video, bool doEnable)
        {
            if (doEnable)
            {
                var outputs = video.Camera.AudioOutputs;
                _voiceComId = HikvisionInterop.NET_DVR_StartVoiceCom_V30(_userId, 1, false, IntPtr.Zero, IntPtr.Zero);
                _biDirectionalAudioEnabled = true;
                for (var output = 0; output < video.Camera.Device.Capabilities.AudioOutputs; output++)
                {
                    // Bit n of the mask selects output n, and the SDK call below receives n plus
                    // 1.
                    var temp = 1 << output;
                    if ((outputs & temp) == temp)
                    {
                        HikvisionInterop.NET_DVR_AddDVR_V30(_userId, (uint)(output + 1));
                    }
                }
            }
            else
            {
                HikvisionInterop.NET_DVR_StopVoiceCom(_voiceComId);
                _biDirectionalAudioEnabled = false;
            }
        }

        #endregion Live Audio 
        #endregion Camera Specific Methods

        #region Event Notifications

        /// <summary>
        /// Every video from this recorder is reported as unencrypted.
        /// </summary>
        public override Boolean IsVideoFileEncrypted(Video video)
        {
            return false;
        }
        #endregion Event Notifications

        #region Capabilities
        /// <summary>
        /// Creates a new capability set and attaches it to Device before filling it, so the device
        /// and the driver share one object. It then sets fixed limits and feature flags.
        /// ConnectSync later overwrites MaxNumberOfIpCameras and IpCamerasStartingIndex with values
        /// the recorder reports.
        /// </summary>
        protected void SetSupportedFeatures()
        {
            _deviceCapabilities = new DeviceCapabilities();
            Device.Capabilities = _deviceCapabilities;

            _deviceCapabilities.MaxCommandControlConnections = 128;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 24;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 24;
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 6;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 24;
            _deviceCapabilities.MaxNumberOfIpCameras = 16;
            // 33 matches the DigitalChannelToSlotIndexBase that ConnectSync sets, and the starting
            // index ConnectSync computes when StartChannel is 1.
            _deviceCapabilities.IpCamerasStartingIndex = 33;
            _deviceCapabilities.DefaultPort = 8000;
            _deviceCapabilities.StreamingProtocols = new[]
                                                    {
                                                        VideoStreamingProtocol.Tcp,
                                                        VideoStreamingProtocol.Udp
                                                    };
            _deviceCapabilities.MaxUserNameLength = 20;
            _deviceCapabilities.MaxPasswordLength = 20;
            _deviceCapabilities.PlaybackFastForwardSpeeds = new[] { 1.0f, 2.0f, 4.0f, 8.0f, 16.0f };
            //
            // Which is the default fast forward speed?
            //
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFile = new[] { 1.0f, 2.0f, 4.0f, 8.0f, 16.0f };
            // Index 1 selects 2.0 from the file speed list as well.
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFileDefaultIndex = 1;
            _deviceCapabilities.PlaybackPlaySpeeds = new[] { 1.0f, 0.5f, 0.25f, 0.125f, 0.0625f };
            // Index 0 selects normal speed 1.0; each later entry halves the speed.
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackBandwidthsKbps = new[] { 1024 };
            _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 0;
            _deviceCapabilities.LiveBandwidthsKbps = new[] { 1024 };
            _deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 0;
            //
            // Video Functions
            //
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
            //
            // Ptz Functions
            //
            _deviceCapabilities.PtzPresets = 127;
            _deviceCapabilities.PtzSpeeds = new[] { 1, 2, 3, 4, 5, 6, 7 };
            // Index 5 selects speed 6 from the 1 to 7 list.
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
            //
            // Audio Functions
            //
            _deviceCapabilities.AudioInputs = 16;
            // AudioOutputEnable walks this many bits of a camera's output mask, so a value of 2
            // checks bits 0 and 1.
            _deviceCapabilities.AudioOutputs = 2;
            _deviceCapabilities.DigitalOutputs = 4;
            //
            // Configuration Functions
            //
            _deviceCapabilities.ConfigurationGet = true;
            _deviceCapabilities.ConfigurationSet = true;
            _deviceCapabilities.ConfigurationFileDownload = true;
            _deviceCapabilities.ConfigurationFileUpload = true;
            _deviceCapabilities.ConfigurationFileExtension = new[] { "cfg" };

            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.DiskAnalysis = true;
			_deviceCapabilities.CameraAnalysis = true;
			_deviceCapabilities.FirmwareUpgrade = true;

			_deviceCapabilities.ExportProgress = false;
			_deviceCapabilities.ExportVideoFromDevice = true;
			_deviceCapabilities.ExportVideoProgressUpdates = false;
			_deviceCapabilities.ExportSnapshot = true;
			_deviceCapabilities.ExportSnapshotsFromFile = true;
			// Exported video may use either of these two file extensions.
			_deviceCapabilities.ExportedVideoFileExtensions = new[] { "mp4", "TVRR2.video" };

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
            _deviceCapabilities.IsNvr = true;
            _deviceCapabilities.SupportsMultiStream = true;
            _deviceCapabilities.SupportedIpCameras = new[]
                                                        {
                                                            "HikVision DS-2CD702PF-E",
                                                            "HikVision DS-2CD702NF-E",
                                                            "HikVision DS-2CD712PF-E",
                                                            "HikVision DS-2CD712NF-E",
                                                            "HikVision DS-2CD732F-E",
                                                            "HikVision DS-2CD792PF-E",
                                                            "HikVision DS-2CD792NF-E",
                                                            "HikVision DS-2CD802PF-E",
                                                            "HikVision DS-2CD802NF-E",
                                                            "HikVision DS-2CD812PF-E",
                                                            "HikVision DS-2CD812NF-E",
                                                            "HikVision DS-2CD832F-E",
                                                            "HikVision DS-2CD892PF-E",
                                                            "HikVision DS-2CD892NF-E",
                                                            "HikVision DS-2CD852MF-E",
                                                            "HikVision DS-2CD862MF-E",
                                                            "HikVision DS-2CD752MF-E",
															"HikVision DS-2CD762MF-E"
														};
        }
        #endregion Capabilities
    }
}
