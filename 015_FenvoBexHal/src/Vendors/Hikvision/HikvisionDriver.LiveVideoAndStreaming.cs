/*
 * Drives a Hikvision device through the native SDK for live view, raw stream feeds, primary or
 * alternate stream switching, audio, local recording, timed export and snapshots. Each request
 * builds a native structure, copies it into unmanaged memory for the SDK call, and frees it
 * afterwards. The resulting handles and player ports are kept in the per-camera CameraData, where
 * -1 means none is held. Live start can be retried on a BackgroundWorker, and audio start runs on
 * a per-camera worker that disabling waits on. Export is started here, then a timer repeatedly
 * calls ChannelData_ExportProgressChanged until the download reaches 100 or fails.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.ComponentModel;
using System.Globalization;
using FenvoBex.Hal;
using System.Drawing;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Device driver for Hikvision recorders and cameras.
    /// </summary>
    public partial class HikvisionDriver : DeviceDriver
    {
        #region Video

        /// <summary>
        /// Clears the last video frame from the video display.
        /// </summary>
        protected void VideoRemoveLastFrame(CameraData cd)
        {
            // Declared outside the try so the finally block can dispose it even when FromHwnd or
            // the fill throws.
            Graphics g = null;

            try
            {
                // Paints black over the visible area of the display window, then clears the frozen
                // frame that LiveVideoPause put on the drawing surface as its background.
                g = Graphics.FromHwnd(cd.Video.DisplayHandle);
                g.FillRectangle(Brushes.Black, g.VisibleClipBounds);
                cd.Video.DrawingSurface.BackgroundImage = null;

            }
            catch (Exception) //Don't issue an exception.  Reconfigure module (and HAL) needs to continue but won't have image cleanup to do.
            {
                // Failure is only logged, so callers carry on without the cleanup.
                FireLogWarning("Error occured: Could not remove last video frame.");
            }
            finally
            {
                if (g != null)
                {
                    g.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the camera data with LiveHandle set to the SDK result, which is negative on
        /// failure. The caller owns the unmanaged ClientInfo buffer returned through ptr and must
        /// free it; the retry worker reuses that buffer for further attempts before freeing it.
        /// </summary>
        private CameraData LiveVideoShowRequestVideo(Video video, ref IntPtr ptr)
        {
            ClientInfo info = new ClientInfo();
            // Virtual streams are requested on channel 0; other cameras map their slot through
            // DeviceChannelIndex.
            if (video.Camera.IsVirtualStream)
            {
                info.Channel = 0;
            }
            else
            {
                info.Channel = DeviceChannelIndex(video.Camera.Slot);
            }
            info.LinkMode = GetLinkMode(video);
            info.WindowHandle = video.DisplayHandle;
            // The device's multicast address is read and sent with every request, whatever link
            // mode GetLinkMode picks.
            info.MulticastIpAddress = GetMulticastGroupIP();

            ptr = Marshal.AllocHGlobal(Marshal.SizeOf(info));
            Marshal.StructureToPtr(info, ptr, false);

            CameraData cd = GetCameraData(video);
            cd.LiveHandle = HikvisionInterop.NET_DVR_RealPlay_V30(_userId, ptr, null, IntPtr.Zero, true);
            if (cd.LiveHandle < 0)
            {
                //  Save Error before FreeHGlobal since it clears the error code
                HandleError();
            }

            return cd;
        }

        /// <summary>
        /// Returns the Device's multicast address
        /// </summary>
        public string GetMulticastGroupIP()
        {
            // The network configuration is fetched again on each call and cast to the V30
            // structure; nothing is cached here.
            NET_DVR_NETCFG_V30 netCfg = (NET_DVR_NETCFG_V30)GetConfigurationForNetwork_V30();            
            return netCfg.MultiCastIp;
        }

        /// <summary>
        /// Completes a live request whose handle is valid: audio input is applied first, then the
        /// player port is looked up from the live handle. A negative port fails the LiveShow
        /// command and closes the video without the Live state or the opened event.
        /// </summary>
        private void LiveVideoShowRequestVideoSucceeded(Video video, CameraData cd)
        {
            AudioInputEnable(video, video.IsAudioInputEnabled);
            cd.LiveStreamPort = HikvisionInterop.NET_DVR_GetRealPlayerIndex((uint)cd.LiveHandle);
            if (cd.LiveStreamPort < 0)
            {
                FireCommandVideoFailed(video, Command.LiveShow, "");
                SetVideoState(video, VideoState.Closed);
                return;
            }

            cd.Video = video;
            cd.ForwardMultiplier = 1.0f;

            SetVideoState(video, VideoState.Live);

            // Cleared to null whenever a live view starts.
            _deviceTimePcTimeDelta = null;

            ShowPosText(cd);

            HandleAnalyticsDisplayRule(cd);

            FireVideoOpened(video, ConnectionType.Live);

            FireCommandVideoCompleted(video, Command.LiveShow);
        }

		/// <summary>
		/// Handle analytics display rule
		/// </summary>
		protected void HandleAnalyticsDisplayRule(CameraData cd)
		{
			// The saved rule is read before every rule is switched off, then only that rule is
			// switched back on; None leaves all rules off.
			AnalyticsDisplayRule display = cd.DisplayRule;
			SetDisplayVideoAnalyticsRules(cd.Video, AnalyticsDisplayRule.All, false);
			if (display != AnalyticsDisplayRule.None)
			{
				SetDisplayVideoAnalyticsRules(cd.Video, display, true);
			}
		}

		/// <summary>
		/// Each call creates a new worker, so the blocking request and its retries run off the
		/// calling thread and the outcome is handled in the completion handler.
		/// </summary>
		private void LiveVideoShowRetry(Video video)
        {
            CameraData cd = GetCameraData(video);
            cd.LiveVidoeShowRetryWorker = new BackgroundWorker();
            cd.LiveVidoeShowRetryWorker.DoWork += new DoWorkEventHandler(LiveVidoeShowRetryWorker_DoWork);
            cd.LiveVidoeShowRetryWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LiveVidoeShowRetryWorker_RunWorkerCompleted);
            cd.LiveVidoeShowRetryWorker.RunWorkerAsync(video);
        }

        private void LiveVidoeShowRetryWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            IntPtr ptr = IntPtr.Zero;
            try
            {
                Video video = e.Argument as Video;
                // Set before the request so the completion handler can find the video even if the
                // request throws.
                e.Result = video;

                CameraData cd = LiveVideoShowRequestVideo(video, ref ptr);
                int retryCount = 0;
                // After the first failed request the call is repeated up to 20 more times, one
                // second apart, using the same unmanaged ClientInfo, so a camera that never
                // answers ends this loop after about 20 seconds.
                while (cd.LiveHandle < 0 && retryCount++ < 20)
                {
                    Thread.Sleep(1000);
                    cd.LiveHandle = HikvisionInterop.NET_DVR_RealPlay_V30(_userId, ptr, null, IntPtr.Zero, true);
                }

                if (cd.LiveHandle < 0)
                {
                    FireException(new Exception(
                        string.Format(
                            "Could not show Live video for {0}. If you just added the camera close the video tile and try again.",
                            video.Camera.Title)));
                }
            }
            catch (Exception ex)
            {
                // Reported here, so the worker ends without an error and the completion handler
                // can still read the video from e.Result and close it.
                FireException(ex);
            }
            finally
            {
                // Freed only here, after the last attempt, because every retry passes the same
                // buffer to the SDK; FreeHGlobal on IntPtr.Zero, when the request threw before
                // allocating, does nothing.
                Marshal.FreeHGlobal(ptr);
            }
        }

        private void LiveVidoeShowRetryWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Video video = e.Result as Video;
            CameraData cd = GetCameraData(video);
            // Any handle from 0 up counts as success, as in the retry loop and IsLive.
            if (cd.LiveHandle >= 0)
            {
                LiveVideoShowRequestVideoSucceeded(video, cd);
                return;
            }
            // On failure the video is reported through the VideoClose command instead of a
            // LiveShow failure.
            FireCommandVideoCompleted(video, Command.VideoClose);
        }

        /// <summary>
        /// Pauses the video feed. This means the video feed is reduced to one frame.
        /// </summary>
        public override void LiveVideoPause(Video video)
        {
            // Pausing is ignored unless a live handle is held and the driver is connected and not
            // disconnecting.
            if (!IsLive(video))
            {
                return;
            }

            if (_disconnecting || !_isConnected)
            {
                return;
            }

            CameraData cd = GetCameraData(video);
            try
            {
                cd.LivePauseTime = GetDeviceDateTime();
                // The snapshot is taken while LiveHandle still points at the running stream, since
                // FrameExportSnapshot looks up the player port from it; the frame then stays on
                // screen as the stretched background while the live stream is stopped.
                cd.Bitmap = FrameExportSnapshot(video);
                cd.Video.DrawingSurface.BackgroundImage = cd.Bitmap;
                cd.Video.DrawingSurface.BackgroundImageLayout = ImageLayout.Stretch;
                SetVideoState(cd.Video, VideoState.LivePaused);
                // A failed stop is reported, but the command still completes and the finally block
                // still drops the handle.
                if (!HikvisionInterop.NET_DVR_StopRealPlay(cd.LiveHandle))
                {
                    FireException(new Exception("Could not stop live video"));
                }
                FireCommandVideoCompleted(cd.Video, Command.LivePause);
            }
            finally
            {
                // Runs on every path, including an exception from the snapshot or device time
                // call, so IsLive reports false after any pause attempt.
                cd.LiveHandle = -1;
            }
        }

        /// <summary>
        /// Stops the live video silently without firing any events telling the player the video has stopped. This is useful when trying to close down thinstream or other functionality
        /// that requires the live video to be stopped.
        /// </summary>
        public virtual void LiveVideoStopSilent(Video video)
        {
            if (!IsLive(video))
            {
                return;
            }

            CameraData cd = GetCameraData(video);
            try
            {
                // Two-way audio is turned off first, whether or not a live handle remains.
                if (_biDirectionalAudioEnabled)
                {
                    AudioOutputEnable(video, false);
                }

                if (cd.LiveHandle < 0)
                {
                    return;
                }

                // The zoom reset below runs only after a successful stop; a failed stop throws,
                // but the finally block still runs.
                if (!HikvisionInterop.NET_DVR_StopRealPlay(cd.LiveHandle))
                {
                    throw new HalException("Could not stop live video.");
                }

                //Reset parameters tracked at the driver level and firmware (to protect future zooms)                
                DigitalZoomResetZoom(cd);
            }
            finally
            {
                // Runs on every path past the IsLive check, including the early return for a
                // negative handle and a failed stop: the player port is freed if held, both
                // handles reset to -1, the state set to Closed and VideoClosed raised.
                if (cd.LiveStreamPort >= 0)
                {
                    // Allow call to continue so that the state gets updated and the player doesn't remain vulnerable to causing errors
                    HikvisionInterop.PlayM4_FreePort(cd.LiveStreamPort);
                }

                cd.LiveHandle = -1;
                cd.LiveStreamPort = -1;
                SetVideoState(video, VideoState.Closed);
                FireVideoClosed(video, ConnectionType.Live);
            }
        }

        /// <summary>
        /// Builds the link mode as the stream bit plus a protocol code. For an alternate stream, 1
        /// shifted left by 31 sets the sign bit, giving int.MinValue; Udp adds 1, Multicast 2, Rtp
        /// 3, and any other protocol adds nothing. Example: alternate stream over Rtp gives
        /// int.MinValue + 3 = -2147483645; primary over Udp gives 1.
        /// </summary>
        protected int GetLinkMode(Video video)
        {
            int linkMode = 0;

            // Set the primary or multiplexed bit of an link mode
            if (video.IsAlternateStream)
            {
                linkMode = 1;
                linkMode <<= 31;  // if alternate stream, must be left shifted by 31
            }

            // Determine the streaming protocol requested
            switch (video.Camera.Device.StreamingProtocol)
            {
                case VideoStreamingProtocol.Udp:
                    return linkMode + 1;
                case VideoStreamingProtocol.Multicast:
                    return linkMode + 2;
                case VideoStreamingProtocol.Rtp:
                    return linkMode + 3;
            }
            return linkMode;
        }

        public override bool IsLive(Video video)
        {
            // Any handle of 0 or more counts as live; every stop path in this file writes -1.
            return (GetCameraData(video).LiveHandle > -1);
        }

        #endregion Video

        #region Streaming

        /// <summary>
        /// Channels below the analog count are named A with a one-based slot, the rest D counted
        /// from the first digital slot. With the default count of 32, slot 5 gives "A6" and slot 33
        /// gives "D2"; when the serial number contains "TVN70" the count is 1, so slot 0 gives "A1"
        /// and slot 1 gives "D1".
        /// </summary>
        public override string CameraDynamicChannelIndexString(Camera camera)
        {
            string dynamicChannelIdx = string.Empty;
            int analogChannelNum = 32;
            if (camera.Device.SerialNumber.Contains("TVN70"))
            {
                analogChannelNum = 1;
            }
            int channelIdx = camera.Slot;
            if (channelIdx >= analogChannelNum)
            {
                dynamicChannelIdx = string.Format(CultureInfo.InvariantCulture, "D{0}", channelIdx + 1 - analogChannelNum);
            }
            else
            {
                dynamicChannelIdx = string.Format(CultureInfo.InvariantCulture, "A{0}", channelIdx + 1);
            }
            return dynamicChannelIdx;
        }

        /// <summary>
        /// Opens a stream for the parameter video and thin stream (if specified).
        /// </summary>
        public override void StreamOpen(Video video)
        {
            CameraData cd = GetCameraData(video);
            // A held stream handle makes a second open a no-op.
            if (cd.LiveStreamHandle > -1)
            {
                return;
            }

            // Any live view of this camera is stopped first; the raw feed is opened as a separate
            // real-play session with no window handle and no multicast address.
            LiveVideoStopSilent(video);

            cd.StreamOpened = true;
            cd.EncryptedVideo = true;
            cd.Video = video;
            IntPtr streamPtr = IntPtr.Zero;
            try
            {
                ClientInfo info = new ClientInfo();
                info.Channel = DeviceChannelIndex(video.Camera.Slot);
                info.LinkMode = GetLinkMode(video);
                info.MulticastIpAddress = string.Empty;

                streamPtr = Marshal.AllocHGlobal(Marshal.SizeOf(info));
                Marshal.StructureToPtr(info, streamPtr, false);

                cd.LiveStreamHandle = HikvisionInterop.NET_DVR_RealPlay_V30(_userId, streamPtr, null, IntPtr.Zero, true);
                if (cd.LiveStreamHandle < 0)
                {
                    throw new Exception("SDK call failed");
                }

                // The SDK data callback is attached to the new handle; the managed delegates it
                // forwards to are assigned afterwards.
                if (!HikvisionInterop.NET_DVR_SetRealDataCallBack(cd.LiveStreamHandle, cd.RealDataCallback, 0))
                {
                    throw new Exception("SDK call failed: NET_DVR_SetRealDataCallBack");
                }

                cd.StreamPacketDataCallback = new CameraData.StreamPacketDataHandler(FireStreamPacketReceived);
                cd.StreamVideoDataCallback = new CameraData.StreamVideoDataHandler(FireStreamVideoReceived);
                cd.StreamAudioDataCallback = new CameraData.StreamAudioDataHandler(FireStreamAudioReceived);
            }
            finally
            {
                // The ClientInfo buffer is released whether the open succeeded or threw.
                Marshal.FreeHGlobal(streamPtr);
            }
        }

        /// <summary>
        /// Opens a stream for the parameter video and thin stream (if specified).
        /// </summary>
        public override void StreamOpen(Video video, DateTime timeStamp)
        {
            CameraData cd = GetCameraData(video);
            if (cd.LiveStreamHandle > -1)
            {
                return;
            }

            // Like the live overload, this first stops any live view, then requests device
            // playback from timeStamp up to the PC's current local time.
            LiveVideoStopSilent(video);

            cd.StreamOpened = true;
            cd.EncryptedVideo = true;
            cd.Video = video;
            IntPtr startPtr = IntPtr.Zero, stopPtr = IntPtr.Zero;
            try
            {
                DvrTime fromTime = new DvrTime();
                fromTime.Set(timeStamp);

                DateTime timeStampPlus4h = DateTime.Now;
                DvrTime toTime = new DvrTime();
                toTime.Set(timeStampPlus4h);

                //convert managed structures to pointers
                startPtr = Marshal.AllocHGlobal(Marshal.SizeOf(fromTime));
                // Passing true frees any old contents at the destination; the fresh AllocHGlobal
                // block holds none, and DvrTime is not shown to own native memory.
                Marshal.StructureToPtr(fromTime, startPtr, true);

                stopPtr = Marshal.AllocHGlobal(Marshal.SizeOf(toTime));
                Marshal.StructureToPtr(toTime, stopPtr, true);

                cd.PlaybackStreamHandle = HikvisionInterop.NET_DVR_PlayBackByTime(_userId, DeviceChannelIndex(video.Camera.Slot), startPtr, stopPtr, IntPtr.Zero);
                if (cd.PlaybackStreamHandle < 0)
                {
                    throw new Exception("SDK call failed");
                }

                // Playback is started before the data callback is attached, and the result of the
                // Play command is not checked.
                HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackStreamHandle, (int)PlaybackCommand.Play, 0, IntPtr.Zero);
                if (!HikvisionInterop.NET_DVR_SetPlayDataCallBack(cd.PlaybackStreamHandle, cd.RealDataCallback, 0))
                {
                    throw new Exception("SDK call failed: NET_DVR_SetRealDataCallBack");
                }

                cd.StreamPacketDataCallback = new CameraData.StreamPacketDataHandler(FireStreamPacketReceived);
                cd.StreamVideoDataCallback = new CameraData.StreamVideoDataHandler(FireStreamVideoReceived);
                cd.StreamAudioDataCallback = new CameraData.StreamAudioDataHandler(FireStreamAudioReceived);
            }
            finally
            {
                Marshal.FreeHGlobal(startPtr);
                Marshal.FreeHGlobal(stopPtr);
            }
        }

        /// <summary>
        /// Closes the stream for the parameter video.
        /// </summary>
        public override void StreamClose(Video video)
        {
            CameraData cd = GetCameraData(video);
            // The enable flags are cleared on the calling thread, then the teardown in
            // CameraData.StreamClose runs on its own named thread so this call returns without
            // waiting for the SDK.
            cd.StreamOpened = false;
            cd.StreamVideoEnable = false;
            cd.StreamAudioEnable = false;
            cd.StreamMetaDataEnable = false;
            new Thread(cd.StreamClose) { Name = "StreamClose" }.Start();
        }

        /// <summary>
        /// Allows the stream packet to be enabled or disabled for the parameter video. When the stream packet is disabled 
        /// it is still being received in the background but StreamPacketReceived event is not raised.
        /// In the base class disabling hte stream packet disables the StreamVideoEnable and StreamAudioEnable.
        /// </summary>
        public override void StreamPacketEnable(Video video, bool enable)
        {
            CameraData cd = GetCameraData(video);
            // Each enable method throws when no camera data exists for the video and only stores
            // the flag, which decides whether the matching received event is raised.
            if (cd == null)
            {
                throw new Exception("Invalid video.");
            }
            cd.StreamPacketEnable = enable;
        }

        /// <summary>
        /// Allows the video stream to be enabled or disabled for the parameter video. When the video stream is disabled 
        /// it is still being received in the background but StreamVideoReceived event is not raised.
        /// </summary>
        public override void StreamVideoEnable(Video video, bool enable)
        {
            CameraData cd = GetCameraData(video);
            if (cd == null)
            {
                throw new Exception("Invalid video.");
            }
            cd.StreamVideoEnable = enable;
        }

        /// <summary>
        /// Allows the audio stream to be enabled or disabled for the parameter video. When the audio stream is disabled 
        /// it is still being received in the background but StreamAudioReceived event is not raised.
        /// </summary>
        public override void StreamAudioEnable(Video video, bool enable)
        {
            CameraData cd = GetCameraData(video);
            if (cd == null)
            {
                throw new Exception("Invalid video.");
            }
            cd.StreamAudioEnable = enable;
        }

        /// <summary>
        /// Allows the metadata stream to be enabled or disabled for the parameter video. When the video stream is disabled 
        /// it is still being received in the background but StreamMetaDataReceived event is not raised.
        /// </summary>
        public override void StreamMetadataEnable(Video video, bool enable)
        {
            // Metadata streaming is rejected for this driver.
            CommandNotSupported();
        }

        #endregion Streaming

        #region Picture In Picture

        public virtual void SetPlaybackThinStream(Video video)
        {
            // Local file playback and devices with fewer than two playback streams are left as
            // they are, with no stream switch and no event.
            if (video.IsLocalFilePlayback)
            {
                return;
            }

            if (_device.Capabilities.PlaybackStreams < 2)
            {
                return;
            }

            video.IsAlternateStream = true;
            PlaybackSwitchStream(video);
            FireStreamSelectedChanged(video);
        }

        public virtual void SetPlaybackPrimaryStream(Video video)
        {
            if (video.IsLocalFilePlayback)
            {
                return;
            }

            if (_device.Capabilities.PlaybackStreams < 2)
            {
                return;
            }

            video.IsAlternateStream = false;
            PlaybackSwitchStream(video);
            FireStreamSelectedChanged(video);
        }

        /// <summary>
        /// For playback, a device with fewer than two playback streams fails the PlaybackPlay
        /// command instead. Otherwise StreamSelectedChanged is raised twice: once inside
        /// SetPlaybackThinStream and once at the end here.
        /// </summary>
        public override void StreamSetAlternate(Video video)
        {
            GetCameraData(video);

            if (video.IsPlayback)
            {
                if (_device.Capabilities.PlaybackStreams < 2)
                {
                    FireCommandVideoFailed(video, Command.PlaybackPlay, "");
                    return;
                }
                video.IsAlternateStream = true;
                SetPlaybackThinStream(video);
            }
            else
            {
                video.IsAlternateStream = true;
                // Live video is reopened with the alternate flag set, so GetLinkMode sets the
                // stream bit on the new request.
                LiveVideoShow(video);
            }
            AudioInputEnable(video, video.IsAudioInputEnabled);
            FireStreamSelectedChanged(video);
        }

        public override void StreamSetPrimary(Video video)
        {
            GetCameraData(video);
            // Set before either branch, so live reopening and playback switching both see the
            // primary selection.
            video.IsAlternateStream = false;
            if (video.IsPlayback)
            {
                SetPlaybackPrimaryStream(video);
            }
            else
            {
                LiveVideoShow(video);
            }
            AudioInputEnable(video, video.IsAudioInputEnabled);
            FireStreamSelectedChanged(video);
        }

        #endregion Picture In Picture

        #region Audio

        protected virtual void AudioSetSharedMode()
        {
            // Passes mode 2 to the SDK; a false return becomes an exception.
            if (!HikvisionInterop.NET_DVR_SetAudioMode(2))
            {
                throw new Exception("Couldn't set shared audio mode");
            }
        }

        public override void AudioInputEnable(Video video, bool doEnable)
        {
            if (video.Camera.IsVirtualStream)
            {
                return;
            }

            // We need to make sure the audio stream is properly enabled/disabled so that it happens in the correct order
            // Create the backgroundworker if it's null
            CameraData cd = GetCameraData(video);
            // The worker and its wait handle are created once per camera data. The handle starts
            // signalled, so a disable that arrives before any start does not wait.
            if (cd.AudioEnableBackgroundWorker == null)
            {
                cd.AudioEnableBackgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
                cd.AudioEnableBackgroundWorker.DoWork += AudioEnableBackgroundWorker_DoWork;
                cd.AudioEnableWait = new AutoResetEvent(true);
            }

            if (doEnable)
            {
                // A start request while a start is still running is dropped.
                if (cd.AudioEnableBackgroundWorker.IsBusy)
                {
                    return;
                }

                cd.AudioEnableBackgroundWorker.RunWorkerAsync(video);
            }
            else
            {
                if (cd.AudioEnableBackgroundWorker.IsBusy)
                {
                    // Cancellation is only checked between attempts, so this waits up to three
                    // seconds for the worker's finally block to signal, then stops audio whether
                    // or not the worker has finished.
                    cd.AudioEnableBackgroundWorker.CancelAsync();
                    cd.AudioEnableWait.WaitOne(TimeSpan.FromSeconds(3));
                }

                AudioStop(video);
            }
        }

        void AudioEnableBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Video video = e.Argument as Video;
            if (Thread.CurrentThread.Name == null)
            {
                Thread.CurrentThread.Name = string.Format(CultureInfo.InvariantCulture, "Audio Enable BackgroundWorker for {0}", video.Camera.Title);
            }

            CameraData cd = null;
            try
            {
                cd = GetCameraData(video);
                // Unsignalled while attempts run, so a concurrent disable blocks in WaitOne until
                // the finally block sets it.
                cd.AudioEnableWait.Reset();
                // Up to five attempts, sleeping 500 ms after each failure, about 2.5 seconds in
                // all. The loop also ends early on cancellation, on a closed or ended video, or as
                // soon as AudioStart returns true.
                for (int i = 0; i < 5; i++)
                {
                    if (cd.AudioEnableBackgroundWorker.CancellationPending)
                    {
                        return;
                    }

                    if (video.State == VideoState.Closed || video.State == VideoState.PlaybackEnded)
                    {
                        return;
                    }

                    if (AudioStart(video))
                    {
                        return;
                    }

                    Thread.Sleep(500);
                }
            }
            catch (Exception ex)
            {
                FireLogWarning(ex.ToString());
            }
            finally
            {
                //allow next stop or start enable async to proceed
                if (cd != null && cd.AudioEnableWait != null)
                {
                    // Signalled on every exit path, including success, cancellation and
                    // exceptions, so a waiting disable can continue.
                    cd.AudioEnableWait.Set();
                }
            }
        }

        protected virtual bool AudioStart(Video video)
        {
            FireLogInfo(string.Format(CultureInfo.InvariantCulture, "AudioStart - Camera {0}", video.Camera.Slot + 1));

            // True here means there is nothing to retry: closed, ended and paused videos, and
            // cameras without camera data, stop the worker loop without any SDK call.
            if (video.State == VideoState.Closed || video.State == VideoState.PlaybackEnded)
            {
                return true;
            }

            if (video.State == VideoState.LivePaused || video.State == VideoState.PlaybackPaused)
            {
                return true;
            }

            if (!_cameraData.ContainsKey(video.Camera))
            {
                return true;
            }

            CameraData cd = GetCameraData(video);
            // Playback is checked before live, then local files; only a failed SDK call returns
            // false. A video that matches none of the three still raises AudioChanged and returns
            // true.
            if (IsPlayingBack(video))
            {
                if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.AudioStart, 0, IntPtr.Zero))
                {
                    return false;
                }
            }
            else if (IsLive(video))
            {
                if (cd.LiveHandle < 0)
                {
                    return false;
                }

                if (!HikvisionInterop.NET_DVR_OpenSoundShare(cd.LiveHandle))
                {
                    return false;
                }

            }
            else if (video.IsLocalFilePlayback)
            {
                if (!HikvisionInterop.PlayM4_PlaySound(cd.FileData.LocalFilePort))
                {
                    return false;
                }
            }

            FireAudioChanged(video);
            return true;
        }

        protected virtual void AudioStop(Video video)
        {
            CameraData cd = GetCameraData(video);
            // Mirrors AudioStart's order; a failed SDK call returns without raising AudioChanged,
            // while a video matching no branch still raises it.
            if (IsPlayingBack(video))
            {
                if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.AudioStop, 0, IntPtr.Zero))
                {
                    return;
                }
            }
            else if (IsLive(video))
            {
                if (!HikvisionInterop.NET_DVR_CloseSoundShare(cd.LiveHandle))
                {
                    return;
                }
            }
            else if (video.IsLocalFilePlayback)
            {
                if (!HikvisionInterop.PlayM4_StopSound())
                {
                    return;
                }
            }

            FireAudioChanged(video);
        }

        public override void AudioOutputEnable(Video video, bool doEnable)
        {
            if (doEnable)
            {
                // The camera's AudioOutputs value is read as a bit mask: bit i selects output i +
                // 1. Example: a mask of 5, binary 101, with three device outputs adds outputs 1
                // and 3. Only as many bits as the device capability count are checked.
                uint audioNum = (uint)video.Camera.AudioOutputs;
                HikvisionInterop.NET_DVR_ClientAudioStart_V30(IntPtr.Zero, IntPtr.Zero);
                // The flag is set after the start call whatever that call returns;
                // LiveVideoStopSilent reads it to decide whether to turn two-way audio off.
                _biDirectionalAudioEnabled = true;
                for (int i = 0; i < video.Camera.Device.Capabilities.AudioOutputs; i++)
                {
                    int curChannel = 1 << i;
                    if ((audioNum & curChannel) == curChannel)
                    {
                        if (!HikvisionInterop.NET_DVR_AddDVR_V30(_userId, (uint)(i + 1)))
                            HandleError();
                    }
                }
            }
            else
            {
                if (!HikvisionInterop.NET_DVR_ClientAudioStop())
                    HandleError();
                _biDirectionalAudioEnabled = false;
            }
        }

        #endregion Audio

        #region Local Video File
        
        public override void LocalRecordingStart(Video video, string filepath)
        {
            CameraData cd = GetCameraData(video);
            // The path is stored before the online check, so it is kept even when the start
            // throws.
            video.LocalFileRecording.Filepath = filepath;

            if (video.Camera.IsIpCamera && !video.Camera.IsOnline)
            {
                throw new Exception(string.Format(CultureInfo.CurrentCulture, "IP camera {0} is not online.", video.Camera.Address));
            }

            // Saving runs on the current live handle, so recording needs live view to be running.
            if (!HikvisionInterop.NET_DVR_SaveRealData(cd.LiveHandle, filepath))
            {
                throw new Exception("SDK call failed - NET_DVR_SaveRealData Error: " + GetErrorMessage());
            }
            SetVideoState(video, VideoState.RecordingLocally);

            FireCommandVideoCompleted(video, Command.LocalRecordingStart);

        }

        public override void LocalRecordingStop(Video video)
        {
            int SecondsToWait = 5;

            DateTime now = GetDeviceDateTime();
            // Only the Seconds component of the elapsed span is compared, and when it is below 5
            // the device time is simply read again.
            int secondsRecorded = (now - video.LocalFileRecording.StartTime).Seconds;
            if (secondsRecorded < SecondsToWait)
            {
                now = GetDeviceDateTime();
            }

            CameraData cd = GetCameraData(video); 
            if (!HikvisionInterop.NET_DVR_StopSaveRealData(cd.LiveHandle))
            {
                string currentErrorMessage = GetErrorMessage();
                // An OrderError from the SDK is tolerated and the stop completes; any other error
                // is thrown before the state, end time or footer are touched.
                if (!ErrorCodeHikSdk.OrderError.ToString().Equals(currentErrorMessage))
                {
                    throw new Exception("SDK call failed - NET_DVR_StopSaveRealData Error: " + GetErrorMessage());
                }
            }
            SetVideoState(video, VideoState.Live);
            video.LocalFileRecording.EndTime = now;
            // The end time is stored before the footer is written.
            WriteVideoFileFooter(video, video.LocalFileRecording);
            FireCommandVideoCompleted(video, Command.LocalRecordingStop);
        }             

        public virtual int EncoderChannel(int devCameraNum)
        {
            return GetCameraData(devCameraNum).EncoderCameraNumber;
        }

        /// <summary>
        /// Exports video to a file for the time indicated.
        /// </summary>
        public override void ExportVideo(Video[] videos, string filepath, DateTime startTime, DateTime endTime)
        {
            // Only the first video is exported. The path, time range and video are stored in the
            // camera data so RetryExport and the progress handler can reuse them, and both
            // progress values start at zero.
            Video video = videos[0];
            IntPtr startPtr = IntPtr.Zero, stopPtr = IntPtr.Zero;
            try
            {
                CameraData cd = GetCameraData(video);
                cd.ExportedVideoFile.Filepath = filepath;
                cd.ExportedVideoFile.StartTime = startTime;
                cd.ExportedVideoFile.EndTime = endTime;
                cd.Video = video;
                cd.ExportFileProgressEstimated = 0f;
                cd.ExportFileProgressActual = 0;

                DvrTime fromTime = new DvrTime();
                fromTime.Set(startTime);

                DvrTime toTime = new DvrTime();
                toTime.Set(endTime);

                //convert managed start time structure to pointer
                startPtr = Marshal.AllocHGlobal(Marshal.SizeOf(fromTime));
                Marshal.StructureToPtr(fromTime, startPtr, false);

                //convert managed stop time structure to pointer
                stopPtr = Marshal.AllocHGlobal(Marshal.SizeOf(toTime));
                Marshal.StructureToPtr(toTime, stopPtr, false);

                int channel = DeviceChannelIndex(video.Camera.Slot);
                cd.ExportFileHandle = HikvisionInterop.NET_DVR_GetFileByTime(_userId, channel, startPtr, stopPtr, filepath);
                if (cd.ExportFileHandle < 0)
                {
                    // A file creation error becomes a HalException naming the path; any other
                    // failure fails the ExportStart command and throws with the time range.
                    if (GetErrorCode() == ErrorCodeHikSdk.FileCreationError)
                    {
                        //If failing due to file creation, provide a more instructive error.
                        throw new HalException(string.Format(CultureInfo.CurrentCulture, CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageDirectoryWritePermissions), filepath), ErrorCode.FileCreationError);
                    }
                    else
                    {
                        FireCommandVideoFailed(video, Command.ExportStart, string.Format(CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageNoVideoAtRequestedTime), startTime, endTime));
                        throw new Exception(string.Format(CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageNoVideoAtRequestedTime), startTime, endTime));
                    }
                }

                // The download starts only after the Play command on the export handle.
                // ExportStart then completes right away, and completion is reported later by
                // ChannelData_ExportProgressChanged.
                if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.ExportFileHandle, (int)PlaybackCommand.Play, 0, IntPtr.Zero))
                {
                    string msg = "SDK call failed - NET_DVR_PlayBackControl Error: " + GetErrorMessage();
                    FireCommandVideoFailed(video, Command.ExportStart, msg);
                    throw new Exception(msg);
                }

                cd.ExportProgressCheckTimer.Start();
                FireCommandVideoCompleted(video, Command.ExportStart);
            }
            finally
            {
                Marshal.FreeHGlobal(startPtr);
                Marshal.FreeHGlobal(stopPtr);
            }
        }

        /// <summary>
        /// Restarts the download from the range and path saved by ExportVideo, using the same error
        /// handling, and again starts the timer and completes ExportStart.
        /// </summary>
        protected virtual void RetryExport(Video video)
        {
            CameraData cd = GetCameraData(video);
            IntPtr startPtr= IntPtr.Zero, stopPtr = IntPtr.Zero;
            try
            {
                DvrTime fromTime = new DvrTime();
                fromTime.Set(cd.ExportedVideoFile.StartTime);

                DvrTime toTime = new DvrTime();
                toTime.Set(cd.ExportedVideoFile.EndTime);

                //convert managed structures to pointers
                startPtr = Marshal.AllocHGlobal(Marshal.SizeOf(fromTime));
                Marshal.StructureToPtr(fromTime, startPtr, false);

                stopPtr = Marshal.AllocHGlobal(Marshal.SizeOf(toTime));
                Marshal.StructureToPtr(toTime, stopPtr, false);

                int channel = DeviceChannelIndex(video.Camera.Slot);
                cd.ExportFileHandle = HikvisionInterop.NET_DVR_GetFileByTime(_userId, channel, startPtr, stopPtr, cd.ExportedVideoFile.Filepath);
                if (cd.ExportFileHandle < 0)
                {
                    if (GetErrorCode() == ErrorCodeHikSdk.FileCreationError)
                    {
                        //If failing due to file creation, provide a more instructive error.
                        throw new HalException(string.Format(CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageDirectoryWritePermissions), cd.ExportedVideoFile.Filepath), ErrorCode.FileCreationError);
                    }
                    else
                    {
                        FireCommandVideoFailed(video, Command.ExportStart, string.Format(CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageNoVideoAtRequestedTime), cd.ExportedVideoFile.StartTime, cd.ExportedVideoFile.EndTime));
                        throw new Exception(string.Format(CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageNoVideoAtRequestedTime), cd.ExportedVideoFile.StartTime, cd.ExportedVideoFile.EndTime));
                    }
                }

                if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.ExportFileHandle, (int)PlaybackCommand.Play, 0, IntPtr.Zero))
                {
                    string msg = "SDK call failed - NET_DVR_PlayBackControl Error: " + GetErrorMessage();
                    FireCommandVideoFailed(video, Command.ExportStart, msg);
                    throw new Exception(msg);
                }

                cd.ExportProgressCheckTimer.Start();
                FireCommandVideoCompleted(video, Command.ExportStart);
            }
            finally
            {
                Marshal.FreeHGlobal(startPtr);
                Marshal.FreeHGlobal(stopPtr);
            }

        }

        /// <summary>
        /// Stops the export of video in progress.
        /// </summary>
        public override void ExportVideoAbort(Video[] videos)
        {
            Video video = videos[0];
            CameraData cd = GetCameraData(video);
            cd.ExportProgressCheckTimer.Stop();
            // The footer is written after an aborted download too, and the abort is reported as
            // ExportStop.
            HikvisionInterop.NET_DVR_StopGetFile(cd.ExportFileHandle);
            WriteVideoFileFooter(video, cd.ExportedVideoFile);
            FireCommandVideoCompleted(video, Command.ExportStop);
        }

        /// <summary>
        /// The periodic checking of the export progress.
        /// </summary>
        public virtual void ChannelData_ExportProgressChanged(Video video)
        {
            CameraData cd = GetCameraData(video);
            try
            {
                cd.ExportFileProgressActual = GetExportPercentComplete(video);
                // At 100 an empty or missing file throws into the catch block, which stops the
                // timer and the download and fails ExportVideo. Otherwise the download is stopped,
                // the footer written and 100 reported; the timer is not started again on this
                // path.
                if (cd.ExportFileProgressActual == 100)
                {
                    // Check for the existence of the video file at 100 percent complete
                    FileInfo info = new FileInfo(cd.ExportedVideoFile.Filepath);
                    if (!info.Exists || info.Length == 0L)
                    {
                        throw new Exception(string.Format(CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageNoVideoAtRequestedTime), cd.ExportedVideoFile.StartTime, cd.ExportedVideoFile.EndTime));
                    }

                    HikvisionInterop.NET_DVR_StopGetFile(cd.ExportFileHandle);
                    WriteVideoFileFooter(video, cd.ExportedVideoFile);
                    FireExportProgress(video, cd.ExportFileProgressActual);
                    FireCommandVideoCompleted(video, Command.ExportVideo);
                    return;
                }

                float increment;
                // A real position replaces the estimate. While the device reports 0, the estimate
                // creeps up by 0.3 per call below 30, 0.2 below 50, 0.1 below 75 and 0.05 below
                // 99, then stays. Example: from 0 it takes about 100 calls to reach 30 and 100
                // more to reach 50.
                if (cd.ExportFileProgressActual > 0)
                {
                    cd.ExportFileProgressEstimated = cd.ExportFileProgressActual;
                }
                else if (cd.ExportFileProgressEstimated < 30.0f)
                {
                    increment = 0.3f;
                    cd.ExportFileProgressEstimated += increment;
                }
                else if (cd.ExportFileProgressEstimated < 50.0f)
                {
                    increment = 0.2f;
                    cd.ExportFileProgressEstimated += increment;
                }
                else if (cd.ExportFileProgressEstimated < 75.0f)
                {
                    increment = 0.1f;
                    cd.ExportFileProgressEstimated += increment;
                }
                else if (cd.ExportFileProgressEstimated < 99)
                {
                    increment = 0.05f;
                    cd.ExportFileProgressEstimated += increment;
                }

                cd.ExportProgressCheckTimer.Start();
                // Reported as the floor of the estimate, so 29.9 is shown as 29.
                FireExportProgress(video, Convert.ToInt32(Math.Floor(cd.ExportFileProgressEstimated)));
            }
            catch(Exception ex)
            {
                cd.ExportProgressCheckTimer.Stop();
                HikvisionInterop.NET_DVR_StopGetFile(cd.ExportFileHandle);
                FireCommandVideoFailed(video, Command.ExportVideo, ex.Message);
                FireException(new Exception(ex.Message));
            }                        
        }

        protected int GetExportPercentComplete(Video video)
        {
            CameraData cd = GetCameraData(video);
            int realPos = HikvisionInterop.NET_DVR_GetDownloadPos(cd.ExportFileHandle);
            // Both this value and any result outside 0 to 100 stop the current download and
            // restart it through RetryExport, returning 0 so the caller falls back to its
            // estimate.
            if (realPos == 200)
            {
                HikvisionInterop.NET_DVR_StopGetFile(cd.ExportFileHandle);
                RetryExport(video);
                return 0;
            }
            else if (realPos < 0 || realPos > 100)
            {               
                HikvisionInterop.NET_DVR_StopGetFile(cd.ExportFileHandle);
                RetryExport(video);
                return 0;
            }
            else
            {
                // Only a position from 0 to 100 resets the retry count and is stored and returned.
                cd.VideoExportRetryCount = 0;
                cd.VideoExportPercentage = realPos;
                return realPos;
            }
        }

        public override bool IsVideoFileEncrypted(Video video)
        {
            return true;
        }

        #endregion Local Video Recording

        #region Export File

        public Bitmap FrameExportSnapshot(Video video)
        {            
            CameraData cd = GetCameraData(video);
            // A fallback image is stored when no frame has been captured yet, so a bitmap is
            // returned even if capture fails.
            if (cd.Bitmap == null)
            {
                cd.Bitmap = FenvoBex.Hal.Properties.Resources.VideoPlayer_SnapshotFailed;
            }

            //If video was closed, it can no longer get appropriate snapshot.
            if (video.State == VideoState.Closed || video.State == VideoState.PlaybackEnded)
            {
                return cd.Bitmap;
            }

            int PlayPort;
            int width, height = 0;

            //Get the play port based on streams status.
            if (video.IsLocalFilePlayback)
            {
                PlayPort = cd.FileData.LocalFilePort;
            }
            else if (video.IsLive)
            {
                // Live video uses the player port of its live handle; other playback uses the
                // driver's own stream port when one is set, else the SDK's playback port.
                PlayPort = HikvisionInterop.NET_DVR_GetRealPlayerIndex((uint)cd.LiveHandle);
            }
            else
            {
                // A playback fed to a player port of the driver's own (the MV caddy's drive stream) is taken from that port.
                PlayPort = cd.StreamPlayPort != -1 ? cd.StreamPlayPort : HikvisionInterop.NET_DVR_GetPlayBackPlayerIndex((uint)cd.PlaybackHandle);
            }

            //Produce SnapshotWidth/Heigth.
            if (!HikvisionInterop.PlayM4_GetPictureSize(PlayPort, out width, out height))
            {
                // A failed size query is only logged, and capture continues with whatever width
                // and height the call returned.
                string msg = GetErrorMessage();
                FireLogInfo("SDK call failed: PlayM4_GetPictureSize" + msg);
            }

            // A width of 704 with a height of 288 or 240 has its height doubled, to 576 or 480,
            // before the buffer is sized.
            if (width == 704)
            {
                if (height == 288 || height == 240)
                {
                    height = height << 1;
                }
            }
            // Five bytes per pixel of the picture size; for 704 by 576 this is 2,027,520 bytes.
            int buffSize = 5 * width * height;
            byte[] buff = new byte[buffSize];

            try
            {
                HikvisionInterop.PlayM4_RefreshPlay(PlayPort);
                int size;

                if (!HikvisionInterop.PlayM4_GetBMP(PlayPort, buff, buffSize, out size))
                {
                    // A failed capture completes ExportSnapshot and logs the player's error, then
                    // still tries to decode the buffer; ExportSnapshot is completed again below.
                    FireCommandVideoCompleted(video, Command.ExportSnapshot);
                    ErrorCodeHikSdk err = (ErrorCodeHikSdk)HikvisionInterop.PlayM4_GetLastError(PlayPort);
                    FireLogWarning("Cannot capture snapshot!" + err.ToString());
                }

                buff[size + 1] = 0;
                Image image = Image.FromStream(new MemoryStream(buff));
                cd.Bitmap = new Bitmap(image);
            }
            catch(Exception ex)
            {
                // Decode errors are only logged, leaving the previous or fallback bitmap in place.
                FireLogWarning(ex.Message);
            }

            FireCommandVideoCompleted(video, Command.ExportSnapshot);
            return cd.Bitmap;
        }

        #endregion Export File
    }
}
