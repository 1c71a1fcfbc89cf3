/*
 * Lists device queries as enum members whose XmlEnum attributes carry relative resource paths.
 * XmlSerializer writes and reads these strings in place of the member names, and other code can
 * read them from the attribute by reflection. The explicit values 0 to 24 keep each member's
 * number fixed even if members are reordered.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
  using System.Xml.Serialization;

  public enum ISAPICommand
  {
    /// <summary>
    /// Changing a path string changes what XmlSerializer emits and accepts for that member, while
    /// changing a number changes any stored or compared int.
    /// </summary>
    [XmlEnum("System/deviceInfo")]
    DeviceInfo=0,
    [XmlEnum("System/capabilities")]
    DeviceCapabilities=1,
    [XmlEnum("System/Video/capabilities")]
    VideoCapabilities=2,
    [XmlEnum("System/Video/inputs/channels")]
    AnalogChannels = 3,
    [XmlEnum("ContentMgmt/InputProxy/channels")]
    IpChannels=4,
    /// <summary>
    /// Channel information /status information 
    /// </summary>
    [XmlEnum("ContentMgmt/InputProxy/channels/status")]
    IpChannelsStatus=5,
    [XmlEnum("ContentMgmt/StatusInfo/Camera")]
    CameraList=6,
    [XmlEnum("System/time")]
    Time=7,
    /// <summary>
    /// This member has the same leaf as Time but sits under a different root path.
    /// </summary>
    [XmlEnum("ContentMgmt/System/time")]
    Time2=8,
    [XmlEnum("System/Network/interfaces")]
    Network=9,
    [XmlEnum("ContentMgmt/Storage")]
    HddInfo=10,
    [XmlEnum("ContentMgmt/Storage/extension")]
    StorageInfo=11,
    /// <summary>
    /// Device status
    /// </summary>
    [XmlEnum("ContentMgmt/StatusInfo/Record")]
    Recording=12,
    [XmlEnum("System/IO/inputs")]
    AnalogIoInputs=13,
    [XmlEnum("ContentMgmt/IOProxy/inputs")]
    IpIoInputs=14,
    [XmlEnum("System/IO/outputs")]
    AnalogIoOutputs=15,
    [XmlEnum("ContentMgmt/IOProxy/outputs")]
    IpIoOutputs=16,
    [XmlEnum("ContentMgmt/StatusInfo/Alarm")]
    Alarm=17,
    [XmlEnum("ContentMgmt/StatusInfo/SMART/enable")]
    SMARTEnabled=18,
    [XmlEnum("ContentMgmt/StatusInfo/SMART/1")]
    SMARTInfo=19,
    [XmlEnum("ContentMgmt/search")]
    Search=20,
    [XmlEnum("PTZCtrl/channels")]
    Ptz=21,
    /// <summary>
    /// PtzFocus and PtzIris carry single segments with no prefix, unlike the full paths of the
    /// other members.
    /// </summary>
    [XmlEnum("focus")]
    PtzFocus=22,
    [XmlEnum("iris")]
    PtzIris=23,
    [XmlEnum("Streaming/channels")]
    Snapshot=24
  }
}
