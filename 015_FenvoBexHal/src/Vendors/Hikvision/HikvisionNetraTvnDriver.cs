/*
 * Manages a network video recorder's IP channels, encoder inputs and panoramic (fisheye) camera
 * views through the vendor SDK, on top of the recorder driver it extends. Live and playback
 * commands on a dewarp view are sent to the parent fisheye stream; the dewarp ports that the view
 * opened with the PlayM4_FEC calls are then rebound or brought back in step, and background
 * workers move the dewarp PTZ position. Which cameras exist is kept in the Device lists and in the
 * inherited _cameraData map. CamerasIpSet rebuilds the device's V40 IP parameter block from those
 * lists and writes it back, and the add, update and delete paths call it after changing the lists.
 * Discovery reads the same block in groups of 64 channels and matches channel entries to known
 * cameras and encoders, reusing, creating or removing them. Configuration saves compare an initial
 * state snapshot with the edited one, so mostly only changed parts are written and a reboot is
 * asked for only when particular fields differ.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.ComponentModel;
using WPF = System.Windows;
using FenvoBex.Hal.Properties;
using FenvoBex.Hal.ConfigApp;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// The driver's state is spread over Device.Cameras, Device.PanoramicCameras, Device.Encoders
    /// and the inherited _cameraData map, keyed by Camera. Each key holds the CameraData entries
    /// for that camera, including one per open dewarp view. Methods that add or remove cameras must
    /// keep these four collections in agreement, because CamerasIpSet builds the device write from
    /// the lists and the slot and limit checks count the map.
    /// </summary>
    internal class HikvisionNetraTvnDriver : HikvisionNetraDriver
    {
        #region Constants
        /// <summary>
        /// Command codes passed to NET_DVR_GetDVRConfig and NET_DVR_SetDVRConfig. The V40 get and
        /// set codes read and write the same NET_DVR_IPPARACFG_V40 layout, so CamerasIpSet can
        /// read, change and write back one buffer sized for that struct.
        /// </summary>
        private const uint GetIpParaCfgCommand = 1060;
        private const uint GetIpParaCfgV40Command = 1062;
        private const uint SetIpParaCfgV40Command = 1063;
        /// <summary>
        /// Passed to SetConfigurationForPicture by UpdateCameraName and SetCameraConfig when a
        /// channel's V31 picture configuration, which holds the channel name, is written back.
        /// </summary>
        private const uint SetPictureCfgV31Command = 2023;
        /// <summary>
        /// Read commands for the digital (IP camera) alarm input and output tables, used by
        /// GetDigitalInputConfiguration and GetDigitalOutputConfiguration with channel argument 0.
        /// </summary>
        private const uint GetIpAlarmInCfgV40Command = 6183;
        private const uint GetIpAlarmOutCfgV40Command = 6185;
        /// <summary>
        /// Read per channel by GetIpCameraModel to get the model name string that the connected IP
        /// camera reports.
        /// </summary>
        private const uint GetIpCameraCfgCommand = 51105;
        /// <summary>
        /// Written as IpcValue into a device entry for every panoramic camera view.
        /// IsCameraViewOfPanoramicCamera recognises a view by reading this same value back, so both
        /// sides must keep using this constant.
        /// </summary>
        private const byte CameraViewIpcValue = 100;
        /// <summary>
        /// GetPanoramicCamera treats a device entry on this port as belonging to a panoramic camera
        /// with the same address, whatever port that camera has stored.
        /// </summary>
        private const int RtspDefaultPort = 554;
        /// <summary>
        /// Offset that LoadCameras and AddNewCamera add to a zero-based channel index to get
        /// Camera.Number; channel index 3 becomes number 35, and stored numbers below this value
        /// are shifted up by it.
        /// </summary>
        private const int FirstIpChannelNumber = 32;
        /// <summary>
        /// The standard GDI SRCCOPY raster operation; BitBlt copies the source pixels to the target
        /// unchanged.
        /// </summary>
        private const int SrcCopy = 0x00CC0020;
        #endregion

        #region Fields
        /// <summary>
        /// Created on the first DewarpMove and then reused. Only one dewarp PTZ move runs at a
        /// time, because DewarpMove checks IsBusy before starting another.
        /// </summary>
        private BackgroundWorker _ptzWorker;
        /// <summary>
        /// Created on the first tour start for a view and reused; PtzTourRecordStop cancels it and
        /// the orbit loop checks for cancellation after each step.
        /// </summary>
        private BackgroundWorker _tourWorker;
        /// <summary>
        /// Set only by ConfigurationCameraGetUiDiscovery105. While it is null,
        /// ConfigurationCameraIsValid reports true for Discovery105-based cameras and
        /// SaveDiscovery105CameraConfiguration reports an error and returns false.
        /// </summary>
        protected CameraIpConfigurationUi _configurationCameraIpControl;
        /// <summary>
        /// Starts at 1 and is replaced by SetEncoderPrototype, which EncoderAdd calls before the
        /// encoder's cameras are created.
        /// </summary>
        protected int _encoderProtocolType = 1;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="HikvisionNetraTvnDriver" /> class.
        /// </summary>
        /// <param name="device">The device.</param>
        public HikvisionNetraTvnDriver(Device device)
            : base(device)
        {
            // No default analog cameras. Channel capacity is set to the 64 channel entries that
            // one IP parameter group holds (see the arrays in CamerasIpSet and
            // GetCamerasFromDevice).
            _defaultCameras = 0;
            _maxChannels = 64;

            //rebuild _cameraData so it includes the devices and encoders cameras
            _cameraData.Clear();
            // The base constructor already filled _cameraData; it is cleared and rebuilt so each
            // camera gets a CameraData bound to this driver, and so the encoder cameras are added
            // as well.
            foreach (var camera in device.Cameras)
            {
                CameraDataAdd(camera, new CameraData(this));
            }
            //add the encoder cameras for an NVR
            foreach (var encoder in device.Encoders)
            {
                // Encoder cameras are registered only when their Settings XML is present. A camera
                // with empty Settings stays out of _cameraData, and GetCameraData-based lookups
                // will not find it.
                foreach (var camera in encoder.Cameras)
                {
                    var cameraData = new CameraData(this);
                    if (!String.IsNullOrEmpty(camera.Settings))
                    {
                        var settings = new CameraSettings();
                        settings.LoadFromXml(camera.Settings);
                        // EncoderCameraNumber is the zero-based input on the encoder.
                        // PopulateChannelStruct sends it plus one as the channel, so input 0
                        // becomes device channel 1.
                        cameraData.EncoderCameraNumber = settings.EncoderCameraNumber;
                        CameraDataAdd(camera, cameraData);
                    }
                }
            }
            // Bitrate units are kilobits per second (kbps)
            bitrateInKbps = new int[]{0, 0, //None

                32,         //32kbps
                48,         //48kbps

                64,         //64kbps
                80,         //80kbps
                96,         //96kbps
                128,        //128kbps

                160,        //160kbps
                192,        //192kbps
                224,        //224kbps
                256,        //256kbps

                320,        //320kbps
                384,        //384kbps
                448,        //448kbps
                512,        //512kbps

                640,        //640kbps
                768,        //768kbps
                896,        //896kbps
                1024,       //1Mbps
                1280,       //1.2Mbps
                1536,       //1.5Mbps
                1792,       //1.7Mbps
                2048,       //2Mbps
                3072,       //3Mbps
                4096,       //4Mbps
            };
        }
        #endregion

        #region VW Player Methods
        #region Ptz and PtzTours
        /// <summary>
        /// Commands on a VideoView never reach the base driver. Only a dewarp view in PTZ display
        /// moves: pan becomes the x step, tilt negated becomes the y step, and zoom is ignored. For
        /// example, pan 2 and tilt 3 call DewarpMove(view, 2, -3), which moves the view 2 pixels
        /// right and 3 up on each 100 ms step.
        /// </summary>
        public override void Ptz(Video video, int pan, int tilt, int zoom)
        {
            if (video is VideoView)
            {
                var videoView = video as VideoView;
                if (videoView.IsDewarpStream && videoView.DisplayType == DewarpDisplayType.Ptz)
                {
                    DewarpMove(videoView, pan, -1 * tilt);
                }
                // A view that is not a dewarp PTZ stream returns here, so its PTZ command does
                // nothing instead of going to the camera.
                return;
            }
            base.Ptz(video, pan, tilt, zoom);
        }

        /// <summary>
        /// For a view, stopping only requests cancellation. The worker loop notices it at the next
        /// check, at most one 100 ms sleep later, and the position reached stays in place.
        /// </summary>
        public override void PtzStop(Video video)
        {
            if (!(video is VideoView))
            {
                base.PtzStop(video);
            }
            else
            {
                if (_ptzWorker == null) return;
                _ptzWorker.CancelAsync();
            }
        }

        #region Ptz
        /// <summary>
        /// Starts a background move that keeps adding (x, y) to the view position until cancelled
        /// or rejected by the SDK. A call made while a move is running only requests cancellation
        /// and returns, so the new direction takes effect on a later call that finds the worker
        /// idle.
        /// </summary>
        protected void DewarpMove(VideoView video, float x, float y)
        {
            if (!video.IsDewarpStream) return;
            if (video.DisplayType != DewarpDisplayType.Ptz) return;
            if (_ptzWorker == null)
            {
                // The worker and its handlers are set up once; progress reporting moves the marker
                // on the player and cancellation support lets PtzStop end the loop.
                _ptzWorker = new BackgroundWorker();
                _ptzWorker.DoWork += PtzWorker_DoWork;
                _ptzWorker.WorkerSupportsCancellation = true;
                _ptzWorker.ProgressChanged += PtzWorker_ProgressChanged;
                _ptzWorker.WorkerReportsProgress = true;
            }
            if (_ptzWorker.IsBusy)
            {
                _ptzWorker.CancelAsync();
                return;
            }
            // PtzWorker_DoWork unpacks this array by position and casts items 1 and 2 back to
            // float, so the order and the boxed float types must stay as they are.
            var param = new object[] { video, x, y };
            _ptzWorker.RunWorkerAsync(param);
        }
        /// <summary>
        /// BackgroundWorker raises ProgressChanged through the synchronization context that was
        /// current when RunWorkerAsync was called, so when the move started on the UI thread the
        /// marker update runs there.
        /// </summary>
        private void PtzWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            VideoView videoView = e.UserState as VideoView;
            // Climbs from the parent stream's drawing surface through four control parents to
            // reach the VideoPlayer; the cast gives null if the control nesting changes.
            var videoPlayer = videoView.Parent.DrawingSurface.Parent.Parent.Parent.Parent as VideoPlayer;
            videoPlayer.MarkerEnable(true);
            videoPlayer.MarkerMove((int)videoView.Position.X, (int)videoView.Position.Y);
        }
        /// <summary>
        /// Each pass adds the step to the current pixel position and pushes it to the SDK. Starting
        /// at (100, 100) with x = 2 and y = -3, successive positions are (102, 97), (104, 94) and
        /// so on, one every 100 ms.
        /// </summary>
        private void PtzWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var arguments = e.Argument as object[];
            var video = arguments[0] as VideoView;
            float x = (float)arguments[1];
            float y = (float)arguments[2];
            while (!_ptzWorker.CancellationPending)
            {
                // Kept so that a position the SDK rejects can be undone and the view stays at the
                // last accepted point.
                var prevPosition = video.Position;

                float currentXMove = x + video.Position.X;
                float currentYMove = y + video.Position.Y;
                video.Position = new PointF(currentXMove, currentYMove);

                // DewarpPositionSet returns false when PlayM4_FEC_SetParam fails; the move then
                // ends rather than retrying the same position.
                if (!DewarpPositionSet(video))
                {
                    video.Position = prevPosition;
                    break;
                }
                // The view itself is the UserState, and PtzWorker_ProgressChanged reads its
                // updated Position to place the marker.
                _ptzWorker.ReportProgress(0, video);
                Thread.Sleep(100);
                // Checked again after the sleep so a stop request that arrived during the sleep
                // ends the loop before another position is sent.
                if (_ptzWorker.CancellationPending) break;
            }
        }
        #endregion

        #region PtzTours
        /// <summary>
        /// For a view, the tour number is not a stored tour: TourWorker_DoWork uses it as a radius
        /// factor for one circular sweep around the centre of the parent stream's surface.
        /// </summary>
        public override void PtzTourRecordStart(Video video, int tour)
        {
            if (!(video is VideoView))
            {
                base.PtzTourRecordStart(video, tour);
            }
            else
            {
                if (_tourWorker == null)
                {
                    _tourWorker = new BackgroundWorker();
                    _tourWorker.DoWork += TourWorker_DoWork;
                    _tourWorker.WorkerSupportsCancellation = true;
                    _tourWorker.ProgressChanged += TourWorker_ProgressChanged;
                    _tourWorker.WorkerReportsProgress = true;
                }
                // Don't start a new thread if one already running
                if (_tourWorker.IsBusy) return;

                // TourWorker_DoWork casts item 1 to int, so the boxed tour value must remain an
                // int.
                var param = new object[] { video, tour };
                _tourWorker.RunWorkerAsync(param);
            }
        }
        /// <summary>
        /// Same marker update as the PTZ worker: the marker follows each orbit point on the hosting
        /// VideoPlayer.
        /// </summary>
        private void TourWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            VideoView videoView = e.UserState as VideoView;
            var videoPlayer = videoView.Parent.DrawingSurface.Parent.Parent.Parent.Parent as VideoPlayer;
            videoPlayer.MarkerEnable(true);
            videoPlayer.MarkerMove((int)videoView.Position.X, (int)videoView.Position.Y);
        }
        /// <summary>
        /// Radius is tour × 5% of the surface's shorter side. On a 400 × 300 surface with tour 2
        /// the radius is 300 × 2 × 10 / 200 = 30 pixels, the centre is (200, 150), and the first
        /// point, at 1°, is about (230.0, 150.5).
        /// </summary>
        private void TourWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var arguments = e.Argument as object[];
            var videoView = arguments[0] as VideoView;
            int radius = (int)arguments[1];

            // Without a parent stream there is no surface to measure, so no tour runs.
            if (videoView.Parent == null) return;

            var control = videoView.Parent.DrawingSurface;
            // Integer arithmetic runs left to right, so the multiplications happen before the
            // division; for tour 1 on a 300-pixel side the result is 3000 / 200 = 15 pixels.
            radius = (control.Width > control.Height ? control.Height : control.Width) * radius * 10 / 200;

            int transitionTime = 1;
            const int degree = 1;

            while (!_tourWorker.CancellationPending)
            {
                //strictly circular orbit, one degree per step
                float x = Convert.ToSingle(control.Width / 2 + radius * Math.Cos((transitionTime * degree) * Math.PI / 180));
                // The angle is transitionTime degrees. It starts at 1, so the sweep visits 1° to
                // 360° and sends 360 positions before the counter passes 360.
                float y = Convert.ToSingle(control.Height / 2 + radius * Math.Sin((transitionTime * degree) * Math.PI / 180));
                videoView.Position = new PointF(x, y);
                _tourWorker.ReportProgress(0, videoView);

                // The result is ignored, so a point the SDK rejects does not end the tour, unlike
                // the PTZ move loop.
                DewarpPositionSet(videoView);
                transitionTime++;
                // Stop after one full circle
                if (transitionTime > 360) break;
                // 100 ms per degree makes one full sweep last about 36 seconds if not cancelled.
                Thread.Sleep(100);
                if (_tourWorker.CancellationPending) return;
            }
        }
        /// <summary>
        /// For views this only requests cancellation of the orbit; non-view videos go to the base
        /// tour-recording stop.
        /// </summary>
        public override void PtzTourRecordStop(Video video, int tour)
        {
            if (!(video is VideoView))
            {
                base.PtzTourRecordStop(video, tour);
            }
            else
            {
                if (_tourWorker == null) return;
                _tourWorker.CancelAsync();
            }
        }
        #endregion
        #endregion

        #region Video
        /// <summary>
        /// A dewarp view has no stream of its own, so its time is read from the parent fisheye
        /// video.
        /// </summary>
        public override DateTime VideoGetTime(Video video)
        {
            var videoView = video as VideoView;
            if (videoView != null && videoView.IsDewarpStream)
            {
                return base.VideoGetTime(videoView.Parent);
            }
            return base.VideoGetTime(video);
        }

        /// <summary>
        /// Three paths. A dewarp view that is neither paused nor in playback opens its FEC port on
        /// the parent's running stream and does not start a stream. Any other view shows its stream
        /// video through the base driver and then rebinds the dewarp views attached to it. A plain
        /// Video goes to the base driver and may also reconnect a PTZ controller.
        /// </summary>
        public override void LiveVideoShow(Video video)
        {
            if (video is VideoView)
            {
                var videoView = video as VideoView;
                Video streamVideo = videoView.IsDewarpStream ? videoView.Parent : video;
                if (videoView.IsDewarpStream && videoView.State != VideoState.LivePaused && !videoView.IsPlayback)
                {
                    DewarpStart(videoView);
                    return;
                }
                // The FEC ports hang off the parent's player port, which
                // DewarpParentStreamingPortRetrieve reads from the current live or playback
                // handle, so attached views are rebound after the stream is shown.
                base.LiveVideoShow(streamVideo);
                DewarpReStart(streamVideo);
                return;
            }

            base.LiveVideoShow(video);

            // Only Discovery105-based cameras with PTZ enabled get the controller connection
            // below.
            if (!IsDiscovery105BasedCamera(video.Camera)) return;
            if (!video.Camera.PtzEnabled) return;

            CameraData cameraData = GetCameraData(video);
            if (cameraData.PtzController == null)
            {
                // One controller object is kept per CameraData and reused on later shows.
                cameraData.PtzController = new VWMobCamControllerLib.VWMobCamCtrlClass();
            }
            // Disconnected before Server and Port change, so the new Connect uses the current
            // camera address, no tunnel port and fixed port 8002.
            cameraData.PtzController.Disconnect();
            cameraData.PtzController.Server = video.Camera.Address;
            cameraData.PtzController.TunnelPort = 0;
            cameraData.PtzController.Port = 8002;
            cameraData.PtzController.Connect();
        }

        /// <summary>
        /// The parent stream is paused, then DewarpVideoStateSet (without changing speed) copies
        /// the paused state to each attached view and starts a snapshot of each.
        /// </summary>
        public override void LiveVideoPause(Video video)
        {
            if (video is VideoView)
            {
                var videoView = video as VideoView;
                Video streamVideo = videoView.IsDewarpStream ? videoView.Parent : video;
                base.LiveVideoPause(streamVideo);
                DewarpVideoStateSet(streamVideo, false, 0);
                return;
            }
            base.LiveVideoPause(video);
        }

        /// <summary>
        /// Seeking acts on the parent stream. The speed index is read before the call, from the
        /// view when it is a dewarp stream, so the view's own index is the one applied afterwards
        /// to the parent and all its views.
        /// </summary>
        public override void PlaybackSeek(Video video, DateTime time)
        {
            if (video is VideoView)
            {
                var videoView = video as VideoView;
                Video streamVideo = videoView.IsDewarpStream ? videoView.Parent : video;
                int speedIndex = videoView.IsDewarpStream ? videoView.PlaybackSpeedIndex : video.PlaybackSpeedIndex;
                base.PlaybackSeek(streamVideo, time);
                DewarpVideoStateSet(streamVideo, true, speedIndex);
                return;
            }
            base.PlaybackSeek(video, time);
        }

        /// <summary>
        /// After play, FEC ports are rebound only when the stream is in playback, because the
        /// playback player port is a different handle from the live one; the state and speed index
        /// are then copied to the views.
        /// </summary>
        public override void PlaybackPlay(Video video)
        {
            if (video is VideoView)
            {
                var videoView = video as VideoView;
                Video streamVideo = videoView.IsDewarpStream ? videoView.Parent : video;
                int speedIndex = videoView.IsDewarpStream ? videoView.PlaybackSpeedIndex : video.PlaybackSpeedIndex;
                base.PlaybackPlay(streamVideo);
                if (!streamVideo.IsLive)
                {
                    DewarpReStart(streamVideo);
                }
                DewarpVideoStateSet(streamVideo, true, speedIndex);
                return;
            }
            base.PlaybackPlay(video);
        }

        /// <summary>
        /// Unlike the overload without speed, the dewarp views are rebound every time, then given
        /// the parent's state and the speed index read before the call.
        /// </summary>
        public override void PlaybackPlay(Video video, float speed)
        {
            if (video is VideoView)
            {
                var videoView = video as VideoView;
                Video streamVideo = videoView.IsDewarpStream ? videoView.Parent : video;
                int speedIndex = videoView.IsDewarpStream ? videoView.PlaybackSpeedIndex : video.PlaybackSpeedIndex;
                base.PlaybackPlay(streamVideo, speed);
                DewarpReStart(streamVideo);
                DewarpVideoStateSet(streamVideo, true, speedIndex);
                return;
            }
            base.PlaybackPlay(video, speed);
        }

        /// <summary>
        /// Same as live pause: the parent is paused and its views mirror the paused state and get a
        /// snapshot; the speed index is not touched.
        /// </summary>
        public override void PlaybackPause(Video video)
        {
            if (video is VideoView)
            {
                var videoView = video as VideoView;
                Video streamVideo = videoView.IsDewarpStream ? videoView.Parent : video;
                base.PlaybackPause(streamVideo);
                DewarpVideoStateSet(streamVideo, false, 0);
                return;
            }
            base.PlaybackPause(video);
        }

        /// <summary>
        /// Resume acts on the parent stream and then copies its state and the speed index read
        /// before the call to every attached view.
        /// </summary>
        public override void PlaybackResume(Video video)
        {
            if (video is VideoView)
            {
                var videoView = video as VideoView;
                Video streamVideo = videoView.IsDewarpStream ? videoView.Parent : video;
                int speedIndex = videoView.IsDewarpStream ? videoView.PlaybackSpeedIndex : video.PlaybackSpeedIndex;
                base.PlaybackResume(streamVideo);
                DewarpVideoStateSet(streamVideo, true, speedIndex);
                return;
            }
            base.PlaybackResume(video);
        }

        /// <summary>
        /// Frame stepping puts the parent into a frame-step state; DewarpVideoStateSet treats both
        /// frame-step states like a pause and repaints each view from a snapshot.
        /// </summary>
        public override void PlaybackFrameNext(Video video)
        {
            if (video is VideoView)
            {
                var videoView = video as VideoView;
                Video streamVideo = videoView.IsDewarpStream ? videoView.Parent : video;
                int speedIndex = videoView.IsDewarpStream ? videoView.PlaybackSpeedIndex : video.PlaybackSpeedIndex;
                base.PlaybackFrameNext(streamVideo);
                DewarpVideoStateSet(streamVideo, true, speedIndex);
                return;
            }
            base.PlaybackFrameNext(video);
        }

        /// <summary>
        /// Same flow as PlaybackFrameNext for the backward step.
        /// </summary>
        public override void PlaybackFramePrevious(Video video)
        {
            if (video is VideoView)
            {
                var videoView = video as VideoView;
                Video streamVideo = videoView.IsDewarpStream ? videoView.Parent : video;
                int speedIndex = videoView.IsDewarpStream ? videoView.PlaybackSpeedIndex : video.PlaybackSpeedIndex;
                base.PlaybackFramePrevious(streamVideo);
                DewarpVideoStateSet(streamVideo, true, speedIndex);
                return;
            }
            base.PlaybackFramePrevious(video);
        }

        /// <summary>
        /// The float speed goes to the base driver, but the views receive the integer speed index
        /// read before the call, not the float.
        /// </summary>
        public override void PlaybackFastForward(Video video, float speed)
        {
            if (video is VideoView)
            {
                var videoView = video as VideoView;
                Video streamVideo = videoView.IsDewarpStream ? videoView.Parent : video;
                int speedIndex = videoView.IsDewarpStream ? videoView.PlaybackSpeedIndex : video.PlaybackSpeedIndex;
                base.PlaybackFastForward(streamVideo, speed);
                DewarpVideoStateSet(streamVideo, true, speedIndex);
                return;
            }
            base.PlaybackFastForward(video, speed);
        }

        /// <summary>
        /// Same flow as PlaybackFastForward: the float speed goes to the stream and the previously
        /// read speed index to the views.
        /// </summary>
        public override void PlaybackRewind(Video video, float speed)
        {
            if (video is VideoView)
            {
                var videoView = video as VideoView;
                Video streamVideo = videoView.IsDewarpStream ? videoView.Parent : video;
                int speedIndex = videoView.IsDewarpStream ? videoView.PlaybackSpeedIndex : video.PlaybackSpeedIndex;
                base.PlaybackRewind(streamVideo, speed);
                DewarpVideoStateSet(streamVideo, true, speedIndex);
                return;
            }
            base.PlaybackRewind(video, speed);
        }

        /// <summary>
        /// Closing a dewarp view releases only its FEC port and CameraData; the parent stream stays
        /// open for any other views.
        /// </summary>
        public override void VideoClose(Video video)
        {
            var videoView = video as VideoView;
            if (videoView != null && videoView.IsDewarpStream)
            {
                DewarpStop(video);
                return;
            }
            base.VideoClose(video);
        }
        #endregion

        #region Dewarp
        /// <summary>
        /// Control.FromHandle resolves the view's display window handle to its WinForms control, so
        /// left-dragging on that control steers the PTZ position through VideoControl_MouseMove.
        /// </summary>
        private void DewarpStart(VideoView videoView)
        {
            if (videoView.DisplayType == DewarpDisplayType.Ptz)
            {
                Control.FromHandle(videoView.DisplayHandle).MouseMove += VideoControl_MouseMove;
            }
            DewarpStreamVideo(videoView);
        }

        /// <summary>
        /// Walks the CameraData entries of the stream's camera and rebinds every VideoView whose
        /// Parent is this stream. A camera without an entry in _cameraData is left alone.
        /// </summary>
        private void DewarpReStart(Video video)
        {
            if (!_cameraData.ContainsKey(video.Camera)) return;

            foreach (CameraData cameraData in _cameraData[video.Camera])
            {
                var dewarpView = cameraData.Video as VideoView;
                if (dewarpView == null) continue;
                if (dewarpView.Parent == video)
                {
                    DewarpStreamVideo(dewarpView);
                }
            }
        }

        /// <summary>
        /// Order matters: the speed index is written first, then SetVideoState runs for the parent,
        /// then each attached view copies the speed index and the parent's state. For views whose
        /// parent is in a paused or frame-step state, a worker paints the current picture as the
        /// surface background.
        /// </summary>
        public void DewarpVideoStateSet(Video video, bool setSpeed, int playbackSpeedIndex)
        {
            if (!_cameraData.ContainsKey(video.Camera)) return;

            if (setSpeed)
            {
                video.PlaybackSpeedIndex = playbackSpeedIndex;
            }
            // The parent's current State is passed back through SetVideoState after the speed
            // index is written.
            SetVideoState(video, video.State);

            foreach (CameraData cameraData in _cameraData[video.Camera])
            {
                var dewarpView = cameraData.Video as VideoView;
                if (dewarpView == null) continue;
                // Views attached to other streams of the same camera are skipped.
                if (dewarpView.Parent != video) continue;

                if (setSpeed)
                {
                    dewarpView.PlaybackSpeedIndex = playbackSpeedIndex;
                }
                SetVideoState(dewarpView, dewarpView.Parent.State);

                // These four states all leave a still picture. Each view in them gets its own
                // BackgroundWorker, and TakeSnapShotOnPlaybackPause hands the painting to the UI
                // thread.
                VideoState parentState = dewarpView.Parent.State;
                if (parentState == VideoState.LivePaused || parentState == VideoState.PlaybackPaused ||
                    parentState == VideoState.PlaybackFramePrevious || parentState == VideoState.PlaybackFrameNext)
                {
                    var snapshotWorker = new BackgroundWorker();
                    snapshotWorker.DoWork += TakeSnapShotOnPlaybackPause;
                    snapshotWorker.RunWorkerAsync(cameraData.Video);
                }
            }
        }

        /// <summary>
        /// Opens a dewarp port for a view in this order: parent player port, FEC enable, mount and
        /// display mapping, PlayM4_FEC_GetPort, initial position, window binding, then speed and
        /// state copied from the parent. SDK failures are logged and the sequence continues; only a
        /// missing parent stream throws.
        /// </summary>
        private void DewarpStreamVideo(VideoView videoView)
        {
            CameraData cameraData = GetCameraData(videoView);
            Video parentVideo = videoView.Parent;
            if (parentVideo == null)
            {
                throw new Exception("Fish eye stream should be opend for Dewarp Stream");
            }
            CameraData parentCameraData = GetCameraData(parentVideo);
            uint dewarpPort = 0;
            // Stored on the view's own CameraData, because DewarpPositionSet and DewarpStop need
            // the parent port together with the dewarp port.
            cameraData.DewarpParentStreamPort = DewarpParentStreamingPortRetrieve(parentCameraData);

            // A failure here is logged with a snapshot message and the steps below still run.
            if (!HikvisionInterop.PlayM4_FEC_Enable(cameraData.DewarpParentStreamPort))
            {
                var error = (ErrorCodeHikSdk)HikvisionInterop.PlayM4_GetLastError(cameraData.DewarpParentStreamPort);
                FireLogWarning("Cannot capture snapshot!" + error.ToString());
            }

            // Ceiling mount and PTZ correction are the defaults when a mount or display value
            // matches none of the cases below; desktop mount maps to the floor placement.
            FECPLACETYPE placeType = FECPLACETYPE.FEC_PLACE_CEILING;
            FECCORRECTTYPE correctType = FECCORRECTTYPE.FEC_CORRECT_PTZ;
            switch (videoView.MountType)
            {
                case DewarpMountType.Ceiling:
                    placeType = FECPLACETYPE.FEC_PLACE_CEILING;
                    break;
                case DewarpMountType.Desktop:
                    placeType = FECPLACETYPE.FEC_PLACE_FLOOR;
                    break;
                case DewarpMountType.Wall:
                    placeType = FECPLACETYPE.FEC_PLACE_WALL;
                    break;
            }
            switch (videoView.DisplayType)
            {
                case DewarpDisplayType.Ptz:
                    correctType = FECCORRECTTYPE.FEC_CORRECT_PTZ;
                    break;
                case DewarpDisplayType.Panoramic180:
                    correctType = FECCORRECTTYPE.FEC_CORRECT_180;
                    break;
                case DewarpDisplayType.Panoramic360:
                    correctType = FECCORRECTTYPE.FEC_CORRECT_360;
                    break;
            }

            // On failure dewarpPort keeps its initial 0, and that value is what gets stored below.
            if (!HikvisionInterop.PlayM4_FEC_GetPort(cameraData.DewarpParentStreamPort, ref dewarpPort, placeType, correctType))
            {
                var error = (ErrorCodeHikSdk)HikvisionInterop.PlayM4_GetLastError(cameraData.DewarpParentStreamPort);
                FireLogWarning(error.ToString());
            }
            cameraData.DewarpStreamPort = dewarpPort;

            // The position is pushed before the window is bound, so the first picture in the view
            // already uses the view's stored Position.
            DewarpPositionSet(videoView);

            if (!HikvisionInterop.PlayM4_FEC_SetWnd(cameraData.DewarpParentStreamPort, dewarpPort, videoView.DrawingSurface.Handle))
            {
                var error = (ErrorCodeHikSdk)HikvisionInterop.PlayM4_GetLastError(cameraData.DewarpParentStreamPort);
                FireLogWarning(error.ToString());
            }

            // In playback or pause the view copies the parent's speed index, so the state set next
            // runs both at the same speed.
            if (videoView.Parent.State != VideoState.Live)
            {
                videoView.PlaybackSpeedIndex = videoView.Parent.PlaybackSpeedIndex;
            }
            SetVideoState(videoView, videoView.Parent.State);
        }

        /// <summary>
        /// The finally block always removes the view's CameraData and fires the VideoClose
        /// completion, even when the port lookup throws or PlayM4_FEC_DelPort fails.
        /// </summary>
        private void DewarpStop(Video video)
        {
            try
            {
                CameraData cameraData = GetCameraData(video);
                int parentPort = cameraData.DewarpParentStreamPort;
                uint dewarpPort = cameraData.DewarpStreamPort;
                if (!HikvisionInterop.PlayM4_FEC_DelPort(parentPort, dewarpPort))
                {
                    var error = (ErrorCodeHikSdk)HikvisionInterop.PlayM4_GetLastError(parentPort);
                    FireLogWarning(error.ToString());
                }
            }
            catch (Exception ex)
            {
                FireLogWarning(ex.Message);
            }
            finally
            {
                CameraDataRemove(video);
                FireCommandVideoCompleted(video, Command.VideoClose);
            }
        }

        /// <summary>
        /// Converts the view's pixel Position to a fraction of its drawing surface, then reads the
        /// current fisheye parameters, replaces only the PTZ position, and writes the whole struct
        /// back through unmanaged memory. For example, (320, 120) on a 640 × 480 surface is sent as
        /// (0.5, 0.25). It returns false only when PlayM4_FEC_SetParam fails.
        /// </summary>
        private bool DewarpPositionSet(VideoView video)
        {
            // Multiplying by 1f makes the division floating point; integer division would give 0
            // for every position inside the surface.
            float x = video.Position.X / (video.DrawingSurface.Width * 1f);
            float y = video.Position.Y / (video.DrawingSurface.Height * 1f);
            CameraData cameraData = GetCameraData(video);
            IntPtr buffer = IntPtr.Zero;

            try
            {
                var fisheyeParam = new FISHEYEPARAM();
                // If reading the parameters fails, the failure is only logged, and the
                // default-constructed struct, with the new position, is what gets sent.
                if (!HikvisionInterop.PlayM4_FEC_GetParam(cameraData.DewarpParentStreamPort, cameraData.DewarpStreamPort, ref fisheyeParam))
                {
                    var error = (ErrorCodeHikSdk)HikvisionInterop.PlayM4_GetLastError(cameraData.DewarpParentStreamPort);
                    FireLogWarning(error.ToString());
                }
                fisheyeParam.stPTZParam.fPTZPositionX = x;
                fisheyeParam.stPTZParam.fPTZPositionY = y;

                // The buffer is freed in the finally block; Marshal.FreeHGlobal does nothing for
                // IntPtr.Zero, so an early exception before allocation leaves nothing to free.
                buffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(FISHEYEPARAM)));
                Marshal.StructureToPtr(fisheyeParam, buffer, false);

                if (!HikvisionInterop.PlayM4_FEC_SetParam(cameraData.DewarpParentStreamPort, cameraData.DewarpStreamPort, buffer))
                {
                    var error = (ErrorCodeHikSdk)HikvisionInterop.PlayM4_GetLastError(cameraData.DewarpParentStreamPort);
                    FireLogWarning(error.ToString());
                    return false;
                }
                return true;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>
        /// Local file playback is checked first, then live, and otherwise the playback handle is
        /// used; each gives the player port that the FEC functions attach to.
        /// </summary>
        private int DewarpParentStreamingPortRetrieve(CameraData cd)
        {
            int port = 0;
            if (cd.Video.IsLocalFilePlayback)
            {
                port = cd.FileData.LocalFilePort;
            }
            else if (cd.Video.IsLive)
            {
                port = HikvisionInterop.NET_DVR_GetRealPlayerIndex((uint)cd.LiveHandle);
            }
            else
            {
                port = HikvisionInterop.NET_DVR_GetPlayBackPlayerIndex((uint)cd.PlaybackHandle);
            }
            return port;
        }

        /// <summary>
        /// True only for a camera whose parent is a CameraPanoramic and whose Number is a multiple
        /// of 10; number 20 passes, 21 does not.
        /// </summary>
        private bool IsFisheyeStream(Video video)
        {
            Camera camera = video.Camera;
            if (!(camera.Parent is CameraPanoramic)) return false;
            return camera.Number % 10 == 0;
        }

        /// <summary>
        /// Only a left-button drag moves the view, and digital PTZ panels are left alone. The mouse
        /// point becomes the new position; if the SDK rejects it the previous position is restored
        /// and the marker is not moved.
        /// </summary>
        private void VideoControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            // The sender's parent must be a PtzPanel; its Video is the dewarp view being steered.
            var ptzPanel = (sender as Control).Parent as PtzPanel;
            if (ptzPanel.IsDigitalPtz) return;

            var videoView = ptzPanel.Video as VideoView;
            var previousPosition = new PointF(videoView.Position.X, videoView.Position.Y);
            videoView.Position = new PointF(e.X, e.Y);

            bool positionSet = DewarpPositionSet(videoView);
            if (!positionSet)
            {
                videoView.Position = new PointF(previousPosition.X, previousPosition.Y);
            }

            if (videoView.Parent == null) return;

            // Same four-level climb as the worker handlers to find the VideoPlayer hosting the
            // parent stream; without one, only the dewarp position changes.
            var videoPlayer = videoView.Parent.DrawingSurface.Parent.Parent.Parent.Parent as VideoPlayer;
            if (videoPlayer == null) return;

            if (positionSet)
            {
                videoPlayer.MarkerEnable(true);
                Point marker = CalculateMarkerCoordinates(videoView, e);
                videoPlayer.MarkerMove(marker.X, marker.Y);
            }
        }

        /// <summary>
        /// Scales a mouse point on the view's surface to the parent's surface. With a 320 × 240
        /// view, a 1280 × 960 parent and the mouse at (80, 60), the marker goes to (320, 240).
        /// Multiplying before dividing keeps integer precision; without a parent the raw mouse
        /// point is returned.
        /// </summary>
        private Point CalculateMarkerCoordinates(VideoView video, MouseEventArgs e)
        {
            if (video == null || video.Parent == null)
            {
                return new Point(e.X, e.Y);
            }
            Control viewSurface = video.DrawingSurface;
            Control parentSurface = video.Parent.DrawingSurface;
            int x = parentSurface.Width * e.X / viewSurface.Width;
            int y = parentSurface.Height * e.Y / viewSurface.Height;
            return new Point(x, y);
        }

        /// <summary>
        /// A dewarp view has no stream handle of its own, so its snapshot is copied from the pixels
        /// on screen; everything else uses the base export.
        /// </summary>
        public override Bitmap ExportSnapshot(Video video)
        {
            if (video is VideoView && ((VideoView)video).IsDewarpStream)
            {
                return ExportSnapshotForDewarpStream(video);
            }
            return base.ExportSnapshot(video);
        }

        /// <summary>
        /// Runs on a BackgroundWorker, while the surface control belongs to the UI thread; Invoke
        /// blocks this worker until the copy and repaint have run there. A view without a surface
        /// is skipped.
        /// </summary>
        private void TakeSnapShotOnPlaybackPause(object sender, DoWorkEventArgs e)
        {
            Video video = e.Argument as Video;
            if (video.DrawingSurface == null) return;

            // The surface is a Windows Forms control, so it is copied and painted on its UI thread.
            video.DrawingSurface.Invoke(new Action(() =>
            {
                video.DrawingSurface.BackgroundImage = ExportSnapshotForDewarpStream(video);
                video.DrawingSurface.BackgroundImageLayout = ImageLayout.Stretch;
            }));
        }

        /// <summary>
        /// Copies the visible pixels of the view's surface into a new bitmap of the same size with
        /// BitBlt between two device contexts. The copied width and height are reduced by the
        /// absolute Left and Top offsets; a surface 640 wide at Left −10 copies 630 columns.
        /// </summary>
        private Bitmap ExportSnapshotForDewarpStream(Video video)
        {
            IntPtr sourceHdc = IntPtr.Zero;
            IntPtr targetHdc = IntPtr.Zero;
            Graphics sourceGraphics = null;
            Graphics targetGraphics = null;
            Bitmap snapshot = null;

            try
            {
                Control surface = video.DrawingSurface;
                sourceGraphics = surface.CreateGraphics();
                // Creating the bitmap from sourceGraphics gives it the screen's resolution
                // settings, so the blit copies pixels one to one.
                snapshot = new Bitmap(surface.Bounds.Width, surface.Bounds.Height, sourceGraphics);
                targetGraphics = Graphics.FromImage(snapshot);
                sourceHdc = sourceGraphics.GetHdc();
                targetHdc = targetGraphics.GetHdc();
                HikvisionInterop.BitBlt(targetHdc, 0, 0,
                    surface.Bounds.Width - Math.Abs(surface.Bounds.Left),
                    surface.Bounds.Height - Math.Abs(surface.Bounds.Top),
                    sourceHdc, 0, 0, SrcCopy);
            }
            finally
            {
                // Both HDCs are released in finally, because a Graphics whose HDC is taken with
                // GetHdc cannot be drawn on until ReleaseHdc is called.
                sourceGraphics.ReleaseHdc(sourceHdc);
                targetGraphics.ReleaseHdc(targetHdc);
            }
            return snapshot;
        }

        /// <summary>
        /// Writes fisheye metadata into a recorded file's tag: mount and display type as display
        /// text, whether dewarping was on, and the position. Convert.ToInt32 rounds to the nearest
        /// integer with ties to even, so 10.5 is stored as 10 and 11.5 as 12. Non-view videos are
        /// left untouched.
        /// </summary>
        protected override void WriteVideoFileDewarpFooter(Video video, VideoFileTag videoFileTag)
        {
            if (!(video is VideoView)) return;

            var videoView = video as VideoView;
            videoFileTag.IsFishEye = true;
            videoFileTag.MountType = DewarpMountTypeConverter.GetDisplayText(videoView.MountType);
            videoFileTag.IsDewarpEnabled = videoView.IsDewarpStream;
            videoFileTag.DewarpDisplayType = DewarpDisplayTypeConverter.GetDisplayText(videoView.DisplayType);
            videoFileTag.DewarpPositionX = Convert.ToInt32(videoView.Position.X);
            videoFileTag.DewarpPositionY = Convert.ToInt32(videoView.Position.Y);
        }
        #endregion
        #endregion

        #region CameraIp 
        /// <summary>
        /// An empty list still pushes the current lists to the device. Otherwise the limit is
        /// checked before any change; each camera is added in turn and the device is written once
        /// at the end. Errors are reported through FireException rather than thrown; cameras added
        /// before the failing one stay in the lists, and CamerasIpSet is not reached.
        /// </summary>
        public override void CameraIpAdd(List<Camera> newCameras)
        {
            if (newCameras.Count == 0)
            {
                CamerasIpSet();
                return;
            }

            CheckMaxCameraLimit(newCameras.Count);

            // Holds the camera being added when an exception occurs, so the message names the one
            // that failed; it stays null only if the failure comes before the first assignment.
            Camera camera = null;
            try
            {
                for (int i = 0; i < newCameras.Count; i++)
                {
                    camera = newCameras[i];
                    CameraIpAdd(camera);
                }

                CamerasIpSet();
                FireConfigurationDeviceChanged(Device);
            }
            catch (Exception ex)
            {
                if (camera == null)
                {
                    FireException(ex);
                }
                else
                {
                    // A camera without a model is described as "IP"; the message names the
                    // camera's address and the recorder's address.
                    string model = string.IsNullOrEmpty(camera.Model) ? "IP" : camera.Model;
                    string deviceType = DeviceTypeConverter.GetDisplayText(camera.Device.Type);
                    string message = string.Format("Couldn't add {0} {1} camera at {2} to {3} at {4}. ", camera.Manufacturer, model, camera.Address, deviceType, camera.Device.Address);
                    FireException(new Exception(message, ex));
                }
            }
        }

        /// <summary>
        /// Registers one camera in this order: title for views, slot, IP and online flags,
        /// attachment to a panoramic camera or the device, CameraData, protocol type, capabilities.
        /// Discovery105-based cameras then get a default configuration pushed; if that fails the
        /// camera is taken out of _cameraData and Device.Cameras again.
        /// </summary>
        private void CameraIpAdd(Camera camera)
        {
            if (camera is CameraView)
            {
                camera.Title = GetDefaultCameraTitle(camera);
            }

            // Chosen before CameraDataAdd, so the camera's own entry cannot make its requested
            // slot look taken.
            camera.Slot = CameraIpAddGetSlotNumber(camera);
            camera.IsIpCamera = true;
            camera.IsOnline = true;

            if (camera is CameraView)
                SetParentPanoramicCamera(Device, (CameraView)camera);
            else Device.Cameras.Add(camera);


            var cameraData = new CameraData(this);
            CameraDataAdd(camera, cameraData);

            // Stored as a byte because FindCamera and CameraShouldBeDeleted compare it with the
            // device entry's byte ProtocolType during rediscovery.
            cameraData.ProtocolType = (byte)FindCameraProtocolType(camera);
            UpdateIpCameraCapabilities(camera);

            if (!IsDiscovery105BasedCamera(camera)) return;

            try
            {
                PushDefaultConfigurationToDiscovery105(camera);
            }
            catch (Exception ex)
            {
                FireLogWarning(ex.Message);
                // Rollback removes the camera from _cameraData and Device.Cameras after a failed
                // default push.
                _cameraData.Remove(camera);
                Device.Cameras.Remove(camera);
            }
        }

        /// <summary>
        /// Attaches a view to its panoramic camera. A view that already names one reuses it;
        /// otherwise one with the same address and port is looked up, and if none exists a new one
        /// is built from the view's address, port, credentials and model, added to the device, and
        /// given its own driver.
        /// </summary>
        private void SetParentPanoramicCamera(Device device, CameraView camera)
        {
            if (camera.PanoramicCamera != null)
            {
                camera.PanoramicCamera.IsConnected = true;
                // A HikvisionCameraDriver is constructed for the panoramic camera; the reference
                // is not kept here.
                new HikvisionCameraDriver(camera.PanoramicCamera);
                camera.Parent = camera.PanoramicCamera;
                return;
            }
            
            CameraPanoramic panoramicCamera = GetPanoramicCameraFor(device, camera);
            if (panoramicCamera == null)
            {
                panoramicCamera = new CameraPanoramic();
                panoramicCamera.ParentDevice = device;
                panoramicCamera.Capabilities = device.Capabilities;
                panoramicCamera.Address = camera.Address;
                panoramicCamera.Port = camera.Port;
                // The new panoramic camera's title is the model and address joined by a hyphen.
                panoramicCamera.Title = string.Format("{0}-{1}", camera.Model, camera.Address);
                panoramicCamera.UserName = camera.UserName;
                panoramicCamera.Password = camera.Password;
                panoramicCamera.Model = camera.Model;
                panoramicCamera.IsConnected = true;
                if (!String.IsNullOrEmpty(camera.Type))
                {
                    panoramicCamera.Type = DeviceTypeConverter.GetDeviceType(camera.Type);
                }
                camera.PanoramicCamera = panoramicCamera;
                device.PanoramicCameras.Add(panoramicCamera);
                new HikvisionCameraDriver(panoramicCamera);
            }

            camera.Parent = panoramicCamera;
            panoramicCamera.Cameras.Add(camera);
        }

        /// <summary>
        /// Returns the first panoramic camera with exactly the same address and port, or null.
        /// Unlike GetPanoramicCamera, port 554 gets no special treatment here.
        /// </summary>
        private CameraPanoramic GetPanoramicCameraFor(Device device, CameraView cameraView)
        {
            foreach (CameraPanoramic panoramicCamera in device.PanoramicCameras)
            {
                if (panoramicCamera.Address != cameraView.Address) continue;
                if (panoramicCamera.Port != cameraView.Port) continue;

                return panoramicCamera;
            }
            return null;
        }
        
        /// <summary>
        /// An existing title is kept. Otherwise the first camera-view name from the model
        /// information is used, with the manufacturer fixed in the call; when there is no model
        /// information, or it lists no views, the title is the camera's address.
        /// </summary>
        private string GetDefaultCameraTitle(Camera camera)
        {
            if (!string.IsNullOrEmpty(camera.Title))
            {
                return camera.Title;
            }

            CameraModelInfo cmi = GetCameraModelInfo(EquipmentManufacturer.Lorreria, camera.Model, camera.Codec);

            if (cmi == null)
            {
                return string.Format("{0}", camera.Address);
            }

            if (cmi.Capabilities.CameraViews.Count > 0)
            {
                return cmi.Capabilities.CameraViews[0].Name;
            }

            return string.Format("{0}", camera.Address);
        }

        /// <summary>
        /// Keeps the requested slot when it is not negative and still free among the cameras in
        /// _cameraData; otherwise the next free slot is taken. A slot of −1 always gets the next
        /// free one.
        /// </summary>
        private int CameraIpAddGetSlotNumber(Camera camera)
        {
            List<Camera> allCameras = new List<Camera>(_cameraData.Keys);
            int slot = camera.Slot;

            if (camera.Slot < 0 || !CameraIpIsIndexAvailable(allCameras, camera.Slot))
            {
                slot = CameraIpGetNextAvailableSlot(allCameras);
            }

            return slot;
        }

        /// <summary>
        /// Writes the device's whole IP camera table. The current block is read first; then new
        /// device and channel arrays are filled from the lists (direct cameras, then one entry per
        /// panoramic camera, then encoders), the block is written back, and channel names are
        /// pushed. Throws when the SDK read or write fails; unmanaged memory is freed in all cases.
        /// </summary>
        public override void CamerasIpSet()
        {
            List<Camera> cameraViews = new List<Camera>();
            foreach (var panoramicCamera in Device.PanoramicCameras)
            {
                cameraViews.AddRange(panoramicCamera.Cameras);
            }

            List<Camera> encoderCameras = new List<Camera>();
            foreach (var encoder in Device.Encoders)
            {
                encoderCameras.AddRange(encoder.Cameras);
            }

            // Includes direct cameras, panoramic views and encoder cameras; the channel entries
            // and the name updates below both use this combined list.
            List<Camera> allCameras = new List<Camera>(Device.Cameras);
            allCameras.AddRange(cameraViews);
            allCameras.AddRange(encoderCameras);

            int size = Marshal.SizeOf(typeof(NET_DVR_IPPARACFG_V40));
            IntPtr buffer = IntPtr.Zero;

            try
            {
                buffer = Marshal.AllocHGlobal(size);

                uint bytesReturned;

                // Reading first keeps the fields this method does not rebuild, such as the IP
                // channel count, at their device values.
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, GetIpParaCfgV40Command, 0, buffer, (uint)size, out bytesReturned))
                {
                    throw new Exception("SDK call NET_DVR_GetDVRConfig failed cannot set Ip camera information: " + GetErrorMessage());
                }

                NET_DVR_IPPARACFG_V40 ipParaCfg = (NET_DVR_IPPARACFG_V40)Marshal.PtrToStructure(buffer, typeof(NET_DVR_IPPARACFG_V40));

                // Fresh 64-entry arrays replace what was read, so every device or channel entry
                // not written below is sent with Enable left at 0.
                ipParaCfg.IPChanInfo = new NET_DVR_IPCHANINFO[64];				//NET_DVR_MAX_CHANNUM_V30-64
                ipParaCfg.IPDevInfo = new NET_DVR_IPDEVINFO_V31[64];			//NET_DVR_MAX_CHANNUM_V30-64

                List<Camera> cameras = new List<Camera>(Device.Cameras);
                // Device entries are laid out by position: with 3 direct cameras, 2 panoramic
                // cameras and 1 encoder, entries 0–2 are the cameras, 3–4 the panoramic cameras
                // and 5 the encoder.
                for (int i = 0; i < cameras.Count; i++)
                {
                    PopulateConfigForCamera(ref ipParaCfg, i, cameras[i]);
                }

                int offset = cameras.Count;
                for (int i = 0; i < Device.PanoramicCameras.Count; i++)
                {
                    // The views of one panoramic camera share its address and port, so the first
                    // view fills that camera's single device entry and the break skips the rest.
                    foreach (var camera in Device.PanoramicCameras[i].Cameras)
                    {
                        PopulateConfigForCamera(ref ipParaCfg, i + offset, camera);
                        break;
                    }
                }

                offset += Device.PanoramicCameras.Count;
                for (int i = 0; i < Device.Encoders.Count; i++)
                {
                    PopulateConfigForEncoder(ref ipParaCfg, i + offset, Device.Encoders[i]);
                }

                // Channel entries refer to device entries by address, so this must run after every
                // device entry above has been filled.
                PopulateChannelStructs(ref ipParaCfg, allCameras);

                Marshal.StructureToPtr(ipParaCfg, buffer, true);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, SetIpParaCfgV40Command, 0, buffer, (uint)size))
                {
                    throw new Exception("SDK call NET_DVR_SetDVRConfig failed cannot set Ip camera information: " + GetErrorMessage());
                }
                //give the device a chance...
                Thread.Sleep(500);
                // Channel names are written per slot after the table is accepted; UpdateCameraName
                // skips cameras without a slot or title.
                foreach (Camera camera in allCameras)
                {
                    UpdateCameraName(camera);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>
        /// Fills one channel entry per camera at the index given by its slot. If there are more
        /// cameras than the device's IP channel count, the array stays as it was created, with
        /// every entry disabled. Virtual streams get no entry, and a camera whose address has no
        /// enabled device entry throws before anything is written.
        /// </summary>
        private void PopulateChannelStructs(ref NET_DVR_IPPARACFG_V40 config, List<Camera> allCameras)
        {
            if (allCameras.Count > config.NoIpChan) return;

            NET_DVR_IPCHANINFO[] chanInfos = config.IPChanInfo;

            foreach (Camera camera in allCameras)
            {
                if (camera.IsVirtualStream) continue;
                int deviceInfoIndex = FindDeviceInfoIndex(config.IPDevInfo, camera.Address);
                if (deviceInfoIndex == -1)
                {
                    throw new Exception("Error in CamerasIpSet.  Cannot find DeviceInfoIndex.");
                }
                // Slots are numbered from DigitalChannelIndexBase; with a base of 33, slot 35
                // fills channel entry 2.
                int arrayIndex = camera.Slot - DigitalChannelIndexBase;
                PopulateChannelStruct(ref chanInfos[arrayIndex], deviceInfoIndex, camera);
            }

            config.IPChanInfo = chanInfos;
        }

        /// <summary>
        /// Skips cameras with a negative number or no CameraData. Channels are one-based: an
        /// encoder camera on input 0, or a camera on stream 0, is sent as channel 1. IpId is the
        /// device entry index plus one because 0 marks an unused channel.
        /// </summary>
        private void PopulateChannelStruct(ref NET_DVR_IPCHANINFO IpChannel, int deviceIndex, Camera camera)
        {
            CameraData cameraData = GetCameraData(camera);
            if (camera.Number < 0 || cameraData == null) return;
            IpChannel.Enable = 1;
            IpChannel.Channel = (byte)(camera.IsEncoderCamera ? cameraData.EncoderCameraNumber + 1 : camera.StreamNumber + 1);
            IpChannel.IpId = (byte)(deviceIndex + 1);
        }

        /// <summary>
        /// The encoder model string picks the IpcValue, and any other model gets the third type.
        /// IsEncoder accepts exactly these three values, so the entry is read back as an encoder on
        /// the next discovery.
        /// </summary>
        private void PopulateConfigForEncoder(ref NET_DVR_IPPARACFG_V40 config, int index, Encoder encoder)
        {
            config.IPDevInfo[index].Enable = 1;
            config.IPDevInfo[index].UserName = encoder.UserName;
            config.IPDevInfo[index].Password = encoder.Password;
            config.IPDevInfo[index].IpAddress.IpAddress = encoder.Address;
            config.IPDevInfo[index].Port = (ushort)encoder.Port;
            config.IPDevInfo[index].ProtocolType = (byte)FindProtocolTypeByName("TruVision");

            if (encoder.Model == "TVE-1600")
            {
                config.IPDevInfo[index].IpcValue = (byte)HikDeviceType.TVE1600;
            }
            else if (encoder.Model == "TVE-800")
            {
                config.IPDevInfo[index].IpcValue = (byte)HikDeviceType.TVE800;
            }
            else
            {
                config.IPDevInfo[index].IpcValue = (byte)HikDeviceType.TVE400;
            }
        }

        /// <summary>
        /// Fills one device entry. Cameras without CameraData send PoE port 0. Panoramic views are
        /// marked with CameraViewIpcValue so that rediscovery recreates them as views; other
        /// cameras leave IpcValue at its default.
        /// </summary>
        private void PopulateConfigForCamera(ref NET_DVR_IPPARACFG_V40 config, int index, Camera camera)
        {
            CameraData cameraData = GetCameraData(camera);
            config.IPDevInfo[index].Enable = 1;
            config.IPDevInfo[index].UserName = camera.UserName;
            config.IPDevInfo[index].Password = camera.Password;
            config.IPDevInfo[index].IpAddress.IpAddress = camera.Address;
            config.IPDevInfo[index].Port = (ushort)camera.Port;
            config.IPDevInfo[index].ProtocolType = (byte)FindCameraProtocolType(camera);
            // Rediscovery reads this back as UDP when LinkMode is above 0 and TCP when it is 0.
            config.IPDevInfo[index].LinkMode = (byte)camera.VideoProtocol;
            config.IPDevInfo[index].POEPort = cameraData != null ? (byte)cameraData.PoEPortNumber : (byte)0;

            if (camera is CameraView)
            {
                config.IPDevInfo[index].IpcValue = CameraViewIpcValue;
            }
        }

        /// <summary>
        /// Writes the camera title as the channel name only when the two differ. Cameras without a
        /// slot or title are skipped, and any exception is swallowed, so one channel that fails
        /// does not stop CamerasIpSet from naming the others.
        /// </summary>
        private void UpdateCameraName(Camera camera)
        {
            if (camera.Slot < 0 || string.IsNullOrEmpty(camera.Title)) return;

            try
            {
                int channel = DeviceChannelIndex(camera.Slot);
                NET_DVR_PICCFG_V31 pictureConfig = (NET_DVR_PICCFG_V31)GetConfigurationForPicture_V31(channel);
                if (pictureConfig.ChannelName == camera.Title) return;

                pictureConfig.ChannelName = camera.Title;
                SetConfigurationForPicture(pictureConfig, channel, SetPictureCfgV31Command);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Every camera change rewrites the whole IP table, because the table has no per-camera
        /// write here.
        /// </summary>
        public override void CameraIpUpdate(Camera camera)
        {
            CamerasIpSet();

            FireConfigurationCameraChanged(camera);
        }

        /// <summary>
        /// Cameras that are not IP cameras are ignored. An IP camera with no CameraData throws;
        /// otherwise the list overload does the work.
        /// </summary>
        public override void CameraIpDelete(Camera camera)
        {
            if (!camera.IsIpCamera) return;

            CameraData cameraData = GetCameraData(camera);
            if (cameraData == null)
            {
                throw new Exception("No camera data available");
            }

            var cameras = new List<Camera>();
            cameras.Add(camera);
            CameraIpDelete(cameras);
        }
        
        /// <summary>
        /// The views are copied into a new list first, because deleting them removes them from
        /// panoramicCamera.Cameras while the list overload iterates.
        /// </summary>
        public override void CameraPanoramicDelete(CameraPanoramic panoramicCamera)
        {
            var cameras = new List<Camera>();
            cameras.AddRange(panoramicCamera.Cameras);
            CameraIpDelete(cameras);
        }

        /// <summary>
        /// A panoramic camera counts as plugged into a switch port when any of its views with
        /// CameraData is.
        /// </summary>
        public override bool CameraPanoramicPoEPlugged(CameraPanoramic panoramicCamera)
        {
            foreach (Camera camera in panoramicCamera.Cameras)
            {
                CameraData cameraData = GetCameraData(camera);
                if (cameraData != null && cameraData.IsCameraPluggedIntoSwitchPort)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Cameras plugged into a switch port are skipped and their titles collected; the others
        /// are removed from their owner list and from _cameraData. The device is written once if
        /// anything was removed, and only then is the exception for the skipped cameras thrown, so
        /// the removed ones stay removed. With two skipped cameras A and B the message lists "A,
        /// B".
        /// </summary>
        public override void CameraIpDelete(List<Camera> deleteCameras)
        {
            if (deleteCameras.Count == 0) return;

            bool camerasDeleted = false;
            string camerasNotDeleted = string.Empty;

            foreach (Camera camera in deleteCameras)
            {
                CameraData cameraData = GetCameraData(camera);

                if (cameraData != null)
                {
                    // Cameras plugged into a switch port are not deleted
                    if (cameraData.IsCameraPluggedIntoSwitchPort)
                    {
                        if (!string.IsNullOrEmpty(camerasNotDeleted)) camerasNotDeleted += ", ";
                        camerasNotDeleted += camera.Title;
                        continue;
                    }

                    FireConfigurationDeviceChanging(camera.Device);
                    // Specific to Netra
                    if (camera is CameraView)
                    {
                        ((CameraView)camera).PanoramicCamera.Cameras.Remove(camera);
                    }
                    else
                    {
                        // For an encoder camera, camera.Device is the encoder, so this removes it
                        // from the encoder's list.
                        camera.Device.Cameras.Remove(camera);
                    }
                    _cameraData.Remove(camera);
                    camerasDeleted = true;
                }
            }

            if (camerasDeleted)
            {
                CamerasIpSet();
                FireConfigurationDeviceChanged(Device);
            }

            if (!string.IsNullOrEmpty(camerasNotDeleted))
            {
                throw new CameraNotAllowedToBeDeletedException(String.Format(CoordinatorText.GetText(TextId.HikvisionCameraNotAllowedToBeDeletedException), camerasNotDeleted));
            }
        }

        /// <summary>
        /// Collects every IP camera, panoramic view and encoder camera and deletes them together.
        /// If any camera is refused, CameraIpDelete throws before the panoramic and encoder lists
        /// are cleared.
        /// </summary>
        public override void CameraIpDeleteAll(Device device)
        {
            FireConfigurationDeviceChanging(device);
            List<Camera> cameras = device.Cameras.FindAll(camera => camera.IsIpCamera);
            foreach (CameraPanoramic panoramicCamera in device.PanoramicCameras)
            {
                cameras.AddRange(panoramicCamera.Cameras);
            }
            foreach (Encoder encoder in device.Encoders)
            {
                cameras.AddRange(encoder.Cameras);
            }

            CameraIpDelete(cameras);

            if (device.PanoramicCameras.Count > 0)
            {
                device.PanoramicCameras.Clear();
            }

            if (device.Encoders.Count > 0)
            {
                device.Encoders.Clear();
            }
        }
        #endregion CameraIp

        #region Device
        /// <summary>
        /// Connects in this order: connecting event (which may cancel), DDNS lookup and address
        /// resolution, login on Device.Port, device information, slot bases, protocol list, camera
        /// discovery, MAC address, then the connected flag and event. Any throw leaves _isConnected
        /// unset; the login buffer is always freed.
        /// </summary>
        public override void ConnectSync()
        {
            IntPtr buffer = IntPtr.Zero;
            try
            {
                var cancelArgs = new CancelEventArgs();
                FireDeviceConnecting(Device, ConnectionType.CommandAndControl, cancelArgs);
                if (cancelArgs.Cancel) return;

                var deviceInfo = new DeviceInfo_V30();
                buffer = Marshal.AllocHGlobal(Marshal.SizeOf(deviceInfo));
                Marshal.StructureToPtr(deviceInfo, buffer, false);

                string address = string.Empty;
                int port = 0;
                // DDNS resolution is asked with port 80; only the resolved address is used, and
                // the login below uses Device.Port.
                ResolveDdnsConnection(Device.Address, 80, Device.UserName, Device.Password, out address, out port);
                address = DeviceDriver.ResolveDeviceAddress(address);

                _userId = HikvisionInterop.NET_DVR_Login_V30(address, Device.Port, Device.UserName, Device.Password, buffer);
                // A negative user id means the login failed; every later SDK call in this class
                // passes _userId.
                if (_userId < 0)
                {
                    throw new Exception("SDK call failed Couldn't login: " + GetErrorMessage());
                }

                deviceInfo = (DeviceInfo_V30)Marshal.PtrToStructure(buffer, typeof(DeviceInfo_V30));
                this.DeviceInfo = deviceInfo;
                LoadDeviceInformation(deviceInfo);

                // These bases from the device information are used to turn slot numbers into
                // device channel numbers.
                AnalogChannelToSlotIndexBase = deviceInfo.AnalogChannelStartIndex;
                DigitalChannelToSlotIndexBase = deviceInfo.StartIpChannel;

                ProtocolList = GetProtocolList();
                // The cameras are read after the slot bases and protocol list are set, because
                // discovery uses both.
                GetCamerasFromDevice(false);
                Device.CamerasFoundInDevice = GetCamerasFoundInDevice();

                string macAddress = GetMacAddress();
                Device.MacAddress = Utility.FormatMacAddress(macAddress);

                _isConnected = true;
                FireDeviceConnected(Device, ConnectionType.CommandAndControl);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>
        /// The serial number is decoded from UTF-8 bytes with trailing NUL characters removed. An
        /// encoder takes its model from the serial number, any other device takes it from its
        /// type's display text. Camera and alarm limits come from the device information, and the
        /// firmware version comes from the V40 device configuration when that can be read.
        /// </summary>
        protected virtual void LoadDeviceInformation(DeviceInfo_V30 deviceInfo)
        {
            Device.SerialNumber = System.Text.Encoding.UTF8.GetString(deviceInfo.SerialNumber).TrimEnd('\0');
            ValidateSerialNumber();

            if (Device is Encoder)
            {
                Device.Model = GetModelEncoder(Device.SerialNumber);
            }
            else
            {
                Device.Model = DeviceTypeConverter.GetDisplayText(Device.Type);
            }

            _deviceCapabilities.MaxNumberOfIpCameras = deviceInfo.IpChannels;
            _maxInputAlarms = deviceInfo.AlarmInputs;
            _maxOutputAlarms = deviceInfo.AlarmOutputs;
            _deviceCapabilities.IpCamerasStartingIndex = deviceInfo.StartIpChannel;

            NET_DVR_DEVICECFG_V40 deviceConfig = GetDeviceConfiguration_V40();
            if (deviceConfig != null)
            {
                Device.FirmwareVersion = deviceConfig.FirmwareVersion;
            }
        }

        /// <summary>
        /// The loaded state is serialized and deserialized to give _initialDeviceState an
        /// independent copy. The UI edits deviceState, and the reboot and change checks compare the
        /// two later.
        /// </summary>
        public override Form ConfigurationDeviceGetUi()
        {
            var deviceState = new HikvisionStateDevice(this, _configurationDevice.CameraConfiguration.Count);
            deviceState.LoadState(_configurationDevice);

            string deviceStateXmlStr = ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), deviceState);
            _initialDeviceState = (HikvisionStateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(HikvisionStateDevice), deviceStateXmlStr);

            _configurationNetraDeviceUiControl = new Tvn50DeviceConfigurationUi(deviceState);
            _configurationNetraDeviceUiControl.CameraManufacturers = CameraIpGetManufacturerInfoList();

            return new FormDeviceConfiguration { ConfigurationControl = _configurationNetraDeviceUiControl, DeviceDriver = this };
        }

        /// <summary>
        /// Reads the common configuration and adds the hot-spare mode and output screen
        /// resolutions, which ConfigurationDeviceBulkSet needs before building its initial state.
        /// </summary>
        protected override void ConfigurationDeviceGet()
        {
            CommonDeviceConfigurationGet();
            _configurationDevice.AdvSysConfig.SystemHotSpare = GetHotSpareWorkModeConfig();
            _configurationDevice.AdvSysConfig.SystemOutputScreenResolution = GetDeviceScreenResolution();
        }

        /// <summary>
        /// Reads every configuration area into _configurationDevice, turns it into a state object,
        /// and hands it to the caller through Device.SettingsObject with Settings emptied.
        /// </summary>
        public override void ConfigurationDeviceBulkRetrieve()
        {
            InitiateDeviceConfiguration(Device);
            UpdateIpParaCfg();
            UpdateDigitalAlarmIO();
            _configurationDevice.HolidaysConfig = GetDeviceHolidaysConfig();
            _configurationDevice.TextInsertionCfg = GetDeviceTextInsertConfig();
            _configurationDevice.DeviceConfig = GetDeviceConfiguration_V40();
            _configurationDevice.NetworkConfig = GetNetworkConfig();
            _configurationDevice.NotificationConfig = GetNotificationConfig_V30();
            _configurationDevice.SerialConfiguration = GetSerialConfig();
            _configurationDevice.DeviceDateTime = GetDeviceDateTime();
            _configurationDevice.DstConfiguration = GetDaylightSavingsTimeConfiguration();
            _configurationDevice.AlarmAudioCfg = GetAlarmAudioConfig();
            _configurationDevice.AdvNetConfig = GetNetraAdvancedNetworkConfig();

            var deviceState = new HikvisionStateDevice(this, _configurationDevice.CameraConfiguration.Count);
            deviceState.LoadState(_configurationDevice);

            Device.Settings = string.Empty;
            Device.SettingsObject = deviceState;
            FireConfigurationDeviceBulkRetrieved(Device);
        }

        /// <summary>
        /// A null state means bulk setup from a blank template with DefaultCameras cameras;
        /// otherwise the UI edits the state retrieved from a device.
        /// </summary>
        public override UserControl ConfigurationDeviceBulkGetUi(object deviceStateObject)
        {
            ConfigMode configMode = ConfigMode.BulkFromDevice;
            if (deviceStateObject == null)
            {
                deviceStateObject = new HikvisionStateDevice(this, DefaultCameras);
                configMode = ConfigMode.BulkBlank;
            }

            var deviceState = (HikvisionStateDevice)deviceStateObject;
            _configurationNetraDeviceUiControl = new Tvn50DeviceConfigurationUi(deviceState);
            _configurationNetraDeviceUiControl.ConfigMode = configMode;
            return _configurationNetraDeviceUiControl;
        }

        /// <summary>
        /// Applies a saved state to this device. The current configuration is read, a fresh initial
        /// state is built from it, the device's own address, DHCP and clock are kept, the state is
        /// copied into the configuration, changed parts are written, and the device reboots only
        /// when the re-read state differs in a field that needs it.
        /// </summary>
        public override void ConfigurationDeviceBulkSet(object deviceStateXml)
        {
            var deviceState = (HikvisionStateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(HikvisionStateDevice), (string)deviceStateXml);

            ConfigurationDeviceGet();
            FireConfigurationDeviceChanging(Device);

            // Set before the saves, because NetraTVNConfigurationDeviceBulkSave and
            // SetNetworkConfig compare this state with _initialDeviceState.
            _currentDeviceState = deviceState;
            _initialDeviceState = new HikvisionStateDevice(this, _configurationDevice.CameraConfiguration.Count);
            _initialDeviceState.LoadState(_configurationDevice);

            // Keep the device's own network identity and clock
            deviceState.NetworkState.IpAddress = _configurationDevice.NetworkConfig.NetworkSettings.Ethernet1.IpAddress;
            deviceState.NetworkState.EnableDHCP = _configurationDevice.NetworkConfig.NetworkSettings.EnableDHCP;
            deviceState.SystemState.DeviceDateTime = _configurationDevice.DeviceDateTime;

            if (deviceState.isMultiNetwork && _configurationDevice.AdvNetConfig != null && !_configurationDevice.AdvNetConfig.IsPoEPowerDevice)
            {
                // Without PoE, this device's two NIC addresses are also kept, so a copied state
                // cannot give two NVRs the same address. A state that is not multi-network
                // (MV7000) keeps its one V30 address above.
                for (int i = 0; i < 2; i++)
                {
                    // The cast assumes the network settings were read as the multi-address complex
                    // struct, which GetNetworkConfig returns for devices that are not switch
                    // types.
                    var networkSettings = (NET_DVR_NETCFG_COMPLEX)_configurationDevice.NetworkConfig.NetworkSettings;
                    deviceState.NetworkState.NICCardState[i].IpAddress = networkSettings.NicCards.NICCardCfg[i].IpAddress;
                    deviceState.NetworkState.NICCardState[i].SubnetMask = networkSettings.NicCards.NICCardCfg[i].IpAddressMask;
                    deviceState.NetworkState.NICCardState[i].Gateway = networkSettings.NicCards.NICCardCfg[i].GatewayIpAddr.IpAddress;
                    deviceState.NetworkState.NICCardState[i].EnableDHCP = networkSettings.NicCards.NICCardCfg[i].EnableDHCP;
                }
            }

            // Copies the incoming state into _configurationDevice, and the save below writes from
            // there.
            deviceState.BulkSaveStateNvr(_configurationDevice);
            NetraTVNConfigurationDeviceBulkSave();

            // The reboot decision uses a state rebuilt from the saved configuration rather than
            // the incoming XML, so fields the device kept unchanged do not trigger it.
            var savedDeviceState = new HikvisionStateDevice(this, _configurationDevice.CameraConfiguration.Count);
            savedDeviceState.LoadState(_configurationDevice);
            if (ShouldRebootDevice(savedDeviceState))
            {
                RebootDevice();
            }
            FireConfigurationDeviceChanged(Device);
        }

        /// <summary>
        /// Alarms, notifications, daylight saving and holidays are always sent, with the alarm
        /// methods filtering unchanged entries. Date, text insertion and serial settings are sent
        /// only when changed or present; telnet and RTSP settings only when the state value
        /// changed; the network last and only when the network state differs. Both state fields
        /// must be set first.
        /// </summary>
        protected void NetraTVNConfigurationDeviceBulkSave()
        {
            BulkSetInputAlarms(_configurationDevice.InputAlarms);
            BulkSetOutputAlarms(_configurationDevice.OutputAlarms);
            SetDvrNotifications();
            SetDeviceDstConfig(_configurationDevice.DstConfiguration, _userId);
            SetDeviceHolidaysConfig(_configurationDevice.HolidaysConfig, _userId);

            if (_currentDeviceState.System.DeviceDateTimeChanged)
            {
                SetDeviceDateTime(_configurationDevice.DeviceDateTime, _userId);
            }
            if (_configurationDevice.TextInsertionCfg.TISize > 0)
            {
                SetDeviceTextInsertionConfig(_configurationDevice.TextInsertionCfg, _userId);
            }
            if (Serial232Changed)
            {
                SetConfigurationForSerial(_configurationDevice.SerialConfiguration);
            }

            SetNetraDeviceConfig();

            if (_configurationDevice.AdvNetConfig.IsDeviceSupportTelnet && _currentDeviceState.StateNetraAdvNet.EnableTelnet.HasValue)
            {
                if (_currentDeviceState.StateNetraAdvNet.EnableTelnet != _initialDeviceState.StateNetraAdvNet.EnableTelnet)
                {
                    SetNetworkTelnetConfiguration(_configurationDevice.AdvNetConfig.NetTelnetCfg);
                }
            }
            if (_currentDeviceState.StateNetraAdvNet.RtspPort.HasValue)
            {
                if (_currentDeviceState.StateNetraAdvNet.RtspPort != _initialDeviceState.StateNetraAdvNet.RtspPort)
                {
                    SetNetworkRtspPort(_configurationDevice.AdvNetConfig.RtspCfg);
                }
            }
            if (!_initialDeviceState.Network.Equals(_currentDeviceState.Network))
            {
                SetNetworkConfig(_configurationDevice.NetworkConfig);
            }
        }

        /// <summary>
        /// Covers the first 32 positions only. A position is written when both states have a
        /// non-null entry there, the entries differ, and the configuration has an entry; if only
        /// alarm 5 changed, only alarm 5 is sent. Digital inputs that GetInputAlarms appends after
        /// position 31 are not written here.
        /// </summary>
        protected void BulkSetInputAlarms(List<INET_DVR_ALARMINCFG> inputAlarms)
        {
            for (int i = 0; i < 32; i++)
            {
                if (i >= _currentDeviceState.AlarmState.InputAlarms.Count) continue;
                if (i >= _initialDeviceState.AlarmState.InputAlarms.Count) continue;
                if (_currentDeviceState.AlarmState.InputAlarms[i] == null) continue;
                if (_initialDeviceState.AlarmState.InputAlarms[i] == null) continue;
                if (_initialDeviceState.Alarms.InputAlarms[i].Equals(_currentDeviceState.Alarms.InputAlarms[i])) continue;
                if (inputAlarms[i] == null) continue;

                SetConfigurationForAlarmIn_V30(inputAlarms[i], i);
            }
        }

        /// <summary>
        /// Same filtering as BulkSetInputAlarms, applied to the first 32 output alarms.
        /// </summary>
        protected void BulkSetOutputAlarms(List<INET_DVR_ALARMOUTCFG> outputAlarms)
        {
            for (int i = 0; i < 32; i++)
            {
                if (i >= _currentDeviceState.AlarmState.OutputAlarms.Count) continue;
                if (i >= _initialDeviceState.AlarmState.OutputAlarms.Count) continue;
                if (_currentDeviceState.AlarmState.OutputAlarms[i] == null) continue;
                if (_initialDeviceState.AlarmState.OutputAlarms[i] == null) continue;
                if (_initialDeviceState.Alarms.OutputAlarms[i].Equals(_currentDeviceState.Alarms.OutputAlarms[i])) continue;
                if (outputAlarms[i] == null) continue;

                SetConfigurationForAlarmOut_V30(outputAlarms[i], i);
            }
        }

        /// <summary>
        /// A failed read is handled by HandlingErrorMessage, and the default-constructed struct is
        /// returned instead of throwing.
        /// </summary>
        protected override INET_DVR_IPALARMINCFG GetDigitalInputConfiguration()
        {
            var config = new NET_DVR_IPALARMINCFG_V40();
            int size = Marshal.SizeOf(typeof(NET_DVR_IPALARMINCFG_V40));
            IntPtr buffer = IntPtr.Zero;

            try
            {
                buffer = Marshal.AllocHGlobal(size);
                uint bytesReturned;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, GetIpAlarmInCfgV40Command, 0, buffer, (uint)size, out bytesReturned))
                {
                    HandlingErrorMessage();
                }
                else
                {
                    config = (NET_DVR_IPALARMINCFG_V40)Marshal.PtrToStructure(buffer, typeof(NET_DVR_IPALARMINCFG_V40));
                }
                return config;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>
        /// Same pattern as the input read: on failure the default struct is returned.
        /// </summary>
        protected override INET_DVR_IPALARMOUTCFG GetDigitalOutputConfiguration()
        {
            var config = new NET_DVR_IPALARMOUTCFG_V40();
            int size = Marshal.SizeOf(typeof(NET_DVR_IPALARMOUTCFG_V40));
            IntPtr buffer = IntPtr.Zero;

            try
            {
                buffer = Marshal.AllocHGlobal(size);
                uint bytesReturned;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, GetIpAlarmOutCfgV40Command, 0, buffer, (uint)size, out bytesReturned))
                {
                    HandlingErrorMessage();
                }
                else
                {
                    config = (NET_DVR_IPALARMOUTCFG_V40)Marshal.PtrToStructure(buffer, typeof(NET_DVR_IPALARMOUTCFG_V40));
                }
                return config;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>
        /// Positions 0–31 are analog inputs, with null above _maxInputAlarms; with 4 inputs,
        /// positions 0–3 hold configurations and 4–31 hold null. Digital inputs are then appended
        /// from position 32, read with SDK index i + 32, and a null is added where the camera
        /// behind them is offline.
        /// </summary>
        protected override List<INET_DVR_ALARMINCFG> GetInputAlarms()
        {
            var alarms = new List<INET_DVR_ALARMINCFG>();
            for (int i = 0; i < 32; i++)
            {
                if (i < _maxInputAlarms)
                {
                    alarms.Add(GetAlarmInConfig_V30(i));
                }
                else
                {
                    alarms.Add(null);
                }
            }

            _configurationDevice.DigitalInputConfiguration = GetDigitalInputConfiguration();
            var digitalInputConfig = (NET_DVR_IPALARMINCFG_V40)_configurationDevice.DigitalInputConfiguration;
            NET_DVR_IPALARMININFO_V40[] alarmInInfos = _configurationDevice.DigitalInputConfiguration.IPAlarmInInfo;
            if (alarmInInfos != null)
            {
                for (int i = 0; i < digitalInputConfig.CurIPAlarmInNum; i++)
                {
                    // Only entries with an IpId from 1 to 127 and a non-zero digital input are
                    // listed.
                    if (alarmInInfos[i].IpId > 0 && alarmInInfos[i].IpId < 128 && alarmInInfos[i].DigitalInput > 0)
                    {
                        if (IsIPCameraOnlineForAlarmOut(alarmInInfos[i].IpId))
                        {
                            alarms.Add(GetAlarmInConfig_V30(i + 32));
                        }
                        else
                        {
                            alarms.Add(null);
                        }
                    }
                }
            }
            return alarms;
        }

        /// <summary>
        /// Same layout as GetInputAlarms: 32 analog positions, then one entry per digital output
        /// whose IpId is set, from a scan of 64 table entries.
        /// </summary>
        protected override List<INET_DVR_ALARMOUTCFG> GetOutputAlarms()
        {
            var alarms = new List<INET_DVR_ALARMOUTCFG>();
            for (int i = 0; i < 32; i++)
            {
                if (i < _maxOutputAlarms)
                {
                    alarms.Add(GetAlarmOutConfig_V30(i));
                }
                else
                {
                    alarms.Add(null);
                }
            }

            _configurationDevice.DigitalOutputConfiguration = GetDigitalOutputConfiguration();
            NET_DVR_IPALARMOUTINFO_V40[] alarmOutInfos = _configurationDevice.DigitalOutputConfiguration.IPAlarmOutInfo;
            if (alarmOutInfos != null)
            {
                for (int i = 0; i < 64; i++)
                {
                    if (alarmOutInfos[i].IpId > 0)
                    {
                        if (IsIPCameraOnlineForAlarmOut(alarmOutInfos[i].IpId))
                        {
                            alarms.Add(GetAlarmOutConfig_V30(i + 32));
                        }
                        else
                        {
                            alarms.Add(null);
                        }
                    }
                }
            }
            return alarms;
        }

        /// <summary>
        /// Saves the UI, makes its state current, and returns true at the first difference from the
        /// initial state in a field that needs a reboot: audio on any compression, alarm sensor
        /// type, PPPoE, HTTP, control or RTSP port, network or system work mode, HDD storage mode,
        /// eSATA use, hot-spare mode, or HDMI or VGA resolution. Without a UI it returns false.
        /// </summary>
        public override bool ConfigurationDeviceShouldReboot()
        {
            if (_configurationNetraDeviceUiControl == null) return false;

            _configurationNetraDeviceUiControl.Save();
            _currentDeviceState = _configurationNetraDeviceUiControl.DeviceState;

            for (int i = 0; i < _currentDeviceState.Cameras.Count; i++)
            {
                for (int j = 0; j < _currentDeviceState.Cameras[i].Compressions.Count; j++)
                {
                    // Cameras and compressions are compared by position, so the current and
                    // initial states must hold the same number of entries.
                    if (_currentDeviceState.Cameras[i].Compressions[j].IsAudioOn != _initialDeviceState.Cameras[i].Compressions[j].IsAudioOn)
                    {
                        return true;
                    }
                }
            }

            var alarmState = _currentDeviceState.AlarmState;
            for (int i = 0; i < alarmState.InputAlarms.Count; i++)
            {
                if (alarmState.InputAlarms[i] == null || _initialDeviceState.AlarmState.InputAlarms[i] == null) continue;
                if (alarmState.InputAlarms[i].SensorType != _initialDeviceState.AlarmState.InputAlarms[i].SensorType)
                {
                    return true;
                }
            }

            if (_currentDeviceState.NetworkState.EnablePppoe != _initialDeviceState.NetworkState.EnablePppoe) return true;
            if (_currentDeviceState.NetworkState.HttpPort != _initialDeviceState.NetworkState.HttpPort) return true;
            if (_currentDeviceState.NetworkState.ControlPort != _initialDeviceState.NetworkState.ControlPort) return true;

            if (_currentDeviceState.StateNetraAdvNet != null)
            {
                if (_currentDeviceState.StateNetraAdvNet.RtspPort != _initialDeviceState.StateNetraAdvNet.RtspPort) return true;
            }

            if (_currentDeviceState.NetworkState.WorkMode != _initialDeviceState.NetworkState.WorkMode) return true;
            if (_currentDeviceState.SystemState.WorkMode != _initialDeviceState.SystemState.WorkMode) return true;

            if (_currentDeviceState.SystemState.HDDState != null)
            {
                if (_currentDeviceState.SystemState.HDDState.HDDStorageMode != _initialDeviceState.SystemState.HDDState.HDDStorageMode) return true;
            }

            if (_currentDeviceState.StateNetraAdvSystem != null)
            {
                if (_currentDeviceState.StateNetraAdvSystem.System_eSataUsage != _initialDeviceState.StateNetraAdvSystem.System_eSataUsage) return true;
                if (_currentDeviceState.StateNetraAdvSystem.HotSpareWorkMode != _initialDeviceState.StateNetraAdvSystem.HotSpareWorkMode) return true;
                if (_currentDeviceState.StateNetraAdvSystem.CurrentHdmiScreenResol != _initialDeviceState.StateNetraAdvSystem.CurrentHdmiScreenResol ||
                    _currentDeviceState.StateNetraAdvSystem.CurrentVgaScreenResol != _initialDeviceState.StateNetraAdvSystem.CurrentVgaScreenResol)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Used after a bulk save. Like ConfigurationDeviceShouldReboot, but a field whose nullable
        /// value is unset in the changed state counts as "not given" and is ignored; audio, HDD,
        /// hot-spare and resolution fields are not checked.
        /// </summary>
        protected bool ShouldRebootDevice(HikvisionStateDevice changedDeviceState)
        {
            var alarmState = changedDeviceState.AlarmState;
            for (int i = 0; i < alarmState.InputAlarms.Count; i++)
            {
                if (alarmState.InputAlarms[i] == null || _initialDeviceState.AlarmState.InputAlarms[i] == null) continue;
                if (alarmState.InputAlarms[i].SensorType != _initialDeviceState.AlarmState.InputAlarms[i].SensorType)
                {
                    return true;
                }
            }

            if (changedDeviceState.NetworkState.EnablePppoe.HasValue &&
                changedDeviceState.NetworkState.EnablePppoe != _initialDeviceState.NetworkState.EnablePppoe) return true;

            if (changedDeviceState.NetworkState.HttpPort.HasValue &&
                changedDeviceState.NetworkState.HttpPort != _initialDeviceState.NetworkState.HttpPort) return true;

            if (changedDeviceState.NetworkState.ControlPort.HasValue &&
                changedDeviceState.NetworkState.ControlPort != _initialDeviceState.NetworkState.ControlPort) return true;

            if (changedDeviceState.StateNetraAdvNet != null && changedDeviceState.StateNetraAdvNet.RtspPort.HasValue &&
                changedDeviceState.StateNetraAdvNet.RtspPort != _initialDeviceState.StateNetraAdvNet.RtspPort) return true;

            if (changedDeviceState.NetworkState.WorkMode.HasValue &&
                changedDeviceState.NetworkState.WorkMode != _initialDeviceState.NetworkState.WorkMode) return true;

            if (changedDeviceState.SystemState.WorkMode.HasValue &&
                changedDeviceState.SystemState.WorkMode != _initialDeviceState.SystemState.WorkMode) return true;

            if (changedDeviceState.StateNetraAdvSystem != null && changedDeviceState.StateNetraAdvSystem.System_eSataUsage.HasValue &&
                changedDeviceState.StateNetraAdvSystem.System_eSataUsage != _initialDeviceState.StateNetraAdvSystem.System_eSataUsage) return true;

            return false;
        }

        /// <summary>
        /// On success the device is marked disconnected and the reboot completion fires; an SDK
        /// failure throws before either happens.
        /// </summary>
        public override void RebootDevice()
        {
            if (!HikvisionInterop.NET_DVR_RebootDVR(_userId))
            {
                throw new Exception("SDK call Reboot failed" + GetErrorMessage());
            }
            FireLogInfo("Rebooting Device");
            Device.IsConnected = false;
            FireCommandCompleted(this, Command.Reboot);
        }

        /// <summary>
        /// Only the device's direct cameras are refreshed; panoramic views and encoder cameras are
        /// not in Device.Cameras.
        /// </summary>
        public override void UpdateIpCamerasCapabilities(Device device)
        {
            foreach (Camera camera in device.Cameras)
            {
                UpdateIpCameraCapabilities(camera);
            }
        }

        /// <summary>
        /// Without an open video, the device captures a JPEG on channel Number + 1 and the time
        /// comes from the device clock. With one, the picture comes from the open video and the
        /// time from that video. Any failure is rethrown wrapped, and a capture that returns no
        /// bytes gives null.
        /// </summary>
        public override Image ExportSnapshot(Camera camera, ref DateTime snapshotTime)
        {
            CameraData cameraData = GetCameraData(camera);
            try
            {
                if (cameraData.Video == null)
                {
                    IntPtr buffer = IntPtr.Zero;
                    try
                    {
                        // The whole fixed-size array is passed to Image.FromStream; pictureSize is
                        // only checked for being positive.
                        byte[] picture = new byte[460800];
                        int pictureSize = 0;
                        int channel = camera.Number + 1;

                        var jpegParameters = new NET_DVR_JPEGPARA();
                        jpegParameters.PicQuality = 0;
                        jpegParameters.PicSize = 0;
                        buffer = Marshal.AllocHGlobal(Marshal.SizeOf(jpegParameters));
                        Marshal.StructureToPtr(jpegParameters, buffer, false);

                        if (!HikvisionInterop.NET_DVR_CaptureJPEGPicture_NEW(_userId, channel, buffer, picture, picture.Length, out pictureSize))
                        {
                            throw new Exception("Failed to capture jpeg - " + GetErrorMessage());
                        }
                        if (pictureSize > 0)
                        {
                            Image image = Image.FromStream(new MemoryStream(picture));
                            snapshotTime = GetDeviceDateTime();
                            return image;
                        }
                        return null;
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(buffer);
                    }
                }

                Bitmap snapshot = ExportSnapshot(cameraData.Video);
                snapshotTime = VideoGetTime(cameraData.Video);
                return snapshot;
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to ExportSnapshot.", ex);
            }
        }

        /// <summary>
        /// Both resolution lists come from the advanced system configuration read by
        /// ConfigurationDeviceGet, so that must have run first.
        /// </summary>
        public Dictionary<uint, string> DeviceScreenHdmiResolution
        {
            get { return _configurationDevice.AdvSysConfig.SystemOutputScreenResolution.GetHdmiResolutionList(); }
        }

        public Dictionary<uint, string> DeviceScreenVgaResolution
        {
            get { return _configurationDevice.AdvSysConfig.SystemOutputScreenResolution.GetVgaResolutionList(); }
        }

        /// <summary>
        /// Adds "-S" when the name contains 'S' anywhere after its first character; "XS12" gets the
        /// suffix, "S12" does not.
        /// </summary>
        protected string GetDeviceModel(string devtypename)
        {
            string model = DeviceTypeConverter.GetDisplayText(Device.Type);
            if (devtypename.LastIndexOf('S') > 0)
            {
                model += "-S";
            }
            return model;
        }

        /// <summary>
        /// Uses the cached V40 configuration when present and otherwise reads it from the device on
        /// every access. The device counts as a switch type when its name or its model ends in 'S'.
        /// </summary>
        protected bool IsSwitchDeviceType
        {
            get
            {
                NET_DVR_DEVICECFG_V40 deviceConfig;
                if (_configurationDevice.DeviceConfig != null)
                {
                    deviceConfig = (NET_DVR_DEVICECFG_V40)_configurationDevice.DeviceConfig;
                }
                else
                {
                    deviceConfig = GetDeviceConfiguration_V40();
                }

                if (deviceConfig.DvrName.EndsWith("S")) return true;
                if (Device.Model.EndsWith("S")) return true;
                return false;
            }
        }

        /// <summary>
        /// PoE port modes and internal PoE addresses are read only for switch types, and
        /// IsPoEPowerDevice is set only there.
        /// </summary>
        protected override AdvancedNetworkConfiguration GetNetraAdvancedNetworkConfig()
        {
            var advancedNetworkConfig = new AdvancedNetworkConfiguration();
            advancedNetworkConfig.NetStorageCfg = GetNeworkStorageConfig();
            advancedNetworkConfig.NetTelnetCfg = GetNeworkTelnetConfiguration();
            advancedNetworkConfig.RtspCfg = GetNetworkRtspPort();
            if (IsSwitchDeviceType)
            {
                advancedNetworkConfig.IsPoEPowerDevice = true;
                advancedNetworkConfig.NetPoEPortPowerModeCfg = GetPortPowerMode();
                advancedNetworkConfig.NetPoeIPCfg = GetInternalPoEIPAddress();
            }
            return advancedNetworkConfig;
        }

        /// <summary>
        /// Switch types get the plain V30 network struct, and other devices the complex struct with
        /// NIC addresses and bonding. Which type is stored here decides the write path
        /// SetNetworkConfig takes later.
        /// </summary>
        protected override NetworkConfiguration GetNetworkConfig()
        {
            var networkConfig = new NetworkConfiguration();
            networkConfig.NtpSettings = GetConfigurationForNetworkNtp();
            networkConfig.DdnsSettings = GetConfigurationForDdns_V30();
            networkConfig.EmailSettings = GetConfigurationForNetworkEmail_V30();
            networkConfig.SNMPConfig = GetConfigurationForNetworkSNMP();
            networkConfig.FTPConfig = GetConfigurationForNetworkFTP();
            networkConfig.UPnPNATState = GetNetwork_UPnP_NAT_State();
            networkConfig.UPnPConfig = GetUPnPConfig();
            if (IsSwitchDeviceType)
            {
                networkConfig.NetworkSettings = GetConfigurationForNetwork_V30();
            }
            else
            {
                networkConfig.NetworkSettings = GetNetworkConfiguration();
            }
            return networkConfig;
        }

        /// <summary>
        /// Virtual so a derived driver can return a different network struct; SetNetworkConfig
        /// writes whatever is stored as a single V30 struct when it is one.
        /// </summary>
        protected virtual INET_DVR_NETCFG GetNetworkConfiguration()
        {
            return new NET_DVR_NETCFG_COMPLEX
            {
                NicCards = GetConfigForNetworkMultiAddresses(),
                NetBonding = GetConfigForNetworkBonding(),
                NetGenCfg = (NET_DVR_NETCFG_V30)GetConfigurationForNetwork_V30()
            };
        }

        /// <summary>
        /// Each service setting is written only when its changed flag is set. The address part then
        /// depends on the stored struct type: a single V30 struct is written alone, while the
        /// complex struct writes the general V30 block, bonding and per-NIC addresses.
        /// </summary>
        protected override void SetNetworkConfig(NetworkConfiguration networkConfig)
        {
            if (NtpConfigurationChanged)
            {
                SetConfigurationForNetworkNtp(networkConfig.NtpSettings);
            }
            if (DynamicDnsConfigurationChanged)
            {
                SetConfigurationForDdns_V30((NET_DVR_DDNSPARA_V30)networkConfig.DdnsSettings);
            }
            if (EmailConfigurationChanged)
            {
                SetConfigurationForNetworkEmail_V30((NET_DVR_EMAILCFG_V30)networkConfig.EmailSettings);
            }
            if (SnmpConfigurationChanged)
            {
                SetConfigurationForNetworSNMP(networkConfig.SNMPConfig);
            }
            if (FTPConfigurationChanged)
            {
                SetConfigurationForNetworkFTP(networkConfig.FTPConfig);
            }
            if (UPnPConfigurationChanged)
            {
                SetUPnPConfiguration(networkConfig.UPnPConfig);
            }

            // Switch models, and recorders whose settings were read as one V30 struct (MV7000), write
            // only the V30 struct and return.
            if (IsSwitchDeviceType || networkConfig.NetworkSettings is NET_DVR_NETCFG_V30)
            {
                SetConfigurationForNetwork_V30((NET_DVR_NETCFG_V30)networkConfig.NetworkSettings);
                return;
            }

            // Reads the settings from _configurationDevice rather than from the networkConfig
            // argument, so both must refer to the same configuration.
            var networkSettings = (NET_DVR_NETCFG_COMPLEX)_configurationDevice.NetworkConfig.NetworkSettings;
            // The general V30 block (DNS servers, multicast, gateway, ports, PPPoE, NAT) is written on every save.
            SetConfigurationForNetwork_V30(networkSettings.NetGenCfg);

            // When the main address changed and the work mode is below 2, per-NIC addresses are
            // written before bonding; otherwise bonding is written first.
            if (_currentDeviceState.NetworkState.IpAddress != _initialDeviceState.NetworkState.IpAddress &&
                _currentDeviceState.NetworkState.WorkMode < 2)
            {
                SetConfigurationForNetworkMultiAddr(networkSettings.NicCards);
                SetConfigurationForNetworkBonding(networkSettings.NetBonding);
                return;
            }

            SetConfigurationForNetworkBonding(networkSettings.NetBonding);
            SetConfigurationForNetworkMultiAddr(networkSettings.NicCards);
        }

        /// <summary>
        /// Quota entries are stored at each camera's position in the Cameras list, not at its
        /// channel, and only IP cameras are filled. Any failure is logged and gives null instead of
        /// a partial result.
        /// </summary>
        public override HDDManagement GetDeviceHDDManagement()
        {
            var hddManagement = new HDDManagement();
            try
            {
                List<Camera> cameras = Cameras;
                for (int i = 0; i < cameras.Count; i++)
                {
                    Camera camera = cameras[i];
                    if (camera.IsIpCamera)
                    {
                        int channel = DeviceChannelIndex(camera.Slot);
                        hddManagement.DiskQuotaCfg[i] = GetDiskQuotaConfig(channel);
                    }
                }
                hddManagement.DiskGroupCfg = GetHDGroupConfig();
                hddManagement.DualStreamDiskCfg = GetDualStreamDiskQuotaConfig();
            }
            catch (Exception ex)
            {
                FireLogInfo("Get Device HDD Management failed - " + ex.Message);
                return null;
            }
            return hddManagement;
        }

        /// <summary>
        /// Storage mode 1 writes a quota per IP camera, paired by the same list position
        /// GetDeviceHDDManagement used; mode 2 writes the dual-stream quota; any other mode writes
        /// the disk-group configuration. The last two are written only when their Size is positive.
        /// </summary>
        public override void SetDeviceHDDManagement(HDDManagement hddCfg)
        {
            switch (_configurationDevice.DeviceConfig.StorageMode)
            {
                case 1:
                    List<Camera> cameras = Cameras;
                    for (int i = 0; i < cameras.Count; i++)
                    {
                        Camera camera = cameras[i];
                        if (camera.IsIpCamera)
                        {
                            int channel = DeviceChannelIndex(camera.Slot);
                            SetDiskQuotaConfiguration(hddCfg.DiskQuotaCfg[i], channel);
                        }
                    }
                    break;
                case 2:
                    if (hddCfg.DualStreamDiskCfg.Size > 0)
                    {
                        SetDualStreamDiskQuotaConfig(hddCfg.DualStreamDiskCfg);
                    }
                    break;
                default:
                    if (hddCfg.DiskGroupCfg.Size > 0)
                    {
                        SetHDGroupConfiguration(hddCfg.DiskGroupCfg);
                    }
                    break;
            }
        }
        #endregion Device

        #region ConfigurationStream
        //(Current Camera)
        public override void ConfigurationCameraSet(Camera camera)
        {
            // Saves the open camera dialog. A Discovery105 camera is saved first and stops here on
            // failure. An online camera's changed settings and circular-recording flag are
            // written. Then the IP table is rewritten, a reboot runs if needed, and finally an
            // exception is thrown for slot 32 or above when its compression write failed.
            FireConfigurationCameraChanging(camera);
            bool ret = true;
            if (IsDiscovery105BasedCamera(camera))
            {
                if (!SaveDiscovery105CameraConfiguration(camera)) return;
            }
            if (camera.IsOnline)
            {
                // Calls Tvn50DeviceConfigurationUi.Save()
                _configurationNetraDeviceUiControl.Save();
                // The state is taken after Save so it holds the edits from the dialog.
                var _currentDevSate = _configurationNetraDeviceUiControl.DeviceState;
                // SetCameraConfig compares this dialog's state, not one an earlier dialog left.
                _currentDeviceState = _currentDevSate;
                // Index 0 because ConfigurationCameraGet stores the single edited camera's
                // configuration at position 0.
                if (!_initialDeviceState.Cameras[0].Equals(_currentDevSate.Cameras[0]))
                {                  
                    _currentDevSate.SaveStateCamera(camera.Slot, _configurationDevice);
                    ConfigurationCameraInterop cameraConfig = _configurationDevice.CameraConfiguration[0];
                    ret = SetCameraConfig(cameraConfig, false);
                }
                if (_initialDeviceState.SystemState.CircularRecording != _currentDevSate.SystemState.CircularRecording)
                {
                    if (_currentDevSate.SystemState.CircularRecording.HasValue)
                    {
                        // A nullable bool converts to 1 for true and 0 for false.
                        _configurationDevice.DeviceConfig.RecycleRecord = Convert.ToUInt32(_currentDevSate.SystemState.CircularRecording);
                    }
                    SetDeviceConfiguration_V40((NET_DVR_DEVICECFG_V40)_configurationDevice.DeviceConfig);
                }
            }

            // Runs for offline cameras too, so address and credential edits still reach the device
            // table.
            CameraIpUpdate(camera);

            // ConfigurationDeviceShouldReboot saves the dialog again and replaces
            // _currentDeviceState before comparing.
            if (ConfigurationDeviceShouldReboot())
            {
                RebootDevice();
                FireConfigurationDeviceChanged(camera.Device);
            }
            if (!ret)
            {
                if (camera.Slot > 31)
                {
                    throw new Exception(String.Format("May not have saved all of the configuration changes. The camera credentials or port for {0} may be incorrect.", camera.Title));
                }
            }
        }

        /// <summary>
        /// Discovery105-based cameras are checked by their own dialog, and others by the device
        /// dialog; when the matching dialog does not exist, the data counts as valid.
        /// </summary>
        public override bool ConfigurationCameraIsValid(Camera camera)
        {
            if (IsDiscovery105BasedCamera(camera))
            {
                if (_configurationCameraIpControl == null) return true;
                return _configurationCameraIpControl.IsValidData();
            }
            if (_configurationNetraDeviceUiControl == null) return true;
            return _configurationNetraDeviceUiControl.IsDeviceValidData();
        }

        /// <summary>
        /// Without the Discovery105 dialog it reports an error, restores the camera's model from
        /// its stored protocol type and returns false. Otherwise it saves the dialog, copies PTZ
        /// settings into video input 0 and serial port 0, stores the XML in Settings, pushes it,
        /// reboots the camera if the dialog asked, and reconnects the PTZ controller when videos
        /// are open.
        /// </summary>
        protected bool SaveDiscovery105CameraConfiguration(Camera camera)
        {
            if (_configurationCameraIpControl == null)
            {
                FireException(new HalException(string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageInvalidModel), "UltraView(105)")));
                //set Camera.Model back to what it was
                CameraData cameraData = GetCameraData(camera);
                camera.Model = GetModelFromProtocol(cameraData.ProtocolType);
                return false;
            }

            _configurationCameraIpControl.Save();

            bool rebootRequired = ((HikvisionCameraIpConfigurationUi)_configurationCameraIpControl).RebootRequired;
            var vosConfig = ((HikvisionCameraIpConfigurationUi)_configurationCameraIpControl).VosConfig;
            vosConfig.VideoInputList[0].General.PtzEnabled = camera.PtzEnabled;
            if (camera.PtzEnabled)
            {
                if (vosConfig.VideoInputList[0].PtzControl == null)
                {
                    vosConfig.VideoInputList[0].PtzControl = new VisioWaveConfigurationVideoInputPtzControl();
                }
                vosConfig.VideoInputList[0].PtzControl.SerialPortIndex = vosConfig.Device.SerialPortList[0].Index;
                vosConfig.VideoInputList[0].PtzControl.Index = "1";
                // Enum.Parse throws ArgumentException when the PTZ protocol text does not name a
                // member of the enum.
                vosConfig.VideoInputList[0].PtzControl.PtzProtocol = (VisioWaveConfigurationVideoInputPtzControlPtzProtocol)Enum.Parse(typeof(VisioWaveConfigurationVideoInputPtzControlPtzProtocol), camera.PtzProtocol);
                vosConfig.VideoInputList[0].PtzControl.Address = camera.PtzAddress;
                // The baud rate is matched by the enum attribute text, so the number must appear
                // exactly as written in that attribute.
                vosConfig.Device.SerialPortList[0].BaudRate = (VisioWaveConfigurationDeviceSerialPortBaudRate)ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(VisioWaveConfigurationDeviceSerialPortBaudRate), Convert.ToString(camera.PtzBaudRate));
            }
            string xmlConfig = VosConfigurationToXml(vosConfig);

            camera.Settings = xmlConfig;

            ConfigurationCameraD105Set(camera);
            if (rebootRequired)
            {
                RebootCamera(camera, vosConfig);
            }

            if (camera.PtzEnabled && camera.Videos.Count > 0)
            {
                CameraData cameraData = GetCameraData(camera);
                if (cameraData.PtzController == null)
                {
                    cameraData.PtzController = new VWMobCamControllerLib.VWMobCamCtrlClass();
                }
                cameraData.PtzController.Disconnect();
                cameraData.PtzController.Server = camera.Address;
                cameraData.PtzController.TunnelPort = 0;
                cameraData.PtzController.Port = 8002;
                cameraData.PtzController.Connect();
            }

            return true;
        }

        /// <summary>
        /// Builds a camera's first configuration from a template resource. The camera's current
        /// configuration is read (failures only logged), defaults come from the model information,
        /// the template's stream settings are filled in, and the network block is taken from the
        /// camera's Settings or, failing that, from the recorder's netmask and gateway before the
        /// result is pushed.
        /// </summary>
        protected override void PushDefaultConfigurationToDiscovery105(Camera camera)
        {
            string xmlConfig = Properties.Resources.Tvr60Discovery105;
            VisioWaveConfiguration vosConfig = XmlToVosConfig(xmlConfig);

            XmlSerializer serializer = new XmlSerializer(typeof(VisioWaveConfiguration));

            try
            {
                ConfigurationDiscoveryD105Get(camera);
            }
            catch (Exception ex)
            {
                FireLogWarning(ex.Message);
            }

            var manufacturer = EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturerConverter.GetEquipmentManufacturer(camera.Manufacturer));
            CameraModelInfo cameraModelInfo = CameraIpUtilities.GetCameraModelInfo(manufacturer, camera.Model, Properties.Resources.Tvn50Ge);

            if (cameraModelInfo == null)
            {
                cameraModelInfo = CameraIpUtilities.GetCameraModelInfo(manufacturer, camera.Model, Properties.Resources.Tvn50Ge);
            }

            CameraIpDefaultProperties defaultProperties = cameraModelInfo.DefaultProperties;

            // The template text is deserialized again, so the object built from the same text
            // above is replaced.
            vosConfig = serializer.Deserialize(new StringReader(xmlConfig)) as VisioWaveConfiguration;
            vosConfig.Device.Network.IpAddressOrHostname = camera.Address;
            vosConfig.VideoInputList[0].General.VideoFormat = (VisioWaveConfigurationVideoInputGeneralVideoFormat)ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(VisioWaveConfigurationVideoInputGeneralVideoFormat), defaultProperties.VideoFormat);
            vosConfig.VideoInputList[0].PrimaryStream.CodecType = (VisioWaveConfigurationVideoInputPrimaryStreamCodecType)ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(VisioWaveConfigurationVideoInputPrimaryStreamCodecType), defaultProperties.CodecType);
            vosConfig.VideoInputList[0].PrimaryStream.Resolution.Width = defaultProperties.Width;
            vosConfig.VideoInputList[0].PrimaryStream.Resolution.Height = defaultProperties.Height;
            vosConfig.VideoInputList[0].PrimaryStream.FrameRate = defaultProperties.Framerate;

            vosConfig.VideoInputList[0].PrimaryStream.DecimatedStreamList[0].Resolution.Width = defaultProperties.PrimaryDecimatedWidth;
            vosConfig.VideoInputList[0].PrimaryStream.DecimatedStreamList[0].Resolution.Height = defaultProperties.PrimaryDecimatedHeight;
            vosConfig.VideoInputList[0].PrimaryStream.DecimatedStreamList[0].FrameRate = defaultProperties.PrimaryDecimatedFramerate;

            // When Settings exist, the template's whole Network block is replaced by the camera's
            // own, including the address written above.
            if (!string.IsNullOrEmpty(camera.Settings))
            {
                VisioWaveConfiguration vosConfig2 = XmlToVosConfig(camera.Settings);
                vosConfig.Device.Network = vosConfig2.Device.Network;
            }
            else
            {
                //try to prime the config with the current DVR's network settings, best we can do.
                var devInterop = new ConfigurationDeviceInterop(Device.Type, this);
                devInterop.NetworkConfig = GetNetworkConfig();
                vosConfig.Device.Network.Netmask = devInterop.NetworkConfig.NetworkSettings.Ethernet1.IpAddressMask;
                vosConfig.Device.Network.DefaultGateway = devInterop.NetworkConfig.NetworkSettings.GatewayIp;
            }

            camera.Settings = VosConfigurationToXml(vosConfig);

            ConfigurationCameraD105Set(camera);
        }

        #region DeviceConfig
        /// <summary>
        /// Reads only the first V40 group and stores it as the only entry in IpParamCfgs. It
        /// returns new Camera objects, not added to any list, for each enabled channel with an
        /// IpId. Each slot is the channel index plus DigitalChannelIndexBase, and titles come from
        /// the V30 picture configuration.
        /// </summary>
        public override List<Camera> CamerasIpGet()
        {

            // we return cameras, device.cameras is always up to date with what the 
            // user needs to see
            List<Camera> cameras = new List<Camera>();

            int size = Marshal.SizeOf(typeof(NET_DVR_IPPARACFG_V40));
            IntPtr buffer = IntPtr.Zero;            
            _configurationDevice.IpParamCfgs.Clear();

            try
            {
                buffer = Marshal.AllocHGlobal(size);

                uint bytesReturned;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, GetIpParaCfgV40Command, 0, buffer, (uint)size, out bytesReturned))
                {
                    throw new Exception("SDK call failed. Cannot get Ip camera information: " + GetErrorMessage());
                }

                NET_DVR_IPPARACFG_V40 ipParaCfg = (NET_DVR_IPPARACFG_V40)Marshal.PtrToStructure(buffer, typeof(NET_DVR_IPPARACFG_V40));
                _configurationDevice.IpParamCfgs.Add(ipParaCfg);

                NET_DVR_IPCHANINFO[] chanInfos = ipParaCfg.IPChanInfo;

                for (int i = 0; i < chanInfos.Length; i++)
                {
                    NET_DVR_IPCHANINFO chanInfo = chanInfos[i];

                    if (chanInfo.IpId > 0 && chanInfo.Enable > 0)      //SIMMS-5272 NetraTVR ip camera doesn't work
                    {
                        // IpId is one-based into IPDevInfo, so IpId 1 is device entry 0.
                        NET_DVR_IPDEVINFO_V31 devInfo = ipParaCfg.IPDevInfo[chanInfo.IpId - 1];

                        Camera camera = new Camera();
                        camera.Device = Device;
                        camera.Slot = i + DigitalChannelIndexBase;
                        camera.UserName = devInfo.UserName;
                        camera.Password = devInfo.Password;
                        camera.Address = devInfo.IpAddress.IpAddress;
                        camera.Port = devInfo.Port;
                        
                        // The picture configuration channel is the slot shifted by
                        // DigitalChannelToSlotIndexBase, the same offset AddCameraFoundInDevice
                        // uses for names.
                        NET_DVR_PICCFG_V30 pictureConfig = (NET_DVR_PICCFG_V30)GetConfigurationForPicture_V30(camera.Slot + DigitalChannelToSlotIndexBase);
                        camera.Title = pictureConfig.ChannelName;

                        // The camera was just created and is never added with CameraDataAdd, so it
                        // has no camera data to keep the protocol type in.
                        CameraData cameraData = GetCameraData(camera);
                        if (cameraData != null) cameraData.ProtocolType = devInfo.ProtocolType;
                        camera.Manufacturer = GetManufacturerFromProtocol(devInfo.ProtocolType);

                        camera.Model = GetModelFromProtocol(devInfo.ProtocolType);

                        if (IsDiscovery105BasedCamera(camera))
                        {
                            ConfigurationDiscoveryD105Get(camera);
                            // The model gets a PAL or NTSC suffix from the capability that
                            // ConfigurationDiscoveryD105Get just read.
                            camera.Model = String.Format("{0} {1}", camera.Model, camera.Capabilities.VideoResolutionPal ? "PAL" : "NTSC");
                        }
                        camera.IsOnline = Convert.ToBoolean(chanInfo.Enable);

                        cameras.Add(camera);
                    }
                }

                return cameras;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>
        /// Discovery105-based cameras get their own dialog. Others get the device dialog focused on
        /// this camera, with an independent copy of the loaded state kept for later comparison; the
        /// camera's online flag is refreshed first.
        /// </summary>
        public override Form ConfigurationCameraGetUi(Camera camera)
        {
            if (IsDiscovery105BasedCamera(camera))
            {
                return ConfigurationCameraGetUiDiscovery105(camera);
            }

            var deviceState = new HikvisionStateDevice(this, _configurationDevice.CameraConfiguration.Count);
            deviceState.LoadState(_configurationDevice);

            string deviceStateXmlStr = ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), deviceState);
            _initialDeviceState = (HikvisionStateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(HikvisionStateDevice), deviceStateXmlStr);
            
            _configurationNetraDeviceUiControl = new Tvn50DeviceConfigurationUi(deviceState, camera);

            FormCameraConfiguration ret = new FormCameraConfiguration(this, camera);
            ret.ConfigurationControl = _configurationNetraDeviceUiControl;

            _configurationNetraDeviceUiControl.CameraManufacturers = CameraIpGetManufacturerInfoList();

            SetCameraOnline(camera);

            return ret;
        }

        /// <summary>
        /// Reads the device configuration and online state; an online camera's configuration
        /// becomes the only entry at position 0. Digital IO and alarms are always read, and switch
        /// types add PoE data, which can replace the camera list for an offline PoE camera.
        /// </summary>
        protected override void ConfigurationCameraGet(Camera camera)
        {
            _configurationDevice.DeviceConfig = GetDeviceConfiguration_V40();

            SetCameraOnline(camera);

            if (camera.IsOnline)
            {
                var cameraConf = new List<ConfigurationCameraInterop>();
                ConfigurationCameraInterop retConfig = GetCameraConfig(camera.Slot);
                // A slot at or above DigitalChannelIndexBase is an IP channel.
                retConfig.IsIPCamera = camera.Slot >= DigitalChannelIndexBase;
                cameraConf.Add(retConfig);
                _configurationDevice.CameraConfiguration = cameraConf;
            }

            _configurationDevice.DigitalInputConfiguration = GetDigitalInputConfiguration();
            _configurationDevice.DigitalOutputConfiguration = GetDigitalOutputConfiguration();

            _configurationDevice.InputAlarms = GetInputAlarms();
            _configurationDevice.OutputAlarms = GetOutputAlarms();
            _configurationDevice.AlarmAudioCfg = GetAlarmAudioConfig();

            if (IsSwitchDeviceType)
            {
                ConfigurationAdvancedNetworkGet(camera);
            }
        }
    
        /// <summary>
        /// Builds the PoE part of the advanced network configuration. An offline camera on a PoE
        /// port gets a disabled placeholder configuration with its picture settings, add mode and
        /// port, so the dialog has something to show.
        /// </summary>
        protected void ConfigurationAdvancedNetworkGet(Camera camera)
        {
            var ret = new AdvancedNetworkConfiguration();
            ret.IsPoEPowerDevice = true;
            ret.NetPoEPortPowerModeCfg = GetPortPowerMode();
            ret.NetPoeIPCfg = GetInternalPoEIPAddress();
            _configurationDevice.AdvNetConfig = ret;

            // Offline cameras do not get set in GetCameraConfig
            CameraData cameraData = GetCameraData(camera);
            if (!camera.IsOnline && cameraData.PoEPortNumber > 0)
            {
                var cc = new List<ConfigurationCameraInterop>();

                var retConfig = new ConfigurationCameraInterop(_configurationDevice, camera.Slot);
                retConfig.Enabled = false;
                retConfig.ManufacturerType = FindCameraProtocolType(camera);
                retConfig.IsIPCamera = true;

                int cameraChannel = (DeviceChannelIndex(camera.Slot));
                retConfig.PictureConfig = GetConfigurationForPicture_V31(cameraChannel);

                retConfig.PoEAddMode = GetPoEChannelAddMode(cameraChannel);
                retConfig.PoEPortNumber = cameraData.PoEPortNumber;

                cc.Add(retConfig);
                _configurationDevice.CameraConfiguration = cc;
            }
        }

        /// <summary>
        /// The parameter is a slot number. An unknown slot throws. Record, picture, compression,
        /// capture, ability and analytics settings are read for its channel; text overlay only when
        /// IsTruvisionCamera holds and the protocol type is not 27, and PoE data only on switch
        /// types.
        /// </summary>
        protected override ConfigurationCameraInterop GetCameraConfig(int cameraNumber)
        {
            var cameraConfig = new ConfigurationCameraInterop(_configurationDevice, cameraNumber);
            cameraConfig.Enabled = true;
            cameraConfig.IsIPCamera = true;

            Camera camera = FindCamera(cameraNumber);
            if (camera == null)
            {
                throw new Exception(string.Format("GetCameraConfig failed Invalid camera number: {0}", cameraNumber));
            }

            int channel = DeviceChannelIndex(cameraNumber);
            cameraConfig.DvrRecord = GetConfigurationForRecord_V30(channel);
            cameraConfig.PictureConfig = GetConfigurationForPicture_V31(channel);
            cameraConfig.ManufacturerType = FindCameraProtocolType(camera);
            cameraConfig.IsEncoderCamera = camera.IsEncoderCamera;
            cameraConfig.IsPanoramicCamera = IsPanoramicCamera(camera);

            if (IsTruvisionCamera(camera) && cameraConfig.ManufacturerType != 27)
            {
                cameraConfig.TextOverlayConfig = GetConfigurationForTextOverlay_V30(channel);
            }

            cameraConfig.VideoInputEffect = GetConfigForVideoInputEffect(channel);
            cameraConfig.CompressionAbility = GetCameraAbilities_V30(channel, CapabilityCommand.COMPRESSIONCFG_ABILITY_V30);
            cameraConfig.CompressionConfig = GetConfigurationForCompression_Para(channel);
            cameraConfig.OSDCaptureConfig = Get_JPEG_CaptureConfig(channel);
            cameraConfig.PicCaptureAbility = GetCameraAbilities(channel, CapabilityCommand.PIC_CAPTURE_ABILITY);

            if (IsSwitchDeviceType)
            {
                cameraConfig.PoEAddMode = GetPoEChannelAddMode(channel);
                CameraData cameraData = GetCameraData(camera);
                cameraConfig.PoEPortNumber = cameraData.PoEPortNumber;
            }

            // The ability request XML carries the channel number; the reply is deserialized only
            // when it is not empty.
            string abilityRequest = string.Format("<VideoPicAbility version='2.0'><channelNO>{0}</channelNO></VideoPicAbility>", channel);
            string abilityXml = GetCameraPicAbilitiesXML(abilityRequest);
            if (!string.IsNullOrEmpty(abilityXml))
            {
                cameraConfig.IPCameraAbility = (VideoPicAbility)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VideoPicAbility), abilityXml);
            }

            cameraConfig.VcaConfig = GetVcaDetentionCfg(channel);
            return cameraConfig;
        }

        /// <summary>
        /// Finds the state entry whose CameraIndex equals the given index. Without a match it
        /// returns 0, so the first camera's state is compared.
        /// </summary>
        protected int FindCameraStateIndex(int channelindex)
        {
            for (int i = 0; i < _currentDeviceState.Cameras.Count; i++)
            {
                if (_currentDeviceState.Cameras[i].CameraIndex == channelindex)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Writes one camera's configuration. Most parts are written only when they changed.
        /// Returns false for an IP camera whose compression write did not succeed.
        /// </summary>
        protected override bool SetCameraConfig(ConfigurationCameraInterop cameraConfig, bool isBulk)
        {
            bool compressionSaved = true;
            int channel = DeviceChannelIndex(cameraConfig.ChannelNumber);
            // State entries hold zero-based indexes, so channel 35 is looked up as CameraIndex 34.
            int stateIndex = FindCameraStateIndex(channel - 1);

            // Protocol types 27 and 2 force bitrate type 1 on the record stream before the write;
            // type 1 copies the record stream type to event recording.
            if (cameraConfig.ManufacturerType == 27 || cameraConfig.ManufacturerType == 2)
            {
                cameraConfig.CompressionConfig.GetRecordParam().SetBitrateType(1);
            }
            if (cameraConfig.ManufacturerType == 1)
            {
                cameraConfig.CompressionConfig.GetEventRecordingParam().SetStreamType(cameraConfig.CompressionConfig.GetRecordParam().GetStreamType());
            }

            NET_DVR_PICCFG_V31 pictureConfig = (NET_DVR_PICCFG_V31)cameraConfig.PictureConfig;
            // The picture configuration is written every time; the parts below are written only
            // when their state entry changed.
            SetConfigurationForPicture(pictureConfig, channel, SetPictureCfgV31Command);

            if (IsCameraRecordChanged(stateIndex))
            {
                SetConfigurationForRecord_V30(cameraConfig.DvrRecord, channel);
            }

            if (cameraConfig.ManufacturerType == 1)
            {
                if (IsCameraPTZChanged(stateIndex))
                {
                    SetConfigurationForPtz_V30(cameraConfig.PtzConfiguration, channel);
                }
                // Text overlay is skipped in bulk saves and when no overlay entries were read.
                if (!isBulk && cameraConfig.TextOverlayConfig.Count > 0 && IsCameraTextoverlayChanged(stateIndex))
                {
                    SetTextOverlay_V30(cameraConfig.TextOverlayConfig, channel);
                }
            }

            // A Size of 0 means the setting was never read from the device, so it is not written.
            if (cameraConfig.VideoInputEffect.dwSize > 0 && IsCameraVideoInputEffectChanged(stateIndex))
            {
                SetConfigForVideoInputEffect(cameraConfig.VideoInputEffect, channel);
            }
            if (cameraConfig.OSDCaptureConfig.Size > 0 && IsCameraCaptureChanged(stateIndex))
            {
                SetConfigForJPEGCaptureConfig(cameraConfig.OSDCaptureConfig, channel);
            }
            if (IsCameraCompressionChanged(stateIndex))
            {
                compressionSaved = SetConfigurationForCompression_Para(cameraConfig.CompressionConfig, channel);
            }

            // An unchanged compression is not written and does not count as a failure.
            if (!compressionSaved && cameraConfig.IsIPCamera) return false;
            // True also when compression was unchanged or the camera is not an IP camera.
            return true;
        }

        /// <summary>
        /// Refreshes the camera lists from the device, then builds one configuration per IP camera
        /// in Cameras order and copies each camera's enable flag from its video adjustment
        /// settings.
        /// </summary>
        protected override List<ConfigurationCameraInterop> GetCameraConfiguration(bool isConfiguration = false)
        {
            var cameraConfigs = new List<ConfigurationCameraInterop>();
            GetCamerasFromDevice(isConfiguration);

            List<Camera> cameras = Cameras;
            for (int i = 0; i < cameras.Count; i++)
            {
                Camera camera = cameras[i];
                if (!camera.IsIpCamera) continue;

                ConfigurationCameraInterop cameraConfig = GetCameraConfig(camera.Slot);
                cameraConfig.Enabled = camera.IsOnline;
                camera.IsEnabled = Convert.ToBoolean(cameraConfig.VideoAdjustmentConfig.EnableCamera);
                cameraConfigs.Add(cameraConfig);
            }
            return cameraConfigs;
        }

        protected virtual void GetCamerasFromDevice(bool isConfiguration = false)
        {
            //hybrid/nvr version
            if (_deviceCapabilities.IsHybrid || _deviceCapabilities.IsNvr)
            {
                // Only hybrid and NVR devices are read. Group 0 gives the group count, and groups
                // 1 to count − 1 are read after it.
                _configurationDevice.IpParamCfgs.Clear();
                PopulateDeviceAndCameraStructs(0);

                int groupCount = ((NET_DVR_IPPARACFG_V40)_configurationDevice.IpParamCfgs[0]).GroupNum;

                for (int i = 1; i < groupCount; i++)
                {
                    PopulateDeviceAndCameraStructs(i);
                }

                // Groups are flattened at 64 entries each: with 2 groups there are 128 entries,
                // and the third channel of group 1 is at index 66.
                var ipDevInfo = new NET_DVR_IPDEVINFO_V31[groupCount * 64];
                var ipChanInfo = new NET_DVR_IPCHANINFO[groupCount * 64];

                for (int i = 0; i < groupCount; i++)
                {
                    Array.Copy(_configurationDevice.IpParamCfgs[i].IPDevInfo, 0, ipDevInfo, i * 64, 64);
                    Array.Copy(_configurationDevice.IpParamCfgs[i].IPChanInfo, 0, ipChanInfo, i * 64, 64);
                }

                // Encoders are handled before cameras because GetEncoderCamera looks up the
                // encoder by address in Device.Encoders.
                AddEncodersFoundInDevice(ipDevInfo, ipChanInfo);
                AddCamerasFoundInDevice(ipDevInfo, ipChanInfo);
            }
        }

        /// <summary>
        /// The group number is passed as the channel argument of the V40 read. On failure the error
        /// is handled and nothing is appended for that group.
        /// </summary>
        private void PopulateDeviceAndCameraStructs(int groupip)
        {
            int size = Marshal.SizeOf(typeof(NET_DVR_IPPARACFG_V40));
            IntPtr buffer = IntPtr.Zero;

            try
            {
                buffer = Marshal.AllocHGlobal(size);

                uint bytesReturned;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, GetIpParaCfgV40Command, groupip, buffer, (uint)size, out bytesReturned))
                {
                    HandlingErrorMessage();
                    return;
                }

                _configurationDevice.IpParamCfgs.Add((NET_DVR_IPPARACFG_V40)Marshal.PtrToStructure(buffer, typeof(NET_DVR_IPPARACFG_V40)));
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>
        /// The known-camera list is taken before any channel is processed, so cameras created
        /// during this pass are not matched against each other. Cameras that no channel entry
        /// supports are removed afterwards.
        /// </summary>
        private void AddCamerasFoundInDevice(NET_DVR_IPDEVINFO_V31[] devInfos, NET_DVR_IPCHANINFO[] chanInfos)
        {
            var knownDeviceCameras = new List<Camera>();
            knownDeviceCameras.AddRange(Device.Cameras);
            foreach (CameraPanoramic panoramicCamera in Device.PanoramicCameras)
            {
                knownDeviceCameras.AddRange(panoramicCamera.Cameras);
            }
            foreach (Encoder encoder in Device.Encoders)
            {
                knownDeviceCameras.AddRange(encoder.Cameras);
            }

            for (int i = 0; i < chanInfos.Length; i++)
            {
                AddCameraFoundInDevice(i, devInfos, chanInfos, knownDeviceCameras);
            }

            RemoveCamerasNotFoundInDevice(devInfos, chanInfos);
        }

        public virtual string GetIPChannelName(int channelNumber)
        {
            return ((NET_DVR_PICCFG_V31)GetConfigurationForPicture_V31(channelNumber)).ChannelName;
        }

        /// <summary>
        /// Channels with IpId 0 are unused. The slot is the entry index plus
        /// DigitalChannelIndexBase. The camera found or created for it is updated from the entry,
        /// named, typed as a view or a plain or encoder camera, and given capabilities.
        /// </summary>
        private void AddCameraFoundInDevice(int i, NET_DVR_IPDEVINFO_V31[] devInfos, NET_DVR_IPCHANINFO[] chanInfos, List<Camera> knownDeviceCameras)
        {
            NET_DVR_IPCHANINFO chanInfo = chanInfos[i];
            if (chanInfo.IpId == 0) return;

            NET_DVR_IPDEVINFO_V31 devInfo = devInfos[chanInfo.IpId - 1];
            int slot = i + DigitalChannelIndexBase;

            Camera camera = GetCamera(devInfo, chanInfo, slot, knownDeviceCameras);
            CameraData cameraData = GetCameraData(camera);

            // An existing camera with open videos that moves to another slot sets
            // LosesVideoAfterConfigurationChanged on the device.
            if (camera.Slot != slot && camera.Videos.Count > 0)
            {
                Device.Capabilities.LosesVideoAfterConfigurationChanged = true;
            }

            string title = GetIPChannelName(slot + DigitalChannelToSlotIndexBase);
            if (string.IsNullOrEmpty(title))
            {
                // A channel without a name is titled by its one-based IP channel number in two
                // digits; the fifth IP channel becomes "IPCamera 05".
                camera.Title = string.Format("IPCamera {0:D2}", slot - DigitalChannelIndexBase + 1);
            }
            else
            {
                camera.Title = title;
            }

            camera.Slot = slot;
            camera.StreamNumber = chanInfo.Channel - 1;
            camera.UserName = devInfo.UserName;
            camera.Password = devInfo.Password;
            camera.Address = devInfo.IpAddress.IpAddress;
            camera.Port = devInfo.Port;
            camera.IsOnline = Convert.ToBoolean(chanInfo.Enable);
            // LinkMode above 0 means UDP and 0 means TCP, matching what PopulateConfigForCamera
            // writes.
            camera.VideoProtocol = devInfo.LinkMode > 0 ? TransportProtocol.Udp : TransportProtocol.Tcp;
            camera.Manufacturer = GetManufacturerFromProtocol(devInfo.ProtocolType);

            cameraData.ProtocolType = devInfo.ProtocolType;
            cameraData.PoEPortNumber = devInfo.POEPort;

            if (IsCameraViewOfPanoramicCamera(devInfo))
            {
                if (string.IsNullOrEmpty(camera.Model))
                {
                    camera.Model = GetModelFromProtocol(devInfo.ProtocolType);
                }
                if (camera.Model == "TruVision")
                {
                    camera.Model = "TV Panoramic Camera";
                }

                var cameraView = camera as CameraView;
                if (cameraView != null)
                {
                    // The panoramic camera takes its connection details and manufacturer from the
                    // view, so all views of one panoramic camera leave it with the last view's
                    // values.
                    cameraView.PanoramicCamera.UserName = camera.UserName;
                    cameraView.PanoramicCamera.Password = camera.Password;
                    cameraView.PanoramicCamera.Type = DeviceType.TvPanoramicCamera;
                    cameraView.PanoramicCamera.Port = camera.Port;
                    cameraView.PanoramicCamera.Address = camera.Address;
                    cameraView.PanoramicCamera.Manufacturer = camera.Manufacturer;
                }
            }
            else
            {
                if (!IsEncoder(devInfo) && camera.Device == null)
                {
                    camera.Device = Device;
                }
                // Plain and encoder cameras always take their model from the protocol type, while
                // views keep a model they already have.
                camera.Model = GetModelFromProtocol(cameraData.ProtocolType);
            }

            if (IsDiscovery105BasedCamera(camera))
            {
                ConfigurationDiscoveryD105Get(camera);
                camera.Model = string.Format("{0} {1}", camera.Model, camera.Capabilities.VideoResolutionPal ? "PAL" : "NTSC");
            }

            UpdateIpCameraCapabilities(camera);

            if (IsDeviceSupportObjCounting(camera))
            {
                camera.Capabilities.SupportObjectCounting = IsObjectCountingCamera(camera);
            }
        }

        /// <summary>
        /// Chooses by the device entry's IpcValue: the view marker makes a panoramic view, the
        /// three encoder types make an encoder camera, and anything else makes a plain IP camera.
        /// Every result is marked as a configurable IP camera.
        /// </summary>
        private Camera GetCamera(NET_DVR_IPDEVINFO_V31 devInfo, NET_DVR_IPCHANINFO chanInfo, int slot, List<Camera> knownDeviceCameras)
        {
            Camera camera;
            if (IsCameraViewOfPanoramicCamera(devInfo))
            {
                camera = GetCameraView(devInfo, chanInfo, slot, knownDeviceCameras);
            }
            else if (IsEncoder(devInfo))
            {
                camera = GetEncoderCamera(devInfo, chanInfo, slot, knownDeviceCameras);
            }
            else
            {
                camera = GetIpCamera(devInfo, chanInfo, slot, knownDeviceCameras);
            }

            if (camera == null) return null;

            camera.Capabilities.SupportsConfiguration = true;
            camera.IsIpCamera = true;
            return camera;
        }

        /// <summary>
        /// A matched camera that is not a view is removed from Device.Cameras and replaced by a new
        /// view; CameraData is added when the camera has none.
        /// </summary>
        private Camera GetCameraView(NET_DVR_IPDEVINFO_V31 devInfo, NET_DVR_IPCHANINFO chanInfo, int slot, List<Camera> knownDeviceCameras)
        {
            Camera camera = FindCamera(devInfo, chanInfo, slot, knownDeviceCameras);
            if (!(camera is CameraView))
            {
                if (camera != null)
                {
                    Device.Cameras.Remove(camera);
                }
                camera = CreateCameraView(devInfo, chanInfo, slot);
            }

            if (GetCameraData(camera) == null)
            {
                CameraDataAdd(camera, new CameraData(this));
            }
            return camera;
        }

        /// <summary>
        /// The panoramic camera is found by address, where port 554 matches any port, or created
        /// and added to the device. A new view's stream is the channel minus one, and PTZ is
        /// enabled only from stream 2 on: channel 3 gives stream 2 with PTZ, while channels 1 and 2
        /// give none.
        /// </summary>
        private CameraView CreateCameraView(NET_DVR_IPDEVINFO_V31 devInfo, NET_DVR_IPCHANINFO chanInfo, int slot)
        {
            CameraPanoramic panoramicCamera = GetPanoramicCamera(devInfo.IpAddress.IpAddress, devInfo.Port);
            if (panoramicCamera == null)
            {
                panoramicCamera = new CameraPanoramic();
                panoramicCamera.Capabilities = Device.Capabilities;
                panoramicCamera.Address = devInfo.IpAddress.IpAddress;
                panoramicCamera.Port = devInfo.Port;
                panoramicCamera.Title = string.Format("{0} - 360 Camera - {1}:{2}", Device.Title, panoramicCamera.Address, panoramicCamera.Port);
                panoramicCamera.ParentDevice = Device;
                panoramicCamera.Type = DeviceType.TvPanoramicCamera;
                Device.PanoramicCameras.Add(panoramicCamera);
            }

            var cameraView = new CameraView();
            cameraView.Slot = slot;
            cameraView.StreamNumber = chanInfo.Channel - 1;
            cameraView.PanoramicCamera = panoramicCamera;
            cameraView.Parent = panoramicCamera;
            cameraView.IsVisible = true;
            cameraView.PtzEnabled = cameraView.StreamNumber > 1;
            panoramicCamera.Cameras.Add(cameraView);
            return cameraView;
        }

        /// <summary>
        /// The encoder must already be in Device.Encoders under this address. A new camera's
        /// CameraData records the encoder input as channel minus one.
        /// </summary>
        private Camera GetEncoderCamera(NET_DVR_IPDEVINFO_V31 devInfo, NET_DVR_IPCHANINFO chanInfo, int slot, List<Camera> knownDeviceCameras)
        {
            Encoder encoder = Device.Encoders.Find(e => e.Address == devInfo.IpAddress.IpAddress);
            Camera camera = FindCamera(devInfo, chanInfo, slot, knownDeviceCameras);
            if (camera == null)
            {
                camera = CreateEncoderCamera(encoder, chanInfo);
            }

            CameraData cameraData = GetCameraData(camera);
            if (cameraData != null) return camera;

            cameraData = new CameraData(this);
            cameraData.EncoderCameraNumber = chanInfo.Channel - 1;
            CameraDataAdd(camera, cameraData);
            return camera;
        }

        /// <summary>
        /// The input number is stored in Settings as XML, so the constructor can restore
        /// EncoderCameraNumber when the device is loaded again.
        /// </summary>
        private Camera CreateEncoderCamera(Encoder encoder, NET_DVR_IPCHANINFO chanInfo)
        {
            var camera = new Camera();
            camera.IsVisible = true;
            camera.Device = encoder;
            encoder.Cameras.Add(camera);

            var cameraSettings = new CameraSettings();
            cameraSettings.EncoderCameraNumber = chanInfo.Channel - 1;
            camera.Settings = ConfigUtilities.GetXML(typeof(CameraSettings), cameraSettings);
            return camera;
        }

        private Camera GetIpCamera(NET_DVR_IPDEVINFO_V31 devInfo, NET_DVR_IPCHANINFO chanInfo, int slot, List<Camera> knownDeviceCameras)
        {
            Camera camera = FindCamera(devInfo, chanInfo, slot, knownDeviceCameras);
            if (camera == null)
            {
                camera = CreateIpCamera();
            }

            if (GetCameraData(camera) == null)
            {
                CameraDataAdd(camera, new CameraData(this));
            }
            return camera;
        }

        /// <summary>
        /// New plain cameras belong to the recorder itself and are added to its camera list at
        /// once.
        /// </summary>
        private Camera CreateIpCamera()
        {
            var camera = new Camera();
            camera.IsVisible = true;
            Device.Cameras.Add(camera);
            camera.Device = Device;
            return camera;
        }

        /// <summary>
        /// Each camera with no matching channel entry has its videos closed and is removed from
        /// _cameraData, the device list, and any encoder or panoramic list. An encoder or panoramic
        /// camera left without cameras is removed as well. ToArray lets those owners be removed
        /// during the loop.
        /// </summary>
        private void RemoveCamerasNotFoundInDevice(NET_DVR_IPDEVINFO_V31[] devInfos, NET_DVR_IPCHANINFO[] chanInfos)
        {
            List<Camera> camerasToDelete = GetCamerasToDelete(devInfos, chanInfos);
            if (camerasToDelete.Count == 0) return;

            foreach (Camera camera in camerasToDelete)
            {
                foreach (Video video in camera.Videos)
                {
                    VideoClose(video);
                }

                if (_cameraData.ContainsKey(camera))
                {
                    _cameraData.Remove(camera);
                }
                if (Device.Cameras.Contains(camera))
                {
                    Device.Cameras.Remove(camera);
                }

                foreach (Encoder encoder in Device.Encoders.ToArray())
                {
                    if (!encoder.Cameras.Contains(camera)) continue;

                    encoder.Cameras.Remove(camera);
                    if (encoder.Cameras.Count <= 0)
                    {
                        Device.Encoders.Remove(encoder);
                    }
                }

                foreach (CameraPanoramic panoramicCamera in Device.PanoramicCameras.ToArray())
                {
                    if (!panoramicCamera.Cameras.Contains(camera)) continue;

                    panoramicCamera.Cameras.Remove(camera);
                    if (panoramicCamera.Cameras.Count <= 0)
                    {
                        Device.PanoramicCameras.Remove(panoramicCamera);
                    }
                }
            }
        }

        /// <summary>
        /// Collects candidates from the device list, the panoramic views and the encoder cameras,
        /// without duplicates.
        /// </summary>
        private List<Camera> GetCamerasToDelete(NET_DVR_IPDEVINFO_V31[] devInfos, NET_DVR_IPCHANINFO[] chanInfos)
        {
            var camerasToDelete = new List<Camera>();

            foreach (Camera camera in Device.Cameras)
            {
                if (CameraShouldBeDeleted(devInfos, chanInfos, camera))
                {
                    camerasToDelete.Add(camera);
                }
            }
            foreach (CameraPanoramic panoramicCamera in Device.PanoramicCameras)
            {
                foreach (Camera camera in panoramicCamera.Cameras)
                {
                    if (CameraShouldBeDeleted(devInfos, chanInfos, camera) && !camerasToDelete.Contains(camera))
                    {
                        camerasToDelete.Add(camera);
                    }
                }
            }
            foreach (Encoder encoder in Device.Encoders)
            {
                foreach (Camera camera in encoder.Cameras)
                {
                    if (CameraShouldBeDeleted(devInfos, chanInfos, camera) && !camerasToDelete.Contains(camera))
                    {
                        camerasToDelete.Add(camera);
                    }
                }
            }
            return camerasToDelete;
        }

        /// <summary>
        /// Non-IP cameras are never deleted. A camera is kept when some channel entry has its
        /// address and port, the same slot for a view, the matching channel for an encoder camera
        /// (input 2 needs channel 3), and either a protocol type below 128 or the same stored
        /// protocol type.
        /// </summary>
        private bool CameraShouldBeDeleted(NET_DVR_IPDEVINFO_V31[] devInfos, NET_DVR_IPCHANINFO[] chanInfos, Camera camera)
        {
            if (!camera.IsIpCamera) return false;

            for (int i = 0; i < chanInfos.Length; i++)
            {
                NET_DVR_IPCHANINFO chanInfo = chanInfos[i];
                if (chanInfo.IpId == 0) continue;

                NET_DVR_IPDEVINFO_V31 devInfo = devInfos[chanInfo.IpId - 1];
                string address = devInfo.IpAddress.IpAddress;
                int slot = i + DigitalChannelIndexBase;

                if (camera.Address != address || camera.Port != devInfo.Port) continue;
                if (camera is CameraView && ((CameraView)camera).Slot != slot) continue;
                if (camera.IsEncoderCamera && GetCameraData(camera).EncoderCameraNumber + 1 != chanInfo.Channel) continue;

                if (devInfo.ProtocolType < 128 || GetCameraData(camera).ProtocolType == devInfo.ProtocolType)
                {
                    return false;
                }
            }
            return true;
        }

        private bool IsCameraViewOfPanoramicCamera(NET_DVR_IPDEVINFO_V31 devInfo)
        {
            return devInfo.IpcValue == CameraViewIpcValue;
        }

        /// <summary>
        /// Rules in order: the address must match; the same slot wins; a view matches by stream
        /// number and an encoder camera by channel. Other cameras match only on channel 1, by
        /// stored protocol type when the entry's type is 128 or above, otherwise by port.
        /// </summary>
        private Camera FindCamera(NET_DVR_IPDEVINFO_V31 devInfo, NET_DVR_IPCHANINFO chanInfo, int slot, List<Camera> knownDeviceCameras)
        {
            foreach (Camera camera in knownDeviceCameras)
            {
                if (camera.Address != devInfo.IpAddress.IpAddress) continue;
                if (camera.Slot == slot) return camera;

                if (camera is CameraView)
                {
                    if (((CameraView)camera).StreamNumber == chanInfo.Channel - 1) return camera;
                    continue;
                }

                if (camera.IsEncoderCamera)
                {
                    if (GetCameraData(camera).EncoderCameraNumber + 1 == chanInfo.Channel) return camera;
                    continue;
                }

                if (chanInfo.Channel == 1)
                {
                    if (devInfo.ProtocolType >= 128)
                    {
                        if (GetCameraData(camera).ProtocolType == devInfo.ProtocolType) return camera;
                        continue;
                    }
                    if (camera.Port == devInfo.Port) return camera;
                }
            }
            return null;
        }

        /// <summary>
        /// Port 554 in the entry matches a panoramic camera at the same address whatever its stored
        /// port; any other port must be equal.
        /// </summary>
        private CameraPanoramic GetPanoramicCamera(string address, int port)
        {
            foreach (CameraPanoramic panoramicCamera in Device.PanoramicCameras)
            {
                if (panoramicCamera.Address != address) continue;
                if (panoramicCamera.Port == port || port == RtspDefaultPort)
                {
                    return panoramicCamera;
                }
            }
            return null;
        }

        /// <summary>
        /// The first direct camera titled "V-Stream" is marked as a virtual stream, shown only when
        /// the zero channel is enabled, and cut off from configuration, PTZ and playback.
        /// </summary>
        protected void UpdateVStreamInfo()
        {
            bool vStreamEnabled = Convert.ToBoolean(GetZeroChannelConfig().Enabled);

            foreach (var camera in Device.Cameras)
            {
                if (camera.Title == "V-Stream")
                {
                    camera.IsVirtualStream = true;
                    camera.IsVisible = vStreamEnabled;
                    camera.Capabilities.SupportsConfiguration = false;
                    camera.Capabilities.SupportsPtz = false;
                    camera.Capabilities.PlaybackStreams = 0;
                    break;
                }
            }
        }

        //dvr only
        protected virtual void UpdateCameraTitleForAnalogChannels()
        {
            // Camera titles are stored in the IP channel PicCfg configuration for NVRs and Hybrids
            if (Device.Capabilities.IsHybrid)
            {
                // For hybrids, each analog position takes its visibility from the channel-enabled
                // array and its title from the IP channel's picture configuration; a disabled
                // channel, unless it is the V-Stream, or an empty title hides the camera.
                int maxAnalogChannels = DeviceInfo.AnalogChannels;

                byte[] analogChannelEnabled = GetAnalogChannelEnabledArray();

                for (int i = 0; i < maxAnalogChannels; i++)
                {
                    bool isVStream = Cameras[i].Title == "V-Stream";

                    //check to be safe, UpdateVStreamInfo set virtual streams
                    if (Cameras[i].Slot <= maxAnalogChannels)
                    {
                        // The enabled array is indexed by slot, so an analog camera's slot must
                        // stay within the array's range.
                        if (analogChannelEnabled[Cameras[i].Slot] == 0 && !isVStream)
                        {
                            Device.Cameras[i].IsVisible = false;

                            continue;
                        }

                        if (Device.Cameras[i].IsEnabled)
                        {
                            Device.Cameras[i].IsVisible = Convert.ToBoolean(analogChannelEnabled[Cameras[i].Slot]);
                        }
                        
                        int ipIndex = DeviceChannelIndex(Cameras[i].Slot);

                        // Access IPC Config
                        string title = GetIPChannelName(ipIndex);
                        Device.Cameras[i].Title = title == null ? String.Empty : title;

                        if (Device.Cameras[i].Title.Length == 0)
                        {
                            Device.Cameras[i].IsVisible = false;
                        }
                    }
                }
            }
            else if (Device.Capabilities.IsDvr)
            {
                // For DVRs, titles are read from the analog picture configuration at slot plus
                // AnalogChannelToSlotIndexBase, and an empty name hides the camera.
                if (Device.Cameras.Count == 0) return;
                
                INET_DVR_PICCFG pictureConfig;

                // Slot is either 1 + (or instead of) Analog channels.
                // Analog channels will always be first in the list.
                for (int i = 0; i < DeviceInfo.AnalogChannels; i++)
                {
                    // The NextGen DVRs set camera.Slot = 0 for what was originally "IP Analog Camera".                    
                    if (i > 0 && Cameras[i].Slot == 0) continue;
                    
                    pictureConfig = GetConfigurationForPicture_V30(Cameras[i].Slot + AnalogChannelToSlotIndexBase);

                    this.Device.Cameras[i].Title = pictureConfig.ChannelName == null ? String.Empty : pictureConfig.ChannelName;

                    // Retrieved settings only include a name for *activated* analog cameras, disable others
                    if (this.Device.Cameras[i].Title.Length == 0)
                    {
                        this.Device.Cameras[i].IsVisible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the index of the first enabled entry with exactly this address, or −1. Views of
        /// one panoramic camera share an address, so they all point to the same entry.
        /// </summary>
        protected int FindDeviceInfoIndex(NET_DVR_IPDEVINFO_V31[] deviceInfos, string address)
        {
            for (int i = 0; i < deviceInfos.Length; i++)
            {
                NET_DVR_IPDEVINFO_V31 deviceInfo = deviceInfos[i];
                if (deviceInfo.Enable != 0 && deviceInfo.IpAddress.IpAddress.Equals(address))
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion

        /// <summary>
        /// Counts every camera in _cameraData, including views and encoder cameras. With a limit of
        /// 16 and 14 known, adding 3 gives 17, so the lists are first refreshed from the device and
        /// then the limit exception is thrown.
        /// </summary>
        protected void CheckMaxCameraLimit(int newCameraCount)
        {
            int maxCameraLimit = Device.Capabilities.MaxNumberOfIpCameras;
            if ((_cameraData.Count + newCameraCount) <= maxCameraLimit) return;

            GetCamerasFromDevice();
            throw new HalException(String.Format(CoordinatorText.GetText(TextId.HikvisionDeviceReachedMaximumCameras), maxCameraLimit));
        }

        /// <summary>
        /// Uses group 0 as cached in IpParamCfgs. The channel state array is shifted by one when
        /// DigitalChannelToSlotIndexBase is 0. A channel is listed when it has no bitrate and is
        /// disabled, or when it has a bitrate with SignalStatus 1; the result is a comma list such
        /// as "33,35".
        /// </summary>
        protected override string GetCamerasInVideoLoss(DiagnosticsChannelState_V30[] workChannelStates)
        {
            System.Text.StringBuilder cameraList = new System.Text.StringBuilder();
            DiagnosticsChannelState_V30 workChannelState;
            NET_DVR_IPPARACFG_V40 ipParaCfg = (NET_DVR_IPPARACFG_V40)_configurationDevice.IpParamCfgs[0];
            NET_DVR_IPCHANINFO[] chanInfos = ipParaCfg.IPChanInfo;

            for (int i = 0; i < ipParaCfg.NoIpChan; i++)
            {
                // avoids a crash: when installed two NVR cards, actual IP channel nuumber are 128,
                // but in ipParaCfg, NoIpChan is 256, buffer length exceeded.
                if (i >= chanInfos.Length) break;

                if (chanInfos[i].IpId != 0)
                {
                    int index = DigitalChannelIndexBase + i;
                    if (DigitalChannelToSlotIndexBase == 0)
                    {
                        workChannelState = workChannelStates[index - 1];
                    }
                    else
                    {
                        workChannelState = workChannelStates[index];
                    }
                    if (workChannelState.BitRate == 0)
                    {
                        if (chanInfos[i].Enable == 0)
                        {
                            cameraList.AppendFormat("{0},", index);
                        }
                    }
                    else
                    {
                        if (workChannelState.SignalStatus == 1)
                        {
                            cameraList.AppendFormat("{0},", index);
                        }
                    }
                }
            }

            return cameraList.ToString().TrimEnd(',');
        }

        /// <summary>
        /// Alarms are reloaded when none are cached. For each active input (status 1), every record
        /// channel from DigitalChannelIndexBase upward that is flagged 1 is listed, with the
        /// trailing comma trimmed.
        /// </summary>
        protected override string GetCamerasInAlarm(int[] AlarmInStatic)
        {
            System.Text.StringBuilder cameraList = new System.Text.StringBuilder();
            if (_configurationDevice.InputAlarms.Count == 0)
            {
                // New camera is connected
                _configurationDevice.InputAlarms = GetInputAlarms();
            }
            for (int i = 0; i < _configurationDevice.InputAlarms.Count; i++)
            {
                if (AlarmInStatic[i] == 1)
                {
                    INET_DVR_ALARMINCFG alarmCfg = _configurationDevice.InputAlarms[i];
                    if (alarmCfg.RecordChannel != null)
                    {
                        // Positions below DigitalChannelIndexBase are not scanned, so analog
                        // record channels are not reported.
                        for (int j = DigitalChannelIndexBase; j < alarmCfg.RecordChannel.Length; j++)
                        {
                            if (alarmCfg.RecordChannel[j] == 1)
                            {
                                cameraList.AppendFormat("{0},", j);
                            }
                        }
                    }
                }
            }

            return cameraList.ToString().TrimEnd(',');
        }

        /// <summary>
        /// Reads the V31 IP parameter block for channel 0 into IPPARACFG and throws when the SDK
        /// read fails.
        /// </summary>
        public void UpdateIPParaCfg()
        {
            int size = Marshal.SizeOf(typeof(NET_DVR_IPPARACFG_V31));
            IntPtr buffer = IntPtr.Zero;
            try
            {
                buffer = Marshal.AllocHGlobal(size);

                uint bytesReturned;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, GetIpParaCfgCommand, 0, buffer, (uint)size, out bytesReturned))
                {
                    throw new Exception("SDK call failed cannot get Ip camera information: " + GetErrorMessage());
                }

                _configurationDevice.IPPARACFG = (NET_DVR_IPPARACFG_V31)Marshal.PtrToStructure(buffer, typeof(NET_DVR_IPPARACFG_V31));
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        #region Protocol
        /// <summary>
        /// A fixed manufacturer name, compared in upper case regardless of culture, is enough.
        /// Otherwise protocol types 1, 27 and 28 qualify.
        /// </summary>
        protected bool IsTruvisionCamera(Camera camera)
        {
            if (camera.Manufacturer.ToUpperInvariant() == "LORRERIA") return true;

            int protocolType = FindCameraProtocolType(camera);
            return protocolType == 1 || protocolType == 27 || protocolType == 28;
        }
        #endregion Protocol

        #region Camera
        /// <summary>
        /// Capabilities come from the model information. For one manufacturer the lookup uses an
        /// empty model, and nothing changes when the lookup finds no entry or no capabilities.
        /// Panoramic cameras get fixed stream counts, others follow dual-stream support, and the
        /// model entry compared by name below takes the device's playback stream count.
        /// </summary>
        protected virtual void UpdateIpCameraCapabilities(Camera camera)
        {
            EquipmentManufacturer equipmentManufacturer = EquipmentManufacturerConverter.GetEquipmentManufacturer(camera.Manufacturer);
            CameraModelInfo cameraModelInfo;
            if (equipmentManufacturer == EquipmentManufacturer.Lorreria)
            {
                cameraModelInfo = GetCameraModelInfo(equipmentManufacturer, "", camera.Codec);
            }
            else
            {
                cameraModelInfo = GetCameraModelInfo(equipmentManufacturer, camera.Model, camera.Codec);
            }
            if (cameraModelInfo == null) return;
            if (cameraModelInfo.Capabilities == null) return;

            if (IsPanoramicCamera(camera))
            {
                camera.Capabilities.LiveStreams = 2; // Because of dewarping
                camera.Capabilities.PlaybackStreams = 1;
            }
            else
            {
                camera.Capabilities.LiveStreams = cameraModelInfo.Capabilities.DualStream ? 2 : 1;
                if (cameraModelInfo.Name == "TV Camera")
                {
                    camera.Capabilities.PlaybackStreams = camera.Device.Capabilities.PlaybackStreams;
                }
                else
                {
                    camera.Capabilities.PlaybackStreams = cameraModelInfo.Capabilities.DualStream ? 2 : 1;
                }
            }

            camera.Capabilities.SupportsPtz = cameraModelInfo.Capabilities.SupportPtz;
            camera.Capabilities.VideoFormatMotionJpeg = cameraModelInfo.Capabilities.MotionJPeg;
            camera.Capabilities.SupportsMotionDetectionEvent = cameraModelInfo.Capabilities.ActivityDetection;
            camera.Capabilities.VideoResolutionMegaPixel = cameraModelInfo.Capabilities.IsMegaPixel;

            // These are always true
            camera.Capabilities.VideoFormatH264 = true;
            // The format and video-standard flags are set no matter what the model information
            // says.
            camera.Capabilities.VideoFormatMpeg4Part2 = true;
            camera.Capabilities.VideoResolutionNtsc = true;
            camera.Capabilities.VideoResolutionPal = true;
        }

        /// <summary>
        /// Refreshes the cached table, then marks the camera offline unless a channel entry at its
        /// slot has its address; in that case Enable decides.
        /// </summary>
        protected void SetCameraOnline(Camera camera)
        {
            UpdateIpParaCfg();
            camera.IsOnline = false;
            NET_DVR_IPCHANINFO[] chanInfos = _configurationDevice.IpParamCfgs[0].IPChanInfo;
            for (int i = 0; i < chanInfos.Length; i++)
            {
                NET_DVR_IPCHANINFO chanInfo = chanInfos[i];
                if (chanInfo.IpId != 0)
                {
                    NET_DVR_IPDEVINFO_V31 devInfo = _configurationDevice.IpParamCfgs[0].IPDevInfo[chanInfo.IpId - 1];
                    int cameraNumber = i + DigitalChannelIndexBase;

                    if (devInfo.IpAddress.IpAddress == camera.Address && camera.Slot == cameraNumber)
                    {
                        camera.IsOnline = Convert.ToBoolean(chanInfo.Enable);
                        break;
                    }
                }
            }
        }
        #endregion Camera

        /// <summary>
        /// Reads the V31 block with channel −1, caches it in IPPARACFG, and returns its device and
        /// channel arrays.
        /// </summary>
        protected void CamerasAndEncodersGet(out NET_DVR_IPDEVINFO_V31[] IPDevInfo, out NET_DVR_IPCHANINFO[] IPChanInfo)
        {
            int size = Marshal.SizeOf(typeof(NET_DVR_IPPARACFG_V31));
            IntPtr buffer = IntPtr.Zero;

            try
            {
                buffer = Marshal.AllocHGlobal(size);

                uint bytesReturned;

                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, GetIpParaCfgCommand, -1, buffer, (uint)size, out bytesReturned))
                {
                    throw new Exception("SDK call failed cannot get Ip camera information: " + GetErrorMessage());
                }

                var ipParacfg = (NET_DVR_IPPARACFG_V31)Marshal.PtrToStructure(buffer, typeof(NET_DVR_IPPARACFG_V31));
                _configurationDevice.IPPARACFG = ipParacfg;
                IPDevInfo = ipParacfg.IPDevInfo;
                IPChanInfo = ipParacfg.IPChanInfo;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }
        /// <summary>
        /// Works with Camera.Number = channel index + 32. Numbers below 32 are shifted first (5
        /// becomes 37). Each used channel is added or updated, and then known IP cameras are
        /// removed when the first entry matching their address (and channel, for encoder cameras)
        /// is at a different number.
        /// </summary>
        protected virtual void LoadCameras(NET_DVR_IPDEVINFO_V31[] IPDevInfo, NET_DVR_IPCHANINFO[] IPChanInfo, bool isConfiguration = false)
        {
            List<Camera> allCameras = new List<Camera>();
            allCameras.AddRange(Device.Cameras);

            foreach (Encoder encoder in Device.Encoders)
            {
                allCameras.AddRange(encoder.Cameras);
            }

            foreach (Camera camera in allCameras)
            {
                if (camera.Number < FirstIpChannelNumber)
                {
                    camera.Number = camera.Number + FirstIpChannelNumber;
                }
            }

            //enabled found Cameras and Encoders
            for (int i = 0; i < IPChanInfo.Length; i++)
            {
                // Channel entries with IpId 0 are unused and produce no camera.
                NET_DVR_IPCHANINFO chanInfo = IPChanInfo[i];
                if (chanInfo.IpId != 0)
                {
                    NET_DVR_IPDEVINFO_V31 devInfo = IPDevInfo[chanInfo.IpId - 1];
                    AddNewCamera(i, devInfo, chanInfo, allCameras);
                }
            }

            //remove missing Cameras
            List<Camera> knownDeviceCameras = new List<Camera>(_cameraData.Keys);

            List<Camera> camerasToBeRemoved = new List<Camera>();
            foreach (Camera camera in knownDeviceCameras)
            {
                if (camera.IsIpCamera)
                {
                    bool cameraFoundInList = false;
                    for (int i = 0; i < IPChanInfo.Length; i++)
                    {
                        NET_DVR_IPCHANINFO ipChan = IPChanInfo[i];
                        if (ipChan.IpId != 0)
                        {
                            NET_DVR_IPDEVINFO_V31 devInfo = IPDevInfo[ipChan.IpId - 1];
                            string address = devInfo.IpAddress.IpAddress;
                            int cameraNumber = i + FirstIpChannelNumber;
                            if (camera.Address == address)
                            {
                                if (!camera.IsEncoderCamera || GetCameraData(camera).EncoderCameraNumber + 1 == ipChan.Channel)
                                {
                                    cameraFoundInList = true;
                                    // A camera whose address now sits at another channel counts as
                                    // missing: at number 34 with its address now at index 3
                                    // (number 35) it is removed.
                                    if (cameraNumber != camera.Number)
                                    {
                                        cameraFoundInList = false;
                                        break;
                                    }
                                    break;
                                }
                            }
                        }
                    }

                    if (!cameraFoundInList)
                    {
                        camerasToBeRemoved.Add(camera);
                    }
                }
            }


            if (camerasToBeRemoved.Count > 0)
            {
                FireConfigurationDeviceChanging(Device);
                foreach (Camera camera in camerasToBeRemoved)
                {
                    Device.Cameras.Remove(camera);
                    _cameraData.Remove(camera);
                    foreach (Encoder encoder in Device.Encoders)
                    {
                        encoder.Cameras.Remove(camera);
                    }
                }
                FireConfigurationDeviceChanged(Device);
            }
        }
        /// <summary>
        /// Looks for the camera by number in the given list, then in Cameras, and otherwise creates
        /// one with CameraData. The title is read before the other fields so a failed read leaves
        /// only the title unset, and then every connection field is overwritten from the entry.
        /// </summary>
        protected virtual void AddNewCamera(int i, NET_DVR_IPDEVINFO_V31 devInfo, NET_DVR_IPCHANINFO chanInfo, List<Camera> allCameras, bool enabled = true)
        {
            int cameraNumber = i + FirstIpChannelNumber;
            string address = devInfo.IpAddress.IpAddress;

            CameraData cameraData = null;

            Camera camera = allCameras.Find(c => c.Number == cameraNumber);

            if (camera == null)
            {
                camera = Cameras.Find(c => c.Number == cameraNumber);
                //SIMMS-5272
                if (camera == null)
                {
                    cameraData = new CameraData(this);
                    camera = new Camera();
                    camera.Device = Device;
                    Device.Cameras.Add(camera);
                    CameraDataAdd(camera, cameraData);
                }
                else
                {
                    camera.Device = Device;
                    Device.Cameras.Add(camera);
                }
            }
            //nasty bug that would cause title to be default value if exception called, set title first.
            try
            {
                // The picture configuration channel is the camera number plus one.
                NET_DVR_PICCFG_V31 pictureConfig = (NET_DVR_PICCFG_V31)GetConfigurationForPicture_V31(cameraNumber + 1);
                camera.Title = pictureConfig.ChannelName;
            }
            catch (Exception ex)
            {
                FireLogWarning("LoadCameras failed at GetConfigurationForPicture_V31: " + ex.Message);
            }
            camera.Number = cameraNumber;
            camera.Slot = cameraNumber;
            camera.Capabilities.SupportsConfiguration = true;
            camera.IsIpCamera = true;
            camera.IsVisible = true;
            camera.UserName = devInfo.UserName;
            camera.Password = devInfo.Password;
            camera.Address = address;
            camera.Port = devInfo.Port;
            camera.Manufacturer = GetManufacturerFromProtocol(devInfo.ProtocolType);
            camera.Model = GetModelFromProtocol(devInfo.ProtocolType);
            camera.IsOnline = Convert.ToBoolean(chanInfo.Enable);
            camera.IsEnabled = enabled;
        }

        /// <summary>
        /// The camera's configuration is read into Settings first. Empty Settings report an error
        /// and return null; otherwise the Discovery105 dialog is built from that XML together with
        /// the manufacturer list and current model information.
        /// </summary>
        protected Form ConfigurationCameraGetUiDiscovery105(Camera camera)
        {
            VisioWaveConfiguration vosConfig = null;

            ConfigurationDiscoveryD105Get(camera);
            if (String.IsNullOrEmpty(camera.Settings))
            {
                FireException(new HalException(CoordinatorText.GetText(TextId.HikvisionD105GetConfigurationFailedWarningMessage), ErrorCode.CouldNotRetrieveConfiguration));
                return null;
            }
            vosConfig = XmlToVosConfig(camera.Settings);

            _configurationCameraIpControl = new Tvn20CameraIpConfigurationUi(camera, vosConfig);
            EquipmentManufacturer equipmentManufacturer = EquipmentManufacturerConverter.GetEquipmentManufacturer(camera.Manufacturer);
            CameraModelInfo cameraModelInfo = GetCameraModelInfo(equipmentManufacturer, camera.Model, camera.Codec);

            _configurationCameraIpControl.CameraManufacturers = CameraIpGetManufacturerInfoList();
            _configurationCameraIpControl.CurrentCamerModel = cameraModelInfo;

            FormCameraConfiguration ret = new FormCameraConfiguration(this, camera);
            ret.ConfigurationControl = _configurationCameraIpControl;

            return ret;
        }

        /// <summary>
        /// True when a panoramic camera on the camera's device has the same address and exactly the
        /// same port.
        /// </summary>
        protected bool IsPanoramicCamera(Camera camera)
        {
            if (camera.Device.PanoramicCameras.Count > 0)
            {
                foreach (var panoramicCamera in camera.Device.PanoramicCameras)
                {
                    if (panoramicCamera.Address == camera.Address && panoramicCamera.Port == camera.Port)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Discovery105 and encoder cameras are never counted. A camera-type device is asked over
        /// HTTP for its video capabilities. Others must be logged in and on a supported recorder
        /// type, and then the model name read from the device decides.
        /// </summary>
        public bool IsObjectCountingCamera(Camera camera)
        {
            // none of these camera types support object counting
            if (IsDiscovery105BasedCamera(camera)) return false;

            if (camera.IsEncoderCamera) return false;

            if (camera.Device.Type == DeviceType.TvCamera)
            {            
                string getFisheyeParameter = "ISAPI/System/Video/capabilities";                
                string rtspResponse = SendHttpCommand(camera.Address, camera.Device.HttpPort, camera.UserName, camera.Password, getFisheyeParameter, false, "", "GET");
                if (string.IsNullOrEmpty(rtspResponse)) return false;
                // Descendants().FirstOrDefault() returns the document's root element, whose direct
                // child holds the counting flag.
                XElement root = XDocument.Parse(rtspResponse).Descendants().FirstOrDefault();
                XElement isSupportCounting = root.Element("isSupportCounting");
                if (isSupportCounting == null) return false;
                // Convert.ToBoolean accepts "true" or "false" in any letter case and throws
                // FormatException for other text.
                return Convert.ToBoolean(isSupportCounting.Value);
            }

            if (_userId < 0) return false;
            if (!IsDeviceSupportObjCounting(camera)) return false;

            int channelnum = DeviceChannelIndex(camera.Slot);
            string camModel = GetIpCameraModel(channelnum);

            //TVB-54xxxx and TVB-32xxxx /TVC-54xxxx and TVC-32xxxx support object counting. 
            if (string.IsNullOrEmpty(camModel)) return false;
            return IsObjectCountingModel(camModel);
        }

        /// <summary>
        /// Returns the model name only when the read succeeded and the struct reports a positive
        /// Size; otherwise an empty string.
        /// </summary>
        protected string GetIpCameraModel(int channelNum)
        {
            var ipCamCfg = new NET_DVR_ACCESS_IPCAM_CFG();
            int size = Marshal.SizeOf(typeof(NET_DVR_ACCESS_IPCAM_CFG));
            IntPtr buffer = IntPtr.Zero;

            try
            {
                buffer = Marshal.AllocHGlobal(size);
                uint bytesReturned;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, GetIpCameraCfgCommand, channelNum, buffer, (uint)size, out bytesReturned))
                {
                    HandlingErrorMessage();
                }
                else
                {
                    ipCamCfg = (NET_DVR_ACCESS_IPCAM_CFG)Marshal.PtrToStructure(buffer, typeof(NET_DVR_ACCESS_IPCAM_CFG));
                }
                if (ipCamCfg.Size > 0)
                {
                    return ipCamCfg.IpCameraModelName;
                }
                return string.Empty;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }
        
        /// <summary>
        /// A model matches when it starts with one of the six fixed prefixes below; StartsWith with
        /// a string argument is case-sensitive.
        /// </summary>
        private bool IsObjectCountingModel(string camModel)
        {
            //TVB-54xxxx
            if (camModel.StartsWith("TVB-54")) return true;
            //TVC-54xxxx
            if (camModel.StartsWith("TVC-54")) return true;
            //TVD-54xxxx
            if (camModel.StartsWith("TVD-54")) return true;
            //TVB-32xxxx
            if (camModel.StartsWith("TVB-32")) return true;
            //TVC-32xxxx
            if (camModel.StartsWith("TVC-32")) return true;
            //TVD-32xxxx
            if (camModel.StartsWith("TVD-32")) return true;

            // Any other model, including one that only contains a prefix later in its name, gives
            // false.
            return false;
        }

        /// <summary>
        /// Object counting is offered only on the three recorder types listed.
        /// </summary>
        private bool IsDeviceSupportObjCounting(Camera camera)
        {
            switch (camera.Device.Type)
            {
                case DeviceType.Tvr45HD:
                case DeviceType.Tvn22:
                case DeviceType.Tvn71:
                    return true;                
            }
            return false;
        }

        /// <summary>
        /// A camera-type device counts as thermal when any non-empty reply comes back for the
        /// thermal path; all other cameras are not thermal.
        /// </summary>
        public bool IsThermalCamera(Camera camera)
        {
            if (IsDiscovery105BasedCamera(camera)) return false;

            if (camera.IsEncoderCamera) return false;            
            if (camera.Device.Type == DeviceType.TvCamera)
            {
                string getFisheyeParameter = "ISAPI/Thermal/TempHumi";
                string rtspResponse = SendHttpCommand(camera.Address, camera.Device.HttpPort, camera.UserName, camera.Password, getFisheyeParameter, false, "", "GET");
                return string.IsNullOrEmpty(rtspResponse) ? false : true;            
            }
            return false;
        }
        #endregion ConfigurationStream

        #region Encoder
        public override FormEncoderAdd EncoderAddGetUiForm(Device device)
        {           
            // The add dialog lists the same manufacturers as the camera dialogs.
            return new FormEncoderAdd(device) { EncoderManufacturers = CameraIpGetManufacturerInfoList() }; 
        }

        /// <summary>
        /// The limit is checked only when cameras are requested. The encoder is registered even
        /// with no cameras, but then returns before the device is written. Each camera takes the
        /// next free slot from a list that grows as cameras are added, so new slots never collide;
        /// titles number inputs from 1.
        /// </summary>
        public override void EncoderAdd(Encoder encoder, List<int> encoderCameraNumbers)
        {
            if (encoderCameraNumbers.Count > 0)
            {
                CheckMaxCameraLimit(encoderCameraNumbers.Count);
            }
            encoder.ParentDevice = Device;
            encoder.Type = DeviceType.EncoderHikvision;
            SetEncoderPrototype();
            SetSupportedEncoderFeatures(encoder);
            Device.Encoders.Add(encoder);

            if (encoderCameraNumbers.Count == 0)
                return;

            // The list starts with all cameras in _cameraData, so slots of views and other
            // encoders' cameras are also counted as taken.
            List<Camera> cameraIndices = new List<Camera>(_cameraData.Keys);

            foreach (int encoderCameraNumber in encoderCameraNumbers)
            {
                Camera camera = new Camera();
                encoder.Cameras.Add(camera);

                var cameraSettings = new CameraSettings();
                cameraSettings.EncoderCameraNumber = encoderCameraNumber;
                camera.Settings = cameraSettings.ToXml();
                camera.Device = encoder;
                // Input 0 is titled with "- 1" after the encoder title.
                camera.Title = String.Format("{0} - {1}", encoder.Title, (encoderCameraNumber + 1));
                camera.Address = encoder.Address;
                camera.Port = encoder.Port;
                camera.UserName = encoder.UserName;
                camera.Password = encoder.Password;
                camera.IsIpCamera = true;
                camera.IsOnline = true;
                camera.IsVisible = true;
                camera.Capabilities.SupportsConfiguration = true;
                camera.Slot = CameraIpGetNextAvailableSlot(cameraIndices);
                SetEncoderCameraManufacturer(camera);

                var cameraData = new CameraData(this);
                cameraData.EncoderCameraNumber = encoderCameraNumber;
                CameraDataAdd(camera, cameraData);

                cameraIndices.Add(camera);
            }
            CamerasIpSet();
            FireConfigurationDeviceChanged(encoder.ParentDevice);
        }

        public override void EncoderAdd(Form encoderAddForm)
        {
            FormEncoderAdd form = (FormEncoderAdd)encoderAddForm;
            Encoder encoder = form.Encoder;
            List<int> encoderCameraNumbers = form.SelectedEncoderChannelNumbers;
            // Reads the chosen encoder and input numbers from the dialog and passes them to the
            // list overload.
            EncoderAdd(encoder, encoderCameraNumbers);
        }

        /// <summary>
        /// The encoder is removed before the write, so CamerasIpSet sends neither its device entry
        /// nor its channels. Its cameras are removed from _cameraData but stay in encoder.Cameras.
        /// </summary>
        public override void EncoderDelete(Encoder encoder)
        {
            Device.Encoders.Remove(encoder);

            for (int i = 0; i < encoder.Cameras.Count; i++)
            {
                Camera encoderCamera = encoder.Cameras[i];
                _cameraData.Remove(encoderCamera);
            }
            CamerasIpSet();
        }

        public override void ConfigurationEncoderRetrieve(Encoder encoder)
        {
            // Nothing is read from the encoder; the retrieved event fires straight away.
            FireConfigurationEncoderRetrieved(encoder);
        }

        /// <summary>
        /// CameraNumbersUsed is rebuilt from the cameras' CameraData, and the same list object is
        /// given to the form, so the form works on that list.
        /// </summary>
        public override Form ConfigurationEncoderGetUi(Encoder encoder)
        {
            FormEncoderConfiguration form = new FormEncoderConfiguration();
            form.Encoder = encoder;
            form.EncoderManufacturers = CameraIpGetManufacturerInfoList();

            if (encoder.CameraNumbersUsed == null)
            {
                encoder.CameraNumbersUsed = new List<int>();
            }
            else
            {
                encoder.CameraNumbersUsed.Clear();
            }

            foreach (Camera c in encoder.Cameras)
            {
                CameraData cameraData = GetCameraData(c);
                if (cameraData != null)
                {
                    encoder.CameraNumbersUsed.Add(cameraData.EncoderCameraNumber);
                }
            }

            form.SelectedEncoderChannelNumbers = encoder.CameraNumbersUsed;


            return form;
        }

        /// <summary>
        /// Deselected inputs are removed first, stopping local recording and closing any open
        /// video. Then new inputs are counted and checked against the limit, the new cameras are
        /// added, and the IP table is rewritten once.
        /// </summary>
        public override void ConfigurationEncoderSet(Form encoderForm)
        {
            FormEncoderConfiguration form = (FormEncoderConfiguration)encoderForm;
            Encoder encoder = form.Encoder;
            FireConfigurationDeviceChanging(encoder.ParentDevice);
            List<int> newEncoderChannelNumbers = form.SelectedEncoderChannelNumbers;

            //has to load all cameras if no encoders because groups of 64 will cause incorrect camera indexing
            List<Camera> allCameras = new List<Camera>(Device.Cameras);
            foreach (CameraPanoramic panoramicCamera in Device.PanoramicCameras)
            {
                allCameras.AddRange(panoramicCamera.Cameras);
            }

            Device.Encoders.ForEach(e => allCameras.AddRange(e.Cameras));

            //REMOVE unused
            foreach (Camera camera in encoder.Cameras.ToArray())
            {
                // Cameras without CameraData are neither removed nor counted as present.
                CameraData cameraData = GetCameraData(camera);
                if (cameraData == null) continue;

                int encoderCameraNumber = cameraData.EncoderCameraNumber;
                if (!newEncoderChannelNumbers.Contains(encoderCameraNumber))
                {
                    if (cameraData.Video != null)
                    {
                        if (cameraData.Video.IsLocalFileRecording)
                        {
                            LocalRecordingStop(cameraData.Video);
                        }
                        VideoClose(cameraData.Video);
                    }

                    _cameraData.Remove(camera);
                    encoder.Cameras.Remove(camera);
                    allCameras.Remove(camera);
                }
            }

            int newCameraCount = 0;
            // Only inputs the encoder lacks count toward the limit, so reselecting existing inputs
            // never hits it.
            foreach (int newEncoderChannelNumber in newEncoderChannelNumbers)
            {
                if (!EncoderContainsCameraNumber(newEncoderChannelNumber, encoder))
                    newCameraCount++;
            }

            CheckMaxCameraLimit(newCameraCount);

            foreach (int newEncoderChannelNumber in newEncoderChannelNumbers)
            {
                AddEncoderCamera(encoder, allCameras, newEncoderChannelNumber);
            }

            CamerasIpSet();
            FireConfigurationDeviceChanged(encoder.ParentDevice);
        }

        /// <summary>
        /// Inputs the encoder already has are skipped. A new camera takes the next slot free among
        /// all cameras, views and encoder cameras, and is added to allCameras so the next input
        /// gets a different slot.
        /// </summary>
        private void AddEncoderCamera(Encoder encoder, List<Camera> allCameras, int i)
        {
            if (!EncoderContainsCameraNumber(i, encoder))
            {
                Camera camera = new Camera();
                camera.Address = encoder.Address;
                camera.Port = encoder.Port;
                camera.UserName = encoder.UserName;
                camera.Password = encoder.Password;
                camera.IsIpCamera = true;
                camera.IsOnline = true;
                camera.IsVisible = true;
                camera.Device = encoder;

                camera.Title = String.Format("{0} - {1}", encoder.Title, (i + 1));

                camera.Slot = CameraIpGetNextAvailableSlot(allCameras);  
                
                camera.Capabilities.SupportsConfiguration = true;
                camera.Capabilities.LiveStreams = encoder.Capabilities.LiveStreams;
                camera.Capabilities.PlaybackStreams = encoder.Capabilities.PlaybackStreams;

                SetEncoderCameraManufacturer(camera);

                var cameraSettings = new CameraSettings();
                cameraSettings.EncoderCameraNumber = i;
                camera.Settings = cameraSettings.ToXml();
                encoder.Cameras.Add(camera);
                allCameras.Add(camera);

                var cameraData = new CameraData(this);
                cameraData.EncoderCameraNumber = i;
                CameraDataAdd(camera, cameraData);
            }
        }

        /// <summary>
        /// Virtual so a derived driver can choose a different encoder protocol; the result is kept
        /// in _encoderProtocolType.
        /// </summary>
        protected virtual void SetEncoderPrototype()
        {
            _encoderProtocolType = FindProtocolTypeByName("TruVision");
        }

        /// <summary>
        /// Copies the connection details from the device entry and logs in to the encoder directly.
        /// A failed login leaves the model unchanged. On success the session is closed, and the
        /// first seven bytes (10 − 3) of the serial number, without NUL characters, become the
        /// model when they differ.
        /// </summary>
        protected virtual void ValidateEncoderModel(NET_DVR_IPDEVINFO_V31 devInfo, Encoder encoder)
        {
            encoder.Address = devInfo.IpAddress.IpAddress;
            encoder.UserName = devInfo.UserName;
            encoder.Password = devInfo.Password;
            encoder.Port = devInfo.Port;

            IntPtr pInfoV30 = IntPtr.Zero;

            try
            {
                DeviceInfo deviceInfo = new DeviceInfo();
                pInfoV30 = Marshal.AllocHGlobal(Marshal.SizeOf(deviceInfo));
                Marshal.StructureToPtr(deviceInfo, pInfoV30, false);
                int userIdCheck = HikvisionInterop.NET_DVR_Login(encoder.Address, encoder.Port, encoder.UserName, encoder.Password, pInfoV30);

                if (userIdCheck < 0) return;

                HikvisionInterop.NET_DVR_Logout(userIdCheck);

                deviceInfo = (DeviceInfo)Marshal.PtrToStructure(pInfoV30, typeof(DeviceInfo));

                byte[] strIP = new byte[10];
                Array.Copy(deviceInfo.SerialNumber, 0, strIP, 0, 10 - 3);
                string serialNumber = System.Text.Encoding.ASCII.GetString(strIP).Trim('\0');

                if (serialNumber != encoder.Model) encoder.Model = serialNumber;
            }
            finally
            {
                Marshal.FreeHGlobal(pInfoV30);
            }
        }

        /// <summary>
        /// Every entry is checked for an encoder first; then encoders with no supporting entry are
        /// removed.
        /// </summary>
        protected void AddEncodersFoundInDevice(NET_DVR_IPDEVINFO_V31[] devInfos, NET_DVR_IPCHANINFO[] chanInfos)
        {
            for (int i = 0; i < devInfos.Length; i++)
            {
                AddEncoderFoundInDevice(devInfos[i]);
            }
            RemovedEncodersNotFoundInDevice(devInfos, chanInfos);
        }

        /// <summary>
        /// Removal fires the device changing and changed events once around the whole batch, drops
        /// each removed encoder's cameras from _cameraData and clears its camera list.
        /// </summary>
        private void RemovedEncodersNotFoundInDevice(NET_DVR_IPDEVINFO_V31[] devInfos, NET_DVR_IPCHANINFO[] chanInfos)
        {
            List<Encoder> encodersToDelete = GetEncodersToDelete(devInfos, chanInfos);

            if (encodersToDelete.Count == 0) return;

            FireConfigurationDeviceChanging(Device);

            foreach (Encoder encoder in encodersToDelete)
            {
                foreach (Camera camera in encoder.Cameras)
                {
                    _cameraData.Remove(camera);
                }
                encoder.Cameras.Clear();
                Device.Encoders.Remove(encoder);
            }

            FireConfigurationDeviceChanged(Device);
        }

        private List<Encoder> GetEncodersToDelete(NET_DVR_IPDEVINFO_V31[] devInfos, NET_DVR_IPCHANINFO[] chanInfos)
        {
            List<Encoder> ret = new List<Encoder>();

            foreach (Encoder encoder in Device.Encoders)
            {
                if (EncoderShouldBeDeleted(devInfos, chanInfos, encoder))
                {
                    ret.Add(encoder);
                }
            }
            return ret;
        }

        /// <summary>
        /// An encoder is kept when any enabled entry has its address. If that entry is not marked
        /// as an encoder but a channel uses it, its IpcValue in the array is rewritten from the
        /// encoder's model; AddCamerasFoundInDevice reads the same array afterwards and then treats
        /// the entry as an encoder.
        /// </summary>
        private bool EncoderShouldBeDeleted(NET_DVR_IPDEVINFO_V31[] devInfos, NET_DVR_IPCHANINFO[] chanInfos, Encoder encoder)
        {
            for (int i = 0; i < devInfos.Length; i++)
            {
                NET_DVR_IPDEVINFO_V31 devInfo = devInfos[i];
                if (devInfo.Enable == 0) continue;
                if (!IsEncoder(devInfo))
                {
                    if (encoder.Address != devInfo.IpAddress.IpAddress) continue;
                    if (!IsEncoder(i, chanInfos))
                    {
                        return false;
                    }
                    else
                    {
                        if (encoder.Model == "TVE-1600")
                        {
                            devInfos[i].IpcValue = (byte)HikDeviceType.TVE1600;
                        }
                        else if (encoder.Model == "TVE-800")
                        {
                            devInfos[i].IpcValue = (byte)HikDeviceType.TVE800;
                        }
                        else
                        {
                            devInfos[i].IpcValue = (byte)HikDeviceType.TVE400;
                        }
                    }
                }

                if (devInfo.IpAddress.IpAddress == encoder.Address)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Disabled and non-encoder entries are ignored. The encoder is found by address or
        /// created, its connection details and capabilities are refreshed, and its cameras copy the
        /// stream counts.
        /// </summary>
        private void AddEncoderFoundInDevice(NET_DVR_IPDEVINFO_V31 devInfo)
        {
            if (devInfo.Enable == 0) return;
            if (!IsEncoder(devInfo)) return;

            Encoder encoder = Device.Encoders.Find(e => e.Address == devInfo.IpAddress.IpAddress);
            if (encoder == null)
            {
                encoder = CreateEncoder(devInfo);
            }

            encoder.Address = devInfo.IpAddress.IpAddress;
            encoder.UserName = devInfo.UserName;
            encoder.Password = devInfo.Password;
            encoder.Port = devInfo.Port;
            encoder.IsConnected = true;

            SetSupportedEncoderFeatures(encoder);

            // we set this last for the UI refresh...this is correct
            // because the SetCameras needs to run before we call this.
            foreach (Camera camera in encoder.Cameras)
            {
                camera.Capabilities.LiveStreams = encoder.Capabilities.LiveStreams;
                camera.Capabilities.PlaybackStreams = encoder.Capabilities.PlaybackStreams;
            }
        }

        /// <summary>
        /// The title numbers encoders from one after those already present. The IpcValue chooses
        /// the model, with any unknown value taking the third type. ValidateEncoderModel may then
        /// replace the model from the encoder's serial number.
        /// </summary>
        private Encoder CreateEncoder(NET_DVR_IPDEVINFO_V31 devInfo)
        {
            Encoder encoder = new Encoder();
            encoder.ParentDevice = Device;
            encoder.Title = String.Format("{0} Encoder - {1}", Device.Title, Device.Encoders.Count + 1);
            encoder.Manufacturer = "Lorreria";
            switch ((HikDeviceType)devInfo.IpcValue)
            {
                case HikDeviceType.TVE1600:
                    encoder.Model = "TVE-1600";
                    encoder.Type = DeviceType.EncoderHikvision;
                    ValidateEncoderModel(devInfo, encoder);
                    break;
                case HikDeviceType.TVE800:
                    encoder.Model = "TVE-800";
                    encoder.Type = DeviceType.EncoderHikvision;
                    ValidateEncoderModel(devInfo, encoder);
                    break;
                default:
                    encoder.Model = "TVE-400";
                    encoder.Type = DeviceType.EncoderHikvision;
                    ValidateEncoderModel(devInfo, encoder);
                    break;
            }

            Device.Encoders.Add(encoder);
            return encoder;
        }

        /// <summary>
        /// True when any used channel entry refers to this device entry (IpId − 1 equals the
        /// index); the entry's type is not checked.
        /// </summary>
        protected bool IsEncoder(int devIndex, NET_DVR_IPCHANINFO[] chanInfos)
        {
            for (int i = 0; i < chanInfos.Length; i++)
            {
                NET_DVR_IPCHANINFO chanInfo = chanInfos[i];

                if (chanInfo.IpId == 0) continue;
                if (devIndex == chanInfo.IpId - 1)
                {
                    return true;
                }

            }

            return false;
        }

        /// <summary>
        /// Only the three encoder type values count; every other IpcValue, including the view
        /// marker, returns false.
        /// </summary>
        protected bool IsEncoder(NET_DVR_IPDEVINFO_V31 devInfo)
        {
            switch ((HikDeviceType)devInfo.IpcValue)
            {
                case HikDeviceType.TVE1600:
                case HikDeviceType.TVE800:
                case HikDeviceType.TVE400:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Compares the zero-based input stored in each camera's CameraData; cameras without
        /// CameraData never match.
        /// </summary>
        private bool EncoderContainsCameraNumber(int encoderNumber, Device encoder)
        {
            foreach (Camera camera in encoder.Cameras)
            {
                CameraData cameraData = GetCameraData(camera);
                if (cameraData != null && encoderNumber == cameraData.EncoderCameraNumber)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces the encoder's capabilities with a new fixed set on every call;
        /// AddEncoderFoundInDevice then copies its live and playback stream counts to the encoder's
        /// cameras.
        /// </summary>
        private void SetSupportedEncoderFeatures(Encoder encoder)
        {
            DeviceCapabilities deviceCapabilities = new DeviceCapabilities();
            encoder.Capabilities = deviceCapabilities;

            deviceCapabilities.MaxCommandControlConnections = 128;
            deviceCapabilities.MaxPlaybackConnectionsPerDevice = 0;
            deviceCapabilities.MaxLiveConnectionsPerDevice = 24;
            deviceCapabilities.MaxVideoConnectionsPerCamera = 6;
            deviceCapabilities.MaxVideoConnectionsPerDevice = 24;
            deviceCapabilities.DefaultPort = 8000;
            deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] { VideoStreamingProtocol.Tcp, VideoStreamingProtocol.Udp };
            deviceCapabilities.MaxUserNameLength = 20;
            deviceCapabilities.MaxPasswordLength = 20;
            deviceCapabilities.LiveBandwidthsKbps = new int[] { 1024 };
            deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 0;

            deviceCapabilities.Live = true;
            deviceCapabilities.LivePause = true;
            deviceCapabilities.LiveStop = true;
            deviceCapabilities.PosMode = PosMode.Disabled;
            deviceCapabilities.LiveLocalRecording = true;
            deviceCapabilities.PtzPresets = 127;
            deviceCapabilities.PtzSpeeds = new int[] { 1, 2, 3, 4, 5, 6, 7 };
            deviceCapabilities.PtzSpeedsDefaultIndex = 5;
            
            deviceCapabilities.PtzDigitalFileSupported = true;
            deviceCapabilities.PtzDigitalLiveSupported = true;
            deviceCapabilities.PtzDigitalPlaybackSupported = true;
            deviceCapabilities.PtzDigitalLiveSupported = true;
                    
            deviceCapabilities.PtzFocus = true;
            deviceCapabilities.PtzIris = true;
            deviceCapabilities.PtzPresetsGet = true;
            deviceCapabilities.PtzPresetsSet = true;
            deviceCapabilities.PtzPan = true;
            deviceCapabilities.PtzTilt = true;
            deviceCapabilities.PtzZoom = true;
            deviceCapabilities.PtzTours = 1;
            deviceCapabilities.PtzToursPlaying = true;
            deviceCapabilities.PtzToursRecording = true;
            deviceCapabilities.AudioInputs = 1;
            deviceCapabilities.AudioOutputs = 1;
            deviceCapabilities.ConfigurationGet = true;
            deviceCapabilities.ConfigurationSet = true;
            deviceCapabilities.ConfigurationFileDownload = true;
            deviceCapabilities.ConfigurationFileUpload = true;
            deviceCapabilities.ConfigurationFileExtension = new string[] { "cfg" };
            deviceCapabilities.Diagnostics = true;
            deviceCapabilities.FirmwareUpgrade = true;
            deviceCapabilities.FirmwareFileExtension = new string[] { "dav" };
            deviceCapabilities.ExportSnapshot = true;
            deviceCapabilities.ExportSnapshotsFromDevice = true;

            // These stream counts are what AddEncoderFoundInDevice and AddEncoderCamera give each
            // encoder camera.
            deviceCapabilities.LiveStreams = 2;
            deviceCapabilities.Reboot = true;

            deviceCapabilities.IsDvr = false;
            deviceCapabilities.IsEncoder = true;
        }
        #endregion Encoder
    }
}
