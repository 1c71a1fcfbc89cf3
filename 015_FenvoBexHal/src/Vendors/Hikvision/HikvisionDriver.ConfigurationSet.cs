/*
 * Pushes configuration values to a connected recorder through the vendor SDK, one group of
 * settings per method. Most setters follow the same steps: allocate unmanaged memory the size of
 * an SDK struct, copy the managed struct into it, call NET_DVR_SetDVRConfig with the session
 * handle _userId, a command code and a channel or alarm index, and free the memory in finally.
 * When the SDK call fails, a setter either throws with GetErrorMessage() text, logs through
 * FireLogWarning and carries on, or shows a message box. SetCameraConfig, SetNetworkConfig and the
 * two alarm methods call the single setters in a fixed order. The alarm methods compare
 * _initialDeviceState with _currentDeviceState so that only changed entries are sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class HikvisionDriver : DeviceDriver
    {

        #region Protected Methods

        // Sets the specified camera configurations on the device
        protected virtual bool SetCameraConfig(ConfigurationCameraInterop cameraConfig, bool isBulk)
        {
            // A disabled camera is skipped with no SDK calls and still reports success, so a
            // caller cannot tell a skipped camera from a written one.
            if (!cameraConfig.Enabled)
                return true;

            // Every setter below gets ChannelNumber + 1, so a camera with ChannelNumber 0 is
            // written to SDK channel 1 and ChannelNumber 32 to channel 33.
            int channelNum = cameraConfig.ChannelNumber;

            INET_DVR_RECORD dvrRecord = cameraConfig.DvrRecord;
            // Record settings go first. A failure here is only logged as a warning, so the
            // compression, picture and PTZ writes still run.
            SetConfigurationForRecord_V30(dvrRecord, channelNum + 1);

            INET_DVR_COMPRESSIONCFG compressionConfig = cameraConfig.CompressionConfig;
            // The bool result is ignored. For channels above 31 a rejected compression write
            // returns false after a warning, and other failures throw and end this method before
            // picture and PTZ are set.
            SetConfigurationForCompression_V30(compressionConfig, channelNum + 1);

            INET_DVR_PICCFG pictureConfig = cameraConfig.PictureConfig;
            // The picture setter takes its command code from the caller, and here it is given the
            // V30 picture command. Failures are logged, not thrown.
            SetConfigurationForPicture(pictureConfig, channelNum + 1, (uint)DeviceConfigCommand.NET_DVR_SET_PICCFG_V30);

            INET_DVR_DECODERCFG PtzConfiguration = cameraConfig.PtzConfiguration;
            // PTZ failures throw, so an exception here leaves record, compression and picture
            // already applied while the text overlay is never reached.
            SetConfigurationForPtz_V30(PtzConfiguration, channelNum + 1);

            // Text overlays are written only in a non-bulk call and only for cameras that are not
            // IP cameras. A bulk update never touches overlay text.
            if (!isBulk && !cameraConfig.IsIPCamera)
            {
                List<CameraTextOverlay> textConfig = cameraConfig.TextOverlayConfig;
                SetTextOverlay_V30(textConfig, channelNum + 1);
            }
            // Every path that does not throw returns true, including the disabled-camera path and
            // paths where sub-steps only logged warnings.
            return true;
        }

        // Sets all input alarm configs that have changed
        protected virtual void SetInputAlarms(List<INET_DVR_ALARMINCFG> inputAlarms)
        {
            // The loop length comes from the current state's AlarmState.InputAlarms, so
            // inputAlarms must have at least that many entries or indexing it throws
            // ArgumentOutOfRangeException.
            for (int i = 0; i < _currentDeviceState.AlarmState.InputAlarms.Count; i++)
            {
                // An index is skipped when either the current or the initial AlarmState entry is
                // null, so alarms missing from either snapshot are never written.
                if (_currentDeviceState.AlarmState.InputAlarms[i] != null && _initialDeviceState.AlarmState.InputAlarms[i] != null)
                {
                    // Only entries whose initial and current values differ by Equals are sent. An
                    // unchanged alarm causes no SDK call, which keeps the number of device writes
                    // down.
                    if (!_initialDeviceState.Alarms.InputAlarms[i].Equals(_currentDeviceState.Alarms.InputAlarms[i]))
                    {
                        // A null entry in the caller's list is skipped even when the state reports
                        // a change.
                        if (inputAlarms[i] != null)
                        {
                            // The list index is passed straight through as the alarm input number,
                            // with no +1 shift as camera channels get: index 0 becomes alarm
                            // number 0.
                            SetConfigurationForAlarmIn_V30(inputAlarms[i], i);
                        }
                    }
                }
            }
        }

        // Sets all output alarm configs that have changed
        protected virtual void SetOutputAlarms(List<INET_DVR_ALARMOUTCFG> outputAlarms)
        {
            // Same change-detection walk as SetInputAlarms, bounded by the current state's
            // AlarmState.OutputAlarms count. outputAlarms must be at least that long.
            for (int i = 0; i < _currentDeviceState.AlarmState.OutputAlarms.Count; i++)
            {
                if (_currentDeviceState.AlarmState.OutputAlarms[i] != null && _initialDeviceState.AlarmState.OutputAlarms[i] != null)
                {
                    // Output entries are written only when Equals reports a difference between the
                    // initial and current snapshots.
                    if (!_initialDeviceState.Alarms.OutputAlarms[i].Equals(_currentDeviceState.Alarms.OutputAlarms[i]))
                    {
                        if (outputAlarms[i] != null)
                        {
                            // The list index is the alarm output number passed to the SDK,
                            // unshifted.
                            SetConfigurationForAlarmOut_V30(outputAlarms[i], i);
                        }
                    }
                }
            }
        }

        // Sets the Network configurations from the given configuration, after which validation takes place. Care is 
        // taken to ensure that NTP, DDNS, EMail, and NFS are set before Network, because Network configuration can fail.
        // Not doing this will lead to subsequent configurations internally going back if the first configuration
        // fails.
        protected virtual void SetNetworkConfig(NetworkConfiguration networkConfig)
        {
            INET_DVR_NETCFG networkSettings = networkConfig.NetworkSettings;
            NET_DVR_NTPPARA ntpSettings = networkConfig.NtpSettings;
            NET_DVR_NFSCFG nfsSettings = networkConfig.NfsSettings;
            INET_DVR_EMAILCFG emailSettings = networkConfig.EmailSettings;
            INET_DVR_DDNSPARA ddnsSettings = networkConfig.DdnsSettings;

            // NTP MUST be first to be set
            SetConfigurationForNetworkNtp(ntpSettings);
            
            // DDNS needs to be second
            SetConfigurationForDdns_V30((NET_DVR_DDNSPARA_V30)ddnsSettings);

            // EMail can be 3rd
            SetConfigurationForNetworkEmail_V30((NET_DVR_EMAILCFG_V30)emailSettings);

            // NFS can be 4th
            SetConfigurationForNetworkNfs(nfsSettings);

            // Network needs to be last, because its validation requires NTP, DDNS, EMAIL, and NFS to be set.
            SetConfigurationForNetwork_V30((NET_DVR_NETCFG_V30)networkSettings);
        }

        // wrapper for NET_DVR_SetDVRConfig
        protected virtual void SetConfigurationForDevice(INET_DVR_DEVICECFG deviceConfig)
        {
            // The interface is cast to the concrete DeviceConfig struct, so the marshaled layout
            // and the size passed to the SDK come from that one type.
            DeviceConfig tempConfig = (DeviceConfig)deviceConfig;
            // The byte count passed to the SDK must match the struct the command expects. It is
            // taken from DeviceConfig, not from the runtime type of deviceConfig.
            int configSize = Marshal.SizeOf(typeof(DeviceConfig));
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                // Fresh unmanaged memory holds nothing that needs releasing, so StructureToPtr is
                // told not to free an old value (fDeleteOld false).
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(tempConfig, pConfig, false);

                // Device-wide settings use channel 0. A false return is turned into an exception
                // carrying the SDK's last error text.
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_DEVICECFG, 0, pConfig, (uint)configSize))
                {
                    throw new Exception("SDK call failed - Couldn't set device configuration - " + GetErrorMessage());
                }
            }
            finally
            {
                // This runs on both success and failure. If AllocHGlobal itself threw, pConfig is
                // still IntPtr.Zero and FreeHGlobal does nothing with it.
                Marshal.FreeHGlobal(pConfig);
            }   
        }

        // wrapper for NET_DVR_SetDVRConfig
        public virtual void SetConfigurationForTimelapse(NET_DVR_COMPRESSIONCFG_TIMELAPSE compressionConfig, int channelIndex)
        {
            // Time-lapse compression follows the standard pattern. The channel index is passed
            // exactly as given, with no shift applied here.
            IntPtr pConfig = IntPtr.Zero;
            try
            {
                int configSize = Marshal.SizeOf(typeof(NET_DVR_COMPRESSIONCFG_TIMELAPSE));
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(compressionConfig, pConfig, false);

                // A rejected write throws with the SDK error text, so the caller has to handle
                // failure.
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_COMPRESSCFG_TIMELAPSE, channelIndex, pConfig, (uint)configSize))
                {
                    throw new Exception("Cannot set tvr40 timelapse config. Error code is: " + GetErrorMessage());
                }
            }
            finally
            {
              
                Marshal.FreeHGlobal(pConfig);
                
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        public virtual bool SetConfigurationForCompression_V30(INET_DVR_COMPRESSIONCFG compressionConfig, int channelIndex)
        {
            string errorMessage = string.Empty;
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                // The buffer size is fixed by NET_DVR_COMPRESSIONCFG_V30, whatever the runtime
                // type of compressionConfig. The struct passed in must marshal to that layout.
                int configSize = Marshal.SizeOf(typeof(NET_DVR_COMPRESSIONCFG_V30));
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(compressionConfig, pConfig, false);

                // The exception thrown on failure is caught by this method's own catch below,
                // which decides between warning and rethrowing.
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_COMPRESSCFG_V30, channelIndex, pConfig, (uint)configSize))
                {
                    errorMessage = GetErrorMessage();
                    throw new Exception(string.Format("SDK call failed - Can't set compression configuration: {0}", errorMessage));
                }
                return true;
            }
            catch(Exception e)
            {
                // The SDK error text is read again here because the catch also sees exceptions
                // from AllocHGlobal or StructureToPtr, where errorMessage was never set.
                errorMessage = GetErrorMessage();
                // Only an operation-failed error on a channel above 31 is downgraded to a warning.
                // Channel 32 with that error falls into this branch, but channel 31 does not and
                // rethrows.
                if (errorMessage == ErrorCodeHikSdk.DvrOperationFailed.ToString() && channelIndex > 31)// the ipc channel
                {
                    FireLogWarning(e.Message);
                    return false;
                }
                // Every other failure is rethrown as a new Exception with the same message and the
                // original as InnerException, so callers see one exception type.
                throw new Exception(e.Message, e);
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        public virtual void SetConfigurationForCompression(INET_DVR_COMPRESSIONCFG compressionConfig, int channelIndex)
        {
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                int configSize = Marshal.SizeOf(typeof(NET_DVR_COMPRESSIONCFG_EX));
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(compressionConfig, pConfig, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_COMPRESSCFG_EX, channelIndex, pConfig, (uint)configSize))
                {
                    throw new Exception("Cannot set compression configuration. Error code is: " + GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        /// <summary>
        /// Writes compression parameters through NET_DVR_SetCompressionPara instead of
        /// NET_DVR_SetDVRConfig. A rejected write is logged as a warning and the change is dropped,
        /// not raised.
        /// </summary>
        public virtual bool SetConfigurationForCompression_Para(INET_DVR_COMPRESSIONCFG compressionConfig, int channelIndex)
        {
            string errorMessage = string.Empty;
            IntPtr pConfig = IntPtr.Zero;
            try
            {                
                // The buffer is sized for NET_DVR_COMPRESSION_PARA. No size is passed to the SDK
                // call, so the struct must marshal to exactly that layout.
                pConfig = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_DVR_COMPRESSION_PARA)));
                Marshal.StructureToPtr(compressionConfig, pConfig, false);

                // This SDK function takes only the session, the channel and the buffer, with no
                // command code or length argument.
                if (!HikvisionInterop.NET_DVR_SetCompressionPara(_userId, channelIndex, pConfig))
                {
                    errorMessage = GetErrorMessage();
                    string lablel = string.Empty;
                    // Channels above 32 are labelled as IP cameras numbered from 1. Channel 33
                    // becomes "IP Camera 1" and channel 32 stays "Camera 32".
                    if (channelIndex > 32)
                    {
                        lablel = string.Format("IP Camera {0}", channelIndex - 32);
                    }
                    else
                    {
                        lablel = string.Format("Camera {0}", channelIndex);
                    }

                    FireLogWarning(string.Format("Set Compression Configuration: Device rejected the parameter settings of {0}. Ignore the change!",lablel));
                }
                // True is returned whether or not the device accepted the settings. Only an
                // exception from allocation or marshaling escapes this method.
                return true;
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        public virtual void SetConfigurationForRecord_V30(INET_DVR_RECORD recordConfig, int channelIndex)
        {
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                int configSize = Marshal.SizeOf(typeof(NET_DVR_RECORD_V30));
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(recordConfig, pConfig, false);

                // On failure a camera label is built and a warning is logged. No exception is
                // thrown, so SetCameraConfig carries on to the next settings group.
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_RECORDCFG_V30, channelIndex, pConfig, (uint)configSize))
                {
                    string errorMessage = GetErrorMessage();
                    string lablel = string.Empty;
                    // Same labelling rule as the other setters: channel 40 is reported as "IP
                    // Camera 8".
                    if (channelIndex > 32)
                    {
                        lablel = string.Format("IP Camera {0}", channelIndex-32);
                    }
                    else
                    {
                        lablel = string.Format("Camera {0}", channelIndex);
                    }

                    FireLogWarning(string.Format("Set Record Configuration: {0} parameters failed. {1}", lablel, errorMessage));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        public virtual void SetConfigurationForRecord(INET_DVR_RECORD recordConfig, int channelIndex)
        {
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                // Older record layout. Unlike the V30 variant, a failure here throws instead of
                // only logging.
                int configSize = Marshal.SizeOf(typeof(NET_DVR_RECORD));
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(recordConfig, pConfig, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_RECORDCFG, channelIndex, pConfig, (uint)configSize))
                {
                    throw new Exception("Cannot set dvr record configuration. Error code is: " + GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        public virtual void SetTextOverlay_V30(List<CameraTextOverlay> overLayStrings, int channelIndex)
        {
            // The whole struct size is both the allocation length and the value stored in its size
            // field, which the SDK reads back as the struct length.
            int size = Marshal.SizeOf(typeof(NET_DVR_SHOWSTRING_V30));
            IntPtr pStrings = IntPtr.Zero;

            try
            {
                NET_DVR_SHOWSTRING_V30 stringConfig = new NET_DVR_SHOWSTRING_V30();

                stringConfig.size = (uint)size;
                // The array must be created at the full MAX_STRINGNUM_V30 length before
                // marshaling. A list longer than that makes the indexed writes below throw
                // IndexOutOfRangeException.
                stringConfig.stringInfos = new NET_DVR_SHOWSTRINGINFO[HikvisionInterop.MAX_STRINGNUM_V30];

                for (int i = 0; i < overLayStrings.Count; i++)
                {
                    CameraTextOverlay overlay = overLayStrings[i];
                    // Show, X and Y are nullable, and .Value throws InvalidOperationException when
                    // one is null. X and Y are narrowed to UInt16 unchecked, so 70000 wraps to
                    // 4464.
                    stringConfig.stringInfos[i].ShowString = (UInt16)(overlay.Show.Value ? 1 : 0);
                    stringConfig.stringInfos[i].ShowStringTopLeftX = (UInt16)overlay.X.Value;
                    stringConfig.stringInfos[i].ShowStringTopLeftY = (UInt16)overlay.Y.Value;

                    // A null text is sent as an empty string with length 0, so the entry is still
                    // written.
                    string textOverLay = overlay.Text ?? "";
                    // The recorded size is the character count, which equals the byte count only
                    // because ASCII encodes one byte per character.
                    stringConfig.stringInfos[i].StringSize = (UInt16)textOverLay.Length;
                    // Each text slot is a fixed 44-byte buffer. Unused bytes stay zero, which pads
                    // the text with zeros after the last character.
                    stringConfig.stringInfos[i].Text = new byte[44];

                    // Text longer than 44 characters does not fit and GetBytes throws
                    // ArgumentException. Characters outside ASCII are written as '?'.
                    Encoding.ASCII.GetBytes(textOverLay, 0, textOverLay.Length, stringConfig.stringInfos[i].Text, 0);
                }

                //  the non-shown payload will be set as blank
                for (int idx = overLayStrings.Count; idx < HikvisionInterop.MAX_STRINGNUM_V30; idx++)
                {
                    // Slots past the caller's list still get a 44-byte zeroed buffer, so every
                    // element has a Text array of the marshaled length.
                    string textOverLay = "";
                    stringConfig.stringInfos[idx].Text = new byte[44];

                    Encoding.ASCII.GetBytes(textOverLay, 0, textOverLay.Length, stringConfig.stringInfos[idx].Text, 0);
                }

                // Unmanaged memory is allocated only after the managed struct is fully built, so
                // exceptions from the loops above leave nothing to free.
                pStrings = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(stringConfig, pStrings, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_SHOWSTRING_V30, channelIndex, pStrings, (uint)size))
                {
                    string errorMessage = GetErrorMessage();
                    string lablel = string.Empty;
                    if (channelIndex > 32)
                    {
                        lablel = string.Format("IP Camera {0}", channelIndex - 32);
                    }
                    else
                    {
                        lablel = string.Format("Camera {0}", channelIndex);
                    }
                    // Failure here opens a modal Windows Forms message box instead of throwing or
                    // logging. The calling thread waits until the user dismisses it.
                    MessageBox.Show(string.Format("Set Text Overlay: {0} parameters failed. {1}", lablel, errorMessage),"Warning");
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pStrings);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        public virtual void SetTextOverlay(List<CameraTextOverlay> overLayStrings, int channelIndex)
        {
            // Older overlay layout. It is sized from NET_DVR_SHOWSTRING and fails by throwing, not
            // by showing a dialog.
            int size = Marshal.SizeOf(typeof(NET_DVR_SHOWSTRING));
            IntPtr pStrings = IntPtr.Zero;

            try
            {
                NET_DVR_SHOWSTRING stringConfig = new NET_DVR_SHOWSTRING();

                stringConfig.size = (uint)size;
                // Only the first overLayStrings.Count slots get a Text buffer in this variant. The
                // remaining elements keep their default values.
                stringConfig.stringInfos = new NET_DVR_SHOWSTRINGINFO[HikvisionInterop.MAX_STRINGNUM];

                for (int i = 0; i < overLayStrings.Count; i++)
                {
                    CameraTextOverlay overlay = overLayStrings[i];
                    stringConfig.stringInfos[i].ShowString = (UInt16)(overlay.Show.Value ? 1 : 0);
                    stringConfig.stringInfos[i].ShowStringTopLeftX = (UInt16)overlay.X.Value;
                    stringConfig.stringInfos[i].ShowStringTopLeftY = (UInt16)overlay.Y.Value;

                    string textOverLay = overlay.Text ?? "";
                    stringConfig.stringInfos[i].StringSize = (UInt16)textOverLay.Length;
                    stringConfig.stringInfos[i].Text = new byte[44];

                    Encoding.ASCII.GetBytes(textOverLay, 0, textOverLay.Length, stringConfig.stringInfos[i].Text, 0);
                }

                pStrings = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(stringConfig, pStrings, false);

                // A rejected overlay write throws with the SDK error text.
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_SHOWSTRING, channelIndex, pStrings, (uint)size))
                {
                    throw new Exception("Cannot set Text Overlay Configuration: " + GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pStrings);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        public virtual void SetConfigurationForPicture(INET_DVR_PICCFG pictureConfig, int channelIndex, UInt32 setcommand)
        {
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                // The size comes from the runtime type of the boxed pictureConfig, not from a
                // fixed type. Whichever picture struct the caller passes decides the buffer
                // length.
                int configSize = Marshal.SizeOf(pictureConfig);
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(pictureConfig, pConfig, false);

                // The command code is the caller's, so the struct passed in must match that
                // command's expected layout.
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, setcommand, channelIndex, pConfig, (uint)configSize))
                {
                    // A failure is logged as a warning and the method returns normally.
                    FireLogWarning("Cannot set picture configuration: " + GetErrorMessage());                    
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }
        /// <summary>
        /// Writes the video input effect struct for one channel, sizing the buffer from the passed
        /// value. A rejected write is logged, not thrown.
        /// </summary>
        public virtual void SetConfigForVideoInputEffect(NET_DVR_VIDEO_INPUT_EFFECT config, int channelIndex)
        {
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                int configSize = Marshal.SizeOf(config);
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(config, pConfig, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_VIDEO_INPUT_EFFECT, channelIndex, pConfig, (uint)configSize))
                {
                    FireLogWarning("Cannot set NET_DVR_VIDEO_INPUT_EFFECT configuration: " + GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        public virtual void SetConfigurationForPtz_V30(INET_DVR_DECODERCFG ptzConfig, int channelIndex)
        {
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                // The buffer is sized for NET_DVR_DECODERCFG_V30, so the struct passed in has to
                // marshal to that layout.
                int configSize = Marshal.SizeOf(typeof(NET_DVR_DECODERCFG_V30));
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(ptzConfig, pConfig, false);

                // A PTZ failure throws. This is the exception that can end SetCameraConfig before
                // the text overlay step.
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_DECODERCFG_V30, channelIndex, pConfig, (uint)configSize))
                {
                    throw new Exception(string.Format("Cannot set ptz configuration. DVR Error message: {0}", GetErrorMessage()));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        public virtual void SetConfigurationForPtz(INET_DVR_DECODERCFG ptzConfig, int channelIndex)
        {
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                // Older PTZ layout, sized from NET_DVR_DECODERCFG and sent with the matching
                // non-V30 command.
                int configSize = Marshal.SizeOf(typeof(NET_DVR_DECODERCFG));
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(ptzConfig, pConfig, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_DECODERCFG, channelIndex, pConfig, (uint)configSize))
                {
                    throw new Exception(string.Format("Cannot set ptz configuration. DVR Error message: {0}", GetErrorMessage()));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        public virtual void SetConfigurationForNetwork_V30(INET_DVR_NETCFG networkConfig)
        {
            // Network settings are device-wide, so channel 0 is passed. A failure throws with the
            // SDK error text.
            int configSize = Marshal.SizeOf(typeof(NET_DVR_NETCFG_V30));
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(networkConfig, pConfig, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_NETCFG_V30, 0, pConfig, (uint)configSize))
                {
                    throw new Exception("Cannot set network configuration: " + GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        public virtual void SetConfigurationForNetwork(INET_DVR_NETCFG networkConfig)
        {
            // Older network layout with the non-V30 command. Channel 0 and the throw-on-failure
            // rule are the same as in the V30 setter.
            int configSize = Marshal.SizeOf(typeof(NET_DVR_NETCFG));
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(networkConfig, pConfig, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_NETCFG, 0, pConfig, (uint)configSize))
                {
                    throw new Exception("Cannot set network configuration: " + GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        public virtual void SetConfigurationForNetworkNfs(NET_DVR_NFSCFG nfsConfig)
        {
            // NFS settings are written for channel 0. A failure throws, which stops
            // SetNetworkConfig before the main network write.
            int configSize = Marshal.SizeOf(typeof(NET_DVR_NFSCFG));
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(nfsConfig, pConfig, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_NFSCFG, 0, pConfig, (uint)configSize))
                {
                    throw new Exception("Cannot set NFS configuration: " + GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        public virtual void SetConfigurationForNetworkAdvanced(NET_DVR_NETAPPCFG networkAdvConfig)
        {
            // Advanced network application settings, device-wide on channel 0. A failure throws
            // with the same message text as the main network setter.
            int configSize = Marshal.SizeOf(typeof(NET_DVR_NETAPPCFG));
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(networkAdvConfig, pConfig, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_NETAPPCFG, 0, pConfig, (uint)configSize))
                {
                    throw new Exception("Cannot set network configuration: " + GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        public virtual void SetConfigurationForDdns(INET_DVR_DDNSPARA networkDdnsExConfig)
        {
            // Extended DDNS layout, sized from NET_DVR_DDNSPARA_EX. Unlike the V30 DDNS setter, a
            // failure throws.
            int configSize = Marshal.SizeOf(typeof(NET_DVR_DDNSPARA_EX));
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(networkDdnsExConfig, pConfig, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_DDNSCFG_EX, 0, pConfig, (uint)configSize))
                {
                    throw new Exception("Cannot set Extended DDNS configuration: " + GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        public virtual void SetConfigurationForDdns_V30(INET_DVR_DDNSPARA networkDdnsConfig)
        {             
            // The V30 DDNS setter only logs on failure. That is why SetNetworkConfig keeps going
            // after a rejected DDNS write.
            int configSize = Marshal.SizeOf(typeof(NET_DVR_DDNSPARA_V30));
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(networkDdnsConfig, pConfig, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_DDNSCFG_V30, 0, pConfig, (uint)configSize))
                {
                    FireLogWarning("Cannot set DDNS configuration: " + GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        public virtual void SetConfigurationForNetworkEmail_V30(INET_DVR_EMAILCFG networkEmailConfig)
        {
            // V30 email settings. A failure throws, which ends SetNetworkConfig before NFS and the
            // main network settings.
            int configSize = Marshal.SizeOf(typeof(NET_DVR_EMAILCFG_V30));
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(networkEmailConfig, pConfig, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_EMAILCFG_V30, 0, pConfig, (uint)configSize))
                {
                    throw new Exception("SDK call failed - Can't set network configuration: " + GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        public virtual void SetConfigurationForNetworkEmail(INET_DVR_EMAILCFG networkEmailConfig)
        {
            // The older email layout is sent with the EMAILPARACFG command, not a plain EMAILCFG
            // one.
            int configSize = Marshal.SizeOf(typeof(NET_DVR_EMAILCFG));
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(networkEmailConfig, pConfig, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_EMAILPARACFG, 0, pConfig, (uint)configSize))
                {
                    throw new Exception("SDK call failed - Can't set network configuration: " + GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        public virtual void SetConfigurationForNetworkNtp(NET_DVR_NTPPARA networkNtpConfig)
        {
            // NTP is sized from NET_DVR_NTPPARA and written for channel 0.
            int configSize = Marshal.SizeOf(typeof(NET_DVR_NTPPARA));
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(networkNtpConfig, pConfig, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_NTPCFG, 0, pConfig, (uint)configSize))
                {
                    // An NTP failure is only logged, with a hint about the server entry, so the
                    // caller is never stopped by a bad NTP setting.
                    FireLogWarning("SDK call failed - Can't set network NTP configuration: " + GetErrorMessage() +" You may have entered an invalid NTP server.");
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        protected virtual void SetConfigurationForAlarmIn_V30(INET_DVR_ALARMINCFG alarmInConfig, int alarmInNumber)
        {
            // The alarm input number is used as the channel argument exactly as given.
            // SetInputAlarms passes list indices starting at 0.
            int configSize = Marshal.SizeOf(typeof(NET_DVR_ALARMINCFG_V30));
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(alarmInConfig, pConfig, false);

                // A rejected alarm input write throws. In SetInputAlarms this skips the remaining
                // changed entries.
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_ALARMINCFG_V30, alarmInNumber, pConfig, (uint)configSize))
                {
                    throw new Exception("SDK call failed - Can't set alarm input configuration: " + GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        protected virtual void SetConfigurationForAlarmIn(INET_DVR_ALARMINCFG alarmInConfig, int alarmInNumber)
        {
            // Older alarm input layout with the non-V30 command. It throws on failure like the V30
            // variant.
            int configSize = Marshal.SizeOf(typeof(NET_DVR_ALARMINCFG));
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(alarmInConfig, pConfig, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_ALARMINCFG, alarmInNumber, pConfig, (uint)configSize))
                {
                    throw new Exception("SDK call failed - Can't set alarm input configuration: " + GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        protected virtual void SetConfigurationForAlarmOut_V30(INET_DVR_ALARMOUTCFG alarmOutConfig, int alarmOutNumber)
        {
            // The alarm output number is passed as the channel argument unchanged. SetOutputAlarms
            // supplies list indices from 0.
            int configSize = Marshal.SizeOf(typeof(NET_DVR_ALARMOUTCFG_V30));
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(alarmOutConfig, pConfig, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_ALARMOUTCFG_V30, alarmOutNumber, pConfig, (uint)configSize))
                {
                    throw new Exception("SDK call failed - Can't set Alarm Output configuration: " + GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        protected virtual void SetConfigurationForAlarmOut(INET_DVR_ALARMOUTCFG alarmOutConfig, int alarmOutNumber)
        {
            // Older alarm output layout. A failure throws with the SDK error text.
            int configSize = Marshal.SizeOf(typeof(NET_DVR_ALARMOUTCFG));
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(alarmOutConfig, pConfig, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_ALARMOUTCFG, alarmOutNumber, pConfig, (uint)configSize))
                {
                    throw new Exception("SDK call NET_DVR_ALARMOUTCFG failed: " + GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        protected virtual void SetConfigurationForNotifications(INET_DVR_NOTIFICATIONS notificationConfig)
        {
            // Exception-notification settings are device-wide on channel 0. The size comes from
            // NotificationConfig, so the struct passed in must match that layout.
            int configSize = Marshal.SizeOf(typeof(NotificationConfig));
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(notificationConfig, pConfig, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_EXCEPTIONCFG, 0, pConfig, (uint)configSize))
                {
                    throw new Exception("SDK call failed - Can't set notification configuration: " + GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        protected virtual void SetConfigurationForNotifications_V30(INET_DVR_NOTIFICATIONS notificationConfig)
        {
            // The V30 notification variant is sized from NotificationConfig_V30 and uses the V30
            // exception command. It throws on failure.
            int configSize = Marshal.SizeOf(typeof(NotificationConfig_V30));
            IntPtr pConfig = IntPtr.Zero;
            try
            {
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(notificationConfig, pConfig, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_EXCEPTIONCFG_V30, 0, pConfig, (uint)configSize))
                {
                    throw new Exception("SDK call failed - Can't set notification configuration: " + GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        public virtual void SetConfigurationForSerial(NET_DVR_RS232CFG serialConfig)
        {
            // Serial port settings for channel 0. A failure is logged as a warning, not thrown.
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                int configSize = Marshal.SizeOf(typeof(NET_DVR_RS232CFG));
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(serialConfig, pConfig, false);
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_RS232CFG, 0, pConfig, (uint)configSize))
                {
                    FireLogWarning(string.Format("SDK call failed - Can't set serial configuration: {0}", GetErrorMessage()));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }

        // wrapper for NET_DVR_SetDVRConfig
        public virtual void SetConfigurationForPos(NET_DVR_FRAMEFORMAT_V30 PosConfig)
        {
            IntPtr pConfig = IntPtr.Zero;

            try
            {
                int configSize = Marshal.SizeOf(typeof(NET_DVR_FRAMEFORMAT_V30));
                pConfig = Marshal.AllocHGlobal(configSize);
                Marshal.StructureToPtr(PosConfig, pConfig, false);

                // POS frame formats go through NET_DVR_ClientSetframeformat, which takes no
                // command code or length. A false return throws with the SDK error text.
                if (!HikvisionInterop.NET_DVR_ClientSetframeformat(_userId, pConfig))
                {
                    throw new Exception(string.Format("SDK call failed - Can't set POS configuration: {0}", GetErrorMessage()));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pConfig);
            }
        }
        #endregion

        #region Public Methods
        #endregion

    }


}
