/*
 * Maps an EVENT_SETTING XML document through XmlSerializer onto seven event-setting objects, one
 * for each child element. Every field is created by its initializer, so an element missing from
 * the XML leaves a default instance in place rather than null.
 */
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    [XmlRoot(ElementName = "EVENT_SETTING", IsNullable = false)]
    public class EventDeserializedFromXml
    {
        [XmlElement(ElementName = "NET_LOSS")]
        public NetworkLossEvent NetworkLossEvent = new NetworkLossEvent();
        [XmlElement(ElementName = "HD_FAIL")]
        public HardDriveFailureEvent HardDriveFailureEvent = new HardDriveFailureEvent();
        [XmlElement(ElementName = "TEMPERATURE")]
        public TemperatureEvent TemperatureEvent = new TemperatureEvent();
        [XmlElement(ElementName = "FAN_FAIL")]
        public FanFailureEvent FanFailureEvent = new FanFailureEvent();
        [XmlElement(ElementName = "POWER_UP")]
        public PowerUpEvent PowerUpEvent = new PowerUpEvent();
        [XmlElement(ElementName = "USER_LOCK")]
        public UserLockoutEvent UserLockoutEvent = new UserLockoutEvent();
        [XmlElement(ElementName = "RECORD_FAIL")]
        public RecordFailureEvent RecordFailureEvent = new RecordFailureEvent();
    }
}
