namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// One network disk slot: server address, path and disk type (NAS or IP SAN).
    /// </summary>
    public class HikvisionStateNetHDD
    {
        public string NetHDDServerIP;
        public string NetHDDPath;
        public int NetHDDType;
    }
}
