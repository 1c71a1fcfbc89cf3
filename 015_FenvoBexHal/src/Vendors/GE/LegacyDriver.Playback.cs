/*
 * Drives playback for a legacy-protocol device. It covers three areas: playing recorded local
 * files on a worker thread, listening for device notifications, and remote playback over one
 * socket that several videos share by reference count. Remote playback begins in PlaybackSeek,
 * which calls InitializePlaybackMode to connect and position the device and then creates the
 * PlaybackProcessor. That processor pulls frames through _playbackProcessor_RequestFrame and hands
 * them back through _playbackProcessor_RequestPlayback for rendering. Play, pause and resume only
 * change _legacyDevicePlaybackState, the speed and the processor, so they depend on an earlier
 * seek or stream switch. Each successful ConnectOnPlaybackSocket must be matched by one
 * DisconnectPlaybackVideoSocket, which closes the socket when the per-device count reaches zero.
 */
using System;
using System.IO;
using System.Net;
using System.Timers;
using System.Threading;
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// This object controls GE devices that do not support the new protocol.  All commands
    /// such as open live, playback, file export, etc. must be
    /// performed through this class only.
    /// </summary>
    public partial class LegacyDriver : DeviceDriver
    {
        #region Local File Playback

        /// <summary>
        /// Local fill playback.
        /// </summary>
        /// <param name="videoList"></param>
        private void LocalFilePlaybackStartThread(List<Video> videoList)
        {
            // The first video in the list owns the shared playback state: the file reader, the
            // read buffer, the worker thread and the play, step and stop events all live on its
            // CameraData, while the other videos only get renderers. An empty list throws here.
            Video fileTitleVideo = videoList[0];
            CameraData fileTitleCd = GetCameraData(fileTitleVideo);

            // The file is opened only when no reader exists yet, so a restart after a stop reuses
            // the open reader. This check runs before the alive check, so the reader is opened
            // even when the call then returns because a thread is already running.
            if (fileTitleCd.LocalPlaybackBinReader == null)
            {
                PlaybackLocalFileOpen(fileTitleVideo);
            }

            // A second start while the worker is still running is ignored, leaving the existing
            // thread, renderers and events untouched.
            if (fileTitleCd.LocalPlaybackThread != null && fileTitleCd.LocalPlaybackThread.IsAlive)
            {
                return;
            }

            fileTitleCd.Video = fileTitleVideo;

            // The render list is rebuilt on every start and handed to the worker, so it holds
            // exactly the renderers of this call's videos; LocalFilePlaybackStopThread later
            // disposes every entry in it.
            _videoRenderList = new List<VideoRenderer>();
            foreach (Video video in videoList)
            {
                // Each video gets a fresh renderer bound to its display handle and to its
                // event-handler control window, which is created once per camera and then reused.
                CameraData cd = GetCameraData(video.Camera.Number);
                cd.Video = video;

                if (cd.EventHandlerControl == null)
                {
                    cd.EventHandlerControl = new LegacyEventHandlerControl(this, cd.Video);
                }
                cd.VideoRenderer = new VideoRenderer(cd.Video.DisplayHandle, cd.EventHandlerControl.Handle);

                cd.LocalPlaybackVideo = video;
                cd.LocalPlaybackVideoRenderer = cd.VideoRenderer;

                // Slave renders will exit playback threads wait for timestamp "synchronized" event from master video renderer.
                // Master video render will signal the synchronized event once it reads all ive video renderers's timestamp) 
                cd.LocalPlaybackVideoRenderer.SetSynchronizePlayback(true);
                // Every renderer is told the total number of videos, so with three videos each
                // renderer is set up to synchronize across three cameras.
                cd.LocalPlaybackVideoRenderer.SetSynchronizeCameraCount(videoList.Count);

                _videoRenderList.Add(cd.LocalPlaybackVideoRenderer);
            }

            // The buffer is allocated only when null; the stop method nulls it, so each start
            // after a stop gets a new buffer of LOCAL_PLAYBACK_BUFFER_SIZE bytes.
            if (fileTitleCd.LocalPlaybackBuffer == null)
            {
                fileTitleCd.LocalPlaybackBuffer = new Byte[LOCAL_PLAYBACK_BUFFER_SIZE];
            }

            // Flags and events are put into the normal forward-play state before the thread
            // starts: rewind and single-step are off, and both the step and play events are
            // signalled so the worker is not held waiting on them.
            fileTitleCd.LocalPlaybackRewind = false;
            fileTitleCd.LocalPlaybackFrameStep = false;
            fileTitleCd.LocalPlaybackFrameStepEvent.Set();
            fileTitleCd.LocalPlaybackPlayEvent.Set();
            // The stop event is reset before the new thread starts, so a stop signal left from the
            // last session does not end this one at once.
            fileTitleCd.LocalPlaybackEventStopThread.Reset();

            // The worker receives the owning CameraData and the render list together in one
            // object, because ParameterizedThreadStart passes a single argument.
            LocalPlaybackThreadObject localPlaybackThreadObject = new LocalPlaybackThreadObject(fileTitleCd, _videoRenderList);
            fileTitleCd.LocalPlaybackThread = new Thread(new ParameterizedThreadStart(DoLocalFilePlayback));
            fileTitleCd.LocalPlaybackThread.Name = "Local File Playback";
            fileTitleCd.LocalPlaybackThread.Start(localPlaybackThreadObject);
        }

        /// <summary>
        /// Stops the local file playback thread.
        /// </summary>
        /// <param name="video">Video instance to active VCR commands.</param>
        protected void LocalFilePlaybackStopThread(Video video)
        {
            // Stopping signals the worker through the stop event and then joins it, so this call
            // blocks until the playback loop has returned.
            CameraData cd = GetCameraData(video);
            if (cd.LocalPlaybackThread != null && cd.LocalPlaybackThread.IsAlive)
            {
                cd.LocalPlaybackEventStopThread.Set();
            }

            if (cd.LocalPlaybackThread != null)
                cd.LocalPlaybackThread.Join();
            // Nulling the buffer makes the next start allocate a fresh one. Renderers are disposed
            // only after the join, so the worker has finished before they go away.
            cd.LocalPlaybackBuffer = null;
            if (cd.LocalPlaybackVideoRenderer != null)
                cd.LocalPlaybackVideoRenderer.Dispose();

            cd.LocalPlaybackVideoRenderer = null;

            // Entries are set to null rather than removed, so the list keeps its count until the
            // next start replaces it.
            for (int i = 0; i < _videoRenderList.Count; i++)
            {
                _videoRenderList[i].Dispose();
                _videoRenderList[i] = null;
            }
        }

        /// <summary>
        /// The thread to send playback command continously in playing, resuming forward or backward direction.
        ///    <para> Note that when we set VideoRenderer ref.</para> 
        /// </summary>
        /// <param name="localPlaybackThreadObject"></param>
        private void DoLocalFilePlayback(object localPlaybackThreadObject)
        {
            // Any exception from the playback loop is caught and reported through FireException,
            // wrapped with a fixed message; an exception escaping a thread started this way would
            // end the process.
            LocalPlaybackThreadObject localPlaybackThreadObj = (LocalPlaybackThreadObject)localPlaybackThreadObject;

            try
            {
                this.LocalFileStartPlaying(localPlaybackThreadObj);
            }
            catch (Exception e)
            {
                FireException(new Exception("Local File Playback error.", e));
            }
        }

        #endregion

        #region Notifications - Unsolicited Messages - Device Level Events

        /// <summary>
        /// Start listening for device level events such as motion detection, disk full error and other notifications.
        /// </summary>
        override public void NotificationsStart()
        {
            // The started flag is read from the listener type rather than from this instance, so
            // once it is set, later calls return without creating a second listener or firing the
            // NotificationsStart completion.
            if (GeNotificationListener.IsListenerStarted)
            {
                return;
            }

            // Handlers are attached before Start, so notifications, log lines and errors arriving
            // as soon as the listener opens Device.NotificationPort are already routed to this
            // driver's events.
            _notificationListener = new GeNotificationListener();
            _notificationListener.NotificationReceived += new GeNotificationListener.NotificationBytesHandler(Device_Notification);
            _notificationListener.LogInfo += new GeNotificationListener.StringHandler(this.FireLogInfo);
            _notificationListener.Exception += new GeNotificationListener.ExceptionHandler(this.FireException);
            _notificationListener.Start(Device.NotificationPort);
            GeNotificationListener.IsListenerStarted = true;

            FireCommandCompleted(this, Command.NotificationsStart);
        }
        private void Device_Notification(Notification notification)
        {
            // Received notifications are passed through unchanged to this driver's subscribers.
            FireNotificationReceived(notification);
        }

        /// <summary>
        /// Stop listening for device level events.
        /// </summary>
        override public void NotificationsStop()
        {
            // Both the shared started flag and this instance's listener must be set; a driver that
            // did not create the listener returns here and leaves the flag as it is.
            if (!GeNotificationListener.IsListenerStarted)
            {
                return;
            }

            if (_notificationListener == null)
            {
                return;
            }

            // After stopping, the instance is dropped and the shared flag cleared, so a later
            // NotificationsStart builds a new listener.
            _notificationListener.Stop();
            _notificationListener = null;
            GeNotificationListener.IsListenerStarted = false;
            FireCommandCompleted(this, Command.NotificationsStop);
        }

        #endregion

        #region Playback

        #region Generic Remote Device Playback

        /// <summary>
        /// Initializes the remote device playback process such as connecting to the playback socket and then initializing the
        /// video, bandwidth and start time on the remote device.
        /// </summary>
        /// <param name="isVideoExport">Determines if we are in export mode or a normal playback mode.</param>
        /// <param name="startTime">The start time when playback is valid from this time and beyond.</param>
        /// <returns></returns>
        public virtual bool InitializePlaybackMode(bool isVideoExport, System.DateTime startTime)
        {
            // For CS-CD we need to open a separate socket for handshaking and to send such commands as send next/prev image...
            if (this.Device.Type == DeviceType.DvmreCsCd && !IsVideoExport)
            {
                ConnectOnCommandAndControlSocket(false);
            }

            // A successful connect adds one reference to the shared playback socket count even
            // when the socket already existed, so each true result from this method must later be
            // balanced by one DisconnectPlaybackVideoSocket call.
            if (!ConnectOnPlaybackSocket())
            {
                return false;
            }

            // If already openned video in playback mode then no need to reset bandwidth, start time and leave live mode
            if (_legacyDevicePlaybackState == VideoState.Closed)
            {
                if (GESocketPlaybackVideoControl == null)
                {
                    FireException(new Exception("No playback socket available InitializePlaybackMode()"));
                }

                // The bandwidth request waits for a reply and is skipped for the DvmreCsCd, Dsr
                // and Dvse types. The remaining three commands are sent without waiting, in this
                // order: leave live mode, position the read pointer, set quality.
                byte[] bytes;
                if ((this.Device.Type != DeviceType.DvmreCsCd) & (this.Device.Type != DeviceType.Dsr) & (this.Device.Type != DeviceType.Dvse))
                {
                    bytes = ProtocolRawData.BandwidthSettingRequest(0, 0);
                    GESocketPlaybackVideoControl.SendSync(bytes);
                }

                bytes = ProtocolRawData.LeaveLiveLookInMode;
                GESocketPlaybackVideoControl.SendAndDontWaitForResponse(bytes);

                // The start time is sent as the difference, computed by Utilities.DateDiff,
                // between a fixed reference date and startTime.
                bytes = ProtocolRawData.PositionReadPointerAtSelectedTimeAndDate(Utilities.DateDiff(new DateTime(1960, 1, 1), startTime));
                GESocketPlaybackVideoControl.SendAndDontWaitForResponse(bytes);

                bytes = ProtocolRawData.SetImagePlaybackQuality(0);
                GESocketPlaybackVideoControl.SendAndDontWaitForResponse(bytes);
            }

            // True means the socket is connected and referenced; it does not mean the device
            // accepted the setup commands, since their replies are not read.
            return true;
        }

        #region  Connect/Disconnect Playback Client Sockets (Multiple Video Object May Share Same Physical Socket)

        public bool ConnectOnPlaybackSocket()
        {
            // The null check is repeated inside the lock so that two callers racing here create
            // only one socket. The lock is on this driver instance, the same one
            // DisconnectPlaybackVideoSocket takes.
            if (GESocketPlaybackVideoControl == null)
            {
                lock (this)
                {
                    try
                    {
                        if (GESocketPlaybackVideoControl == null)
                        {
                            string deviceAddress = DeviceDriver.ResolveDeviceAddress(this.Device.Address);

                            // Subscribers to the connecting event can set Cancel to refuse the
                            // connection; in that case no socket is created and no reference is
                            // counted.
                            System.ComponentModel.CancelEventArgs cea = new System.ComponentModel.CancelEventArgs();
                            this.FireDeviceConnecting(this.Device, ConnectionType.Playback, cea);
                            if (cea.Cancel == true)
                            {
                                return false;
                            }

                            this.FireLogInfo("Opening Playback Socket Connection");
                            // Message, error and disconnect handlers are attached before Connect,
                            // so events the socket raises right after connecting reach this
                            // driver.
                            GESocketPlaybackVideoControl = new GeSocketCommandAndControl();
                            GESocketPlaybackVideoControl.MessageReceived += new GeSocketCommandAndControl.MessageHandler(_geSocketPlaybackVideoControl_MessageReceived);
                            GESocketPlaybackVideoControl.Exception += new GeSocketCommandAndControl.ExceptionHandler(_geSocketPlaybackVideoControl_Exception);
                            GESocketPlaybackVideoControl.Disconnected += new GeSocketCommandAndControl.UniversalHandler(_geSocketPlaybackVideoControl_Disconnected);
                            GESocketPlaybackVideoControl.Connect(deviceAddress, this.Device.Port);

                            // Send handshaking message
                            byte[] bytes = Utilities.ConnectionRequestofSpecificPriorityAndType(
                                2,
                                Utilities.EncodePassword(this.Device.Password));
                            // The handshake reply is read synchronously and checked by
                            // ProcessPlaybackVideoHandshakingMessage, which raises its own error
                            // for a refused connection or a bad password.
                            SocketMessage sm = Utilities.CreateSocketMessage(GESocketPlaybackVideoControl.SendSync(bytes));
                            if (ProcessPlaybackVideoHandshakingMessage(sm))
                            {
                                this.FireDeviceConnected(this.Device, ConnectionType.Playback);
                            }
                            else
                            {
                                // The count is raised first because DisconnectPlaybackVideoSocket
                                // does nothing at zero and only closes the socket when its
                                // decrement reaches zero. Starting from zero, the increment to 1
                                // and the decrement back to 0 close the half-open socket.
                                ActiveGeSocketPlaybackCountIncrement();
                                DisconnectPlaybackVideoSocket();
                                return false;
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // This is the same increment-then-disconnect pair as for a refused
                        // handshake, so a failure while connecting or sending still closes and
                        // clears the socket. The error text goes only to the warning log.
                        ActiveGeSocketPlaybackCountIncrement();
                        DisconnectPlaybackVideoSocket();
                        this.FireLogWarning(ex.Message);
                        return false;
                    }
                }
            }

            // Every successful path adds one reference, whether it created the socket or found one
            // already open; two videos connecting give a count of 2.
            ActiveGeSocketPlaybackCountIncrement();
            return true;
        }

        protected void _geSocketPlaybackVideoControl_Disconnected()
        {
            // Losing the playback socket shuts down the whole driver through ShutDownAll, not only
            // playback.
            this.ShutDownAll();
        }

        protected void DisconnectPlaybackVideoSocket()
        {
            // With no references there is nothing to release, and the count is not decremented
            // below zero.
            if (ActiveGeSocketPlaybackCount == 0)
            {
                return;
            }
            // Example: two videos sharing the socket give a count of 2. The first call drops it to
            // 1 and returns with the socket still open; the second drops it to 0 and closes it.
            ActiveGeSocketPlaybackCountDecrement();
            if (ActiveGeSocketPlaybackCount > 0)
            {
                return;
            }

            lock (this)
            {
                // At zero, the connection timer is stopped and the playback processor closed
                // first. Then the socket is unhooked, disconnected and cleared, and the playback
                // state returns to Closed, so the next InitializePlaybackMode sends the full setup
                // again.
                UpdatePlaybackVideoConnectionTimer(false);
                ClosePlaybackProcessor();

                if (GESocketPlaybackVideoControl != null)
                {
                    FireLogInfo("Closing Playback Socket Connection");
                    GESocketPlaybackVideoControl.MessageReceived -= new GeSocketCommandAndControl.MessageHandler(_geSocketPlaybackVideoControl_MessageReceived);
                    GESocketPlaybackVideoControl.Disconnect();
                    GESocketPlaybackVideoControl = null;
                    _legacyDevicePlaybackState = VideoState.Closed;
                    this.FireDeviceDisconnected(this, ConnectionType.Playback);
                }
            }
        }

        protected void _geSocketPlaybackVideoControl_Exception(Exception ex)
        {
            FireException(ex);
        }

        #endregion

        #region Process Received Socket Message

        protected void _geSocketPlaybackVideoControl_MessageReceived(System.Net.IPEndPoint remoteEndPoint, byte[] bytes)
        {
            try
            {
                // Messages shorter than 8 bytes are dropped with a log line; 8 bytes is the
                // header, whose data length is read at offset 4 in
                // _playbackProcessor_RequestFrame.
                if (bytes == null)
                {
                    this.FireLogInfo("Received message bytes as null.");
                    return;
                }

                if (bytes.Length < 8)
                {
                    this.FireLogInfo("Received message bytes as less than 8.");
                    return;
                }

                SocketMessage sm = Utilities.CreateSocketMessage(bytes);
                if (sm == null)
                {
                    return;
                }

                //-------------- Ignore Keep Alive Messages
                if (sm.MessageClass == 102 && sm.MessageType == 1)
                {
                    return;
                }
                //------------------------------------------

                if (sm.MessageClass == 105 && sm.MessageType == 0)
                {
                    // Handshake replies that arrive through the receive path are checked again
                    // here. The result is not used, so a refusal only raises the error event.
                    ProcessPlaybackVideoHandshakingMessage(sm);
                }
                else if (sm.MessageClass == 101 && sm.MessageType == 102)
                {
                    if (_isVideoExport == true)
                    {
                        // Do nothing - we are no longer listening for these messages except during handshaking.
                        return;
                    }
                    this.ParseLegacyForwardAndRewindVideoStream(sm.MessageData);
                }
                else if (sm.MessageClass == 101 && sm.MessageType == 100)
                {
                    if (_isVideoExport == true)
                    {
                        // Do nothing - we are no longer listening for these messages except during handshaking.
                        return;
                    }
                    this.ParseLegacyForwardAndRewindVideoStream(sm.MessageData);
                }
                else if (sm.MessageClass == 101 && sm.MessageType == 0)
                {
                    if (_isVideoExport == true)
                    {
                        // Do nothing - we are no longer listening for these messages except during handshaking.
                        return;
                    }
                    this.ParseLegacyForwardAndRewindVideoStream(sm.MessageData);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected virtual bool ProcessPlaybackVideoHandshakingMessage(SocketMessage message)
        {
            // The reply data starts with three bytes: priority result, type requested and type
            // result; only the first is checked. A value of 0 or 2 raises the max-connections or
            // invalid-password text and fails, and any other value passes. The data must hold at
            // least three bytes, or the indexing throws.
            byte[] bytes = message.MessageData;

            byte PriorityResult = bytes[0];
            byte TypeRequested = bytes[1];
            byte TypeResult = bytes[2];

            if (PriorityResult == 0)
            {
                FireException(new Exception(CoordinatorText.GetText(TextId.GeDevicePlaybackReachMaxConnectionMsg)));
                return false;
            }
            else if (PriorityResult == 2)
            {
                FireException(new Exception(CoordinatorText.GetText(TextId.GeDevicePlaybackInvalidPasswordMsg)));
                return false;
            }
            return true;
        }

        #endregion

        #region Playback Socket And Playback Processor Variables

        protected void ActiveGeSocketPlaybackCountIncrement()
        {
            // The count is kept per _device key in a dictionary that is locked for every access; a
            // key not yet present starts at 1.
            lock (_activeGeSocketPlaybackCount)
            {
                if (_activeGeSocketPlaybackCount.ContainsKey(_device))
                {
                    _activeGeSocketPlaybackCount[_device] = _activeGeSocketPlaybackCount[_device] + 1;
                }
                else
                {
                    _activeGeSocketPlaybackCount.Add(_device, 1);
                }
            }
        }

        protected void ActiveGeSocketPlaybackCountDecrement()
        {
            lock (_activeGeSocketPlaybackCount)
            {
                // A key that was never added is left missing rather than being created with a
                // negative value.
                if (_activeGeSocketPlaybackCount.ContainsKey(_device))
                {
                    _activeGeSocketPlaybackCount[_device] = _activeGeSocketPlaybackCount[_device] - 1;
                }
            }
        }

        protected int ActiveGeSocketPlaybackCount
        {
            get
            {
                lock (_activeGeSocketPlaybackCount)
                {
                    // A device with no entry reads as 0, which DisconnectPlaybackVideoSocket
                    // treats as nothing to release.
                    if (_activeGeSocketPlaybackCount.ContainsKey(_device))
                    {
                        return _activeGeSocketPlaybackCount[_device];
                    }
                    return 0;
                }
            }
        }

        protected GeSocketCommandAndControl GESocketPlaybackVideoControl
        {
            get
            {
                // The socket is stored per _device key, so every video of the device uses the same
                // connection. Reading a missing key returns null, and setting null keeps the key
                // with a null value rather than removing it.
                lock (_geSocketPlaybackDictionary)
                {
                    if (_geSocketPlaybackDictionary.ContainsKey(_device))
                    {
                        return _geSocketPlaybackDictionary[_device];
                    }
                    return null;
                }
            }
            set
            {
                lock (_geSocketPlaybackDictionary)
                {
                    if (_geSocketPlaybackDictionary.ContainsKey(_device))
                    {
                        _geSocketPlaybackDictionary[_device] = value;
                    }
                    else
                    {
                        _geSocketPlaybackDictionary.Add(_device, value);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// _playbackProcessor object sends us a wavelet data stream - we just need to
        /// process into bitmaps and display it.
        /// </summary>
        /// <param name="videoData"></param>
        protected virtual void _playbackProcessor_RequestPlayback(ref byte[] videoData)
        {
            // While rewinding, fast-forwarding or paused, delivered data is dropped, matching
            // _playbackProcessor_RequestFrame, which requests no frames in those states.
            if (_legacyDevicePlaybackState == VideoState.PlaybackRewinding ||
                _legacyDevicePlaybackState == VideoState.PlaybackFastForwarding ||
                _legacyDevicePlaybackState == VideoState.PlaybackPaused)
            {
                return;
            }

            // Check to see which camera returned the playback bytes.
            int cameraNumber = GetCameraNumber(videoData);
            // The camera number is read from the data itself; values below zero or above the
            // number of cameras are dropped before the lookup.
            if (cameraNumber > _cameraData.Count)
            {
                return;
            }
            if (cameraNumber < 0)
            {
                return;
            }

            CameraData cd = GetCameraData(cameraNumber);

            // Just return if no video objects exist for playback.
            if (cd.Video == null || cd.Video.State == VideoState.Closed || cd.Video.State == VideoState.Live)
            {
                return;
            }

            // Do not process this request if a video is being closed within.
            cd.PlaybackVideoCloseEvent.WaitOne();

            // The video time is read before rendering and kept for the instant-replay check below.
            _runningVideoTime = VideoGetTime(cd.Video);

            if (cd.HasVideo && cd.Video.State != VideoState.Closed)
            {
                // Audio is extracted only in normal play, with a single video open, on a device
                // that has audio inputs.
                if (_legacyDevicePlaybackState == VideoState.PlaybackPlaying && !IsMultipleVideoOpened() && _deviceCapabilities.AudioInputs > 0)
                {
                    // The position-text length is 4 bytes at LOCAL_PLAYBACK_TEXTHEADER_DATASIZE;
                    // the name, text and audio lengths are 2 bytes each at offsets 16, 18 and 20.
                    // Audio follows a 22-byte base plus the first three lengths. Example: lengths
                    // of 10, 8 and 0 give an audio start of 40, and 320 audio bytes then need at
                    // least 360 bytes of data.
                    int originalPositionLength = Utilities.ConvertBytesToInt(videoData, LOCAL_PLAYBACK_TEXTHEADER_DATASIZE, 4);
                    int cameraNameLength = Utilities.ConvertBytesToInt(videoData, 16, 2);
                    int cameraTextLength = Utilities.ConvertBytesToInt(videoData, 18, 2);
                    int audioLength = Utilities.ConvertBytesToInt(videoData, 20, 2);

                    // The sum is done in long so large lengths cannot overflow int. The range
                    // check keeps the copy inside videoData; audio that falls outside it is
                    // skipped while the video is still rendered.
                    long audioStart = 22L + originalPositionLength + cameraNameLength + cameraTextLength;
                    if (audioLength > 0 && audioStart >= 0 && audioStart + audioLength <= videoData.Length)
                    {
                        int index = (int)audioStart;

                        byte[] audioData = new byte[audioLength];
                        Buffer.BlockCopy(videoData, index, audioData, 0, audioLength);
                        cd.VideoRenderer.SetAudioEnabled(cd.Video.IsAudioInputEnabled);
                        cd.VideoRenderer.ProcessWaveletAudioData(audioData, audioData.Length, 21);
                    }
                }
                if (_legacyDevicePlaybackState == VideoState.PlaybackPlaying)
                {
                    // The full data, header included, goes to the renderer for decoding in every
                    // state that reaches this point.
                    cd.VideoRenderer.ProcessWaveletData(videoData, videoData.Length, 21);
                }
                else
                {
                    cd.VideoRenderer.ProcessWaveletData(videoData, videoData.Length, 21);
                }
            }
            else
            {
                return;
            }

            // Instant replay is ended when, during play or fast forward, the previous video time
            // is four hours or more later than the current one. Example: a previous time of 10:00
            // and a current time of 05:30 give 4.5 hours, so the video fails with a switch-to-live
            // message, the screens are cleared and the processor is stopped.
            if (_isInstantReplay == true)
            {
                TimeSpan ts = _lastVideoTime - _runningVideoTime;
                if (_legacyDevicePlaybackState == VideoState.PlaybackPlaying ||
                    _legacyDevicePlaybackState == VideoState.PlaybackFastForwarding)
                {
                    if (ts.TotalHours >= 4)
                    {
                        FireCommandVideoFailed(cd.Video, Command.PlaybackPlay,
                            string.Format("No recorded data available for Camera:{0}, Switch to live.", cd.Video.Camera.Number + 1));
                        _isInstantReplay = false;
                        ClearAllPlaybackVideoScreens();
                        if (_playbackProcessor != null)
                        {
                            _playbackProcessor.StopPlayback();
                        }
                        return;
                    }
                }
            }
            // Every rendered call except the one that ends instant replay stores the time for the
            // next comparison.
            _lastVideoTime = _runningVideoTime;

        }

        /// <summary>
        /// Whenever playback processor needs bytes it calls this method.
        /// </summary>
        /// <param name="bytes"></param>
        protected virtual void _playbackProcessor_RequestFrame(out byte[] bytes)
        {
            // bytes stays null on every early return, so the processor receives no frame.
            bytes = null;

            if (_legacyDevicePlaybackState == VideoState.PlaybackRewinding ||
                _legacyDevicePlaybackState == VideoState.PlaybackFastForwarding ||
                _legacyDevicePlaybackState == VideoState.PlaybackPaused)
            {
                return;
            }

            byte[] data = null;
            // The request command depends only on the device type. Direction 1 asks for the
            // previous image and 0 for the next, at _legacyDevicePlaybackSpeed: frame-previous
            // steps backward, play and frame-next step forward, and any other state sends nothing.
            if (_device.Type == DeviceType.DvmreCsCd)
            {
                if (_legacyDevicePlaybackState == VideoState.PlaybackFramePrevious)
                {
                    data = ProtocolRawData.SendNextPreviousWaveletCsCdImage(100, 1, _legacyDevicePlaybackSpeed);
                }
                else if (_legacyDevicePlaybackState == VideoState.PlaybackPlaying || _legacyDevicePlaybackState == VideoState.PlaybackFrameNext)
                {
                    data = ProtocolRawData.SendNextPreviousWaveletCsCdImage(100, 0, _legacyDevicePlaybackSpeed);
                }
            }
            else
            {
                if (_legacyDevicePlaybackState == VideoState.PlaybackFramePrevious)
                {
                    data = ProtocolRawData.SendNextPreviousWaveletImage(100, 1, _legacyDevicePlaybackSpeed);
                }
                else if (_legacyDevicePlaybackState == VideoState.PlaybackPlaying || _legacyDevicePlaybackState == VideoState.PlaybackFrameNext)
                {
                    data = ProtocolRawData.SendNextPreviousWaveletImage(100, 0, _legacyDevicePlaybackSpeed);
                }
            }

            // The socket is checked after the request is built but before sending; a missing
            // socket or no request gives no frame.
            if (this.GESocketPlaybackVideoControl == null)
            {
                FireLogInfo("Playback socket is not available");
                return;
            }

            if (data == null)
            {
                return;
            }

            // The reply is read synchronously, so each frame request waits for the device before
            // the processor gets its bytes.
            byte[] recvData = GESocketPlaybackVideoControl.SendSync(data);
            if (recvData == null || recvData.Length < 8)
            {
                return;
            }

            // The payload size is read from bytes 4 to 7 of the reply, and the payload starts at
            // byte 8.
            long dataSize = Utilities.ConvertBytesToLong(recvData, 4, 4);
            SocketMessage sm = Utilities.CreateSocketMessage(recvData);
            if (sm == null)
            {
                return;
            }

            if (sm.MessageData == null || sm.MessageData.Length == 0)
            {
                return;
            }

            //-------------------------------------------------
            // No more images - reached to begin or end of time.
            //-------------------------------------------------
            if (sm.MessageClass == 102 && sm.MessageType == 0)
            {
                return;
            }

            //-------------------------------------------------
            // 111,0
            // !Warning - Cannot read stream correspond to the specific image requested.
            // Pass all 20 bytes of the 240 bytes to ParseLegacyForwardAndRewindStream
            // which search the camera number.
            //-------------------------------------------------
            if (sm.MessageClass == 111 && sm.MessageType == 0)
            {
                bytes = recvData;
            }
            else
            {
                // The size must fit in the reply after the 8-byte header. Example: a 108-byte
                // reply with a size of 100 copies bytes 8 to 107, while a size of 101 returns no
                // frame.
                if (dataSize < 0 || dataSize > recvData.Length - 8)
                {
                    return;
                }
                bytes = new byte[dataSize];
                Buffer.BlockCopy(recvData, 8, bytes, 0, (int)dataSize);
            }

        }

        protected void InitializePlaybackProcessor()
        {
            // Only one processor exists at a time; a second call keeps the existing one and its
            // interval.
            if (_playbackProcessor != null)
            {
                return;
            }

            // Call back from playback processor to send commands to remote device
            // for playback bytes.
            _playbackProcessor = new PlaybackProcessor();
            // RequestFrame fetches data from the device, RequestPlayback renders what the
            // processor passes back, and processor errors go to this driver's Exception event.
            _playbackProcessor.RequestFrame += new FrameRequestHandler(_playbackProcessor_RequestFrame);
            _playbackProcessor.RequestPlayback += new PlaybackRequestHandler(_playbackProcessor_RequestPlayback);
            _playbackProcessor.Exception += new PlaybackProcessor.ExceptionHandler(this.FireException);

            // Set the speed of playback.
            float speed = _deviceCapabilities.PlaybackPlaySpeeds[_deviceCapabilities.PlaybackPlaySpeedsDefaultIndex];
            // The initial interval comes from the device's default play speed; PlaybackPlay with
            // an explicit speed replaces it later.
            _playbackProcessor.PlaybackInterval = Utilities.GetLegacyPlaybackSpeedInterval(speed);
        }

        public void PerformSwitchStream(Video video, bool gotoLive)
        {
            // Moves one camera between live and playback by flipping its IsLive flag and sending
            // new camera masks to the live and playback sockets. The flag is changed before the
            // masks are taken.
            int cameraMask = 0x00;
            byte[] bytes;

            CameraData cd = GetCameraData(video);
            cd.Video = video;

            try
            {
                // The wait event is reset for the whole switch and set again in the finally block,
                // so code waiting on it is released on every path, including early returns and
                // exceptions.
                _waitingForLegacyDeviceToProcessCommand.Reset();

                // DvmreCsCd devices also get the command-and-control socket, as in
                // InitializePlaybackMode.
                if (this.Device.Type == DeviceType.DvmreCsCd)
                {
                    this.ConnectOnCommandAndControlSocket(false);
                }

                if (cd.IsLive == true)
                {
                    //-------------------------------------
                    // Stop Checking For Live Video If Any
                    //-------------------------------------
                    if (_noLiveWaveletFoundTimer != null)
                    {
                        _noLiveWaveletFoundTimer.Enabled = false;
                        _noLiveWaveletFoundTimer.Dispose();
                        _noLiveWaveletFoundTimer = null;
                        _startTimer = false;
                    }
                    cd.IsLive = false;
                    //---------------------------------
                    cameraMask = this.GetActiveCameraMask(true);
                    // Dsr devices take a different mask command and every other type uses the
                    // general one; the same choice repeats for each mask below.
                    if (this.Device.Type == DeviceType.Dsr)
                    {
                        bytes = ProtocolRawData.MultiscreenDsrDvseDisplayCameras(cameraMask);
                    }
                    else
                    {
                        bytes = ProtocolRawData.MultiscreenDisplayCameras(cameraMask);
                    }

                    // Going to playback, the live socket gets its mask first and then the playback
                    // socket; going to live, the order is reversed and playback goes first.
                    _geSocketLiveVideoControl.SendAndDontWaitForResponse(bytes);

                    //---------------------------------
                    cameraMask = this.GetActiveCameraMask(false);

                    if (this.Device.Type == DeviceType.Dsr)
                    {
                        bytes = ProtocolRawData.MultiscreenDsrDvseDisplayCameras(cameraMask);
                    }
                    else
                    {
                        bytes = ProtocolRawData.MultiscreenDisplayCameras(cameraMask);
                    }
                    GESocketPlaybackVideoControl.SendAndDontWaitForResponse(bytes);

                }
                else if (cd.IsLive == false)
                {
                    cd.IsLive = true;

                    cameraMask = this.GetActiveCameraMask(false);
                    if (this.Device.Type == DeviceType.Dsr)
                    {
                        bytes = ProtocolRawData.MultiscreenDsrDvseDisplayCameras(cameraMask);
                    }
                    else
                    {
                        bytes = ProtocolRawData.MultiscreenDisplayCameras(cameraMask);
                    }

                    // When switching to live, a missing playback or live socket raises an error
                    // and returns; the finally block still sets the wait event, and the camera
                    // stays marked live.
                    if (GESocketPlaybackVideoControl == null)
                    {
                        this.FireException(new Exception(CoordinatorText.GetText(TextId.GeDeviceExceptionPlaybackSocketNotAvailable)));
                        return;
                    }
                    GESocketPlaybackVideoControl.SendAndDontWaitForResponse(bytes);

                    cameraMask = this.GetActiveCameraMask(true);
                    if (this.Device.Type == DeviceType.Dsr)
                    {
                        bytes = ProtocolRawData.MultiscreenDsrDvseDisplayCameras(cameraMask);
                    }
                    else
                    {
                        bytes = ProtocolRawData.MultiscreenDisplayCameras(cameraMask);
                    }

                    if (_geSocketLiveVideoControl == null)
                    {
                        this.FireException(new Exception(CoordinatorText.GetText(TextId.GeDeviceExceptionLiveSocketNotAvailable)));
                        return;
                    }

                    _geSocketLiveVideoControl.SendAndDontWaitForResponse(bytes);
                }

                // Set bandwidth in playback/live mode.
                if (video.IsBandwidthHigh == true)
                {
                    // Bandwidth is applied after the masks are sent, for whichever mode the camera
                    // is now in.
                    this.BandwidthSetHigh(video);
                }
                else
                {
                    this.BandwidthSetLow(video);
                }

                // If no camera remains live, the live state is closed and
                // subtractMaskForFailedStream is reset.
                cameraMask = this.GetActiveCameraMask(true);
                if (cameraMask == 0)
                {
                    _legacyDeviceLiveState = VideoState.Closed;
                    this.subtractMaskForFailedStream = 0;
                }

                // If no camera remains in playback, the processor is closed and the connection
                // timer started. Otherwise the timer is stopped and a processor is created if none
                // exists.
                cameraMask = this.GetActiveCameraMask(false);
                if (cameraMask == 0)
                {
                    _legacyDevicePlaybackState = VideoState.Closed;
                    this.ClosePlaybackProcessor();
                    this.UpdatePlaybackVideoConnectionTimer(true);
                    return;
                }
                else
                {
                    this.UpdatePlaybackVideoConnectionTimer(false);
                    this.InitializePlaybackProcessor();
                }
            }
            finally
            {
                _waitingForLegacyDeviceToProcessCommand.Set();
            }
        }

        public void ClearAllPlaybackVideoScreens()
        {
            // Only open videos that are not in live mode are cleared; live screens keep their
            // picture.
            foreach (CameraData vidCaptionInfo in _cameraData.Values)
            {
                if (vidCaptionInfo.HasVideo && vidCaptionInfo.Video.State != VideoState.Closed && vidCaptionInfo.IsLive == false)
                {
                    vidCaptionInfo.VideoRenderer.ClearScreen();
                }
            }
        }

        public override void PlaybackSeek(Video video, DateTime time)
        {
            int cameraMask = 0x00;

            // The connection timer is stopped first, so it stays off for the seek.
            UpdatePlaybackVideoConnectionTimer(false);

            if (video.IsLocalFilePlayback)
            {
                LocalFileSeek(video, time);
            }
            else
            {

                byte[] bytes;

                CameraData cd = GetCameraData(video);
                cd.Video = video;

                // A live camera's state is set to Live before seeking; PerformSwitchStream moves
                // it to playback further down.
                if (cd.IsLive)
                {
                    this.SetVideoState(cd.Video, VideoState.Live);
                }

                DateTime deviceTime = this.GetDeviceDateTime();

                // Seeking past the device clock is refused for every open, remote, non-live video
                // whose surface handle exists. Videos still playing back go back to live, each of
                // them gets a failure event, and the seek ends without a completion event.
                if (time > deviceTime)
                {
                    foreach (CameraData _cd in _cameraData.Values)
                    {
                        if (_cd.Video != null && _cd.Video.DrawingSurface.IsHandleCreated)
                        {
                            if (_cd.Video.IsLocalFilePlayback || _cd.Video.IsLive)
                            {
                                continue;
                            }

                            if (IsPlayingBack(_cd.Video))
                            {
                                this.LiveVideoShow(_cd.Video);
                            }

                            string msg = String.Format(CoordinatorText.GetText(TextId.CommonErrorMessageCannotSeek), time);
                            this.FireCommandVideoFailed(_cd.Video, Command.PlaybackSeek, msg);
                        }
                    }
                    return;
                }

                // A target within 180 seconds either side of the device clock counts as instant
                // replay. Example: with the device at 12:00:00 and a target of 11:58:00, the
                // difference is 120 seconds, so instant replay is on.
                if (Math.Abs(deviceTime.Subtract(time).TotalSeconds) < 180)
                {
                    _isInstantReplay = true;
                }
                else
                {
                    _isInstantReplay = false;
                }

                // If connecting fails, the video is shown live and the seek is still reported
                // complete.
                if (this.InitializePlaybackMode(false, time) == false)
                {
                    LiveVideoShow(video);
                    FireCommandVideoCompleted(video, Command.PlaybackSeek);
                    return;
                }

                // A closed video is opened in playback: its handler control and renderer are
                // created if missing, its state is set to playing, the playback mask is sent and
                // the processor is created.
                if (video.State == VideoState.Closed)
                {
                    if (cd.EventHandlerControl == null)
                    {
                        cd.EventHandlerControl = new LegacyEventHandlerControl(this, cd.Video);
                    }

                    if (cd.VideoRenderer == null)
                    {
                        cd.VideoRenderer = new VideoRenderer(cd.Video.DisplayHandle, cd.EventHandlerControl.Handle);
                    }

                    SetVideoState(video, VideoState.PlaybackPlaying);

                    cameraMask = GetActiveCameraMask(false);
                    if (this.Device.Type == DeviceType.Dsr)
                    {
                        bytes = ProtocolRawData.MultiscreenDsrDvseDisplayCameras(cameraMask);
                    }
                    else
                    {
                        bytes = ProtocolRawData.MultiscreenDisplayCameras(cameraMask);
                    }
                    GESocketPlaybackVideoControl.SendAndDontWaitForResponse(bytes);
                    this.InitializePlaybackProcessor();
                }
                else if (cd.IsLive == true)
                {
                    PerformSwitchStream(video, false);
                }
                else
                {
                    // The video already holds a playback socket reference, so the one just added
                    // by InitializePlaybackMode is released.
                    DisconnectPlaybackVideoSocket();
                }

                // The processor is stopped and the screens cleared before repositioning, so old
                // frames are removed; the processor is restarted after the pointer moves.
                if (_playbackProcessor != null)
                {
                    _playbackProcessor.StopPlayback();
                }
                ClearAllPlaybackVideoScreens();

                // InitializePlaybackMode positions the pointer only when the state was Closed, so
                // this send covers a device already in playback. If the state is Closed here, no
                // position is sent.
                if (_legacyDevicePlaybackState != VideoState.Closed)
                {
                    bytes = ProtocolRawData.PositionReadPointerAtSelectedTimeAndDate(Utilities.DateDiff(new DateTime(1960, 1, 1), time));
                    if (GESocketPlaybackVideoControl == null)
                    {
                        throw new Exception("No playback socket available PlaybackSeek()");
                    }
                    GESocketPlaybackVideoControl.SendAndDontWaitForResponse(bytes);
                }

                if (_playbackProcessor != null)
                {
                    _playbackProcessor.StartPlayback();
                }

                // The renderer's video manager is cleared after every remote seek, as it is after
                // play, pause and resume.
                cd.VideoRenderer.ClearVideoManager();
            }

            FireCommandVideoCompleted(video, Command.PlaybackSeek);
        }

        public override void PlaybackPlay(Video video)
        {
            // Local files start through LocalFilePlayback and the state is set directly; remote
            // play reads the speed at the video's speed index in the device capabilities.
            if (video.IsLocalFilePlayback == true)
            {
                LocalFilePlayback(video);
                SetVideoState(video, VideoState.PlaybackPlaying);
                FireAllVideoStateChanged(video, VideoState.PlaybackPlaying);
                _legacyDevicePlaybackState = VideoState.PlaybackPlaying;
                this.FireCommandVideoCompleted(video, Command.PlaybackPlay);
                return;
            }

            float speed = this.Device.Capabilities.PlaybackPlaySpeeds[video.PlaybackSpeedIndex];
            PlaybackPlay(video, speed);
        }

        public override void PlaybackPlay(List<Video> videoList)
        {
            // Only local-file lists are handled; a list whose first video is remote returns with
            // no event. All state changes use the first video.
            Video video = videoList[0];
            if (video.IsLocalFilePlayback == false)
            {
                return;
            }

            LocalFilePlayback(videoList);
            SetVideoState(video, VideoState.PlaybackPlaying);
            FireAllVideoStateChanged(video, VideoState.PlaybackPlaying);
            _legacyDevicePlaybackState = VideoState.PlaybackPlaying;
            this.FireCommandVideoCompleted(video, Command.PlaybackPlay);
        }

        public override void PlaybackPlay(Video video, float speed)
        {
            // Play changes only the interval and the state. It relies on a processor created by a
            // seek or stream switch, and returns with no event when the camera is live or no
            // processor exists.
            CameraData cd = GetCameraData(video);
            cd.Video = video;

            // _legacyDevicePlaybackSpeed is reset to 0 before the checks, so even an ignored call
            // clears the speed that _playbackProcessor_RequestFrame sends.
            _legacyDevicePlaybackSpeed = 0;
            if (cd.IsLive == true)
            {
                return;
            }

            if (_playbackProcessor == null)
            {
                return;
            }

            _playbackProcessor.PlaybackInterval = Utilities.GetLegacyPlaybackSpeedInterval(speed);
            SetVideoState(video, VideoState.PlaybackPlaying);
            FireAllVideoStateChanged(video, VideoState.PlaybackPlaying);
            // Setting PlaybackPlaying lets _playbackProcessor_RequestFrame and
            // _playbackProcessor_RequestPlayback pass data again.
            _legacyDevicePlaybackState = VideoState.PlaybackPlaying;
            this.FireCommandVideoCompleted(video, Command.PlaybackPlay);
            cd.VideoRenderer.ClearVideoManager();
        }

        public override void PlaybackPause(Video video)
        {
            CameraData cd = GetCameraData(video);

            // A local pause goes to LocalFilePause and fires its events without changing
            // _legacyDevicePlaybackState.
            if (video.IsLocalFilePlayback == true)
            {
                LocalFilePause(video);
                FireAllVideoStateChanged(video, VideoState.PlaybackPaused);
                this.FireCommandVideoCompleted(video, Command.PlaybackPause);
            }
            else
            {
                cd.Video = video;

                if (cd.IsLive == true)
                {
                    return;
                }

                _legacyDevicePlaybackSpeed = 0;

                // Stepping and fast modes stop the processor while normal play only pauses it.
                // Resume restarts it either way. If normal play has no processor, nothing is
                // paused.
                if (_legacyDevicePlaybackState == VideoState.PlaybackRewinding ||
                    _legacyDevicePlaybackState == VideoState.PlaybackFastForwarding ||
                    _legacyDevicePlaybackState == VideoState.PlaybackFrameNext ||
                    _legacyDevicePlaybackState == VideoState.PlaybackFramePrevious)
                {
                    if (_playbackProcessor != null)
                    {
                        _playbackProcessor.StopPlayback();
                    }
                }
                else if (_playbackProcessor != null)
                {
                    _playbackProcessor.PausePlayback();
                }

                // The current video time is saved as the playback start time before the state
                // becomes paused.
                SetPlaybackStartTime(this.VideoGetTime(video));
                _legacyDevicePlaybackState = VideoState.PlaybackPaused;
                _legacyDevicePlaybackSpeed = 0;
                FireAllVideoStateChanged(video, VideoState.PlaybackPaused);
                this.FireCommandVideoCompleted(video, Command.PlaybackPause);
            }
            
            
            if (cd == null)
                return;
            
            if(cd.VideoRenderer == null)
                return;

            // For both local and remote pause, a snapshot is taken on a background worker for the
            // video, and the renderer's video manager is cleared; a live remote camera returns
            // earlier and skips this.
            System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.TakeSnapShotOnPlaybackPause);
            bw.RunWorkerAsync(cd.Video);
            cd.VideoRenderer.ClearVideoManager();

        }

        public override void PlaybackResume(Video video)
        {
            // Remote resume restarts the processor and sets the state to playing, while a live
            // camera returns with no event; local files go to LocalFileResume.
            CameraData cd = GetCameraData(video);
            cd.Video = video;

            if (video.IsLocalFilePlayback == true)
            {
                LocalFileResume(video);
            }
            else
            {

                if (cd.IsLive == true)
                {
                    return;
                }

                if (_playbackProcessor != null)
                {
                    _playbackProcessor.StartPlayback();
                }
                _legacyDevicePlaybackSpeed = 0;
                _legacyDevicePlaybackState = VideoState.PlaybackPlaying;

            }
            // The video state is set only if it differs, but the state-changed and completed
            // events fire on every resume that reaches here.
            if (video.State != VideoState.PlaybackPlaying)
                SetVideoState(video, VideoState.PlaybackPlaying);
            FireAllVideoStateChanged(video, VideoState.PlaybackPlaying);
            this.FireCommandVideoCompleted(video, Command.PlaybackResume);
            cd.VideoRenderer.ClearVideoManager();
        }

        #endregion

        #endregion
    }
}
