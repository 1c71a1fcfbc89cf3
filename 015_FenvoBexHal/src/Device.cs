using System;
using System.Collections.Generic;

namespace FenvoBex.Hal
{
    /// <summary>
    /// A recorder, camera host or other unit the HAL connects to, with its cameras, encoders,
    /// panoramic cameras and I/O. The lists start empty, never null.
    /// </summary>
    public class Device
    {
        #region Connection

        public int Id { get; set; }
        public DeviceType Type { get; set; }
        public string Title { get; set; }
        public string Address { get; set; }
        public int Port { get; set; }
        public ushort HttpPort { get; set; }
        public int NotificationPort { get; set; }
        public string Hostname { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public VideoStreamingProtocol StreamingProtocol { get; set; }
        public bool IsConnected { get; set; }

        #endregion

        #region Identity

        public string Model { get; set; }
        public string Manufacturer { get; set; }
        public string SerialNumber { get; set; }
        public string FirmwareVersion { get; set; }
        public DateTime FirmwareDate { get; set; }
        public string MacAddress { get; set; }
        public string NtpServerAddress { get; set; }

        #endregion

        #region Contents

        public DeviceCapabilities Capabilities { get; set; }
        /// <summary>
        /// How many cameras the device itself reports, which may differ from Cameras.Count.
        /// </summary>
        public int CamerasFoundInDevice { get; set; }
        public List<Camera> Cameras { get; set; }
        public List<Encoder> Encoders { get; set; }
        public List<CameraPanoramic> PanoramicCameras { get; set; }
        public List<DigitalInput> DigitalInputs { get; set; }
        public List<DigitalOutput> DigitalOutputs { get; set; }
        public List<AnaloglInput> AnalogInputs { get; set; }
        public List<EventsList> EventsList { get; set; }
        /// <summary>
        /// One flag per audio input of the device.
        /// </summary>
        public List<bool> AudioInputsEnabled { get; set; }
        public Gps GpsData { get; set; }

        /// <summary>
        /// The device settings as the driver serialized them (XML); SettingsObject holds the
        /// deserialized form for the driver's own use.
        /// </summary>
        public string Settings { get; set; }
        public object SettingsObject { get; set; }

        #endregion

        public Device()
        {
            // The video file footer reads the title's length: a device nobody named has an empty one.
            Title = string.Empty;
            Cameras = new List<Camera>();
            Encoders = new List<Encoder>();
            PanoramicCameras = new List<CameraPanoramic>();
            DigitalInputs = new List<DigitalInput>();
            DigitalOutputs = new List<DigitalOutput>();
            AnalogInputs = new List<AnaloglInput>();
            EventsList = new List<EventsList>();
            AudioInputsEnabled = new List<bool>();
        }
    }
}
