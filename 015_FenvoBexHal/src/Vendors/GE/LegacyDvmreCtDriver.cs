using System;
using System.ComponentModel;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Handles communication with DVMRe CT recorder (triplex multi-volume, 4 to 16 cameras, audio).
    /// </summary>
    public class LegacyDvmreCtDriver : LegacyDriver
    {
        /// <summary>
        /// Gets the Device Type
        /// </summary>
        public const DeviceType Type = DeviceType.DvmreCt;

        public LegacyDvmreCtDriver(Device device)
            : base(device)
        {
            SetSupportedFeatures();
            foreach (Camera camera in device.Cameras)
            {
                if (!_cameraData.ContainsKey(camera))
                    _cameraData.Add(camera, new CameraData());
            }
        }

        protected virtual void SetSupportedFeatures()
        {
            _deviceCapabilities = new DeviceCapabilities();
            _device.Capabilities = _deviceCapabilities;

            _deviceCapabilities.MaxCommandControlConnections = 1;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 1;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 32;
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 32;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 32;
            _deviceCapabilities.DefaultPort = 1024;
            _deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] { VideoStreamingProtocol.WaveletWaveJet };
            SetCommonSupportedFeatures(_deviceCapabilities);

            _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1.0f, 0.75f, 0.5f, 0.25f };
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackBandwidthsKbps = new int[] { 1024, 2048 };
            _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 1;
            _deviceCapabilities.LiveBandwidthsKbps = new int[] { 1024, 2048 };
            _deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 1;
            _deviceCapabilities.PtzPresets = 0;
            _deviceCapabilities.PtzSpeeds = new int[1];
            _deviceCapabilities.PtzSpeedsDefaultIndex = 0;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackFramePrevious = true;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.LiveLocalRecording = true;
            _deviceCapabilities.AudioInputs = 1;
            _deviceCapabilities.AudioOutputs = 0;
            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportVideoProgressUpdates = true;
            _deviceCapabilities.ExportedVideoFileExtensions = new String[] { "wvf", "DvmreCt.video" };
            _deviceCapabilities.FirmwareFileExtension = new String[] { "bin" };
            _deviceCapabilities.PosMode = PosMode.InBand | PosMode.OutOfBand;
            _deviceCapabilities.PlaybackSynchronous = true;
            _deviceCapabilities.TextOverlay = true;
        }

        /// <summary>
        /// Exports the recording of the first video's camera from start to end (whole seconds) into
        /// the file: the playback connection is put in export mode at the start time and the
        /// camera's images are read one by one into the renderer's export file. ExportStart is
        /// reported at once; ExportVideo (or ExportStop after an abort or a failure) when the worker ends.
        /// </summary>
        public override void ExportVideo(Video[] videos, string filePath, DateTime videoStartTime, DateTime videoEndTime)
        {
            Video video = videos[0];
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("File path is null. ExportVideo()");
            }

            // The export reads its images on the playback connection, so playback is closed first.
            CloseAllPlaybackVideos();

            CameraData cameraData = GetCameraData(video);
            BackgroundWorker videoExportWorker = new BackgroundWorker();
            videoExportWorker.DoWork += new DoWorkEventHandler(videoExportWorker_DoWork);
            videoExportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(videoExportWorker_RunWorkerCompleted);
            videoExportWorker.WorkerSupportsCancellation = true;
            cameraData.ExportInfo = new VideoExportData();
            cameraData.ExportInfo.VideoInfo = video;
            cameraData.ExportInfo.DeviceType = video.Camera.Device.Type;
            cameraData.ExportInfo.CameraTitle = video.Camera.Title;
            cameraData.ExportInfo.CameraNumber = video.Camera.Number;
            cameraData.ExportInfo.VideoFile.StartTime = videoStartTime.AddTicks(-(videoStartTime.Ticks % TimeSpan.TicksPerSecond));
            cameraData.ExportInfo.VideoFile.EndTime = videoEndTime.AddTicks(-(videoEndTime.Ticks % TimeSpan.TicksPerSecond));
            cameraData.ExportInfo.VideoFile.Filepath = filePath;
            cameraData.ExportInfo.StatusChecker = videoExportWorker;
            cameraData.Video = video;
            _videoExportAborted = false;
            FireCommandVideoCompleted(video, Command.ExportStart);
            videoExportWorker.RunWorkerAsync(cameraData);
        }

        public override void ExportVideoAbort(Video[] videos)
        {
            _videoExportAborted = true;
            CameraData cameraData = GetCameraData(videos[0]);
            if (cameraData.ExportInfo != null)
            {
                cameraData.ExportInfo.StatusChecker.CancelAsync();
            }
        }

        private void videoExportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            _isVideoExport = true;
            CameraData cameraData = (CameraData)e.Argument;
            e.Result = cameraData;
            VideoExportData exportInfo = cameraData.ExportInfo;
            long totalTimeInSec = Math.Max(1, Utilities.DateDiff(exportInfo.VideoFile.StartTime, exportInfo.VideoFile.EndTime));
            VideoRenderer videoRenderer = new VideoRenderer(IntPtr.Zero, IntPtr.Zero);
            try
            {
                if (!InitializePlaybackMode(true, exportInfo.VideoFile.StartTime))
                {
                    throw new Exception(string.Format("No playback connection to {0}.", Device.Address));
                }
                int cameraMask = GetVideoExportCameraMask(exportInfo.CameraNumber);
                GESocketPlaybackVideoControl.SendAndDontWaitForResponse(Device.Type == DeviceType.Dsr ?
                    ProtocolRawData.MultiscreenDsrDvseDisplayCameras(cameraMask) : ProtocolRawData.MultiscreenDisplayCameras(cameraMask));
                videoRenderer.StartExportVideo(exportInfo.VideoFile.Filepath, exportInfo.CameraTitle);

                // Images are read until one reaches the end time, the device has no next image, or
                // an image is older than the one before.
                DateTime timeOfLastImage = exportInfo.VideoFile.StartTime;
                while (timeOfLastImage < exportInfo.VideoFile.EndTime && !exportInfo.StatusChecker.CancellationPending)
                {
                    SocketMessage message = Utilities.CreateSocketMessage(GESocketPlaybackVideoControl.SendSync(
                        ProtocolRawData.SendNextPreviousWaveletImage((byte)exportInfo.CameraNumber, 0, 0)));
                    if (message == null || message.MessageClass != LegacyEnums.DvmReBlockDownloadMessageResponseClass101)
                    {
                        break;
                    }
                    videoRenderer.ProcessWaveletData(message.MessageData, message.MessageData.Length, 11);
                    DateTime imageTime = Utilities.DateAddCustom(videoRenderer.GetVideoTime());
                    if (imageTime < timeOfLastImage)
                    {
                        break;
                    }
                    timeOfLastImage = imageTime;
                    FireExportProgress(exportInfo.VideoInfo, (int)(Utilities.DateDiff(exportInfo.VideoFile.StartTime, imageTime) * 95 / totalTimeInSec));
                }
            }
            catch (Exception x)
            {
                _videoExportAborted = true;
                FireCommandVideoFailed(exportInfo.VideoInfo, Command.ExportVideo, x.Message);
                FireException(x);
            }
            finally
            {
                videoRenderer.StopExportVideo();
                videoRenderer.Dispose();
            }
        }

        private void videoExportWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DisconnectPlaybackVideoSocket();
            _isVideoExport = false;
            CameraData cameraData = (CameraData)e.Result;
            if (_videoExportAborted)
            {
                cameraData.ExportInfo = null;
                FireCommandVideoCompleted(cameraData.Video, Command.ExportStop);
                return;
            }
            WriteVideoFileFooter(cameraData.Video, cameraData.ExportInfo.VideoFile);
            FireExportProgress(cameraData.Video, 100);
            FireCommandVideoCompleted(cameraData.Video, Command.ExportVideo);
        }
    }
}
