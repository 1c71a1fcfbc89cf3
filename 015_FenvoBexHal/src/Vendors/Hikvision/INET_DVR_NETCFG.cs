/*
 * Defines network configuration as two INET_DVR_ETHERNET interfaces plus device-wide server,
 * multicast, gateway, alarm host and HTTP settings, PPPoE credentials, two DNS servers and a DHCP
 * switch. EnablePPPoE is a uint, but EnableDHCP is a bool.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
  public interface INET_DVR_NETCFG
  {
    INET_DVR_ETHERNET Ethernet1 { get; set; }

    ushort Port { get; set; }

    INET_DVR_ETHERNET Ethernet2 { get; set; }

    string IpServer { get; set; }

    string MultiCastIp { get; set; }
    string GatewayIp { get; set; }

    string AlarmHostIp { get; set; }

    ushort AlarmHostPort { get; set; }

    uint EnablePPPoE { get; set; }

    ushort HttpPort { get; set; }

    string PPPoEUser { get; set; }
    string PPPoEPassword { get; set; }
    string PPPoEIpAddress { get; set; }
    string DnsServer1 { get; set; }
    string DnsServer2 { get; set; }

    bool EnableDHCP { get; set; }

  }
}
