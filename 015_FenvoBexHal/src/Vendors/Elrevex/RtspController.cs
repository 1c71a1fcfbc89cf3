/*
 * Streams RTSP video and audio for one device's channels into per-channel video renderers, and
 * watches each channel for video loss. Two background workers read RTP packets from a video
 * session and an audio session. Each packet goes, by its channel number, into that channel's
 * RtpPacketHandler queue, whose own reader thread hands it to ProcessRtpPacket and from there to
 * the channel's renderer. Play registers a channel's renderer and handler, starts the workers and
 * the one-second loss timer, then sets up and plays the streams; CameraClose removes a channel and
 * stops everything when the last one goes. Connect must run first, since every other call uses
 * both sessions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using static FenvoBex.Hal.Vendors.Elrevex.SvrInterop;
using Timer = System.Timers.Timer;

namespace FenvoBex.Hal.Vendors.Elrevex {
    /// <summary>
    /// Ties together two RTSP sessions (the second flagged as audio), the capture workers,
    /// per-channel packet queues and the video-loss timer for one SvrDriver and its device.
    /// </summary>
    public class RtspController {
        #region Channel Dictionaries **********************************************************************

        /// <summary>
        /// Dictionary of RtpPacketHandler (value) for a channel number (key)
        /// </summary>
        private readonly Dictionary<int, RtpPacketHandler> RtpPacketHandlerDictionary;

        /// <summary>
        /// Dictionary of VideoRenderers (value) for a channel number (key)
        /// </summary>
        public Dictionary<int, VideoRenderer> VideoRendererDictionary;

        /// <summary>
        /// The channel's renderer, or null when it has none. Only the lookup holds _locker, so no
        /// renderer call runs under it.
        /// </summary>
        private VideoRenderer VideoRendererGet(int channelNumber) {
            VideoRenderer videoRenderer;
            lock(_locker) {
                VideoRendererDictionary.TryGetValue(channelNumber, out videoRenderer);
            }
            return videoRenderer;
        }

        #endregion ***************************************************************************************

        #region Instance Members **************************************************************************

        /// <summary>
        /// Every read or change of the two channel dictionaries in this class takes this lock;
        /// handler Stop calls may run under it, renderer calls do not.
        /// </summary>
        private readonly object _locker = new object();
        /// <summary>
        /// Loss threshold: a channel that renders nothing for longer than this (scaled up for
        /// cameras below 1 fps) counts as lost, and a frame within it clears the loss.
        /// </summary>
        private readonly TimeSpan MaxAllowedPacketDelay = TimeSpan.FromSeconds(5);
        private readonly SvrDriver _driver;
        private readonly Device _device;
        /// <summary>
        /// Set by CameraClose while it tears a channel down; ProcessRtpPacket drops every packet
        /// while it is true.
        /// </summary>
        private bool _isVideoClosing;
        private RtspClient _rtspClientAudio;
        private RtspClient _rtspClientVideo;
        /// <summary>
        /// Runs CaptureVideoPacketsThread_DoWork; started by CapturingAndRenderingStart and
        /// cancelled by CapturingThreadStop.
        /// </summary>
        private readonly BackgroundWorker _captureVideoPacketsThread;
        /// <summary>
        /// Same lifecycle as the video worker, for the audio session.
        /// </summary>
        private readonly BackgroundWorker _captureAudioPacketsThread;
        /// <summary>
        /// Raises VideoLossTimer_Elapsed every 1000 ms once started; the handler disables it while
        /// a pass runs.
        /// </summary>
        private readonly Timer _videoLossTimer;
        /// <summary>
        /// Records that CapturingAndRenderingStart has started the loss timer, so later starts
        /// leave it alone; VideoLossThreadStop clears it.
        /// </summary>
        private bool _videoLossEnabled;
        /// <summary>
        /// Parsed from the latest SDP in Initialize, handed to new renderers' Init, and nulled when
        /// capturing stops.
        /// </summary>
        private DynamicPayloadTypes _dynamicPayloadTypes;
        private bool _needsAuthorization;

        #endregion ***************************************************************************************

        #region Constructors ******************************************************************************

        /// <summary>
        /// Only wires up the workers and the timer; none of them runs until Play or FastForward
        /// calls CapturingAndRenderingStart.
        /// </summary>
        public RtspController(SvrDriver svrDriver) {
            _driver = svrDriver;
            _device = svrDriver.Device;

            // Both dictionaries are keyed by channel number; Initialize adds to both and
            // CameraClose removes from both.
            VideoRendererDictionary = new Dictionary<int, VideoRenderer>();
            RtpPacketHandlerDictionary = new Dictionary<int, RtpPacketHandler>();

            _captureVideoPacketsThread = new BackgroundWorker();
            _captureVideoPacketsThread.WorkerSupportsCancellation = true;
            _captureVideoPacketsThread.DoWork += CaptureVideoPacketsThread_DoWork;

            _captureAudioPacketsThread = new BackgroundWorker();
            _captureAudioPacketsThread.WorkerSupportsCancellation = true;
            _captureAudioPacketsThread.DoWork += CaptureAudioPacketsThread_DoWork;

            _videoLossTimer = new Timer();
            _videoLossTimer.Elapsed += VideoLossTimer_Elapsed;
            _videoLossTimer.Interval = 1000;
        }

        #endregion ***************************************************************************************

        #region Connect / Disconnect **********************************************************************

        private void LogDebugString(string s) {
        }

        public void Connect() {
            // Each call builds new video and audio sessions, the second flagged true, and both
            // forward their log text through FireLogInfo.
            _rtspClientVideo = new RtspClient(_device, false);
            _rtspClientVideo.RtspLogInfo += RtspClient_RtspLogInfo;
            _rtspClientAudio = new RtspClient(_device, true);
            _rtspClientAudio.RtspLogInfo += RtspClient_RtspLogInfo;
            _rtspClientVideo.Connect();
            _rtspClientAudio.Connect();
        }

        public void Disconnect() {
            List<VideoRenderer> videoRenderers;
            // The renderers are copied under the lock and stopped outside it, so renderer Stop
            // never runs while the lock is held.
            lock(_locker) { videoRenderers = VideoRendererDictionary.Values.ToList(); }
            foreach(var videoRenderer in videoRenderers) {
                if (null != videoRenderer) {
                    videoRenderer.Stop();
                }
            }
            // Stops the loss timer, cancels the workers and stops every packet handler; the
            // stopped handlers stay registered until Initialize swaps them for new ones.
            CapturingAndRenderingStop();
            _rtspClientVideo.Disconnect();
            _rtspClientAudio.Disconnect();
        }

        #endregion ***************************************************************************************

        #region Public Transport Thread Operations ********************************************************

        public void Export(CameraData cd)
        {
            // Frames per second fall back to 15 when the source reports 0: a local file at 0 fps
            // exports at 15, a recording at 12 fps exports at 12.
            float fps = 15;
            if (cd.Video.LocalFilePlayback != null)
            {
                fps = cd.Video.LocalFilePlayback.FrameRate==0 ? 15 : cd.Video.LocalFilePlayback.FrameRate;
            }
            else
            {
                fps = cd.FpsRecorded == 0 ? 15 : cd.FpsRecorded;
            }
            // Export plays non-live on channel 125 at speed 1000, with no drawing surface, into
            // the export data's renderer and URI.
            Play(cd, 125, cd.VideoExportData.ExportVideoUri, cd.VideoExportData.VideoRenderer, fps, (float) 1000, cd.VideoEventHandlerHandle);
        }

        public void Play(CameraData cd, int channelNumber, string uri, VideoRenderer videoRenderer, float framesPerSecond, float speed, IntPtr hWndEventHandler) {
            // Non-live overload: forwards with isLive false and no drawing surface.
            Play(cd, channelNumber, uri, false, IntPtr.Zero, videoRenderer, framesPerSecond, speed, hWndEventHandler);
        }

        
        /// <summary>
        /// Starts streaming the requested channel.
        /// </summary>
        /// <param name="cd"> </param>
        /// <param name="channelNumber">The number of the video channel equal to camera's channel id</param>
        /// <param name="uri">rtsp:// uri</param>
        /// <param name="isLive">Type of stream</param>
        /// <param name="hWndDrawingSurface">Handle of the drawing surface</param>
        /// <param name="videoRenderer"></param>
        /// <param name="framesPerSecond"> </param>
        /// <param name="speed">0 (stop) to 9,999</param>
        /// <param name="hWndEventHandler"> </param>
        /// <exception cref="Exception">
        /// The channel couldn't be streamed.
        /// </exception>
        public void Play(CameraData cd, int channelNumber, string uri, bool isLive, IntPtr hWndDrawingSurface, VideoRenderer videoRenderer, float framesPerSecond, float speed, IntPtr hWndEventHandler) {
            // Steps run in order: reconnect both sessions if needed, clear the stop flag so
            // arriving packets queue again, and start the workers and loss timer. A paused stream
            // is then resumed; any other is initialized before Setup and Play. Any failure stops
            // and closes the channel and is rethrown wrapped.
            try
            {
                if(false == _rtspClientVideo.IsConnected) {
                    _rtspClientVideo.Connect();
                    _rtspClientAudio.Connect();
                }

                SetChannelStopped(channelNumber, false);

                CapturingAndRenderingStart();

                // A paused stream of the same kind, or a playback stepping frame by frame, resumes
                // through UnPause instead of a new setup.
                if(Unpausing(cd.Video.State, isLive)) {
                    UnPause(cd, channelNumber, uri, isLive, videoRenderer, speed);
                    return;
                }

                // Paused states skip Initialize: LivePaused with isLive false is not an unpause,
                // yet the channel keeps its registered renderer and goes straight on to setup.
                bool check = ChannelRequiresInitializationBeforePlay(cd.Video, isLive);

                // A false result from Initialize (empty SDP, or a failure it already logged and
                // rolled back) makes Play return without an exception and without streaming.
                if(check && false == Initialize(_rtspClientVideo, cd, channelNumber, uri, hWndDrawingSurface, videoRenderer, framesPerSecond, hWndEventHandler)) {
                    return;
                }

                // The speed is floored for the registered renderer: 2.7 becomes 2 and 0.5 becomes
                // 0.
                VideoRendererGet(channelNumber).SetPlaybackSpeed((int)Math.Floor(speed));
                // With export data present, the renderer must start exporting first; a false
                // result throws and goes through the catch below.
                if (cd.VideoExportData != null)
                {
                    if (!videoRenderer.ExportStart(cd))
                    {
                        throw new Exception("Export start failed");
                    }
                }
                
                videoRenderer.Play();

                // Audio is set up and played before video, and only when the camera data reports
                // audio, which Initialize sets from the SDP. For an export this also flags the
                // export data, so ProcessRtpPacket passes audio through.
                if(cd.IsAudioAvailable) {
                    if (cd.VideoExportData != null)
                    {
                        cd.VideoExportData.IsAudioAvailable = true;
                    }
                    _rtspClientAudio.Setup(channelNumber, uri, isLive, _needsAuthorization, true);
                    _rtspClientAudio.Play(channelNumber, uri, videoRenderer, speed, isLive);
                }

                _rtspClientVideo.Setup(channelNumber, uri, isLive, _needsAuthorization, false);
                _rtspClientVideo.Play(channelNumber, uri, videoRenderer, speed, isLive);
            }
            catch(Exception e) {
                // Cleanup before rethrowing: Stop flags the channel and purges its queue, and
                // CameraClose removes its renderer and handler.
                Stop(channelNumber, uri);
                CameraClose(channelNumber);
                throw new Exception("Couldn't stream channel " + channelNumber, e);
            }
        }

        private void UpdateRtspSdpToRenderer(int channelNumber, CameraData cameraData)
        {
            if (!_rtspClientVideo.IsConnected)
            {
                LogDebugString("Must be connected before initializing.");
            }

            int rtspChannelNumber = channelNumber;
            if (RtspChannelNumber.IsVideoExport(channelNumber))
            {
                rtspChannelNumber = cameraData.ChannelId;
            }

            string rtspSdp = _rtspClientVideo.GetDescription(rtspChannelNumber, cameraData.StreamUri, _needsAuthorization);

            if (string.IsNullOrEmpty(rtspSdp))
            {
                return;
            }

            _dynamicPayloadTypes = _rtspClientVideo.GetDynamicPayloadTypes(rtspSdp);

            try
            {
                cameraData.IsAudioAvailable = _rtspClientVideo.IsAudioConfiguredOnChannel(rtspSdp);
                cameraData.VideoRenderer.SetRtspSdp(rtspSdp);
            }
            catch(Exception e)
            {
                FireLogInfo(string.Format("channelNumber {0} - {1}", channelNumber, e.Message));
            }
        }

        private void UnPause(CameraData cd, int channelNumber, string uri, bool isLive, VideoRenderer videoRenderer, float speed) {
            // A live renderer is stopped before the session resumes and played again afterwards; a
            // playback renderer resumes in place.
            if(isLive) {
                videoRenderer.Stop();
            }

            _rtspClientVideo.Unpause(channelNumber, uri, videoRenderer, speed, isLive);

            // Audio resumes only when the channel carries audio; the video state is then set to
            // Live or PlaybackPlaying to match.
            if(cd.IsAudioAvailable) {
                _rtspClientAudio.Unpause(channelNumber, uri, videoRenderer, speed, isLive);   
            }

            videoRenderer.SetPlaybackSpeed((int)Math.Floor(speed));

            if(isLive) {
                cd.Video.SetState(VideoState.Live);
                videoRenderer.Play();
            }
            else {
                cd.Video.SetState(VideoState.PlaybackPlaying);
                videoRenderer.Resume();
            }
        }

        private bool ChannelRequiresInitializationBeforePlay(Video video, bool isLive) {
            // The result depends only on the state: the two paused states skip initialization, and
            // every other state, PlaybackFrameNext included, needs it.
            if(video.State == VideoState.LivePaused || video.State == VideoState.PlaybackPaused) {
                return false;
            }
            return true;
        }

        private bool Unpausing(VideoState videoState, bool isLive) {
            // LivePaused with isLive true, and PlaybackPaused or PlaybackFrameNext with isLive
            // false, resume; LivePaused with isLive false does not.
            return (videoState == VideoState.LivePaused && isLive) ||
                   (videoState == VideoState.PlaybackPaused && !isLive) ||
                   (videoState == VideoState.PlaybackFrameNext && !isLive);
        }

        private bool DeviceSupportsAudio {
            get {
                return _driver.Capabilities.AudioInputs > 0;
            }
        }

        #endregion ***************************************************************************************

        #region RTP Packet Queue **************************************************************************

        /// <summary>
        /// One per registered channel. It holds a packet queue that the capture workers fill and a
        /// background reader thread that drains it into the controller's ProcessRtpPacket. A
        /// 5-second timer reports the queue size.
        /// </summary>
        private class RtpPacketHandler {
            #region Instance Members **********************************************************************

            RtspController RtspController;

            public int ChannelNumber;
            /// <summary>
            /// Filled and drained through Enqueue, Dequeue and ClearQueue, each holding the queue's
            /// own lock.
            /// </summary>
            public Queue<RtpPacket> RtpPacketQueue;
            public Thread ReaderThread;
            readonly Timer _timer;

            #endregion ****************************************************************************
            #region Constructors ****************************************************************

            private static int _globalInstanceNumber = 0;
            private int _instanceNumber;

            public RtpPacketHandler(RtspController rtspController, int channelNumber) {
                _instanceNumber = _globalInstanceNumber = _globalInstanceNumber + 1;

                RtspController = rtspController;
                ChannelNumber = channelNumber;
                RtpPacketQueue = new Queue<RtpPacket>();
                _timer = new Timer();
                _timer.Interval = 5000;
                _timer.Elapsed += _timer_Elapsed;
                // The timer and reader thread start in the constructor, so a handler is working as
                // soon as it exists.
                _timer.Start();

                ReaderThread = new Thread(ReaderThread_DoWork);
                ReaderThread.Name = string.Format("Queue reader for ch {0}", channelNumber);
                // As a background thread it does not keep the process alive.
                ReaderThread.IsBackground = true;
                ReaderThread.Start();
            }

            private void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e) 
            {
                // Above 5000 queued packets the report is worded as an overflow; no packets are
                // dropped here.
                if (RtpPacketQueue.Count > 5000)
                {
                    string logInfo = string.Format("Queue overflow for channel {0}. Size is {1}", ChannelNumber, RtpPacketQueue.Count);
                    RtspController.LogDebugString(logInfo);

                }
                else
                {
                    RtspController.LogDebugString(string.Format("..............Queue size for channel {0}: {1}.................", ChannelNumber, RtpPacketQueue.Count));
                }
            }

            #endregion **************************************************************************
            #region Instance Methods & Data *****************************************************

            private bool _stopRequested;
            public bool IsStopped { get { return _stopRequested; } }
            /// <summary>
            /// Stopping is one-way: later Enqueue calls drop their packets, the reader loop exits
            /// at its next check, the timer is released and the queue is emptied.
            /// </summary>
            public void Stop() {
                _stopRequested = true;
                _timer.Stop();
                _timer.Dispose();
                ClearQueue();
            }

            public void Enqueue(RtpPacket rtpPacket) {
                if(true == _stopRequested)
                    return;

                // The queue object is the lock shared with Dequeue and ClearQueue, because a
                // capture worker enqueues while the reader thread dequeues.
                lock(RtpPacketQueue) {
                    RtpPacketQueue.Enqueue(rtpPacket);
                }
            }

            public RtpPacket Dequeue() {
                lock(RtpPacketQueue) {
                    // An empty queue yields null rather than an exception, which the controller's
                    // ProcessRtpPacket ignores.
                    return RtpPacketQueue.Count == 0 ? null : RtpPacketQueue.Dequeue();
                }
            }

            public void ClearQueue() {
                lock(RtpPacketQueue) {
                    RtpPacketQueue.Clear();
                }
            }

            private void ReaderThread_DoWork(object parms) {
                try 
                {
                    // Any exception ends the loop and the thread; it is reported through
                    // FireException, and the handler does not restart itself.
                    _stopRequested = false;
                    while (false == _stopRequested)
                    {
                        ProcessRtpPacket();
                    }
                }
                catch(Exception e) 
                {
                    RtspController.FireException(e);
                }
            }

            private void ProcessRtpPacket() {
                // Idle waits: 10 ms while the queue is empty, and 100 ms while the driver is
                // disconnected, so queued packets wait for the reconnect.
                if (RtpPacketQueue.Count == 0) {
                    Thread.Sleep(10);
                    return;
                }
                if (false == RtspController._driver.IsConnected)
                {
                    Thread.Sleep(100);
                    return;
                }
                
                RtpPacket rtpPacket = Dequeue();
                
                // Processing runs on this handler's own thread, so a slow renderer holds back only
                // its own channel.
                RtspController.ProcessRtpPacket(rtpPacket);
            }
            #endregion **************************************************************************
        }

        #endregion ***************************************************************************************

        #region UI Operations *****************************************************************************

        /// <summary>
        /// Tears down one channel; a channel without a renderer returns at once.
        /// </summary>
        public void CameraClose(int channelId) {
            if(null == VideoRendererGet(channelId)) {
                return;
            }

            var cameraData = _driver.GetCameraDataByChannelId(channelId);

            _isVideoClosing = true;
            Thread.Sleep(10);
            //After 10 milliseconds, the ProcessRtpPacket function should be complete.

            try {
                // Loss values are reset and the renderer stopped; then, in one locked step, the
                // renderer is removed and the handler stopped, emptied and removed.
                cameraData.VideoLossResetValues();
                VideoRendererGet(channelId).Stop();
                bool isLastChannel;
                lock(_locker) {
                    VideoRendererDictionary.Remove(channelId);
                    RtpPacketHandlerDictionary[channelId].Stop();
                    RtpPacketHandlerDictionary[channelId].ClearQueue();
                    RtpPacketHandlerDictionary.Remove(channelId);
                    // Counting renderers under the same lock decides whether this was the last
                    // channel; only then are the workers and loss timer stopped.
                    isLastChannel = VideoRendererDictionary.Count == 0;
                }

                if(isLastChannel) {
                    CapturingAndRenderingStop();
                }
            }
            finally {
                // The flag is cleared even when tear-down throws, so packets for other channels
                // are processed again.
                _isVideoClosing = false;
            }
        }

        private bool UserWantsAudio(int channelNumber) {
            var cameraData = _driver.GetCameraDataByChannelId(channelNumber);
            if(null == cameraData) {
                return false;
            }

            if(null == cameraData.Video) {
                return false;
            }

            return cameraData.Video.IsAudioInputEnabled;
        }

        /// <summary>
        /// Channels without camera data are ignored; QueueAddRtpPacket reads this flag to drop
        /// packets.
        /// </summary>
        private void SetChannelStopped(int channelNumber, bool isStopped) {
            var cameraData = _driver.GetCameraDataByChannelId(channelNumber);
            if(cameraData == null) {
                return;
            }

            cameraData.StopStreamingRequested = isStopped;
        }

        public void Stop(int channelNumber, string uri) {
            // The flag is set first, so packets read while the sessions stop are discarded; the
            // queue is purged last. Errors are fired, not thrown.
            try {
                SetChannelStopped(channelNumber, true);

                _rtspClientVideo.Stop(channelNumber, uri);

                var cameraData = _driver.GetCameraDataByChannelId(channelNumber);
                if(cameraData.IsAudioAvailable) {
                    _rtspClientAudio.Stop(channelNumber, uri);
                }
                QueuePurgeAllPackets(channelNumber);
            }
            catch(Exception ex) {
                FireException(ex);
            }
        }

        public void PauseSender(int channelNumber, string url) {
            try {
                _rtspClientVideo.PauseSender(channelNumber, url);
                var camera = _driver.GetCameraDataByChannelId(channelNumber);
                // Audio pauses only when the channel has audio and its state passes
                // CheckValidStateForPauseSender; failures are wrapped with channel and URL and
                // fired, not thrown.
                if(camera.IsAudioAvailable && CheckValidStateForPauseSender(camera)) {
                    _rtspClientAudio.PauseSender(channelNumber, url);   
                }
            }
            catch(Exception ex) {
                FireException(new Exception(string.Format("Error pausing channel {0} (URL: {1})", channelNumber, url), ex));
            }
        }

        public bool CheckValidStateForPauseSender(CameraData cameraData) {
            // True for live, live-paused, fast-forward, playback-paused and playback-playing;
            // frame stepping and any other state give false, so the audio session is left alone.
            switch(cameraData.Video.State) {
                case VideoState.Live:
                case VideoState.LivePaused:
                case VideoState.PlaybackFastForwarding:
                case VideoState.PlaybackPaused:
                case VideoState.PlaybackPlaying:
                    return true;
                case VideoState.PlaybackFramePrevious:
                case VideoState.PlaybackFrameNext:
                default:
                    return false;
            }
        }

        public void ResumeSender(int channelNumber, string url, float speed, bool isLive) {
            try {
                _rtspClientVideo.ResumeSender(channelNumber, url, speed, isLive);
                var camera = _driver.GetCameraDataByChannelId(channelNumber);
                // Same audio rule as PauseSender.
                if(camera.IsAudioAvailable && CheckValidStateForPauseSender(camera)) {
                    _rtspClientAudio.ResumeSender(channelNumber, url, speed, isLive);
                }
            }
            catch(Exception ex) {
                FireException(new Exception(string.Format("Error resuming channel {0} (URL: {1})", channelNumber, url), ex));
            }   
        }

        public void Pause(CameraData cd) {
            try {

                // The RTSP pause is sent even when the channel has no renderer; only the renderer
                // pause is skipped then.
                _rtspClientVideo.Pause(cd.ChannelId, cd.StreamUri);
                if (cd.IsAudioAvailable && CheckValidStateForPauseSender(cd))
                {
                    _rtspClientAudio.Pause(cd.ChannelId, cd.StreamUri);
                }

                if(null == VideoRendererGet(cd.ChannelId)) {
                    return;
                }
                VideoRendererGet(cd.ChannelId).Pause();
            }
            catch(Exception ex) {
                FireException(new Exception(string.Format("Error pausing channel {0} (URL: {1})", cd.ChannelId, cd.StreamUri), ex));
            }
        }

        public void FastForward(int channelNumber, string url, float speed, float framesPerSecond) {
            try {
                // The missing-renderer exception is caught below and fired, not passed to the
                // caller.
                if(null == VideoRendererGet(channelNumber)) {
                    throw new Exception("Video must be playing to fast forward.");
                }
                
                // The workers are restarted if stopped and the stop flag cleared. Speed and Play
                // go to the renderer before a fresh non-live Setup and Play; unlike Play, video
                // goes before audio here.
                CapturingAndRenderingStart();

                SetChannelStopped(channelNumber, false);

                VideoRendererGet(channelNumber).SetPlaybackSpeed((int)Math.Floor(speed));
                VideoRendererGet(channelNumber).Play();

                _rtspClientVideo.Setup(channelNumber, url, false, _needsAuthorization, false);
                _rtspClientVideo.Play(channelNumber, url, VideoRendererGet(channelNumber), speed, false);

                var cameraData = _driver.GetCameraDataByChannelId(channelNumber);
                if(cameraData.IsAudioAvailable) {
                    _rtspClientAudio.Setup(channelNumber, url, false, _needsAuthorization, true);
                    _rtspClientAudio.Play(channelNumber, url, VideoRendererGet(channelNumber), speed, false);
                }
            }
            catch(Exception ex) {
                FireException(ex);
            }
        }

        public void PlaybackFrameNext(CameraData cd) {
            try {
                int channelNumber = cd.ChannelId;
                // One more frame is rendered, then the session's video time moves by one frame
                // interval: at 25 recorded fps that is 1000/25 = 40 ms. At 0 fps the time stays
                // put.
                if(null == VideoRendererGet(channelNumber)) {
                    return;
                }

                VideoRendererGet(channelNumber).FrameNext();

                if (cd.FpsRecorded == 0)
                    return;

                float ms = 1000/cd.FpsRecorded;

                var actualVideoDateTime = _rtspClientVideo.GetVideoDateTime(channelNumber);
                actualVideoDateTime = actualVideoDateTime.AddMilliseconds(ms);
                _rtspClientVideo.SetVideoDateTime(channelNumber, actualVideoDateTime);
            }
            catch(Exception ex) {
                FireException(ex);
            }
        }

        #endregion ***************************************************************************************

        #region Packet Retreival and Processing Threads ***************************************************

        /// <summary>
        /// Packets for a channel marked stopped are dropped before the lock; a packet whose channel
        /// has no camera data is still queued. A channel without a handler throws, which the
        /// capture loop reports before it reads on.
        /// </summary>
        private void QueueAddRtpPacket(RtpPacket rtpPacket) {
            var cameraData = _driver.GetCameraDataByChannelId(rtpPacket.ChannelNumber);
            if (null != cameraData)
            {
                if (cameraData.StopStreamingRequested)
                {
                    return;
                }
            }
 
            lock(_locker) {
                if(false == RtpPacketHandlerDictionary.ContainsKey(rtpPacket.ChannelNumber)) {
                    throw new Exception(string.Format("No handler for channel {0}", rtpPacket.ChannelNumber));
                }

                RtpPacketHandler rtpPacketHandler = RtpPacketHandlerDictionary[rtpPacket.ChannelNumber];
                rtpPacketHandler.Enqueue(rtpPacket);
            }
        }


        /// <summary>
        /// Empties the channel's queue but leaves its handler and reader thread running; unknown
        /// channels are ignored.
        /// </summary>
        private void QueuePurgeAllPackets(int channelNumber) {
            lock(_locker) {
                if(false == RtpPacketHandlerDictionary.ContainsKey(channelNumber)) {
                    return;
                }

                RtpPacketHandler rtpPacketHandler = RtpPacketHandlerDictionary[channelNumber];
                rtpPacketHandler.ClearQueue();
            }
        }

        /// <summary>
        /// Loops until CancelAsync, sleeping 4 ms when nothing was queued. An IOException is
        /// reported as a read timeout; every error is fired and the loop goes on.
        /// </summary>
        private void CaptureVideoPacketsThread_DoWork(object sender, DoWorkEventArgs e) {
            Thread.CurrentThread.Name = string.Format("{0} Capture Video Packets Thread", _device.Title);

            BackgroundWorker worker = sender as BackgroundWorker;
            
            LogDebugString("Packet capture started");
            while(false == worker.CancellationPending) {
                try {
                    if(false == QueueRtpPacket(_rtspClientVideo)) {
                        Thread.Sleep(4);
                        continue;
                    }
                }
                catch (System.IO.IOException ioException) {
                    string logInfo = "Timed out while reading RTSP frames";
                    LogDebugString(logInfo);
                    FireException(new Exception("Timed out while reading RTSP video frames", ioException));

                }
                catch (Exception ex) {
                    FireException(ex);
                }
            }
            LogDebugString("Packet capture ended");
        }

        /// <summary>
        /// Same loop for the audio session, with a 10 ms idle sleep.
        /// </summary>
        private void CaptureAudioPacketsThread_DoWork(object sender, DoWorkEventArgs e) {
            Thread.CurrentThread.Name = string.Format("{0} Capture Audio Packets Thread", _device.Title);

            BackgroundWorker worker = sender as BackgroundWorker;
            
            LogDebugString("Packet capture audio started");
            while(false == worker.CancellationPending) {
                try {
                    if(false == QueueRtpPacket(_rtspClientAudio)) {
                        Thread.Sleep(10);
                        continue;
                    }
                }
                catch (System.IO.IOException ioException) {
                    string logInfo = "Timed out while reading RTSP frames";
                    LogDebugString(logInfo);
                    FireException(new Exception("Timed out while reading RTSP audio frames", ioException));
                }
                catch (Exception ex) {
                    FireException(ex);
                }
            }
            LogDebugString("Packet capture audio ended");
        }

        private bool QueueRtpPacket(RtspClient rtspClient) {
            // False when no packet was read, or when the packet's channel has no renderer, in
            // which case it is logged and dropped; true once the packet is queued.
            RtpPacket rtpPacket = rtspClient.ReadPacket();
            
            if(null == rtpPacket) 
                return false;

            if (null == VideoRendererGet(rtpPacket.ChannelNumber)) 
            {
                LogDebugString(string.Format("Received {0} packet ({1} bytes) for a closed channel ({2}).",
                    rtspClient.IsAudioChannel ? "audio" : "video", rtpPacket.Data.Length, rtpPacket.ChannelNumber));
                return false;
            }

            QueueAddRtpPacket(rtpPacket);
            return true;            
        }

        private void ProcessRtpPacket(RtpPacket rtpPacket) 
        {
            // Runs on a handler's reader thread and drops the packet, in this order, when it is
            // null, the form is minimized, or the channel is paused on the video session. A
            // negative channel counts as lost and throws, which ends that reader thread.
            if(null == rtpPacket) {
                return;
            }

            if (_driver.IsFormMinimized)
            {
                return;
            }

            if (_rtspClientVideo.IsPaused(rtpPacket.ChannelNumber)) {
                return;
            }

            int channelNumber = rtpPacket.ChannelNumber;

            if(channelNumber < 0) {
                _rtspClientVideo.IncrementTotalPacketsLost();
                throw new Exception(string.Format("Invalid channel number ({0}) from rtpPacket.", channelNumber));
            }

            // After the channel check, packets are also dropped while a channel closes, or when
            // the channel has no renderer, camera data or video.
            if(_isVideoClosing) {
                return;
            }

            if(null == VideoRendererGet(channelNumber)) {
                return;
            }

            var cameraData = _driver.GetCameraDataByChannelId(channelNumber);
            if(null == cameraData || null == cameraData.Video) {
                return;
            }

            VideoRenderer videoRenderer = VideoRendererGet(channelNumber);

            // Audio goes to the renderer when live audio input is enabled or an export has audio;
            // a false result from the renderer is only logged.
            bool hasAudioEnabled = false;
            if (cameraData.Video.IsAudioInputEnabled)
            {
                hasAudioEnabled = true;
            }
            else if (null != cameraData.VideoExportData && cameraData.VideoExportData.IsAudioAvailable)
            {
                hasAudioEnabled = true;
            }

            if (!videoRenderer.ProcessRtpPacket(rtpPacket, hasAudioEnabled))
            {
                LogDebugString("Failed to Process RTP packet properly.");
            }
            // The session keeps the channel's video time: that of the frame the renderer shows.
            _rtspClientVideo.SetVideoDateTime(channelNumber, videoRenderer.VideoGetTime());
        }

        /// <summary>
        /// Returns the time the session keeps, which ProcessRtpPacket and PlaybackFrameNext update.
        /// </summary>
        public DateTime GetVideoDateTime(int channelNumber) {
            return _rtspClientVideo.GetVideoDateTime(channelNumber);
        }

        #endregion ***************************************************************************************

        #region Thread Creation, Destruction, Exceptions *************************************************

        /// <summary>
        /// Initializes the renderer and the packet handler of the channel.
        /// </summary>
        /// <param name="rtspClient"> </param>
        /// <param name="cd"></param>
        /// <param name="channelNumber">The channel number.</param>
        /// <param name="url">The Rtsp URL.</param>
        /// <param name="drawingSurfaceHandle">Handle of the drawing surface.</param>
        /// <param name="videoRenderer"></param>
        /// <param name="framesPerSecond"></param>
        /// <param name="hWndEventHandler"></param>
        /// <returns></returns>
        private bool Initialize(RtspClient rtspClient, CameraData cd, int channelNumber, string url, IntPtr drawingSurfaceHandle, VideoRenderer videoRenderer, float framesPerSecond, IntPtr hWndEventHandler) {
            // The SDP is fetched with cd.ChannelId instead when RtspChannelNumber.IsVideoExport
            // holds for the channel. Payload types and audio presence come from it. A new
            // channel's renderer is initialized and registered with a new handler. An empty SDP or
            // a caught failure returns false, and the catch removes the channel's entries.
            if(false == rtspClient.IsConnected) {
                LogDebugString("Must be connected before initializing.");
            }

            int rtspChannelNumber = channelNumber;
            if (RtspChannelNumber.IsVideoExport(channelNumber))
            {
                rtspChannelNumber = cd.ChannelId;
            }

            string rtspSdp = rtspClient.GetDescription(rtspChannelNumber, url, _needsAuthorization);
            if (string.IsNullOrEmpty(rtspSdp))
            {
                return false;
            }
            
            _dynamicPayloadTypes = rtspClient.GetDynamicPayloadTypes(rtspSdp);

            try {
                cd.IsAudioAvailable = rtspClient.IsAudioConfiguredOnChannel(rtspSdp);

                // An already registered channel only gets its new SDP, and a new packet handler in
                // place of one that Disconnect stopped. The renderer passed in is not initialized or
                // added.
                if(null != VideoRendererGet(channelNumber)) {
                    videoRenderer.SetRtspSdp(rtspSdp);
                    lock(_locker) {
                        if(RtpPacketHandlerDictionary[channelNumber].IsStopped) {
                            RtpPacketHandlerDictionary[channelNumber] = new RtpPacketHandler(this, channelNumber);
                        }
                    }
                    return true;
                }

                // A new channel's renderer is initialized with the device type, payload types and
                // both window handles, and gets the SDP before it is registered.
                videoRenderer.Init(_device.Type, _dynamicPayloadTypes, drawingSurfaceHandle, hWndEventHandler);
                videoRenderer.SetRtspSdp(rtspSdp);
                if(videoRenderer.DirectXVideoAccelerationEnabled()) {
                    FireLogInfo("DirectX Video Acceleration Enabled");
                }

                lock(_locker) {
                    // If the channel already has a handler, the second Add throws and the catch
                    // below removes both entries.
                    VideoRendererDictionary.Add(channelNumber, videoRenderer);

                    RtpPacketHandlerDictionary.Add(channelNumber, new RtpPacketHandler(this, channelNumber));
                }
            }
            catch(Exception e) {
                // Rollback: the channel's registered renderer is stopped and removed, then its
                // handler stopped, emptied and removed; the failure is logged, not thrown.
                if(null != VideoRendererGet(channelNumber)) {
                    VideoRendererGet(channelNumber).Stop();
                    lock(_locker) { VideoRendererDictionary.Remove(channelNumber); }
                }
                lock(_locker) {
                    if(RtpPacketHandlerDictionary.ContainsKey(channelNumber)) {
                        RtpPacketHandlerDictionary[channelNumber].Stop();
                        RtpPacketHandlerDictionary[channelNumber].ClearQueue();
                        RtpPacketHandlerDictionary.Remove(channelNumber);
                    }
                }
                FireLogInfo(string.Format("channelNumber {0} - {1}", channelNumber, e.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each step is guarded, so repeated calls are harmless: RunWorkerAsync throws on a busy
        /// BackgroundWorker, and the loss timer starts only once until VideoLossThreadStop.
        /// </summary>
        private void CapturingAndRenderingStart() {
            try {
                if(false == _captureVideoPacketsThread.IsBusy) {
                    _captureVideoPacketsThread.RunWorkerAsync();
                }

                if(false == _captureAudioPacketsThread.IsBusy) {
                    _captureAudioPacketsThread.RunWorkerAsync();
                }

                if(false == _videoLossEnabled) {
                    _videoLossTimer.Start();
                    _videoLossEnabled = true;
                }
            }
            catch(Exception ex) {
                FireException(ex);
            }
        }

        private void CapturingAndRenderingStop() {
            try {
                // The loss timer stops first, then the workers are cancelled and every handler
                // stopped; the workers finish after this returns.
                VideoLossThreadStop();
                CapturingThreadStop();
                DecodeRenderThreadStop();
                _dynamicPayloadTypes = null;
            }
            catch(Exception ex) {
                FireException(ex);
            }
        }

        private void CapturingThreadStop() {
            if(_captureVideoPacketsThread.IsBusy) {
                // CancelAsync only sets CancellationPending; each capture loop sees it at its next
                // check.
                _captureVideoPacketsThread.CancelAsync();
            }
            if(_captureAudioPacketsThread.IsBusy) {
                _captureAudioPacketsThread.CancelAsync();
            }
        }

        private void DecodeRenderThreadStop() {
            lock(_locker) {
                // Handlers are stopped but stay in the dictionary.
                foreach(var rtpPacketHandler in RtpPacketHandlerDictionary.Values) {
                    rtpPacketHandler.Stop();
                }
            }
        }

        private void FireException(Exception ex) {
            _driver.FireException(ex);
        }

        private void FireLogInfo(string message) {
            _driver.FireLogInfo(message);
        }

        private void RtspClient_RtspLogInfo(string message) {
            FireLogInfo(message);
        }

        #endregion ***************************************************************************************

        #region Video Loss ********************************************************************************

        private bool HasNotRenderedAnyVideo(CameraData cd) {
            // DateTime.MinValue marks a channel that has not rendered a frame yet.
            return cd.TimeWhenLastFrameWasRendered == DateTime.MinValue;
        }

        private bool HasVideoRequestTimeReachedThreshold(CameraData cd) {
            // The threshold is 5 s, or 5 / FpsLive seconds below 1 fps: at 0.5 fps a channel may
            // wait 10 s after the show request.
            if (cd.FpsLive < 1)
            {
                TimeSpan videoLoss = DateTime.Now - cd.VideoShowRequestTime;
                return (Math.Abs(videoLoss.TotalSeconds) > (MaxAllowedPacketDelay.TotalSeconds/cd.FpsLive)); 
            }
            return (Math.Abs((DateTime.Now - cd.VideoShowRequestTime).TotalSeconds) > MaxAllowedPacketDelay.TotalSeconds);
        }

        private bool HasNotRenderedVideoWithinThreshold(CameraData cd) 
        {
            // Same threshold, measured from the last rendered frame, and always false while
            // nothing has rendered. At 10 fps, a last frame older than 5 s counts.
            bool result = false;
            if (cd.FpsLive < 1)
            {
                if (cd.TimeWhenLastFrameWasRendered != DateTime.MinValue)
                {

                    TimeSpan videoLoss = DateTime.Now - cd.TimeWhenLastFrameWasRendered;
                    if (Math.Abs(videoLoss.TotalSeconds) > (MaxAllowedPacketDelay.TotalSeconds/cd.FpsLive))
                    {
                        result = true;
                    }
                }
            }
            else
            {
                if (cd.TimeWhenLastFrameWasRendered != DateTime.MinValue)
                {
                    if (Math.Abs((DateTime.Now - cd.TimeWhenLastFrameWasRendered).TotalSeconds) > MaxAllowedPacketDelay.TotalSeconds)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        private bool ShouldPutStreamIntoVideoLossState(CameraData cd) {
            // A disconnected driver means loss before any other check, even with null data.
            // Channels already in loss, or never asked to show, are skipped. Loss is declared when
            // nothing rendered within the threshold of the request, or the last frame is older
            // than the threshold.
            if(false == _driver.IsConnected) {
                return true;
            }

            if(cd == null) {
                return false;
            }

            if (cd.IsInVideoLoss) {
                return false;
            }

            //wait for video to start coming in
            if (cd.VideoShowRequestTime == DateTime.MinValue) {
                return false;
            }

            if(HasNotRenderedAnyVideo(cd) && HasVideoRequestTimeReachedThreshold(cd)) {
                var videoLoss = DateTime.Now - cd.VideoShowRequestTime;
                LogDebugString(string.Format("***********{0} has not rendered a frame since the camera was open {1:00} hrs {2:00} min {3:00.000} sec ago.", cd.Video.Camera.Title, videoLoss.Hours, videoLoss.Minutes, videoLoss.Seconds));
                return true;
            }

            if(HasNotRenderedVideoWithinThreshold(cd)) {
                var videoLoss = DateTime.Now - cd.TimeWhenLastFrameWasRendered;
                LogDebugString(string.Format("***********{0} has not rendered a frame in {1:00} hrs {2:00} min {3:00.000} sec ago.", cd.Video.Camera.Title, videoLoss.Hours, videoLoss.Minutes, videoLoss.Seconds));
                return true;
            }
            return false;
        }

        private bool HasNotTriedReconnectWithinThreshold(CameraData cd) {
            // RetryLiveVideoShow resets VideoLossStartTime, so this measures the time since the
            // last attempt: with a 10 s interval, a check 11 s later returns true.
            TimeSpan timeSinceLastConnectAttempt = DateTime.Now - cd.VideoLossStartTime;
            if (Math.Abs(timeSinceLastConnectAttempt.TotalSeconds) > cd.SecondsBetweenReconnectAttempts.TotalSeconds)
            {
                LogDebugString(string.Format("***********{0} has been in video loss for {1:0.000} sec. Going to try Reconnect.**************",
                    cd.Video.Camera.Title, (DateTime.Now - cd.VideoLossStartTime).TotalSeconds));
            }

            return (Math.Abs((DateTime.Now - cd.VideoLossStartTime).TotalSeconds) > cd.SecondsBetweenReconnectAttempts.TotalSeconds);
        }

        private bool ShouldRetryLiveVideoShow(CameraData cd) {
            // Retries only for a connected driver and a live, non-export channel already in loss,
            // once its interval since the last attempt has passed.
            if(cd == null) {
                return false;
            }

            if(false == _driver.IsConnected) {
                return false;
            }

            if(false == cd.IsInVideoLoss) {
                return false;
            }
            
            if(false == cd.Video.IsLive) {
                return false;
            }

            if(RtspChannelNumber.IsVideoExport(cd.ChannelId)) {
                return false;
            }

            if(HasNotTriedReconnectWithinThreshold(cd)) 
                return true;
            
            return false;
        }

        private bool ShouldClearVideoLossState(CameraData cd) {

            if(false == cd.IsInVideoLoss) {
                return false;
            }
            
            // now just check time in the loss
            if(Math.Abs((DateTime.Now - cd.TimeWhenLastFrameWasRendered).TotalSeconds) < MaxAllowedPacketDelay.TotalSeconds) 
                return true;

            return false;
        }

        public bool VideoLossTimerEnabled {
            get { 
                // Reads or switches the timer directly; _videoLossEnabled is not changed.
                return _videoLossTimer.Enabled; 
            }
            set {
                _videoLossTimer.Enabled = value;
            }
        }

        private void VideoLossThreadStop() {
            _videoLossTimer.Stop();
            _videoLossEnabled = false;
            LogDebugString("Video loss thread stopped");
        }

        private void VideoLossTimer_Elapsed(object sender, EventArgs e) {
            // The timer is off during a pass, so passes never overlap, and the finally turns it
            // back on. Nothing is checked while the form is minimized. Channels come from a copy
            // made under the lock, so the dictionary may change mid-pass; errors are logged and
            // end the pass.
            _videoLossTimer.Enabled = false;
            try {

                if (_driver.IsFormMinimized)
                {
                    return;
                }

                Dictionary<int, VideoRenderer> copyOfVideoRendererDictionary;
                lock(_locker) { copyOfVideoRendererDictionary = new Dictionary<int, VideoRenderer>(VideoRendererDictionary); }
                foreach(var channelId in copyOfVideoRendererDictionary.Keys) {
                    VideoLossTimer_HandleVideo(channelId);
                }
            }
            catch(Exception ex) {
                FireLogInfo(string.Format("Error occurred in VideoLossTimer_Tick: {0}", ex.Message));
            }
            finally {
                _videoLossTimer.Enabled = true;
            }
        }

        private void VideoLossTimer_HandleVideo(int channelId)
        {
            // Channels removed since the copy are skipped, and a null renderer entry is removed.
            lock(_locker) {
                if(false == VideoRendererDictionary.ContainsKey(channelId)) {
                    return;
                }
                if(null == VideoRendererDictionary[channelId]) {
                    VideoRendererDictionary.Remove(channelId);
                    return;
                }
            }

            var cameraData = _driver.GetCameraDataByChannelId(channelId);
            if(cameraData.Video == null) {
                return;
            }

            // Closed or paused videos are left alone.
            if (cameraData.Video.State == VideoState.Closed)
            {
                return;
            }

            if(cameraData.Video.IsPaused) {
                return;
            }
            
            // A local recording stops whenever the driver is disconnected, whatever the loss
            // state.
            if(false == _driver.IsConnected && cameraData.Video.IsLocalFileRecording) {
                _driver.LocalRecordingStop(cameraData.Video);
                cameraData.Video.LocalFileRecording = null;
            }

            // On loss, playback switches to live and reports its seek as failed. A live channel
            // stops its recording and, on the first loss, retries at once, otherwise shows the
            // video-loss view.
            if(ShouldPutStreamIntoVideoLossState(cameraData)) {
                if(cameraData.Video.IsPlayback) {
                    _driver.LiveVideoShow(cameraData.Video);
                    _driver.FireCommandVideoFailed(cameraData.Video,
                                                   Command.PlaybackSeek,
                                                   string.Format(CoordinatorText.GetText(TextId.ElrevexSvrVideoPlaybackFailedSwitchingToLive), cameraData.Video.Camera.Title));
                    return;
                }
                if(cameraData.Video.IsLocalFileRecording) {
                    _driver.LocalRecordingStop(cameraData.Video);
                    cameraData.Video.LocalFileRecording = null;
                }

                // HaveTriedFirstReconnect stays set until VideoLossClear, so only the first loss
                // after a clear retries immediately.
                if (!cameraData.HaveTriedFirstReconnect)
                {
                    RetryLiveVideoShow(cameraData);
                }
                else
                {
                    _driver.VideoLossShow(cameraData.Video);
                }
                return;
            }

            // Otherwise a channel in loss retries on its growing interval, and one that renders
            // again is cleared.
            if(ShouldRetryLiveVideoShow(cameraData)) {
                RetryLiveVideoShow(cameraData);
                return;
            }

            if(ShouldClearVideoLossState(cameraData)) {
                VideoLossClear(cameraData.ChannelId);
            }
        }

        private void RetryLiveVideoShow(CameraData cd)
        {
            // The first retry only sets the flag. After that, starting from the 5 s that
            // VideoLossClear sets, the interval becomes 10, 15, 20, 25, 30, then 40, 50 and 60,
            // and stays at 60.
            if (!cd.HaveTriedFirstReconnect)
            {
                cd.HaveTriedFirstReconnect = true;
            }
            else
            {
                if (cd.SecondsBetweenReconnectAttempts < TimeSpan.FromSeconds(30))
                {
                    // Below 30 seconds the interval grows by 5 seconds per retry
                    cd.SecondsBetweenReconnectAttempts += TimeSpan.FromSeconds(5);
                    LogDebugString(string.Format("***********Increasing retry LiveVideoShow interval: {0}", cd.SecondsBetweenReconnectAttempts));
                }
                else if (cd.SecondsBetweenReconnectAttempts < TimeSpan.FromSeconds(60))
                {
                    // From 30 seconds on the step is 10 seconds to slow down retry rate on longer running dead network conditions
                    cd.SecondsBetweenReconnectAttempts += TimeSpan.FromSeconds(10);
                    LogDebugString(string.Format("***********Increasing retry LiveVideoShow interval: {0}", cd.SecondsBetweenReconnectAttempts));
                }
                else
                {
                    // From 60 seconds on the retry interval is held
                    LogDebugString(string.Format("***********MAX retry LiveVideoShow interval: {0}", cd.SecondsBetweenReconnectAttempts));
                }
            }

            _driver.LiveVideoShow(cd.Video);
            // HasNotTriedReconnectWithinThreshold measures the next wait from this time.
            cd.VideoLossStartTime = DateTime.Now;
        }

        private void VideoLossClear(int channelId) {
            // After the driver clears the view, the channel's loss bookkeeping returns to its
            // starting values: no loss, no start time, no reconnect tried yet, and a 5 s interval.
            var cameraData = _driver.GetCameraDataByChannelId(channelId);
            _driver.VideoLossClear(cameraData.Video);
            cameraData.IsInVideoLoss = false;
            cameraData.VideoLossStartTime = DateTime.MinValue;
            cameraData.HaveTriedFirstReconnect = false;
            cameraData.SecondsBetweenReconnectAttempts = TimeSpan.FromSeconds(5d);
        }

        #endregion ***************************************************************************************
    }
}
