using System;

namespace FenvoBex.Hal
{
    /// <summary>
    /// What one camera supports, as its driver found it. Flags start false and counts 0; the
    /// bandwidth lists start empty with no default index (-1), as in DeviceCapabilities.
    /// </summary>
    public class CameraCapabilities
    {
        public bool SupportsConfiguration { get; set; }
        public bool SupportsPtz { get; set; }
        public bool SupportsMotionDetectionEvent { get; set; }
        public bool SupportsRotation { get; set; }
        public bool SupportsQuality { get; set; }
        public bool SupportsAudio { get; set; }
        public bool SupportThermometryEvent { get; set; }
        public bool SupportObjectCounting { get; set; }

        public bool VideoResolutionPal { get; set; }
        public bool VideoResolutionNtsc { get; set; }
        public bool VideoResolutionMegaPixel { get; set; }
        public bool VideoFormatH264 { get; set; }
        public bool VideoFormatMotionJpeg { get; set; }
        public bool VideoFormatMpeg4Part2 { get; set; }

        public int LiveStreams { get; set; }
        public int PlaybackStreams { get; set; }
        public int MaxUserNameLength { get; set; }
        public int MaxPasswordLength { get; set; }

        private int[] _liveBandwidthsKbps = new int[0];
        private int[] _playbackBandwidthsKbps = new int[0];
        private int _liveBandwidthsKbpsDefaultIndex = -1;

        /// <summary>
        /// Gets or sets the supported live bandwidths (in Kbps).
        /// </summary>
        public int[] LiveBandwidthsKbps
        {
            get { return _liveBandwidthsKbps; }
            set { _liveBandwidthsKbps = value; }
        }

        /// <summary>
        /// Index into LiveBandwidthsKbps of the default; -1 means none.
        /// </summary>
        public int LiveBandwidthsKbpsDefaultIndex
        {
            get { return _liveBandwidthsKbpsDefaultIndex; }
            set { _liveBandwidthsKbpsDefaultIndex = value; }
        }

        /// <summary>
        /// Gets or sets the supported playback bandwidths (in Kbps).
        /// </summary>
        public int[] PlaybackBandwidthsKbps
        {
            get { return _playbackBandwidthsKbps; }
            set { _playbackBandwidthsKbps = value; }
        }
    }
}
