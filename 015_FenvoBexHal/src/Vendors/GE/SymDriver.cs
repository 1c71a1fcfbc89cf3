/*
 * Drives Symphony recorders: maps their unit ids to device types, turns the binary status reply
 * into diagnostics, sends PTZ commands and runs one reader thread per open video. Opening a stream
 * sends a class-16 request and waits for the class-116 answer. A thread is then registered in
 * _streamThreads and keeps asking for the next frame, handing each data block to the camera's
 * VideoRenderer. A reader may go on only while it is the thread registered for its video, so
 * StopStream ends a reader by removing its entry, and every new open first stops the old one.
 * Pause and play change the video state the reader polls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Base of the Symphony drivers (DEC 1/4/16 and Safe). They connect, report status and send
    /// notifications in the GE socket protocol of the legacy recorders; video comes as MPEG
    /// streams opened per camera (class 16, answered with class 116) and drawn by the renderer,
    /// which reports decoded streams and indicators through a SymEventHandlerControl.
    /// </summary>
    public class SymDriver : LegacyDriver
    {
        /// <summary>
        /// Message classes of the requests this driver sends; the byte types below are the
        /// sub-types used within class 16.
        /// </summary>
        protected const byte StreamRequestClass = 16;
        protected const byte PtzRequestClass = 17;
        private const byte OpenStreamType = 0;
        private const byte CloseStreamType = 1;
        private const byte StreamControlType = 2;

        /// <summary>
        /// The reader thread current for each video; a reader runs only while its own thread is the
        /// value stored here.
        /// </summary>
        private readonly Dictionary<Video, Thread> _streamThreads = new Dictionary<Video, Thread>();

        public SymDriver(Device device)
            : base(device)
        {
        }

        #region Connection and Status

        /// <summary>
        /// Unit ids not listed here fall back to the base mapping.
        /// </summary>
        protected override DeviceType GetDeviceTypeFromUnitId(int unitId)
        {
            switch (unitId)
            {
                case SymEnums.DeviceSymDec1: return DeviceType.SymDec1;
                case SymEnums.DeviceSymDec4: return DeviceType.SymDec4;
                case SymEnums.DeviceSymDec16: return DeviceType.SymDec16;
                case SymEnums.DeviceSymSafe: return DeviceType.SymSafe;
                default: return base.GetDeviceTypeFromUnitId(unitId);
            }
        }

        /// <summary>
        /// The Symphony status reply (SymStatus.StatusMessage) as diagnostics.
        /// </summary>
        protected override void ProcessDiagnosticsStatusMessage(SocketMessage message, bool displayDiagnostics)
        {
            SymStatus.StatusMessage status;
            // The reply bytes are pinned so PtrToStructure can read them in place as a
            // StatusMessage. The handle is freed in finally whether or not that read fails, and a
            // failure is rethrown with only the inner message.
            GCHandle handle = GCHandle.Alloc(message.MessageData, GCHandleType.Pinned);
            try
            {
                status = (SymStatus.StatusMessage)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(SymStatus.StatusMessage));
            }
            catch (Exception ex)
            {
                throw new Exception("Could not process status message. " + ex.Message);
            }
            finally
            {
                handle.Free();
            }

            _diagnostics = new DeviceDiagnostics(DateTime.Now);
            _diagnostics.ResponseVersion = status.ResponseVersion.ToString();
            // RecordStatus 1 means recording and 2 means disk full; any other value, 0 included,
            // is reported as not recording.
            if (status.RecordStatus == 1)
                _diagnostics.RecordingStatus = RecordingStatus.Recording;
            else if (status.RecordStatus == 2)
                _diagnostics.RecordingStatus = RecordingStatus.DiskFull;
            else
                _diagnostics.RecordingStatus = RecordingStatus.NotRecording;
            _diagnostics.ConnectedStatus = IsConnected ? ConnectionStatus.Online : ConnectionStatus.Offline;
            // Multi-byte counters arrive in network byte order and are turned to host order before
            // use.
            _diagnostics.CamerasInAlarm = Utilities.CreateDisplayString(System.Net.IPAddress.NetworkToHostOrder((int)status.CurrentAlarm));
            _diagnostics.CamerasInVideoLoss = Utilities.CreateDisplayString(System.Net.IPAddress.NetworkToHostOrder((int)status.CurrentVidloss));
            _diagnostics.IpAddress = _device.Address;
            // Two version numbers and a release byte shown as a character, so 3, 12 and 65 give
            // "3.12.A".
            _diagnostics.FirmwareVersion = string.Format("{0}.{1}.{2}", status.MainSwVersion1, status.MainSwVersion2, (char)status.MainSwRelease);
            _diagnostics.MacAddress = string.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}",
                status.MacAddr[0], status.MacAddr[1], status.MacAddr[2], status.MacAddr[3], status.MacAddr[4], status.MacAddr[5]);
            _diagnostics.ModelName = Utilities.TrimNull(new string(status.ModelStr));
            _diagnostics.SerialNumber = Utilities.TrimNull(new string(status.SerialNumStr));
            _diagnostics.NumberOfConnections = status.NumConnections;
            _diagnostics.PowerOnDuration = TimeSpan.FromSeconds(System.Net.IPAddress.NetworkToHostOrder((int)status.PoweronDuration));
            _diagnostics.RecordingDuration = TimeSpan.FromSeconds(System.Net.IPAddress.NetworkToHostOrder((int)status.RecordDuration));
            _diagnostics.DeviceDateTime = Utilities.DateAddCustom((uint)System.Net.IPAddress.NetworkToHostOrder((int)status.CurrentTime));
            // A Hardware value of 128 or more, that is with the top bit set, means PAL.
            _diagnostics.VideoFormat = status.Hardware >= 128 ? VideoStandard.Pal : VideoStandard.Ntsc;
            // Only one disk is reported; the entry is added when the list is empty and then
            // overwritten.
            if (_diagnostics.Disks.Count == 0)
                _diagnostics.Disks.Add(new DeviceDiagnostics.Disk());
            _diagnostics.Disks[0].Name = "Disk 1";
            // Capacity is divided by 1024, so a device value of 2048 gives 2.0.
            _diagnostics.Disks[0].CapacityTb = System.Net.IPAddress.NetworkToHostOrder((int)status.DiskCapacity) / 1024.0f;
            _diagnostics.Disks[0].Health = DiskStatus.Unknown;

            // The device object takes model, firmware and serial number from every status reply,
            // whether or not diagnostics are shown.
            Device.Model = _diagnostics.ModelName;
            Device.FirmwareVersion = _diagnostics.FirmwareVersion;
            Device.SerialNumber = _diagnostics.SerialNumber;
            // When the diagnostics were asked for display, the command-and-control connection is
            // closed right after they are handed out.
            if (displayDiagnostics)
            {
                FireDiagnosticsRetrieved(_device, _diagnostics);
                DisconnectCommandAndControlSocket();
            }
        }

        #endregion

        #region Streams

        public override void LiveVideoShow(Video video)
        {
            CameraData cameraData = GetCameraData(video);
            cameraData.Video = video;
            // A live stream that is only paused resumes by changing state. No message goes to the
            // device, because the reader simply stops asking for frames while paused. A video
            // already live gets neither a new stream nor a completion event.
            if (cameraData.IsLive && video.State == VideoState.LivePaused)
            {
                SetVideoState(video, VideoState.Live);
                FireCommandVideoCompleted(video, Command.LiveResume);
                return;
            }
            if (cameraData.IsLive && video.State == VideoState.Live)
            {
                return;
            }
            try
            {
                if (!ConnectOnLiveVideoSocket())
                {
                    FireCommandVideoFailed(video, Command.LiveShow, "Live socket not available.");
                    return;
                }
                // Any older reader for this video is stopped before the new stream is opened, so
                // only one thread ever pulls frames for it.
                StopStream(video, cameraData);
                string error = OpenStream(_geSocketLiveVideoControl, video, SymEnums.StreamType.Live, DateTime.MinValue);
                if (error != null)
                {
                    FireCommandVideoFailed(video, Command.LiveShow, error);
                    return;
                }
                // IsLive and the Live state are set before the reader starts, since the reader
                // picks the stream type from IsLive and idles while the state is paused.
                cameraData.IsLive = true;
                SetVideoState(video, VideoState.Live);
                StartStream(video, cameraData, _geSocketLiveVideoControl);
                FireCommandVideoCompleted(video, Command.LiveShow);
            }
            catch (Exception ex)
            {
                FireCommandVideoFailed(video, Command.LiveShow, ex.Message);
                FireException(new Exception("Failed to connect.", ex));
            }
        }

        public override void LiveVideoPause(Video video)
        {
            // Pausing live sends nothing; ReadStream stops requesting frames while the state is
            // LivePaused.
            SetVideoState(video, VideoState.LivePaused);
            FireCommandVideoCompleted(video, Command.LivePause);
        }

        /// <summary>
        /// Opens a playback stream of the camera at the time; the video is then playing.
        /// </summary>
        public override void PlaybackSeek(Video video, DateTime time)
        {
            // Files played locally are seeked by the base class without any device traffic.
            if (video.IsLocalFilePlayback)
            {
                LocalFileSeek(video, time);
                FireCommandVideoCompleted(video, Command.PlaybackSeek);
                return;
            }
            CameraData cameraData = GetCameraData(video);
            cameraData.Video = video;
            try
            {
                // An open playback socket is reused; a connection is made only when there is none.
                if (GESocketPlaybackVideoControl == null && !ConnectOnPlaybackSocket())
                {
                    FireCommandVideoFailed(video, Command.PlaybackSeek, "Playback socket not available.");
                    return;
                }
                StopStream(video, cameraData);
                string error = OpenStream(GESocketPlaybackVideoControl, video, SymEnums.StreamType.Playback, time);
                if (error != null)
                {
                    FireCommandVideoFailed(video, Command.PlaybackSeek, error);
                    return;
                }
                cameraData.IsLive = false;
                // The seek time is stored so VideoGetTime reports it until the first frame of the
                // new stream brings its own time.
                cameraData.LastWaveletImageTime = time;
                SetVideoState(video, VideoState.PlaybackPlaying);
                StartStream(video, cameraData, GESocketPlaybackVideoControl);
                FireCommandVideoCompleted(video, Command.PlaybackSeek);
            }
            catch (Exception ex)
            {
                FireCommandVideoFailed(video, Command.PlaybackSeek, ex.Message);
                FireException(ex);
            }
        }

        public override void PlaybackPlay(Video video)
        {
            if (video.IsLocalFilePlayback)
            {
                base.PlaybackPlay(video);
                return;
            }
            // UnPause is sent before the state changes, so the device is resumed by the time the
            // reader starts asking for frames again.
            SendStreamControl(video, SymEnums.StreamControlMessageCommands.UnPause);
            SetVideoState(video, VideoState.PlaybackPlaying);
            FireCommandVideoCompleted(video, Command.PlaybackPlay);
        }

        public override void PlaybackPause(Video video)
        {
            if (video.IsLocalFilePlayback)
            {
                base.PlaybackPause(video);
                return;
            }
            // The state changes before Pause is sent, so the reader stops requesting frames first.
            SetVideoState(video, VideoState.PlaybackPaused);
            SendStreamControl(video, SymEnums.StreamControlMessageCommands.Pause);
            FireCommandVideoCompleted(video, Command.PlaybackPause);
        }

        public override void PlaybackResume(Video video)
        {
            PlaybackPlay(video);
        }

        public override void VideoClose(Video video)
        {
            CameraData cameraData = GetCameraData(video);
            // Local or already closed videos get only the base close; nothing is sent to the
            // device.
            if (video.IsLocalFilePlayback || video.State == VideoState.Closed)
            {
                base.VideoClose(video);
                return;
            }
            // The reader is stopped before the close goes out, so no frame request follows the
            // close.
            GeSocketCommandAndControl socket = cameraData.IsLive ? _geSocketLiveVideoControl : GESocketPlaybackVideoControl;
            StopStream(video, cameraData);
            if (socket != null)
                socket.SendAndDontWaitForResponse(Utilities.CreateMessage(StreamRequestClass, CloseStreamType, (byte)video.Camera.Number, (byte)SymEnums.CloseVideoStream.One));
            base.VideoClose(video);
        }

        public override DateTime VideoGetTime(Video video)
        {
            CameraData cameraData = GetCameraData(video);
            if (video.IsLocalFilePlayback)
                return base.VideoGetTime(video);
            // Returns the time of the last frame read or of the last seek; before either it is
            // DateTime.MinValue.
            return cameraData.LastWaveletImageTime == default(DateTime) ? DateTime.MinValue : cameraData.LastWaveletImageTime;
        }

        /// <summary>
        /// Asks the device for a stream of the camera (live, or playback from a time) and returns
        /// null when it opens, else the reason the device gives.
        /// </summary>
        private string OpenStream(GeSocketCommandAndControl socket, Video video, SymEnums.StreamType streamType, DateTime startTime)
        {
            // Live streams send 0 as the start; playback sends the Utilities.DateDiff value from 1
            // January 1960 to the start time.
            long seconds = startTime == DateTime.MinValue ? 0 : Utilities.DateDiff(new DateTime(1960, 1, 1), startTime);
            // Request layout: byte 0 is the camera number, byte 1 the stream type, and bytes 2 to
            // 5 the start value in network byte order.
            byte[] data = new byte[6];
            data[0] = (byte)video.Camera.Number;
            data[1] = (byte)streamType;
            Array.Copy(BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder((int)seconds)), 0, data, 2, 4);
            SocketMessage reply = Utilities.CreateSocketMessage(socket.SendSync(Utilities.CreateMessage(StreamRequestClass, OpenStreamType, data)));
            // Only a class 116, type 0 answer with at least one data byte counts; anything else,
            // or no reply, is reported as unanswered.
            if (reply == null || reply.MessageData == null || reply.MessageData.Length < 1 ||
                reply.MessageClass != SymEnums.DeviceStreamMessageResponseClass116 || reply.MessageType != SymEnums.OpenVideoStreamResponseType0)
                return "The device did not answer the stream request.";
            // The first data byte is the result code: Success gives null, any other code its enum
            // name, or its number when the value is not a named member.
            SymEnums.StreamResponseCode code = (SymEnums.StreamResponseCode)reply.MessageData[0];
            return code == SymEnums.StreamResponseCode.Success ? null : code.ToString();
        }

        private void StartStream(Video video, CameraData cameraData, GeSocketCommandAndControl socket)
        {
            // The renderer and its event control are made once per CameraData and reused by later
            // opens; the control is created first because the renderer is given its window handle.
            if (cameraData.VideoRenderer == null)
            {
                if (cameraData.SymEventHandlerControl == null)
                    cameraData.SymEventHandlerControl = new SymEventHandlerControl(this, video);
                cameraData.VideoRenderer = new VideoRenderer(video.DisplayHandle, cameraData.SymEventHandlerControl.Handle);
                cameraData.VideoRenderer.CameraNumber = video.Camera.Number;
            }
            Thread thread = new Thread(() => ReadStream(video, cameraData, socket));
            thread.IsBackground = true;
            thread.Name = "Sym stream " + video.Camera.Number;
            // The thread is registered before it starts, so its first IsStreamCurrent check
            // already sees it. A new entry for the same video makes any older reader stop at its
            // next check.
            lock (_streamThreads)
            {
                _streamThreads[video] = thread;
            }
            thread.Start();
        }

        private void StopStream(Video video, CameraData cameraData)
        {
            Thread thread;
            lock (_streamThreads)
            {
                // Removing the entry is what ends the reader. The join waits at most 2 seconds and
                // is skipped when the reader itself calls in, which would otherwise wait on
                // itself.
                if (!_streamThreads.TryGetValue(video, out thread))
                    return;
                _streamThreads.Remove(video);
            }
            if (thread != Thread.CurrentThread)
                thread.Join(2000);
        }

        private bool IsStreamCurrent(Video video)
        {
            lock (_streamThreads)
            {
                Thread thread;
                // A reader replaced by a newer one for the same video gets false here even while
                // it is still running.
                return _streamThreads.TryGetValue(video, out thread) && thread == Thread.CurrentThread;
            }
        }

        /// <summary>
        /// Pulls the frames of one stream while it is open: each "play forward" request is
        /// answered with a data block (116, 3) holding the camera, the frame time and the MPEG data.
        /// </summary>
        private void ReadStream(Video video, CameraData cameraData, GeSocketCommandAndControl socket)
        {
            // The PlayForward request is built once and sent for every frame.
            byte[] request = Utilities.CreateMessage(StreamRequestClass, StreamControlType, (byte)video.Camera.Number, (byte)SymEnums.StreamControlMessageCommands.PlayForward);
            while (IsStreamCurrent(video))
            {
                try
                {
                    // While the video is paused no request is sent; the thread checks again every
                    // 50 ms.
                    if (video.State == VideoState.LivePaused || video.State == VideoState.PlaybackPaused)
                    {
                        Thread.Sleep(50);
                        continue;
                    }
                    SocketMessage reply = Utilities.CreateSocketMessage(socket.SendSync(request));
                    // A missing reply ends the reader without an event; its entry stays until
                    // StopStream or a new stream replaces it.
                    if (reply == null)
                        return;
                    // A frame needs more than 5 bytes: the camera in byte 0 and the time in bytes
                    // 1 to 4. The second IsStreamCurrent check drops a block that arrives after
                    // the stream was stopped or replaced.
                    if (reply.MessageClass == SymEnums.DeviceStreamMessageResponseClass116 && reply.MessageType == SymEnums.RawDataBlockTransferResponseType3 &&
                        reply.MessageData.Length > 5 && IsStreamCurrent(video))
                    {
                        DateTime time = Utilities.DateAddCustom(Utilities.ConvertBytesToLong(reply.MessageData, 1, 4));
                        cameraData.LastWaveletImageTime = time;
                        // The renderer is read once into a local and skipped when there is none.
                        VideoRenderer renderer = cameraData.VideoRenderer;
                        if (renderer != null)
                            renderer.ProcessMpegData(reply.MessageData, reply.MessageData.Length, (int)(cameraData.IsLive ? SymEnums.StreamType.Live : SymEnums.StreamType.Playback));
                        FireVideoTimeChanged(video, time);
                    }
                    Thread.Sleep(shortestPlaybackInterval / 10);
                }
                catch (Exception ex)
                {
                    // Any exception is reported once and ends this reader.
                    FireException(ex);
                    return;
                }
            }
        }

        private void SendStreamControl(Video video, SymEnums.StreamControlMessageCommands command)
        {
            CameraData cameraData = GetCameraData(video);
            // Control messages go to the socket of the stream's kind and are dropped silently when
            // that socket is not open.
            GeSocketCommandAndControl socket = cameraData.IsLive ? _geSocketLiveVideoControl : GESocketPlaybackVideoControl;
            if (socket != null)
                socket.SendAndDontWaitForResponse(Utilities.CreateMessage(StreamRequestClass, StreamControlType, (byte)video.Camera.Number, (byte)command));
        }

        #endregion

        #region PTZ

        public override void PtzPanLeft(Video video, int speed) { SendPtz(video.Camera, SymEnums.PanLeft, speed); }
        public override void PtzPanRight(Video video, int speed) { SendPtz(video.Camera, SymEnums.PanRight, speed); }
        public override void PtzTiltUp(Video video, int speed) { SendPtz(video.Camera, SymEnums.TiltUp, speed); }
        public override void PtzTiltDown(Video video, int speed) { SendPtz(video.Camera, SymEnums.TiltDown, speed); }
        public override void PtzZoomIn(Video video, int speed) { SendPtz(video.Camera, SymEnums.ZoomIn, speed); }
        public override void PtzZoomOut(Video video, int speed) { SendPtz(video.Camera, SymEnums.ZoomOut, speed); }
        public override void PtzFocusNear(Video video, int speed) { SendPtz(video.Camera, SymEnums.FocusNear, speed); }
        public override void PtzFocusFar(Video video, int speed) { SendPtz(video.Camera, SymEnums.FocusFar, speed); }
        public override void PtzIrisEnlarge(Video video, int speed) { SendPtz(video.Camera, SymEnums.IrisOpen, speed); }
        public override void PtzIrisShrink(Video video, int speed) { SendPtz(video.Camera, SymEnums.IrisClose, speed); }
        /// <summary>
        /// Stop is sent as the Undefined command with value 0.
        /// </summary>
        public override void PtzStop(Video video) { SendPtz(video.Camera, SymEnums.Undefined, 0); }
        public override void PtzPresetSet(Video video, int presetIndex) { SendPtz(video.Camera, SymEnums.SetPreset, presetIndex); }
        public override void PtzPresetGoto(Camera camera, int presetIndex) { SendPtz(camera, SymEnums.GoToPreset, presetIndex); }

        /// <summary>
        /// PTZ command of a camera on the command-and-control socket: camera, command code
        /// (SymEnums), speed or preset number.
        /// </summary>
        private void SendPtz(Camera camera, byte command, int value)
        {
            ConnectOnCommandAndControlSocket(false);
            // Request layout: class 17, type 0, camera number, command code, and the value as one
            // byte, so only values 0 to 255 go through unchanged. No reply is awaited.
            _geSocketCommandAndControl.SendAndDontWaitForResponse(Utilities.CreateMessage(PtzRequestClass, 0, (byte)camera.Number, command, (byte)value));
            UpdateCommandAndControlConnectionTimer(true);
        }

        #endregion

        /// <summary>
        /// For cameras = 16 this allows 16 live connections, 32 video connections (two per camera)
        /// and 16 audio inputs. PTZ presets are 64 when ptz is true, else 0; speeds are 1 to 8 with
        /// default index 3, that is speed 4. Values set after SetCommonSupportedFeatures replace
        /// what it set.
        /// </summary>
        protected void SetSymSupportedFeatures(int cameras, bool ptz)
        {
            _deviceCapabilities = new DeviceCapabilities();
            _device.Capabilities = _deviceCapabilities;
            _deviceCapabilities.MaxCommandControlConnections = 1;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 1;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = cameras;
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 2;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = cameras * 2;
            _deviceCapabilities.DefaultPort = 1024;
            _deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] { VideoStreamingProtocol.Tcp };
            SetCommonSupportedFeatures(_deviceCapabilities);
            _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1.0f };
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PtzPan = ptz;
            _deviceCapabilities.PtzTilt = ptz;
            _deviceCapabilities.PtzZoom = ptz;
            _deviceCapabilities.PtzFocus = ptz;
            _deviceCapabilities.PtzIris = ptz;
            _deviceCapabilities.PtzPresetsGet = ptz;
            _deviceCapabilities.PtzPresetsSet = ptz;
            _deviceCapabilities.PtzPresets = ptz ? 64 : 0;
            _deviceCapabilities.PtzSpeeds = new int[] { 1, 2, 3, 4, 5, 6, 7, 8 };
            _deviceCapabilities.PtzSpeedsDefaultIndex = 3;
            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.AudioInputs = cameras;
        }
    }
}
