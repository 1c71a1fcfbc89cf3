/*
 * Core of the legacy GE driver; the other pieces of this partial class share its fields, such as
 * the command-and-control socket, the camera count and the connection timers. Connecting opens the
 * command-and-control socket and sends a priority-1 connection request with the encoded password.
 * The reply's status and unit id are checked, and on a full connect the camera titles are read to
 * size the camera list. Each camera maps to a CameraData under a lock, and its video, renderer and
 * live flag make up the camera bit masks. Those masks decide when the live and playback sockets
 * and the playback processor close. Export runs on a BackgroundWorker that reads one camera's
 * images into a renderer's export file, and idle sockets close on one-shot timers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Main piece of the legacy driver: construction, per-camera data and the command-and-control
    /// connection that the other pieces and the device drivers build on.
    /// </summary>
    public partial class LegacyDriver : DeviceDriver
    {
        #region Nested Types

        /// <summary>
        /// What the driver keeps for one camera: its video, renderer and local file playback state.
        /// </summary>
        public class CameraData
        {
            /// <summary>
            /// Video, VideoRenderer, IsLive and the video's state together decide whether the
            /// camera is counted in GetActiveCameraMask.
            /// </summary>
            public Video Video;
            public VideoRenderer VideoRenderer;
            public LegacyEventHandlerControl EventHandlerControl;
            public SymEventHandlerControl SymEventHandlerControl;
            public bool IsLive;
            public BackgroundWorker ValidStreamChecker;
            public VideoExportData ExportInfo;
            public DateTime LastWaveletImageTime;
            /// <summary>
            /// Both events start signalled, so a wait on them passes until other code resets them.
            /// </summary>
            public ManualResetEvent PlaybackVideoProcessing = new ManualResetEvent(true);
            public ManualResetEvent PlaybackVideoCloseEvent = new ManualResetEvent(true);

            /// <summary>
            /// Local file playback fields; VideoGetTime falls back to LocalPlaybackVideoRenderer
            /// when VideoRenderer is null.
            /// </summary>
            public Video LocalPlaybackVideo;
            public VideoRenderer LocalPlaybackVideoRenderer;
            public BinaryReader LocalPlaybackBinReader;
            public byte[] LocalPlaybackBuffer;
            public int LocalPlaybackBufferSize;
            public int LocalPlaybackCurrentPosition;
            public int LocalPlaybackCurrentBlockNumber;
            public long LocalPlaybackFileSize;
            public Stack<int> LocalPlaybackIndexStack = new Stack<int>();
            public Thread LocalPlaybackThread;
            /// <summary>
            /// Stop and play start unsignalled. Frame step is an AutoResetEvent, so each Set
            /// releases a single waiter and then resets itself.
            /// </summary>
            public ManualResetEvent LocalPlaybackEventStopThread = new ManualResetEvent(false);
            public ManualResetEvent LocalPlaybackPlayEvent = new ManualResetEvent(false);
            public AutoResetEvent LocalPlaybackFrameStepEvent = new AutoResetEvent(false);
            public bool LocalPlaybackFrameStep;
            public bool LocalPlaybackRewind;
            public bool LocalPlaybackSeek;
            public DateTime LocalPlaybackSeekTime;
            public DateTime LocalPlaybackEndTime;

            public bool HasVideo
            {
                get { return Video != null; }
            }
        }

        /// <summary>
        /// What a local file playback thread gets: the camera it plays and the renderers it keeps in step.
        /// </summary>
        public class LocalPlaybackThreadObject
        {
            public LocalPlaybackThreadObject(CameraData cd, List<VideoRenderer> videoRendererList)
            {
                Cd = cd;
                VideoRendererList = videoRendererList;
            }

            public CameraData Cd;
            public List<VideoRenderer> VideoRendererList;
        }

        /// <summary>
        /// The kind of record found at the current position of a local video file.
        /// </summary>
        public enum LocalPlaybackFrameType
        {
            InvalidFrame,
            VideoFrame,
            AudioFrame,
            TextFrame,
            EndOfData
        }

        #endregion

        #region Fields

        // One playback socket per device, shared by the drivers of that device.
        private static Dictionary<Device, int> _activeGeSocketPlaybackCount = new Dictionary<Device, int>();
        /// <summary>
        /// Static, so every driver instance in the process sees the same entries, keyed by the
        /// Device instance.
        /// </summary>
        private static Dictionary<Device, GeSocketCommandAndControl> _geSocketPlaybackDictionary = new Dictionary<Device, GeSocketCommandAndControl>();
        /// <summary>
        /// Titles from the last camera titles reply, indexed by camera number; ParseCameraTitles
        /// fills the list and AddDefaultCameraData reads it.
        /// </summary>
        private List<string> _cameraTitles = new List<string>();

        /// <summary>
        /// Locked while the GetCameraData overloads and AddDefaultCameraData look up or add
        /// entries.
        /// </summary>
        protected Dictionary<Camera, CameraData> _cameraData = new Dictionary<Camera, CameraData>();
        /// <summary>
        /// Starts signalled, so waiters pass until a command resets it.
        /// </summary>
        protected ManualResetEvent _waitingForLegacyDeviceToProcessCommand = new ManualResetEvent(true);

        #endregion

        #region Constructor

        public LegacyDriver(Device device)
            : base(device)
        {
        }

        #endregion

        #region Properties

        protected bool IsVideoExport
        {
            get { return _isVideoExport; }
        }

        public override bool IsConnected
        {
            get { return _isConnected; }
        }

        #endregion

        #region Driver Lifetime

        public override void ConnectSync()
        {
            // initDevice true makes the handshake read titles and create cameras. Afterwards every
            // camera is marked online and enabled and the socket is closed again; later commands
            // reopen it when they need it.
            ConnectOnCommandAndControlSocket(true);
            AddDefaultCameraData();
            Device.IsConnected = true;
            _isConnected = true;
            foreach (Camera camera in Device.Cameras)
            {
                camera.IsOnline = true;
                camera.IsEnabled = true;
            }
            DisconnectCommandAndControlSocket();
        }

        public override void DisconnectSync()
        {
            try
            {
                // Videos are closed before the playback, live and command-and-control sockets. The
                // finally clears both connected flags even when a close throws, and that exception
                // still propagates.
                CloseAllVideos();
                DisconnectPlaybackVideoSocket();
                DisconnectLiveVideoSocket();
                DisconnectCommandAndControlSocket();
            }
            finally
            {
                _isConnected = false;
                Device.IsConnected = false;
            }
        }

        /// <summary>
        /// True when the device accepts a command-and-control connection with the password.
        /// </summary>
        public override bool TestCredentialsSync()
        {
            // ConnectOnCommandAndControlSocket does nothing when a socket is already open, so only
            // a socket opened by this test is closed afterwards. Any failure, such as a wrong
            // password or model, gives false and logs a warning.
            bool wasConnected = _geSocketCommandAndControl != null;
            try
            {
                ConnectOnCommandAndControlSocket(false);
                return true;
            }
            catch (Exception ex)
            {
                FireLogWarning(ex.Message);
                return false;
            }
            finally
            {
                if (!wasConnected)
                    DisconnectCommandAndControlSocket();
            }
        }

        public override bool TestConnectionSync()
        {
            return TestCredentialsSync();
        }

        #endregion

        #region Command and Control Connection

        /// <summary>
        /// Opens the command-and-control socket (priority 1) and completes the handshake. Does
        /// nothing when the socket is already open.
        /// </summary>
        public virtual void ConnectOnCommandAndControlSocket(bool initDevice)
        {
            try
            {
                // The idle timer is stopped first so its elapsed handler does not close the socket
                // during the handshake.
                UpdateCommandAndControlConnectionTimer(false);
                if (_geSocketCommandAndControl == null)
                {
                    CancelEventArgs deviceConnectingEventArgs = new CancelEventArgs();
                    FireDeviceConnecting(Device, ConnectionType.CommandAndControl, deviceConnectingEventArgs);
                    // A cancelled connecting event becomes an exception, which the catch below
                    // turns into a full teardown.
                    if (deviceConnectingEventArgs.Cancel)
                        throw new Exception(string.Format("Unable to get Command and Control Connection to {0}:{1}", Device.Address, Device.Port));

                    FireLogInfo("Opening Command and Control Socket Connection");
                    _geSocketCommandAndControl = new GeSocketCommandAndControl();
                    _geSocketCommandAndControl.MessageReceived += new GeSocketCommandAndControl.MessageHandler(GeSocket_MessageReceived);
                    _geSocketCommandAndControl.Exception += new GeSocketCommandAndControl.ExceptionHandler(GeSocket_Exception);
                    _geSocketCommandAndControl.Connect(ResolveDeviceAddress(Device.Address), Device.Port);

                    // Priority-1 connection request carrying the encoded password; SendSync waits
                    // for the reply, and null means the device did not answer.
                    byte[] sendData = Utilities.ConnectionRequestofSpecificPriorityAndType(1, Utilities.EncodePassword(Device.Password));
                    byte[] response = _geSocketCommandAndControl.SendSync(sendData);
                    if (response == null)
                        throw new Exception(string.Format("Device {0} at {1}:{2} failed to respond.", Device.Title, Device.Address, Device.Port));

                    ProcessCommandAndControlHandshakingMessage(Utilities.CreateSocketMessage(response), initDevice);
                    // Raised only after the handshake accepted status and model, and after
                    // InitDevice when that was asked for.
                    FireDeviceConnected(Device, ConnectionType.CommandAndControl);
                }
            }
            catch (Exception e)
            {
                // Any failure tears down a half-open socket and clears both connected flags. The
                // rethrow keeps the same message, with the original as inner exception.
                DisconnectCommandAndControlSocket();
                Device.IsConnected = false;
                _isConnected = false;
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Reads the device's answer to a connection request: status (0 connection limit, 2 bad
        /// password), permissions, number of connections and the unit id of the recorder model.
        /// </summary>
        protected virtual void ProcessCommandAndControlHandshakingMessage(SocketMessage message, bool initDevice)
        {
            // The reply needs at least four bytes: status in byte 0, unit id in byte 3.
            if (message == null || message.MessageData == null || message.MessageData.Length < 4)
                throw new Exception("Invalid connection response received from the device.");

            byte[] data = message.MessageData;
            // Status 0 and 2 are rejections; any other status value goes on to the model check.
            switch (data[0])
            {
                case 0:
                    throw new Exception("Connection was rejected by the device.  The device has reached it's maximum connection limit.");
                case 2:
                    throw new Exception("Connection was rejected by the device.  An invalid password was provided.");
            }

            int unitId = data[3];
            if (!IsDeviceTypeValid(unitId))
                throw new Exception(string.Format("The device at {0} is not a {1}.", Device.Address, Device.Type));

            // The handshake is marked done before InitDevice, which sends its request on the same
            // socket.
            _geSocketCommandAndControlConnected = true;
            if (initDevice)
            {
                InitDevice();
            }
        }

        /// <summary>
        /// True when the unit id of the handshake names the device type this driver was made for.
        /// </summary>
        protected virtual bool IsDeviceTypeValid(int unitId)
        {
            // For example, a triplex unit id on a device typed eZT passes, because
            // GetDeviceTypeFromUnitId returns the configured type in that case.
            return GetDeviceTypeFromUnitId(unitId) == Device.Type;
        }

        protected virtual DeviceType GetDeviceTypeFromUnitId(int unitId)
        {
            // Unlisted ids map to UnKnown, which fails IsDeviceTypeValid unless the device itself
            // is typed UnKnown.
            switch ((LegacyEnums.LegacyModels)unitId)
            {
                case LegacyEnums.LegacyModels.DeviceDsr:
                    return DeviceType.Dsr;
                case LegacyEnums.LegacyModels.DeviceDvmre_Cs_Cd:
                    return DeviceType.DvmreCsCd;
                case LegacyEnums.LegacyModels.DeviceDvse:
                    return DeviceType.Dvse;
                case LegacyEnums.LegacyModels.DeviceDvmreTriplex:
                case LegacyEnums.LegacyModels.DeviceDvmreMultiVolumeTriplex:
                    // The CT, eZT and StoreSafe models all answer with a triplex unit id.
                    if (Device.Type == DeviceType.DvmreEzt || Device.Type == DeviceType.StoreSafe)
                        return Device.Type;
                    return DeviceType.DvmreCt;
                default:
                    return DeviceType.UnKnown;
            }
        }

        /// <summary>
        /// Reads what the device holds after connecting: its camera titles, which give the number
        /// of cameras.
        /// </summary>
        protected virtual void InitDevice()
        {
            // A missing reply leaves _cameraTitles and _numberOfCameras as they were, and cameras
            // are still created from that count.
            SocketMessage message = Utilities.CreateSocketMessage(_geSocketCommandAndControl.SendSync(ProtocolRawData.CameraTitlesRequest));
            if (message != null && message.MessageData != null)
            {
                ParseCameraTitles(message.MessageData);
            }
            // Cameras are created first so that AddDefaultCameraData can give each one its
            // CameraData entry and the title the device reported.
            AddDefaultCameras(_numberOfCameras);
            Device.CamerasFoundInDevice = _numberOfCameras;
            AddDefaultCameraData();
        }

        /// <summary>
        /// Asks the device at the address for a connection and tells whether it answers as an MV3.
        /// </summary>
        protected virtual bool CheckForMv3Device(string deviceAddress)
        {
            // Uses a socket of its own, not _geSocketCommandAndControl, and always disconnects it.
            // Connect errors propagate; a short reply or status 0 or 2 gives false.
            GeSocketCommandAndControl socket = new GeSocketCommandAndControl();
            try
            {
                socket.Connect(ResolveDeviceAddress(deviceAddress), Device.Port);
                byte[] request = Utilities.ConnectionRequestofSpecificPriorityAndType(1, Utilities.EncodePassword(Device.Password));
                SocketMessage message = Utilities.CreateSocketMessage(socket.SendSync(request));
                if (message == null || message.MessageData == null || message.MessageData.Length < 4)
                    return false;
                return message.MessageData[0] != 0 && message.MessageData[0] != 2 && IsDeviceTypeValid(message.MessageData[3]);
            }
            finally
            {
                socket.Disconnect();
            }
        }

        /// <summary>
        /// The device clock, read from a status reply on the command-and-control socket.
        /// </summary>
        public override DateTime GetDeviceDateTime()
        {
            // Opens the socket only if needed, and closes it afterwards only when this call opened
            // it.
            bool wasConnected = _geSocketCommandAndControl != null;
            ConnectOnCommandAndControlSocket(false);
            try
            {
                SocketMessage message = Utilities.CreateSocketMessage(_geSocketCommandAndControl.SendSync(ProtocolRawData.StatusRequest));
                if (message == null || message.MessageData == null || message.MessageData.Length == 0)
                    throw new Exception(string.Format("No status received from {0}.", Device.Address));
                // With displayDiagnostics false, the status is parsed only to refresh the values
                // in _diagnostics, from which the date is read.
                ProcessDiagnosticsStatusMessage(message, false);
                return _diagnostics.DeviceDateTime;
            }
            finally
            {
                if (!wasConnected)
                    DisconnectCommandAndControlSocket();
            }
        }

        protected virtual void ProcessDiagnosticsStatusMessage(SocketMessage message, bool displayDiagnostics)
        {
            // The reply bytes are pinned so the status structure can be marshalled straight from
            // their address; the handle is freed on every path.
            GCHandle handle = GCHandle.Alloc(message.MessageData, GCHandleType.Pinned);
            try
            {
                LegacyStatus.DvmreStatusMessage status = (LegacyStatus.DvmreStatusMessage)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(LegacyStatus.DvmreStatusMessage));
                ParseDiagnosticsData(status, displayDiagnostics);
            }
            catch (Exception ex)
            {
                // Parse errors are rethrown with a prefixed message and without the inner
                // exception.
                throw new Exception("Could not process status message. " + ex.Message);
            }
            finally
            {
                handle.Free();
            }
        }

        protected void DisconnectCommandAndControlSocket()
        {
            // The idle timer is stopped even when no socket is open. The message handler is
            // unhooked before the disconnect, and the disconnected event fires only when a socket
            // was actually closed.
            UpdateCommandAndControlConnectionTimer(false);
            if (_geSocketCommandAndControl != null)
            {
                FireLogInfo("Closing Command and Control Socket Connection");
                _geSocketCommandAndControl.MessageReceived -= new GeSocketCommandAndControl.MessageHandler(GeSocket_MessageReceived);
                _geSocketCommandAndControl.Disconnect();
                _geSocketCommandAndControl = null;
                _geSocketCommandAndControlConnected = false;
                FireDeviceDisconnected(this, ConnectionType.CommandAndControl);
            }
        }

        /// <summary>
        /// Answers that arrive on the command-and-control socket outside a SendSync: status replies
        /// become diagnostics.
        /// </summary>
        protected void GeSocket_MessageReceived(System.Net.IPEndPoint remoteEndPoint, byte[] bytes)
        {
            try
            {
                SocketMessage message = Utilities.CreateSocketMessage(bytes);
                if (message == null)
                    return;
                // Only status replies are handled; every other unsolicited message is ignored.
                if (message.MessageClass == SymEnums.DeviceHandshakingMessageClass105 && message.MessageType == SymEnums.DeviceHandshakingStatusReplyMessageType1)
                {
                    ProcessDiagnosticsStatusMessage(message, true);
                }
            }
            catch (Exception ex)
            {
                // Errors are raised through FireException instead of being thrown back into the
                // socket's receive callback.
                FireException(ex);
            }
        }

        protected void GeSocket_Exception(Exception ex)
        {
            FireException(new Exception(ex.Message, ex));
        }

        /// <summary>
        /// Starts (true) or stops (false) the timer that closes an idle command-and-control socket.
        /// </summary>
        protected void UpdateCommandAndControlConnectionTimer(bool start)
        {
            _commandAndControlConnectionTimer = UpdateConnectionTimer(_commandAndControlConnectionTimer, start, DisconnectCommandAndControlSocket);
        }

        protected void UpdateLiveVideoConnectionTimer(bool start)
        {
            _liveVideoConnectionTimer = UpdateConnectionTimer(_liveVideoConnectionTimer, start, DisconnectLiveVideoSocket);
        }

        protected void UpdatePlaybackVideoConnectionTimer(bool start)
        {
            _playbackVideoConnectionTimer = UpdateConnectionTimer(_playbackVideoConnectionTimer, start, DisconnectPlaybackVideoSocket);
        }

        private System.Timers.Timer UpdateConnectionTimer(System.Timers.Timer timer, bool start, Action disconnect)
        {
            // Always disposes the old timer. With start true it returns a new one-shot timer that
            // calls disconnect once after SocketTimeoutInterval; with start false it returns null.
            // A restart therefore pushes the timeout back to its full length.
            if (timer != null)
            {
                timer.Enabled = false;
                timer.Dispose();
                timer = null;
            }
            if (start)
            {
                timer = new System.Timers.Timer(SocketTimeoutInterval);
                timer.AutoReset = false;
                // Elapsed runs on a thread-pool thread, so the disconnect happens off the caller's
                // thread.
                timer.Elapsed += delegate { disconnect(); };
                timer.Enabled = true;
            }
            return timer;
        }

        #endregion

        #region Cameras

        protected CameraData GetCameraData(Video video)
        {
            lock (_cameraData)
            {
                CameraData cameraData;
                // The first use of a camera creates and stores its entry.
                if (!_cameraData.TryGetValue(video.Camera, out cameraData))
                {
                    cameraData = new CameraData();
                    _cameraData.Add(video.Camera, cameraData);
                }
                return cameraData;
            }
        }

        protected CameraData GetCameraData(int cameraNumber)
        {
            lock (_cameraData)
            {
                // Linear search by camera number. When no Camera with that number exists, a fresh
                // CameraData is returned but not stored, so anything set on it is not kept.
                foreach (KeyValuePair<Camera, CameraData> pair in _cameraData)
                {
                    if (pair.Key.Number == cameraNumber)
                        return pair.Value;
                }
                CameraData cameraData = new CameraData();
                Camera camera = Device.Cameras.Find(c => c.Number == cameraNumber);
                if (camera != null)
                    _cameraData.Add(camera, cameraData);
                return cameraData;
            }
        }

        /// <summary>
        /// Gives every camera of the device its CameraData and the title the device reported.
        /// </summary>
        protected void AddDefaultCameraData()
        {
            lock (_cameraData)
            {
                foreach (Camera camera in Device.Cameras)
                {
                    if (!_cameraData.ContainsKey(camera))
                        _cameraData.Add(camera, new CameraData());
                    // A title replaces the camera's own only when the list has a non-empty title
                    // at that number; with 4 titles, camera 5 keeps its own title.
                    if (camera.Number >= 0 && camera.Number < _cameraTitles.Count && _cameraTitles[camera.Number].Length > 0)
                        camera.Title = _cameraTitles[camera.Number];
                }
            }
        }

        /// <summary>
        /// The camera titles reply holds one 16-byte title per camera input.
        /// </summary>
        protected void ParseCameraTitles(byte[] data)
        {
            _cameraTitles.Clear();
            // Only whole title blocks are read, and a trailing partial block is ignored; for
            // example, four whole blocks plus a few extra bytes give four titles and
            // _numberOfCameras 4.
            for (int offset = 0; offset + CameraTitleLength <= data.Length; offset += CameraTitleLength)
            {
                _cameraTitles.Add(Utilities.ExtractString(data, offset, CameraTitleLength));
            }
            _numberOfCameras = _cameraTitles.Count;
        }

        /// <summary>
        /// Bit mask of the cameras shown live (true) or in playback (false); bit n is camera n.
        /// </summary>
        protected int GetActiveCameraMask(bool live)
        {
            // For example, live cameras 0 and 2 give 1 | 4 = 5. A camera with a video but no
            // renderer, or whose video is closed, is left out.
            int mask = 0;
            foreach (KeyValuePair<Camera, CameraData> pair in _cameraData)
            {
                CameraData cameraData = pair.Value;
                if (cameraData.HasVideo && cameraData.VideoRenderer != null && cameraData.IsLive == live &&
                    cameraData.Video.State != VideoState.Closed)
                {
                    mask |= 1 << pair.Key.Number;
                }
            }
            return mask;
        }

        protected int GetVideoExportCameraMask(int cameraNumber)
        {
            // Single-bit mask of the export camera; camera 3 gives 8.
            return 1 << cameraNumber;
        }

        protected bool IsMultipleVideoOpened()
        {
            // Counts open videos of every kind, live and playback; true from two upward.
            int count = 0;
            foreach (CameraData cameraData in _cameraData.Values)
            {
                if (cameraData.HasVideo && cameraData.Video.State != VideoState.Closed)
                    count++;
            }
            return count > 1;
        }

        /// <summary>
        /// Sets the state of every playback video of the device, since they share one stream.
        /// </summary>
        protected void FireAllVideoStateChanged(Video video, VideoState state)
        {
            foreach (CameraData cameraData in _cameraData.Values)
            {
                // Only other open playback videos of the same kind (local file or remote) as the
                // given one change; it and live videos are skipped, so the caller sets the video's
                // own state.
                if (cameraData.HasVideo && !cameraData.IsLive && cameraData.Video != video &&
                    cameraData.Video.State != VideoState.Closed && cameraData.Video.IsLocalFilePlayback == video.IsLocalFilePlayback)
                {
                    SetVideoState(cameraData.Video, state);
                }
            }
        }

        protected void SetCommonSupportedFeatures(DeviceCapabilities capabilities)
        {
            // Capabilities shared by the legacy models: one live and one playback stream, stop and
            // seek, disk analysis and passwords of up to 16 characters.
            capabilities.MaxPasswordLength = 16;
            capabilities.LiveStreams = 1;
            capabilities.PlaybackStreams = 1;
            capabilities.IsDvr = true;
            capabilities.Live = true;
            capabilities.LiveStop = true;
            capabilities.PlaybackStop = true;
            capabilities.PlaybackSeek = true;
            capabilities.DiskAnalysis = true;
        }

        #endregion

        #region Video

        /// <summary>
        /// Time of the last image drawn for the video: the renderer's seconds since 1 Jan 1960.
        /// </summary>
        public override DateTime VideoGetTime(Video video)
        {
            CameraData cameraData = GetCameraData(video);
            // Uses the remote renderer when there is one, otherwise the local playback one. With
            // neither, the result is MinValue and LastWaveletImageTime is left unchanged.
            VideoRenderer renderer = cameraData.VideoRenderer ?? cameraData.LocalPlaybackVideoRenderer;
            if (renderer == null)
                return DateTime.MinValue;
            DateTime time = Utilities.DateAddCustom(renderer.GetVideoTime());
            cameraData.LastWaveletImageTime = time;
            return time;
        }

        public override void VideoClose(Video video)
        {
            // Closing an already closed video only reports completion, without the closed events.
            if (video.State == VideoState.Closed)
            {
                FireCommandVideoCompleted(video, Command.VideoClose);
                return;
            }
            CameraData cameraData = GetCameraData(video);
            if (video.IsLocalFilePlayback)
            {
                LocalFileClose(video);
            }
            else
            {
                CloseVideo(cameraData);
                // The shared live and playback connections close only when no camera of that kind
                // still shows video.
                if (GetActiveCameraMask(true) == 0)
                    DisconnectLiveVideoSocket();
                if (GetActiveCameraMask(false) == 0)
                {
                    ClosePlaybackProcessor();
                    DisconnectPlaybackVideoSocket();
                }
            }
            SetVideoState(video, VideoState.Closed);
            FireVideoClosed(video, ConnectionType.All);
            FireCommandVideoCompleted(video, Command.VideoClose);
        }

        private void CloseVideo(CameraData cameraData)
        {
            // CancelAsync only asks the checker to stop and does not wait for it.
            if (cameraData.ValidStreamChecker != null)
                cameraData.ValidStreamChecker.CancelAsync();
            if (cameraData.VideoRenderer != null)
            {
                cameraData.VideoRenderer.ClearScreen();
                cameraData.VideoRenderer.Dispose();
                cameraData.VideoRenderer = null;
            }
            // Video is kept, so HasVideo stays true, but the closed state keeps the camera out of
            // the masks.
            cameraData.IsLive = false;
            if (cameraData.HasVideo)
                SetVideoState(cameraData.Video, VideoState.Closed);
        }

        protected void CloseAllVideos()
        {
            foreach (CameraData cameraData in _cameraData.Values)
            {
                if (cameraData.HasVideo && cameraData.Video.State != VideoState.Closed)
                {
                    Video video = cameraData.Video;
                    CloseVideo(cameraData);
                    FireVideoClosed(video, ConnectionType.All);
                }
            }
            // The playback processor is stopped and both device-level states are reset after every
            // video is closed; the sockets are left to the caller.
            ClosePlaybackProcessor();
            _legacyDeviceLiveState = VideoState.Closed;
            _legacyDevicePlaybackState = VideoState.Closed;
        }

        /// <summary>
        /// Closes every remote playback video and the playback stream.
        /// </summary>
        protected void CloseAllPlaybackVideos()
        {
            foreach (CameraData cameraData in _cameraData.Values)
            {
                // Live videos and local file playback are skipped.
                if (cameraData.HasVideo && !cameraData.IsLive && !cameraData.Video.IsLocalFilePlayback && cameraData.Video.State != VideoState.Closed)
                {
                    Video video = cameraData.Video;
                    CloseVideo(cameraData);
                    FireVideoClosed(video, ConnectionType.Playback);
                }
            }
            ClosePlaybackProcessor();
            _legacyDevicePlaybackState = VideoState.Closed;
            DisconnectPlaybackVideoSocket();
        }

        protected void CloseAllDvsePlaybackVideos()
        {
            CloseAllPlaybackVideos();
        }

        protected void CloseDvsePlaybackVideo(Video video)
        {
            CloseVideo(GetCameraData(video));
            // When other playback cameras remain, the device is told to show only the remaining
            // mask; otherwise playback stops and its socket closes.
            int mask = GetActiveCameraMask(false);
            if (mask == 0)
            {
                ClosePlaybackProcessor();
                _legacyDevicePlaybackState = VideoState.Closed;
                DisconnectPlaybackVideoSocket();
            }
            else if (_geSocketCommandAndControl != null)
            {
                _geSocketCommandAndControl.SendAndDontWaitForResponse(ProtocolRawData.MultiscreenDsrDvseDisplayCameras(mask));
            }
        }

        protected void ClosePlaybackProcessor()
        {
            if (_playbackProcessor != null)
            {
                _playbackProcessor.StopPlayback();
                _playbackProcessor = null;
            }
        }

        /// <summary>
        /// Moves the playback read pointer of the device to the time.
        /// </summary>
        protected void SetPlaybackStartTime(DateTime startTime)
        {
            // The time is sent as seconds since 1 Jan 1960, the same counting the export uses with
            // DateDiff. The playback socket is preferred, then the command-and-control one; with
            // neither open, nothing is sent.
            byte[] bytes = ProtocolRawData.PositionReadPointerAtSelectedTimeAndDate(Utilities.DateDiff(new DateTime(1960, 1, 1), startTime));
            GeSocketCommandAndControl socket = GESocketPlaybackVideoControl ?? _geSocketCommandAndControl;
            if (socket != null)
                socket.SendAndDontWaitForResponse(bytes);
        }

        /// <summary>
        /// The export of the DVMRe CT (and the drivers built on it) and of the CS-CD: exports the
        /// recording of the first video's camera from start to end (whole seconds) into
        /// the file: the playback connection is put in export mode at the start time and the
        /// camera's images are read one by one into the renderer's export file. ExportStart is
        /// reported at once; ExportVideo (or ExportStop after an abort or a failure) when the worker ends.
        /// </summary>
        protected void ExportPlaybackVideo(Video[] videos, string filePath, DateTime videoStartTime, DateTime videoEndTime)
        {
            // Only the first video is exported. An empty path throws before anything is closed.
            Video video = videos[0];
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("File path is null. ExportVideo()");
            }

            // The export reads its images on the playback connection, so playback is closed first.
            CloseAllPlaybackVideos();

            CameraData cameraData = GetCameraData(video);
            BackgroundWorker videoExportWorker = new BackgroundWorker();
            videoExportWorker.DoWork += new DoWorkEventHandler(videoExportWorker_DoWork);
            videoExportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(videoExportWorker_RunWorkerCompleted);
            videoExportWorker.WorkerSupportsCancellation = true;
            cameraData.ExportInfo = new VideoExportData();
            cameraData.ExportInfo.VideoInfo = video;
            cameraData.ExportInfo.DeviceType = video.Camera.Device.Type;
            cameraData.ExportInfo.CameraTitle = video.Camera.Title;
            cameraData.ExportInfo.CameraNumber = video.Camera.Number;
            // Both ends are truncated to whole seconds; 10:00:05.750 becomes 10:00:05.
            cameraData.ExportInfo.VideoFile.StartTime = videoStartTime.AddTicks(-(videoStartTime.Ticks % TimeSpan.TicksPerSecond));
            cameraData.ExportInfo.VideoFile.EndTime = videoEndTime.AddTicks(-(videoEndTime.Ticks % TimeSpan.TicksPerSecond));
            cameraData.ExportInfo.VideoFile.Filepath = filePath;
            cameraData.ExportInfo.StatusChecker = videoExportWorker;
            cameraData.Video = video;
            // The abort flag is reset before the worker starts; both the worker and
            // ExportPlaybackVideoAbort may set it again.
            _videoExportAborted = false;
            FireCommandVideoCompleted(video, Command.ExportStart);
            videoExportWorker.RunWorkerAsync(cameraData);
        }

        protected void ExportPlaybackVideoAbort(Video[] videos)
        {
            // The flag is set first so a worker ending on cancellation reports ExportStop; with no
            // export running only the flag changes.
            _videoExportAborted = true;
            CameraData cameraData = GetCameraData(videos[0]);
            if (cameraData.ExportInfo != null)
            {
                cameraData.ExportInfo.StatusChecker.CancelAsync();
            }
        }

        private void videoExportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // _isVideoExport stays true from here until RunWorkerCompleted clears it.
            _isVideoExport = true;
            CameraData cameraData = (CameraData)e.Argument;
            // Result carries the CameraData to RunWorkerCompleted, which needs its Video and
            // ExportInfo.
            e.Result = cameraData;
            VideoExportData exportInfo = cameraData.ExportInfo;
            // The length in seconds is at least 1, so the progress division is never by zero. In a
            // 200-second range, an image 100 s in reports 100 * 95 / 200 = 47.
            long totalTimeInSec = Math.Max(1, Utilities.DateDiff(exportInfo.VideoFile.StartTime, exportInfo.VideoFile.EndTime));
            VideoRenderer videoRenderer = new VideoRenderer(IntPtr.Zero, IntPtr.Zero);
            try
            {
                // Playback is started in export mode at the start time; a false result becomes an
                // exception and is handled like any other failure.
                if (!InitializePlaybackMode(true, exportInfo.VideoFile.StartTime))
                {
                    throw new Exception(string.Format("No playback connection to {0}.", Device.Address));
                }
                int cameraMask = GetVideoExportCameraMask(exportInfo.CameraNumber);
                // Shows only the export camera, with DSR devices using the DSR/DVSe display
                // command.
                GESocketPlaybackVideoControl.SendAndDontWaitForResponse(Device.Type == DeviceType.Dsr ?
                    ProtocolRawData.MultiscreenDsrDvseDisplayCameras(cameraMask) : ProtocolRawData.MultiscreenDisplayCameras(cameraMask));
                videoRenderer.StartExportVideo(exportInfo.VideoFile.Filepath, exportInfo.CameraTitle);

                // Images are read until one reaches the end time, the device has no next image, or
                // an image is older than the one before.
                DateTime timeOfLastImage = exportInfo.VideoFile.StartTime;
                while (timeOfLastImage < exportInfo.VideoFile.EndTime && !exportInfo.StatusChecker.CancellationPending)
                {
                    // CS-CD devices use their own next-image request; each request waits for the
                    // camera's next image.
                    SocketMessage message = Utilities.CreateSocketMessage(GESocketPlaybackVideoControl.SendSync(Device.Type == DeviceType.DvmreCsCd ?
                        ProtocolRawData.SendNextPreviousWaveletCsCdImage((byte)exportInfo.CameraNumber, 0, 0) :
                        ProtocolRawData.SendNextPreviousWaveletImage((byte)exportInfo.CameraNumber, 0, 0)));
                    if (message == null || message.MessageClass != LegacyEnums.DvmReBlockDownloadMessageResponseClass101)
                    {
                        // No image at all: the range holds no recording, reported as the DVSe export does.
                        if (videoRenderer.GetVideoTime() == 0)
                        {
                            _videoExportAborted = true;
                            FireCommandVideoFailed(exportInfo.VideoInfo, Command.ExportVideo, "No recorded data for specified time range.");
                        }
                        break;
                    }
                    videoRenderer.ProcessWaveletData(message.MessageData, message.MessageData.Length, 11);
                    DateTime imageTime = Utilities.DateAddCustom(videoRenderer.GetVideoTime());
                    // An older image means the device went back in time, so the loop ends.
                    if (imageTime < timeOfLastImage)
                    {
                        break;
                    }
                    timeOfLastImage = imageTime;
                    // Progress runs from 0 to 95; 100 is reported only after the footer is
                    // written.
                    FireExportProgress(exportInfo.VideoInfo, (int)(Utilities.DateDiff(exportInfo.VideoFile.StartTime, imageTime) * 95 / totalTimeInSec));
                }
            }
            catch (Exception x)
            {
                // Any failure marks the export aborted, so completion reports ExportStop instead
                // of writing a footer.
                _videoExportAborted = true;
                FireCommandVideoFailed(exportInfo.VideoInfo, Command.ExportVideo, x.Message);
                FireException(x);
            }
            finally
            {
                // The export file is closed and the renderer disposed on every path.
                videoRenderer.StopExportVideo();
                videoRenderer.Dispose();
            }
        }

        private void videoExportWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The playback socket closes whether the export finished, failed or was aborted.
            DisconnectPlaybackVideoSocket();
            _isVideoExport = false;
            CameraData cameraData = (CameraData)e.Result;
            if (_videoExportAborted)
            {
                cameraData.ExportInfo = null;
                FireCommandVideoCompleted(cameraData.Video, Command.ExportStop);
                return;
            }
            WriteVideoFileFooter(cameraData.Video, cameraData.ExportInfo.VideoFile);
            FireExportProgress(cameraData.Video, 100);
            FireCommandVideoCompleted(cameraData.Video, Command.ExportVideo);
        }
        /// <summary>
        /// Next image of a camera during export, read on the command-and-control socket. Empty when
        /// the device has no image.
        /// </summary>
        protected byte[] GetExportVideoData(int cameraNumber)
        {
            // Unlike the export worker, this reads on the command-and-control socket with the
            // plain next-image request; a reply of any other class gives an empty array.
            byte[] response = _geSocketCommandAndControl.SendSync(ProtocolRawData.SendNextPreviousWaveletImage((byte)cameraNumber, 0, 0));
            SocketMessage message = Utilities.CreateSocketMessage(response);
            if (message == null || message.MessageClass != LegacyEnums.DvmReBlockDownloadMessageResponseClass101)
                return new byte[0];
            return message.MessageData;
        }

        /// <summary>
        /// Current picture of the camera (for the motion grid background or a snapshot export);
        /// null when the camera is not shown.
        /// </summary>
        public System.Drawing.Bitmap GetSnapshot(int cameraNumber, System.Windows.Forms.Control motionGrid)
        {
            // An unknown camera number yields an unstored entry without a renderer, so the result
            // is null.
            CameraData cameraData = GetCameraData(cameraNumber);
            if (cameraData.VideoRenderer == null)
                return null;
            byte[] snapshot = cameraData.VideoRenderer.GetSnapshot();
            if (snapshot == null)
                return null;
            using (MemoryStream stream = new MemoryStream(snapshot))
            {
                // The Bitmap copy is made while the stream is still open, so the returned image
                // does not depend on the stream after it is disposed.
                return new System.Drawing.Bitmap(System.Drawing.Image.FromStream(stream));
            }
        }

        public override System.Drawing.Bitmap ExportSnapshot(Video video)
        {
            return GetSnapshot(video.Camera.Number, video.DrawingSurface);
        }

        /// <summary>
        /// Draws a playback image on the renderer of the camera it belongs to.
        /// </summary>
        protected void ParseLegacyForwardAndRewindVideoStream(byte[] videoData)
        {
            // The camera number comes from the image data, and out-of-range numbers are dropped.
            // Images for cameras not in open remote playback are ignored.
            int cameraNumber = GetCameraNumber(videoData);
            if (cameraNumber < 0 || cameraNumber > _cameraData.Count)
                return;
            CameraData cameraData = GetCameraData(cameraNumber);
            if (!cameraData.HasVideo || cameraData.IsLive || cameraData.VideoRenderer == null || cameraData.Video.State == VideoState.Closed)
                return;
            cameraData.VideoRenderer.ProcessWaveletData(videoData, videoData.Length, 30);
            // Each drawn image fires a time change carrying the renderer's time.
            FireVideoTimeChanged(cameraData.Video, VideoGetTime(cameraData.Video));
        }

        /// <summary>
        /// Keeps the last image of a paused playback video as its background.
        /// </summary>
        protected void TakeSnapShotOnPlaybackPause(object sender, DoWorkEventArgs e)
        {
            Video video = e.Argument as Video;
            if (video == null || video.DrawingSurface == null)
                return;
            // The surface's current pixels become its stretched background, so the last picture
            // stays visible while playback is paused.
            System.Drawing.Image image = GetCameraImageOnPause(video.DrawingSurface);
            if (image != null)
            {
                video.DrawingSurface.BackgroundImage = image;
                video.DrawingSurface.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            }
        }

        protected System.Drawing.Image GetCameraImageOnPause(System.Windows.Forms.Control surface)
        {
            // A missing or zero-size surface gives null, since a bitmap needs a positive width and
            // height.
            if (surface == null || surface.Width <= 0 || surface.Height <= 0)
                return null;
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(surface.Width, surface.Height);
            surface.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, surface.Width, surface.Height));
            return bitmap;
        }

        #endregion

        #region Renderer Callbacks

        public void UpdateVideoIndicator(Video video, VideoIndicator indicator)
        {
            FireVideoIndicatorChanged(video, indicator);
        }

        public void UpdatePosTextChanged(Video video, string text)
        {
            FirePosTextChanged(video, text);
        }

        public void StreamVideoUpdate(Video video, StreamVideoData data)
        {
            FireStreamVideoReceived(video, data);
        }

        public void StreamAudioUpdate(Video video, StreamAudioData data)
        {
            FireStreamAudioReceived(video, data);
        }

        public void StreamAudioUpdate(Video video, IntPtr buffer, uint bufferLength, DateTime time, AudioCodec codec)
        {
            StreamAudioData data = new StreamAudioData();
            data.Buffer = buffer;
            data.BufferLength = bufferLength;
            // Timestamp in milliseconds since the Unix epoch, after converting the given time to
            // UTC.
            data.TimeStamp = (long)time.ToUniversalTime().Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;
            data.FormatType = codec;
            FireStreamAudioReceived(video, data);
        }

        public void StreamMetaDataUpdate(Video video, StreamMetadata data)
        {
            FireStreamMetadataReceived(video, data);
        }

        public void StreamMetaDataUpdate(Video video, IntPtr buffer, uint bufferLength, DateTime time, StreamMetadataType type)
        {
            StreamMetadata data = new StreamMetadata();
            data.Buffer = buffer;
            data.BufferLength = bufferLength;
            // Same millisecond timestamp as the audio overload.
            data.TimeStamp = (long)time.ToUniversalTime().Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;
            data.Type = type;
            FireStreamMetadataReceived(video, data);
        }

        public void PlaybackStreamPause(Video video)
        {
            // Renderer hooks only forward to the driver's own pause and resume.
            PlaybackPause(video);
        }

        public void PlaybackStreamResume(Video video)
        {
            PlaybackResume(video);
        }

        #endregion
    }

    /// <summary>
    /// Bit widths of the fields of a configuration block.
    /// </summary>
    public static class ConfigBitCount
    {
        /// <summary>
        /// Widths of bit fields counted in bits, from a single bit up to four.
        /// </summary>
        public const int Bit = 1;
        public const int Bits2 = 2;
        public const int Bits3 = 3;
        public const int Bits4 = 4;
    }

    /// <summary>
    /// Byte widths of the fields of a configuration block.
    /// </summary>
    public static class ConfigByteCount
    {
        /// <summary>
        /// Widths of fields counted in bytes; an IPv4 address takes four bytes.
        /// </summary>
        public const int Word = 2;
        public const int DoubleWord = 4;
        public const int IpAddress = 4;
    }
}
