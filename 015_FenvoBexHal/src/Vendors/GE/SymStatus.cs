using System;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;


/// <summary>
/// This file contains all the Symphony status message information
/// </summary>
///
namespace FenvoBex.Hal.Vendors.GE
{
    public class SymStatus
    {
        #region Constant Vars

        private const int MaxUdpStreamsPerConnection = 2;       // Max UDP stream connections
        private const int WrStatusMessageVersion = 4;           // Protocol version
        private const int ModelStringLength = 20;           // Unit model number
        private const int SerialNumLength = 20;             // Unit serial number
        private const int MaxServerTasks = 2;           // Client connection number
        private const int MaxStreamTasks = 5;           // Stream port number
        private const int MAX_IP_CAM = 4;
        private const int MAX_DISKS = 4;
        private const int MAX_FANS = 5;

        #endregion

        #region Classes & Structures

        /// <summary>
        /// Sequential with Pack = 1, so the fields map one-to-one onto the reply bytes. The total
        /// is 155 bytes: 111 bytes of fields, a 44-byte TcpConn block, then six trailing version
        /// bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public class StatusMessage
        {
            /// <summary>
            /// Read this first to pick the layout. AdvanceStatus uses a different layout from this
            /// message.
            /// </summary>
            public byte ResponseVersion;                        // Protocol version

            public byte RecordStatus;                           // Indicates recording in progress
            public uint RecordDuration;                         // Indicates time since recording first started (sec)
            public uint Record_timeleft;                        // Indicates time left until recording stop (sec)
            public byte ArchiveStatus;                          // Indicates archiving in progress
            public uint ArchiveDuration;                        // Indicates time since archive request was made (sec)
            public uint ArchiveTimeleft;                        // Indicates time during which archive was performed (sec)
            public uint CurrentTime;                            // Current time as of message build (sec)
            public uint PoweronDuration;                        // Product poweron duration (sec)
            /// <summary>
            /// The version is split across single bytes, so no multi-byte alignment or byte-order
            /// question arises for it.
            /// </summary>
            public byte VersionMainSw1;                 //  Product main application version.
            public byte VersionMainSw2;                 //  Product main application version.
            public byte VersionMpeg1;                   // Video firmware version; last two bytes of CPLD ver string.
            public byte VersionMpeg2;                   //  Video firmware version
            /// <summary>
            /// Four bytes here, where the legacy reply uses two. The fields after it sit at
            /// different offsets in the two layouts.
            /// </summary>
            public uint DiskCapacity;                   // Storage media capacity (for Symphony Plus)

            public uint CurrentAlarm;                   // Number of alarms in progress
            public uint CurrentVidloss;                 // Number of video losses in progress
            public uint HistoryAlarm;                   // Number of alarms in storage
            public uint HistoryVidloss;                 // Number of video losses in storage
            public byte PlayStatus;                     // Indicates archiving in progress

            /// <summary>
            /// Under the default ANSI character set each char takes one byte, so each of these
            /// strings uses exactly 20 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ModelStringLength)]
            public char[] ModelStr = new char[ModelStringLength];       // Unit model number

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = SerialNumLength)]
            public char[] SerialNumStr = new char[SerialNumLength];     // Unit serial number

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] MacAddr = new byte[6];                // Unit MAC address
            public byte Hardware;                       // Product hardware version

            public byte NumberOfCameras;                // Number of camera inputs

            public byte VersionBoot1;                   // IPL boot version
            public byte VersionBoot2;                   // IPL boot version
            public byte VersionFpga1;                   // Server video firmware version
            public byte VersionFpga2;                   // Server video firmware version

            /// <summary>
            /// Counts the TcpConn entries in use. The array always occupies MaxServerTasks (2)
            /// entries on the wire.
            /// </summary>
            public byte NumConnections;                 // Number of simultaneous connections
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxServerTasks)]
            public TcpConnection[] TcpConn;

            public byte MainSwVersion1;                 // application main version (4.0.0)
            public byte MainSwVersion2;                 // application version
            public byte MainSwRelease;                  // application version release (C)
            /// <summary>
            /// This byte must stay in place to keep the offsets of the build bytes after it.
            /// </summary>
            public byte Unused;                         // IVSS Number of cameras. Not used.
            public byte MainSwBuild1;
            public byte MainSwBuild2;
        }

        /// <summary>
        /// A separate reply with its own layout. At Pack = 1 it is 74 bytes long.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public class AdvanceStatus
        {
            public byte ResponseVersion;    // protocol version 6

            public UInt32 DualStreamMask;    // Hi/Lo Resolution or Interlaced/F!'pcP session mask.
            /// <summary>
            /// A set bit means the feature is present. Test bits with a mask instead of comparing
            /// the whole value.
            /// </summary>
            public UInt32 FeatureSet;        // bit31= supports dynamic sessions.'
                                                //            bit5 = Supports file access using channel, start and end times
                                                //            bit4 = Supports nVideoProtocol extensions
                                                //            bit3 = Supports updated PPP setup requests.
                                                //            bit2 = Supports IPC setup requests.
                                                //            bit1 = PPP header information is added to header and PktInfo.
                                                //            bit0 = Support extended activiity. Add activity map

            public byte SympMajor;          // Symphony Major Version
            public byte SympMinor;          // Symphony Minor Version
            public byte SympRelease;        // Symphony Release Version

            public byte SystemStatus;       // 0=not ready, 1=ready, 2=busy, 3=HMI busy. 4=power down
            public byte SystemTemperature;  // System temperature in degrees C.
            /// <summary>
            /// These arrays hold one byte per entry under the ANSI character set. Read each as a
            /// small number, not as text.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_DISKS)]
            public char[] DiskTemperature = new char[MAX_DISKS];      // Disk temperatures in degrees C.
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_DISKS)]
            public char[] DiskStatus = new char[MAX_DISKS];           // Bitwise: 0=disk not present/inactive, 1=disk active. Disk_1 = bit 0. Disk_2 = bit 1. Disk_3 = bit 2. Disk_4 = bit 3
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_FANS)]
            public char[] FanStatus = new char[MAX_FANS];              // Bitwise: 0=fan not present/inactive, 1=bypass, 2=fan active. Bit_1= main. Bit_2= aux1, bit 3= aux2, bit 4 = aux3, bit_5 = aux4

            /// <summary>
            /// The day count comes as two single bytes. This layout does not fix how they combine.
            /// </summary>
            public byte DaysStored1;        // days of video storage currently available.
            public byte DaysStored2;        // days of video storage currently available.
            public UInt32 DhcpExpDate;       // DHCP Experition date in seconds.  Need to add 1980 to this number to get correct time.
            public byte DdnsUpdateStatus;   // Indicates if the last update to the DDNS server was sucessfull or if there was an error.  0=No information available, 1=Last update OK, 2=Last update failed.
            public UInt32 DdnsUpdateDate;    // Secs since 1980 with timezone adjustment.
            public UInt32 RecStartTime;      // Starting recording time in seconds since 1980. This indicates when the recording would start if there wasn't any data.  This is used to keep the timeline aligned between servers.
            public UInt32 RecEndTime;        // Current recording time in seconds.  Used to align timelines between views.
            /// <summary>
            /// Decides whether the 5to8 arrays further down replace the first disk arrays, so read
            /// it before the disk fields.
            /// </summary>
            public byte NumOfDisks;         // Either 2 or 4.
            /// <summary>
            /// Four bandwidth counters of 4 bytes each, 16 bytes in total, sit between NumOfDisks
            /// and MaxUsers.
            /// </summary>
            public UInt32 BwCurrentOut;      // Current outgoing bandwidth in bytes/second.
            public UInt32 BwPeakOut;         // Peak outgoing in bytes/second
            public UInt32 BwAverageOut;      // Average outgoing bandwidth in bytes/second
            public UInt32 BwFreeOut;         // Free outgoing bandwidth left in bytes/second.
            public byte MaxUsers;           // Max number of users supported
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_DISKS)]
            public char[] DiskTemperature5to8 = new char[MAX_DISKS];  // Disk temperatures in degrees C. Takes the place of DiskTemperature depending on NumOfDisks filed.
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_DISKS)]
            public char[] DiskStatus5to8 = new char[MAX_DISKS];       // Bitwise: 0=disk not present/inactive, 1=disk active. Bit0=disk 5, Bit1=disk_6, Bit 2=disk_7, Bit_3 = disk_8. Takes the place of DiskStatus depending on NumOfDisks field.
            public byte NumLive;            // Number of concurrent users currently streaming live video.
            public byte NumPlay;            // Number of concurrent users currently streaming play back video.
        }

        /// <summary>
        /// 22 bytes at Pack = 1: priority (1), address (4), stream count (1), then two 8-byte UDP
        /// entries.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TcpConnection
        {
            public byte Priority;                // Connection priority
            public UInt32 IpAddr32;              // Connection device IP address
            /// <summary>
            /// Counts the UdpStreams entries in use. Two entries are always present in the bytes.
            /// </summary>
            public byte NumStreams;              // Number of UDP connections per priority
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxUdpStreamsPerConnection)]
            public UdpStream[] UdpStreams;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct UdpStream
        {
            public UInt32 IpAddr32;              // Connection device IP address
            public UInt32 BitRate;               // Current bit rate currently allocated
        }
        #endregion
    }
}
