/*
 * Playback control for the mobile-video driver. Each public command checks whether the video plays
 * a local file or a device stream and forwards to a matching routine, mostly firing a
 * command-completed event afterwards. Device playback keeps its state in per-camera data: the SDK
 * playback handle, the decoder port filled in by the stream callback, speed multipliers, and a
 * reset event the callback sets when data arrives. Rewind and pause wait on that event before
 * acting. Stopping puts the handle and port back to -1, so a later reverse start can replace them.
 * List overloads choose the mode from the first video only.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class HikvisionMvDriver : HikvisionNetraTvnDriver
    {
        #region Methods

        /// <summary>
        /// Unpacks a date stored in bit fields, from high to low: years since 2000 in the bits from
        /// 26 up, then 4 bits month, 5 day, 5 hour, 6 minute and 6 second. For example
        /// (21&lt;&lt;26)|(3&lt;&lt;22)|(15&lt;&lt;17)|(10&lt;&lt;12)|(30&lt;&lt;6)|45 gives
        /// 2021-03-15 10:30:45. Any combination that DateTime rejects, such as a zero month, yields
        /// DateTime.MinValue.
        /// </summary>
        private DateTime ParseTime(int timeValue)
        {
            try
            {
                var year = (timeValue >> 26) + 2000;
                var month = (timeValue >> 22) & 15;
                var day = (timeValue >> 17) & 31;
                var hour = (timeValue >> 12) & 31;
                var min = (timeValue >> 6) & 63;
                var second = (timeValue >> 0) & 63;

                return new DateTime(year, month, day, hour, min, second);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// A protocol type with no name gives an empty string. Three of the special-cased names
        /// share one manufacturer entry and the fourth has its own. Any other name goes through the
        /// converter, and a name it maps to Unknown throws instead of returning a blank.
        /// </summary>
        protected override string GetManufacturerFromProtocol(byte protocolType)
        {
            var protocolName = FindProtocolByType(protocolType);
            if (string.IsNullOrEmpty(protocolName))
            {
                return string.Empty;
            }

            switch (protocolName.ToUpperInvariant())
            {
                case "TRUVISION":
                   return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Lorreria);
                case "HIKVISION":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Lorreria);
                case "ULTRAVIEW":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Lorreria);
                case "ARECONT":
                    return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.ArecontVision);
            }

            var protocol = EquipmentManufacturerConverter.GetEquipmentManufacturer(protocolName);
            if (protocol == EquipmentManufacturer.Unknown)
            {
                throw new Exception(string.Format("The manufacturer {0} isn't supported", protocolName));
            }

            return EquipmentManufacturerConverter.GetDisplayText(protocol);
        }

        /// <summary>
        /// Only three protocol names, matched case-insensitively, yield a model string. Any other
        /// name gives an empty string, including the one that has its own manufacturer above.
        /// </summary>
        protected override string GetModelFromProtocol(byte protocolType)
        {
            var protocolName = FindProtocolByType(protocolType);
            if (string.IsNullOrEmpty(protocolName))
            {
                return string.Empty;
            }

            switch (protocolName.ToUpperInvariant())
            {
                case "TRUVISION":
                    return "TruVision";
                case "ULTRAVIEW":
                    return "UltraView";
                case "HIKVISION":
                    return "Truvision";
            }

            return string.Empty;
        }

        /// <summary>
        /// Compares the camera's manufacturer in upper case. For the listed names, the camera's own
        /// string is passed to the lookup in its original case. Two other names are first turned
        /// into a protocol name. Unlisted manufacturers give -1.
        /// </summary>
        protected override int FindCameraProtocolType(Camera camera)
        {
            switch (camera.Manufacturer.ToUpperInvariant())
            {
                case "ARECONT VISION":
                    return FindProtocolTypeByName("ARECONT");
                case "ACTI":
                case "AXIS":
                case "ONVIF":
                case "PANASONIC":
                case "PSIA":
                case "SAMSUNG":
                case "SONY":
                case "VIVOTEK":
                    return FindProtocolTypeByName(camera.Manufacturer);
                case "LORRERIA":
                    return FindProtocolTypeByName("Hikvision");
            }
            
            return -1;
        }

        #region Playback
        /// <summary>
        /// The whole list runs in one mode, chosen by its first video, and the requested time is
        /// stored in _deviceTime before either path runs.
        /// </summary>
        public override void PlaybackSeek(List<Video> videoList, DateTime time)
        {
            if (videoList == null)
            {
                throw new ArgumentNullException("videoList");
            }

            if (videoList.Count == 0)
            {
                throw new ArgumentException("videoList is empty");
            }


            _deviceTime = time;

            if (videoList[0].IsLocalFilePlayback)
            {
                PlaybackSeekLocalFile(videoList, time);
                return;
            }

            PlaybackSeekDevice(videoList, time);
                     
        }

        /// <summary>
        /// Single-video form of the seek; unlike the list overload, it leaves _deviceTime
        /// unchanged.
        /// </summary>
        public override void PlaybackSeek(Video video, DateTime time)
        {
            if (video.IsLocalFilePlayback)
            {
                PlaybackSeekLocalFile(video, time);
                return;
            }

            PlaybackSeekDevice(video, time);
        }

        /// <summary>
        /// Data callback registered for each playback handle. It finds the camera by handle and
        /// ignores data for unknown handles or for cameras without a video.
        /// </summary>
        protected void OnPlayStreamCallback(int lStreamHandle, uint dwDataType, IntPtr pBuffer, uint dwBufSize, IntPtr dwUser)
        {
            var cd = GetCameraDataByPlaybackHandle(lStreamHandle);
            if (cd == null)
            {
                return;
            }

            if (cd.Video == null)
            {
                return;
            }

            var hwnd = cd.Video.DisplayHandle;

            switch (dwDataType)
            {
                // Puts the stream in sync group 0 and asks the SDK which player port decodes this
                // playback. That port is stored as StreamPlayPort, which the speed, decode, time
                // and stop routines use, and vehicle metadata is hooked to it.
                case 1:
                    if (dwBufSize > 0)
                    {
                        HikvisionInterop.NET_DVR_SetSyncGroup(lStreamHandle, 0);
                        int port = HikvisionInterop.NET_DVR_GetPlayBackPlayerIndex((uint)lStreamHandle);

                        cd.StreamPlayPort = port;

                        VehicleMetaCallbackSet(cd, port);                        
                    }
                    break;
                case 2:
                    // Releases any rewind or pause call waiting up to 5 seconds for this camera's
                    // stream data.
                    cd.PlayBackResetEvent.Set();
                    break;

            }
        }

        /// <summary>
        /// Only local-file lists are handled. Every file lacking FileData is opened first, and only
        /// then is each one started, so opening never interleaves with the starts. No completion
        /// event is fired here.
        /// </summary>
        public override void PlaybackPlay(List<Video> videoList)
        {
            if (videoList[0].IsLocalFilePlayback)
            {
                foreach (var currentVideo in videoList)
                {
                    if (GetCameraData(currentVideo).FileData == null)
                    {
                        PlaybackLocalFileOpen(currentVideo);
                    }
                }

                foreach (var currentVideo in videoList)
                {
                    PlaybackPlayLocalFile(currentVideo);
                }
            }
        }

        /// <summary>
        /// Unlike the list overload, this fires PlaybackPlay completion after either path.
        /// </summary>
        public override void PlaybackPlay(Video video)
        {
            if (video.IsLocalFilePlayback)
            {
                PlaybackPlayLocalFile(video);
            }
            else
            {
                PlaybackPlayDevice(video);

            }
            FireCommandVideoCompleted(video, Command.PlaybackPlay);
        }

        /// <summary>
        /// Returns quietly for live video. PlayNormal is sent only when the stream was
        /// fast-forwarded (multiplier above 1). In every case the multiplier drops to 1, reverse
        /// mode is cleared and the audio input setting is applied again.
        /// </summary>
        private void PlaybackPlayDevice(Video video)
        {
            if (IsLive(video))
            {
                return;
            }

            var cd = GetCameraData(video);
            if (cd.ForwardMultiplier > 1)
            {
                if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.PlayNormal, 0, IntPtr.Zero))
                {
                    HandleError();
                }
            }
            cd.ForwardMultiplier = 1;
            SetVideoState(video, VideoState.PlaybackPlaying);
            cd.IsReversePlay = false;

            AudioInputEnable(video, video.IsAudioInputEnabled);        
        }

        public override void PlaybackFrameNext(Video video)
        {
            if (video.IsLocalFilePlayback)
            {
                PlaybackFrameNextLocalFile(video);
                return;
            }

            PlaybackFrameNextDevice(video);
        }

        /// <summary>
        /// Local files step back one frame on the decoder port; device streams send PlayFrame to
        /// the playback handle. A device failure is only logged as a warning, so the state and
        /// completion event are still set.
        /// </summary>
        public override void PlaybackFramePrevious(Video video)
        {
            var cd = GetCameraData(video);

            if (video.IsLocalFilePlayback)
            {
                if (!HikvisionInterop.PlayM4_OneByOneBack(cd.FileData.LocalFilePort))
                {
                    HandleErrorPlayM4(cd.FileData.LocalFilePort, "Cannot frame step previous, PlayM4_OneByOneBack failed");
                }
            }
            else
            {
                if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.PlayFrame, 0, IntPtr.Zero))
                {
                    FireLogWarning(string.Format("SDK call failed. SDK Error message: {0}", HikvisionDriver.GetErrorMessage()));
                }
            }
            SetVideoState(video, VideoState.PlaybackFramePrevious);
            FireCommandVideoCompleted(video, Command.PlaybackFramePrevious);
        }
      
        /// <summary>
        /// Passes -1 as the number of I-frames to skip.
        /// </summary>
        public override void PlaybackFastForward(Video video, float speed)
        {
            PlaybackFastForward(video, speed, -1);
        }

        public override void PlaybackFastForward(Video video, float speed, int numOfIFrameToSkip)
        {
            if (video.IsLocalFilePlayback)
            {
                PlaybackFastForwardLocalFile(video, speed, numOfIFrameToSkip, -1);
                return;
            }

            PlaybackFastForwardDevice(video, speed, numOfIFrameToSkip, DateTime.MinValue);
        }

        public override void PlaybackFastForward(List<Video> videoList, float speed, int numOfIFrameToSkip)
        {
            if (videoList[0].IsLocalFilePlayback)
            {
                PlaybackFastForwardLocalFile(videoList, speed, numOfIFrameToSkip);
                return;
            }

            PlaybackFastForwardDevice(videoList, speed, numOfIFrameToSkip);
        }

        /// <summary>
        /// The start time reaches only the device path; the local-file path gets -1 in its place.
        /// </summary>
        public override void PlaybackRewind(Video video, DateTime startTime, float speed,
            int numOfIFrameToSkip)
        {
            if (video.IsLocalFilePlayback)
            {
                PlaybackRewindLocalFile(video, speed, numOfIFrameToSkip, -1);
                return;
            }

            PlaybackRewindDevice(video, speed, numOfIFrameToSkip, startTime);
        }

        /// <summary>
        /// An empty list is a silent no-op here, whereas PlaybackResume throws for one.
        /// </summary>
        public override void PlaybackRewind(List<Video> videoList, float speed, int numOfIFrameToSkip)
        {
            if (videoList.Count == 0)
            {
                return;
            }

            if (videoList[0].IsLocalFilePlayback)
            {
                PlaybackRewindLocalFile(videoList, speed, numOfIFrameToSkip);
                return;
            }                        

            PlaybackRewindDevice(videoList, speed, numOfIFrameToSkip);
        }


        /// <summary>
        /// Waits up to 5 seconds for the stream callback to signal data for this camera. If none
        /// arrives, the rewind is dropped with no error and no state change.
        /// </summary>
        private void PlaybackRewindDevice(Video video, float speed, int numOfIFrameToSkip)
        {
            if (!IsPlayingBack(video))
            {
                return;
            }

            var cd = GetCameraData(video);
            if (!cd.PlayBackResetEvent.WaitOne(5000))
            {
                return;
            }

            // Read after the wait, so a port set by the callback in the meantime is picked up.
            int port = cd.StreamPlayPort;

            switch (video.State)
            {
                // Any fast-forward speed is undone first, so the rewind starts from normal decoder
                // speed.
                case VideoState.PlaybackFastForwarding:
                    PlaybackSpeedReset(video, cd);
                    break;
            }

            DateTime currentTime;

            // Speeds above 1 speed up both the local decoder and the device stream. With a
            // positive skip count, the decoder is also limited to key frames (frame type 1) at the
            // given key-frame decode level.
            if (speed > 1)
            {
                if (!HikvisionInterop.PlayM4_Fast(port))
                {
                    HandleError("PlaybackRewind:PlayM4_Fast");
                }

                if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.PlayFast, 0, IntPtr.Zero))
                {
                    HandleError();
                }

                if (numOfIFrameToSkip > 0)
                {
                    if (!HikvisionInterop.PlayM4_SetDecodeFrameType(port, 1))
                    {
                        HandleErrorPlayM4(port, "Cannot fast forward, PlayM4_SetDecodeFrameType failed");
                    }

                    if (!HikvisionInterop.PlayM4_SetKeyFrameDecodeLevel(port, numOfIFrameToSkip))
                    {
                        HandleErrorPlayM4(port, "Cannot fast forward, PlayM4_SetKeyFrameDeocdeLevel failed");
                    }
                }
            }
            else
            {
                // At speed 1 or below, the forward stream is replaced by a reverse one. The time
                // is captured before PlaybackStopSilent frees the port and sets the handle to -1.
                // PlaybackRewindDeviceDo then stores the new reverse handle in the same camera
                // data, and the Play command below uses it.
                currentTime = VideoGetTime(video);

                PlaybackStopSilent(video);
                PlaybackRewindDeviceDo(video, currentTime);

                if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.Play, 0, IntPtr.Zero))
                {
                    HandleError();
                    return;
                }
            }

        }

        /// <summary>
        /// Reverse playback runs from one year before the current time up to the current time, on the
        /// channel the forward playback asks (IP channels numbered from 1).
        /// </summary>
        private void PlaybackRewindDeviceDo(Video video, DateTime currentVideoTime)
        {
            IntPtr DvrPlaycondPtr = IntPtr.Zero;
            try
            {
                DvrTime startTime = new DvrTime();
                startTime.Set(currentVideoTime.AddYears(-1));
                DvrTime stopTime = new DvrTime();
                stopTime.Set(currentVideoTime);

                NET_DVR_PLAYCOND DvrPlaycond;
                DvrPlaycond = new NET_DVR_PLAYCOND();
                // Channel = camera number + 2 - IP starting index; for example, camera 3 with a
                // starting index of 1 gives channel 4. A negative result makes Convert.ToUInt32
                // throw OverflowException.
                DvrPlaycond.ChannelNumber = Convert.ToUInt32(video.Camera.Number + 2 - video.Camera.Device.Capabilities.IpCamerasStartingIndex);
                // true becomes stream type 1 and false becomes 0.
                DvrPlaycond.StreamType = Convert.ToByte(video.IsAlternateStream);
                DvrPlaycond.StartTime = startTime;
                DvrPlaycond.StopTime = stopTime;

                // The condition struct is copied to unmanaged memory for the SDK call and freed in
                // finally on every path. FreeHGlobal of IntPtr.Zero does nothing if the allocation
                // never ran.
                DvrPlaycondPtr = Marshal.AllocHGlobal(Marshal.SizeOf(DvrPlaycond));
                Marshal.StructureToPtr(DvrPlaycond, DvrPlaycondPtr, true);

                var cd = GetCameraData(video);
                // Reset before the new stream starts, so later waits block until this stream's
                // callback sets it again.
                cd.PlayBackResetEvent.Reset();

                cd.PlaybackHandle = HikvisionInterop.NET_DVR_PlayBackReverseByTime_V40(_userId, video.DisplayHandle, DvrPlaycondPtr);
                // A negative handle is reported, and neither IsReversePlay nor the data callback
                // is set.
                if (cd.PlaybackHandle < 0)
                {
                    HandleError("PlaybackRewind:NET_DVR_PlayBackReverseByTime_V40");
                    return;
                }
                cd.IsReversePlay = true;

                // Registering the shared callback lets OnPlayStreamCallback find this handle's
                // decoder port and signal the reset event.
                HikvisionInterop.NET_DVR_SetPlayDataCallBack(cd.PlaybackHandle, _playStreamCallBack, 0);
            }
            finally
            {
                Marshal.FreeHGlobal(DvrPlaycondPtr);
            }
        }

        /// <summary>
        /// An already paused video returns at once without firing completion. A device video that
        /// is not playing back also returns with no state change. Otherwise it waits up to 5
        /// seconds for stream data, but Pause is sent whether or not the wait succeeded.
        /// </summary>
        public override void PlaybackPause(Video video)
        {
            if (video.State == VideoState.PlaybackPaused)
            {
                return;
            }

            var cd = GetCameraData(video);

            if (video.IsLocalFilePlayback)
            {
                PlaybackPauseLocalFile(video);
            }
            else
            {
                if (!IsPlayingBack(video))
                {
                    return;
                }

                cd.PlayBackResetEvent.WaitOne(5000);

                if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.Pause, 0, IntPtr.Zero))
                {
                    HandleError("Cannot pause NET_DVR_PlayBackControl failed");
                }
            }
            SetVideoState(video, VideoState.PlaybackPaused);
            FireCommandVideoCompleted(video, Command.PlaybackPause);
        }
        
        /// <summary>
        /// An empty list throws. The first video's time is read once and every video resumes at it,
        /// which keeps them aligned. Only videos still playing back are resumed, have audio
        /// restarted and fire completion.
        /// </summary>
        public override void PlaybackResume(List<Video> videoList)
        {
            if (videoList.Count == 0)
            {
                throw new ArgumentNullException("videoList");
            }

            if (videoList[0].IsLocalFilePlayback)
            {
                PlaybackResumeLocal(videoList);
                return;
            }

            var time = VideoGetTime(videoList[0]);

            foreach (var video in videoList)
            {
                if (IsPlayingBack(video))
                {
                    PlaybackResumeDevice(video, time);
                    if (video.IsAudioInputEnabled)
                    {
                        AudioStart(video);
                    }
                    FireCommandVideoCompleted(video, Command.PlaybackResume);
                }
            }
        }

        /// <summary>
        /// The switch has a single default branch, which acts only for paused or frame-stepping
        /// videos. For those, all frame types are decoded again (type 0), and the source buffer and
        /// buffers 1 and 3 are emptied. Normal play is then requested, the stream is sought to the
        /// shared time, and Restart is sent, in that order.
        /// </summary>
        private void PlaybackResumeDevice(Video video, DateTime time)
        {
            if (!IsPlayingBack(video))
            {
                return;
            }

            var cd = GetCameraData(video);

            switch (video.State)
            {
                default:
                    if (video.State == VideoState.PlaybackPaused || video.State == VideoState.PlaybackFrameNext || video.State == VideoState.PlaybackFramePrevious)
                    {
                        if (!HikvisionInterop.PlayM4_SetDecodeFrameType(cd.StreamPlayPort, 0))
                        {
                            HandleErrorPlayM4(cd.StreamPlayPort, "Cannot PlaybackResumeDevice, PlayM4_SetDecodeFrameType failed");
                        }

                        if (!HikvisionInterop.PlayM4_ResetSourceBuffer(cd.StreamPlayPort))
                        {
                            HandleErrorPlayM4(cd.StreamPlayPort, "Cannot PlaybackResumeDevice, PlayM4_ResetSourceBuffer failed");
                        }

                        if (!HikvisionInterop.PlayM4_ResetBuffer(cd.StreamPlayPort, 1))
                        {
                            HandleErrorPlayM4(cd.StreamPlayPort, "Cannot PlaybackResumeDevice, PlayM4_ResetSourceBuffer BUF_VIDEO_SRC failed");
                        }

                        if (!HikvisionInterop.PlayM4_ResetBuffer(cd.StreamPlayPort, 3))
                        {
                            HandleErrorPlayM4(cd.StreamPlayPort, "Cannot PlaybackResumeDevice, PlayM4_ResetSourceBuffer BUF_VIDEO_RENDER failed");
                        }

                        if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(cd.PlaybackHandle, (int)PlaybackCommand.PlayNormal, IntPtr.Zero, 0, IntPtr.Zero, 0))
                        {
                            HandleError("Cannot PlaybackResumeDevice, NET_DVR_PlayBackControl failed");
                        }

                        PlaybackSeek(video, time);

                        if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(cd.PlaybackHandle, (int)PlaybackCommand.Restart, IntPtr.Zero, 0, IntPtr.Zero, 0))
                        {
                            HandleError("Cannot PlaybackResumeDevice, NET_DVR_PlayBackControl_V40 failed");
                        }

                    }
                    break;
            }           

            // Runs for every state, so the fast-forward multiplier is cleared even when nothing
            // was sent to the device.
            cd.ForwardMultiplier = 1;
        }

        /// <summary>
        /// Steps the decoder back to normal speed by calling PlayM4_Slow once per speed level. The
        /// level comes from the fast-forward multiplier when fast-forwarding and from the rewind
        /// multiplier otherwise; a level index of 3 means three Slow calls. Both multipliers are
        /// then set to 1, and the device stream itself gets no command here.
        /// </summary>
        protected void PlaybackSpeedReset(Video video, CameraData cd)
        {
            int port = 0;
            if (video.IsLocalFilePlayback)
                port = cd.FileData.LocalFilePort;
            else
                port = cd.StreamPlayPort;

            int multiplier = 1;
            if (video.State == VideoState.PlaybackFastForwarding)
                multiplier = GetFastSpeedMultiplierIndex(video, cd.ForwardMultiplier);
            else
                multiplier = GetRewindSpeedMultiplierIndex(video, cd.RewindMultiplier);

            for (int i = 0; i < multiplier; i++)
            {
                if (!HikvisionInterop.PlayM4_Slow(port))
                {
                    HandleErrorPlayM4(port, "PlaybackSpeedReset - SDK call failed" + HikvisionDriver.GetErrorMessage());
                }
            }
            cd.ForwardMultiplier = 1;
            cd.RewindMultiplier = 1;
        }

        /// <summary>
        /// Returns DateTime.MinValue when there is no camera data, or when a device video is not
        /// playing back. Local files add the decoder's played seconds to the file start time.
        /// UInt32.MaxValue counts as 0 seconds, so the result falls back to the start time. Device
        /// streams read the on-screen display time from the decoder port.
        /// </summary>
        public override DateTime PlaybackGetTime(Video video)
        {
            var cd = GetCameraData(video);
            if (cd == null)
            {
                return DateTime.MinValue;
            }

            DateTime time = DateTime.MinValue;

            if (video.IsLocalFilePlayback)
            {
                uint passedSeconds = HikvisionInterop.PlayM4_GetPlayedTime(cd.FileData.LocalFilePort);
                if (passedSeconds == UInt32.MaxValue)
                {
                    passedSeconds = 0;
                }
                return cd.FileData.StartTime.AddSeconds(passedSeconds);
            }

            if (IsPlayingBack(video))
            {
                time = GetOsdTimeInMilliseconds(cd.StreamPlayPort);
            }

            return time;
        }

        /// <summary>
        /// Reads the playback position into a 4-byte unmanaged int, which is freed in finally even
        /// after the return. A failed query is logged and gives position 0.
        /// </summary>
        protected override int GetPlaybackPosition(Video video)
        {
            var cd = GetCameraData(video);
            int position = 0;
            IntPtr playPosition = IntPtr.Zero;
            int playPositionPtrSize = Marshal.SizeOf(typeof(int));
            try
            {
                playPosition = Marshal.AllocHGlobal(playPositionPtrSize);

                if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(cd.PlaybackHandle, (int)PlaybackCommand.PositionGet, IntPtr.Zero, 0, playPosition, playPositionPtrSize))
                {
                    FireLogWarning("GetPlaybackPosition failed: " + HikvisionDriver.GetErrorMessage());
                }
                else
                {
                    position = (int)Marshal.PtrToStructure(playPosition, typeof(int));
                }
                return position;
            }
            finally
            {
                Marshal.FreeHGlobal(playPosition);
            }
        }

        /// <summary>
        /// Shows live video for each camera that has a video. When the device plays back
        /// synchronously, the break leaves only the inner loop, so one camera per list is switched
        /// before the outer loop moves to the next list.
        /// </summary>
        public virtual void PlaybackSwitchToLive()
        {
            foreach (var cameraList in _cameraData.Values)
            {
                foreach (var cd in cameraList)
                {
                    if (cd.HasVideo)
                    {
                        LiveVideoShow(cd.Video);
                        if (Device.Capabilities.PlaybackSynchronous)
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Tears down playback without firing a completion event, and returns at once when nothing
        /// is playing back. The decoder port is unhooked from metadata, then stopped, closed and
        /// freed, in that order. The data callback is cleared before the stream stops. The finally
        /// block resets the port and handle to -1 and the state to Closed, even if one of the calls
        /// threw.
        /// </summary>
        public override void PlaybackStopSilent(Video video)
        {
            if (!IsPlayingBack(video))
            {
                return;
            }

            var cd = GetCameraData(video);

            try
            {
                video.SetState(VideoState.Closing);
                if (cd.StreamPlayPort != -1)
                {
                    VehicleMetaCallbackRemove(cd.StreamPlayPort);

                    if (!HikvisionInterop.PlayM4_Stop(cd.StreamPlayPort))
                    {
                        HandleErrorPlayM4(cd.StreamPlayPort, "Cannot set PlaybackStopSilent, PlayM4_Stop failed");
                    }
                    if (!HikvisionInterop.PlayM4_CloseStream(cd.StreamPlayPort))
                    {
                        HandleErrorPlayM4(cd.StreamPlayPort, "Cannot set PlaybackStopSilent, PlayM4_CloseStream failed");
                    }
                    if (!HikvisionInterop.PlayM4_FreePort(cd.StreamPlayPort))
                    {
                        HandleErrorPlayM4(cd.StreamPlayPort, "Cannot set PlaybackStopSilent, PlayM4_FreePort failed");
                    }
                }

                if (cd.PlaybackHandle != -1)
                {
                    if (!HikvisionInterop.NET_DVR_SetPlayDataCallBack(cd.PlaybackHandle, null, 0))
                    {
                        HandleError("Cannot set PlaybackStopSilent, NET_DVR_SetPlayDataCallBack failed");
                    }

                    if (!HikvisionInterop.NET_DVR_StopPlayBack(cd.PlaybackHandle))
                    {
                        HandleError("Cannot set PlaybackStopSilent, NET_DVR_StopPlayBack failed");
                    }
                }

                DigitalZoomResetZoom(cd);
            }
            finally
            {

                cd.StreamPlayPort = -1;
                cd.PlaybackHandle = -1;
                video.SetState(VideoState.Closed);
            }
        }

        /// <summary>
        /// Delegate shape for handling one camera's vehicle metadata record.
        /// </summary>
        public delegate void ProcessGpsDatasAsyncDelegate(Camera camera, VEH_META_INFO_EX metaData);

        /// <summary>
        /// Returns without change when not playing back. Otherwise the bool sets the decode type on
        /// the local-file or stream port: 1 for key frames only, 0 for all frames. The decoder's
        /// source buffer is then emptied.
        /// </summary>
        public override void PlaybackDecodeIFrameOnly(Video video, bool iFrameOnly)
        {
            if (!IsPlayingBack(video))
            {
                return;
            }
            var cd = GetCameraData(video);

            int port;
            if (video.IsLocalFilePlayback)
            {
                port = cd.FileData.LocalFilePort;
            }
            else
            {
                port = cd.StreamPlayPort;
            }

            if (!HikvisionInterop.PlayM4_SetDecodeFrameType(port, Convert.ToInt16(iFrameOnly)))
            {
                HandleErrorPlayM4(port, "Cannot set DecodeIFrameOnly, PlayM4_SetDecodeFrameType failed");
            }

            if (!HikvisionInterop.PlayM4_ResetSourceBuffer(port))
            {
                HandleErrorPlayM4(port, "Cannot set PlayM4_ResetSourceBuffer, PlayM4_SetDecodeFrameType failed");
            }
        }

        #endregion
        #endregion
    }
}
