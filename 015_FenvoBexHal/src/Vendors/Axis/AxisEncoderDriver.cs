/*
 * Sets the capabilities of an encoder handled by this driver. The constructor creates a
 * DeviceCapabilities, keeps it in the inherited _deviceCapabilities field and sets it on the given
 * device. It then assigns constant values for port, HTTP streaming, playback speeds, live and
 * playback controls and digital PTZ, the same values as the Arecont Vision encoder driver, line
 * for line.
 */
namespace FenvoBex.Hal.Vendors.Axis
{
    public class AxisEncoderDriver : DeviceDriver
    {
        public AxisEncoderDriver(Device encoder)
            : base(encoder)
        {
            // This runs during construction, so the device has these capabilities as soon as the
            // driver exists.
            SetSupportedFeatures(encoder);
        }

        private void SetSupportedFeatures(Device device)
        {
            _deviceCapabilities = new DeviceCapabilities();

            device.Capabilities = _deviceCapabilities;
            _deviceCapabilities.DefaultPort = 554;
            _deviceCapabilities.StreamingProtocols = new[] { VideoStreamingProtocol.Http };

            // Playback
            _deviceCapabilities.PlaybackFastForwardSpeeds = new[] { 2f, 4f, 8f };
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackPlaySpeeds = new[] { 1f };
            // Normal playback offers a single speed, 1f, and index 0 selects it.
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;

            // Features
            _deviceCapabilities.LiveStreams = 1;
            _deviceCapabilities.PlaybackStreams = 1;

            // Live
            _deviceCapabilities.Live = true;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveStop = true;

            // Playback
            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            _deviceCapabilities.PlaybackFramePrevious = false;
            // Only forward single-frame stepping is advertised; PlaybackFramePrevious above stays
            // false.
            _deviceCapabilities.PlaybackFrameNext = true;              
            _deviceCapabilities.PlaybackSeek = true;

            _deviceCapabilities.LiveLocalRecording = true;

            _deviceCapabilities.PtzDigitalLiveSupported = true;
            _deviceCapabilities.PtzDigitalPlaybackSupported = true;
            _deviceCapabilities.ConfigurationGet = true;
            _deviceCapabilities.IsEncoder = true;
            _deviceCapabilities.AllowCameraIpDuplicate = true;
        }

        /// <summary>
        /// Always true, whatever the device's network state.
        /// </summary>
        public override bool IsConnected
        {
            get { return true; }
        }
    }
}
