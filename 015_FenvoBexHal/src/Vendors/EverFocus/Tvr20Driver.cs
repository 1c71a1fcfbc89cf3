/*
 * Drives a TVR20 recorder over HTTP. ConnectSync builds a Tvr20Http and reads the device pages. It
 * takes the channel count, or 16 when the recorder reports none, creates that many cameras and
 * renames them from the recorder's titles. Live video registers a stream id on /Live.cgi, hosts a
 * viewer control on the video's surface and starts the stream with a camera bit mask; closing
 * sends the matching stop and tears the viewer down. Configuration keeps two Tvr20StateDevice
 * objects loaded from the same reads: one is edited by the screens and written back, the other is
 * the baseline for change checks. Notifications arrive on a TCP listener whose background thread
 * hands each client to the thread pool, where fixed-size messages are read until the peer closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    /// <summary>
    /// TVR20 recorder driver. Configuration is read and written as the recorder's XML pages over HTTP
    /// (Tvr20Http, Tvr20StateDevice); live video is a stream the recorder registers on /Live.cgi and
    /// the TVR20 ActiveX viewer shows; notifications arrive on the notification port.
    /// </summary>
    public class Tvr20Driver : DeviceDriver
    {
        /// <summary>
        /// Upper bound on cameras, and also the channel count used when the recorder's info page
        /// leaves NumberOfVideoChannels null.
        /// </summary>
        private const int MaxNumberOfCameras = 16;
        /// <summary>
        /// Every notification read from a client is exactly this many bytes; ReadMessage fills a
        /// buffer of this size before the message is parsed.
        /// </summary>
        private const int NotificationLengthInBytes = 68;

        /// <summary>
        /// Per-camera live-view state, created lazily by GetCameraData and handed by reference to
        /// every Tvr20StateDevice built in LoadState and LoadCameraState.
        /// </summary>
        private readonly Dictionary<Camera, CameraData> _cameraData = new Dictionary<Camera, CameraData>();
        private Tvr20Http _http;
        /// <summary>
        /// _configurationState is what the screens edit and what gets written back;
        /// _initialConfigurationState is a second, independent load from the same reads, used only
        /// as the baseline in the HasChanged checks.
        /// </summary>
        private Tvr20StateDevice _configurationState;
        private Tvr20StateDevice _initialConfigurationState;
        private UserControl _configurationDeviceUi;
        /// <summary>
        /// The four device tabs are always created together in ConfigurationDeviceGetUi, so
        /// SaveDeviceUi treats a null camera tab as meaning none of them exist yet.
        /// </summary>
        private Tvr20DeviceConfigurationCameraUi _deviceCameraUi;
        private Tvr20DeviceConfigurationRecordingUi _deviceRecordingUi;
        private Tvr20DeviceConfigurationNetworkUi _deviceNetworkUi;
        private Tvr20DeviceConfigurationNotificationsUi _deviceNotificationsUi;
        /// <summary>
        /// Non-null only after ConfigurationCameraGetUi; ConfigurationDeviceGetUi clears it, and
        /// ConfigurationDeviceHasChanged uses it to tell which window is asking.
        /// </summary>
        private Tvr20CameraConfigurationUi _cameraConfigurationUi;
        private bool _isConnected;
        /// <summary>
        /// Set by ConnectSync or ConfigurationDeviceRetrieve; ConfigurationCameraRetrieve reuses
        /// it, so it stays zero if neither has run first.
        /// </summary>
        private int _numberOfVideoChannels;
        /// <summary>
        /// Non-null exactly while notifications are started, which also makes it the guard against
        /// starting or stopping twice.
        /// </summary>
        private TcpListener _notificationListener;

        public Tvr20Driver(Device device)
            : base(device)
        {
            SetSupportedFeatures();
        }

        /// <summary>
        /// Advertises a DVR on HTTP port 80 with up to 16 cameras, one live stream that can be
        /// stopped, and configuration read and write. No playback capability is set.
        /// </summary>
        private void SetSupportedFeatures()
        {
            _deviceCapabilities = new DeviceCapabilities();
            _device.Capabilities = _deviceCapabilities;

            _deviceCapabilities.IsDvr = true;
            _deviceCapabilities.DefaultPort = 80;
            _deviceCapabilities.MaxNumberOfCameras = MaxNumberOfCameras;
            _deviceCapabilities.LiveStreams = 1;
            _deviceCapabilities.Live = true;
            _deviceCapabilities.LiveStop = true;
            _deviceCapabilities.ConfigurationGet = true;
            _deviceCapabilities.ConfigurationSet = true;
        }

        public override bool IsConnected
        {
            get { return _isConnected; }
        }

        #region Connection

        /// <summary>
        /// Reads the recorder's pages (which checks the credentials) and creates its cameras, titled as
        /// the recorder names them.
        /// </summary>
        public override void ConnectSync()
        {
            // Listeners may cancel through the event args; a cancel returns quietly before any
            // HTTP request and leaves the driver disconnected.
            CancelEventArgs connecting = new CancelEventArgs();
            FireDeviceConnecting(Device, ConnectionType.CommandAndControl, connecting);
            if (connecting.Cancel)
            {
                return;
            }

            try
            {
                _http = new Tvr20Http(Device);
                _http.LoadDeviceConfiguration();
                // A null channel count falls back to MaxNumberOfCameras, so an info page without
                // the field gives 16 cameras.
                _numberOfVideoChannels = _http.DvrInfoDeserializedFromXml.NumberOfVideoChannels ?? MaxNumberOfCameras;
                _http.PopulateCamerasList(_numberOfVideoChannels);

                // AddDefaultCameras does nothing when the device already has cameras, so a
                // reconnect keeps the existing camera list and only the titles below are
                // refreshed.
                AddDefaultCameras(_numberOfVideoChannels);
                // The loop stops at the shorter of the two camera lists. A null entry or an empty
                // recorder title keeps the default "Camera n" title.
                for (int i = 0; i < Device.Cameras.Count && i < _http.CameraDeserializedFromXml.Cameras.Count; i++)
                {
                    CameraDeserializedFromXml.Camera camera = _http.CameraDeserializedFromXml.Cameras[i];
                    if (camera != null && !string.IsNullOrEmpty(camera.Title))
                    {
                        Device.Cameras[i].Title = camera.Title;
                    }
                }

                _isConnected = true;
                Device.IsConnected = true;
                FireDeviceConnected(Device, ConnectionType.CommandAndControl);
            }
            catch (Exception)
            {
                // Any failure clears the flag and rethrows the original exception unchanged;
                // Device.IsConnected is not touched on this path.
                _isConnected = false;
                throw;
            }
        }

        public override void DisconnectSync()
        {
            // Iterates a copy of the values; every camera still holding a video has its stream
            // stopped and its viewer disposed before the connected flags are cleared.
            foreach (CameraData cameraData in new List<CameraData>(_cameraData.Values))
            {
                if (cameraData.HasVideo)
                {
                    CloseLiveStream(cameraData);
                }
            }

            _isConnected = false;
            Device.IsConnected = false;
            FireDeviceDisconnected(this, ConnectionType.All);
        }

        /// <summary>
        /// True when the recorder accepts the device's user name and password.
        /// </summary>
        public override bool TestCredentialsSync()
        {
            try
            {
                // A throwaway Tvr20Http reads only the network page. A WebException, which
                // includes a rejected login, gives false; any other exception propagates to the
                // caller.
                new Tvr20Http(Device).LoadNetworkConfiguration();
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        public override void AddDefaultCameras(int count)
        {
            // Existing cameras are kept untouched. Otherwise count cameras numbered 0 to count-1
            // are created with 1-based titles, so camera number 0 is titled "Camera 1".
            if (Device.Cameras.Count > 0)
            {
                return;
            }

            for (int i = 0; i < count; i++)
            {
                Camera camera = new Camera();
                camera.Capabilities.SupportsConfiguration = true;
                camera.Device = Device;
                camera.Title = string.Format("Camera {0}", i + 1);
                camera.Number = i;
                camera.IsVisible = true;
                Device.Cameras.Add(camera);
            }
        }

        #endregion

        #region Live

        /// <summary>
        /// Registers a stream on the recorder, shows it in a viewer on the video's drawing surface and
        /// asks the recorder to send that camera on it.
        /// </summary>
        public override void LiveVideoShow(Video video)
        {
            CameraData cameraData = GetCameraData(video.Camera);
            // An unreachable recorder makes SendCommandGetMethod return empty text, which fails to
            // parse and becomes "-1". That case therefore lands in the same failure branch as an
            // explicit refusal.
            string streamId = ParseResultValue(SendCommandGetMethod("/Live.cgi?cmd=register_stream"));
            if (streamId == "-1")
            {
                FireCommandVideoFailed(video, Command.LiveShow, "The recorder did not register a stream");
                return;
            }

            // CameraData is filled only after a stream id was obtained, so HasVideo is true only
            // for cameras whose stream was registered.
            cameraData.Video = video;
            cameraData.LiveSessionId = streamId;
            cameraData.VideoDisplayContainer = new Tvr20DriverVideoDisplayContainer(video);
            cameraData.VideoDisplayContainer.Dock = DockStyle.Fill;
            // A lost connection in the viewer is reported as a failed LiveShow for the same video.
            cameraData.VideoDisplayContainer.ConnectionLost += VideoDisplayContainer_ConnectionLost;
            // Without a drawing surface the viewer is still created and the stream is started, but
            // the viewer is not parented to any control.
            if (video.DrawingSurface != null)
            {
                video.DrawingSurface.Controls.Add(cameraData.VideoDisplayContainer);
            }

            cameraData.VideoDisplayContainer.VideoDisplay.LiveStream(Device.Address, Device.Port, streamId, 0, "GE");
            // The camera parameter is a bit mask with bit n for camera n, so camera number 3 sends
            // 8. The viewer is attached to the stream id before the recorder is told to start
            // sending.
            SendCommandGetMethod(string.Format("/Live.cgi?cid=GE&cmd=stream_ctrl&stream_id={0}&camera={1}&action=start&audio={2}",
                streamId, 1 << video.Camera.Number, 0));
            cameraData.VideoDisplayContainer.VideoDisplay.SetDisplayMode(1);
            cameraData.VideoDisplayContainer.VideoDisplay.SetCameraMap(0, (short)video.Camera.Number);
            cameraData.VideoDisplayContainer.VideoDisplay.SetVolume(0);
            cameraData.VideoDisplayContainer.VideoDisplay.SetCovertMask(65535);
            cameraData.VideoDisplayContainer.VideoDisplay.SetFitScreen(1);

            SetVideoState(video, VideoState.Live);
            FireVideoOpened(video, ConnectionType.Live);
            FireCommandVideoCompleted(video, Command.LiveShow);
        }

        public override void VideoClose(Video video)
        {
            // Only a camera with a registered stream has anything to stop. The closed state and
            // events are raised either way, so closing a video that never opened still reports
            // completion.
            CameraData cameraData = GetCameraData(video.Camera);
            if (cameraData.HasVideo)
            {
                CloseLiveStream(cameraData);
            }

            SetVideoState(video, VideoState.Closed);
            FireVideoClosed(video, ConnectionType.Live);
            FireCommandVideoCompleted(video, Command.VideoClose);
        }

        private void CloseLiveStream(CameraData cameraData)
        {
            // The stop repeats the stream id and camera mask used at start. Its reply is ignored,
            // and an unreachable recorder only logs a warning, so the teardown continues.
            SendCommandGetMethod(string.Format("/Live.cgi?cid=GE&cmd=stream_ctrl&stream_id={0}&camera={1}&action=stop&audio={2}",
                cameraData.LiveSessionId, 1 << cameraData.Video.Camera.Number, 0));
            cameraData.VideoDisplayContainer.VideoDisplay.Logout();
            // The viewer is detached from its parent before disposal so the drawing surface no
            // longer holds it.
            if (cameraData.VideoDisplayContainer.Parent != null)
            {
                cameraData.VideoDisplayContainer.Parent.Controls.Remove(cameraData.VideoDisplayContainer);
            }
            cameraData.VideoDisplayContainer.Dispose();
            cameraData.VideoDisplayContainer = null;
            cameraData.LiveSessionId = null;
            // Clearing Video last makes HasVideo false, so a later close or DisconnectSync skips
            // this camera.
            cameraData.Video = null;
        }

        private void VideoDisplayContainer_ConnectionLost(Video video)
        {
            FireCommandVideoFailed(video, Command.LiveShow, "Connection to the recorder lost");
        }

        private CameraData GetCameraData(Camera camera)
        {
            CameraData cameraData;
            // Keyed by the Camera instance; the first lookup for a camera creates and stores its
            // entry.
            if (!_cameraData.TryGetValue(camera, out cameraData))
            {
                cameraData = new CameraData();
                _cameraData.Add(camera, cameraData);
            }
            return cameraData;
        }

        #endregion

        #region HTTP

        /// <summary>
        /// A GET of a recorder command (path and query); the reply text, empty when the recorder
        /// cannot be reached.
        /// </summary>
        private string SendCommandGetMethod(string command)
        {
            try
            {
                // The command is appended to host and port as-is, so it must begin with a slash,
                // as every caller's does.
                string url = string.Format("http://{0}:{1}{2}", Device.Address, Device.Port, command);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Credentials = new NetworkCredential(Device.UserName, Device.Password);
                // Each command uses a fresh connection, with no keep-alive and no system proxy.
                request.KeepAlive = false;
                request.Proxy = null;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (WebException e)
            {
                // Only WebException is caught; it becomes a logged warning and empty text, while
                // other failures propagate.
                FireLogWarning(e.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Posts an XML page to the recorder and returns its reply.
        /// </summary>
        public string PostToDevice(string url, string xml)
        {
            // The url must be complete (scheme, host, port and path), unlike SendCommandGetMethod
            // which builds it. No error is caught here, so failures reach the caller.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "text/xml";
            request.PreAuthenticate = true;
            request.Credentials = new NetworkCredential(Device.UserName, Device.Password);
            request.Proxy = null;

            byte[] body = Encoding.UTF8.GetBytes(xml);
            // ContentLength is the UTF-8 byte count rather than the string length, so non-ASCII
            // text in the XML is sized correctly.
            request.ContentLength = body.Length;
            using (Stream requestStream = request.GetRequestStream())
            {
                requestStream.Write(body, 0, body.Length);
            }

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// The first result element of a recorder reply ("0" is success for a post, the stream id for
        /// a stream registration); "-1" when the reply has none.
        /// </summary>
        public string ParseResultValue(string xmlString)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, DTDs and external entities named in the reply are not fetched.
                document.XmlResolver = null;
                document.LoadXml(xmlString);
                // Unparsable or empty text, or a reply with no result element (Item(0) is then
                // null), all end in the catch and give "-1".
                return document.GetElementsByTagName("result").Item(0).InnerXml;
            }
            catch (Exception)
            {
                return "-1";
            }
        }

        #endregion

        #region Configuration

        /// <summary>
        /// Replaces _http with a fresh reader and loads the full device pages, including motion and
        /// alarm lists. Failures go to FireException rather than being thrown, so the retrieved
        /// event is raised only on success.
        /// </summary>
        public override void ConfigurationDeviceRetrieve()
        {
            try
            {
                _http = new Tvr20Http(Device);
                _http.LoadDeviceConfiguration();
                _numberOfVideoChannels = _http.DvrInfoDeserializedFromXml.NumberOfVideoChannels ?? MaxNumberOfCameras;
                _http.PopulateCamerasList(_numberOfVideoChannels);
                _http.PopulateMotionList(_numberOfVideoChannels);
                _http.PopulateAlarmsList(_numberOfVideoChannels);
                // Two LoadState calls create two separate objects from the same reads, so edits to
                // the first leave the second intact as the baseline.
                _configurationState = LoadState(_http);
                _initialConfigurationState = LoadState(_http);
                FireConfigurationDeviceRetrieved(Device);
            }
            catch (Exception e)
            {
                FireException(e);
            }
        }

        /// <summary>
        /// The camera and alarm lists are sized to the channel count before LoadState fills them
        /// from the HTTP reads. The state shares _cameraData with the driver.
        /// </summary>
        private Tvr20StateDevice LoadState(Tvr20Http http)
        {
            Tvr20StateDevice state = new Tvr20StateDevice();
            state.Device = Device;
            state.CameraData = _cameraData;
            state.CreateCameraList(_numberOfVideoChannels);
            state.CreateAlarmList(_numberOfVideoChannels);
            state.LoadState(http);
            return state;
        }

        /// <summary>
        /// Cameras, recording, network and notifications on four tabs, all editing the retrieved state.
        /// </summary>
        public override Form ConfigurationDeviceGetUi()
        {
            // Clearing the camera window marks this as the device window for
            // ConfigurationDeviceHasChanged. Every tab gets the same state object, so all four
            // edit one copy.
            _cameraConfigurationUi = null;
            _deviceCameraUi = new Tvr20DeviceConfigurationCameraUi(_configurationState);
            _deviceCameraUi.LoadData(0);
            _deviceRecordingUi = new Tvr20DeviceConfigurationRecordingUi(_configurationState);
            _deviceRecordingUi.LoadData(0);
            _deviceNetworkUi = new Tvr20DeviceConfigurationNetworkUi(_configurationState);
            _deviceNetworkUi.LoadData();
            _deviceNotificationsUi = new Tvr20DeviceConfigurationNotificationsUi(_configurationState);
            _deviceNotificationsUi.LoadData();

            TabControl tabControl = new TabControl();
            tabControl.Dock = DockStyle.Fill;
            AddTab(tabControl, CoordinatorText.GetText(TextId.CommonTabNameCameras), _deviceCameraUi);
            AddTab(tabControl, CoordinatorText.GetText(TextId.CommonTabNameRecording), _deviceRecordingUi);
            AddTab(tabControl, CoordinatorText.GetText(TextId.CommonTabNameNetwork), _deviceNetworkUi);
            AddTab(tabControl, CoordinatorText.GetText(TextId.CommonTabNameNotifications), _deviceNotificationsUi);

            _configurationDeviceUi = new UserControl();
            // The container has a fixed starting size and holds the tab control, which fills it.
            _configurationDeviceUi.Size = new System.Drawing.Size(600, 600);
            _configurationDeviceUi.Controls.Add(tabControl);

            FormDeviceConfiguration form = new FormDeviceConfiguration();
            form.ConfigurationControl = _configurationDeviceUi;
            form.DeviceDriver = this;
            return form;
        }

        private static void AddTab(TabControl tabControl, string text, Control page)
        {
            TabPage tabPage = new TabPage(text);
            page.Dock = DockStyle.Fill;
            tabPage.Controls.Add(page);
            tabControl.TabPages.Add(tabPage);
        }

        public override bool ConfigurationDeviceIsValid()
        {
            // All four tabs must be valid; evaluation stops at the first invalid tab.
            return _deviceCameraUi.IsValid() && _deviceRecordingUi.IsValid() && _deviceNetworkUi.IsValid() && _deviceNotificationsUi.IsValid();
        }

        public override bool ConfigurationDeviceHasChanged()
        {
            // The camera window's state holds the cameras only.
            if (_cameraConfigurationUi != null)
                return ConfigurationCameraHasChanged();
            // Tab edits are pulled into the state before comparing, so a value typed but not yet
            // saved still counts as a change.
            SaveDeviceUi();
            return !_configurationState.Equals(_initialConfigurationState);
        }

        public override bool ConfigurationDeviceShouldReboot()
        {
            // Tab edits are saved into the state before its RequiresReboot is read.
            SaveDeviceUi();
            return _configurationState.RequiresReboot;
        }

        public override void ConfigurationDeviceSet()
        {
            // Changing is raised before the try, so a failure after it goes to FireException
            // without a matching Changed event.
            FireConfigurationDeviceChanging(Device);
            try
            {
                SaveDeviceUi();
                _http.SaveDeviceConfiguration(_configurationState, this);
                FireConfigurationDeviceChanged(Device);
            }
            catch (Exception e)
            {
                FireException(e);
            }
        }

        private void SaveDeviceUi()
        {
            // A missing camera tab means no device window was built, so there is nothing to save.
            if (_deviceCameraUi == null)
            {
                return;
            }
            _deviceCameraUi.SaveData();
            _deviceRecordingUi.SaveData();
            _deviceNetworkUi.SaveData();
            _deviceNotificationsUi.SaveData();
        }

        /// <summary>
        /// Loads only the camera pages and motion lists, using the channel count from an earlier
        /// connect or device retrieve. Both states are rebuilt, which replaces any device-wide
        /// edits they held.
        /// </summary>
        public override void ConfigurationCameraRetrieve(Camera camera)
        {
            try
            {
                _http = new Tvr20Http(Device);
                _http.LoadCameraConfiguration(_numberOfVideoChannels);
                _http.PopulateCamerasList(_numberOfVideoChannels);
                _http.PopulateMotionList(_numberOfVideoChannels);
                _configurationState = LoadCameraState(_http);
                _initialConfigurationState = LoadCameraState(_http);
                FireConfigurationCameraRetrieved(camera);
            }
            catch (Exception e)
            {
                FireException(e);
            }
        }

        private Tvr20StateDevice LoadCameraState(Tvr20Http http)
        {
            Tvr20StateDevice state = new Tvr20StateDevice();
            state.Device = Device;
            state.CameraData = _cameraData;
            state.CreateCameraList(_numberOfVideoChannels);
            // This state is filled with camera data only and gets no alarm list, which is why
            // EqualsCameraOnly is the comparison used for it.
            state.LoadCameraStateAllCameras(http);
            return state;
        }

        public override Form ConfigurationCameraGetUi(Camera camera)
        {
            // Setting this switches ConfigurationDeviceHasChanged to the camera comparison until
            // ConfigurationDeviceGetUi clears it again.
            _cameraConfigurationUi = new Tvr20CameraConfigurationUi(_configurationState, camera.Number);
            FormCameraConfiguration form = new FormCameraConfiguration(this, camera);
            form.ConfigurationControl = _cameraConfigurationUi;
            return form;
        }

        public override bool ConfigurationCameraIsValid(Camera camera)
        {
            return _cameraConfigurationUi.IsDeviceValidData();
        }

        public override bool ConfigurationCameraHasChanged()
        {
            if (_cameraConfigurationUi != null)
            {
                _cameraConfigurationUi.Save();
            }
            return !_configurationState.EqualsCameraOnly(_initialConfigurationState);
        }

        /// <summary>
        /// Writes the camera and motion pages and takes the new title into the HAL camera.
        /// </summary>
        public override void ConfigurationCameraSet(Camera camera)
        {
            FireConfigurationCameraChanging(camera);
            try
            {
                if (_cameraConfigurationUi != null)
                {
                    _cameraConfigurationUi.Save();
                }
                _http.SaveCameraConfiguration(_configurationState, this, _numberOfVideoChannels);
                // A camera number outside the state's list leaves the HAL title as it is.
                if (camera.Number < _configurationState.Cameras.Count)
                {
                    camera.Title = _configurationState.Cameras[camera.Number].Title;
                }
                FireConfigurationCameraChanged(camera);
            }
            catch (Exception e)
            {
                FireException(e);
            }
        }

        /// <summary>
        /// The state the configuration screens edit (read by ConfigurationDeviceRetrieve or
        /// ConfigurationCameraRetrieve).
        /// </summary>
        public Tvr20StateDevice ConfigurationState
        {
            get { return _configurationState; }
        }

        #endregion

        #region Notifications

        /// <summary>
        /// The recorder connects to the notification port and sends fixed-length notification
        /// messages (Tvr20DriverNotificationParser).
        /// </summary>
        public override void NotificationsStart()
        {
            // A second start does nothing and does not raise NotificationsStart again.
            if (_notificationListener != null)
            {
                return;
            }

            // Listens on every local interface at the device's notification port; Start throws
            // when the port is in use.
            _notificationListener = new TcpListener(IPAddress.Any, Device.NotificationPort);
            _notificationListener.Start();
            Thread thread = new Thread(ListenForNotifications);
            thread.IsBackground = true;
            thread.Name = "TVR20 Notification Listener";
            // The listener is passed as the thread argument, so the thread keeps its own reference
            // after NotificationsStop sets the field to null.
            thread.Start(_notificationListener);
            FireCommandCompleted(this, Command.NotificationsStart);
        }

        public override void NotificationsStop()
        {
            if (_notificationListener == null)
            {
                return;
            }

            // Stopping the listener makes the blocked AcceptTcpClient throw, which ends the
            // listener thread. Clients already accepted keep being read.
            _notificationListener.Stop();
            _notificationListener = null;
            FireCommandCompleted(this, Command.NotificationsStop);
        }

        private void ListenForNotifications(object listenerObject)
        {
            TcpListener listener = (TcpListener)listenerObject;
            try
            {
                while (true)
                {
                    // Each accepted connection is read on a thread-pool thread, so several senders
                    // can be served at once while accepting continues.
                    TcpClient client = listener.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(ReadNotifications, client);
                }
            }
            catch (SocketException)
            {
                // The listener was stopped.
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void ReadNotifications(object clientObject)
        {
            // The client is disposed when reading ends. A peer closing between messages ends
            // quietly; any other failure is wrapped and raised through FireException.
            using (TcpClient client = (TcpClient)clientObject)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    // One buffer is reused for every message from this client; each message is
                    // handled before the next read overwrites it.
                    byte[] message = new byte[NotificationLengthInBytes];
                    while (ReadMessage(stream, message))
                    {
                        HandleNotification(message, ((IPEndPoint)client.Client.RemoteEndPoint).Address.ToString());
                    }
                }
                catch (Exception e)
                {
                    FireException(new Exception("TVR20 notification handler exception", e));
                }
            }
        }

        private static bool ReadMessage(NetworkStream stream, byte[] message)
        {
            // TCP may deliver a message in pieces, so reads repeat until the buffer is full; for
            // example, reads of 40 and 28 bytes fill 68. A zero-byte read means the peer closed,
            // and a partly read message is then dropped.
            int used = 0;
            while (used < message.Length)
            {
                int count = stream.Read(message, used, message.Length - used);
                if (count == 0)
                {
                    return false;
                }
                used += count;
            }
            return true;
        }

        private void HandleNotification(byte[] message, string deviceAddress)
        {
            // The parser supplies type, timestamp, text and an optional channel; a null channel
            // gives a notification with no camera numbers.
            Tvr20DriverNotificationParser parser = new Tvr20DriverNotificationParser();
            parser.Parse(message);

            FenvoBex.Hal.Notification notification = new FenvoBex.Hal.Notification(parser.NotificationType);
            notification.Timestamp = parser.Timestamp;
            // The address is the TCP peer's, not a value taken from the message bytes.
            notification.DeviceAddress = deviceAddress;
            notification.Message = parser.Message;
            if (parser.ChannelNumber != null)
            {
                notification.CameraNumbers.Add((int)parser.ChannelNumber);
            }
            FireNotificationReceived(notification);
        }

        #endregion

        /// <summary>
        /// The viewers that show a camera of this recorder (live video and the motion screen's snapshot).
        /// </summary>
        public class CameraData
        {
            /// <summary>
            /// A null Video means the camera has no registered stream; Video, the viewer and
            /// LiveSessionId are set and cleared together.
            /// </summary>
            public Video Video;
            public Tvr20DriverVideoDisplayContainer VideoDisplayContainer;
            public string LiveSessionId;
            public HiddenFormForOcx hiddenFormForOcx;

            public bool HasVideo
            {
                get { return Video != null; }
            }
        }
    }
}
