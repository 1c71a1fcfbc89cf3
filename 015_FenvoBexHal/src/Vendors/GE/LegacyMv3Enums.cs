/*
 * Defines the MidiHeaderDataType values: Normal, Alarm, Trigger and Protected.
 */
namespace FenvoBex.Hal.Vendors.GE
{
    public class LegacyMv3Enums
    {
        public enum MidiHeaderDataType
        {
            Normal,
            Alarm,
            Trigger,
            Protected
        }
    }
}
