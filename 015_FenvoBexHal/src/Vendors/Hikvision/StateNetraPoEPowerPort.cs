namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// One PoE port of a Netra PoE switch recorder: its power mode and the IP camera linked to it
    /// with that camera's add mode.
    /// </summary>
    public class StateNetraPoEPowerPort
    {
        public int PowerMode;
        public int? IpcAddMode;
        public int IpcId;
    }
}
