/*
 * Builds device-facing features of a video driver on top of a native SDK reached through
 * HikvisionInterop and the logged-in _userId: JPEG snapshots, export-size estimates from
 * configured bitrates, firmware upload with timer-polled progress, reboot and factory restore,
 * on-screen video time, analytics overlays and POS text. Per-video state is kept in the CameraData
 * returned by GetCameraData. Its handles (LiveHandle, PlaybackHandle) and player ports
 * (LiveStreamPort, FileData.LocalFilePort, PosVideoPort) decide which SDK call each method makes.
 * Native structures are copied into AllocHGlobal memory, and most of that memory is freed in
 * finally blocks. Failures come back as exceptions, as SDK error codes read through GetErrorCode,
 * or as log warnings and driver events.
 */
using System;
using System.Drawing;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision {
    public partial class HikvisionDriver : DeviceDriver {

        /// <summary>
        /// Captures a JPEG straight from the device into a managed buffer when no stream is open,
        /// decodes it into the camera's cached bitmap and fires the ExportSnapshot completion. The
        /// cached bitmap is returned even when capture failed, so callers get either the last good
        /// snapshot or the failure placeholder.
        /// </summary>
        protected virtual Bitmap FrameExportSnapshotVideoNotOpen(Video video)
        {
            IntPtr jpegPtr = IntPtr.Zero;
            // Fixed capture buffer of 640 * 480 * 3 / 2 = 460800 bytes; its length is passed to
            // the SDK as the most it may write.
            byte[] picture = new byte[640 * 480 * 3 / 2];
            int returnedLength = 0;
            int channel = DeviceChannelIndex(video.Camera.Slot);
            // A zeroed parameter block; quality and size are then set to the fixed values below,
            // which the SDK interprets.
            NET_DVR_JPEGPARA m = default(NET_DVR_JPEGPARA);
            m.PicQuality = 1;
            m.PicSize = 0;

            // Only IP cameras on non-hybrid devices request a picture size derived from the
            // channel's record resolution; every other camera keeps size 0.
            if (video.Camera.IsIpCamera && !video.Camera.Device.Capabilities.IsHybrid) {
                m.PicSize = (short)GetCameraRecordResolution(channel);
            }

            try {
                // The SDK takes the parameters by pointer, so the struct is copied into unmanaged
                // memory; the finally block frees it even when HandlingErrorMessage throws.
                jpegPtr = Marshal.AllocHGlobal(Marshal.SizeOf(m));
                Marshal.StructureToPtr(m, jpegPtr, false);
                int length = picture.Length;
                if (!HikvisionInterop.NET_DVR_CaptureJPEGPicture_NEW(_userId, channel, jpegPtr, picture, length, out returnedLength)) {
                    // HandlingErrorMessage throws only for the network-failure and receive-timeout
                    // codes; otherwise execution continues and returnedLength decides below
                    // whether anything was captured.
                    HandlingErrorMessage();
                }
            }
            finally {
                Marshal.FreeHGlobal(jpegPtr);
            }

            CameraData cameraData = GetCameraData(video);
            // The placeholder is set only when nothing is cached, so an earlier good snapshot
            // survives a failed capture.
            if (cameraData.Bitmap == null) {
                cameraData.Bitmap = Properties.Resources.VideoPlayer_SnapshotFailed;
            }

            // Results of 32 bytes or fewer are treated as no image and are not decoded.
            if (returnedLength > 32) {
                Image image = Image.FromStream(new MemoryStream(picture));
                // Copying into a new Bitmap gives an image that no longer depends on the
                // MemoryStream it was decoded from.
                cameraData.Bitmap = new Bitmap(image);
            }
            // ExportSnapshot relies on this method to fire the completion event for this path.
            FireCommandVideoCompleted(video, Command.ExportSnapshot);
            return cameraData.Bitmap;
        }

        /// <summary>
        /// Reads the channel's record resolution code from the compression configuration and
        /// translates it into the picture-size value used for snapshot capture. Examples traced
        /// through the switch: 1 gives 0, 2 gives 1, both 0 and 3 give 2, and any code not listed,
        /// such as 4, gives 5.
        /// </summary>
        protected int GetCameraRecordResolution(int channel)
        {
            int res = ((NET_DVR_COMPRESSION_PARA)GetConfigurationForCompression_Para(channel)).GetRecordParam().GetResolution();
            switch (res) {
                case 0:
                case 3: return 2;
                case 1: return 0;
                case 2: return 1;
                case 16: return 6;
                case 20: return 7;
                case 21: return 8;
                default: return 5;
            }
        }

        /// <summary>
        /// Chooses the snapshot source by video state. A live-paused video returns the cached
        /// bitmap without contacting the device. An open live, playback or local-file stream takes
        /// a frame from the player through FrameExportSnapshot. Anything else falls back to a
        /// direct device capture, which also fires the completion event.
        /// </summary>
        public override Bitmap ExportSnapshot(Video video)
        {
            if (video.State == VideoState.LivePaused) {
                return GetCameraData(video).Bitmap;
            }

            Bitmap sshot;
            if (video.IsLive || video.IsPlayback || video.IsLocalFilePlayback) {
                sshot = FrameExportSnapshot(video);
            }
            else {
                sshot = FrameExportSnapshotVideoNotOpen(video);
            }
            return sshot;
        }

        /// <summary>
        /// Estimates the export size in bytes from the highest bitrate configured for the camera
        /// and the requested span. An end time before the start gives a negative duration and
        /// therefore a negative estimate.
        /// </summary>
        public override long ExportVideoEstimatedFileSize(Video video, DateTime startTime, DateTime endTime)
        {
            TimeSpan duration = endTime.Subtract(startTime);

            int bitRate = GetBitrateHighestKb(video.Camera.Slot);
            return (long)CalculateSize(bitRate, duration, true);
        }
        /// <summary>
        /// Returns the largest bitrate, in kbps, found across the channel's recording profiles, or
        /// 0 when none yields a positive value. When the ability query produced nothing (Size 0),
        /// four fixed profiles are checked. Otherwise each profile index the device reports is
        /// checked.
        /// </summary>
        public int GetBitrateHighestKb(int cameraNumber)
        {
            // The cap is applied to the timelapse and event readings; a reading above 8192 is
            // discarded as 0 rather than clamped.
            int maxBitRate = 8192;
            int bitRate = 0;
            int tempBitRate;
            int channel = DeviceChannelIndex(cameraNumber);
            NET_DVR_COMPRESSIONCFG_ABILITY_V30 cameraAbilities = new NET_DVR_COMPRESSIONCFG_ABILITY_V30();
            try
            {
                // Any exception from the ability query is swallowed; cameraAbilities then keeps
                // its newly constructed value, and the branch below depends on its Size.
                cameraAbilities = GetCameraAbilities_V30(channel, CapabilityCommand.COMPRESSIONCFG_ABILITY_V30);
            }
            catch { }
            INET_DVR_COMPRESSIONCFG compressionConfig = GetConfigurationForCompression_Para(channel);

            if (cameraAbilities.Size==0)
            {
                bitRate = GetBitrate(compressionConfig, RecordSettingCode.Timelapse);
                if(bitRate>maxBitRate)
                {
                    bitRate = 0;
                }
                tempBitRate = GetBitrate(compressionConfig, RecordSettingCode.Event);
                if (tempBitRate > maxBitRate) tempBitRate = 0;
                // Keeps the running maximum; the same pattern is repeated for every profile.
                bitRate = bitRate > tempBitRate ? bitRate : tempBitRate;

                tempBitRate = GetBitrate(compressionConfig, RecordSettingCode.Schedule);
                bitRate = bitRate > tempBitRate ? bitRate : tempBitRate;

                tempBitRate = GetBitrate(compressionConfig, RecordSettingCode.SubStream);
                bitRate = bitRate > tempBitRate ? bitRate : tempBitRate;

            }
            
            else
            {
                // The device reports how many profiles exist; indices 0..n-1 are cast to
                // RecordSettingCode. GetBitrate returns 0 for any index it has no case for, so
                // such profiles never raise the maximum.
                int dynamicStreamProfilesCount = (int)cameraAbilities.Abilities[0].NodeNumber;
                for (int i = 0; i < dynamicStreamProfilesCount; i++)
                {
                    tempBitRate = GetBitrate(compressionConfig, (RecordSettingCode)i);
                    bitRate = bitRate > tempBitRate ? bitRate : tempBitRate;
                }
            }

            return bitRate;
        }

        /// <summary>
        /// Decodes one profile's raw bitrate into kbps. When the top bit is set, the rest holds a
        /// custom value divided by 1024, e.g. raw 2147483648 + 4194304 yields 4194304 / 1024 =
        /// 4096. When it is clear, the raw value is an index into the bitrateInKbps table.
        /// </summary>
        private int GetBitrate(INET_DVR_COMPRESSIONCFG compressionConfig,RecordSettingCode recordSetting)
        {
            // 2147483648u is 1u << 31, the top bit of the 32-bit raw value.
            const uint HighBitMask = 2147483648u;
            int bitRate = 0;
            // A setting without a case below leaves bitRate at 0.
            switch (recordSetting)
            {
                case RecordSettingCode.Timelapse:
                    if ((compressionConfig.GetTimelapseParam().GetVideoBitrate() & HighBitMask) > 0)
                    {
                        // Above 8,192 => BitrateRange.GreaterThanEightMb: Custom defined bitrate is returned by compressionConfig.GetTimelapseParam().GetVideoBitrate() - 2147483648;
                        bitRate = (int)(compressionConfig.GetTimelapseParam().GetVideoBitrate() - HighBitMask) / 1024;
                    }
                    else
                    {
                        // between 32 (BitrateRange.LessThanThirtyTwoKb) & 8,192 (BitrateRange.GreaterThanEightMb)
                         bitRate = GetBitrateFromArray(Convert.ToInt32(compressionConfig.GetTimelapseParam().GetVideoBitrate()));
                    }
                    break;

                case RecordSettingCode.Schedule:
                    if ((compressionConfig.GetRecordParam().GetVideoBitrate() & HighBitMask) > 0)
                    {
                        // Above 8,192 => BitrateRange.GreaterThanEightMb: Custom defined bitrate is returned by compressionConfig.GetRecordParam().GetVideoBitrate()  - 2147483648
                        bitRate = (int)(compressionConfig.GetRecordParam().GetVideoBitrate() - HighBitMask) / 1024;
                    }
                    else
                    {
                        // between 32 (BitrateRange.LessThanThirtyTwoKb) & 8,192 (BitrateRange.GreaterThanEightMb)
                         bitRate = GetBitrateFromArray(Convert.ToInt32(compressionConfig.GetRecordParam().GetVideoBitrate()));
                    }
                    break;

                case RecordSettingCode.Event:
                    if ((compressionConfig.GetEventRecordingParam().GetVideoBitrate() & HighBitMask) > 0)
                    {
                        // Above 8,192 => BitrateRange.GreaterThanEightMb: Custom defined bitrate is returned by compressionConfig.GetEventRecordingParam().GetVideoBitrate()  - 2147483648
                        bitRate = (int)(compressionConfig.GetEventRecordingParam().GetVideoBitrate() - HighBitMask) / 1024;
                    }
                    else
                    {
                        // between 32 (BitrateRange.LessThanThirtyTwoKb) & 8,192 (BitrateRange.GreaterThanEightMb)
                        bitRate = GetBitrateFromArray(Convert.ToInt32(compressionConfig.GetEventRecordingParam().GetVideoBitrate()));
                    }
                    break;

                case RecordSettingCode.SubStream:
                    if ((compressionConfig.GetNetworkParam().GetVideoBitrate() & HighBitMask) > 0)
                    {
                        // Above 8,192 => BitrateRange.GreaterThanEightMb: Custom defined bitrate is returned by compressionConfig.GetNetworkParam().GetVideoBitrate()  - 2147483648
                        bitRate = (int)(compressionConfig.GetNetworkParam().GetVideoBitrate() - HighBitMask) / 1024;
                    }
                    else
                    {
                        // between 32 (BitrateRange.LessThanThirtyTwoKb) & 8,192 (BitrateRange.GreaterThanEightMb)
                        bitRate = GetBitrateFromArray(Convert.ToInt32(compressionConfig.GetNetworkParam().GetVideoBitrate()));
                    }
                    break;
            }
            return bitRate;
        }
        /// <summary>
        /// Looks up a table entry by index, clamping any index at or past the end to the last
        /// entry. Callers pass only values whose top bit is clear, so the index cannot be negative
        /// here.
        /// </summary>
        private int GetBitrateFromArray(int index)
        {
            if (index < bitrateInKbps.Length)
            {
                return bitrateInKbps[index];
            }
            else
                return bitrateInKbps[bitrateInKbps.Length - 1];
        }

        /// <summary>
        /// Converts kbps and a duration into bytes, adding 5% of the bitrate first. Example: 2048
        /// kbps for 60 s gives (2048 + 102.4) * 1024 * 60 / 8 = 16,515,072 bytes.
        /// </summary>
        protected double CalculateSize(double bitrate, TimeSpan duration, bool addOverhead)
        {
            double overhead = 0.05 * bitrate;//5% overhead
            return (bitrate + overhead) * 1024 * duration.TotalSeconds / 8;
        }

        /// <summary>
        /// Finds the player port for the video's current mode and asks the player to redraw it. The
        /// port comes from the live handle, the local file's port or the playback handle. When no
        /// handle or port is available, port stays -1 and nothing is refreshed.
        /// </summary>
        private void RefreshDisplay(Video video)
        {
            CameraData cameraData = GetCameraData(video);
            int port = -1;
            if (video.IsLive) {
                if (cameraData.LiveHandle >= 0) {
                    port = HikvisionInterop.NET_DVR_GetRealPlayerIndex((uint)cameraData.LiveHandle);
                }
            }
            else if (video.IsPlayback) {
                if (video.IsLocalFilePlayback) {
                    port = cameraData.FileData.LocalFilePort;
                }
                else {
                    if (cameraData.PlaybackHandle >= 0) {
                        port = HikvisionInterop.NET_DVR_GetPlayBackPlayerIndex((uint)cameraData.PlaybackHandle);
                    }
                }
            }

            if (port >= 0) {
                HikvisionInterop.PlayM4_RefreshPlay(port);
            }
        }

        /// <summary>
        /// Starts a device firmware upgrade and hands progress tracking to a timer. The handle and
        /// file path are stored in fields because the timer callback reads them on every poll.
        /// </summary>
        public override void FirmwareUpload(string firmwareFilepath)
        {
            _firmwareFilepath = firmwareFilepath;
            _upgradeHandle = HikvisionInterop.NET_DVR_Upgrade(_userId, firmwareFilepath);
            if (_upgradeHandle < 0) {
                // On failure the timer is never started, so no progress events follow.
                throw new Exception("NET_DVR_Upgrade SDK call failed");
            }
            // Progress is reset and the first 0% event is fired right after the timer starts.
            _firmwareUpgradeProgressCheckTimer.Start();
            _firmwareUpgradeProgress = 0;
            FireFirmwareUploading(Device, _firmwareUpgradeProgress);
        }

    /// <summary>
    /// Polls the upgrade state on each timer tick. The timer is stopped first and restarted only
    /// while the state is still upgrading, so polls never overlap and any other state ends polling.
    /// Reported progress is synthetic, stepping by 10 below 30, 5 below 50, 2 below 75 and 1 below
    /// 99. Traced from 0: 10, 20, 30, 35 ... 50, 52 ... 74, 76, 77 ... 99, then it stays at 99
    /// until the device reports success.
    /// </summary>
    public virtual void _firmwareUpgradeProgressCheckTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        _firmwareUpgradeProgressCheckTimer.Stop();
        if (_upgradeHandle < 0) {
            FireException(new Exception("Firmware upgrade aborted: no upgrade handle"));
            return;
        }
        try {
            FirmwareUpgradeStatus status = (FirmwareUpgradeStatus)HikvisionInterop.NET_DVR_GetUpgradeState(_upgradeHandle);
            switch (status) {
                case FirmwareUpgradeStatus.SuccessfullyUpgraded:
                    System.Threading.Thread.Sleep(60 * 1000); // give the device time to prepare to restart
                    // RebootDevice marks the device disconnected and fires the Reboot completion
                    // before the uploaded event; if the reboot call throws, the catch below
                    // reports it and the uploaded event is not fired.
                    RebootDevice();
                    FireFirmwareUploaded(Device, _firmwareFilepath);
                    break;
                case FirmwareUpgradeStatus.IsUpgrading:
                    if (_firmwareUpgradeProgress < 30) {
                        _firmwareUpgradeProgress += 10;
                    }
                    else if (_firmwareUpgradeProgress < 50) {
                        _firmwareUpgradeProgress += 5;
                    }
                    else if (_firmwareUpgradeProgress < 75) {
                        _firmwareUpgradeProgress += 2;
                    }
                    else if (_firmwareUpgradeProgress < 99) {
                        _firmwareUpgradeProgress += 1;
                    }
                    FireFirmwareUploading(Device, _firmwareUpgradeProgress);
                    _firmwareUpgradeProgressCheckTimer.Start();
                    break;
                default:
                    // Every other status is thrown and caught below, so the reported message is
                    // the status name and the timer stays stopped.
                    throw new Exception(status.ToString());
            }
        }
        catch (Exception ex) {
            // Errors are reported through FireException rather than rethrown, so nothing escapes
            // the timer callback.
            FireException(new Exception(string.Format("Firmware upgrade error: Status = {0}",
                              ex.Message)));

        }
    }

        public override void RebootDevice()
        {
            // Requests a device reboot. After the call succeeds, the device is flagged
            // disconnected and the Reboot completion is fired so callers stop using the session.
            if (!HikvisionInterop.NET_DVR_RebootDVR(_userId)) {
                throw new Exception("SDK call failed");
            }
            FireLogInfo("Rebooting Device");
            Device.IsConnected = false;
            FireCommandCompleted(this, Command.Reboot);
        }

        public override bool ConfigurationDeviceShouldReboot()
        {
            // Without an open configuration UI control there is nothing to compare, so no reboot
            // is requested.
            if (_configurationDeviceUiControl == null) {
                return false;
            }
            // Save pushes the control's pending edits into its DeviceState before that state is
            // compared with the state captured when configuration began.
            _configurationDeviceUiControl.Save();
            _currentDeviceState = _configurationDeviceUiControl.DeviceState;

            return _currentDeviceState.ShouldRebootDevice(_initialDeviceState);
        }
        /// <summary>
        /// Checks that the serial number begins with a prefix allowed for the device type and
        /// throws a login error when it does not. A device type with no case below leaves the
        /// result false, so every supported type needs a case here.
        /// </summary>
        protected virtual void ValidateSerialNumber()
        {
            bool validSerialNumber = false;
            switch (Device.Type) {
                case DeviceType.Dvsrxu:
                    validSerialNumber = Device.SerialNumber.StartsWith("DVSR");
                    break;
                case DeviceType.Tvr10:
                    validSerialNumber = Device.SerialNumber.StartsWith("TVR10");
                    break;
                case DeviceType.Tvr11:
                    validSerialNumber = Device.SerialNumber.StartsWith("TVR11");
                    break;
                case DeviceType.Tvr12:
                case DeviceType.Tvr12HD:
                    validSerialNumber = Device.SerialNumber.StartsWith("TVR12");
                    break;
                case DeviceType.Tvr15HD:
                    validSerialNumber = Device.SerialNumber.StartsWith("TVR15");
                    break;
                case DeviceType.Tvr40:
                    validSerialNumber = Device.SerialNumber.StartsWith("TVR40");
                    break;
                case DeviceType.Tvr42:
                    validSerialNumber = Device.SerialNumber.StartsWith("TVR42");
                    break;
                case DeviceType.Tvr41:
                    validSerialNumber = Device.SerialNumber.StartsWith("TVR41");
                    break;
                case DeviceType.Tvr44HD:
                    validSerialNumber = Device.SerialNumber.StartsWith("TVR44");
                    break;
                case DeviceType.Tvr45HD:
					validSerialNumber = Device.SerialNumber.StartsWith("TVR45");
                    break;
                case DeviceType.Tvr60:
                    validSerialNumber = Device.SerialNumber.StartsWith("TVR60");
                    break;
                case DeviceType.Tvn10:
                    validSerialNumber = Device.SerialNumber.StartsWith("TVN10");
                    break;
                case DeviceType.Tvn11:
                    validSerialNumber = Device.SerialNumber.StartsWith("TVN11");
                    break;
                case DeviceType.Tvn20:
                    // This type accepts the prefix both with and without a hyphen.
                    validSerialNumber = (Device.SerialNumber.StartsWith("TVN20") || Device.SerialNumber.StartsWith("TVN-20"));
                    break;
                case DeviceType.Tvn50:
                    validSerialNumber = Device.SerialNumber.StartsWith("TVN50");
                    break;
                case DeviceType.Tvn70:
                    validSerialNumber = Device.SerialNumber.StartsWith("TVN70");
                    break;
                case DeviceType.Tvn71:
                    validSerialNumber = Device.SerialNumber.StartsWith("TVN71");
                    break;
                case DeviceType.EncoderHikvision:
                    validSerialNumber = Device.SerialNumber.StartsWith("TVE-4") || Device.SerialNumber.StartsWith("TVE-8") || Device.SerialNumber.StartsWith("TVE-16");
                    break;
                case DeviceType.Tvn21:
                    validSerialNumber = Device.SerialNumber.StartsWith("TVN21");
                    break;
                case DeviceType.Tvn22:
                    validSerialNumber = Device.SerialNumber.StartsWith("TVN22");
                    break;
                case DeviceType.VeDvr:
                    validSerialNumber = Device.SerialNumber.StartsWith("NVEF");
                    break;
                case DeviceType.TvrGeneric:
                case DeviceType.TvnGeneric:
                case DeviceType.TvRecorder:
                    // The generic recorder types accept any of the three recorder family prefixes.
                    validSerialNumber = Device.SerialNumber.StartsWith("TVR") || Device.SerialNumber.StartsWith("DVSR") || Device.SerialNumber.StartsWith("TVN");
                    break;
                case DeviceType.TvPanoramicCamera:
                    validSerialNumber = Device.SerialNumber.StartsWith("TVF");
                    break;
                case DeviceType.TvCamera:
                    // The camera type accepts any one of these prefixes.
                    validSerialNumber = Device.SerialNumber.StartsWith("TVC") ||
                                        Device.SerialNumber.StartsWith("TVD") ||
                                        Device.SerialNumber.StartsWith("TVP") ||
                                        Device.SerialNumber.StartsWith("TVB") ||
                                        Device.SerialNumber.StartsWith("TVW") ||
                                        Device.SerialNumber.StartsWith("TVF") ||
                                        Device.SerialNumber.StartsWith("TVE") ||
                                        Device.SerialNumber.StartsWith("UVP") ||
                                        Device.SerialNumber.StartsWith("TVA") ||
                                        Device.SerialNumber.StartsWith("TVT") ||
                                        Device.SerialNumber.StartsWith("TVQ") ||
                                        Device.SerialNumber.StartsWith("RS");
                    break;
                case DeviceType.MV7000:
                case DeviceType.MV7001:
                case DeviceType.MV7000Caddy:
                case DeviceType.MV7001Caddy:
                    validSerialNumber = Device.SerialNumber.StartsWith("MVN");
                    break;
            }
            if (!validSerialNumber) {
                // The message combines the SDK failure text with localized invalid-device-type
                // text from CoordinatorText.
                throw new Exception("SDK call failed "+"Couldn't login: " + CoordinatorText.GetText(TextId.CommonErrorMessageInvaliDeviceType));
            }
        }

        /// <summary>
        /// Returns the time currently shown by the video, or DateTime.MinValue when the video is
        /// closed or ended, has no camera data, or any step throws. Local files add played seconds
        /// to the file's start time. Live video reads the player's on-screen time. Playback
        /// delegates to PlaybackGetTime.
        /// </summary>
        public override DateTime VideoGetTime(Video video)
        {
            if (video.State == VideoState.Closed || video.State == VideoState.PlaybackEnded) {
                return DateTime.MinValue;
            }

            try {
                CameraData cameraData = GetCameraDataForVideoTime(video);
                if (cameraData == null) {
                    return DateTime.MinValue;
                }

                if (video.IsLocalFilePlayback) {
                    uint seconds = HikvisionInterop.PlayM4_GetPlayedTime(cameraData.FileData.LocalFilePort);
                    // uint.MaxValue is treated as 0, so the result falls back to the file's start
                    // time.
                    if (seconds == uint.MaxValue) {
                        seconds = 0;
                    }
                    return cameraData.FileData.StartTime.AddSeconds(seconds);
                }
                else if (video.IsLive) {
                    if (video.State == VideoState.LivePaused) {
                        // A paused live video reports the time recorded at pause, not the frozen
                        // player's time.
                        return cameraData.LivePauseTime;
                    }

                    if (cameraData.LiveStreamPort < 0) {
                        // The live player port is resolved once and cached in LiveStreamPort for
                        // later calls.
                        cameraData.LiveStreamPort = HikvisionInterop.NET_DVR_GetRealPlayerIndex((uint)cameraData.LiveHandle);
                    }
                    return GetOsdTime(cameraData.LiveStreamPort);
                }
                else if (video.IsPlayback) {
                    return PlaybackGetTime(video);
                }
                return GetDeviceDateTime(); // if we get here, just return the time of the device
            }
            catch {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Reads the packed on-screen time from the player and unpacks it with ParseTime. A
        /// negative port or a -1 reading gives DateTime.MinValue.
        /// </summary>
        protected DateTime GetOsdTime(int port)
        {
            if (port < 0) {
                return DateTime.MinValue;
            }
            int value = (int)HikvisionInterop.PlayM4_GetSpecialData(port);
            if (value == -1) {
                return DateTime.MinValue;
            }

            return ParseTime(value);
        }

        /// <summary>
        /// Reads the player's system time, including milliseconds, through unmanaged memory freed
        /// in the finally block. A failed call gives DateTime.MinValue. Field values that DateTime
        /// rejects make the constructor throw, and that exception is not caught here.
        /// </summary>
        protected DateTime GetOsdTimeInMilliseconds(int port)
        {
            if (port < 0) {
                return DateTime.MinValue;
            }

            IntPtr timePtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(PLAYM4_SYSTEM_TIME)));
            try {
                if (!HikvisionInterop.PlayM4_GetSystemTime(port, timePtr)) {
                    return DateTime.MinValue;
                }

                PLAYM4_SYSTEM_TIME sysTime = (PLAYM4_SYSTEM_TIME)Marshal.PtrToStructure(timePtr, typeof(PLAYM4_SYSTEM_TIME));

                return new DateTime(sysTime.dwYear, sysTime.dwMon, sysTime.dwDay, sysTime.dwHour, sysTime.dwMin, sysTime.dwSec, sysTime.dwMs);
            }
            finally {
                Marshal.FreeHGlobal(timePtr);
            }
        }

        private DateTime ParseTime(int timeValue)// I do not know why the OSD uses this structure, but it does; hence this conversion
        {
            try {
                // Bit layout, from the top: year offset from 2000 in bits 26 and up, month in 4
                // bits at 22, day in 5 bits at 17, hour in 5 bits at 12, minute in 6 bits at 6 and
                // second in the low 6 bits. Example: if the low 6 bits hold 30 and bits 6-11 hold
                // 20, the second is 30 and the minute 20.
                int _year = (timeValue >> 26) + 2000;
                int _month = (timeValue >> 22) & 15;
                int _day = (timeValue >> 17) & 31;
                int _hour = (timeValue >> 12) & 31;
                int _minute = (timeValue >> 6) & 63;
                int _second = (timeValue >> 0) & 63;

                // Combinations DateTime rejects, such as month 0, throw and are turned into
                // DateTime.MinValue by the catch.
                return new DateTime(_year, _month, _day, _hour, _minute, _second);
            }
            catch {
                return DateTime.MinValue;
            }
        }


        /// <summary>
        /// Adds or removes the rule in the camera's stored flags, then toggles the matching
        /// private-data rendering on the live or playback player. Each flag maps to fixed type
        /// codes passed to the player; the thermal flag switches three settings. With
        /// AnalyticsDisplayRule.None the stored flags are unchanged, but the first rendering call
        /// still runs.
        /// </summary>
        public override void SetDisplayVideoAnalyticsRules(Video video, AnalyticsDisplayRule rule, bool show)
        {
            CameraData cameraData = GetCameraData(video);
            if (show) {
                cameraData.DisplayRule |= rule;
            }
            else {
                cameraData.DisplayRule &= ~rule;
            }

            if (video.IsLive) {
                if (rule.HasFlag(AnalyticsDisplayRule.Vca) || rule == AnalyticsDisplayRule.None) {
                    HikvisionInterop.PlayM4_RenderPrivateData(cameraData.LiveStreamPort, 1, show);
                }
                if (rule.HasFlag(AnalyticsDisplayRule.Motion)) {
                    HikvisionInterop.PlayM4_RenderPrivateData(cameraData.LiveStreamPort, 2, show);
                }
                if (rule.HasFlag(AnalyticsDisplayRule.Thermal)) {
                    HikvisionInterop.PlayM4_RenderPrivateData(cameraData.LiveStreamPort, 16, show);
                    HikvisionInterop.PlayM4_RenderPrivateData(cameraData.LiveStreamPort, 32, show);
                    HikvisionInterop.PlayM4_RenderPrivateDataEx(cameraData.LiveStreamPort, 32, 7, show);
                }
            }
            else if (video.IsPlayback) {
                // Without a playback handle only the stored flags change, so
                // GetDisplayAnalyticRules still reports the requested rules.
                if (cameraData.PlaybackHandle < 0) {
                    return;
                }
                // The playback port is resolved on every call; the live branch instead uses the
                // cached LiveStreamPort.
                int port = HikvisionInterop.NET_DVR_GetPlayBackPlayerIndex(Convert.ToUInt32(cameraData.PlaybackHandle));
                if (rule.HasFlag(AnalyticsDisplayRule.Vca) || rule == AnalyticsDisplayRule.None) {
                    HikvisionInterop.PlayM4_RenderPrivateData(port, 1, show);
                }
                if (rule.HasFlag(AnalyticsDisplayRule.Motion)) {
                    HikvisionInterop.PlayM4_RenderPrivateData(port, 2, show);
                }
                if (rule.HasFlag(AnalyticsDisplayRule.Thermal)) {
                    HikvisionInterop.PlayM4_RenderPrivateData(port, 16, show);
                    HikvisionInterop.PlayM4_RenderPrivateData(port, 32, show);
                    HikvisionInterop.PlayM4_RenderPrivateDataEx(port, 32, 7, show);
                }
            }
        }

        public override AnalyticsDisplayRule GetDisplayAnalyticRules(Video video)
        {
            return GetCameraData(video).DisplayRule;
        }

        public override void PosModeSet(Video video, PosMode mode)
        {
            // Closed or ended videos are ignored. The POS display is rebuilt only when the mode
            // actually changes, and any failure is logged as a warning rather than thrown.
            if (video.State == VideoState.Closed || video.State == VideoState.PlaybackEnded) {
                return;
            }

            try {
                CameraData cd = GetCameraData(video);
                if (cd == null)
                {
                    return;
                }
                if (mode != cd.PosTextMode)
                {
                    cd.PosTextMode = mode;
                    ShowPosText(cd);
                }
            }
            catch (Exception ex) {
                FireLogWarning(ex.Message);
            }
        }

        /// <summary>
        /// Show or Hide POS Text - be it Inband or OutofBand depending on cd.PosTextMode.
        /// </summary>
        /// <param name="cd">CameraData Instance</param>
        public void ShowPosText(CameraData cd)
        {
            // Out-of-band mode first runs the in-band switch, which disables it because the mode
            // is not InBand, then installs the text callback. Any other mode clears the callback
            // on the previously resolved PosVideoPort first; in-band display is then enabled only
            // for InBand and stays off for all other modes.
            if (cd.PosTextMode == PosMode.OutOfBand)
            {
                PosTextInBandStartStop(cd);
                PosTextOutOfBandStart(cd);
            }
            else
            {
                PosTextOutOfBandCallbackClear(cd.PosVideoPort);
                PosTextInBandStartStop(cd);
            }
        }

        /// <summary>
        /// Start or stop inband rendering of POS Text.
        /// </summary>
        /// <param name="cd">CameraData Instance</param>
        private void PosTextInBandStartStop(CameraData cd)
        {
            // Without a video there is no handle or port to configure.
            if (cd.Video == null)
                return;

            // The flag is 1 only in InBand mode, so this method both starts and stops in-band
            // rendering.
            int isDisplay = cd.PosTextMode == PosMode.InBand ? 1 : 0;
            // Local-file playback is checked first, so a local file is never treated as live or
            // device playback here.
            if (cd.Video.IsLocalFilePlayback)
            {
                if (!HikvisionInterop.PlayM4_EnableIVS(cd.FileData.LocalFilePort, isDisplay))
                {
                    ErrorCodeHikSdk ret = GetErrorCode();
                    FireLogWarning("POS Text Set" + ret.ToString());
                }
            }
            else if (IsLive(cd.Video))
            {
                if (!HikvisionInterop.NET_DVR_RealplayEnableIVS(cd.LiveHandle, isDisplay))
                {
                    ErrorCodeHikSdk ret = GetErrorCode();
                    FireLogWarning("POS Text Set" + ret.ToString());
                }
            }
            else if (IsPlayingBack(cd.Video))
            {
                if (!HikvisionInterop.NET_DVR_PlayBackEnableIVS(cd.PlaybackHandle, isDisplay))
                {
                    ErrorCodeHikSdk ret = GetErrorCode();
                    FireLogWarning("POS Text Set" + ret.ToString());
                }
            }
        }

        /// <summary>
        /// Resolves the port of the video and sets the POS Text callback on it
        /// </summary>
        /// <param name="cd">CameraData Instance</param>
        private void PosTextOutOfBandStart(CameraData cd)
        {
            // Resolves the player port for the video's mode into PosVideoPort. When no branch
            // matches, PosVideoPort keeps its previous value and the callback is set on that port.
            if (cd.Video.IsLocalFilePlayback)
            {
                cd.PosVideoPort = cd.FileData.LocalFilePort;
            }
            else if (IsLive(cd.Video))
            {
                // With no live port known, a second real-play session is opened just to get a
                // player port. Its handle is not kept; the client-info memory is released once the
                // call returns.
                if (cd.LiveStreamPort < 0)
                {
                    ClientInfo _clientInfo = new ClientInfo();
                    _clientInfo.Channel = DeviceChannelIndex(cd.Video.Camera.Slot);
                    _clientInfo.WindowHandle = cd.Video.DisplayHandle;
                    _clientInfo.LinkMode = 0;
                    IntPtr _clientInfoPtr = Marshal.AllocHGlobal(Marshal.SizeOf(_clientInfo));
                    int _liveHandle;
                    try
                    {
                        Marshal.StructureToPtr(_clientInfo, _clientInfoPtr, false);
                        _liveHandle = HikvisionInterop.NET_DVR_RealPlay_V30(_userId, _clientInfoPtr, null, IntPtr.Zero, true);
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(_clientInfoPtr);
                    }
                    if (_liveHandle < 0)
                    {
                        throw new Exception(@"SDK call failed");
                    }
                    // The port is cached in LiveStreamPort, so later calls skip opening another
                    // session.
                    cd.LiveStreamPort = HikvisionInterop.NET_DVR_GetRealPlayerIndex(Convert.ToUInt32(_liveHandle));
                }
                cd.PosVideoPort = cd.LiveStreamPort;
            }
            else if (IsPlayingBack(cd.Video))
            {
                cd.PosVideoPort = HikvisionInterop.NET_DVR_GetPlayBackPlayerIndex((uint)cd.PlaybackHandle);
            }
            PosTextOutOfBandCallbackSet(cd.PosVideoPort);
        }

        /// <summary>
        /// Sets POS Text callback out of band
        /// </summary>
        /// <param name="PosVideoPort">Port onn which video is being streamed</param>
        private void PosTextOutOfBandCallbackSet(int PosVideoPort)
        {
            // A negative port means none was resolved, so no callback is registered.
            if (PosVideoPort < 0)
                return;
            // The delegate is created once and kept in a field; native code holds only a pointer
            // to it, so the field keeps it from being garbage collected while the player may still
            // call it.
            if (PosTextCallback == null)
            {
                PosTextCallback = new HikvisionInterop.PosTextCallback(OnPosTextCallback);
            }
            if (!HikvisionInterop.PlayM4_SetTextCallBack(PosVideoPort, PosTextCallback, IntPtr.Zero))
            {
                ErrorCodeHikSdk ret = GetErrorCode();
                FireLogWarning("POS Text Set" + ret.ToString());
            }
        }

        /// <summary>
        /// This clears the Pos Text callback
        /// </summary>
        /// <param name="PosVideoPort">Port on which the video is being streamed</param>
        private void PosTextOutOfBandCallbackClear(int PosVideoPort)
        {
            if (PosVideoPort < 0)
                return;
            // Passing null removes the text callback from the port.
            if (!HikvisionInterop.PlayM4_SetTextCallBack(PosVideoPort, null, IntPtr.Zero))
            {
                ErrorCodeHikSdk ret = GetErrorCode();
                FireLogWarning("POS Text Set" + ret.ToString());
            }
        }

        /// <summary>
        /// Receives POS text from the player and forwards it as a POS-text event for the video
        /// whose PosVideoPort matches the calling port. Unknown ports are ignored, and exceptions
        /// are logged so none return into the native caller.
        /// </summary>
        protected void OnPosTextCallback(int port, IntPtr text, IntPtr user)
        {
            TEXT_INFO texTInfo = default(TEXT_INFO);
            try
            {
                texTInfo = (TEXT_INFO)Marshal.PtrToStructure(text, typeof(TEXT_INFO));
                CameraData cd = GetCameraDataByPosVideoPort(port);
                if (cd == null) {
                    return;
                }
                FirePosTextChanged(cd.Video, texTInfo.text);
            }
            catch (Exception e) {
                FireLogWarning(e.Message);
            }
        }

        public static ErrorCodeHikSdk GetErrorCode()
        {
            // Reads the SDK's last error for the calling context and casts it to the enum; codes
            // without an enum member keep their numeric value.
            return (ErrorCodeHikSdk)HikvisionInterop.NET_DVR_GetLastError();
        }
        public static string GetErrorMessage()
        {
            ErrorCodeHikSdk errCode = GetErrorCode();
            // NoError maps to an empty string; Enum.GetName gives null for codes the enum does not
            // name.
            if (errCode == ErrorCodeHikSdk.NoError) {
                return string.Empty;
            }
            return Enum.GetName(typeof(ErrorCodeHikSdk), errCode);
        }

        // err message
        public static string GetErrorMessage(int port)
        {
            ErrorCodeHikSdk errCode = GetErrorCode();

            if (errCode == ErrorCodeHikSdk.NoError) {
                return string.Empty;
            }
            return Enum.GetName(typeof(ErrorCodeHikSdk), errCode);
        }
        public void HandlingErrorMessage()
        {
            // NoError and NotSupported are ignored. The two network codes throw with localized
            // text, which aborts the caller. Every other code only logs a warning and lets the
            // caller continue.
            ErrorCodeHikSdk errCode = GetErrorCode();
            switch (errCode) {
                case ErrorCodeHikSdk.NoError:
                case ErrorCodeHikSdk.NotSupported:
                    break;
                case ErrorCodeHikSdk.NetworkConnectionFailed:
                    throw new Exception(CoordinatorText.GetText(TextId.HikvisionCommonTextMessageNetworkFailure));
                case ErrorCodeHikSdk.NetworkReceiveTimeout:
                    throw new Exception(CoordinatorText.GetText(TextId.HikvisionCommonTextMessageWaitForReset));
                default:
                    FireLogWarning(string.Format("SDK call failed! {0}", errCode.ToString()));
                    break;
            }
        }

        /// <summary>
        /// Handles SDK exception notifications for known live handles. Negative user IDs or
        /// handles, and handles with no camera data, are ignored. The two listed type codes show or
        /// clear video loss, and only for IP cameras; other codes are logged. Exceptions are
        /// logged, not rethrown.
        /// </summary>
        protected void OnExceptionCallback(uint type, int userId, int handle, IntPtr user)
        {
            try {
                if (userId < 0) {
                    return;
                }
                if (handle < 0) {
                    return;
                }

                CameraData cameraData = GetCameraDataByLiveHandle(handle);
                if (cameraData == null) {
                    return;
                }

                switch (type) {
                    case 32773:
                        if (cameraData.Video.Camera.IsIpCamera) {
                            ShowVidoeLoss(cameraData);
                        }
                        break;
                    case 32789:
                        if (cameraData.Video.Camera.IsIpCamera) {
                            ClearVideoLoss(cameraData);
                        }
                        break;
                    default:
                        FireLogInfo(string.Format("Undefined SDK exception {0}", type));
                        break;
                }
            }
            catch (Exception e) {
                FireLogWarning(e.Message);
            }
        }

        public override void RestoreDeviceToFactoryDefaults(Device device)
        {
            // The device is marked disconnected and cached camera data is dropped before the
            // restore call, so both have already happened if the restore throws.
            device.IsConnected = false; // device will disconnect us
            _cameraData.Clear();

            RestoreConfiguration();
        }

        protected virtual void RestoreConfiguration()
        {
            // Failure throws with the SDK's last error name appended.
            if (!HikvisionInterop.NET_DVR_RestoreConfig(_userId)) {
                throw new Exception("SDK call failed NET_DVR_RestoreConfig: " + GetErrorMessage());
            }
        }

        /// <summary>
        /// Builds preview parameters from the video, starts a live session and stores its handle in
        /// the camera data. The unmanaged parameter block is handed back through ptr, so the caller
        /// owns that memory. If HandleError returns without throwing, LiveHandle stays negative in
        /// the returned data.
        /// </summary>
        private CameraData LiveVideoShowRequestVideoV40(Video video, ref IntPtr ptr)
        {
            NET_DVR_PREVIEWINFO resolution;
            resolution = default(NET_DVR_PREVIEWINFO);
            // Virtual streams request channel 0 instead of the camera slot's channel.
            if (video.Camera.IsVirtualStream)
            {
                resolution.Channel = 0;
            }
            else
            {
                resolution.Channel = DeviceChannelIndex(video.Camera.Slot);
            }
            // Alternate-stream videos request stream type 1, others 0.
            resolution.StreamType = video.IsAlternateStream ? 1 : 0;
            resolution.WindowHandle = video.DisplayHandle;
            // Maps the device's streaming protocol to the SDK link mode; unlisted protocols use 0.
            switch (video.Camera.Device.StreamingProtocol) {
                case VideoStreamingProtocol.Udp:
                    resolution.LinkMode = 1;
                    break;
                case VideoStreamingProtocol.Multicast:
                    resolution.LinkMode = 2;
                    break;
                case VideoStreamingProtocol.Rtp:
                    resolution.LinkMode = 3;
                    break;
                case VideoStreamingProtocol.Rtsp:
                    resolution.LinkMode = 4;
                    break;
                case VideoStreamingProtocol.Http:
                    resolution.LinkMode = 5;
                    break;
                default:
                    resolution.LinkMode = 0;
                    break;
            }
            resolution.Blocked = 1;
            resolution.PassbackRecord = 0;
            resolution.PreviewMode = 0;
            resolution.StreamId = new byte[32];
            resolution.ProtoType = 0;
            resolution.VideoCodingType = 0;
            resolution.DisplayBufNum = 1;
            // The decode mode follows the driver-wide DeviceDriver.HardDecodeGpu setting.
            resolution.DecodeMode = Convert.ToByte(DeviceDriver.HardDecodeGpu);

            ptr = Marshal.AllocHGlobal(Marshal.SizeOf(resolution));
            Marshal.StructureToPtr(resolution, ptr, false);

            int t = 15;
            // The fixed value 15 is copied into its own unmanaged int, and its pointer is passed
            // to the start call.
            IntPtr realPlayType = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Int32)));
            Marshal.StructureToPtr(t, realPlayType, true);

            CameraData cameraData = GetCameraData(video);

            cameraData.LiveHandle = HikvisionInterop.NET_DVR_RealPlay_V40(_userId, ptr, null, realPlayType);
            if (cameraData.LiveHandle < 0) {
                HandleError();
            }
            return cameraData;
        }

        public override void ConfigurationDeviceSettingsGet()
        {
            // Refreshes the configuration from the device, loads it into a state object sized to
            // the camera count and stores that object as XML in Device.Settings.
            ConfigurationDeviceGet();
            HikvisionStateDevice hikSvInterop = new HikvisionStateDevice(this, _configurationDevice.CameraConfiguration.Count);
            hikSvInterop.LoadState(_configurationDevice);
            Device.Settings = ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), hikSvInterop);
        }

        public override void ConfigurationDeviceRetrieve()
        {
            // Refreshes the configuration and resets the cached device-to-PC time delta and stored
            // settings before announcing the retrieval.
            ConfigurationDeviceGet();
            _deviceTimePcTimeDelta = null;
            Device.Settings = string.Empty;
            FireConfigurationDeviceRetrieved(Device);
        }

        public override void ConfigurationDeviceFileDownload(string filename)
        {
            // Saves the device's configuration file to the given path, throwing with the SDK error
            // name on failure.
            if (!HikvisionInterop.NET_DVR_GetConfigFile(_userId, filename))
                throw new Exception("SDK call failed - Cannot get Device Configuration File - " + GetErrorMessage());

            FireConfigurationDeviceFileDownloaded(Device, filename);
        }

        protected virtual void ConfigurationDeviceGet()
        {
            // Reads each configuration section from the device in turn. If one read throws, the
            // sections assigned before it keep their new values.
            UpdateDigitalAlarmIO();
            _configurationDevice.DeviceConfig = GetConfigurationForDevice();
            _configurationDevice.CameraConfiguration = GetCameraConfiguration(false);
            _configurationDevice.NetworkConfig = GetNetworkConfig();
            _configurationDevice.NotificationConfig = GetNotificationConfig();
            _configurationDevice.SerialConfiguration = GetSerialConfig();
            _configurationDevice.PosConfiguration = GetConfigurationForPos();
            _configurationDevice.DeviceDateTime = GetDeviceDateTime();
            _configurationDevice.DstConfiguration = GetDaylightSavingsTimeConfiguration();
        }

        private INET_DVR_NETCFG GetNetworkConfiguration()
        {
            // Combines NIC addresses, bonding and general network settings into one structure; the
            // cast throws if the general read returns another configuration type.
            return (new NET_DVR_NETCFG_COMPLEX { NicCards = GetConfigForNetworkMultiAddresses(), NetBonding = GetConfigForNetworkBonding(), NetGenCfg = (NET_DVR_NETCFG_V30)GetConfigurationForNetwork_V30() });
        }
    }
}
