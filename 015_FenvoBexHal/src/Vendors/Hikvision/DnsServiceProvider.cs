namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// DDNS providers of the network page, in the order of its provider list.
    /// </summary>
    public enum DnsServiceProvider
    {
        IPServerIP = 0,
        DynDNS = 1,
        PeanutHull = 2
    }
}
