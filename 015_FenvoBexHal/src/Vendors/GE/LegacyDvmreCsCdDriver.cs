/*
 * Connects to a legacy recorder and serves disk analysis, export and live viewing for it, with
 * export passed on to inherited playback routines. The constructor fills the device's capability
 * table and adds one camera-data entry per camera. Each operation first calls
 * ConnectOnCommandAndControlSocket, which opens the socket and does a password handshake only when
 * none is open yet. The disk-analysis worker requests a block of 32-byte clip headers, retries
 * until they arrive, expands them per camera and disconnects. LiveVideoShow shares the driver's
 * live-state and socket fields: it opens the live socket when the recorder is idle, attaches a
 * renderer, then requests the first image and starts a stream checker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Handles communication with a DVMRE_CSCD Legacy device.
    /// </summary>
    public class LegacyDvmreCsCdDriver : LegacyDriver
    {
        #region Public Properties

        /// <summary>
        /// Gets the Device Type
        /// </summary>
        public const DeviceType Type = DeviceType.DvmreCsCd;
        #endregion

        #region AsyncWorker
        /// <summary>
        /// Result is a list with one entry per camera per parsed header, in camera-major order:
        /// with 4 cameras and 10 headers, e.Result holds 40 entries, the first 10 for camera 0.
        /// </summary>
        public override void _diskAnalysisWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<SearchResult> returnValue = new List<SearchResult>();
            // Need to connect on Command/Control socket first
            ConnectOnCommandAndControlSocket(false);

            // The reset event stays unset through the header request and retries and is set again
            // only after the reply has been parsed.
            _waitingForLegacyDeviceToProcessCommand.Reset();

            // Any open playback videos are closed before the header request is sent on the command
            // socket.
            if (this.GESocketPlaybackVideoControl != null)
            {
                CloseAllPlaybackVideos();
            }

            List<LegacyStatus.LegacyMiniHeader> miniHeaders = new List<LegacyStatus.LegacyMiniHeader>();

            byte[] messageData = null;

            if (_geSocketCommandAndControl == null)
            {
                FireException(new Exception("No socket available"));
            }

            SocketMessage socketMessageResponse;

            // The same request bytes are reused for every retry below.
            byte[] sendData = ProtocolRawData.MiniHeaderBlockRequest;

            socketMessageResponse = Utilities.CreateSocketMessage(_geSocketCommandAndControl.SendSync(sendData));
            messageData = socketMessageResponse.MessageData;

            if (messageData == null)
            {
                // Retries the same request every 700 ms with no retry limit, so this worker blocks
                // until the recorder answers with data or the worker is cancelled. The reset event
                // stays unset for the whole wait.
                do
                {
                    Thread.Sleep(700);
                    socketMessageResponse = Utilities.CreateSocketMessage(_geSocketCommandAndControl.SendSync(sendData));
                    messageData = socketMessageResponse.MessageData;
                } while (messageData == null && !((BackgroundWorker)sender).CancellationPending);
            }

            
            // The reply is read as consecutive 32-byte records; a 96-byte reply gives offsets 0,
            // 32 and 64. Records for which FillClipHeader returns null are skipped.
            if (messageData != null && messageData.Length > 0)
            {
                for (int i = 0; i <= messageData.Length - 1; i = i + 32)
                {
                    LegacyStatus.LegacyMiniHeader mh = Utilities.FillClipHeader(messageData, i, _device, 0);
                    if (mh != null)
                        miniHeaders.Add(mh);
                }
            }
            else
            {
                // A missing or zero-length reply, including one left after cancellation, is
                // reported through FireException and the worker returns without setting e.Result.
                FireException(new Exception("Volume information not received from device."));
                return;
            }

            _waitingForLegacyDeviceToProcessCommand.Set();


            // The loop counter is a byte and is passed as the camera index to
            // ExtractCameraEventsInfo for every header.
            for (byte i = 0; i < Device.Cameras.Count; i++)
            {
                for (int j = 0; j < miniHeaders.Count; j++)
                {
                    returnValue.Add(Utilities.ExtractCameraEventsInfo(miniHeaders[j], i));
                }
            }

            miniHeaders.Clear();
            
            // The command socket is closed before the result is published, so each disk analysis
            // opens its own connection.
            DisconnectCommandAndControlSocket();

            e.Result = returnValue;
        }

        #endregion

        #region Export

        /// <summary>
        /// Export goes straight to the inherited playback export with the same arguments.
        /// </summary>
        public override void ExportVideo(Video[] videos, string filePath, DateTime videoStartTime, DateTime videoEndTime)
        {
            ExportPlaybackVideo(videos, filePath, videoStartTime, videoEndTime);
        }

        /// <summary>
        /// Abort is likewise handed to the inherited playback abort.
        /// </summary>
        public override void ExportVideoAbort(Video[] videos)
        {
            ExportPlaybackVideoAbort(videos);
        }

        #endregion

        #region LiveVideoShow

        /// <summary>
        /// A live-paused video only has its state switched back to Live and reports LiveResume,
        /// with no socket traffic. Otherwise the live socket is set up if the recorder is idle, a
        /// renderer is attached or the stream switched to live, and, when the recorder was idle,
        /// the first image is requested before LiveShow completes.
        /// </summary>
        public override void LiveVideoShow(Video video)
        {
            ConnectOnCommandAndControlSocket(false);

            byte[] sendData;

            // Retrieve camata for given Video
            CameraData cameraData = GetCameraData(video);
            cameraData.Video = video;
            _isInstantReplay = false;
            UpdateLiveVideoConnectionTimer(false);
            // If the Video is Live and Paused

            if (IsLive(video))
            {
                // Resuming from pause needs no new request; the stream is still flowing and only
                // the state and completion event change.
                if (cameraData.Video.State == VideoState.LivePaused)
                {
                    if (_geSocketLiveVideoControl == null)
                    {
                        FireCommandVideoFailed(video, Command.LiveShow, "Live socket not available.");
                        FireException(new Exception("Live socket not available. LiveVideoShow()"));
                    }

                    // Resume liveplay
                    SetVideoState(video, VideoState.Live);
                    FireCommandVideoCompleted(video, Command.LiveResume);
                    return;
                }
            }
             
            // If the DVR is completely idle
            if (_legacyDeviceLiveState == VideoState.Closed)
            {
                // Connect on Live Video Socket
                try
                {
                    // Setup happens only when no live socket exists; if ConnectOnLiveVideoSocket
                    // returns false the method ends without firing any event. Each setup command
                    // goes to both the live and the command socket without waiting for a reply.
                    if (_geSocketLiveVideoControl == null)
                    {
                        if (!ConnectOnLiveVideoSocket())
                        {
                            return;
                        }

                        sendData = ProtocolRawData.EnterLiveLookInMode;
                        _geSocketLiveVideoControl.SendAndDontWaitForResponse(sendData);
                        _geSocketCommandAndControl.SendAndDontWaitForResponse(sendData);
                        // Image quality is set with argument 0 right after entering live look-in
                        // mode.
                        sendData = ProtocolRawData.SetImagePlaybackQuality(0);
                        _geSocketLiveVideoControl.SendAndDontWaitForResponse(sendData);
                        _geSocketCommandAndControl.SendAndDontWaitForResponse(sendData);
                    }
                }
                catch (Exception e)
                {
                    FireCommandVideoFailed(video, Command.LiveShow, e.Message.ToString());
                    FireException(new Exception("Failed to connect.", e));
                    return;
                }

            }

            // Configure a video renderer
            if (cameraData.VideoRenderer == null)
            {
                // Create an event handler
                if (cameraData.EventHandlerControl == null)
                {
                    // The event handler control is created once per camera entry and reused; its
                    // window handle is given to the renderer.
                    cameraData.EventHandlerControl = new LegacyEventHandlerControl(this, cameraData.Video);
                }

                // First show for this video: the renderer is created, the entry is marked live,
                // and the multiscreen camera mask from GetActiveCameraMask(true) is sent to both
                // sockets.
                cameraData.VideoRenderer = new VideoRenderer(cameraData.Video.DisplayHandle, cameraData.EventHandlerControl.Handle);
                cameraData.IsLive = true;
                SetVideoState(video, VideoState.Live);

                sendData = ProtocolRawData.MultiscreenDisplayCameras(GetActiveCameraMask(true));
                _geSocketLiveVideoControl.SendAndDontWaitForResponse(sendData);
                _geSocketCommandAndControl.SendAndDontWaitForResponse(sendData);
            }
            else if (!cameraData.IsLive)
            {
                // If video renderer is already available for given Video then switch stream to live 
                PerformSwitchStream(video, true);
            }
            else
            {
                // A video that already has a live renderer returns here, so no completion event
                // fires and no new stream checker starts.
                return;
            }

            if (_legacyDeviceLiveState == VideoState.Closed)
            {
                if (_geSocketLiveVideoControl == null)
                {
                    FireCommandVideoFailed(video, Command.LiveShow, "Live socket not available.");
                    FireException(new Exception("Live socket not available. LiveVideoShow()"));
                }
                // The state is set to Live before the request so that the reply check below can
                // set it back to Closed.
                _legacyDeviceLiveState = VideoState.Live;
                sendData = ProtocolRawData.SendNextPreviousWaveletCsCdImage(100, 0, _legacyDeviceLiveSpeed);
                SocketMessage socketMessageResponse = Utilities.CreateSocketMessage(_geSocketLiveVideoControl.SendSync(sendData));
                if (socketMessageResponse.MessageClass == 0x66 && socketMessageResponse.MessageType == 0x00)
                {
                    // Camera is Disconnected/Uninstalled
                    _legacyDeviceLiveState = VideoState.Closed;
                    // Adds the bit for this camera number to the failed-stream mask; camera 3 adds
                    // 2^3 = 8.
                    subtractMaskForFailedStream += (int)Math.Pow(2, video.Camera.Number);
                }
                else
                {
                    // On a good reply the driver waits shortestPlaybackInterval, clears the
                    // failed-stream mask and sends the same image request again on the live
                    // socket.
                    System.Threading.Thread.Sleep(shortestPlaybackInterval);
                    subtractMaskForFailedStream = 0;
                    _geSocketLiveVideoControl.Send(sendData);
                }
                // The image request is also sent on the command socket whatever the reply was.
                _geSocketCommandAndControl.SendAndDontWaitForResponse(sendData);
                if (_legacyDeviceLiveState == VideoState.Closed)
                {
                    FireCommandVideoFailed(video, Command.LiveShow, "Camera is disconnected or uninstalled.");
                    return;
                }
            }

            // Not reached after the camera-disconnected reply above, which reports the command
            // as failed.
            SetVideoState(video, VideoState.Live);
            FireCommandVideoCompleted(video, Command.LiveShow);
            // A new checker worker is created on every completed show and runs
            // ValidStreamChecker_DoWork with the video as its argument; it supports cancellation.
            cameraData.ValidStreamChecker = new BackgroundWorker();
            cameraData.ValidStreamChecker.WorkerSupportsCancellation = true;
            cameraData.ValidStreamChecker.DoWork += new DoWorkEventHandler(ValidStreamChecker_DoWork);
            cameraData.ValidStreamChecker.RunWorkerAsync(cameraData.Video);
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Capabilities are set before the camera entries are added; one empty CameraData is
        /// created for each camera in the device's list.
        /// </summary>
        public LegacyDvmreCsCdDriver(Device device)
            : base(device)
        {
            SetSupportedFeatures();
            foreach (Camera item in device.Cameras)
            {
                _cameraData.Add(item, new LegacyDriver.CameraData());
            }
        }
        
        #endregion

        #region ConnectOnCommandAndControlSocket
        /// <summary>
        /// Does nothing beyond the timer update when a command socket already exists. Any failure,
        /// including a cancel by a subscriber, disconnects, marks both the device and the driver
        /// not connected, and rethrows with the same message.
        /// </summary>
        public override void ConnectOnCommandAndControlSocket(bool initDevice)
        {
            try
            {
                UpdateCommandAndControlConnectionTimer(false);
                if (_geSocketCommandAndControl == null)
                {
                    // Allow subscribers to cancel the connection.
                    CancelEventArgs DeviceConnectingEventArgs = new CancelEventArgs();
                    // A subscriber can set Cancel here; the exception thrown for it is caught
                    // below and handled like a failed connection.
                    FireDeviceConnecting(Device, ConnectionType.CommandAndControl, DeviceConnectingEventArgs);

                     if (DeviceConnectingEventArgs.Cancel)
                         throw new Exception(string.Format("Unable to get Command and Control Connection to {0}:{1}", Device.Address, Device.Port));

                    FireLogInfo("Opening Command and Control Socket Connection");

                    _geSocketCommandAndControl = new GeSocketCommandAndControl();
                    // Handlers are attached before Connect so that messages or socket errors
                    // raised during the handshake reach the driver.
                    _geSocketCommandAndControl.MessageReceived += new GeSocketCommandAndControl.MessageHandler(GeSocket_MessageReceived);
                    _geSocketCommandAndControl.Exception += new GeSocketCommandAndControl.ExceptionHandler(GeSocket_Exception);
                    _geSocketCommandAndControl.Connect(Device.Address, Device.Port);


                    // Sends a connection request with priority 1 and the encoded device password;
                    // the reply is read synchronously and handed to the handshake processing
                    // together with initDevice.
                    byte[] sendData = Utilities.ConnectionRequestofSpecificPriorityAndType(1, Utilities.EncodePassword(Device.Password));

                    SocketMessage socketMessageResponse = Utilities.CreateSocketMessage(_geSocketCommandAndControl.SendSync(sendData));
                    ProcessCommandAndControlHandshakingMessage(socketMessageResponse, initDevice);
                    FireDeviceConnected(Device, ConnectionType.CommandAndControl);
                }
            }
            catch (Exception e)
            {
                DisconnectCommandAndControlSocket();
                Device.IsConnected = false;
                _isConnected = false;
                throw new Exception(e.Message, e);
            }
        }
        #endregion()

        /// <summary>
        /// A new capabilities object is assigned to the device before it is filled. The limits set
        /// first are followed by SetCommonSupportedFeatures, and every value assigned after that
        /// call replaces whatever the common setup gave the same property.
        /// </summary>
        protected void SetSupportedFeatures()
        {
            _deviceCapabilities = new DeviceCapabilities();
            _device.Capabilities = _deviceCapabilities;

            _deviceCapabilities.MaxCommandControlConnections = 1;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 1;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 32;
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 32;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 32;
            _deviceCapabilities.MaxPasswordLength = 0;
            _deviceCapabilities.MaxUserNameLength = 0;
            _deviceCapabilities.DefaultPort = 1024;
            _deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] { VideoStreamingProtocol.WaveletWaveJet };
 
            SetCommonSupportedFeatures(_deviceCapabilities);

            // Speeds run from 1.0 down to 0.0375; default index 0 selects 1.0.
            _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1.0f, 0.75f, 0.5f, 0.25f, 0.15f, 0.075f,0.0375f };
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;

            _deviceCapabilities.PlaybackBandwidthsKbps = new int[] { 1024, 2048 };
            // Default index 1 selects 2048 kbps for playback, and the same holds for live below.
            _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 1;

            _deviceCapabilities.LiveBandwidthsKbps = new int[] { 1024, 2048 };
            _deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 1;

            _deviceCapabilities.PtzPresets = 0;
            // A one-element speed array holds a single speed of 0 at default index 0.
            _deviceCapabilities.PtzSpeeds = new int[1];
            _deviceCapabilities.PtzSpeedsDefaultIndex = 0;

            _deviceCapabilities.Live = true;

            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveStop = true;

            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            _deviceCapabilities.PlaybackFramePrevious = true;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.PlaybackSeek = true;

            _deviceCapabilities.LiveLocalRecording = true;

            _deviceCapabilities.PtzFocus = false;
            _deviceCapabilities.PtzIris = false;
            _deviceCapabilities.PtzPresetsGet = false;
            _deviceCapabilities.PtzPresetsSet = false;
            _deviceCapabilities.PtzPan = false;
            _deviceCapabilities.PtzTilt = false;
            _deviceCapabilities.PtzZoom = false;

            _deviceCapabilities.AudioInputs = 0;
            _deviceCapabilities.AudioOutputs = 0;

            _deviceCapabilities.ConfigurationGet = false;
            _deviceCapabilities.ConfigurationSet = false;

            _deviceCapabilities.Diagnostics = false;
            _deviceCapabilities.DiskAnalysis = true;

            _deviceCapabilities.FirmwareUpgrade = false;
            _deviceCapabilities.FirmwareFileExtension = new String[] { "bin" };

            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportVideoProgressUpdates = true;
            // Exported files may use either of these two extensions.
            _deviceCapabilities.ExportedVideoFileExtensions = new String[] { "wvf", "DvmreCsCd.video" };

            _deviceCapabilities.SearchForAlarms = false;
            _deviceCapabilities.SearchForEvents = false;
            _deviceCapabilities.SearchForMotion = false;
            _deviceCapabilities.SearchForText = false;

            _deviceCapabilities.Reboot = false;

            _deviceCapabilities.IsDvr = true;

            _deviceCapabilities.LiveStreams = 1;

            _deviceCapabilities.PlaybackStreams = 1;

            // Both in-band and out-of-band modes are enabled through the flag combination.
            _deviceCapabilities.PosMode = PosMode.InBand | PosMode.OutOfBand;

            _deviceCapabilities.PlaybackSynchronous = true;
            _deviceCapabilities.TextOverlay = true;
        }
    }
}
