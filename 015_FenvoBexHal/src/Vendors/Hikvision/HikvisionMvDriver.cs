/*
 * Gathers diagnostics, manages the login session and drives live, playback, snapshot and
 * log-export work for the MV device variant, as a partial class over HikvisionNetraTvnDriver.
 * CreateDiagnostics is the main consumer: it pulls network, wireless, health, alarm and vehicle
 * settings through SDK reads and merges them into one DeviceDiagnostics, then copies identity
 * fields back onto Device. Almost every SDK read follows one pattern: allocate an unmanaged buffer
 * the size of the struct, call NET_DVR_GetDVRConfig with _userId, marshal the result back and free
 * the buffer in a finally block. Every call that passes _userId depends on ConnectSync having
 * logged in first, and a _userId above -1 is what counts as online. Live and playback paging run
 * under a lock on this instance, and the device log is downloaded on a background worker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Xml;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.Hikvision;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    internal partial class HikvisionMvDriver : HikvisionNetraTvnDriver
    {
        /// <summary>
        /// Fills the report section by section, and later steps may overwrite earlier ones: the
        /// wireless step combines with the wired addresses, and the health step decides the
        /// recording window. GetMVInfo near the end throws on an SDK failure, so the whole method
        /// then throws after Device has already been updated.
        /// </summary>
        public override DeviceDiagnostics CreateDiagnostics(DiagnosticsWorkState_V30 workState, DeviceConfig deviceConfig, INET_DVR_PICCFG channelOneConfig)
        {
            DeviceDiagnostics  diagnostics = new DeviceDiagnostics(DateTime.Now);

            // capacity
            diagnostics.RecordingStatus = GetArchiveStatus(workState.WorkChannelStates);
            // Stays null unless the health status read below returns a valid recording window.
            diagnostics.RecordingTimeLeft = null; 
            diagnostics.RecordingCapacityLeftTb= GetRemainingArchiveSpaceTb(workState.WorkDiskStates);

            // device info
            diagnostics.ConnectedStatus = GetConnectedStatus();
            diagnostics.DeviceDateTime = GetDeviceDateTime();
            diagnostics.Disks = GetDiskStates(workState.WorkDiskStates);
            diagnostics.ModelName = DeviceTypeConverter.GetDisplayText(_device.Type);
            diagnostics.SerialNumber = deviceConfig.SerialNumber;
            diagnostics.FirmwareVersion = GetFirmwareVersion(deviceConfig);
            diagnostics.FirmwareDateTime = GetFirmwareDate(deviceConfig);

            //network
            diagnostics.MacAddress = this.Device.MacAddress;
           
            // Only the second NIC entry (index 1) is reported, and the block is skipped when the
            // NIC array is null.
            NET_DVR_NETCFG_MULTI config = GetConfigForNetworkMultiAddresses();
            if (config.NICCardCfg != null)
            {
                diagnostics.IpAddress = config.NICCardCfg[1].IpAddress;
                diagnostics.SubnetMask = config.NICCardCfg[1].IpAddressMask;
                diagnostics.Gateway = config.NICCardCfg[1].GatewayIpAddr.IpAddress;
            }


            // When wireless settings exist, each address goes through GetFormattedIpAddress. An
            // empty wired value is replaced by the wireless one; otherwise both are shown side by
            // side.
            NET_DVR_MOBILE_WIFI_CFG wifiConfig = GetMvNetworkWifiConfig();
            if (wifiConfig.WifiPara != null)
            {
                diagnostics.IpAddress = GetFormattedIpAddress(diagnostics.IpAddress, wifiConfig.WifiPara[0].WifiEtherNet.IpAddr.IpAddress);
                diagnostics.SubnetMask = GetFormattedIpAddress(diagnostics.SubnetMask, wifiConfig.WifiPara[0].WifiEtherNet.IpMask.IpAddress);
                diagnostics.Gateway = GetFormattedIpAddress(diagnostics.Gateway, wifiConfig.WifiPara[0].WifiEtherNet.GatewayIpAddr.IpAddress);
            }
            
            diagnostics.NumberOfConnections = GetNumberOfClientConnections(workState.WorkChannelStates);

            // GetDeviceRecordingTime returns a default struct with dwSize 0 when the SDK call
            // fails, so dwSize > 0 works as the success check. A zero year, month or day in either
            // time also rejects the window.
            NET_MV_HEALTH_STATUS healthStatusConfig = GetDeviceRecordingTime();
            if (healthStatusConfig.dwSize > 0 && IsValidDateTime(healthStatusConfig.struRecStartTime) && IsValidDateTime(healthStatusConfig.struRecEndTime))
            {
                diagnostics.RecordingEndTime = healthStatusConfig.struRecEndTime.AsDateTime; 
                diagnostics.RecordingStartTime = healthStatusConfig.struRecStartTime.AsDateTime;
                // The duration is end minus start; for example, a start of 08:00 and an end of
                // 10:30 give 2 h 30 min.
                diagnostics.RecordingDuration = healthStatusConfig.struRecEndTime.AsDateTime.Subtract(healthStatusConfig.struRecStartTime.AsDateTime);
                // dwRecLeftTime is taken as seconds, so 7200 becomes 2 hours.
                diagnostics.RecordingTimeLeft = TimeSpan.FromSeconds(healthStatusConfig.dwRecLeftTime);
            }
            else
            {
                diagnostics.RecordingDuration = null; 
                diagnostics.RecordingEndTime = null; 
                diagnostics.RecordingStartTime = null; 
            }

            // The array is null on the default struct from a failed read. Indexes 0 and 1 line up
            // with the SD card and HDD entries built by GetDiskStates, and a raw 0xff is reported
            // as 0.
            if (healthStatusConfig.byDiskTemperature != null)
            {
                diagnostics.Disks[0].TemperatureC = (healthStatusConfig.byDiskTemperature[0] != 0xff) ? healthStatusConfig.byDiskTemperature[0] : 0;
                diagnostics.Disks[1].TemperatureC = (healthStatusConfig.byDiskTemperature[1] != 0xff) ? healthStatusConfig.byDiskTemperature[1] : 0;
            }
            diagnostics.SDStatus = GetSDCardHealth(healthStatusConfig.bySdStatus);
            // Taken as seconds; it is zero when the health read failed, because the struct is then
            // default.
            diagnostics.PowerOnDuration = TimeSpan.FromSeconds(healthStatusConfig.dwPowerDuration);
            // The raw status is cast to the DeviceStatus enum. A value the enum does not define
            // prints as its number.
            diagnostics.SystemHealthOverall = ((DeviceStatus)workState.DeviceStatus).ToString();
            diagnostics.SystemTemperatureC = null;

            // alarm
            diagnostics.CamerasInAlarm = GetCamerasInAlarm(workState.AlarmInStatic);
            diagnostics.ActiveAlarms = GetActiveAlarmsName();
            diagnostics.CamerasInVideoLoss = GetCamerasInVideoLoss(workState.WorkChannelStates);

            // video settings
            if (channelOneConfig != null)
            {
                // A VideoFormat of 1 means NTSC; every other value is treated as PAL.
                diagnostics.VideoFormat = (channelOneConfig.VideoFormat == 1) ? VideoStandard.Ntsc : VideoStandard.Pal;
            }

            // vehicle configuration
            this.Device.Model = diagnostics.ModelName;
            this.Device.SerialNumber = diagnostics.SerialNumber;
            this.Device.FirmwareVersion = diagnostics.FirmwareVersion;
            if (diagnostics.FirmwareDateTime != null)
            {
                this.Device.FirmwareDate = diagnostics.FirmwareDateTime.Value;
            }

            // A failed read throws here and ends diagnostics, unlike the other reads, which only
            // log.
            NET_MV_VEHICLE_CFG deviceConfigDataForAs = GetMVInfo();
            // The vehicle id is reported as the host name.
            diagnostics.HostName = deviceConfigDataForAs.VehicleId;

            return diagnostics;
        }
        /// <summary>
        /// Online only while the login handle set by ConnectSync is non-negative.
        /// </summary>
        public override ConnectionStatus GetConnectedStatus()
        {
            if (_userId > -1)
                return ConnectionStatus.Online;

            return ConnectionStatus.Offline;
        }

        /// <summary>
        /// Builds a comma-separated list of active alarm names from digital and analog inputs.
        /// Digital input i is active when its status byte is 1. Analog input i is active when its
        /// level is above the limit and LevelType is 0, or at or below the limit and LevelType is
        /// 1. For example, with limit 50, level 60 and type 0 it is active, and level 50 with type
        /// 1 is also active.
        /// </summary>
        string GetActiveAlarmsName()
        {
            string stringForActiveAlarms = string.Empty;
            List<INET_DVR_ALARMINCFG> alarmInCfg = new List<INET_DVR_ALARMINCFG>();
            // Fills exactly 32 slots, with null for indexes at or above _maxInputAlarms, so list
            // index i always matches DigitalInputs[i].
            for (int i = 0; i < 32; i++)
            {
                if (i < _maxInputAlarms)
                {
                    alarmInCfg.Add(GetAlarmInConfig_V30(i));
                }
                else
                    alarmInCfg.Add(null);
            }

            NET_MV_ALARM_STATUS_INFO alarmStatusCfg = GetMvAlarmStatusConfig();
            for (int i = 0; i < alarmInCfg.Count;i++)
            {
                // The null check skips the placeholder slots past _maxInputAlarms.
                if (alarmInCfg[i] != null && alarmStatusCfg.DigitalInputs[i] ==  1)
                    stringForActiveAlarms += alarmInCfg[i].AlarmInName + ",";
            }
            NET_MV_ANALOG_INPUT_CFG AnalogCfg = GetAlarmAnalogInputConfig();
            // The loop is bounded by the configured analog list, and the same index reads the live
            // level from AnalogInputStatus.
            for (int i = 0; i < AnalogCfg.AnalogInputList.Length; i++)
            {
                byte levelType = AnalogCfg.AnalogInputList[i].LevelType;

	            short curLevel = alarmStatusCfg.AnalogInputStatus[i].CurrentLevel;
                short alarmLimit = AnalogCfg.AnalogInputList[i].LevelLimit;
	            string name = AnalogCfg.AnalogInputList[i].Name;

                // The comparison is strict, so a level equal to the limit counts as lower and only
                // triggers LevelType 1.
                if(curLevel > alarmLimit) {
					// higher than alarm limit
					if(levelType == 0) {
						// send event when higher than alarm limit
						stringForActiveAlarms += name + ",";
					}
				} else {
					// lower than alarm limit
					if(levelType == 1) {
						// send event when lower than alarm limit
                        stringForActiveAlarms += name + ",";
					}
				}
            }
            // Drops the trailing comma, so "Door,Temp," becomes "Door,Temp". An empty result is
            // returned unchanged.
            if (stringForActiveAlarms.Length > 0)
                return stringForActiveAlarms.Substring(0, stringForActiveAlarms.Length - 1);

            return stringForActiveAlarms;
        }
        /// <summary>
        /// Reads the analog input configuration. On SDK failure it logs a warning and returns a
        /// default struct instead of throwing.
        /// </summary>
        NET_MV_ANALOG_INPUT_CFG GetAlarmAnalogInputConfig()
        {
            NET_MV_ANALOG_INPUT_CFG cfg = new NET_MV_ANALOG_INPUT_CFG();
            // The unmanaged buffer is sized from the managed struct layout, so the SDK writes into
            // memory of exactly that size.
            int size = Marshal.SizeOf(typeof(NET_MV_ANALOG_INPUT_CFG));
            IntPtr ptrCfg = IntPtr.Zero;
            try
            {
                ptrCfg = Marshal.AllocHGlobal(size);
                uint ptrReturn;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_MV_GET_ANALOG_INPUT_CFG, 0, ptrCfg, (uint)size, out ptrReturn))
                {
                    FireLogWarning("GetMvAlarmInputConfig - SDK call failed Couldn't retrieve Device Configuration: " + GetErrorMessage());
                    return cfg;
                }
                cfg = (NET_MV_ANALOG_INPUT_CFG)Marshal.PtrToStructure(ptrCfg, typeof(NET_MV_ANALOG_INPUT_CFG));
            }
            finally
            {
                // Runs on every exit, including the early return after a failed call.
                Marshal.FreeHGlobal(ptrCfg);
            }
            return cfg;
        }
        string GetFormattedIpAddress(string ipAddress1, string ipAddress2)
        {
            if (ipAddress1.Length == 0)
                return ipAddress2;

            return string.Format("{0} | {1} [Wireless]", ipAddress1.PadRight(15), ipAddress2.PadRight(15));
        }
        /// <summary>
        /// A time counts as unset when year, month or day is zero; the hour, minute and second
        /// fields and the value ranges are not checked.
        /// </summary>
        bool IsValidDateTime(DvrTime time)
        {
            if (time.Year == 0 || time.Month == 0 || time.Day == 0)
                return false;

            return true;
        }
        /// <summary>
        /// Reads health and recording information. On SDK failure it logs a warning and returns a
        /// default struct whose dwSize is 0, which CreateDiagnostics uses to detect failure.
        /// </summary>
        public NET_MV_HEALTH_STATUS GetDeviceRecordingTime()
        {
            NET_MV_HEALTH_STATUS cfg = new NET_MV_HEALTH_STATUS();
            int size = Marshal.SizeOf(typeof(NET_MV_HEALTH_STATUS));
            IntPtr ptrCfg = IntPtr.Zero;

            try
            {
                ptrCfg = Marshal.AllocHGlobal(size);
                uint ptrReturn;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_MV_GET_HEALTH_STATUS, 0, ptrCfg, (uint)size, out ptrReturn))
                {
                    FireLogWarning("GetDeviceRecordTime - SDK call failed. Couldn't retrieve Device Configuration: " + GetErrorMessage());
                    return cfg;
                }
                cfg = (NET_MV_HEALTH_STATUS)Marshal.PtrToStructure(ptrCfg, typeof(NET_MV_HEALTH_STATUS));
            }
            finally
            {
                Marshal.FreeHGlobal(ptrCfg);
            }

            return cfg;
        }
        /// <summary>
        /// Reads the vehicle configuration and throws on SDK failure instead of returning a default
        /// struct.
        /// </summary>
        public NET_MV_VEHICLE_CFG GetMVInfo()
        {
            int size = Marshal.SizeOf(typeof(NET_MV_VEHICLE_CFG));
            IntPtr ptrCfg = IntPtr.Zero;
            NET_MV_VEHICLE_CFG cfg = new NET_MV_VEHICLE_CFG();

            try
            {
                ptrCfg = Marshal.AllocHGlobal(size);
                uint ptrReturn;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_MV_GET_VEHICLE_CFG, 0, ptrCfg, (uint)size, out ptrReturn))
                {
                    throw new Exception("SDK call failed - Can't get MV Info - " + GetErrorMessage());                   
                }
                else
                {
                    cfg = (NET_MV_VEHICLE_CFG)Marshal.PtrToStructure(ptrCfg, typeof(NET_MV_VEHICLE_CFG));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrCfg);
            }
            return cfg;
        }
        
        /// <summary>
        /// Writes the given vehicle configuration to the device and throws when the SDK rejects it.
        /// </summary>
        public void SetMVInfo(NET_MV_VEHICLE_CFG deviceConfig)
        {
            int size = Marshal.SizeOf(typeof(NET_MV_VEHICLE_CFG));
            IntPtr ptrCfg = IntPtr.Zero;

            try
            {
                ptrCfg = Marshal.AllocHGlobal(size);
                // fDeleteOld is false because the buffer is freshly allocated and holds nothing to
                // release.
                Marshal.StructureToPtr(deviceConfig, ptrCfg, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_MV_SET_VEHICLE_CFG, 0, ptrCfg, (uint)size))
                {
                    throw new Exception("SDK call failed" + GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrCfg);
            }
        }
        /// <summary>
        /// Assumes at least two disk states: index 0 is the SD card and index 1 is the HDD. Volume
        /// is divided by 1024 twice, so a Volume of 2097152 gives a CapacityTb of 2.0.
        /// </summary>
        protected override List<DeviceDiagnostics.Disk> GetDiskStates(DiagnosticsDiskState[] workDiskStates)
        {
            List<DeviceDiagnostics.Disk> diskList = new List<DeviceDiagnostics.Disk>();

            // MV only have 2 disks and they are an SD card and an HDD
            DeviceDiagnostics.Disk sdCard = GetDiskHealth(workDiskStates[0]);
            sdCard.CapacityTb = (float)(Convert.ToUInt32(workDiskStates[0].Volume)) / 1024 / 1024;
            DeviceDiagnostics.Disk hdd = GetDiskHealth(workDiskStates[1]);
            hdd.CapacityTb = (float)(Convert.ToUInt32(workDiskStates[1].Volume)) / 1024 / 1024;
            diskList.Add(sdCard);
            diskList.Add(hdd);
            return diskList;
        }
        /// <summary>
        /// A Volume of 0 means Missing. Otherwise State 0 to 6 maps to a DiskStatus in order, and
        /// any other combination leaves Health as the new Disk was constructed.
        /// </summary>
        DeviceDiagnostics.Disk GetDiskHealth(DiagnosticsDiskState disk)
        {
            DeviceDiagnostics.Disk diskInformation = new DeviceDiagnostics.Disk();
            if (disk.Volume == 0)
                diskInformation.Health = DiskStatus.Missing;
            else if (disk.Volume > 0 && disk.State == 0)
                diskInformation.Health = DiskStatus.Normal;
            else if (disk.Volume > 0 && disk.State == 1)
                diskInformation.Health = DiskStatus.Sleeping;
            else if (disk.Volume > 0 && disk.State == 2)
                diskInformation.Health = DiskStatus.Failed;
            else if (disk.Volume > 0 && disk.State == 3)
                diskInformation.Health = DiskStatus.SleepingError;
            else if (disk.Volume > 0 && disk.State == 4)
                diskInformation.Health = DiskStatus.FormatRequired;
            else if (disk.Volume > 0 && disk.State == 5)
                diskInformation.Health = DiskStatus.Offline;
            else if (disk.Volume > 0 && disk.State == 6)
                diskInformation.Health = DiskStatus.Formatting;
            
            return diskInformation;
        }
        /// <summary>
        /// Codes 0 to 7 and 10 to 12 map to localized SD card texts. Codes 8, 9 and anything above
        /// 12 return null.
        /// </summary>
        string GetSDCardHealth(byte sdstatus)
        {
            string sdstatussring = null;
            if (sdstatus == 0)
            {
               sdstatussring =	CoordinatorText.GetText(TextId.MV7000Diagnostics_SDCardOK);
            }
            else if (sdstatus == 1)
            {
               sdstatussring =	CoordinatorText.GetText(TextId.MV7000Diagnostics_SDCardUnformatted);
            }
            else if(sdstatus == 2)
            {
                sdstatussring =	CoordinatorText.GetText(TextId.MV7000Diagnostics_SDCardError);
            }
            else if(sdstatus == 3)
            {
                sdstatussring =	CoordinatorText.GetText(TextId.MV7000Diagnostics_SDCardSmartFailed);
            }
            else if(sdstatus == 4)
            {
                sdstatussring =	CoordinatorText.GetText(TextId.MV7000Diagnostics_SDCardMismatch);
            }
            else if(sdstatus == 5)
            {
                sdstatussring =	CoordinatorText.GetText(TextId.MV7000Diagnostics_SDCardIdle);
            }
            else if(sdstatus == 6)
            {
                sdstatussring =	CoordinatorText.GetText(TextId.MV7000Diagnostics_SDCardOffline);
            }
            else if(sdstatus == 7)
            {
                sdstatussring =	CoordinatorText.GetText(TextId.MV7000Diagnostics_SDCardExpand);
            }
            else if(sdstatus == 10)
            {
                sdstatussring =	CoordinatorText.GetText(TextId.MV7000Diagnostics_SDCardReparing);
            }
            else if(sdstatus ==11)
            {
                sdstatussring =	CoordinatorText.GetText(TextId.MV7000Diagnostics_SDCardFormatting);
            }
            else if(sdstatus == 12)
            {
                sdstatussring =	CoordinatorText.GetText(TextId.MV7000Diagnostics_SDCardNotExist);
            }
            return sdstatussring;
        }

        /// <summary>
        /// Returns at once if already connected or if a DeviceConnecting listener cancels.
        /// Otherwise it resolves the address, logs in, loads the device info and cameras, and only
        /// then marks the driver connected and fires DeviceConnected. Any exception logs out a
        /// handle other than -1 and is rethrown.
        /// </summary>
        public override void ConnectSync()
        {
            IntPtr deviceInfoPtr = IntPtr.Zero;
 
            try
            {
                if (_isConnected)
                {
                    return;
                }

                CancelEventArgs cancelArg = new CancelEventArgs();
                FireDeviceConnecting(this.Device, ConnectionType.CommandAndControl, cancelArg);
                if (cancelArg.Cancel)
                {
                    return;
                }

                DeviceInfo_V30 deviceInfo = new DeviceInfo_V30();
                deviceInfoPtr = Marshal.AllocHGlobal(Marshal.SizeOf(deviceInfo));
                // Copies a default DeviceInfo_V30 into the buffer the login call fills in; the
                // result is read back after a successful login.
                Marshal.StructureToPtr(deviceInfo, deviceInfoPtr, false);

                string deviceAddress = string.Empty;
                int    devicePort = 0;

                // address discovery with computer name or ddns alias
                ResolveDdnsConnection(this.Device.Address, this.Device.Port, this.Device.UserName, this.Device.Password, out deviceAddress, out devicePort);
                // _userId is assigned before the check, so a failed login leaves a negative handle
                // and GetConnectedStatus reports Offline.
                _userId = HikvisionInterop.NET_DVR_Login_V30(deviceAddress, devicePort, this.Device.UserName, this.Device.Password, deviceInfoPtr);
                if (_userId < 0)
                {
                    throw new Exception("SDK call failed Couldn't login: " + GetErrorMessage());                   
                }
                
                deviceInfo = (DeviceInfo_V30)Marshal.PtrToStructure(deviceInfoPtr, typeof(DeviceInfo_V30));

                this.DeviceInfo = deviceInfo;

                LoadDeviceInformation(deviceInfo);

                // Stores the analog and IP channel start indexes from the login result for use by
                // the rest of the driver.
                AnalogChannelToSlotIndexBase = deviceInfo.AnalogChannelStartIndex;
                DigitalChannelToSlotIndexBase = deviceInfo.StartIpChannel;
                
                GetCamerasFromDevice();
                SetCameraCapabilities();
                this.Device.MacAddress = GetMacAddress();
                // Set only after every step succeeds, so a failure part way leaves the driver
                // disconnected and the next call tries again.
                _isConnected = true;
                FireDeviceConnected(this.Device, ConnectionType.CommandAndControl);
            }
            catch (Exception e)
            {
                if (_userId != -1)
                    HikvisionInterop.NET_DVR_Logout(_userId);

                throw e;
            }                
            finally
            {
                Marshal.FreeHGlobal(deviceInfoPtr);
            }
        }

        /// <summary>
        /// Fetches the IP device and channel tables from the device and passes them to LoadCameras.
        /// </summary>
        protected override void GetCamerasFromDevice(bool isConfiguration = false)
        {
            NET_DVR_IPDEVINFO_V31[] IPDevInfo;
            NET_DVR_IPCHANINFO[] IPChanInfo;

            CamerasAndEncodersGet(out IPDevInfo, out IPChanInfo);
            LoadCameras(IPDevInfo, IPChanInfo, isConfiguration);
        }
        /// <summary>
        /// First pass: every channel with a non-zero IpId (a 1-based index into IPDevInfo) looks up
        /// its enable flag and adds a camera when it is enabled or when in configuration mode.
        /// Second pass: tracked cameras whose address matches no such channel are queued and later
        /// removed from both Device.Cameras and _cameraData.
        /// </summary>
        protected override void LoadCameras(NET_DVR_IPDEVINFO_V31[] IPDevInfo, NET_DVR_IPCHANINFO[] IPChanInfo, bool isConfiguration = false)
        {
            List<Camera> saveList = new List<Camera>();
            // A snapshot of the current cameras, handed to AddNewCamera.
            saveList.AddRange(this.Device.Cameras);
            Dictionary<int, bool> enableCameraList = new Dictionary<int, bool>();

            for (int i = 0; i < IPChanInfo.Length; i++)
            {
                NET_DVR_IPCHANINFO ipChanInfo = IPChanInfo[i];
                if (ipChanInfo.IpId != 0)
                {
                    NET_DVR_IPDEVINFO_V31 ipDevInfo = IPDevInfo[ipChanInfo.IpId - 1];
                    bool enableCamera;
                    // The enable flag comes from the video adjustment settings of channel 32 + i +
                    // 1, so channel index 0 reads channel 33; any non-zero value counts as
                    // enabled.
                    enableCamera = Convert.ToBoolean(GetConfigForVideoAdjustment(32 + i + 1).EnableCamera);
                    // Flags are kept by channel index so the second pass reuses them without new
                    // SDK calls. Only channels with a non-zero IpId get an entry, and only those
                    // are looked up later.
                    enableCameraList.Add(i, enableCamera);
                    if (enableCamera || isConfiguration)
                        AddNewCamera(i, ipDevInfo, ipChanInfo, saveList, enableCamera);
                   
                }
            }
            // Copies the keys so _cameraData can be changed later without disturbing this
            // enumeration.
            List<Camera> cameraInXprotect = new List<Camera>(_cameraData.Keys);
            List<Camera> removeList = new List<Camera>();

            foreach (Camera item in cameraInXprotect)
            {
                bool enableItem = false;
                for (int i = 0; i < IPChanInfo.Length; i++)
                {
                    NET_DVR_IPCHANINFO ipChanInfo = IPChanInfo[i];
                    if (ipChanInfo.IpId != 0)
                    {
                        NET_DVR_IPDEVINFO_V31 ipDevInfo = IPDevInfo[ipChanInfo.IpId - 1];

                        string address = ipDevInfo.IpAddress.IpAddress;
                        if (enableCameraList[i] || isConfiguration)
                        {
                            if (item.Address == address)
                            {
                                enableItem = true;
                                break;
                            }
                        }                       
                    }

                }
                if (!enableItem)
                {
                    removeList.Add(item);
                }
            }
            // Cameras that are not IsEnabled are dropped from Device.Cameras but stay in
            // _cameraData unless they are also in removeList.
            foreach (Camera item in cameraInXprotect)
            {
                if (!item.IsEnabled)
                {
                    this.Device.Cameras.Remove(item);
                }
            }

            CameraComparer _ImageComparer = new CameraComparer();
            this.Device.Cameras.Sort(_ImageComparer);

            if (removeList.Count > 0)
            {
                // The configuration-changing event fires once, before any removal, and only when
                // something is actually removed.
                FireConfigurationDeviceChanging(this.Device);

                foreach (Camera item in removeList)
                {
                    this.Device.Cameras.Remove(item);
                    _cameraData.Remove(item);
                }
            }
        }
        /// <summary>
        /// Returns the time of the first video that is playing back, or DateTime.MinValue if none
        /// is.
        /// </summary>
        protected DateTime VideoGetTime(List<Video> videos)
        {
            foreach (var video in videos)
            {
                if (IsPlayingBack(video))
                {
                    return VideoGetTime(video);
                }
            }
            return DateTime.MinValue;
        }
        /// <summary>
        /// Closed and closing videos give DateTime.MinValue. Otherwise the current resolution is
        /// refreshed, then the time is taken by mode: OSD time from the file port for local files,
        /// the stored pause time for paused live video, OSD time from the live port for live video,
        /// playback time for playback, and device time otherwise. Every result, including the
        /// MinValue from a caught exception, is also stored in the shared _currentPlaybackTime.
        /// </summary>
        public override DateTime VideoGetTime(Video video)
        {
            if (video.State == VideoState.Closed)
            {
                return DateTime.MinValue;
            }
            if (video.State == VideoState.Closing)
            {
                return DateTime.MinValue;
            }
            try
            {
                HikvisionDriver.CameraData cameraData = GetCameraData(video);
                // Each time query also updates Video.CurrentResolution as a side effect.
                GetFrameRateAndResolution(cameraData);
                if (video.IsLocalFilePlayback)
                {
                    _currentPlaybackTime = GetOsdTimeInMilliseconds(cameraData.FileData.LocalFilePort);
                    return _currentPlaybackTime;
                }
                else if (video.IsLive)
                {
                    if (video.State == VideoState.LivePaused)
                    {
                        _currentPlaybackTime = cameraData.LivePauseTime;
                        return _currentPlaybackTime;
                    }
                    else
                    {
                        _currentPlaybackTime = GetOsdTime(cameraData.LiveStreamPort);
                        return _currentPlaybackTime;
                    }
                }
                else if (video.IsPlayback)
                {
                    _currentPlaybackTime = PlaybackGetTime(video);
                    return _currentPlaybackTime;
                }
                else
                {
                    _currentPlaybackTime = GetDeviceDateTime();
                    return _currentPlaybackTime;
                }
            }
            catch
            {
                _currentPlaybackTime = DateTime.MinValue;
                return _currentPlaybackTime;
            }
        }
        /// <summary>
        /// Returns false if the connection test fails. Otherwise it logs in with a local handle, so
        /// an existing _userId session is untouched, and logs out again at once. Any failure is
        /// logged as a warning and reported as false.
        /// </summary>
        public override bool TestCredentialsSync()
        {
            if (!TestConnectionSync())
            {
                return false;
            }
            int userId = -1;
            IntPtr deviceInfoPtr = IntPtr.Zero;
            try
            {
                DeviceInfo_V30 deviceInfo = new DeviceInfo_V30();
                deviceInfoPtr = Marshal.AllocHGlobal(Marshal.SizeOf(deviceInfo));
                Marshal.StructureToPtr(deviceInfo, deviceInfoPtr, false);

                string deviceAddress = string.Empty;
                int    devicePort = 0;

                // address discovery with computer name or ddns alias
                ResolveDdnsConnection(this.Device.Address, this.Device.Port, this.Device.UserName, this.Device.Password, out deviceAddress, out devicePort);
                userId = HikvisionInterop.NET_DVR_Login_V30(deviceAddress, devicePort, this.Device.UserName, this.Device.Password, deviceInfoPtr);
                if (userId >= 0)
                {
                    HikvisionInterop.NET_DVR_Logout(userId);
                    return true;
                }
                else
                {
                    // The throw sends the SDK error text through the catch below, which logs it
                    // and returns false.
                    throw new Exception("Failed to log in" + GetErrorMessage());
                }
            }
            catch (Exception e)
            {
                FireLogWarning("TestCredentialsSync: " + e.Message);
                return false;
            }
            finally
            {
                Marshal.FreeHGlobal(deviceInfoPtr);
            }
        }
        /// <summary>
        /// Marks each camera as supporting audio but not PTZ or rotation, and sets
        /// RequiresChannelCommands on each camera's device.
        /// </summary>
        void SetCameraCapabilities()
        {
            foreach(Camera camera in Device.Cameras)
            {
                camera.Capabilities.SupportsAudio = true;
                camera.Capabilities.SupportsPtz = false;
                camera.Capabilities.SupportsRotation = false;
                camera.Device.Capabilities.RequiresChannelCommands = true;
            }
        }

        /// <summary>
        /// Chooses the player port: the live port only in the Live state, the file port for local
        /// playback, and the stream play port for everything else, including paused live video. The
        /// resolution is left unchanged if the size query fails.
        /// </summary>
        void GetFrameRateAndResolution(HikvisionDriver.CameraData cameraData)
        {
            int port = -1;
            if (cameraData.Video.State == VideoState.Live)
            {
                port = cameraData.LiveStreamPort;
            }
            else if (cameraData.Video.IsLocalFilePlayback)
            {
                port = cameraData.FileData.LocalFilePort;
            }
            else
            {
                port = cameraData.StreamPlayPort;
            }

            int fWidth = -1; int fHeight = -1;
            if (HikvisionInterop.PlayM4_GetPictureSize(port, out fWidth, out fHeight))
            {
                cameraData.Video.CurrentResolution = new Size(fWidth, fHeight);
            }
        }


        /// <summary>
        /// Returns at once; the download runs on a new BackgroundWorker that replaces any previous
        /// _deviceLogWorker. Completion is signalled through FireCommandCompleted, and errors
        /// through a logged warning.
        /// </summary>
        public override void ExportDeviceLog(string filepath)
        {
            _deviceLogWorker = new System.ComponentModel.BackgroundWorker();
            _deviceLogWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(DeviceLog_DoWork);
            _deviceLogWorker.RunWorkerAsync(filepath);
        }

        /// <summary>
        /// Runs on the worker thread. Any exception from the download becomes a warning, and then
        /// no completion event is raised.
        /// </summary>
        private void DeviceLog_DoWork(object sender, DoWorkEventArgs e)
        {
            string filepath = e.Argument as string;
            try
            {
                MVGetDeviceLog(filepath);
                FireCommandCompleted(this, Command.ExportDeviceLog);
            }
            catch (Exception ex)
            {
                FireLogWarning(ex.Message);
            }
        }

        /// <summary>
        /// Requests logs from 00:00:01 on 1 January of LOG_START_YEAR up to now, then polls
        /// NET_DVR_GetDownloadState until state reaches 100. Status 1 ends normally. Statuses 3 and
        /// 153, and any other status besides 2, raise a HalException through FireException; each of
        /// these stops the download.
        /// </summary>
        protected virtual void MVGetDeviceLog(string filepath)
        {
            IntPtr logDownLoadCond = IntPtr.Zero;
            try
            {
                int nhandle = -1;
                DvrTime startTime = new DvrTime();
                DvrTime endTime = new DvrTime();

                byte sourceType = 0;
                // The source type is chosen by file extension with a case-sensitive match:
                // "device.syslog" gives 1, while "device.SYSLOG" or "device.txt" gives 0.
                if (Path.GetExtension(filepath).TrimStart(new char[] { '.' }) == "syslog")
                {
                    sourceType = 1;
                }
                startTime.Set(new DateTime(LOG_START_YEAR, 1, 1, 0, 0, 1));
                endTime.Set(DateTime.Now);


                logDownLoadCond = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_MV_LOG_DOWNLOAD_COND)));
                NET_MV_LOG_DOWNLOAD_COND logDownloadStruct = new NET_MV_LOG_DOWNLOAD_COND();
                logDownloadStruct.StartTime = startTime;
                logDownloadStruct.EndTime = endTime;
                logDownloadStruct.LogFormat = 0;
                logDownloadStruct.SourceType = sourceType;
                // The struct carries its own size, taken from the same marshalled size passed to
                // the download call.
                logDownloadStruct.Size = (uint)Marshal.SizeOf(typeof(NET_MV_LOG_DOWNLOAD_COND));

                Marshal.StructureToPtr(logDownloadStruct, logDownLoadCond, true);
                nhandle = HikvisionInterop.NET_DVR_StartDownload(_userId, 99u, logDownLoadCond, (uint)Marshal.SizeOf(typeof(NET_MV_LOG_DOWNLOAD_COND)), filepath);

                // A handle of -1 means the download never started; it is reported and nothing is
                // polled.
                if (nhandle == -1)
                {
                    FireException(new Exception(String.Format("Failed to download log file for the device {0}", this.Device.Address)));
                    return;
                }

                int state = 0;

                // state is both the SDK's progress output and the loop guard. The terminal
                // branches force it to 100 to leave the loop.
                while (state < 100)
                {
                    switch (HikvisionInterop.NET_DVR_GetDownloadState(nhandle, out state))
                    {
                        // Status 2 keeps polling every 50 ms; the loop also ends if the reported
                        // progress reaches 100.
                        case 2:
                            {
                                Thread.Sleep(50);
                                break;
                            }
                        // Status 1 ends the loop and releases the download handle.
                        case 1:
                            {
                                state = 100;
                                HikvisionInterop.NET_DVR_StopDownload(nhandle);

                                break;
                            }
                        case 3:
                            {
                                FireException(new HalException(String.Format("Download Log Failed for Device {0}: NET_SDK_DOWNLOAD_STATUS_FAILED - Progress {1}%", this.Device.Address, state), ErrorCode.DeviceLogError));
                                state = 100;
                                HikvisionInterop.NET_DVR_StopDownload(nhandle);

                                break;
                            }
                        // Status 153 is reported as a missing HDD or SD card, with the progress
                        // reached so far.
                        case 153:
                            {
                                FireException(new HalException(String.Format("Download Log Failed for Device {0}: Device has no store device (HDD or SD card) - Progress {1}%", this.Device.Address, state), ErrorCode.DeviceLogError));
                                state = 100;
                                HikvisionInterop.NET_DVR_StopDownload(nhandle);

                                break;
                            }
                        default:
                            {
                                FireException(new HalException(String.Format("Download Log Failed for Device {0}: NET_SDK_DOWNLOAD_STATUS_UNKOWN_ERROR - Progress {1}%", this.Device.Address, state), ErrorCode.DeviceLogError));

                                state = 100;
                                HikvisionInterop.NET_DVR_StopDownload(nhandle);

                                break;
                            }
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(logDownLoadCond);
            }
        }

        /// <summary>
        /// With no open video for the camera, it opens a temporary live video on the alternate
        /// stream, drawing to a 200x200 control. It reports a connection-limit error or a start
        /// failure, the latter by returning null. After 100 ms it grabs the frame. With an open
        /// video, it takes the snapshot from that video directly. snapshotTime is set from
        /// VideoGetTime in both paths.
        /// </summary>
        public override Image ExportSnapshotLive(Camera camera, ref DateTime snapshotTime)
        {
            HikvisionDriver.CameraData cameraData = GetCameraData(camera);

            try
            {
                if (cameraData.Video == null)
                {
                    IntPtr clientPtr = IntPtr.Zero;
                    try
                    {
                        Video video = new Video(camera);
                        video.DrawingSurface = new System.Windows.Forms.Control(camera.Title, 0, 0, 200, 200);

                        video.IsAlternateStream = true;

                        LiveVideoShow(video);
                        // The live handle is on the camera data of this video, not on the camera's first one.
                        cameraData = GetCameraData(video);

                        if (cameraData.LiveHandle < 0)
                        {
                            ErrorCodeHikSdk ec = HikvisionDriver.GetErrorCode();

                            // Both SDK errors are treated as the device's connection limit being
                            // reached.
                            if (ec == ErrorCodeHikSdk.VideoConnectionsMaxedOut || ec == ErrorCodeHikSdk.NetworkReceiveError)
                            {
                                throw new HalException(CoordinatorText.GetText(TextId.CommonErrorMessageDeviceConnectionLimitReached), ErrorCode.ConnectionsMaxedOut);
                            }
                            else
                            {
                                if (video.Camera.IsIpCamera)
                                {
                                    FireCommandVideoFailed(video, Command.LiveShow, String.Format(CoordinatorText.GetText(TextId.HikvisionLiveVideoShowFailedIpCamera), video.Camera.Title));
                                }
                                else
                                {
                                    FireCommandVideoFailed(video, Command.LiveShow, String.Format(CoordinatorText.GetText(TextId.HikvisionLiveVideoShowFailed), video.Camera.Title));
                                }

                                return null;
                            }

                        }

                        Thread.Sleep(100);

                        Bitmap bitmap = ExportSnapshot(cameraData.Video);
                        snapshotTime = VideoGetTime(cameraData.Video);
                        return bitmap;
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(clientPtr);
                    }
                }

                else
                {
                    Bitmap bitmap = ExportSnapshot(cameraData.Video);
                    snapshotTime = VideoGetTime(cameraData.Video);
                    return bitmap;
                }
            }
            catch (Exception ex)
            {
                // Every exception is wrapped, so the connection-limit HalException above reaches
                // callers as the inner exception.
                throw new Exception("Unable to ExportSnapshotLive.", ex);
            }
        }

        /// <summary>
        /// The lock on this instance serializes paging calls. For playback, the first stop video,
        /// or else the first start video, decides between local-file and device playback. Two empty
        /// lists return true with no action.
        /// </summary>
        public override bool VideoPagingStartStop(bool isLiveVideo, DateTime videoTime, List<Video> videoStartList, List<Video> videoStopList)
        {
            lock (this)
            {
                if (isLiveVideo)
                {
                    return PagingLive(videoStartList, videoStopList);
                }
                else
                {
                    Video startVideoObj = null;
                    if (videoStartList.Count > 0)
                    {
                        startVideoObj = videoStartList[0];
                    }
                    Video stopVideoObj = null;
                    if (videoStopList.Count > 0)
                    {
                        stopVideoObj = videoStopList[0];
                    }
                    if (startVideoObj == null && stopVideoObj == null)
                    {
                        return true;
                    }
                    if ((stopVideoObj != null) ? stopVideoObj.IsLocalFilePlayback : startVideoObj.IsLocalFilePlayback)
                    {
                        return PagingPlaybackLocalFile(videoTime, videoStartList, videoStopList);
                    }
                    else
                    {
                        return PagingPlayback(videoTime, videoStartList, videoStopList);
                    }
                }
            }
        }
        /// <summary>
        /// Each start video has any playback stopped silently and then opens a real-play stream.
        /// The player port is recorded, the vehicle metadata callback is attached, and the state is
        /// set to Live. Stop videos that are live have the callback removed, are marked Closed and
        /// have their stream stopped. The method returns true once both lists are processed.
        /// </summary>
        bool PagingLive(List<Video> videoStartList, List<Video> videoStopList)
        {
            foreach (var video in videoStartList)
            {
                PlaybackStopSilent(video);
                IntPtr clientPtr = IntPtr.Zero;
                try
                {
                    ClientInfo ci = new ClientInfo();
                    // Camera numbers are 0-based and SDK channels are 1-based, so camera 0 opens
                    // channel 1.
                    ci.Channel   = video.Camera.Number + 1;
                    ci.LinkMode  = GetLinkMode(video);
                    ci.WindowHandle = video.DisplayHandle;
                    ci.MulticastIpAddress = string.Empty;

                    clientPtr = Marshal.AllocHGlobal(Marshal.SizeOf(ci));
                    Marshal.StructureToPtr(ci, clientPtr, false);

                    int handle = HikvisionInterop.NET_DVR_RealPlay_V30(_userId, clientPtr, null, IntPtr.Zero, true);
                    if (handle == -1)
                    {
                        HandleError();
                    }

                    HikvisionDriver.CameraData cameraData = GetCameraData(video);
                      cameraData.LiveHandle = handle;
                      // The player port derived from the live handle is what OSD time, resolution
                      // and metadata callbacks use afterwards.
                      cameraData.LiveStreamPort = HikvisionInterop.NET_DVR_GetRealPlayerIndex((uint)cameraData.LiveHandle);
                    VehicleMetaCallbackSet(cameraData, cameraData.LiveStreamPort);

                      cameraData.Video.SetState(VideoState.Live);
                      FireVideoStateChanged(video);

                }
                finally
                {
                    Marshal.FreeHGlobal(clientPtr);
                }
            }
            foreach (var video in videoStopList)
            {
                if (IsLive(video))
                {
                    HikvisionDriver.CameraData cameraData = GetCameraData(video);
                    VehicleMetaCallbackRemove(cameraData.LiveStreamPort);

                    cameraData.Video.SetState(VideoState.Closed);
                    HikvisionInterop.NET_DVR_StopRealPlay(cameraData.LiveHandle);
                    // The handle is reset to -1 so later checks see no open live stream.
                    cameraData.LiveHandle = -1;
                }
            }
            return true;
        }

        /// <summary>
        /// A DateTime.MinValue time returns false with nothing changed. Stop videos are paused on
        /// both the device playback and the local player and marked PlaybackPaused rather than
        /// closed. Start videos are then sought to videoTime.
        /// </summary>
        protected virtual bool PagingPlayback(DateTime videoTime, List<Video> videoStartList, List<Video> videoStopList)
        {
            if (videoTime == DateTime.MinValue)
            {
                return false;
            }
            foreach (var video in videoStopList)
            {
                HikvisionDriver.CameraData cameraData = GetCameraData(video);
                // PAUSE
                if (!HikvisionInterop.NET_DVR_PlayBackControl(cameraData.PlaybackHandle, (int)PlaybackCommand.Pause, 0, IntPtr.Zero))
                {
                    HandleError("Cannot PagingPlayback, NET_DVR_PlayBackControl failed");
                }
                // Pauses the local decoder as well, so playback stops on both sides.
                HikvisionInterop.PlayM4_Pause(cameraData.StreamPlayPort, 1);
                cameraData.Video.SetState(VideoState.PlaybackPaused);
            }
            if (videoStartList != null && videoStartList.Count > 0)
            {
                PlaybackSeek(videoStartList, videoTime);
            }
            return true;
        }

    }

}
