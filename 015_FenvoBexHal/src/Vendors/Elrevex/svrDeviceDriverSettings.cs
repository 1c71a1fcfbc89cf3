/*
 * Maps a DeviceDriverSettings XML document for XmlSerializer: schedule states plus storage,
 * deletion, capability and firmware values.
 */
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    [XmlRoot(ElementName = "DeviceDriverSettings", IsNullable = false)]
    public class SvrDeviceDriverSettings
    {
        public SchedulesStates SchedulesStates;
        public bool StorageAlarm;
        public bool DeleteVideo;
        public string DeviceCapabilities;
        public string DeviceFirmwareVersion;
    }


    public class SchedulesStates
    {
        /// <summary>
        /// Items are written as repeated SchedulesState elements, with no extra wrapper for each
        /// item.
        /// </summary>
        [XmlElement(ElementName = "SchedulesState")]
        public SchedulesState[] SchedulesState;
    }

    public class SchedulesState
    {
        public int Id;
        public string Title;
    }

}
