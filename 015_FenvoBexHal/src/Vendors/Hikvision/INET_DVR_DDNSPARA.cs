/*
 * Defines dynamic DNS settings: an enable flag, a host index, and per-index username, password,
 * domain, port and server name. Each per-index value is reached through an int argument, so
 * implementations set the valid range.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    public interface INET_DVR_DDNSPARA
    {
        byte EnableDdns { get; set; }

        byte HostIndex { get; set; }

        string GetUsername(int index);
        void SetUsername(int index,string username);

        string GetPassword(int index);
        void SetPassword(int index, string password);

        string GetDomainName(int index);
        void SetDomainName(int index, string domainName);

        ushort GetDdnsPort(int index);
        void SetDdnsPort(int index, ushort port);
        
        string GetServerName(int index);
        void SetServerName(int index, string serverName);
    }
}
