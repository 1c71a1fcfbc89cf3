/*
 * Drives older network video devices over raw TCP sockets. It builds diagnostics from a decoded
 * status message, runs disk analysis on a background worker that walks per-volume mini headers,
 * and holds a live video socket whose frames are pulled one at a time. Live traffic enters through
 * _geSocketLiveVideoControl_MessageReceived, which routes each message by class and type to a
 * parser; the parser renders the frame and sends the request for the next one, so video stalls if
 * a reply goes unanswered. Every live parser waits on the shared gate
 * _waitingForLegacyDeviceToProcessCommand, and a Dvse disk analysis closes that gate, pausing live
 * handling until the analysis ends. A null _geSocketLiveVideoControl means the live connection is
 * gone, and handlers check it before sending.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Task = System.Threading.Tasks.Task;
using Timer = System.Timers.Timer;

#endregion

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// The device driver class for the legacy devices.  This should not be used directly, use the Driver object.
    /// </summary>
    public partial class LegacyDriver : DeviceDriver
    {
        #region Fields
        
        /// <summary>
        /// Filled by ParseDiagnosticsData and replaced with a new instance on each call, so callers
        /// holding the old reference keep the old snapshot.
        /// </summary>
        protected DeviceDiagnostics _diagnostics;
        private LegacyStatus.DvmreStatusMessage _statusMessage;
        /// <summary>
        /// Set from bit 0 of the status Hardware byte each time diagnostics are parsed; false until
        /// the first status arrives.
        /// </summary>
        private bool _hasAudioHardware;
        /// <summary>
        /// Recreated on each DiskAnalysisRetrieve and disposed in its completion handler; its
        /// IsBusy state stops a second analysis from starting.
        /// </summary>
        protected BackgroundWorker _diskAnalysisWorker;
        /// <summary>
        /// Live video connection. It is created in ConnectOnLiveVideoSocket and set to null in
        /// DisconnectLiveVideoSocket; the live parsers treat null as "connection closed" and drop
        /// further frames.
        /// </summary>
        protected GeSocketCommandAndControl _geSocketLiveVideoControl;
        protected VideoState _legacyDeviceLiveState = VideoState.Closed;
        /// <summary>
        /// Speed byte passed in every next-image request the live parsers send back to the device.
        /// </summary>
        protected byte _legacyDeviceLiveSpeed;
        /// <summary>
        /// Last ST live frame, stored by ParseLegacyLiveVideoStream and drawn later by
        /// ParseLegacyAudioStream when the matching audio reply arrives.
        /// </summary>
        private byte[] _legacyLiveVideoData;
        /// <summary>
        /// Camera that owns _legacyLiveVideoData; the audio parser draws into this camera's
        /// renderer.
        /// </summary>
        private CameraData _legacyLiveCameraData;
        public int subtractMaskForFailedStream;
        /// <summary>
        /// Started by ProcessNoLiveWaveletFoundMessage to keep asking for frames while no video is
        /// coming. Each live parser disposes it and sets it to null as soon as a frame arrives.
        /// </summary>
        protected Timer _noLiveWaveletFoundTimer;
        /// <summary>
        /// Set when a no-wavelet reply found a live camera; checked before the retry timer is
        /// created and cleared with the timer.
        /// </summary>
        protected bool _startTimer;

        protected const int LOCAL_PLAYBACK_BUFFER_SIZE = 2097152;
        protected const int LOCAL_PLAYBACK_VIDEOHEADER_DATASIZE = 40;
        protected const int LOCAL_PLAYBACK_AUDIOHEADER_DATASIZE = 14;
        /// <summary>
        /// Also used by FillVolumeSummary as the size of one volume record: 4 bytes of block count,
        /// then 4 bytes of start time and 4 bytes of end time.
        /// </summary>
        protected const int LOCAL_PLAYBACK_TEXTHEADER_DATASIZE = 12;
        protected const int LOCAL_PLAYBACK_BLOCK_HEADER_SIZE = 64;
        protected const int LOCAL_PLAYBACK_EXPORT_FILE_TAG_SIZE = 3379;

        protected List<VideoRenderer> _videoRenderList;

        // Playback
        private GeNotificationListener _notificationListener;
        protected VideoState _legacyDevicePlaybackState = VideoState.Closed;
        protected byte _legacyDevicePlaybackSpeed = 100;

        //Timeline
        protected const int _videoTimeSpanHours = 4;
        protected DateTime _lastVideoTime = DateTime.MinValue;
        protected DateTime _runningVideoTime;
        protected bool _isInstantReplay;
        protected const int _seekTimeLimitInSeconds = 180;
        public const Int32 shortestPlaybackInterval = 1000; // in milliseconds
        protected System.Timers.Timer _playbackTimer;
        protected PlaybackProcessor _playbackProcessor;

        //playback
        protected System.IO.BinaryReader _localPlaybackBinReader;

        //Search
        private byte[] _searchBytes;
        private byte[] _searchCommand;
        protected SearchRequest _searchRequest;
        private bool _isTriplexUnit;
        private bool _isWeekdaysSelected;
        private BackgroundWorker _searchWorker;
        private bool _searchAborted = false;
        private bool _isSearchInProgress = false;
        private List<Int32> _requestedCameraNumbers;
        private DateTime _searchStartTime;
        private System.Windows.Forms.Timer _timerClear;

        //Export
        protected bool _videoExportAborted;
        protected bool _exportVideoPaused;
        protected bool _isVideoExport;
        private const int BytesPerSecond = 30000;
        private const float FudgeFactor = 1.4f;
        private const double SocketTimeoutInterval = 120000; // 2 minutes

        protected ConfigMode _configMode;

        protected const int MaxAlarms = 4;
        protected const int MaxChannels = 4;
        protected Timer _commandAndControlConnectionTimer;
        protected Timer  _playbackVideoConnectionTimer;
        protected Timer  _liveVideoConnectionTimer;
        protected GeSocketCommandAndControl _geSocketCommandAndControl;
        protected bool _geSocketCommandAndControlConnected;
        protected int _numberOfCameras;

        /// <summary>
        /// Shared message instance created once with the driver.
        /// </summary>
        protected SocketMessage _socketMessage = new SocketMessage();
        protected UserControl _symConfigUi;
        private Form _invisibleForm;
        private const int CameraTitleLength = 16;
        protected bool _isConnected = false;
        private static Form _tempForm;
        private Timer _firmwareUpgradeTime;
        private DateTime _firmwareUpgradeEndTime;
        protected const int NumberOfBlocks = 225;
        protected int _rawConfigDataIndex = 0;
        protected int _numberOfBlocks = 0;
        protected LegacyStateDevice _deviceState;
        protected LegacyStateDevice _deviceStateToSend;
        protected LegacyStateDevice _deviceStateInitial;
        protected UserControl _deviceConfigUi;

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest,
            int nWidth, int nHeight, IntPtr hdcSrc,
            int nXSrc, int nYSrc, int dwRop);
        
        #endregion

        #region Properties

        /// <summary>
        /// Diagnostics most recently built by ParseDiagnosticsData; the setter replaces them
        /// without any parsing.
        /// </summary>
        public DeviceDiagnostics Diagnostics
        {
            get { return _diagnostics; }
            set { _diagnostics = value; }
        }

        /// <summary>
        /// Raw status from which the current diagnostics were built.
        /// </summary>
        public LegacyStatus.DvmreStatusMessage StatusMessage
        {
            get { return _statusMessage; }
            set { _statusMessage = value; }
        }

        /// <summary>
        /// Audio capability, read from the status Hardware byte; the setter can override it until
        /// the next status parse.
        /// </summary>
        public bool HasAudioHardware
        {
            get { return _hasAudioHardware; }
            set { _hasAudioHardware = value; }
        }
        #endregion

        #region Public Methods
        //Diagnostics---------------------------

        public override void DiagnosticsRetrieve()
        {
            // Opens the command socket, then sends the status request without waiting for the
            // reply. The reply is not read here; ParseDiagnosticsData takes an already decoded
            // status message.
            ConnectOnCommandAndControlSocket(false);
            SymStatus.StatusMessage statusMessage = new SymStatus.StatusMessage();
            byte[] request = ProtocolRawData.StatusRequest;
            _geSocketCommandAndControl.Send(request);
        }

        /// <summary>
        /// Converts a decoded status message into a DeviceDiagnostics snapshot and copies model,
        /// firmware and serial number onto the Device. When displayDiagnostics is true it also
        /// raises the diagnostics event and closes the command socket. When false the socket stays
        /// open, so the caller owns closing it.
        /// </summary>
        public void ParseDiagnosticsData(LegacyStatus.DvmreStatusMessage status, bool displayDiagnostics)
        {
            _diagnostics = new DeviceDiagnostics(DateTime.Now);
            _statusMessage = status;
            _diagnostics.SystemHealthOverall = null;
            // Device time is sent as seconds counted from this base date; see the DeviceDateTime
            // assignment below.
            DateTime baseDate = new DateTime(1960, 1, 1);
      
            _diagnostics.ResponseVersion = _statusMessage.ResponseVersion.ToString();
            // Multi-byte status fields arrive in network byte order, so each is swapped to host
            // order before use. The 32-bit maps are then turned into display strings of cameras,
            // presumably one bit per camera.
            _diagnostics.HistoryVideoLossMap = Utilities.CreateDisplayString(IPAddress.NetworkToHostOrder((Int32)_statusMessage.HistoryVidloss));
            _diagnostics.HistoryAlarmMap = Utilities.CreateDisplayString(IPAddress.NetworkToHostOrder((Int32)_statusMessage.HistoryAlarm));
            _diagnostics.PlayStatus = Convert.ToBoolean(_statusMessage.PlayStatus);
            // RecordStatus 1 means recording and 2 means disk full; any other value, including 0,
            // is reported as not recording.
            if (_statusMessage.RecordStatus == 1)
                _diagnostics.RecordingStatus = RecordingStatus.Recording;
            else if (_statusMessage.RecordStatus == 2)
                _diagnostics.RecordingStatus = RecordingStatus.DiskFull;
            else
                _diagnostics.RecordingStatus = RecordingStatus.NotRecording;
            _diagnostics.CamerasInVideoLoss = Utilities.CreateDisplayString(IPAddress.NetworkToHostOrder((Int32)_statusMessage.CurrentVidloss));
            _diagnostics.ConnectedStatus = (ConnectionStatus)(IsConnected ? 1 : 0);
            _diagnostics.CamerasInAlarm = Utilities.CreateDisplayString(IPAddress.NetworkToHostOrder((Int32)_statusMessage.CurrentAlarm));
            // The capacity field is swapped as a 16-bit value and then widened, so only its low 16
            // bits count.
            Int32 DiskCapacity = IPAddress.NetworkToHostOrder((Int16)_statusMessage.DiskCapacity);     
            _diagnostics.IpAddress = _device.Address;
            // Two version bytes become major.minor with a two-digit minor, so bytes 3 and 5 give
            // "3.05".
            _diagnostics.FirmwareVersion = String.Format("{0}.{1:00}", Convert.ToInt16(_statusMessage.PpcSwVer1), Convert.ToInt16(_statusMessage.PpcSwVer2));
            // Six MAC bytes are written as upper-case hex pairs joined by dashes; MacAddr must
            // hold at least six bytes or the indexing throws.
            _diagnostics.MacAddress = String.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}",
              _statusMessage.MacAddr[0], _statusMessage.MacAddr[1], _statusMessage.MacAddr[2], _statusMessage.MacAddr[3], _statusMessage.MacAddr[4], _statusMessage.MacAddr[5]);
            
            // ModelStr is a fixed-size char buffer, so trailing null characters are trimmed before
            // the text is used.
            _diagnostics.ModelName = Utilities.TrimNull(new string(_statusMessage.ModelStr));
            
            // A zero connection count is stored as null rather than 0, so a consumer can tell "not
            // reported" apart from a count.
            if (_statusMessage.NumConnections > 0)
                _diagnostics.NumberOfConnections = (Int32)_statusMessage.NumConnections;
            else
                _diagnostics.NumberOfConnections = null;
            _diagnostics.PowerOnDuration = TimeSpan.FromSeconds(IPAddress.NetworkToHostOrder((Int32)_statusMessage.PoweronDuration));
            _diagnostics.RecordingDuration = TimeSpan.FromSeconds(IPAddress.NetworkToHostOrder((Int32)_statusMessage.RecordDuration));
            _diagnostics.RecordingTimeLeft = TimeSpan.FromSeconds(IPAddress.NetworkToHostOrder((Int32)_statusMessage.RecordTimeleft));
            _diagnostics.SerialNumber = Utilities.TrimNull(new string(_statusMessage.SerialNumStr));
           
            // The high bit of the Hardware byte selects the video standard: any value of 128 or
            // more is PAL and anything lower is NTSC.
            if (_statusMessage.Hardware >= 128)
                _diagnostics.VideoFormat = VideoStandard.Pal;
            else
                _diagnostics.VideoFormat = VideoStandard.Ntsc;
            
            // Bit 0 of the same Hardware byte flags audio hardware, independent of the PAL/NTSC
            // bit, so 0x81 means PAL with audio.
            if ((_statusMessage.Hardware & 0x01) == 0x01)
                _hasAudioHardware = true;
            else
                _hasAudioHardware = false;

            // The seconds are added to the 1960 base, so a value of 86400 gives the day after the
            // base date.
            Int32 seconds = IPAddress.NetworkToHostOrder((Int32)_statusMessage.CurrentTime);
            _diagnostics.DeviceDateTime = baseDate.AddSeconds(seconds);

            // Only one disk is reported. It is created on first use and then updated in place;
            // capacity is the raw value divided by 1024, so 2048 gives 2.0.
            if (_diagnostics.Disks.Count == 0)
                _diagnostics.Disks.Add(new DeviceDiagnostics.Disk());
            DeviceDiagnostics.Disk disk = _diagnostics.Disks[0];
            disk.CapacityTb = DiskCapacity / 1024.0f;
            disk.Name = "Disk 1";
            disk.Health = DiskStatus.Unknown;
           
            this.Device.Model = _diagnostics.ModelName;
            this.Device.FirmwareVersion = _diagnostics.FirmwareVersion;
            // FirmwareDateTime is never set in this method, so the Device keeps its earlier
            // FirmwareDate unless the diagnostics object was created with one.
            if (_diagnostics.FirmwareDateTime.HasValue)
                this.Device.FirmwareDate = _diagnostics.FirmwareDateTime.Value;
            this.Device.SerialNumber = _diagnostics.SerialNumber;
            if (displayDiagnostics)
            {
                FireDiagnosticsRetrieved(_device, _diagnostics);
                DisconnectCommandAndControlSocket();
            }
        }

        //DiskAnalysis----------------------

        public override void DiskAnalysisRetrieve()
        {
            // A second request while an analysis is running is ignored silently, with no event
            // raised.
            if (_diskAnalysisWorker != null && _diskAnalysisWorker.IsBusy) return;

            SearchRequest searchRequest = new SearchRequest();
            
            // A new worker is built for each run, and the completion handler disposes it.
            _diskAnalysisWorker = new BackgroundWorker();
            _diskAnalysisWorker.DoWork += new DoWorkEventHandler(_diskAnalysisWorker_DoWork);
            _diskAnalysisWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_diskAnalysisWorker_RunWorkerCompleted);
            _diskAnalysisWorker.WorkerSupportsCancellation = true;
            _diskAnalysisWorker.RunWorkerAsync(searchRequest);
        }

        /// <summary>
        /// Runs after the worker finishes. It reopens the Dvse gate and reports results, falling
        /// back to an empty list when the worker threw.
        /// </summary>
        private void _diskAnalysisWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The command socket is closed here only when a search worker exists and is idle; if
            // no search worker was ever created, the socket stays open.
            if (_searchWorker != null && !_searchWorker.IsBusy)
            {
                DisconnectCommandAndControlSocket();
            }
            if (_diskAnalysisWorker != null) _diskAnalysisWorker.Dispose();
            // Reopens the live-frame gate for Dvse devices. This also covers the DoWork paths that
            // return before their own Set call.
            if (_device.Type == DeviceType.Dvse) _waitingForLegacyDeviceToProcessCommand.Set();
            if (e.Error != null) FireException(e.Error);
            // When DoWork returns early without setting e.Result, the cast yields null and
            // listeners receive a null list.
            FireDiskAnalysisRetrieved(this.Device, e.Error == null ? e.Result as List<SearchResult> : new List<SearchResult>());
        }

        /// <summary>
        /// Reads the volume table, then for each volume requests its mini header block, splits it
        /// into 32-byte headers, and expands every header for every camera. With 4 cameras and 10
        /// headers in a volume, that volume adds 40 results. Runs on the worker thread and reports
        /// failures through FireException rather than throwing.
        /// </summary>
        public virtual void _diskAnalysisWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<SearchResult> diskAnalysisResults = new List<SearchResult>();

            ConnectOnCommandAndControlSocket(false);
            byte[] data = null;
            byte[] rawVolumeData = null;
            List<LegacyStatus.LegacyMiniHeader> miniHeaders = new List<LegacyStatus.LegacyMiniHeader>();
            
            byte[] volumeInfoRequest = ProtocolRawData.MultiVolumeInfoRequest;

            if (_geSocketCommandAndControl == null)
            {
                FireException(new System.Exception("No socket available."));
                return;
            }

            // Dvse devices first close their playback videos and reconnect, and the volume request
            // is then sent five times in a row. rawVolumeData keeps the data of the last non-null
            // reply.
            if (_device.Type == DeviceType.Dvse)
            {
                int count = 0;
                // The short pause after closing playback gives the device time before the command
                // socket is reopened.
                CloseAllDvsePlaybackVideos();
                Thread.Sleep(250);
                ConnectOnCommandAndControlSocket(false);
                if (_geSocketCommandAndControl == null)
                {
                    FireException(new System.Exception("No socket available."));
                    return;
                }
                // This gate stays closed for the whole Dvse analysis, which stalls the live frame
                // handlers. It is reopened when the analysis completes, including early returns.
                _waitingForLegacyDeviceToProcessCommand.Reset();
                do
                {
                    data = _geSocketCommandAndControl.SendSync(volumeInfoRequest); 
                    count++;
                    SocketMessage message = Utilities.CreateSocketMessage(data);
                    if (message != null)
                    {
                        rawVolumeData = message.MessageData;
                    }
                }
                while (count < 5);
            }
            else
            {
                data = _geSocketCommandAndControl.SendSync(volumeInfoRequest);
                SocketMessage message = Utilities.CreateSocketMessage(data);
                if (message != null)
                {
                    rawVolumeData = message.MessageData;
                }
            }
            // No usable volume reply at all: an empty result is returned and an exception event is
            // raised, but the worker still completes normally.
            if (rawVolumeData == null)
            {
                e.Result = new List<SearchResult>();
                FireException(new System.Exception("Volume information not received from device."));
                return;
            }
            DiskAnalysisStorageSummary storageSummary = null;
            // An empty payload leaves storageSummary null, so the result list stays empty.
            if (rawVolumeData.Length != 0)
            {
                storageSummary = FillVolumeSummary(rawVolumeData);
            }
            if (storageSummary != null && storageSummary.TotalVolumes > 0)
            {
                for (int i = 0; i < storageSummary.TotalVolumes; i++)
                {
                    // Volume numbers are sent as a single byte taken from the loop index.
                    byte[] clipRequest = ProtocolRawData.MultiVolumeMiniheaderBlockRequest((byte)i);
                    if (_geSocketCommandAndControl == null)
                    {
                        FireException(new System.Exception("No socket available."));
                        return;
                    }
                    data = _geSocketCommandAndControl.SendSync(clipRequest);
                    if (data == null)
                    {
                        FireException(new System.Exception("No response for clips received from device"));
                        return;
                    }
                    // The reply is unwrapped to its data part and then replaces the volume table
                    // buffer, which is no longer needed.
                    rawVolumeData = Utilities.CreateSocketMessage(data).MessageData;

                    if (rawVolumeData.Length != 0)
                    {
                        // Headers are 32 bytes apiece; FillClipHeader returns null for entries it
                        // rejects, and those are skipped.
                        for (int location = 0; location <= rawVolumeData.Length - 1; location += 32)
                        {
                            LegacyStatus.LegacyMiniHeader miniHeader = Utilities.FillClipHeader(rawVolumeData, location, _device, (byte)i);
                            if (miniHeader != null)
                            {
                                miniHeaders.Add(miniHeader);
                            }
                        }
                    }

                    // The camera loop is the outer one, so results are grouped by camera and then
                    // by header order.
                    for (byte cameraNumber = 0; cameraNumber < this.Device.Cameras.Count; cameraNumber++)
                    {
                        for (int x = 0; x < miniHeaders.Count; x++)
                        {
                            diskAnalysisResults.Add(Utilities.ExtractCameraEventsInfo(miniHeaders[x], cameraNumber));
                        }
                    }
                    // Cleared per volume, so headers are never counted twice across volumes.
                    miniHeaders.Clear();
                }
            }

            if (_device.Type == DeviceType.Dvse)
            {
                _waitingForLegacyDeviceToProcessCommand.Set();
            }
           
            e.Result = diskAnalysisResults;
        }

        public override void DiskAnalysisAbort()
        {
            base.DiskAnalysisAbort();
        }

        /// <summary>
        /// Builds a summary from the volume table: one 12-byte record per volume, followed by one
        /// trailing byte that the count leaves out. For example, 25 bytes give (25 - 1) / 12 = 2
        /// volumes.
        /// </summary>
        private DiskAnalysisStorageSummary FillVolumeSummary(byte[] data)
        {
            int num = 0;
            try
            {
                DiskAnalysisStorageSummary storageSummary = new DiskAnalysisStorageSummary();

                // The count is cast to byte before it is stored in TotalVolumes.
                num = (byte)((data.Length - 1) / LOCAL_PLAYBACK_TEXTHEADER_DATASIZE);
                storageSummary.TotalVolumes = num;
                storageSummary.VideoFormat = SymEnums.VideoType.WAVELET;

                VolumeSummary[] voulmeSummary = null;

                // Per-volume details are built only for 1 to 64 volumes. Outside that range
                // VolumesSummary stays null, while TotalVolumes still holds the computed count.
                if (num > 0 & num < 65)
                {
                    voulmeSummary = new VolumeSummary[num];

                    for (int i = 0; i <= num - 1; i++)
                    {
                        voulmeSummary[i] = new VolumeSummary();
                        voulmeSummary[i].VolumeNumber = i;
                        voulmeSummary[i].VideoBlocks = Utilities.ConvertBytesToLong(data, i * LOCAL_PLAYBACK_TEXTHEADER_DATASIZE, 4);
                        long start = Utilities.ConvertBytesToLong(data, i * LOCAL_PLAYBACK_TEXTHEADER_DATASIZE + 4, 4);
                        long end = Utilities.ConvertBytesToLong(data, i * LOCAL_PLAYBACK_TEXTHEADER_DATASIZE + 8, 4);
                        // A time range is recorded only when both the start and end values are
                        // non-zero; otherwise IsTimeRangeAvailable keeps its default.
                        if (start > 0 && end > 0)
                        {
                            voulmeSummary[i].IsTimeRangeAvailable = true;
                            voulmeSummary[i].MostRecentDateTimeStamp = Utilities.DateAddCustom(end);
                            voulmeSummary[i].OldestDateTimeStamp = Utilities.DateAddCustom(start);
                        }
                        // TotalVideoBlocks sums the block counts of all parsed volumes.
                        storageSummary.TotalVideoBlocks = storageSummary.TotalVideoBlocks + voulmeSummary[i].VideoBlocks;
                    }
                }
                storageSummary.VolumesSummary = voulmeSummary;
                return storageSummary;
            }
            catch (Exception ex)
            {
                // Any parsing error is rethrown wrapped, with the original as the inner exception.
                throw new Exception("LoadVolumeInfo: ", ex);
            }
        }

        #endregion

        #region Driver Lifetime Methods

        /// <summary>
        /// Opens the live socket and completes the connection handshake. If a live socket already
        /// exists, it returns true without checking it. A failed or missing handshake reply tears
        /// the socket down and returns false.
        /// </summary>
        protected bool ConnectOnLiveVideoSocket()
        {
            string address = ResolveDeviceAddress(this.Device.Address);

            if (_geSocketLiveVideoControl == null)
            {
                FireLogInfo("Opening Live Socket Connection");
                _geSocketLiveVideoControl = new GeSocketCommandAndControl();

                // Handlers are attached before Connect so that no early message or disconnect is
                // missed.
                _geSocketLiveVideoControl.MessageReceived += new GeSocketCommandAndControl.MessageHandler(_geSocketLiveVideoControl_MessageReceived);
                _geSocketLiveVideoControl.Exception += new GeSocketCommandAndControl.ExceptionHandler(_geSocketLiveVideoControl_Exception);
                _geSocketLiveVideoControl.Disconnected += _geSocketLiveVideoControl_Disconnected;
                _geSocketLiveVideoControl.Connect(address, this.Device.Port);

                // Send the connection request message and wait for the connection response.
                byte[] connectionRequest = Utilities.ConnectionRequestofSpecificPriorityAndType(10, Utilities.EncodePassword(this.Device.Password));
                // The request carries priority 10 and the encoded device password. SendSync blocks
                // until the reply arrives, and that reply is checked by
                // ProcessLiveVideoHandshakingMessage.
                SocketMessage responseMsg = Utilities.CreateSocketMessage(_geSocketLiveVideoControl.SendSync(connectionRequest));

                if (responseMsg == null || ProcessLiveVideoHandshakingMessage(responseMsg) == false)
                {
                    // A socket connection is not vaild in this app if the handshaking has not completed successfully.
                    DisconnectLiveVideoSocket();
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Losing the live socket is treated as losing the whole device, so everything is shut
        /// down.
        /// </summary>
        protected void _geSocketLiveVideoControl_Disconnected()
        {
            ShutDownAll();
        }

        /// <summary>
        /// Closes playback and every open camera video first, then all three sockets and the sync
        /// link, and finally marks the device disconnected. Video close events are raised before
        /// the socket disconnect events.
        /// </summary>
        private void ShutDownAll()
        {
            ClosePlaybackProcessor();
            foreach (CameraData cameraData in _cameraData.Values)
            {
                if (cameraData.HasVideo)
                {
                    SetVideoState(cameraData.Video, VideoState.Closed);
                    cameraData.IsLive = false;
                    // The renderer is cleared, disposed and set to null, so a later video open
                    // must create a new one.
                    if (cameraData.VideoRenderer != null)
                    {
                        cameraData.VideoRenderer.ClearScreen();
                        cameraData.VideoRenderer.Dispose();
                        cameraData.VideoRenderer = null;
                    }
                    FireVideoClosed(cameraData.Video, ConnectionType.All);
                }
            }

            _legacyDeviceLiveState = VideoState.Closed;
            _legacyDevicePlaybackState = VideoState.Closed;
            DisconnectLiveVideoSocket();
            DisconnectPlaybackVideoSocket();
            DisconnectCommandAndControlSocket();
            DisconnectSync();
            _device.IsConnected = false;
        }

        /// <summary>
        /// Stops the live connection timer and disconnects. The socket-disconnected event is raised
        /// only when a live socket was actually open, so calling this twice raises it once.
        /// </summary>
        protected void DisconnectLiveVideoSocket()
        {

            UpdateLiveVideoConnectionTimer(false);

            if (_geSocketLiveVideoControl != null)
            {
                FireLogInfo("Closing Live Socket Connection");
                _geSocketLiveVideoControl.MessageReceived -= new GeSocketCommandAndControl.MessageHandler(_geSocketLiveVideoControl_MessageReceived);

                _geSocketLiveVideoControl.Disconnect();
                // Set to null before the live state is marked closed; any live parser still
                // running sees the null and returns without sending.
                _geSocketLiveVideoControl = null;
                _legacyDeviceLiveState = VideoState.Closed;
                FireDeviceDisconnected(this, ConnectionType.Live);
            }
        }

        /// <summary>
        /// Process the response received from the device as a result of making a live or playback connection request.
        /// </summary>
        /// <param name="message"></param>
        /// <returns>true if the connection has  been accepted; otherwise, false</returns>
        private bool ProcessLiveVideoHandshakingMessage(SocketMessage message)
        {
            byte[] data = message.MessageData;
            // The first data byte is the status code: 0 means the connection limit was reached, 2
            // means a bad password, and any other value is accepted.
            byte status = data[0];
            byte currentPriority = data[1];
            byte currentCommandAndControlType = data[2];

            switch (status)                //process status
            {
                case 0:
                    FireException(new System.Exception("Live video connection was rejected by the device.  The device has reached it's maximum connection limit."));
                    return false;
                case 2:
                    FireException(new System.Exception("Live video connection was rejected by the device.  An invalid password was provided."));
                    return false;
                default:
                    break;
            }
            return true;
        }

        public void _geSocketLiveVideoControl_Exception(Exception ex)
        {
            FireException(new System.Exception(ex.Message.ToString()));
        }

        /// <summary>
        /// Returns the camera number inside a live frame, or -1 for frames shorter than 33 bytes.
        /// The offset depends on the device type and on marker bytes of 0xFF: CS and CD layouts are
        /// told apart by bytes 9 to 12, and STH and ST layouts by bytes 30 to 32. Dsr devices
        /// always report camera 0.
        /// </summary>
        protected Int32 GetCameraNumber(byte[] videoData)
        {
            try
            {
                if (videoData.Length < 33)
                {
                    FireException(new System.Exception("Bad videoData Length"));
                    return -1;
                }
                if (this.Device.Type == DeviceType.DvmreCsCd) // This is either a CS or CD, need to parse it differently
                {
                    if (videoData[9] == 0xFF && videoData[10] == 0xFF && videoData[11] == 0xFF && videoData[12] == 0xFF) // This is a CS, not a CD
                        return Utilities.ConvertBytesToInt(videoData, 19, 2); // Just return the camera number
                    else // This is a CD                      
                        return Utilities.ConvertBytesToInt(videoData, 21, 2); // Just return the camera number
                }
                else if (this.Device.Type == DeviceType.Dsr)
                {
                    return 0;
                }
                else // This is not a CS or a CD, continue as normal
                {
                    if (videoData[30] == 0xFF && videoData[31] == 0xFF && videoData[32] == 0xFF) // This is an STH, not an ST
                        return Utilities.ConvertBytesToInt(videoData, 28, 2); // Just return the camera number
                    else // This is an ST
                        return Utilities.ConvertBytesToInt(videoData, 32, 2); // Just return the camera number  
                }
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Error in GetCameraNumber.", ex);
            }
        }

        /// <summary>
        /// Handles a standard wavelet frame. Dsr frames are drawn at once and the next image is
        /// requested. ST frames are only stored, and an audio request is sent instead; the stored
        /// frame is drawn later by ParseLegacyAudioStream. Any error is rethrown wrapped, and the
        /// message handler turns it into an exception event.
        /// </summary>
        public virtual void ParseLegacyLiveVideoStream(byte[] videoData)
        {
            try
            {
                // Blocks for up to 55 seconds while a Dvse disk analysis holds the gate. After the
                // timeout it carries on even if the gate is still closed.
                _waitingForLegacyDeviceToProcessCommand.WaitOne(TimeSpan.FromSeconds(55));
                byte[] sendNextPrev = null;
                //Connection has been closed no need to process remaining frames
                if (_geSocketLiveVideoControl == null)
                {
                    return;
                }
                //Interrupt timer if enabled
                if (_noLiveWaveletFoundTimer != null)
                {
                    _noLiveWaveletFoundTimer.Enabled = false;
                    _noLiveWaveletFoundTimer.Dispose();
                    _noLiveWaveletFoundTimer = null;
                    _startTimer = false;
                }
                int cameraNumber = GetCameraNumber(videoData);
                // Numbers above the camera count and negative numbers from short frames are
                // dropped without requesting another frame.
                if (cameraNumber > _cameraData.Count)
                {
                    return;
                }
                //Invalid video coming from STS.
                if (cameraNumber < 0)
                {
                    return;
                }
                CameraData cameraData = GetCameraData(cameraNumber);

                if (cameraData.Video == null || cameraData.Video.State == VideoState.Closed)
                {
                    return;
                }

                // Held reset while this frame is handled and set again only after the next request
                // has been sent. Early returns leave it reset.
                cameraData.PlaybackVideoProcessing.Reset();

                if (_device.Type == DeviceType.Dsr)
                {
                    if (cameraData.HasVideo)
                    {
                        if (cameraData.Video.State == VideoState.Live || cameraData.Video.State == VideoState.RecordingLocally)
                        {
                            cameraData.VideoRenderer.ProcessWaveletData(videoData, videoData.Length, 30);
                        }
                    }
                    // Speed 0 is not used here; the current live speed goes into the request.
                    sendNextPrev = ProtocolRawData.SendNextPreviousWaveletImage(100, 0, _legacyDeviceLiveSpeed);
                }
                else //Might be ST
                {
                    //We still need to wait for the Stream2 to send an audio response message before requesting the next Scan
                    //Setting these local variables enables the alarms raised earlier to be displayed, 
                    //but without drawing next frames, which otherwise cause GDI leak
                    if (cameraData.HasVideo)
                    {
                        if (cameraData.Video.State == VideoState.Live || cameraData.Video.State == VideoState.RecordingLocally)
                        {
                            _legacyLiveVideoData = videoData;
                            _legacyLiveCameraData = cameraData;
                        }
                    }
                    // send audio response for ST to get next frame (9/3/14) 
                    // there is no audio for STS, but we don't know that at this point
                    sendNextPrev = ProtocolRawData.LegacyAudioRequestCommand((byte)cameraData.Video.Camera.Number, 0 ,0);
                }
                // If the connection closed while the frame was being handled, nothing is sent and
                // the pull loop ends.
                if (sendNextPrev == null)
                {
                    return;
                }
                if (_geSocketLiveVideoControl == null)
                {
                    return;
                }
                _geSocketLiveVideoControl.Send(sendNextPrev);
                cameraData.PlaybackVideoProcessing.Set();
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Error in ParseLegacyLiveVideoStream.", ex);
            }

        }

        // process ST StreamB message that includes audio and ImagePts (9/3/14)
        private void ParseLegacyAudioStream(byte[] audioResponseMessage)
        {
            _waitingForLegacyDeviceToProcessCommand.WaitOne(TimeSpan.FromSeconds(55));
            try
            {
                CameraData cameraData = _legacyLiveCameraData;
                // A paused camera skips drawing, but the next-image request below is still sent,
                // so the frame loop keeps running.
                if (cameraData != null && cameraData.HasVideo && cameraData.Video.State != VideoState.LivePaused)
                {
                    // draw video data frame in triplex audio/video packet as normal
                    cameraData.VideoRenderer.ProcessWaveletData(_legacyLiveVideoData, _legacyLiveVideoData.Length, 30);
                    
                    cameraData.VideoRenderer.SetAudioEnabled(cameraData.Video.IsAudioInputEnabled);
                    
                    // if the triplex audio/video packet has audio
                    if (audioResponseMessage.Length > 11)
                    {
                        // byte array of audio response message without header information
                        int length = audioResponseMessage.Length - 11;
                        byte[] data = new byte[length];
                        Buffer.BlockCopy(audioResponseMessage, 11, data, 0, data.Length);
                        // draw audio data in parsed triplex audio/video packet
                        cameraData.VideoRenderer.ProcessWaveletAudioData(data, data.Length, 30);
                    }                
                }
                //setting connection to null with timing issues
                if (_geSocketLiveVideoControl == null)
                {
                    return;
                }
                byte[] sendNextPrev = ProtocolRawData.SendNextPreviousWaveletImage(100, 0, _legacyDeviceLiveSpeed);
                _geSocketLiveVideoControl.Send(sendNextPrev);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Error in ParseLegacyAudioStream.", ex);
            }
        }
        
        /// <summary>
        /// Handles CS/CD wavelet frames in the same way as the Dsr path: draw if the camera is live
        /// or recording, then request the next frame with the CS/CD form of the request.
        /// </summary>
        private void ParseLegacyCsCdLiveVideoStream(byte[] videoData)
        {
            _waitingForLegacyDeviceToProcessCommand.WaitOne(TimeSpan.FromSeconds(55));

            //Connection has been closed no need to process remaining frames
            if (_geSocketLiveVideoControl == null)
            {
                return;
            }

            //Interrupt timer if enabled
            if (_noLiveWaveletFoundTimer != null)
            {
                _noLiveWaveletFoundTimer.Enabled = false;
                _noLiveWaveletFoundTimer.Dispose();
                _noLiveWaveletFoundTimer = null;
                _startTimer = false;
            }

            int cameraNumber = GetCameraNumber(videoData);

            // Numbers above the camera count and negative numbers from short frames are dropped
            // without requesting another frame.
            if (cameraNumber > _cameraData.Count)
            {
                return;
            }
            
            //Invalid video coming from STS.
            if (cameraNumber < 0)
            {
                return;
            }

            CameraData cameraData = GetCameraData(cameraNumber);

            // Frames for closed or unopened videos are dropped, and no next-frame request is sent
            // for them.
            if (cameraData.Video == null || cameraData.Video.State == VideoState.Closed)
            {
                return;
            }

            if (cameraData.HasVideo)
            {
                if (cameraData.Video.State == VideoState.Live || cameraData.Video.State == VideoState.RecordingLocally)
                {
                    cameraData.VideoRenderer.ProcessWaveletData(videoData, videoData.Length, 30);
                }
            }

            //setting connection to null with timing issues
            if (_geSocketLiveVideoControl == null)
            {
                return;
            }

            byte[] sendNextPrev = ProtocolRawData.SendNextPreviousWaveletCsCdImage(100, 0, _legacyDeviceLiveSpeed);
            _geSocketLiveVideoControl.Send(sendNextPrev);
        }

        /// <summary>
        /// Handles the 16-channel CD frame type. The body matches ParseLegacyCsCdLiveVideoStream,
        /// including use of the CS/CD next-image request.
        /// </summary>
        private void ParseLegacy16CdLiveVideoStream(byte[] videoData)
        {
            _waitingForLegacyDeviceToProcessCommand.WaitOne(TimeSpan.FromSeconds(55));

            //Connection has been closed no need to process remaining frames
            if (_geSocketLiveVideoControl == null)
            {
                return;
            }

            //Interrupt timer if enabled
            if (_noLiveWaveletFoundTimer != null)
            {
                _noLiveWaveletFoundTimer.Enabled = false;
                _noLiveWaveletFoundTimer.Dispose();
                _noLiveWaveletFoundTimer = null;
                _startTimer = false;
            }

            int cameraNumber = GetCameraNumber(videoData);

            // Numbers above the camera count and negative numbers from short frames are dropped
            // without requesting another frame.
            if (cameraNumber > _cameraData.Count)
            {
                return;
            }

            //Invalid video coming from STS.
            if (cameraNumber < 0)
            {
                return;
            }

            CameraData cameraData = GetCameraData(cameraNumber);

            // Frames for closed or unopened videos are dropped, and no next-frame request is sent
            // for them.
            if (cameraData.Video == null || cameraData.Video.State == VideoState.Closed)
            {
                return;
            }

            if (cameraData.HasVideo)
            {
                if (cameraData.Video.State == VideoState.Live || cameraData.Video.State == VideoState.RecordingLocally)
                {
                    cameraData.VideoRenderer.ProcessWaveletData(videoData, videoData.Length, 30);
                }
            }

            //setting connection to null with timing issues
            if (_geSocketLiveVideoControl == null)
            {
                return;
            }
            byte[] sendNextPrev = ProtocolRawData.SendNextPreviousWaveletCsCdImage(100, 0, _legacyDeviceLiveSpeed);
            _geSocketLiveVideoControl.Send(sendNextPrev);
        }


        /// <summary>
        /// Entry point for every live socket message. It unwraps the header, routes by class and
        /// type, and ignores unknown combinations. Any exception from a parser is reported through
        /// FireException with the sender's endpoint, so one bad frame does not escape the socket
        /// callback.
        /// </summary>
        public void _geSocketLiveVideoControl_MessageReceived(IPEndPoint remoteEndPoint, byte[] bytes)
        {
            try
            {
                //begin parsing...
                SocketMessage message = Utilities.CreateSocketMessage(bytes);
                
                // Data that CreateSocketMessage cannot turn into a message is dropped.
                if (message == null)
                {
                    return;
                }

                if (message.MessageClass == 0x66 && message.MessageType == 0x01)
                {
                    // DVMRE_CRYPT ACTIVE_COMMAND_REQ_TYPE_NORMAL
                    return;
                }
                if (message.MessageClass == 0x69 && message.MessageType == 0x00)
                {
                    // DVMRE_CRYPT ENCRYPTION_SYSTEM_CONFIRM_HANDSHAKE_RESP
                    ProcessLiveVideoHandshakingMessage(message);
                }
                else if (message.MessageClass == 0x65 && message.MessageType == 0x66)
                {
                    // DVMRE_TYPE_WAVELET_IMAGE
                    ParseLegacyLiveVideoStream(message.MessageData);
                    return;
                }
                else if (message.MessageClass == 0x65 && message.MessageType == 0x64)
                {
                    // DVMRE_TYPE_WAVELET_CD_IMAGE
                    ParseLegacyCsCdLiveVideoStream(message.MessageData);
                    return;

                }
                else if (message.MessageClass == 0x65 && message.MessageType == 0x00)
                {
                    // DVMRE_TYPE_WAVELET_16CD_IMAGE
                    ParseLegacy16CdLiveVideoStream(message.MessageData);
                    return;

                }
                else if (message.MessageClass == 0x66 && message.MessageType == 0x00)
                {
                    // DVMRE_TYPE_NO_WAVELET_RESPONSE
                    ProcessNoLiveWaveletFoundMessage();
                    return;
                }
                else if (message.MessageClass == 0x6F && message.MessageType == 0x00)
                {
                    // VW_COMMAND_CLASS_AUDIO VW_TYPE_RESPONSE_NORMAL
                    ParseLegacyAudioStream(bytes);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                FireException(new Exception(string.Format("Exception in legacy live video MessageReceived event handler for device {0}:{1}. {2}", remoteEndPoint.Address.ToString(), remoteEndPoint.Port.ToString(), ex.Message), ex));
            }
        }

        /// <summary>
        /// Handles the device's "no image" reply. If a live camera that has a video time is found,
        /// its screen is cleared, a video-loss indicator is raised, and a single 5-second retry
        /// timer is started. Only the first matching camera is cleared. A timer that already exists
        /// is left running rather than restarted.
        /// </summary>
        protected virtual void ProcessNoLiveWaveletFoundMessage()
        {
            if (_geSocketLiveVideoControl == null)
            {
                return;
            }
            foreach (CameraData cameraData in _cameraData.Values)
            {
                if (cameraData.HasVideo && cameraData.IsLive && VideoGetTime(cameraData.Video) != DateTime.MinValue)
                {
                    cameraData.VideoRenderer.ClearScreen();       
                    FireVideoIndicatorChanged(cameraData.Video, VideoIndicator.VideoLoss);
                    _startTimer = true;
                    break;
                }
            }

            if (!_startTimer)
            {
                return;
            }

            if (_noLiveWaveletFoundTimer != null)
            {
                return;
            }

            _noLiveWaveletFoundTimer = new Timer();
            _noLiveWaveletFoundTimer.Elapsed += new ElapsedEventHandler(_noWaveletFoundTimer_Elapsed);
            // The timer keeps its default AutoReset, so it fires every 5 seconds until a live
            // parser disposes it when a frame arrives.
            _noLiveWaveletFoundTimer.Interval = 5000;
            _noLiveWaveletFoundTimer.Enabled = true;
        }

        /// <summary>
        /// Asks again for a frame at speed 0 while no video is coming. CS/CD devices also get the
        /// same request on the command socket, without waiting for a reply.
        /// </summary>
        private void _noWaveletFoundTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (_geSocketLiveVideoControl == null)
            {
                return;
            }

            if (this.Device.Type == DeviceType.DvmreCsCd)
            {
                byte[] sendNextCsCd = ProtocolRawData.SendNextPreviousWaveletCsCdImage(100, 0, 0);
                _geSocketLiveVideoControl.Send(sendNextCsCd);
                if (_geSocketCommandAndControl == null)
                {
                    return;
                }
                _geSocketCommandAndControl.SendAndDontWaitForResponse(sendNextCsCd);
            }
            else
            {
                byte[] sendNextPrev = ProtocolRawData.SendNextPreviousWaveletImage(100, 0, 0);
                _geSocketLiveVideoControl.Send(sendNextPrev);
            }
        }

        /// <summary>
        /// Strips the 8-byte header and returns the message body. The header holds the class at
        /// byte 2, the type at byte 3 and the body length in bytes 4 to 7. For example, a 20-byte
        /// message that declares 12 returns bytes 8 to 19. A declared length that is negative or
        /// larger than the received body throws ArgumentException. The class and type are read but
        /// not returned.
        /// </summary>
        public byte[] RemoveMessageHeader(byte[] bytes)
        {
            if (bytes == null || bytes.Length < 8)
            {
                throw new ArgumentException("Message is shorter than its header.", "bytes");
            }
            long messageLength = Utilities.ConvertBytesToLong(bytes, 4, 4);
            if (messageLength < 0 || messageLength > bytes.Length - 8)
            {
                throw new ArgumentException("Message length exceeds the received data.", "bytes");
            }
            SocketMessage messageBody = new SocketMessage();
            messageBody.MessageClass = bytes[2];
            messageBody.MessageType = bytes[3];
            messageBody.MessageData = new byte[(Int32)messageLength];
            //Copies the datalength read from message header to the packet and gets rid of the message header
            System.Array.Copy(bytes, 8, messageBody.MessageData, 0, (Int32)messageLength);
            return messageBody.MessageData;

        }

        /// <summary>
        /// True only when the camera behind this video has a video assigned and is flagged live by
        /// ShutDownAll and the open code.
        /// </summary>
        public override bool IsLive(Video video)
        {
            CameraData cameraData = GetCameraData(video);
            if (cameraData.Video == null)
                return false;
            else if (cameraData.IsLive)
                return true;
            else
                return false;
        }
        #endregion

    }
}
