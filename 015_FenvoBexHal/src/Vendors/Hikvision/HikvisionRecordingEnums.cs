namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Stream of a camera: its index in the camera's compressions (main stream 0).
    /// </summary>
    public enum StreamType
    {
        substream = 1,
        event_ = 2
    }

    /// <summary>
    /// IP camera protocol codes (HikvisionStateCamera.ManufacturerType), the same codes as
    /// TvnIPCameraManufacturerType. No device list here names Meridian, so its code matches none.
    /// </summary>
    public enum IPCameraManufacturer
    {
        Meridian = -1,
        Tvr = TvnIPCameraManufacturerType.Truvision,
        Onvif = TvnIPCameraManufacturerType.Onvif
    }

    /// <summary>
    /// Resolution codes of the SDK compression settings (byResolution).
    /// </summary>
    public enum CompressionResolutionType
    {
        CIF = 1,
        QCIF = 2,
        FourCIF = 3,
        TwoCIF = 4
    }
}
