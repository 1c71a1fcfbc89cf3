/*
 * Drives hybrid recorders through the HikvisionInterop SDK wrapper. ConnectSync logs in and reads
 * the device-information structure. From it, ConnectSync sets _userId, DeviceInfo, the analog and
 * digital slot bases, the serial number, the default cameras and the V-Stream channel, and the
 * later diagnostic methods depend on these values. The diagnostics methods turn SDK work-state and
 * alarm arrays into comma-separated channel numbers or alarm names. Each configuration getter
 * allocates an unmanaged buffer sized to one SDK structure, lets the SDK fill it, copies it back
 * into a managed structure, and frees the buffer in a finally block. Snapshot export for
 * H.265-capable IP cameras briefly opens live video to get a frame.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    internal class HikvisionNetraHybridDriver : HikvisionNetraTvnDriver
    {
        #region Constructor

        /// <summary>
        /// These counts apply until ConnectSync overwrites _defaultCameras with the count the
        /// device reports.
        /// </summary>
        public HikvisionNetraHybridDriver(Device device)
            : base(device)
        {
            _defaultCameras = 16;
            _maxChannels = 64;
        }

        #endregion

        #region Device Connect/Disconnect/ManualCapture

        public override void ConnectSync()
        {
            // Stays IntPtr.Zero until allocation, so the FreeHGlobal in finally does nothing when
            // the connecting event cancels early.
            IntPtr pDeviceInfoV30 = IntPtr.Zero;

            try
            {
                var cancelEventArgs = new CancelEventArgs();
                FireDeviceConnecting(Device, ConnectionType.CommandAndControl, cancelEventArgs);

                // A cancelled connect returns before login, leaving _isConnected and the device
                // unchanged.
                if (cancelEventArgs.Cancel) return;

                var deviceInfo = new DeviceInfo_V30();
                // The SDK fills this unmanaged copy of an empty DeviceInfo_V30 during login. It is
                // read back only after a successful login.
                pDeviceInfoV30 = Marshal.AllocHGlobal(Marshal.SizeOf(deviceInfo));
                Marshal.StructureToPtr(deviceInfo, pDeviceInfoV30, false);

                string remoteHost = string.Empty;
                int remotePort = 0;
                // A DDNS lookup failure is only logged as a warning. The connect goes on with
                // remoteHost as it stands, which starts out empty.
                try
                {
                    ResolveDdnsConnection(Device.Address, Device.Port, Device.UserName, Device.Password, out remoteHost, out remotePort);
                }
                catch (Exception ex)
                {
                    FireLogWarning(ex.Message);
                }

                remoteHost = DeviceDriver.ResolveDeviceAddress(remoteHost);
                // here is the actual connecting to device code.
                _userId = HikvisionInterop.NET_DVR_Login_V30(remoteHost, Device.Port, Device.UserName, Device.Password,
                                                              pDeviceInfoV30);

                // A negative id means the login failed. The exception skips every later step, and
                // finally still frees the buffer.
                if (_userId < 0)
                {
                    throw new Exception(string.Format(CoordinatorText.GetText(TextId.HikvisionCommonCouldNotConnectToDevice), Device.Title));
                }
                deviceInfo = (DeviceInfo_V30)Marshal.PtrToStructure(pDeviceInfoV30, typeof(DeviceInfo_V30));
                DeviceInfo = deviceInfo;
                // A hybrid recorder with both analog and IP channels ends up with both IsNvr and
                // IsDvr set.
                Device.Capabilities.IsNvr = deviceInfo.IpChannels > 0;
                Device.Capabilities.IsDvr = deviceInfo.AnalogChannels > 0;

                _maxInputAlarms = deviceInfo.AlarmInputs;
                _maxOutputAlarms = deviceInfo.AlarmOutputs;

                Device.Capabilities.IpCamerasStartingIndex = deviceInfo.StartIpChannel;
                Device.Capabilities.MaxNumberOfIpCameras = deviceInfo.IpChannels;

                // GetCamerasInVideoLoss and GetCamerasInAlarm use these two bases to map channel
                // indexes to camera slots.
                AnalogChannelToSlotIndexBase = deviceInfo.AnalogChannelStartIndex;
                DigitalChannelToSlotIndexBase = deviceInfo.StartIpChannel;

                // The fixed-size serial field is NUL-padded, so trailing NULs are trimmed. Without
                // this, the StartsWith prefix checks further down would compare against padding.
                Device.SerialNumber = Encoding.UTF8.GetString(deviceInfo.SerialNumber).TrimEnd('\0');
                Device.Model = DeviceTypeConverter.GetDisplayText(Device.Type);
               
                bool hasZeroConfig = HasZeroChannelConfig();

                // Counts analog channels, plus V-Stream channels when a zero-channel configuration
                // exists. For example, 8 analog channels and 1 V-Stream channel give 9 default
                // cameras.
                _defaultCameras = deviceInfo.AnalogChannels;
                if (hasZeroConfig)
                {
                    _defaultCameras += deviceInfo.VStreamChannels;
                }

                NET_DVR_DEVICECFG_V40 deviceConfig = GetDeviceConfiguration_V40();
                // Firmware version is updated only when the V40 device configuration could be
                // read.
                if (deviceConfig != null)
                {
                    Device.FirmwareVersion = deviceConfig.FirmwareVersion;
                }

                // The serial number must be validated and the default cameras added before the
                // V-Stream search below, because that search indexes Cameras.
                ValidateSerialNumber();
                AddDefaultCameras(_defaultCameras);
                AddDefaultCameraData();

                // Account for the Zero-channel
                bool zeroChannelEnabled = false;
                // Picks the first camera whose slot is the last default index, or slot 0 already
                // titled "V-Stream". With 9 default cameras that is slot 8. That camera becomes a
                // virtual stream with configuration, PTZ and playback turned off. It is visible
                // only when the device's zero-channel setting is enabled, and the loop stops after
                // it.
                if (deviceInfo.VStreamChannels > 0)
                {
                    for (var i = 0; i < _defaultCameras; i++)
                    {
                        if(hasZeroConfig)
                            if (Cameras[i].Slot == _defaultCameras - 1 || (Cameras[i].Slot == 0 && Cameras[i].Title == "V-Stream"))
                            {
                                zeroChannelEnabled = Convert.ToBoolean(GetZeroChannelConfig().Enabled);
                                Device.Cameras[i].Title = "V-Stream";
                                Device.Cameras[i].IsVirtualStream = true;
                                Device.Cameras[i].Capabilities.SupportsConfiguration = false;
                                Device.Cameras[i].Capabilities.SupportsPtz = false;
                                Device.Cameras[i].Capabilities.PlaybackStreams = 0;
                                Device.Cameras[i].IsVisible = zeroChannelEnabled;
                                break;
                            }
                    }
                }

                UpdateCameraTitleForAnalogChannels();
                UpdateDeviceCapabilityPlaybackStreams();
                UpdateDeviceCapabilityForSearch();

                // Only devices with IP channels fetch the protocol list and the IP cameras.
                if (Device.Capabilities.IsNvr)
                {
                    ProtocolList = GetProtocolList();
                    GetCamerasFromDevice(false);
                }
                Device.CamerasFoundInDevice = GetCamerasFoundInDevice();

                var hardwareMacAddress = GetMacAddress();
                Device.MacAddress = Utility.FormatMacAddress(hardwareMacAddress);
                // Set only after every earlier step has succeeded. Any exception leaves the driver
                // disconnected and skips FireDeviceConnected.
                _isConnected = true;
                FireDeviceConnected(Device, ConnectionType.CommandAndControl);
            }
            finally
            {
                Marshal.FreeHGlobal(pDeviceInfoV30);
            }
        }

        /// <summary>
        /// Serial numbers starting with "TVN10" limit playback to one stream. Other serials leave
        /// PlaybackStreams as it was.
        /// </summary>
        protected void UpdateDeviceCapabilityPlaybackStreams()
        {
            if (Device.SerialNumber.StartsWith("TVN10") == true)
            {
                Device.Capabilities.PlaybackStreams = 1;
            }
        }

        /// <summary>
        /// VCA alarm search is turned on for every device. OH alarm search is turned on only for
        /// the six listed serial prefixes and is never cleared here.
        /// </summary>
        protected void UpdateDeviceCapabilityForSearch()
        {
            Device.Capabilities.SearchForVcaAlarms = true;
            if (Device.SerialNumber.StartsWith("TVN21")
                || Device.SerialNumber.StartsWith("TVN22")
                || Device.SerialNumber.StartsWith("TVN71")
                || Device.SerialNumber.StartsWith("TVR45")
                || Device.SerialNumber.StartsWith("TVR15")
                || Device.SerialNumber.StartsWith("TVN11")
                )
                Device.Capabilities.SearchForOhAlarms = true;
        }

        /// <summary>
        /// The device-level flags come from this driver's own Device serial number, while the
        /// per-camera update runs over the cameras of the device passed in.
        /// </summary>
        public override void UpdateIpCamerasCapabilities(Device device)
        {
            UpdateDeviceCapabilityPlaybackStreams();
            UpdateDeviceCapabilityForSearch();
            foreach (var ipCamera in device.Cameras)
            {
                UpdateIpCameraCapabilities(ipCamera);
            }
        }

        #endregion

        #region Diagnostics

        /// <summary>
        /// Picture configuration for channel 1 is read only for devices without IP channels. For
        /// NVRs it is passed to CreateDiagnostics as null.
        /// </summary>
        public override void DiagnosticsRetrieve()
        {
            NET_DVR_WORKSTATE_V40 workState = GetDeviceWorkState_V40();

            DeviceConfig deviceConfig = GetConfigurationForDevice();

            var pictureConfig = Device.Capabilities.IsNvr ? null : GetConfigurationForPicture_V30(1);
            var diagnostics = CreateDiagnostics(workState, deviceConfig, pictureConfig);
            FireDiagnosticsRetrieved(Device, diagnostics);
        }
        /// <summary>
        /// Returns the channel numbers in video loss as a comma-separated string, for example
        /// "0,3". It returns an empty string when no channel is in loss.
        /// </summary>
        protected override string GetCamerasInVideoLoss(DiagnosticsChannelState_V30[] workChannelStates)
        {
            var sb = new StringBuilder();
            // check D1 cameras
            if (_configurationDevice.IpParamCfgs.Count == 0)
            {
                for (var i = 0; i < workChannelStates.Length; i++)
                {
                    var channelState = workChannelStates[i];
                    if (channelState.BitRate != 0 && channelState.SignalStatus == (int) DiagnosticsChannelState_V30.SignalStatus_t.Lost)
                    {
                        sb.AppendFormat("{0},", i);
                    }
                }
            }
            else
            {
                // check D1 cameras
                NET_DVR_IPPARACFG_V40 ipParamCfgs = (NET_DVR_IPPARACFG_V40)_configurationDevice.IpParamCfgs[0];
                DiagnosticsChannelState_V30 channelState;
                for (var i = 0; i < ipParamCfgs.NoAnalogChan; i++)
                {
                    channelState = workChannelStates[i];
                    if (channelState.BitRate != 0 && channelState.SignalStatus == (int) DiagnosticsChannelState_V30.SignalStatus_t.Lost)
                    {
                        sb.AppendFormat("{0},", i);
                    }
                }

                // check IP cameras
                int numOfIpDevices = _configurationDevice.IpParamCfgs.Count;

                // Flattens 64 IPChanInfo entries per block into one array. With 2 blocks the array
                // has 128 entries, and block 1 starts at index 64.
                var ipChanInfo = new NET_DVR_IPCHANINFO[numOfIpDevices*64];
                for (var i = 0; i < numOfIpDevices; ++i)
                {
                    Array.Copy(_configurationDevice.IpParamCfgs[i].IPChanInfo, 0, ipChanInfo, i*64, 64);
                }

                // The loop is bounded by NoIpChan and also by the flattened length, and entries
                // with IpId 0 are skipped.
                for (var i = 0; i < ipParamCfgs.NoIpChan; i++)
                {
                    if (i >= ipChanInfo.Length)
                    {
                        break;
                    }

                    if (ipChanInfo[i].IpId == 0)
                    {
                        continue;
                    }

                    // Example: with DigitalChannelIndexBase 33 and i 0, the channel number is 33.
                    // It reads work state 32 when DigitalChannelToSlotIndexBase is 0, otherwise
                    // work state 33.
                    var channelNumber = DigitalChannelIndexBase + i;
                    if (DigitalChannelToSlotIndexBase == 0)
                    {
                        channelState = workChannelStates[channelNumber - 1];
                    }
                    else
                    {
                        channelState = workChannelStates[channelNumber];
                    }

                    // A channel with zero bitrate is listed only when its Enable flag is 0. A
                    // channel with a non-zero bitrate is listed only when its signal is Lost.
                    if (channelState.BitRate == 0)
                    {
                        if (ipChanInfo[i].Enable == 0)
                        {
                            sb.AppendFormat("{0},", channelNumber);
                        }
                    }
                    else
                    {
                        if (channelState.SignalStatus == (int)DiagnosticsChannelState_V30.SignalStatus_t.Lost)
                        {
                            sb.AppendFormat("{0},", channelNumber);
                        }
                    }
                }
            }
            return sb.ToString().TrimEnd(',');
        }

        /// <summary>
        /// Refreshes _configurationDevice.InputAlarms on every call, and GetAlarmInStaticName later
        /// reads that same list. Each entry of AlarmInStatic is a 1-based alarm number. Zero,
        /// negative, and out-of-range entries are ignored.
        /// </summary>
        protected override string GetCamerasInAlarm(int[] AlarmInStatic)
        {
            var sb = new StringBuilder();
            _configurationDevice.InputAlarms = GetInputAlarms();

            for (var i = 0; i < AlarmInStatic.Length; i++)
            {
                var alarmState = AlarmInStatic[i];
                if (alarmState > 0)
                {
                    // if alarm pin is in this list
                    if (alarmState <= _configurationDevice.InputAlarms.Count)
                    {
                        INET_DVR_ALARMINCFG inputAlarm = _configurationDevice.InputAlarms[alarmState - 1];
                        if (inputAlarm != null)
                        {
                            if (inputAlarm.RecordChannel != null)
                            {
                                // Each RecordChannel entry equal to 1 marks a linked channel, and
                                // the index is mapped to a reported number. Example: with analog
                                // channels present, StartIpChannel 33 and slot base 33, index 32
                                // fails the two bounds tests and is reported as 32 + 1 - 33 = 0.
                                for (var index = 0; index < inputAlarm.RecordChannel.Length; index++)
                                {
                                    if (inputAlarm.RecordChannel[index] == 1)
                                    {
                                        if (DeviceInfo.AnalogChannels == 0)
                                        {
                                            sb.AppendFormat("{0},", index + 1 - DigitalChannelToSlotIndexBase);
                                        }
                                        // Analog channel
                                        else if (index < DeviceInfo.AnalogChannels)
                                        {
                                            sb.AppendFormat("{0},", index);
                                        }
                                        else if (index < DeviceInfo.StartIpChannel - 1)
                                        {
                                            sb.AppendFormat("{0},", index - 16 + DigitalChannelIndexBase);
                                        }
                                        else
                                        {
                                            sb.AppendFormat("{0},", index + 1 - DigitalChannelToSlotIndexBase);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return sb.ToString().TrimEnd(',');
        }

        /// <summary>
        /// Builds comma-separated names for the triggered alarm inputs from the InputAlarms list,
        /// using each input's configured name when it has one. Numbers 1 to 32 fall back to
        /// "A&lt;-n". Higher numbers read IP alarm entry alarmState - 33, so alarm 35 uses entry 2
        /// and yields "D", the IP channel, "&lt;-" and its digital input.
        /// </summary>
        public override string GetAlarmInStaticName(int[] AlarmInStatic)
        {
            var sb = String.Empty;
            NET_DVR_IPALARMININFO_V40[] ipAlarmInInfo = null;

            for (var i = 0; i < AlarmInStatic.Length; i++)
            {
                var alarmState = AlarmInStatic[i];
                
                // if alarm pin is in this list
                if (alarmState > 0 && alarmState <= _configurationDevice.InputAlarms.Count)
                {

                    INET_DVR_ALARMINCFG inputAlarm = _configurationDevice.InputAlarms[alarmState - 1];
                    if (inputAlarm != null)
                    {
                        string alarmInName = inputAlarm.AlarmInName;
                        if (String.IsNullOrEmpty(alarmInName))
                        {
                            ipAlarmInInfo = _configurationDevice.DigitalInputConfiguration.IPAlarmInInfo;

                            if (alarmState <= 32) // 32 and below is analog on-board alarm
                            {
                                alarmInName = "A<-" + alarmState;
                            }
                            else if(ipAlarmInInfo != null)
                            {
                                var camerab = GetIPChannelForDigitalAlarm(ipAlarmInInfo[alarmState - 1 - 32].IpId);
                                alarmInName = "D" + camerab + "<-" + ipAlarmInInfo[alarmState - 1 - 32].DigitalInput;
                            }
                        }
                        sb = sb + alarmInName + ",";
                    }
                }
            }

            // Drops the final comma. An empty result is returned unchanged.
            if (sb.Length > 0)
            {
                return sb.Substring(0, sb.Length - 1);
            }
            return sb;
        }

        #endregion


        #region Device Configuration/Status/Information

        /// <summary>
        /// Setting both FindByCond fields to 0 requests the state of every channel and every hard
        /// disk. The condition structure's Size must hold its marshalled size. A failed call throws
        /// with the SDK error text, and both buffers are still freed.
        /// </summary>
        public NET_DVR_WORKSTATE_V40 GetDeviceWorkState_V40()
        {
            var deviceState = new NET_DVR_WORKSTATE_V40();
            int iStateSize = Marshal.SizeOf(typeof (NET_DVR_WORKSTATE_V40));
            var stateConfiguration = new NET_DVR_GETWORKSTATE_COND();
            int iCondSize = Marshal.SizeOf(typeof(NET_DVR_GETWORKSTATE_COND));
            stateConfiguration.Size = iCondSize;
            stateConfiguration.FindChanByCond = 0; // get all channel state
            stateConfiguration.FindHardByCond = 0; // get all hard disk state
            IntPtr ptrStateData = IntPtr.Zero;
            IntPtr ptrCondData = IntPtr.Zero;
            try
            {
                ptrStateData = Marshal.AllocHGlobal(iStateSize);
                ptrCondData = Marshal.AllocHGlobal(iCondSize);
                Marshal.StructureToPtr(stateConfiguration, ptrCondData, false);

                // send the command
                if (!HikvisionInterop.NET_DVR_GetDeviceConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_WORK_STATUS,
                                                               1, ptrCondData,
                                                               (uint)iCondSize, IntPtr.Zero, ptrStateData, (uint)iStateSize))
                {
                     throw new Exception("SDK call failed - Can't get Device Work State V40 - " + HikvisionDriver.GetErrorMessage());
                }

                deviceState = (NET_DVR_WORKSTATE_V40)Marshal.PtrToStructure(ptrStateData, typeof(NET_DVR_WORKSTATE_V40));
            }
            finally
            {
                Marshal.FreeHGlobal(ptrStateData);
                Marshal.FreeHGlobal(ptrCondData);
            }
            return deviceState;
        }

        /// <summary>
        /// On failure the SDK error is handled, and the result is a default NET_DVR_PICCFG_V40
        /// rather than an exception.
        /// </summary>
        public NET_DVR_PICCFG_V40 GetPicCameraConfigV40(int channelIndex)
        {
            var configuration = new NET_DVR_PICCFG_V40();
            int size = Marshal.SizeOf(typeof(NET_DVR_PICCFG_V40));
            var pData = IntPtr.Zero;
            try
            {
                pData = Marshal.AllocHGlobal(size);
                uint errCode;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_PICCFG_V40, channelIndex, pData,
                                                            (uint) size, out errCode))
                {
                    HandlingErrorMessage();
                }
                else
                {
                    configuration = (NET_DVR_PICCFG_V40) Marshal.PtrToStructure(pData, typeof (NET_DVR_PICCFG_V40));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pData);
            }
            return configuration;
        }

        /// <summary>
        /// Reads one alarm input's configuration with the V40 command and returns it as the shared
        /// interface. A failed read returns an empty V40 structure.
        /// </summary>
        protected override INET_DVR_ALARMINCFG GetAlarmInConfig_V30(int alarmInNumber)
        {
            NET_DVR_ALARMINCFG_V40 deviceConfig = new NET_DVR_ALARMINCFG_V40();
            int size = Marshal.SizeOf(typeof(NET_DVR_ALARMINCFG_V40));
            var pData = IntPtr.Zero;
            try
            {
                pData = Marshal.AllocHGlobal(size);
                uint errCode;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_ALARMINCFG_V40, alarmInNumber, pData,
                                                           (uint)size, out errCode))
                {
                    HandlingErrorMessage();
                    // Returning from inside try still runs finally, so the buffer is freed on this
                    // path too.
                    return deviceConfig;
                }
                deviceConfig = (NET_DVR_ALARMINCFG_V40)Marshal.PtrToStructure(pData, typeof(NET_DVR_ALARMINCFG_V40));
            }
            finally
            {
                Marshal.FreeHGlobal(pData);
            }
            return deviceConfig;
        }

        /// <summary>
        /// Reads the IP alarm-input configuration for index 0. A failed read returns a default V40
        /// structure after the error is handled.
        /// </summary>
        protected override INET_DVR_IPALARMINCFG GetDigitalInputConfiguration()
        {
            var lpAlarmInCfg = new NET_DVR_IPALARMINCFG_V40();
            int dwSize = Marshal.SizeOf(typeof(NET_DVR_IPALARMINCFG_V40));
            var lpData = IntPtr.Zero;
            try
            {
                // structure -> IntPtr
                lpData = Marshal.AllocHGlobal(dwSize);

                // get alarm configuration
                uint uiRet = 0;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_IPALARMINCFG_V40, 0, lpData,
                                                            (uint)dwSize, out uiRet))
                {
                    HandlingErrorMessage();
                }
                else
                {
                    // IntPtr -> structure
                    lpAlarmInCfg = (NET_DVR_IPALARMINCFG_V40)Marshal.PtrToStructure(lpData, typeof(NET_DVR_IPALARMINCFG_V40));
                }
                return lpAlarmInCfg;
            }
            finally
            {
                Marshal.FreeHGlobal(lpData);
            }
        }

        /// <summary>
        /// A failed read is only logged as a warning, and a default NET_DVR_HDCFG is returned.
        /// </summary>
        public NET_DVR_HDCFG GetConfigurationForDeviceHardDrives()
        {
            var hardDriveConfiguration = new NET_DVR_HDCFG();
            int size = Marshal.SizeOf(typeof(NET_DVR_HDCFG));
            var pData = IntPtr.Zero;
            try
            {
                pData = Marshal.AllocHGlobal(size);

                uint errCode;
                // sending the command: get the hard disk configurations from the server
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_HDCFG_V40, 0, pData,
                                                            (uint)size, out errCode))
                {
                    FireLogWarning("NET_DVR_GET_HDCFG_V40 failed - " + HikvisionDriver.GetErrorMessage());
                }
                else
                {
                    hardDriveConfiguration = (NET_DVR_HDCFG)Marshal.PtrToStructure(pData, typeof(NET_DVR_HDCFG));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pData);
            }
            return hardDriveConfiguration;
        }

        /// <summary>
        /// Only Tvn10, Tvn21 and Tvn70 report no H.265 support. Every other type, including ones
        /// not listed, reports support.
        /// </summary>
        protected bool IsSupportH265(DeviceType type)
        {
            switch (type)
            {
                case DeviceType.Tvn10:
                case DeviceType.Tvn21:
                case DeviceType.Tvn70:
                    return false;
                default:
                    return true;
            }
        }
        
        /// <summary>
        /// override base class due to the need to set timeout for exporting snapshot from the H.265 IPend.
        /// </summary>
        /// <param name="video"></param>
        /// <returns></returns>
        protected override Bitmap FrameExportSnapshotVideoNotOpen(Video video)
        {
            // For IP cameras on H.265-capable devices, live video is opened, the thread blocks for
            // 1000 ms while frames arrive, one frame is exported, and the video is closed again.
            // Other cameras use the base export.
            if (video.Camera.IsIpCamera && IsSupportH265(video.Camera.Device.Type))
            {
                // An existing drawing surface is reused. Otherwise a 352x240 control titled with
                // the camera name is created to receive the live video.
                if (video.DrawingSurface == null)
                    video.DrawingSurface = new Control(video.Camera.Title, 0, 0, 352, 240);

                LiveVideoForSnapshotIPCam(video);
                Thread.Sleep(1000);
                var snapshot = FrameExportSnapshot(video);

                VideoClose(video);
                return snapshot;
            }
            return base.FrameExportSnapshotVideoNotOpen(video);
        }
        #endregion
    }
}
