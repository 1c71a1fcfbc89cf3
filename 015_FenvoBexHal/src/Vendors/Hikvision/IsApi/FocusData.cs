using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.Hikvision.IsApi
{
    /// <summary>
    /// ISAPI focus body (Image/channels/n/focus).
    /// </summary>
    [System.SerializableAttribute()]
    public class FocusData
    {
        public string focus { get; set; }
    }
}
