/*
 * Streams video for up to the device's maximum number of IP cameras over one RTSP client, one
 * VideoRenderer per channel slot. A stream worker reads RTSP data into RenderQueue under
 * RenderQueueLocker, and a decode-render worker dequeues each item, renders it on that item's
 * channel and stamps LastRenderTime. A once-per-second WinForms timer reads those stamps to raise
 * or clear video loss through the driver. Connect must come before Play, since Initialize asks the
 * RTSP client for a description. Play starts both workers on demand, and Disconnect or CloseCamera
 * stops them.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public class SvrStream
    {
        private Device _device;
        private SvrDriver _driver;
        /// <summary>
        /// Set true by StartStreaming; set false by StopStreamThread or StopDecodeRenderThread, but
        /// only when that worker was busy.
        /// </summary>
        private bool _isStreaming;
        private BackgroundWorker _streamThread;
        private BackgroundWorker _decodeRenderThread;
        /// <summary>
        /// Never assigned here, so every Setup and GetDescription call passes false.
        /// </summary>
        private bool _needsAuthorization;
        /// <summary>
        /// Parsed from the first channel's SDP description in Initialize and cleared by
        /// StopStreaming.
        /// </summary>
        private DynamicPayloadTypes _dynamicPayloadTypes;
        private System.Windows.Forms.Timer _isStreamingTimer = new System.Windows.Forms.Timer();
        private bool _timerEnabled = true;

        public RtspClient RtspClient { get; set; }        
        public VideoRenderer[] VideoRendererArray { get; set; }
        /// <summary>
        /// Manual reset, so the stream worker must Reset it on each start before StopStreamThread
        /// can wait on it again.
        /// </summary>
        public ManualResetEvent StreamThreadCancel { get; set; }
        /// <summary>
        /// Auto reset: StopDecodeRenderThread's WaitOne consumes the signal, so a later stop waits
        /// for a fresh one.
        /// </summary>
        public AutoResetEvent DecodeRenderThreadCancel { get; set; }
        public Queue<RenderObject> RenderQueue { get; set; }
        public object RenderQueueLocker { get; set; }

        /// <summary>
        /// Per channel. MinValue means no frame has been rendered since Play; MaxValue marks a Play
        /// that threw.
        /// </summary>
        private DateTime[] LastRenderTime { get; set; }


        public SvrStream(SvrDriver svrDriver)
        {
            _driver = svrDriver;
            _device = svrDriver.Device;
            RtspClient = new RtspClient(_device.Address, _device.Capabilities.MaxNumberOfIpCameras);
            RtspClient.RtspLogInfo += new RtspClient.RtspLogInfoHandler(RtspClient_RtspLogInfo);

            VideoRendererArray = new VideoRenderer[_device.Capabilities.MaxNumberOfIpCameras];
            StreamThreadCancel = new ManualResetEvent(false);
            DecodeRenderThreadCancel = new AutoResetEvent(false);
            RenderQueue = new Queue<RenderObject>();
            RenderQueueLocker = new object();

            LastRenderTime = new DateTime[_device.Capabilities.MaxNumberOfIpCameras];

            _streamThread = new BackgroundWorker();
            _streamThread.WorkerSupportsCancellation = true;
            _streamThread.DoWork += new DoWorkEventHandler(StreamThread_DoWork);

            _decodeRenderThread = new BackgroundWorker();
            _decodeRenderThread.WorkerSupportsCancellation = true;
            _decodeRenderThread.DoWork += new DoWorkEventHandler(DecodeRenderThread_DoWork);
        }

        public void Connect()
        {
            RtspClient.Connect();
        }

        public void Disconnect()
        {
            // Renderers are halted before the workers stop, so no decode is still running on a
            // renderer when the RTSP session closes.
            foreach (VideoRenderer videoRenderer in VideoRendererArray)
            {
                if (videoRenderer != null)
                {
                    videoRenderer.StopDecodeAndRenderStream();
                }
            }
            StopStreaming();
            // The driver's offline flag is copied in just before Disconnect, so the client can act
            // on it.
            RtspClient.IsOffline = _driver.IsOffline;
            RtspClient.Disconnect();
        }

        public bool IsConnected()
        {
            return RtspClient.IsConnected;
        }

        public bool IsStreaming()
        {
            return _isStreaming;
        }

        public bool IsPlayingBack(int channel)
        {
            return RtspClient.IsPlayingBack(channel);
        }

        public bool IsLive(int channel)
        {
            return RtspClient.IsLive(channel);
        }

        public DateTime VideoGetTime(int channel)
        {
            return RtspClient.GetVideoDateTime(channel);
        }

        public void Play(int channel, string url, bool isLive, IntPtr displayHandle, VideoRenderer videoRenderer, int framesPerSecond)
        {
            try
            {
                // Receiver reports stay off while the channel is set up. They are turned back on
                // only after Play succeeds.
                RtspClient.SendReceiverReport = false;

                if (!_isStreaming)
                {
                    StartStreaming();
                }
                
                // A renderer is created once per channel slot. On later calls the videoRenderer
                // argument is used only for its audio check. If Initialize fails, the method
                // returns quietly without playing.
                if (VideoRendererArray[channel] == null)
                {
                    if (!Initialize(channel, url, displayHandle, videoRenderer, framesPerSecond))
                    {
                        return;
                    }
                }
                

                // Leaves frame-step mode, so the channel plays continuously.
                FrameNextStop(channel);
                // Marks the channel as not yet started, which gives it the timer's five-second
                // start-up grace before loss is shown.
                LastRenderTime[channel] = DateTime.MinValue;
                VideoRendererArray[channel].SetPlaybackSpeed(framesPerSecond);
                // Video is always set up. A second Setup with the last flag true follows only when
                // audio is enabled.
                RtspClient.Setup(channel, url, isLive, _needsAuthorization, false);
                if (videoRenderer.IsAudioEnabled())
                {
                    RtspClient.Setup(channel, url, isLive, _needsAuthorization, true);
                }
                RtspClient.Play(channel, url, VideoRendererArray[channel]);

                RtspClient.SendReceiverReport = true;
            }
            catch (Exception)
            {
                // A non-MinValue stamp keeps the timer out of its never-started branch for this
                // channel.
                LastRenderTime[channel] = DateTime.MaxValue;
                throw;
            }
        }

        public void Stop(int channel, string url)
        {
            try
            {
                FrameNextStop(channel);
                RtspClient.Stop(channel, url);
            }
            catch (Exception ex)
            {
                FireException(ex);
            }
        }

        public void Pause(int channel, string url)
        {
            try
            {
                FrameNextStop(channel);
                RtspClient.Pause(channel, url);
            }
            catch (Exception ex)
            {
                FireException(ex);
            }
        }

        /// <summary>
        /// Fast forwards video from camera by changing the playback rate while playing.
        /// </summary>
        public void FastForward(int channel, string url, float speed, int framesPerSecond)
        {
            try
            {
                if (VideoRendererArray[channel] == null)
                {
                    throw new Exception("Video must be playing to fast forward.");
                }
                if (!_isStreaming)
                {
                    StartStreaming();
                }
                FrameNextStop(channel);
                // Render rate is scaled and truncated, e.g. 15 fps at speed 1.5 gives 22.5, cast
                // to 22.
                VideoRendererArray[channel].SetPlaybackSpeedFastForward((int)(framesPerSecond * speed));
                // Fast forward is always set up as non-live and video only.
                RtspClient.Setup(channel, url, false, _needsAuthorization, false);
                RtspClient.Play(channel, url, speed);
            }
            catch (Exception ex)
            {
                FireException(ex);
            }
        }

        public void PlaybackFrameNext(int channel, int fpsRecorded)
        {
            try
            {
                if (VideoRendererArray[channel] == null) return;

                // Sets the step flag in both the renderer and the RTSP client before asking the
                // renderer for one frame.
                FrameNextStart(channel);
                VideoRendererArray[channel].FrameNext();

                // timestamp was not reset - correct it by advancing playback position by one frame.
                if (fpsRecorded == 0) return;
                // Integer division, e.g. 30 fps gives 33 ms, so thirty steps advance the clock 990
                // ms.
                int millisecondsPerFrame = 1000 / fpsRecorded;
                DateTime dateTime = VideoGetTime(channel);
                dateTime = dateTime.AddMilliseconds(millisecondsPerFrame);
                RtspClient.SetVideoDateTime(channel, dateTime);
            }
            catch (Exception ex)
            {
                FireException(ex);
            }
        }

        public void CloseCamera(int cameraNumber)
        {
            if (VideoRendererArray[cameraNumber] == null) return;

            // Both workers are stopped before the slot is nulled, so the decode worker can't pick
            // up a renderer that is being removed. Streaming restarts for the other channels.
            VideoRendererArray[cameraNumber].StopDecodeAndRenderStream();
            StopStreaming();
            VideoRendererArray[cameraNumber] = null;
            StartStreaming();
        }

        public void TimerEnable(bool enable)
        {
            _timerEnabled = enable;
        }

        /// <summary>
        /// Static, so it gets its SvrStream from RunWorkerAsync(this). Every exit path sets
        /// StreamThreadCancel, which releases StopStreamThread's WaitOne.
        /// </summary>
        private static void StreamThread_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Threading.Thread.CurrentThread.Name = "Live Stream Thread";
            BackgroundWorker worker = sender as BackgroundWorker;
            SvrStream svrStream = (e.Argument as SvrStream);
            svrStream.StreamThreadCancel.Reset();
            try
            {
                while (!worker.CancellationPending)
                {
                    if (!svrStream.RtspClient.ReadVideoStream(svrStream.RenderQueue, svrStream.RenderQueueLocker))
                    {
                        // A read that returns false means nothing was taken. The 100 ms sleep
                        // keeps the loop from spinning.
                        System.Threading.Thread.Sleep(100);
                    }
                }
                svrStream.StreamThreadCancel.Set();
            }
            catch (IOException)
            {
                svrStream.StreamThreadCancel.Set();
                // An IOException from the read is reported as an RTSP read timeout, and the worker
                // ends.
                svrStream.FireException(new Exception("Timed out while reading RTSP frames."));
            }
            catch (Exception ex)
            {
                svrStream.StreamThreadCancel.Set();
                //entered when closed down multiple times because thread did not stop in time.
                svrStream.FireException(ex);
            }
        }

        private static void DecodeRenderThread_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Threading.Thread.CurrentThread.Name = "Decode Render Thread";
            BackgroundWorker worker = sender as BackgroundWorker;
            SvrStream svrStream = (e.Argument as SvrStream);
            try
            {
                while (!worker.CancellationPending)
                {
                    // Unlocked fast-path check. Count is checked again under the lock before
                    // Dequeue.
                    if (svrStream.RenderQueue.Count == 0)
                    {
                        System.Threading.Thread.Sleep(10);
                        continue;
                    }
                    RenderObject renderObject;

                    lock (svrStream.RenderQueueLocker)
                    {
                        // continue here leaves the lock and loops back to the cancellation check.
                        if (svrStream.RenderQueue.Count == 0) continue;
                        renderObject = svrStream.RenderQueue.Dequeue();
                    }

                    int channel = renderObject.Channel;
                    if (channel < 0)
                    {
                        throw new Exception("Bad channel from render object.");
                    }

                    // A frame for a channel with no renderer, a minimized form or a paused channel
                    // is dequeued and dropped. It is not rendered or stamped.
                    if (svrStream.VideoRendererArray[channel] != null && !svrStream._driver.IsFormMinimized &&
                        !svrStream.RtspClient.GetPaused(channel))
                    {
                        int result = svrStream.VideoRendererArray[channel].DecodeAndRenderStream(renderObject.RenderBuffer,
                            renderObject.RenderBuffer.Length);
                        svrStream.LastRenderTime[channel] = DateTime.Now;
                        // Releases the frame buffer reference once rendered.
                        renderObject.RenderBuffer = null;
                    }
                }
                svrStream.DecodeRenderThreadCancel.Set();
            }
            catch (Exception ex)
            {
                svrStream.DecodeRenderThreadCancel.Set();
                svrStream.FireException(ex);
            }
        }

        /// <summary>
        /// This does all of the one time stuff.
        /// </summary>
        /// <returns>If there was an error, returns false and logs an information message.</returns>
        private bool Initialize(int channel, string url, IntPtr displayHandle, VideoRenderer videoRenderer, int framesPerSecond)
        {
            // Repeat calls for a set-up channel succeed without touching the RTSP client.
            if (VideoRendererArray[channel] != null) return true;

            if (!RtspClient.IsConnected)
            {
                FireException(new Exception("Must be connected before initializing."));
            }

            VideoRenderer.DeviceType rendererType = VideoRenderer.GetDeviceType(_device.Type);

            string description = RtspClient.GetDescription(channel, url, _needsAuthorization);
            // An empty description aborts setup with no log message, unlike the renderer failure
            // below.
            if (String.IsNullOrEmpty(description)) return false;

            _dynamicPayloadTypes = RtspClient.GetDynamicPayloadTypes(description);

            try
            {
                videoRenderer.Init(rendererType, _dynamicPayloadTypes, displayHandle);
                if (videoRenderer.IsDXVAEnabled()) FireLogInfo("DirectX Video Acceleration Enabled");
                VideoRendererArray[channel] = videoRenderer;
            }
            catch (Exception ex)
            {
                VideoRendererArray[channel] = null;
                // Channel is logged one-based, e.g. channel 0 appears as "Channel 1".
                FireLogInfo(String.Format("Channel {0} - {1}", (channel+1), ex.Message));
                return false;
            }
            return true;
        }

        private void StartStreaming()
        {
            // Only starts workers not already busy. The timer is (re)armed on each actual start.
            if (_isStreaming) return;

            try
            {
                if (!_streamThread.IsBusy)
                {
                    _streamThread.RunWorkerAsync(this);
                }
                if (!_decodeRenderThread.IsBusy)
                {
                    _decodeRenderThread.RunWorkerAsync(this);
                }
                StartIsStreamingTimer();
                _isStreaming = true;
            }
            catch (Exception ex)
            {
                FireException(ex);
            }
        }

        private void StopStreaming()
        {
            try
            {
                // The reader is stopped first, so nothing new is enqueued while the decoder shuts
                // down. Items already queued stay in RenderQueue.
                StopStreamThread();
                StopDecodeRenderThread();
                _isStreamingTimer.Stop();
                _dynamicPayloadTypes = null;
            }
            catch (Exception ex)
            {
                FireException(ex);
            }
        }

        private void StopStreamThread()
        {
            if (!_streamThread.IsBusy) return;

            _streamThread.CancelAsync();
            // Blocks the caller until the worker signals that it has left its loop.
            StreamThreadCancel.WaitOne();

            // A new worker replaces the cancelled one. BackgroundWorker can keep reporting IsBusy
            // until its completion is processed, which would make StartStreaming skip it.
            _streamThread = new BackgroundWorker();
            _streamThread.WorkerSupportsCancellation = true;
            _streamThread.DoWork += new DoWorkEventHandler(StreamThread_DoWork);
            _isStreaming = false;
        }

        private void StopDecodeRenderThread()
        {
            if (!_decodeRenderThread.IsBusy) return;

            _decodeRenderThread.CancelAsync();
            DecodeRenderThreadCancel.WaitOne();

            _decodeRenderThread = new BackgroundWorker();
            _decodeRenderThread.WorkerSupportsCancellation = true;
            _decodeRenderThread.DoWork += new DoWorkEventHandler(DecodeRenderThread_DoWork);
            _isStreaming = false;
        }

        private void StartIsStreamingTimer()
        {
            // When TimerEnable(false) was called, no loss monitoring is started.
            if (!_timerEnabled) return;
            // The Tick handler is removed before it is added, so after a restart the check runs
            // once per second.
            _isStreamingTimer.Tick -= new EventHandler(IsStreamingTimer_Tick);
            _isStreamingTimer.Tick += new EventHandler(IsStreamingTimer_Tick);
            _isStreamingTimer.Interval = 1000;
            _isStreamingTimer.Enabled = true;
            _isStreamingTimer.Start();
        }


        /// <summary>
        /// Runs on the WinForms thread, holding the driver's VideoListLocker for the whole pass.
        /// </summary>
        private void IsStreamingTimer_Tick(object sender, EventArgs e)
        {
            DateTime currentDate = DateTime.Now;
            int timeDifference = -1;

            lock (_driver.VideoListLocker)
            {
                foreach (Video video in _driver.VideoList)
                {
                    //no video loss detection when minimized
                    if (_driver.IsFormMinimized) continue;

                    //no video loss detection when paused
                    if (video.State == VideoState.LivePaused) continue;

                    // A channel that has had no frame since Play. After a five-second grace from
                    // StreamStartTime, playback falls back to live, while live is marked as video
                    // loss and re-requested unless the driver is offline.
                    if (LastRenderTime[video.Camera.Number] == DateTime.MinValue)
                    {
                        //video stream delay from server - make sure 5 seconds elapsed from stream start
                        TimeSpan timeSinceStreamStarted = currentDate - video.StreamStartTime;
                        // Uses TimeSpan.Seconds, the seconds component, not TotalSeconds.
                        if (timeSinceStreamStarted.Seconds <= 5) continue;

                        if (video.IsPlayback) //change playback stream to live because it never started
                        {
                            _driver.LiveVideoShow(video);
                            _driver.FireCommandVideoFailed(video, Command.PlaybackSeek, String.Format("\nPlayback Channel {0} not receiving the frames. Switching to Live.", video.Camera.Number));
                        }
                        else //show video loss because live stream never started
                        {
                            _driver.ShowVideoLoss(video);
                            if (!_driver.IsOffline)
                            {
                                _driver.LiveVideoShow(video);
                            }
                            _driver.FireCommandVideoFailed(video, Command.PlaybackSeek, String.Format("\nChannel {0} not receiving the frames. Channel is in video loss.", video.Camera.Number));
                            continue;
                        }
                    }
                    if (LastRenderTime[video.Camera.Number] != DateTime.MinValue)
                    {
                        // Also the seconds component of the gap since the last rendered frame.
                        timeDifference = (currentDate - LastRenderTime[video.Camera.Number]).Seconds;
                    }

                    if (timeDifference > 5)
                    {
                        // Resetting the stamp to now means another loss is raised only after a
                        // further five seconds without frames, not on every tick.
                        LastRenderTime[video.Camera.Number] = currentDate;

                        if (video.IsLocalFileRecording)
                        {
                            // Local recording is stopped before loss is shown, since no frames are
                            // arriving to record.
                            _driver.LocalRecordingStop(video);
                        }
                        _driver.ShowVideoLoss(video);
                        if (!video.IsPaused)
                        {
                            _driver.LiveVideoShow(video);
                        }
                    }
                    else if (timeDifference < -5) //time changed backwards
                    {
                        _driver.ShowVideoLoss(video);
                    }
                    else
                    {
                        _driver.ClearVideoLoss(video);
                    }
                }
            }
        }

        private void FireException(Exception ex)
        {
            _driver.FireException(ex);
        }

        private void FireLogInfo(string message)
        {
            _driver.FireLogInfo(message);
        }

        private void RtspClient_RtspLogInfo(string message)
        {
            FireLogInfo(message);
        }

        /// <summary>
        /// In order to set the FrameNext flag, it needs to set the flag in the renderer and the RtspClient.
        /// </summary>
        private void FrameNextStart(int channel)
        {
            if (VideoRendererArray[channel] == null) return;

            VideoRendererArray[channel].FrameNextStart();
            RtspClient.SetFrameNext(channel, true);
        }

        /// <summary>
        /// Mirror of FrameNextStart. Play, Stop, Pause and FastForward all call it to leave step
        /// mode.
        /// </summary>
        private void FrameNextStop(int channel)
        {
            if (VideoRendererArray[channel] == null) return;

            VideoRendererArray[channel].FrameNextStop();
            RtspClient.SetFrameNext(channel, false);
        }
    }
}
