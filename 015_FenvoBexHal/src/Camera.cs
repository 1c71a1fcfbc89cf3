using System;
using System.Collections.Generic;

namespace FenvoBex.Hal
{
    /// <summary>
    /// One camera (analog channel, IP camera, encoder channel or panoramic view) of a device.
    /// Number is the camera's number as the device knows it; Slot is its position in the host's
    /// list. Manufacturer and Model hold display text.
    /// </summary>
    public class Camera
    {
        #region Owner

        public Device Device { get; set; }
        /// <summary>
        /// The encoder this camera belongs to, when it is an encoder camera.
        /// </summary>
        public Encoder Encoder { get; set; }
        /// <summary>
        /// The device whose Cameras list holds this camera when that is not Device, such as the
        /// panoramic camera of a view.
        /// </summary>
        public Device Parent { get; set; }

        #endregion

        #region Identity

        public int Number { get; set; }
        public int Slot { get; set; }
        public int StreamNumber { get; set; }
        public string Title { get; set; }
        public string Address { get; set; }
        public int Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        /// <summary>
        /// The device type name of an IP camera (see DeviceTypeConverter).
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Time zone offset and daylight saving of the recorder's clock for this camera, as the
        /// mobile recorders report them with their recordings.
        /// </summary>
        public TimeSpan OffsetFromUtc { get; set; }
        public bool DaylightSavingsEnabled { get; set; }

        #endregion

        #region State

        public CameraCapabilities Capabilities { get; set; }
        public bool IsIpCamera { get; set; }
        public bool IsEncoderCamera { get; set; }
        public bool IsVirtualStream { get; set; }
        public bool IsVisible { get; set; }
        public bool IsOnline { get; set; }
        public bool IsEnabled { get; set; }
        public VideoCodec Codec { get; set; }
        public TransportProtocol VideoProtocol { get; set; }
        public VideoStandard VideoStandard { get; set; }
        public int ResolutionWidth { get; set; }
        public int ResolutionHeight { get; set; }
        public int Rotation { get; set; }
        public int AudioOutputs { get; set; }
        public bool PtzEnabled { get; set; }
        public string PtzProtocol { get; set; }
        public string PtzAddress { get; set; }
        public int PtzBaudRate { get; set; }
        /// <summary>
        /// The videos (live or playback) currently open on this camera.
        /// </summary>
        public List<Video> Videos { get; set; }
        public string Settings { get; set; }
        public object SettingsObject { get; set; }
        public object Tag { get; set; }

        #endregion

        /// <summary>
        /// A new camera has no slot yet (-1): the driver that adds it to a device gives it one.
        /// </summary>
        public Camera()
        {
            Slot = -1;
            Capabilities = new CameraCapabilities();
            Videos = new List<Video>();
        }
    }
}
