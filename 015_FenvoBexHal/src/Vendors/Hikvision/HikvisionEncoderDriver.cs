using System;
using System.Runtime.InteropServices;


namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionEncoderDriver : HikvisionDriver
    {
        #region Constants

        public const int MaxExportSpeed = 48000;
        public const DeviceType Type = DeviceType.EncoderHikvision;

        #endregion

        public HikvisionEncoderDriver(Device device)
            : base(device)
        {
           //Supported max channel is 16
            _maxChannels = 16;

            //Encoder default camera. All channels are cameras.
            _defaultCameras = 16;

            _maxOutputAlarms = 1;
            _maxInputAlarms = 4;

            SetSupportedFeatures();

            // A video server as the DVS: its configuration is read and kept as the DVS's.
            _configurationDevice = new DVSRxUConfigurationDeviceInterop(device.Type, this);
        }

        

        /// <summary>
        /// Defines all the supported device features.
        /// </summary>
        private void SetSupportedFeatures()
        {
            // The capabilities object is shared with the device, so later changes to
            // _deviceCapabilities are seen through _device.Capabilities.
            _deviceCapabilities = new DeviceCapabilities();
            _device.Capabilities = _deviceCapabilities;

            // Port 8000 is used only when the device has no connection to take a port from.
            _deviceCapabilities.DefaultPort = 8000; // Setting to be used when a device has no connections to use as a default.
            _deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] {VideoStreamingProtocol.Tcp, VideoStreamingProtocol.Udp};
            _deviceCapabilities.AudioInputs = 1;
            _deviceCapabilities.MaxCommandControlConnections = 128;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 24;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 24;
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 6;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 24;
            _deviceCapabilities.MaxUserNameLength = 20;
            _deviceCapabilities.MaxPasswordLength = 20;
            _deviceCapabilities.Live = true;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveStop = true;
            _deviceCapabilities.LiveLocalRecording = true;
            _deviceCapabilities.PtzDigitalLiveSupported = true;
            _deviceCapabilities.ConfigurationGet = true;
            _deviceCapabilities.ConfigurationSet = true;
            _deviceCapabilities.ConfigurationFileDownload = true;
            _deviceCapabilities.ConfigurationFileUpload = true;
            _deviceCapabilities.ConfigurationFileExtension = new string[] { "cfg" };
            _deviceCapabilities.FirmwareUpgrade = true;
            _deviceCapabilities.FirmwareFileExtension = new string[] { "dav" };
            _deviceCapabilities.Reboot = true;
            _deviceCapabilities.IsEncoder = true;


        }

        /// <summary>
        /// Reboot the device
        /// </summary>
        public override void RebootDevice()
        {
            // Make the device call
            if (!HikvisionInterop.NET_DVR_RebootDVR(_userId))
            {
                throw new Exception("SDK call failed");
            }
            // Always fire log info even if device disconnects
            FireLogInfo("Rebooting Encoder");
            // Always fire the command completed event, even if device disconnects (Indicates command is sent)
            FireCommandCompleted(this, Command.Reboot);
        }


        public override void ConnectSync()
        {
            // Allocate out buffer
            IntPtr ptrDeviceInfo = IntPtr.Zero;

            try
            {
                System.ComponentModel.CancelEventArgs cancel = new System.ComponentModel.CancelEventArgs();
                FireDeviceConnecting(Device, ConnectionType.CommandAndControl, cancel);
                if (cancel.Cancel == true)
                {
                    // A handler that sets Cancel stops the connect before any memory is allocated
                    // or login is tried.
                    return;   // cancelled
                }

                DeviceInfo devInfo = new DeviceInfo();
                // The SDK writes device info into this unmanaged buffer during login, and it must
                // be freed in the finally block.
                ptrDeviceInfo = Marshal.AllocHGlobal(Marshal.SizeOf(devInfo));
                Marshal.StructureToPtr(devInfo, ptrDeviceInfo, false);

                string deviceAddress = string.Empty;
                int devicePort = 0;

                try
                {
                    // do ddns operations if ddns is enabled.
                    ResolveDdnsConnection(Device.Address, Device.Port, Device.UserName, Device.Password, out deviceAddress, out devicePort);
                }
                catch (Exception x)
                {
                    FireLogWarning(x.Message);
                }

                // Runs even when the DDNS lookup above failed and only a warning was logged, so
                // deviceAddress may still be the empty string here.
                deviceAddress = ResolveDeviceAddress(deviceAddress);

                // Connect to DVR
                _userId = HikvisionInterop.NET_DVR_Login(deviceAddress, Device.Port, Device.UserName, Device.Password, ptrDeviceInfo);

                // A negative user id means the login failed, and the exception is caught below and
                // reported as a connect failure.
                if (_userId < 0)
                {
                    throw new Exception(string.Format(CoordinatorText.GetText(TextId.HikvisionCommonCouldNotConnectToDevice), Device.Title));
                }

                // Get configuration for encoder
                DeviceConfig configDevice = GetConfigurationForDevice();
                if (configDevice != null)
                {
                    Device.FirmwareVersion = GetFirmwareVersion(configDevice);
                    Device.SerialNumber = configDevice.SerialNumber;

                    //Serial number example: ED60603812AWR4548963
                    if (Device is Encoder)
                    {
                        Device.Model = GetModelEncoder(Device.SerialNumber);
                    }
                    else
                    {
                        Device.Model = DeviceTypeConverter.GetDisplayText(Device.Type);
                    }

                    // The channel count read from the device replaces the default of 16 before the
                    // V-Stream is added and the camera list is built.
                    _defaultCameras = configDevice.ChannelCount;

                    ValidateSerialNumber();
                }

                // We need one additional camera that is the V-Stream
                bool showZeroChannel = false;
                if (_deviceCapabilities.VStream)
                {
                    // VStream adds one camera after the physical channels, so with 16 channels the
                    // count becomes 17 and the V-Stream sits at index 16, the last one.
                    _defaultCameras++;
                }

                // Reset Camera List
                AddDefaultCameras(_defaultCameras);
                AddDefaultCameraData();
                Device.CamerasFoundInDevice = _defaultCameras;

                for (int i = 0; i < _defaultCameras; i++)
                {
                    // Stops if the camera list holds fewer entries than _defaultCameras, so
                    // indexing Device.Cameras never goes out of range.
                    if (i >= Device.Cameras.Count)
                    {
                        break;
                    }

                    // Show the zero channel when stream is virtual. V-Stream is created at end when using virtual stream.
                    if (_deviceCapabilities.VStream && i == _defaultCameras - 1)
                    {
                        showZeroChannel = Convert.ToBoolean(GetZeroChannelConfig().Enabled);
                        Device.Cameras[i].Title = "V-Stream";
                        Device.Cameras[i].IsVirtualStream = true;

                        //IF VSTREAM DOESN"T SHOW CONFIG OPTIONS. REMOTE PLAYBACK ALSO HAS NO OPTIONS
                        Device.Cameras[i].Capabilities.SupportsConfiguration = false;
                        Device.Cameras[i].Capabilities.SupportsPtz = false;
                        Device.Cameras[i].Capabilities.PlaybackStreams = 0;
                        // The V-Stream camera stays in the list but is hidden unless the device
                        // reports the zero channel as enabled.
                        Device.Cameras[i].IsVisible = showZeroChannel;
                    }
                    else
                    {
                        // Channel numbers passed to the device start at 1, so camera index 0 reads
                        // channel 1.
                        var pictureConfig = GetConfigurationForPicture_V30(i + 1);
                        Device.Cameras[i].Title = pictureConfig.ChannelName;
                    }
                }

                _isConnected = true;
                FireDeviceConnected(Device, ConnectionType.CommandAndControl);
            }
            catch (Exception)
            {
                // Any failure during connect, including a failed login or config read, is reported
                // through FireException and never thrown to the caller, and _isConnected is left
                // unchanged.
                FireException(new Exception(string.Format("Failed to connect encoder {0}", Device.Address)));
            }
            finally
            {
                //// Release memory
                Marshal.FreeHGlobal(ptrDeviceInfo);
            }
        }
       

        /// <summary>
        /// Tests the entered credentials for the device. Called from the Hal Reporting page in the Administration tool when Test Credentials is called.
        /// </summary>
        /// <returns>True if connection is successful</returns>        
        public override bool TestCredentialsSync()
        {
            //Makes sure you can connect to the device to test credentials
            if (!TestConnectionSync())
            {
                return false;
            }

            int loginStatus = -1;
            string deviceAddress = string.Empty;
            
            IntPtr ptrDeviceInfo = IntPtr.Zero;

            try
            {
                DeviceInfo devInfo = new DeviceInfo();
                ptrDeviceInfo = Marshal.AllocHGlobal(Marshal.SizeOf(devInfo));
                Marshal.StructureToPtr(devInfo, ptrDeviceInfo, false);

                // do ddns operations if ddns is enabled. no exception expected as we have already connected to the server.
               int devicePort;
                // Port 80 is passed to the DDNS lookup, and the port it returns is not used for
                // the login.
                ResolveDdnsConnection(Device.Address, 80, Device.UserName, Device.Password, out deviceAddress,                    out devicePort);

                deviceAddress = ResolveDeviceAddress(deviceAddress);

                // Connect to DVR
                loginStatus = HikvisionInterop.NET_DVR_Login(deviceAddress, Device.Port, Device.UserName, Device.Password, ptrDeviceInfo);
                if (loginStatus >= 0)
                {
                    // The session opened only for the test is logged out at once, so it holds no
                    // connection on the device.
                    HikvisionInterop.NET_DVR_Logout(loginStatus);
                    return true;
                }
            }
            catch (Exception)
            {
                // swallow exception
            }
            finally
            {
                //// Release memory
                Marshal.FreeHGlobal(ptrDeviceInfo);
            }

            return false;
        }

       
    }
}
