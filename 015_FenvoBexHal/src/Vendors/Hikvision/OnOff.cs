namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Values of the Off/On combo boxes of the configuration pages (the list position is the value).
    /// </summary>
    public enum OnOff
    {
        Off = 0,
        On = 1
    }
}
