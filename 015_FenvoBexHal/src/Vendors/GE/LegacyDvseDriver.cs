/*
 * Drives one digital video recorder of type Dvse over a single command-and-control socket, turning
 * the host's live, playback, bandwidth and export requests into protocol messages built by
 * ProtocolRawData. Every remote playback command reads and writes one device-wide state and speed,
 * _legacyDevicePlaybackState and _legacyDevicePlaybackSpeed, so all cameras on the device share
 * them, and most commands reconnect on demand through ConnectOnCommandAndControlSocket. Export
 * runs on a BackgroundWorker that positions the device, pulls wavelet frames into an off-screen
 * VideoRenderer that writes the file, and reports progress; a completion handler then drops the
 * socket and finishes the file. LegacyEventHandlerControl gives each renderer a window handle and
 * turns the messages it receives into driver callbacks.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using FenvoBex.Hal;
using GE = FenvoBex.Hal.Vendors.GE;

namespace FenvoBex.Hal.Vendors.GE {
    /// <summary>
    /// Each camera's CameraData entry, looked up through GetCameraData, holds the current Video,
    /// its renderer and event control, the IsLive flag and any export state. The playback state and
    /// speed fields are shared by the whole device.
    /// </summary>
    public class LegacyDvseDriver : LegacyDriver {

        #region Constructors

        /// <summary>
        /// Capabilities are set up before the camera entries are created, and each camera on the
        /// device gets a fresh CameraData. A camera added to the device later gets no entry from
        /// this constructor.
        /// </summary>
        public LegacyDvseDriver(Device device)
            : base(device) {

            this.SetSupportedFeatures();

            foreach (Camera camera in device.Cameras) {
                this._cameraData.Add(camera, new CameraData());
            }
        }
        /// <summary>
        /// The device type this driver handles, declared as a constant so it can be read without an
        /// instance.
        /// </summary>
        public const DeviceType Type = DeviceType.Dvse;
        /// <summary>
        /// Set by videoExportStatusChecker_DoWork when the first frame misses the start time or an
        /// exception is caught, cleared by ExportVideo, and read by
        /// videoExportStatusChecker_RunWorkerCompleted to skip the footer and the final progress
        /// report.
        /// </summary>
        private bool _videoExportFailed;
        #endregion

        #region Public Methods

        /// <summary>
        /// When a socket already exists, only the connection timer is touched. Otherwise this
        /// raises a cancellable connecting event, opens the socket, wires the message and exception
        /// handlers, sends a connection request carrying the encoded password and waits
        /// synchronously for the reply, which the handshake step consumes before the connected
        /// event fires. Any failure on this path closes the socket, marks the device disconnected
        /// and rethrows, so callers get an exception rather than a half-open connection. initDevice
        /// is passed through to the handshake step.
        /// </summary>
        public override void ConnectOnCommandAndControlSocket(bool initDevice) {
            try {
                UpdateCommandAndControlConnectionTimer(false);

                if (_geSocketCommandAndControl == null) {
                    System.ComponentModel.CancelEventArgs args = new System.ComponentModel.CancelEventArgs();
                    // A handler that sets Cancel stops the connect. The throw below is caught by
                    // the outer handler, which resets the connection flags.
                    FireDeviceConnecting(Device, ConnectionType.CommandAndControl, args);
                    if (args.Cancel) {
                        throw new Exception(string.Format("Unable to get Command and Control Connection to {0}:{1}", Device.Address, Device.Port));
                    }

                    FireLogInfo("Opening Command and Control Socket Connection");
                    _geSocketCommandAndControl = new GeSocketCommandAndControl();
                    // The handlers are attached before Connect, so they are already in place for
                    // anything the socket raises once it is connected.
                    _geSocketCommandAndControl.MessageReceived += new GeSocketCommandAndControl.MessageHandler(GeSocket_MessageReceived);
                    _geSocketCommandAndControl.Exception += new GeSocketCommandAndControl.ExceptionHandler(GeSocket_Exception);
                    _geSocketCommandAndControl.Connect(Device.Address, Device.Port);

                    //Send initial Connection Request
                    byte[] connectionRequest = Utilities.ConnectionRequestofSpecificPriorityAndType(2, Utilities.EncodePassword(Device.Password));
                    // A null reply is treated as no answer from the device, and the socket is
                    // closed before the exception is thrown.
                    byte[] response = _geSocketCommandAndControl.SendSync(connectionRequest);
                    if (response == null) {
                        DisconnectCommandAndControlSocket();
                        throw new Exception(string.Format("Device {0} at {1}:{2} failed to respond.", Device.Title, Device.Address, Device.Port));
                    }

                    SocketMessage socketMessageResponse = Utilities.CreateSocketMessage(response);
                    // The reply is parsed and handled before FireDeviceConnected, so listeners see
                    // the device as connected only after the handshake step has run.
                    ProcessCommandAndControlHandshakingMessage(socketMessageResponse, initDevice);
                    FireDeviceConnected(Device, ConnectionType.CommandAndControl);
                }
            }
            catch (Exception e) {
                DisconnectCommandAndControlSocket();
                Device.IsConnected = false;
                _isConnected = false;
                throw e;
            }
        }

        /// <summary>
        /// Creates a fresh DeviceCapabilities, attaches it to the device at once and then fills in
        /// that same object, so the device sees every value set here. SetCommonSupportedFeatures
        /// runs between the two groups of settings, so any public member below that it also sets is
        /// overwritten by the value assigned here.
        /// </summary>
        protected void SetSupportedFeatures() {
            this._deviceCapabilities = new DeviceCapabilities();
            this._device.Capabilities = this._deviceCapabilities;

            //Private Members
            this._deviceCapabilities.MaxCommandControlConnections = 1;
            // Only one playback connection per device is advertised. The playback methods in this
            // class keep a single device-wide state and speed.
            this._deviceCapabilities.MaxPlaybackConnectionsPerDevice = 1;
            this._deviceCapabilities.MaxLiveConnectionsPerDevice = 32;
            this._deviceCapabilities.MaxVideoConnectionsPerCamera = 32;
            this._deviceCapabilities.MaxVideoConnectionsPerDevice = 32;
            this._deviceCapabilities.DefaultPort = 1024;
            this._deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] { VideoStreamingProtocol.WaveletWaveJet };
            // Shared defaults are applied after the private limits and before the public members,
            // which take precedence because they are assigned later.
            this.SetCommonSupportedFeatures(_deviceCapabilities);

            //Public Members
            this._deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1, 16, 32, 48, 64 };
            // Index 0 selects a speed of 1 from the list above.
            this._deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;
            this._deviceCapabilities.PlaybackBandwidthsKbps = new int[] { 1024, 2048 };
            // Index 1 selects 2048 Kbps, and the live list below uses the same default.
            this._deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 1;
            this._deviceCapabilities.LiveBandwidthsKbps = new int[] { 1024, 2048 };
            this._deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 1;
            this._deviceCapabilities.PtzPresets = 0;
            // A one-element array holds the single speed value 0, so index 0 is the only valid
            // default.
            this._deviceCapabilities.PtzSpeeds = new int[1];
            this._deviceCapabilities.PtzSpeedsDefaultIndex = 0;
            this._deviceCapabilities.PtzFocus = false;
            this._deviceCapabilities.PtzIris = false;
            this._deviceCapabilities.PtzPresetsGet = false;
            this._deviceCapabilities.PtzPresetsSet = false;
            this._deviceCapabilities.PtzPan = false;
            this._deviceCapabilities.PtzTilt = false;
            this._deviceCapabilities.PtzZoom = false;
            // Live is reported as unsupported. LiveVideoShow still shows cameras, but it does so
            // through playback commands with IsLive set to false.
            this._deviceCapabilities.Live = false;
            this._deviceCapabilities.LivePause = false;
            this._deviceCapabilities.LiveStop = false;
            this._deviceCapabilities.PlaybackPause = true;
            this._deviceCapabilities.PlaybackStop = true;
            this._deviceCapabilities.PlaybackFramePrevious = true;
            this._deviceCapabilities.PlaybackFrameNext = true;
            this._deviceCapabilities.PlaybackSeek = true;
            this._deviceCapabilities.LiveLocalRecording = true;
            this._deviceCapabilities.AudioInputs = 0;
            this._deviceCapabilities.AudioOutputs = 0;
            this._deviceCapabilities.ConfigurationGet = false;
            this._deviceCapabilities.ConfigurationSet = false;
            this._deviceCapabilities.Diagnostics = false;
            this._deviceCapabilities.DiskAnalysis = true;
            this._deviceCapabilities.ExportVideoFromDevice = true;
            this._deviceCapabilities.ExportSnapshot = true;
            this._deviceCapabilities.ExportVideoProgressUpdates = true;
            // Two extensions are listed, and GetFileName builds names that end in the second one.
            this._deviceCapabilities.ExportedVideoFileExtensions = new string[] { "wvf", "Dvse.video" };
            this._deviceCapabilities.SearchForAlarms = false;
            this._deviceCapabilities.SearchForEvents = false;
            this._deviceCapabilities.SearchForMotion = false;
            this._deviceCapabilities.SearchForText = false;
            this._deviceCapabilities.ExportProgress = true;
            this._deviceCapabilities.IsDvr = true;
            this._deviceCapabilities.LiveStreams = 1;
            this._deviceCapabilities.PlaybackStreams = 1;
            this._deviceCapabilities.FirmwareFileExtension = new string[] { "bin" };
            this._deviceCapabilities.PosMode = PosMode.InBand | PosMode.OutOfBand;
            this._deviceCapabilities.PlaybackSynchronous = true;
        }

        #region COMMANDS TO DEVICE: LIVE

        /// <summary>
        /// Shows the device's cameras through its playback path. It connects, refuses while an
        /// export is running, and on the first show for this camera creates the event control and
        /// renderer, marks the video playing, sends the camera display mask and, if the device is
        /// not already playing, sends a next-image request that starts the frame flow. A later call
        /// for a camera that already has a renderer sends nothing and fires no completion.
        /// </summary>
        public override void LiveVideoShow(Video video) {
            this.ConnectOnCommandAndControlSocket(false);
            // Connect failures arrive as exceptions and are not caught here. This check returns
            // silently when the call came back without the connected flag set.
            if (!this.IsConnected) {
                return;
            }

            // _isVideoExport stays set for the whole run of the export worker. While it is set,
            // the video is closed at once, and a modal message box blocks the calling thread until
            // the user dismisses it.
            if (this._isVideoExport) {
                MessageBox.Show("Please wait for the video export to finish", "Video Export", MessageBoxButtons.OK);
                this.SetVideoState(video, VideoState.Closed);
                this.FireAllVideoStateChanged(video, VideoState.Closed);
                return;
            }

            CameraData cameraData = this.GetCameraData(video);
            cameraData.Video = video;
            // Resetting the shared speed to 0 means the kick-start request below asks for speed 0,
            // whatever fast-forward or rewind speed was set before.
            _legacyDevicePlaybackSpeed = 0;

            // A video already marked playing returns before any command is sent or event fired.
            if (cameraData.Video.State == VideoState.PlaybackPlaying) {
                return;
            }

            if (this._geSocketCommandAndControl == null) {
                this.FireCommandVideoFailed(video, Command.LiveShow, "Socket not available");
                this.FireException(new Exception("Socket not available"));
                return;
            }

            if (cameraData.VideoRenderer == null) {
                if (cameraData.EventHandlerControl == null) {
                    // The control is created once per camera and then reused. Its window handle is
                    // handed to the renderer, which is how renderer messages reach
                    // LegacyEventHandlerControl.WndProc.
                    cameraData.EventHandlerControl = new LegacyEventHandlerControl(this, cameraData.Video);
                }

                cameraData.VideoRenderer = new VideoRenderer(cameraData.Video.DisplayHandle, cameraData.EventHandlerControl.Handle);
                // IsLive stays false, so PlaybackPlay, PlaybackResume, PlaybackPause and
                // VideoClose treat this video as playback rather than returning early.
                cameraData.IsLive = false;

                this.SetVideoState(video, VideoState.PlaybackPlaying);
                this.FireAllVideoStateChanged(video, VideoState.PlaybackPlaying);

                // The mask covers the cameras GetActiveCameraMask reports, not only this one, and
                // it is sent without waiting for a reply.
                byte[] livePlaybackCommand = ProtocolRawData.MultiscreenDsrDvseDisplayCameras(this.GetActiveCameraMask(false));
                this._geSocketCommandAndControl.SendAndDontWaitForResponse(livePlaybackCommand);

                //Kickstart the camera off
                if (this._legacyDevicePlaybackState != VideoState.PlaybackPlaying) {
                    // Because the playback state is shared, a second camera shown while the device
                    // is already playing gets the mask update but no new kick-start.
                    this._legacyDevicePlaybackState = VideoState.PlaybackPlaying;
                    livePlaybackCommand = ProtocolRawData.SendNextPreviousWaveletImage(100, 0, this._legacyDevicePlaybackSpeed);
                    this._geSocketCommandAndControl.Send(livePlaybackCommand);
                }

                this.FireCommandVideoCompleted(video, Command.LiveShow);
            }
        }
        #endregion

        #region COMMANDS TO DEVICE: PLAYBACK

        /// <summary>
        /// Local-file videos seek through LocalFileSeek. Device videos connect, reject times later
        /// than the local clock, open a renderer and start the flow if the video was closed, and
        /// then move the read pointer to the target time, given as an offset from the 1960 base
        /// date. Both paths end by marking the device state and the video as playing and firing the
        /// completion, so a seek also resumes a paused video.
        /// </summary>
        public override void PlaybackSeek(Video video, DateTime time) {
            this.UpdatePlaybackVideoConnectionTimer(false);

            if (video.IsLocalFilePlayback) {
                this.LocalFileSeek(video, time);
            } else {

                this.ConnectOnCommandAndControlSocket(false);

                byte[] playbackSeek;
                CameraData cameraData = this.GetCameraData(video);
                cameraData.Video = video;

                //Prevent Future Seek requests
                if (time > DateTime.Now) {
                    // The rejection fires a failure and returns before any renderer, state or
                    // device command is touched.
                    string message = string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageCannotSeek), time);
                    this.FireCommandVideoFailed(video, Command.PlaybackSeek, message);
                    return;
                }
                // A seek always restarts at speed 0, which drops any fast-forward or rewind speed.
                _legacyDevicePlaybackSpeed = 0;

                //Generate a VideoRenderer for a seek on video that has never played.
                if (video.State == VideoState.Closed) {
                    if (cameraData.EventHandlerControl == null) {
                        cameraData.EventHandlerControl = new LegacyEventHandlerControl(this, cameraData.Video);
                    }

                    if (cameraData.VideoRenderer == null) {
                        cameraData.VideoRenderer = new VideoRenderer(cameraData.Video.DisplayHandle, cameraData.EventHandlerControl.Handle);
                    }

                    SetVideoState(video, VideoState.PlaybackPlaying);

                    // Same sequence as LiveVideoShow: the camera mask is sent without waiting,
                    // then a next-image request at speed 0. Here the request is sent even if the
                    // device state was already playing.
                    playbackSeek = ProtocolRawData.MultiscreenDsrDvseDisplayCameras(this.GetActiveCameraMask(false));
                    this._geSocketCommandAndControl.SendAndDontWaitForResponse(playbackSeek);

                    _legacyDevicePlaybackState = VideoState.PlaybackPlaying;
                    Debug.WriteLine("Setting state to playback Playing1");

                    _legacyDevicePlaybackState = VideoState.PlaybackPlaying;
                    Debug.WriteLine("Setting playback Playing2");

                    playbackSeek = ProtocolRawData.SendNextPreviousWaveletImage(100, 0, this._legacyDevicePlaybackSpeed);
                    if (_geSocketCommandAndControl != null) {
                        this._geSocketCommandAndControl.Send(playbackSeek);
                    }
                }

                Debug.WriteLine("{0} - Playback Seek", this.Device.Hostname);

                // Device times are offsets from the 1960 base date, computed by
                // Utilities.DateDiff. Export uses the same base when it turns renderer times back
                // into DateTime values.
                playbackSeek = ProtocolRawData.PositionReadPointerAtSelectedTimeAndDate(Utilities.DateDiff(new DateTime(1960, 1, 1), time));
                // Reached only if ConnectOnCommandAndControlSocket returned without a socket. The
                // exception is not caught in this method.
                if (this._geSocketCommandAndControl == null) {
                    throw new Exception("No playback socket available PlaybackSeek()");
                }
                this._geSocketCommandAndControl.SendAndDontWaitForResponse(playbackSeek);

                // After repositioning, the flow is restarted only if the shared state was not
                // already playing. On the closed-video path the state was set just above, so no
                // second request goes out.
                if (this._legacyDevicePlaybackState != VideoState.PlaybackPlaying) {
                    this._legacyDevicePlaybackState = VideoState.PlaybackPlaying;
                    Debug.WriteLine("Setting playback Playing3");
                    playbackSeek = ProtocolRawData.SendNextPreviousWaveletImage(100, 0, this._legacyDevicePlaybackSpeed);
                    if (_geSocketCommandAndControl != null) {
                        this._geSocketCommandAndControl.Send(playbackSeek);
                    }
                }
            }

            // These steps also run for local-file seeks, so a local seek sets the device-wide
            // state to playing as well.
            this._legacyDevicePlaybackState = VideoState.PlaybackPlaying;
            this.SetVideoState(video, VideoState.PlaybackPlaying);
            this.FireAllVideoStateChanged(video, VideoState.PlaybackPlaying);
            this.FireCommandVideoCompleted(video, Command.PlaybackSeek);
        }

        /// <summary>
        /// Resumes play at normal speed. For device videos the speed drops to 0, and a next-image
        /// request is sent only when the device was frame-stepping; from paused, playing or any
        /// other state, only the stored state changes. A device video flagged live returns before
        /// any event fires, while the local-file path always reaches the events below.
        /// </summary>
        public override void PlaybackPlay(Video video) {
            if (video.IsLocalFilePlayback) {
                this.LocalFilePlayback(video);
            } else {
                CameraData cameraData = this.GetCameraData(video);
                cameraData.Video = video;
                this._legacyDevicePlaybackSpeed = 0;

                if (cameraData.IsLive) {
                    return;
                }

                if (this._legacyDevicePlaybackState == VideoState.PlaybackFramePrevious || this._legacyDevicePlaybackState == VideoState.PlaybackFrameNext) {
                    Debug.WriteLine("Setting state to playback Playing4");
                    this._legacyDevicePlaybackState = VideoState.PlaybackPlaying;
                    byte[] playbackPlay = ProtocolRawData.SendNextPreviousWaveletImage(100, 0, this._legacyDevicePlaybackSpeed);
                    if (_geSocketCommandAndControl != null) {
                        this._geSocketCommandAndControl.Send(playbackPlay);
                    }
                }
            }

            // SetVideoState is skipped when the video is already playing, but the state-changed
            // event and the completion fire every time.
            if (video.State != VideoState.PlaybackPlaying) {
                this.SetVideoState(video, VideoState.PlaybackPlaying);
            }

            this.FireAllVideoStateChanged(video, VideoState.PlaybackPlaying);
            this._legacyDevicePlaybackState = VideoState.PlaybackPlaying;
            this.FireCommandVideoCompleted(video, Command.PlaybackPlay);
        }

        /// <summary>
        /// Changes play speed without sending anything to the device. The requested speed is
        /// truncated to an int, mapped by Utilities.GetLegacyForwardRewindMappingSpeed and stored
        /// as a byte in _legacyDevicePlaybackSpeed, the field the next-image requests in this class
        /// pass along; several of those methods reset it to 0 first. For example, a speed of 16.7
        /// reaches the mapping as 16. Local-file videos ignore the speed and simply play.
        /// </summary>
        public override void PlaybackPlay(Video video, float speed) {
            CameraData cameraData = this.GetCameraData(video);
            cameraData.Video = video;

            if (video.IsLocalFilePlayback) {
                this.LocalFilePlayback(video);
            } else {

                if (cameraData.IsLive) {
                    return;
                }

                this._legacyDevicePlaybackSpeed = (byte)Utilities.GetLegacyForwardRewindMappingSpeed((int)speed);
                if (video.State != VideoState.PlaybackPlaying) {
                    this.SetVideoState(video, VideoState.PlaybackPlaying);
                }
                this._legacyDevicePlaybackState = VideoState.PlaybackPlaying;
            }

            this.FireAllVideoStateChanged(video, VideoState.PlaybackPlaying);
            this.FireCommandVideoCompleted(video, Command.PlaybackPlay);

            // The renderer's video manager is cleared after the events, including for local-file
            // videos whose camera has a renderer.
            if (cameraData.VideoRenderer != null) {
                cameraData.VideoRenderer.ClearVideoManager();
            }
        }

        /// <summary>
        /// Works like PlaybackPlay but also restarts the flow from the paused state. A next-image
        /// request at speed 0 is sent when the device was paused or frame-stepping. The video state
        /// is set and the events fire on both paths, unless the video is a device video flagged
        /// live.
        /// </summary>
        public override void PlaybackResume(Video video) {
            CameraData cameraData = this.GetCameraData(video);
            cameraData.Video = video;

            if (video.IsLocalFilePlayback) {
                this.LocalFileResume(video);
            } else {
                if (cameraData.IsLive) {
                    return;
                }

                _legacyDevicePlaybackSpeed = 0;
                if ((this._legacyDevicePlaybackState == VideoState.PlaybackFramePrevious) || (this._legacyDevicePlaybackState == VideoState.PlaybackFrameNext) || (this._legacyDevicePlaybackState == VideoState.PlaybackPaused)) {
                    this._legacyDevicePlaybackState = VideoState.PlaybackPlaying;
                    byte[] playbackResume = ProtocolRawData.SendNextPreviousWaveletImage(100, 0, this._legacyDevicePlaybackSpeed);
                    if (_geSocketCommandAndControl != null) {
                        this._geSocketCommandAndControl.Send(playbackResume);
                    }
                }
                this._legacyDevicePlaybackState = VideoState.PlaybackPlaying;
            }
            this.SetVideoState(video, VideoState.PlaybackPlaying);
            this.FireAllVideoStateChanged(video, VideoState.PlaybackPlaying);

            this.FireCommandVideoCompleted(video, Command.PlaybackResume);
        }

        /// <summary>
        /// Pausing a device video sends no command to the device. It only records paused and speed
        /// 0 in the shared fields that the resume, rewind and frame-step methods read. Afterwards,
        /// for any video whose camera has a renderer, a snapshot is taken on a background worker
        /// with the camera's current Video as its argument, while the calling thread goes on to
        /// clear the renderer's video manager. A device video flagged live returns before any event
        /// or snapshot.
        /// </summary>
        public override void PlaybackPause(Video video) {
            CameraData cameraData = this.GetCameraData(video);

            if (video.IsLocalFilePlayback) {
                this.LocalFilePause(video);
                FireAllVideoStateChanged(video, VideoState.PlaybackPaused);
                FireCommandVideoCompleted(video, Command.PlaybackPause);
            } else {
                // On the local path cameraData.Video is left as it was, so the snapshot below
                // receives whatever video was last stored for the camera.
                cameraData.Video = video;

                if (cameraData.IsLive) {
                    return;
                }

                _legacyDevicePlaybackSpeed = 0;
                _legacyDevicePlaybackState = VideoState.PlaybackPaused;
                _legacyDevicePlaybackSpeed = 0;

                this.FireAllVideoStateChanged(video, VideoState.PlaybackPaused);
                this.FireCommandVideoCompleted(video, Command.PlaybackPause);
            }

            /* >>>>>>>>>>>> TAKE SNAPSHOT ON PAUSE >>>>
             * Lines performs the playback pause state in the same way snapshots works.
             */
            if (cameraData != null && cameraData.VideoRenderer != null) {
                // A new worker is created for each pause and not kept, so nothing here waits for
                // the snapshot or cancels it.
                BackgroundWorker snapshotWorker = new BackgroundWorker();
                snapshotWorker.DoWork += new DoWorkEventHandler(this.TakeSnapShotOnPlaybackPause);
                snapshotWorker.RunWorkerAsync(cameraData.Video);

                cameraData.VideoRenderer.ClearVideoManager();
            }
            /* <<<<<<<<<<<<<<<<<< TAKE SNAPSHOT ON PAUSE <<<<< */
        }

        /// <summary>
        /// Stores the mapped speed, then decides whether to send a request. From paused, the state
        /// is switched to rewinding first, so the second check fails and nothing is sent. From
        /// closed or a frame-step state, a next-image request goes out with 1 as its second
        /// argument, where the forward paths pass 0. From playing or fast-forwarding, only the
        /// state changes. For example, after PlaybackFrameNext the state is PlaybackFrameNext, so a
        /// rewind request goes out at the new speed. There is no live check here.
        /// </summary>
        public override void PlaybackRewind(Video video, float speed) {
            CameraData cameraData = this.GetCameraData(video);
            cameraData.Video = video;

            if (video.IsLocalFilePlayback) {
                this.LocalFileRewind(video);
            } else {
                this._legacyDevicePlaybackSpeed = (byte)Utilities.GetLegacyForwardRewindMappingSpeed((int)speed);
                if (this._legacyDevicePlaybackState == VideoState.PlaybackPaused) {
                    this._legacyDevicePlaybackState = VideoState.PlaybackRewinding;
                }
                if ((this._legacyDevicePlaybackState == VideoState.Closed) || (this._legacyDevicePlaybackState == VideoState.PlaybackFrameNext) || (this._legacyDevicePlaybackState == VideoState.PlaybackFramePrevious)) {
                    this._legacyDevicePlaybackState = VideoState.PlaybackRewinding;
                    byte[] playbackRewind = ProtocolRawData.SendNextPreviousWaveletImage(100, 1, this._legacyDevicePlaybackSpeed);
                    if (_geSocketCommandAndControl != null) {
                        this._geSocketCommandAndControl.Send(playbackRewind);
                    }
                }
                this._legacyDevicePlaybackState = VideoState.PlaybackRewinding;
            }
            this.SetVideoState(video, VideoState.PlaybackRewinding);
            this.FireAllVideoStateChanged(video, VideoState.PlaybackRewinding);

            this.FireCommandVideoCompleted(video, Command.PlaybackRewind);
        }

        /// <summary>
        /// Sends a request only when the device was frame-stepping, with 0 as the second argument.
        /// From any other state, paused included, it only records the new speed and the
        /// fast-forward state. There is no live check.
        /// </summary>
        public override void PlaybackFastForward(Video video, float speed) {
            CameraData cameraData = this.GetCameraData(video);
            cameraData.Video = video;

            if (video.IsLocalFilePlayback) {
                this.LocalFileFastForward(video);
            } else {

                this._legacyDevicePlaybackSpeed = (byte)Utilities.GetLegacyForwardRewindMappingSpeed((int)speed);
                if ((this._legacyDevicePlaybackState == VideoState.PlaybackFrameNext) || (this._legacyDevicePlaybackState == VideoState.PlaybackFramePrevious)) {
                    this._legacyDevicePlaybackState = VideoState.PlaybackFastForwarding;
                    byte[] playbackFastForward = ProtocolRawData.SendNextPreviousWaveletImage(100, 0, this._legacyDevicePlaybackSpeed);
                    if (_geSocketCommandAndControl != null) {
                        _geSocketCommandAndControl.Send(playbackFastForward);
                    }
                }
                _legacyDevicePlaybackState = VideoState.PlaybackFastForwarding;
            }

            this.SetVideoState(video, VideoState.PlaybackFastForwarding);
            this.FireAllVideoStateChanged(video, VideoState.PlaybackFastForwarding);
            this.FireCommandVideoCompleted(video, Command.PlaybackFastForward);
        }

        /// <summary>
        /// Steps one image back and renders it directly. The first step after any other state marks
        /// the device paused and blocks the calling thread for 250 ms, while repeated backward
        /// steps skip that delay. A request with 1 as its second argument and speed 0 is then sent
        /// synchronously, and the reply's payload is decoded into this camera's renderer. The video
        /// ends in the paused state even though the event reports PlaybackFramePrevious, and a
        /// snapshot follows as in PlaybackPause.
        /// </summary>
        public override void PlaybackFramePrevious(Video video) {
            CameraData cameraData = this.GetCameraData(video);
            cameraData.Video = video;

            if (video.IsLocalFilePlayback) {
                this.LocalFileFrameStepReverse(video);
            }
            else {
                if (_legacyDevicePlaybackState != VideoState.PlaybackFramePrevious) {
                    this._legacyDevicePlaybackState = VideoState.PlaybackPaused;
                    Thread.Sleep(250);
                }

                this._legacyDevicePlaybackState = VideoState.PlaybackFramePrevious;
                this._legacyDevicePlaybackSpeed = 0;

                byte[] playbackFrame = ProtocolRawData.SendNextPreviousWaveletImage(100, 1, this._legacyDevicePlaybackSpeed);
                // Connecting here, just before SendSync, reopens the socket if it was dropped, for
                // example by the export completion handler.
                this.ConnectOnCommandAndControlSocket(false);
                SocketMessage socketMessage = Utilities.CreateSocketMessage(_geSocketCommandAndControl.SendSync(playbackFrame));

                if (cameraData.VideoRenderer != null) {
                    cameraData.VideoRenderer.ClearVideoManager();
                    // The manager is cleared before the reply's whole payload is passed in as one
                    // block of wavelet data.
                    cameraData.VideoRenderer.ProcessWaveletData(socketMessage.MessageData, socketMessage.MessageData.Length, 11);
                }
            }
            this.SetVideoState(video, VideoState.PlaybackFramePrevious);
            // The two calls leave the stored state as paused, because the first value is
            // overwritten at once.
            this.SetVideoState(video, VideoState.PlaybackPaused);
            this.FireAllVideoStateChanged(video, VideoState.PlaybackFramePrevious);
            this.FireCommandVideoCompleted(video, Command.PlaybackFramePrevious);

            /* >>>>>>>>>>>> TAKE SNAPSHOT ON PAUSE >>>>
             * Lines performs the playback pause state in the same way snapshots works.
             * the snap snapshot image has to change for video recoring too.
             */
            if (cameraData != null && cameraData.VideoRenderer != null) {
                BackgroundWorker snapshotWorker = new BackgroundWorker();
                snapshotWorker.DoWork += new DoWorkEventHandler(this.TakeSnapShotOnPlaybackPause);
                snapshotWorker.RunWorkerAsync(cameraData.Video);

                cameraData.VideoRenderer.ClearVideoManager();
            }
            /* <<<<<<<<<<<<<<<<<< TAKE SNAPSHOT ON PAUSE <<<<< */
        }

        /// <summary>
        /// Mirrors PlaybackFramePrevious for a forward step, with 0 as the second argument. The
        /// other next-image requests in this class pass 100 as the first argument; this one passes
        /// the video's camera number cast to byte.
        /// </summary>
        public override void PlaybackFrameNext(Video video) {
            CameraData cameraData = this.GetCameraData(video);
            cameraData.Video = video;

            if (video.IsLocalFilePlayback) {
                this.LocalFileFrameStepForward(video);
            }
            else {
                if (_legacyDevicePlaybackState != VideoState.PlaybackFrameNext) {
                    this._legacyDevicePlaybackState = VideoState.PlaybackPaused;
                    Thread.Sleep(250);
                }

                this._legacyDevicePlaybackState = VideoState.PlaybackFrameNext;
                this._legacyDevicePlaybackSpeed = 0;

                byte[] playbackFrame = ProtocolRawData.SendNextPreviousWaveletImage((byte)cameraData.Video.Camera.Number, 0, this._legacyDevicePlaybackSpeed);
                this.ConnectOnCommandAndControlSocket(false);
                SocketMessage socketMessage = Utilities.CreateSocketMessage(_geSocketCommandAndControl.SendSync(playbackFrame));

                if (cameraData.VideoRenderer != null) {
                    cameraData.VideoRenderer.ClearVideoManager();
                    cameraData.VideoRenderer.ProcessWaveletData(socketMessage.MessageData, socketMessage.MessageData.Length, 11);
                }
            }
            this.SetVideoState(video, VideoState.PlaybackFrameNext);
            this.SetVideoState(video, VideoState.PlaybackPaused);
            this.FireAllVideoStateChanged(video, VideoState.PlaybackFrameNext);
            this.FireCommandVideoCompleted(video, Command.PlaybackFrameNext);

            /* >>>>>>>>>>>> TAKE SNAPSHOT ON PAUSE >>>>
             * Lines performs the playback pause state in the same way snapshots works.
             * the snap snapshot image has to change for video recoring too.
             */
            if (cameraData != null && cameraData.VideoRenderer != null) {
                BackgroundWorker snapshotWorker = new BackgroundWorker();
                snapshotWorker.DoWork += new DoWorkEventHandler(this.TakeSnapShotOnPlaybackPause);
                snapshotWorker.RunWorkerAsync(cameraData.Video);

                cameraData.VideoRenderer.ClearVideoManager();
            }
            /* <<<<<<<<<<<<<<<<<< TAKE SNAPSHOT ON PAUSE <<<<< */
        }

        /// <summary>
        /// A video that is already closed only fires the completion. Local-file videos are closed
        /// and set to closed here. Device playback videos are handed to CloseDvsePlaybackVideo with
        /// no state change in this method. A video flagged live is left as it is but still gets the
        /// completion.
        /// </summary>
        public override void VideoClose(Video video) {
            if (video.State == VideoState.Closed) {
                this.FireCommandVideoCompleted(video, Command.VideoClose);
                return;
            }

            CameraData cameraData = this.GetCameraData(video);
            cameraData.Video = video;

            if (cameraData.Video.IsLocalFilePlayback) {
                this.LocalFileClose(video);
                this.SetVideoState(video, VideoState.Closed);
            } else {
                //playback
                if (!cameraData.IsLive) {
                    this.CloseDvsePlaybackVideo(video);
                }
            }

            this.FireCommandVideoCompleted(video, Command.VideoClose);
        }

        /// <summary>
        /// Sends quality value 0 and marks the video as high-bandwidth. This method does not
        /// connect first: with no socket, it raises an exception event and returns before changing
        /// IsBandwidthHigh or firing the completion.
        /// </summary>
        public override void BandwidthSetHigh(Video video) {
            CameraData cameraData = this.GetCameraData(video);
            cameraData.Video = video;

            byte[] command = ProtocolRawData.SetImagePlaybackQuality(0);
            if (_geSocketCommandAndControl == null) {
                this.FireException(new Exception("No socket available"));
                return;
            }
            _geSocketCommandAndControl.SendAndDontWaitForResponse(command);

            video.IsBandwidthHigh = true;
            this.FireCommandVideoCompleted(video, Command.ChangeBandwidthMode);
        }

        /// <summary>
        /// Counterpart of BandwidthSetHigh, with quality value 128 and IsBandwidthHigh set to
        /// false. InitializeDvsePlaybackMode later resets quality to 0 or 1 when playback or export
        /// is set up.
        /// </summary>
        public override void BandwidthSetLow(Video video) {
            CameraData cameraData = this.GetCameraData(video);
            cameraData.Video = video;

            byte[] command = ProtocolRawData.SetImagePlaybackQuality(128);
            if (_geSocketCommandAndControl == null) {
                this.FireException(new Exception("No socket available"));
                return;
            }
            _geSocketCommandAndControl.SendAndDontWaitForResponse(command);

            video.IsBandwidthHigh = false;
            this.FireCommandVideoCompleted(video, Command.ChangeBandwidthMode);
        }

        /// <summary>
        /// Starts an export of the first video only; an empty array throws before anything runs.
        /// Playback videos on the device are closed, and the thread waits 250 ms before the file
        /// path is checked, so a null or empty path still closes playback. The export settings go
        /// into a new VideoExportData on the camera's entry, both outcome flags are cleared, the
        /// ExportStart completion fires, and the worker receives the CameraData. The method returns
        /// without waiting for the export.
        /// </summary>
        public override void ExportVideo(Video[] videos, string filePath, DateTime videoStartTime, DateTime videoEndTime) {

            Video video = videos[0];

            // Milliseconds are dropped, so 10:15:30.750 becomes 10:15:30. The worker's first-frame
            // check compares StartTime for exact equality with a time built by adding the
            // renderer's video time in seconds to the 1960 base date.
            DateTime startTimeWithoutMilliSecond = new DateTime(videoStartTime.Year, videoStartTime.Month, videoStartTime.Day, videoStartTime.Hour, videoStartTime.Minute, videoStartTime.Second);
            DateTime endTimeWithoutMilliSecond = new DateTime(videoEndTime.Year, videoEndTime.Month, videoEndTime.Day, videoEndTime.Hour, videoEndTime.Minute, videoEndTime.Second);

            this.CloseAllDvsePlaybackVideos();
            Thread.Sleep(250);

            if (string.IsNullOrEmpty(filePath)) {
                throw new ArgumentNullException("File path is null. ExportVideo()");
            }

            CameraData cameraData = this.GetCameraData(video);

            BackgroundWorker videoExportStatusCheckerWorker = new BackgroundWorker();
            videoExportStatusCheckerWorker.DoWork += new DoWorkEventHandler(this.videoExportStatusChecker_DoWork);
            videoExportStatusCheckerWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.videoExportStatusChecker_RunWorkerCompleted);
            // Cancellation support is needed by ExportVideoAbort, which calls CancelAsync on the
            // worker stored in StatusChecker.
            videoExportStatusCheckerWorker.WorkerSupportsCancellation = true;
            cameraData.ExportInfo = new VideoExportData();
            cameraData.ExportInfo.VideoInfo = video;
            cameraData.ExportInfo.DeviceType = video.Camera.Device.Type;
            cameraData.ExportInfo.CameraTitle = video.Camera.Title;
            cameraData.ExportInfo.CameraNumber = video.Camera.Number;
            cameraData.ExportInfo.VideoFile.StartTime = startTimeWithoutMilliSecond;
            cameraData.ExportInfo.VideoFile.EndTime = endTimeWithoutMilliSecond;
            cameraData.ExportInfo.VideoFile.Filepath = filePath;
            cameraData.ExportInfo.StatusChecker = videoExportStatusCheckerWorker;
            cameraData.Video = video;
            // Resetting both flags here keeps an abort or failure from an earlier export from
            // deciding this export's outcome in the completion handler.
            _videoExportAborted = false;
            _videoExportFailed = false;
            this.FireCommandVideoCompleted(video, Command.ExportStart);
            videoExportStatusCheckerWorker.RunWorkerAsync(cameraData);
        }

        /// <summary>
        /// Aborts the export for the first video's camera. The request only sets the worker's
        /// cancellation flag, which the export loop checks twice per frame through
        /// IsCancellationPending.
        /// </summary>
        public override void ExportVideoAbort(Video[] videos) {
            Video video = videos[0];

            // The flag is set even when no export is running; ExportVideo clears it. RunWorkerCompleted
            // reads it to choose ExportStop over ExportVideo.
            _videoExportAborted = true;
            CameraData cameraData = this.GetCameraData(video);
            // With no export info, for example after a failed or aborted export has cleared it,
            // there is nothing to cancel.
            if (cameraData.ExportInfo == null) {
                return;
            }
            cameraData.ExportInfo.StatusChecker.CancelAsync();
        }

        /// <summary>
        /// Moves the device read pointer to startTime, given as an offset from the 1960 base date,
        /// without waiting for a reply. The export worker calls it after
        /// InitializeDvsePlaybackMode, so it replaces the one-hour-back position set there.
        /// </summary>
        private void SetPlaybackStartTime(DateTime startTime) {
            // Set the start time for playback of the desired camera/time
            byte[] cmd1 = ProtocolRawData.PositionReadPointerAtSelectedTimeAndDate(Utilities.DateDiff(new DateTime(1960, 1, 1), startTime));
            if (this._geSocketCommandAndControl == null) {
                this.FireException(new Exception("No socket available. videoExportStatusChecker_DoWork()"));
            }
            this._geSocketCommandAndControl.SendAndDontWaitForResponse(cmd1);
        }

        /// <summary>
        /// Returns true when cancellation has been requested, after stopping the renderer's export
        /// so the caller can return at once.
        /// </summary>
        private Boolean IsCancellationPending(VideoExportData exportInfo, VideoRenderer videoRenderer) {
            if (exportInfo.StatusChecker.CancellationPending == true) {
                videoRenderer.StopExportVideo();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Prepares the device for reading recorded video. It connects, sends the leave-live
        /// command, parks the read pointer one hour before now, and sets quality 1 for export or 0
        /// otherwise. All three commands are sent without waiting for replies, so they go out in
        /// this order but are not confirmed.
        /// </summary>
        private void InitializeDvsePlaybackMode(Boolean isVideoExport) {
            this.ConnectOnCommandAndControlSocket(false);

            // Place the Multiscreen in look-in mode so it leaves live and buffers
            byte[] cmd = ProtocolRawData.LeaveLiveLookInMode;
            this._geSocketCommandAndControl.SendAndDontWaitForResponse(cmd);

            // Set the start time for playback of the desired camera/time
            cmd = ProtocolRawData.PositionReadPointerAtSelectedTimeAndDate(Utilities.DateDiff(new DateTime(1960, 1, 1), DateTime.Now.AddHours(-1)));
            this._geSocketCommandAndControl.SendAndDontWaitForResponse(cmd);

            // Set the picture type for high quality video export
            if (isVideoExport) {
                cmd = ProtocolRawData.SetImagePlaybackQuality(1);
            } else {
                cmd = ProtocolRawData.SetImagePlaybackQuality(0);
            }
            this._geSocketCommandAndControl.SendAndDontWaitForResponse(cmd);
        }

        /// <summary>
        /// Sent after the start time is set. The export loop then pulls frames using the same
        /// camera number.
        /// </summary>
        private void SetDvseVideoExportCameraMask(int cameraNumber) {
            // Set the camera display mask to enable only the desired camera
            byte[] cmd = ProtocolRawData.MultiscreenDsrDvseDisplayCameras(this.GetVideoExportCameraMask(cameraNumber));
            this._geSocketCommandAndControl.SendAndDontWaitForResponse(cmd);
        }

        /// <summary>
        /// Runs when the export worker ends, whether it finished, was cancelled, failed or returned
        /// early. e.Result is the CameraData the worker stored as its first step. On success,
        /// ExportInfo is kept so WriteVideoFileFooter can use its VideoFile; on abort or failure it
        /// is cleared, and the failure path fires nothing here because the worker already fired the
        /// failure. _isVideoExport is reset in every case, which lets LiveVideoShow proceed again.
        /// </summary>
        private void videoExportStatusChecker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
                // The socket is dropped first, and the next command reconnects through
                // ConnectOnCommandAndControlSocket. The footer and the 100 percent report are
                // written only when the export was neither aborted nor failed.
                this.DisconnectCommandAndControlSocket();
                CameraData cameraData = e.Result as CameraData;
                if (cameraData != null) {
                    if (_videoExportAborted) {
                        cameraData.ExportInfo = null;
                        this.FireCommandVideoCompleted(cameraData.Video, Command.ExportStop);
                    } else if (_videoExportFailed) {
                        cameraData.ExportInfo = null;
                    } else {
                        this.WriteVideoFileFooter(cameraData.Video, cameraData.ExportInfo.VideoFile);
                        // Progress reaches 100 only here, because the worker's own reports stop
                        // below 95.
                        this.FireExportProgress(cameraData.Video, 100);
                        this.FireCommandVideoCompleted(cameraData.Video, Command.ExportVideo);
                    }
                }
                this._isVideoExport = false;
        }

        /// <summary>
        /// Runs on the worker thread. After setting up the device, it loops: check for
        /// cancellation, pull one frame for the camera, decode it into the off-screen renderer that
        /// writes the file begun by StartExportVideo, and turn the renderer's video time into the
        /// frame's DateTime. The first frame must fall exactly on StartTime, or the export fails
        /// with a message naming the time found. The loop stops when a frame reaches EndTime, when
        /// a frame is earlier than the one before it, or on cancellation. Exceptions set the
        /// failure flag and fire failure and exception events, and the renderer export is stopped
        /// in every case.
        /// </summary>
        private void videoExportStatusChecker_DoWork(object sender, DoWorkEventArgs e) {
            // Set here on the worker thread and cleared by the completion handler. LiveVideoShow
            // refuses to run while it is set.
            this._isVideoExport = true;
            CameraData cameraData = (CameraData)e.Argument;
            // Stored ahead of the try block, so the completion handler receives the camera entry
            // even when the export returns early or fails.
            e.Result = cameraData;
            VideoExportData exportInfo = cameraData.ExportInfo;
            DateTime timeOfLastProcessedWaveletImage = new DateTime(1960, 1, 1);
            // MinValue marks that no frame has been processed yet, so the first pass skips the
            // progress step.
            DateTime timeOfLastStatusUpdateInterval = DateTime.MinValue;
            int recordedTimeInSec = 0;
            // The span of the export as computed by Utilities.DateDiff, used as the divisor of the
            // progress ratio below.
            int totalTimeInSec = (int)Utilities.DateDiff(exportInfo.VideoFile.StartTime, exportInfo.VideoFile.EndTime);
            int recordedPercent = 0;

            // Zero handles give a renderer with no display window and no event window. Here it is
            // used only to decode frames, read their time and write the file.
            VideoRenderer videoRenderer = new VideoRenderer(IntPtr.Zero, IntPtr.Zero);

            try {
                // Order matters: InitializeDvsePlaybackMode parks the pointer one hour back,
                // SetPlaybackStartTime then moves it to the export start, and only after that is
                // the camera mask applied.
                this.InitializeDvsePlaybackMode(true);
                this.SetPlaybackStartTime(exportInfo.VideoFile.StartTime);
                this.SetDvseVideoExportCameraMask(exportInfo.CameraNumber);

                videoRenderer.StartExportVideo(exportInfo.VideoFile.Filepath, cameraData.Video.Camera.Title);

                // Start the wavelet data flow by requesting the next wavelet image
                byte[] dvseVideoData;
                Boolean isFirstFrame = true;
                do {
                    if (IsCancellationPending(exportInfo, videoRenderer) == true) {
                        return;
                    }

                    // Each call pulls one frame for the camera, and its whole byte length is
                    // passed to the decoder.
                    dvseVideoData = this.GetExportVideoData(exportInfo.CameraNumber);
                    videoRenderer.ProcessWaveletData(dvseVideoData, dvseVideoData.Length, 11);
                    // Rebuilt from the 1960 base date on each pass, with the renderer's video time
                    // added as seconds.
                    timeOfLastProcessedWaveletImage = new DateTime(1960, 1, 1);
                    timeOfLastProcessedWaveletImage = timeOfLastProcessedWaveletImage.AddSeconds(videoRenderer.GetVideoTime());


                    // For example, an export from 10:00:00 whose first frame decodes as 09:58:12
                    // fails here, and the message names 09:58:12 as the last recorded data.
                    // _videoExportFailed is set, so the completion handler skips the footer.
                    if (isFirstFrame == true && timeOfLastProcessedWaveletImage != exportInfo.VideoFile.StartTime) {
                        this.FireCommandVideoFailed(cameraData.Video, Command.ExportVideo, string.Format("No recorded data for specified time range.\nLast recorded data is {0}\n", timeOfLastProcessedWaveletImage));
                        _videoExportFailed = true;
                        return;
                    }
                    isFirstFrame = false;

                    if (IsCancellationPending(exportInfo, videoRenderer) == true) {
                        return;
                    }

                    // Progress counts only forward movement between consecutive frames. For
                    // example, with a total of 600, a frame at 10:00:00 followed by one at
                    // 10:05:00 adds 300, giving 300 / 600 * 95 = 47.5, reported as 47. Values of
                    // 95 or more are not reported, so 100 comes only from the completion handler.
                    if (timeOfLastStatusUpdateInterval != DateTime.MinValue) {
                        if (timeOfLastProcessedWaveletImage > timeOfLastStatusUpdateInterval) {
                            recordedTimeInSec += (int)Utilities.DateDiff(timeOfLastStatusUpdateInterval, timeOfLastProcessedWaveletImage);
                            recordedPercent =  (int)((double)recordedTimeInSec / (double)totalTimeInSec * (double)95);
                            if (recordedPercent < 95) {
                                this.FireExportProgress(exportInfo.VideoInfo, recordedPercent);                            
                            }
                        }

                        // A frame earlier than the previous one ends the loop normally, so the
                        // export is then treated as successful.
                        if (timeOfLastStatusUpdateInterval > timeOfLastProcessedWaveletImage) {
                            break;
                        }
                    }

                    timeOfLastStatusUpdateInterval = timeOfLastProcessedWaveletImage;

                } while (timeOfLastProcessedWaveletImage < exportInfo.VideoFile.EndTime);
            }

            catch (Exception x) {
                // Any exception, including a failed connect inside InitializeDvsePlaybackMode,
                // ends the export as failed.
                _videoExportFailed = true;
                this.FireCommandVideoFailed(cameraData.Video, Command.ExportVideo, x.Message);
                this.FireException(x);
            }

            finally {
                // Runs on every exit, including the early returns for cancellation and for a
                // missing start frame.
                videoRenderer.StopExportVideo();
            }
        }

        /// <summary>
        /// Builds a numbered file name next to filePath: two extensions are stripped, the counter
        /// is formatted with a literal hyphen and at least two digits, and .Dvse.video is appended.
        /// For example, exports\clip.Dvse.video with counter 3 gives exports\clip-03.Dvse.video,
        /// and counter 12 gives exports\clip-12.Dvse.video.
        /// </summary>
        private String GetFileName(string filePath, int counter) {

            StringBuilder fileName = new StringBuilder();

            // The directory is joined with a literal backslash, so a bare file name, whose
            // directory is empty, yields a name that starts with a backslash.
            fileName.Append(Path.GetDirectoryName(filePath) + "\\");
            // Stripping twice removes both parts of a .Dvse.video extension. For clip.wvf the
            // second pass finds nothing more to strip and leaves clip.
            fileName.Append(Path.GetFileNameWithoutExtension(Path.GetFileNameWithoutExtension(filePath)));

            fileName.AppendFormat("{0:-00}", counter);

            fileName.Append(".Dvse.video");

            return (fileName.ToString());
        }
        #endregion
        #endregion
    }
    /// <summary>
    /// Gives a VideoRenderer a window handle to post to, and forwards the messages that arrive
    /// there to the driver for one video. Five message ids are handled. Indicator changes are
    /// consumed without reaching the base window procedure, while the other handled ids, and any
    /// unlisted message, go on to base.WndProc.
    /// </summary>
    public class LegacyEventHandlerControl : UserControl {
        /// <summary>
        /// Ids compared with Message.Msg in WndProc. They are plain integers, so the sender must
        /// post exactly these values.
        /// </summary>
        private const int VideoIndicatorChangedMessage = 1034;
        private const int PosTextChangedMessage = 1044;
        private const int VideoDecodedMessage = 1054;
        private const int AudioDecodedMessage = 1064;
        private const int MetaDataDecodedMessage = 1074;

        /// <summary>
        /// Layout read from the pointer in WParam by Marshal.PtrToStructure. A C# struct is laid
        /// out sequentially by default, so the fields must keep this order and these sizes: a
        /// pointer, then two unsigned and two signed 32-bit integers.
        /// </summary>
        private struct DecodedVideo {
            public IntPtr videoFrame;         /*Pointer to decoded wavelet video image buffer*/
            public uint videoFrameLength;     /*Decoded wavelet video image buffer size*/
            public uint timeStamp;            /*Current video time in seconds*/
            public Int32 width;               /*Decoded image width in pixels*/
            public Int32 height;              /*Decoded image height in pixels*/
        };

        /// <summary>
        /// Typed as the base driver, so the control calls only the shared update methods and
        /// nothing specific to this driver.
        /// </summary>
        private LegacyDriver _legacyDriver;
        private Video _video;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created once per camera by LiveVideoShow or PlaybackSeek. The video it reports for is
        /// fixed here and is not updated if the camera's stored video changes later.
        /// </summary>
        public LegacyEventHandlerControl(LegacyDriver legacyDriver, Video video) {
            this.InitializeComponent();
            this._legacyDriver = legacyDriver;
            this._video = video;
        }

        protected override void WndProc(ref Message m) {
            switch (m.Msg) {
                case VideoIndicatorChangedMessage:
                    // LParam carries the indicator value itself, converted through int to the
                    // enum. Returning here skips base.WndProc for this message.
                    this._legacyDriver.UpdateVideoIndicator(this._video, (VideoIndicator)(int)m.LParam);
                    return;
                case PosTextChangedMessage:
                    // LParam points to a null-terminated ANSI string, which is copied into a
                    // managed string.
                    this._legacyDriver.UpdatePosTextChanged(this._video, Marshal.PtrToStringAnsi(m.LParam));
                    break;
                case VideoDecodedMessage:
                    // WParam points to a DecodedVideo whose time stamp counts seconds from the
                    // 1960 base date, the same base the driver uses for device times.
                    DecodedVideo decodedVideo = (DecodedVideo)Marshal.PtrToStructure(m.WParam, typeof(DecodedVideo));
                    DateTime timestamp = new DateTime(1960, 1, 1);
                    timestamp = timestamp.AddSeconds(decodedVideo.timeStamp);
                    Size size = new Size(decodedVideo.width, decodedVideo.height);

                    this._legacyDriver.StreamVideoUpdate(this._video, new StreamVideoData());
                    break;
                case AudioDecodedMessage:
                    // WParam is the audio buffer pointer and LParam its length, reinterpreted
                    // through int as unsigned. The time stamp is the arrival time rather than one
                    // carried by the message, and the codec is fixed at AudioCodec.G711_Mu_Law.
                    this._legacyDriver.StreamAudioUpdate(this._video, m.WParam, (uint)(int)m.LParam, DateTime.Now, AudioCodec.G711_Mu_Law);
                    break;
                case MetaDataDecodedMessage:
                    // Same handling as audio: WParam is the buffer, LParam its length, the time is
                    // taken on arrival, and the type is fixed at PosText.
                    this._legacyDriver.StreamMetaDataUpdate(this._video, m.WParam, (uint)(int)m.LParam, DateTime.Now, StreamMetadataType.PosText);
                    break;
            }
            // Every message except the indicator change reaches default handling here.
            base.WndProc(ref m);
        }

        /// <summary>
        /// The designer container is disposed only on an explicit dispose, not from a finalizer,
        /// and the base class releases the window handle afterwards.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the component container that Dispose releases and sets font-based scaling. The
        /// control has no child controls.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
