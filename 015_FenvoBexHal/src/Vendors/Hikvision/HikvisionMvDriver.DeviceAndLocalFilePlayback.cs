/*
 * Controls trick play (fast forward, rewind, seek, play and frame stepping) for recorded video
 * from a device and for local files opened in the player. The device paths wait on the camera's
 * PlayBackResetEvent, send NET_DVR_PlayBackControl_V40 commands to the playback handle, and reset
 * the PlayM4 buffers on the stream port. The local-file paths drive the PlayM4 player directly on
 * the file's port. The speed-change methods choose their action from the video's current state and
 * store the reached speed in the shared CameraData (ForwardMultiplier, RewindMultiplier) and in
 * video.PlaybackSpeedIndex, which later calls read back to find the next step. The list overloads
 * compute one time or played position up front, so every video in the group gets the same
 * reference point.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class HikvisionMvDriver : HikvisionNetraTvnDriver 
    {
        /// <summary>
        /// Moves one device playback to a faster forward speed, or back to normal play, depending
        /// on its current state. The time argument is the position to reseek to whenever normal
        /// play is resumed. The method returns with no effect and fires no completion if the video
        /// is not playing back, or if the event is not signalled in time.
        /// </summary>
        private void PlaybackFastForwardDevice(Video video, float speed, int numOfIFrameToSkip, DateTime time)
        {
            if (!IsPlayingBack(video))
            {
                return;
            }
            HikvisionDriver.CameraData camData = GetCameraData(video);
            // WaitOne(5000) blocks for up to 5000 ms. On timeout the method returns silently,
            // leaving the state and multipliers unchanged and firing no completion event.
            if (!camData.PlayBackResetEvent.WaitOne(5000)) // Wait for Playback Reading Thread to stop
                return;
            
            int streamPlayPort = camData.StreamPlayPort;

            // The exception text treats -1 as an invalid port. Continuing would pass it to every
            // PlayM4 call below.
            if (streamPlayPort == -1)
                throw new Exception("PlaybackFastForwardDevice failed, Invaid port number.");

            VideoState state = video.State;
            switch (state)
            {
                // From paused or frame-step, fast forward first resumes normal-speed play rather
                // than raising the speed. ForwardMultiplier is set to 1 and PlaybackSpeedIndex to
                // 0, so the next fast-forward call enters the PlaybackPlaying branch.
                case VideoState.PlaybackPaused:
                case VideoState.PlaybackFrameNext:
                    // The source buffer and both the video source and render buffers are flushed
                    // before the seek, so frames decoded at the old position are dropped before
                    // playback restarts at time.
                    if (!HikvisionInterop.PlayM4_ResetSourceBuffer(camData.StreamPlayPort)) HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackFastForwardDevice, PlayM4_ResetSourceBuffer failed");
                    if (!HikvisionInterop.PlayM4_ResetBuffer(camData.StreamPlayPort, HikvisionInterop.BUF_VIDEO_SRC)) HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackFastForwardDevice, PlayM4_ResetSourceBuffer BUF_VIDEO_SRC failed");
                    if (!HikvisionInterop.PlayM4_ResetBuffer(camData.StreamPlayPort, HikvisionInterop.BUF_VIDEO_RENDER)) HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackFastForwardDevice, PlayM4_ResetSourceBuffer BUF_VIDEO_RENDER failed");

                    PlaybackSeek(video, time);
                    // Frame skipping is set up only for a positive numOfIFrameToSkip: decode frame
                    // type 1 first, then a key frame decode level of that count. With 0 or less,
                    // the decode type is left as it was.
                    if (numOfIFrameToSkip > 0)
                    {
                        if (!HikvisionInterop.PlayM4_SetDecodeFrameType(camData.StreamPlayPort, 1)) HandleErrorPlayM4(streamPlayPort, "Cannot PlaybackFastForwardDevice, PlayM4_SetDecodeFrameType failed");
                        if (!HikvisionInterop.PlayM4_SetKeyFrameDecodeLevel(camData.StreamPlayPort, numOfIFrameToSkip)) HandleErrorPlayM4(streamPlayPort, "Cannot PlaybackFastForwardDevice, PlayM4_SetKeyFrameDeocdeLevel failed");
                    }

                    camData.ForwardMultiplier = 1;
                    video.PlaybackSpeedIndex = 0;
                    SetVideoState(video, VideoState.PlaybackPlaying);
                    break;

                // From normal play, the number of PlayFast commands comes from
                // GetFastSpeedMultiplierIndex for the requested speed. For example, an index of 2
                // sends PlayFast twice, while an index of 0 sends none but still sets the state to
                // fast-forwarding.
                case VideoState.PlaybackPlaying:
                    if (numOfIFrameToSkip > 0)
                    {
                        if (!HikvisionInterop.PlayM4_SetDecodeFrameType(streamPlayPort, 1)) HandleErrorPlayM4(streamPlayPort, "Cannot PlaybackFastForwardDevice, PlayM4_SetDecodeFrameType failed");
                        if (!HikvisionInterop.PlayM4_SetKeyFrameDecodeLevel(streamPlayPort, numOfIFrameToSkip)) HandleErrorPlayM4(streamPlayPort, "Cannot PlaybackFastForwardDevice, PlayM4_SetKeyFrameDeocdeLevel failed");
                    }

                    // -- Check to see what is the next speed level to achieve --
                    int multiplier = GetFastSpeedMultiplierIndex(video, speed);

                    for (int i = 0; i < multiplier; i++)
                    {
                        // The command carries no speed value (null buffers, zero lengths). The
                        // final speed therefore depends only on how many times it is repeated.
                        if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camData.PlaybackHandle, (int)PlaybackCommand.PlayFast, IntPtr.Zero, 0, IntPtr.Zero, 0))
                            HandleError("Cannot PlaybackFastForwardDevice, NET_DVR_PlayBackControl failed");
                    }

                    // ForwardMultiplier holds the requested speed value, not the index. Later
                    // calls compare against it to decide whether the next request is lower or
                    // higher.
                    camData.ForwardMultiplier = speed;
                    SetVideoState(video, VideoState.PlaybackFastForwarding);
                    break;

                // While fast-forwarding, a speed below the stored multiplier drops straight back
                // to normal play, and an equal or higher speed sends one more PlayFast and stores
                // the new speed. For example, at 4 a request for 2 returns to speed 1, while a
                // request for 8 sends one PlayFast and stores 8.
                case VideoState.PlaybackFastForwarding:
                    // -- If the device already fastforwarding lets convert it back to the slowest version (normal speed) --
                    if (speed < camData.ForwardMultiplier && video.State == VideoState.PlaybackFastForwarding)
                    {
                        // Decode type 0 is set before the buffers are flushed and PlayNormal is
                        // sent, so frames after the reseek are decoded as normal rather than with
                        // key-frame skipping.
                        if (!HikvisionInterop.PlayM4_SetDecodeFrameType(camData.StreamPlayPort, 0)) HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackFastForwardDevice, PlayM4_SetDecodeFrameType failed");
                        if (!HikvisionInterop.PlayM4_ResetSourceBuffer(camData.StreamPlayPort)) HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackFastForwardDevice, PlayM4_ResetSourceBuffer failed");
                        if (!HikvisionInterop.PlayM4_ResetBuffer(camData.StreamPlayPort, HikvisionInterop.BUF_VIDEO_SRC)) HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackFastForwardDevice, PlayM4_ResetSourceBuffer BUF_VIDEO_SRC failed");
                        if (!HikvisionInterop.PlayM4_ResetBuffer(camData.StreamPlayPort, HikvisionInterop.BUF_VIDEO_RENDER)) HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackFastForwardDevice, PlayM4_ResetSourceBuffer BUF_VIDEO_RENDER failed");

                        if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camData.PlaybackHandle, (int)PlaybackCommand.PlayNormal, IntPtr.Zero, 0, IntPtr.Zero, 0))
                            HandleError("Cannot PlaybackFastForwardDevice, NET_DVR_PlayBackControl failed");

                        // The seek comes after PlayNormal, so normal play restarts from the time
                        // passed in rather than from wherever the fast stream had reached.
                        PlaybackSeek(video, time);
                        camData.ForwardMultiplier = 1;
                        video.PlaybackSpeedIndex = 0;
                        SetVideoState(video, VideoState.PlaybackPlaying);
                    }
                    else
                    {
                        if (numOfIFrameToSkip > 0)
                        {
                            if (!HikvisionInterop.PlayM4_SetDecodeFrameType(camData.StreamPlayPort, 1)) HandleErrorPlayM4(streamPlayPort, "Cannot PlaybackFastForwardDevice, PlayM4_SetDecodeFrameType failed");
                            if (!HikvisionInterop.PlayM4_SetKeyFrameDecodeLevel(camData.StreamPlayPort, numOfIFrameToSkip)) HandleErrorPlayM4(streamPlayPort, "Cannot PlaybackFastForwardDevice, PlayM4_SetKeyFrameDeocdeLevel failed");
                        }

                        if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camData.PlaybackHandle, (int)PlaybackCommand.PlayFast, IntPtr.Zero, 0, IntPtr.Zero, 0))
                            HandleError("Cannot PlaybackFastForwardDevice, NET_DVR_PlayBackControl failed");

                        camData.ForwardMultiplier = speed;
                        SetVideoState(video, VideoState.PlaybackFastForwarding);
                    }
                    break;

                // While rewinding, fast forward steps the rewind speed down one entry.
                // backwardIndex is one below the index that GetRewindSpeedMultiplierIndex returns
                // for the stored RewindMultiplier. For example, index 2 gives 1, so the rewind
                // speed becomes PlaybackRewindSpeeds[1], while index 0 gives -1 and normal play is
                // restored.
                case VideoState.PlaybackRewinding:
                    int speedIndex = GetRewindSpeedMultiplierIndex(video, camData.RewindMultiplier);
                    int backwardIndex = speedIndex - 1;

                    if (backwardIndex == -1) // Play normal
                    {
                        if (!HikvisionInterop.PlayM4_SetDecodeFrameType(camData.StreamPlayPort, 0)) 
                            HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackFastForwardDevice, PlayM4_SetDecodeFrameType failed");
                        if (!HikvisionInterop.PlayM4_ResetSourceBuffer(camData.StreamPlayPort)) 
                            HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackFastForwardDevice, PlayM4_ResetSourceBuffer failed");
                        if (!HikvisionInterop.PlayM4_ResetBuffer(camData.StreamPlayPort, HikvisionInterop.BUF_VIDEO_SRC)) 
                            HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackFastForwardDevice, PlayM4_ResetSourceBuffer BUF_VIDEO_SRC failed");
                        if (!HikvisionInterop.PlayM4_ResetBuffer(camData.StreamPlayPort, HikvisionInterop.BUF_VIDEO_RENDER)) 
                            HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackFastForwardDevice, PlayM4_ResetSourceBuffer BUF_VIDEO_RENDER failed");

                        PlaybackSeek(video, time);
                        video.PlaybackSpeedIndex = 0;
                        SetVideoState(video, VideoState.PlaybackPlaying);
                    }
                    else
                    {
                        // Both RewindMultiplier and PlaybackSpeedIndex move to the entry one step
                        // lower. A single PlaySlow command matches that single step, and the state
                        // stays rewinding.
                        camData.RewindMultiplier = Capabilities.PlaybackRewindSpeeds[backwardIndex];
                        video.PlaybackSpeedIndex = backwardIndex;

                        if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camData.PlaybackHandle, (int)PlaybackCommand.PlaySlow, IntPtr.Zero, 0, IntPtr.Zero, 0)) 
                            HandleError("Cannot PlaybackFastForwardDevice, NET_DVR_PlayBackControl PlaySlow failed");

                        SetVideoState(video, VideoState.PlaybackRewinding);

                        // Reset buffer and decode type
                        if (backwardIndex == 0)
                        {
                            // When the step lands on entry 0, normal decoding is restored and the
                            // player buffers are flushed. The device is then positioned at time
                            // with SetTime and switched to PlayNormal.
                            if (!HikvisionInterop.PlayM4_SetDecodeFrameType(camData.StreamPlayPort, 0)) HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackFastForwardDevice, PlayM4_SetDecodeFrameType failed");
                            if (!HikvisionInterop.PlayM4_ResetSourceBuffer(camData.StreamPlayPort)) HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackFastForwardDevice, PlayM4_ResetSourceBuffer failed");
                            if (!HikvisionInterop.PlayM4_ResetBuffer(camData.StreamPlayPort, HikvisionInterop.BUF_VIDEO_SRC)) HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackFastForwardDevice, PlayM4_ResetSourceBuffer BUF_VIDEO_SRC failed");
                            if (!HikvisionInterop.PlayM4_ResetBuffer(camData.StreamPlayPort, HikvisionInterop.BUF_VIDEO_RENDER)) HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackFastForwardDevice, PlayM4_ResetSourceBuffer BUF_VIDEO_RENDER failed");

                            // Set back to normal frame rate
                            DvrTime startTime = new DvrTime();
                            startTime.Set(time);
                            // Marshal.SizeOf gives the unmanaged size of the DvrTime block, which
                            // is passed as the input length alongside the pointer.
                            int nInputParamSize = Marshal.SizeOf(startTime);
                            IntPtr pTrackInputPtr = IntPtr.Zero;

                            try
                            {
                                // The buffer is allocated inside the try and released in the
                                // finally, so it is freed even when HandleError throws.
                                // FreeHGlobal does nothing for IntPtr.Zero, which covers the case
                                // where the allocation itself fails.
                                pTrackInputPtr = Marshal.AllocHGlobal(Marshal.SizeOf(startTime));
                                Marshal.StructureToPtr(startTime, pTrackInputPtr, true);
                                // Passes the target time as a marshalled DvrTime block with
                                // SetTime as the command code, so the recorder gets the
                                // position to continue from before it is switched to normal speed
                                // on the next call.
                                if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camData.PlaybackHandle, (int)PlaybackCommand.SetTime, pTrackInputPtr, nInputParamSize, IntPtr.Zero, 0)) HandleError();
                            }
                            finally
                            {
                                Marshal.FreeHGlobal(pTrackInputPtr);
                            }
                            if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camData.PlaybackHandle, (int)PlaybackCommand.PlayNormal, IntPtr.Zero, 0, IntPtr.Zero, 0))
                                HandleError("Cannot PlaybackFastForwardDevice, NET_DVR_PlayBackControl_V40 failed");
                        }
                    }
                    break;

            }
            // Completion fires after any of the four handled states, and also for any other state,
            // in which the switch does nothing.
            FireCommandVideoCompleted(video, Command.PlaybackFastForward);
        }

        /// <summary>
        /// Takes a single time for the whole group from VideoGetTime, so every video in the list
        /// rewinds from the same position.
        /// </summary>
        private void PlaybackRewindDevice(List<Video> videoList, float speed, int numOfIFrameToSkip)
        {
            DateTime time = VideoGetTime(videoList);
            VideoState state = videoList[0].State;

            foreach (Video video in videoList)
            {
                PlaybackRewindDevice(video, speed, numOfIFrameToSkip, time);
            }
            
        }

        /// <summary>
        /// Starts or adjusts reverse play for one device playback. From a stopped, paused, playing
        /// or frame-step state, playback is reopened for rewind and stepped up to the requested
        /// speed. While rewinding, the speed is lowered or raised by one command. While
        /// fast-forwarding, the forward speed is stepped down one entry instead.
        /// </summary>
        private void PlaybackRewindDevice(Video video, float speed, int numOfIFrameToSkip, DateTime time)
        {
            HikvisionDriver.CameraData camData = GetCameraData(video);
            // Same 5000 ms wait as fast forward. On timeout nothing changes and no PlaybackRewind
            // completion is fired.
            if (!camData.PlayBackResetEvent.WaitOne(5000)) // Wait for Playback Reading Thread to stop
                return;

            VideoState state = video.State;


            switch (state)
            {
                case VideoState.Closed:
                case VideoState.PlaybackPaused:
                case VideoState.PlaybackPlaying:
                case VideoState.PlaybackFrameNext:
                    // The current playback is stopped silently before PlaybackRewindDeviceDo
                    // reopens it at time, so the rewind starts from a fresh playback handle. If
                    // the following Play command fails, the playback is stopped again after
                    // HandleError.
                    PlaybackStopSilent(video);
                    PlaybackRewindDeviceDo(video, time);

                    if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camData.PlaybackHandle, (int)PlaybackCommand.Play, IntPtr.Zero, 0, IntPtr.Zero, 0))
                    {
                        HandleError();
                        PlaybackStopSilent(video);
                    }

                    // The index for the requested rewind speed sets how many PlayFast commands are
                    // sent, and decode type 1 is set only when at least one is sent. For example,
                    // index 0 sends none, while index 3 sends three.
                    int index = GetRewindSpeedMultiplierIndex(video, speed);
                    if (index > 0)
                    {
                        if (!HikvisionInterop.PlayM4_SetDecodeFrameType(camData.StreamPlayPort, 1)) 
                            HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackRewindDevice, PlayM4_SetDecodeFrameType failed");
                    }
                    for (int i = 0; i < index; i++)
                    {
                        if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camData.PlaybackHandle, (int)PlaybackCommand.PlayFast, IntPtr.Zero, 0, IntPtr.Zero, 0))
                            HandleError();
                    }

                    // RewindMultiplier stores the speed value itself. PlaybackFastForwardDevice
                    // reads it back to find the entry one step lower.
                    camData.RewindMultiplier = speed;
                    SetVideoState(video, VideoState.PlaybackRewinding);
                    FireCommandVideoCompleted(video, Command.PlaybackRewind);
                    break;

                case VideoState.PlaybackRewinding:
                    // A speed below the stored rewind speed resets decoding to type 0, flushes the
                    // player buffers, positions the device at time and sends PlayNormal. An equal
                    // or higher speed sets up frame skipping when requested and sends one
                    // PlayFast. Both paths then store speed and keep the rewinding state.
                    if (speed < camData.RewindMultiplier)
                    {
                        if (!HikvisionInterop.PlayM4_SetDecodeFrameType(camData.StreamPlayPort, 0)) 
                            HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackRewindDevice, PlayM4_SetDecodeFrameType failed");
                        if (!HikvisionInterop.PlayM4_ResetSourceBuffer(camData.StreamPlayPort)) 
                            HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackRewindDevice, PlayM4_ResetSourceBuffer failed");
                        if (!HikvisionInterop.PlayM4_ResetBuffer(camData.StreamPlayPort, HikvisionInterop.BUF_VIDEO_SRC)) 
                            HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackRewindDevice, PlayM4_ResetSourceBuffer BUF_VIDEO_SRC failed");
                        if (!HikvisionInterop.PlayM4_ResetBuffer(camData.StreamPlayPort, HikvisionInterop.BUF_VIDEO_RENDER)) 
                            HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackRewindDevice, PlayM4_ResetSourceBuffer BUF_VIDEO_RENDER failed");

                        // Set back to normal frame rate
                        DvrTime startTime = new DvrTime();
                        startTime.Set(time);
                        int nInputParamSize = Marshal.SizeOf(startTime);
                        IntPtr pTrackInputPtr = IntPtr.Zero;

                        try
                        {
                            pTrackInputPtr = Marshal.AllocHGlobal(Marshal.SizeOf(startTime));
                            Marshal.StructureToPtr(startTime, pTrackInputPtr, true);

                            // SetTime receives the marshalled DvrTime block before PlayNormal, so
                            // the device resumes from time rather than from its current reverse
                            // position.
                            if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camData.PlaybackHandle, (int)PlaybackCommand.SetTime, pTrackInputPtr, nInputParamSize, IntPtr.Zero, 0))
                                HandleError();
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(pTrackInputPtr);
                        }
                        if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camData.PlaybackHandle, (int)PlaybackCommand.PlayNormal, IntPtr.Zero, 0, IntPtr.Zero, 0))
                            HandleError("Cannot PlaybackRewindDevice, NET_DVR_PlayBackControl_V40 failed");
                    }
                    else
                    {
                        if (numOfIFrameToSkip > 0)
                        {
                            if (!HikvisionInterop.PlayM4_SetDecodeFrameType(camData.StreamPlayPort, 1))
                                HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackRewindDevice, PlayM4_SetDecodeFrameType failed");
                            if (!HikvisionInterop.PlayM4_SetKeyFrameDecodeLevel(camData.StreamPlayPort, numOfIFrameToSkip))
                                HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackRewindDevice, PlayM4_SetKeyFrameDeocdeLevel failed");
                        }

                        if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camData.PlaybackHandle, (int)PlaybackCommand.PlayFast, IntPtr.Zero, 0, IntPtr.Zero, 0))
                            HandleError();
                    }

                    camData.RewindMultiplier = speed;
                    SetVideoState(video, VideoState.PlaybackRewinding);
                    FireCommandVideoCompleted(video, Command.PlaybackRewind);
                    break;

                // While fast-forwarding, rewind lowers the forward speed one entry in the
                // fast-forward table and slows the player with PlayM4_Slow. For example, an index
                // of 2 gives slowerIndex 1 and a ForwardMultiplier of
                // PlaybackFastForwardSpeeds[1].
                case VideoState.PlaybackFastForwarding:
                    int fastMultiplier = GetFastSpeedMultiplierIndex(video, camData.ForwardMultiplier);
                    int slowerIndex = fastMultiplier - 1;

                    camData.ForwardMultiplier = Capabilities.PlaybackFastForwardSpeeds[slowerIndex];
                    video.PlaybackSpeedIndex = slowerIndex;
                    if (!HikvisionInterop.PlayM4_Slow(camData.StreamPlayPort)) 
                        HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackRewindDevice, PlaybackSpeedReset - SDK call failed" + HikvisionDriver.GetErrorMessage());

                    // Reset buffer and decode type
                    if (camData.ForwardMultiplier == 1)
                    {
                        if (!HikvisionInterop.PlayM4_SetDecodeFrameType(camData.StreamPlayPort, 0)) 
                            HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackRewindDevice, PlayM4_SetDecodeFrameType failed");
                        if (!HikvisionInterop.PlayM4_ResetSourceBuffer(camData.StreamPlayPort)) 
                            HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackRewindDevice, PlayM4_ResetSourceBuffer failed");
                        if (!HikvisionInterop.PlayM4_ResetBuffer(camData.StreamPlayPort, HikvisionInterop.BUF_VIDEO_SRC)) 
                            HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackRewindDevice, PlayM4_ResetSourceBuffer BUF_VIDEO_SRC failed");
                        if (!HikvisionInterop.PlayM4_ResetBuffer(camData.StreamPlayPort, HikvisionInterop.BUF_VIDEO_RENDER)) 
                            HandleErrorPlayM4(camData.StreamPlayPort, "Cannot PlaybackRewindDevice, PlayM4_ResetSourceBuffer BUF_VIDEO_RENDER failed");

                        PlaybackSeek(video, time);
                        video.PlaybackSpeedIndex = 0;
                        SetVideoState(video, VideoState.PlaybackPlaying);
                    }
                    else
                    {
                        SetVideoState(video, VideoState.PlaybackFastForwarding);
                    }
                    FireCommandVideoCompleted(video, Command.PlaybackRewind);
                    break;

            }
        }


        /// <summary>
        /// For local file playback with open file data, the watermark entry keyed by the file's
        /// port is removed before the base close runs, so the map keeps no entry for a port whose
        /// file is closed.
        /// </summary>
        public override void VideoClose(Video video)
        {
            if (video.IsLocalFilePlayback)
            {
                HikvisionDriver.CameraData camData = GetCameraData(video.Camera);
                if (camData.FileData != null)
                {
                    _watermarkInfoMap.Remove(camData.FileData.LocalFilePort);
                }
            }
            base.VideoClose(video);
        }
        /// <summary>
        /// Seeks every video in the list to the same time, one after another.
        /// </summary>
        protected void PlaybackSeekLocalFile(List<Video> videoList, DateTime time)
        {
            foreach (Video video in videoList)
            {
                PlaybackSeekLocalFile(video, time);
            }
        }

        /// <summary>
        /// Converts time into a PLAYM4_SYSTEM_TIME, marshals it to unmanaged memory and asks the
        /// player to jump to that time on the file's port. A failure does not throw. It fires a
        /// PlaybackSeek failure with the localized message, followed by the error detail in
        /// parentheses when that detail is not empty.
        /// </summary>
        private void PlaybackSeekLocalFile(Video video, DateTime time)
        {
            PLAYM4_SYSTEM_TIME sysTime = new PLAYM4_SYSTEM_TIME();
            // Each DateTime component is copied one to one with no offset, so the month stays 1 to
            // 12 and the milliseconds stay 0 to 999.
            sysTime.dwYear = time.Year;
            sysTime.dwMon = time.Month;
            sysTime.dwDay = time.Day;
            sysTime.dwHour = time.Hour;
            sysTime.dwMin = time.Minute;
            sysTime.dwSec = time.Second;
            sysTime.dwMs = time.Millisecond;

            System.IntPtr systemTimePtr = System.IntPtr.Zero;
                
            try
            {
                // The allocation sits inside the try, so the finally frees it on every exit,
                // including a throw from GetCameraData or PlaybackPlay.
                systemTimePtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(Marshal.SizeOf(typeof(PLAYM4_SYSTEM_TIME)));
                System.Runtime.InteropServices.Marshal.StructureToPtr(sysTime, systemTimePtr, true);
 
                HikvisionDriver.CameraData camData = GetCameraData(video);

                // The seek below reads camData.FileData after this call, so the file data has to
                // be present by then.
                if (camData.FileData == null)
                {
                    PlaybackPlay(video);
                }
                if (!HikvisionInterop.PlayM4_SetPlayedGlobalTimeEx(camData.FileData.LocalFilePort, systemTimePtr))
                {
                    string message = string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageCannotSeek), time);
                    string detail = HikvisionDriver.GetErrorMessage();
                    if (!string.IsNullOrEmpty(detail))
                    {
                        message += string.Format(" ({0})", detail);
                    }
                    FireCommandVideoFailed(camData.Video, Command.PlaybackSeek, message);
                }
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(systemTimePtr);
            }

        }
        /// <summary>
        /// Opens the local file on first use, then on its port sets sync group 0, starts sound, and
        /// starts play into the video's display handle. The video is then marked playing with
        /// reverse play cleared, and the video's audio input flag is applied again.
        /// </summary>
        private void PlaybackPlayLocalFile(Video video)
        {
            HikvisionDriver.CameraData camData = GetCameraData(video);

            if (camData.FileData == null)
            {
                PlaybackLocalFileOpen(video);
            }
            
            // The port is read only after the optional open, so a first play uses the port that
            // PlaybackLocalFileOpen set up.
            int port = camData.FileData.LocalFilePort;

            // Set audio port
            if (!HikvisionInterop.PlayM4_SetSycGroup(port, 0)) 
                HandleErrorPlayM4(port, "Cannot PlaybackPlayLocalFile, PlayM4_SetSycGroup failed");
            if (!HikvisionInterop.PlayM4_PlaySound(port)) 
                HandleErrorPlayM4(port, "Cannot PlaybackPlayLocalFile, PlayM4_PlaySound failed");
            if (!HikvisionInterop.PlayM4_Play(port, video.DisplayHandle)) 
                HandleErrorPlayM4(port, "Cannot PlaybackPlayLocalFile, PlayM4_Play failed");
            
            SetVideoState(video, VideoState.PlaybackPlaying);
            camData.IsReversePlay = false;
            AudioInputEnable(video, video.IsAudioInputEnabled);
        }
        
        /// <summary>
        /// Reads the played time once from the first video's port and passes the same position to
        /// every video. The list must be non-empty, and its first video must already have file
        /// data.
        /// </summary>
        protected void PlaybackFastForwardLocalFile(System.Collections.Generic.List<Video> videos, float speed, int numOfIFrameToSkip)
        {
            HikvisionDriver.CameraData camData = GetCameraData(videos[0]);
            int currentPos = (int)HikvisionInterop.PlayM4_GetPlayedTimeEx(camData.FileData.LocalFilePort);
            foreach (Video video in videos)
            {
                PlaybackFastForwardLocalFile(video, speed, numOfIFrameToSkip, currentPos);
            }
        }

        /// <summary>
        /// Changes one local file playback's forward speed according to its state. currentPos is
        /// the group's played position, captured before any video changed, and is used when the
        /// player is reset back to normal speed.
        /// </summary>
        protected void PlaybackFastForwardLocalFile(Video video, float speed, int numOfIFrameToSkip, int currentPos)
        {
            HikvisionDriver.CameraData camData = GetCameraData(video);
            int port = camData.FileData.LocalFilePort;


            VideoState state = video.State;
            switch (state)
            {
                // From paused or frame-step, normal decoding is restored, the buffers are flushed,
                // the file is reseeked to the video's current time and PlayM4_Play resumes at
                // normal speed with speed index 0.
                case VideoState.PlaybackPaused:
                case VideoState.PlaybackFrameNext:
                    if (!HikvisionInterop.PlayM4_SetDecodeFrameType(port, 0)) HandleErrorPlayM4(port, "Cannot PlaybackFastForwardLocalFile, PlayM4_SetDecodeFrameType failed");
                    if (!HikvisionInterop.PlayM4_ResetSourceBuffer(port)) HandleErrorPlayM4(port, "Cannot PlaybackFastForwardLocalFile, PlayM4_ResetSourceBuffer failed");
                    if (!HikvisionInterop.PlayM4_ResetBuffer(port, HikvisionInterop.BUF_VIDEO_SRC)) HandleErrorPlayM4(port, "Cannot PlaybackFastForwardLocalFile, PlayM4_ResetSourceBuffer BUF_VIDEO_SRC failed");
                    if (!HikvisionInterop.PlayM4_ResetBuffer(port, HikvisionInterop.BUF_VIDEO_RENDER)) HandleErrorPlayM4(port, "Cannot PlaybackFastForwardLocalFile, PlayM4_ResetSourceBuffer BUF_VIDEO_RENDER failed");

                    DateTime time = VideoGetTime(video);
                    PlaybackSeekLocalFile(video, time);
                    if (!HikvisionInterop.PlayM4_Play(port, video.DisplayHandle)) HandleErrorPlayM4(port, "Cannot PlaybackFastForwardLocal, PlayM4_Play failed");

                    video.PlaybackSpeedIndex = 0;
                    SetVideoState(video, VideoState.PlaybackPlaying);
                    break;

                case VideoState.PlaybackPlaying:
                    if (numOfIFrameToSkip > 0)
                    {
                        if (!HikvisionInterop.PlayM4_SetDecodeFrameType(port, 1)) HandleErrorPlayM4(port, "Cannot PlaybackFastForwardLocal, PlayM4_SetDecodeFrameType failed");
                        if (!HikvisionInterop.PlayM4_SetKeyFrameDecodeLevel(port, numOfIFrameToSkip)) HandleErrorPlayM4(port, "Cannot PlaybackFastForwardLocal, PlayM4_SetKeyFrameDeocdeLevel failed");
                    }
                    float indexSpeed = video.Camera.Device.Capabilities.PlaybackFastForwardSpeeds[video.PlaybackSpeedIndex];
                    float oldMultiplier = camData.ForwardMultiplier;
                    float diff = indexSpeed / oldMultiplier;

                    // PlayM4_Fast is called once per step of the index for the requested speed.
                    // For example, index 3 calls it three times and index 0 not at all, while the
                    // state still becomes fast-forwarding.
                    int multiplier = GetFastSpeedMultiplierIndex(video, speed);

                    for (int i = 0; i < multiplier; i++)
                    {
                        if (!HikvisionInterop.PlayM4_Fast(port)) HandleErrorPlayM4(port, "Cannot PlaybackFastForwardLocal, PlayM4_Fast failed");
                    }

                    SetForwardMultiplierAndVideoState(video, speed, camData);
                    SetVideoState(video, VideoState.PlaybackFastForwarding);
                    break;

                // While rewinding, fast forward steps the rewind speed down. Index 0 is normal
                // speed, so PlayM4_Play resumes play instead of slowing the player. Otherwise
                // RewindMultiplier takes the entry one below, PlayM4_Slow is called once, and at
                // index 1 the player is reset to currentPos. For example, index 3 gives
                // PlaybackRewindSpeeds[2], and PlaybackSpeedIndex is set to 3.
                case VideoState.PlaybackRewinding:
                    int backwardMultiplier = GetRewindSpeedMultiplierIndex(video, camData.RewindMultiplier);
                    if (backwardMultiplier == 0) // Normal speed, don't use slow
                    {
                        if (!HikvisionInterop.PlayM4_Play(port, video.DisplayHandle)) HandleErrorPlayM4(port, "Cannot PlaybackFastForwardLocal, PlayM4_Play failed");
                        video.PlaybackSpeedIndex = 0;
                        SetVideoState(video, VideoState.PlaybackPlaying);
                    }
                    else
                    {
                        camData.RewindMultiplier = Capabilities.PlaybackRewindSpeeds[backwardMultiplier - 1];
                        video.PlaybackSpeedIndex = backwardMultiplier;
                        if (!HikvisionInterop.PlayM4_Slow(port)) HandleErrorPlayM4(port, "Cannot PlaybackFastForwardLocal, PlaybackSpeedReset - SDK call failed" + HikvisionDriver.GetErrorMessage());

                        SetVideoState(video, VideoState.PlaybackRewinding);
                        // Reset buffer and decode type
                        if (backwardMultiplier == 1)
                        {
                            ResetVideoLocalFile(port, currentPos);
                        }
                    }
                    break;

                // A request equal to the stored multiplier changes nothing, though completion
                // still fires. A lower speed returns to normal play at currentPos with a
                // multiplier of 1. A higher speed calls PlayM4_Fast once and stores the new speed.
                case VideoState.PlaybackFastForwarding:
                    if (speed != camData.ForwardMultiplier)
                    {
                        // A lower speed returns to normal play
                        if (speed < camData.ForwardMultiplier && video.State == VideoState.PlaybackFastForwarding)
                        {
                            if (!HikvisionInterop.PlayM4_Play(port, video.DisplayHandle)) HandleErrorPlayM4(port, "Cannot PlaybackFastForwardLocal, PlayM4_Play failed");
                            // The reset uses the position captured by the list overload, so every
                            // video in the group returns to normal play at the same point.
                            ResetVideoLocalFile(port, currentPos);
                            camData.ForwardMultiplier = 1f;
                            SetVideoState(video, VideoState.PlaybackPlaying);
                        }
                        else
                        {
                            if (!HikvisionInterop.PlayM4_Fast(port)) HandleErrorPlayM4(port, "Cannot PlaybackFastForwardLocal, PlayM4_Fast failed");
                            SetForwardMultiplierAndVideoState(video, speed, camData);
                            SetVideoState(video, VideoState.PlaybackFastForwarding);
                        }
                    }
                    break;
            }
            // Completion fires after every state, including states the switch does not handle.
            FireCommandVideoCompleted(video, Command.PlaybackFastForward);
        }
        /// <summary>
        /// Steps one frame forward in a local file. A paused or frame-stepped video that was sped
        /// up or playing in reverse first gets normal decoding, flushed buffers, a reseek to its
        /// current time and a multiplier of 1. A reverse one is also restarted with forward
        /// PlayM4_Play. Other states step directly.
        /// </summary>
        protected void PlaybackFrameNextLocalFile(Video video)
        {
            HikvisionDriver.CameraData camData = GetCameraData(video);
            int port = camData.FileData.LocalFilePort;
            VideoState state = video.State;
            if (state == VideoState.PlaybackPaused || state == VideoState.PlaybackFrameNext)
            {
                // A multiplier above 1 or the reverse flag means frames from the earlier speed or
                // direction may still be buffered. Without the reset, the next single step could
                // show one of those frames.
                if (camData.ForwardMultiplier > 1f || camData.IsReversePlay)
                {
                    if (!HikvisionInterop.PlayM4_SetDecodeFrameType(port, 0)) HandleErrorPlayM4(port, "Cannot PlaybackFrameNextLocalFile, PlayM4_SetDecodeFrameType failed");
                    if (!HikvisionInterop.PlayM4_ResetSourceBuffer(port)) HandleErrorPlayM4(port, "Cannot PlaybackFrameNextLocalFile, PlayM4_ResetSourceBuffer failed");
                    if (!HikvisionInterop.PlayM4_ResetBuffer(port, HikvisionInterop.BUF_VIDEO_SRC)) HandleErrorPlayM4(port, "Cannot PlaybackFrameNextLocalFile, PlayM4_ResetSourceBuffer BUF_VIDEO_SRC failed");
                    if (!HikvisionInterop.PlayM4_ResetBuffer(port, HikvisionInterop.BUF_VIDEO_RENDER)) HandleErrorPlayM4(port, "Cannot PlaybackFrameNextLocalFile, PlayM4_ResetSourceBuffer BUF_VIDEO_RENDER failed");
                    
                    DateTime time = VideoGetTime(video);
                    PlaybackSeekLocalFile(video, time);

                    camData.ForwardMultiplier = 1f;
                    if (camData.IsReversePlay)
                    {
                        if (!HikvisionInterop.PlayM4_Play(port, video.DisplayHandle)) HandleErrorPlayM4(port, "Cannot PlaybackFrameNextLocalFile, PlayM4_Play failed");
                        camData.IsReversePlay = false;
                    }
                }
            }

            // A failed single-frame step only logs a warning. The state still becomes frame-next
            // and completion still fires.
            if (!HikvisionInterop.PlayM4_OneByOne(camData.FileData.LocalFilePort))
                FireLogWarning(string.Format("SDK call failed. SDK Error message: {0}", HikvisionDriver.GetErrorMessage()));

            SetVideoState(video, VideoState.PlaybackFrameNext);
            FireCommandVideoCompleted(video, Command.PlaybackFrameNext);
        }

        /// <summary>
        /// Reads the played time once from the first video's port, so every video rewinds relative
        /// to the same position. A PlaybackRewind completion is fired after each per-video call.
        /// </summary>
        protected void PlaybackRewindLocalFile(System.Collections.Generic.List<Video> videoList, float speed, int numOfIFrameToSkip)
        {
            HikvisionDriver.CameraData camData = GetCameraData(videoList[0]);
            int currentPos = (int)HikvisionInterop.PlayM4_GetPlayedTimeEx(camData.FileData.LocalFilePort);
            foreach (Video video in videoList)
            {
                PlaybackRewindLocalFile(video, speed, numOfIFrameToSkip, currentPos);
                FireCommandVideoCompleted(video, Command.PlaybackRewind);
            }
        }

    }
}
