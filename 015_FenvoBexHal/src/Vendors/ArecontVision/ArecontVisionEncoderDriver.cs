/*
 * Builds this encoder's capability set when the driver is constructed. A new DeviceCapabilities is
 * stored in the inherited _deviceCapabilities field and assigned to the device's Capabilities. It
 * is then filled with fixed values for streaming, live view, playback and digital PTZ. Nothing is
 * read from the hardware, and IsConnected is a constant.
 */
namespace FenvoBex.Hal.Vendors.ArecontVision
{
    public class ArecontVisionEncoderDriver : DeviceDriver
    {
        public ArecontVisionEncoderDriver(Device encoder) : base(encoder)
        {
            SetSupportedFeatures(encoder);
        }

        private void SetSupportedFeatures(Device device)
        {
            // A new object is created on every construction, so each driver gives its device its
            // own capabilities instance.
            _deviceCapabilities = new DeviceCapabilities();            

            device.Capabilities = _deviceCapabilities;
            _deviceCapabilities.DefaultPort = 554;
            _deviceCapabilities.StreamingProtocols = new[] { VideoStreamingProtocol.Http };

            // Playback
            _deviceCapabilities.PlaybackFastForwardSpeeds = new[] { 2f, 4f, 8f };
            // Index 0 selects 2f, the first fast-forward speed, as the default; the index has to
            // stay within the array above.
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackPlaySpeeds = new[] {1f};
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
            // Frame stepping works in one direction only: next frame is offered and previous frame
            // is not.
            _deviceCapabilities.PlaybackFramePrevious = false;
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
        /// Returns true on every call; no connection check is made.
        /// </summary>
        public override bool IsConnected
        {
            get { return true; }
        }
    }
}
