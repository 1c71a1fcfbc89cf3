namespace FenvoBex.Hal.Vendors.Hikvision
{
  /// <summary>
  /// Settings for one network interface.
  /// </summary>
  public interface INET_DVR_ETHERNET
  {
    string IpAddress { get; set; }

    string IpAddressMask { get; set; }

    /// <summary>
    /// 0 - 10M半双工；1 - 10M全双工；2 - 100M半双工；
    /// 3 - 100M全双工；4 - 10M/100M自适应；5 – 1000M全双工；
    /// </summary>
    uint NetInterface { get; set; }

    ushort Port { get; set; }

    string MacAddress { get;}
    /// <summary>
    /// Returns one byte of the MAC address, selected by index; MACADDR_LEN bytes in total.
    /// </summary>
    byte GetMacAddressSegment(int index);
  }
}
