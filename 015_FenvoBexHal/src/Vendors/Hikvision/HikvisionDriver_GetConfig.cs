/*
 * Reads device and per-channel settings through HikvisionInterop and applies edited configuration
 * back to the device. Each getter uses the same pattern: it allocates an unmanaged buffer sized
 * with Marshal.SizeOf, passes it with the session's _userId to an SDK call, copies the result into
 * a managed struct with PtrToStructure, and frees the buffer in finally. The getters handle
 * failure in different ways. Some throw, some log a warning and return a default, some call
 * HandlingErrorMessage, and some treat a NotSupported error as an empty result.
 * ConfigurationDeviceSet compares _initialDeviceState with the state taken from the UI control and
 * pushes only the sections that differ, then reboots or marks the device disconnected.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class HikvisionDriver
    {
        #region Get Device Configurations

        /// <summary>
        /// Unlike the other getters, this one calls a dedicated SDK entry point rather than
        /// NET_DVR_GetDVRConfig. It passes no buffer size, so the buffer must be at least
        /// Marshal.SizeOf of NET_DVR_COMPRESSION_PARA. On failure it throws with the SDK error
        /// text.
        /// </summary>
        public virtual INET_DVR_COMPRESSIONCFG GetConfigurationForCompression_Para(int channelIndex)
        {
            NET_DVR_COMPRESSION_PARA cameraConfigCompression = null;
            var structSize = Marshal.SizeOf(typeof(NET_DVR_COMPRESSION_PARA));
            // Starting at IntPtr.Zero lets the finally block run even when AllocHGlobal throws,
            // because FreeHGlobal has no effect on a zero pointer.
            var ptrConfigCompression = IntPtr.Zero;
            try
            {
                ptrConfigCompression = Marshal.AllocHGlobal(structSize);
                if (!HikvisionInterop.NET_DVR_GetCompressionPara(_userId, channelIndex, ptrConfigCompression))
                {
                    throw new Exception("SDK Call failed - Can't get compression configuration - " + GetErrorMessage());
                }

                // The struct is copied out of unmanaged memory before finally frees the buffer, so
                // the returned value does not depend on the freed block.
                cameraConfigCompression = (NET_DVR_COMPRESSION_PARA)Marshal.PtrToStructure(ptrConfigCompression,
                                                                                     typeof(NET_DVR_COMPRESSION_PARA));

            }

            finally
            {
                Marshal.FreeHGlobal(ptrConfigCompression);
            }
            return cameraConfigCompression;

        }

        /// <summary>
        /// This is the V30 record getter. On SDK failure it throws, whereas
        /// GetConfigurationForRecord below only logs a warning.
        /// </summary>
        public virtual INET_DVR_RECORD GetConfigurationForRecord_V30(int channelIndex)
        {
            var record = new NET_DVR_RECORD_V30();

            var structSize = Marshal.SizeOf(typeof(NET_DVR_RECORD_V30));
            var pConfComData = IntPtr.Zero;
            try
            {
                pConfComData = Marshal.AllocHGlobal(structSize);
                uint byteRetreived;

                // The buffer size is passed so the SDK can check that it fits the V30 layout. The
                // returned byte count is not used.
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_RECORDCFG_V30, channelIndex, pConfComData, (uint)structSize, out byteRetreived))
                {
                    throw new Exception("SDK call failed - Can't get record configuration - " + GetErrorMessage());
                }

                record = (NET_DVR_RECORD_V30)Marshal.PtrToStructure(pConfComData, typeof(NET_DVR_RECORD_V30));

            }

            finally
            {
                Marshal.FreeHGlobal(pConfComData);
            }

            return record;
        }

        /// <summary>
        /// On failure this logs a warning and returns a freshly constructed NET_DVR_RECORD, so
        /// callers cannot tell an unreadable channel from an empty configuration.
        /// </summary>
        public virtual INET_DVR_RECORD GetConfigurationForRecord(int channelIndex)
        {
            var record = new NET_DVR_RECORD();
            var structSize = Marshal.SizeOf(typeof(NET_DVR_RECORD));
            var pConfComData = IntPtr.Zero;
            try
            {
                pConfComData = Marshal.AllocHGlobal(structSize);
                uint byteRetreived;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_RECORDCFG, channelIndex, pConfComData, (uint)structSize, out byteRetreived))
                {
                    FireLogWarning("Cannot get record configuration");
                }
                else
                {
                    record = (NET_DVR_RECORD)Marshal.PtrToStructure(pConfComData, typeof(NET_DVR_RECORD));
                }
            }

            finally
            {
                Marshal.FreeHGlobal(pConfComData);
            }

            return record;
        }

        /// <summary>
        /// Reads the V31 picture layout with NET_DVR_GET_PICCFG_V31 and throws if the SDK call
        /// fails. The result is returned through the shared INET_DVR_PICCFG interface.
        /// </summary>
        public virtual INET_DVR_PICCFG GetConfigurationForPicture_V31(int channelIndex)
        {
            var PicCfg = new NET_DVR_PICCFG_V31();
            var structSize = Marshal.SizeOf(typeof(NET_DVR_PICCFG_V31));
            var ptrConfigPicture = IntPtr.Zero;
            try
            {
                ptrConfigPicture = Marshal.AllocHGlobal(structSize);
                uint Size = 0;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_PICCFG_V31, channelIndex, ptrConfigPicture, (uint)structSize, out Size))
                {
                    throw new Exception(
                        "SDK call failed - Couldn't retrieve Device Configuration - " + GetErrorMessage());
                }
                PicCfg = (NET_DVR_PICCFG_V31)Marshal.PtrToStructure(ptrConfigPicture, typeof(NET_DVR_PICCFG_V31));
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfigPicture);
            }

            return PicCfg;
        }

        /// <summary>
        /// This matches GetConfigurationForPicture_V31 except that it uses the V30 struct and
        /// command. The two differ only in buffer size and command code.
        /// </summary>
        public virtual INET_DVR_PICCFG GetConfigurationForPicture_V30(int channelIndex)
        {
            var PicCfg = new NET_DVR_PICCFG_V30();
            var structSize = Marshal.SizeOf(typeof(NET_DVR_PICCFG_V30));
            var ptrConfigPicture = IntPtr.Zero;
            try
            {
                ptrConfigPicture = Marshal.AllocHGlobal(structSize);
                uint Size = 0;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_PICCFG_V30, channelIndex, ptrConfigPicture, (uint)structSize, out Size))
                {
                    throw new Exception(
                        "SDK call failed - Couldn't retrieve Device Configuration - " + GetErrorMessage());
                }
                PicCfg = (NET_DVR_PICCFG_V30)Marshal.PtrToStructure(ptrConfigPicture, typeof(NET_DVR_PICCFG_V30));
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfigPicture);
            }

            return PicCfg;
        }


        /// <summary>
        /// Reads the extended picture configuration and retries the SDK call after each failure
        /// instead of failing at once.
        /// </summary>
        public virtual INET_DVR_PICCFG GetConfigurationForPicture(int channelIndex)
        {
            var PicCfg = new NET_DVR_PICCFG_EX();
            var structSize = Marshal.SizeOf(typeof(NET_DVR_PICCFG_EX));
            var ptrConfigPicture = IntPtr.Zero;
            try
            {
                ptrConfigPicture = Marshal.AllocHGlobal(structSize);
                uint Size = 0;
                int retryCount = 0;
                var retrieved = false;
                // Each failed attempt adds one to retryCount and sleeps one second. The loop keeps
                // going while retryCount <= FontSizeNormal, so it makes FontSizeNormal + 1
                // attempts in total. For example, if the bound were 2, it would make three
                // attempts and sleep three seconds before giving up.
                do
                {
                    if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_PICCFG_EX, channelIndex, ptrConfigPicture,
                                                             (uint)structSize, out Size))
                    {
                        retryCount++;
                        Thread.Sleep(1000); // 1 seconds to give time for getting the camera setting
                        // In a do-while loop, continue jumps to the while condition, so the bound
                        // is checked after every failed attempt.
                        continue;
                    }
                    retrieved = true;
                    break;
                } while (retryCount <= FontSizeNormal);

                // Reaching this point without retrieved set means every attempt failed.
                // GetErrorMessage then reports the error from the last attempt.
                if (!retrieved)
                {
                    throw new Exception(
                        "SDK call failed - Couldn't retrieve Picture Configuration - " + GetErrorMessage());
                }

                PicCfg = (NET_DVR_PICCFG_EX)Marshal.PtrToStructure(ptrConfigPicture, typeof(NET_DVR_PICCFG_EX));
            }
            finally
            {
                Marshal.FreeHGlobal(ptrConfigPicture);
            }

            return PicCfg;
        }


        /// <summary>
        /// Does not throw when the SDK call fails. The effect mode and the four customise values
        /// are reset to 0 and returned, which callers see as neutral settings.
        /// </summary>
        public NET_DVR_VIDEO_INPUT_EFFECT GetConfigForVideoInputEffect(int channelIndex)
        {
            NET_DVR_VIDEO_INPUT_EFFECT videoInputEffect = new NET_DVR_VIDEO_INPUT_EFFECT();
            var structSize = Marshal.SizeOf(typeof(NET_DVR_VIDEO_INPUT_EFFECT));
            var ptrVideoInputEffect = IntPtr.Zero;
            try
            {
                uint structRetreived;
                ptrVideoInputEffect = Marshal.AllocHGlobal(structSize);
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_VIDEO_INPUT_EFFECT, channelIndex, ptrVideoInputEffect,
                                                          (uint)structSize, out structRetreived))
                {

                    // These assignments happen only in the failure branch. On success the whole
                    // struct is replaced by the one unmarshalled from the buffer.
                    videoInputEffect.wEffectMode = 0;
                    videoInputEffect.struCustomizeMode.Brightness = 0;
                    videoInputEffect.struCustomizeMode.Contrast = 0;
                    videoInputEffect.struCustomizeMode.Saturation = 0;
                    videoInputEffect.struCustomizeMode.Hue = 0;
                }
                else
                {
                    videoInputEffect = (NET_DVR_VIDEO_INPUT_EFFECT)Marshal.PtrToStructure(ptrVideoInputEffect,
                                                                                         typeof(
                                                                                             NET_DVR_VIDEO_INPUT_EFFECT
                                                                                             ));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrVideoInputEffect);
            }

            return videoInputEffect;
        }


        /// <summary>
        /// Reads the V30 PTZ decoder settings for the channel and throws with the SDK error text on
        /// failure.
        /// </summary>
        public virtual INET_DVR_DECODERCFG GetConfigurationForPtz_V30(int channelIndex)
        {
            var PtzConfigDevice_V30 = new NET_DVR_DECODERCFG_V30();


            var structSize = Marshal.SizeOf(typeof(NET_DVR_DECODERCFG_V30));
            var ptrConfigPtz = IntPtr.Zero;
            try
            {
                ptrConfigPtz = Marshal.AllocHGlobal(structSize);
                uint structRetreived;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_DECODERCFG_V30, channelIndex, ptrConfigPtz,
                                                          (uint)structSize, out structRetreived))
                {
                    throw new Exception("SDK call failed - Can't get ptz configuration - " + GetErrorMessage());
                }

                PtzConfigDevice_V30 = (NET_DVR_DECODERCFG_V30)Marshal.PtrToStructure(ptrConfigPtz,
                                                                                   typeof(NET_DVR_DECODERCFG_V30));
            }

            finally
            {
                Marshal.FreeHGlobal(ptrConfigPtz);
            }

            return PtzConfigDevice_V30;

        }

        /// <summary>
        /// This is the non-V30 counterpart of GetConfigurationForPtz_V30. It uses the
        /// NET_DVR_DECODERCFG layout and command and fails in the same way.
        /// </summary>
        public virtual INET_DVR_DECODERCFG GetConfigurationForPtz(int channelIndex)
        {
            var PtzConfigDevice = new NET_DVR_DECODERCFG();

            var structSize = Marshal.SizeOf(typeof(NET_DVR_DECODERCFG));
            var ptrConfigPtz = IntPtr.Zero;
            try
            {
                ptrConfigPtz = Marshal.AllocHGlobal(structSize);
                uint structRetreived;


                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_DECODERCFG, channelIndex, ptrConfigPtz,
                                                          (uint)structSize, out structRetreived))
                {
                    throw new Exception("SDK call failed - Can't get ptz configuration - " + GetErrorMessage());
                }

                PtzConfigDevice = (NET_DVR_DECODERCFG)Marshal.PtrToStructure(ptrConfigPtz, typeof(NET_DVR_DECODERCFG));
            }

            finally
            {
                Marshal.FreeHGlobal(ptrConfigPtz);
            }
            return PtzConfigDevice;

        }

        /// <summary>
        /// Builds one CameraTextOverlay for each entry in the V30 show-string array. Entries are
        /// named "String 1", "String 2" and so on from their array position. If the SDK call fails,
        /// the method logs a warning and returns an empty list.
        /// </summary>
        public virtual List<CameraTextOverlay> GetConfigurationForTextOverlay_V30(int channelIndex)
        {
            var cameraTextOverlays = new List<CameraTextOverlay>();

            var structSize = Marshal.SizeOf(typeof(NET_DVR_SHOWSTRING_V30));
            var ptrTextOverlay = IntPtr.Zero;
            try
            {
                ptrTextOverlay = Marshal.AllocHGlobal(structSize);
                uint structRetreived;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_SHOWSTRING_V30, channelIndex, ptrTextOverlay,
                                                          (uint)structSize, out structRetreived))
                {
                    FireLogWarning("SDK call failed - Can't get Text Overlay Configuration - " + GetErrorMessage());
                }
                else
                {
                    var showStringV30 =
                        (NET_DVR_SHOWSTRING_V30)Marshal.PtrToStructure(ptrTextOverlay, typeof(NET_DVR_SHOWSTRING_V30));
                    // Every slot in stringInfos becomes an overlay, including slots whose
                    // ShowString flag is off. Those slots are kept with displayText false.
                    for (var index = 0; index < showStringV30.stringInfos.Length; index++)
                    {
                        var stringInfo = showStringV30.stringInfos[index];
                        var displayText = (stringInfo.ShowString == 1);
                        var left = stringInfo.ShowStringTopLeftX;
                        var top = stringInfo.ShowStringTopLeftY;
                        string text;
                        // The text is a fixed-size byte field and is cut at the first zero byte.
                        // For example, bytes "Gate" followed by 0 give "Gate". If there is no zero
                        // byte, the whole field is decoded.
                        if (Array.IndexOf(stringInfo.Text, (Byte)0) != -1)
                        {
                            text = Encoding.ASCII.GetString(stringInfo.Text, 0, Array.IndexOf(stringInfo.Text, (Byte)0));
                        }
                        else
                        {
                            text = Encoding.ASCII.GetString(stringInfo.Text, 0, stringInfo.Text.Length);
                        }
                        var cameraTextOverlay
                            = new CameraTextOverlay(string.Format("String {0}", index + 1), displayText, left, top, text);
                        cameraTextOverlays.Add(cameraTextOverlay);
                    }
                }
                // The return sits inside try, so finally still frees the buffer after the list is
                // produced.
                return cameraTextOverlays;
            }
            finally
            {
                Marshal.FreeHGlobal(ptrTextOverlay);
            }
        }

        /// <summary>
        /// This is the non-V30 variant. It throws on SDK failure instead of logging, and it takes
        /// each string's length from the struct rather than from a zero terminator.
        /// </summary>
        public virtual List<CameraTextOverlay> GetConfigurationForTextOverlay(int channelIndex)
        {
            var cameraTextOverlays = new List<CameraTextOverlay>();

            var structSize = Marshal.SizeOf(typeof(NET_DVR_SHOWSTRING));
            var ptrTextOverlay = IntPtr.Zero;
            try
            {
                ptrTextOverlay = Marshal.AllocHGlobal(structSize);
                uint structRetreived;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_SHOWSTRING, channelIndex, ptrTextOverlay,
                                                          (uint)structSize, out structRetreived))
                {
                    throw new Exception("SDK call failed - Can't get Text Overlay Configuration - " + GetErrorMessage());
                }
                else
                {
                    var showString =
                        (NET_DVR_SHOWSTRING)Marshal.PtrToStructure(ptrTextOverlay, typeof(NET_DVR_SHOWSTRING));
                    for (int index = 0; index < showString.stringInfos.Length; index++)
                    {
                        var stringInfo = showString.stringInfos[index];
                        var displayText = (stringInfo.ShowString == 1);
                        var left = stringInfo.ShowStringTopLeftX;
                        var top = stringInfo.ShowStringTopLeftY;
                        // StringSize from the device sets how many bytes are decoded. GetString
                        // throws if that value exceeds the length of the Text array.
                        var text = Encoding.ASCII.GetString(stringInfo.Text, 0, stringInfo.StringSize);
                        var cameraTextOverlay
                            = new CameraTextOverlay(string.Format("String {0}", index + 1), displayText, left, top, text);
                        cameraTextOverlays.Add(cameraTextOverlay);
                    }
                }
                return cameraTextOverlays;
            }
            finally
            {
                Marshal.FreeHGlobal(ptrTextOverlay);
            }

        }

        #endregion

        #region Get Device Configurations
        
        /// <summary>
        /// Reads the device clock with channel 0 and also records how far the PC clock is from the
        /// device clock. Any failure, whether an SDK error or a date the device reports that
        /// DateTime rejects, is swallowed and the current PC time is returned.
        /// </summary>
        public override DateTime GetDeviceDateTime()
        {
            var poBufferOut = new DvrTime();
            var ufStructSize = Marshal.SizeOf(poBufferOut);
            var ptrSseV6Bank = IntPtr.Zero;
            try
            {
                uint unReturned;
                ptrSseV6Bank = Marshal.AllocHGlobal(ufStructSize);
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_TIMECFG, 0, ptrSseV6Bank,
                                                          (uint)ufStructSize, out unReturned))
                {
                    throw new Exception(
                        string.Format(
                            "SDK call failed - Can't get Device Date Time - {0}",
                            GetErrorMessage()));
                }

                poBufferOut = (DvrTime)Marshal.PtrToStructure(ptrSseV6Bank,
                                                                  typeof(DvrTime));

                // The date parts are taken as local time. A zero month or day from the device
                // makes this constructor throw, which lands in the catch below.
                var deviceTime = new DateTime(
                    poBufferOut.Year,
                    poBufferOut.Month,
                    poBufferOut.Day,
                    poBufferOut.Hour,
                    poBufferOut.Minute,
                    poBufferOut.Second,
                    DateTimeKind.Local);
                // The delta is positive when the PC is ahead. For example, PC 10:00:05 against
                // device 10:00:00 gives +5 seconds. It is updated only on a successful read.
                _deviceTimePcTimeDelta = DateTime.Now.Subtract(deviceTime);

                return deviceTime;
            }
            catch
            {
                // This catch also catches the exception thrown above on SDK failure, so callers
                // cannot tell a failed read from a real device time.
                return DateTime.Now;
            }
            finally
            {
                Marshal.FreeHGlobal(ptrSseV6Bank);
            }
            
        }

        /// <summary>
        /// Reads time zone and DST settings with channel 0. An unsupported feature is not an error
        /// here: the method returns a default NET_DVR_ZONEANDDST.
        /// </summary>
        public virtual INET_DVR_ZONEANDDST GetDaylightSavingsTimeConfiguration()
        {

            NET_DVR_ZONEANDDST m_struZoneAndDST;

            var ufStructSize = Marshal.SizeOf(new NET_DVR_ZONEANDDST());
            var ptrSseV6Bank = IntPtr.Zero;
            try
            {
                ptrSseV6Bank = Marshal.AllocHGlobal(ufStructSize);
               uint unReturned;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_ZONEANDDST, 0, ptrSseV6Bank,
                                                          (uint)ufStructSize, out unReturned))
                {
                    // The check compares the SDK error text with the enum member's name. Any other
                    // error, or a different wording from GetErrorMessage, leads to the throw.
                    if (GetErrorMessage() != ErrorCodeHikSdk.NotSupported.ToString())
                    {
                        throw new Exception(
                            String.Format(
                                "SDK call failed - Can't get Timezone DST - {0}",
                                GetErrorMessage()));
                    }
                    return new NET_DVR_ZONEANDDST();
                }
               
                 m_struZoneAndDST= (NET_DVR_ZONEANDDST)Marshal.PtrToStructure(ptrSseV6Bank,
                                                                  typeof(NET_DVR_ZONEANDDST));

            }
            finally
            {
                Marshal.FreeHGlobal(ptrSseV6Bank);
            }
            return m_struZoneAndDST;
        }

        #endregion

        /// <summary>
        /// Asks the SDK for the PTZ protocol list and unmarshals it as NET_DVR_PTZCFG. The buffer
        /// is sized only from that struct, and the method throws on failure.
        /// </summary>
        public NET_DVR_PTZCFG GetPTZProtocolsList()
        {
            var ufStructSize = Marshal.SizeOf(typeof(NET_DVR_PTZCFG));
            var szXmlProtocolList = IntPtr.Zero;
            try
            {
                szXmlProtocolList = Marshal.AllocHGlobal(ufStructSize);

                if (!HikvisionInterop.NET_DVR_GetPTZProtocol(_userId, szXmlProtocolList))
                {
                    throw new Exception("SDK call NET_DVR_GetPTZProtocol failed: " + GetErrorMessage());
                }
                // The return is inside try, so finally still frees the buffer after the struct has
                // been copied.
                return (NET_DVR_PTZCFG)Marshal.PtrToStructure(szXmlProtocolList, typeof(NET_DVR_PTZCFG));
            }
            finally
            {
                Marshal.FreeHGlobal(szXmlProtocolList);
            }
        }

        /// <summary>
        /// Channel -1 is passed for this device-wide setting. As with the DST getter, a
        /// NotSupported error yields a default struct and any other error throws.
        /// </summary>
        public virtual NET_DVR_HOLIDAY_PARAM_CFG GetDeviceHolidaysConfig()
        {
            NET_DVR_HOLIDAY_PARAM_CFG m_struHoliday;

            var ufStructSize = Marshal.SizeOf(new NET_DVR_HOLIDAY_PARAM_CFG());
            var ptrSseV6Bank = IntPtr.Zero;
            try
            {
                ptrSseV6Bank = Marshal.AllocHGlobal(ufStructSize);
                uint unReturned;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_HOLIDAY_PARAM_CFG, -1, ptrSseV6Bank,
                                                          (uint)ufStructSize, out unReturned))
                {
                    if (GetErrorMessage() != ErrorCodeHikSdk.NotSupported.ToString())
                    {
                        throw new Exception(
                            String.Format(
                                "SDK call failed at GetDeviceHolidaysConfig: {0}",
                                GetErrorMessage()));
                    }
                    return new NET_DVR_HOLIDAY_PARAM_CFG();
                }
                m_struHoliday = (NET_DVR_HOLIDAY_PARAM_CFG)Marshal.PtrToStructure(ptrSseV6Bank, typeof(NET_DVR_HOLIDAY_PARAM_CFG));

            }
            finally
            {
                Marshal.FreeHGlobal(ptrSseV6Bank);
            }
            return m_struHoliday;
        }

        /// <summary>
        /// Reads the device SNMP settings with channel -1. Any SDK error other than NotSupported
        /// throws with the error text.
        /// </summary>
        public virtual NET_DVR_SNMPCFG GetConfigurationForNetworkSNMP()
        {
            NET_DVR_SNMPCFG m_struSNMPConfig;

            var ufStructSize = Marshal.SizeOf(new NET_DVR_SNMPCFG());
            var ptrSseV6Bank = IntPtr.Zero;
            try
            {
                ptrSseV6Bank = Marshal.AllocHGlobal(ufStructSize);
                uint unReturned;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_SNMPCFG, -1, ptrSseV6Bank,
                                                          (uint)ufStructSize, out unReturned))
                {
                    if (GetErrorMessage() != ErrorCodeHikSdk.NotSupported.ToString())
                    {
                        throw new Exception(
                            String.Format(
                                "SDK call failed at GetDeviceSNMPConfig: {0}",
                                GetErrorMessage()));
                    }
                }
                m_struSNMPConfig = (NET_DVR_SNMPCFG)Marshal.PtrToStructure(ptrSseV6Bank, typeof(NET_DVR_SNMPCFG));

            }
            finally
            {
                Marshal.FreeHGlobal(ptrSseV6Bank);
            }
            return m_struSNMPConfig;
        }

        /// <summary>
        /// Reads the device FTP settings with channel -1. Any SDK error other than NotSupported
        /// throws with the error text.
        /// </summary>
        public virtual NET_DVR_FTPCFG GetConfigurationForNetworkFTP()
        {
            NET_DVR_FTPCFG ftpConfig;

            var ufStructSize = Marshal.SizeOf(new NET_DVR_FTPCFG());
            var ptrSseV6Bank = IntPtr.Zero;
            try
            {
                ptrSseV6Bank = Marshal.AllocHGlobal(ufStructSize);
                uint unReturned;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_FTPCFG, -1, ptrSseV6Bank,
                                                          (uint)ufStructSize, out unReturned))
                {
                    if (GetErrorMessage() != ErrorCodeHikSdk.NotSupported.ToString())
                    {
                        throw new Exception(
                            String.Format(
                                "SDK call failed at GetDeviceFTPConfig: {0}",
                                GetErrorMessage()));
                    }
                }
                ftpConfig = (NET_DVR_FTPCFG)Marshal.PtrToStructure(ptrSseV6Bank, typeof(NET_DVR_FTPCFG));

            }
            finally
            {
                Marshal.FreeHGlobal(ptrSseV6Bank);
            }
            return ftpConfig;
        }

        #region Get Additional Information

        /// <summary>
        /// Reads the V30 alarm output status. On failure it calls HandlingErrorMessage and, if that
        /// returns, returns the default-constructed struct.
        /// </summary>
        public virtual NET_DVR_ALARMOUTSTATUS_V30 GetAlarmOuputStatus()
        {
            var struAlarmOutState = new NET_DVR_ALARMOUTSTATUS_V30();

            var size = Marshal.SizeOf(struAlarmOutState);
            var ptrAlarmOutState = IntPtr.Zero;
            try
            {
                ptrAlarmOutState = Marshal.AllocHGlobal(size);

                if (!HikvisionInterop.NET_DVR_GetAlarmOut_V30(_userId, ptrAlarmOutState))
                {
                    HandlingErrorMessage();
                }
                else
                {
                    struAlarmOutState = (NET_DVR_ALARMOUTSTATUS_V30)Marshal.PtrToStructure(ptrAlarmOutState, typeof(NET_DVR_ALARMOUTSTATUS_V30));
                }

                return struAlarmOutState;
            }

            finally
            {
                Marshal.FreeHGlobal(ptrAlarmOutState);
            }

        }

        #endregion

        // =========================  Device Configuration =============================
        #region Device Configuration

        #region Validation of fields in UI

        public override bool ConfigurationDeviceIsValid()
        {
            // With no configuration UI control attached, there is nothing to validate and the
            // device counts as valid.
            if (_configurationDeviceUiControl == null)
                return true;
            return _configurationDeviceUiControl.IsDeviceValidData();
        }

        /// <summary>
        /// The camera argument is not consulted. The result comes from the same device-level
        /// IsDeviceValidData check as ConfigurationDeviceIsValid.
        /// </summary>
        public override bool ConfigurationCameraIsValid(Camera camera)
        {
            if (_configurationDeviceUiControl == null)
                return true;
            return _configurationDeviceUiControl.IsDeviceValidData();
        }

        public override bool ConfigurationDeviceHasChanged()
        {
            return base.ConfigurationDeviceHasChanged();
        }

        #endregion


        #region Camera Config

        /// <summary>
        /// Reads the record-time settings for channelNumber. On SDK failure it calls
        /// HandlingErrorMessage and returns a default NET_DVR_RECORD_TIME.
        /// </summary>
        public NET_DVR_RECORD_TIME GetDeviceRecordTime(int channelNumber)
        {
            NET_DVR_RECORD_TIME vStuTime = new NET_DVR_RECORD_TIME();
            var vIBufferSize = Marshal.SizeOf(typeof(NET_DVR_RECORD_TIME));
            var vPtrConfig = IntPtr.Zero;

            try
            {
                vPtrConfig = Marshal.AllocHGlobal(vIBufferSize);

                uint vUintRetBytes;
                bool comnd = HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_RECORD_TIME, channelNumber, vPtrConfig,
                                                              (uint)vIBufferSize, out vUintRetBytes);

                if (!comnd)
                {
                    HandlingErrorMessage();
                    return vStuTime;
                }

                vStuTime = (NET_DVR_RECORD_TIME)Marshal.PtrToStructure(vPtrConfig,
                                                                   typeof(NET_DVR_RECORD_TIME));


            }
            finally
            {
                Marshal.FreeHGlobal(vPtrConfig);
            }
            return vStuTime;

        }

        /// <summary>
        /// The SDK's ability call takes its input as a raw buffer. Here the input is the camera
        /// number written as a 4-byte int into unmanaged memory, and the output is unmarshalled as
        /// NET_DVR_COMPRESSIONCFG_ABILITY. Throws on SDK failure.
        /// </summary>
        public virtual NET_DVR_COMPRESSIONCFG_ABILITY GetCameraAbilities(int cameraNumber, CapabilityCommand command)
        {
            var vIBufferSize = Marshal.SizeOf(typeof(NET_DVR_COMPRESSIONCFG_ABILITY));
            var vPtrConfig = IntPtr.Zero;

            var index = Marshal.SizeOf(typeof(int));
            // The int input buffer is allocated before the try but freed in the same finally as
            // the output buffer.
            var indexPtr = Marshal.AllocHGlobal(index);

            Marshal.StructureToPtr(cameraNumber, indexPtr, true);

            try
            {
                vPtrConfig = Marshal.AllocHGlobal(vIBufferSize);

                if (!HikvisionInterop.NET_DVR_GetDeviceAbility(_userId, (int)command, indexPtr, index, vPtrConfig, vIBufferSize))
                {
                    throw new Exception("SDK call NET_DVR_GetDeviceAbility failed: " + GetErrorMessage());
                }

                return (NET_DVR_COMPRESSIONCFG_ABILITY)Marshal.PtrToStructure(vPtrConfig,
                                                                            typeof(NET_DVR_COMPRESSIONCFG_ABILITY));
            }
            finally
            {
                Marshal.FreeHGlobal(vPtrConfig);
                Marshal.FreeHGlobal(indexPtr);
            }
        }

        /// <summary>
        /// This works like GetCameraAbilities but unmarshals the larger V30 ability struct and uses
        /// a separate error message to tell the two apart.
        /// </summary>
        public virtual NET_DVR_COMPRESSIONCFG_ABILITY_V30 GetCameraAbilities_V30(int cameraNumber, CapabilityCommand command)
        {
            var vIBufferSize = Marshal.SizeOf(typeof(NET_DVR_COMPRESSIONCFG_ABILITY_V30));
            var vPtrConfig = IntPtr.Zero;

            var index = Marshal.SizeOf(typeof(int));
            var indexPtr = Marshal.AllocHGlobal(index);

            Marshal.StructureToPtr(cameraNumber, indexPtr, true);

            try
            {
                vPtrConfig = Marshal.AllocHGlobal(vIBufferSize);

                if (!HikvisionInterop.NET_DVR_GetDeviceAbility(_userId, (int)command, indexPtr, index, vPtrConfig,
                                                              vIBufferSize))
                {
                    throw new Exception("SDK call NET_DVR_GetDeviceAbility_V30 failed: " + GetErrorMessage());
                }

                return (NET_DVR_COMPRESSIONCFG_ABILITY_V30)Marshal.PtrToStructure(vPtrConfig,
                                                                                typeof(
                                                                                    NET_DVR_COMPRESSIONCFG_ABILITY_V30
                                                                                    ));
            }
            finally
            {
                Marshal.FreeHGlobal(vPtrConfig);
                Marshal.FreeHGlobal(indexPtr);
            }
        }

        /// <summary>
        /// Sends an XML request string to the DEVICE_VIDEOPIC_ABILITY query and returns the
        /// device's XML reply, read up to its first null byte from a 65536-byte buffer. Any
        /// exception inside the try, including SDK failure, is logged as a warning and turned into
        /// a null return.
        /// </summary>
        public virtual string GetCameraPicAbilitiesXML(string videoPicxml)
        {
            var outString = new char[65536];
            var outBuffSize = 65536;
            var picAbilityOut = new string(outString);
            var outputXmlPtr = IntPtr.Zero;


            var inBufferSize = videoPicxml.Length;
            // StringToHGlobalAnsi allocates unmanaged memory that must be freed, which is why
            // finally frees strInBufferPtr. A null videoPicxml fails on the Length read above,
            // before the try, so it throws instead of returning null.
            var strInBufferPtr = Marshal.StringToHGlobalAnsi(videoPicxml);

            try
            {
                outputXmlPtr = Marshal.AllocHGlobal(outBuffSize);

                if (!HikvisionInterop.NET_DVR_GetDeviceAbility(_userId, (int)CapabilityCommand.DEVICE_VIDEOPIC_ABILITY, strInBufferPtr,
                                                              inBufferSize, outputXmlPtr,
                                                              outBuffSize))
                {
                    throw new Exception("SDK call DEVICE_VIDEOPIC_ABILITY failed: " + GetErrorMessage());
                }

                picAbilityOut = Marshal.PtrToStringAnsi(outputXmlPtr);

                return picAbilityOut;
            }
            catch (Exception ex)
            {
                FireLogWarning(ex.Message);
                return null;
            }
            finally
            {
                Marshal.FreeHGlobal(outputXmlPtr);
                Marshal.FreeHGlobal(strInBufferPtr);
            }
        }

        #endregion

        /// <summary>
        /// Applies the edited configuration in a fixed order. Changing is fired first, then the UI
        /// state is saved into _configurationDevice, then each changed section is pushed. Finally
        /// the method reboots or marks the device disconnected, fires Changed, and only then may
        /// throw about cameras that failed to save.
        /// </summary>
        public override void ConfigurationDeviceSet()
        {
            FireConfigurationDeviceChanging(Device);

            var camerasNotSaved = new List<KeyValuePair<int, string>>();


            _currentDeviceState = _configurationDeviceUiControl.DeviceState;

            // When nothing differs from the initial state, Changed is still fired so listeners
            // waiting after Changing are released.
            if (_initialDeviceState.Equals(_currentDeviceState))
            {
                FireConfigurationDeviceChanged(Device);
                return; //to speed up save processing
            }


            // SaveState copies the UI state into _configurationDevice. Every Set call below reads
            // from _configurationDevice, so this step has to come first.
            _currentDeviceState.SaveState(_configurationDevice);

            var enables = new List<bool>();
            enables.Add(false);

            //Deal with configurations of generic cameras (also known as network cameras)

            for (var i = 0; i < _currentDeviceState.Cameras.Count; i++)
            {
                // Only cameras that are enabled and whose state differs are sent. The loop indexes
                // _initialDeviceState.Cameras with the same i, so both lists must have the same
                // order and length.
                if (_currentDeviceState.Cameras[i].Enabled &&
                    !_initialDeviceState.Cameras[i].Equals(_currentDeviceState.Cameras[i]))
                {
                    var config = _configurationDevice.CameraConfiguration[i];
                    //if we are doing bulk configs, it can sometimes be too much for the device to handle all these advanced setting calls
                    var result = SetCameraConfig(config, false);
                    if (!result)
                    {
                        camerasNotSaved.Add(new KeyValuePair<int, string>(_currentDeviceState.Cameras[i].CameraIndex, _currentDeviceState.Cameras[i].Title));
                    }
                }
            }

            // Cameras titled "V-Stream", or flagged as virtual streams, follow the V-Stream enable
            // flag. When the flag has no value, their visibility is left unchanged.
            foreach (var camera in Device.Cameras)
            {
                if (_currentDeviceState.VstreamState.IsEnableVstream.HasValue)
                {
                    if (_currentDeviceState.VstreamState.IsEnableVstream.Value)
                    {
                        if (camera.Title == "V-Stream" || camera.IsVirtualStream)
                            camera.IsVisible = true;
                    }
                    else
                    {
                        if (camera.Title == "V-Stream" || camera.IsVirtualStream)
                            camera.IsVisible = false;
                    }
                }
            }

            //We only can set one time the input alarms, and output alarms
            if (!_initialDeviceState.Alarms.Equals(_currentDeviceState.Alarms))
            {
                // Input and output alarms are set together whenever the alarm state differs, even
                // if only one of them changed.
                SetInputAlarms(_configurationDevice.InputAlarms);
                SetOutputAlarms(_configurationDevice.OutputAlarms);
            }
            if (!_initialDeviceState.Notifications.Equals(_currentDeviceState.Notifications))
            {
                SetDvrNotifications();
            }

            //We need to set first the general dvr settings
            if (!_initialDeviceState.System.Equals(_currentDeviceState.System))
            {
                //We only can set one time the configuration for the DVR (general configuration)
                ConfigurationDeviceSetSystem();
            }

            if (_currentDeviceState.VstreamState.IsEnableVstream.HasValue &&
                !_initialDeviceState.VstreamState.Equals(_currentDeviceState.VstreamState))
            {
                SetDeviceVstreamConfig(_configurationDevice.VStreamConfig);
            }

            // A notification change triggers both SetDvrNotifications above and a network config
            // push, so that the network-side settings are written as well.
            if (!_initialDeviceState.Network.Equals(_currentDeviceState.Network)
                || !_initialDeviceState.Notifications.Equals(_currentDeviceState.Notifications)
                )
            {
                //We only can set one time the configuration for the dvr (general configuration)
                SetNetworkConfig(_configurationDevice.NetworkConfig);
            }

            //when we change the IP - Address
            if (!_currentDeviceState.Network.IpAddress.Equals(_initialDeviceState.Network.IpAddress))
            {
                // After an IP change the device is marked disconnected. It then has to be reached
                // again at the new address.
                Device.Address = _currentDeviceState.Network.IpAddress;
                Device.IsConnected = false;
            }

            //Control Port
            if (!_currentDeviceState.Network.ControlPort.Equals(_initialDeviceState.Network.ControlPort))
            {
                Device.Port = _currentDeviceState.Network.ControlPort.Value;
            }
            // Only Enable or disable Analog cameras
            if (_currentDeviceState.HasCamerasEnableStateChanged())
            {
                // A change in which cameras are enabled takes priority over the ordinary reboot
                // check. The device is marked disconnected and a Reboot completion is fired
                // without calling RebootDevice.
                EnableAnalogCameras(_currentDeviceState.Cameras);
                Device.IsConnected = false;
                FireCommandCompleted(this, Command.Reboot);
            }                
            else if (ConfigurationDeviceShouldReboot())
            {
                RebootDevice();
            }

            // Settings are cleared after every save that gets this far, before Changed is fired.
            Device.Settings = string.Empty;
            FireConfigurationDeviceChanged(Device);


            if (camerasNotSaved.Count > 0)

            {
                // Only the first failed camera's index is checked. For example, failures at
                // indices 33 and 5 throw and list both titles, while failures at 5 and 33 throw
                // nothing.
                if (camerasNotSaved[0].Key > 31)
                {
                    var strCameraList = CreateCameraList(camerasNotSaved);
                    throw new Exception(string.Format("May not saved all of the configuration changes because the camera authentication credentials or port for Camera(s) {0} may be incorrect.", strCameraList));
                }
            }
        }

        public virtual void SetDvrNotifications()
        {
            SetConfigurationForNotifications(_configurationDevice.NotificationConfig);
        }

        /// <summary>
        /// Joins the titles (the Value of each pair) with ", ", so ["Door", "Lobby"] becomes "Door,
        /// Lobby". The list must not be empty, because element 0 is read without a check.
        /// </summary>
        protected StringBuilder CreateCameraList(List<KeyValuePair<int, string>> camerasNotSaved)
        {
            var result = new StringBuilder();
            result.Append(camerasNotSaved[0].Value);
            if (camerasNotSaved.Count > 1)
            {
                for (int i = 1; i < camerasNotSaved.Count; i++)
                {
                    result.Append(string.Format(", {0}", camerasNotSaved[i].Value));
                }
            }
            return result;
        }

        /// <summary>
        /// Pushes the system sections in order: device, serial, POS, then the clock only if the
        /// date was edited, then DST and holidays on every call.
        /// </summary>
        public virtual void ConfigurationDeviceSetSystem()
        {
            SetConfigurationForDevice(_configurationDevice.DeviceConfig);
            SetConfigurationForSerial(_configurationDevice.SerialConfiguration);
            SetConfigurationForPos(_configurationDevice.PosConfiguration);
            if (_currentDeviceState.System.DeviceDateTimeChanged)
            {
                SetDeviceDateTime(_configurationDevice.DeviceDateTime, _userId);
            }
            SetDeviceDstConfig(_configurationDevice.DstConfiguration, _userId);
            SetDeviceHolidaysConfig(_configurationDevice.HolidaysConfig, _userId);
        }

        /// <summary>
        /// Uploads a configuration file to the device. On SDK failure it logs and throws. On
        /// success it reboots the device before firing the uploaded event.
        /// </summary>
        public override void ConfigurationDeviceFileUpload(string filename)
        {
            if (
                !HikvisionInterop.NET_DVR_SetConfigFile(_userId, filename))
            {
                FireLogWarning("NET_DVR_SetConfigFile - SDK call failed cannot set Device Configuration File: " + GetErrorMessage());
                throw new Exception("Cannot set Device Configuration File: " + GetErrorMessage() + " You may have uploaded an invalid configuration file.");
            }

            RebootDevice();

            FireConfigurationDeviceFileUploaded(Device, filename);
        }

        /// <summary>
        /// Applies each camera configuration in list order with the given isBulk flag. Each
        /// SetCameraConfig result is ignored, so a failed camera neither stops the loop nor is
        /// reported.
        /// </summary>
        protected virtual void SetCamerasConfig(List<ConfigurationCameraInterop> cameraList, bool isBulk)
        {
            for (var i = 0; i < cameraList.Count; i++)
            {
                var cameraConfig = cameraList[i];
                SetCameraConfig(cameraConfig, isBulk);
            }
        }
        #endregion
    }
}
