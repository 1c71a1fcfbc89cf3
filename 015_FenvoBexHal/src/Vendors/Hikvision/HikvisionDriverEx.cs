/*
 * Moves device configuration between managed structs and the vendor network SDK, and drives remote
 * and local-file playback for the driver's videos. Most config getters and setters work the same
 * way. They allocate an unmanaged buffer sized from the struct, copy the struct in or out, call
 * NET_DVR_GetDVRConfig or NET_DVR_SetDVRConfig with the session in _userId plus a command and
 * channel number, and free the buffer in a finally block. Failure handling differs per method:
 * some getters throw, others log through FireLogWarning and return a default struct, and every
 * setter except SetDeviceConfiguration_V40 only logs. The HDD management pair combines the
 * disk-quota, dual-stream and disk-group calls. Playback methods share per-video CameraData from
 * _cameraData, whose PlaybackHandle and FileData port link seek, time queries and close.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    public partial class HikvisionDriver : DeviceDriver
    {

        /// <summary>
        /// Sends a text-insertion config using the userId argument rather than the driver's stored
        /// _userId. Two buffers are needed: one for the fixed input descriptor built below and one
        /// for the config itself. An SDK failure is logged, not thrown, so the caller cannot tell
        /// from the return whether the device accepted it.
        /// </summary>
        public virtual void SetDeviceTextInsertionConfig(NET_DVR_TI_CFG_T TIConfig, int userId)
        {
            var lpConfig = IntPtr.Zero;
            var lpInBuffer = IntPtr.Zero;
            // Both descriptor fields are constants, so every call addresses the same target
            // whatever TIConfig holds.
            var inputParam = new NET_DVR_TI_INPUT();
            inputParam.DeviceID = 0;
            inputParam.DeviceType = 1; // 0 - IPC, 1 - NVR

            try
            {
                // Both buffers are sized from the struct layouts, so each holds exactly one
                // marshalled struct and no more.
                lpConfig = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_DVR_TI_CFG_T)));
                lpInBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(inputParam));

                // fDeleteOld is false because the buffers were just allocated and hold no earlier
                // struct whose references would need releasing.
                Marshal.StructureToPtr(inputParam, lpInBuffer, false);
                Marshal.StructureToPtr(TIConfig, lpConfig, false);

                if (!HikvisionInterop.NET_DVR_SetTextInCFG(userId, lpInBuffer, lpConfig))
                {
                    FireLogWarning(string.Format("SetDeviceTextInsertionConfig - SDK call failed: {0}", GetErrorMessage()));
                }
            }
            finally
            {
                // Freeing IntPtr.Zero does nothing, so this cleanup is harmless when an allocation
                // above threw before a pointer was assigned.
                Marshal.FreeHGlobal(lpConfig);
                Marshal.FreeHGlobal(lpInBuffer);
            }
        }

        /// <summary>
        /// Reads the bonding config for the whole device (channel -1). Unlike its setter, this
        /// getter throws when the SDK call fails, so callers must catch it or let the failure
        /// propagate.
        /// </summary>
        public NET_DVR_NETWORK_BONDING GetConfigForNetworkBonding()
        {
            NET_DVR_NETWORK_BONDING resultStruct = new NET_DVR_NETWORK_BONDING();
            // The same size is used to allocate the buffer and as the buffer length passed to the
            // SDK, so the SDK knows how many bytes it may write.
            int structSize = Marshal.SizeOf(typeof(NET_DVR_NETWORK_BONDING));

            IntPtr lpOutBuffer = IntPtr.Zero;
            try
            {
                // 申请相应的空间
                lpOutBuffer = Marshal.AllocHGlobal(structSize);

                uint dwStatus;
                // 获取参数值
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_NETWORK_BONDING, -1/*ChannelNumber*/, lpOutBuffer, (uint)structSize, out dwStatus))
                {
                    //Then report error and exit
                    throw new Exception("GetConfigForNetworkBonding - SDK call failed Couldn't retrieve Device Configuration: " + GetErrorMessage());
                }

                // 将内非托管存储器中的数据转换成结构体类型返回
                resultStruct = (NET_DVR_NETWORK_BONDING)Marshal.PtrToStructure(lpOutBuffer, typeof(NET_DVR_NETWORK_BONDING));
            }
            finally
            {
                Marshal.FreeHGlobal(lpOutBuffer);
            }

            return resultStruct;
        }

        /// <summary>
        /// Writes the bonding config with the same command channel (-1) that the getter reads from,
        /// so a value read, edited and written back goes to the same place. A failure is only
        /// logged.
        /// </summary>
        public void SetConfigurationForNetworkBonding(NET_DVR_NETWORK_BONDING bondingConfig)
        {
            IntPtr lpInBuffer = IntPtr.Zero;

            try
            {
                // The size is computed inside try, so if sizing or allocation throws, the finally
                // block still runs with lpInBuffer at zero.
                int structSize = Marshal.SizeOf(typeof(NET_DVR_NETWORK_BONDING));
                // 申请相应的空间
                lpInBuffer = Marshal.AllocHGlobal(structSize);
                Marshal.StructureToPtr(bondingConfig, lpInBuffer, false);

                // 设置参数值
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_NETWORK_BONDING, -1/*ChannelNumber*/, lpInBuffer, (uint)structSize))
                {
                    FireLogWarning(string.Format("SetConfigurationForNetworkBonding - SDK call failed: {0}", GetErrorMessage()));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(lpInBuffer);
            }
        }

        /// <summary>
        /// Reads the multi-address network config on channel 0 and throws on SDK failure, in the
        /// same way as GetConfigForNetworkBonding.
        /// </summary>
        public NET_DVR_NETCFG_MULTI GetConfigForNetworkMultiAddresses()
        {
            NET_DVR_NETCFG_MULTI resultStruct = new NET_DVR_NETCFG_MULTI();
            int structSize = Marshal.SizeOf(typeof(NET_DVR_NETCFG_MULTI));

            IntPtr lpOutBuffer = IntPtr.Zero;
            try
            {
                // Allocate buffer
                lpOutBuffer = Marshal.AllocHGlobal(structSize);

                uint dwStatus;
                // 获取参数值
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_NETCFG_MULTI, 0, lpOutBuffer, (uint)structSize, out dwStatus))
                {
                    //Then report error and exit
                    throw new Exception("GetConfigForNetworkMultiAddresses - SDK call failed Couldn't retrieve Device Configuration: " + GetErrorMessage());
                }

                // 将内非托管存储器中的数据转换成结构体类型返回
                resultStruct = (NET_DVR_NETCFG_MULTI)Marshal.PtrToStructure(lpOutBuffer, typeof(NET_DVR_NETCFG_MULTI));
            }
            finally
            {
                Marshal.FreeHGlobal(lpOutBuffer);
            }

            return resultStruct;
        }

        /// <summary>
        /// Writes the multi-address config on channel 0, matching the getter. An SDK failure is
        /// logged and the method returns normally.
        /// </summary>
        public void SetConfigurationForNetworkMultiAddr(NET_DVR_NETCFG_MULTI mConfig)
        {
            IntPtr lpInBuffer = IntPtr.Zero;

            try
            {
                int structSize = Marshal.SizeOf(typeof(NET_DVR_NETCFG_MULTI));
                // 申请相应的空间
                lpInBuffer = Marshal.AllocHGlobal(structSize);
                Marshal.StructureToPtr(mConfig, lpInBuffer, false);

                // 设置参数值
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_NETCFG_MULTI, 0, lpInBuffer, (uint)structSize))
                {
                    FireLogWarning(string.Format("SetConfigurationForNetworkMultiAddr - SDK call failed: {0}", GetErrorMessage()));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(lpInBuffer);
            }
        }

        /// <summary>
        /// Reads the UPnP config on channel 0xff. On failure it logs and returns a freshly
        /// constructed struct, so a caller cannot tell a failed read from a config whose fields
        /// really are zero.
        /// </summary>
        public NET_DVR_UPNP_CFG GetUPnPConfig()
        {
            NET_DVR_UPNP_CFG retVal = new NET_DVR_UPNP_CFG();

            // Prepare
            int structSize = Marshal.SizeOf(typeof(NET_DVR_UPNP_CFG));
            // 申请内存在非托管存储器中
            IntPtr lpOutBuffer = IntPtr.Zero;
            try
            {
                // 申请相应的空间
                lpOutBuffer = Marshal.AllocHGlobal(structSize);

                // 获取参数配置     
                uint dwStatus;

                // The channel value 0xff is passed unchanged, and SetUPnPConfiguration uses the
                // same value, so reads and writes stay paired.
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_UPNP_CFG, 0xff, lpOutBuffer, (uint)structSize, out dwStatus))
                {
                    // Then report error and exit
                    FireLogWarning("GetUPnPConfig - SDK call failed Couldn't retrieve Device Configuration: " + GetErrorMessage());
                    // Returning from inside try still runs the finally block, so the buffer is
                    // freed on this path as well.
                    return retVal;
                }

                // 将内非托管存储器中的数据转换成结构体类型返回
                retVal = (NET_DVR_UPNP_CFG)Marshal.PtrToStructure(lpOutBuffer, typeof(NET_DVR_UPNP_CFG));
            }
            finally
            {
                // 释放分配的对象
                Marshal.FreeHGlobal(lpOutBuffer);
            }
            return retVal;
        }

        /// <summary>
        /// Writes the UPnP config on the same 0xff channel the getter uses. A failure is logged
        /// under the name SetUPNPConfiguration.
        /// </summary>
        public void SetUPnPConfiguration(NET_DVR_UPNP_CFG UpnpConfig)
        {
            IntPtr lpInBuffer = IntPtr.Zero;

            try
            {
                int structSize = Marshal.SizeOf(typeof(NET_DVR_UPNP_CFG));
                // 申请相应的空间
                lpInBuffer = Marshal.AllocHGlobal(structSize);
                Marshal.StructureToPtr(UpnpConfig, lpInBuffer, false);

                // 设置参数值
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_UPNP_CFG, 0xff, lpInBuffer, (uint)structSize))
                {
                    FireLogWarning(string.Format("SetUPNPConfiguration - SDK call failed: {0}", GetErrorMessage()));
                }
            }
            finally
            {
                // 释放先前分配的非托管内存
                Marshal.FreeHGlobal(lpInBuffer);
            }
        }

        /// <summary>
        /// Reads UPnP port-mapping state through a dedicated SDK call that takes only the session
        /// and the buffer. No length is passed, so the buffer allocated here must be at least as
        /// large as the struct the SDK writes. On failure it logs and returns a default struct.
        /// </summary>
        public NET_DVR_UPNP_NAT_STATE GetNetwork_UPnP_NAT_State()
        {
            NET_DVR_UPNP_NAT_STATE retVal = new NET_DVR_UPNP_NAT_STATE();

            // Prepare
            int structSize = Marshal.SizeOf(typeof(NET_DVR_UPNP_NAT_STATE));
            // 申请内存在非托管存储器中
            IntPtr lpOutBuffer = IntPtr.Zero;
            try
            {
                // 申请相应的空间
                lpOutBuffer = Marshal.AllocHGlobal(structSize);

                // 获取参数配置                 
                if (!HikvisionInterop.NET_DVR_GetUpnpNatState(_userId, lpOutBuffer))
                {
                    // Then report error and exit
                    FireLogWarning("GetNetwork_UPnP_NAT_State - SDK call failed: " + GetErrorMessage());
                    return retVal;
                }

                // 将内非托管存储器中的数据转换成结构体类型返回
                retVal = (NET_DVR_UPNP_NAT_STATE)Marshal.PtrToStructure(lpOutBuffer, typeof(NET_DVR_UPNP_NAT_STATE));
            }
            finally
            {
                // 释放分配的对象
                Marshal.FreeHGlobal(lpOutBuffer);
            }
            return retVal;
        }

        /// <summary>
        /// Writes the V40 device config on channel 0. It is the only setter in this group that
        /// throws on SDK failure, and it appends the SDK error text directly after "SDK call
        /// failed".
        /// </summary>
        protected virtual void SetDeviceConfiguration_V40(NET_DVR_DEVICECFG_V40 deviceConfig)
        {
            int structSize = Marshal.SizeOf(typeof(NET_DVR_DEVICECFG_V40));
            IntPtr inBuf = IntPtr.Zero;

            try
            {
                // 申请相应的空间
                inBuf = Marshal.AllocHGlobal(structSize);
                // 将结构体类型，转换成内非托管存储器中的数据
                Marshal.StructureToPtr(deviceConfig, inBuf, false);

                // 设置参数
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_DEVICECFG_V40, 0, inBuf, (uint)structSize))
                {
                    //Then report error and exit
                    throw new Exception("SDK call failed" + GetErrorMessage());
                }
            }
            finally
            {
                // 释放先前分配的非托管内存
                Marshal.FreeHGlobal(inBuf);
            }
        }

        /// <summary>
        /// Builds one HDDManagement holding per-channel quotas, disk groups and the dual-stream
        /// quota. Quota reads that fail only log and leave default entries. GetHDGroupConfig throws
        /// on failure, and that exception, or any other, is caught here, logged, and turned into a
        /// null result. Callers must therefore check for null.
        /// </summary>
        public virtual HDDManagement GetDeviceHDDManagement()
        {
            var storage = new HDDManagement();

            try
            {
                // Channel count comes from the cached device configuration. If it is zero the loop
                // is skipped and only the group and dual-stream parts are read.
                var channelCount = _configurationDevice.NumberOfChannels;
                for (int i = 0; i < channelCount; i++)
                {
                    // Array slot i holds SDK channel i + 1. For 4 channels, slots 0 to 3 receive
                    // channels 1 to 4. DiskQuotaCfg must have at least that many entries,
                    // otherwise the index exception is caught below and the method returns null.
                    storage.DiskQuotaCfg[i] = GetDiskQuotaConfig(i + 1);
                }

                storage.DiskGroupCfg = GetHDGroupConfig();

                storage.DualStreamDiskCfg = GetDualStreamDiskQuotaConfig();
            }
            catch (Exception ex)
            {
                FireLogWarning("Get Device HDD Management failed - " + ex.Message);
                return null;
            }

            return storage;
        }

        /// <summary>
        /// Writes only the part of hddCfg that matches the cached StorageMode. Mode 1 writes
        /// per-channel quotas, mode 2 writes the dual-stream quota, and any other value writes the
        /// disk-group config. The other parts of hddCfg are ignored. Nothing here catches
        /// exceptions, so hddCfg must not be null.
        /// </summary>
        public virtual void SetDeviceHDDManagement(HDDManagement hddCfg)
        {
            var storageMode = _configurationDevice.DeviceConfig.StorageMode;

            switch (storageMode)
            {
                case 1:
                    // Uses the same slot-to-channel mapping as GetDeviceHDDManagement, so a struct
                    // read there can be written back here unchanged.
                    for (int i = 0; i < _configurationDevice.NumberOfChannels; i++)
                    {
                        SetDiskQuotaConfiguration(hddCfg.DiskQuotaCfg[i], i + 1);
                    }
                    break;
                case 2:
                    SetDualStreamDiskQuotaConfig(hddCfg.DualStreamDiskCfg);
                    break;
                default:
                    SetHDGroupConfiguration(hddCfg.DiskGroupCfg);
                    break;
            }
        }

        /// <summary>
        /// Reads the quota for one channel. camnum goes to the SDK as the channel number, and
        /// GetDeviceHDDManagement passes values starting at 1. On failure it logs and returns a
        /// default struct instead of throwing, so one bad channel does not stop the loop that calls
        /// it.
        /// </summary>
        public NET_DVR_DISK_QUOTA_CFG GetDiskQuotaConfig(int camnum)
        {
            NET_DVR_DISK_QUOTA_CFG objDiskquotaCfg = new NET_DVR_DISK_QUOTA_CFG();

            int structSize = Marshal.SizeOf(typeof(NET_DVR_DISK_QUOTA_CFG));
            IntPtr lpOutBuffer = IntPtr.Zero;

            try
            {
                // 申请相应的空间
                lpOutBuffer = Marshal.AllocHGlobal(structSize);

                uint dwStatus;

                // 获取参数值
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_DISK_QUOTA_CFG, camnum, lpOutBuffer, (uint)structSize, out dwStatus))
                {
                    //report error and exit
                    FireLogWarning("GetDiskQuotaConfig - SDK call failed: " + GetErrorMessage());
                    return objDiskquotaCfg;
                }
                objDiskquotaCfg = (NET_DVR_DISK_QUOTA_CFG)Marshal.PtrToStructure(lpOutBuffer, typeof(NET_DVR_DISK_QUOTA_CFG));
            }
            finally
            {
                Marshal.FreeHGlobal(lpOutBuffer);
            }

            return objDiskquotaCfg;
        }

        /// <summary>
        /// Writes one channel's quota. Like the getter, it passes camnum straight through as the
        /// SDK channel, and a failure is only logged.
        /// </summary>
        public void SetDiskQuotaConfiguration(NET_DVR_DISK_QUOTA_CFG diskConfig, int camnum)
        {
            IntPtr lpInBuffer = IntPtr.Zero;

            try
            {
                int structSize = Marshal.SizeOf(typeof(NET_DVR_DISK_QUOTA_CFG));
                // 申请相应的空间
                lpInBuffer = Marshal.AllocHGlobal(structSize);
                Marshal.StructureToPtr(diskConfig, lpInBuffer, false);

                // 设置参数值
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_DISK_QUOTA_CFG, camnum, lpInBuffer, (uint)structSize))
                {
                    FireLogWarning(string.Format("SetDiskQuotaConfiguration - SDK call failed: {0}", GetErrorMessage()));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(lpInBuffer);
            }
        }

        /// <summary>
        /// Reads the dual-stream quota for the whole device (channel -1). On failure it logs and
        /// returns a default struct.
        /// </summary>
        public NET_DVR_DRAWFRAME_DISK_QUOTA_CFG GetDualStreamDiskQuotaConfig()
        {
            NET_DVR_DRAWFRAME_DISK_QUOTA_CFG objDiskquotaCfg = new NET_DVR_DRAWFRAME_DISK_QUOTA_CFG();

            int structSize = Marshal.SizeOf(typeof(NET_DVR_DRAWFRAME_DISK_QUOTA_CFG));
            IntPtr lpOutBuffer = IntPtr.Zero;

            try
            {
                // 申请相应的空间
                lpOutBuffer = Marshal.AllocHGlobal(structSize);

                uint dwStatus;

                // 获取参数值
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_DRAWFRAME_DISK_QUOTA_CFG, -1, lpOutBuffer, (uint)structSize, out dwStatus))
                {
                    //report error and exit
                    FireLogWarning("GetDualStreamDiskQuotaConfig - SDK call failed: " + GetErrorMessage());
                    return objDiskquotaCfg;
                }
                objDiskquotaCfg = (NET_DVR_DRAWFRAME_DISK_QUOTA_CFG)Marshal.PtrToStructure(lpOutBuffer, typeof(NET_DVR_DRAWFRAME_DISK_QUOTA_CFG));
            }
            finally
            {
                Marshal.FreeHGlobal(lpOutBuffer);
            }

            return objDiskquotaCfg;
        }

        /// <summary>
        /// Writes the dual-stream quota on channel -1, matching the getter. A failure is logged
        /// only.
        /// </summary>
        public void SetDualStreamDiskQuotaConfig(NET_DVR_DRAWFRAME_DISK_QUOTA_CFG diskConfig)
        {
            IntPtr lpInBuffer = IntPtr.Zero;

            try
            {
                int structSize = Marshal.SizeOf(typeof(NET_DVR_DRAWFRAME_DISK_QUOTA_CFG));
                // 申请相应的空间
                lpInBuffer = Marshal.AllocHGlobal(structSize);
                Marshal.StructureToPtr(diskConfig, lpInBuffer, false);

                // 设置参数值
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_DRAWFRAME_DISK_QUOTA_CFG, -1, lpInBuffer, (uint)structSize))
                {
                    FireLogWarning(string.Format("SetDualStreamDiskQuotaConfig - SDK call failed: {0}", GetErrorMessage()));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(lpInBuffer);
            }
        }

        /// <summary>
        /// Reads the disk-group config on channel 0. This is the one HDD getter that throws on SDK
        /// failure, and that is what makes GetDeviceHDDManagement return null when the group read
        /// fails.
        /// </summary>
        public NET_DVR_HDGROUP_CFG GetHDGroupConfig()
        {
            NET_DVR_HDGROUP_CFG objDiskquotaCfg = new NET_DVR_HDGROUP_CFG();

            int structSize = Marshal.SizeOf(typeof(NET_DVR_HDGROUP_CFG));
            IntPtr lpOutBuffer = IntPtr.Zero;

            try
            {
                // 申请相应的空间
                lpOutBuffer = Marshal.AllocHGlobal(structSize);

                uint dwStatus;

                // 获取参数值
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_HDGROUP_CFG, 0, lpOutBuffer, (uint)structSize, out dwStatus))
                {
                    throw new Exception("GetHDGroupConfig - SDK call failed: " + GetErrorMessage());
                }
                objDiskquotaCfg = (NET_DVR_HDGROUP_CFG)Marshal.PtrToStructure(lpOutBuffer, typeof(NET_DVR_HDGROUP_CFG));
            }
            finally
            {
                Marshal.FreeHGlobal(lpOutBuffer);
            }

            return objDiskquotaCfg;
        }

        /// <summary>
        /// Writes the disk-group config on channel 0. A failure is logged and the method returns
        /// normally.
        /// </summary>
        public void SetHDGroupConfiguration(NET_DVR_HDGROUP_CFG diskConfig)
        {
            IntPtr lpInBuffer = IntPtr.Zero;

            try
            {
                int structSize = Marshal.SizeOf(typeof(NET_DVR_HDGROUP_CFG));
                // 申请相应的空间
                lpInBuffer = Marshal.AllocHGlobal(structSize);
                Marshal.StructureToPtr(diskConfig, lpInBuffer, false);

                // 设置参数值
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_HDGROUP_CFG, 0, lpInBuffer, (uint)structSize))
                {
                    FireLogWarning(string.Format("SetHDGroupConfiguration - SDK call failed: {0}", GetErrorMessage()));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(lpInBuffer);
            }
        }

        /// <summary>
        /// 获取抓图参数
        /// </summary>
        /// <param name="channelIndex">通道</param>
        /// <returns></returns>
        public NET_DVR_JPEG_CAPTURE_CFG Get_JPEG_CaptureConfig(int channelIndex)
        {
            // channelIndex is passed to the SDK unchanged. This method does not add the i + 1
            // offset that the HDD loop uses.
            NET_DVR_JPEG_CAPTURE_CFG CaptureConfig = new NET_DVR_JPEG_CAPTURE_CFG();

            int iStructSize = Marshal.SizeOf(typeof(NET_DVR_JPEG_CAPTURE_CFG));
            IntPtr lpOutBuffer = IntPtr.Zero;

            try
            {
                // 申请相应的空间
                lpOutBuffer = Marshal.AllocHGlobal(iStructSize);

                uint dwStatus;

                // 获取参数值
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_JPEG_CAPTURE_CFG, channelIndex, lpOutBuffer, (uint)iStructSize, out dwStatus))
                {
                    //Then report error and exit
                    FireLogWarning("Get_JPEG_CaptureConfig - SDK call failed Couldn't retrieve Device Configuration: " + GetErrorMessage());
                    // A failed read returns the default struct, and the failure is reported only
                    // through the log.
                    return CaptureConfig;
                }
                // 将非托管内存空间转换成结构体类型
                CaptureConfig = (NET_DVR_JPEG_CAPTURE_CFG)Marshal.PtrToStructure(lpOutBuffer, typeof(NET_DVR_JPEG_CAPTURE_CFG));
            }
            finally
            {
                Marshal.FreeHGlobal(lpOutBuffer);
            }

            return CaptureConfig;
        }

        /// <summary>
        /// 设置抓图参数
        /// </summary>
        /// <param name="channelIndex">通道</param>
        public void SetConfigForJPEGCaptureConfig(NET_DVR_JPEG_CAPTURE_CFG config, int channelIndex)
        {
            IntPtr lpInBuffer = IntPtr.Zero;

            try
            {
                // The size is taken from the config instance rather than the type. For a struct
                // both give the same layout size.
                int structSize = Marshal.SizeOf(config);
                lpInBuffer = Marshal.AllocHGlobal(structSize);
                Marshal.StructureToPtr(config, lpInBuffer, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_JPEG_CAPTURE_CFG, channelIndex, lpInBuffer, (uint)structSize))
                {
                    FireLogWarning("Cannot set NET_DVR_JPEG_CAPTURE_CFG: " + GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(lpInBuffer);
            }
        }

        /// <summary>
        /// Fetches the web-login encryption bytes and returns them as a lowercase hex string. On
        /// SDK failure it calls HandlingErrorMessage and returns an empty string, so callers should
        /// treat empty as "not available".
        /// </summary>
        public string GetWebAuthenticationString()
        {
            NET_DVR_WEB_LOGIN_ENCRYPT_STR objNetDvrWebLoginEncryptStr = new NET_DVR_WEB_LOGIN_ENCRYPT_STR();

            // Prepare
            int structSize = Marshal.SizeOf(typeof(NET_DVR_WEB_LOGIN_ENCRYPT_STR));
            // 申请内存在非托管存储器中
            IntPtr lpOutBuffer = IntPtr.Zero;
            string result = string.Empty;
            try
            {
                // 申请相应的空间
                lpOutBuffer = Marshal.AllocHGlobal(structSize);


                // 获取参数配置   
                uint dwStatus;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_WEB_LOGIN_ENCRYPT_STR, 0, lpOutBuffer, (uint)structSize, out dwStatus))
                {
                    HandlingErrorMessage();
                    // result is still string.Empty here, and the finally block frees the buffer
                    // before the method returns.
                    return result;
                }

                objNetDvrWebLoginEncryptStr = (NET_DVR_WEB_LOGIN_ENCRYPT_STR)Marshal.PtrToStructure(lpOutBuffer, typeof(NET_DVR_WEB_LOGIN_ENCRYPT_STR));
                // Only the first EncryptStrLen bytes are meaningful. EncryptStrLen must not exceed
                // the length of WebLoginEncryptStr, or Array.Copy throws.
                byte[] byEncryptString = new byte[objNetDvrWebLoginEncryptStr.EncryptStrLen];
                Array.Copy(objNetDvrWebLoginEncryptStr.WebLoginEncryptStr, byEncryptString, objNetDvrWebLoginEncryptStr.EncryptStrLen);
                // BitConverter writes bytes as dash-separated uppercase pairs. For bytes 0x0A and
                // 0xFF it gives "0A-FF", and removing dashes and lowercasing turns this into
                // "0aff".
                return BitConverter.ToString(byEncryptString).Replace("-", "").ToLowerInvariant();
            }
            finally
            {
                // 释放分配的对象
                Marshal.FreeHGlobal(lpOutBuffer);
            }
        }

        /// <summary>
        /// Reads live bandwidth status on channel 0. Both failure paths throw, with localized
        /// messages that include the device title.
        /// </summary>
        public NET_DVR_BANDWIDTH_STATUS GetBandwidthStatus()
        {
            NET_DVR_BANDWIDTH_STATUS pBandwidthStatus = new NET_DVR_BANDWIDTH_STATUS();
            int structSize = Marshal.SizeOf(typeof(NET_DVR_BANDWIDTH_STATUS));
            IntPtr lpInBuffer = IntPtr.Zero;

            try
            {
                // 申请相应的空间
                lpInBuffer = Marshal.AllocHGlobal(structSize);

                uint dwStatus;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_BANDWIDTH_STATUS, 0, lpInBuffer, (uint)structSize, out dwStatus))
                {
                    // The error code is read right after the failed call, before any other SDK
                    // call can replace the last error.
                    ErrorCodeHikSdk errorCode = GetErrorCode();
                    // "Not supported" gets its own localized message. Every other code gets a
                    // message ending in the error code's enum name.
                    if (errorCode == ErrorCodeHikSdk.NotSupported)
                    {
                        //摄像机（%s）不支持
                        throw new Exception(string.Format(CoordinatorText.GetText(TextId.HikvisionDeviceNetworkStatisticNotSupport), Device.Title));
                    }

                    //摄像机（%s）获取状态失败  
                    throw new Exception(string.Format("{0} {1} {2}", Device.Title, CoordinatorText.GetText(TextId.HikvisionDeviceNetworkStatisticGetStatusFailed), errorCode.ToString()));
                }

                pBandwidthStatus = (NET_DVR_BANDWIDTH_STATUS)Marshal.PtrToStructure(lpInBuffer, typeof(NET_DVR_BANDWIDTH_STATUS));
            }
            finally
            {
                // 释放先前分配的非托管内存
                Marshal.FreeHGlobal(lpInBuffer);
            }
            return pBandwidthStatus;
        }

        /// <summary>
        /// Reads the bandwidth config on channel 0. On failure it calls HandlingErrorMessage and
        /// returns a default struct instead of throwing, unlike GetBandwidthStatus.
        /// </summary>
        public NET_DVR_BANDWIDTH_CFG GetDeviceBandwidthConfig()
        {
            NET_DVR_BANDWIDTH_CFG objNetDvrBandwidthCfg = new NET_DVR_BANDWIDTH_CFG();

            int structSize = Marshal.SizeOf(typeof(NET_DVR_BANDWIDTH_CFG));
            IntPtr lpOutBuffer = IntPtr.Zero;
            try
            {
                lpOutBuffer = Marshal.AllocHGlobal(structSize);

                uint dwStatus;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_BANDWIDTH_CFG, 0, lpOutBuffer, (uint)structSize, out dwStatus))
                {
                    HandlingErrorMessage();
                    return objNetDvrBandwidthCfg;
                }

                objNetDvrBandwidthCfg = (NET_DVR_BANDWIDTH_CFG)Marshal.PtrToStructure(lpOutBuffer, typeof(NET_DVR_BANDWIDTH_CFG));
            }
            finally
            {
                // 释放先前分配的非托管内存
                Marshal.FreeHGlobal(lpOutBuffer);
            }
            return objNetDvrBandwidthCfg;
        }

        /// <summary>
        /// A handle of -1 or lower means no remote playback is open. DoSeek stores the SDK result,
        /// including a negative one on failure, so this check turns false after a failed seek.
        /// </summary>
        public override bool IsPlayingBack(Video video)
        {
            return GetCameraData(video).PlaybackHandle > -1;
        }

        /// <summary>
        /// Closes a video in local-file or remote mode. If the video has no camera data, it returns
        /// without firing a completion event.
        /// </summary>
        public override void VideoClose(Video video)
        {
            CameraData cd = CameraDataGet(video);
            if (cd == null)
            {
                return;
            }

            if (video.IsLocalFilePlayback)
            {
                // The state is set to Closed before the player is torn down.
                SetVideoState(video, VideoState.Closed);

                // Local file playback is stopped, its file closed and its port freed in this
                // order, and the video's camera data is removed straight from the camera's list
                // instead of through CameraDataRemove.
                int port = cd.FileData.LocalFilePort;
                HikvisionInterop.PlayM4_Stop(port);
                HikvisionInterop.PlayM4_CloseFile(port);
                HikvisionInterop.PlayM4_FreePort(port);

                List<CameraData> cameraDataList;
                // Dropping the camera's entry once its list is empty keeps _cameraData from
                // holding cameras that have no open videos.
                if (_cameraData.TryGetValue(video.Camera, out cameraDataList))
                {
                    cameraDataList.Remove(cd);
                    if (cameraDataList.Count == 0)
                    {
                        _cameraData.Remove(video.Camera);
                    }
                }
            }
            else
            {
                // Both stop calls run whichever mode is active. Camera data is removed only after
                // the streams it describes have been stopped.
                LiveVideoStopSilent(video);
                PlaybackStopSilent(video);
                CameraDataRemove(video);
            }

            // Reached by both branches, so the close is reported once, whether the video was a
            // local file or a remote stream.
            FireCommandVideoCompleted(video, Command.VideoClose);
        }

        /// <summary>
        /// Returns the current playback time, or DateTime.MinValue when there is no camera data, no
        /// active remote playback, the end or start has been reached, or the OSD time cannot be
        /// read.
        /// </summary>
        public virtual DateTime PlaybackGetTime(Video video)
        {
            IntPtr lpOsdTime = IntPtr.Zero;
            CameraData cd = GetCameraData(video);
            if (cd == null)
            {
                return DateTime.MinValue;
            }

            DateTime time = DateTime.MinValue;

            try
            {
                if (video.IsLocalFilePlayback)
                {
                    // For local files the player reports elapsed seconds. A start of 10:00:00 with
                    // 75 seconds played gives 10:01:15.
                    uint currentTime = HikvisionInterop.PlayM4_GetPlayedTime(cd.FileData.LocalFilePort);
                    // uint.MaxValue is clamped to 0, so the file's start time is reported instead
                    // of a date about 136 years later.
                    if (currentTime == uint.MaxValue)
                    {
                        currentTime = 0;
                    }

                    return cd.FileData.StartTime.AddSeconds(currentTime);
                }

                if (IsPlayingBack(video))
                {
                    int playPosition = GetPlaybackPosition(video);
                    // Position is a value from 0 to 100. Anything above 100 is treated as an
                    // unusable reading.
                    if (playPosition > 100)
                    {
                        return DateTime.MinValue;
                    }

                    // GetPlaybackPosition returns 100 when its query fails. While moving forward,
                    // a failed query is therefore handled as reaching the end.
                    if (playPosition == 100)
                    {
                        // 100 only ends playback while moving forward. A paused or rewinding video
                        // at 100 continues to the OSD time read.
                        if (video.State == VideoState.PlaybackFastForwarding || video.State == VideoState.PlaybackPlaying || video.State == VideoState.PlaybackFrameNext)
                        {
                            //上一条命令'%s'失败: %s
                            FireCommandVideoFailed(video, Command.PlaybackPlay, CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageVideoReachedEndOrBegin));
                            // The failure is reported first, then the last frame is removed, then
                            // the state becomes PlaybackEnded, so listeners see the error before
                            // the state change.
                            VideoRemoveLastFrame(cd);
                            SetVideoState(video, VideoState.PlaybackEnded);
                            return DateTime.MinValue;
                        }
                    }

                    // Position 0 ends playback only while rewinding or stepping back. Playing
                    // forward from the start is not treated as an end.
                    if (playPosition == 0)
                    {
                        if (video.State == VideoState.PlaybackRewinding || video.State == VideoState.PlaybackFramePrevious)
                        {
                            //上一条命令'%s'失败: %s
                            FireCommandVideoFailed(video, Command.PlaybackPlay, CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageVideoReachedEndOrBegin));
                            VideoRemoveLastFrame(cd);
                            SetVideoState(video, VideoState.PlaybackEnded);
                            return DateTime.MinValue;
                        }
                    }

                    // The empty time struct is copied to unmanaged memory so the SDK has a buffer
                    // of the right size to fill.
                    DvrTime d = new DvrTime();
                    lpOsdTime = Marshal.AllocHGlobal(Marshal.SizeOf(d));
                    Marshal.StructureToPtr(d, lpOsdTime, true);

                    // If the OSD time cannot be read, MinValue is returned, the same as for the
                    // other cases with no time.
                    if (HikvisionInterop.NET_DVR_GetPlayBackOsdTime(cd.PlaybackHandle, lpOsdTime))
                    {
                        time = ((DvrTime)Marshal.PtrToStructure(lpOsdTime, typeof(DvrTime))).AsDateTime;
                    }
                    else
                    {
                        time = DateTime.MinValue;
                    }
                }

                return time;
            }
            finally
            {
                // lpOsdTime stays zero on the local-file path and on the early returns, and
                // freeing zero does nothing.
                Marshal.FreeHGlobal(lpOsdTime);
            }
        }

        /// <summary>
        /// Asks the SDK for the playback position of the video's handle as an int written into a
        /// 4-byte buffer. A failed query is logged and reported as 100. PlaybackGetTime depends on
        /// that value to detect the end.
        /// </summary>
        protected virtual int GetPlaybackPosition(Video video)
        {
            CameraData cd = GetCameraData(video);
            int pos = 0;

            IntPtr lpOutBuff = IntPtr.Zero;
            try
            {
                lpOutBuff = Marshal.AllocHGlobal(Marshal.SizeOf(pos));
                if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.PositionGet, 0, lpOutBuff))
                {
                    FireLogWarning("GetPlaybackPosition failed: " + GetErrorMessage());
                    return 100;
                }

                pos = (int)Marshal.PtrToStructure(lpOutBuff, typeof(int));
                return pos;
            }
            finally
            {
                Marshal.FreeHGlobal(lpOutBuff);
            }
        }

        /// <summary>
        /// Reads the last network-SDK error and logs it by enum name. It does nothing when the code
        /// is NoError, so it can be called after calls that may have succeeded.
        /// </summary>
        protected void HandleError()
        {
            ErrorCodeHikSdk sdkException = (ErrorCodeHikSdk)HikvisionInterop.NET_DVR_GetLastError();
            if (sdkException == ErrorCodeHikSdk.NoError)
            {
                return; // No error
            }

            string message = string.Format("SDK call failed: {0}", sdkException);
            FireLogWarning(message);
        }

        /// <summary>
        /// Works like the overload above but puts the caller's message before the error code.
        /// Nothing is logged when there is no error.
        /// </summary>
        protected void HandleError(string message)
        {
            ErrorCodeHikSdk sdkException = (ErrorCodeHikSdk)HikvisionInterop.NET_DVR_GetLastError();
            if (sdkException == ErrorCodeHikSdk.NoError)
            {
                return; // No error
            }

            message = string.Format("SDK call failed: {0} - {1}", message, sdkException);
            FireLogWarning(message);
        }

        /// <summary>
        /// Reads the player's last error for playHandle. Unlike the two overloads above, it does
        /// not check for a zero code, so every call both logs and fires an exception event.
        /// </summary>
        protected void HandleErrorPlayM4(int playHandle, string message)
        {
            int sdkException = HikvisionInterop.PlayM4_GetLastError(playHandle);
            message = string.Format("SDK call failed: {0} - {1}", message, sdkException);
            FireLogWarning(message);
            FireException(new Exception("Error playing video"));
        }

        /// <summary>
        /// Moves playback to a time. Virtual streams return at once without any event. Local files
        /// are repositioned inside the open file. Remote playback is reopened from the requested
        /// time, with retries that step back one minute at a time. Each path that reaches the end
        /// reports success or failure through the command events.
        /// </summary>
        public override void PlaybackSeek(Video video, DateTime time)
        {
            if (video.Camera.IsVirtualStream)
            {
                return;
            }

            // Speed and stream choice are reset before either mode runs, so a seek always resumes
            // at normal speed on the main stream.
            video.PlaybackSpeedIndex = 0;

            CameraData cd = GetCameraData(video);
            // The video is bound to the camera data only if none is set yet, so an existing
            // binding is kept.
            if (cd.Video == null)
            {
                cd.Video = video;
            }

            video.IsAlternateStream = false;

            if (video.IsLocalFilePlayback)
            {
                if (DoSeekFilePlayback(cd, time))
                {
                    // After a successful file seek, the speed multiplier returns to 1.
                    cd.ForwardMultiplier = 1.0F;
                    FireCommandVideoCompleted(video, Command.PlaybackSeek);
                }
                else
                {
                    //无法移动进度条到%s
                    string msg = string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageCannotSeek), time);
                    var lastError = GetErrorMessage();
                    if (!string.IsNullOrEmpty(lastError))
                    {
                        msg += string.Format(" ({0})", lastError);
                    }

                    FireCommandVideoFailed(video, Command.PlaybackSeek, msg);
                }

                return;
            }

            // A listener can cancel through this event before any stream is stopped. Cancelling
            // leaves live and playback running and reports nothing.
            System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
            FireVideoOpening(video, ConnectionType.Playback, e);
            if (e.Cancel)
            {
                return;
            }

            LiveVideoStopSilent(video);
            PlaybackStopSilent(video);

            int run = 0;
            bool result = false;

            // Each failed attempt moves the start one minute earlier. From 12:00 the attempts are
            // 12:00, 11:59, 11:58 and so on, up to FontSizeNormal tries.
            while (run < FontSizeNormal)
            {
                result = DoSeek(video, time);
                if (result)
                {
                    break;
                }

                time = time.Subtract(TimeSpan.FromMinutes(1));
                run++;
            }

            // On failure live view is restored. The message shows time, which has already been
            // moved back once more than the last attempt. With three tries from 12:00 it reports
            // 11:57.
            if (!result)
            {
                LiveVideoShow(video);

                //无法移动进度条到%s
                string msg = string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageCannotSeek), time);
                var lastError = GetErrorMessage();
                if (!string.IsNullOrEmpty(lastError))
                {
                    msg += string.Format(" ({0})", lastError);
                }

                FireCommandVideoFailed(video, Command.PlaybackSeek, msg);
                return;
            }

            FireVideoOpened(video, ConnectionType.Playback);
            FireCommandVideoCompleted(video, Command.PlaybackSeek);
        }

        /// <summary>
        /// Turns the requested time into a fraction of the file's length. With a file from 10:00 to
        /// 11:00, a seek to 10:15 gives 900 / 3600 = 0.25. Times outside the file give values below
        /// 0 or above 1, which are passed on unchanged. A file with zero length gives a non-finite
        /// value, not an exception.
        /// </summary>
        protected virtual bool DoSeekFilePlayback(CameraData cd, DateTime time)
        {
            TimeSpan length = cd.FileData.EndTime.Subtract(cd.FileData.StartTime);
            TimeSpan seek = time.Subtract(cd.FileData.StartTime);

            double playSeek = seek.TotalSeconds / length.TotalSeconds;
            return HikvisionInterop.PlayM4_SetPlayPos(cd.FileData.LocalFilePort, Convert.ToSingle(playSeek));
        }

        /// <summary>
        /// Opens remote playback by time on the camera's device channel, drawing into the video's
        /// display handle. The new handle is stored in the camera data even when it is negative.
        /// Connection-limit and memory errors fire a failure event here. Other errors return false
        /// silently, leaving PlaybackSeek to report.
        /// </summary>
        protected virtual bool DoSeek(Video video, DateTime seekStartTime)
        {
            IntPtr lpInputSrartTime = IntPtr.Zero;
            IntPtr lpInputEndTime = IntPtr.Zero;

            try
            {
                DvrTime d = new DvrTime();
                // The end of the window comes from GetSeekEndTime, which caps it at 24 hours after
                // the start or at the device's current time, whichever is earlier.
                d.Set(seekStartTime);

                DateTime endTime = GetSeekEndTime(seekStartTime);

                DvrTime endDvrTime = new DvrTime();
                endDvrTime.Set(endTime);

                lpInputSrartTime = Marshal.AllocHGlobal(Marshal.SizeOf(d));
                // fDeleteOld is true here, unlike the config setters, for buffers that were just
                // allocated.
                Marshal.StructureToPtr(d, lpInputSrartTime, true);

                lpInputEndTime = Marshal.AllocHGlobal(Marshal.SizeOf(endDvrTime));
                Marshal.StructureToPtr(endDvrTime, lpInputEndTime, true);

                int channelIndex = DeviceChannelIndex(video.Camera.Slot);
                CameraData cd = GetCameraData(video);
                cd.PlaybackHandle = HikvisionInterop.NET_DVR_PlayBackByTime(_userId, channelIndex, lpInputSrartTime, lpInputEndTime, video.DisplayHandle);
                if (cd.PlaybackHandle < 0)
                {
                    // Only the listed codes produce a message here. Any other code only makes the
                    // attempt return false, so PlaybackSeek may retry.
                    switch (GetErrorCode())
                    {
                        case ErrorCodeHikSdk.VideoConnectionsMaxedOut:
                        case ErrorCodeHikSdk.NetworkReceiveError:
                            //超过设备最大访问数
                            FireCommandVideoFailed(video, Command.PlaybackSeek, CoordinatorText.GetText(TextId.CommonErrorMessageDeviceConnectionLimitReached));
                            break;
                        case ErrorCodeHikSdk.ResourceAllocationError:
                        case ErrorCodeHikSdk.PlayM4DecodeVideoError:
                        case ErrorCodeHikSdk.PlayM4AllocMemoryError:
                        case ErrorCodeHikSdk.PlayM4CreateDdrawError:
                        case ErrorCodeHikSdk.PlayM4CreateOffScreenError:
                        case ErrorCodeHikSdk.PlayM4BufferOverflow:
                        case ErrorCodeHikSdk.PlayM4InitDecoderError:
                        case ErrorCodeHikSdk.PlayM4BltError:
                            FireCommandVideoFailed(video, Command.PlaybackSeek, CoordinatorText.GetText(TextId.VideoStreamErrorMessage_InsufficentMemory));
                            break;
                    }

                    return false;
                }

                // A new playback always starts at normal speed.
                cd.ForwardMultiplier = 1.0F;
                return true;
            }
            finally
            {
                // Both buffers are freed however the method exits. A buffer still at zero is freed
                // as a no-op.
                Marshal.FreeHGlobal(lpInputSrartTime);
                Marshal.FreeHGlobal(lpInputEndTime);
            }
        }

        /// <summary>
        /// Returns the end of the playback window. If the device clock is more than 24 hours past
        /// the start, the end is start plus 24 hours. For example, a start 36 hours ago ends 12
        /// hours ago. Otherwise the end is the device's current time.
        /// </summary>
        private DateTime GetSeekEndTime(DateTime seekStartTime)
        {
            DateTime deviceDateTime = GetDeviceDateTime();

            if (seekStartTime.AddHours(24) < deviceDateTime)
            {
                return seekStartTime.AddHours(24);
            }

            return deviceDateTime;
        }
    }
}
