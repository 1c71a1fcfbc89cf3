/*
 * Reads a Hikvision recorder's configuration through the vendor SDK and builds the device
 * configuration dialog from it. Most readers follow the same steps: allocate an unmanaged buffer
 * the size of the target struct, call NET_DVR_GetDVRConfig with the logged-in session _userId, a
 * command constant and a channel or item number, copy the buffer into a managed struct, and free
 * the buffer in a finally block. Aggregating methods such as GetCameraConfiguration,
 * GetCameraConfig, GetNetworkConfig, GetInputAlarms and GetOutputAlarms call these single-section
 * readers in sequence. Most readers throw on SDK failure, but a few return a default struct, null
 * or false instead, so callers must know which kind they hold.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Management;


namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class HikvisionDriver : DeviceDriver
    {
        #region Overrides of DeviceConfiguration

        /// <summary>
        /// Builds the configuration form. It loads the current device state, keeps a separate
        /// snapshot of it in _initialDeviceState, picks a UI control by device type and wraps the
        /// control in a FormDeviceConfiguration. The control is also stored in
        /// _configurationDeviceUiControl.
        /// </summary>
        public override Form ConfigurationDeviceGetUi()
        {

            // The state object is sized by the number of camera entries in _configurationDevice,
            // so that list must already be populated before this runs.
            var deviceState = new HikvisionStateDevice(this, _configurationDevice.CameraConfiguration.Count);

            deviceState.LoadState(_configurationDevice); // Leo el estado del Configuration Management

            // Serializing to XML and deserializing back builds a second HikvisionStateDevice with
            // its own object graph. The UI edits deviceState, so the edits do not reach
            // _initialDeviceState, which keeps the values as they were loaded.
            var xStateConfiguration = ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), deviceState);
            _initialDeviceState = (HikvisionStateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(HikvisionStateDevice), xStateConfiguration);

            // Tvr60 devices get their own control, and every other device type gets the generic
            // Hikvision control. Both controls are given the same deviceState instance.
            _configurationDeviceUiControl = Device.Type == DeviceType.Tvr60 ? new Tvr60DeviceConfigurationUi(deviceState) : new HikvisionDeviceConfigurationUi(deviceState);

            // The IP camera manufacturer list is only queried for NVR or hybrid devices. For other
            // devices, CameraManufacturers keeps whatever value the control starts with.
            if (Device.Capabilities.IsNvr || Device.Capabilities.IsHybrid)
            {
                _configurationDeviceUiControl.CameraManufacturers = CameraIpGetManufacturerInfoList();
            }

            return new FormDeviceConfiguration
            {
                ConfigurationControl = _configurationDeviceUiControl,
                DeviceDriver = this
            };
        }

        #endregion

        #region SDK request methods



        /// <summary>
        /// Returns one configuration per non-virtual camera, in Cameras order. Virtual streams are
        /// skipped, so the list can be shorter than Cameras and its positions need not match
        /// Cameras indexes. For example, with three cameras where the middle one is virtual, the
        /// result has two entries, built from Cameras[0] and Cameras[2]. An exception from any
        /// per-camera read, such as from GetConfigurationForCompression_V30, propagates and no
        /// partial list is returned.
        /// </summary>
        protected virtual List<ConfigurationCameraInterop> GetCameraConfiguration(bool isConfiguration = false)
        {
            var cameraConfigurations = new List<ConfigurationCameraInterop>();
            for (int index = 0; index < Cameras.Count; index++)
            {
                if (!Cameras[index].IsVirtualStream)
                {
                    // The camera's Slot is passed on, not the loop index, so the configuration is
                    // keyed by slot even when virtual streams leave gaps.
                    var cameraConfiguration = GetCameraConfig(Cameras[index].Slot);

                    cameraConfigurations.Add(cameraConfiguration);
                }
            }
            return (cameraConfigurations);
        }

        /// <summary>
        /// Reads one camera's settings. The slot number is first converted to an SDK channel index
        /// by DeviceChannelIndex, and that same index is handed to every per-section reader. The
        /// slot itself goes into the ConfigurationCameraInterop constructor together with
        /// _configurationDevice.
        /// </summary>
        protected virtual ConfigurationCameraInterop GetCameraConfig(int cameraNumber)
        {
            int channelIndex = DeviceChannelIndex(cameraNumber);
            var cameraConfiguration = new ConfigurationCameraInterop(_configurationDevice, cameraNumber);
            cameraConfiguration.DvrRecord = GetConfigurationForRecord_V30(channelIndex);
            cameraConfiguration.PictureConfig = GetConfigurationForPicture_V30(channelIndex);
            cameraConfiguration.CompressionConfig = GetConfigurationForCompression_V30(channelIndex);
            cameraConfiguration.PtzConfiguration = GetConfigurationForPtz_V30(channelIndex);

            // The text overlay section is only read for slot numbers below 16. Slot 15 reads it,
            // but slot 16 and above leave TextOverlayConfig as the constructor set it.
            if (cameraNumber < 16)
            {
                cameraConfiguration.TextOverlayConfig = GetConfigurationForTextOverlay_V30(channelIndex);
            }

            // Enabled is set to true unconditionally. Execution only reaches here if none of the
            // reads above threw.
            cameraConfiguration.Enabled = true;

            return cameraConfiguration;
        }

        /// <summary>
        /// Collects five network sections in a fixed order: basic network, NTP, DDNS, email and
        /// NFS. Each of these readers throws on SDK failure, so one failing section aborts the
        /// whole call and no partially filled NetworkConfiguration is returned.
        /// </summary>
        protected virtual NetworkConfiguration GetNetworkConfig()
        {

            var configurations = new NetworkConfiguration();

            configurations.NetworkSettings = GetConfigurationForNetwork_V30();
            configurations.NtpSettings = GetConfigurationForNetworkNtp();
            configurations.DdnsSettings = GetConfigurationForDdns_V30();
            configurations.EmailSettings = GetConfigurationForNetworkEmail_V30();
            configurations.NfsSettings = GetConfigurationForNetworkNfs();


            return configurations;
        }

        /// <summary>
        /// Reads the IP alarm input configuration with channel argument 0. Unlike most readers
        /// here, a failed SDK call does not throw from this method. It calls HandlingErrorMessage
        /// and then returns the default-constructed struct, so the return value alone does not
        /// distinguish a failure from a device that really reports default values.
        /// </summary>
        protected virtual INET_DVR_IPALARMINCFG GetDigitalInputConfiguration()
        {

            NET_DVR_IPALARMINCFG configurationSettings = new NET_DVR_IPALARMINCFG();


            // Marshal.SizeOf gives the unmanaged layout size of the struct. It is used both to
            // allocate the buffer and as the buffer length passed to the SDK.
            int dwSize = Marshal.SizeOf(typeof(NET_DVR_IPALARMINCFG));
            // The pointer starts as IntPtr.Zero so the finally block can always call FreeHGlobal.
            // If AllocHGlobal throws, FreeHGlobal receives IntPtr.Zero and does nothing.
            IntPtr ptrConfig = IntPtr.Zero;


            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);



                uint dwReturned;

                // The command constant selects which configuration block the SDK writes into the
                // buffer, and the 0 is the channel argument. The struct size is cast to uint
                // because the SDK takes an unsigned length.
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_IPALARMINCFG,
                    0, ptrConfig, (uint)dwSize, out dwReturned))
                {
                    HandlingErrorMessage();
                }
                else
                {
                    // PtrToStructure copies the unmanaged bytes into a new managed struct. This
                    // has to happen before the finally block frees the buffer, because the copy is
                    // the only thing that outlives it.
                    configurationSettings =
                        (NET_DVR_IPALARMINCFG)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_IPALARMINCFG));
                }

                // The return sits inside try, so the value is computed first and then the finally
                // block runs before control leaves the method.
                return configurationSettings;
            }
            finally
            {
                // Runs on success, on SDK failure and on any exception, so the buffer is released
                // on every path out of the method.
                Marshal.FreeHGlobal(ptrConfig);
            }
        }

        /// <summary>
        /// Output counterpart of GetDigitalInputConfiguration, with the same shape. It uses channel
        /// argument 0, calls HandlingErrorMessage on failure and returns the default-constructed
        /// struct instead of throwing.
        /// </summary>
        protected virtual INET_DVR_IPALARMOUTCFG GetDigitalOutputConfiguration()
        {

            NET_DVR_IPALARMOUTCFG configurationSettings = new NET_DVR_IPALARMOUTCFG();


            int dwSize = Marshal.SizeOf(typeof(NET_DVR_IPALARMOUTCFG));
            IntPtr ptrConfig = IntPtr.Zero;


            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);

                uint dwReturned;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_IPALARMOUTCFG,
                    0, ptrConfig, (uint)dwSize, out dwReturned))
                {
                    HandlingErrorMessage();
                }
                else
                {
                    configurationSettings =
                        (NET_DVR_IPALARMOUTCFG)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_IPALARMOUTCFG));
                }

                return configurationSettings;
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }
        }

        /// <summary>
        /// Reads the V30 configuration of each alarm input numbered 0 up to _maxInputAlarms minus
        /// one. For example, a value of 4 reads inputs 0, 1, 2 and 3, while 0 or a negative value
        /// gives an empty list. GetAlarmInConfig_V30 throws on failure, so one bad input aborts the
        /// whole list.
        /// </summary>
        protected virtual List<INET_DVR_ALARMINCFG> GetInputAlarms()
        {
            var alarmInCfgs = new List<INET_DVR_ALARMINCFG>();
            for (int alarmInNumber = 0; alarmInNumber < _maxInputAlarms; alarmInNumber++)
            {
                alarmInCfgs.Add(GetAlarmInConfig_V30(alarmInNumber));
            }
            return (alarmInCfgs);
        }

        /// <summary>
        /// Reads each alarm output numbered 0 up to _maxOutputAlarms minus one, so a list position
        /// equals the output number. GetAlarmOutConfig_V30 returns null when the SDK call fails, so
        /// the list always has one slot per output but some entries may be null.
        /// </summary>
        protected virtual List<INET_DVR_ALARMOUTCFG> GetOutputAlarms()
        {
            var alarmOutCfgs = new List<INET_DVR_ALARMOUTCFG>();
            for (int alarmOutgNumber = 0; alarmOutgNumber < _maxOutputAlarms; alarmOutgNumber++)
            {
                alarmOutCfgs.Add(GetAlarmOutConfig_V30(alarmOutgNumber));
            }
            return (alarmOutCfgs);
        }

        /// <summary>
        /// The buffer handling for this struct is done inside HikvisionInterop.ReadStruct. This
        /// method only supplies the session id and the struct type.
        /// </summary>
        protected virtual DiagnosticsWorkState_V30 GetWorkStateConfig()
        {
            return HikvisionInterop.ReadStruct<DiagnosticsWorkState_V30>(_userId);
        }

        /// <summary>
        /// Reads the general device configuration with channel argument 0. On failure it throws an
        /// exception whose message ends with the SDK error text from GetErrorMessage.
        /// </summary>
        protected virtual DeviceConfig GetConfigurationForDevice()
        {
            int dwSize = Marshal.SizeOf(typeof(DeviceConfig));
            IntPtr ptrConfig = IntPtr.Zero;

            var config = new DeviceConfig();

            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);
                uint dwReturned;

                // If the call fails, the exception is thrown from inside try, so the finally block
                // still frees the buffer before the exception leaves the method.
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_DEVICECFG, 0, ptrConfig, (uint)dwSize, out dwReturned))
                {
                    throw new Exception("SDK call failed - Can't get Device Configuration - " + GetErrorMessage());
                }
                else
                {
                    config = (DeviceConfig)Marshal.PtrToStructure(ptrConfig, typeof(DeviceConfig));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }

            return config;
        }

        /// <summary>
        /// V40 version of GetConfigurationForDevice. It uses the NET_DVR_GET_DEVICECFG_V40 command
        /// with the larger NET_DVR_DEVICECFG_V40 struct and follows the same throw-on-failure rule.
        /// </summary>
        protected virtual NET_DVR_DEVICECFG_V40 GetDeviceConfiguration_V40()
        {
            int dwSize = Marshal.SizeOf(typeof(NET_DVR_DEVICECFG_V40));
            IntPtr ptrConfig = IntPtr.Zero;

            var config = new NET_DVR_DEVICECFG_V40();

            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);
                uint dwReturned;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_DEVICECFG_V40, 0, ptrConfig, (uint)dwSize, out dwReturned))
                {
                    throw new Exception("SDK call failed - Can't get Device Configuration - " + GetErrorMessage());
                }
                else
                {
                    config = (NET_DVR_DEVICECFG_V40)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_DEVICECFG_V40));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }

            return config;
        }

        /// <summary>
        /// Reads one alarm input's V30 configuration. alarmInNumber is passed to the SDK unchanged
        /// as the channel argument, so the caller's numbering must match the device's. The method
        /// throws on failure.
        /// </summary>
        protected virtual INET_DVR_ALARMINCFG GetAlarmInConfig_V30(int alarmInNumber)
        {

            NET_DVR_ALARMINCFG_V30 configurationSettings = new NET_DVR_ALARMINCFG_V30();

            int dwSize = Marshal.SizeOf(typeof(NET_DVR_ALARMINCFG_V30));
            IntPtr ptrConfig = IntPtr.Zero;


            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);

                uint dwReturned;

                if (
                    !HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_ALARMINCFG_V30, alarmInNumber,
                        ptrConfig, (uint)dwSize, out dwReturned))
                {
                    throw new Exception("SDK call failed - Can't get Alarm Input configuration - " + GetErrorMessage());
                }
                else
                {
                    configurationSettings =
                        (NET_DVR_ALARMINCFG_V30)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_ALARMINCFG_V30));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }

            return configurationSettings;
        }

        /// <summary>
        /// Pre-V30 form of the alarm input reader, using NET_DVR_GET_ALARMINCFG and the older
        /// struct. Here the PtrToStructure call follows the if block instead of sitting in an else
        /// branch, which behaves the same because the failure branch always throws.
        /// </summary>
        protected virtual INET_DVR_ALARMINCFG GetAlarmInConfig(int alarmInNumber)
        {

            NET_DVR_ALARMINCFG configurationSettings = new NET_DVR_ALARMINCFG();

            int dwSize = Marshal.SizeOf(typeof(NET_DVR_ALARMINCFG));
            IntPtr ptrConfig = IntPtr.Zero;


            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);

                uint dwReturned;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_ALARMINCFG, alarmInNumber,
                        ptrConfig, (uint)dwSize, out dwReturned))
                {

                    throw new Exception("SDK call failed - Can't get Alarm Input configuration - " + GetErrorMessage());
                }

                configurationSettings =
                    (NET_DVR_ALARMINCFG)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_ALARMINCFG));

            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }

            return configurationSettings;
        }

        /// <summary>
        /// Reads one alarm output's V30 configuration. On SDK failure it returns null without
        /// throwing or fetching an error message, which is why GetOutputAlarms can collect null
        /// entries. On success the struct is returned through the INET_DVR_ALARMOUTCFG interface.
        /// </summary>
        protected virtual INET_DVR_ALARMOUTCFG GetAlarmOutConfig_V30(int outputAlarmNumber)
        {
            int dwSize = Marshal.SizeOf(typeof(NET_DVR_ALARMOUTCFG_V30));
            IntPtr ptrConfig = IntPtr.Zero;

            try
            {
                ptrConfig = Marshal.AllocHGlobal(dwSize);

                uint dwReturned;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_ALARMOUTCFG_V30, outputAlarmNumber, ptrConfig, (uint)dwSize, out dwReturned))
                {
                    // Returning from inside try still runs the finally block, so the buffer is
                    // freed on the null path as well.
                    return null;
                }
                else
                {
                    return (NET_DVR_ALARMOUTCFG_V30)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_ALARMOUTCFG_V30));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }
        }

        /// <summary>
        /// Pre-V30 alarm output reader. Unlike the V30 version above, this one throws on SDK
        /// failure instead of returning null.
        /// </summary>
        protected virtual INET_DVR_ALARMOUTCFG GetAlarmOutConfig(int outputAlarmNumber)
        {
            int dwSize = Marshal.SizeOf(typeof(NET_DVR_ALARMOUTCFG));
            IntPtr ptrConfig = IntPtr.Zero;

            try
            {
                ptrConfig = Marshal.AllocHGlobal(dwSize);

                uint dwReturned;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_ALARMOUTCFG, outputAlarmNumber, ptrConfig, (uint)dwSize, out dwReturned))
                {
                    throw new Exception("SDK call failed - Can't get Alarm Out configuration - " + GetErrorMessage());
                }
                return (NET_DVR_ALARMOUTCFG)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_ALARMOUTCFG));
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }
        }

        /// <summary>
        /// Reads the notification settings with the NET_DVR_GET_EXCEPTIONCFG command into a
        /// NotificationConfig buffer, using channel argument 0. It throws on failure.
        /// </summary>
        protected virtual INET_DVR_NOTIFICATIONS GetNotificationConfig()
        {
            int notificationConfigSize = Marshal.SizeOf(typeof(NotificationConfig));
            IntPtr ptrConfig = IntPtr.Zero;

            try
            {
                ptrConfig = Marshal.AllocHGlobal(notificationConfigSize);

                uint dwReturned;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_EXCEPTIONCFG, 0, ptrConfig, (uint)notificationConfigSize,
                    out dwReturned))
                {
                    throw new Exception("SDK call failed - Can't get Notification configuration - " + GetErrorMessage());
                }
                return (NotificationConfig)Marshal.PtrToStructure(ptrConfig, typeof(NotificationConfig));
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }
        }

        /// <summary>
        /// V30 variant of GetNotificationConfig, using NET_DVR_GET_EXCEPTIONCFG_V30 and the
        /// NotificationConfig_V30 struct. Both variants return INET_DVR_NOTIFICATIONS, so a caller
        /// holding the interface can receive either struct.
        /// </summary>
        protected virtual INET_DVR_NOTIFICATIONS GetNotificationConfig_V30()
        {
            int notificationConfigSize = Marshal.SizeOf(typeof(NotificationConfig_V30));
            IntPtr ptrConfig = IntPtr.Zero;

            try
            {
                ptrConfig = Marshal.AllocHGlobal(notificationConfigSize);

                uint dwReturned;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_EXCEPTIONCFG_V30, 0,
                    ptrConfig, (uint)notificationConfigSize,
                    out dwReturned))
                {

                    throw new Exception("SDK call failed - Can't get Notification configuration - " + GetErrorMessage());
                }
                return (NotificationConfig_V30)Marshal.PtrToStructure(ptrConfig, typeof(NotificationConfig_V30));
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }
        }

        /// <summary>
        /// Reads the zero-channel configuration with the channel argument fixed at 1 and throws on
        /// failure. HasZeroChannelConfig makes the identical SDK call, so it can be used beforehand
        /// to test whether this call will succeed.
        /// </summary>
        protected NET_DVR_ZEROCHANCFG GetZeroChannelConfig()
        {
            //Interrogo con channel index = 1 para saber si soporta o no
            IntPtr ptrConfig = IntPtr.Zero;
            var zeroChannelConfigSize = Marshal.SizeOf(typeof(NET_DVR_ZEROCHANCFG));

            try
            {
                ptrConfig = Marshal.AllocHGlobal(zeroChannelConfigSize);

                uint dwReturned;
                if (
                    !HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_ZEROCHANCFG, 1, ptrConfig,
                        (uint)zeroChannelConfigSize, out dwReturned))
                {
                    throw new Exception("SDK call failed - Can't get Notification configuration - " + GetErrorMessage());
                }
                return (NET_DVR_ZEROCHANCFG)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_ZEROCHANCFG));
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }
        }

        /// <summary>
        /// Probes for zero-channel support. It issues the same request as GetZeroChannelConfig, but
        /// a failed SDK call returns false instead of throwing. The catch block also turns any
        /// exception, including a failed allocation, into false. On success the marshalled struct
        /// is discarded and only true is returned.
        /// </summary>
        protected bool HasZeroChannelConfig()
        {
            //Interrogo con channel index = 1 para saber si soporta o no
            IntPtr ptrConfig = IntPtr.Zero;
            var zeroChannelConfigSize = Marshal.SizeOf(typeof(NET_DVR_ZEROCHANCFG));
            try
            {
                ptrConfig = Marshal.AllocHGlobal(zeroChannelConfigSize);

                uint dwReturned;
                if (
                    !HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_ZEROCHANCFG, 1, ptrConfig,
                        (uint)zeroChannelConfigSize, out dwReturned))
                {
                    return false;
                }

                //Si lee bien, sabemos que soporta el Zero Channel.
                var noUsado = (NET_DVR_ZEROCHANCFG)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_ZEROCHANCFG));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // Runs after the catch as well, so the buffer is freed whether the method returns
                // true, false or false via an exception.
                Marshal.FreeHGlobal(ptrConfig);
            }
        }


        #endregion

        #region camera SDK methods
        /// <summary>
        /// Reads recording settings, passing channelIndex + 1 as the SDK channel argument. Most
        /// readers in this file pass channelIndex unchanged, so a caller passing 0 here reaches SDK
        /// channel 1. The method throws on failure.
        /// </summary>
        private NET_DVR_RECORD_V30 GetRecordingConfig(int channelIndex)
        {

            int dwSize = Marshal.SizeOf(typeof(NET_DVR_RECORD_V30));
            IntPtr ptrConfig = IntPtr.Zero;
            var config = new NET_DVR_RECORD_V30();

            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);
                uint dwReturned;

                if (
                    !HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_RECORDCFG, channelIndex + 1, ptrConfig,
                        (uint)dwSize, out dwReturned))
                {
                    throw new Exception("SDK call failed - Can't get Recording configuration - " + GetErrorMessage());
                }
                else
                {
                    config = (NET_DVR_RECORD_V30)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_RECORD_V30));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }

            return config;
        }

        /// <summary>
        /// Reads compression settings with the NET_DVR_GET_COMPRESSCFG command into the V30 struct,
        /// again passing channelIndex + 1. GetConfigurationForCompression_V30 fills the same struct
        /// type but uses a different command and passes the index unchanged.
        /// </summary>
        private NET_DVR_COMPRESSIONCFG_V30 GetCompressionConfig(int channelIndex)
        {

            int dwSize = Marshal.SizeOf(typeof(NET_DVR_COMPRESSIONCFG_V30));
            IntPtr ptrConfig = IntPtr.Zero;
            var config = new NET_DVR_COMPRESSIONCFG_V30();

            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);
                uint dwReturned;

                if (
                    !HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_COMPRESSCFG, channelIndex + 1, ptrConfig,
                        (uint)dwSize, out dwReturned))
                {
                    throw new Exception("SDK call failed - Can't get Compression configuration - " + GetErrorMessage());
                }
                else
                {

                    config = (NET_DVR_COMPRESSIONCFG_V30)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_COMPRESSIONCFG_V30));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }

            return config;
        }

        /// <summary>
        /// Reads the extended picture configuration, passing channelIndex unchanged as the channel
        /// argument. It throws on failure.
        /// </summary>
        public virtual NET_DVR_PICCFG_EX GetPictureConfig(int channelIndex)
        {

            NET_DVR_PICCFG_EX configurationSettings = new NET_DVR_PICCFG_EX();


            int dwSize = Marshal.SizeOf(typeof(NET_DVR_PICCFG_EX));
            IntPtr ptrConfig = IntPtr.Zero;


            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);

                uint dwReturned;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_PICCFG_EX, channelIndex, ptrConfig,
                    (uint)dwSize, out dwReturned))
                {
                    throw new Exception("SDK call failed - Can't Picture configuration - " + GetErrorMessage());
                }
                else
                {
                    configurationSettings =
                        (NET_DVR_PICCFG_EX)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_PICCFG_EX));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }

            return configurationSettings;
        }

        /// <summary>
        /// Reads the RS-232 serial settings with channel argument 0. It returns straight from
        /// inside try, and the finally block frees the buffer afterwards.
        /// </summary>
        protected virtual NET_DVR_RS232CFG GetSerialConfig()
        {
            int dwSize = Marshal.SizeOf(typeof(NET_DVR_RS232CFG));
            IntPtr ptrConfig = IntPtr.Zero;

            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);

                uint dwReturned;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_RS232CFG, 0,
                    ptrConfig,
                    (uint)dwSize, out dwReturned))
                {
                    throw new Exception("SDK call failed - Can't get Serial configuration - " + GetErrorMessage());
                }
                return (NET_DVR_RS232CFG)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_RS232CFG));
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }
        }

        /// <summary>
        /// Uses NET_DVR_ClientGetframeformat instead of NET_DVR_GetDVRConfig. That call receives
        /// only the session and the buffer pointer, with no length or returned-size argument. The
        /// buffer is still allocated at the full NET_DVR_FRAMEFORMAT_V30 size, and the method
        /// throws on failure.
        /// </summary>
        public virtual NET_DVR_FRAMEFORMAT_V30 GetConfigurationForPos()
        {
            NET_DVR_FRAMEFORMAT_V30 posConfig = new NET_DVR_FRAMEFORMAT_V30();

            int dwSize = Marshal.SizeOf(typeof(NET_DVR_FRAMEFORMAT_V30));
            IntPtr ptrConfig = IntPtr.Zero;

            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);

                if (!HikvisionInterop.NET_DVR_ClientGetframeformat(_userId, ptrConfig))
                {
                    throw new Exception(string.Format("SDK call failed - Can't get POS configuration - {0}", GetErrorMessage()));
                }
                else
                {
                    posConfig =
                        (NET_DVR_FRAMEFORMAT_V30)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_FRAMEFORMAT_V30));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }

            return posConfig;
        }

        /// <summary>
        /// Reads the V30 network configuration with channel argument 0. This is the network section
        /// GetNetworkConfig collects. It and GetConfigurationForNetwork both return
        /// INET_DVR_NETCFG, so a caller holding the interface can receive either struct version.
        /// </summary>
        public virtual INET_DVR_NETCFG GetConfigurationForNetwork_V30()
        {

            NET_DVR_NETCFG_V30 configurationSettings = new NET_DVR_NETCFG_V30();

            int dwSize = Marshal.SizeOf(typeof(NET_DVR_NETCFG_V30));
            IntPtr ptrConfig = IntPtr.Zero;


            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);

                uint dwReturned;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_NETCFG_V30, 0, ptrConfig,
                    (uint)dwSize, out dwReturned))
                {
                    throw new Exception("SDK call failed - Can't get network configuration - " + GetErrorMessage());
                }
                else
                {
                    configurationSettings =
                        (NET_DVR_NETCFG_V30)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_NETCFG_V30));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }

            return configurationSettings;
        }

        /// <summary>
        /// Older network configuration reader, using NET_DVR_GET_NETCFG and the NET_DVR_NETCFG
        /// struct with the same throw-on-failure rule.
        /// </summary>
        public virtual INET_DVR_NETCFG GetConfigurationForNetwork()
        {

            NET_DVR_NETCFG configurationSettings = new NET_DVR_NETCFG();

            int dwSize = Marshal.SizeOf(typeof(NET_DVR_NETCFG));
            IntPtr ptrConfig = IntPtr.Zero;


            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);

                uint dwReturned;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_NETCFG, 0, ptrConfig,
                    (uint)dwSize, out dwReturned))
                {
                    throw new Exception("SDK call failed - Can't get network configuration - " + GetErrorMessage());
                }
                else
                {
                    configurationSettings =
                        (NET_DVR_NETCFG)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_NETCFG));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }

            return configurationSettings;
        }

        /// <summary>
        /// Reads the NFS settings with channel argument 0. It is the last of the five sections
        /// GetNetworkConfig collects.
        /// </summary>
        public virtual NET_DVR_NFSCFG GetConfigurationForNetworkNfs()
        {
            NET_DVR_NFSCFG configurationSettings = new NET_DVR_NFSCFG();

            int dwSize = Marshal.SizeOf(typeof(NET_DVR_NFSCFG));
            IntPtr ptrConfig = IntPtr.Zero;


            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);

                uint dwReturned;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_NFSCFG, 0, ptrConfig,
                    (uint)dwSize, out dwReturned))
                {
                    throw new Exception("SDK call failed - Can't get NFS configuration - " + GetErrorMessage());
                }
                else
                {
                    configurationSettings =
                        (NET_DVR_NFSCFG)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_NFSCFG));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }

            return configurationSettings;
        }

        /// <summary>
        /// Reads the NTP settings with channel argument 0 and throws on failure. GetNetworkConfig
        /// uses it for its NtpSettings section.
        /// </summary>
        public virtual NET_DVR_NTPPARA GetConfigurationForNetworkNtp()
        {

            NET_DVR_NTPPARA configurationSettings = new NET_DVR_NTPPARA();

            int dwSize = Marshal.SizeOf(typeof(NET_DVR_NTPPARA));
            IntPtr ptrConfig = IntPtr.Zero;


            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);

                uint dwReturned;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_NTPCFG, 0, ptrConfig,
                    (uint)dwSize, out dwReturned))
                {
                    throw new Exception("SDK call failed - Can't get network NTP configuration - " + GetErrorMessage());
                }
                else
                {
                    configurationSettings =
                        (NET_DVR_NTPPARA)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_NTPPARA));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }

            return configurationSettings;
        }

        /// <summary>
        /// Reads the advanced network application settings with the NET_DVR_GET_NETAPPCFG command.
        /// It is not one of the sections GetNetworkConfig collects.
        /// </summary>
        public virtual NET_DVR_NETAPPCFG GetConfigurationForNetworkAdvanced()
        {
            NET_DVR_NETAPPCFG configurationSettings = new NET_DVR_NETAPPCFG();

            int dwSize = Marshal.SizeOf(typeof(NET_DVR_NETAPPCFG));
            IntPtr ptrConfig = IntPtr.Zero;


            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);

                uint dwReturned;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_NETAPPCFG, 0, ptrConfig,
                    (uint)dwSize, out dwReturned))
                {
                    throw new Exception("SDK call failed - Can't get Advanced network configuration - " + GetErrorMessage());
                }
                else
                {
                    configurationSettings =
                        (NET_DVR_NETAPPCFG)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_NETAPPCFG));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }

            return configurationSettings;
        }

        /// <summary>
        /// Reads the V30 DDNS settings, which GetNetworkConfig uses for DdnsSettings. It returns
        /// the INET_DVR_DDNSPARA interface, as the extended variant below does.
        /// </summary>
        public virtual INET_DVR_DDNSPARA GetConfigurationForDdns_V30()
        {

            NET_DVR_DDNSPARA_V30 configurationSettings = new NET_DVR_DDNSPARA_V30();

            int dwSize = Marshal.SizeOf(typeof(NET_DVR_DDNSPARA_V30));
            IntPtr ptrConfig = IntPtr.Zero;


            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);

                uint dwReturned;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_DDNSCFG_V30, 0, ptrConfig,
                    (uint)dwSize, out dwReturned))
                {
                    throw new Exception("SDK call failed - Can't get DDNS configuration - " + GetErrorMessage());
                }
                else
                {
                    configurationSettings =
                        (NET_DVR_DDNSPARA_V30)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_DDNSPARA_V30));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }

            return configurationSettings;
        }

        /// <summary>
        /// Extended DDNS reader, using NET_DVR_GET_DDNSCFG_EX and the NET_DVR_DDNSPARA_EX struct
        /// with the same throw-on-failure rule.
        /// </summary>
        public virtual INET_DVR_DDNSPARA GetConfigurationForDdns()
        {

            NET_DVR_DDNSPARA_EX configurationSettings = new NET_DVR_DDNSPARA_EX();

            int dwSize = Marshal.SizeOf(typeof(NET_DVR_DDNSPARA_EX));
            IntPtr ptrConfig = IntPtr.Zero;


            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);

                uint dwReturned;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_DDNSCFG_EX, 0, ptrConfig,
                    (uint)dwSize, out dwReturned))
                {
                    throw new Exception("SDK call failed - Can't get Extended DDNS configuration - " + GetErrorMessage());
                }
                else
                {
                    configurationSettings =
                        (NET_DVR_DDNSPARA_EX)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_DDNSPARA_EX));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }

            return configurationSettings;
        }

        /// <summary>
        /// Reads the V30 email settings, which GetNetworkConfig uses for EmailSettings. Only the
        /// form of the exception message, built with string.Format, differs from the other readers.
        /// </summary>
        public virtual INET_DVR_EMAILCFG GetConfigurationForNetworkEmail_V30()
        {

            NET_DVR_EMAILCFG_V30 configurationSettings = new NET_DVR_EMAILCFG_V30();

            int dwSize = Marshal.SizeOf(typeof(NET_DVR_EMAILCFG_V30));
            IntPtr ptrConfig = IntPtr.Zero;


            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);

                uint dwReturned;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_EMAILCFG_V30, 0,
                    ptrConfig,
                    (uint)dwSize, out dwReturned))
                {
                    throw new Exception(string.Format("SDK call failed - Can't get network email configuration - {0}", GetErrorMessage()));
                }
                else
                {
                    configurationSettings =
                         (NET_DVR_EMAILCFG_V30)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_EMAILCFG_V30));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }

            return configurationSettings;
        }

        /// <summary>
        /// Older email reader, using the NET_DVR_GET_EMAILPARACFG command and the NET_DVR_EMAILCFG
        /// struct, returned through the same INET_DVR_EMAILCFG interface.
        /// </summary>
        public virtual INET_DVR_EMAILCFG GetConfigurationForNetworkEmail()
        {

            NET_DVR_EMAILCFG configurationSettings = new NET_DVR_EMAILCFG();

            int dwSize = Marshal.SizeOf(typeof(NET_DVR_EMAILCFG));
            IntPtr ptrConfig = IntPtr.Zero;


            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);

                uint dwReturned;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_EMAILPARACFG, 0, ptrConfig,
                    (uint)dwSize, out dwReturned))
                {
                    throw new Exception("SDK call failed - Can't get network email configuration - " + GetErrorMessage());
                }
                else
                {
                    configurationSettings =
                        (NET_DVR_EMAILCFG)Marshal.PtrToStructure(ptrConfig, typeof(NET_DVR_EMAILCFG));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }

            return configurationSettings;
        }

        /// <summary>
        /// Reads the timelapse compression settings, passing channelIndex unchanged, and throws on
        /// failure.
        /// </summary>
        public virtual NET_DVR_COMPRESSIONCFG_TIMELAPSE GetConfigurationForTimelapse(int channelIndex)
        {

            NET_DVR_COMPRESSIONCFG_TIMELAPSE configurationSettings = new NET_DVR_COMPRESSIONCFG_TIMELAPSE();

            int dwSize = Marshal.SizeOf(typeof(NET_DVR_COMPRESSIONCFG_TIMELAPSE));
            IntPtr ptrConfig = IntPtr.Zero;


            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);

                uint dwReturned;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_COMPRESSCFG_TIMELAPSE, channelIndex,
                    ptrConfig,
                    (uint)dwSize, out dwReturned))
                {
                    throw new Exception("SDK call failed - Can't get compression configuration - " + GetErrorMessage());
                }
                else
                {
                    configurationSettings =
                        (NET_DVR_COMPRESSIONCFG_TIMELAPSE)Marshal.PtrToStructure(ptrConfig,
                            typeof(NET_DVR_COMPRESSIONCFG_TIMELAPSE));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }

            return configurationSettings;
        }

        /// <summary>
        /// Reads the V30 compression settings that GetCameraConfig uses. The local variable starts
        /// as null, but it only stays null if the SDK call fails, and that path throws. Any value
        /// actually returned is therefore non-null.
        /// </summary>
        public virtual INET_DVR_COMPRESSIONCFG GetConfigurationForCompression_V30(int channelIndex)
        {
            NET_DVR_COMPRESSIONCFG_V30 configurationSettings = null;

            int dwSize = Marshal.SizeOf(typeof(NET_DVR_COMPRESSIONCFG_V30));
            IntPtr ptrConfig = IntPtr.Zero;


            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);

                uint dwReturned;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_COMPRESSCFG_V30, channelIndex,
                    ptrConfig,
                    (uint)dwSize, out dwReturned))
                {
                    throw new Exception("SDK Call failed - Can't get compression configuration - " + GetErrorMessage());
                }
                else
                {
                    configurationSettings =
                        (NET_DVR_COMPRESSIONCFG_V30)Marshal.PtrToStructure(ptrConfig,
                            typeof(NET_DVR_COMPRESSIONCFG_V30));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }

            return configurationSettings;
        }

        /// <summary>
        /// Extended compression reader, using NET_DVR_GET_COMPRESSCFG_EX and passing channelIndex
        /// unchanged. It returns the same INET_DVR_COMPRESSIONCFG interface as the V30 reader, so
        /// callers can hold either struct version.
        /// </summary>
        public virtual INET_DVR_COMPRESSIONCFG GetConfigurationForCompression(int channelIndex)
        {

            NET_DVR_COMPRESSIONCFG_EX configurationSettings = new NET_DVR_COMPRESSIONCFG_EX();

            int dwSize = Marshal.SizeOf(typeof(NET_DVR_COMPRESSIONCFG_EX));
            IntPtr ptrConfig = IntPtr.Zero;


            try
            {
                // Make sure you get the right size
                ptrConfig = Marshal.AllocHGlobal(dwSize);

                uint dwReturned;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_COMPRESSCFG_EX, channelIndex,
                    ptrConfig,
                    (uint)dwSize, out dwReturned))
                {
                    throw new Exception("SDK call failed - Can't get compression configuration - " + GetErrorMessage());
                }
                else
                {
                    configurationSettings =
                        (NET_DVR_COMPRESSIONCFG_EX)Marshal.PtrToStructure(ptrConfig,
                            typeof(NET_DVR_COMPRESSIONCFG_EX));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfig);
            }

            return configurationSettings;
        }

        #endregion
    }
}
