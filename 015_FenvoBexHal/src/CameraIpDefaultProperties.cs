using System;

namespace FenvoBex.Hal
{
    /// <summary>
    /// The default settings of an IP camera model, read from the camera catalog's
    /// DefaultProperties element. Sizes and resolutions are kept as the catalog's text.
    /// </summary>
    public class CameraIpDefaultProperties
    {
        public int Port;
        public string Username = string.Empty;
        public string Password = string.Empty;
        public bool IsUsernameRequired;
        public bool IsPasswordRequired;
        public string VideoFormat = string.Empty;
        public float Framerate;
        public string CodecType = string.Empty;
        public string Resolution = string.Empty;
        public string Width = string.Empty;
        public string Height = string.Empty;
        public int Bandwidth;
        public string PrimaryDecimatedResolution = string.Empty;
        public string PrimaryDecimatedWidth = string.Empty;
        public string PrimaryDecimatedHeight = string.Empty;
        public float PrimaryDecimatedFramerate;
        public string VosType = string.Empty;
        public string VosModel = string.Empty;
    }

    /// <summary>
    /// One view a panoramic camera model offers (catalog element View).
    /// </summary>
    public class CameraCapabilityView
    {
        public string Name = string.Empty;
        public int Id;
        public bool SupportsPtz;
    }
}
