using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.Hikvision.IsApi
{
    /// <summary>
    /// ISAPI continuous PTZ body (PTZCtrl/channels/n/continuous): speeds of pan, tilt and zoom.
    /// </summary>
    [System.SerializableAttribute()]
    public class PTZData
    {
        public string pan { get; set; }

        public string tilt { get; set; }

        public string zoom { get; set; }
    }
}
