/*
 * Handles device connection checks, device setup and capabilities, closing live and playback
 * videos, reporting frame times, reading tags from exported video files, and disk analysis over
 * the playback socket. Disk analysis runs on a BackgroundWorker. It opens the playback socket,
 * pauses videos that are playing back, reads midi headers to build the protected block ranges,
 * then reads mini headers and flags them against those ranges. It then restores playback and
 * releases the socket, and turns each mini header into one search result per camera. The close
 * paths share camera data entries, active camera masks, the live and playback sockets and several
 * wait handles.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.IO;
using System.Collections.Concurrent;
using System.Net.NetworkInformation;
using System.Net.Sockets;


namespace FenvoBex.Hal.Vendors.GE
{
    public partial class LegacyMv3Driver : LegacyDriver
    {
        /// <summary>
        /// asynchronous xconnect call back http://support.microsoft.com/kb/821625
        /// The methods described in this article block indefinitely if they fail to connect.
        /// </summary>
        /// <param name="ar"></param>
        private void ConnectCallback(IAsyncResult ar)
        {
            // The event is set only after EndConnect succeeds. When the connect fails, EndConnect
            // throws, the catch swallows it, and deviceConnectManualResetEvent stays unset.
            try
            {
                // Retrieve the socket from the state object and
                Socket clientSocket = (Socket)ar.AsyncState;

                // Complete the connection.
                clientSocket.EndConnect(ar);

                // Signal that the connection has been made.
                deviceConnectManualResetEvent.Set();
            }
            catch (Exception)
            {
                //do nothing, this fails if you are not on the same network segment.
            }
        }

        private void CheckPingWorksForDevice()
        {
            // The && short-circuits, so once the flag is true no further ping is sent and the flag
            // is never cleared here. The timeout is 500 ms. Exceptions from Ping.Send are not
            // caught and reach the caller.
            if ((!_pingWorksForDevice) && new System.Net.NetworkInformation.Ping().Send(Device.Address, 500).Status == System.Net.NetworkInformation.IPStatus.Success)
                _pingWorksForDevice = true;
        }

        private bool PingDevice()
        {
            // A new Ping is made on each call, with a 500 ms timeout.
            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
            System.Net.NetworkInformation.PingReply result = ping.Send( Device.Address, 500);
            // Any status other than Success, TimedOut included, gives false. Exceptions from Send
            // are not caught here.
            if (result.Status == System.Net.NetworkInformation.IPStatus.Success)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// get device specific information like camera titles, DST status etc.
        /// </summary>
        protected override void InitDevice()
        {
            // The steps must run in this order. Titles are fetched first, then _numberOfCameras
            // drives both the default cameras and CamerasFoundInDevice, then the default camera
            // data is built. If the live socket cannot be opened, title retrieval returns quietly
            // and setup goes on.
            try
            {
                CameraTitlesRetrieveForMv3();
                AddDefaultCameras(_numberOfCameras);
                Device.CamerasFoundInDevice = _numberOfCameras;
                AddDefaultCameraData();
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with an "InitDevice error." prefix, and the original is
                // kept as the inner exception.
                throw new Exception("InitDevice error. " + ex.Message, ex);
            }
        }

        /// <summary>
        /// A new connection A is first made to the device with a message type 30 having
        /// Request all device camera titles. The device responds with data from the
        /// system file in the following sequence
        /// </summary>
        private void CameraTitlesRetrieveForMv3()
        {

            try
            {
                // Records whether the live socket was opened just for this request. Only a socket
                // opened here is closed afterwards; a socket that was already open is reused and
                // left open.
                bool newConnectionForTitles = false;

                if (_geSocketLiveVideoControl == null)
                {
                    // A false connect result skips the titles without raising an error.
                    if (ConnectOnLiveVideoSocket() == false) return;
                    newConnectionForTitles = true;
                }


                // The titles request is sent synchronously. The reply is unwrapped into a
                // SocketMessage, and only its MessageData is parsed.
                byte[] socketResponseData = _geSocketLiveVideoControl.SendSync(ProtocolRawData.CameraTitlesRequest);
                SocketMessage socketMessage = Utilities.CreateSocketMessage(socketResponseData);
                ParseCameraTitles(socketMessage.MessageData);
                if (newConnectionForTitles)
                {
                    DisconnectLiveVideoSocket();
                }
            }
            catch (Exception ex)
            {
                // Every failure, connection errors included, comes out as this one exception with
                // the cause kept as the inner exception.
                throw new Exception("Error while extracting camera titles",ex);
            }
        }


        private void SetSupportedFeatures()
        {
            // The new object is attached to _device.Capabilities before it is filled, so the
            // device reads every value below through that same reference.
            _deviceCapabilities = new DeviceCapabilities();
            _device.Capabilities = _deviceCapabilities;
            // The device allows one connection of each kind: command and control, playback, live,
            // and video per camera and per device.
            _deviceCapabilities.MaxCommandControlConnections = 1;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 1;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 1;

            _deviceCapabilities.MaxVideoConnectionsPerCamera = 1;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 1;
            // The port is fixed at 1024, and IsDefaultPortReadOnly keeps it from being edited.
            _deviceCapabilities.DefaultPort = 1024;
            _deviceCapabilities.IsDefaultPortReadOnly = true;
            _deviceCapabilities.DefaultIds = new string[] { "VEHICLE_ID" };
            _deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] { VideoStreamingProtocol.WaveletWaveJet };
            // Rewind and fast-forward offer 2x, 4x, 8x and 16x, and default index 0 selects 2x.
            // Normal play has only 1x.
            _deviceCapabilities.PlaybackRewindSpeeds = new float[] { 2.0f, 4.0f, 8.0f, 16.0f };
            _deviceCapabilities.PlaybackRewindSpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackFastForwardSpeeds = new float[] { 2.0f, 4.0f, 8.0f, 16.0f };
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1.0f };
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackBandwidthsKbps = new int[] { 1024 };
            _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 0;
            _deviceCapabilities.LiveBandwidthsKbps = new int[] { 1024 };
            _deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 0;
            _deviceCapabilities.PtzPresets = 0;
            // A one-element array holding 0, because every PTZ feature below is switched off.
            _deviceCapabilities.PtzSpeeds = new int[1];
            _deviceCapabilities.PtzSpeedsDefaultIndex = 0;
            _deviceCapabilities.PtzFocus = false;
            _deviceCapabilities.PtzIris = false;
            _deviceCapabilities.PtzPresetsGet = false;
            _deviceCapabilities.PtzPresetsSet = false;
            _deviceCapabilities.PtzPan = false;
            _deviceCapabilities.PtzTilt = false;
            _deviceCapabilities.PtzZoom = false;
            _deviceCapabilities.Live = true;
            _deviceCapabilities.LiveLocalRecording = false;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveStop = true;
            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            _deviceCapabilities.PlaybackFramePrevious = true;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.PlaybackSeek = true;
            _deviceCapabilities.PlaybackSynchronous = true;
            _deviceCapabilities.AudioInputs = 1;
            _deviceCapabilities.AudioOutputs = 0;
            // Eight cameras. GetVideoPartialFileTag also reads exactly eight camera numbers and
            // titles, and ExtractCameraEventsInfo tests camera numbers as bits of a single byte.
            _deviceCapabilities.MaxNumberOfCameras = 8;
            _deviceCapabilities.ConfigurationGet = true;    
            _deviceCapabilities.ConfigurationSet = true;
            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.DiskAnalysis = true;
            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportVideoFromFile = true;
            _deviceCapabilities.ExportVideoMode = ExportVideoMode.AllCameras;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportSnapshotsFromFile = true;
            _deviceCapabilities.EnableCameraMaskForFile = false;
            _deviceCapabilities.ExportDeviceLog = true;
            _deviceCapabilities.ExportVideoProgressUpdates = true;
            _deviceCapabilities.ExportVideoCanBePaused = true;
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "Mv3.video" };
            _deviceCapabilities.SearchForAlarms = true;
            _deviceCapabilities.SearchForEvents = true;
            _deviceCapabilities.SearchForMotion = false;
            _deviceCapabilities.SearchForText = false;
            _deviceCapabilities.IsDvr = true;
            _deviceCapabilities.Reboot = true;
            _deviceCapabilities.AutoDiscoverable = AutoDiscoverableType.None;
            _deviceCapabilities.AutoDiscoverableStatusChecking = StatusCheckingType.None;
            _deviceCapabilities.LiveStreams = 1;
            _deviceCapabilities.PlaybackStreams = 1;
            _deviceCapabilities.PosMode = PosMode.Disabled;
            _deviceCapabilities.VideoProtect = true;
            _deviceCapabilities.VideoEraseAllCameras = true;

            _deviceCapabilities.AudioLiveSupportedCount = 0;
            _deviceCapabilities.AudioPlaybackSupportedCount = 0;
            _deviceCapabilities.AudioLocalFilePlaybackSupportedCount = 0;
            // The legends are a flag combination of the result kinds that disk analysis can
            // report.
            _deviceCapabilities.DiskAnalysisLegends = (Legends.Alarms | Legends.Event | Legends.VideoLoss | Legends.Recorded | Legends.Protected | Legends.Untagged);
            _deviceCapabilities.RequiresChannelCommands = false;
        }

        /// <summary>
        /// Pauses every camera whose video is playing back: the speed index goes to 0, the state to
        /// PlaybackPaused, and the renderer's video manager is cleared. Disk analysis calls this
        /// before its header requests and always pairs it with
        /// SetPlaybackStateAfterCommandAndControlOperation.
        /// </summary>
        private void SetPlaybackStateBeforeCommandAndControlOperation()
        {
            foreach (LegacyDriver.CameraData cameraData in _cameraData.Values)
            {
                if (cameraData.HasVideo)
                {
                    if (IsPlayingBack(cameraData.Video))
                    {
                        cameraData.Video.PlaybackSpeedIndex = 0;
                        SetVideoState(cameraData.Video,VideoState.PlaybackPaused);
                        cameraData.VideoRenderer.ClearVideoManager();
                    }
                }
            }
        }

        /// <summary>
        /// Restores playback on cameras still playing back. It uses the driver-wide
        /// _legacyDevicePlaybackSpeed and _legacyDevicePlaybackState, not per-camera values, so
        /// every camera resumes at the same speed and state.
        /// </summary>
        private void SetPlaybackStateAfterCommandAndControlOperation()
        {
            foreach (LegacyDriver.CameraData cameraData in _cameraData.Values)
            {
                if (cameraData.HasVideo)
                {
                    if (IsPlayingBack(cameraData.Video))
                    {
                        cameraData.Video.PlaybackSpeedIndex = _legacyDevicePlaybackSpeed;
                        SetVideoState(cameraData.Video,_legacyDevicePlaybackState);
                        cameraData.VideoRenderer.ClearVideoManager();
                    }
                }
            }
        }

        /// <summary>
        /// Closes one video, local file, live or playback, then tidies up the shared state. When
        /// the last playback stream is gone, the playback time counter is zeroed. When the last
        /// live stream is gone, the live socket is closed and the live time counter is zeroed.
        /// </summary>
        public override void VideoClose(Video video)
        {
            try
            {
                // Reset on every call, even when the video is already closed.
                areAllCamerasOpened = false;//set this to false only at video close.
                // An already closed video only gets its completion event, which makes a repeated
                // close harmless.
                if (video.State == VideoState.Closed)
                {
                    FireCommandVideoCompleted(video, Command.VideoClose);
                    return;
                }
                CameraData cameraData = GetCameraData(video);
                cameraData.VideoRenderer.SetAudioEnabled(false);
                cameraData.Video = video;
                // A local file closes without the device. Its camera data entry is removed from
                // _cameraData, but the local cameraData reference is still used below.
                if (cameraData.Video.IsLocalFilePlayback)
                {
                    LocalFileClose(video);
                    _cameraData.Remove(video.Camera);
                    SetVideoState(video, VideoState.Closed);
                }
                else if (cameraData.IsLive)
                {
                    CloseLiveVideo(video);
                }
                else if (!cameraData.IsLive)
                {
                    ClosePlaybackVideo(video);
                }

                // true asks for the live mask and false for the playback mask. Zero means no
                // camera of that kind is still active.
                int activeLiveCameraStreams = GetActiveCameraMask(true);
                int activePlaybackCameraStreams = GetActiveCameraMask(false);

                if (activePlaybackCameraStreams == 0)
                    _currentPlaybackTimeInSeconds = 0;

                if (activeLiveCameraStreams == 0)
                {
                    if (_geSocketLiveVideoControl != null)
                    {
                        DisconnectLiveVideoSocket();
                    }
                    _currentLiveTimeInSeconds = 0;
                }

                cameraData.Video = null;
                FireCommandVideoCompleted(video, Command.VideoClose);
               
            }
            catch (Exception)
            {
                // On any failure the caller is told twice, once through the failed command and
                // once through an exception event. The video is then forced to Closed so it is not
                // left half open.
                FireCommandVideoFailed(video, Command.VideoClose, "Failed to close video");
                FireException(new Exception("Failed to close video"));
                SetVideoState(video, VideoState.Closed);
            }

        }
        
        /// <summary>
        /// Only a live camera with video and an open live socket is closed; otherwise the method
        /// returns early. PlaybackVideoCloseEvent stays reset until the end, and
        /// _waitingForLegacyDeviceToProcessCommand is reset and set again around the close.
        /// </summary>
        protected void CloseLiveVideo(Video video)
        {
            byte[] sendRequest = null;
            CameraData cameraData = GetCameraData(video);
            cameraData.Video = video;
            if (!cameraData.IsLive) return;
            if (!cameraData.HasVideo) return;
            if ( _geSocketLiveVideoControl== null) return;
            cameraData.PlaybackVideoCloseEvent.Reset();
            // Waits up to 10 seconds for frame processing to finish. The result is ignored, so the
            // close goes ahead after a timeout.
            cameraData.PlaybackVideoProcessing.WaitOne(TimeSpan.FromSeconds(10));
            cameraData.ValidStreamChecker.CancelAsync();
            _waitingForLegacyDeviceToProcessCommand.Reset();

            SetVideoState(video, VideoState.Closed);
            // The mask is taken after this video is marked Closed. When it is 0, the shared live
            // state becomes Closed as well.
            int activeCameraMask = GetActiveCameraMask(true);
            if (activeCameraMask == 0)
            {
                _legacyDeviceLiveState = VideoState.Closed;
            }

            sendRequest = ProtocolRawData.MultiscreenDisplayCameras(activeCameraMask);
            // The device gets the remaining camera mask as a multiscreen display command. The
            // close does not wait for a reply.
            _geSocketLiveVideoControl.SendAndDontWaitForResponse(sendRequest);

            if (cameraData.VideoRenderer != null)
            {
                cameraData.VideoRenderer.ClearScreen();
                cameraData.VideoRenderer.Dispose();
            }
            cameraData.VideoRenderer = null;
            cameraData.Video = null;
            cameraData.EventHandlerControl = null;
            cameraData.IsLive = false;
            // Both handles are set only after the renderer and camera fields are cleared, so
            // anything waiting on them sees the finished close.
            _waitingForLegacyDeviceToProcessCommand.Set();
            cameraData.PlaybackVideoCloseEvent.Set();
        }

        /// <summary>
        /// Mirrors CloseLiveVideo for playback. It does not reset
        /// _waitingForLegacyDeviceToProcessCommand and does not cancel the stream checker, and at
        /// the end it releases the shared playback socket.
        /// </summary>
        protected void ClosePlaybackVideo(Video video)
        {
            byte[] sendRequest;
            CameraData cameraData;
            if (video.State == VideoState.PlaybackPlaying)
            {
                // The stream count is taken before this camera's entry in activeCameraStreams is
                // cleared. The interval is shortestPlaybackInterval / (count * 5). For example,
                // 1000 with 2 streams gives 1000 / 10 = 100. A count of 0 gives 0, which avoids a
                // division by zero.
                int streamCount = GetActiveStreamCount();
                _playbackProcessor.PlaybackInterval = streamCount > 0 ? shortestPlaybackInterval / (streamCount * 5) : 0;
            }

            // Cleared before the guards below, so the camera is marked inactive even when the
            // method returns early.
            activeCameraStreams[video.Camera.Number] = false;
            sendRequest = null;
            cameraData = GetCameraData(video);
            cameraData.Video = video;
            if (cameraData.IsLive) return;
            if (!cameraData.HasVideo) return;
            if (GESocketPlaybackVideoControl == null) return;
            cameraData.PlaybackVideoCloseEvent.Reset();
            // As with live close, the wait is bounded at 10 seconds and its result is ignored.
            cameraData.PlaybackVideoProcessing.WaitOne(TimeSpan.FromSeconds(10));

            SetVideoState(video, VideoState.Closed);
            // When the playback mask is 0, the shared playback state becomes Closed, and
            // SetPlaybackStateAfterCommandAndControlOperation later restores that value.
            int activeCameraMask = GetActiveCameraMask(false);
            if (activeCameraMask == 0)
            {
                _legacyDevicePlaybackState = VideoState.Closed;
            }
            sendRequest = ProtocolRawData.MultiscreenDisplayCameras(activeCameraMask);
            GESocketPlaybackVideoControl.SendAndDontWaitForResponse(sendRequest);
            if (cameraData.VideoRenderer != null)
            {
                cameraData.VideoRenderer.ClearScreen();
                cameraData.VideoRenderer.Dispose();
            }
            // Each playback video holds one reference on the shared playback socket (taken by
            // InitializePlaybackMode when it was opened), so its close releases that reference.
            DisconnectPlaybackVideoSocket();
            cameraData.VideoRenderer = null;
            cameraData.EventHandlerControl = null;
            cameraData.Video = null;
            cameraData.IsLive = false;
            cameraData.PlaybackVideoCloseEvent.Set();
        }

        /// <summary>
        /// The choice rests on the first video only, and an empty list makes videoList[0] throw.
        /// Device videos are played one by one through the single-video overload. A local file list
        /// is handed to LocalFilePlayback in one call, and state, events and completion are then
        /// raised for the first video only.
        /// </summary>
        public override void PlaybackPlay(List<Video> videoList)
        {
            Video video = videoList[0];

            if (!video.IsLocalFilePlayback)
            {
                foreach (Video Video in videoList)
                {
                    PlaybackPlay(Video);
                }
                return;
            }

            LocalFilePlayback(videoList);
            SetVideoState(video, VideoState.PlaybackPlaying);
            FireAllVideoStateChanged(video, VideoState.PlaybackPlaying);
            _legacyDevicePlaybackState = VideoState.PlaybackPlaying;
            FireCommandVideoCompleted(video, Command.PlaybackPlay);
        }

        public override DateTime VideoGetTime(Video video)
        {
            CameraData cameraData;
            try
            {
                // A null or closed video has no time, and DateTime.MinValue stands for that.
                if ((video == null) || (video.State == VideoState.Closed)) return DateTime.MinValue;
                cameraData = GetCameraData(video.Camera.Number);
                if (cameraData.Video.IsLocalFilePlayback)
                {
                    // For local file playback, the first camera with a base time other than
                    // MinValue gives the answer, plus one hour when daylight saving is enabled.
                    foreach (CameraData camera in _cameraData.Values)
                    {
                        DateTime time = base.VideoGetTime(camera.Video);
                        if (time != DateTime.MinValue)
                        {
                            if (_isDaylightSavingEnabled) return time.AddHours(1);
                            return time;
                        }
                    }
                    return DateTime.MinValue;
                }
                // Device times are seconds counted from 1 Jan 1960. For example, a counter of
                // 86400 gives 2 Jan 1960 00:00.
                DateTime frameTime = new DateTime(1960, 1, 1);
                if (video.IsLive)
                    frameTime = frameTime.AddSeconds(_currentLiveTimeInSeconds);
                else
                    frameTime = frameTime.AddSeconds(_currentPlaybackTimeInSeconds);

                // Stored even when the counter is 0. A counter of 0 is then reported as MinValue,
                // meaning no frame time yet.
                cameraData.LastWaveletImageTime = frameTime;
                if (frameTime == new DateTime(1960, 1, 1))
                    return DateTime.MinValue;

                return frameTime;
            }
            catch (Exception ex)
            {
                // Errors are reported through FireException, and the method falls back to
                // _baseTime instead of throwing.
                FireException(ex);
                return _baseTime;
            }
        }

        public override VideoFileTag GetVideoPartialFileTag(string filename)
        {
            byte[] myByte = new byte[100];
            VideoFileTag fileTag = new VideoFileTag();

            // Reads tag data from fixed offsets in the file. The start time is 4 bytes at 2096132
            // and the end time is the next 4 bytes. Each time is decoded by
            // ConvertBytesToDateTime.
            using (FileStream fileStream = File.OpenRead(filename))
            {
                //Start Time

                byte[] DateTimeByte = new byte[4];
                fileStream.Seek(2096132, SeekOrigin.Begin);
                fileStream.Read(DateTimeByte, 0, 4);
                fileTag.VideoStartTime = ConvertBytesToDateTime(DateTimeByte);          //Converting Bytes to DateTime

                fileStream.Seek(2096136, SeekOrigin.Begin);
                fileStream.Read(DateTimeByte, 0, 4);
                fileTag.VideoEndTime = ConvertBytesToDateTime(DateTimeByte);            //Converting Bytes to DateTime            

                FileInfo fileInfo = new FileInfo(filename);
                long blockSize = LOCAL_PLAYBACK_BUFFER_SIZE;
                long noOfBlocks = fileInfo.Length / blockSize;
                // This is the start offset of the last whole block. For 3 blocks it is 2 * 2097152
                // = 4194304. With exactly one block, the end of that block is used instead. With
                // fewer than 1 block it goes negative, and the Seek below throws.
                long lastBlockStart = ((noOfBlocks == 1 ? 1 : noOfBlocks - 1) * blockSize);

                // Walks every second block (i = 2, 4, 6 …) and reads a 4-byte time 1016 bytes
                // before the end of block i. A time is accepted only if it is 0 to 60 seconds
                // after the current end time. For example, with an end of 10:00:00, 10:00:40 is
                // accepted and becomes the new end; a following 10:02:00 is 80 seconds later, so
                // the walk stops.
                for (long i = 2; i < noOfBlocks; i = i + 2)
                {
                    long blockPosition= (blockSize * i );
                    fileStream.Seek(blockPosition - 1024 + 8, SeekOrigin.Begin);
                    fileStream.Read(DateTimeByte, 0, 4);
                    DateTime CurrentDate = ConvertBytesToDateTime(DateTimeByte);
                    if ((CurrentDate.Subtract(fileTag.VideoEndTime)) > new TimeSpan(0, 1, 0) || (CurrentDate.Subtract(fileTag.VideoEndTime)) < new TimeSpan(0, 0, 0))
                    {
                        break;
                    }
                    else
                    {
                        fileTag.VideoEndTime = CurrentDate;            //Converting Bytes to DateTime
                    }
                }




                //Daylight Savings

                byte[] dayLightSavings = new byte[1];
                // Reads the daylight-saving byte 1024 - 31 = 993 bytes before lastBlockStart;
                // BitArray puts the lowest bit at index 0. When that bit is set, both times move
                // forward one hour and TimeZoneOffset becomes 1.
                fileStream.Seek(lastBlockStart - 1024 + 31, SeekOrigin.Begin);
                fileStream.Read(dayLightSavings, 0, 1);
                BitArray daylightBitArray = new BitArray(dayLightSavings);
                if (daylightBitArray[0] == true)
                {
                    fileTag.VideoStartTime = fileTag.VideoStartTime.AddHours(1);
                    fileTag.VideoEndTime = fileTag.VideoEndTime.AddHours(1);
                    fileTag.TimeZoneOffset = 1;
                }

                //List of valid camera numbers

                List<int> camList = new List<int>();
                // The camera numbers are always 0 to 7, whatever the file holds.
                for (int i = 0; i < 8; i++)
                {
                    camList.Add(i);
                }
                fileTag.CameraNumbers = camList.ToArray();

                //List of valid camera Titles

                List<string> camTitle = new List<string>();
                // Eight titles of 16 ASCII bytes each, read back to back from 2096168. Each is
                // read into a fresh 100-byte zeroed buffer, so the 84 unused bytes and any padding
                // decode as nulls and are removed.
                fileStream.Seek(2096168, SeekOrigin.Begin);
                for (int i = 0; i < 8; i++)
                {
                    myByte = new byte[100];
                    fileStream.Read(myByte, 0, 16);
                    string cameraName = Encoding.ASCII.GetString(myByte);
                    cameraName = cameraName.Replace("\0", "");
                    camTitle.Add(cameraName);
                }
                fileTag.CameraTitles = camTitle.ToArray();

                fileTag.DeviceType = DeviceType.Mv3;
                fileTag.DeviceTitle = "MVIII";
                fileStream.Close();
            }
            return fileTag;
        }

        private DateTime ConvertBytesToDateTime(byte[] bytes)
        {
            // The bytes are a big-endian count of seconds from 1 Jan 1960. For example, 00 00 0E
            // 10 is 3600, which gives 1 Jan 1960 01:00. A first byte of 0x80 or more sets the
            // int's sign bit, so the time becomes negative and the date falls before 1960.
            DateTime CurrentTime = new DateTime(1960, 1, 1);
            try
            {
                #region ConvertingBytesToDateTime

                int time = 0;
                time += Convert.ToInt32(bytes[3]);
                time += Convert.ToInt32(bytes[2]) << 8;
                time += Convert.ToInt32(bytes[1]) << 16;
                time += Convert.ToInt32(bytes[0]) << 24;
                CurrentTime = CurrentTime.AddSeconds(time);

                #endregion ConvertingBytesToDateTime
            }
            catch (Exception e) { throw new Exception("Error in ConvertBytesToDateTime()", e); }

            return CurrentTime;
        }
       
        protected string GetVehicleId()
        {
            // Returns an empty string when there is no command-and-control socket. Otherwise it
            // sends a status request and decodes 16 ASCII bytes at offset 86 of the reply,
            // trimming nulls from both ends.
            string vehicleId = String.Empty;
            if (_geSocketCommandAndControl != null)
            {

                byte[] socketResponseData = _geSocketCommandAndControl.SendSync(
                                                                                ProtocolRawData.StatusRequest);
                SocketMessage socketMessage = Utilities.CreateSocketMessage(socketResponseData);
                vehicleId=Encoding.ASCII.GetString(socketMessage.MessageData,
                                          86, 16).Trim('\0');
            }
            return vehicleId;
        }

        public override void DiskAnalysisRetrieve()
        {
            // Only one analysis runs at a time. A request made while the worker is busy is dropped
            // without notice.
            if (_diskAnalysisWorker != null && _diskAnalysisWorker.IsBusy)
                return;
            SearchRequest searchRequest = new SearchRequest();
            // A new worker is made for each run. The SearchRequest passed as its argument is not
            // read by the DoWork handler shown here.
            _diskAnalysisWorker = new BackgroundWorker();
            _diskAnalysisWorker.DoWork += new DoWorkEventHandler(_diskAnalysisWorker_DoWork);
            _diskAnalysisWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_diskAnalysisWorker_RunWorkerCompleted);
            _diskAnalysisWorker.WorkerSupportsCancellation = true;
            _diskAnalysisWorker.RunWorkerAsync(searchRequest);
        }

        public override void _diskAnalysisWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A failed connect returns with e.Result still null. The completed handler's
                // AddRange then throws on the null list, and its catch reports a disk analysis
                // failure.
                if (ConnectOnPlaybackSocket() == false) return;
                List<SearchResult> historyResults = new List<SearchResult>();
                List<LegacyMv3MiniHeader> resultData = new List<LegacyMv3MiniHeader>();
                try
                {
                // Midi headers are read before mini headers because GetProtectedBlocks fills
                // _protectedBlocksRange, which GetMiniHeaders uses to flag protected blocks. The
                // finally block restores playback and releases the playback socket even when a
                // request throws.
                SetPlaybackStateBeforeCommandAndControlOperation();
                byte[] midiHeaders = GetMidiheaders();
                GetProtectedBlocks(midiHeaders);
                resultData = GetMiniHeaders();
                }
                finally
                {
                    SetPlaybackStateAfterCommandAndControlOperation();
                    DisconnectPlaybackVideoSocket();
                }

                // A null list (empty message data) and an empty list are treated the same and give
                // an empty result.
                if (resultData == null || resultData.Count == 0)
                {                    
                    e.Result = historyResults;
                    return;
                }

                // Builds one result for each camera and mini header, grouped by camera. For
                // example, 4 cameras and 10 headers give 40 results. The camera index starts at 0.
                for (int i = 0; i < Device.Cameras.Count; i++)
                {
                    for (int j = 0; j < resultData.Count; j++)
                    {
                        historyResults.Add(ExtractCameraEventsInfo(resultData[j], i));
                    }                
                }

                resultData.Clear();
                e.Result = historyResults;
            }
            catch (Exception ex)
            {
                // On failure, e.Result stays null and earlier results are cleared. The completed
                // handler still runs afterwards and reports the null result through its own catch.
                _diskAnalysisResults.Clear();        
                FireException(new Exception(string.Format("Disk analysis Failed: {0}", ex.Message)));
            }
        }

        void _diskAnalysisWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The previous results are cleared before the new ones are added, so a failed run
            // leaves the list empty.
            _diskAnalysisResults.Clear();

            try
            {
                _diskAnalysisResults.AddRange(e.Result as List<SearchResult>);
                FireDiskAnalysisRetrieved(Device, e.Result as List<SearchResult>);
            }
            catch (Exception ex)
            {
                FireException(new Exception(string.Format("Disk analysis Failed: {0}", ex.Message)));
            }
        }

        /// <summary>
        /// Returns an empty list when the socket gives no reply. When the reply has no message
        /// data, it raises an exception event and returns null.
        /// </summary>
        private List<LegacyMv3MiniHeader> GetMiniHeaders()
        {
            byte[] sockResponse = null;
            byte[] buffer = null;
            List<LegacyMv3MiniHeader> response = new List<LegacyMv3MiniHeader>();
            sockResponse = GESocketPlaybackVideoControl.SendSync(ProtocolRawData.MiniHeaderBlockRequest);
            if (sockResponse == null)
            {
                return response;
            }
            SocketMessage socketMessage = Utilities.CreateSocketMessage(sockResponse);
            buffer = socketMessage.MessageData;

            if (buffer == null || buffer.Length == 0)
            {
                FireException(new Exception("Mini Header information not received from device."));
                return null;
            }

            // Steps through the data in MiniHeaderLength strides. FillClipHeader reads up to
            // Offset + 31, so a trailing record shorter than that makes it throw.
            for (int index = 0; index < buffer.Length; index+= MiniHeaderLength)
            {
                LegacyMv3MiniHeader tmpResult = FillClipHeader(buffer, index);
                
                if (tmpResult != null)
                {
                    // A header is flagged when its block index falls inside any protected range.
                    // The ranges come from the most recent GetProtectedBlocks call.
                    if (_protectedBlocksRange.Count > 0 && IsBlockProtected((int)tmpResult._index))
                    {
                        tmpResult._protectedFlag = true;
                    }
                    
                    response.Add(tmpResult);
                }
            }
            return response;
        }


        /// <summary>
        /// Same parsing as GetMiniHeaders, but keyed by block index. A later record with the same
        /// index replaces the earlier one.
        /// </summary>
        private Dictionary<uint, LegacyMv3MiniHeader> GetMiniHeadersDictionary()
        {
            byte[] sockResponse = null;
            byte[] buffer = null;
            Dictionary<uint, LegacyMv3MiniHeader> response = new Dictionary<uint, LegacyMv3MiniHeader>();
            sockResponse = GESocketPlaybackVideoControl.SendSync(ProtocolRawData.MiniHeaderBlockRequest);
            if (sockResponse == null)
            {
                return response;
            }
            SocketMessage socketMessage = Utilities.CreateSocketMessage(sockResponse);
            buffer = socketMessage.MessageData;

            if (buffer == null || buffer.Length == 0)
            {
                FireException(new Exception("Mini Header information not received from device."));
                return null;
            }

            for (int index = 0; index < buffer.Length; index += MiniHeaderLength)
            {
                LegacyMv3MiniHeader tmpResult = FillClipHeader(buffer, index);

                if (tmpResult != null)
                {
                    if (_protectedBlocksRange.Count > 0 && IsBlockProtected((int)tmpResult._index))
                    {
                        tmpResult._protectedFlag = true;
                    }

                    response[tmpResult._index] = tmpResult;
                }
            }
            return response;
        }

        protected byte[] GetMidiheaders()
        {
            // Returns the raw midi header message data, or null when the socket gives no reply.
            byte[] sockResponse = GESocketPlaybackVideoControl.SendSync(ProtocolRawData.MidiheaderBlockRequest);
            if (sockResponse == null)
            {
                return null;
            }
            return Utilities.CreateSocketMessage(sockResponse).MessageData;
        }

        private void GetProtectedBlocks(byte[] midiHeaderResponse)
        {
            // On null input the method returns before Clear, so the ranges from an earlier call
            // stay in place.
            if (midiHeaderResponse == null) 
                return;

            _protectedBlocksRange.Clear();
            // Each midi record has a flag byte at +8, a 4-byte start block at +4 and a 4-byte stop
            // block at MidiHeaderStopBlockIndex. A record goes into the list when its
            // ProtectedFlag bit is set.
            for (int index = 0; index < midiHeaderResponse.Length; index += MidiHeaderLength)
            {
                BitArray fileProperty = new BitArray(new byte[] { midiHeaderResponse[index + 8] });
                if (fileProperty[(int)MidiHeaderFileProperty.ProtectedFlag])
                {
                    int startBlock = Utilities.ConvertBytesToInt(midiHeaderResponse, index + 4, 4);
                    int stopBlock = Utilities.ConvertBytesToInt(midiHeaderResponse, index + MidiHeaderStopBlockIndex, 4);
                    _protectedBlocksRange.Add(new BlocksRange(startBlock,stopBlock));
                }
            }
        }

        /// <summary>
        /// Same record walk as GetProtectedBlocks, but it tests AlarmFlag and fills
        /// _alarmBlocksRange. A record with several flag bits set lands in several lists.
        /// </summary>
        private void GetAlarmBlocks(byte[] midiHeaderResponse)
        {
            if (midiHeaderResponse == null)
                return;

            _alarmBlocksRange.Clear();
            for (int index = 0; index < midiHeaderResponse.Length; index += MidiHeaderLength)
            {
                BitArray fileProperty = new BitArray(new byte[] { midiHeaderResponse[index + 8] });
                if (fileProperty[(int)MidiHeaderFileProperty.AlarmFlag])
                {
                    int startBlock = Utilities.ConvertBytesToInt(midiHeaderResponse, index + 4, 4);
                    int stopBlock = Utilities.ConvertBytesToInt(midiHeaderResponse, index + MidiHeaderStopBlockIndex, 4);
                    _alarmBlocksRange.Add(new BlocksRange(startBlock, stopBlock));
                }
            }
        }

        /// <summary>
        /// Same record walk, but it tests TriggerFlag and fills _triggerBlocksRange.
        /// </summary>
        private void GetTriggerBlocks(byte[] midiHeaderResponse)
        {
            if (midiHeaderResponse == null)
                return;

            _triggerBlocksRange.Clear();
            for (int index = 0; index < midiHeaderResponse.Length; index += MidiHeaderLength)
            {
                BitArray fileProperty = new BitArray(new byte[] { midiHeaderResponse[index + 8] });
                if (fileProperty[(int)MidiHeaderFileProperty.TriggerFlag])
                {
                    int startBlock = Utilities.ConvertBytesToInt(midiHeaderResponse, index + 4, 4);
                    int stopBlock = Utilities.ConvertBytesToInt(midiHeaderResponse, index + MidiHeaderStopBlockIndex, 4);
                    _triggerBlocksRange.Add(new BlocksRange(startBlock, stopBlock));
                }
            }
        }

        /// <summary>
        /// Same record walk, but it tests NormalFlag and fills _normalBlocksRange.
        /// </summary>
        private void GetNormalBlocks(byte[] midiHeaderResponse)
        {
            if (midiHeaderResponse == null)
                return;

            _normalBlocksRange.Clear();
            for (int index = 0; index < midiHeaderResponse.Length; index += MidiHeaderLength)
            {
                BitArray fileProperty = new BitArray(new byte[] { midiHeaderResponse[index + 8] });
                if (fileProperty[(int)MidiHeaderFileProperty.NormalFlag])
                {
                    int startBlock = Utilities.ConvertBytesToInt(midiHeaderResponse, index + 4, 4);
                    int stopBlock = Utilities.ConvertBytesToInt(midiHeaderResponse, index + MidiHeaderStopBlockIndex,4);
                    _normalBlocksRange.Add(new BlocksRange(startBlock, stopBlock));
                }
            }
        }

        private bool IsBlockProtected(int index)
        {
            foreach (BlocksRange blocksRange in _protectedBlocksRange)
            {
                // Both ends of a range are included; for example, a range of 100–120 matches
                // blocks 100 and 120.
                if (index >= blocksRange.StartBlock && index <= blocksRange.StopBlock)
                {
                    return true;                    
                }
            }
            return false;
        }
        /// <summary>
        /// Decodes one mini header record. Times are at +0, +4 and +8, the block index at +12, and
        /// the event, alarm, video loss and record type bytes at +27 to +30. Byte +31 holds
        /// daylight saving in bit 0 and the inputsEnabled flags in bits 1 to 6. Any failure clears
        /// _diskAnalysisResults and is rethrown wrapped.
        /// </summary>
        private LegacyMv3MiniHeader FillClipHeader(byte[] Arr, int Offset)
        {
            try
            {
                DateTime startTime = Utilities.DateAddCustom(Utilities.ConvertBytesToLong(Arr, Offset, 4));
                DateTime endTime = Utilities.DateAddCustom(Utilities.ConvertBytesToLong(Arr, Offset + 4, 4));
                DateTime fileStartTime = Utilities.DateAddCustom(Utilities.ConvertBytesToLong(Arr, Offset + 8, 4));
                uint index = (uint)Utilities.ConvertBytesToInt(Arr, Offset + 12, 4);
                byte eventMap = Arr[Offset + 27];
                byte alarmMap = Arr[Offset + 28];
                byte videolossMap = Arr[Offset + 29];
                byte recordType = Arr[Offset + 30];

                // Only the low byte of the int is nonzero, so bits 0 to 7 are the bits of byte
                // +31. For example, 0x05 sets daylight saving (bit 0) and inputsEnabled[2] (bit
                // 2).
                BitArray daylightBitArray = new BitArray(BitConverter.GetBytes(Convert.ToInt32(Arr[Offset + 31])));
                if (daylightBitArray[0])
                {
                    // Daylight saving moves the end time and file start time forward one hour, but
                    // not the start time.
                    endTime = endTime.AddHours(1);
                    fileStartTime = fileStartTime.AddHours(1);
                }

                LegacyMv3MiniHeader miniHeader = new LegacyMv3MiniHeader(startTime, endTime, fileStartTime, index, Device, eventMap, alarmMap, videolossMap, recordType);
                for (int camNo = 1; camNo <= 6; camNo++)
                    miniHeader.inputsEnabled[camNo] = daylightBitArray[camNo];
                
                return miniHeader;
            }
            catch (Exception ex)
            {
                _diskAnalysisResults.Clear();
                throw new Exception("Error in Fill Mini Header", ex);
            }
        }

        /// <summary>
        /// Picks one result type for a camera from the header's bit maps, using the camera number
        /// as the bit index. Later checks override earlier ones, so the order of precedence is
        /// Protected, VideoLoss, Event, Alarms, then NormalVideo. For example, a camera with both
        /// its alarm and event bits set is reported as Event. Each map is a single byte, so camera
        /// numbers above 7 throw.
        /// </summary>
        private SearchResult ExtractCameraEventsInfo(LegacyMv3MiniHeader miniHeader, int cameraNumber)
        {
            SearchResultType searchResultType = SearchResultType.NormalVideo;

            BitArray alarmBits = new BitArray(new Byte[] { miniHeader._alarmMap });
            if (alarmBits[cameraNumber])
            {
                searchResultType = SearchResultType.Alarms;
            }

            BitArray eventBits = new BitArray(new Byte[] { miniHeader._eventMap});
            if (eventBits[cameraNumber])
            {
                searchResultType = SearchResultType.Event;
            }

            BitArray videoLossBits = new BitArray(new Byte[] { miniHeader._videolossMap });
            if (videoLossBits[cameraNumber])
            {
                searchResultType = SearchResultType.VideoLoss;
            }
            
            if (miniHeader._protectedFlag)
            {
                searchResultType = SearchResultType.Protected;
            }

            return new SearchResult(miniHeader._startTime,
                miniHeader._endTime, Device, cameraNumber, searchResultType, string.Empty, string.Empty, string.Empty,
                2048L);
        }

        /// <summary>
        /// send connection request for Live Stream connection
        /// if reject don't establish stream
        /// Message Type   0x0A
        /// </summary>
        private bool ConnectOnLiveVideoSocketSync()
        {
            // Opens and handshakes the live socket only when none exists. If one is already open,
            // it returns true without a new handshake.
            string ipAddress = DeviceDriver.ResolveDeviceAddress(Device.Address);

            if (_geSocketLiveVideoControl == null)
            {
                FireLogInfo("Opening Live Socket Connection");
                _geSocketLiveVideoControl = new GeSocketCommandAndControl();
                // The handlers are attached before Connect, so events raised during the handshake
                // are delivered.
                _geSocketLiveVideoControl.MessageReceived += _geSocketLiveVideoControl_MessageReceived;
                _geSocketLiveVideoControl.Exception += _geSocketLiveVideoControl_Exception;
                _geSocketLiveVideoControl.Disconnected += _geSocketLiveVideoControl_Disconnected;
                try
                {
                _geSocketLiveVideoControl.Connect(ipAddress, Device.Port);
                // Sends a connection request of type 10 carrying the encoded password, then waits
                // synchronously for the device's reply.
                byte[] connectionRequest = Utilities.ConnectionRequestofSpecificPriorityAndType(10, Utilities.EncodePassword(Device.Password));
                byte[] responseData = _geSocketLiveVideoControl.SendSync(connectionRequest);

                SocketMessage socketMessage = Utilities.CreateSocketMessage(responseData);
                    ProcessLiveVideoHandshakingMessageSync(socketMessage);
                }
                catch (Exception ex)
                {
                    // On any failure the half-open socket is torn down before the exception is
                    // rethrown. The method therefore returns true or throws, and never returns
                    // false.
                    DisconnectLiveVideoSocket();
                    throw ex;
                }
            }
            return true;
        }

        private bool ProcessLiveVideoHandshakingMessageSync(SocketMessage message)
        {
            byte[] buffer = message.MessageData;

            // The reply needs at least three bytes of message data. A result of 0 means the
            // connection limit was reached and 2 means a bad password; any other value is
            // accepted.
            byte connectionAttemptResult = buffer[0];
            byte reserved = buffer[1];
            byte maximumConnectionCount = buffer[2];

            if (connectionAttemptResult == 0)
            {
                throw new Exception("Live video connection was rejected by the device.  The device has reached it's maximum connection limit.");
            }

            if (connectionAttemptResult == 2)
            {
                throw new Exception("Live video connection was rejected by the device.  An invalid password was provided.");
            }

            return true;
        }
    }
}
