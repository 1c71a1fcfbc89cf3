/*
 * Drives a networked video recorder over its HTTP ISAPI interface. Connecting fetches device info,
 * then the analog and IP channel lists, and turns each channel into a Camera that later calls find
 * by number. Every request goes through SendHttpCommand, whose credentials SetupHttpRequest
 * builds. SetupHttpRequest reads the EncryptPassword flag that TestCredentialsSync leaves on the
 * shared capabilities object. PTZ, focus, iris and preset calls serialize small XML bodies and PUT
 * them. Searches run on the thread pool and page through results until the device stops answering
 * "MORE".
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using FenvoBex.Hal.Vendors.Hikvision;
using FenvoBex.Hal.Vendors.Hikvision.IsApi;
using System.Globalization;
using System.Net.Sockets;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Builds every request URL from _device.Address and _device.HttpPort. _device.Capabilities is
    /// the object set up in the constructor, so the EncryptPassword flag written during the
    /// credential test applies to all later requests.
    /// </summary>
    public class HikVisionISAPIDriver : HikvisionNetraDriver
    {
        public const DeviceType Type = DeviceType.TvIsApi;
        /// <summary>
        /// Scales the UI speed scale into the device's movement value: the top speed 7 from
        /// PtzSpeeds becomes 7 * 14 = 98, and speed 1 becomes 14.
        /// </summary>
        private const int speedMultiplier = 14;
        /// <summary>
        /// One-second timeout for the PTZ, focus, iris and preset requests; connection and info
        /// requests pass 5000 ms and searches 30000 ms.
        /// </summary>
        private const int timeOutInMs = 1000;

        #region Connection

        /// <summary>
        /// The base class must have set _device before SetSupportedFeatures runs, because that
        /// method assigns the new capabilities object straight onto it.
        /// </summary>
        public HikVisionISAPIDriver(Device device)
            : base(device)
        {
            SetSupportedFeatures();
        }

        private void SetSupportedFeatures()
        {
            _deviceCapabilities = new DeviceCapabilities();
            // The device holds a reference to this same object, so every value set below, and
            // EncryptPassword when it is flipped later, is seen through _device.Capabilities.
            _device.Capabilities = _deviceCapabilities;

            //general
            _deviceCapabilities.MaxCommandControlConnections = 256;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 256;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 256;
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 64;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 256;
            _deviceCapabilities.IpCamerasStartingIndex = 33;
            _deviceCapabilities.DefaultPort = 8000;
            _deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] { VideoStreamingProtocol.Tcp, VideoStreamingProtocol.Udp, VideoStreamingProtocol.Multicast };
            _deviceCapabilities.MaxUserNameLength = 16;
            _deviceCapabilities.MaxPasswordLength = 16;

            //playback
            _deviceCapabilities.PlaybackFastForwardSpeeds = new float[] { 1f, 2f, 4f, 8f };
            // The default index points into the array above: index 1 selects 2f.
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFile = new float[] { 1f, 2f, 4f, 8f };
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFileDefaultIndex = 1;
            _deviceCapabilities.PlaybackRewindSpeeds = new float[] { 1f, 2f, 4f };
            _deviceCapabilities.PlaybackRewindSpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1f, 0.5f, 0.25f, 0.125f, 0.0625f };
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackBandwidthsKbps = new int[] { 1024 };
            _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 0;


            _deviceCapabilities.LiveBandwidthsKbps = new int[] { 1024 };
            _deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 0;

            //live
            _deviceCapabilities.Live = true;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveStop = true;
            _deviceCapabilities.PosMode = PosMode.InBand | PosMode.OutOfBand;

            //playback
            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            _deviceCapabilities.PlaybackFramePrevious = true;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.PlaybackSeek = true;
            _deviceCapabilities.LiveLocalRecording = true;

            //ptz
            _deviceCapabilities.PtzPresets = 127;
            _deviceCapabilities.PtzSpeeds = new int[] { 1, 2, 3, 4, 5, 6, 7 };
            // Index 5 of PtzSpeeds selects speed 6, which Ptz* calls scale to 6 * 14 = 84.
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
            _deviceCapabilities.PtzToursPlaying = true;
            _deviceCapabilities.PtzToursRecording = true;
            _deviceCapabilities.PtzCombined = true;
            _deviceCapabilities.PtzAutoFocus = true;

            _deviceCapabilities.AudioInputs = 16;
            _deviceCapabilities.AudioOutputs = 1;
            _deviceCapabilities.DigitalOutputs = 4;

            //settings
            _deviceCapabilities.ConfigurationGet = true;
            _deviceCapabilities.ConfigurationSet = false; //needs to be done through webpage
            _deviceCapabilities.ConfigurationByWebPageOnly = true;
            _deviceCapabilities.ConfigurationFileDownload = true;
            _deviceCapabilities.ConfigurationFileUpload = true;
            _deviceCapabilities.ConfigurationFileExtension = new string[] { "cfg" };
            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.DiskAnalysis = true;
            _deviceCapabilities.CameraAnalysis = true;
            _deviceCapabilities.FirmwareUpgrade = true;
            _deviceCapabilities.ExportProgress = true;
            _deviceCapabilities.FirmwareFileExtension = new string[] { "dav" };
            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportSnapshotsFromFile = true;
            _deviceCapabilities.ExportSnapshotsFromDevice = true;
            _deviceCapabilities.ExportVideoProgressUpdates = false;
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "mp4", "video" };
            _deviceCapabilities.SearchForAlarms = true;
            _deviceCapabilities.SearchForOther = true;
            _deviceCapabilities.SearchForMotion = true;
            _deviceCapabilities.SearchForText = true;
            _deviceCapabilities.SearchAnalyticsPixelChanges = true;
            _deviceCapabilities.LiveStreams = 2;
            _deviceCapabilities.PlaybackStreams = 2;
            _deviceCapabilities.VStream = true;
            _deviceCapabilities.Reboot = true;
            _deviceCapabilities.IsDvr = true;
            _deviceCapabilities.IsNvr = true;
            _deviceCapabilities.ConfigurationFactoryDefaults = false;
            _deviceCapabilities.VideoContentAnalytics = true;
            _deviceCapabilities.SupportsMultiStream = true;
            _deviceCapabilities.SupportNetworkStatistics = true;
        }

        /// <summary>
        /// Probes the device-info endpoint to learn which credential form the device accepts. On a
        /// 401 with plain credentials it sets EncryptPassword and retries once, so at most two
        /// requests are made. A second 401 resets the flag to false and returns false. Any other
        /// protocol error, transport error or exception returns false without changing the flag.
        /// </summary>
        public override bool TestCredentialsSync()
        {

            try
            {
                // Only success or failure matters here; the response body is discarded.
                SendHttpCommand(_device, CommandToString(ISAPICommand.DeviceInfo), "", 5000, "GET");
            }
            catch (System.Net.WebException ex)
            {
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    HttpWebResponse response = ex.Response as HttpWebResponse;
                    if (response.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        // The flag chooses plain or EncodePassword-transformed credentials in
                        // SetupHttpRequest, so flipping it before the recursive call changes what
                        // the retry sends.
                        if ((_device.Capabilities.EncryptPassword) == false)
                        {
                            _device.Capabilities.EncryptPassword = true;
                            return TestCredentialsSync();
                        }
                        else
                        {
                            // Restores plain credentials so the next attempt starts from the
                            // unencoded form again.
                            _device.Capabilities.EncryptPassword = false;
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs synchronously. Any failure to fetch or deserialize device info throws out of here
        /// before the device or cameras are touched, and no connected event is raised.
        /// </summary>
        public override void ConnectSync()
        {
            // Only the side effect is used: the EncryptPassword flag this leaves set decides the
            // credentials of every request that follows.
            TestCredentialsSync();
            string command = CommandToString(ISAPICommand.DeviceInfo);
            string strRet = SendHttpCommand(_device, command, "", 5000, "GET");
            var devInfo = (IsApi.DeviceInfo)ConfigUtilities.GetDeserializedObjectFromXml(typeof(IsApi.DeviceInfo), strRet);

            _device.SerialNumber = devInfo.serialNumber;
            _device.Model = devInfo.model;
            // Joins version and release date with a single space, so a missing release date leaves
            // a trailing space.
            _device.FirmwareVersion = string.Format("{0} {1}", devInfo.firmwareVersion, devInfo.firmwareReleasedDate);
            _device.MacAddress = devInfo.macAddress;
            _device.IsConnected = true;
            _device.Manufacturer = "Lorreria";

            // Analog channels are registered before IP channels, and both finish before
            // _isConnected and the connected event, so listeners find the camera list already
            // filled.
            GetAnalogChannels();
            GetIpChannels();
            _isConnected = true;
            FireDeviceConnected(Device, ConnectionType.CommandAndControl);
        }

        /// <summary>
        /// Fetches the IP channel list and registers or updates one camera per entry. Any exception
        /// stops the loop silently, so channels after a bad entry are skipped and earlier ones stay
        /// registered.
        /// </summary>
        private void GetIpChannels()
        {
            try
            {
                string command = CommandToString(ISAPICommand.IpChannels);
                string strRet = SendHttpCommand(_device, command, "", 5000, "GET");
                var list = (InputProxyChannelList)ConfigUtilities.GetDeserializedObjectFromXml(typeof(InputProxyChannelList), strRet);
                foreach (var channel in list.InputProxyChannel)
                {
                    AddIpCamera(channel);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern for analog inputs: a failed request, a failed parse or a bad entry ends the
        /// loop silently and leaves the cameras added so far.
        /// </summary>
        private void GetAnalogChannels()
        {
            try
            {
                string command = CommandToString(ISAPICommand.AnalogChannels);
                string strRet = SendHttpCommand(_device, command, "", 5000, "GET");
                var list = (VideoInputChannelList)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VideoInputChannelList), strRet);
                foreach (var channel in list.VideoInputChannel)
                {
                    AddAnalogCamera(channel);
                }
            }
            catch
            {
            }
        }

        private void AddAnalogCamera(VideoInputChannelListVideoInputChannel channel)
        {
            int number = 0;
            // A non-numeric id leaves number at 0, so such channels all map onto camera 0.
            int.TryParse(channel.id, out number);
            bool enabled = true;
            if (channel.videoInputEnabled != null)
            {
                // bool.TryParse writes false on failure, so a present but unparseable enable value
                // marks the camera disabled; when the element is absent the camera stays enabled.
                bool.TryParse(channel.videoInputEnabled[0].Value, out enabled);
            }

            // Looking up the existing camera first lets a reconnect update titles and state in
            // place instead of adding duplicates.
            var camera = this.GetCamera(number);
            if (camera == null)
            {
                camera = new Camera();
                camera.Device = Device;
                camera.Number = number;
                // GetCamera finds cameras by Slot: this driver's slots are the ISAPI channel ids.
                camera.Slot = number;
                var cameraData = new CameraData(this);
                CameraDataAdd(camera, cameraData);
                this.Device.Cameras.Add(camera);
            }

            camera.Title = channel.name;
            camera.IsEnabled = enabled;
            camera.IsVisible = enabled;
        }

        /// <summary>
        /// Registers or updates an IP-proxied channel, copying the first source port descriptor's
        /// address and manage port into the camera. An empty descriptor array throws, and
        /// GetIpChannels swallows the exception.
        /// </summary>
        private void AddIpCamera(InputProxyChannelListInputProxyChannel channel)
        {
            int number = 0;
            int.TryParse(channel.id, out number);
            var camera = this.GetCamera(number);
            if (camera == null)
            {
                camera = new Camera();
                camera.Number = number;
                camera.Slot = number;
                camera.Device = this.Device;
                var cameraData = new CameraData(this);
                CameraDataAdd(camera, cameraData);
                this.Device.Cameras.Add(camera);
            }
            camera.Title = channel.name;
            camera.Address = channel.sourceInputPortDescriptor[0].ipAddress;
            var port = 8000;
            int.TryParse(channel.sourceInputPortDescriptor[0].managePortNo, out port);
            camera.Port = port;
            camera.IsIpCamera = true;
            camera.IsVisible = true;
            camera.IsEnabled = true;
        }

        /// <summary>
        /// Prefixes the enum's name attribute with "ISAPI/", giving a relative path that
        /// SendHttpCommand appends after host and port.
        /// </summary>
        private string CommandToString(ISAPICommand command)
        {
            return string.Format("{0}/{1}", "ISAPI", ConfigUtilities.GetNameAttributeFromEnum(command));
        }

        /// <summary>
        /// Produces "ISAPI/&lt;ptz name&gt;/&lt;camera&gt;/continuous", the continuous-movement
        /// path that SendPtzCommand PUTs pan/tilt/zoom XML to.
        /// </summary>
        private string PtzCommandToString(ISAPICommand command, int cameraNumber)
        {
            return string.Format("{0}/{1}/{2}/continuous", "ISAPI", ConfigUtilities.GetNameAttributeFromEnum(command), cameraNumber);
        }

        /// <summary>
        /// The middle segment always comes from AnalogChannels, whichever command is passed; the
        /// command only supplies the last segment. For camera 2 with PtzFocus this gives
        /// "ISAPI/&lt;analog name&gt;/2/&lt;focus name&gt;".
        /// </summary>
        private string FocusIrisCommandToString(ISAPICommand command, int cameraNumber)
        {
            return string.Format("{0}/{1}/{2}/{3}", "ISAPI", ConfigUtilities.GetNameAttributeFromEnum(ISAPICommand.AnalogChannels), cameraNumber, ConfigUtilities.GetNameAttributeFromEnum(command));
        }

        /// <summary>
        /// With isGoto the preset path gets "/goto" appended: camera 1, preset 5 becomes
        /// ".../1/presets/5/goto". Without it the bare preset path is used, which receives a preset
        /// definition.
        /// </summary>
        private string PtzPresetCommandToString(ISAPICommand command, int cameraNumber, int presetNumber, bool isGoto)
        {
            return string.Format("{0}/{1}/{2}/presets/{3}", "ISAPI", ConfigUtilities.GetNameAttributeFromEnum(ISAPICommand.Ptz), cameraNumber, isGoto ? presetNumber.ToString() + "/goto" : presetNumber.ToString());
        }

        private string StreamingCommandToString(ISAPICommand command, int cameraNumber)
        {
            // Channel ids here are camera * 100 + 1, so camera 3 requests picture channel 301;
            // BuildSearchString uses the same formula for track ids.
            return string.Format("{0}/{1}/{2}/picture", "ISAPI", ConfigUtilities.GetNameAttributeFromEnum(command), (cameraNumber * 100) + 1);
        }

        /// <summary>
        /// Turns a credential into a derived character string used when EncryptPassword is on. It
        /// first folds the characters into a numeric key, then writes that key's decimal digits out
        /// as shifted characters. An empty input returns an empty string.
        /// </summary>
        private string EncodePassword(string value)
        {
            StringBuilder chalStr = new StringBuilder();
            int length = value.Length;

            if (length == 0)
            {
                return string.Empty;
            }

            long encodeKey = 0;

            for (int ix = 0; ix < value.Length; ix++)
            {
                // Each character is weighted by its one-based position and then XORed with that
                // position. For "ab": ('a' 97 * 1) ^ 1 = 96, plus ('b' 98 * 2) ^ 2 = 198, giving
                // 294.
                encodeKey = encodeKey + ((value[ix] * (ix + 1)) ^ (ix + 1));
            }

            // The modulus is 2^32, so the product is cut to its low 32 bits, and chalKey holds at
            // most ten decimal digits.
            long hexKey = (encodeKey * 1751873395) % 4294967296;
            string chalKey = string.Format("{0}", hexKey);

            int c = 0;

            // Each decimal digit is shifted into a different character range by its band: '0'–'2',
            // '3'–'4', '5'–'6' and '7'–'8' each get their own offset, and '9' is kept. Digit '0'
            // (48) plus 'B' (66) gives 114.
            for (int ix = 0; ix < chalKey.Length; ix++)
            {
                if (chalKey[ix] < '3')
                {
                    c = chalKey[ix] + 'B';
                }
                else if (chalKey[ix] < '5')
                {
                    c = chalKey[ix] + '/';
                }
                else if (chalKey[ix] < '7')
                {
                    c = chalKey[ix] + '>';
                }
                else if (chalKey[ix] < '9')
                {
                    c = chalKey[ix] + '!';
                }
                else
                {
                    c = chalKey[ix];
                }

                // Every shifted value stays below 128, so Convert.ToByte succeeds and the ASCII
                // decode yields exactly one character per digit.
                chalStr.Append(System.Text.ASCIIEncoding.ASCII.GetChars(new byte[] { Convert.ToByte(c) })[0]);
            }

            return chalStr.ToString();
        }

        /// <summary>
        /// Sends one request and returns the response body with its namespace declarations removed,
        /// ready for ConfigUtilities deserialization. HttpWebRequest.GetResponse throws
        /// WebException for non-success statuses, so callers see HTTP errors as exceptions.
        /// TestCredentialsSync depends on that to detect 401.
        /// </summary>
        private string SendHttpCommand(Device device, string command, string postData = "", int timeout = 5000, string method = "GET")
        {
            var strRet = string.Empty;
            string commandStr = string.Empty;
            var ipAddress = device.Address;
            var port = device.Port;
            IPAddress deviceIpAddress;
            // A host that is not an IP literal goes through DDNS resolution and
            // ResolveDeviceAddress before the URL is built; IP literals are used as given.
            if (!IPAddress.TryParse(ipAddress, out deviceIpAddress))
            {
                ResolveDdnsConnection(device.Address, device.Port, device.UserName, device.Password, out ipAddress, out port);
                ipAddress = ResolveDeviceAddress(ipAddress);
            }
            // The URL uses device.HttpPort, not the command port held in device.Port.
            commandStr = string.Format("http://{0}:{1}/{2}", ipAddress, device.HttpPort, command);
            var request = this.SetupHttpRequest(device, postData, timeout, method, commandStr);

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                using (Stream newStream = response.GetResponseStream())
                {
                    using (StreamReader streamReader = new StreamReader(newStream))
                    {
                        strRet = streamReader.ReadToEnd();
                        streamReader.Close();
                    }
                    newStream.Close();
                    response.Close();
                }
            }

            // Stripping xmlns attributes makes the XML match the namespace-less IsApi types it is
            // deserialized into.
            return RemoveExtraXmlInfo(strRet.ToString());
        }

        /// <summary>
        /// Builds an authenticated request and, when postData is non-empty, already writes the
        /// body. The caller must therefore only call GetResponse on the result. ContentLength is
        /// set before GetRequestStream because the length cannot change once the stream is open.
        /// </summary>
        private HttpWebRequest SetupHttpRequest(Device device, string postData, int timeout, string method, string commandString)
        {
            var uri = new Uri(commandString);
            var request = (HttpWebRequest)WebRequest.Create(commandString);
            request.KeepAlive = true;
            request.Timeout = timeout;
            // With PreAuthenticate off the first request goes out without credentials, and the
            // device's challenge picks between the Digest and Basic entries below.
            request.PreAuthenticate = false;
            request.Accept = "*/*";
            request.Headers[HttpRequestHeader.AcceptEncoding] = "gzip";
            request.Method = method;
            if (method != "PUT" && postData.Length > 0)
            {
                method = "POST";
            }

            string userName = device.UserName;
            string password = device.Password;

            if (device.Capabilities.EncryptPassword == true)
            {
                userName = EncodePassword(userName);
                password = EncodePassword(password);
            }

            var credCache = new CredentialCache();
            // Both schemes are registered for the scheme+host+port authority, so any path on the
            // device gets the same credentials.
            credCache.Add(new Uri(uri.GetLeftPart(UriPartial.Authority)), "Digest", new NetworkCredential(userName, password));
            credCache.Add(new Uri(uri.GetLeftPart(UriPartial.Authority)), "Basic", new NetworkCredential(userName, password));
            request.Credentials = credCache;
            request.Proxy = WebRequest.GetSystemWebProxy();

            // GetRequestStream opens the connection and sends the body here, before the response
            // is requested; an empty postData sends no body at all.
            if (postData.Length > 0)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(postData);
                request.ContentLength = bytes.Length;
                request.ContentType = "application/x-www-form-urlencoded";
                Stream newStream = request.GetRequestStream();
                newStream.Write(bytes, 0, bytes.Length);
                newStream.Close();
            }
            return request;
        }

        /// <summary>
        /// Same addressing and authentication as SendHttpCommand, but decodes the response stream
        /// as a Bitmap. Errors from the request or the image decode are logged and turned into null
        /// rather than thrown. Errors from address resolution or request setup, which run before
        /// the try, still throw.
        /// </summary>
        public Bitmap GetHttpImage(Device device, string command, string postData = "", int timeout = 5000, string method = "GET")
        {
            string commandStr = string.Empty;
            var ipAddress = device.Address;
            int port = device.Port;
            IPAddress deviceIpAddress;
            if (!IPAddress.TryParse(ipAddress, out deviceIpAddress))
            {
                ResolveDdnsConnection(device.Address, device.Port, device.UserName, device.Password, out ipAddress, out port);
                ipAddress = ResolveDeviceAddress(ipAddress);
            }
            commandStr = string.Format("http://{0}:{1}/{2}", ipAddress, device.HttpPort, command);
            var request = this.SetupHttpRequest(device, postData, timeout, method, commandStr);

            try
            {
                var bitmap = default(Bitmap);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    bitmap = new Bitmap(response.GetResponseStream());
                }

                return bitmap;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Removes every xmlns declaration matched by the pattern, whether default or prefixed.
        /// Each matched text is replaced wherever it occurs in the document, so identical repeats
        /// disappear together.
        /// </summary>
        private string RemoveExtraXmlInfo(string xmlData)
        {
            // The optional prefix group (:\w) matches a single word character, so "xmlns:x=" is
            // removed while a longer prefix such as "xmlns:xs=" does not match.
            var regexPattern = "\\s+xmlns\\s*(:\\w)?\\s*=\\s*\\\"(?<url>[^\\\"]*)\\\"";
            var matches = System.Text.RegularExpressions.Regex.Matches(xmlData, regexPattern);
            foreach (var match in matches)
            {
                xmlData = xmlData.Replace(match.ToString(), string.Empty);
            }
            return xmlData;
        }
        #endregion

        #region Video

        /// <summary>
        /// Makes no network request: it only switches the video to the Live state and reports the
        /// command complete.
        /// </summary>
        public override void LiveVideoShow(Video video)
        {
            SetVideoState(video, VideoState.Live);
            FireCommandCompleted(this, Command.LiveShow);
        }

        /// <summary>
        /// Returns the local machine's clock rather than a time read from the device.
        /// </summary>
        public override DateTime VideoGetTime(Video video)
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Reads the device's local time and drops any UTC offset so the value is treated as local.
        /// If the request or parse throws, the method returns the local machine's time. If TryParse
        /// merely fails, result becomes the default DateTime, since TryParse overwrites it.
        /// </summary>
        public override DateTime GetDeviceDateTime()
        {
            DateTime result = DateTime.Now;
            try
            {
                string command = CommandToString(ISAPICommand.Time);
                var strRet = SendHttpCommand(_device, command, "", 5000, "GET");
                var time = (Time) ConfigUtilities.GetDeserializedObjectFromXml(typeof(Time), strRet);
                var timeStart = time.localTime.IndexOf('T');
                // The last '-' or '+' is either the offset sign after the time or, when there is
                // no offset, a date separator. A date separator lies before the 'T', so the check
                // below widens the cut to the whole string. With "<date>T<time>+08:00" the '+'
                // comes after the 'T' and the offset is cut off.
                var charLocation = time.localTime.LastIndexOfAny(new char[] { '-', '+' });
                if (timeStart >= 0 && charLocation <= timeStart)
                {
                    charLocation = time.localTime.Length;
                }
                // AssumeLocal interprets the offset-free text as local time, so the device's
                // wall-clock reading is kept unchanged.
                DateTime.TryParse(time.localTime.Substring(0, charLocation), DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AssumeLocal, out result);
            }
            catch { }
            return result;
        }

        /// <summary>
        /// The ref timestamp is taken from the device clock before the picture is requested, so it
        /// marks the request, not the moment the device captured the image.
        /// </summary>
        public override System.Drawing.Image ExportSnapshotLive(Camera camera, ref DateTime snapshotTime)
        {
            snapshotTime = GetDeviceDateTime();
            string command = StreamingCommandToString(ISAPICommand.Snapshot, camera.Number);
            Bitmap bitmap;
            try
            {
                bitmap = GetHttpImage(_device, command, string.Empty);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
            return bitmap;
        }

        /// <summary>
        /// The snapshot time is only needed to satisfy ExportSnapshotLive's ref parameter and is
        /// discarded.
        /// </summary>
        public override System.Drawing.Bitmap ExportSnapshot(Video video)
        {
            DateTime snapshotTime = DateTime.Now;
            var image = ExportSnapshotLive(video.Camera, ref snapshotTime);
            if (image != null)
            {
                // Returns a new Bitmap built from the fetched image.
                return new Bitmap(image);
            }
            return null;
        }
        #endregion

        #region Ptz

        /// <summary>
        /// Each axis value is scaled by speedMultiplier, keeping its sign: pan -2 becomes -28. An
        /// all-zero call sends the same body as PtzStop.
        /// </summary>
        public override void Ptz(Video video, int pan, int tilt, int zoom)
        {
            PTZData ptzData = new PTZData();
            // Values are written as invariant-looking integer strings in the PTZData XML fields;
            // the sign carries the direction.
            ptzData.pan = string.Format("{0}", pan * speedMultiplier);
            ptzData.tilt = string.Format("{0}", tilt * speedMultiplier);
            ptzData.zoom = string.Format("{0}", zoom * speedMultiplier);
            SendPtzCommand(ptzData, video.Camera.Number);
        }

        public override void PtzPanLeft(Video video, int speed)
        {
            PTZData ptzData = new PTZData();
            // Negative pan moves left and positive pan moves right, and the other two axes are
            // sent as 0 so only pan moves.
            ptzData.pan = string.Format("{0}", 0 - (speed * speedMultiplier));
            ptzData.tilt = string.Format("{0}", 0);
            ptzData.zoom = string.Format("{0}", 0);
            SendPtzCommand(ptzData, video.Camera.Number);
        }

        public override void PtzPanRight(Video video, int speed)
        {
            PTZData ptzData = new PTZData();
            ptzData.pan = string.Format("{0}", speed * speedMultiplier);
            ptzData.tilt = string.Format("{0}", 0);
            ptzData.zoom = string.Format("{0}", 0);
            SendPtzCommand(ptzData, video.Camera.Number);
        }

        public override void PtzTiltUp(Video video, int speed)
        {
            PTZData ptzData = new PTZData();
            ptzData.pan = string.Format("{0}", 0);
            ptzData.tilt = string.Format("{0}", speed * speedMultiplier);
            ptzData.zoom = string.Format("{0}", 0);
            SendPtzCommand(ptzData, video.Camera.Number);
        }

        public override void PtzTiltDown(Video video, int speed)
        {
            PTZData ptzData = new PTZData();
            ptzData.pan = string.Format("{0}", 0);
            ptzData.tilt = string.Format("{0}", 0 - (speed * speedMultiplier));
            ptzData.zoom = string.Format("{0}", 0);
            SendPtzCommand(ptzData, video.Camera.Number);
        }

        public override void PtzZoomIn(Video video, int speed)
        {
            PTZData ptzData = new PTZData();
            ptzData.pan = string.Format("{0}", 0);
            ptzData.tilt = string.Format("{0}", 0);
            ptzData.zoom = string.Format("{0}", speed * speedMultiplier);
            SendPtzCommand(ptzData, video.Camera.Number);
        }

        public override void PtzZoomOut(Video video, int speed)
        {
            PTZData ptzData = new PTZData();
            ptzData.pan = string.Format("{0}", 0);
            ptzData.tilt = string.Format("{0}", 0);
            ptzData.zoom = string.Format("{0}", 0 - (speed * speedMultiplier));
            SendPtzCommand(ptzData, video.Camera.Number);
        }

        /// <summary>
        /// Continuous movement goes on until a new value arrives, so stopping means sending all
        /// three axes as 0.
        /// </summary>
        public override void PtzStop(Video video)
        {
            PTZData ptzData = new PTZData();
            ptzData.pan = string.Format("{0}", 0);
            ptzData.tilt = string.Format("{0}", 0);
            ptzData.zoom = string.Format("{0}", 0);
            SendPtzCommand(ptzData, video.Camera.Number);
        }

        /// <summary>
        /// Near focus is sent as a positive value and far focus as a negative one, both scaled by
        /// speedMultiplier.
        /// </summary>
        public override void PtzFocusNear(Video video, int speed)
        {
            FocusData focusData = new FocusData();
            focusData.focus = string.Format("{0}", speed * speedMultiplier);
            SendPtzFocusCommand(focusData, video.Camera.Number);
        }


        public override void PtzFocusFar(Video video, int speed)
        {
            FocusData focusData = new FocusData();
            focusData.focus = string.Format("{0}", 0 - (speed * speedMultiplier));
            SendPtzFocusCommand(focusData, video.Camera.Number);
        }

        public override void PtzIrisEnlarge(Video video, int speed)
        {
            IrisData irisData = new IrisData();
            // Enlarge sends a negative iris value and shrink a positive one, mirroring the sign
            // rule used for focus.
            irisData.iris = string.Format("{0}", 0 - (speed * speedMultiplier));
            SendPtzIrisCommand(irisData, video.Camera.Number);
        }

        public override void PtzIrisShrink(Video video, int speed)
        {
            IrisData irisData = new IrisData();
            irisData.iris = string.Format("{0}", speed * speedMultiplier);
            SendPtzIrisCommand(irisData, video.Camera.Number);
        }


        /// <summary>
        /// Callers pass zero-based indexes and the device paths are one-based: index 0 recalls
        /// preset 1. The goto is a bodiless PUT, and failures are only written to the console.
        /// </summary>
        public override void PtzPresetGoto(Camera camera, int presetIndex)
        {
            try
            {
                string command = PtzPresetCommandToString(ISAPICommand.Ptz, camera.Number, presetIndex + 1, true);
                string strRet = SendHttpCommand(camera.Device, command, string.Empty, timeOutInMs, "PUT");
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Stores the camera's current position as preset presetIndex + 1, named "Preset N" with
        /// the same one-based number.
        /// </summary>
        public override void PtzPresetSet(Video video, int presetIndex)
        {
            PTZPreset preset = new PTZPreset();
            preset.id = string.Format("{0}", presetIndex + 1);
            preset.presetName = string.Format("Preset {0}", presetIndex + 1);
            SendPtzPresetCommand(preset, video.Camera.Number);
        }

        /// <summary>
        /// Serializes the movement, PUTs it to the camera's continuous endpoint with the one-second
        /// timeout, and writes failures to the console. Callers therefore never see a PTZ error.
        /// </summary>
        private void SendPtzCommand(PTZData ptzCommand, int cameraNumber)
        {
            var ptzXml = ConfigUtilities.GetXmlFromSerializedObject(typeof(PTZData), ptzCommand);
            try
            {
                string command = PtzCommandToString(ISAPICommand.Ptz, cameraNumber);
                string strRet = SendHttpCommand(_device, command, ptzXml, timeOutInMs, "PUT");
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Focus and iris share the AnalogChannels-based path from FocusIrisCommandToString,
        /// differing only in the last segment and the XML type.
        /// </summary>
        private void SendPtzFocusCommand(FocusData focus, int cameraNumber)
        {
            var focusXml = ConfigUtilities.GetXmlFromSerializedObject(typeof(FocusData), focus);
            try
            {
                string command = FocusIrisCommandToString(ISAPICommand.PtzFocus, cameraNumber);
                string strRet = SendHttpCommand(_device, command, focusXml, timeOutInMs, "PUT");
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void SendPtzIrisCommand(IrisData iris, int cameraNumber)
        {
            var irisXml = ConfigUtilities.GetXmlFromSerializedObject(typeof(IrisData), iris);
            try
            {
                string command = FocusIrisCommandToString(ISAPICommand.PtzIris, cameraNumber);
                string strRet = SendHttpCommand(_device, command, irisXml, timeOutInMs, "PUT");
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Serialization runs inside the try here, so an id that does not parse, or any XML
        /// failure, is logged like a network error.
        /// </summary>
        private void SendPtzPresetCommand(PTZPreset preset, int cameraNumber)
        {
            try
            {
                var presetXml = ConfigUtilities.GetXmlFromSerializedObject(typeof(PTZPreset), preset);
                // The preset number in the URL is read back from the id written in PtzPresetSet,
                // so URL and body always agree.
                string command = PtzPresetCommandToString(ISAPICommand.Ptz, cameraNumber, int.Parse(preset.id), false);
                string strRet = SendHttpCommand(_device, command, presetXml, timeOutInMs, "PUT");
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        #endregion

        #region Search
        /// <summary>
        /// Returns immediately; results arrive only through the search events raised from the pool
        /// thread.
        /// </summary>
        public override void Search(SearchRequest searchRequest)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.DoSearchThreadProc), searchRequest);
        }

        /// <summary>
        /// Runs every requested camera in turn on one pool thread, paging each until the device
        /// stops reporting more. One search id and one results list are shared across all cameras,
        /// so the list passed to events keeps growing with earlier cameras' items.
        /// </summary>
        private void DoSearchThreadProc(object objectState)
        {
            var request = objectState as SearchRequest;
            bool hasMoreItems = false;
            var searchId = Guid.NewGuid().ToString().ToUpper();
            var results = new List<SearchResult>();

            foreach (var cameraNumber in request.CameraNumbers)
            {
                // Paging restarts at position 0 for each camera; DoSearch advances the position by
                // the matches each page returns.
                int searchIndex = 0;
                do
                {
                    // hasMoreItems is reset before each page so that an early return from
                    // DoSearch, such as no matches, ends the loop.
                    hasMoreItems = false;
                    try
                    {
                        DoSearch(request, cameraNumber, searchId, ref searchIndex, ref hasMoreItems, ref results);
                    }
                    catch (Exception ex)
                    {
                        // An error is reported and ends this camera's paging, and the loop goes on
                        // to the next camera.
                        FireException(ex);
                        break;
                    }
                }
                while (hasMoreItems);
            }
        }

        /// <summary>
        /// Queues the same search worker as Search, driven entirely by the request's camera numbers
        /// and dates.
        /// </summary>
        public override void CameraAnalysisRetrieve(Camera camera, SearchRequest searchRequest)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.DoSearchThreadProc), searchRequest);
        }

        /// <summary>
        /// Fetches one page for one camera and appends its items to the shared list. It then raises
        /// both result events with the whole accumulated list and returns the page's match count.
        /// An unknown camera or an empty match list returns 0 before any events, leaving
        /// hasMoreItems false.
        /// </summary>
        private int DoSearch(SearchRequest request, int cameraNumber, string id, ref int searchIndex, ref bool hasMoreItems, ref List<SearchResult> results)
        {
            var searchReq = BuildSearchString(request, cameraNumber, id, searchIndex);
            string response = SendHttpCommand(_device, CommandToString(ISAPICommand.Search), searchReq, 30000, "POST");
            var searchResults = (CMSearchResult)ConfigUtilities.GetDeserializedObjectFromXml(typeof(CMSearchResult), response);
            var camera = this.GetCamera(cameraNumber);
            if (camera == null)
            {
                return 0;
            }

            if (searchResults.matchList == null)
            {
                return 0;
            }

            foreach (var item in searchResults.matchList)
            {
                var searchItem = new SearchResult();
                searchItem.CameraNumber = cameraNumber;
                searchItem.Device = camera.Device;
                searchItem.Name = item.mediaSegmentDescriptor[0].playbackURI;
                searchItem.Type = GetTypeFromString(item.metadataMatches[0].metadataDescriptor);
                var startTime = DateTime.MinValue;
                // Times are parsed with the invariant culture and converted to UTC; an unparseable
                // value leaves the default DateTime.
                DateTime.TryParse(item.timeSpan[0].startTime, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out startTime);
                var endTime = DateTime.MinValue;
                DateTime.TryParse(item.timeSpan[0].endTime, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out endTime);
                searchItem.StartTime = startTime;
                searchItem.EndTime = endTime;
                results.Add(searchItem);
            }
            // Only a status of "MORE", in any casing, keeps the caller paging.
            hasMoreItems = searchResults.responseStatusStrg.Equals("MORE", StringComparison.CurrentCultureIgnoreCase);
            var foundItemCount = 0;
            int.TryParse(searchResults.numOfMatches, out foundItemCount);
            // Advances the next page's start position: with 30 matches on the first page, the next
            // request starts at 30.
            searchIndex = searchIndex + foundItemCount;
            FireSearchResultsCameraRetrieved(camera, results);
            FireSearchResultsRetrieved(camera.Device, results);
            return foundItemCount;
        }

        /// <summary>
        /// Classifies a result by the upper-cased ending of its metadata descriptor; anything
        /// unrecognized becomes Other. A null descriptor throws.
        /// </summary>
        private SearchResultType GetTypeFromString(string type)
        {
            var upperType = type.ToUpper();
            if (upperType.EndsWith("/SMART"))
            {
                return SearchResultType.Vca;
            }
            else if (upperType.EndsWith("/MOTION"))
            {
                return SearchResultType.Motion;
            }
            else if (upperType.EndsWith("/TIMING"))
            {
                return SearchResultType.NormalVideo;
            }
            else if (upperType.EndsWith("/MOTIONORALARM"))
            {
                return SearchResultType.Motion;
            }
            else if (upperType.EndsWith("/ALARM"))
            {
                return SearchResultType.Alarms;
            }
            else if (upperType.EndsWith("/TEXTIN"))
            {
                return SearchResultType.Text;
            }
            return SearchResultType.Other;
        }

        /// <summary>
        /// Serializes one page request: up to 30 results from searchResultPostion, between the
        /// request's dates, over the track derived from the channel, asking for record-type
        /// metadata.
        /// </summary>
        private string BuildSearchString(SearchRequest request, int channelIndex, string id, int searchIndex)
        {
            string searchRequest = string.Empty;
            var cmSearchDescription = new CMSearchDescription();
            cmSearchDescription.maxResults = "30";
            cmSearchDescription.searchID = id;
            cmSearchDescription.timeSpanList = new CMSearchDescriptionTimeSpanListTimeSpan[1];
            cmSearchDescription.timeSpanList[0] = new CMSearchDescriptionTimeSpanListTimeSpan();
            // The round-trip "o" format writes full precision and includes the offset or 'Z' when
            // the DateTime's Kind defines one.
            cmSearchDescription.timeSpanList[0].startTime = request.FromDate.ToString("o");
            cmSearchDescription.timeSpanList[0].endTime = request.ToDate.ToString("o");
            cmSearchDescription.searchResultPostion = searchIndex.ToString();
            cmSearchDescription.metadataList = new CMSearchDescriptionMetadataList[1];
            cmSearchDescription.metadataList[0] = new CMSearchDescriptionMetadataList();
            cmSearchDescription.metadataList[0].metadataDescriptor = "//recordType.meta.std-cgi.com";
            cmSearchDescription.trackList = new CMSearchDescriptionTrackList[1];
            cmSearchDescription.trackList[0] = new CMSearchDescriptionTrackList();
            // Track ids follow the same camera * 100 + 1 rule as snapshot channels: camera 4
            // searches track 401.
            cmSearchDescription.trackList[0].trackID = string.Format("{0}", (channelIndex * 100) + 1);
            return ConfigUtilities.GetXmlFromSerializedObject(typeof(CMSearchDescription), cmSearchDescription);
        }
        #endregion
    }
}
