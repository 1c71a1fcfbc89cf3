/*
 * Drives recorded-video transport (play, pause, resume, slow and fast speeds, single-frame steps,
 * seeking by time) and pan, tilt, zoom and iris control for the Hikvision driver. Each transport
 * command branches on the video: a local file goes through PlayM4_* calls on a decoder port opened
 * by PlaybackLocalFileOpen, and device playback goes through NET_DVR_PlayBackControl on a handle
 * that DoSeekForRange_V40 obtains. Per-camera state lives in CameraData: ForwardMultiplier records
 * the current speed, and PlaybackHandle, LiveHandle and FileData identify the SDK session. The SDK
 * changes speed one step per call, so speed resets count their calls from the index of the current
 * multiplier in the device's capability speed tables. Most commands end by setting the video state
 * and firing a completion event, while PTZ commands fall back to digital-zoom emulation when the
 * camera cannot be driven directly.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VWMobCamControllerLib;
using System.Net.NetworkInformation;
using System.Management;
using System.Threading;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Linq;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class HikvisionDriver : DeviceDriver
    {
        #region Download Files

        /// <summary>
        /// Returns playback to x1 and running. For a local file it walks the speed back one SDK
        /// step at a time and then plays on the display handle. For device playback it handles fast
        /// forward with a single PlayNormal; from any other state it resets speed and then sends
        /// PlayNormal followed by Restart.
        /// </summary>
        public override void PlaybackResume(Video video)
        {
            video.IsAlternateStream = false;
            CameraData cd = GetCameraData(video);
            if (video.IsLocalFilePlayback)
            {
                // Each pass of the loop below issues one slow or fast call and moves
                // ForwardMultiplier to the previous entry of the matching table. For example, with
                // a fast-forward table of {1, 2, 4} and multiplier 4, the index is 2, so the
                // multiplier becomes table[1] = 2, then table[0] = 1, and the loop ends after two
                // PlayM4_Slow calls.
                int localFilePort = cd.FileData.LocalFilePort;
                // Reset the playback speed:
                while(cd.ForwardMultiplier != 1)
                {
                    // Multipliers above 1 are looked up in the fast-forward table and those below
                    // 1 in the slow (PlaybackPlaySpeeds) table.
                    if(cd.ForwardMultiplier > 1)
                    {
                        HikvisionInterop.PlayM4_Slow(localFilePort);
                        // Relies on the current multiplier being an entry of the table past its
                        // first slot: the lookup returns 0 for an absent value, and 0 - 1 is not a
                        // valid index.
                        cd.ForwardMultiplier = 
                            video.Camera.Device.Capabilities.PlaybackFastForwardSpeeds
                            [GetFastSpeedMultiplierIndex(video, cd.ForwardMultiplier) - 1];
                    }
                    else if(cd.ForwardMultiplier < 1)
                    {
                        HikvisionInterop.PlayM4_Fast(localFilePort);
                        cd.ForwardMultiplier = 
                            video.Camera.Device.Capabilities.PlaybackPlaySpeeds
                            [GetSlowSpeedMultiplierIndex(video, cd.ForwardMultiplier) - 1];
                    }
                }

                // Resume playback:
                if (!HikvisionInterop.PlayM4_Play(localFilePort, video.DisplayHandle))
                {
                    // Returns before the state change, so the video keeps its previous state while
                    // ForwardMultiplier is already 1.
                    HandleError("SDK call failed: PlayM4_Play");
                    return;
                }
            }
            else
            {
                if (video.State == VideoState.PlaybackFastForwarding)
                {
                    // The result of this call is not checked; state and multiplier are updated
                    // whether it succeeds or not.
                    HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.PlayNormal, 0, IntPtr.Zero);
                    cd.ForwardMultiplier = 1;
                    SetVideoState(video, VideoState.PlaybackPlaying);
                    FireCommandVideoCompleted(video, Command.PlaybackResume);
                    return;
                }
                else if (video.State == VideoState.PlaybackPaused
                    || video.State == VideoState.PlaybackFrameNext)
                {
                    // Undoes the fast-forward steps recorded in ForwardMultiplier with PlaySlow
                    // calls before the normal-play and restart commands below.
                    PlaybackSpeedReset(video, cd);
                }

                if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.PlayNormal, 0, IntPtr.Zero))
                {
                    HandleError("Playback PlayNormal - ");
                    return;
                }

                // Restart follows PlayNormal; if either fails the method returns without changing
                // state or firing the completion event.
                if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.Restart, 0, IntPtr.Zero))
                {
                    HandleError("Playback Restart - ");
                    return;
                }

                cd.ForwardMultiplier = 1;
            }
            SetVideoState(video, VideoState.PlaybackPlaying);
            FireCommandVideoCompleted(video, Command.PlaybackResume);
        }

        /// <summary>
        /// Sends one PlaySlow per step that the current multiplier sits above the start of the
        /// fast-forward table, then records x1. With the multiplier at index 2 that is two PlaySlow
        /// calls. Failed calls are only logged, and an unlisted multiplier (index 0) sends nothing
        /// but still sets the multiplier to 1.
        /// </summary>
        void PlaybackSpeedReset(Video video, CameraData cd)
        {
            // Acts only from the paused and frame-step states, so callers in other states leave
            // the speed untouched.
            if (video.State != VideoState.PlaybackPaused
                && video.State != VideoState.PlaybackFrameNext)
            {
                return;
            }

            int multiplierIndex = GetFastSpeedMultiplierIndex(video, cd.ForwardMultiplier);

            // Reset playback speed to x1.
            for (int i = 0; i < multiplierIndex; i++)
            {
                if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.PlaySlow, 0, IntPtr.Zero))
                {
                    FireLogWarning("PlaybackSpeedReset - SDK call failed" + GetErrorMessage());
                }
            }
            cd.ForwardMultiplier = 1;
        }

        /// <summary>
        /// Searches the camera's device's capabilities for the speed multiplier that equals the currentSpeed.
        /// 
        /// Returns the index from the Device's Capabilities.PlaybackSpeed multipliers.
        /// 
        /// If not found, returns 0.
        /// </summary>
        /// <param name="video"></param>
        /// <param name="currentSpeed"></param>
        /// <returns></returns>
        protected int GetSlowSpeedMultiplierIndex(Video video, float currentSpeed)
        {
            // Matches by exact float equality, so only values taken from the same table match. A
            // result of 0 means either the first entry or no match, and callers cannot tell the
            // two apart.
            for (int i = 0; i < video.Camera.Device.Capabilities.PlaybackPlaySpeeds.Length; i++)
            {
                if (currentSpeed == video.Camera.Device.Capabilities.PlaybackPlaySpeeds[i])
                {
                    return i;
                }
            }
            return 0;
        }

        protected int GetFastSpeedMultiplierIndex(Video video, float currentSpeed)
        {
            // Same search as the slow-speed lookup, over PlaybackFastForwardSpeeds; 0 again covers
            // both the first entry and no match.
            for (int i = 0; i < video.Camera.Device.Capabilities.PlaybackFastForwardSpeeds.Length; i++)
            {
                if (currentSpeed == video.Camera.Device.Capabilities.PlaybackFastForwardSpeeds[i])
                {
                    return i;
                }
            }
            return 0;
        }

        protected int GetRewindSpeedMultiplierIndex(Video video, float currentSpeed)
        {
            // Same search over PlaybackRewindSpeeds, with the same meaning for 0.
            for (int i = 0; i < video.Camera.Device.Capabilities.PlaybackRewindSpeeds.Length; i++)
            {
                if (currentSpeed == video.Camera.Device.Capabilities.PlaybackRewindSpeeds[i])
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Ends device playback without firing a command-completed event, only the close event.
        /// </summary>
        public virtual void PlaybackStopSilent(Video video)
        {
            if (!IsPlayingBack(video))
            {
                return;
            }
            CameraData cd = GetCameraData(video);

            try
            {
                // A failed stop throws, which skips the zoom reset, but the finally block still
                // clears the handle, marks the video Closed and fires the close event before the
                // exception propagates.
                if (!HikvisionInterop.NET_DVR_StopPlayBack(cd.PlaybackHandle))
                {
                    throw new Exception("SDK call failed");
                }

                DigitalZoomResetZoom(cd);
            }
            finally
            {
                // Setting INVALID_HANDLE makes later handle checks in the other transport methods
                // treat this camera as not playing back.
                cd.PlaybackHandle = HikvisionInterop.INVALID_HANDLE;
                SetVideoState(video, VideoState.Closed);
                FireVideoClosed(video, ConnectionType.Playback);
            }
        }

        /// <summary>
        /// Pauses a local file with pause = 1 on its port, or pauses device playback through its
        /// handle, then reports Paused.
        /// </summary>
        public override void PlaybackPause(Video video)
        {
            video.IsAlternateStream = false;
            CameraData cd = GetCameraData(video);
            if (video.IsLocalFilePlayback)
            {
                HikvisionInterop.PlayM4_Pause(cd.FileData.LocalFilePort, pause: 1 /* TRUE */);
            }
            else
            {
                // Without a playback handle the method returns before any state change or event.
                if (cd.PlaybackHandle < 0)
                {
                    return;
                }

                // Make sure this camera is attached to a device.
                if (GetPlaybackPosition(video) < HikvisionInterop.PLAYBACK_FOR_RECORDED_MEDIA_RECORDED_FILE_END)
                {
                    if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.Pause, 0, IntPtr.Zero))
                    {
                        HandleError("Play Pause - ");
                    }
                }
            }
            SetVideoState(video, VideoState.PlaybackPaused);
            FireCommandVideoCompleted(video, Command.PlaybackPause);
        }

        /// <summary>
        /// Starts or continues normal playback. After success it also reapplies audio input, POS
        /// text and analytics display, which the other transport commands do not do.
        /// </summary>
        public override void PlaybackPlay(Video video)
        {
            video.IsAlternateStream = false;
            CameraData cd = GetCameraData(video);
            if (video.IsLocalFilePlayback)
            {
                int port = cd.FileData.LocalFilePort;
                HikvisionInterop.PlayM4_PlaySound(port);
                bool result = HikvisionInterop.PlayM4_Play(port, video.DisplayHandle);
                // The background image is cleared before the result is checked, so it is gone even
                // if playback fails to start.
                cd.Video.DrawingSurface.BackgroundImage = null;
                if (!result)
                {
                    HandleError("SDK call failed: PlayM4_Play");
                    return;
                }
            }
            else
            {
                // Live video and a missing handle both return silently, with no state change or
                // event.
                if (IsLive(video))
                {
                    return;
                }

                if (cd.PlaybackHandle < 0)
                {
                    return;
                }

                // Needs to be 'reset to normal' before the play command.
                if (cd.ForwardMultiplier > 1
                    && !HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.PlayNormal, 0, IntPtr.Zero))
                {
                    HandleError();
                }

                // PlayNormal above x1 has already been sent; its failure is reported but does not
                // stop this Play command.
                bool playCommand = HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.Play, 0, IntPtr.Zero);
                cd.Video.DrawingSurface.BackgroundImage = null;
                if (!playCommand)
                {
                    HandleError();
                    return;
                }

                // The local-file branch does not touch ForwardMultiplier; only device playback is
                // reset to 1 here.
                cd.ForwardMultiplier = 1;
            }

            SetVideoState(video, VideoState.PlaybackPlaying);

            // Reapplies the video's own audio setting to the playback session that has just
            // started.
            AudioInputEnable(video, video.IsAudioInputEnabled);

            if(cd.PosTextMode != PosMode.Disabled)
            {
                ShowPosText(cd);
            }

            HandleAnalyticsDisplayRule(cd);

            FireCommandVideoCompleted(video, Command.PlaybackPlay);
        }

        /// <summary>
        /// Steps playback toward slower speeds, one SDK step per call. A request faster than the
        /// current multiplier is treated as going back to x1 instead of a speed change.
        /// </summary>
        public override void PlaybackPlay(Video video, float speed)
        {
            video.IsAlternateStream = false;
            CameraData cd = GetCameraData(video);
            if (video.IsLocalFilePlayback)
            {
                int port = cd.FileData.LocalFilePort;
                // For a local file, a target above the current multiplier or below
                // _minSlowForwardSpeed undoes every slow step and returns at x1 without a
                // completion event. For example, a multiplier at index 2 of the slow table gives
                // two PlayM4_Fast calls.
                if (speed > cd.ForwardMultiplier || speed < _minSlowForwardSpeed)
                {
                    int multiplierIndex = GetSlowSpeedMultiplierIndex(video, cd.ForwardMultiplier);
                    for (int i = 0; i < multiplierIndex; i++)
                    {
                        HikvisionInterop.PlayM4_Fast(port);
                    }
                    cd.ForwardMultiplier = 1;
                    SetVideoState(video, VideoState.PlaybackPlaying);
                    return;
                }
                // Otherwise exactly one slow step is taken, whatever value speed has; the
                // multiplier is updated further down.
                HikvisionInterop.PlayM4_Slow(port);
            }
            else
            {
                if (cd.PlaybackHandle < 0)
                {
                    return;
                }
                // Make sure this camera is attached to a device (new age DVR).
                if (GetPlaybackPosition(video) < HikvisionInterop.PLAYBACK_FOR_RECORDED_MEDIA_RECORDED_FILE_END)
                {
                    // Device playback: a faster request goes straight back to x1 with PlayNormal,
                    // while anything else sends one PlaySlow and records the requested speed.
                    if (speed > cd.ForwardMultiplier)
                    {
                        if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.PlayNormal, 0, IntPtr.Zero))
                        {
                            HandleError();
                            return;
                        }
                        cd.ForwardMultiplier = 1;
                        SetVideoState(video, VideoState.PlaybackPlaying);
                        FireCommandVideoCompleted(video, Command.PlaybackPlay);
                        return;
                    }
                    else if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.PlaySlow, 0, IntPtr.Zero))
                    {
                        HandleError();
                        return;
                    }
                    cd.ForwardMultiplier = speed;
                }
                else
                {
                    // Once the position has reached the end-of-recording value, the video is
                    // switched to live view and no completion event fires.
                    LiveVideoShow(video);
                    return;
                }
            }

            // HKV has only 1 level of fast forward 
            // so the speed level just has to be correct for the device
            if (cd.ForwardMultiplier > 1)
            {
                // Reached while the multiplier is still in fast forward; one slow step moves it
                // down one fast-forward entry. With a table of {1, 2, 4} and multiplier 2 it
                // becomes 1 and the state Playing; from 4 it becomes 2 and stays FastForwarding.
                cd.ForwardMultiplier = video.Camera.Device.Capabilities.PlaybackFastForwardSpeeds
                    [GetFastSpeedMultiplierIndex(video, cd.ForwardMultiplier) - 1];
                if (cd.ForwardMultiplier == 1)
                {
                    SetVideoState(video, VideoState.PlaybackPlaying);
                }
                else
                {
                    SetVideoState(video, VideoState.PlaybackFastForwarding);
                }
                
            }
            else
            {
                // At or below x1 the requested speed is stored as given.
                cd.ForwardMultiplier = speed;
                SetVideoState(video, VideoState.PlaybackPlaying);
            }

            FireCommandVideoCompleted(video, Command.PlaybackPlay);
        }
        
        /// <summary>
        /// Raises playback speed by one SDK step per call, or drops back to x1 when the request is
        /// slower than the current fast-forward speed. The final multiplier and state are set by
        /// SetForwardMultiplierAndVideoState.
        /// </summary>
        public override void PlaybackFastForward(Video video, float speed)
        {
            // A device with a single playback stream cannot play the alternate stream, so the flag
            // is cleared.
            if (video.Camera.Device.Capabilities.PlaybackStreams == 1)
            {
                video.IsAlternateStream = false;
            }
            CameraData cd = GetCameraData(video);

            if (video.IsLocalFilePlayback)
            {
                int port = cd.FileData.LocalFilePort;

                // A local file asked for less than the current multiplier, or for more than
                // _maxFastForwardRewindSpeed, is returned to x1 with one PlayM4_Slow per
                // fast-forward step and no completion event. In the frame-step state this reset is
                // skipped and a fast step is taken instead.
                if (speed < cd.ForwardMultiplier || speed > _maxFastForwardRewindSpeed)
                {
                    // With local file playback speed can be reset with a play command only in 
                    // the fast forward (multiplier>1) state and if going slower than multiplier == 1 speed.
                    if (video.State != VideoState.PlaybackFrameNext)
                    {
                        int multiplierIndex = GetFastSpeedMultiplierIndex(video, cd.ForwardMultiplier);
                        for (int i = 0; i < multiplierIndex; i++)
                        {
                            HikvisionInterop.PlayM4_Slow(port);
                        }
                        cd.ForwardMultiplier = 1;
                        SetVideoState(video, VideoState.PlaybackPlaying);
                        return;
                    }
                }
                // Any slow-motion steps are undone first, so the single PlayM4_Fast below starts
                // from x1.
                if (cd.ForwardMultiplier < 1)
                {
                    int multiplierIndex = GetSlowSpeedMultiplierIndex(video, cd.ForwardMultiplier);
                    for (int i = 0; i < multiplierIndex; i++)
                    {
                        HikvisionInterop.PlayM4_Fast(port);
                    }
                    cd.ForwardMultiplier = 1;
                }
                HikvisionInterop.PlayM4_Fast(port);
            }
            else
            {
                if (cd.PlaybackHandle < 0)
                {
                    return;
                }
                // Make sure this camera is attached to a device.
                if (GetPlaybackPosition(video) < HikvisionInterop.PLAYBACK_FOR_RECORDED_MEDIA_RECORDED_FILE_END)
                {
                    // From paused or frame-step, the speed reset and Restart resume running
                    // playback before the PlayFast below; the Restart result is not checked.
                    if (video.State == VideoState.PlaybackPaused
                        || video.State == VideoState.PlaybackFrameNext)
                    {
                        PlaybackSpeedReset(video, cd);
                        // Reset speed back up to one.
                        HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.Restart, 0, IntPtr.Zero);
                        // Blocks the calling thread for 50 ms between Restart and PlayFast.
                        Thread.Sleep(50);
                    }
                    else
                    {
                        // Lowering the speed while fast forwarding ends at x1 through PlayNormal
                        // rather than stepping down, and returns early with its own completion
                        // event.
                        if (speed < cd.ForwardMultiplier &&
                            video.State == VideoState.PlaybackFastForwarding)
                        {
                            if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.PlayNormal, 0, IntPtr.Zero))
                            {
                                HandleError("PlaybackFastForward -");
                                return;
                            }
                            cd.ForwardMultiplier = 1;
                            SetVideoState(video, VideoState.PlaybackPlaying);
                            FireCommandVideoCompleted(video, Command.PlaybackFastForward);
                            return;
                        }
                        else if (cd.ForwardMultiplier < 1)
                        {
                            // Slow motion is cleared with PlayNormal so that the PlayFast below
                            // starts from x1.
                            if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.PlayNormal, 0, IntPtr.Zero))
                            {
                                HandleError("PlaybackFastForward -");
                                return;
                            }
                            cd.ForwardMultiplier = 1;
                        }
                    }

                    // A failed PlayFast is only logged; the multiplier and state are still updated
                    // as if it had succeeded.
                    if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.PlayFast, 0, IntPtr.Zero))
                    {
                        FireLogWarning("PlaybackFastForward - SDK call failed: " + GetErrorMessage());
                    }
                    cd.ForwardMultiplier = speed;
                }
                else
                {
                    LiveVideoShow(video);
                    return;
                }
            }
            // For local files the multiplier is at least 1 here, so this call stores speed and
            // sets FastForwarding.
            SetForwardMultiplierAndVideoState(video, speed, cd);
            FireCommandVideoCompleted(video, Command.PlaybackFastForward);
        }

        // This method is different because the Playback Fast speed is in the opposite direction of the Playback Slow speed.
        // That is, if slow is 4 x speed, then fast is 1/4 speed.  HKV has different naming conventions for Play and PlayAudio fast/slow
        // It's opposite for those 2 function sets.
        public void SetForwardMultiplierAndVideoState(Video video, float speed, CameraData cd)
        {
            // HKV has only 1 level of fast which is 1/forward * 1/fast.
            // So really only matters if user is moving forward or backwards

            if (cd.ForwardMultiplier < 1)
            {
                // Below x1 the index is found in the slow table but applied to the fast-forward
                // table, one entry lower. For example, slow index 1 gives
                // PlaybackFastForwardSpeeds[0], and a result of 1 means Playing while anything
                // else means frame-step. An index of 0 would give -1, so the multiplier must be a
                // listed slow speed past the first entry.
                int forwardMultiplier = GetSlowSpeedMultiplierIndex(video, cd.ForwardMultiplier);

                cd.ForwardMultiplier = video.Camera.Device.Capabilities.PlaybackFastForwardSpeeds[forwardMultiplier - 1];
                if (cd.ForwardMultiplier == 1)
                {
                    SetVideoState(video, VideoState.PlaybackPlaying);
                }
                else
                {
                    SetVideoState(video, VideoState.PlaybackFrameNext);
                }
            }
            else
            {
                cd.ForwardMultiplier = speed;
                SetVideoState(video, VideoState.PlaybackFastForwarding);
            }
            
        }

        /// <summary>
        /// Played in one frame mode
        /// Plays clip one frame at a time.
        /// </summary>
        /// <param name="video"></param>
        public override void PlaybackFrameNext(Video video)
        {
            // Advances a single frame. Only paused, frame-step, playing and fast-forwarding videos
            // are accepted; other states return silently.
            video.IsAlternateStream = false;
            CameraData cd = GetCameraData(video);
            if (video.State != VideoState.PlaybackPaused
                && video.State != VideoState.PlaybackFrameNext
                && video.State != VideoState.PlaybackPlaying
                && video.State != VideoState.PlaybackFastForwarding)
            {
                return;
            }

            if (video.IsLocalFilePlayback)
            {
                // The local-file path sends the one-frame command on the file's decoder port.
                HikvisionInterop.PlayM4_OneByOne(cd.FileData.LocalFilePort);
            }
            else
            {
                // Make sure this camera is attached to a device.
                if (!IsPlayingBack(video))
                {
                    return;
                }
         
                // A failed frame command is logged, and the video is still marked frame-step.
                if (GetPlaybackPosition(video) < HikvisionInterop.PLAYBACK_FOR_RECORDED_MEDIA_RECORDED_FILE_END)
                {
                    if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.PlayFrame, 0, IntPtr.Zero))
                    {
                        FireLogWarning(String.Format("SDK call failed. SDK Error message: {0}", GetErrorMessage()));
                    }
                }
                else
                {
                    LiveVideoShow(video);
                    return;
                }
            }
            SetVideoState(video, VideoState.PlaybackFrameNext);
            FireCommandVideoCompleted(video, Command.PlaybackFrameNext);
        }

        /// <summary>
        /// Reads a local file's start and end times from the SDK as packed values and unpacks each
        /// field with the GetTimeEx helpers into a DateTime with whole-second precision and
        /// unspecified kind. The DateTime constructor throws ArgumentOutOfRangeException if an
        /// unpacked field is out of range, for example a month of 0.
        /// </summary>
        protected void GetLocalFileTime(int localFilePort, 
            out DateTime startTime, 
            out DateTime endTime)
        {
            uint begTime, stopTime, totalFrameNum;
            HikvisionInterop.PlayM4_GetFileTimeEx(
                localFilePort, out begTime, out stopTime, out totalFrameNum);
            int year = HikvisionInterop.GetTimeExYear(begTime);
            int month = HikvisionInterop.GetTimeExMonth(begTime);
            int day = HikvisionInterop.GetTimeExDay(begTime);
            int hour = HikvisionInterop.GetTimeExHour(begTime);
            int minute = HikvisionInterop.GetTimeExMinute(begTime);
            int second = HikvisionInterop.GetTimeExSecond(begTime);
            startTime = new DateTime(year, month, day, hour, minute, second);

            year = HikvisionInterop.GetTimeExYear(stopTime);
            month = HikvisionInterop.GetTimeExMonth(stopTime);
            day = HikvisionInterop.GetTimeExDay(stopTime);
            hour = HikvisionInterop.GetTimeExHour(stopTime);
            minute = HikvisionInterop.GetTimeExMinute(stopTime);
            second = HikvisionInterop.GetTimeExSecond(stopTime);
            endTime = new DateTime(year, month, day, hour, minute, second);

            FireLogInfo(
                String.Format("Local file time start time: {0}, end time {1}",
                startTime, endTime));
        }

        /// <summary>
        /// Opens a local recording for playback. It takes a decoder port from the SDK, sets the
        /// decryption key for encrypted files before opening, reads the file's time span, and
        /// stores port and times on the camera's CameraData, which later local-file commands read
        /// through FileData.
        /// </summary>
        public override void PlaybackLocalFileOpen(Video video) 
        {
            string filepath = video.LocalFilePlayback.Filepath;

            int port = 0;
            HikvisionInterop.PlayM4_GetPort(ref port);
            // Set decryption settings.
            if (video.LocalFilePlayback.IsEncrypted &&
                !HikvisionInterop.PlayM4_SetSecretKey(port, 1, LocalFilePlaybackKey, 128))
            {
                throw new Exception("SDK call failed: PlayM4_SetSecretKey");
            }

            if (!HikvisionInterop.PlayM4_OpenFile(
                port, 
                filepath))
            {
                // The SDK's last error for this port is cast to ErrorCodeHikSdk, so the exception
                // message carries the enum name, or the raw number if it has no name.
                ErrorCodeHikSdk errorCode = (ErrorCodeHikSdk)HikvisionInterop.PlayM4_GetLastError(port);
                throw new Exception(
                    String.Format("SDK call PlayM4_OpenFile failed with error message \"{0}\".", 
                    errorCode.ToString()));
            }

            // The port is stored so that pause, play, speed and frame commands can address this
            // file's decoder.
            HikvisionDriverLocalFileData ld = new HikvisionDriverLocalFileData();
            ld.LocalFilePort = port;

            GetLocalFileTime(port, out ld.StartTime, out ld.EndTime);

            // Per-camera state is created on the first open, so the lookup below finds an entry
            // even for a camera without live or device playback.
            if (!_cameraData.ContainsKey(video.Camera))
            {
                CameraDataAdd(video.Camera, new CameraData(this));
            }

            // Attaches this video and file data, replacing any earlier ones for the camera.
            CameraData cd = GetCameraData(video);
            cd.Video = video;
            cd.FileData = ld;
        }

        /// <summary>
        /// Both times come from the local clock at the moment of the call, giving a zero-length
        /// range rather than times read from the file.
        /// </summary>
        public override void UpdateVideoFileInfo(VideoFile videoFile)
        {
            videoFile.StartTime = DateTime.Now;
            videoFile.EndTime = DateTime.Now;
        }

        /// <summary>
        /// The search window starts two days before the requested time; a seek at 10:00 on the 5th
        /// searches from 10:00 on the 3rd.
        /// </summary>
        DateTime GetSeekStartRange(DateTime seekStartTime)
        {
            return seekStartTime.Subtract(TimeSpan.FromDays(2));
        }

        #endregion

        #region Playback Rewind

        /// <summary>
        /// Steps one frame backwards. A local file uses the reverse one-by-one call, while device
        /// playback switches to reverse play and then sends a single frame command.
        /// </summary>
        public override void PlaybackFramePrevious(Video video)
        {
            video.IsAlternateStream = false;
            CameraData cd = GetCameraData(video);

            if (video.IsLocalFilePlayback)
            {
                HikvisionInterop.PlayM4_OneByOneBack(cd.FileData.LocalFilePort);
            }
            else
            {
                if (!IsPlayingBack(video))
                {
                    return;
                }

                if (video.State !=
                    VideoState.PlaybackFramePrevious ||
                    video.State !=
                    VideoState.PlaybackRewinding)
                {
                    // The V40 control call is given no input or output buffers for PlayReverse; a
                    // failure is only logged.
                    if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(
                    cd.PlaybackHandle, (int)PlaybackCommand.PlayReverse, IntPtr.Zero, 0, IntPtr.Zero, 0))
                    {
                        FireLogWarning("PlaybackFramePrevious - SDK call failed: " + GetErrorMessage());
                    }
                }

                // The state is set before the frame command, so it stays frame-previous even if
                // that command fails or the video switches to live below.
                SetVideoState(video, VideoState.PlaybackFramePrevious);

                if (GetPlaybackPosition(video) < HikvisionInterop.PLAYBACK_FOR_RECORDED_MEDIA_RECORDED_FILE_END)
                {
                    if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.PlayFrame, 0, IntPtr.Zero))
                    {
                        FireLogWarning(String.Format("SDK call failed. SDK Error message: {0}", GetErrorMessage()));
                    }

                    // After a reverse frame step the speed is recorded as x1.
                    cd.ForwardMultiplier = 1;
                }
                else
                {
                    LiveVideoShow(video);
                    return;
                }
            }

            FireCommandVideoCompleted(video, Command.PlaybackFramePrevious);
        }
        
        /// <summary>
        /// True only when the device reports more than one playback stream and its storage mode is
        /// Dual; alternate-stream seeks use this to pick stream 1.
        /// </summary>
        protected bool IsRecordingInDualStream()
        {
            if (this.Device.Capabilities.PlaybackStreams > 1 &&
                        DeviceCurrentStorageMode(this.Device) == (int)StorageMode.Dual)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Opens device playback by time and positions it. It builds the search window from two
        /// days before seekStartTime to GetSeekEndTime, marshals the request to unmanaged memory,
        /// obtains the handle, starts play and then issues SetTime. It returns true only when all
        /// three SDK calls succeed, and throws HalException when the device reports its connection
        /// limit.
        /// </summary>
        public bool DoSeekForRange_V40(
            Video video,
            DateTime seekStartTime)
        {
            IntPtr beginPtr = IntPtr.Zero;
            IntPtr pointerForStruct = IntPtr.Zero;

            // Playback seek to time.
            try
            {
                // The window starts two days early so the returned stream covers the requested
                // moment; the exact position is set later with SetTime.
                DateTime mediaSeekTime = GetSeekStartRange(seekStartTime);

                DvrTime begin = new DvrTime();
                begin.Set(mediaSeekTime);

                DateTime mediaEndTime = GetSeekEndTime(seekStartTime);
                DvrTime end = new DvrTime();
                end.Set(mediaEndTime);

                NET_DVR_VOD_PARA para = new NET_DVR_VOD_PARA();

                para.hWnd = video.DisplayHandle;
                para.IDInfo.Channel = Convert.ToUInt32(DeviceChannelIndex(video.Camera.Slot));
                para.BeginTime = begin;
                para.EndTime = end;

                // Stream 1 is requested only for an alternate-stream video on a dual-stream
                // recorder; otherwise the main stream is used and the flag is cleared so the video
                // reflects what is actually played.
                byte playbackChoice = 0;
                if (video.IsAlternateStream)
                {
                    if (IsRecordingInDualStream())
                    {
                        playbackChoice = 1;
                    }
                    else
                    {
                        video.IsAlternateStream = false;
                    }
                }

                para.DrawFrame = 0;
                para.StreamType = playbackChoice;
                para.SingleChanDecodeMode = Convert.ToByte(HardDecodeGpu);

                // The structure is copied to unmanaged memory because the V40 call takes a
                // pointer; the finally block frees it.
                int paraMemSize = Marshal.SizeOf(para);
                pointerForStruct = Marshal.AllocHGlobal(Marshal.SizeOf(para));
                Marshal.StructureToPtr(para, pointerForStruct, true);

                // Get playback handle.
                CameraData cd = GetCameraData(video);
                // The handle is stored even when negative, which is what the < 0 checks in pause,
                // play and fast forward rely on.
                cd.PlaybackHandle = HikvisionInterop.NET_DVR_PlayBackByTime_V40(_userId, pointerForStruct);

                if (cd.PlaybackHandle < 0)
                {
                    // Only the connection-limit error throws; every other failure returns false.
                    if (GetErrorCode() == ErrorCodeHikSdk.VideoConnectionsMaxedOut)
                    {
                        throw new HalException(CoordinatorText.GetText(TextId.CommonErrorMessageDeviceConnectionLimitReached),
                            ErrorCode.ConnectionsMaxedOut);
                    }

                    return false;
                }

                // Start playback
                if (!HikvisionInterop.NET_DVR_PlayBackControl(cd.PlaybackHandle, (int)PlaybackCommand.Play, 0, IntPtr.Zero))
                {
                    HandleError();
                    return false;
                }

                // Seek to the time where video should play from.
                DvrTime seekTime = new DvrTime();

                // The device clock is used for the clamp below, so local clock differences do not
                // affect it.
                DateTime devDateTime = GetDeviceDateTime();

                // Stay two minutes behind the device's current time.
                devDateTime = devDateTime.AddMinutes(-2);

                // Requests later than two minutes before device time are pulled back. With device
                // time 12:00 the limit is 11:58, so 11:59 seeks to 11:58 while 11:00 is kept.
                if (seekStartTime > devDateTime)
                {
                    seekTime.Set(devDateTime);
                }
                else
                {
                    seekTime.Set(seekStartTime);
                }

                // paraMemSize is reused here as the input size for the SetTime call.
                paraMemSize = Marshal.SizeOf(seekTime);
                beginPtr = Marshal.AllocHGlobal(Marshal.SizeOf(seekTime));
                Marshal.StructureToPtr(seekTime, beginPtr, true);

                if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(cd.PlaybackHandle,
                    (int)PlaybackCommand.SetTime, beginPtr, paraMemSize, IntPtr.Zero, 0))
                {
                    HandleError();
                    return false;
                }

                // Set forward speed.
                cd.ForwardMultiplier = 1;
                // Returning true means playback is running at x1 from the seek time.
                return true;
            }
            finally
            {
                // Free the unmanaged memory.
                Marshal.FreeHGlobal(beginPtr);
                // Both buffers are freed in every path; Marshal.FreeHGlobal does nothing for
                // IntPtr.Zero, so a buffer never allocated is harmless.
                Marshal.FreeHGlobal(pointerForStruct);
            }
        }

        /// <summary>
        /// Switches between HKV's playback and recorded stream, attempting to remain current to when 
        /// the switch is performed.
        /// </summary>
        public virtual void PlaybackSwitchStream(Video video)
        {
            try
            {
                // Polls the current playback time, retrying up to FontSizeNormal times with 30 ms
                // waits, until it differs from DateTime.MinValue. If no time is obtained the
                // method returns without switching; otherwise it seeks to that time and plays.
                DateTime currentTime = DateTime.MinValue;
                for (int i = 0; i < FontSizeNormal; ++i)
                {
                    currentTime = PlaybackGetTime(video);
                    if (currentTime != DateTime.MinValue)
                        break;

                    // Wait before retrying.
                    System.Threading.Thread.Sleep(30);
                }

                if (currentTime == DateTime.MinValue)
                    return;

                PlaybackSeek(video, currentTime);
                PlaybackPlay(video);
            }
            catch (Exception ex)
            {
                // Rethrows with only the message, so the original exception type and stack trace
                // are not kept.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Stores the current position as a preset. Callers pass a zero-based index and the SDK
        /// receives it plus one, so index 0 becomes preset 1.
        /// </summary>
        public override void PtzPresetSet(Video video, int presetIndex)
        {
            Camera camera = video.Camera;
            CameraData cd = GetCameraData(video);
            if (cd == null)
            {
                return;
            }
            if (IsLengendIP(camera))
            {
                SendPresetCommandToLegendCamera(camera, true, presetIndex + 1);
                return;
            }
            // A standard camera is addressed through its live handle; a failure goes to
            // HandleError.
            if (!HikvisionInterop.NET_DVR_PTZPreset(cd.LiveHandle, (int)PtzCommand.PresetSet, (presetIndex + 1)))
                HandleError();
        }

        /// <summary>
        /// For live:  If video is not live, then use driver's _userId for the device.
        /// For playback:  Use video's live handle.  If no video, then use device's userid.
        /// For local file playback no action is taken.
        /// </summary>
        /// <param name="camera"></param>
        /// <param name="presetIndex"></param>
        public override void PtzPresetGoto(
            Camera camera,
            int presetIndex)
        {
            // Moves the camera to a stored preset (index plus one, as in PtzPresetSet). Without an
            // open video it is addressed through the driver's login and channel; with one, only a
            // live, non-file video sends the command, and any other returns silently.
            CameraData cd = GetCameraDataForFirstVideo(camera, true);
            if (cd.Video == null)
            {
                int channel = DeviceChannelIndex(camera.Slot);
                if (IsLengendIP(camera))
                {
                    SendPresetCommandToLegendCamera(camera, false, presetIndex + 1);
                    return;
                }
                if (!HikvisionInterop.NET_DVR_PTZPreset_Other(_userId,
                    channel, (int)PtzCommand.PresetGoto, presetIndex + 1))
                {
                    HandleError();
                    return;
                }
            }
            else
            {
                // Local-file and recorded videos have no camera to move, so nothing is sent for
                // them.
                if (cd.Video.IsLocalFilePlayback)
                {
                    return;
                }
                if (!cd.Video.IsLive)
                {
                    return;
                }
                if (IsLengendIP(camera))
                {
                    SendPresetCommandToLegendCamera(camera, false, presetIndex + 1);
                    return;
                }
                if (!HikvisionInterop.NET_DVR_PTZPreset(cd.LiveHandle,
                    (int)PtzCommand.PresetGoto, presetIndex + 1))
                {
                    HandleError();
                    return;
                }
            }
        }

        /// <summary>
        /// Pans left. A VideoView is routed to the generic Ptz call with a negative pan value of
        /// the given speed. Otherwise a PTZ-enabled live camera gets a real command, and any other
        /// camera or recorded video gets digital-zoom emulation.
        /// </summary>
        public override void PtzPanLeft(
            Video video,
            int speed
            )
        {
            if (video is VideoView)
            {
                this.Ptz(video, -1 * speed, 0, 0);
                return;
            }

            Camera camera = video.Camera;
            CameraData cd = GetCameraData(video);

            if (cd == null) {
                return; }

            // The command is recorded before dispatch, whichever path is taken below.
            cd.PtzCommandPrevious = PtzCommand.PanLeft;
            if (camera.PtzEnabled && cd.Video.IsLive)
            {
                if (IsLengendIP(camera))
                {
                    SendPtzCommandToLegendCamera(camera, PtzCommand.PanLeft, speed);
                    return;
                }
                if (!HikvisionInterop.NET_DVR_PTZControlWithSpeed(cd.LiveHandle,
                    (int)PtzCommand.PanLeft, 0, speed))
                {
                    FireLogWarning(String.Format("SDK call failed. SDK Error message: {0}", GetErrorMessage()));
                    return;
                }
            }
            // Emulate PTZ:
            else
            {
                // Emulation stores the speed and starts the digital-zoom timer, then applies one
                // step at once on the live or playback view.
                cd.DigitalZoomSpeed = speed;
                cd.DigitalZoomTimer.Start();
                if (cd.Video.IsLive)
                {
                    LiveVideoDigitalZoom(cd.Video, PtzCommand.PanLeft);
                }
                else
                {
                    PlaybackDigitalZoom(cd.Video, PtzCommand.PanLeft);
                }
            }
        }

        /// <summary>
        /// Mirror of PtzPanLeft: a VideoView gets a positive pan value, and the other paths are the
        /// same with the right-pan command.
        /// </summary>
        public override void PtzPanRight(
            Video video,
            int speed
            )
        {
            if (video is VideoView)
            {
                this.Ptz(video, speed, 0, 0);
                return;
            }

            Camera camera = video.Camera;
            CameraData cd = GetCameraData(video);

            if (cd == null) {
                return; }

            cd.PtzCommandPrevious = PtzCommand.PanRight;
            if (camera.PtzEnabled && cd.Video.IsLive)
            {
                if (IsLengendIP(camera))
                {
                    SendPtzCommandToLegendCamera(camera, PtzCommand.PanRight, speed);
                    return;
                }
                if (!HikvisionInterop.NET_DVR_PTZControlWithSpeed(cd.LiveHandle,
                    (int)PtzCommand.PanRight, 0, speed))
                {
                    FireLogWarning(String.Format("SDK call failed. SDK Error message: {0}", GetErrorMessage()));
                    return;
                }
            }
            // Emulate PTZ:
            else
            {
                cd.DigitalZoomSpeed = speed;
                cd.DigitalZoomTimer.Start();
                if (cd.Video.IsLive)
                {
                    LiveVideoDigitalZoom(cd.Video, PtzCommand.PanRight);
                }
                else
                {
                    PlaybackDigitalZoom(cd.Video, PtzCommand.PanRight);
                }
            }
        }

        /// <summary>
        /// Tilts up, with the same dispatch as panning; a VideoView receives a positive tilt value.
        /// </summary>
        public override void PtzTiltUp(
            Video video,
            int speed)
        {
            if (video is VideoView)
            {
                this.Ptz(video, 0, speed, 0);
                return;
            }

            Camera camera = video.Camera;
            CameraData cd = GetCameraData(video);

            if (cd == null) {
                return; }

            cd.PtzCommandPrevious = PtzCommand.TiltUp;
            if (camera.PtzEnabled && cd.Video.IsLive)
            {
                if (IsLengendIP(camera))
                {
                    SendPtzCommandToLegendCamera(camera, PtzCommand.TiltUp, speed);
                    return;
                }
                if (!HikvisionInterop.NET_DVR_PTZControlWithSpeed(cd.LiveHandle,
                    (int)PtzCommand.TiltUp, 0, speed))
                {
                    FireLogWarning(String.Format("SDK call failed. SDK Error message: {0}", GetErrorMessage()));
                    return;
                }
            }
            // Emulate PTZ:
            else
            {
                cd.DigitalZoomSpeed = speed;
                cd.DigitalZoomTimer.Start();
                if (cd.Video.IsLive)
                {
                    LiveVideoDigitalZoom(cd.Video, PtzCommand.TiltUp);
                }
                else
                {
                    PlaybackDigitalZoom(cd.Video, PtzCommand.TiltUp);
                }
            }
        }

        /// <summary>
        /// Tilts down; a VideoView receives a negative tilt value, and the other paths match
        /// PtzTiltUp.
        /// </summary>
        public override void PtzTiltDown(
            Video video,
            int speed
            )
        {
            if (video is VideoView)
            {
                this.Ptz(video, 0, -1 * speed, 0);
                return;
            }

            Camera camera = video.Camera;
            CameraData cd = GetCameraData(video);

            if (cd == null) { return; }
            cd.PtzCommandPrevious = PtzCommand.TiltDown;
            if (camera.PtzEnabled && cd.Video.IsLive)
            {
                if (IsLengendIP(camera))
                {
                    SendPtzCommandToLegendCamera(camera, PtzCommand.TiltDown, speed);
                    return;
                }
                if (!HikvisionInterop.NET_DVR_PTZControlWithSpeed(cd.LiveHandle,
                    (int)PtzCommand.TiltDown, 0, speed))
                {
                    FireLogWarning(String.Format("SDK call failed. SDK Error message: {0}", GetErrorMessage()));
                }
            }
            // Emulate PTZ:
            else
            {
                cd.DigitalZoomSpeed = speed;
                cd.DigitalZoomTimer.Start();
                if (cd.Video.IsLive)
                {
                    LiveVideoDigitalZoom(cd.Video, PtzCommand.TiltDown);
                }
                else
                {
                    PlaybackDigitalZoom(cd.Video, PtzCommand.TiltDown);
                }
            }
        }

        /// <summary>
        /// Zooms in. It has no VideoView branch, and a failed SDK call that is not a not-supported
        /// error is ignored without logging.
        /// </summary>
        public override void PtzZoomIn(
            Video video,
            int speed
            )
        {
            Camera camera = video.Camera;
            CameraData cd = GetCameraData(video);

            if (cd == null) {
                return; }

            cd.PtzCommandPrevious = PtzCommand.ZoomIn;
            if (camera.PtzEnabled && cd.Video.IsLive)
            {
                if (IsLengendIP(camera))
                {
                    SendPtzCommandToLegendCamera(camera, PtzCommand.ZoomIn, speed);
                    return;
                }
                // If the camera rejects the speed-controlled command as not supported, the same
                // zoom is sent again without a speed.
                if (!HikvisionInterop.NET_DVR_PTZControlWithSpeed(cd.LiveHandle,
                    (int)PtzCommand.ZoomIn, 0, speed))
                {
                    // Fall back to the call without speed if it is not supported:
                    if (GetErrorCode() == ErrorCodeHikSdk.NotSupported)
                    {
                        HikvisionInterop.NET_DVR_PTZControl(cd.LiveHandle,
                            (int)PtzCommand.ZoomIn, 0);
                    }
                    return;
                }
            }
            // Emulate PTZ:
            else
            {
                cd.DigitalZoomSpeed = speed;
                cd.DigitalZoomTimer.Start();
                if (cd.Video.IsLive)
                {
                    LiveVideoDigitalZoom(cd.Video, PtzCommand.ZoomIn);
                }
                else
                {
                    PlaybackDigitalZoom(cd.Video, PtzCommand.ZoomIn);
                }
            }
        }

        /// <summary>
        /// Zooms out, with the same fallback and emulation as PtzZoomIn.
        /// </summary>
        public override void PtzZoomOut(
            Video video,
            int speed
            )
        {
            Camera camera = video.Camera;
            CameraData cd = GetCameraData(video);

            if (cd == null) { return; }

            cd.PtzCommandPrevious = PtzCommand.ZoomOut;
            if (camera.PtzEnabled && cd.Video.IsLive)
            {
                if (IsLengendIP(camera))
                {
                    SendPtzCommandToLegendCamera(camera, PtzCommand.ZoomOut, speed);
                    return;
                }
                if (!HikvisionInterop.NET_DVR_PTZControlWithSpeed(cd.LiveHandle,
                    (int)PtzCommand.ZoomOut, 0, speed))
                {
                    // Fall back to the call without speed if it is not supported:
                    if (GetErrorCode() == ErrorCodeHikSdk.NotSupported)
                    {
                        HikvisionInterop.NET_DVR_PTZControl(cd.LiveHandle,
                            (int)PtzCommand.ZoomOut, 0);
                    }
                }
            }
            // Emulate PTZ:
            else
            {
                cd.DigitalZoomSpeed = speed;
                cd.DigitalZoomTimer.Start();
                if (cd.Video.IsLive)
                {
                    LiveVideoDigitalZoom(cd.Video, PtzCommand.ZoomOut);
                }
                else
                {
                    PlaybackDigitalZoom(cd.Video, PtzCommand.ZoomOut);
                }
            }
        }

        /// <summary>
        /// Opens the iris. It requires PTZ to be enabled and has no emulation, and unlike pan and
        /// zoom it does not check that the video is live before using the live handle.
        /// </summary>
        public override void PtzIrisEnlarge(Video video, int speed)
        {
            Camera camera = video.Camera;

            if (!camera.PtzEnabled)
            {
                return;
            }

            CameraData cd = GetCameraData(video);

            if (cd == null) { return; }

            cd.PtzCommandPrevious = PtzCommand.IrisEnlarge;
            if (IsLengendIP(camera))
            {
                SendPtzCommandToLegendCamera(camera, PtzCommand.IrisEnlarge, speed);
                return;
            }
            if (!HikvisionInterop.NET_DVR_PTZControlWithSpeed(cd.LiveHandle,
                (int)PtzCommand.IrisEnlarge, 0, speed))
            {
                // A not-supported error falls back to the command without speed; any other error
                // is logged.
                if (GetErrorCode() == ErrorCodeHikSdk.NotSupported)
                {
                    HikvisionInterop.NET_DVR_PTZControl(cd.LiveHandle,
                        (int)PtzCommand.IrisEnlarge, 0);
                }
                else
                {
                    FireLogWarning(String.Format("SDK call failed. SDK Error message: {0}", GetErrorMessage()));
                }
            }
        }

        /// <summary>
        /// Closes the iris, matching PtzIrisEnlarge except that errors other than not-supported are
        /// not logged.
        /// </summary>
        public override void PtzIrisShrink(Video video, int speed)
        {
            Camera camera = video.Camera;

            if (!camera.PtzEnabled)
            {
                return;
            }

            CameraData cd = GetCameraData(video);

            if (cd == null) { return; }

            cd.PtzCommandPrevious = PtzCommand.IrisShrink;
            if (IsLengendIP(camera))
            {
                SendPtzCommandToLegendCamera(camera, PtzCommand.IrisShrink, speed);
                return;
            }
            if (!HikvisionInterop.NET_DVR_PTZControlWithSpeed(cd.LiveHandle,
                (int)PtzCommand.IrisShrink, 0, speed))
            {
                if (GetErrorCode() == ErrorCodeHikSdk.NotSupported)
                {
                    HikvisionInterop.NET_DVR_PTZControl(cd.LiveHandle,
                        (int)PtzCommand.IrisShrink, 0);
                }
            }
        }

        #endregion

    }
}
