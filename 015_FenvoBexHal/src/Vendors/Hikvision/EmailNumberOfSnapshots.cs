namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Number of snapshots attached to an alarm e-mail; the value is the device's code (2 to 5
    /// pictures are codes 0 to 3).
    /// </summary>
    public enum EmailNumberOfSnapshots
    {
        TWO = 0,
        THREE = 1,
        FOUR = 2,
        FIVE = 3
    }
}
