/*
 * Drives a networked video recorder through two channels: handle-based calls on Tvr30DriverInterop
 * for login, live view, playback, PTZ, archive export and firmware, and HTTP commands sent by
 * SendHttpCommand, which carry a session id, for device info, search, disk health, logs and motion
 * masks. ConnectSync must run first. It validates the device, logs in once and gives every
 * camera's CameraData the same live handle, and GetCameraData throws for any camera not yet in
 * _cameraData. Live and playback each share one connection across cameras, so the sorted lists
 * _activeLiveChannels and _activePlaybackChannels decide what SetChannel shows and when
 * DisconnectSilent or PlaybackStopSilent may log out. Export, search, disk analysis, audio
 * enabling and firmware progress run on BackgroundWorker threads, and nested listener classes
 * accept TCP connections that push fixed 172-byte notification records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.DynaColor
{
    using Properties;

    /// <summary>
    /// Per-camera state lives in the _cameraData dictionary and device-wide state lives in fields
    /// declared near the end of the class. Those fields include the active channel lists, the last
    /// known DVR and video times and the seek flag.
    /// </summary>
    public class Tvr30Driver : DeviceDriver
    {
        #region Protected Static Fields
        /// <summary>
        /// Static, so it is shared by every driver instance in the process. NotificationsStart only
        /// creates it when it is null, so only the first instance's handlers are wired to it.
        /// NotificationsStop on any instance stops it and clears it for all of them.
        /// </summary>
        protected static NotificationListener _notificationListener;
        #endregion

        #region Private Fields
        /// <summary>
        /// Multiplier that ExportVideoEstimatedFileSize applies to kilobits per second times
        /// seconds. 2000 kbps for 10 s gives 2000 * 10 * 128 = 2,560,000 bytes.
        /// </summary>
        private const int KilobitsToBytes = 0x080;
        private Tvr30DeviceConfigurationUI _configurationDeviceUIControl;

        /// <summary>
        /// Process-wide flag. Initialize calls InitClientData only while it is false. Shutdown
        /// calls FinalRelease and resets it, so a later Initialize initializes again.
        /// </summary>
        private static bool _sdkInitialized = false;
        /// <summary>
        /// At most one search runs at a time. Search ignores calls while this worker is busy, and
        /// SearchAbort cancels it.
        /// </summary>
        private BackgroundWorker _searchWorker;
        /// <summary>
        /// Worker for DiskAnalysisRetrieve. A new one is created per request unless the previous
        /// one is still busy.
        /// </summary>
        private BackgroundWorker _diskAnalysisWorker;
        /// <summary>
        /// Kept so that searchWorker_RunWorkerCompleted can pass the original request to
        /// FireSearchAborted.
        /// </summary>
        private SearchRequest _searchRequest;
        /// <summary>
        /// Set by SearchAbort and read by searchWorker_RunWorkerCompleted, which reports an abort
        /// instead of results and then resets the flag.
        /// </summary>
        private bool _searchAborted = false;
        /// <summary>
        /// Five minutes, used for the text.get and event.get paging requests. Every other HTTP
        /// command uses the 15-second default of the short SendHttpCommand overload.
        /// </summary>
        private const int HttpSearchTimeOutInMs = 5 * 60 * 1000;
        #endregion

        #region Public Fields
        public const DeviceType Type = DeviceType.Tvr30;

        /// <summary>
        /// Set from the device info in ConnectSync and from GetMaxChannel in ConnectLive and
        /// ConnectPlayback. It stays 0 until one of them runs, which leaves DiskAnalysisRetrieve
        /// with no camera numbers.
        /// </summary>
        public int MaxChannels
        {
            get { return _maxChannels; }
            set { _maxChannels = value; }
        }

        /// <summary>
        /// Holds the configuration state built from an open connection. Its ConnectionIndex must be
        /// logged out when a configuration dialog is cancelled or its settings are applied.
        /// </summary>
        public Tvr30StateDevice ConfigurationDevice
        {
            get { return _configurationDevice; }
            set { _configurationDevice = value; }
        }

        /// <summary>
        /// Recording bounds, UTC offset and DST window read over HTTP. PlaybackSeek, the searches
        /// and DoStartExport all read this field.
        /// </summary>
        public DeviceTimeInfo DeviceTimeData
        {
            get { return _deviceTimeData; }
            set { _deviceTimeData = value; }
        }
        #endregion
        #region Constructors

        /// <summary>
        /// SetDeviceCapabilities runs first because it replaces device.Capabilities with a fresh
        /// object.
        /// </summary>
        public Tvr30Driver(Device device)
            : base(device)
        {
            SetDeviceCapabilities();

            // A stored port of 1 is replaced by 5000; every other value is kept as configured.
            if (device.NotificationPort == 1)
            {
                device.NotificationPort = 5000;
            }

            // Both lists must exist before any Register or Unregister call, because IsPlayingBack
            // and DisconnectSilent read them.
            _activeLiveChannels = new List<int>();
            _activePlaybackChannels = new List<int>();

            device.Model = "TruVision DVR 30";
        }
        #endregion

        /// <summary>
        /// Returns silently when a listener already exists, even one started by another driver
        /// instance. FireCommandCompleted is raised only when this call creates the listener.
        /// </summary>
        public override void NotificationsStart()
        {
            if(_notificationListener != null)
            {
                return;
            }

            _notificationListener = new NotificationListener();
            _notificationListener.NotificationReceived += Device_Notification;
            _notificationListener.LogInfo += FireLogInfo;
            _notificationListener.Exception += FireException;
            // NotificationListener.Start ignores a port that is already in its static port list,
            // so a second listener on the same port starts no thread.
            _notificationListener.Start(Device.NotificationPort);

            FireCommandCompleted(this, Command.NotificationsStart);
        }

        /// <summary>
        /// Stop only sets a flag. The listener thread notices it within one 10 ms poll and closes
        /// the TcpListener, while handler threads that were already accepted keep reading.
        /// </summary>
        public override void NotificationsStop()
        {
            if(_notificationListener == null)
            {
                return;
            }

            _notificationListener.Stop();
            _notificationListener = null;

            FireCommandCompleted(this, Command.NotificationsStop);
        }

        private void Device_Notification(Notification notification)
        {
            FireNotificationReceived(notification);
        }

        /// <summary>
        /// The checks run in this order: playback, then empty path, then a recording already
        /// running. _isRecording is one flag for the whole driver, so only one local recording can
        /// run at a time across all cameras.
        /// </summary>
        public override void LocalRecordingStart(Video video, string filePath)
        {
            if (IsPlayingBack(video))
            {
                throw new InvalidOperationException("Local record is not supported in playback.");
            }

            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("Destination path is empty.");
            }

            if (_isRecording)
            {
                throw new InvalidOperationException("Cannot start a new local recording until the previous recording stops.");
            }

            CameraData cameraData = GetCameraData(video);
            // Replaces any earlier ExportInfo for this camera with an empty one.
            cameraData.ExportInfo = new VideoExportData();

            if (IsConnectionActive(cameraData.LiveHandle))
            {
                // The camera number is sent as a string. GuardApiFailureStatus only logs a
                // negative status, so the state still moves to RecordingLocally after a failed
                // StartRecord.
                var status = Tvr30DriverInterop.StartRecord(cameraData.LiveHandle, filePath,
                    video.Camera.Number.ToString());
                GuardApiFailureStatus(status);
                _isRecording = true;
                video.LocalFileRecording.Filepath = filePath;
            }
            else
            {
                throw new InvalidOperationException("Invalid connection handle.");
            }

            // StartTime comes from the local clock, while LocalRecordingStop sets EndTime from the
            // device clock.
            video.LocalFileRecording.StartTime = DateTime.Now;
            SetVideoState(video, VideoState.RecordingLocally);
            FireCommandVideoCompleted(video, Command.LocalRecordingStart);
        }

        /// <summary>
        /// Returns quietly when nothing is recording. Unlike start, it requires the file path that
        /// LocalRecordingStart stored on the video.
        /// </summary>
        public override void LocalRecordingStop(Video video)
        {
            if (IsPlayingBack(video))
            {
                throw new InvalidOperationException("Local record is not supported in playback.");
            }

            if (!_isRecording)
            {
                return;
            }

            CameraData cameraData = GetCameraData(video);

            if (string.IsNullOrEmpty(cameraData.Video.LocalFileRecording.Filepath))
            {
                throw new ArgumentNullException("Filename is empty.");
            }

            if (IsConnectionActive(cameraData.LiveHandle))
            {
                var status = Tvr30DriverInterop.StopRecord(cameraData.LiveHandle);
                // This local-clock EndTime is temporary. It is overwritten below with the last DVR
                // time before the footer is written.
                video.LocalFileRecording.EndTime = DateTime.Now;
                GuardApiFailureStatus(status);
            }
            else
            {
                throw new InvalidOperationException("Invalid connection handle.");
            }

            _isRecording = false;
            
            SetVideoState(video, VideoState.Live);

            // _lastKnownDvrTime is updated only by LiveGetDeviceTime(Video). It stays -1 until a
            // live time has been read.
            video.LocalFileRecording.EndTime = Converters.ConvertFromUnixTime(_lastKnownDvrTime);
            WriteVideoFileFooter(video, video.LocalFileRecording);
            FireCommandVideoCompleted(video, Command.LocalRecordingStop);
        }

        /// <summary>
        /// Only videos[0] is exported. The device work happens on the status-checker thread, so
        /// ExportStart completes as soon as the worker is started, before any login or archive
        /// request.
        /// </summary>
        public override void ExportVideo(Video[] videos, string filePath, DateTime startTime, DateTime endTime)
        {
            Video video = videos[0];

            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("TVR30 - File path is null.");
            }

            CameraData cameraData = GetCameraData(video);

            if (cameraData.Video != null)
            {
                cameraData.Video = video;
            }

            cameraData.ExportInfo = new VideoExportData();

            var connecting = new CancelEventArgs();
            // A listener that sets Cancel ends the export before any worker is created, and no
            // completion or failure event is raised.
            FireDeviceConnecting(Device, ConnectionType.CommandAndControl, connecting);

            if (connecting.Cancel)
            {
                return;
            }

            BackgroundWorker videoExportStatusChecker = new BackgroundWorker();
            // CancelAsync in ExportVideoAbort throws unless the worker supports cancellation.
            videoExportStatusChecker.WorkerSupportsCancellation = true;
            videoExportStatusChecker.DoWork += videoExportStatusChecker_DoWork;

            // ExportVideoAbort finds the worker through this field and uses IsBusy to decide
            // whether an export is running.
            cameraData.ExportInfo.StatusChecker = videoExportStatusChecker;
            cameraData.ExportInfo.Video = video;
            cameraData.ExportInfo.VideoFile.Filepath = filePath;
            cameraData.ExportInfo.VideoFile.StartTime = startTime;
            cameraData.ExportInfo.VideoFile.EndTime = endTime;

            FireLogInfo("TVR30 - Start the export progress reporting thread.");
            cameraData.ExportInfo.StatusChecker.RunWorkerAsync(cameraData);
            FireCommandVideoCompleted(video, Command.ExportStart);
        }

        /// <summary>
        /// Polls the device once per updateInterval. Until ArchiveState first returns 1 it counts
        /// failed polls, reconnecting on every sixth, and it gives up at 100. After that it turns
        /// GetVideoTime into a percentage and ends when the device reports state 0 after the end
        /// time. Cancellation, ten polls without video time, or an exception also end it. Cleanup
        /// and the final event depend on status and downloadVideocompleted.
        /// </summary>
        private void videoExportStatusChecker_DoWork(object sender, DoWorkEventArgs e)
        {
            CameraData cameraData = e.Argument as CameraData;

            // Last ArchiveState result. The success block after the loop runs only when it is 0,
            // and -1 marks failure.
            int status = -1;
            // Consecutive polls in which GetVideoTime returned a value of 0 or less. It resets to
            // 0 on any positive time, and ten in a row fail the export.
            int noProgressCnt = 0;

            // Progress denominator, computed before DoStartExport may pull EndTime back to the
            // device's last recording, so it stays the requested span. A 10-minute request gives
            // 600.
            double tolength = cameraData.ExportInfo.VideoFile.EndTime.Subtract(cameraData.ExportInfo.VideoFile.StartTime).TotalSeconds;
            bool exitExportloop = false;
            bool downloadVideocompleted = false;
            // Polls made before ArchiveState first returned 1. With counts 0 to 99, a retry
            // happens at 5, 11, 17 and so on up to 95, which is 16 reconnects, and count 100 fails
            // the export.
            int count = 0;

            // Becomes true the first time ArchiveState returns 1. After that the retry counting is
            // skipped and progress is read.
            bool retryAttempted = false;
            // Last percentage reported. A positive value tells a finished export apart from one
            // that reached the end time without ever reporting progress.
            int lastExportedValue = 0;

            DateTime prevTime = DateTime.MinValue;

            // One-second poll period. The helpers take it by ref but only use it for Thread.Sleep.
            TimeSpan updateInterval = new TimeSpan(0, 0, 1);

            // -1 means no export connection. DoStartExport sets it from RequestConnectionIndex and
            // resets it to -1 when the requested start lies outside the recording range.
            int exportHandle = -1;
            string sessionId = string.Empty;

            // An existing output file is deleted so that the archive writes a fresh one.
            if (File.Exists(cameraData.ExportInfo.VideoFile.Filepath))
            {
                FireLogWarning("TVR30 - File exist, overwriting it. " + cameraData.ExportInfo.VideoFile.Filepath);
                File.Delete(cameraData.ExportInfo.VideoFile.Filepath);
            }

            // Refreshed here so that the range checks in DoStartExport compare against the current
            // recording bounds.
            _deviceTimeData = GetDeviceTimeInfo(Device);

            DoStartExport(cameraData, ref updateInterval, ref exportHandle, ref sessionId);

            do
            {
                try
                {
                    // Cancellation comes from ExportVideoAbort. The device is told to stop, both
                    // logins are released, and downloadVideocompleted makes the final event
                    // ExportStop instead of a failure.
                    if (cameraData.ExportInfo.StatusChecker.CancellationPending)
                    {
                        FireLogInfo("TVR30 - Video export cancel pending....");
                        exitExportloop = true;

                        if (!cameraData.ExportInfo.UserAborted)
                        {
                            cameraData.ExportInfo.UserAborted = true;
                        }

                        if (exportHandle != -1)
                        {
                            Tvr30DriverInterop.StopArchive(exportHandle);
                            Tvr30DriverInterop.LogOut(exportHandle);
                            LogOffHttpSession(Device, sessionId);

                            // Short pause after releasing the device before the loop is left.
                            Thread.Sleep(500);
                        }

                        downloadVideocompleted = true;
                        break;
                    }

                    // DoStartExport already raised a failure event when the handle is -1, so the
                    // loop simply ends.
                    if (exportHandle == -1)
                    {
                        exitExportloop = true;
                        continue;
                    }

                    // Checked before sleeping, so the failure is raised on the pass after the
                    // 100th failed poll.
                    if (count == 100)
                    {
                        FireCommandVideoFailed(cameraData.ExportInfo.Video, Command.ExportVideo, "The device did not start the video export!");
                        status = -1;
                        exitExportloop = true;
                        continue;
                    }

                    Thread.Sleep(updateInterval);

                    status = Tvr30DriverInterop.ArchiveState(exportHandle);

                    if (!retryAttempted)
                    {
                        if (status != 1)
                        {
                            // Reconnects on polls 5, 11, 17 and so on. RetryExport itself waits
                            // three seconds plus the one-second sleep inside DoStartExport.
                            if (count % 6 == 5)
                            {
                                RetryExport(cameraData, ref updateInterval, ref exportHandle, ref sessionId);
                                count++;
                            }
                            else
                            {
                                count++;
                            }
                            continue;
                        }
                        retryAttempted = true;

                    }

                    // Current archive position in Unix seconds. A value of 0 or less is treated as
                    // no data yet.
                    var current = Tvr30DriverInterop.GetVideoTime(exportHandle);
                    if (current <= 0)
                    {
                        noProgressCnt++;

                        // Ten consecutive empty reads, about ten seconds at the default interval,
                        // end the export with the no-video message.
                        if (noProgressCnt >= 10)
                        {
                            FireCommandVideoFailed(cameraData.ExportInfo.Video, Command.ExportVideo,
                                CoordinatorText.GetText(TextId.DynacolorDriverErrorMessageNoVideoAtRequestedTime));
                            FireException(new Exception(CoordinatorText.GetText(
                                TextId.DynacolorDriverErrorMessageNoVideoAtRequestedTime)));
                            break;
                        }
                        continue;
                    }


                    noProgressCnt = 0;

                    var time = Converters.ConvertFromUnixTime(current);

                    if (prevTime != time)
                    {
                        prevTime = time;
                    }

                    //Fire event for exported progress
                    var elapsed = time.Subtract(cameraData.ExportInfo.VideoFile.StartTime);
                    // Percentage of the requested span. A video time 150 s after StartTime with
                    // tolength 600 gives (150 * 100) / 600 = 25.
                    var exportedValue = (int)((elapsed.TotalSeconds * 100) / tolength);

                    // Values of 100 or more are withheld because 100 is raised once after the
                    // loop. Nothing is reported after the user aborts.
                    if (Math.Abs(exportedValue) < 100 && !cameraData.ExportInfo.UserAborted)
                    {
                        FireExportProgress(cameraData.ExportInfo.Video, exportedValue);
                        lastExportedValue = exportedValue;
                    }

                    // State 0 ends the export only once the archived time reaches EndTime and some
                    // progress has been shown. With no progress, the export is restarted instead.
                    if (status == 0)
                    {
                        if (!retryAttempted)
                        {
                            FireLogInfo("TVR30 - Waiting for device to start export.");
                            count++;
                            continue;
                        }

                        if (prevTime >= cameraData.ExportInfo.VideoFile.EndTime)
                        {
                            if (lastExportedValue > 0)
                            {
                                FireLogInfo("TVR30 - Device stopped video export.");
                                exitExportloop = true;
                            }
                            else
                            {
                                RetryExport(cameraData, ref updateInterval, ref exportHandle, ref sessionId);
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    FireCommandVideoFailed(cameraData.ExportInfo.Video, Command.ExportVideo, ex.Message);
                    FireException(ex);
                    status = -1;
                    break;
                }

            } while (exitExportloop == false);

            // Releases the archive, the login and the HTTP session for every path except a failed
            // start, where exportHandle is already -1.
            if (cameraData.ExportInfo != null)
            {
                if (exportHandle != -1)
                {
                    Tvr30DriverInterop.StopArchive(exportHandle);
                    Tvr30DriverInterop.LogOut(exportHandle);
                    LogOffHttpSession(Device, sessionId);
                }
            }

            // The success path renames device output and writes the footer.
            if (status == 0)
            {
                FireLogInfo("TVR30 - Video export success writing footer.");
                DirectoryInfo dirInfo = new DirectoryInfo(Path.GetDirectoryName(cameraData.ExportInfo.VideoFile.Filepath));
                FileInfo[] listFiles = dirInfo.GetFiles();

                // Takes the last entry of ExportedVideoFileExtensions, which SetDeviceCapabilities
                // sets to "TVR30.video". Trim(char[]) strips any of those characters from both
                // ends, so a path ending in "\clip.TVR30.video" becomes one ending in "\clip".
                // That base is then matched with Contains against every file in the folder.
                var i = cameraData.ExportInfo.Video.Camera.Device.Capabilities.ExportedVideoFileExtensions.Length - 1;
                var videoExtension = cameraData.ExportInfo.VideoFile.Filepath.Trim(cameraData.ExportInfo.Video.Camera.Device.Capabilities.ExportedVideoFileExtensions[i].ToCharArray());
                
                foreach (FileInfo f in listFiles)
                {
                    if(!f.FullName.Contains(videoExtension))
                    {
                        continue;
                    }

                    // Only files ending in .DRV in any letter case are renamed, and a rename that
                    // fails is only logged.
                    if(f.FullName.EndsWith(".DRV", StringComparison.InvariantCultureIgnoreCase))
                    {
                        string newName = f.FullName.Replace(f.Extension, ".video");
                        try
                        {
                            FireLogInfo("TVR30 - Rename .drv to .video");
                            File.Move(f.FullName, newName);
                        }
                        catch(Exception ex)
                        {
                            FireLogWarning(ex.Message);
                        }
                    }
                }

                WriteVideoFileFooter(cameraData.ExportInfo.Video, cameraData.ExportInfo.VideoFile);

                // When the export was cancelled, no final 100 percent is sent.
                if (!downloadVideocompleted)
                {
                    FireExportProgress(cameraData.ExportInfo.Video, 100);
                }
            }

            // Cancelled exports end with ExportStop and successful ones with ExportVideo. Every
            // other path has already raised its failure inside the loop, so nothing is raised
            // here.
            if (downloadVideocompleted)
            {
                FireCommandVideoCompleted(cameraData.ExportInfo.Video, Command.ExportStop);
            }
            else if (status == 0)
            {
                FireCommandVideoCompleted(cameraData.ExportInfo.Video, Command.ExportVideo);
            }
        }

        /// <summary>
        /// The old handle and HTTP session are released before the three-second wait. The new
        /// handle and session id reach the caller through the ref parameters.
        /// </summary>
        private void RetryExport(CameraData cd, ref TimeSpan updateInterval, ref int exportHandle, ref string sessionId)
        {
            Tvr30DriverInterop.LogOut(exportHandle);
            LogOffHttpSession(Device, sessionId);
            Thread.Sleep(3000);
            DoStartExport(cd, ref updateInterval, ref exportHandle, ref sessionId);
        }

        /// <summary>
        /// Logs in, connects the camera's channel and reads the session id. It then checks the
        /// request against _deviceTimeData, clamps the end time and starts the device archive to
        /// the output path. Every failure is reported as a failed ExportStart.
        /// </summary>
        private void DoStartExport(CameraData cd, ref TimeSpan updateInterval, ref int exportHandle, ref string sessionId)
        {
            // RequestConnectionIndex throws for results -1 to -5, so the check below only catches
            // other negative handles. Such exceptions leave the worker, because this call is
            // outside the loop's try.
            exportHandle = RequestConnectionIndex();

            if (exportHandle < 0)
            {
                // Can't connect. Let's send out the info; bail.
                FireCommandVideoFailed(cd.ExportInfo.Video, Command.ExportStart, "Cannot connect to device, please verify that the device is online, and credentials are valid!");
                return;
            }
            //Start Live connect
            Tvr30DriverInterop.LiveConnect(exportHandle, cd.ExportInfo.Video.Camera.Number.ToString());
            Tvr30DriverInterop.Set_DecodedVideoTypeByChannel(exportHandle, cd.ExportInfo.Video.Camera.Number, 3);

            // 128-byte buffer that GetSessionID fills. SbyteToString turns it into the THREAD_ID
            // value used by LogOffHttpSession.
            sbyte[] sessionIdPtr = new sbyte[0x080];

            Tvr30DriverInterop.GetSessionID(exportHandle, sessionIdPtr, sessionIdPtr.Length);

            sessionId = Converters.SbyteToString(sessionIdPtr);
            Thread.Sleep(updateInterval);

            //first check for available record files
            if (cd.ExportInfo.VideoFile.StartTime > _deviceTimeData.EndRecTime ||
                cd.ExportInfo.VideoFile.StartTime < _deviceTimeData.StartRecTime)
            {
                // Reported as a failed start, as when the device can't be reached: the status checker then ends.
                FireCommandVideoFailed(cd.ExportInfo.Video, Command.ExportStart, "No video recording for this time!");
                Tvr30DriverInterop.LogOut(exportHandle);
                LogOffHttpSession(Device, sessionId);
                exportHandle = -1;
                return;
            }

            // Only the end is clamped. Asking for 10:00 to 11:00 when recordings end at 10:40
            // exports 10:00 to 10:40, while tolength in the caller keeps the 60-minute span.
            if (cd.ExportInfo.VideoFile.EndTime > _deviceTimeData.EndRecTime)
            {
                cd.ExportInfo.VideoFile.EndTime = _deviceTimeData.EndRecTime;
            }

            FireLogInfo("TVR30 - Start the video export process. " + cd.ExportInfo.VideoFile.Filepath);

            //start archive state
            Tvr30DriverInterop.Archive(exportHandle, cd.ExportInfo.Video.Camera.Number.ToString(),
                Converters.ConvertToUnixTime(cd.ExportInfo.VideoFile.StartTime).ToString(),
                Converters.ConvertToUnixTime(cd.ExportInfo.VideoFile.EndTime).ToString(), cd.ExportInfo.VideoFile.Filepath);

            FireExportProgress(cd.ExportInfo.Video, 0);
        }

        /// <summary>
        /// Does nothing unless this camera's export worker is still busy. UserAborted stops further
        /// progress events right away, and the worker notices the cancel at the top of its next
        /// pass, which can take a second or more.
        /// </summary>
        public override void ExportVideoAbort(Video[] videos)
        {
            Video video = videos[0];
            CameraData cameraData = GetCameraData(video);

            if (cameraData.ExportInfo == null)
            {
                return;
            }

            if(!cameraData.ExportInfo.StatusChecker.IsBusy)
            {
                return;
            }

            if (cameraData.Video != null)
            {
                cameraData.Video = video;
            }

            cameraData.ExportInfo.UserAborted = true;
            FireLogInfo("TVR30 - Canceling video export...");
            cameraData.ExportInfo.StatusChecker.CancelAsync();
        }

        /// <summary>
        /// Local file playback reads the frame from the file handle and returns video-loss art when
        /// no frame decodes. Live or device playback reads it from the shared connection. A local
        /// recording in progress yields the snapshot-failed image instead of a frame.
        /// </summary>
        public override Bitmap ExportSnapshot(Video video)
        {
            CameraData cameraData = GetCameraData(video);
            if (video.IsLocalFilePlayback)
            {
                int fileMode = cameraData.LocalFileHandle;
                var image = GetImageFromFileStream(fileMode, video);

                if (image == null)
                {
                    return Resources.VideoPlayer_VideoLoss;
                }

                // POS text is drawn twice, black at (2,2) and then white at (1,1), so it shows a
                // dark shadow on any background.
                if (!string.IsNullOrEmpty(cameraData.VideoDisplay.PosText))
                {
                    string posText = cameraData.VideoDisplay.PosText;

                    using (Graphics graphic = Graphics.FromImage(image))
                    {
                        graphic.DrawString(posText, new Font("Arial", 12, FontStyle.Bold), new SolidBrush(Color.Black), new PointF(2, 2));
                        graphic.DrawString(posText, new Font("Arial", 12, FontStyle.Bold), new SolidBrush(Color.White), new PointF(1, 1));
                    }
                }

                // Frames 240 or 288 rows tall and 704 or 720 wide are stretched to double height.
                // 720x240 becomes 720x480 and 704x288 becomes 704x576, and other sizes pass
                // through unchanged.
                if (image.Height == 240)
                {
                    if (image.Width == 704 || image.Width == 720)
                    {
                        return ResizeBitmap((Bitmap)image, image.Width, 480);
                    }
                }
                else if (image.Height == 288)
                {
                    if (image.Width == 704 || image.Width == 720)
                    {
                        return ResizeBitmap((Bitmap)image, image.Width, 576);
                    }
                }
                return image as Bitmap;
            }

            if (video.IsLocalFileRecording)
            {
                return Resources.VideoPlayer_SnapshotFailed;
            }

            // The handle is ignored here, but for a video that is neither live nor playing back
            // the call opens a live connection through ConnectLive.
            GetConnectionHandle(cameraData);

            Image img = GetImageFromStream(video);

            if (img == null)
            {
                return Resources.VideoPlayer_VideoLoss;
            }

            if (cameraData.VideoDisplay != null)
            {
                if (!string.IsNullOrEmpty(cameraData.VideoDisplay.PosText))
                {
                    string posText = cameraData.VideoDisplay.PosText;

                    using (Graphics graphic = Graphics.FromImage(img))
                    {
                        graphic.DrawString(posText, new Font("Arial", 12, FontStyle.Bold), new SolidBrush(Color.Black),
                            new PointF(2, 2));
                        graphic.DrawString(posText, new Font("Arial", 12, FontStyle.Bold), new SolidBrush(Color.White),
                            new PointF(1, 1));
                    }
                }
            }

            if (img.Height == 240)
            {
                if (img.Width == 704 || img.Width == 720)
                {
                    return ResizeBitmap((Bitmap)img, img.Width, 480);
                }
            }
            else if (img.Height == 288)
            {
                if (img.Width == 704 || img.Width == 720)
                {
                    return ResizeBitmap((Bitmap)img, img.Width, 576);
                }
            }

            // Returns a copy, so the caller gets a Bitmap whatever type GetImageFromStream
            // produced.
            return new Bitmap(img);
        }

        /// <summary>
        /// Copies every file in the source folder whose full path contains fromFilepath to the same
        /// destination. File.Copy is called without overwrite, so it throws once the destination
        /// exists.
        /// </summary>
        public override void LocalRecordingExport(Video video, string fromFilepath, string destinationFilepath)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(Path.GetDirectoryName(fromFilepath));
            FileInfo[] listFiles = dirInfo.GetFiles();
            foreach (FileInfo fileInfo in listFiles)
            {
                if (fileInfo.FullName.Contains(fromFilepath))
                {
                    File.Copy(fileInfo.FullName, destinationFilepath);
                }
            }
        }

        /// <summary>
        /// The caller keeps ownership of both bitmaps; the source is not disposed.
        /// </summary>
        private Bitmap ResizeBitmap(Bitmap b, int nWidth, int nHeight)
        {
            Bitmap resized = new Bitmap(nWidth, nHeight);
            using (Graphics graph = Graphics.FromImage(resized))
            {
                graph.DrawImage(b, 0, 0, nWidth, nHeight);
            }
            return resized;
        }

        /// <summary>
        /// Looks up per-second bitrates for the recording resolution and per-camera frame rate,
        /// averages the still and panning estimates, and scales by 0.9. For resolution 0 at 30 fps
        /// over 60 s: still 2138.6*60*128 = 16,424,448 and panning 5008.4*60*128 = 38,464,512 give
        /// an average of 27,444,480 and a result of 24,700,032 bytes.
        /// </summary>
        public override long ExportVideoEstimatedFileSize(Video video, DateTime startTime, DateTime endTime)
        {
            // Loaded lazily. GetDeviceState only builds a state when this camera has a live
            // handle.
            if (_configurationDevice == null)
            {
                _configurationDevice = GetDeviceState(video);
            }

            TimeSpan time = endTime.Subtract(startTime);

            int resIndex = (int)_configurationDevice.RecordResolution.Value;

            // Per-camera rate is the device's maximum record rate divided by its channel count,
            // for example 480 / 16 = 30.
            float fps = _configurationDevice.MaxRecordPPS.Value / _configurationDevice.MaxChannels;
            int fpsIndex = GetFpsIndex(fps);

            float stillImageBitrateInKbps = BitratesInKbpsStillImages[resIndex, fpsIndex];
            float panningImageBitrateInKbps = BitratesInKbpsPanningImages[resIndex, fpsIndex];

            long stillImageTotalBytes = (long)(stillImageBitrateInKbps * time.TotalSeconds * KilobitsToBytes);
            long panningImageTotalBytes = (long)(panningImageBitrateInKbps * time.TotalSeconds * KilobitsToBytes);

            long averageTotalBytes = (stillImageTotalBytes + panningImageTotalBytes) / 2L;
            long paddedBytes = (long)(averageTotalBytes * 0.9f);

            return paddedBytes;
        }

        /// <summary>
        /// Rows are RecordResolution values 0 to 2 and columns are GetFpsIndex results 0 to 5. A
        /// resolution value above 2 throws IndexOutOfRangeException.
        /// </summary>
        private static float[,] BitratesInKbpsStillImages = new float[,]
        {
            { 2138.6f, 942.8f, 712.5f, 560.4f, 334.2f, 187.3f },
            { 1194.4f, 587.6f, 391.9f, 344.3f, 192.4f, 104.6f },
            {  482.8f, 216.1f, 224.6f, 151.1f,  98.2f,  42.2f }
        };

        private static float[,] BitratesInKbpsPanningImages = new float[,]
        {
            { 5008.4f, 2803.7f, 2099.2f, 1395.2f, 691.7f, 195.6f },
            { 3041.3f, 1523.0f, 1172.8f,  766.2f, 418.7f,  97.4f },
            { 1286.5f,  644.5f,  506.5f,  344.2f, 173.4f,  47.4f }
        };

        /// <summary>
        /// Exact float matches only. Any rate not listed, for example 10, falls back to column 0,
        /// the highest-bitrate column.
        /// </summary>
        private int GetFpsIndex(float fps)
        {
            if (fps == 30f)
            {
                return 0;
            }

            if (fps == 15f)
            {
                return 1;
            }

            if (fps == 11f || fps == 11.3f)
            {
                return 2;
            }

            if (fps == 7.5f)
            {
                return 3;
            }

            if (fps == 3.75f)
            {
                return 4;
            }

            if (fps == 1)
            {
                return 5;
            }

            return 0;
        }

        /// <summary>
        /// Builds a fresh state from the camera's live connection and stores its XML in the device
        /// settings. Without a live handle it returns whatever _configurationDevice already held.
        /// </summary>
        private Tvr30StateDevice GetDeviceState(Video video)
        {
            CameraData cameraData = GetCameraData(video);

            if (cameraData.LiveHandle != -1)
            {
                _configurationDevice = new Tvr30StateDevice(Device, cameraData.LiveHandle, cameraData.LiveSessionId, cameraData.MaxChannels);
                _configurationDevice.Init(Device);
                video.Camera.Device.Settings = _configurationDevice.BaseXml;
            }
            return _configurationDevice;
        }

        private int _maxChannels;
        private Tvr30StateDevice _configurationDevice;
        private Tvr30Driver.DeviceTimeInfo _deviceTimeData;
        /// <summary>
        /// Needs _configurationDeviceUIControl, which only ConfigurationDeviceGetUi,
        /// ConfigurationCameraGetUi, ConfigurationDeviceBulkGetUi or
        /// ConfigurationDeviceBulkSaveState set.
        /// </summary>
        public override bool ConfigurationDeviceIsValid()
        {
            return _configurationDeviceUIControl.IsValid();
        }

        /// <summary>
        /// Opens its own login instead of reusing the live handle. That login is held in
        /// _configurationDevice.ConnectionIndex until a dialog closes cancelled or the settings are
        /// applied.
        /// </summary>
        public override void ConfigurationDeviceRetrieve()
        {
            var connecting = new CancelEventArgs();
            FireDeviceConnecting(Device, ConnectionType.CommandAndControl, connecting);

            if (connecting.Cancel)
            {
                return;
            }

            int connectionIndex = RequestConnectionIndex();
            // Empty channel strings connect and show no video channels, since only configuration
            // reads are needed here.
            Tvr30DriverInterop.LiveConnect(connectionIndex, "");
            Tvr30DriverInterop.SetChannel(connectionIndex, "");
            Tvr30DriverInterop.Set_DecodedVideoType(connectionIndex, 3);

            _configurationDevice = new Tvr30StateDevice(Device, connectionIndex, "", Device.Cameras.Count);

            _configurationDevice.Init(Device);
            Device.Settings = _configurationDevice.BaseXml;

            FireDeviceConnected(Device, ConnectionType.CommandAndControl);
            FireConfigurationDeviceRetrieved(Device);
        }

        /// <summary>
        /// Call after ConfigurationDeviceRetrieve, because the UI is populated from the
        /// _configurationDevice it built.
        /// </summary>
        public override Form ConfigurationDeviceGetUi()
        {
            _configurationDeviceUIControl = new Tvr30DeviceConfigurationUI(this);
            _configurationDeviceUIControl.Configuration = _configurationDevice;
            _configurationDeviceUIControl.Populate();

            FormDeviceConfiguration form = new FormDeviceConfiguration();
            form.FormClosing += frm_FormClosing;
            form.ConfigurationControl = _configurationDeviceUIControl;
            form.DeviceDriver = this;

            return form;
        }

        /// <summary>
        /// Cancelling releases the configuration login. DisconnectSilent runs on every close but
        /// only logs out the live handle when no live or playback channels remain.
        /// </summary>
        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (((FormDeviceConfiguration)sender).DialogResult == DialogResult.Cancel)
            {
               if (_configurationDevice != null)
                {
                    if (_configurationDevice.ConnectionIndex != -1)
                    {
                        Tvr30DriverInterop.LogOut(_configurationDevice.ConnectionIndex);
                        _configurationDevice.ConnectionIndex = -1;
                        FireDeviceDisconnected(this, ConnectionType.CommandAndControl);
                    }
                }
            }
            DisconnectSilent();
        }

        /// <summary>
        /// Same cleanup as frm_FormClosing, except that no disconnected event is raised.
        /// </summary>
        private void frm_FormCameraClosing(object sender, FormClosingEventArgs e)
        {
            if (((FormCameraConfiguration)sender).DialogResult == DialogResult.Cancel)
            {
                if (_configurationDevice != null)
                {
                    if (_configurationDevice.ConnectionIndex != -1)
                    {
                        Tvr30DriverInterop.LogOut(_configurationDevice.ConnectionIndex);
                        _configurationDevice.ConnectionIndex = -1;
                    }
                }
            }
            DisconnectSilent();
        }

        /// <summary>
        /// Returns false without saving when validation fails. Otherwise the UI values are copied
        /// into the configuration and its XML becomes the device settings.
        /// </summary>
        public override bool ConfigurationDeviceBulkSaveState(UserControl configControl)
        {
            _configurationDeviceUIControl = (Tvr30DeviceConfigurationUI)configControl;

            if (!ConfigurationDeviceIsValid())
            {
                return false;
            }
            _configurationDeviceUIControl.Save();
            Device.Settings = _configurationDeviceUIControl.Configuration.BaseXml;
            return true;
        }

        /// <summary>
        /// Order matters: the UI is saved into the configuration, pushed to the device and stored
        /// as settings before the configuration login is released. A required reboot is only
        /// signalled by marking the device disconnected; no reboot command is sent here.
        /// </summary>
        public override void ConfigurationDeviceSet()
        {
            FireConfigurationDeviceChanging(Device);

            _configurationDeviceUIControl.Save();
            _configurationDeviceUIControl.PushConfigurationToDevice();
            Device.Settings = _configurationDeviceUIControl.Configuration.BaseXml;

            if (_configurationDevice.ConnectionIndex != -1)
            {
                Tvr30DriverInterop.LogOut(_configurationDevice.ConnectionIndex);
                _configurationDevice.ConnectionIndex = -1;
                FireDeviceDisconnected(this, ConnectionType.CommandAndControl);
            }

            FireConfigurationDeviceChanged(Device);

            if (_configurationDevice.RequiresReboot)
            {
                Device.IsConnected = false;
                FireCommandCompleted(this, Command.Reboot);
            }
        }

        /// <summary>
        /// Anything other than a Tvr30StateDevice, null included, gets a fresh default state.
        /// IsBulk is set either way.
        /// </summary>
        public override UserControl ConfigurationDeviceBulkGetUi(object obj)
        {
            Tvr30StateDevice Tvr30StateDevice = obj as Tvr30StateDevice;
            _configurationDeviceUIControl = new Tvr30DeviceConfigurationUI(this);
            if (Tvr30StateDevice == null)
            {
                _configurationDeviceUIControl.Configuration = new Tvr30StateDevice();
            }
            else
            {
                _configurationDeviceUIControl.Configuration = Tvr30StateDevice;
            }
            _configurationDeviceUIControl.Configuration.IsBulk = true;

            _configurationDeviceUIControl.Populate();

            return _configurationDeviceUIControl;
        }

        /// <summary>
        /// Reuses the first live handle found instead of logging in. If no camera has one, the
        /// existing _configurationDevice is initialised again.
        /// </summary>
        public override void ConfigurationDeviceBulkRetrieve()
        {
            //Loop through channelData and find valid connection handle
            foreach (CameraData channel in _cameraData.Values)
            {
                if(channel.LiveHandle != -1)
                {
                    _configurationDevice = new Tvr30StateDevice(Device, channel.LiveHandle, channel.LiveSessionId, channel.MaxChannels);
                    break;
                }
            }

            _configurationDevice.Init(Device);
            _configurationDevice.IsBulk = true;
            Device.Settings = _configurationDevice.BaseXml;
            Device.SettingsObject = _configurationDevice;

            FireConfigurationDeviceBulkRetrieved(Device);
        }

        /// <summary>
        /// Reads the whole device state over a new login but stores it only as this camera's
        /// settings. ConfigurationCameraGetUi then shows just this camera's tabs.
        /// </summary>
        public override void ConfigurationCameraRetrieve(Camera camera)
        {
            var connecting = new CancelEventArgs();
            FireDeviceConnecting(Device, ConnectionType.CommandAndControl, connecting);

            if (connecting.Cancel)
            {
                return;
            }

            int connectionIndex = RequestConnectionIndex();
            Tvr30DriverInterop.LiveConnect(connectionIndex, "");
            Tvr30DriverInterop.SetChannel(connectionIndex, "");
            Tvr30DriverInterop.Set_DecodedVideoType(connectionIndex, 3);
            _configurationDevice = new Tvr30StateDevice(Device, connectionIndex, "", Device.Cameras.Count);

            _configurationDevice.Init(Device);
            camera.Settings = _configurationDevice.BaseXml;

            FireDeviceConnected(Device, ConnectionType.CommandAndControl);
            FireConfigurationCameraRetrieved(camera);
        }

        public override Form ConfigurationCameraGetUi(Camera camera)
        {
            _configurationDeviceUIControl = new Tvr30DeviceConfigurationUI(this);
            _configurationDeviceUIControl.Configuration = _configurationDevice;
            _configurationDeviceUIControl.Populate();
            _configurationDeviceUIControl.ShowOnlyCameraTabs(camera.Number);

            FormCameraConfiguration formCameraConfiguration = new FormCameraConfiguration(this, camera);
            formCameraConfiguration.FormClosing += frm_FormCameraClosing;
            formCameraConfiguration.ConfigurationControl = _configurationDeviceUIControl;
            
            return formCameraConfiguration;
        }

        /// <summary>
        /// Unlike ConfigurationDeviceSet it calls no Save on the UI control before pushing.
        /// ConfigurationCameraHasChanged is the method here that saves the UI.
        /// </summary>
        public override void ConfigurationCameraSet(Camera camera)
        {
            _configurationDeviceUIControl.PushConfigurationToDevice();
            camera.Settings = _configurationDeviceUIControl.Configuration.BaseXml;

            if (_configurationDevice.ConnectionIndex != -1)
            {
                Tvr30DriverInterop.LogOut(_configurationDevice.ConnectionIndex);
                _configurationDevice.ConnectionIndex = -1;
                FireDeviceDisconnected(this, ConnectionType.CommandAndControl);
            }

            FireConfigurationCameraChanged(camera);
        }

        /// <summary>
        /// Applies the fields chosen in the bulk dialog. A new login reads the full current state,
        /// and each Save* method gets both the selected state and the full-state XML, in order:
        /// cameras, alarms, notifications, system, network, recording. A cancelled connect returns
        /// after the changing event without a changed event.
        /// </summary>
        public override void ConfigurationDeviceBulkSet(object deviceStateXML)
        {
            FireConfigurationDeviceChanging(Device);

            //Deserilize the device from xml for user selected fields on the bulk dialog
            Tvr30StateDevice selectedState = ConfigUtilities.GetDeserializedObjectFromXml(typeof(Tvr30StateDevice), (string)deviceStateXML) as Tvr30StateDevice;
            var connecting = new CancelEventArgs();
            FireDeviceConnecting(Device, ConnectionType.CommandAndControl, connecting);

            if(connecting.Cancel)
            {
                return;
            }

            int connectionindex = RequestConnectionIndex();
            Tvr30DriverInterop.LiveConnect(connectionindex, "");
            FireDeviceConnected(Device, ConnectionType.CommandAndControl);

            // Waits one second after connecting before reading the full state.
            Thread.Sleep(1000);

            Tvr30StateDevice allDeviceState = new Tvr30StateDevice(Device, connectionindex, string.Empty, Device.Cameras.Count);

            allDeviceState.Init(Device);

            string allstateXml = ConfigUtilities.GetXmlFromSerializedObject(typeof(Tvr30StateDevice), allDeviceState);

            // The deserialized state carries no usable connection, so the new login is handed to
            // it before saving.
            selectedState.ConnectionIndex = connectionindex;

            selectedState.SaveCameras(this, allstateXml);
            selectedState.SaveAlarms(this, allstateXml);
            selectedState.SaveNotifications(this, allstateXml);
            selectedState.SaveSystem(this, allstateXml);
            selectedState.SaveNetwork(this, allstateXml);
            selectedState.SaveRecording(this, allstateXml);

            Tvr30DriverInterop.LogOut(selectedState.ConnectionIndex);
            FireDeviceDisconnected(this, ConnectionType.CommandAndControl);
            Device.Settings = selectedState.BaseXml;

            FireConfigurationDeviceChanged(Device);
        }

        /// <summary>
        /// Each of these three saves the UI first, so the flags reflect what is currently entered.
        /// </summary>
        public override bool ConfigurationDeviceShouldReboot()
        {
            _configurationDeviceUIControl.Save();
            return _configurationDevice.RequiresReboot;
        }

        public override bool ConfigurationCameraHasChanged()
        {
            _configurationDeviceUIControl.Save();
            return _configurationDeviceUIControl.CameraConfiguraitonHasChanged;
        }

        public override bool ConfigurationDeviceHasChanged()
        {
            _configurationDeviceUIControl.Save();
            return _configurationDeviceUIControl.ConfigurationHasChanged;
        }

        /// <summary>
        /// Talks to the device with credentials and address rather than a handle. The file is
        /// written under the prefixed name, while the event reports the name the caller gave.
        /// </summary>
        public override void ConfigurationDeviceFileDownload(string filename)
        {
            string fileName = AppendPrefixToConfigFile(filename);

            
            int status = Tvr30DriverInterop.DownloadConfigFile(Device.UserName, Device.Password, Device.Address,
                Device.Port.ToString(), fileName);

            GuardApiFailureStatus(status);

            FireConfigurationDeviceFileDownloaded(Device, filename);

        }

        /// <summary>
        /// ConfirmUploadConfig runs whatever the upload result is. 0 reports success, 1 or 2 also
        /// mark the device disconnected, -1 to -4 throw, and any other value raises nothing.
        /// </summary>
        public override void ConfigurationDeviceFileUpload(string filename)
        {
            string fileName = AppendPrefixToConfigFile(filename.ToString());

            int result = Tvr30DriverInterop.UploadConfigFile(Device.UserName, Device.Password, Device.Address,
                Device.Port.ToString(), fileName);

            Tvr30DriverInterop.ConfirmUploadConfig(Device.UserName, Device.Password, Device.Address,
                Device.Port.ToString());

            switch (result)
            {
                case 0:
                    FireConfigurationDeviceFileUploaded(Device, filename);
                    break;
                case 1:
                case 2:
                    Device.IsConnected = false;
                    FireConfigurationDeviceFileUploaded(Device, filename);
                    break;
                case -1:
                case -2:
                case -3:
                case -4:
                    throw new Exception("The configuraiton file is incompatible with this device.");
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds the prefix to the file-name part only. "C:\cfg\site.cfg" becomes
        /// "C:\cfg\d6b0e-site.cfg", and a name that already starts with the prefix is returned
        /// unchanged.
        /// </summary>
        private string AppendPrefixToConfigFile(string filename)
        {
            const string fileNamePrefix = "d6b0e-";
            string name = Path.GetFileName(filename);

            if (!name.StartsWith(fileNamePrefix))
            {
                filename = Path.Combine(Path.GetDirectoryName(filename), string.Format("{0}{1}", fileNamePrefix, name));
            }
            return filename;
        }

        /// <summary>
        /// Only the first call per process, or the first after Shutdown, initialises client data.
        /// </summary>
        public override void Initialize()
        {
            if (!_sdkInitialized)
            {
                FireLogInfo("Called InitSDK Tvr30");
                Tvr30DriverInterop.InitClientData();
                _sdkInitialized = true;
            }
        }

        public override bool IsConnected
        {
            get { return _isConnected; }
        }

        /// <summary>
        /// Disconnects before releasing the client layer. Any exception is logged as a warning
        /// instead of being thrown.
        /// </summary>
        public override void Shutdown()
        {
            try
            {
                DisconnectSilent();

                if (_sdkInitialized)
                {
                    Tvr30DriverInterop.FinalRelease();
                }

                _sdkInitialized = false;
                FireLogInfo("TVR30 - Driver Shutdown");
            }
            catch(Exception ex)
            {
                FireLogWarning(ex.Message);
            }
        }
        
        /// <summary>
        /// True only when the base connection test passes and an HTTP login returns a session id.
        /// That session is logged off at once, and any exception counts as failure.
        /// </summary>
        public override bool TestCredentialsSync()
        {
            if (!TestConnectionSync())
            {
                return false;
            }

            string sessionId = string.Empty;

            try
            {
                sessionId = RequestHttpSessionId();
                if (!string.IsNullOrEmpty(sessionId))
                {
                    LogOffHttpSession(Device, sessionId);
                    return true;
                }
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Acts only when no live or playback channel is registered. It clears every camera's live
        /// handle and session, remembers the first non -1 handle, logs that handle out if it is
        /// still active, and raises the disconnected event whenever a handle was found.
        /// _isConnected is cleared only when the logout happens.
        /// </summary>
        private void DisconnectSilent()
        {
            FireLogInfo("TVR30 - Disconnecting...");

            if (_activeLiveChannels.Count == 0 && _activePlaybackChannels.Count == 0)
            {
                int liveHandle = -1;
                
                // Every CameraData normally holds the same handle because ConnectSync and
                // ConnectLive assign one handle to all of them, so logging out the first one
                // releases the shared connection.
                foreach(CameraData cd in _cameraData.Values)
                {
                    if (liveHandle == -1)
                    {
                        if (cd.LiveHandle != -1)
                        {
                            liveHandle = cd.LiveHandle;
                        }
                    }
                    cd.LiveHandle = -1;
                    cd.LiveSessionId = string.Empty;
                }

                if (liveHandle != -1)
                {
                    if (Tvr30DriverInterop.CheckConnectionActive(liveHandle) == 0)
                    {
                        Tvr30DriverInterop.LogOut(liveHandle);
                        _isConnected = false;
                    }
                    FireDeviceDisconnected(this, ConnectionType.Live);
                }                
            }
        }

        #region Diagnostics

        public override void DiagnosticsRetrieve()
        {
            FireDiagnosticsRetrieved(_device, GetDeviceDiagnostics());
        }

        /// <summary>
        /// Starts as Offline with no other fields set and returns that when the connect is
        /// cancelled. Otherwise it opens an HTTP session and a separate login, gathers status,
        /// releases both, and counts client connections after its own logout. Exceptions are logged
        /// and the partly filled result is returned.
        /// </summary>
        private DeviceDiagnostics GetDeviceDiagnostics()
        {
            DeviceDiagnostics diagnostics = new DeviceDiagnostics(DateTime.Now);
            diagnostics.ConnectedStatus = ConnectionStatus.Offline;

            var connecting = new CancelEventArgs();
            FireDeviceConnecting(Device, ConnectionType.CommandAndControl, connecting);

            if (connecting.Cancel)
            {
                return diagnostics;
            }

            try
            {
                string sessionId = RequestHttpSessionId();
                int connectionIndex = RequestConnectionIndex();

                StringBuilder allChannels = new StringBuilder();
                foreach (Camera camera in _device.Cameras)
                {
                    allChannels.Append(string.Format("{0},", camera.Number.ToString()));
                }

                Tvr30DriverInterop.LiveConnect(connectionIndex, allChannels.ToString().TrimEnd(new[] { ',' }));
                FireDeviceConnected(Device, ConnectionType.CommandAndControl);

                // One-second wait after LiveConnect before reading time and configuration.
                Thread.Sleep(1000);

                _deviceTimeData = GetDeviceTimeInfo(Device);
                _configurationDevice = new Tvr30StateDevice(Device, connectionIndex, sessionId, MaxChannels);
                _configurationDevice.Init(Device);

                diagnostics.Disks = GetHddInfo();
                // 0 from CheckConnectionActive means active, as everywhere in this driver.
                diagnostics.ConnectedStatus = Tvr30DriverInterop.CheckConnectionActive(connectionIndex) != 0
                    ? ConnectionStatus.Offline
                    : ConnectionStatus.Online;
                diagnostics.DeviceDateTime = Converters.ConvertFromUnixTime(Tvr30DriverInterop.GetDVRTime(connectionIndex));
                diagnostics.Device = _device;
                diagnostics.Fans = new List<DeviceDiagnostics.Fan>();
                diagnostics.FirmwareVersion = _configurationDevice.Software;
                diagnostics.IpAddress = _configurationDevice.NetworkAddress;
                diagnostics.MacAddress = _configurationDevice.MacAddress1;
                diagnostics.ModelName = _configurationDevice.ModelName;
                diagnostics.RecordingDuration = _deviceTimeData.EndRecTime.Subtract(_deviceTimeData.StartRecTime);
                diagnostics.RecordingEndTime = _deviceTimeData.EndRecTime;
                diagnostics.RecordingStartTime = _deviceTimeData.StartRecTime;
                // Recording status depends only on the first disk being Normal. A free size of
                // exactly "0GB", compared without regard to case, overrides it with DiskFull.
                diagnostics.RecordingStatus = diagnostics.Disks.Count > 0 && diagnostics.Disks[0].Health == DiskStatus.Normal
                    ? RecordingStatus.Recording
                    : RecordingStatus.NotRecording;

                if (_configurationDevice.FreeSize.Equals("0GB", StringComparison.OrdinalIgnoreCase))
                {
                    diagnostics.RecordingStatus = RecordingStatus.DiskFull;
                }

                diagnostics.VideoFormat = _configurationDevice.IsPAL ? VideoStandard.Pal : VideoStandard.Ntsc;

                Device.SerialNumber = diagnostics.SerialNumber;
                Device.FirmwareVersion = diagnostics.FirmwareVersion;

                if (diagnostics.FirmwareDateTime.HasValue)
                {
                    Device.FirmwareDate = diagnostics.FirmwareDateTime.Value;
                }

                StringBuilder videoLossCameras = new StringBuilder();
                StringBuilder alarmCameras = new StringBuilder();

                // Builds comma-separated camera-number lists, for example "0,3" when cameras 0 and
                // 3 report loss, with the trailing comma trimmed.
                foreach (Camera camera in Device.Cameras)
                {
                    if (Tvr30DriverInterop.GetIsLoss(connectionIndex, camera.Number) == 1)
                    {
                        videoLossCameras.Append(string.Format("{0},", camera.Number));
                    }

                    if (Tvr30DriverInterop.GetIsAlarm(connectionIndex, camera.Number) == 1)
                    {
                        alarmCameras.Append(string.Format("{0},", camera.Number));
                    }
                }

                diagnostics.CamerasInVideoLoss = videoLossCameras.ToString().TrimEnd(new[] { ',' });
                diagnostics.CamerasInAlarm = alarmCameras.ToString().TrimEnd(new[] { ',' });

                Tvr30DriverInterop.LogOut(connectionIndex);
                LogOffHttpSession(_device, sessionId);
                DisconnectSilent();

                // Read after this method's own logout, so the count does not include the
                // connection it just used.
                diagnostics.NumberOfConnections = Tvr30DriverInterop.GetCurrentClientConnections(Device.UserName, Device.Password, Device.Address, Device.Port.ToString());
                diagnostics.SystemHealthOverall = null;

                FireDeviceDisconnected(this, ConnectionType.CommandAndControl);
            }
            catch (Exception ex)
            {
                FireLogWarning(ex.Message);
            }

            return diagnostics;
        }

        /// <summary>
        /// Splits the HTML into lines at each closing paragraph tag. Each bracketed group must hold
        /// name, type, capacity, state and temperature. "[HDD1, SATA, 500GB, Active, 38]" gives
        /// capacity 0.5 TB, Normal health and 38 °C. Fewer than five fields throws, and "N/A"
        /// leaves the temperature unset.
        /// </summary>
        public List<DeviceDiagnostics.Disk> GetHddInfo()
        {
            List<DeviceDiagnostics.Disk> disks = new List<DeviceDiagnostics.Disk>();
            string[] lines = GetHealthStateHttp().Replace("</p>", "\n").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string line in lines)
            {
                // Greedy match with Singleline, so a line holding two bracket groups yields one
                // match spanning both.
                Regex r = new Regex("\\[.*\\]", RegexOptions.Singleline);

                foreach (Match match in r.Matches(line))
                {
                    string[] fields = match.Value.TrimStart(new[] { '[' }).TrimEnd(new[] { ']' }).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    DeviceDiagnostics.Disk disk = new DeviceDiagnostics.Disk();
                    disk.Name = fields[0].Trim();
                    disk.Type = fields[1].Trim();

                    string capacity = fields[2].Trim().Replace("GB", string.Empty);
                    disk.CapacityTb = Converters.FloatParse(capacity) / 1000f;
                    disk.Health = fields[3].Trim() == "Active" ? DiskStatus.Normal : DiskStatus.Failed;

                    if (fields[4].Trim() != "N/A")
                    {
                        disk.TemperatureC = int.Parse(fields[4].Trim());
                    }

                    disks.Add(disk);
                }
            }

            return disks;
        }

        /// <summary>
        /// Sent without a session id, so the request is a plain GET of StatusHDD.get authenticated
        /// only by credentials.
        /// </summary>
        private string GetHealthStateHttp()
        {
            return SendHttpCommand(Device, "StatusHDD.get", string.Empty, string.Empty);
        }

        #endregion

        #region PTZ

        /// <summary>
        /// Every single-axis PTZ method checks the 0–100 speed, calls SetDomeControl(handle, mode,
        /// camera, speed, preset) with its own mode value and preset 0, and does nothing when the
        /// live connection is inactive.
        /// </summary>
        public override void PtzFocusFar(Video video, int speed)
        {
            if (speed < 0 || speed > 100)
            {
                throw new ArgumentOutOfRangeException("Invalid speed range. (0 - 100)");
            }

            Camera camera = video.Camera;
            CameraData cameraData = GetCameraData(camera);

            if (IsConnectionActive(cameraData.LiveHandle))
            {
                // A negative status is only logged by GuardApiFailureStatus; the call never throws
                // for it.
                int status = Tvr30DriverInterop.SetDomeControl(cameraData.LiveHandle, 3, camera.Number, speed, 0);
                GuardApiFailureStatus(status);
            }
        }

        public override void PtzFocusNear(Video video, int speed)
        {
            if (speed < 0 || speed > 100)
            {
                throw new ArgumentOutOfRangeException("Invalid speed range. (0 - 100)");
            }

            Camera camera = video.Camera;
            CameraData cameraData = GetCameraData(camera);

            if (IsConnectionActive(cameraData.LiveHandle))
            {
                int status = Tvr30DriverInterop.SetDomeControl(cameraData.LiveHandle, 4, camera.Number, speed, 0);
                GuardApiFailureStatus(status);
            }
        }

        public override void PtzIrisEnlarge(Video video, int speed)
        {
            if (speed < 0 || speed > 100)
            {
                throw new ArgumentOutOfRangeException("Invalid speed range. (0 - 100)");
            }

            Camera camera = video.Camera;
            CameraData cameraData = GetCameraData(camera);

            if (IsConnectionActive(cameraData.LiveHandle))
            {
                int status = Tvr30DriverInterop.SetDomeControl(cameraData.LiveHandle, 5, camera.Number, speed, 0);
                GuardApiFailureStatus(status);
            }
        }

        public override void PtzIrisShrink(Video video, int speed)
        {
            if (speed < 0 || speed > 100)
            {
                throw new ArgumentOutOfRangeException("Invalid speed range. (0 - 100)");
            }

            Camera camera = video.Camera;
            CameraData cameraData = GetCameraData(camera);

            if (IsConnectionActive(cameraData.LiveHandle))
            {
                int status = Tvr30DriverInterop.SetDomeControl(cameraData.LiveHandle, 6, camera.Number, speed, 0);
                GuardApiFailureStatus(status);
            }
        }

        public override void PtzPanLeft(Video video, int speed)
        {
            if (speed < 0 || speed > 100)
            {
                throw new ArgumentOutOfRangeException("Invalid speed range. (0 - 100)");
            }

            Camera camera = video.Camera;
            CameraData cameraData = GetCameraData(camera);

            if (IsConnectionActive(cameraData.LiveHandle))
            {
                int status = Tvr30DriverInterop.SetDomeControl(cameraData.LiveHandle, 11, camera.Number, speed, 0);
                GuardApiFailureStatus(status);
            }
        }

        public override void PtzPanRight(Video video, int speed)
        {
            if (speed < 0 || speed > 100)
            {
                throw new ArgumentOutOfRangeException("Invalid speed range. (0 - 100)");
            }

            Camera camera = video.Camera;
            CameraData cameraData = GetCameraData(camera);

            if (IsConnectionActive(cameraData.LiveHandle))
            {
                int status = Tvr30DriverInterop.SetDomeControl(cameraData.LiveHandle, 12, camera.Number, speed, 0);
                GuardApiFailureStatus(status);
            }
        }

        /// <summary>
        /// The index is incremented before the range check, so callers may pass -1 to 254 and the
        /// device receives 0 to 255; 0 becomes preset 1.
        /// </summary>
        public override void PtzPresetGoto(Camera camera, int presetIndex)
        {
            presetIndex++;

            if (presetIndex < 0 || presetIndex > 255)
            {
                throw new ArgumentOutOfRangeException("Invalid preset index. (0 - 255)");
            }

            CameraData cameraData = GetCameraData(camera);

            if (IsConnectionActive(cameraData.LiveHandle))
            {
                // Speed is 0 here; the preset number travels in the last argument.
                int status = Tvr30DriverInterop.SetDomeControl(cameraData.LiveHandle, 0, camera.Number, 0, presetIndex);
                GuardApiFailureStatus(status);
            }
        }

        /// <summary>
        /// Same index handling as PtzPresetGoto: the device receives the caller's index plus one.
        /// </summary>
        public override void PtzPresetSet(Video video, int presetIndex)
        {
            presetIndex++;

            if (presetIndex < 0 || presetIndex > 255)
            {
                throw new ArgumentOutOfRangeException("Invalid preset index. (0-255)");
            }

            Camera camera = video.Camera;
            CameraData cameraData = GetCameraData(camera);

            if (IsConnectionActive(cameraData.LiveHandle))
            {
                int status = Tvr30DriverInterop.SetDomeControl(cameraData.LiveHandle, 1, camera.Number, 0, presetIndex);
                GuardApiFailureStatus(status);
            }
        }

        /// <summary>
        /// Needs no speed. Mode 13 with speed and preset 0 is sent whenever the live connection is
        /// active.
        /// </summary>
        public override void PtzStop(Video video)
        {
            Camera camera = video.Camera;
            CameraData cameraData = GetCameraData(camera);

            if (IsConnectionActive(cameraData.LiveHandle))
            {
                int status = Tvr30DriverInterop.SetDomeControl(cameraData.LiveHandle, 13, camera.Number, 0, 0);
                GuardApiFailureStatus(status);
            }
        }

        public override void PtzTiltDown(Video video, int speed)
        {
            if (speed < 0 || speed > 100)
            {
                throw new ArgumentOutOfRangeException("Invalid speed range. (0 - 100)");
            }

            Camera camera = video.Camera;
            CameraData cameraData = GetCameraData(camera);

            if (IsConnectionActive(cameraData.LiveHandle))
            {
                int status = Tvr30DriverInterop.SetDomeControl(cameraData.LiveHandle, 10, camera.Number, speed, 0);
                GuardApiFailureStatus(status);
            }
        }

        public override void PtzTiltUp(Video video, int speed)
        {
            if (speed < 0 || speed > 100)
            {
                throw new ArgumentOutOfRangeException("Invalid speed range. (0 - 100)");
            }

            Camera camera = video.Camera;
            CameraData cameraData = GetCameraData(camera);

            if (IsConnectionActive(cameraData.LiveHandle))
            {
                int status = Tvr30DriverInterop.SetDomeControl(cameraData.LiveHandle, 9, camera.Number, speed, 0);
                GuardApiFailureStatus(status);
            }
        }

        public override void PtzZoomIn(Video video, int speed)
        {
            if (speed < 0 || speed > 100)
            {
                throw new ArgumentOutOfRangeException("Invalid speed range. (0 - 100)");
            }

            Camera camera = video.Camera;
            CameraData cameraData = GetCameraData(camera);

            if (IsConnectionActive(cameraData.LiveHandle))
            {
                int status = Tvr30DriverInterop.SetDomeControl(cameraData.LiveHandle, 7, camera.Number, speed, 0);
                GuardApiFailureStatus(status);
            }
        }

        public override void PtzZoomOut(Video video, int speed)
        {
            if (speed < 0 || speed > 100)
            {
                throw new ArgumentOutOfRangeException("Invalid speed range. (0 - 100)");
            }

            Camera camera = video.Camera;
            CameraData cameraData = GetCameraData(camera);

            if (IsConnectionActive(cameraData.LiveHandle))
            {
                int status = Tvr30DriverInterop.SetDomeControl(cameraData.LiveHandle, 8, camera.Number, speed, 0);
                GuardApiFailureStatus(status);
            }
        }

        /// <summary>
        /// Sends one combined direction command and then, when zoom is non-zero, a second command
        /// using the same values as PtzZoomOut (8) for negative zoom and PtzZoomIn (7) for
        /// positive. Statuses are not checked. Pan and tilt both 0 send the Stop mode with speed 0.
        /// </summary>
        public override void Ptz(Video video, int pan, int tilt, int zoom)
        {
            Camera camera = video.Camera;
            CameraData cameraData = GetCameraData(camera);

            Tvr30DriverEnums.PTZMode ptzMode;
            int speed;
            int zoomSpeed;

            CalculatePtz(pan, tilt, zoom, out ptzMode, out speed, out zoomSpeed);

            if (IsConnectionActive(cameraData.LiveHandle))
            {
                Tvr30DriverInterop.SetDomeControl(cameraData.LiveHandle, (int)ptzMode, camera.Number, speed, 0);

                if (zoom < 0)
                {
                    Tvr30DriverInterop.SetDomeControl(cameraData.LiveHandle, 8, camera.Number, zoomSpeed, 0);
                    return;
                }

                if (zoom > 0)
                {
                    Tvr30DriverInterop.SetDomeControl(cameraData.LiveHandle, 7, camera.Number, zoomSpeed, 0);
                }
            }
        }

        /// <summary>
        /// The range check runs before the increment, so tours 0 to 255 reach the device as 1 to
        /// 256. Invalid tours, unknown cameras and missing handles return silently, and exceptions
        /// go to FireException instead of the caller.
        /// </summary>
        public override void PtzTourGoto(Camera camera, int tour)
        {
            try
            {
                CameraData cameraData = GetCameraData(camera);

                if (cameraData == null)
                {
                    return;
                }

                if (cameraData.LiveHandle == -1)
                {
                    return;
                }

                if (tour < 0 || tour > 255)
                {
                    return;
                }

                tour++;

                Tvr30DriverEnums.PTZMode ptzMode = Tvr30DriverEnums.PTZMode.GoTour;

                if (IsConnectionActive(cameraData.LiveHandle))
                {
                    Tvr30DriverInterop.SetDomeControl(cameraData.LiveHandle, (int)ptzMode, camera.Number, 0, tour);
                }
            }
            catch (Exception ex)
            {
                FireException(ex);
            }
        }

        /// <summary>
        /// Direction comes from the signs of pan and tilt, and speed is the truncated pan
        /// magnitude, or the tilt magnitude when pan is 0. Pan 40 with tilt -70 gives RightDown at
        /// speed 40, and zoom -25 gives zoomSpeed 25.
        /// </summary>
        private void CalculatePtz(float pan, float tilt, float zoom, out Tvr30DriverEnums.PTZMode ptzMode, out int speed, out int zoomSpeed)
        {
            ptzMode = Tvr30DriverEnums.PTZMode.Stop;
            speed = 0;
            zoomSpeed = (int)Math.Abs(zoom);

            int panSpeed = (int)Math.Abs(pan);
            int tiltSpeed = (int)Math.Abs(tilt);

            if (pan == 0f && tilt > 0f)
            {
                ptzMode = Tvr30DriverEnums.PTZMode.Up;
            }
            else if (pan == 0f && tilt < 0f)
            {
                ptzMode = Tvr30DriverEnums.PTZMode.Down;
            }
            else if (tilt == 0f && pan < 0f)
            {
                ptzMode = Tvr30DriverEnums.PTZMode.Left;
            }
            else if (tilt == 0f && pan > 0f)
            {
                ptzMode = Tvr30DriverEnums.PTZMode.Right;
            }
            else if (pan > 0f && tilt > 0f)
            {
                ptzMode = Tvr30DriverEnums.PTZMode.RightUp;
            }
            else if (pan > 0f && tilt < 0f)
            {
                ptzMode = Tvr30DriverEnums.PTZMode.RightDown;
            }
            else if (pan < 0f && tilt > 0f)
            {
                ptzMode = Tvr30DriverEnums.PTZMode.LeftUp;
            }
            else if (pan < 0f && tilt < 0f)
            {
                ptzMode = Tvr30DriverEnums.PTZMode.LeftDown;
            }

            if (panSpeed != 0)
            {
                speed = panSpeed;
                return;
            }

            if (tiltSpeed != 0)
            {
                speed = tiltSpeed;
            }
        }

        #endregion

        #region Search

        /// <summary>
        /// A call made while a search is running is dropped with no event. Progress goes 1 here, 50
        /// and 99 from the worker, and 100 on completion.
        /// </summary>
        public override void Search(SearchRequest searchRequest)
        {
            if (_searchWorker != null && _searchWorker.IsBusy)
            {
                return;
            }

            _searchRequest = searchRequest;
            _searchWorker = new BackgroundWorker();
            _searchWorker.DoWork += searchWorker_DoWork;
            _searchWorker.RunWorkerCompleted += searchWorker_RunWorkerCompleted;
            _searchWorker.WorkerSupportsCancellation = true;
            _searchWorker.RunWorkerAsync(searchRequest);

            FireSearchProgress(_device, 1);
        }

        /// <summary>
        /// The flag is set even when the worker has already finished, so the completion handler
        /// reports an abort when it next runs.
        /// </summary>
        public override void SearchAbort()
        {
            if (_searchWorker == null)
            {
                return;
            }

            if (_searchWorker.IsBusy)
            {
                _searchWorker.CancelAsync();
            }

            _searchAborted = true;
        }

        /// <summary>
        /// Requests every event type for cameras 0 to MaxChannels - 1. Text search is skipped
        /// because the request has no text, and no progress events are raised.
        /// </summary>
        public override void DiskAnalysisRetrieve()
        {
            if (_diskAnalysisWorker != null && _diskAnalysisWorker.IsBusy)
            {
                return;
            }

            SearchRequest searchRequest = new SearchRequest();
            searchRequest.EventTypes.Add(SearchRequestType.All);

            for (int i = 0; i < MaxChannels; i++)
            {
                searchRequest.CameraNumbers.Add(i);
            }

            _diskAnalysisWorker = new BackgroundWorker();
            _diskAnalysisWorker.DoWork += _diskAnalysisWorker_DoWork;
            _diskAnalysisWorker.RunWorkerCompleted += _diskAnalysisWorker_RunWorkerCompleted;
            _diskAnalysisWorker.WorkerSupportsCancellation = true;
            _diskAnalysisWorker.RunWorkerAsync(searchRequest);
        }

        /// <summary>
        /// The aborted event is raised at once, whether or not a worker was running.
        /// </summary>
        public override void DiskAnalysisAbort()
        {
            if (_diskAnalysisWorker != null && _diskAnalysisWorker.IsBusy)
            {
                _diskAnalysisWorker.CancelAsync();
            }

            FireDiskAnalysisAborted(Device);
        }

        /// <summary>
        /// Text hits are collected first, then device events. Each helper can raise interim result
        /// events, and the combined list becomes e.Result.
        /// </summary>
        private void searchWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            SearchRequest searchRequest = e.Argument as SearchRequest;
            BackgroundWorker worker = sender as BackgroundWorker;

            List<SearchResult> results = new List<SearchResult>();
            results.AddRange(GetSearchTextHttp(worker, searchRequest, true));
            FireSearchProgress(_device, 50);
            results.AddRange(GetSearchDataHttp(worker, searchRequest, true));
            FireSearchProgress(_device, 99);

            e.Result = results;
        }

        /// <summary>
        /// An abort takes precedence over both errors and results. An error still ends with
        /// progress 100, but an abort does not.
        /// </summary>
        private void searchWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_searchAborted)
            {
                FireSearchAborted(_device, _searchRequest);
                _searchAborted = false;
                return;
            }

            if (e.Error != null)
            {
                FireException(new Exception("Search failed. " + e.Error.Message, e.Error));
                FireSearchProgress(_device, 100);
                return;
            }

            FireSearchResultsRetrieved(_device, e.Result as List<SearchResult>);
            FireSearchProgress(_device, 100);
        }

        /// <summary>
        /// Adds two one-minute Other results per channel, at the first recorded minute and the
        /// last, then keeps only results starting at or after the first recording. With recordings
        /// from 08:00 to 18:00 each channel gains 08:00–08:01 and 17:59–18:00.
        /// </summary>
        private void _diskAnalysisWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            List<SearchResult> results = e.Result as List<SearchResult>;
            List<SearchResult> recordedResults = new List<SearchResult>();

            int liveHandle = -1;

            foreach (CameraData channelData in _cameraData.Values)
            {
                if (channelData.LiveHandle != -1)
                {
                    liveHandle = channelData.LiveHandle;
                    break;
                }
            }

            // A live connection is opened when none exists, and DisconnectSilent at the end
            // releases it again once no channels are active.
            if (liveHandle == -1)
            {
                ConnectSync();
            }

            if (_deviceTimeData == null)
            {
                _deviceTimeData = GetDeviceTimeInfo(Device);
            }

            DateTime firstRecordTime = _deviceTimeData.StartRecTime;
            DateTime lastRecordTime = _deviceTimeData.EndRecTime.Subtract(TimeSpan.FromMinutes(1));

            for (int channel = 0; channel < _maxChannels; channel++)
            {
                results.Add(new SearchResult(firstRecordTime, firstRecordTime.AddMinutes(1), Device, channel, SearchResultType.Other));
                results.Add(new SearchResult(lastRecordTime, lastRecordTime.AddMinutes(1), Device, channel, SearchResultType.Other));
            }

            foreach (SearchResult result in results)
            {
                if (result.StartTime >= firstRecordTime)
                {
                    recordedResults.Add(result);
                }
            }

            FireDiskAnalysisRetrieved(Device, recordedResults);
            DisconnectSilent();
        }

        /// <summary>
        /// Runs only the event pages, without interim events; the completion handler adds the
        /// boundary entries.
        /// </summary>
        private void _diskAnalysisWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            SearchRequest searchRequest = e.Argument as SearchRequest;
            BackgroundWorker worker = sender as BackgroundWorker;

            e.Result = GetSearchDataHttp(worker, searchRequest, false);
        }

        /// <summary>
        /// Returns an empty list unless there is text to find and the request includes All or Text.
        /// It pages text.get per camera, first with START parameters and then with NEXT, until a
        /// page's last index repeats. Hits outside the request's dates are skipped and each hit
        /// becomes a one-second result. The HTTP session is logged off in finally, and a failed
        /// login is thrown to the worker.
        /// </summary>
        private List<SearchResult> GetSearchTextHttp(BackgroundWorker worker, SearchRequest searchRequest, bool fireEvent)
        {
            List<SearchResult> results = new List<SearchResult>();
            List<int> foundIndexes = new List<int>();

            if (string.IsNullOrEmpty(searchRequest.TextToFind))
            {
                return results;
            }

            if (!searchRequest.EventTypes.Contains(SearchRequestType.All) && !searchRequest.EventTypes.Contains(SearchRequestType.Text))
            {
                return results;
            }

            string sessionId = RequestHttpSessionId();

            // Open-ended ranges are written back into the caller's SearchRequest, so the start
            // becomes a fixed early date and the end becomes the current local time.
            if (searchRequest.FromDate == DateTime.MinValue)
            {
                searchRequest.FromDate = new DateTime(1970, 1, 1);
            }

            // Converted to device time by subtracting the UTC offset, and the DST bias when in
            // range.
            DateTime fromDate = AdjustDateTimeOffset(_deviceTimeData, searchRequest.FromDate, false);

            if (searchRequest.ToDate == DateTime.MaxValue)
            {
                searchRequest.ToDate = DateTime.Now;
            }

            DateTime toDate = AdjustDateTimeOffset(_deviceTimeData, searchRequest.ToDate, false);

            try
            {
                foreach (int cameraNumber in searchRequest.CameraNumbers)
                {
                    int previousIndex = 0;
                    int lastIndex = 0;

                    while (true)
                    {
                        if (worker.CancellationPending)
                        {
                            FireSearchAborted(_device, searchRequest);
                            return results;
                        }

                        string response = string.Empty;

                        if (lastIndex == 0)
                        {
                            // Device channels are 1-based, so camera 0 is sent as CH=1, and the
                            // search text is URL-escaped.
                            string param = string.Format("STARTType=1&Item1={0}&CH={1}", Uri.EscapeDataString(searchRequest.TextToFind), cameraNumber + 1);

                            // FromDate was just replaced when it was MinValue, so the time range
                            // is always sent.
                            if (searchRequest.FromDate != DateTime.MinValue)
                            {
                                param += string.Format("&TimeType=1&StartReal={0}&EndReal={1}", Converters.ConvertToUnixTime(fromDate).ToString(), Converters.ConvertToUnixTime(toDate).ToString());
                            }

                            response = SendHttpCommand(Device, "text.get", param, sessionId, HttpSearchTimeOutInMs);
                        }
                        else
                        {
                            response = SendHttpCommand(Device, "text.get", "NEXT", sessionId, HttpSearchTimeOutInMs);
                        }

                        // These response markers mean the device refused the query. The search
                        // ends with an exception event and the results collected so far.
                        if (response.Contains("POS_LIST_LIMIT"))
                        {
                            FireException(new Exception(CoordinatorText.GetText(TextId.DynacolorPosTextSearchFailed)));
                            return results;
                        }

                        if (response.Contains("SQL is opening!"))
                        {
                            FireException(new Exception("Another search is in progress, please try again later."));
                            return results;
                        }

                        foreach (SearchData searchData in ParseTextSearchData(response, out lastIndex))
                        {
                            // Event indexes seen for any camera are skipped, so a hit returned on
                            // a later page or for another camera is not added twice.
                            if (foundIndexes.Contains(searchData.EventIndex))
                            {
                                continue;
                            }

                            foundIndexes.Add(searchData.EventIndex);

                            if (searchData.EventTime >= searchRequest.FromDate && searchData.EventTime <= searchRequest.ToDate)
                            {
                                results.Add(new SearchResult(searchData.EventTime, searchData.EventTime.Add(new TimeSpan(0, 0, 1)), Device, searchData.Channel, SearchResultType.Text, string.Empty, searchRequest.TextToFind, string.Empty, 0L));
                            }
                        }

                        // Paging stops once a page's last index equals the previous page's.
                        if (lastIndex == previousIndex)
                        {
                            break;
                        }

                        previousIndex = lastIndex;

                        // The interim event carries the whole list collected so far, not just the
                        // new page.
                        if (fireEvent)
                        {
                            FireSearchResultsRetrieved(Device, results);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FireException(new Exception("Search failed. " + ex.Message, ex));
            }
            finally
            {
                foundIndexes.Clear();
                LogOffHttpSession(Device, sessionId);
            }

            return results;
        }

        /// <summary>
        /// Pages the device's whole event list with START and NEXT, independent of camera. It stops
        /// when a page's last index repeats, when a page with more than one event ends before
        /// FromDate, or on cancellation. Each kept event becomes a five-second result titled with
        /// its type name.
        /// </summary>
        private List<SearchResult> GetSearchDataHttp(BackgroundWorker worker, SearchRequest searchRequest, bool fireEvent)
        {
            List<SearchResult> results = new List<SearchResult>();
            List<int> foundIndexes = new List<int>();
            string sessionId = string.Empty;

            // A failed login is reported and an empty list is returned without throwing.
            try
            {
                sessionId = RequestHttpSessionId();
            }
            catch (Exception ex)
            {
                FireException(new Exception("Search failed. " + ex.Message, ex));
                return results;
            }

            int previousIndex = 0;
            int lastIndex = 0;
            bool reachedFromDate = false;

            try
            {
                while (!reachedFromDate)
                {
                    if (worker.CancellationPending)
                    {
                        FireSearchAborted(_device, searchRequest);
                        break;
                    }

                    string response = string.Empty;

                    if (lastIndex == 0)
                    {
                        response = SendHttpCommand(Device, "event.get", "START", sessionId, HttpSearchTimeOutInMs);
                    }
                    else
                    {
                        response = SendHttpCommand(Device, "event.get", "NEXT", sessionId, HttpSearchTimeOutInMs);
                    }

                    List<SearchData> events = ParseEventData(response, out lastIndex);

                    // Only the last event of each page is compared, so a page with a single event
                    // never ends the paging by date.
                    if (searchRequest.FromDate != DateTime.MinValue && events.Count > 1)
                    {
                        if (events[events.Count - 1].EventTime < searchRequest.FromDate)
                        {
                            reachedFromDate = true;
                        }
                    }

                    foreach (SearchData searchData in events)
                    {
                        // Filters in order: camera and type, then the date range when a FromDate
                        // is given, then the duplicate check.
                        if (!searchRequest.CameraNumbers.Contains(searchData.Channel) || !IsIncluded(searchRequest.EventTypes, searchData.TrackClipType))
                        {
                            continue;
                        }

                        if (searchRequest.FromDate != DateTime.MinValue &&
                            (searchData.EventTime < searchRequest.FromDate || searchData.EventTime > searchRequest.ToDate))
                        {
                            continue;
                        }

                        if (foundIndexes.Contains(searchData.EventIndex))
                        {
                            continue;
                        }

                        foundIndexes.Add(searchData.EventIndex);

                        results.Add(new SearchResult(searchData.EventTime, searchData.EventTime.Add(new TimeSpan(0, 0, 5)), Device, searchData.Channel, searchData.TrackClipType, string.Empty, Enum.GetName(typeof(SearchResultType), searchData.TrackClipType), string.Empty, 0L));

                        // A cancel seen in the middle of a page returns the partial list without
                        // the abort event. The check at the top of the loop is what raises that
                        // event.
                        if (worker.CancellationPending)
                        {
                            return results;
                        }
                    }

                    if (fireEvent)
                    {
                        FireSearchResultsRetrieved(_device, results);
                    }

                    if (lastIndex == previousIndex)
                    {
                        break;
                    }

                    previousIndex = lastIndex;
                }
            }
            catch (Exception ex)
            {
                FireException(new Exception("Search failed. " + ex.Message, ex));
                return results;
            }
            finally
            {
                LogOffHttpSession(Device, sessionId);
            }

            return results;
        }

        /// <summary>
        /// Skips the first row as a header and turns each row into fields by stripping tags and
        /// splitting at cell ends. Field 1 is the index, field 2 the Unix time and field 3 the
        /// 1-based channel. A row with cells "a", "42", a time and "3" gives index 42 on channel 2.
        /// Empty cells vanish and shift later fields.
        /// </summary>
        private List<SearchData> ParseTextSearchData(string eventData, out int lastIndex)
        {
            List<SearchData> results = new List<SearchData>();
            Regex r = new Regex("<tr>(.*?)tr>");
            MatchCollection matches = r.Matches(eventData);

            lastIndex = 0;
            bool isHeader = true;

            foreach (Match match in matches)
            {
                if (isHeader)
                {
                    isHeader = false;
                    continue;
                }

                string[] fields = match.Value.Replace("<tr>", string.Empty).Replace("</tr>", string.Empty).Replace("<td>", string.Empty).Replace("</td>", ",").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                int index = int.Parse(fields[1]);
                DateTime eventTime = Converters.ConvertFromUnixTime(Converters.DoubleParse(fields[2]));
                int channel = int.Parse(fields[3]) - 1;

                SearchData searchData = new SearchData(index, eventTime, channel, SearchResultType.Text);

                // A row whose time equals the previous kept row's time is dropped, but lastIndex
                // still advances to it.
                if (results.Count > 0)
                {
                    if (results[results.Count - 1].EventTime != eventTime)
                    {
                        results.Add(searchData);
                    }
                }
                else
                {
                    results.Add(searchData);
                }

                lastIndex = index;
            }

            return results;
        }

        /// <summary>
        /// Same row layout as the text parser, plus a type code in field 5: M gives Motion, L
        /// VideoLoss, A Alarms, and anything else Other. Rows with equal times are all kept.
        /// </summary>
        private List<SearchData> ParseEventData(string eventData, out int lastIndex)
        {
            List<SearchData> results = new List<SearchData>();
            Regex r = new Regex("<tr>(.*?)</tr>");
            MatchCollection matches = r.Matches(eventData);

            lastIndex = 0;
            bool isHeader = true;

            foreach (Match match in matches)
            {
                if (isHeader)
                {
                    isHeader = false;
                    continue;
                }

                string[] fields = match.Value.Replace("<tr>", string.Empty).Replace("</tr>", string.Empty).Replace("<td>", string.Empty).Replace("</td>", ",").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                int index = int.Parse(fields[1]);
                DateTime eventTime = Converters.ConvertFromUnixTime(Converters.DoubleParse(fields[2]));
                int channel = int.Parse(fields[3]) - 1;
                SearchResultType resultType = SearchResultType.Other;

                switch (fields[5])
                {
                    case "M":
                        resultType = SearchResultType.Motion;
                        break;

                    case "L":
                        resultType = SearchResultType.VideoLoss;
                        break;

                    case "A":
                        resultType = SearchResultType.Alarms;
                        break;
                }

                results.Add(new SearchData(index, eventTime, channel, resultType));
                lastIndex = index;
            }

            return results;
        }

        /// <summary>
        /// True when any requested type matches, or when All appears in the list. Requests [Motion,
        /// Alarms] accept Motion and Alarms results, Other also accepts VideoLoss, and an empty
        /// list accepts nothing.
        /// </summary>
        private bool IsIncluded(List<SearchRequestType> requests, SearchResultType searchResultType)
        {
            bool isIncluded = false;

            foreach (SearchRequestType request in requests)
            {
                if (isIncluded)
                {
                    return true;
                }

                switch (request)
                {
                    case SearchRequestType.All:
                        return true;

                    case SearchRequestType.Alarms:
                        isIncluded = searchResultType == SearchResultType.Alarms;
                        break;

                    case SearchRequestType.Event:
                        isIncluded = searchResultType == SearchResultType.Event;
                        break;

                    case SearchRequestType.Motion:
                        isIncluded = searchResultType == SearchResultType.Motion;
                        break;

                    case SearchRequestType.VideoLoss:
                        isIncluded = searchResultType == SearchResultType.VideoLoss;
                        break;

                    case SearchRequestType.Text:
                        isIncluded = searchResultType == SearchResultType.Text;
                        break;

                    case SearchRequestType.Other:
                        isIncluded = searchResultType == SearchResultType.Other || searchResultType == SearchResultType.VideoLoss;
                        break;
                }
            }

            return isIncluded;
        }

        #endregion

        /// <summary>
        /// Validates brand and model, refuses when the device reports more than five client
        /// connections, and logs in or reuses an active handle. It then rebuilds _cameraData with
        /// that one handle for every camera and waits up to 50 polls of 100 ms for it to become
        /// active. Finally it loads recording times and titles and sizes the per-device limits as
        /// cameras × 5.
        /// </summary>
        public override void ConnectSync()
        {
            FireLogInfo("TVR30 - Called ConnectSync");

            var connecting = new CancelEventArgs();
            FireDeviceConnecting(Device, ConnectionType.Live, connecting);

            if (connecting.Cancel)
            {
                return;
            }

            ValidateDevice();


            // The check is strictly greater than, so exactly five existing connections still pass.
            int currentConnection = Tvr30DriverInterop.GetCurrentClientConnections(Device.UserName, Device.Password, Device.Address, Device.Port.ToString());

            if(currentConnection > ConnectionLimit)
            {
                throw new HalException(CoordinatorText.GetText(TextId.CommonErrorMessageDeviceConnectionLimitReached), ErrorCode.ConnectionsMaxedOut);
            }


            //set channel data
            int liveHandle = FindLiveHandle();

            if (liveHandle >= 0)
            {
                _isConnected = true;
                sbyte[] sessionId = new sbyte[0x080];
                Tvr30DriverInterop.GetSessionID(liveHandle, sessionId, sessionId.Length);
                string sessionIdString = Converters.SbyteToString(sessionId);

                FireLogInfo(string.Format("TVR30 - Got session Id for handle {0}", liveHandle));


                // _deviceInfo was filled by ValidateDevice just above, so no extra request is
                // needed for the channel count.
                MaxChannels = _deviceInfo.MaxChannels;

                // populate the device cameralist
                AddDefaultCameras(MaxChannels);

                _deviceCapabilities.AudioInputs = MaxChannels;
                _deviceCapabilities.AudioOutputs = 1;
                
                StringBuilder allChannels = new StringBuilder();

                lock (_lockObject)
                {
                    // The old CameraData objects, with their displays and export state, are
                    // dropped, and every camera gets a new one holding the shared handle and
                    // session.
                    _cameraData.Clear();
                    foreach(Camera camera in _device.Cameras)
                    {
                        CameraData data = new CameraData();
                        data.LiveHandle = liveHandle;
                        data.LiveSessionId = sessionIdString;
                        data.MaxChannels = MaxChannels;
                        _cameraData.Add(camera, data);

                        allChannels.Append(string.Format("{0},", camera.Number.ToString()));
                    }

                    Tvr30DriverInterop.LiveConnect(liveHandle, allChannels.ToString().TrimEnd(new []{','}));
                    FireLogInfo(string.Format("TVR30 - Connect Live on channel {0}", allChannels.ToString()));
                }

                // Up to 50 polls 100 ms apart, about five seconds. A timeout is reported with the
                // connection-limit error.
                var time = 0;
                while (Tvr30DriverInterop.CheckConnectionActive(liveHandle) != 0 && time < 50)
                {
                    Thread.Sleep(100);
                    time++;
                }

                if (time == 50)
                {
                    FireLogInfo("TVR30 - Connection timed out after 50 attempts!");
                    throw new HalException(CoordinatorText.GetText(TextId.CommonErrorMessageDeviceConnectionLimitReached), ErrorCode.ConnectionsMaxedOut);
                }

                // The live connection is left showing no channel until LiveVideoShow registers
                // one.
                Tvr30DriverInterop.SetChannel(liveHandle, "");
                Tvr30DriverInterop.Set_DecodedVideoType(liveHandle, 3);
                _deviceTimeData = GetDeviceTimeInfo(Device);

                FireLogInfo("TVR30 - Getting device time information.");

                for (int i = 0; i < Device.Cameras.Count; i++)
                {
                    int camNumber = Device.Cameras[i].Number;
                    // Titles are indexed by camera number, so the device's title list must be at
                    // least as long as the highest camera number plus one.
                    Device.Cameras[i].Title = _deviceInfo.CameraTitles[camNumber];
                }

                Device.CamerasFoundInDevice = Device.Cameras.Count;
                // 16 cameras give 80 live and 80 playback connections.
                _deviceCapabilities.MaxPlaybackConnectionsPerDevice = Device.Cameras.Count * 5;
                _deviceCapabilities.MaxLiveConnectionsPerDevice = Device.Cameras.Count * 5;
                Device.IsConnected = true;
                FireDeviceConnected(Device, ConnectionType.Live);
            }
        }

        private const int Tvr30ModelId = 97;
        private const int Tvr31ModelId = 105;
        private const int PridevioId = 14;
        private const int ConnectionLimit = 5;

        /// <summary>
        /// The device must report brand PridevioId and the model id matching Device.Type. Any other
        /// Type is rejected.
        /// </summary>
        private void ValidateDevice()
        {
            _deviceInfo = GetDeviceInfo();

            if(_deviceInfo.BrandId != PridevioId)
            {
                throw new Exception(CoordinatorText.GetText(TextId.CommonErrorMessageInvaliDeviceType));
            }

            switch (Device.Type)
            {
                case DeviceType.Tvr30:
                    if(_deviceInfo.ModelId != Tvr30ModelId)
                    {
                        throw new Exception(CoordinatorText.GetText(TextId.CommonErrorMessageInvaliDeviceType));
                    }
                    break;

                case DeviceType.Tvr31:
                    if(_deviceInfo.ModelId != Tvr31ModelId)
                    {
                        throw new Exception(CoordinatorText.GetText(TextId.CommonErrorMessageInvaliDeviceType));
                    }
                    break;

                default:
                    throw new Exception(CoordinatorText.GetText(TextId.CommonErrorMessageInvaliDeviceType));
            }

        }

        /// <summary>
        /// Stops live and playback for each camera showing video so that both channel lists empty.
        /// Only then can DisconnectSilent log the shared handle out.
        /// </summary>
        public override void DisconnectSync()
        {
            if(this.Device == null)
            {
                throw new Exception("Can't disconnect because TVR30 wasn't connected.");
            }

            FireLogInfo("Called DisconnectSync");
            // Stop any LiveVideoShow windows.
            foreach (CameraData data in _cameraData.Values)
            {
                if (data.Video != null)
                {
                    LiveVideoStopSilent(data.Video);
                    PlaybackStopSilent(data.Video);
                }
            }

            DisconnectSilent();
            _isConnected = false;
        }

        /// <summary>
        /// Resuming from LivePaused re-registers the channel and resumes the still display.
        /// Otherwise it stops playback, connects if needed and waits up to five seconds. After
        /// reconnecting all channels when GetLiveState is non-zero, it registers this camera in the
        /// live set and switches the device to the full sorted channel list.
        /// </summary>
        public override void LiveVideoShow(Video video)
        {
            CameraData cameraData = GetCameraData(video);

            //resume video if it's paused
            if (IsLive(video) && video.State == VideoState.LivePaused)
            {
                // Re-registers the camera and re-selects the channel list, work that
                // LiveVideoStopSilent undid when the video was paused.
                LiveVideoShow(video.Camera);

                if (cameraData.VideoDisplay == null)
                {
                    cameraData.VideoDisplay = CreateVideoDisplay(video, cameraData.LiveHandle);
                }
                else
                {
                    cameraData.VideoDisplay.ConnectionHandle = cameraData.LiveHandle;
                    cameraData.VideoDisplay.ResumeVideo();
                }
                SetVideoState(video, VideoState.Live);

                FireCommandVideoCompleted(video, Command.LiveShow);
                return;
            }

            // if playing back stop it.
            PlaybackStopSilent(video);
            cameraData.Video = video;
            // Connect device if not connected.
            if (cameraData.LiveHandle == -1)
            {
                // A new connection gets one second to settle before it is polled.
                cameraData.LiveHandle = ConnectLive(video);
                Thread.Sleep(1000);
            }

            var time = 0;
            while (Tvr30DriverInterop.CheckConnectionActive(cameraData.LiveHandle) != 0 && time < 50)
            {
                Thread.Sleep(100);
                time++;
            }

            // On timeout the handle is forgotten so that the next call reconnects from scratch.
            if (time >= 50)
            {
                FireLogInfo("TVR30 - LiveVideoShow timeout! (Device might be offline)");
                cameraData.LiveHandle = -1;
                FireCommandVideoFailed(video, Command.LiveShow, CoordinatorText.GetText(TextId.VideoStreamStateClosed));
                return;
            }

            // A non-zero live state triggers LiveConnect again with every camera of the device,
            // comma separated.
            if (Tvr30DriverInterop.GetLiveState(cameraData.LiveHandle) != 0)
            {
                StringBuilder allChannels = new StringBuilder();
                foreach (Camera camera in _device.Cameras)
                {
                    allChannels.Append(string.Format("{0},", camera.Number.ToString()));
                }

                CancelEventArgs connecting = new CancelEventArgs();
                FireVideoOpening(video, ConnectionType.Live, connecting);
                if (connecting.Cancel)
                {
                    return;
                }
                Tvr30DriverInterop.LiveConnect(cameraData.LiveHandle, allChannels.ToString().TrimEnd(new[] { ',' }));
                Thread.Sleep(1000);
                FireDeviceConnected(Device, ConnectionType.Live);
            }

            if (cameraData.VideoDisplay == null)
            {
                cameraData.VideoDisplay = new Tvr30DriverVideoDisplay(video, cameraData.LiveHandle);
                cameraData.VideoDisplay.PosTextChanged += VideoDisplay_PosTextChanged;
                cameraData.VideoDisplay.VideoStatusIndicatorChanged += VideoDisplay_VideoStatusIndicatorChanged;
            }
            else
            {
                cameraData.VideoDisplay.ConnectionHandle = cameraData.LiveHandle;
                cameraData.VideoDisplay.ResumeVideo();
            }
            

            // The opening event is raised only for the first live channel, and a cancel leaves the
            // display created but the channel unregistered.
            if (GetActiveChannelCount(true) == 0)
            {
                CancelEventArgs connecting = new CancelEventArgs();
                FireVideoOpening(video, ConnectionType.Live, connecting);
                if (connecting.Cancel)
                {
                    return;
                }
            }

            var activeChannels = RegisterActiveChannel(true, video.Camera.Number);
            FireLogInfo("Show channels " + activeChannels);
            // The device receives every active live channel, for example "1,4,9", not just this
            // camera. Its status is checked only at the end of the method.
            var status = Tvr30DriverInterop.SetChannel(cameraData.LiveHandle, activeChannels);
            Tvr30DriverInterop.Set_DecodedVideoTypeByChannel(cameraData.LiveHandle, video.Camera.Number, 1);

            if (video.IsAudioInputEnabled)
            {
                cameraData.AudioEnabled = Tvr30DriverInterop.Sound(cameraData.LiveHandle, video.Camera.Number, 1) == 1;
            }

            SetVideoState(video, VideoState.Live);

            // Copies the bandwidth and stream flags from another live video, because all live
            // views share one connection and its settings.
            if (_cameraData.Count > 0)
            {
                foreach (CameraData data in _cameraData.Values)
                {
                    if (data.Video != null && data.Video.IsLive && data.Video != video)
                    {
                        video.IsBandwidthHigh = data.Video.IsBandwidthHigh;
                        video.IsAlternateStream = data.Video.IsAlternateStream;
                        break;
                    }
                }
            }

            if (activeChannels.Length == 1)
            {
                FireVideoOpened(video, ConnectionType.Live);
                // make sure it runs on HIGH quality and PRIMARY stream...on first attempt
                StreamSetPrimary(video);

                // I-frame streaming uses low bandwidth and other protocols use high.
                if (Device.StreamingProtocol == VideoStreamingProtocol.TcpIFrame)
                {
                    BandwidthSetLow(video);
                }
                else
                {
                    BandwidthSetHigh(video);
                }
            }

            GuardApiFailureStatus(status);
            FireCommandVideoCompleted(video, Command.LiveShow);
        }

        /// <summary>
        /// Marks the camera active on the live connection and shows the channel list.
        /// FindLiveHandle may log in anew, and a handle obtained that way is not stored in
        /// CameraData.
        /// </summary>
        public void LiveVideoShow(Camera camera)
        {
            GetCameraData(camera);
            var connHandle = FindLiveHandle();
            var activeChannels = RegisterActiveChannel(true, camera.Number);
            Tvr30DriverInterop.SetChannel(connHandle, activeChannels);
            Tvr30DriverInterop.Set_DecodedVideoTypeByChannel(connHandle, camera.Number, 1);
        }

        /// <summary>
        /// 1 from the device means set. With an inactive handle all three outputs are false.
        /// </summary>
        public void GetVideoIndicatorStatus(int connectionHandle, int cameraNumber, out bool isMotion, out bool isAlarm, out bool isVidloss)
        {
            if (IsConnectionActive(connectionHandle))
            {
                isMotion = Tvr30DriverInterop.GetIsMotion(connectionHandle, cameraNumber) == 1;
                isAlarm = Tvr30DriverInterop.GetIsAlarm(connectionHandle, cameraNumber) == 1;
                isVidloss = Tvr30DriverInterop.GetIsLoss(connectionHandle, cameraNumber) == 1;
            }
            else
            {
                isMotion = false;
                isAlarm = false;
                isVidloss = false;
            }
        }

        /// <summary>
        /// Works only for Live or LivePaused. It turns off talk-back, stops and clears the display
        /// and removes the camera from the live set. On an active connection it also mutes audio
        /// and sends the remaining channel list, and the closed event fires once no live channel
        /// remains. The connection stays logged in.
        /// </summary>
        public void LiveVideoStopSilent(Video video)
        {
            if (!IsLive(video))
            {
                return;
            }

            CameraData cameraData = GetCameraData(video);

            if(cameraData.MicEnabled)
            {
                AudioOutputEnable(cameraData.Video, false);
            }

            if (cameraData.VideoDisplay != null)
            {
                cameraData.VideoDisplay.ClearPosCache();
                cameraData.VideoDisplay.StopRendering();
            }

            string activeChannels = UnregisterActiveChannel(true, video.Camera.Number);

            if (Tvr30DriverInterop.CheckConnectionActive(cameraData.LiveHandle) == 0)
            {
                if (cameraData.Video.IsAudioInputEnabled) 
                {
                    Tvr30DriverInterop.Sound(cameraData.LiveHandle, video.Camera.Number, 0);
                }
                Tvr30DriverInterop.SetChannel(cameraData.LiveHandle, activeChannels);
                Tvr30DriverInterop.Set_DecodedVideoTypeByChannel(cameraData.LiveHandle, video.Camera.Number, 3);
            }

            if (activeChannels.Length == 0)
            {
                FireVideoClosed(video, ConnectionType.Live);
            }
        }

        public override bool IsLive(Video video)
        {
            return video.State == VideoState.Live || video.State == VideoState.LivePaused;
        }

        /// <summary>
        /// Applies to whichever connection the video uses and marks every video on that connection,
        /// since they share it. With an inactive connection the status stays -1, so a warning is
        /// logged but the flags and event still change. A video that is neither live nor playing
        /// back throws.
        /// </summary>
        public override void BandwidthSetHigh(Video video)
        {
            CameraData cameraData = GetCameraData(video);

            int status = -1;

            if (IsLive(video))
            {
                if (Tvr30DriverInterop.CheckConnectionActive(cameraData.LiveHandle) == 0)
                {
                    status = Tvr30DriverInterop.SetBandWidth(cameraData.LiveHandle, 0);
                }

                foreach (CameraData cd in _cameraData.Values)
                {
                    if (cd.Video != null && cd.Video.IsLive)
                    {
                        cd.Video.IsBandwidthHigh = true;
                    }
                }
            }
            else if (IsPlayingBack(video))
            {
                if (Tvr30DriverInterop.CheckConnectionActive(cameraData.PlaybackHandle) == 0)
                {
                    status = Tvr30DriverInterop.SetBandWidth(cameraData.PlaybackHandle, 0);
                }

                foreach (CameraData cd in _cameraData.Values)
                {
                    if (cd.Video != null && cd.Video.IsPlayback)
                    {
                        cd.Video.IsBandwidthHigh = true;
                    }
                }
            }
            else
            {
                throw new InvalidOperationException("Invalid connection handle.");
            }

            GuardApiFailureStatus(status);
            video.IsBandwidthHigh = true;
            FireBandwidthChanged(video);
        }

        /// <summary>
        /// Mirror of BandwidthSetHigh, sending value 2 instead of 0.
        /// </summary>
        public override void BandwidthSetLow(Video video)
        {
            CameraData cameraData = GetCameraData(video);

            int status = -1;

            if (IsLive(video))
            {
                if (Tvr30DriverInterop.CheckConnectionActive(cameraData.LiveHandle) == 0)
                {
                    status = Tvr30DriverInterop.SetBandWidth(cameraData.LiveHandle, 2);
                }

                foreach(CameraData cd in _cameraData.Values)
                {
                    if(cd.Video != null && cd.Video.IsLive)
                    {
                        cd.Video.IsBandwidthHigh = false;
                    }
                }
            }
            else if (IsPlayingBack(video))
            {
                if (Tvr30DriverInterop.CheckConnectionActive(cameraData.PlaybackHandle) == 0)
                {
                    status = Tvr30DriverInterop.SetBandWidth(cameraData.PlaybackHandle, 2);
                }

                foreach (CameraData cd in _cameraData.Values)
                {
                    if (cd.Video != null && cd.Video.IsPlayback)
                    {
                        cd.Video.IsBandwidthHigh = false;
                    }
                }

            }
            else
            {
                throw new InvalidOperationException("Invalid connection handle.");
            }

            GuardApiFailureStatus(status);
            video.IsBandwidthHigh = false;
            FireBandwidthChanged(video);
        }

        /// <summary>
        /// Playback and inactive live connections return silently. The second argument follows the
        /// current bandwidth flag, and every live video is marked as alternate.
        /// </summary>
        public override void StreamSetAlternate(Video video)
        {
            CameraData cameraData = GetCameraData(video);
            if (IsPlayingBack(video))
            {
                return;
            }

            int status = -1;
            if (Tvr30DriverInterop.CheckConnectionActive(cameraData.LiveHandle) != 0)
            {
                return;
            }

            if (video.IsBandwidthHigh)
            {
                status = Tvr30DriverInterop.SetVStream(cameraData.LiveHandle, 1, 0);
            }
            else
            {
                status = Tvr30DriverInterop.SetVStream(cameraData.LiveHandle, 1, 3); // CIF
            }

            foreach(CameraData cd in _cameraData.Values)
            {
                if(cd.Video != null && cd.Video.IsLive)
                {
                    cd.Video.IsAlternateStream = true;
                }
            }

            GuardApiFailureStatus(status);
            video.IsAlternateStream = true;
            FireStreamSelectedChanged(video);
        }

        /// <summary>
        /// Same as StreamSetAlternate but selects stream 0. Both branches clear the alternate flag
        /// on every live video.
        /// </summary>
        public override void StreamSetPrimary(Video video)
        {
            CameraData cameraData = GetCameraData(video);
            if (IsPlayingBack(video))
            {
                return;
            }

            if (Tvr30DriverInterop.CheckConnectionActive(cameraData.LiveHandle) != 0)
            {
                return;
            }

            int status = -1;

            if (video.IsBandwidthHigh)
            {
                status = Tvr30DriverInterop.SetVStream(cameraData.LiveHandle, 0, 0);
                foreach(CameraData cd in _cameraData.Values)
                {
                    if(cd.Video != null && cd.Video.IsLive)
                    {
                        cd.Video.IsAlternateStream = false;
                    }
                }
            }
            else
            {
                status = Tvr30DriverInterop.SetVStream(cameraData.LiveHandle, 0, 3); // CIF
                foreach (CameraData cd in _cameraData.Values)
                {
                    if (cd.Video != null && cd.Video.IsLive)
                    {
                        cd.Video.IsAlternateStream = false;
                    }
                }
            }

            GuardApiFailureStatus(status);
            video.IsAlternateStream = false;
            FireStreamSelectedChanged(video);
        }

        /// <summary>
        /// FindLiveHandle may log in just to send the reboot. The device is marked disconnected
        /// before the status is checked, so a failed reboot is only logged.
        /// </summary>
        public override void RebootDevice()
        {
            var result = Tvr30DriverInterop.RebootDevice(FindLiveHandle());
            DisconnectSilent();
            Device.IsConnected = false;
            FireConfigurationDeviceChanged(Device);
            GuardApiFailureStatus(result);
            FireCommandCompleted(this, Command.Reboot);
        }

        /// <summary>
        /// Accepts only a path ending in .tar in any letter case. The upload call runs
        /// synchronously, then a worker polls upgrade progress. The CameraData here only carries
        /// the path through to the completion handler.
        /// </summary>
        public override void FirmwareUpload(string firmwareFilepath)
        {
            if (string.IsNullOrEmpty(firmwareFilepath))
            {
                throw new ArgumentNullException("Invalid file path");
            }

            if (!Path.GetExtension(firmwareFilepath).Equals(".tar", StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Invalid extension type for Tvr30");
            }

            CameraData data = new CameraData();
            data.FirmwarePath = firmwareFilepath;
            int result = Tvr30DriverInterop.UpgradeFW(Device.UserName, Device.Password, Device.Address,
                Device.Port.ToString(), firmwareFilepath);

            GuardApiFailureStatus(result);

            FireFirmwareUploading(Device, 0);

            BackgroundWorker firmwareStatusChecker = new BackgroundWorker();
            firmwareStatusChecker.DoWork += FirmwareStatusChecker_DoWork;
            firmwareStatusChecker.RunWorkerCompleted += FirmwareStatusChecker_RunWorkerCompleted;
            firmwareStatusChecker.RunWorkerAsync(data);
            
        }

        /// <summary>
        /// Enabling is skipped for paused video and otherwise runs on a worker, which sets
        /// IsAudioInputEnabled and raises the change event after the device call. Disabling runs
        /// inline and raises no change event. It mutes the file, live or playback sound, unless the
        /// recorded state is already off.
        /// </summary>
        public override void AudioInputEnable(Video video, bool doEnable)
        {
            CameraData cameraData = GetCameraData(video);

            if (doEnable)
            {
                if (video.IsPaused)
                {
                    return;
                }

                BackgroundWorker audioWorker = new BackgroundWorker();
                audioWorker.DoWork += audioWorker_DoWork;
                cameraData.Video = video;
                cameraData.AudioEnabled = doEnable;
                audioWorker.RunWorkerAsync(cameraData);
                return;
            }

            cameraData.AudioEnabled = doEnable;
            video.IsAudioInputEnabled = doEnable;

            if (cameraData.Video.IsLocalFilePlayback)
            {
                Tvr30DriverInterop.FPBSound(cameraData.LocalFileHandle, cameraData.Video.Camera.Number, doEnable ? 1 : 0);

            }
            else if (cameraData.Video.IsLive)
            {
                if (Tvr30DriverInterop.CheckConnectionActive(cameraData.LiveHandle) == 0)
                {
                    if (cameraData.CurrentAudioState == 0 && !doEnable)
                    {
                        return;
                    }
                    // The stored state is on only when the mute call itself returns 1.
                    cameraData.CurrentAudioState = (Tvr30DriverEnums.AudioState)((Tvr30DriverInterop.Sound(cameraData.LiveHandle, video.Camera.Number, 0) == 1) ? 1 : 0);
                }
            }
            else if (IsPlayingBack(cameraData.Video))
            {
                if (cameraData.CurrentAudioState == 0 && !doEnable)
                {
                    return;
                }
                cameraData.CurrentAudioState = (Tvr30DriverEnums.AudioState)(Tvr30DriverInterop.Sound(cameraData.PlaybackHandle, video.Camera.Number, 0 )== 1? 1 :0);
            }
        }

        /// <summary>
        /// Runs on a worker thread. Device audio waits one second before unmuting and gives up if
        /// VideoClose cleared the video meanwhile. Local file audio is switched at once.
        /// </summary>
        private void audioWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            CameraData channelData = e.Argument as CameraData;

            if(channelData.Video.IsLocalFilePlayback)
            {
                Tvr30DriverInterop.FPBSound(channelData.LocalFileHandle, channelData.Video.Camera.Number, channelData.AudioEnabled? 1 : 0);
            }
            else
            {
                Thread.Sleep(1000);

                if (channelData.Video == null)
                {
                    return;
                }

                if (channelData.Video.IsLive)
                {
                    if (Tvr30DriverInterop.CheckConnectionActive(channelData.LiveHandle) == 0)
                    {
                        channelData.CurrentAudioState = (Tvr30DriverEnums.AudioState)((Tvr30DriverInterop.Sound(channelData.LiveHandle, channelData.Video.Camera.Number, 1) == 1) ? 1 : 0);
                    }
                }
                else if (IsPlayingBack(channelData.Video))
                {
                    channelData.CurrentAudioState = (Tvr30DriverEnums.AudioState)((Tvr30DriverInterop.Sound(channelData.PlaybackHandle, channelData.Video.Camera.Number, 1) == 1) ? 1 : 0);
                }
            }
            channelData.Video.IsAudioInputEnabled = channelData.AudioEnabled;
            FireAudioChanged(channelData.Video);
        }

        /// <summary>
        /// Records the last DVR time as PausedTime, freezes the current frame with POS text drawn
        /// in, and then unregisters the channel. VideoGetTime reports PausedTime while paused, and
        /// LiveVideoShow resumes from here.
        /// </summary>
        public override void LiveVideoPause(Video video)
        {
            if (!IsLive(video))
            {
                return;
            }

            CameraData cameraData = GetCameraData(video);
            // Exchanged atomically because other threads read PausedTime through VideoGetTime.
            Interlocked.Exchange(ref cameraData.PausedTime, _lastKnownDvrTime);
            var bitmap = GetImageFromStream(video) as Bitmap;

            if (!string.IsNullOrEmpty(cameraData.VideoDisplay.PosText))
            {
                string posText = cameraData.VideoDisplay.PosText;

                using (Graphics graphic = Graphics.FromImage(bitmap))
                {
                    graphic.DrawString(posText, new System.Drawing.Font("Arial", 12, FontStyle.Bold), new SolidBrush(Color.Black), new PointF(2, 2));
                    graphic.DrawString(posText, new System.Drawing.Font("Arial", 12, FontStyle.Bold), new SolidBrush(Color.White), new PointF(1, 1));
                }
            }
            cameraData.VideoDisplay.PauseVideo(bitmap);
            LiveVideoStopSilent(video);

            SetVideoState(video, VideoState.LivePaused);
            FireCommandVideoCompleted(video, Command.LivePause);
        }

        /// <summary>
        /// Applies to every camera that has a display; false clears the cached POS text.
        /// </summary>
        public void RenderPosText(bool render)
        {
            foreach (CameraData channelData in _cameraData.Values)
            {
                if (channelData.VideoDisplay != null)
                {
                    if (render)
                    {
                        channelData.VideoDisplay.RenderPosText();
                    }
                    else
                    {
                        channelData.VideoDisplay.ClearPosCache();
                    }
                }
            }
        }

        /// <summary>
        /// 1024 * 3840 = 3,932,160 bytes, enough for a 4-byte size header plus up to 1,310,718
        /// pixels at three bytes each.
        /// </summary>
        public Image GetImageFromFileStream(int fileHandle, Video video)
        {
            byte[] buffer = new byte[1024 * 0x0F00];
            Tvr30DriverInterop.FPBGetImage(fileHandle, video.Camera.Number, buffer);
            return ImageFromBuffer(buffer);
        }

        public Image GetImageFromStream(Video video)
        {
            return GetImageFromStream(video.Camera);
        }

        /// <summary>
        /// Uses the handle for the video's current mode, falling back to FindLiveHandle. An
        /// inactive connection leaves the buffer zeroed, which ImageFromBuffer turns into null, and
        /// any exception also returns null.
        /// </summary>
        public Image GetImageFromStream(Camera camera)
        {
            CameraData cameraData = GetCameraData(camera);

            byte[] buffer = new byte[1024 * 0x0F00];

            try
            {
                int connectionHandle = GetConnectionHandle(cameraData);

                if (connectionHandle == -1)
                {
                    connectionHandle = FindLiveHandle();
                }

                if (Tvr30DriverInterop.CheckConnectionActive(connectionHandle) == 0)
                {
                    Tvr30DriverInterop.GetImage(connectionHandle, camera.Number, buffer);
                }
            }
            catch
            {
                return null;
            }

            return ImageFromBuffer(buffer);
        }

        /// <summary>
        /// The response holds twelve numbers per camera, starting at 12 * channel. Each number
        /// becomes 16 cells with bit 0 first, giving 192 cells of 1 or 0. The value 5 is binary
        /// 101, so cells 0 and 2 are set and the rest are clear. Fewer than 12 * (channel + 1)
        /// numbers throws.
        /// </summary>
        public byte[] GetMotionDetectData(int channel)
        {
            CameraData cameraData = GetCameraData(channel);
            var motion = SendHttpCommand(Device, "info.get", "SETMOTION_0", GetSessionId(cameraData));
            var motionBits = motion.Replace("SETMOTION=[", string.Empty).TrimEnd(new[] { ']' }).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            StringBuilder strBits = new StringBuilder();
            int index = 12 * channel;
            for (int i = index; i < index + 12; i++)
            {
                char[] bits = Convert.ToString(int.Parse(motionBits[i]), 2).PadLeft(16, '0').ToCharArray();
                Array.Reverse(bits);
                strBits.Append(new string(bits).Substring(0, 16));
            }

            var result = new byte[192];
            for (int i = 0; i < result.Length; i++)
            {
                if (strBits[i] == '1')
                {
                    result[i] = 1;
                }
            }

            return result;
        }

        /// <summary>
        /// Packs each group of 16 cells into a 16-bit number through StuffBytes, reversing
        /// GetMotionDetectData, and sends them comma separated under the key SETMOTION_{channel +
        /// 1}. 192 cells give twelve numbers, and a length that is not a multiple of 16 throws.
        /// </summary>
        public void SetMotionDetectData(byte[] motionScope, int channel)
        {
            CameraData cameraData = GetCameraData(channel);
            channel++;

            StringBuilder motionString = new StringBuilder();

            for (int i = 0; i < motionScope.Length; i += 16)
            {
                var sub = new byte[16];

                Array.Copy(motionScope, i, sub, 0, 16);
                var set = StuffBytes(sub);

                // BitConverter uses machine byte order, which on little-endian machines puts cells
                // 0 to 7 in the low byte, matching the reading order.
                var setValue = BitConverter.ToUInt16(set, 0);
                motionString.Append(setValue.ToString());
                motionString.Append(",");
            }

            string strValue = string.Format("SETMOTION_{0}={1}&", channel.ToString(), motionString.ToString());

            SendHttpCommand(Device, "auth/config.set", strValue, GetSessionId(cameraData));
        }
        #region Audio Input/Output

        /// <summary>
        /// Finds the camera by number and returns early when the talk state is unchanged.
        /// MicEnabled is updated before the connection check, so an inactive connection still
        /// records the new state. A video neither live nor playing back leaves the status at -1 and
        /// only logs a warning.
        /// </summary>
        public override void AudioOutputEnable(Video video, bool doEnable)
        {
            CameraData cameraData = GetCameraData(video.Camera.Number);

            if (cameraData.MicEnabled == doEnable)
            {
                return;
            }

            cameraData.MicEnabled = doEnable;
            int status = -1;

            if (IsLive(video))
            {
                if (cameraData.LiveHandle != -1)
                {
                    if (Tvr30DriverInterop.CheckConnectionActive(cameraData.LiveHandle) != 0)
                    {
                        return;
                    }

                    if (doEnable)
                    {
                        //Need to set the audio status to false before changing so that all DVRs would respond
                        Tvr30DriverInterop.SetTalk(cameraData.LiveHandle, 0, 0);
                    }

                    status = Tvr30DriverInterop.SetTalk(cameraData.LiveHandle, doEnable ? 1 : 0, 0);
                }
            }
            else if (IsPlayingBack(video))
            {
                if (Tvr30DriverInterop.CheckConnectionActive(cameraData.PlaybackHandle) != 0)
                {
                    return;
                }

                if (doEnable)
                {
                    //Need to set the audio status to false before changing so that all DVRs would respond
                    Tvr30DriverInterop.SetTalk(cameraData.PlaybackHandle, 0, 0);
                }

                status = Tvr30DriverInterop.SetTalk(cameraData.PlaybackHandle, doEnable ? 1 : 0, 0);
            }

            video.IsAudioOutputEnabled = doEnable;
            GuardApiFailureStatus(status);
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Checks run in order: a closed video gives MinValue, and a seek in progress on non-live
        /// video reports the seek target. A live pause reports the paused time, then live reads the
        /// DVR clock and everything else reads the playback clock.
        /// </summary>
        public override DateTime VideoGetTime(Video video)
        {
            if (video.State == VideoState.Closed)
            {
                return DateTime.MinValue;
            }

            if (_seekInProgress && (!video.IsLive))
            {
                return Converters.ConvertFromUnixTime(_lastKnownVideoTime);
            }

            CameraData cameraData = GetCameraData(video);

            if (video.State == VideoState.LivePaused)
            {
                return Converters.ConvertFromUnixTime(cameraData.PausedTime);
            }

            if (video.IsLive)
            {
                return LiveGetDeviceTime(video);
            }

            return PlaybackGetTime(video);
        }

        public override DateTime GetDeviceDateTime()
        {
            return LiveGetDeviceTime();
        }

        /// <summary>
        /// Ignored when the camera has no display yet.
        /// </summary>
        public override void PosModeSet(Video video, PosMode mode)
        {
            CameraData cameraData = GetCameraData(video);

            if (cameraData.VideoDisplay != null)
            {
                cameraData.VideoDisplay.PosMode = mode;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Checks only the first CameraData holding a handle; all of them share it. If that handle
        /// is inactive it logs in anew without looking further. The caller must store or log out
        /// the returned handle.
        /// </summary>
        public int FindLiveHandle()
        {
            foreach (CameraData channelData in _cameraData.Values)
            {
                if (channelData.LiveHandle != -1)
                {
                    if (Tvr30DriverInterop.CheckConnectionActive(channelData.LiveHandle) == 0)
                    {
                        return channelData.LiveHandle;
                    }
                    break;
                }
            }
            
            return RequestConnectionIndex();
        }

        /// <summary>
        /// -1 is never passed to the device. Otherwise 0 means the connection is up.
        /// </summary>
        private bool IsConnectionActive(int connectionHandle)
        {
            if (connectionHandle == -1)
            {
                return false;
            }

            return Tvr30DriverInterop.CheckConnectionActive(connectionHandle) == 0;
        }

        /// <summary>
        /// Never throws. A negative status clears _seekInProgress, so a failed seek command lets
        /// the next seek proceed, and logs the name of the calling method taken from stack frame 1.
        /// </summary>
        private void GuardApiFailureStatus(int status)
        {
            if (status >= 0)
            {
                return;
            }

            if (status != 0)
            {
                if (_seekInProgress)
                {
                    _seekInProgress = false;
                }

                string message = string.Format("api returned invalid for method \"{0}\"",
                                               new System.Diagnostics.StackTrace(true).GetFrame(1).GetMethod().Name);
                FireLogWarning("TVR30 - " + message);
            }
        }

        /// <summary>
        /// Sets the defaults for this recorder. The live and playback connection limits start at 16
        /// × 5 = 80, and ConnectSync later resets them to the actual camera count × 5.
        /// </summary>
        private void SetDeviceCapabilities()
        {
            _deviceCapabilities = new DeviceCapabilities();
            _device.Capabilities = _deviceCapabilities;
            _deviceCapabilities.MaxCommandControlConnections = ConnectionLimit;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 16 * ConnectionLimit;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 16 * ConnectionLimit;

            _deviceCapabilities.MaxVideoConnectionsPerCamera = ConnectionLimit;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = ConnectionLimit;
            _deviceCapabilities.DefaultPort = 80;
            _deviceCapabilities.StreamingProtocols = new[] { VideoStreamingProtocol.Tcp, VideoStreamingProtocol.TcpIFrame };

            _deviceCapabilities.MaxUserNameLength = 20;
            _deviceCapabilities.MaxPasswordLength = 20;
            _deviceCapabilities.PlaybackSynchronous = true;

            // GetSpeedValue turns a multiplier into its 1-based position here, so 4× becomes 3 and
            // 32× becomes 6.
            _deviceCapabilities.PlaybackFastForwardSpeeds = new[] { 1, 2, 4, 8, 16, 32f };
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;

            _deviceCapabilities.PlaybackFastForwardSpeedsFromFile = new[] { 1f, 2, 4, 8, 16, 32 };
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFileDefaultIndex = 1;

            _deviceCapabilities.PlaybackRewindSpeeds = new[] { 1f, 2, 4, 8, 16, 32 };
            _deviceCapabilities.PlaybackRewindSpeedsDefaultIndex = 0;

            _deviceCapabilities.PlaybackRewindSpeedsFromFile = new[] { 1f, 2, 4, 8, 16, 32 };
            _deviceCapabilities.PlaybackRewindSpeedsFromFileDefaultIndex = 0;

            _deviceCapabilities.PlaybackPlaySpeeds = new[] { 1f };
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;

            _deviceCapabilities.PlaybackBandwidthsKbps = new[] { 1024, 2048 };
            _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 0;

            _deviceCapabilities.LiveBandwidthsKbps = new[] { 1024, 2048 };
            _deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 0;

            _deviceCapabilities.LiveStreams = 2;
            _deviceCapabilities.PlaybackStreams = 1;

            _deviceCapabilities.PtzPresets = 256;
            _deviceCapabilities.PtzTours = 256;
            // Holds speeds 1 to 100 at indexes 0 to 99, so default index 84 selects speed 85.
            _deviceCapabilities.PtzSpeeds = new int[100];

            for (int i = 1; i <= 100; i++)
            {
                _deviceCapabilities.PtzSpeeds.SetValue(i, i - 1);
            }

            _deviceCapabilities.PtzSpeedsDefaultIndex = 84;

            _deviceCapabilities.Live = true;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveStop = true;

            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            _deviceCapabilities.PlaybackFramePrevious = true;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.PlaybackSeek = true;

            _deviceCapabilities.LiveLocalRecording = true;

            _deviceCapabilities.PlaybackFrameNextFromFile = true;
            _deviceCapabilities.PlaybackFramePreviousFromFile = true;

            _deviceCapabilities.PtzFocus = true;
            _deviceCapabilities.PtzIris = true;
            _deviceCapabilities.PtzPresetsGet = true;
            _deviceCapabilities.PtzPresetsSet = true;
            _deviceCapabilities.PtzPan = true;
            _deviceCapabilities.PtzTilt = true;
            _deviceCapabilities.PtzZoom = true;
            _deviceCapabilities.PtzCombined = true;
            _deviceCapabilities.PtzToursPlaying = true;

            _deviceCapabilities.ConfigurationGet = true;
            _deviceCapabilities.ConfigurationSet = true;
            _deviceCapabilities.ConfigurationFileDownload = true;
            _deviceCapabilities.ConfigurationFileUpload = true;
            _deviceCapabilities.ConfigurationFileExtension = new[] { "cfg" };

            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.DiskAnalysis = true;
            _deviceCapabilities.FirmwareUpgrade = true;
            _deviceCapabilities.FirmwareFileExtension = new[] { "tar" };

            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportVideoProgressUpdates = true;
            // The last entry is the one the export status checker strips from the output path to
            // find related files.
            _deviceCapabilities.ExportedVideoFileExtensions = new[] { "dvr", "TVR30.video" };

            _deviceCapabilities.SearchForAlarms = true;
            _deviceCapabilities.SearchForEvents = false;
            _deviceCapabilities.SearchForMotion = true;
            _deviceCapabilities.SearchForText = true;
            _deviceCapabilities.SearchForOther = true;
            _deviceCapabilities.Reboot = true;
            _deviceCapabilities.IsDvr = true;
            _deviceCapabilities.IsNvr = false;
            _deviceCapabilities.AudioInputs = 16;
            _deviceCapabilities.AudioOutputs = 1;
            _deviceCapabilities.PosMode = PosMode.InBand | PosMode.OutOfBand;
        }

        /// <summary>
        /// Every lookup through a Video rebinds that camera's CameraData.Video to the given video.
        /// Even a read-only check such as IsPlayingBack does this.
        /// </summary>
        private CameraData GetCameraData(Video video)
        {
            if (video == null)
            {
                throw new ArgumentNullException("video");
            }

            CameraData cameraData = GetCameraData(video.Camera);
            cameraData.Video = video;
            return cameraData;
        }

        private CameraData GetCameraData(Camera camera)
        {
            if (camera == null)
            {
                throw new ArgumentNullException("camera");
            }

            // Throws for cameras that ConnectSync or PlaybackLocalFileOpen never added, and for a
            // local-file camera after VideoClose removed it.
            if (!_cameraData.ContainsKey(camera))
            {
                throw new Exception("Unknown camera");
            }

            return _cameraData[camera];
        }

        /// <summary>
        /// Returns null instead of throwing when no camera has that number.
        /// </summary>
        private CameraData GetCameraData(int cameraNumber)
        {
            foreach (Camera camera in _cameraData.Keys)
            {
                if (camera.Number == cameraNumber)
                {
                    return _cameraData[camera];
                }
            }

            return null;
        }


        private int GetActiveChannelCount(bool isLive)
        {
            return isLive ? _activeLiveChannels.Count : _activePlaybackChannels.Count;
        }

        /// <summary>
        /// Keeps the list sorted and free of duplicates and returns it as a comma string. With 2
        /// and 7 active, registering 5 returns "2,5,7", and registering 7 again returns the same
        /// string.
        /// </summary>
        private string RegisterActiveChannel(bool isLive, int channel)
        {
            StringBuilder activeChannels = new StringBuilder();
            if (isLive)
            {
                if (!_activeLiveChannels.Contains(channel))
                {
                    _activeLiveChannels.Add(channel);
                    _activeLiveChannels.Sort();
                }
                foreach (int channelId in _activeLiveChannels)
                {
                    activeChannels.Append(string.Format("{0},", channelId.ToString()));
                }
            }
            else
            {
                if (!_activePlaybackChannels.Contains(channel))
                {
                    _activePlaybackChannels.Add(channel);
                    _activePlaybackChannels.Sort();
                }
                foreach (int channelId in _activePlaybackChannels)
                {
                    activeChannels.Append(string.Format("{0},", channelId.ToString()));
                }
            }
            return activeChannels.ToString().TrimEnd(new[] { ',' });
        }

        /// <summary>
        /// Returns the channels that remain, or an empty string when none do. Removing 5 from 2, 5
        /// and 7 returns "2,7".
        /// </summary>
        private string UnregisterActiveChannel(bool isLive, int channel)
        {
            StringBuilder activeChannels = new StringBuilder();
            if (isLive)
            {
                if (_activeLiveChannels.Contains(channel))
                {
                    _activeLiveChannels.Remove(channel);
                    _activeLiveChannels.Sort();
                }
                foreach (int channelId in _activeLiveChannels)
                {
                    activeChannels.Append(string.Format("{0},", channelId.ToString()));
                }
            }
            else
            {
                if (_activePlaybackChannels.Contains(channel))
                {
                    _activePlaybackChannels.Remove(channel);
                    _activePlaybackChannels.Sort();
                }
                foreach (int channelId in _activePlaybackChannels)
                {
                    activeChannels.Append(string.Format("{0},", channelId.ToString()));
                }
            }
            return activeChannels.ToString().TrimEnd(new[] { ',' });
        }

        /// <summary>
        /// Each successful call creates a separate device login that the caller must release with
        /// LogOut. An empty address returns -1 without trying, and a non-IP address is resolved
        /// over HTTP first. Results -1 to -5 throw with the matching reason, and any other value is
        /// returned.
        /// </summary>
        public int RequestConnectionIndex()
        {
            int connectionIndex = -1;

            IPAddress outIPAddress;
            string serverUrl = Device.Address;
            int port = Device.Port;
            if (string.IsNullOrEmpty(serverUrl))
            {
                return connectionIndex;
            }

            if (!IPAddress.TryParse(Device.Address, out outIPAddress))
            {
                ResolveDdnsConnection(Device.Address, Device.Port, Device.UserName, Device.Password, out serverUrl, out port);
                serverUrl = DeviceDriver.ResolveDeviceAddress(serverUrl);
            }
            connectionIndex = Tvr30DriverInterop.HttpLogin(serverUrl, port, Device.UserName, Device.Password);

            switch (connectionIndex)
            {
                case -1:
                    throw new Exception("Unable to login (" + connectionIndex + ")");
                case -2:
                    throw new Exception("HTTP 400 Bad Request (" + connectionIndex + ")");
                case -3:
                    throw new Exception("Authentication Error (" + connectionIndex + ")");
                case -4:
                    throw new Exception("Connection Full (" + connectionIndex + ")");
                case -5:
                    throw new Exception("Duplicate Admin Login (" + connectionIndex + ")");
                default:
                    break;
            }
            return connectionIndex;
        }

        /// <summary>
        /// Reuses or creates the live login, then stores that handle and its session id in every
        /// CameraData. It also rebinds the matching camera's video and loads time info the first
        /// time. A negative handle leaves every entry unchanged.
        /// </summary>
        private int ConnectLive(Video video)
        {
            //set connect data
            int liveHandle = FindLiveHandle();

            if (liveHandle >= 0)
            {
                sbyte[] sessionId = new sbyte[0x080];
                Tvr30DriverInterop.GetSessionID(liveHandle, sessionId, sessionId.Length);
                string sessionIdString = Converters.SbyteToString(sessionId);
                MaxChannels = Tvr30DriverInterop.GetMaxChannel(liveHandle);
                StringBuilder allChannels = new StringBuilder();

                for (int i = 0; i < MaxChannels; i++)
                {
                    allChannels.Append(string.Format("{0},", i.ToString()));
                }

                foreach(CameraData data in _cameraData.Values)
                {
                    data.LiveHandle = liveHandle;
                    data.LiveSessionId = sessionIdString;
                    if (data.Video != null && data.Video.Camera != null && data.Video.Camera.Number == video.Camera.Number)
                    {
                        data.Video = video;
                    }
                }

                Tvr30DriverInterop.Set_DecodedVideoType(liveHandle, 3);
                if (_deviceTimeData == null)
                {
                    _deviceTimeData = GetDeviceTimeInfo(Device);
                }
            }
            return liveHandle;
        }

        /// <summary>
        /// A cancelled opening returns -1 and clears the seek flag. Otherwise a new login becomes
        /// every camera's playback handle, all channels from 0 to MaxChannels - 1 are connected on
        /// it, and it waits at least 100 ms and up to five seconds for it to become active. The
        /// handle is returned even if it never does.
        /// </summary>
        private int ConnectPlayback(Video video)
        {
            CancelEventArgs connecting = new CancelEventArgs();
            FireVideoOpening(video, ConnectionType.Playback, connecting);

            if (connecting.Cancel)
            {
                _seekInProgress = false;
                return -1;
            }

            //set connect data
            int connectionIndex = RequestConnectionIndex();

            if (connectionIndex >= 0)
            {
                sbyte[] sessionId = new sbyte[0x080];
                Tvr30DriverInterop.GetSessionID(connectionIndex, sessionId, sessionId.Length);
                string sessionIdString = Converters.SbyteToString(sessionId);
                MaxChannels = Tvr30DriverInterop.GetMaxChannel(connectionIndex);
                CameraData cameraData = GetCameraData(video);
                StringBuilder allChannels = new StringBuilder();

                for (int i = 0; i < MaxChannels; i++)
                {
                    allChannels.Append(string.Format("{0},", i.ToString()));
                }

                foreach(CameraData data in _cameraData.Values)
                {
                    data.PlaybackHandle = connectionIndex;
                    data.PlaybackSessionId = sessionIdString;
                }

                Tvr30DriverInterop.LiveConnect(cameraData.PlaybackHandle, allChannels.ToString().TrimEnd(new[] { ',' }));
                Tvr30DriverInterop.Set_DecodedVideoType(cameraData.PlaybackHandle, 3);
                FireVideoOpened(video, ConnectionType.Playback);

                if (_deviceTimeData == null)
                {
                    _deviceTimeData = GetDeviceTimeInfo(Device);
                }
            }

            int time = 0;

            do
            {
                Thread.Sleep(100);
                time++;
            } while (Tvr30DriverInterop.CheckConnectionActive(connectionIndex) != 0 && time < 50);

            return connectionIndex;
        }

        /// <summary>
        /// Runs after the status poll. An error is only reported. A null result, from a cancelled
        /// connect, raises nothing. Otherwise the device is marked disconnected and changed.
        /// </summary>
        private void FirmwareStatusChecker_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                FireException(e.Error);
                return;
            }

            CameraData data = (CameraData)e.Result;

            if (data != null)
            {
                FireFirmwareUploaded(Device, data.FirmwarePath);
                Device.IsConnected = false;
                FireConfigurationDeviceChanged(Device);
            }
        }

        /// <summary>
        /// Polls the upgrade status every five seconds on its own login. Codes 9, 33 and 65 are
        /// reported as 10, 33 and 65 percent, and 257 as 100 percent, which ends the loop. Every
        /// other code keeps polling.
        /// </summary>
        private void FirmwareStatusChecker_DoWork(object sender, DoWorkEventArgs e)
        {
            Tvr30DriverEnums.FirmwareUpgradeStatus firmwareUpgradeStatus = Tvr30DriverEnums.FirmwareUpgradeStatus.InProgress;
            CameraData data = (CameraData) e.Argument;
            CancelEventArgs connecting = new CancelEventArgs();
            FireDeviceConnecting(this.Device, ConnectionType.CommandAndControl, connecting);

            if (connecting.Cancel)
            {
                return;
            }

            int connectionIndex = RequestConnectionIndex();

            Tvr30DriverInterop.LiveConnect(connectionIndex, "");
            FireDeviceConnected(this.Device, ConnectionType.CommandAndControl);

            do
            {
                Thread.Sleep(new TimeSpan(0, 0, 5));
                int result = Tvr30DriverInterop.UpgradeFWStatus(connectionIndex);

                switch (result)
                {
                    // In a do-while, continue jumps to the loop condition, so each case still
                    // re-checks the status before the next sleep.
                    case -1: 
                        continue;

                    case 9:
                        firmwareUpgradeStatus = Tvr30DriverEnums.FirmwareUpgradeStatus.InProgress;
                        FireFirmwareUploading(Device, 10);
                        continue;

                    case 33:
                        firmwareUpgradeStatus = Tvr30DriverEnums.FirmwareUpgradeStatus.InProgress;
                        FireFirmwareUploading(Device, 33);
                        continue;

                    case 65:
                        firmwareUpgradeStatus = Tvr30DriverEnums.FirmwareUpgradeStatus.InProgress;
                        FireFirmwareUploading(Device, 65);
                        continue;

                    case 257:
                        firmwareUpgradeStatus = Tvr30DriverEnums.FirmwareUpgradeStatus.Completed;
                        FireFirmwareUploading(Device, 100);
                        continue;

                    default:
                        continue;
                }
            } while (firmwareUpgradeStatus == Tvr30DriverEnums.FirmwareUpgradeStatus.InProgress);

            e.Result = data;
        }

        /// <summary>
        /// Cells 0 to 7 set bits 0 to 7 of the first byte and cells 8 to 15 the same bits of the
        /// second; only cells equal to 1 count. Cells 0 and 2 set give 5 and 0, which
        /// GetMotionDetectData reads back as the same cells.
        /// </summary>
        private byte[] StuffBytes(byte[] bytesValue)
        {
            byte[] stuffedByte = new byte[2];

            for (int i = 0; i < 8; i++)
            {
                if (bytesValue[i] == 1)
                {
                    stuffedByte[0] += (byte)(bytesValue[i] << i);
                }
            }

            int k = 8;
            int j = 0;

            while (k < 16)
            {
                if (bytesValue[k] == 1)
                {
                    stuffedByte[1] += (byte)(bytesValue[k] << j);
                }
                k++;
                j++;
            }
            return stuffedByte;
        }

        //Get the session Id.
        private string GetSessionId(CameraData channelData)
        {
            // Prefers the live session, then the playback session. With neither, it logs in
            // through ConnectLive, which stores the new session on every camera, and reads it
            // back.
            if (channelData.LiveHandle != -1)
            {
                return channelData.LiveSessionId;
            }

            if (channelData.PlaybackHandle != -1)
            {
                return channelData.PlaybackSessionId;
            }
            
            //Connect to Live to get session Id.
            ConnectLive(channelData.Video);
            channelData = GetCameraData(channelData.Video);
            return channelData.LiveSessionId;
        }

        /// <summary>
        /// Live and playback videos return their stored handle. Any other video with a bound Video
        /// triggers ConnectLive and returns the shared live handle.
        /// </summary>
        private int GetConnectionHandle(CameraData channelData)
        {
            if (channelData.Video == null)
            {
                return -1;
            }

            if (IsLive(channelData.Video))
            {
                return channelData.LiveHandle;
            }

            if (IsPlayingBack(channelData.Video))
            {
                return channelData.PlaybackHandle;
            }

            return ConnectLive(channelData.Video);
        }

        private void VideoDisplay_PosTextChanged(Video video, string posText)
        {
            FirePosTextChanged(video, posText);
        }

        /// <summary>
        /// Folds the three flags into one indicator value and passes it on only when
        /// IsSpamIndicatorChanged allows it.
        /// </summary>
        private void VideoDisplay_VideoStatusIndicatorChanged(Video video, bool isAlarm, bool isMotion, bool isVidloss)
        {
            VideoIndicator indicator = VideoIndicator.None;
            if (isAlarm)
            {
                indicator |= VideoIndicator.Alarms;
            }
            if (isMotion)
            {
                indicator |= VideoIndicator.Motion;
            }
            if (isVidloss)
            {
                indicator |= VideoIndicator.VideoLoss;
            }

            if (!IsSpamIndicatorChanged(video, indicator))
            {
                return;
            }

            FireVideoIndicatorChanged(video, indicator);
        }

        /// <summary>
        /// Keyed by camera number. It allows the first indicator, any change, and a repeat more
        /// than two seconds after the last one passed. Motion at 0 s passes, motion again at 1.5 s
        /// is dropped, at 2.5 s it passes, and alarm at 2.7 s passes.
        /// </summary>
        private bool IsSpamIndicatorChanged(Video video, VideoIndicator indicator)
        {
            if (_lastVideoIndicatorData.ContainsKey(video.Camera.Number))
            {
                VideoIndicatorData indicatorData = _lastVideoIndicatorData[video.Camera.Number];

                DateTime lastIndicatorTime = indicatorData.LastIndicatorTime;

                if ((DateTime.Now - lastIndicatorTime).TotalSeconds > 2f)
                {
                    indicatorData.VideoIndicator = indicator;
                    indicatorData.LastIndicatorTime = DateTime.Now;
                    return true;
                }

                if (indicatorData.VideoIndicator != indicator)
                {
                    indicatorData.LastIndicatorTime = DateTime.Now;
                    indicatorData.VideoIndicator = indicator;
                    return true;
                }

                return false;
            }

            {
                VideoIndicatorData indicatorData = new VideoIndicatorData(indicator, DateTime.Now);
                _lastVideoIndicatorData.Add(video.Camera.Number, indicatorData);
                return true;
            }
        }
        #endregion

        #region Private Static Methods

        /// <summary>
        /// The buffer starts with a 2-byte width and 2-byte height, followed by width × height × 3
        /// pixel bytes from offset 4. It returns null for a non-positive size or when the pixels
        /// would not fit. The pixels are wrapped with a 54-byte bitmap header, so 720 × 480 gives
        /// 1,036,800 pixel bytes in a 1,036,854-byte stream.
        /// </summary>
        private static Image ImageFromBuffer(byte[] buffer)
        {
            byte[] headerBytes = new byte[] { 0x42, 0x4D, 0x46, 0x27, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x36, 0x00, 0x00, 0x00 };
            byte[] bmpHeaders = new byte[54];

            byte[] width = new byte[2];
            byte[] height = new byte[2];

            int w = 0, h = 0, bmpSize = 0;

            Array.Copy(buffer, 0, width, 0, 2);
            w = BitConverter.ToInt16(width, 0);

            Array.Copy(buffer, 2, height, 0, 2);
            h = BitConverter.ToInt16(height, 0);

            if (w <= 0 || h <= 0 || (long)w * h * 3 > buffer.Length - 4)
            {
                return null;
            }

            bmpSize = w * h * 3;
            if (bmpSize == 0)
            {
                return null;
            }

            // A fixed 14-byte prefix is copied first. The fields written after it follow the
            // standard bitmap info header: header size 40, width, height, one plane, 24 bits per
            // pixel, no compression and the pixel byte count.
            Array.Copy(headerBytes, bmpHeaders, headerBytes.Length);

            Array.Copy(BitConverter.GetBytes(40), 0, bmpHeaders, 14, 4);
            Array.Copy(BitConverter.GetBytes(w), 0, bmpHeaders, 18, 4);
            Array.Copy(BitConverter.GetBytes(h), 0, bmpHeaders, 22, 4);
            Array.Copy(BitConverter.GetBytes(1), 0, bmpHeaders, 26, 2);
            Array.Copy(BitConverter.GetBytes(24), 0, bmpHeaders, 28, 2);
            Array.Copy(BitConverter.GetBytes(0), 0, bmpHeaders, 30, 4);
            Array.Copy(BitConverter.GetBytes(bmpSize), 0, bmpHeaders, 34, 4);

            Image img = null;

            using (MemoryStream ms = new MemoryStream(bmpHeaders.Length + bmpSize))
            {
                ms.Write(bmpHeaders, 0, bmpHeaders.Length);
                ms.Write(buffer, 4, bmpSize);
                img = System.Drawing.Image.FromStream(ms);
                ms.Close();
            }

            return img;
        }

        /// <summary>
        /// An IP address is returned unchanged with port 80. Otherwise it requests the URL over
        /// HTTP with credentials and a 15-second timeout, and the host and port of the final
        /// response URI become the result. Because redirects are followed, a name that forwards to
        /// the device yields the device's address.
        /// </summary>
        private static void ResolveDdnsConnection(string url, int devicePort, string username, string password, out string ipAddress, out int port)
        {
            ipAddress = url;
            port = 80;

            IPAddress serverAddress;

            if (IPAddress.TryParse(url, out serverAddress))
            {
                ipAddress = serverAddress.ToString();
                return;
            }

            if (!url.StartsWith("http://"))
            {
                url = string.Format("{0}{1}", "http://", url);
            }

            // Index 4 is the colon of the scheme prefix, so any later colon is treated as the
            // start of a port suffix.
            int indexdelimiter = url.LastIndexOf(":");
            if (indexdelimiter != 4 && !int.TryParse(url.Substring(indexdelimiter + 1, url.Length - indexdelimiter - 1), out port))
            {
                url = url.Substring(0, indexdelimiter - 1);
            }

            string htmlcontent = string.Empty;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Proxy = WebRequest.GetSystemWebProxy();
            request.KeepAlive = false;
            request.Timeout = 15000;
            request.Headers["Accept-Encoding"] = "gzip";
            request.UseDefaultCredentials = true;

            // Empty user name and password are replaced with fixed default credentials for this
            // request only.
            if (username.Length == 0 && password.Length == 0)
            {
                username = "admin";
                password = "admin";
            }
            request.Credentials = new NetworkCredential(username, password);

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                Stream dataStream = response.GetResponseStream();
                using (StreamReader reader = new StreamReader(dataStream))
                {
                    htmlcontent = reader.ReadToEnd();
                    ipAddress = response.ResponseUri.Host;
                    port = response.ResponseUri.Port;
                    reader.Close();
                }

                dataStream.Close();
                response.Close();
            }
        }

        /// <summary>
        /// Names that are not IP addresses are resolved before each request. Without a session the
        /// URL is /command or /command?param; info.get with PBTime gives /info.get?PBTime. With a
        /// session it is /command?param&amp;THREAD_ID=session. Errors are thrown to the caller.
        /// </summary>
        public static string SendHttpCommand(Device device, string command, string param, string sessionId, int timeout)
        {
            string response = string.Empty;
            string uri = string.Empty;
            string serverUrl = device.Address;
            int port = device.Port;

            IPAddress outIPAddress;
            if (!IPAddress.TryParse(serverUrl, out outIPAddress))
            {
                ResolveDdnsConnection(device.Address, device.Port, device.UserName, device.Password, out serverUrl, out port);
                serverUrl = DeviceDriver.ResolveDeviceAddress(serverUrl);
            }

            if (string.IsNullOrEmpty(sessionId))
            {
                uri = string.Format("http://{0}:{1}/{2}{3}{4}", serverUrl, port, command, string.IsNullOrEmpty(param) ? param : "?", param);
            }
            else
            {
                uri = string.Format(@"http://{0}:{1}/{2}?{3}&THREAD_ID={4}", serverUrl, port, command, param, sessionId);
            }

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.KeepAlive = true;
            request.Timeout = timeout;
            request.PreAuthenticate = true;
            request.Credentials = new NetworkCredential(device.UserName, device.Password);
            request.Proxy = WebRequest.GetSystemWebProxy();

            try
            {
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)request.GetResponse())
                {
                    Stream dataStream = httpWebResponse.GetResponseStream();
                    using (StreamReader reader = new StreamReader(dataStream))
                    {
                        response = reader.ReadToEnd();
                        reader.Close();
                    }
                    dataStream.Close();
                    httpWebResponse.Close();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return response;
        }

        /// <summary>
        /// Uses the 15-second default timeout.
        /// </summary>
        public static string SendHttpCommand(Device device, string command, string param, string sessionId)
        {
            return SendHttpCommand(device, command, param, sessionId, 15 * 1000);
        }

        /// <summary>
        /// Logs in over HTTP and returns the value from the first ID=[...] in the response,
        /// throwing UnauthorizedAccessException when none is found. Each call opens a session that
        /// must be closed with LogOffHttpSession.
        /// </summary>
        public string RequestHttpSessionId()
        {
            try
            {
                string response = SendHttpCommand(Device, "auth/login", string.Empty, string.Empty);
                string sessionId = string.Empty;

                Regex r = new Regex("ID=\\[.*\\]");
                var matches = r.Matches(response);

                if (matches.Count > 0)
                {
                    sessionId = matches[0].Value.Replace("ID=[", string.Empty).TrimEnd(new[] { ']' });
                }

                if (string.IsNullOrEmpty(sessionId))
                {
                    throw new UnauthorizedAccessException();
                }

                return sessionId;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Failures are reported through FireException and never thrown, so cleanup paths can call
        /// it freely.
        /// </summary>
        public void LogOffHttpSession(Device device, string sessionId)
        {
            try
            {
                SendHttpCommand(device, "Forcekick.set", "ITSELF", sessionId);
            }
            catch(Exception ex)
            {
                FireException(new Exception("Unable to log off. " + ex.Message, ex));
            }
        }

        /// <summary>
        /// Collects the comma-separated titles from every bracketed group. Empty entries are kept,
        /// so each title stays at its channel position.
        /// </summary>
        private List<string> ParseCameraTitle(string httpData)
        {
            List<string> cameraTitles = new List<string>();

            Regex r = new Regex("\\[.*\\]");
            MatchCollection matches = r.Matches(httpData);

            foreach (Match m in matches)
            {
                if (m.Value != null)
                {
                    string[] arrTitle = m.Value.TrimEnd(new[] { ']' }).TrimStart(new[] { '[' }).Split(new[] { ',' }, StringSplitOptions.None);
                    cameraTitles.AddRange(arrTitle);
                }
            }
            return cameraTitles;
        }

        /// <summary>
        /// Fields are read by position in the non-empty lines; the first and last two lines are
        /// skipped. Position 1 is the session, 2 the model, 3 the brand, 4 the channel count, 10
        /// the titles and 11 the maximum rate. Every line examined must contain a bracket group, or
        /// the parse throws.
        /// </summary>
        private Tvr30Driver.DeviceInfo ParseDeviceInfo(string httpData)
        {
            DeviceInfo deviceInfo = new DeviceInfo();

            string[] array = httpData.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

            Regex r = new Regex("\\[.*\\]");

            for (int i = 1; i < array.Length - 2; i++)
            {
                string m = r.Matches(array[i])[0].Value.TrimEnd(new[] { ']' }).TrimStart(new[] { '[' });

                switch (i)
                {
                    case 1:
                        deviceInfo.SessionId = m;
                        break;

                    case 2:
                        deviceInfo.ModelId = int.Parse(m);
                        break;

                    case 3:
                        deviceInfo.BrandId = int.Parse(m);
                        break;

                    case 4:
                        deviceInfo.MaxChannels = int.Parse(m);
                        break;

                    case 10:
                        string[] arrTitle = m.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        deviceInfo.CameraTitles.AddRange(arrTitle);
                        break;

                    case 11:
                        deviceInfo.MaxPPS = int.Parse(m);
                        break;
                }
            }
            return deviceInfo;
        }

        /// <summary>
        /// Positional like ParseDeviceInfo. 1 and 2 hold the recording bounds, 5 the offset in
        /// seconds, 6 the DST flag, 17 the bias in minutes and 18 and 19 the DST window. Reaching
        /// 19 needs at least 22 non-empty lines, and shorter responses leave later fields at their
        /// defaults.
        /// </summary>
        private Tvr30Driver.DeviceTimeInfo ParseDeviceTimeInfo(string httpData)
        {
            DeviceTimeInfo deviceTimeInfo = new DeviceTimeInfo();

            string[] array = httpData.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

            Regex r = new Regex("\\[.*\\]");

            for (int i = 1; i < array.Length - 2; i++)
            {
                string m = r.Matches(array[i])[0].Value.TrimEnd(new[] { ']' }).TrimStart(new[] { '[' });

                switch (i)
                {
                    case 1:
                        deviceTimeInfo.StartRecTime = Converters.ConvertFromUnixTime(Converters.DoubleParse(m));
                        break;

                    case 2:
                        deviceTimeInfo.EndRecTime = Converters.ConvertFromUnixTime(Converters.DoubleParse(m));
                        break;

                    case 5:
                        deviceTimeInfo.OffSet = int.Parse(m);
                        break;

                    case 6:
                        deviceTimeInfo.DSTEnabled = int.Parse(m) == 1 ? true : false;
                        break;

                    case 17:
                        deviceTimeInfo.DstBias = int.Parse(m);
                        break;

                    case 18:
                        deviceTimeInfo.DSTStartTime = Converters.ConvertFromUnixTime(Converters.DoubleParse(m));
                        break;

                    case 19:
                        deviceTimeInfo.DSTEndTime = Converters.ConvertFromUnixTime(Converters.DoubleParse(m));
                        break;
                }
            }
            return deviceTimeInfo;
        }

        /// <summary>
        /// OffSet is applied in seconds and DstBias in minutes by AdjustDateTimeOffset.
        /// </summary>
        public class DeviceTimeInfo
        {
            public DateTime StartRecTime;
            public DateTime EndRecTime;
            public int OffSet;
            public bool DSTEnabled;
            public DateTime DSTStartTime;
            public DateTime DSTEndTime;
            public int DstBias;
        }

        public class DeviceInfo
        {
            public string SessionId;
            public int ModelId;
            public int BrandId;
            public int MaxChannels;
            public List<string> CameraTitles;// channel
            public int MaxPPS;

            public DeviceInfo()
            {
                CameraTitles = new List<string>();
            }
        }

        /// <summary>
        /// Only the parsed info is needed, so the login session it creates is logged off at once.
        /// </summary>
        private Tvr30Driver.DeviceInfo GetDeviceInfo()
        {
            string sessionInfo = SendHttpCommand(Device, "auth/login", string.Empty, string.Empty);
            Tvr30Driver.DeviceInfo deviceInfo = ParseDeviceInfo(sessionInfo);

            // Log off HTTP session
            LogOffHttpSession(Device, deviceInfo.SessionId);

            return deviceInfo;
        }

        private Tvr30Driver.DeviceTimeInfo GetDeviceTimeInfo(Device device)
        {
            string response = SendHttpCommand(device, "info.get", "PBTime", string.Empty);
            return ParseDeviceTimeInfo(response);
        }

        private List<string> GetCameraTitles(Device device)
        {
            string response = SendHttpCommand(device, "info.get", "CAMERA_TITLE", string.Empty);
            return ParseCameraTitle(response);
        }

        /// <summary>
        /// Builds one exact parse format from the two display settings; day-month-year with 24-hour
        /// time gives "ddMMyyHHmmss". Unsupported setting values throw.
        /// </summary>
        public List<Tvr30DriverLogItem> GetDeviceLog(Device device, Tvr30StateDeviceEnums.DateDisplayMode dateFormate, Tvr30StateDeviceEnums.TimeDisplayMode timeformat)
        {
            string response = SendHttpCommand(device, "auth/log.get", string.Empty, string.Empty);
            StringBuilder dateTimeFormat = new StringBuilder();

            switch (dateFormate)
            {
                case Tvr30StateDeviceEnums.DateDisplayMode.DslashMslashY:
                    dateTimeFormat.Append("ddMMyy");
                    break;

                case Tvr30StateDeviceEnums.DateDisplayMode.MslashDslashY:
                    dateTimeFormat.Append("MMddyy");
                    break;

                case Tvr30StateDeviceEnums.DateDisplayMode.YslashMslashD:
                    dateTimeFormat.Append("yyMMdd");
                    break;

                default:
                    throw new Exception("Invalid date format!");
            }

            switch (timeformat)
            {
                case Tvr30StateDeviceEnums.TimeDisplayMode._12_HR:
                    dateTimeFormat.Append("tthhmmss");
                    break;

                case Tvr30StateDeviceEnums.TimeDisplayMode._24_HR:
                    dateTimeFormat.Append("HHmmss");
                    break;

                default:
                    throw new Exception("Invalid time format!");
            }

            return ParseLog(response, dateTimeFormat.ToString());
        }

        /// <summary>
        /// Entries are split at &lt;BR&gt;, the first two are skipped, and each remaining entry
        /// becomes one log item.
        /// </summary>
        private List<Tvr30DriverLogItem> ParseLog(string httpData, string dateTimeFormat)
        {
            List<Tvr30DriverLogItem> logItems = new List<Tvr30DriverLogItem>();
            string[] entries = httpData.Split(new[] { "<BR>" }, StringSplitOptions.RemoveEmptyEntries);

            int lineNumber = 0;

            foreach (string entry in entries)
            {
                lineNumber++;

                if (lineNumber > 2)
                {
                    logItems.Add(GetLogEntryFromString(entry, dateTimeFormat));
                }
            }

            return logItems;
        }

        /// <summary>
        /// Space-separated fields: id, date, time, code and value, so words after the fifth field
        /// are dropped and fewer than five fields throws. If the date and time do not match the
        /// format, Date is left unset.
        /// </summary>
        private Tvr30DriverLogItem GetLogEntryFromString(string stringEntry, string dateTimeFormat)
        {
            string[] fields = stringEntry.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            Tvr30DriverLogItem logItem = new Tvr30DriverLogItem();
            logItem.Id = fields[0];
            logItem.Code = fields[3];
            logItem.Value = fields[4];

            CultureInfo culture = CultureInfo.InvariantCulture;
            DateTime date = DateTime.MinValue;

            DateTime.TryParseExact(string.Format("{0}{1}", fields[1], fields[2]), dateTimeFormat, culture, DateTimeStyles.NoCurrentDateDefault, out date);

            if (date != DateTime.MinValue)
            {
                logItem.Date = date;
            }

            return logItem;
        }
        #endregion

        #region Playback

        /// <summary>
        /// Local file playback always counts. Closed and live states never count. Otherwise the
        /// camera needs a playback handle and a place in the active playback set.
        /// </summary>
        public override bool IsPlayingBack(Video video)
        {
            CameraData cameraData = GetCameraData(video);

            if (video.IsLocalFilePlayback)
            {
                return true;
            }

            if (video.State == VideoState.Closed)
            {
                return false;
            }

            if (video.State == VideoState.Live)
            {
                return false;
            }

            if (video.State == VideoState.LivePaused)
            {
                return false;
            }

            if (cameraData.PlaybackHandle != -1 && _activePlaybackChannels.Contains(video.Camera.Number))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A lookup failure is logged and the method returns. Local files mute, dispose the display
        /// and remove the camera's entry entirely. Device video stops playback and live, disposes
        /// the display and lets DisconnectSilent log out once no channels remain.
        /// </summary>
        public override void VideoClose(Video video)
        {
            CameraData cameraData = null;

            try
            {
                cameraData = GetCameraData(video);
            }
            catch (Exception ex)
            {
                FireLogWarning(ex.Message);
                return;
            }

            if (video.IsLocalFilePlayback)
            {
                Tvr30DriverInterop.FPBSound(cameraData.LocalFileHandle, cameraData.Video.Camera.Number, 0);
                cameraData.VideoDisplay.StopRendering();
                cameraData.VideoDisplay.Dispose();
                cameraData.VideoDisplay = null;
                _cameraData.Remove(video.Camera);
            }
            else
            {
                PlaybackStopSilent(video);
                LiveVideoStopSilent(video);

                if (cameraData.VideoDisplay != null)
                {
                    cameraData.VideoDisplay.StopRendering();
                    cameraData.VideoDisplay.Dispose();
                    cameraData.VideoDisplay = null;
                }

                DisconnectSilent();
            }

            cameraData.Video = null;
            SetVideoState(video, VideoState.Closed);
            FireCommandVideoCompleted(video, Command.VideoClose);
        }

        /// <summary>
        /// Returns the last known video time after refreshing it from the device. Local files read
        /// their own clock. Live reads the DVR clock. Playback ignores readings where video and DVR
        /// time match within one second. It falls back to live after more than MaxErrorCount
        /// stalled reads while playing.
        /// </summary>
        public DateTime PlaybackGetTime(Video video)
        {
            CameraData cameraData = GetCameraData(video);

            if (video.IsLocalFilePlayback)
            {
                return Converters.ConvertFromUnixTime(Tvr30DriverInterop.GetFPBVideoTime(cameraData.LocalFileHandle));
            }

            if (IsLive(video))
            {
                if (Tvr30DriverInterop.CheckConnectionActive(cameraData.LiveHandle) != 0)
                {
                    return DateTime.MinValue;
                }

                if (video.State == VideoState.LivePaused)
                {
                    return Converters.ConvertFromUnixTime(_lastKnownVideoTime);
                }

                long dvrTime = Tvr30DriverInterop.GetDVRTime(cameraData.LiveHandle);

                if (dvrTime > 0L)
                {
                    Interlocked.Exchange(ref _lastKnownVideoTime, dvrTime);
                }
            }
            else if (IsPlayingBack(video))
            {
                if (Tvr30DriverInterop.CheckConnectionActive(cameraData.PlaybackHandle) != 0)
                {
                    return DateTime.MinValue;
                }

                long videoTime = Tvr30DriverInterop.GetVideoTime(cameraData.PlaybackHandle);
                long dvrTime = Tvr30DriverInterop.GetDVRTime(cameraData.PlaybackHandle);

                // Equal or one-second-apart readings are not taken as a playback position; the
                // previous value is returned.
                if (dvrTime == videoTime || Math.Abs(dvrTime - videoTime) == 1L)
                {
                    return Converters.ConvertFromUnixTime(_lastKnownVideoTime);
                }

                if (videoTime <= 0L)
                {
                    return DateTime.MinValue;
                }

                // Only playing or fast-forwarding states count as stalled. On the 121st
                // consecutive stalled read the video switches to live and audio is re-enabled if
                // it was on.
                if (videoTime == _lastKnownVideoTime &&
                    (video.State == VideoState.PlaybackPlaying || video.State == VideoState.PlaybackFastForwarding))
                {
                    _errorCount++;

                    if (_errorCount > MaxErrorCount)
                    {
                        _errorCount = 0;
                        LiveVideoShow(video);

                        if (cameraData.AudioEnabled)
                        {
                            AudioInputEnable(video, cameraData.AudioEnabled);
                        }
                    }
                }
                else
                {
                    Interlocked.Exchange(ref _lastKnownVideoTime, videoTime);
                    _errorCount = 0;
                }
            }

            return Converters.ConvertFromUnixTime(_lastKnownVideoTime);
        }

        /// <summary>
        /// Uses the first camera with an active live handle and retries every 250 ms while the
        /// device returns a negative time. With no live connection it returns the local clock.
        /// </summary>
        public DateTime LiveGetDeviceTime()
        {
            DateTime? deviceTime = null;

            foreach (CameraData channelData in _cameraData.Values)
            {
                if (channelData.LiveHandle != -1 && IsConnectionActive(channelData.LiveHandle))
                {
                    long dvrTime = -1L;

                    do
                    {
                        dvrTime = Tvr30DriverInterop.GetDVRTime(channelData.LiveHandle);

                        if (dvrTime < 0L)
                        {
                            Thread.Sleep(250);
                        }
                    } while (dvrTime < 0L && IsConnectionActive(channelData.LiveHandle));

                    if (dvrTime < 0L)
                    {
                        continue;
                    }

                    deviceTime = Converters.ConvertFromUnixTime(dvrTime);
                    break;
                }
            }

            if (deviceTime.HasValue)
            {
                return deviceTime.Value;
            }

            return DateTime.Now;
        }

        /// <summary>
        /// Paused, inactive or negative readings return the stored DVR time; a good reading updates
        /// it atomically.
        /// </summary>
        public DateTime LiveGetDeviceTime(Video video)
        {
            CameraData cameraData = GetCameraData(video);
            long dvrTime = -1L;

            if (video.State == VideoState.LivePaused)
            {
                return Converters.ConvertFromUnixTime(_lastKnownDvrTime);
            }

            if (Tvr30DriverInterop.CheckConnectionActive(cameraData.LiveHandle) != 0)
            {
                return Converters.ConvertFromUnixTime(_lastKnownDvrTime);
            }

            dvrTime = Tvr30DriverInterop.GetDVRTime(cameraData.LiveHandle);

            if (dvrTime < 0L)
            {
                return Converters.ConvertFromUnixTime(_lastKnownDvrTime);
            }

            Interlocked.Exchange(ref _lastKnownDvrTime, dvrTime);
            return Converters.ConvertFromUnixTime(_lastKnownDvrTime);
        }

        /// <summary>
        /// Other cameras that are playing back take over the speed index and state, because all of
        /// them share one playback connection.
        /// </summary>
        private void FireAllVideoStateChanged(Video video, VideoState state)
        {
            foreach (CameraData channelData in _cameraData.Values)
            {
                if (channelData.HasVideo && channelData.Video.Camera.Number != video.Camera.Number && IsPlayingBack(channelData.Video))
                {
                    channelData.Video.PlaybackSpeedIndex = video.PlaybackSpeedIndex;
                    SetVideoState(channelData.Video, state);
                }
            }
        }

        /// <summary>
        /// Mutes live first. Targets at or beyond the DVR clock fail and return to live. Targets
        /// within one second of the current position only resume. Other targets are clamped to five
        /// seconds before the last clip, stored as the current time and sent on the shared playback
        /// connection for every active playback channel. The seek flag stays set until resume, play
        /// or a failed status clears it.
        /// </summary>
        public override void PlaybackSeek(Video video, DateTime time)
        {
            bool audioEnabled = false;
            CameraData cameraData = GetCameraData(video);
            audioEnabled = cameraData.AudioEnabled;
            int status = 0;

            LiveVideoStopSilent(video);

            if (video.IsLocalFilePlayback)
            {
                status = Tvr30DriverInterop.LocalFileGoTime(cameraData.LocalFileHandle, (int)Converters.ConvertToUnixTime(time));
            }
            else
            {
                DateTime lastVideoTime = Converters.ConvertFromUnixTime(_lastKnownVideoTime);
                DateTime lastDvrTime = Converters.ConvertFromUnixTime(_lastKnownDvrTime);

                // A DVR clock of MinValue means no live time was read yet, so the check is
                // skipped.
                if (time >= lastDvrTime && lastDvrTime != DateTime.MinValue)
                {
                    if (video.State == VideoState.Live || video.State == VideoState.LivePaused)
                    {
                        LiveVideoShow(video);
                    }
                    else if (IsPlayingBack(video))
                    {
                        PlaybackStopSilent(video);
                        LiveVideoShow(video);
                    }

                    string message = string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageCannotSeek), time);
                    FireCommandVideoFailed(video, Command.PlaybackSeek, message);
                    return;
                }

                if (Math.Abs(time.Ticks - lastVideoTime.Ticks) <= TimeSpan.TicksPerSecond && IsPlayingBack(video))
                {
                    cameraData.Video = video;

                    if (video.State == VideoState.PlaybackPaused)
                    {
                        PlaybackResume(video);
                    }
                    return;
                }

                DateTime lastClipTime = GetLastRecordedClipTime(video);

                // With the last clip ending at 14:00:00, a request for 14:03:00 becomes 13:59:55.
                if (time > lastClipTime)
                {
                    time = lastClipTime.Subtract(new TimeSpan(0, 0, 5));
                }

                // Stored before the seek is sent, so VideoGetTime reports the target while
                // _seekInProgress is set.
                Interlocked.Exchange(ref _lastKnownVideoTime, (long)Converters.ConvertToUnixTime(time));

                if (_seekInProgress)
                {
                    FireCommandVideoFailed(video, Command.PlaybackSeek, "Seek is in progress...");
                    return;
                }

                _seekInProgress = true;

                if (cameraData.PlaybackHandle == -1 || Tvr30DriverInterop.CheckConnectionActive(cameraData.PlaybackHandle) != 0)
                {
                    cameraData.PlaybackHandle = ConnectPlayback(video);

                    // When connecting fails the video is put back to live instead of staying
                    // closed.
                    if (cameraData.PlaybackHandle == -1)
                    {
                        _seekInProgress = false;
                        LiveVideoShow(video);
                        return;
                    }
                }

                cameraData.Video = video;

                // Sent to the device in device time: the UTC offset, and the DST bias when in
                // range, are subtracted first.
                string seekTime = ((long)Converters.ConvertToUnixTime(AdjustDateTimeOffset(_deviceTimeData, time, false))).ToString();
                string activeChannels = RegisterActiveChannel(false, video.Camera.Number);

                foreach (CameraData channelData in _cameraData.Values)
                {
                    if (channelData.Video != null && channelData.Video.IsPaused)
                    {
                        PlaybackResume(channelData.Video);
                    }
                }

                if (IsPlayingBackFast(video))
                {
                    status = Tvr30DriverInterop.SendPlayBack(cameraData.PlaybackHandle, 0, seekTime, "1", activeChannels, false);
                }

                status = Tvr30DriverInterop.SendPlayBack(cameraData.PlaybackHandle, 0, seekTime, "1", activeChannels, false);
                Tvr30DriverInterop.Set_DecodedVideoTypeByChannel(cameraData.PlaybackHandle, video.Camera.Number, 2);
                Tvr30DriverInterop.SetChannel(cameraData.PlaybackHandle, activeChannels);
                GuardApiFailureStatus(status);

                if (video.IsLive && activeChannels.Length == 1)
                {
                    FireVideoOpened(video, ConnectionType.Playback);
                }
            }

            // A non-zero status raises a failure, yet the state still becomes PlaybackPlaying and
            // the seek is reported complete.
            if (status != 0)
            {
                string message = string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageCannotSeek), time);
                FireCommandVideoFailed(video, Command.PlaybackSeek, message);
            }

            SetVideoState(video, VideoState.PlaybackPlaying);

            if (audioEnabled)
            {
                cameraData.AudioEnabled = true;
            }

            if (Device.StreamingProtocol == VideoStreamingProtocol.TcpIFrame)
            {
                BandwidthSetLow(video);
            }

            FireCommandVideoCompleted(video, Command.PlaybackSeek);
        }

        private bool IsPlayingBackFast(Video video)
        {
            if (video == null)
            {
                return false;
            }

            return video.State == VideoState.PlaybackFastForwarding || video.State == VideoState.PlaybackRewinding;
        }

        /// <summary>
        /// Clears the seek flag. For device playback it resumes every paused display and restarts
        /// normal-speed play at the current position for all active channels. Live video returns
        /// without any event.
        /// </summary>
        public override void PlaybackResume(Video video)
        {
            _seekInProgress = false;
            CameraData cameraData = GetCameraData(video);

            if (video.IsLocalFilePlayback)
            {
                Tvr30DriverInterop.LocalPlayBackState(cameraData.LocalFileHandle, 4);
            }
            else
            {
                if (IsLive(video))
                {
                    return;
                }

                foreach (CameraData channelData in _cameraData.Values)
                {
                    if (channelData.Video != null && channelData.Video.IsPaused)
                    {
                        channelData.VideoDisplay.ResumeVideo();
                    }
                }

                string resumeTime = Converters.ConvertToUnixTime(PlaybackGetTime(video)).ToString();

                if (Tvr30DriverInterop.CheckConnectionActive(cameraData.PlaybackHandle) == 0)
                {
                    Tvr30DriverInterop.SendPlayBack(cameraData.PlaybackHandle, 0, resumeTime, "1", RegisterActiveChannel(false, video.Camera.Number), false);
                }
            }

            SetVideoState(video, VideoState.PlaybackPlaying);
            FireCommandVideoCompleted(video, Command.PlaybackResume);
            FireAllVideoStateChanged(video, VideoState.PlaybackPlaying);
        }

        /// <summary>
        /// Device playback only restarts rendering; no play command is sent. Audio is switched off
        /// and on again so that it resumes with the picture. Frame-stepping local files go through
        /// PlaybackResume, which raises its own events before these ones.
        /// </summary>
        public override void PlaybackPlay(Video video)
        {
            if (IsLive(video))
            {
                return;
            }

            CameraData cameraData = GetCameraData(video);

            if (video.IsLocalFilePlayback)
            {
                int fileHandle = cameraData.LocalFileHandle;

                if (CanFrameStep(video))
                {
                    PlaybackResume(video);
                }
                else
                {
                    Tvr30DriverInterop.LocalPlayBackState(fileHandle, 1);
                }

                if (cameraData.AudioEnabled)
                {
                    Tvr30DriverInterop.FPBSound(cameraData.LocalFileHandle, cameraData.Video.Camera.Number, 0);
                    Tvr30DriverInterop.FPBSound(cameraData.LocalFileHandle, cameraData.Video.Camera.Number, 1);
                }
            }
            else if (IsPlayingBack(video))
            {
                if (cameraData.VideoDisplay == null)
                {
                    cameraData.VideoDisplay = CreateVideoDisplay(video, cameraData.PlaybackHandle);
                }
                else
                {
                    cameraData.VideoDisplay.ClearPosCache();
                    cameraData.VideoDisplay.ConnectionHandle = cameraData.PlaybackHandle;
                    cameraData.VideoDisplay.StartRendering();
                }

                if (cameraData.AudioEnabled)
                {
                    Tvr30DriverInterop.Sound(cameraData.PlaybackHandle, cameraData.Video.Camera.Number, 0);
                    Tvr30DriverInterop.Sound(cameraData.PlaybackHandle, cameraData.Video.Camera.Number, 1);
                }
            }

            SetVideoState(video, VideoState.PlaybackPlaying);
            FireCommandVideoCompleted(video, Command.PlaybackPlay);
            FireAllVideoStateChanged(video, VideoState.PlaybackPlaying);
            _seekInProgress = false;
        }

        /// <summary>
        /// Removes the camera from the playback set. The last channel out logs out the shared
        /// playback login and clears it on every camera; otherwise the remaining channels are
        /// re-selected. Every exception is swallowed so that callers can use it as cleanup.
        /// </summary>
        public void PlaybackStopSilent(Video video)
        {
            if (!IsPlayingBack(video))
            {
                return;
            }

            try
            {
                CameraData cameraData = GetCameraData(video);

                if (cameraData.MicEnabled)
                {
                    AudioOutputEnable(video, false);
                }

                cameraData.VideoDisplay.StopRendering();
                cameraData.VideoDisplay.ClearPosCache();
                cameraData.VideoDisplay.ConnectionHandle = -1;

                string activeChannels = UnregisterActiveChannel(false, video.Camera.Number);

                if (string.IsNullOrEmpty(activeChannels))
                {
                    if (cameraData.PlaybackHandle != -1)
                    {
                        int playbackHandle = cameraData.PlaybackHandle;

                        foreach (CameraData channelData in _cameraData.Values)
                        {
                            channelData.PlaybackHandle = -1;
                            channelData.PlaybackSessionId = string.Empty;
                        }

                        if (Tvr30DriverInterop.CheckConnectionActive(playbackHandle) == 0)
                        {
                            Tvr30DriverInterop.LogOut(playbackHandle);
                        }

                        FireVideoClosed(video, ConnectionType.Playback);
                    }
                }
                else if (cameraData.PlaybackHandle >= 0 && Tvr30DriverInterop.CheckConnectionActive(cameraData.PlaybackHandle) == 0)
                {
                    // Muting returns 1 when sound was on, and that result becomes AudioEnabled for
                    // later restarts.
                    cameraData.AudioEnabled = Tvr30DriverInterop.Sound(cameraData.PlaybackHandle, cameraData.Video.Camera.Number, 0) == 1;
                    Tvr30DriverInterop.SetChannel(cameraData.PlaybackHandle, activeChannels);
                    Tvr30DriverInterop.Set_DecodedVideoTypeByChannel(cameraData.PlaybackHandle, video.Camera.Number, 3);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Device playback freezes the current frame on the display and tells the device to hold at
        /// the current time. A video that is already paused only gets its state and events
        /// refreshed.
        /// </summary>
        public override void PlaybackPause(Video video)
        {
            CameraData cameraData = GetCameraData(video);

            if (video.IsLocalFilePlayback)
            {
                Tvr30DriverInterop.LocalPlayBackState(cameraData.LocalFileHandle, 3);
            }
            else
            {
                if (IsLive(video))
                {
                    return;
                }

                if (video.State != VideoState.PlaybackPaused)
                {
                    var bitmap = GetImageFromStream(video) as Bitmap;
                    cameraData.VideoDisplay.PauseVideo(bitmap);

                    string pauseTime = Converters.ConvertToUnixTime(PlaybackGetTime(video)).ToString();

                    if (Tvr30DriverInterop.CheckConnectionActive(cameraData.PlaybackHandle) == 0)
                    {
                        Tvr30DriverInterop.SendPlayBack(cameraData.PlaybackHandle, 1, pauseTime, "0", RegisterActiveChannel(false, video.Camera.Number), false);
                    }
                }
            }

            SetVideoState(video, VideoState.PlaybackPaused);
            FireCommandVideoCompleted(video, Command.PlaybackPause);
            FireAllVideoStateChanged(video, VideoState.PlaybackPaused);
        }

        /// <summary>
        /// From live, it first seeks to one second before the last clip and plays. Stepping or
        /// fast-forwarding is resumed before rewinding. Speed is the negated 1-based speed
        /// position, so 8× gives -4, and a speed not in the list gives 0.
        /// </summary>
        public override void PlaybackRewind(Video video, float speed)
        {
            CameraData cameraData = GetCameraData(video);

            if (video.IsLocalFilePlayback)
            {
                int fileHandle = cameraData.LocalFileHandle;

                if (CanFrameStep(video) || video.State == VideoState.PlaybackFastForwarding)
                {
                    PlaybackResume(video);
                }

                Tvr30DriverInterop.LocalPlayBackState(fileHandle, 6);
            }
            else
            {
                if (IsLive(video))
                {
                    cameraData.Video = video;
                    DateTime lastClipTime = GetLastRecordedClipTime(video);
                    PlaybackSeek(video, lastClipTime.Subtract(new TimeSpan(0, 0, 1)));
                    PlaybackPlay(video);
                }

                if (CanFrameStep(video))
                {
                    PlaybackResume(video);
                }

                if (video.State == VideoState.PlaybackFastForwarding)
                {
                    PlaybackResume(video);
                }

                string rewindTime = Converters.ConvertToUnixTime(PlaybackGetTime(video)).ToString();
                int rewindSpeed = -GetSpeedValue(speed);
                string activeChannels = RegisterActiveChannel(false, video.Camera.Number);

                Tvr30DriverInterop.SetChannel(cameraData.PlaybackHandle, activeChannels);
                Tvr30DriverInterop.SendPlayBack(cameraData.PlaybackHandle, 4, rewindTime, rewindSpeed.ToString(), activeChannels, false);
            }

            SetVideoState(video, VideoState.PlaybackRewinding);
            FireAllVideoStateChanged(video, VideoState.PlaybackRewinding);
            FireCommandVideoCompleted(video, Command.PlaybackRewind);
        }

        /// <summary>
        /// Live video returns without any event. Speed position 1 (1×) counts as normal play, not
        /// fast-forward. Local files change state but do not update other cameras.
        /// </summary>
        public override void PlaybackFastForward(Video video, float speed)
        {
            CameraData cameraData = GetCameraData(video);

            if (video.IsLocalFilePlayback)
            {
                int fileHandle = cameraData.LocalFileHandle;

                if (CanFrameStep(video) || video.State == VideoState.PlaybackRewinding)
                {
                    PlaybackResume(video);
                }

                Tvr30DriverInterop.LocalPlayBackState(fileHandle, 5);
                SetVideoState(video, VideoState.PlaybackFastForwarding);
            }
            else
            {
                if (IsLive(video))
                {
                    return;
                }

                if (CanFrameStep(video))
                {
                    PlaybackResume(video);
                }

                string forwardTime = Converters.ConvertToUnixTime(PlaybackGetTime(video)).ToString();
                int forwardSpeed = GetSpeedValue(speed);

                Tvr30DriverInterop.SendPlayBack(cameraData.PlaybackHandle, 3, forwardTime, forwardSpeed.ToString(), RegisterActiveChannel(false, video.Camera.Number), false);

                if (forwardSpeed == 1)
                {
                    SetVideoState(video, VideoState.PlaybackPlaying);
                    FireAllVideoStateChanged(video, VideoState.PlaybackPlaying);
                }
                else
                {
                    SetVideoState(video, VideoState.PlaybackFastForwarding);
                    FireAllVideoStateChanged(video, VideoState.PlaybackFastForwarding);
                }
            }

            FireCommandVideoCompleted(video, Command.PlaybackFastForward);
        }

        /// <summary>
        /// Pauses first when not already stepping and resumes rendering so the stepped frame shows.
        /// Live video seeks to one second before the last clip, plays, pauses and calls itself once
        /// playback is active. Both step states are set so listeners see the step followed by the
        /// pause.
        /// </summary>
        public override void PlaybackFramePrevious(Video video)
        {
            CameraData cameraData = GetCameraData(video);

            if (video.IsLocalFilePlayback)
            {
                int fileHandle = cameraData.LocalFileHandle;

                if (!CanFrameStep(video))
                {
                    PlaybackPause(video);
                }

                Tvr30DriverInterop.LocalPlayBackState(fileHandle, 8);
            }
            else
            {
                if (IsLive(video))
                {
                    DateTime lastClipTime = GetLastRecordedClipTime(video);
                    PlaybackSeek(video, lastClipTime.Subtract(new TimeSpan(0, 0, 1)));
                    PlaybackPlay(video);
                    PlaybackPause(video);
                    PlaybackFramePrevious(video);
                    return;
                }

                if (!CanFrameStep(video))
                {
                    PlaybackPause(video);
                }

                cameraData.VideoDisplay.ResumeVideo();

                string frameTime = Converters.ConvertToUnixTime(PlaybackGetTime(video)).ToString();
                string activeChannels = RegisterActiveChannel(false, video.Camera.Number);

                Tvr30DriverInterop.SetChannel(cameraData.PlaybackHandle, activeChannels);
                Tvr30DriverInterop.SendPlayBack(cameraData.PlaybackHandle, 4, frameTime, "-1", activeChannels, true);
            }

            SetVideoState(video, VideoState.PlaybackFramePrevious);
            SetVideoState(video, VideoState.PlaybackPaused);
            FireAllVideoStateChanged(video, VideoState.PlaybackPaused);
            FireCommandVideoCompleted(video, Command.PlaybackFramePrevious);
        }

        /// <summary>
        /// Same as PlaybackFramePrevious but forward; live video returns without any event.
        /// </summary>
        public override void PlaybackFrameNext(Video video)
        {
            CameraData cameraData = GetCameraData(video);

            if (video.IsLocalFilePlayback)
            {
                int fileHandle = cameraData.LocalFileHandle;

                if (!CanFrameStep(video))
                {
                    PlaybackPause(video);
                }

                Tvr30DriverInterop.LocalPlayBackState(fileHandle, 7);
            }
            else
            {
                if (IsLive(video))
                {
                    return;
                }

                if (!CanFrameStep(video))
                {
                    PlaybackPause(video);
                }

                cameraData.VideoDisplay.ResumeVideo();

                string frameTime = Converters.ConvertToUnixTime(PlaybackGetTime(video)).ToString();
                Tvr30DriverInterop.SendPlayBack(cameraData.PlaybackHandle, 3, frameTime, "1", RegisterActiveChannel(false, video.Camera.Number), true);
            }

            SetVideoState(video, VideoState.PlaybackFrameNext);
            SetVideoState(video, VideoState.PlaybackPaused);
            FireAllVideoStateChanged(video, VideoState.PlaybackPaused);
            FireCommandVideoCompleted(video, Command.PlaybackFrameNext);
        }

        /// <summary>
        /// Opens the file, reads the camera title into a 4096-byte buffer when the call returns 0,
        /// and adds a new entry keyed by this camera. Dictionary.Add throws if the camera already
        /// has an entry.
        /// </summary>
        public override void PlaybackLocalFileOpen(Video video)
        {
            int fileHandle = Tvr30DriverInterop.SetLocalFileName(video.LocalFilePlayback.Filepath);
            sbyte[] cameraTitle = new sbyte[4096];

            if (Tvr30DriverInterop.GetFPBCameraTitle(fileHandle, video.Camera.Number, cameraTitle, cameraTitle.Length) == 0)
            {
                video.Camera.Title = Converters.SbyteToString(cameraTitle);
            }

            CameraData cameraData = new CameraData();
            cameraData.MaxChannels = MaxChannels;
            cameraData.Video = video;
            cameraData.LocalFileHandle = fileHandle;
            cameraData.VideoDisplay = CreateVideoDisplay(video, cameraData.LocalFileHandle);

            _cameraData.Add(video.Camera, cameraData);
        }

        public override void UpdateVideoFileInfo(VideoFile videoFile)
        {
        }

        /// <summary>
        /// Every display is wired to the POS text and indicator handlers, which forward to the
        /// driver's events.
        /// </summary>
        private Tvr30DriverVideoDisplay CreateVideoDisplay(Video video, int connectionHandle)
        {
            Tvr30DriverVideoDisplay videoDisplay = new Tvr30DriverVideoDisplay(video, connectionHandle);
            videoDisplay.PosTextChanged += VideoDisplay_PosTextChanged;
            videoDisplay.VideoStatusIndicatorChanged += VideoDisplay_VideoStatusIndicatorChanged;
            return videoDisplay;
        }

        /// <summary>
        /// Paused and single-frame states are the ones from which a frame step can start directly.
        /// </summary>
        private bool CanFrameStep(Video video)
        {
            return video.State == VideoState.PlaybackFrameNext || video.State == VideoState.PlaybackFramePrevious || video.State == VideoState.PlaybackPaused;
        }

        private bool CanSeek(Video video)
        {
            return video.State == VideoState.PlaybackPlaying || video.State == VideoState.Live || video.State == VideoState.LivePaused;
        }

        /// <summary>
        /// Uses the handle for the current mode and falls back to the live handle. The device's end
        /// time is converted to local time by adding the offset.
        /// </summary>
        private DateTime GetLastRecordedClipTime(Video video)
        {
            CameraData cameraData = GetCameraData(video);
            int connectionHandle = -1;

            if (IsLive(video))
            {
                connectionHandle = cameraData.LiveHandle;
            }
            else if (IsPlayingBack(video))
            {
                connectionHandle = cameraData.PlaybackHandle;
            }

            if (connectionHandle == -1)
            {
                connectionHandle = cameraData.LiveHandle;
            }

            DateTime endTime = Converters.ConvertFromUnixTime(Tvr30DriverInterop.GetPBEndTime(connectionHandle));
            return AdjustDateTimeOffset(_deviceTimeData, endTime, true);
        }

        /// <summary>
        /// Unlike the last-clip lookup, it throws when the video has no handle for its mode.
        /// </summary>
        private DateTime GetFirstRecordedClipTime(Video video)
        {
            CameraData cameraData = GetCameraData(video);
            int connectionHandle = -1;

            if (IsLive(video))
            {
                connectionHandle = cameraData.LiveHandle;
            }
            else if (IsPlayingBack(video))
            {
                connectionHandle = cameraData.PlaybackHandle;
            }

            if (connectionHandle == -1)
            {
                throw new Exception("Handle is invalid!");
            }

            DateTime startTime = Converters.ConvertFromUnixTime(Tvr30DriverInterop.GetPBStartTime(connectionHandle));
            return AdjustDateTimeOffset(_deviceTimeData, startTime, true);
        }

        /// <summary>
        /// Only applies when the offset is non-zero: from the device the offset is added, to the
        /// device it is subtracted. With a 3600 s offset, a 60-minute bias and DST on, a device
        /// time inside the window moves by +2 hours, and a local time bound for the device moves by
        /// -2 hours.
        /// </summary>
        private DateTime AdjustDateTimeOffset(DeviceTimeInfo deviceTimeInfo, DateTime time, bool fromDevice)
        {
            DateTime adjustedTime = time;

            if (deviceTimeInfo.OffSet != 0)
            {
                int offset = deviceTimeInfo.OffSet;

                if (!fromDevice)
                {
                    offset = -offset;
                }

                adjustedTime = time.AddSeconds(offset);

                // DSTEnabled comes from _deviceTimeData, while the window and bias come from the
                // argument; the window is compared against the offset-adjusted time.
                if (_deviceTimeData.DSTEnabled && adjustedTime >= deviceTimeInfo.DSTStartTime && adjustedTime <= deviceTimeInfo.DSTEndTime)
                {
                    if (fromDevice)
                    {
                        adjustedTime = adjustedTime.AddSeconds(deviceTimeInfo.DstBias * 60);
                    }
                    else
                    {
                        adjustedTime = adjustedTime.AddSeconds(-(deviceTimeInfo.DstBias * 60));
                    }
                }
            }

            return adjustedTime;
        }

        /// <summary>
        /// 1-based position in the fast-forward list: 1× gives 1 and 16× gives 5. Values not in the
        /// list give 0.
        /// </summary>
        private int GetSpeedValue(float speedMultiplier)
        {
            return Array.IndexOf(_deviceCapabilities.PlaybackFastForwardSpeeds, speedMultiplier) + 1;
        }

        private DateTime GetLastKnownVideoTime()
        {
            return Converters.ConvertFromUnixTime(_lastKnownVideoTime);
        }

        #endregion
       
        #region Private Classes

        /// <summary>
        /// One entry per camera. LiveHandle and PlaybackHandle are written to all entries together,
        /// so they hold the same shared connections, and -1 means none.
        /// </summary>
        private class CameraData
        {
            public Video Video;

            public Tvr30DriverVideoDisplay VideoDisplay;
            public VideoExportData ExportInfo;

            public bool AudioEnabled;
            public bool MicEnabled;
            /// <summary>
            /// A Unix time swapped with Interlocked, because it is written on pause and read from
            /// other threads.
            /// </summary>
            public long PausedTime;
            public Tvr30DriverEnums.AudioState CurrentAudioState;
            public bool HasVideo { get { return this.Video != null; } }
            public int LiveHandle = -1;
            public int PlaybackHandle = -1;
            public int ConfigFileHandle = -1;
            public int LocalFileHandle = -1;
            public String LiveSessionId = String.Empty;
            public String PlaybackSessionId = String.Empty;
            public string FirmwarePath = string.Empty;
            /// <summary>
            /// Defaults to 16 until a connect fills in the device's real channel count.
            /// </summary>
            public int MaxChannels = 16;
        }

        /// <summary>
        /// Each export creates a new instance on the camera's entry. UserAborted is set both by
        /// ExportVideoAbort and by the worker when it sees a cancel.
        /// </summary>
        private class VideoExportData
        {
            public BackgroundWorker StatusChecker;
            public bool UserAborted;
            public int ExportHandle = -1;
            public VideoFile VideoFile = new VideoFile();
            // The exported video: closing the camera while the export runs clears CameraData.Video.
            public Video Video;
        }

        /// <summary>
        /// Serves one accepted TCP client on its own background thread. It reads fixed 172-byte
        /// records, drops heartbeats and Other types, and forwards the rest with the sender's
        /// address and a 0-based camera number.
        /// </summary>
        public class Tvr30DriverNotificationHandler
        {
            public delegate void ExceptionHandler(IPEndPoint deviceAddress, Exception ex);
            public delegate void NotificationHandler(Notification notification);
            public ExceptionHandler Exception;
            public NotificationHandler NotificationReceived;
            private Thread _handlerThread;
            private bool _stopRequested;
            private TcpClient _client;
            private object _lockNotificationObject = new object();

            public Tvr30DriverNotificationHandler(TcpClient client)
            {
                _client = client;
            }

            public void Start()
            {
                _handlerThread = new Thread(ProcessingIncomingNotifications);
                _handlerThread.IsBackground = true;
                _handlerThread.Name = "TVR30 Notification Handler";
                _handlerThread.Start();
            }

            /// <summary>
            /// Only sets a flag. A Read already blocked on the socket keeps waiting until data
            /// arrives or the stream ends.
            /// </summary>
            public void Stop()
            {
                _stopRequested = true;
            }

            private void ProcessingIncomingNotifications()
            {
                try
                {
                    DoProcessingIncomingNotifications();
                }
                catch (Exception ex)
                {
                    FireException(RemoteEndPoint, ex);
                }
            }

            /// <summary>
            /// Stops on stop request or end of stream. A short final read that still holds bytes is
            /// parsed with the rest of the buffer zero-filled.
            /// </summary>
            private void DoProcessingIncomingNotifications()
            {
                int NotificationLengthInBytes = 172;

                _stopRequested = false;
                while (!_stopRequested)
                {
                    lock (_lockNotificationObject)
                    {
                        byte[] buffer = new byte[NotificationLengthInBytes];
                        int count = ReadNotification(buffer);
                        if (count == 0)
                        {
                            break;
                        }

                        HandleNotification(buffer);
                    }
                }
            }

            private void HandleNotification(byte[] notificationBytes)
            {
                Tvr30DriverNotificationParser parser = new Tvr30DriverNotificationParser();
                parser.Parse(notificationBytes);

                if (parser.NotificationType == NotificationType.Heartbeat)
                {
                    return;
                }

                Notification notification = new Notification(parser.NotificationType);
                notification.Timestamp = parser.Timestamp;
                notification.DeviceAddress = (_client.Client.RemoteEndPoint as IPEndPoint).Address.ToString();

                if (parser.CameraNumber != null)
                {
                    // The parser's camera numbers are 1-based; the rest of the driver uses 0-based
                    // numbers.
                    notification.CameraNumbers.Add((int)parser.CameraNumber - 1);
                }

                if (notification.Type != NotificationType.Other)
                {
                    FireNotificationReceived(notification);
                }
            }

            /// <summary>
            /// Loops because a network read can return fewer bytes than asked. It returns the count
            /// so far when the peer closes or a stop is requested.
            /// </summary>
            private int ReadNotification(byte[] buffer)
            {
                int used = 0;
                NetworkStream stream = _client.GetStream();

                while (!_stopRequested && used < buffer.Length)
                {
                    int count = stream.Read(buffer, used, buffer.Length - used);
                    if (count == 0)
                    {
                        return used;
                    }

                    used += count;
                }
                return used;
            }

            public IPEndPoint RemoteEndPoint
            {
                get { return _client.Client.RemoteEndPoint as IPEndPoint; }
            }

            private void FireException(IPEndPoint deviceAddress, Exception ex)
            {
                if (Exception == null)
                {
                    return;
                }

                Exception(deviceAddress, ex);
            }

            private void FireNotificationReceived(Notification notification)
            {
                if (NotificationReceived == null)
                {
                    return;
                }

                NotificationReceived(notification);
            }
        }

        /// <summary>
        /// Accepts notification connections on one port and hands each client to a new handler
        /// thread. The static port list, guarded by a lock on the driver type, keeps two listeners
        /// in the process from using the same port.
        /// </summary>
        public class NotificationListener
        {
            public delegate void ExceptionHandler(Exception ex);
            public delegate void StringHandler(string text);
            public delegate void NotificationBytesHandler(Notification notification);
            private TcpListener _listener;
            private Thread _listenerThread;
            private int _port;
            private bool _stopRequested;
            public ExceptionHandler Exception;
            public StringHandler LogInfo;
            public NotificationBytesHandler NotificationReceived;
            static private List<int> _ports = new List<int>();

            /// <summary>
            /// A port already in the list is ignored, and this instance then starts no thread.
            /// </summary>
            public void Start(int port)
            {
                lock (typeof(Tvr30Driver))
                {
                    if (_ports.Contains(port))
                    {
                        return;
                    }
                    _ports.Add(port);

                    _port = port;
                    _listenerThread = new Thread(Listen);
                    _listenerThread.IsBackground = true;
                    _listenerThread.Name = "TVR30 Notification Listener";
                    _listenerThread.Start();
                }
            }

            /// <summary>
            /// Frees the port for later Start calls at once, while the listening thread stops on
            /// its next 10 ms poll.
            /// </summary>
            public void Stop()
            {
                lock (typeof(Tvr30Driver))
                {
                    _stopRequested = true;
                    if (_ports.Contains(_port))
                    {
                        _ports.Remove(_port);
                    }
                }
            }

            private void Listen()
            {
                try
                {
                    DoListen();
                }
                catch (Exception ex)
                {
                    FireException(new Exception("TVR30 notification listener exception", ex));
                }
            }

            /// <summary>
            /// Binds on every local interface. Polling Pending every 10 ms instead of blocking in
            /// AcceptTcpClient lets the stop flag be noticed.
            /// </summary>
            private void DoListen()
            {
                _stopRequested = false;

                _listener = new TcpListener(IPAddress.Any, _port);
                _listener.Start();

                string text = string.Format("TVR30 notification listener started on port {0}", _port);
                FireLogInfo(text);

                while (!_stopRequested)
                {
                    if (!_listener.Pending())
                    {
                        Thread.Sleep(10);
                        continue;
                    }

                    Tvr30DriverNotificationHandler handler;
                    handler = new Tvr30DriverNotificationHandler(_listener.AcceptTcpClient());
                    handler.Exception += NotificationExceptionHandler;
                    handler.NotificationReceived += NotificationReceivedHandler;
                    handler.Start();
                }

                _listener.Stop();

                FireLogInfo("TVR30 notification listener stopped");

                _listenerThread = null;
            }

            private void NotificationExceptionHandler(IPEndPoint deviceAddress, Exception ex)
            {
                string text = string.Format("TVR30 notification handler exception (device address: {0})", deviceAddress);
                FireException(new Exception(text, ex));
            }

            private void NotificationReceivedHandler(Notification notification)
            {
                FireNotificationReceived(notification);
            }

            private void FireException(Exception ex)
            {
                if (Exception == null)
                {
                    return;
                }

                Exception(ex);
            }

            private void FireLogInfo(string text)
            {
                if (LogInfo == null)
                {
                    return;
                }

                LogInfo(text);
            }

            private void FireNotificationReceived(Notification notification)
            {
                if (NotificationReceived == null)
                {
                    return;
                }

                NotificationReceived(notification);
            }
        }

        /// <summary>
        /// One parsed search row: device event index for de-duplication, event time, 0-based
        /// channel and result type.
        /// </summary>
        private class SearchData
        {
            public int EventIndex = -1;
            public DateTime EventTime = DateTime.MinValue;
            public int Channel = -1;
            public SearchResultType TrackClipType = SearchResultType.Other; // or clip

            public SearchData(int index, DateTime startTime, int channel, SearchResultType clipType)
            {
                EventIndex = index;
                EventTime = startTime;
                Channel = channel;
                TrackClipType = clipType;
            }
        }
        #endregion

        #region VideoIndicatorData Class

        /// <summary>
        /// Last indicator passed on for a camera and when it passed; updated in place by
        /// IsSpamIndicatorChanged.
        /// </summary>
        private class VideoIndicatorData
        {
            public VideoIndicator VideoIndicator;
            public DateTime LastIndicatorTime;

            public VideoIndicatorData(VideoIndicator indicator, DateTime time)
            {
                VideoIndicator = indicator;
                LastIndicatorTime = time;
            }
        }
        #endregion

        /// <summary>
        /// Sorted camera numbers currently shown on the shared live connection; the comma-joined
        /// list is what SetChannel receives.
        /// </summary>
        private List<int> _activeLiveChannels;
        /// <summary>
        /// Sorted camera numbers on the shared playback connection; IsPlayingBack and every
        /// playback command read it.
        /// </summary>
        private List<int> _activePlaybackChannels;
        /// <summary>
        /// Covers the whole driver, so a second local recording on any camera is refused until the
        /// first stops.
        /// </summary>
        private bool _isRecording;
        /// <summary>
        /// Volatile because workers and UI calls read it. While set, VideoGetTime reports the seek
        /// target and PlaybackSeek refuses new seeks.
        /// </summary>
        private volatile bool _seekInProgress;
        /// <summary>
        /// Filled by ValidateDevice during ConnectSync; supplies the channel count and camera
        /// titles.
        /// </summary>
        private Tvr30Driver.DeviceInfo _deviceInfo;
        private Dictionary<Camera, CameraData> _cameraData = new Dictionary<Camera, CameraData>();
        private Dictionary<int, VideoIndicatorData> _lastVideoIndicatorData = new Dictionary<int, VideoIndicatorData>();
        /// <summary>
        /// Held only while ConnectSync rebuilds _cameraData and reconnects all channels.
        /// </summary>
        private object _lockObject = new object();
        /// <summary>
        /// Unix time from the live DVR clock, -1 until the first successful read.
        /// </summary>
        private long _lastKnownDvrTime = -1L;
        private bool _isConnected = false;
        /// <summary>
        /// One playback position for all cameras, in Unix seconds, written by seeks and by
        /// PlaybackGetTime.
        /// </summary>
        private long _lastKnownVideoTime;
        /// <summary>
        /// Consecutive stalled playback readings; reset on progress or after falling back to live.
        /// </summary>
        private volatile int _errorCount = 0;
        private const int MaxErrorCount = 120;
    }
}
