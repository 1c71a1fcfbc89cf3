using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Drawing.Imaging;
using System.Runtime.InteropServices.ComTypes;
using System.Diagnostics.CodeAnalysis;
using System.Timers;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    /// Implements support for SVR hardware
    /// </summary>
    public partial class SvrDriver : DeviceDriver, IDisposable
    {
        #region Constants...

        public const DeviceType Type = DeviceType.Svr;

        public const string DateTimeFormatForSearch = "MM-dd-yyyy HH:mm:ss.FFF";

        public const string CodecMpeg4 = "MPEG4";
        public const string CodecMjpeg = "MJPEG";

        public const string VideoStandardNtsc = "NTSC";
        public const string VideoStandardPal = "PAL";

        public const string MaxConnectionLimit = "5000";

        // These are the xml enums for camera configuration
        public const string RoiValue = "50";
        public const string ProcessorIdRoiMotionDetection = "2000";
        public const string ProcessorIdRoiCameraTampering = "2004";
        public const string ProcessorIdRoiBrightnessChange = "2008";
        public const string ProcessorIdCameraMotionDetection = "32";
        public const string ProcessorIdCameraDigitalInputs = "30";
        public const string ConditionIdRoiMotionDetection = "10065";
        public const string ConditionIdRoiBrightnessChange = "10066";
        public const string ConditionIdRoiCameraTampering = "10067";

        // This default port is defined in Program Options (Network tab) of SVR software (Recorder)
        public const int DefaultRtpPort = 554;

        public const int PortMaximumValue = 65535;
        public const int PortMinimumValue = 1024;

        public const string AlarmNameCpu = "CPU";
        public const string AlarmNameNetwork = "Network";
        public const string AlarmNameDiskRead = "Disk Read";
        public const string AlarmNameDiskWrite = "Disk Write";
        public const string AlarmNameDiskBusy = "Disk Busy";

        public const int ScheduleIdNever = 1;
        public const int ScheduleIdAlways = 2;

        // Values for the second parameter inside pfnSeachDataRetrieved callback.
        // Specifies the status of the search, e.g. if it is in progress or completed
        public const int SearchIsInProgress = 0;
        public const int SearchCompleted = 1;
        public const int SearchWasAborted = 2;
        #endregion

        #region Private members...

        private DeviceDiagnostics _diagnostics;

        // A delegate that handles callback called after retrieving statistics while performin diagnostics
        private SvrInterop.StatisticsStatusCallbackDelegate _delegateStatisticsDeviceRetrievedForDiagnostics;

        // A delegate that handles callback called after retrieving statistics
        private SvrInterop.StatisticsStatusCallbackDelegate _delegateStatisticsDeviceRetrieved;

        // A delegate that handles callback called after changing configuration
        private SvrInterop.ConfigUpdateCallbackDelegate _delegateConfigurationDeviceChanged;

        private bool _isExportSnapshotsAborted;
        private List<int> _exportSnapshotsCameras;
        private Bitmap _exportedSnapshot;

        // A delegate that handles callback called after retrieving the snapshots requested individually
        private SvrInterop.GetThumbnailDelCallbackDelegate _delegateSnapshotRetrieved;

        // A delegate that handles callback called after retrieving the snapshot needed for exporting a snapshot
        private SvrInterop.GetThumbnailDelCallbackDelegate _delegateExportSnapshotRetrieved;

        // A delegate that handles callback called after retrieving multiple snapshots
        private SvrInterop.GetThumbnailBmpDelCallbackDelegate _delegateSnapshotsRetrieved;

        private RtspController _rtpsController;

        private LnrApi.Sources _sources;

        /// <summary>
        /// The server configuration
        /// </summary>
        public LnrApi.LNR Configuration;

        /// <summary>
        /// The server statistics
        /// </summary>
        public LnrApi.DeviceStatistics Statistics;

        private bool _formMinimized;

        private SvrDeviceConfigurationUi _configurationDeviceUiControl;
        private SvrCameraConfigurationUi _configurationCameraUiControl;

        // A delegate that handles callback called after testing connect
        private SvrInterop.ConnectionStatusCallbackDelegate _delegateConnectTested;

        private SearchRequest _searchRequest;
        private bool _searchInProgress;
        private bool _searchAborted;
        // true while the running search is a disk analysis (DiskAnalysisRetrieve), not a user's Search
        private bool _isDiskAnalysis;

        /// <summary>
        /// 
        /// true is is the search is initiated for "search keys and motion map retrieval" before search start.
        /// This boolean is necessary to differentiate this type of search from the user initiated "Search"
        /// </summary>
        private bool _isSearchInitiatedDueToCorruptedIndex;

        // A delegate that handles callback called after performing search
        private SvrInterop.HistoricalEventCallbackCallbackDelegate _delegateSeachResultsRetrieved;

        // A delegate that handles callback called after a segment has been retrieved
        private SvrInterop.GapMapStatusCallbackDelegate _delegateSegmentResultsRetrieved;

        private SvrInterop.ConfigUpdateCallbackDelegate _delegateConfigurationCameraChanged;

        private SvrInterop.StatisticsStatusCallbackDelegate _delegateStatisticsCameraRetrieved;

        private CameraHandler gp;

        private bool _isListeningForNotifications;

        // A delegate that handles callback called after retrieving notifications
        private SvrInterop.EventStatusCallbackDelegate _delegateNotificationsRetrieved;

        // Connection
        private SvrInterop.ConnectionStatusCallbackDelegate _delegateConnected;

        #endregion

        #region Private functions...

        /// <summary>
        ///  For ending the progress bar with digital zoom web streaming 
        /// </summary>
        /// <param name="camera"></param>
        private void PtzStopDigital(Camera camera)
        {
            var cd = GetCameraData(camera);

            if (cd.DigitalZoomTimer.Enabled)
            {
                cd.DigitalZoomTimer.Stop();
            }
        }

        /// <summary>
        /// Change the size of the digital zoom region and zoom for SVR and RTSP streams.
        /// </summary>
        /// <param name="video"></param>
        public void DigitalZoom(Video video)
        {
            var cd = GetCameraData(video);

            cd.DigitalZoomPreviousRectangle = Rectangle.Empty;
            DigitalZoom(video.Camera, cd.DigitalZoomSpeed, cd.PtzCommandPrevious);

            //if it doesnt redraw it creates a ghost image in toolbar
            if (cd.Video.IsPaused)
            {
                cd.Video.DrawingSurface.Invalidate();
            }
        }
         
        /// <summary>
        /// Change the size of the digital zoom region and zoom.
        /// for SVR and RTSP streams.
        /// </summary>
        /// <param name="camera"></param>
        /// <param name="speed"></param>
        /// <param name="ptzCommand"></param>
        private void DigitalZoom(Camera camera, int speed, PtzCommand ptzCommand)
        {
            // None ends here, before the timer starts or the zoom state changes.
            if (ptzCommand == PtzCommand.None)
            {
                return;
            }

            var cd = GetCameraData(camera);

            var pictureRect = GetPictureRect(cd.Video, cd);

            // When the drawing surface has been resized, the zoom region is reset to the full new
            // picture before the step is applied.
            if (pictureRect != cd.DigitalZoomPrevPictureSize)
            {
                cd.DigitalZoomPrevPictureSize = pictureRect;
                cd.DigitalZoomRectangle = pictureRect;
            }

            cd.PtzCommandPrevious = ptzCommand;
            // The speed is fixed at 10, so each step moves or resizes the region by 10% of its
            // current size.
            cd.DigitalZoomSpeed = 10; 
            cd.DigitalZoomPreviousRectangle = cd.DigitalZoomRectangle;

            // Expand (Zoom) or collapse (Unzoom) the region
            cd.DigitalZoomRectangle = CalculateZoomRegion(cd.Video, cd.PtzCommandPrevious, cd);

            // The timer is started even when the region did not change, for example when it is
            // already at its limit.
            cd.DigitalZoomTimer.Start();

            if (cd.DigitalZoomPreviousRectangle == cd.DigitalZoomRectangle)
            {
                return;
            }

            // Now perform the actual zoom
            var rect = cd.DigitalZoomRectangle;
            cd.VideoRenderer.DigitalZoom(rect.Left, rect.Top, rect.Width, rect.Height);
        }

        /// <summary>
        /// Determines wether the image is partially or totally zoomed in.
        /// Zoom level 100% (Not zoomed in) returns a false,
        /// otherwise returns true
        /// </summary>
        /// <param name="cd"></param>
        /// <returns></returns>
        private bool IsZoomed(CameraData cd)
        {
            var rect = cd.DigitalZoomRectangle;
            if (rect.IsEmpty)
            {
                return false;
            }

            if (rect == GetPictureRect(cd.Video, cd))
            {
                // A region equal to the full picture is cleared to empty size, so later calls
                // treat it as not zoomed.
                cd.DigitalZoomRectangle.Width = 0;
                cd.DigitalZoomRectangle.Height = 0;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Calculate the new size of the rectangle arround which video image will be displayed
        /// equal to the control size parameter
        /// </summary>
        /// <param name="video"></param>
        /// <param name="command"></param>
        /// <param name="cd"></param>
        /// <returns></returns>
        private Rectangle CalculateZoomRegion(Video video, PtzCommand command, CameraData cd)
        {
            if (cd.DigitalZoomRectangle == Rectangle.Empty)
            {
                cd.DigitalZoomRectangle = GetPictureRect(video, cd);
            }

            // Top and Bottom don't change per command ever
            int regionTop = cd.DigitalZoomRectangle.Top;
            int regionBottom = cd.DigitalZoomRectangle.Bottom;
            int regionHeight = regionBottom - regionTop;

            // Left and Right don't change per command ever either
            int regionLeft = cd.DigitalZoomRectangle.Left;
            int regionRight = cd.DigitalZoomRectangle.Right;
            int regionWidth = regionRight - regionLeft;

            // Calculate the change in width and height
            var pixels = (float)cd.DigitalZoomSpeed / 100;
            int deltaHeight = (int)(regionHeight * pixels);
            int deltaWidth = (int)(regionWidth * pixels);

            switch (command)
            {
                case PtzCommand.ZoomIn:
                    regionTop = cd.DigitalZoomRectangle.Top + deltaHeight;
                    regionBottom = regionTop + (cd.DigitalZoomRectangle.Height - (2 * deltaHeight));
                    regionHeight = regionBottom - regionTop;

                    regionLeft = cd.DigitalZoomRectangle.Left + deltaWidth;
                    regionRight = regionLeft + (cd.DigitalZoomRectangle.Width - (2 * deltaWidth));
                    regionWidth = regionRight - regionLeft;
                    break;
                case PtzCommand.ZoomOut:
                    regionTop = cd.DigitalZoomRectangle.Top - deltaHeight;
                    regionBottom = regionTop + (cd.DigitalZoomRectangle.Height + (2 * deltaHeight));
                    regionHeight = regionBottom - regionTop;

                    regionLeft = cd.DigitalZoomRectangle.Left - deltaWidth;
                    regionRight = regionLeft + (cd.DigitalZoomRectangle.Width + (2 * deltaWidth));
                    regionWidth = regionRight - regionLeft;
                    break;
                case PtzCommand.PanLeft:
                    // Panning and tilting shift both edges by the same delta, so the width and
                    // height stay unchanged.
                    regionLeft = cd.DigitalZoomRectangle.Left - deltaWidth;
                    regionRight = cd.DigitalZoomRectangle.Right - deltaWidth;
                    break;
                case PtzCommand.PanRight:
                    regionLeft = cd.DigitalZoomRectangle.Left + deltaWidth;
                    regionRight = cd.DigitalZoomRectangle.Right + deltaWidth;
                    break;
                case PtzCommand.TiltUp:
                    regionTop = cd.DigitalZoomRectangle.Top - deltaHeight;
                    regionBottom = cd.DigitalZoomRectangle.Bottom - deltaHeight;
                    break;
                case PtzCommand.TiltDown:
                    regionTop = cd.DigitalZoomRectangle.Top + deltaHeight;
                    regionBottom = cd.DigitalZoomRectangle.Bottom + deltaHeight;
                    break;
            }

            ValidateNewRegion(video, cd,
                ref regionTop, ref regionBottom, ref regionHeight,
                ref regionLeft, ref regionRight, ref regionWidth,
                command);

            cd.DigitalZoomRectangle = new Rectangle(regionLeft, regionTop, regionWidth, regionHeight);
            return cd.DigitalZoomRectangle;
        }

        /// <summary>
        /// Validates if the new calculated zoom region rectangle is not out of bounds
        /// </summary>
        /// <param name="video"></param>
        /// <param name="cd"></param>
        /// <param name="regionTop"></param>
        /// <param name="regionBottom"></param>
        /// <param name="regionHeight"></param>
        /// <param name="regionLeft"></param>
        /// <param name="regionRight"></param>
        /// <param name="regionWidth"></param>
        /// <param name="command"></param>
        private void ValidateNewRegion(Video video, CameraData cd,
            ref int regionTop, ref int regionBottom, ref int regionHeight,
            ref int regionLeft, ref int regionRight, ref int regionWidth, PtzCommand command)
        {
            var pictureRect = GetPictureRect(video, cd);

            // If the region is getting too small, hold it at a minimum size 
            if (regionWidth < pictureRect.Width / 10)
            {
                regionWidth = pictureRect.Width / 10;
                regionLeft = cd.DigitalZoomRectangle.Left;
            }

            if (regionHeight < pictureRect.Height / 10)
            {
                regionHeight = pictureRect.Height / 10;
                regionTop = cd.DigitalZoomRectangle.Top;
            }

            // If out of bounds restore to holding region at full size
            if (regionWidth > pictureRect.Width || regionHeight > pictureRect.Height)
            {
                regionWidth = pictureRect.Width;
                regionLeft = pictureRect.Left;
                regionHeight = pictureRect.Height;
                regionTop = pictureRect.Top;
            }

            // Else the region was within limits; check boundaries 
            if (regionLeft < pictureRect.Left)
            {
                if (command == PtzCommand.PanLeft || command == PtzCommand.ZoomOut)
                {
                    regionLeft = pictureRect.Left;
                }
            }

            if (regionRight > pictureRect.Right)
            {
                // The region is pulled back inside by moving its left edge so that the right edge
                // sits at the picture edge. Left is recomputed only for PanRight and ZoomOut.
                if (command == PtzCommand.PanRight || command == PtzCommand.ZoomOut)
                {
                    regionLeft = pictureRect.Right - regionWidth;
                }
            }

            if (regionTop < pictureRect.Top)
            {
                if (command == PtzCommand.TiltUp || command == PtzCommand.ZoomOut)
                {
                    regionTop = pictureRect.Top;
                }
            }

            if (regionBottom > pictureRect.Bottom)
            {
                if (command == PtzCommand.TiltDown || command == PtzCommand.ZoomOut)
                {
                    // The bottom is held at the picture edge and the top is recomputed from the
                    // height. The caller then builds the rectangle from top and height only.
                    regionBottom = pictureRect.Bottom;
                    regionTop = pictureRect.Bottom - regionHeight;
                }
            }
        }

        private Rectangle GetPictureRect(Video video, CameraData cd)
        {
            // The picture rectangle is always the drawing surface's client size, anchored at the
            // origin.
            var control = video.DrawingSurface;
            return new Rectangle(0, 0, control.Width, control.Height);
        }

        /// <summary>
        /// Resets the digital zoom so that the full picture is shown again
        /// </summary>
        /// <param name="cd"></param>
        private void ZoomOutToFullSize(CameraData cd)
        {
            if (cd.VideoRenderer == null)
            {
                return;
            }

            if (!IsZoomed(cd))
            {
                return;
            }

            // Speed 0 and command None mark the zoom as idle; DigitalZoom(Video) returns
            // immediately for None.
            cd.PtzCommandPrevious = PtzCommand.None;
            cd.DigitalZoomSpeed = 0;
            cd.DigitalZoomRectangle = GetPictureRect(cd.Video, cd);
            cd.DigitalZoomPreviousRectangle = cd.DigitalZoomRectangle;

            var rect = cd.DigitalZoomRectangle;
            cd.VideoRenderer.DigitalZoom(rect.Left, rect.Top, rect.Width, rect.Height);
        }

        private void LoadCameraCapabilities()
        {
            var xml = Properties.Resources.SVR_CameraCapabilities;
            _sourcesBySourceName.Clear();
            var serializer = new XmlSerializer(typeof(LnrApi.Sources));
            using (var reader = new StringReader(xml))
            {
                _sources = serializer.Deserialize(reader) as LnrApi.Sources;
                foreach (LnrApi.SourcesSource sourcesSource in _sources.Source)
                {
                    // A duplicate source name in the resource XML makes Dictionary.Add throw.
                    _sourcesBySourceName.Add(sourcesSource.Name, sourcesSource);
                }
            }

            LoadCamerasByManufacturer();
        }

        private void LoadCamerasByManufacturer()
        {
            CamerasByManufacturer = new SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo>();

            foreach (LnrApi.SourcesSource source in _sources.Source)
            {
                AddSource(source);
            }
        }

        private void AddSource(LnrApi.SourcesSource source)
        {
            string manufacturerInfo = GetManufacturerFromSourceType(source.Name);
            string cameraModel = GetModelFromSourceType(source.Name);
            string codecSvr = GetVideoCodecFromSourceType(source.Name);
            var codec = VideoCodecConverter.GetVideoCodec(codecSvr);

            var manufacturer = EquipmentManufacturerConverter.GetEquipmentManufacturer(manufacturerInfo);
            CameraManufacturerInfo cameraManufacturerInfo;
            List<CameraModelInfo> cameraModels;

            // Sources sharing a model are merged. Each additional source for a model that already
            // exists adds its codec to that model's entry.
            if (!CamerasByManufacturer.ContainsKey(manufacturer))
            {
                cameraModels = new List<CameraModelInfo>();
                cameraManufacturerInfo = new CameraManufacturerInfo(manufacturer, cameraModels);
                CamerasByManufacturer.Add(manufacturer, cameraManufacturerInfo);
            }
            else
            {
                cameraManufacturerInfo = CamerasByManufacturer[manufacturer];
            }

            var cameraSource = GetCameraModelInfo(source);
            if (cameraSource == null)
            {
                cameraSource = CreateCameraModelInfo(cameraModel, codec, source);
                cameraManufacturerInfo.CameraModels.Add(cameraSource);
                return;
            }

            AddSourceCodec(codec, cameraSource);
        }

        private void AddSourceCodec(VideoCodec codec, CameraModelInfo cameraModelInfo)
        {
            var videoCodecInfo = new VideoCodecInfo();
            videoCodecInfo.Type = codec;
            cameraModelInfo.Codecs.Add(videoCodecInfo);
        }

        private CameraModelInfo CreateCameraModelInfo(string cameraModel, VideoCodec codec, LnrApi.SourcesSource source)
        {
            try
            {
                var cameraModelInfo = new CameraModelInfo();
                cameraModelInfo.Name = cameraModel;

                cameraModelInfo.DefaultProperties = new CameraIpDefaultProperties();

                if (source.SourceCapabilities.VideoSource.Port != null)
                {
                    cameraModelInfo.DefaultProperties.Port = source.SourceCapabilities.VideoSource.Port.@default;
                }

                cameraModelInfo.DefaultProperties.IsUsernameRequired = source.SourceCapabilities.VideoSource.UserName != null;

                cameraModelInfo.DefaultProperties.IsPasswordRequired = source.SourceCapabilities.VideoSource.Password != null;

                cameraModelInfo.Capabilities = new CameraIpCapabilities();

                cameraModelInfo.Capabilities.IsEncoder = source.SourceCapabilities.VideoSource.InputNum != null;

                cameraModelInfo.Capabilities.MaxNumberOfAnalogCameras = cameraModelInfo.Capabilities.IsEncoder
                    ? Convert.ToInt32(source.SourceCapabilities.VideoSource.InputNum)
                    : 0;

                AddVideoStandards(cameraModelInfo, source);

                AddSourceCodec(codec, cameraModelInfo);

                return cameraModelInfo;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't create CameraModelInfo for SVR camera ({0})", source.Name), ex);
            }
        }

        private void AddVideoStandards(CameraModelInfo cameraModelInfo, LnrApi.SourcesSource source)
        {
            if (source.SourceCapabilities.VideoSource.VideoStandards == null)
            {
                return;
            }

            if (source.SourceCapabilities.VideoSource.VideoStandards.Length == 0)
            {
                return;
            }

            // Exactly two standards are shown as both names separated by "/". A single standard
            // shows its own name, and three or more show only the first one.
            if (source.SourceCapabilities.VideoSource.VideoStandards.Length == 2)
            {
                cameraModelInfo.Capabilities.VideoStandard = string.Format("{0}/{1}",
                    source.SourceCapabilities.VideoSource.VideoStandards[0],
                    source.SourceCapabilities.VideoSource.VideoStandards[1]);
                return;
            }

            cameraModelInfo.Capabilities.VideoStandard = source.SourceCapabilities.VideoSource.VideoStandards[0].ToString();
        }

        /// <summary>
        /// Retrieves the OpenCapture XML used by SVR for ONVIF supported cameras
        /// </summary>
        /// <exception cref="Exception">If could not connect to SVR device.</exception>
        /// <returns>Returns the XML as a string</returns>
        public string RetrieveOpenCaptureXml()
        {
            string openCaptureXml = string.Empty;

            if (!IsConnected)
            {
                throw new Exception("Connection not established");
            }
            // The native call runs on its own MTA background thread; the caller blocks up to 30
            // seconds in Join and throws on timeout, so the result is only read once the thread
            // has finished.
            Thread thread = new Thread(() =>
            {
                IntPtr pGetCap = IntPtr.Zero;
                // A non-zero result raises the error through FireException on the worker thread
                // and leaves the returned string empty instead of throwing to the caller.
                int hr = SvrInterop.GetCapabilities(_connectionPointer, string.Empty, -1, null, ref pGetCap, false);
                if (hr != 0)
                {
                    FireException(new Exception("Device returned an error (-1)"));
                    return;
                }

                string openCapXml = Marshal.PtrToStringAnsi(pGetCap);

                openCaptureXml = openCapXml;

            });
            thread.SetApartmentState(ApartmentState.MTA);
            thread.IsBackground = true;
            thread.Start();

            // If the wait times out, the background thread is left running and any value it
            // produces later is discarded.
            if (!thread.Join(30000))
            {
                throw new Exception("Timed out while waiting for XML");
            }

            return openCaptureXml;
        }

        #endregion

        #region DeviceDriver members...

        /// <summary>
        /// Gets the diagnostics for the device.
        /// </summary>
        public override void DiagnosticsRetrieve()
        {
            // The event is reset before the statistics request starts so that a signal left over
            // from an earlier call cannot end this wait early.
            _diagnosticsResponse.Reset();
            DiagnosticsRetrieveStatistics();

            // The diagnostics object is created after the request thread starts, and the callback
            // writes into it; a very fast callback could run before this assignment.
            _diagnostics = new DeviceDiagnostics(DateTime.Now);
            _diagnostics.ModelName = this.Device.Type.ToString().ToUpperInvariant();
            _diagnostics.IpAddress = this.Device.Address;

            // Waits up to 60 seconds for the statistics callback. The status is reported as
            // connected only when the callback signals in time, and it signals on both success and
            // failure.
            if (_diagnosticsResponse.WaitOne(TimeSpan.FromSeconds(60)))
            {
                _diagnostics.ConnectedStatus = ConnectionStatus.Online;
            }
            else
            {
                _diagnostics.ConnectedStatus = ConnectionStatus.Offline;
            }

            // The diagnostics are raised even when the wait timed out, so the fields the callback
            // fills may be left at their defaults.
            FireDiagnosticsRetrieved(this.Device, _diagnostics);
        }

        private void DiagnosticsRetrieveStatistics()
        {
            if (!IsConnected)
            {
                ConnectSync();
            }

            // The delegate is kept in a field so it is not garbage collected while the native side
            // can still call it.
            if (_delegateStatisticsDeviceRetrievedForDiagnostics == null)
            {
                _delegateStatisticsDeviceRetrievedForDiagnostics = Svr_StatisticsDeviceRetrievedForDiagnostics;
            }

            Thread thread = new Thread(() =>
            {
                // Get device configuration
                string xml = SvrInterop.CallGetConfig2(_connectionPointer, -1);
                ProcessConfigurationDeviceXml(xml);

                // Get device statistics for diagnosics
                SvrInterop.GetStatistics(_connectionPointer, -1, _delegateStatisticsDeviceRetrievedForDiagnostics, true);
            });
            thread.SetApartmentState(ApartmentState.MTA);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Svr_StatisticsDeviceRetrievedForDiagnostics(string xml, uint size)
        {
            try
            {
                ParseStatisticsDevice(xml);
                ProcessDiagnostics();

                // The event is set on both the success and the error path so DiagnosticsRetrieve
                // never waits the full timeout because of a parsing failure.
                this._diagnosticsResponse.Set();
            }
            catch (Exception ex)
            {
                _diagnosticsResponse.Set();
                FireException(new Exception(string.Format("Error occurred while handling the statistics from SVR", ex.Message), ex));
            }
        }

        /// <summary>
        /// Parses the XML statistics that result from GetStatistics call and package the data appropriately
        /// </summary>
        /// <param name="xml"></param>
        /// <exception cref="Exception">If xml is null or empty </exception>
        private void ProcessStatisticsDeviceForDiagnostics(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                throw new Exception("No xml received");
            }
            
            ParseStatisticsDevice(xml);
            ProcessDiagnostics();
        }

        private void ProcessDiagnostics()
        {

            // Compute device statistics for diagnosics
            GetStatusCamera(-1);

            // Firmware version
            _diagnostics.FirmwareVersion = Configuration.Recorder.FirmwareVersion != null ? Configuration.Recorder.FirmwareVersion : string.Empty;
            _diagnostics.LogicalDiskVolumeNames = Configuration.Recorder.Settings.Storage.Volumes != null ? Configuration.Recorder.Settings.Storage.Volumes : string.Empty;

            // System time
            _diagnostics.DeviceDateTime = Convert.ToDateTime(Statistics.Time).ToLocalTime();

            // Recording duration limit
            int recordingDurationLimitInDays = Convert.ToInt32(Statistics.OverallCapDays.Split('.')[0]);
            _diagnostics.RecordingDurationLimit = new TimeSpan(recordingDurationLimitInDays, 0, 0, 0);

            // Recording rate
            _diagnostics.RecordingRateMBps = Converters.FloatParse(Statistics.OverallRecRateMbps);

            // DiskFreeSpace (GigaBytes and convert to Terabytes)
            var freeSpaceInPrecentageAsString = GetTruncatedDecimalValue(Statistics.RecCapEmpty);
            var totalRecordingCapacityGbAsString = GetTruncatedDecimalValue(Statistics.RecCapTotalGb);
            var protectedSpaceInPrecentageAsString = GetTruncatedDecimalValue(Statistics.RecCapLocked);

            var freeSpaceInPrecentage = Converters.FloatParse(freeSpaceInPrecentageAsString);
            var totalRecordingCapacityGb =  Converters.FloatParse(totalRecordingCapacityGbAsString);
            _diagnostics.RecordingCapacityLeftTb = GetRecordCapacityFreeSpace(totalRecordingCapacityGb, freeSpaceInPrecentage);

            // Disk Size (GigaBytes => convert to TB)
            _diagnostics.RecordingCapacityTb = totalRecordingCapacityGb / 1024f;
            DeviceDiagnostics.Disk disk = new DeviceDiagnostics.Disk();
            disk.CapacityTb = (float)_diagnostics.RecordingCapacityTb;
            _diagnostics.Disks.Add(disk);
            // Recording Capacity protected
            var protectedSpaceInPrecentage = Converters.FloatParse(protectedSpaceInPrecentageAsString);
            _diagnostics.RecordingCapacityProtectedTb = GetRecordCapacityProtectedSpace(totalRecordingCapacityGb, protectedSpaceInPrecentage);

            // Number of connections
            _diagnostics.NumberOfConnectionsLiveLimit = Configuration.Recorder.Settings.LiveClientsLimit != null ? Convert.ToInt32(Configuration.Recorder.Settings.LiveClientsLimit.Value) : 0;
            _diagnostics.NumberOfConnectionsPlaybackLimit = Configuration.Recorder.Settings.RecordedClientsLimitPerDevice != null ? Convert.ToInt32(Configuration.Recorder.Settings.RecordedClientsLimitPerDevice.Value) : 0;

            // SVR recording file paths 
            string[] recordingLocations = StorageLocationsParse(Configuration.Recorder.Settings.Storage.LocationGroup);
            string videoDbFolderName = Configuration.Recorder.Settings.Storage.Folder;
            _diagnostics.RecordingFilePaths = new List<DirectoryInfo>();
            for (int i = 0; i < recordingLocations.Length; ++i)
            {
                // Each path is the trimmed location joined to the trimmed video database folder,
                // for example "D:" and "VideoDB" give "D:\VideoDB".
                string recordingPath = string.Format("{0}\\{1}", recordingLocations[i].Trim(), videoDbFolderName.Trim());
                _diagnostics.RecordingFilePaths.Add(new DirectoryInfo(recordingPath));
            }

            // Recording capacity reserved
            _diagnostics.RecordingCapacityReservedTb = Configuration.Recorder.Settings.Storage.LeaveFreeSpaceMB != null ? Convert.ToInt32(Configuration.Recorder.Settings.Storage.LeaveFreeSpaceMB.Value) / (1024f * 1024) : 0; 

            // Recording retention period:
            int recordingRetentionPeriodInDays = Configuration.Recorder.Settings.Storage.AutoDeleteDuration != null ? Convert.ToInt32(Configuration.Recorder.Settings.Storage.AutoDeleteDuration.Value) : 0;
            _diagnostics.RecordingRetentionPeriod = new TimeSpan(recordingRetentionPeriodInDays, 0, 0, 0);

            // The cameras in video loss are joined as a comma-separated list of camera numbers,
            // for example "3, 7".
            foreach (Camera camera in _cameraData.Keys)
            {
                // A camera is in video loss if it is not reported as being online by SVR software and if it is
                // not an encoder based one.
                // Note that for an encoder based camera that IsOnline will not be informative of connectivity issues
                if (!camera.IsOnline && !camera.IsEncoderCamera)
                {
                    if (string.IsNullOrEmpty(_diagnostics.CamerasInVideoLoss))
                    {
                        _diagnostics.CamerasInVideoLoss = camera.Number.ToString();
                    }
                    else
                    {
                        _diagnostics.CamerasInVideoLoss = string.Format("{0}, {1}", _diagnostics.CamerasInVideoLoss, camera.Number);
                    }
                }
            }
        }

        private string GetTruncatedDecimalValue(string decimalValueAsString)
        {
            decimal decimalValue;
            bool parsed = decimal.TryParse(decimalValueAsString, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out decimalValue);
            // The value is rounded to two decimals, not truncated, and formatted with the current
            // culture. The result is then read back through Converters.FloatParse.
            return parsed ? string.Format("{0:0.00}", decimalValue) : "0.00";
        }

        /// <summary>
        /// </summary>
        /// <param name="storageLocationGroup">locstringSVR xmlgroup containing all recording locations</param>
        /// <returns>an array with all the recording locations for this device</returns>
        private string[] StorageLocationsParse(LnrApi.RecorderSettingsStorageLocationGroup storageLocationGroup)
        {
            List<string> recordingLocations = new List<string>();
            if (storageLocationGroup == null) return recordingLocations.ToArray();

            foreach (var locString in storageLocationGroup.Loc)
            {
                recordingLocations.Add(locString);
            }
            return recordingLocations.ToArray();
        }

        private float GetRecordCapacityFreeSpace(float totalRecordingCapacityGb, float freeSpaceInPrecentage)
        {
            // A zero or negative percentage gives 0. Otherwise, for example, 4096 GB at 25% gives
            // 1024 GB, which is 1 TB.
            if (freeSpaceInPrecentage <= 0) return 0;
            var freeSpaceInGb = totalRecordingCapacityGb * freeSpaceInPrecentage / 100;

            var freeSpaceInTerabytes = freeSpaceInGb / 1024; 
            return freeSpaceInTerabytes;
        }

        private float GetRecordCapacityProtectedSpace(float totalRecordingCapacityGb, float protectedSpaceInPrecentage)
        {
            if (protectedSpaceInPrecentage <= 0) return 0;
            var protectedSpaceInGb = totalRecordingCapacityGb * protectedSpaceInPrecentage / 100;

            var protectedSpaceInTerabytes = protectedSpaceInGb / 1024;
            return protectedSpaceInTerabytes;
        }

        /// <summary>
        /// Gets the configuration for the device.
        /// </summary>
        public override void ConfigurationDeviceRetrieve()
        {
            if (!IsConnected)
            {
                throw new Exception("Connection not established");
            }
            Thread thread = new Thread(() =>
            {
                string xml = SvrInterop.CallGetConfig2(_connectionPointer, -1);
                ProcessConfigurationDeviceXml(xml);
                FireConfigurationDeviceRetrieved(this.Device);
            });
            thread.SetApartmentState(ApartmentState.MTA);
            thread.IsBackground = true;
            thread.Start();
        }

        private void ProcessConfigurationDeviceXml(string xml)
        {
            try
            {
                // Camera data is initialised before the XML check, so this runs even when no XML
                // is received.
                InitializeCameraData();

                if (string.IsNullOrEmpty(xml))
                {
                    throw new Exception("No xml received");
                }

                this.Device.Settings = xml;
                var serializer = new XmlSerializer(typeof(LnrApi.LNR));
                using (var reader = new StringReader(xml))
                {
                    Configuration = serializer.Deserialize(reader) as LnrApi.LNR;
                }

                // A configuration without a Recorder element leaves the device untouched apart
                // from Settings, which was already stored above.
                if (Configuration.Recorder == null)
                    return;

                // Initialize the Device based the config retrieved from the device.
                this.Device.FirmwareVersion = Configuration.Recorder.FirmwareVersion;

                ParseSchedules();
                // Can parse the cameras only after the properties of this.Device have been set because the cameras
                // will check the relevant device and encoder properties
                if (Configuration.Channels != null)
                {
                    foreach (var channel in Configuration.Channels)
                    {
                        ConfigurationCameraParse(null, channel);
                    }
                }

                // The total counts cameras attached directly to the device plus every camera
                // attached to each encoder.
                this.Device.CamerasFoundInDevice = GetTotalCamerasInDevice();

                // Ensure the _cameraData does not have data for cameras that are no longer part of the device
                RemoveOrphanedCameraData();
            }
            catch (Exception ex)
            {
                FireException(new Exception(string.Format("Error parsing configuration for device ({0})", Device.Title), ex));
            }
        }

        private int GetTotalCamerasInDevice()
        {
            int totalCameras = Device.Cameras.Count;
            foreach (Encoder encoder in Device.Encoders)
            {
                totalCameras += encoder.Cameras.Count;
            }

            return totalCameras;
        }

        private void RemoveOrphanedCameraData()
        {
            // The keys are copied first so entries can be removed from the dictionary without
            // breaking the enumeration.
            var cameras = new List<Camera>(_cameraData.Keys);
            foreach (var camera in cameras)
            {
                if (!IsOrphanedCamera(camera))
                    continue;

                _cameraData.Remove(camera);
            }
        }

        private bool IsOrphanedCamera(Camera camera)
        {
            if (Device.Cameras.Contains(camera))
                return false;

            foreach (Encoder encoder in Device.Encoders)
            {
                if (encoder.Cameras.Contains(camera))
                    return false;
            }

            // SVR device no longer has this camera
            return true;
        }

        /// <summary>
        /// TZ[0] and TZ[1] are always overwritten as the Never and Always schedules, padding the
        /// array to two entries if needed. Schedules configured on the device start at index 2.
        /// </summary>
        private void ParseSchedules()
        {
            if (Configuration.Recorder.Settings == null)
            {
                Configuration.Recorder.Settings = new LnrApi.RecorderSettings();
            }

            if (Configuration.Recorder.Settings.TimeZones == null)
            {
                Configuration.Recorder.Settings.TimeZones = new LnrApi.TimeZonesType();
            }

            // A TZ array shorter than two elements is replaced entirely, which discards any single
            // entry it held.
            if (Configuration.Recorder.Settings.TimeZones.TZ == null || Configuration.Recorder.Settings.TimeZones.TZ.Length < 2)
            {
                Configuration.Recorder.Settings.TimeZones.TZ = new[] { new LnrApi.TimeZonesTypeTZ(), new LnrApi.TimeZonesTypeTZ() };
            }

            // ID's are always only two hardcoded values for infinity schedules
            Configuration.Recorder.Settings.TimeZones.TZ[0].TzLongName = CoordinatorText.GetText(TextId.CommonLabelNever);
            Configuration.Recorder.Settings.TimeZones.TZ[0].ID = ScheduleIdNever.ToString();

            Configuration.Recorder.Settings.TimeZones.TZ[1].TzLongName = CoordinatorText.GetText(TextId.CommonLabelAlways);
            Configuration.Recorder.Settings.TimeZones.TZ[1].ID = ScheduleIdAlways.ToString();

            if (Configuration.Recorder.Settings.TimeZones.TZ.Length <= 2)
            {
                // If the TZ array only has two elements, there are no actual schedules configured on the device
                // so there is nothing further to check for
                return;
            }
            
            // SVR had a bug where not all schedules actually have names. If we find one that doesn't have a name, we 
            // should just call it Schedule# using the ID as the number (it will be unique).
            
            for (int i = 2; i < Configuration.Recorder.Settings.TimeZones.TZ.Length; i++)
            {
                var tz = Configuration.Recorder.Settings.TimeZones.TZ[i];
                if (string.IsNullOrEmpty(tz.TzLongName))
                {
                    tz.TzLongName = string.Format("Schedule{0}", tz.ID);
                }
            }
        }

        public void StatisticsDeviceRetrieveSync()
        {
            StatisticsDeviceRetrieve();
            // Waits at most 8 seconds. The event is only set when parsing succeeds, so on a parse
            // error or a late callback this returns with the previous Statistics.
            _gettingDeviceStatistics.WaitOne(8000);
        }

        private void StatisticsDeviceRetrieve()
        {
            // Create a delegate for the SDK to callback, if it doesn't already exist
            if (_delegateStatisticsDeviceRetrieved == null)
            {
                _delegateStatisticsDeviceRetrieved = Svr_StatisticsDeviceRetrieved;
            }

            Thread thread = new Thread(() =>
            {
                SvrInterop.GetStatistics(_connectionPointer, -1, _delegateStatisticsDeviceRetrieved, true);
            });
            thread.SetApartmentState(ApartmentState.MTA);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Svr_StatisticsDeviceRetrieved(string xml, uint size)
        {
            try
            {
                this.ParseStatisticsDevice(xml);
                this._gettingDeviceStatistics.Set();
            }
            catch (Exception ex)
            {
                FireException(new Exception(string.Format("Error occurred while handling the statistics from SVR", ex.Message), ex));
            }
        }

        /// <summary>
        /// Throws on null or empty XML. Callers handle this inside their own try blocks.
        /// </summary>
        private void ParseStatisticsDevice(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                throw new Exception("No xml received");
            }

            var serializer = new XmlSerializer(typeof(LnrApi.DeviceStatistics));
            using (var reader = new StringReader(xml))
            {
                this.Statistics = serializer.Deserialize(reader) as LnrApi.DeviceStatistics;
            }
        }

        /// <summary>
        /// Gets the user interface for device configuration.
        /// </summary>
        /// <returns>A Windows form that can be added to a container.</returns>
        public override Form ConfigurationDeviceGetUi()
        {
            FormDeviceConfiguration control = new FormDeviceConfiguration();

            // Pass this driver instance to the catch-all config form (for the associations popup menu).
            control.DeviceDriver = this;

            _configurationDeviceUiControl = new SvrDeviceConfigurationUi(this);
            control.ConfigurationControl = _configurationDeviceUiControl;
            control.Text = Device.Title;

            return control;
        }

        /// <summary>
        /// Saves the configuration for the device.
        /// </summary>
        public override void ConfigurationDeviceSet()
        {
            try
            {
                // The save runs on a background thread, so exceptions thrown inside
                // DoConfigurationDeviceSet are not caught by the catch below. That catch only
                // covers creating and starting the thread.
                Thread thread = new Thread(() =>
                {
                    DoConfigurationDeviceSet();
                });
                thread.SetApartmentState(ApartmentState.MTA);
                thread.IsBackground = true;
                thread.Start();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Error saving SVR configuration for device ({0})", Device.Title), ex);
            }
        }

        public override bool ConfigurationDeviceIsValid()
        {
            return _configurationDeviceUiControl != null && _configurationDeviceUiControl.IsDeviceValidData();
        }

        public override bool ConfigurationCameraIsValid(Camera camera)
        {
            return _configurationCameraUiControl != null && _configurationCameraUiControl.IsDeviceValidData();
        }

        #endregion
    }
}
