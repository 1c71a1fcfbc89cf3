using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.Hikvision.IsApi
{
    /// <summary>
    /// ISAPI iris body (Image/channels/n/iris).
    /// </summary>
    [System.SerializableAttribute()]
    public class IrisData
    {
        public string iris { get; set; }
    }
}
