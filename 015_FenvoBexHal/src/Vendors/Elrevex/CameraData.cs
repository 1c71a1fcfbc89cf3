/*
 * Holds the per-channel state the Elrevex driver keeps for one camera: its source, channel and
 * statistics records, live renderer, export state, digital zoom and PTZ state, video-loss
 * bookkeeping, ROI settings and SVR settings objects. The owning SvrDriver is passed in once and
 * receives this camera's work. The zoom timer hands it this camera's Video. The stream pause and
 * resume handlers hand it this object.
 */
using System;
using System.Drawing;
using System.Timers;
using FenvoBex.Hal.Vendors.Elrevex.LnrApi;
using FenvoBex.Hal.Vendors.Elrevex;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public class CameraData
    {
        public int ChannelId { get; set; }

        public SourcesSource Source;
        public Channel Channel;
        public ChannelStatistics Statistics;

        public string StreamUri = string.Empty;

        public float Speed = 1.0f;

        public float FpsLive {get; set;}
        public float FpsRecorded {get; set;}

        public DateTime VideoTime {get; set;}

        public SvrDriver Driver;
        public Camera Camera;
        public Video Video;
        public VideoRenderer VideoRenderer;

        public VideoExportData VideoExportData = null;

        public Rectangle DigitalZoomPreviousRectangle = new Rectangle();
        public Rectangle DigitalZoomRectangle = new Rectangle();

        public int DigitalZoomSpeed;
        public Timer DigitalZoomTimer = null;

        public Rectangle DigitalZoomPrevPictureSize = new Rectangle();
        public PtzCommand PtzCommandPrevious;

        public bool IsPtzCamera = false;

        public string VideoCodec = null;
        public bool IsCodecChanged = false;

        public ElrevexEventHandlerControl VideoEventHandler = null;
        public IntPtr VideoEventHandlerHandle = System.IntPtr.Zero;

        public string StreamingStatus = "Unknown";

        public bool IsAudioAvailable = false;

        public DateTime SeekTime = DateTime.MinValue;
        public bool IsSeek = false;

        /// <summary>
        /// While VideoExportData is attached its renderer is used, so this reports the exported
        /// stream's position. Otherwise VideoRenderer must be set, or the getter throws.
        /// </summary>
        public DateTime VideoTimeOfCurrentFrame
        {
            get
            {
                if(this.VideoExportData != null)
                    return this.VideoExportData.VideoRenderer.VideoGetTime();          
                return this.VideoRenderer.VideoGetTime();
            }
        }


        private DateTime _videoTimeOfLastFrame = DateTime.MinValue;
        private DateTime _timeWhenLastFrameWasRendered = DateTime.MinValue;

        /// <summary>
        /// Reading this property also updates it. A read that sees a frame time different from the
        /// last one stamps the current clock time. Example: if reads every second keep seeing frame
        /// time T, the value stays at the first read that saw T. Now minus the value then measures
        /// how long the picture has been frozen, but only while something keeps reading it.
        /// </summary>
        public DateTime TimeWhenLastFrameWasRendered
        {
            get
            {
                if (VideoTimeOfCurrentFrame != _videoTimeOfLastFrame)
                {
                    _timeWhenLastFrameWasRendered = DateTime.Now;
                    _videoTimeOfLastFrame = VideoTimeOfCurrentFrame;
                }
                return _timeWhenLastFrameWasRendered;
            }
        }

        public DateTime VideoShowRequestTime = DateTime.MinValue;
        public DateTime VideoLossStartTime = DateTime.MinValue;
        public TimeSpan SecondsBetweenReconnectAttempts = TimeSpan.FromSeconds(5);

        public RoiSettings RoiMotionDetection = null;
        public RoiSettings RoiBrightnessChange = null;
        public RoiSettings RoiCameraTampering = null;

        public bool IsInVideoLoss = false;

        /// <summary>
        /// State the SVR settings screens edit: this camera's, its recorder's and the camera's
        /// driver settings document.
        /// </summary>
        public SvrStateCamera SvrStateCamera = null;
        public SvrStateDevice SvrStateDevice = null;
        public SvrCameraDriverSettings CameraDriverSettings = null;

        public string Title
        {
            get { return this.Camera != null ? this.Camera.Title : null; }
        }


        /// <summary>
        /// Zeroing the frame-time pair makes the next read of TimeWhenLastFrameWasRendered treat
        /// the current frame as new and stamp a fresh time, unless the renderer itself reports
        /// DateTime.MinValue.
        /// </summary>
        public void VideoLossResetValues()
        {
            VideoLossStartTime = DateTime.MinValue;
            VideoShowRequestTime = DateTime.MinValue;

            _videoTimeOfLastFrame = DateTime.MinValue;
            _timeWhenLastFrameWasRendered = DateTime.MinValue;

            IsInVideoLoss = false;
        }

        public bool HaveTriedFirstReconnect = false;

        public bool ExportingVideo
        {
            get { return this.VideoExportData != null; }
        }


        private bool _stopStreamingRequested;

        public bool StopStreamingRequested
        {
            get { return _stopStreamingRequested; }
            set { _stopStreamingRequested = value; }
        }

        public CameraData(SvrDriver driver)
        {
            this.Driver = driver;
            // The timer is created with a 200 ms period but not started, so zoom steps run only
            // after something enables it. Elapsed then fires on a thread-pool thread, because no
            // SynchronizingObject is set.
            this.DigitalZoomTimer = new System.Timers.Timer();
            this.DigitalZoomTimer.Interval = 200;

            this.DigitalZoomTimer.Elapsed += new System.Timers.ElapsedEventHandler(DigitalZoomTimer_Elapsed);
        }

        void DigitalZoomTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.Driver.DigitalZoom(this.Video);
        }

        /// <summary>
        /// These match UniversalHandler, so they can subscribe to the ElrevexEventHandlerControl
        /// events.
        /// </summary>
        public void VideoEventHandler_StreamPause()
        {
            this.Driver.StreamPause(this);
        }

        public void VideoEventHandler_StreamResume()
        {
            this.Driver.StreamResume(this);
        }

    }
}
