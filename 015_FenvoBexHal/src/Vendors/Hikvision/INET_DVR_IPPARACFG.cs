/*
 * Holds IP device entries, IP channel entries and analog channel display flags as settable arrays.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{

  public interface INET_DVR_IPPARACFG
  {
    NET_DVR_IPDEVINFO_V31[] IPDevInfo { get; set; }

    NET_DVR_IPCHANINFO[] IPChanInfo { get; set; }

    /// <summary>
    /// 32字节模拟视频通道是否允许显示，值为0表示禁止，值为1表示允许
    /// </summary>
    byte[] AnalogChanEnable { get; set; }
  }
}
