namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Index of the e-mail receiver (the device keeps three).
    /// </summary>
    public enum EmailNumber
    {
        ONE = 0,
        TWO = 1,
        THREE = 2
    }
}
