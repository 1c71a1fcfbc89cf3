using System;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;


/// <summary>
/// This file contains all the LRT status message information
/// </summary>
/// 
/// LRT status response messages must be used together with file
/// status respones message, because LRT message does not contain
/// enough information to determine the full range of video available.
///
namespace FenvoBex.Hal.Vendors.GE
{
    public class LegacyStatus
    {
        #region Constant Vars

        private const int WrStatusMsgVer = 3;           // Protocol version
        private const int ModelStringLength = 20;           // Unit model number
        private const int SerialNumLength = 20;             // Unit serial number
        private const int MaxStreamTasks = 1;           // Stream port number

        #endregion

        #region Classes & Structures

        /// <summary>
        /// Pack = 1 with sequential layout maps every field to consecutive bytes with no padding,
        /// so the order and types here must match the reply byte for byte. The total is 118 bytes:
        /// 108 bytes of scalar fields and arrays, then two 5-byte socket entries.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public class DvmreStatusMessage
        {
            /// <summary>
            /// Read this first to tell which reply layout follows. Reordering or resizing any field
            /// shifts every later offset.
            /// </summary>
            public byte ResponseVersion;        // Protocol version
            public byte ServerSocketPri;        // LRT Connection priority
            /// <summary>
            /// Multi-byte fields are taken in the host's byte order. This layout does no byte-order
            /// conversion.
            /// </summary>
            public UInt32 ServerSocketIp;       // LRT Connection IP
            public byte StreamSocketPri;        // Streaming Connection priority
            public UInt32 StreamSocketIp;       // Streaming Connection IP

            public byte RecordStatus;           // Indicates recording in progress
            public UInt32 RecordDuration;       // Indicates time since recording first started (sec)
            public UInt32 RecordTimeleft;       // Indicates time left until recording stop (sec)
            public byte ArchiveStatus;          // Indicates archiving in progress
            public UInt32 ArchiveDuration;      // Indicates time since archive request was made (sec)
            public UInt32 ArchiveTimeleft;      // Indicates time during which archive was performed (sec)
            public UInt32 CurrentTime;          // Current time as of message build (sec)
            public UInt32 PoweronDuration;      // Product poweron duration (sec)
            /// <summary>
            /// Two bytes here, unlike the Symphony reply, which carries its main version as
            /// separate bytes.
            /// </summary>
            public UInt16 MainSwVer;            // Product main application version
            public byte PpcSwVer1;              // PPC program version 1
            public byte PpcSwVer2;              // PPC program version 2
            /// <summary>
            /// Only 16 bits here, so the capacity tops out at 65535 of whatever unit the recorder
            /// reports.
            /// </summary>
            public UInt16 DiskCapacity;         // Storage media capacity (GB)
            public UInt32 CurrentAlarm;         // Number of alarms in progress
            public UInt32 CurrentVidloss;       // Number of video losses in progress
            public UInt32 HistoryAlarm;         // Number of alarms in storage
            public UInt32 HistoryVidloss;       // Number of video losses in storage
            public byte PlayStatus;             // Indicates archiving in progress

            /// <summary>
            /// With the default ANSI character set, each char in these arrays marshals as one byte,
            /// so each string takes exactly 20 bytes. It may not be null-terminated.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ModelStringLength)]
            public char[] ModelStr = new char[ModelStringLength];       // Unit model number
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = SerialNumLength)]
            public char[] SerialNumStr = new char[SerialNumLength];     // Unit serial number
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] MacAddr = new byte[6];                // Unit MAC address
            /// <summary>
            /// A single char, which also marshals as one byte under the ANSI character set.
            /// </summary>
            public char Hardware;               // Product hardware version

            /// <summary>
            /// Says how many Sockets entries are in use. The array always occupies two entries on
            /// the wire.
            /// </summary>
            public byte NumConnections;         // Number of simultaneous connections
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public SocketSettings[] Sockets;
        }

        /// <summary>
        /// This type has no layout attribute and is not a wire image. It holds values already
        /// decoded from a reply, with DateTime in place of raw seconds.
        /// </summary>
        public class LegacyMiniHeader
        {
            public DateTime _sessionTime;
            public DateTime _startTime;
            public DateTime _endTime;
            public UInt16 _marker;
            public UInt32 _index;
            public Device _device;
            public UInt16 _cameraMap;
            public UInt16 _alarmMap;
            public UInt16 _eventMap;
            public UInt16 _activityMap;
            public UInt16 _vidlossMap;
            public UInt16 _motionMap;
            public UInt16 _textMap;
            public Byte _volumeNumber;

            /// <summary>
            /// Each argument is stored as given, without range or ordering checks. An end time
            /// earlier than the start time is accepted.
            /// </summary>
            public LegacyMiniHeader(DateTime sessionTime, DateTime startTime, DateTime endTime, UInt16 marker,
                UInt32 index, Device device, UInt16 cameraMap,
                UInt16 alarmMap, UInt16 eventMap, UInt16 activityMap, UInt16 videoLossMap, UInt16 motionMap,
                UInt16 textMap, Byte volumeNumber)
            {
                _sessionTime = sessionTime;
                _startTime = startTime;
                _endTime = endTime;
                _marker = marker;
                _index = index;
                _device = device;
                _cameraMap = cameraMap;
                _alarmMap = alarmMap;
                _eventMap = eventMap;
                _activityMap = activityMap;
                _vidlossMap = videoLossMap;
                _motionMap = motionMap;
                _textMap = textMap;
                _volumeNumber = volumeNumber;
            }
        }

        /// <summary>
        /// One connection entry, 5 bytes with Pack = 1: a priority byte followed by a 32-bit
        /// address.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SocketSettings
        {
            public byte Priority;               // Connection priority
            public uint IpAddr32;               // Connection device IP address
        }

        /// <summary>
        /// The DateTime fields give this struct no fixed byte image, so it is not marshalled
        /// directly from a reply.
        /// </summary>
        public struct Mv3MiniHeader
        {
            public DateTime StartTime;      // Clip start time
            public UInt32 StartBlockNumber; // Clip start block number
            public byte DataType;           // Clip data type
            public DateTime StopTime;       // Clip stop time
            public UInt32 StopBlockNumber;      // Clip stop block number
        }

        #endregion
    }
}
