/*
 * Integer results of NET_DVR_GetNextRemoteConfig map to these values by a cast: 1000 through 1003
 * come in order, with no gaps.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Return values of NET_DVR_GetNextRemoteConfig.
    /// </summary>
    public enum RemoteConfigStatus
    {
        NET_SDK_GET_NEXT_STATUS_SUCCESS = 1000,
        NET_SDK_GET_NEXT_STATUS_NEED_WAIT = 1001,
        NET_SDK_GET_NEXT_STATUS_FINISH = 1002,
        NET_SDK_GET_NEXT_STATUS_FAILED = 1003
    }
}
