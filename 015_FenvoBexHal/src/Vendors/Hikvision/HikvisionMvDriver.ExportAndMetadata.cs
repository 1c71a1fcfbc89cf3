using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Threading;
using System.Security.Cryptography;
using JetBrains.Annotations;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    ///<summary>MV Driver implements HikvisionDriver for MV DVR</summary>
    internal partial class HikvisionMvDriver : HikvisionNetraTvnDriver
    {
        #region ExportVideo

        ///<summary>Export recorded video for a channel from device</summary>
        ///<param name="videos">Video objects to export from the device (all must belong to the same device)</param>
        ///<param name="filepath">File path to store exported video data</param>
        ///<param name="startTime">Starting time for exported video</param>
        ///<param name="endTime">End time for exported video</param>
        ///<param name="state">State XML identifying how far export proceeded before the export was paused. This
        ///is null or empty if the the export was not resumed.</param>
        ///<param name="maxFileSize">Maximum file size in megabytes or 0</param>
        ///<param name="applicationData">application data that is written to the video file</param>
        public override void ExportVideo(Video[] videos, string filepath, DateTime startTime, DateTime endTime, string state, uint maxFileSize, string applicationData)
        {
            // An empty array returns before any state is touched and raises no events; a null
            // array throws here, outside the try block, so that exception reaches the caller.
            if (videos.Length == 0)
                return;

            // If this is a local file playback then set the file clip instead of downloading from the device
            if (videos[0].IsLocalFilePlayback)
            {
                // Local-file clips go to the file-based overload with the clip's own path as the
                // source; no SDK download, progress timer or _videoExportData is set up on this
                // path.
                this.ExportVideo(videos, videos[0].LocalFilePlayback.Filepath, filepath, startTime, endTime, applicationData, maxFileSize);
                return;
            }

            // Both native buffers start as IntPtr.Zero so the finally block can free them
            // unconditionally; FreeHGlobal ignores IntPtr.Zero when an exception comes before the
            // second allocation.
            IntPtr unmanagedObjPtrCond = IntPtr.Zero;
            IntPtr unmanagedObjPtrExportState = IntPtr.Zero;
            try
            {
                var playcond = new NET_DVR_PLAYCOND();
                unmanagedObjPtrCond = Marshal.AllocHGlobal(Marshal.SizeOf(playcond));
                // The callback delegate is created once and kept in a field, so it stays reachable
                // for as long as native code may call it; a delegate collected by the garbage
                // collector could not be invoked from the SDK.
                if (_syncDloadDataCallback == null)
                {
                    _syncDloadDataCallback = new HikvisionInterop.SyncDownloadCallBack(OnSyncDloadCallBack);
                }
                playcond.ChannelNumber = 0x80000000;
                // A fresh VideoExportData replaces any earlier one; the SDK callback, the progress
                // checker, pause and abort all read this shared instance until it is set back to
                // null.
                _videoExportData = new VideoExportData();

                foreach (var video in videos)
                {
                    _videoExportData.Videos.Add(video);
                    // Camera bits are relative to the device's IP camera start channel: the camera
                    // number is its 0-based channel index (channel = number + 1), so with start
                    // channel 33 cameras 32, 40 and 45 set bits 0, 8 and 13, on top of the high
                    // bit set above.
                    playcond.ChannelNumber |= (uint)(1 << (video.Camera.Number + 1 - video.Camera.Device.Capabilities.IpCamerasStartingIndex)); // bitwise (or) with start as 1000000000000000000000000000000 with shifted zero for camera bits like 1000000100001000000000000000000 (for bits 0,8,13)
                }
                // The window and application data travel with VideoFile so that footers written
                // later can copy ApplicationData and FrameRate into the file tag.
                _videoExportData.VideoFile.StartTime = startTime;
                _videoExportData.VideoFile.EndTime = endTime;
                _videoExportData.VideoFile.ApplicationData = applicationData;
                // Zero means no limit was given; it becomes 0x7D0, that is 2000 MB, which is
                // handed to the SDK as MaxSize in MobileSyncCondParam.
                if (maxFileSize == 0)
                    maxFileSize = 0x7D0; // in Megabytes


                _videoExportData.MaxSize = maxFileSize;
                // An empty state means a new export: the file number starts at 0 and
                // _startNewDownload stays true until the first SDK status report, so a pause
                // before then emits empty state and a later resume starts over.
                if (String.IsNullOrEmpty(state))
                {
                    _startNewDownload = true;
                    _videoExportData.VideoFile.Filepath = filepath;

                    _videoExportData.ExportState.FilePath = _videoExportData.VideoFile.Filepath;
                    _videoExportData.ExportState.FileNo = 0;
                }
                else
                {
                    // Resuming takes the file path, file number and sync offsets from the
                    // deserialized state, so the filepath argument is not used on this branch;
                    // invalid XML throws HalException with ErrorCode.InvalidResumeState.
                    _startNewDownload = false;
                    var exportState = DeserializeExportStateFromXml(state);
                    _videoExportData.ExportState = exportState;
                    _videoExportData.VideoFile.Filepath = exportState.FilePath;
                    // Diagnostic logging runs only when an SDK log folder is configured: the raw
                    // state XML is appended together with a warning line for each channel offset
                    // above 256 MB.
                    if (!String.IsNullOrEmpty(DeviceDriver.SdkLogFilepath))
                    {
                        using (TextWriter sw = new StreamWriter(String.Format(@"{0}\videodownloadstates.log", DeviceDriver.SdkLogFilepath), true))
                        {
                            sw.WriteLine("##################################");
                            sw.WriteLine(DateTime.Now);
                            for (var i = 0; i < exportState.CurrentExportSync.SingleChanOffset.Length; i++)
                            {
                                // dwStartOffset is in bytes and is divided twice by 1024 to give
                                // whole megabytes; for example 314572800 bytes gives 300, which is
                                // above 256 and logged as invalid, while 268435456 gives exactly
                                // 256 and is not.
                                var offset = exportState.CurrentExportSync.SingleChanOffset[i].dwStartOffset / 1024 / 1024;
                                if (offset > 256)
                                {
                                    sw.WriteLine(String.Format("!!!!!!!! Video resume state {0} is invalid.  It should be <= 256MB", offset));
                                }
                            }
                            sw.WriteLine(state);
                            sw.WriteLine("##################################");
                        }
                    }
                }

                // Export handle, percentage, retry count and timer live on the first video's
                // CameraData; the callback, progress checker, pause and abort all look up that
                // same entry through Videos[0].
                var firstvideo = _videoExportData.Videos[0];
                var camdataExport = GetCameraData(firstvideo);
                camdataExport.ExportedVideoFile = _videoExportData.VideoFile;
                camdataExport.Video = firstvideo;
                camdataExport.ExportFileProgressActual = 0;
                camdataExport.VideoExportRetryCount = 0;
                camdataExport.VideoExportPercentage = 0;
                playcond.StartTime = new DvrTime();
                playcond.StopTime = new DvrTime();
                playcond.StartTime.Set(startTime);
                playcond.StopTime.Set(endTime);
                playcond.DrawFrame = 0;
                playcond.SyncDownload = 1; // 1 = enabled
                // ExcludeAudio is the inverse of the audio-input flag: 0 keeps audio when audio
                // input is enabled, 1 drops it.
                playcond.ExcludeAudio = firstvideo.IsAudioInputEnabled ? (byte)0 : (byte)1;
                // Stream type 1 selects the alternate stream and 0 the main stream.
                if (firstvideo.IsAlternateStream)
                {
                    playcond.StreamType = 1;
                }
                else
                {
                    playcond.StreamType = 0;
                }

                // FileNo and MaxSize tell the SDK where to continue: file 0 for a new export, or
                // the saved split-file number when resuming.
                playcond.MobileSyncCondParam = new NET_DVR_DLSYNCCOND_PLAY()
                {
                    FileNo = _videoExportData.ExportState.FileNo,
                    MaxSize = _videoExportData.MaxSize,
                };


                // SDK function requires that the memory must be pointed to by a pointer
                Marshal.StructureToPtr(playcond, unmanagedObjPtrCond, false);

                // The download handle is stored on the camera data because StopGetFile in the
                // progress checker, pause and abort needs it; a negative handle means the SDK
                // refused the request.
                camdataExport.ExportFileHandle = HikvisionInterop.NET_DVR_GetFileByTime_V40(_userId, this._videoExportData.VideoFile.Filepath, unmanagedObjPtrCond);
                if (camdataExport.ExportFileHandle < 0)
                {
                    // SDK errors go through GetHalErrorCode: a file-creation failure is reported
                    // as a write-permission problem on the path, network errors raise a paused
                    // event with empty state before failing, and any other code is reported as no
                    // video in the requested window.
                    var errorCode = this.GetHalErrorCode(GetErrorCode());
                    if (errorCode == ErrorCode.FileCreationError)
                        throw new HalException(String.Format(CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageDirectoryWritePermissions), _videoExportData.VideoFile.Filepath), ErrorCode.FileCreationError);
                    else if (errorCode == ErrorCode.ConnectionError)
                    {
                        FireExportVideoPaused(_videoExportData.Videos.ToArray(), string.Empty, this._videoExportFilePath);
                        throw new Exception("Video Export failed. Connection error.");
                    }
                    var message = String.Format(CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageNoVideoAtRequestedTime), startTime, endTime) + " ErrorCode = " + errorCode.ToString();
                    FireCommandVideoFailed(firstvideo, Command.ExportStart, message);
                    throw new HalException(message, ErrorCode.NoVideo);
                }
                // Progress reporting depends on this callback being registered on the same handle;
                // without it OnSyncDloadCallBack would never update the percentage and the checker
                // would fail after its retry limit.
                if (HikvisionInterop.NET_DVR_SetSyncDownloadCallBack(camdataExport.ExportFileHandle, _syncDloadDataCallback, 0) < 0)
                {
                    var message = "SDK call failed - NET_DVR_SetSyncDownloadCallBack Error: " + GetErrorMessage();
                    FireCommandVideoFailed(firstvideo, Command.ExportStart, message);
                    throw new HalException(message, ErrorCode.NoVideo);
                }
                // The current sync offsets, which carry the saved positions when resuming, are
                // copied into native memory and passed with control code 153 on the download
                // handle.
                unmanagedObjPtrExportState = Marshal.AllocHGlobal(Marshal.SizeOf(this._videoExportData.ExportState.CurrentExportSync));
                Marshal.StructureToPtr(this._videoExportData.ExportState.CurrentExportSync, unmanagedObjPtrExportState, false);
                if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camdataExport.ExportFileHandle, 153, unmanagedObjPtrExportState, Marshal.SizeOf(_videoExportData.ExportState.CurrentExportSync), IntPtr.Zero, 0))
                {
                    var message = "SDK call failed - NET_DVR_PlayBackControl Error: " + GetErrorMessage();
                    FireCommandVideoFailed(firstvideo, Command.ExportStart, message);
                    throw new HalException(message, ErrorCode.NoVideo);
                }

                //Look for progress check timer
                camdataExport.ExportProgressCheckTimer.Start();
                // ExportStart completion only means the download is running; the export itself is
                // reported complete later, from ChannelData_ExportProgressChanged, as
                // Command.ExportVideo.
                FireCommandVideoCompleted(firstvideo, Command.ExportStart);

            }
            catch (Exception e)
            {

                // Every exception above, including the HalExceptions thrown for SDK failures, ends
                // here and is passed to FireException instead of propagating out of ExportVideo.
                FireException(e);
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedObjPtrCond);
                Marshal.FreeHGlobal(unmanagedObjPtrExportState);
            }
        }

        /// <summary>
        /// Maps SDK error codes onto HAL codes: file creation stays FileCreationError, the five
        /// network failures become ConnectionError, and every other code becomes NoVideo.
        /// </summary>
        private ErrorCode GetHalErrorCode(ErrorCodeHikSdk errorCode)
        {
            switch (errorCode)
            {
                case ErrorCodeHikSdk.FileCreationError:
                    return ErrorCode.FileCreationError;
                case ErrorCodeHikSdk.NetworkConnectionFailed:
                case ErrorCodeHikSdk.NetworkSendError:
                case ErrorCodeHikSdk.NetworkReceiveError:
                case ErrorCodeHikSdk.NetworkReceiveTimeout:
                case ErrorCodeHikSdk.NetworkBadData:
                    return ErrorCode.ConnectionError;
                default:
                    return ErrorCode.NoVideo;
            }
        }


        /// <summary>
        /// Runs on an SDK thread for each sync-download status report. It copies the native status,
        /// saves the latest offsets into ExportState and publishes the percentage that the
        /// timer-driven checker reads.
        /// </summary>
        private void OnSyncDloadCallBack(Int32 exportplayHandle, IntPtr lpSyncDownloadStatus, Int32 dwUser)
        {
            // Reports arriving after completion, pause or abort find _videoExportData null and are
            // ignored.
            if (this._videoExportData == null)
                return;

            HikvisionDriver.CameraData cameradata = null;
            try
            {
                var status = new NET_DVR_SYNCDOWNLOAND_STATUS();

                status = (NET_DVR_SYNCDOWNLOAND_STATUS)Marshal.PtrToStructure(lpSyncDownloadStatus, typeof(NET_DVR_SYNCDOWNLOAND_STATUS));
                // Keeping CurrentExportSync current is what makes resume work: pause and failure
                // serialize ExportState, and ExportVideo later hands these offsets back to the
                // SDK.
                this._videoExportData.ExportState.CurrentExportSync = status.DownloadOffset;
                cameradata = this.GetCameraData(this._videoExportData.Videos[0]);
                // A nonzero byErrorStatus is published in place of the percentage, and the checker
                // fails the export on any value above 100.
                cameradata.VideoExportPercentage = (status.byErrorStatus == 0 ? status.byPercentCompleted : status.byErrorStatus);

                cameradata.VideoExportRetryCount = 0; // Resetting retry count on every percent complete


                // UI logging event for first file
                if (this._videoExportData.ExportState.FileNo == 0 && _startNewDownload)
                {
                    // Fires once per new export, since _startNewDownload is cleared right after;
                    // clearing it also marks that a resumable state now exists for pause and
                    // failure.
                    FireExportVideoFileStarted(_videoExportData.Videos[0], Path.GetFileName(status.FilePath));
                    _startNewDownload = false;
                }

                // If file is split then we need to get file's metadata info and append in split file end.
                //DVR:MV 7X only. It will split the file if size exceeds the max file size
                if (_videoExportData.ExportState.FileNo != status.dwCurFileNo)
                {
                    // When the reported file number moves on, _videoExportFilePath still holds the
                    // previous file's path because it is updated only after this block, so the
                    // footer lands on the file just closed; for example FileNo 0 and dwCurFileNo 1
                    // write the footer to file 0 and then record 1.
                    PrepareAndWriteVideoFileFooter(this._videoExportFilePath);
                    _videoExportData.ExportState.FileNo = status.dwCurFileNo;
                    //UI logging event when file splitted
                    FireExportVideoFileSplit(_videoExportData.Videos[0], Path.GetFileName(status.FilePath), (int)status.dwCurFileNo);
                }
                // Updated last so the next split check, and the final footer on completion or
                // abort, target the file the SDK is currently writing.
                _videoExportFilePath = status.FilePath;

            }
            catch (Exception)
            {
                // A failure here, such as a footer that could not be written on a split, is not
                // logged; it is signalled only by publishing an out-of-range percentage, which the
                // next progress check turns into a paused export. If it happens before the camera
                // data is looked up, nothing is signalled.
                if (cameradata != null)
                    cameradata.VideoExportPercentage = 500; // This will cause error as it is not valid number
            }
        }

        //<summary>Checks the progress of the active video export</summary>
        //<param name="video">Video being exported</param>
        public override void ChannelData_ExportProgressChanged(Video video)
        {
            // Called on each tick of the export progress timer. The timer is stopped on entry and
            // restarted only while the export is below 100 percent, so the next check is scheduled
            // only after this one has finished.
            if (this._videoExportData == null)
                return;
            var camdataControlData = this.GetCameraData(this._videoExportData.Videos[0]);
            camdataControlData.ExportProgressCheckTimer.Stop();

            // State is serialized before any check so the catch block can hand the latest resume
            // point to the paused event.
            var stateXml = this.SerializeExportStateToXml(this._videoExportData.ExportState);
            try
            {
                // The counter counts ticks since the last SDK status report, because
                // OnSyncDloadCallBack sets it back to 0; more than 120 ticks in a row without a
                // report fails the export.
                camdataControlData.VideoExportRetryCount++;
                var percentComplete = camdataControlData.VideoExportPercentage;
                // Values outside 0 to 100 come from an SDK error status or from the 500 set when
                // the status callback failed; the SDK's last error is added to the message.
                if (percentComplete < 0 || percentComplete > 100)
                {
                    var error = (ErrorCodeHikSdk)(int)HikvisionInterop.NET_DVR_GetLastError();
                    throw new Exception(string.Format("Video Export failed. PercentComplete = {0}, last error {1}", percentComplete, error));
                }

                if (camdataControlData.VideoExportRetryCount > 120)
                {
                    // If no status report ever arrived, no resume point exists, so empty state is
                    // emitted and a later ExportVideo starts a new download.
                    if (this._startNewDownload)
                        stateXml = string.Empty; // Reset ready to start new export
                    throw new Exception(string.Format("Video Export failed. PercentComplete = {0}, retry count {1}", percentComplete, camdataControlData.VideoExportRetryCount));
                }
                camdataControlData.ExportFileProgressActual = percentComplete;
                // At 100 percent the download is stopped, a failed stop is only logged, the footer
                // is written to the current file and _videoExportData is cleared before the final
                // progress and completion events.
                if (camdataControlData.ExportFileProgressActual == 100) // if we reach 100 stop and clean up the export
                {
                    // stop exporting
                    if (!HikvisionInterop.NET_DVR_StopGetFile(camdataControlData.ExportFileHandle))
                    {
                        var message = "SDK call NET_DVR_StopGetFile failed - " + GetErrorMessage();
                        this.FireLogWarning(message);
                    }

                    this.PrepareAndWriteVideoFileFooter(this._videoExportFilePath);
                    _videoExportData = null;

                    this.FireExportProgress(video, camdataControlData.ExportFileProgressActual);
                    this.FireCommandVideoCompleted(video, Command.ExportVideo);
                }
                else
                {
                    this.FireExportProgress(video, camdataControlData.ExportFileProgressActual);
                    camdataControlData.ExportProgressCheckTimer.Start();
                }


            }
            catch (Exception e)
            {
                // Failure path: the timer is stopped and the SDK download ended, then a paused
                // event carries the state serialized on entry so the export can be resumed.
                camdataControlData.ExportProgressCheckTimer.Stop();
                HikvisionInterop.NET_DVR_StopGetFile(camdataControlData.ExportFileHandle);
                var message = string.Format("Video Export failed. {0}", e.Message);
                this.FireLogWarning(message);
                this.FireExportVideoPaused(this._videoExportData.Videos.ToArray(), stateXml, this._videoExportFilePath);
            }

        }
        //<param name='state'>Export progress state</param>
        //<returns>XML string</returns>
        private string SerializeExportStateToXml(VideoExportState state)
        {
            // The resulting XML is the state string handed out in paused events and read back by
            // ExportVideo.
            return ConfigUtilities.GetXML(typeof(VideoExportState), state);
        }

        //<param name='stateXml'>Export progress state XML</param>
        //<returns>VideoExportState</returns>
        private VideoExportState DeserializeExportStateFromXml(string stateXml)
        {
            try
            {
                // Any deserialization failure is rethrown as HalException with InvalidResumeState;
                // appending string.Empty shows a null input as empty text in the message.
                return (VideoExportState)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VideoExportState), stateXml);
            }
            catch (Exception)
            {
                throw new HalException(String.Format("Invalid State XML = [{0}]", stateXml + string.Empty), ErrorCode.InvalidResumeState);
            }
        }

        //<summary>Aborts the active video export.</summary>
        public override void ExportVideoAbort(Video[] videos)
        {
            if (_videoExportData == null)
                return;
            try
            {
                // The export's own first video decides the path, not the videos argument;
                // local-file exports are aborted through the file-clip routine.
                var video = _videoExportData.Videos[0];
                // Handle VideoFile export
                if (video.IsLocalFilePlayback)
                {
                    this.ExportVideoFileClipAbort(videos);
                    return;
                }
                var camdataControlData = this.GetCameraData(video);
                camdataControlData.ExportProgressCheckTimer.Stop();


                // stop exporting
                if (!HikvisionInterop.NET_DVR_StopGetFile(camdataControlData.ExportFileHandle))
                {
                    var message = "SDK call NET_DVR_StopGetFile failed - " + GetErrorMessage();
                    FireCommandVideoFailed(video, Command.ExportVideo, message);
                }
                // A footer is appended only if the file at the last reported path exists;
                // File.Exists returns false for a null or empty path.
                if (File.Exists(this._videoExportFilePath))
                {
                    this.PrepareAndWriteVideoFileFooter(this._videoExportFilePath);
                }
                FireCommandVideoCompleted(video, Command.ExportStop);
            }
            catch (Exception e)
            {
                var message = string.Format("Video abort failed. {0}", e.Message);
                FireLogWarning(message);
            }
            // Cleared even when stopping failed, so late SDK reports and timer ticks see no active
            // export.
            _videoExportData = null; // Reset the export data
        }

        //<summary>Pauses the active video export</summary>
        public override void ExportVideoPause(Video[] videos)
        {
            if (_videoExportData == null)
                return;

            try
            {
                var video = _videoExportData.Videos[0];
                // Handle VideoFile export
                if (video.IsLocalFilePlayback)
                {
                    this.ExportVideoFileClipAbort(videos);
                    return;
                }
                var camdataControlData = this.GetCameraData(video);
                camdataControlData.ExportProgressCheckTimer.Stop();

                // stop exporting
                if (!HikvisionInterop.NET_DVR_StopGetFile(camdataControlData.ExportFileHandle))
                {
                    var message = "SDK call NET_DVR_StopGetFile failed - " + GetErrorMessage();
                    FireCommandVideoFailed(video, Command.ExportVideo, message);
                }
                var stateXml = String.Empty;
                // Resume state exists only after the first status report; before that an empty
                // state is emitted, which ExportVideo treats as a new download.
                if (!_startNewDownload)
                {
                    stateXml = this.SerializeExportStateToXml(_videoExportData.ExportState);
                }

                // The paused event carries the videos, the resume state and the last reported file
                // path, followed by ExportStop completion.
                FireExportVideoPaused(_videoExportData.Videos.ToArray(), stateXml, this._videoExportFilePath);
                FireCommandVideoCompleted(video, Command.ExportStop);

            }
            catch (Exception e)
            {
                var message = string.Format("ExportVideoPause failed. {0}", e.Message);
                FireLogWarning(message);
            }
            // As in abort, the export data is cleared whatever happened above, ending this export
            // for the status callback and the progress checker.
            _videoExportData = null;
        }

        #endregion ExportVideo
        /// <summary>
        /// Prepares video file footer and writes it before completion
        /// </summary>
        /// <param name="filePath">Path of the exported video file</param>
        protected void PrepareAndWriteVideoFileFooter(string filePath)
        {
            // Needs _videoExportData to be set, since application data, frame rate and the videos
            // come from it. _partialFileTag is reset first so that a null tag after
            // WriteVideoFileFooter can only mean the file's metadata could not be read, which is
            // then thrown as an exception.
            var vfile = new VideoFile();
            vfile.Filepath = filePath;
            vfile.ApplicationData = _videoExportData.VideoFile.ApplicationData;
            vfile.FrameRate = _videoExportData.VideoFile.FrameRate;

            this._partialFileTag = null;
            WriteVideoFileFooter(_videoExportData.Videos.ToArray(), vfile);
            if (this._partialFileTag == null)
                throw new Exception("Error getting video partial file tag");
        }

        #region VideoFileFooter

        //append it at the end of the file
        public override void WriteVideoFileFooter(Video[] videos, VideoFile videoFile)
        {
            // Reads the file's own metadata through GetVideoPartialFileTag, overwrites device
            // type, frame rate and application data from the arguments, and appends the tag to the
            // end of the file. A null or empty videos array throws; unreadable metadata leaves the
            // tag null and the method returns without writing.
            if (videos == null || videos.Length == 0)
                throw new ArgumentNullException("video");

            _partialFileTag = GetVideoPartialFileTag(videoFile.Filepath);

            if (this._partialFileTag == null)
                return;

            // The device type comes from the first video's device and replaces the fixed MV7001
            // set by GetVideoPartialFileTag.
            _partialFileTag.DeviceType = videos[0].Camera.Device.Type;
            _partialFileTag.FrameRate = videoFile.FrameRate;
            _partialFileTag.ApplicationData = videoFile.ApplicationData;

            _partialFileTag.AppendToFile(videoFile.Filepath);
        }

        /// <summary>
        /// Asks the SDK to read the extra metadata block of a file into native memory and builds a
        /// VideoFileTag from it: recording start and end times, recorded cameras and device id. Any
        /// failure, including an SDK refusal or date fields that DateTime rejects, is logged and
        /// returns null; the native buffer is freed in every case.
        /// </summary>
        public override VideoFileTag GetVideoPartialFileTag(string FilePath)
        {
            //Make call to SDK to get metadata extra info

            var ptrExtraMetaData = IntPtr.Zero;
            try
            {
                ptrExtraMetaData = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(HARD_DRIVE_METADATA_EXTRA)));
                var videoPartialFileTag = new VideoFileTag();

                if (!HikvisionInterop.NET_DVR_GetExtraMetaDataFromFile(FilePath, ptrExtraMetaData))
                    throw new Exception("Error reading extra meta data from file");

                var hmde = new HARD_DRIVE_METADATA_EXTRA();
                hmde = (HARD_DRIVE_METADATA_EXTRA)Marshal.PtrToStructure(ptrExtraMetaData, typeof(HARD_DRIVE_METADATA_EXTRA));

                //time zone is not set as it is in current Time, but in the recorded time.
                videoPartialFileTag.VideoStartTime = new DateTime((int)hmde.struStartTime.dwYear, (int)hmde.struStartTime.dwMonth,
                    (int)hmde.struStartTime.dwDay, (int)hmde.struStartTime.dwHour, (int)hmde.struStartTime.dwMinute,
                    (int)hmde.struStartTime.dwSecond, 0);
                videoPartialFileTag.VideoEndTime = new DateTime((int)hmde.struEndTime.dwYear, (int)hmde.struEndTime.dwMonth,
                    (int)hmde.struEndTime.dwDay, (int)hmde.struEndTime.dwHour, (int)hmde.struEndTime.dwMinute,
                    (int)hmde.struEndTime.dwSecond, 0);

                videoPartialFileTag.TimeZoneOffset = 0.0f;
                videoPartialFileTag.ShowDateTime = true;
                videoPartialFileTag.IsEncrypted = IsVideoFileEncrypted(null);
                //get camera numbers and titles
                var lstCamNumbers = new List<int>();
                var lstCamTitles = new List<string>();
                // dwVideoMap has one bit per camera, bit 0 for camera 0, and the mask walks bits 0
                // to 15; for example a map of 0x5 gives camera numbers 0 and 2 with titles Camera
                // 1 and Camera 3, and bits above 15 are not examined.
                uint videomap = 1;//video bit value to map with dwVideoMap to get the camera 'bit' numbers

                for (var camNum = 0; camNum < 16; camNum++)
                {
                    if ((hmde.dwVideoMap & videomap) != 0)//camera number in recd video
                    {
                        lstCamNumbers.Add(camNum); //camera number recorded
                        lstCamTitles.Add(String.Format("Camera {0}", camNum + 1));
                    }
                    videomap <<= 1;
                }

                videoPartialFileTag.CameraNumbers = lstCamNumbers.ToArray();
                videoPartialFileTag.CameraTitles = lstCamTitles.ToArray();
                videoPartialFileTag.DeviceTitle = hmde.DeviceId;
                // WriteVideoFileFooter replaces this fixed device type with the exporting device's
                // type before appending.
                videoPartialFileTag.DeviceType = DeviceType.MV7001;
                return videoPartialFileTag;
            }
            catch (Exception e)
            {
                var message = string.Format("{0}:{1}", "Error while Getting VideoPartialFileTag", e.Message);
                FireLogWarning(message);
                return null;
            }
            finally
            {
                if (ptrExtraMetaData != IntPtr.Zero)
                    Marshal.FreeHGlobal(ptrExtraMetaData);
            }
        }
        #endregion

        #region VehicleMetaData

        /// <summary>
        /// Registers one camera per player port for vehicle private data: the first registration of
        /// a port stores its CameraData and installs the SDK callback, later calls for that port do
        /// nothing. Resetting _lastMetaDataTime lets the first record of the new stream past the
        /// duplicate-time check in ProcessMetaData. A failed SDK registration is only logged and
        /// leaves the port in the map.
        /// </summary>
        protected void VehicleMetaCallbackSet([NotNull] HikvisionDriver.CameraData cd, int port)
        {
            lock (_cameraDataByPortsVehicleMeta)
            {
                if (_cameraDataByPortsVehicleMeta.ContainsKey(port))
                    return;

                _lastMetaDataTime = DateTime.MinValue;
                _cameraDataByPortsVehicleMeta.Add(port, cd);
                if (!HikvisionInterop.PlayM4_SetPrivateDataCallBack(port, VehPrivateDataCallback, IntPtr.Zero))
                {
                    var lastError = HikvisionInterop.PlayM4_GetLastError(port);
                    var message = string.Format("VehicleMetaCallbackSet, PlayM4_SetPrivateDataCallBack failed: {0}", lastError);
                    FireLogWarning(message);
                }
            }
        }


        /// <summary>
        /// Removes the port from the map if present and always clears the SDK callback on that port
        /// by passing null; a failure is logged, not thrown.
        /// </summary>
        protected void VehicleMetaCallbackRemove(int port)
        {
            lock (_cameraDataByPortsVehicleMeta)
            {
                if (_cameraDataByPortsVehicleMeta.ContainsKey(port))
                    _cameraDataByPortsVehicleMeta.Remove(port);

                if (!HikvisionInterop.PlayM4_SetPrivateDataCallBack(port, null, IntPtr.Zero))
                {
                    var lastError = HikvisionInterop.PlayM4_GetLastError(port);
                    var message = string.Format("VehicleMetaCallbackRemove, PlayM4_SetPrivateDataCallBack failed: {0}", lastError);
                    FireLogWarning(message);
                }
            }
        }

        /// <summary>
        /// SDK callback for private data on a player port. It drops data while the camera is
        /// missing or the video is closing, closed, live-paused or recording locally, waits up to
        /// 200 ms for the playback reset event, then updates frame rate, DST flag and UTC offset
        /// and queues full processing.
        /// </summary>
        protected void OnVehPrivateDataCallBack(int port, IntPtr buffer, IntPtr dwUser)
        {
            try
            {
                // A port that is not in the map throws on this lookup and ends in the warning log
                // below.
                var cd = _cameraDataByPortsVehicleMeta[port];
                if (cd.Video.Camera == null) return;

                if (cd.Video.State == VideoState.Closing) return;

                if (cd.Video.State == VideoState.Closed) return;

                //Added to remove gps data and wait for all acks for action and device configuration
                if (!cd.PlayBackResetEvent.WaitOne(200))
                {
                    //skip metadata
                    return;
                }

                // State is checked again after the wait because it can change while this thread is
                // blocked for up to 200 ms.
                if (cd.Video.State == VideoState.LivePaused || cd.Video.State == VideoState.Closed || cd.Video.State == VideoState.RecordingLocally) return;

                var privateDataInfo = (PRIVATE_DATA_INFO)Marshal.PtrToStructure(buffer, typeof(PRIVATE_DATA_INFO));
                var metaData = (VEH_META_INFO_EX)Marshal.PtrToStructure(privateDataInfo.pData, typeof(VEH_META_INFO_EX));

                if (metaData == null) return;

                cd.Video.CurrentFrameRate = metaData.byFps;
                cd.Video.Camera.DaylightSavingsEnabled = Convert.ToBoolean(metaData.bDST);
                // Zone hours and minutes become the offset; for example 5 and 30 give 05:30:00.
                cd.Video.Camera.OffsetFromUtc = new TimeSpan(metaData.cZoneHour, metaData.cZoneMin, 0);

                // Only update Gps data on rewind/fast forward if meta data time difference is at least 5 seconds
                if ((cd.Video.State == VideoState.PlaybackFastForwarding ||
                    cd.Video.State == VideoState.PlaybackRewinding) && cd.Video.PlaybackSpeedIndex > 0)
                {
                    // During fast forward or rewind with a positive speed index, metadata is
                    // processed only when the playback time has moved at least 5 seconds from the
                    // last processed one, in either direction because Duration drops the sign. For
                    // example with _deviceTime at 10:00:00, a playback time of 10:00:03 is
                    // skipped, while 09:59:54 is processed and becomes the new _deviceTime.
                    var timeDiff = (_currentPlaybackTime - _deviceTime);
                    timeDiff = timeDiff.Duration();
                    if (!(timeDiff.TotalSeconds >= 5)) return;
                    ProcessMetaDataAsync(cd.Video.Camera, metaData);
                    _deviceTime = _currentPlaybackTime;
                }
                else
                {
                    //Parsing other information
                    ProcessMetaDataAsync(cd.Video.Camera, metaData);
                }

            }
            catch (Exception exception)
            {
                FireLogWarning("Error processing OnVehPrivateDataCallBack - " + exception.Message);
            }
        }

        private void ProcessGpsDataAsync(Camera camera, VEH_META_INFO_EX metaData)
        {
            ProcessMetaData(camera, metaData);
        }

        /// <summary>
        /// Starts ProcessGpsDataAsync through the delegate's BeginInvoke, so ProcessMetaData runs
        /// on a thread-pool thread and the SDK callback does not wait for it; errors are handled
        /// inside ProcessMetaData.
        /// </summary>
        private void ProcessMetaDataAsync(Camera camera, VEH_META_INFO_EX metaData)
        {
            new ProcessGpsDatasAsyncDelegate(ProcessGpsDataAsync).BeginInvoke(camera, metaData, null, null);
        }


        /// <summary>
        /// Turns one vehicle metadata record into J1939, GPS, acceleration, heading, input and
        /// watermark data and raises the J1939 and GPS events. Records with the same timestamp as
        /// the last processed one are dropped, and any exception is logged as a warning.
        /// </summary>
        private void ProcessMetaData(Camera camera, VEH_META_INFO_EX metaData)
        {
            try
            {

                var currentTime = new DateTime((int)metaData.struCurrentTime.dwYear, (int)metaData.struCurrentTime.dwMonth, (int)metaData.struCurrentTime.dwDay, (int)metaData.struCurrentTime.dwHour, (int)metaData.struCurrentTime.dwMinute, (int)metaData.struCurrentTime.dwSecond, 0);

                //return if metadata retrieved on the same time stamp (metadata delayed)
                if (currentTime == _lastMetaDataTime)
                {
                    return;
                }
                _lastMetaDataTime = currentTime;

                var j1939 = new J1939();
                // Scans every J1939 slot for two index and sub-index pairs, with later matches
                // overwriting earlier ones. The pedal byte is scaled from 0–255 to 0–100 with
                // integer arithmetic, so 255 gives 100 and 128 gives 50.
                for (var i = 0; i < metaData.struJ1939Status.iIndex.Length; i++)
                {
                    //Hikvision spec has index and substring for: Accelerator Pedal and Brake Primary Pressure
                    if (metaData.struJ1939Status.iIndex[i] == 61443 && metaData.struJ1939Status.iSubIndex[i] == 91) // Pedal is a percentage value of the Acceleration pedal. Minimum value is 0 and maximum value is 100.
                        j1939.AccPedalPos = (metaData.struJ1939Status.byData[i] * 100 / 255);
                    if (metaData.struJ1939Status.iIndex[i] == 65274 && metaData.struJ1939Status.iSubIndex[i] == 116)
                        j1939.BrakePrimPress = (metaData.struJ1939Status.byData[i]); // only a bit shows true or false at the moment
                }

                FireJ1939DataReceived(camera, j1939);


                // Coordinates become degrees through ConvertIntoLatLonFormat; direction byte 1 set
                // to 1 makes the latitude negative, and byte 0 set to 1 makes the longitude
                // negative.
                var latitude = ConvertIntoLatLonFormat(metaData.struGpsStatus.dwLatitude);
                latitude = metaData.struGpsStatus.byDirection[1] == 1 ? latitude * -1 : latitude;

                var longitude = ConvertIntoLatLonFormat(metaData.struGpsStatus.dwLongitude);
                longitude = metaData.struGpsStatus.byDirection[0] == 1 ? longitude * -1 : longitude;

                var gpsData = new PointD(latitude, longitude);

                // Integer division by 100 happens first, so fractions are lost.
                // The result is multiplied by 0.000621371 (metres to miles) and rounded below. For
                // example, 1,000,000 becomes 10000 × 0.000621371 ≈ 6.
                var speed = (metaData.struGpsStatus.dwVehicleSpeed / 100) * 0.000621371f;
                speed = (float)Math.Round(speed);

                // G-sensor values are divided by 100 to give the acceleration components; for
                // example 150 becomes 1.5.
                var accelerationX = metaData.struGSensorStatus.byCurAccX / 100f;
                var accelerationY = metaData.struGSensorStatus.byCurAccY / 100f;
                var accelerationZ = metaData.struGSensorStatus.byCurAccZ / 100f;
                var acceleration = new Acceleration(accelerationX, accelerationY, accelerationZ);

                // Heading in hundredths of a degree is reduced to whole degrees by integer
                // division, wrapped to 0–359 and divided into 22.5-degree sectors; for example
                // 9000 gives 90 and index 4, while 35000 gives 350, then 15.56, and index 16.
                var directionindex = (int)Math.Round((((metaData.struGpsStatus.dwVehicleDirection / 100) % 360.0) / 22.5));
                if (speed == 0) //keep the last direction while the vehicle is not moving
                {
                    directionindex = previousdirectionindex;
                }
                else
                {
                    // The last heading seen while moving is kept in previousdirectionindex for use
                    // while the speed rounds to 0.
                    previousdirectionindex = directionindex;
                }

                // BitConverter uses the machine's byte order, little-endian on common platforms,
                // and BitArray puts bit 0 of the first byte first, so bit n of dwInputStatus
                // becomes entry n.
                var digitalinputs = new BitArray(BitConverter.GetBytes(metaData.struEventStatus.dwInputStatus));

                var inputCounter = 0;
                var analogCounter = 0;
                // The first 12 alarm names label digital inputs 0–11 together with their trigger
                // bits; every later name labels the analog inputs in order. Only the first two
                // analog inputs receive levels below.
                foreach (var alarmName in metaData.struEventStatus.szAlarmInName)
                {
                    if (inputCounter < 12)
                    {
                        camera.Device.DigitalInputs[inputCounter].Title = alarmName.value;
                        camera.Device.DigitalInputs[inputCounter].IsTriggered = digitalinputs[inputCounter];
                        camera.Device.DigitalInputs[inputCounter].Number = inputCounter;
                        inputCounter++;
                    }
                    else
                    {
                        camera.Device.AnalogInputs[analogCounter].Title = alarmName.value;
                        analogCounter++;
                    }
                }

                camera.Device.AnalogInputs[0].currentlevel = metaData.wAnalogInputValue1;
                camera.Device.AnalogInputs[1].currentlevel = metaData.wAnalogInputValue2;
                // While a watermark failure is latched, the GPS record carries the failure time
                // and the watermark event is raised; otherwise the time is DateTime.MinValue.
                if (_watermarkFailed)
                {
                    Device.GpsData = new Gps(gpsData, acceleration, directionindex, speed, metaData.szDeviceId, _watermarkErrorTime);
                    FireWaterMarkCameraDataReceived(camera);
                }
                else
                {
                    Device.GpsData = new Gps(gpsData, acceleration, directionindex, speed, metaData.szDeviceId, DateTime.MinValue);
                }
                FireGpsDataReceived(camera);
            }
            catch (Exception ex)
            {
                var message = ex.Message;
                FireLogWarning(message);
            }
        }

        //Convert from GPS coordinates to logitudinal and latitudinal format
        //Degree format(DDD) for Mercator projection to be compatible with end map apis for converting into gps form
        private double ConvertIntoLatLonFormat(uint gpsCoordinate)
        {
            Convert.ToDouble(gpsCoordinate);
            // The raw value is in hundredths of arc seconds, so dividing by 3600 and then by 100
            // gives degrees; for example 12960000 gives 36.0.
            return gpsCoordinate / 60.0 / 60.0 / 100.0;
        }
        #endregion

        #region MetadataRetrieval

        ///<summary>Metadata playback is not performed for this device</summary>
        ///<param name="video">Video object of the device to retrieve metadata</param>
        ///<param name="metadataSettings">MetadataSettings objects containing the settings of the metadata to be retrieved</param>
        ///<param name="startTime">search start time</param>
        ///<param name="endTime">search end time</param>
        public override void MetadataPlay(Video video, List<MetadataSettings> metadataSettings, DateTime startTime, DateTime endTime)
        {
        }

        // This allows multiple searches to get overlaid on top
        private void MetadataRetrievingInitialize(Video video)
        {
            // Runs setup once per driver: an existing renderer means the worker thread and events
            // already exist, and new requests only need the shared queue. Otherwise it creates the
            // renderer for the video's drawing surface, the stop and resume events, the request
            // queue and a background retrieval thread that does not keep the process alive.
            if (_metadataRenderer != null) return;
            _metadataRenderer = new MetadataRenderer(video.MetadataDrawingSurface, DeviceType.MV7001);
            _stopEvent = new AutoResetEvent(false);
            _retrieveResumeEvent = new AutoResetEvent(false);

            _requestQueue = new Queue<MetadataRequestParams>();
            _metadataRetrieveThread = new Thread(MetadataRetrieveTheadProc)
            {
                Name = "Metadata Retrieve Thread",
                IsBackground = true
            };
            _metadataRetrieveThread.Start();
        }

        /// <summary>
        /// Worker loop: WaitAny returns 0 for the stop event, which ends the thread, and 1 for the
        /// resume event, which dequeues one request under the queue lock and starts its retrieval.
        /// An empty queue makes Dequeue throw, and that, like retrieval errors, is reported through
        /// FireException before the loop waits again.
        /// </summary>
        private void MetadataRetrieveTheadProc()
        {
            var handles = new WaitHandle[] { _stopEvent, _retrieveResumeEvent };
            while (true)
            {
                try
                {
                    var resultType = WaitHandle.WaitAny(handles);
                    if (resultType == 0) //Terminate thread if stopEvent is signalled
                    {
                        break;
                    }
                    lock (_requestQueue)
                    {
                        var param = _requestQueue.Dequeue();
                        MetadataRetrieve(param.Video, param.StartTime, param.EndTime);
                    }

                }
                catch (Exception exception)
                {
                    FireException(new Exception(string.Format("Metadata Retrieval Failed {0}", exception.Message), exception));
                }
            }
        }

        /// <summary>
        /// Builds the time-range search condition in native memory and starts an SDK remote
        /// configuration for NET_MV_GET_METADATA_BYTIME, storing the handle on the video's camera
        /// data; a negative handle throws MetadataRetrievalError. The condition buffer is freed
        /// when the call returns, whether or not it succeeded.
        /// </summary>
        private void MetadataRetrieve(Video video, DateTime startTime, DateTime endTime)
        {
            IntPtr unmanagedObjPtrCond = IntPtr.Zero;

            try
            {
                var lpMvRemotePlayCond = new NET_MV_METADATA_COND();
                unmanagedObjPtrCond = Marshal.AllocHGlobal(Marshal.SizeOf(lpMvRemotePlayCond));

                //DvrTime used to set time
                lpMvRemotePlayCond.StartTime = new DvrTime();
                lpMvRemotePlayCond.StartTime.Set(startTime);
                lpMvRemotePlayCond.EndTime = new DvrTime();
                lpMvRemotePlayCond.EndTime.Set(endTime);
                lpMvRemotePlayCond.bySearchloc = 0;
                lpMvRemotePlayCond.dwVer = 0;

                HikvisionDriver.CameraData cd = GetCameraData(video);

                // SDK func needs the memory to be pointed to by a pointer
                Marshal.StructureToPtr(lpMvRemotePlayCond, unmanagedObjPtrCond, false);

                // The callback is kept in a field so the delegate stays reachable while the SDK
                // may call it.
                if (_metadataDownloadCallback == null)
                {
                    _metadataDownloadCallback = OnMetadataDownloadCallBack;
                }

                cd.RetrieveMetadataHandle = HikvisionInterop.NET_DVR_StartRemoteConfig(_userId, (uint)DeviceConfigCommand.NET_MV_GET_METADATA_BYTIME, unmanagedObjPtrCond, (uint)Marshal.SizeOf(lpMvRemotePlayCond), _metadataDownloadCallback, IntPtr.Zero);
                if (cd.RetrieveMetadataHandle < 0)
                    throw new HalException("SDK call failed - NET_DVR_StartRemoteConfig Error: " + GetErrorMessage(), ErrorCode.MetadataRetrievalError);
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedObjPtrCond);
            }
        }

        private void OnMetadataDownloadCallBack(uint dwType, IntPtr ptrBuffer, uint dwBufLen, IntPtr ptrUserData)
        {

        }

        /// <summary>
        /// Disposes the metadata renderer only if one was created.
        /// </summary>
        protected override void DisposeMetadataRenderer()
        {
            if (_metadataRenderer != null)
                _metadataRenderer.Dispose();
        }
        #endregion

        #region Watermark

        /// <summary>
        /// Clears the latched watermark failure and installs the SDK watermark callback on the
        /// port; a failed registration throws instead of logging.
        /// </summary>
        protected void WaterMarkMetaCallbackSet(HikvisionDriver.CameraData cd, int port)
        {
            _watermarkFailed = false;
            if (!HikvisionInterop.PlayM4_SetCheckWatermarkCallBack(port, WaterMarkDataCallback, 0))
                throw new Exception("SDK call failed: PlayM4_SetCheckWatermarkCallBack");
        }

        /// <summary>
        /// Per-port watermark check: the first watermark seen on a port is stored as the reference
        /// and later ones are compared with it. Once a mismatch latches _watermarkFailed, further
        /// callbacks return at once until WaterMarkMetaCallbackSet clears the flag.
        /// </summary>
        protected void OnWaterMarkDataCallback(int port, IntPtr buffer, uint dwUser)
        {
            try
            {
                if (_watermarkFailed == true) return;
                var waterMarkInfo = (WATERMARK_INFO)Marshal.PtrToStructure(buffer, typeof(WATERMARK_INFO));
                var wmInfo = (WATERMARK_VER1_INFO)Marshal.PtrToStructure(waterMarkInfo.pDataBuf, typeof(WATERMARK_VER1_INFO));
                WATERMARK_VER1_INFO wmInfoStored;
                if (!_watermarkInfoMap.TryGetValue(port, out wmInfoStored))
                {
                    _watermarkInfoMap.Add(port, wmInfo);
                }
                else
                {
                    if (!IsWaterMarkValid(port, wmInfo, wmInfoStored))
                    {
                        _watermarkFailed = true;
                        var bytes = new byte[4];
                        Marshal.Copy(waterMarkInfo.pDataBuf, bytes, 0, 4);
                        // The first four bytes of the watermark buffer are rebuilt as a hex string
                        // in reverse order and parsed, which reads them as a little-endian 32-bit
                        // value; for example bytes 10 20 30 40 (hex) give 0x40302010, which
                        // ParseTime turns into the error time.
                        _watermarkErrorTime = ParseTime(
                            int.Parse(bytes[3].ToString("X2") + bytes[2].ToString("X2") + bytes[1].ToString("X2") +
                                      bytes[0].ToString("X2"), NumberStyles.HexNumber));
                    }
                }
            }
            catch (Exception exception)
            {
                FireLogWarning(exception.Message);
            }
        }

        /// <summary>
        /// Compares serial number, device type, device info, channel number and the MAC address
        /// bytes element by element; any difference makes the watermark invalid.
        /// </summary>
        private bool IsWaterMarkValid(int port, WATERMARK_VER1_INFO waterMarkInfo, WATERMARK_VER1_INFO wmInfoStored)
        {
            if (wmInfoStored.DeviceSerialNumber != waterMarkInfo.DeviceSerialNumber) return false;
            if (wmInfoStored.DeviceType != waterMarkInfo.DeviceType) return false;
            if (wmInfoStored.DeviceInfo != waterMarkInfo.DeviceInfo) return false;
            if (wmInfoStored.ChannelNum != waterMarkInfo.ChannelNum) return false;
            if (!(wmInfoStored.MacAddress.SequenceEqual(waterMarkInfo.MacAddress))) return false;

            return true;
        }
        #endregion
    }
}
