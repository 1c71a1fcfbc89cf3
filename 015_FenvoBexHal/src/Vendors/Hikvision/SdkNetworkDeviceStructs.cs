/*
 * Defines the memory layouts that the native recorder SDK fills and reads for network settings,
 * device identity, IP alarm inputs and outputs, IP camera tables, exception handling and running
 * state. Each layout implements one of the INET_DVR_* interfaces, so callers can work with an
 * older or a newer layout the same way. Network cards and exception entries are reached through
 * small view objects that keep the backing array and an index, so an edit made through the view
 * lands in the structure that is later sent back to the recorder. SdkDeviceWords decodes the
 * packed version and date words and converts fixed-size ASCII buffers to and from strings.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// One network card of a network configuration, seen through INET_DVR_ETHERNET. It refers to
    /// the card's slot in the configuration's array, so a change made through it reaches the
    /// configuration that is sent back to the recorder.
    /// </summary>
    internal class SdkEthernetRef : INET_DVR_ETHERNET
    {
        /// <summary>
        /// The array belongs to the configuration that created this view and is never copied, so
        /// every read and write goes straight to that configuration's slot.
        /// </summary>
        private readonly NET_DVR_ETHERNET_V30[] _cards;
        /// <summary>
        /// Slot index into _cards. It is not range-checked here, so an index past the array length
        /// fails with IndexOutOfRangeException on the first property access.
        /// </summary>
        private readonly int _index;

        /// <summary>
        /// Keeps only a reference and an index, so creating a view costs nothing. A null array is
        /// accepted here and only fails when a property is first used.
        /// </summary>
        public SdkEthernetRef(NET_DVR_ETHERNET_V30[] cards, int index)
        {
            _cards = cards;
            _index = index;
        }

        /// <summary>
        /// Each accessor indexes the array again on every call instead of keeping a copy of the
        /// element, so a write here changes the slot inside the configuration.
        /// </summary>
        public string IpAddress { get { return _cards[_index].DVRIP.IpAddress; } set { _cards[_index].DVRIP.IpAddress = value; } }
        public string IpAddressMask { get { return _cards[_index].DVRIPMask.IpAddress; } set { _cards[_index].DVRIPMask.IpAddress = value; } }
        /// <summary>
        /// Like IpAddress and Port, this goes through _cards[_index] on every call, so a setter
        /// always writes to the live slot.
        /// </summary>
        public uint NetInterface { get { return _cards[_index].NetInterface; } set { _cards[_index].NetInterface = value; } }
        /// <summary>
        /// This is the same field that the owning configuration's Port property reads for card 0,
        /// so setting either one changes both.
        /// </summary>
        public ushort Port { get { return _cards[_index].DVRPort; } set { _cards[_index].DVRPort = value; } }

        /// <summary>
        /// Read-only. CopyTo does not carry the MAC across either, so assigning one card to another
        /// never changes its hardware address.
        /// </summary>
        public string MacAddress
        {
            get
            {
                // A card with no MAC buffer yet falls back to a new zero-filled buffer of
                // MAX_MACADDR_LEN bytes, so an unfilled slot reads as zeros instead of throwing.
                byte[] mac = _cards[_index].MACAddr ?? new byte[HikvisionInterop.MAX_MACADDR_LEN];
                // Only the first six bytes are shown, each as two uppercase hex digits joined by
                // colons. For example, the bytes 0x0A, 0x1B, 0x2C, 0x3D, 0x4E, 0x5F become
                // "0A:1B:2C:3D:4E:5F".
                return string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", mac[0], mac[1], mac[2], mac[3], mac[4], mac[5]);
            }
        }

        /// <summary>
        /// Unlike MacAddress, this has no null fallback, and the segment index goes straight into
        /// the MAC byte array.
        /// </summary>
        public byte GetMacAddressSegment(int index)
        {
            return _cards[_index].MACAddr[index];
        }

        /// <summary>
        /// Copies the values of another card description into this slot.
        /// </summary>
        public static void CopyTo(INET_DVR_ETHERNET value, NET_DVR_ETHERNET_V30[] cards, int index)
        {
            // Copies IP, mask, interface and port field by field into the target slot. Because the
            // values are copied and not shared, later changes to the source do not reach the slot.
            cards[index].DVRIP.IpAddress = value.IpAddress;
            cards[index].DVRIPMask.IpAddress = value.IpAddressMask;
            cards[index].NetInterface = value.NetInterface;
            cards[index].DVRPort = value.Port;
        }
    }

    /// <summary>
    /// Network settings of a recorder: two cards, alarm host, multicast, gateway, DNS, PPPoE,
    /// HTTP port, DHCP. Shared by NET_DVR_NETCFG and NET_DVR_NETCFG_V30, which differ in what
    /// follows these fields.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_NETCFG_V30 : INET_DVR_NETCFG
    {
        /// <summary>
        /// Every field below is laid out in declaration order, so a field must not be reordered,
        /// added or removed without the same change in the native layout.
        /// </summary>
        public uint Size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_ETHERNET)]
        public NET_DVR_ETHERNET_V30[] EtherNet;
        public NET_DVR_IPADDR AlarmHostIpAddr;
        public NET_DVR_IPADDR AlarmHost2IpAddr;
        public NET_DVR_IPADDR AlarmHost3IpAddr;
        public ushort AlarmHostIpPort;
        public ushort AlarmHost2IpPort;
        public ushort AlarmHost3IpPort;
        public byte UseDhcp;
        public byte NatFlag;
        public NET_DVR_IPADDR DnsServer1IpAddr;
        public NET_DVR_IPADDR DnsServer2IpAddr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_DOMAIN_NAME)]
        public string IpResolver;
        public ushort IpResolverPort;
        public ushort HttpPortValue;
        public NET_DVR_IPADDR MulticastIpAddr;
        public NET_DVR_IPADDR GatewayIpAddr;
        public NET_DVR_PPPOECFG PPPoECfg;
        public ushort MTU;
        public ushort NatHttpPort;
        public ushort NatCommandPort;
        /// <summary>
        /// Reserved padding that keeps the total size equal to the native layout. It is private
        /// because nothing reads it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 58)]
        private byte[] Res;

        /// <summary>
        /// Each get creates a new view over the shared EtherNet array. The array is a reference, so
        /// the view stays tied to this configuration even after the struct itself is copied. A set
        /// copies the given card's values into slot 0.
        /// </summary>
        public INET_DVR_ETHERNET Ethernet1 { get { return new SdkEthernetRef(EtherNet, 0); } set { SdkEthernetRef.CopyTo(value, EtherNet, 0); } }
        public INET_DVR_ETHERNET Ethernet2 { get { return new SdkEthernetRef(EtherNet, 1); } set { SdkEthernetRef.CopyTo(value, EtherNet, 1); } }
        public ushort Port { get { return EtherNet[0].DVRPort; } set { EtherNet[0].DVRPort = value; } }
        /// <summary>
        /// On this layout the resolver is a domain-name string, while NET_DVR_NETCFG maps the same
        /// property to an IP address field.
        /// </summary>
        public string IpServer { get { return IpResolver; } set { IpResolver = value; } }
        public string MultiCastIp { get { return MulticastIpAddr.IpAddress; } set { MulticastIpAddr.IpAddress = value; } }
        public string GatewayIp { get { return GatewayIpAddr.IpAddress; } set { GatewayIpAddr.IpAddress = value; } }
        /// <summary>
        /// Only the first of the three alarm hosts is exposed through the interface. The second and
        /// third are reachable only through their public fields.
        /// </summary>
        public string AlarmHostIp { get { return AlarmHostIpAddr.IpAddress; } set { AlarmHostIpAddr.IpAddress = value; } }
        public ushort AlarmHostPort { get { return AlarmHostIpPort; } set { AlarmHostIpPort = value; } }
        public uint EnablePPPoE { get { return PPPoECfg._enablePPPoE; } set { PPPoECfg._enablePPPoE = value; } }
        public ushort HttpPort { get { return HttpPortValue; } set { HttpPortValue = value; } }
        /// <summary>
        /// The name is stored as a fixed NAME_LEN byte buffer. SdkDeviceWords.Bytes zero-pads it
        /// and cuts longer names, and Text removes the trailing NUL padding again on read.
        /// </summary>
        public string PPPoEUser { get { return SdkDeviceWords.Text(PPPoECfg._PPPoEUser); } set { PPPoECfg._PPPoEUser = SdkDeviceWords.Bytes(value, HikvisionInterop.NAME_LEN); } }
        public string PPPoEPassword { get { return SdkDeviceWords.Text(PPPoECfg._PPPoEPassword); } set { PPPoECfg._PPPoEPassword = SdkDeviceWords.Bytes(value, HikvisionInterop.PASSWORD_LEN); } }
        public string PPPoEIpAddress { get { return PPPoECfg._PPPoEIpAddress.IpAddress; } set { PPPoECfg._PPPoEIpAddress.IpAddress = value; } }
        public string DnsServer1 { get { return DnsServer1IpAddr.IpAddress; } set { DnsServer1IpAddr.IpAddress = value; } }
        public string DnsServer2 { get { return DnsServer2IpAddr.IpAddress; } set { DnsServer2IpAddr.IpAddress = value; } }
        /// <summary>
        /// Any nonzero byte reads as true. Writes store exactly 1 or 0.
        /// </summary>
        public bool EnableDHCP { get { return UseDhcp != 0; } set { UseDhcp = (byte)(value ? 1 : 0); } }
    }

    /// <summary>
    /// NET_DVR_NETCFG: network settings of a first-generation recorder.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_NETCFG : INET_DVR_NETCFG
    {
        /// <summary>
        /// Same general layout idea as NET_DVR_NETCFG_V30, but the fields after EtherNet come in a
        /// different order and there is no MTU or NAT data. The field order must therefore follow
        /// this layout and not the V30 one.
        /// </summary>
        public uint Size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_ETHERNET)]
        public NET_DVR_ETHERNET_V30[] EtherNet;
        /// <summary>
        /// Exposed through the interface as AlarmHostIp and AlarmHostPort, so callers use the same
        /// property names on both layouts.
        /// </summary>
        public NET_DVR_IPADDR ManageHostIpAddr;
        public ushort ManageHostPort;
        public ushort HttpPortValue;
        public NET_DVR_IPADDR IpResolverIpAddr;
        public NET_DVR_IPADDR MulticastIpAddr;
        public NET_DVR_IPADDR GatewayIpAddr;
        public NET_DVR_IPADDR DnsServer1IpAddr;
        public NET_DVR_IPADDR DnsServer2IpAddr;
        public NET_DVR_PPPOECFG PPPoECfg;
        /// <summary>
        /// Single DHCP byte followed by three reserved bytes that fill out the layout size.
        /// </summary>
        public byte UseDhcp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] Res;

        public INET_DVR_ETHERNET Ethernet1 { get { return new SdkEthernetRef(EtherNet, 0); } set { SdkEthernetRef.CopyTo(value, EtherNet, 0); } }
        public INET_DVR_ETHERNET Ethernet2 { get { return new SdkEthernetRef(EtherNet, 1); } set { SdkEthernetRef.CopyTo(value, EtherNet, 1); } }
        public ushort Port { get { return EtherNet[0].DVRPort; } set { EtherNet[0].DVRPort = value; } }
        public string IpServer { get { return IpResolverIpAddr.IpAddress; } set { IpResolverIpAddr.IpAddress = value; } }
        public string MultiCastIp { get { return MulticastIpAddr.IpAddress; } set { MulticastIpAddr.IpAddress = value; } }
        public string GatewayIp { get { return GatewayIpAddr.IpAddress; } set { GatewayIpAddr.IpAddress = value; } }
        /// <summary>
        /// Maps the interface's alarm-host address onto the manage-host field of this older layout.
        /// </summary>
        public string AlarmHostIp { get { return ManageHostIpAddr.IpAddress; } set { ManageHostIpAddr.IpAddress = value; } }
        public ushort AlarmHostPort { get { return ManageHostPort; } set { ManageHostPort = value; } }
        public uint EnablePPPoE { get { return PPPoECfg._enablePPPoE; } set { PPPoECfg._enablePPPoE = value; } }
        public ushort HttpPort { get { return HttpPortValue; } set { HttpPortValue = value; } }
        public string PPPoEUser { get { return SdkDeviceWords.Text(PPPoECfg._PPPoEUser); } set { PPPoECfg._PPPoEUser = SdkDeviceWords.Bytes(value, HikvisionInterop.NAME_LEN); } }
        public string PPPoEPassword { get { return SdkDeviceWords.Text(PPPoECfg._PPPoEPassword); } set { PPPoECfg._PPPoEPassword = SdkDeviceWords.Bytes(value, HikvisionInterop.PASSWORD_LEN); } }
        public string PPPoEIpAddress { get { return PPPoECfg._PPPoEIpAddress.IpAddress; } set { PPPoECfg._PPPoEIpAddress.IpAddress = value; } }
        public string DnsServer1 { get { return DnsServer1IpAddr.IpAddress; } set { DnsServer1IpAddr.IpAddress = value; } }
        public string DnsServer2 { get { return DnsServer2IpAddr.IpAddress; } set { DnsServer2IpAddr.IpAddress = value; } }
        public bool EnableDHCP { get { return UseDhcp != 0; } set { UseDhcp = (byte)(value ? 1 : 0); } }
    }

    /// <summary>
    /// One network card of a multi-card recorder.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_ETHERNET_MULTI
    {
        /// <summary>
        /// Inline 16-char ANSI buffer, so at most 15 characters survive marshalling. The last char
        /// holds the terminating NUL.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string IpAddress;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string IpAddressMask;
        public ushort NetInterface;
        public ushort MTU;
        /// <summary>
        /// An 18-char buffer leaves room for a 17-character colon-separated MAC string plus its
        /// NUL.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
        public string MacAddress;
        /// <summary>
        /// The I1 attribute makes this bool occupy one byte instead of the default four-byte Win32
        /// BOOL. Without it, every field after it would shift.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool EnableDHCP;
        private byte Res;
        public NET_DVR_IPADDR GatewayIpAddr;
        public NET_DVR_IPADDR DnsServer1IpAddr;
        public NET_DVR_IPADDR DnsServer2IpAddr;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_NETCFG_MULTI
    {
        /// <summary>
        /// Marshalled with the default sequential packing, so the two single bytes and the 2-byte
        /// reserved array together fill the 4 bytes after Size.
        /// </summary>
        public uint Size;
        public byte DefaultRoute;
        public byte NetworkCardNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res;
        /// <summary>
        /// The array is always marshalled at MAX_NETWORK_CARD entries, whatever NetworkCardNum
        /// says. Entries past the used count are still present.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_NETWORK_CARD)]
        public NET_DVR_ETHERNET_MULTI[] NICCardCfg;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_NETWORK_BONDING
    {
        /// <summary>
        /// Fixed-length header fields, followed by MAX_BOND_NUM bonding entries that are always
        /// marshalled in full.
        /// </summary>
        public uint Size;
        public byte Enable;
        public byte BondMasterNIC;
        public ushort BondMTU;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_BOND_NUM)]
        public NET_DVR_ONE_BONDING[] BondParam;
    }

    /// <summary>
    /// Network settings of the Netra recorders: general settings, cards, bonding and work mode,
    /// read and written together.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public class NET_DVR_NETCFG_COMPLEX : INET_DVR_NETCFG
    {
        /// <summary>
        /// A field and not a property, so NetGenCfg.X = value below changes the stored struct in
        /// place. As a property it would return a copy, and the setters would not compile.
        /// </summary>
        public NET_DVR_NETCFG_V30 NetGenCfg;
        public NET_DVR_NETCFG_MULTI NicCards;
        public NET_DVR_NETWORK_BONDING NetBonding;
        /// <summary>
        /// Not part of the INET_DVR_NETCFG surface. Callers read and write it directly.
        /// </summary>
        public byte WorkMode;

        /// <summary>
        /// Every interface member forwards to NetGenCfg. The card list and the bonding settings are
        /// therefore never touched through the interface.
        /// </summary>
        public INET_DVR_ETHERNET Ethernet1 { get { return NetGenCfg.Ethernet1; } set { NetGenCfg.Ethernet1 = value; } }
        public INET_DVR_ETHERNET Ethernet2 { get { return NetGenCfg.Ethernet2; } set { NetGenCfg.Ethernet2 = value; } }
        public ushort Port { get { return NetGenCfg.Port; } set { NetGenCfg.Port = value; } }
        public string IpServer { get { return NetGenCfg.IpServer; } set { NetGenCfg.IpServer = value; } }
        public string MultiCastIp { get { return NetGenCfg.MultiCastIp; } set { NetGenCfg.MultiCastIp = value; } }
        public string GatewayIp { get { return NetGenCfg.GatewayIp; } set { NetGenCfg.GatewayIp = value; } }
        public string AlarmHostIp { get { return NetGenCfg.AlarmHostIp; } set { NetGenCfg.AlarmHostIp = value; } }
        public ushort AlarmHostPort { get { return NetGenCfg.AlarmHostPort; } set { NetGenCfg.AlarmHostPort = value; } }
        public uint EnablePPPoE { get { return NetGenCfg.EnablePPPoE; } set { NetGenCfg.EnablePPPoE = value; } }
        public ushort HttpPort { get { return NetGenCfg.HttpPort; } set { NetGenCfg.HttpPort = value; } }
        public string PPPoEUser { get { return NetGenCfg.PPPoEUser; } set { NetGenCfg.PPPoEUser = value; } }
        public string PPPoEPassword { get { return NetGenCfg.PPPoEPassword; } set { NetGenCfg.PPPoEPassword = value; } }
        public string PPPoEIpAddress { get { return NetGenCfg.PPPoEIpAddress; } set { NetGenCfg.PPPoEIpAddress = value; } }
        public string DnsServer1 { get { return NetGenCfg.DnsServer1; } set { NetGenCfg.DnsServer1 = value; } }
        public string DnsServer2 { get { return NetGenCfg.DnsServer2; } set { NetGenCfg.DnsServer2 = value; } }
        public bool EnableDHCP { get { return NetGenCfg.EnableDHCP; } set { NetGenCfg.EnableDHCP = value; } }
    }

    /// <summary>
    /// Reads the version and date words of NET_DVR_DEVICECFG(_V40): a version word holds the
    /// major number in its high 16 bits and the minor in its low 16 bits, a date word is 0xYYMMDD.
    /// </summary>
    internal static class SdkDeviceWords
    {
        /// <summary>
        /// The high 16 bits give the major number and the low 16 bits the minor number. For
        /// example, 0x00030002 gives "V3.2", and 0x0004000A gives "V4.10", because neither part is
        /// padded.
        /// </summary>
        public static string Version(uint version)
        {
            return string.Format("V{0}.{1}", version >> 16, version & 0xFFFF);
        }

        public static DateTime Date(uint date)
        {
            // Only the third byte of the word is used as the year offset from 2000, so the years
            // run from 2000 to 2255. The top byte is ignored. For example, 0x0E0C1F gives 2014,
            // month 12, day 31.
            int year = 2000 + (int)((date >> 16) & 0xFF);
            int month = (int)((date >> 8) & 0xFF);
            int day = (int)(date & 0xFF);
            // Invalid parts return DateTime.MinValue instead of throwing. For example, a month
            // byte of 0 or 13 is rejected, and so is 0x0F021D (2015-02-29), because DaysInMonth is
            // leap-year aware.
            if (month < 1 || month > 12 || day < 1 || day > DateTime.DaysInMonth(year, month))
                return DateTime.MinValue;
            return new DateTime(year, month, day);
        }

        public static string DateYyMmDd(uint date)
        {
            // Uses the same three bytes as Date, each padded to at least two digits, with no
            // validation. For example, 0x0E0C1F gives "141231", and 0x050307 gives "050307".
            return string.Format("{0:00}{1:00}{2:00}", (date >> 16) & 0xFF, (date >> 8) & 0xFF, date & 0xFF);
        }

        public static string Text(byte[] bytes)
        {
            // A null buffer gives an empty string. Only trailing NUL padding is trimmed, so any
            // bytes between a first NUL and the trailing padding stay in the result.
            return bytes == null ? string.Empty : System.Text.Encoding.ASCII.GetString(bytes).TrimEnd('\0');
        }

        /// <summary>
        /// Always returns exactly length bytes. ASCII text is copied in and the rest stays zero.
        /// For example, "abc" with length 5 gives 'a', 'b', 'c', 0, 0. Text longer than length is
        /// cut off, with no terminator.
        /// </summary>
        public static byte[] Bytes(string text, int length)
        {
            byte[] bytes = new byte[length];
            // A null string is treated as empty, giving an all-zero buffer. Encoding.ASCII
            // replaces any non-ASCII character with '?'.
            byte[] source = System.Text.Encoding.ASCII.GetBytes(text ?? string.Empty);
            Array.Copy(source, bytes, Math.Min(source.Length, length));
            return bytes;
        }
    }

    /// <summary>
    /// NET_DVR_DEVICECFG: identity and sizes of a recorder (name, serial number, firmware,
    /// alarm I/O, disks, channels) and its recycle/storage/buzzer settings.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DeviceConfig : INET_DVR_DEVICECFG
    {
        /// <summary>
        /// Layout order matches the native device block. Only the fields after Res-free counters
        /// that have a wrapper property are used through INET_DVR_DEVICECFG.
        /// </summary>
        public uint Size;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string DvrName;
        public uint DvrIdValue;
        public uint RecycleRecordValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public byte[] SerialNumberBytes;
        /// <summary>
        /// Packed version word, decoded by SdkDeviceWords.Version. The build-date fields are packed
        /// date words, decoded by Date and DateYyMmDd.
        /// </summary>
        public uint SoftwareVersion;
        public uint SoftwareBuildDate;
        public uint DspSoftwareVersion;
        public uint DspSoftwareBuildDate;
        public uint PanelVersion;
        public uint HardwareVersion;
        public byte AlarmInPortNum;
        public byte AlarmOutPortNum;
        public byte RS232Num;
        public byte RS485Num;
        public byte NetworkPortNum;
        public byte DiskCtrlNum;
        public byte DiskNum;
        public byte DvrType;
        public byte ChanNum;
        public byte StartChan;
        public byte DecordChans;
        public byte VGANum;
        public byte USBNum;
        public byte AuxoutNum;
        public byte AudioNum;
        public byte IPChanNum;
        public byte StorageModeValue;
        public byte SystemBuzzerValue;
        public byte CameraBuzzerValue;
        private byte Res;

        /// <summary>
        /// The identity and counter properties are read-only. Only the recycle, storage-mode and
        /// buzzer settings below can be changed before the block is sent back.
        /// </summary>
        public uint DvrId { get { return DvrIdValue; } }
        public int ChannelCount { get { return ChanNum; } }
        public int StartChannel { get { return StartChan; } }
        public string FirmwareVersion { get { return SdkDeviceWords.Version(SoftwareVersion); } }
        /// <summary>
        /// Returns DateTime.MinValue when the packed build date is not a valid calendar date.
        /// </summary>
        public DateTime FirmwareDate { get { return SdkDeviceWords.Date(SoftwareBuildDate); } }
        public string FirmwareDateYyMmDd { get { return SdkDeviceWords.DateYyMmDd(SoftwareBuildDate); } }
        public string DspFirmwareVersion { get { return SdkDeviceWords.Version(DspSoftwareVersion); } }
        public DateTime DspFirmwareDate { get { return SdkDeviceWords.Date(DspSoftwareBuildDate); } }
        public string SerialNumber { get { return SdkDeviceWords.Text(SerialNumberBytes); } }
        public int InputAlarmCount { get { return AlarmInPortNum; } }
        public int OutputAlarmCount { get { return AlarmOutPortNum; } }
        public int HardDriveCount { get { return DiskNum; } }
        public uint RecycleRecord { get { return RecycleRecordValue; } set { RecycleRecordValue = value; } }
        public byte StorageMode { get { return StorageModeValue; } set { StorageModeValue = value; } }
        public byte SystemBuzzer { get { return SystemBuzzerValue; } set { SystemBuzzerValue = value; } }
        public byte CameraBuzzer { get { return CameraBuzzerValue; } set { CameraBuzzerValue = value; } }
    }

    /// <summary>
    /// NET_DVR_DEVICECFG_V40: the device configuration of the Netra/TVN recorders, with the model
    /// name, IP channel count, eSATA use, RAID support and storage mode.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class NET_DVR_DEVICECFG_V40 : INET_DVR_DEVICECFG
    {
        public uint Size;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string DvrName;
        /// <summary>
        /// The fields up to IPChanNum match DeviceConfig one for one. The extra fields come after
        /// it, so the first part must stay in the same order in both.
        /// </summary>
        public uint DvrIdValue;
        public uint RecycleRecordValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public byte[] SerialNumberBytes;
        public uint SoftwareVersion;
        public uint SoftwareBuildDate;
        public uint DspSoftwareVersion;
        public uint DspSoftwareBuildDate;
        public uint PanelVersion;
        public uint HardwareVersion;
        public byte AlarmInPortNum;
        public byte AlarmOutPortNum;
        public byte RS232Num;
        public byte RS485Num;
        public byte NetworkPortNum;
        public byte DiskCtrlNum;
        public byte DiskNum;
        public byte DvrType;
        public byte ChanNum;
        public byte StartChan;
        public byte DecordChans;
        public byte VGANum;
        public byte USBNum;
        public byte AuxoutNum;
        public byte AudioNum;
        public byte IPChanNum;
        public byte ZeroChanNum;
        public byte Support;
        public byte EsataUseage;
        public byte IPCPlug;
        public byte StorageModeValue;
        public byte Support1;
        /// <summary>
        /// Numeric device type. DevTypeName holds the model name as a 24-char inline ANSI string,
        /// including its NUL.
        /// </summary>
        public ushort DevType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string DevTypeName;
        public byte Support2;
        public byte AnalogAlarmInPortNum;
        public byte StartAlarmInNo;
        public byte StartAlarmOutNo;
        public byte StartIPAlarmInNo;
        public byte StartIPAlarmOutNo;
        /// <summary>
        /// High byte of the IP channel count. MaxIPChanNum joins it with IPChanNum.
        /// </summary>
        public byte HighIPChanNum;
        public byte SystemBuzzerValue;
        public byte CameraBuzzerValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        private byte[] Res;

        public uint DvrId { get { return DvrIdValue; } }
        public int ChannelCount { get { return ChanNum; } }
        public int StartChannel { get { return StartChan; } }
        /// <summary>
        /// The count is split over two bytes. For example, HighIPChanNum 1 and IPChanNum 32 give 1
        /// &lt;&lt; 8 plus 32, which is 288.
        /// </summary>
        public int MaxIPChanNum { get { return IPChanNum + (HighIPChanNum << 8); } }
        /// <summary>Bit 2 of Support1 tells that the recorder supports RAID.</summary>
        public bool IsDeviceSupportedRaid { get { return (Support1 & 0x04) != 0; } }
        public string FirmwareVersion { get { return SdkDeviceWords.Version(SoftwareVersion); } }
        public DateTime FirmwareDate { get { return SdkDeviceWords.Date(SoftwareBuildDate); } }
        public string FirmwareDateYyMmDd { get { return SdkDeviceWords.DateYyMmDd(SoftwareBuildDate); } }
        public string DspFirmwareVersion { get { return SdkDeviceWords.Version(DspSoftwareVersion); } }
        /// <summary>Encoder (DSP) version with its build date, as the MV7000 system page shows it.</summary>
        public string EncoderVersion { get { return string.Format("{0} build {1}", DspFirmwareVersion, SdkDeviceWords.DateYyMmDd(DspSoftwareBuildDate)); } }
        public DateTime DspFirmwareDate { get { return SdkDeviceWords.Date(DspSoftwareBuildDate); } }
        public string SerialNumber { get { return SdkDeviceWords.Text(SerialNumberBytes); } }
        public int InputAlarmCount { get { return AlarmInPortNum; } }
        public int OutputAlarmCount { get { return AlarmOutPortNum; } }
        public int HardDriveCount { get { return DiskNum; } }
        public uint RecycleRecord { get { return RecycleRecordValue; } set { RecycleRecordValue = value; } }
        public byte StorageMode { get { return StorageModeValue; } set { StorageModeValue = value; } }
        public byte SystemBuzzer { get { return SystemBuzzerValue; } set { SystemBuzzerValue = value; } }
        public byte CameraBuzzer { get { return CameraBuzzerValue; } set { CameraBuzzerValue = value; } }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_IPALARMINCFG : INET_DVR_IPALARMINCFG
    {
        /// <summary>
        /// Older IP alarm-input layout, with no current-count field. Its entries are converted to
        /// the V40 entry type on read.
        /// </summary>
        public uint Size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_IP_ALARMIN)]
        public NET_DVR_IPALARMININFO[] AlarmInInfo;

        public NET_DVR_IPALARMININFO_V40[] IPAlarmInInfo
        {
            get
            {
                // Builds a new array on every read and copies only IpId and DigitalInput. Writing
                // to the returned entries never reaches AlarmInInfo, unlike the V40 layout, which
                // returns its own array. A null AlarmInInfo throws here.
                var infos = new NET_DVR_IPALARMININFO_V40[AlarmInInfo.Length];
                for (int i = 0; i < infos.Length; i++)
                {
                    infos[i].IpId = AlarmInInfo[i].IpId;
                    infos[i].DigitalInput = AlarmInInfo[i].DigitalInput;
                }
                return infos;
            }
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_IPALARMINCFG_V40 : INET_DVR_IPALARMINCFG
    {
        public uint Size;
        /// <summary>
        /// Number of entries in use. AlarmInInfo is still marshalled at the full MAX_IP_ALARMIN
        /// length.
        /// </summary>
        public uint CurIPAlarmInNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_IP_ALARMIN)]
        public NET_DVR_IPALARMININFO_V40[] AlarmInInfo;

        /// <summary>
        /// Returns the backing array itself, so changes to its entries do land in this structure.
        /// </summary>
        public NET_DVR_IPALARMININFO_V40[] IPAlarmInInfo { get { return AlarmInInfo; } }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_IPALARMOUTCFG : INET_DVR_IPALARMOUTCFG
    {
        public uint Size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_IP_ALARMOUT)]
        public NET_DVR_IPALARMOUTINFO[] AlarmOutInfo;

        public NET_DVR_IPALARMOUTINFO_V40[] IPAlarmOutInfo
        {
            get
            {
                // Like the alarm-input conversion, this builds a detached copy on each read. Only
                // IpId and the output channel (AlarmOutputChannel becomes AlarmOutChannel) are
                // carried over.
                var infos = new NET_DVR_IPALARMOUTINFO_V40[AlarmOutInfo.Length];
                for (int i = 0; i < infos.Length; i++)
                {
                    infos[i].IpId = AlarmOutInfo[i].IpId;
                    infos[i].AlarmOutChannel = AlarmOutInfo[i].AlarmOutputChannel;
                }
                return infos;
            }
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_IPALARMOUTCFG_V40 : INET_DVR_IPALARMOUTCFG
    {
        public uint Size;
        public uint CurIPAlarmOutNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_IP_ALARMOUT)]
        public NET_DVR_IPALARMOUTINFO_V40[] AlarmOutInfo;

        /// <summary>
        /// Returns the live backing array, so edits go into this structure.
        /// </summary>
        public NET_DVR_IPALARMOUTINFO_V40[] IPAlarmOutInfo { get { return AlarmOutInfo; } }
    }

    /// <summary>
    /// NET_DVR_IPPARACFG_V31: the IP camera table of a hybrid recorder: the IP devices, which
    /// analog channels are on, and which device/channel feeds each IP channel.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_IPPARACFG_V31 : INET_DVR_IPPARACFG
    {
        public uint Size;
        /// <summary>
        /// ByValArray fields are marshalled at exactly their declared length. An array assigned
        /// through the setters below should keep that length, because a shorter one makes
        /// marshalling fail with an ArgumentException.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_IP_DEVICE)]
        public NET_DVR_IPDEVINFO_V31[] IPDevInfoList;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_ANALOG_CHANNUM)]
        public byte[] AnalogChanEnableList;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_IP_CHANNEL)]
        public NET_DVR_IPCHANINFO[] IPChanInfoList;

        /// <summary>
        /// The setters replace the whole array reference and do not copy it. Later changes to the
        /// caller's array therefore show up here too.
        /// </summary>
        public NET_DVR_IPDEVINFO_V31[] IPDevInfo { get { return IPDevInfoList; } set { IPDevInfoList = value; } }
        public NET_DVR_IPCHANINFO[] IPChanInfo { get { return IPChanInfoList; } set { IPChanInfoList = value; } }
        public byte[] AnalogChanEnable { get { return AnalogChanEnableList; } set { AnalogChanEnableList = value; } }
    }

    /// <summary>
    /// NET_DVR_IPPARACFG_V40: the IP camera table of one channel group of a Netra/TVN recorder,
    /// with the number of analog and IP channels of the group.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_IPPARACFG_V40 : INET_DVR_IPPARACFG
    {
        public uint Size;
        /// <summary>
        /// Selects the channel group this table describes. Reading several groups needs one
        /// structure per group.
        /// </summary>
        public int GroupNum;
        public int NoAnalogChan;
        public int NoIpChan;
        public uint ZeroChanNum;
        public uint Res1;
        /// <summary>
        /// Sized by MAX_IP_DEVICE_V40 and MAX_CHANNUM_V30 instead of the V31 constants, so arrays
        /// cannot be moved between the two layouts without resizing.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_IP_DEVICE_V40)]
        public NET_DVR_IPDEVINFO_V31[] IPDevInfoList;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_ANALOG_CHANNUM)]
        public byte[] AnalogChanEnableList;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public NET_DVR_IPCHANINFO[] IPChanInfoList;

        public NET_DVR_IPDEVINFO_V31[] IPDevInfo { get { return IPDevInfoList; } set { IPDevInfoList = value; } }
        public NET_DVR_IPCHANINFO[] IPChanInfo { get { return IPChanInfoList; } set { IPChanInfoList = value; } }
        public byte[] AnalogChanEnable { get { return AnalogChanEnableList; } set { AnalogChanEnableList = value; } }
    }

    /// <summary>
    /// What the recorder does on one exception (disk full, disk error, network down, IP
    /// conflict, illegal access...), seen through INET_DVR_EXCEPTION_INFO. It refers to the
    /// exception's slot of the configuration, so changes reach the configuration.
    /// </summary>
    internal class SdkExceptionRef : INET_DVR_EXCEPTION_INFO
    {
        /// <summary>
        /// Shared with the owning configuration, so Set writes into the configuration's slot.
        /// </summary>
        private readonly NET_DVR_HANDLEEXCEPTION_V30[] _handles;
        private readonly int _index;

        public SdkExceptionRef(NET_DVR_HANDLEEXCEPTION_V30[] handles, int index)
        {
            _handles = handles;
            _index = index;
        }

        /// <summary>
        /// Reads the flag from the element in place through the array.
        /// </summary>
        private bool Get(uint flag) { return SdkHandleType.Has(_handles[_index], flag); }
        /// <summary>
        /// Passes the array element by ref, so SdkHandleType changes the stored element and not a
        /// local copy.
        /// </summary>
        private void Set(uint flag, bool value) { SdkHandleType.Set(ref _handles[_index], flag, value); }

        public bool FullScreenNotification { get { return Get(SdkHandleType.FullScreen); } set { Set(SdkHandleType.FullScreen, value); } }
        public bool BuzzerNotification { get { return Get(SdkHandleType.Buzzer); } set { Set(SdkHandleType.Buzzer, value); } }
        public bool UploadToClientNotification { get { return Get(SdkHandleType.UploadToClient); } set { Set(SdkHandleType.UploadToClient, value); } }
        public bool TriggerNotification { get { return Get(SdkHandleType.TriggerAlarmOutput); } set { Set(SdkHandleType.TriggerAlarmOutput, value); } }
        public bool EmailNotification { get { return Get(SdkHandleType.Email); } set { Set(SdkHandleType.Email, value); } }
        /// <summary>
        /// Exposes the whole handle word. Whatever SdkHandleType keeps in it for the notification
        /// flags above is read and overwritten through this property too.
        /// </summary>
        public uint ExceptionType { get { return _handles[_index].HandleType; } set { _handles[_index].HandleType = value; } }
        public byte[] AlarmOutput { get { return _handles[_index].RelAlarmOut; } set { _handles[_index].RelAlarmOut = value; } }
        /// <summary>
        /// cameraNumber indexes RelAlarmOut directly, so it is zero-based and must be below that
        /// array's length. Any nonzero byte counts as triggered.
        /// </summary>
        public bool GetTriggerAlarmOutput(int cameraNumber) { return _handles[_index].RelAlarmOut[cameraNumber] != 0; }
        /// <summary>
        /// Stores exactly 1 or 0 in the output slot.
        /// </summary>
        public void SetTriggerAlarmOutput(int cameraNumber, bool triggerAlarm1Out) { _handles[_index].RelAlarmOut[cameraNumber] = (byte)(triggerAlarm1Out ? 1 : 0); }

        public static void CopyTo(INET_DVR_EXCEPTION_INFO value, NET_DVR_HANDLEEXCEPTION_V30[] handles, int index)
        {
            // Copying the whole handle word also brings across any flags held in it.
            handles[index].HandleType = value.ExceptionType;
            // Assigns the array reference and does not copy the array. After this call the slot
            // and the source share one alarm-output array, and a later change through either is
            // seen by both.
            handles[index].RelAlarmOut = value.AlarmOutput;
        }
    }

    /// <summary>
    /// NET_DVR_EXCEPTION: the handling of each exception type of a first-generation recorder.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NotificationConfig : INET_DVR_NOTIFICATIONS
    {
        /// <summary>
        /// The exception slots are indexed by exception type. The array length is MAX_EXCEPTIONNUM
        /// once the native call has filled it.
        /// </summary>
        public uint Size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_EXCEPTIONNUM)]
        public NET_DVR_HANDLEEXCEPTION_V30[] ExceptionHandleType;

        /// <summary>
        /// Returns a live view of slot idx, so flag changes made through it are written back into
        /// ExceptionHandleType.
        /// </summary>
        public INET_DVR_EXCEPTION_INFO Notifications(int idx) { return new SdkExceptionRef(ExceptionHandleType, idx); }
        /// <summary>
        /// Copies the given exception info into slot idx, with the shared-array effect of
        /// SdkExceptionRef.CopyTo.
        /// </summary>
        public void SeNotifications(int idx, INET_DVR_EXCEPTION_INFO param) { SdkExceptionRef.CopyTo(param, ExceptionHandleType, idx); }
        /// <summary>
        /// Reports the marshalled array length. It throws if the array has not been filled or
        /// assigned.
        /// </summary>
        public int NotificationSize() { return ExceptionHandleType.Length; }
    }

    /// <summary>
    /// NET_DVR_EXCEPTION_V30: the handling of each exception type.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NotificationConfig_V30 : INET_DVR_NOTIFICATIONS
    {
        public uint Size;
        /// <summary>
        /// Same view and copy behaviour as NotificationConfig, but with MAX_EXCEPTIONNUM_V30 slots.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_EXCEPTIONNUM_V30)]
        public NET_DVR_HANDLEEXCEPTION_V30[] ExceptionHandleType;

        public INET_DVR_EXCEPTION_INFO Notifications(int idx) { return new SdkExceptionRef(ExceptionHandleType, idx); }
        public void SeNotifications(int idx, INET_DVR_EXCEPTION_INFO param) { SdkExceptionRef.CopyTo(param, ExceptionHandleType, idx); }
        public int NotificationSize() { return ExceptionHandleType.Length; }
    }

    /// <summary>
    /// NET_DVR_WORKSTATE_V30: the running state of a recorder: device status, each disk, each
    /// channel, alarm inputs/outputs, local display, audio channels.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct DiagnosticsWorkState_V30 : INET_DVR_WORKSTATE
    {
        /// <summary>
        /// This layout has no leading Size field, unlike NET_DVR_WORKSTATE_V40. The state word is
        /// the first thing in memory.
        /// </summary>
        public uint DeviceStatusValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DISKNUM_V30)]
        public DiagnosticsDiskState[] DiskStates;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public DiagnosticsChannelState_V30[] ChannelStates;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_ALARMIN_V30)]
        public byte[] AlarmInStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_ALARMOUT_V30)]
        public byte[] AlarmOutStatus;
        public uint LocalDisplayValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_AUDIO_V30)]
        public byte[] AudioChanStatus;
        /// <summary>
        /// Reserved tail that pads the layout to its native size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        private byte[] Res;

        /// <summary>
        /// Returns the marshalled arrays themselves, not copies.
        /// </summary>
        public DiagnosticsDiskState[] WorkDiskStates { get { return DiskStates; } }
        public DiagnosticsChannelState_V30[] WorkChannelStates { get { return ChannelStates; } }
        /// <summary>
        /// Array.ConvertAll builds a new int array on every call, so changes to the result do not
        /// reach AlarmInStatus. It throws when the array is null.
        /// </summary>
        public int[] AlarmInStatic { get { return Array.ConvertAll(AlarmInStatus, b => (int)b); } }
        public int[] AlarmOutStatic { get { return Array.ConvertAll(AlarmOutStatus, b => (int)b); } }
        public byte[] AudioInChannelStatus { get { return AudioChanStatus; } }
        /// <summary>
        /// The native unsigned word is cast to int. A value at or above 2^31 would read as
        /// negative.
        /// </summary>
        public int DeviceStatus { get { return (int)DeviceStatusValue; } }
        public int LocalDisPlay { get { return (int)LocalDisplayValue; } }
    }

    /// <summary>
    /// NET_DVR_WORKSTATE_V40: the running state of a Netra/TVN recorder, with more alarm
    /// inputs/outputs and channels.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_WORKSTATE_V40 : INET_DVR_WORKSTATE
    {
        public uint Size;
        public uint DeviceStatusValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DISKNUM_V30)]
        public DiagnosticsDiskState[] DiskStates;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V40)]
        public DiagnosticsChannelState_V30[] ChannelStates;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_ALARMIN_V30)]
        public int[] AlarmInStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_ALARMOUT_V30)]
        public int[] AlarmOutStatus;
        public uint LocalDisplayValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_AUDIO_V30)]
        public byte[] AudioChanStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126)]
        private byte[] Res;

        public DiagnosticsDiskState[] WorkDiskStates { get { return DiskStates; } }
        public DiagnosticsChannelState_V30[] WorkChannelStates { get { return ChannelStates; } }
        /// <summary>
        /// Returns the backing int arrays directly, so unlike the V30 layout, changes to the result
        /// do reach this structure.
        /// </summary>
        public int[] AlarmInStatic { get { return AlarmInStatus; } }
        public int[] AlarmOutStatic { get { return AlarmOutStatus; } }
        public byte[] AudioInChannelStatus { get { return AudioChanStatus; } }
        public int DeviceStatus { get { return (int)DeviceStatusValue; } }
        public int LocalDisPlay { get { return (int)LocalDisplayValue; } }
    }
}
