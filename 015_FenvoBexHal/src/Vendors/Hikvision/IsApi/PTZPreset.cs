/*
 * Maps one preset's id and name as strings for XML reading and writing.
 */
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.Hikvision.IsApi
{
    /// <summary>
    /// ISAPI preset body (PTZCtrl/channels/n/presets/id).
    /// </summary>
    [System.SerializableAttribute()]
    public class PTZPreset
    {
        public string id { get; set; }

        public string presetName { get; set; }
    }
}
