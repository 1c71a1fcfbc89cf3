using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Main piece of the legacy driver: construction, per-camera data and the command-and-control
    /// connection that the other pieces and the device drivers build on.
    /// </summary>
    public partial class LegacyDriver : DeviceDriver
    {
        #region Nested Types

        /// <summary>
        /// What the driver keeps for one camera: its video, renderer and local file playback state.
        /// </summary>
        public class CameraData
        {
            public Video Video;
            public VideoRenderer VideoRenderer;
            public LegacyEventHandlerControl EventHandlerControl;
            public bool IsLive;
            public BackgroundWorker ValidStreamChecker;
            public VideoExportData ExportInfo;
            public DateTime LastWaveletImageTime;
            public ManualResetEvent PlaybackVideoProcessing = new ManualResetEvent(true);
            public ManualResetEvent PlaybackVideoCloseEvent = new ManualResetEvent(true);

            public Video LocalPlaybackVideo;
            public VideoRenderer LocalPlaybackVideoRenderer;
            public BinaryReader LocalPlaybackBinReader;
            public byte[] LocalPlaybackBuffer = new byte[LOCAL_PLAYBACK_BUFFER_SIZE];
            public int LocalPlaybackBufferSize;
            public int LocalPlaybackCurrentPosition;
            public int LocalPlaybackCurrentBlockNumber;
            public long LocalPlaybackFileSize;
            public Stack<int> LocalPlaybackIndexStack = new Stack<int>();
            public Thread LocalPlaybackThread;
            public ManualResetEvent LocalPlaybackEventStopThread = new ManualResetEvent(false);
            public ManualResetEvent LocalPlaybackPlayEvent = new ManualResetEvent(false);
            public AutoResetEvent LocalPlaybackFrameStepEvent = new AutoResetEvent(false);
            public bool LocalPlaybackFrameStep;
            public bool LocalPlaybackRewind;
            public bool LocalPlaybackSeek;
            public DateTime LocalPlaybackSeekTime;
            public DateTime LocalPlaybackEndTime;

            public bool HasVideo
            {
                get { return Video != null; }
            }
        }

        /// <summary>
        /// What a local file playback thread gets: the camera it plays and the renderers it keeps in step.
        /// </summary>
        public class LocalPlaybackThreadObject
        {
            public CameraData Cd;
            public List<VideoRenderer> VideoRendererList;
        }

        /// <summary>
        /// The kind of record found at the current position of a local video file.
        /// </summary>
        public enum LocalPlaybackFrameType
        {
            None,
            Video,
            Audio,
            Text,
            EndOfFile
        }

        #endregion

        #region Fields

        protected Dictionary<Camera, CameraData> _cameraData = new Dictionary<Camera, CameraData>();
        protected ManualResetEvent _waitingForLegacyDeviceToProcessCommand = new ManualResetEvent(true);

        #endregion

        #region Constructor

        public LegacyDriver(Device device)
            : base(device)
        {
        }

        #endregion
    }
}
