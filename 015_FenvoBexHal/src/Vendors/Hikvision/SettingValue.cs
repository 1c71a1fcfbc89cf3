namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Values of the Off/On setting combo boxes.
    /// </summary>
    public static class SettingValue
    {
        public enum Boolean
        {
            OFF = 0,
            ON = 1
        }
    }
}
