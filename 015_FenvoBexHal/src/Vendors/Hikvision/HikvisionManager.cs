namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Codes of the device's remote test (NET_DVR_StartRemoteTest / NET_DVR_GetRemoteTestProgress),
    /// used for the ezDDNS registration test.
    /// </summary>
    public static class HikvisionManager
    {
        public enum TestType
        {
            TT_EZDDNS = 1
        }

        public enum TestProgress
        {
            TPS_NOTSTART = 0,
            TPS_PROCESSING = 1,
            TPS_FINISH = 2,
            TPS_FAILED = 3,
            TPS_EXCEPTION = 4
        }
    }
}
