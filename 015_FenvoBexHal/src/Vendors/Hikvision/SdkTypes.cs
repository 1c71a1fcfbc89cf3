/*
 * Declares the native SDK structures as blittable or marshalable .NET types, so the interop
 * marshaler can copy them to and from unmanaged memory field by field, in declared order. SDK
 * unions are held as fixed-size byte arrays. SdkUnion turns those bytes into one chosen typed view
 * with Read and back with Write, padding with zeros so short or null data still yields a full
 * structure. Private reserved fields exist only to keep later fields at their native offsets, so
 * field order, types and SizeConst values are part of the binary contract. A few structs add small
 * helpers over their raw fields: DateTime conversion, WEP key slots, and DST accessors behind a
 * shared interface.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Reads and writes the typed views of an SDK union, which is held as its raw bytes.
    /// </summary>
    internal static class SdkUnion
    {
        /// <summary>
        /// Copies data into unmanaged memory and lets the marshaler build a T from it, so a union's
        /// bytes can be viewed as T. The native block is as large as the larger of T's size and
        /// data's length, and any part not covered by data is zero. Null data therefore gives an
        /// all-zero T, and 8 bytes read as a 4-byte T fill it from the first 4 bytes only.
        /// </summary>
        public static T Read<T>(byte[] data) where T : new()
        {
            // This instance is only a default; the marshaled result below replaces it.
            T value = new T();
            int size = Marshal.SizeOf(typeof(T));
            // Sizing to the larger value lets PtrToStructure read a full T even when data is
            // shorter than T.
            IntPtr ptr = Marshal.AllocHGlobal(Math.Max(size, data == null ? 0 : data.Length));
            try
            {
                // Zero-filled staging array of the full block length; Marshal.Copy needs a managed
                // source that long, and the unfilled tail supplies the zero bytes.
                byte[] buffer = new byte[Math.Max(size, data == null ? 0 : data.Length)];
                if (data != null)
                    Array.Copy(data, buffer, data.Length);
                Marshal.Copy(buffer, 0, ptr, buffer.Length);
                // For a value type PtrToStructure returns a boxed copy, which the cast unboxes;
                // for a class type such as NET_DVR_REDUNDANT_DEVICE_INFO it is a new instance.
                value = (T)Marshal.PtrToStructure(ptr, typeof(T));
            }
            finally
            {
                // Freed in finally so the block is released even when marshaling throws.
                Marshal.FreeHGlobal(ptr);
            }
            return value;
        }

        /// <summary>
        /// Marshals value into a temporary native block and returns its bytes as exactly unionSize
        /// bytes, ready to store in a union field with that SizeConst. When T is smaller, the tail
        /// is zero: a 4-byte T with unionSize 8 gives its 4 bytes and then 4 zeros. When T is
        /// larger, the array is first sized to T and then cut to unionSize, so bytes past the union
        /// end are dropped.
        /// </summary>
        public static byte[] Write<T>(T value, int unionSize)
        {
            int size = Marshal.SizeOf(typeof(T));
            byte[] data = new byte[Math.Max(size, unionSize)];
            // Only T's own size is allocated; the copy below fills the first size bytes of data
            // and leaves the rest zero.
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                // false because the block is fresh memory with nothing to free, so the marshaler
                // must not try to release old contents first.
                Marshal.StructureToPtr(value, ptr, false);
                Marshal.Copy(ptr, data, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            // Covers the case where T was larger than the union, so every result has length
            // unionSize.
            if (data.Length > unionSize)
                Array.Resize(ref data, unionSize);
            return data;
        }
    }

    /// <summary>
    /// NET_DVR_TIME: date and time as six 32-bit fields.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct DvrTime
    {
        /// <summary>
        /// Six 4-byte ints with no padding, 24 bytes in all.
        /// </summary>
        public int Year;
        public int Month;
        public int Day;
        public int Hour;
        public int Minute;
        public int Second;

        public DateTime AsDateTime
        {
            // The DateTime constructor throws ArgumentOutOfRangeException for fields it cannot
            // represent, such as a zeroed struct with Year 0 and Month 0, so read this only for
            // times known to be valid.
            get { return new DateTime(Year, Month, Day, Hour, Minute, Second); }
        }

        /// <summary>
        /// Copies the calendar fields only; milliseconds and DateTime.Kind are not kept, so a round
        /// trip through AsDateTime drops them.
        /// </summary>
        public void Set(DateTime time)
        {
            Year = time.Year;
            Month = time.Month;
            Day = time.Day;
            Hour = time.Hour;
            Minute = time.Minute;
            Second = time.Second;
        }
    }

    /// <summary>
    /// NET_DVR_TIME_EX: compact date and time (16-bit year, bytes for the rest).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_TIME_EX
    {
        /// <summary>
        /// Year is 16 bits and the rest one byte each; with the trailing reserved byte the struct
        /// is 8 bytes.
        /// </summary>
        public ushort Year;
        public byte Month;
        public byte Day;
        public byte Hour;
        public byte Minute;
        public byte Second;
        private byte Res;

        public bool IsValidDateTime
        {
            get
            {
                // The && order matters: Year and Month are range-checked before
                // DateTime.DaysInMonth is called, because that call throws for a year outside 1 to
                // 9999 or a month outside 1 to 12. For example, Year 2023, Month 2, Day 29 fails
                // because DaysInMonth(2023, 2) is 28. Hour, Minute and Second are unsigned bytes,
                // so only upper bounds are needed.
                return Year >= 1 && Year <= 9999 && Month >= 1 && Month <= 12 && Day >= 1 && Day <= DateTime.DaysInMonth(Year, Month)
                    && Hour < 24 && Minute < 60 && Second < 60;
            }
        }

        public DateTime AsDateTime
        {
            // Throws like DvrTime.AsDateTime on invalid fields; test IsValidDateTime first.
            get { return new DateTime(Year, Month, Day, Hour, Minute, Second); }
        }
    }

    /// <summary>
    /// SYSTEMTIME as the single-thread decoder reports it.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct STD_SYSTEMTIME
    {
        /// <summary>
        /// Eight 16-bit fields in Win32 SYSTEMTIME order, 16 bytes; DayOfWeek sits between Month
        /// and Day, and in that layout 0 means Sunday.
        /// </summary>
        public ushort Year;
        public ushort Month;
        public ushort DayOfWeek;
        public ushort Day;
        public ushort Hour;
        public ushort Minute;
        public ushort Second;
        public ushort Milliseconds;
    }

    /// <summary>
    /// Both parts are inline fixed-width fields, 144 bytes in all: 16 ANSI bytes of IPv4 text, then
    /// 128 raw bytes, with no pointer involved.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_IPADDR
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string IpAddress;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] IPv6;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_SCHEDTIME
    {
        /// <summary>
        /// One period as start and stop hour and minute, 4 bytes.
        /// </summary>
        public byte StartHour;
        public byte StartMin;
        public byte StopHour;
        public byte StopMin;
    }

    /// <summary>
    /// Alarm schedule: 7 days of 8 periods, day-major.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SCHEDULETIME_V40
    {
        /// <summary>
        /// Day-major: period p of day d is at index d * MAX_TIMESEGMENT_V30 + p; with the 7 days of
        /// 8 periods named above, day 2, period 3 is index 2 * 8 + 3 = 19.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DAYS * HikvisionInterop.MAX_TIMESEGMENT_V30)]
        public NET_DVR_SCHEDTIME[] AlarmTime;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_HANDLEEXCEPTION_V30
    {
        public uint HandleType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_ALARMOUT_V30)]
        public byte[] RelAlarmOut;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct HANDLEEXCEPTION_V40
    {
        public uint HandleType;
        public uint MaxRelAlarmOutChanNum;
        public uint RelAlarmOutChanNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public uint[] RelAlarmOut;
        /// <summary>
        /// Private fields still take part in marshaling under sequential layout, so this reserved
        /// block keeps the struct at its native size; removing it would make Marshal.SizeOf and the
        /// SDK disagree.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        private byte[] Res;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_DESC_NODE
    {
        public int Value;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.DESC_LEN)]
        public string Description;
        public uint Rel;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_ABILITY_LIST
    {
        public uint AbilityType;
        public uint NodeNumber;
        /// <summary>
        /// After marshaling the array always has MAX_NODE_NUM elements; NodeNumber is a separate
        /// field that the marshaler does not use to size it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_NODE_NUM)]
        public NET_DVR_DESC_NODE[] DescriptionNode;
        public int Resolution;
        public int RelateResolution;
    }

    /// <summary>
    /// Unlike most types here this is a class, so assignments share one instance, and the Get and
    /// Set pairs below read and write the public fields directly. Layout: four bytes, VideoBitrate
    /// at 4, VideoFrameRate at 8, the ushort at 12, bytes at 14 to 17, then 10 reserved bytes, 28
    /// in all.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public class NET_DVR_COMPRESSION_INFO_V30 : INET_DVR_COMPRESSION_INFO
    {
        public byte StreamType;
        public byte Resolution;
        public byte BitrateType;
        public byte PicQuality;
        public uint VideoBitrate;
        public uint VideoFrameRate;
        public ushort IntervalFrameI;
        public byte IntervalBPFrame;
        /// <summary>
        /// Reserved byte after IntervalBPFrame keeps VideoEncType at offset 16.
        /// </summary>
        private byte Res1;
        public byte VideoEncType;
        public byte AudioEncType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        private byte[] Res;

        public byte GetStreamType() { return StreamType; }
        public void SetStreamType(byte value) { StreamType = value; }
        public byte GetResolution() { return Resolution; }
        public void SetResolution(byte value) { Resolution = value; }
        public byte GetBitrateType() { return BitrateType; }
        public void SetBitrateType(byte value) { BitrateType = value; }
        public byte GetPicQuality() { return PicQuality; }
        public void SetPicQuality(byte value) { PicQuality = value; }
        public uint GetVideoBitrate() { return VideoBitrate; }
        public void SetVideoBitrate(uint value) { VideoBitrate = value; }
        public uint GetVideoFrameRate() { return VideoFrameRate; }
        public void SetVideoFrameRate(uint value) { VideoFrameRate = value; }
        public byte GetIntervalBPFrame() { return IntervalBPFrame; }
        public void SetIntervalBPFrame(byte value) { IntervalBPFrame = value; }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_ETHERNET_V30
    {
        /// <summary>
        /// Each address is a whole 144-byte NET_DVR_IPADDR embedded inline.
        /// </summary>
        public NET_DVR_IPADDR DVRIP;
        public NET_DVR_IPADDR DVRIPMask;
        public uint NetInterface;
        public ushort DVRPort;
        public ushort MTU;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_MACADDR_LEN)]
        public byte[] MACAddr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_IPDEVINFO
    {
        /// <summary>
        /// Enable is a 4-byte int here, so UserName starts at offset 4.
        /// </summary>
        public int Enable;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string UserName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.PASSWORD_LEN)]
        public string Password;
        public NET_DVR_IPADDR IpAddress;
        public ushort Port;
        public byte IpCameraType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        private byte[] Res;
    }

    /// <summary>
    /// One IP camera (or encoder) slot of the recorder. IpcValue names the device kind
    /// (HikDeviceType), LinkMode the transport (0 TCP, above 0 UDP), POEPort the PoE port it sits on.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_IPDEVINFO_V31
    {
        /// <summary>
        /// Four single-byte fields at the front, so UserName also starts at offset 4.
        /// </summary>
        public byte Enable;
        public byte ProtocolType;
        public byte EnableQuickAdd;
        public byte IpcValue;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string UserName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.PASSWORD_LEN)]
        public string Password;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_DOMAIN_NAME)]
        public string Domain;
        public NET_DVR_IPADDR IpAddress;
        public ushort Port;
        public byte LinkMode;
        public byte POEPort;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private byte[] Res;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_NFSPARA
    {
        /// <summary>
        /// Same 16-byte IPv4 text width as NET_DVR_IPADDR.IpAddress, but without the 128 extra
        /// bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string NfsHostIpAddress;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_PATHNAME_LEN)]
        public string NfsDirectory;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_SINGLE_NET_DISK_INFO
    {
        /// <summary>
        /// Res1 pads NetDiskType to 4 bytes so NetDiskAddr starts at offset 4; NET_DVR_IPADDR holds
        /// only byte-sized data, so the marshaler adds no padding of its own there.
        /// </summary>
        public byte NetDiskType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] Res1;
        public NET_DVR_IPADDR NetDiskAddr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_PATHNAME_LEN)]
        public string PathDirectory;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]
        private byte[] Res2;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_PTZ_PROTOCOL
    {
        public uint type;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.DESC_LEN)]
        public string Description;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_ARRAY_INFO
    {
        public ushort ArrayID;
        public byte ArrayStatus;
        public byte RaidType;
        /// <summary>
        /// The name is kept as NAME_LEN raw bytes, not a string; decode it up to the first NUL.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.NAME_LEN)]
        public byte[] ArrayName;
        public uint ArrayCapacity;
        public uint FreeSpace;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.SUPPORT_PD_NUM)]
        public ushort[] PhysicalDiskID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        private byte[] Res;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_VD_INFO
    {
        public ushort VDSlot;
        public byte Status;
        public byte RaidType;
        public ushort ArrayID;
        /// <summary>
        /// Res1 fills offsets 6 and 7 so VDName starts at offset 8.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.NAME_LEN)]
        public byte[] VDName;
        public uint Capacity;
        public uint FreeSpace;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        private byte[] Res2;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_PHY_DISK_INFO
    {
        public ushort PhySlot;
        public byte Type;
        public byte Status;
        /// <summary>
        /// Model occupies offsets 4 to 43, so Capacity follows at 44 with no padding.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] Model;
        public uint Capacity;
        public ushort HomeArrayID;
        public byte RaidType;
        public byte DiskUsed;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        private byte[] Res;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_WIFI_WEP
    {
        /// <summary>
        /// The four ints put KeyInfo at offset 16. KeyInfo holds WIFI_WEP_MAX_KEY_COUNT slots of
        /// WIFI_WEP_MAX_KEY_LENGTH bytes each, back to back.
        /// </summary>
        public int Authentication;
        public int KeyLength;
        public int KeyType;
        public int KeyIndex;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionMvHardDriveInterop.WIFI_WEP_MAX_KEY_COUNT * HikvisionMvHardDriveInterop.WIFI_WEP_MAX_KEY_LENGTH)]
        public byte[] KeyInfo;

        /// <summary>
        /// Decodes slot index, the WIFI_WEP_MAX_KEY_LENGTH bytes starting at index *
        /// WIFI_WEP_MAX_KEY_LENGTH, as ASCII. A null array, as in a default struct, gives an empty
        /// string. An index outside 0 to WIFI_WEP_MAX_KEY_COUNT - 1 makes GetString throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string GetKeyInfo(int index)
        {
            if (KeyInfo == null)
                return string.Empty;
            string key = System.Text.Encoding.ASCII.GetString(KeyInfo, index * HikvisionMvHardDriveInterop.WIFI_WEP_MAX_KEY_LENGTH, HikvisionMvHardDriveInterop.WIFI_WEP_MAX_KEY_LENGTH);
            // Only trailing NULs go; a NUL inside the slot stays in the result.
            return key.TrimEnd('\0');
        }

        /// <summary>
        /// Overwrites one slot and leaves the others as they are. Because this is a struct, an
        /// array created here for a null KeyInfo belongs only to the instance the call is made on.
        /// An existing array is shared by every copy of the struct, so its writes are seen through
        /// all of them.
        /// </summary>
        public void SetKeyInfo(int index, string key)
        {
            if (KeyInfo == null)
                KeyInfo = new byte[HikvisionMvHardDriveInterop.WIFI_WEP_MAX_KEY_COUNT * HikvisionMvHardDriveInterop.WIFI_WEP_MAX_KEY_LENGTH];
            int offset = index * HikvisionMvHardDriveInterop.WIFI_WEP_MAX_KEY_LENGTH;
            // Clearing the whole slot first removes the tail of any longer old key, so a short new
            // key still ends in NULs.
            Array.Clear(KeyInfo, offset, HikvisionMvHardDriveInterop.WIFI_WEP_MAX_KEY_LENGTH);
            // Null counts as empty, leaving the slot all zero; characters outside ASCII become
            // '?'.
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(key ?? string.Empty);
            // At most WIFI_WEP_MAX_KEY_LENGTH - 1 bytes are copied, so the slot's last byte stays
            // zero from the clear and the key is always NUL-terminated; longer keys are cut.
            Array.Copy(bytes, 0, KeyInfo, offset, Math.Min(bytes.Length, HikvisionMvHardDriveInterop.WIFI_WEP_MAX_KEY_LENGTH - 1));
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_WIFI_WPA_PSK
    {
        public int EncryptMode;
        /// <summary>
        /// One more than the key length, so the extra character can hold the terminating NUL.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionMvHardDriveInterop.WIFI_WPA_PSK_MAX_KEY_LENGTH + 1)]
        public string KeyInfo;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_WIFIETHERNET
    {
        public NET_DVR_IPADDR IpAddr;
        public NET_DVR_IPADDR IpMask;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_MACADDR_LEN)]
        public byte[] MACAddr;
        /// <summary>
        /// EnableDhcp and Res take two bytes before GatewayIpAddr; NET_DVR_IPADDR contains only
        /// byte-sized data, so no padding is inserted around them.
        /// </summary>
        public byte EnableDhcp;
        private byte Res;
        public NET_DVR_IPADDR GatewayIpAddr;
        public NET_DVR_IPADDR FirstDns;
        public NET_DVR_IPADDR SecondDns;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_WIFI_PARA
    {
        /// <summary>
        /// 33 ANSI bytes give 32 characters plus a NUL; the marshaler then inserts 3 padding bytes
        /// so the int WifiMode starts at offset 36.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string SSID;
        public int WifiMode;
        public int SecurityType;
        /// <summary>
        /// Both security blocks are laid out every time, one after the other, regardless of
        /// SecurityType.
        /// </summary>
        public NET_DVR_WIFI_WEP SecurityWep;
        public NET_DVR_WIFI_WPA_PSK SecurityWpaPsk;
        public NET_DVR_WIFIETHERNET WifiEtherNet;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_WIFI_CFG_EX
    {
        /// <summary>
        /// Same leading layout as NET_DVR_WIFI_PARA, including the padding to offset 36, but
        /// without WifiEtherNet.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string SSID;
        public int WifiMode;
        public int SecurityType;
        public NET_DVR_WIFI_WEP SecurityWep;
        public NET_DVR_WIFI_WPA_PSK SecurityWpaPsk;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_ZONEANDDST : INET_DVR_ZONEANDDST
    {
        /// <summary>
        /// Size comes first, followed by ZoneIndexValue; Res1 fills offsets 8 to 19 so
        /// EnableDstValue sits at offset 20.
        /// </summary>
        public uint Size;
        public uint ZoneIndexValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        private byte[] Res1;
        public uint EnableDstValue;
        public byte DstBiasValue;
        public byte AutoDstAdjustValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res2;
        public NET_DVR_TIMEPOINT BeginPoint;
        public NET_DVR_TIMEPOINT EndPoint;

        /// <summary>
        /// These properties expose the raw fields so this struct and NET_DVR_ZONEANDDSTEX can be
        /// handled alike. Through an INET_DVR_ZONEANDDST reference the struct is boxed, so setters
        /// change the boxed copy, not the variable it came from; cast back and assign to keep the
        /// changes.
        /// </summary>
        public uint ZoneIndex { get { return ZoneIndexValue; } set { ZoneIndexValue = value; } }
        public uint EnableDst { get { return EnableDstValue; } set { EnableDstValue = value; } }
        public byte DstBias { get { return DstBiasValue; } set { DstBiasValue = value; } }
        public byte AutoDstAdjust { get { return AutoDstAdjustValue; } set { AutoDstAdjustValue = value; } }
        public NET_DVR_TIMEPOINT DstStartDateTime { get { return BeginPoint; } set { BeginPoint = value; } }
        /// <summary>
        /// The setter writes into BeginPoint in place, which a struct's own member may do. A caller
        /// writing x.DstStartDateTime.Month would only reach a returned copy, which the compiler
        /// rejects.
        /// </summary>
        public uint DstStartMonth { get { return BeginPoint.Month; } set { BeginPoint.Month = value; } }
        public uint DstStartWeek { get { return BeginPoint.Week; } set { BeginPoint.Week = value; } }
        public uint DstStartDay { get { return BeginPoint.Day; } set { BeginPoint.Day = value; } }
        public uint DstStartHour { get { return BeginPoint.Hour; } set { BeginPoint.Hour = value; } }
        public uint DstStartMinute { get { return BeginPoint.Minute; } set { BeginPoint.Minute = value; } }
        public NET_DVR_TIMEPOINT DstEndDateTime { get { return EndPoint; } set { EndPoint = value; } }
        public uint DstEndMonth { get { return EndPoint.Month; } set { EndPoint.Month = value; } }
        public uint DstEndWeek { get { return EndPoint.Week; } set { EndPoint.Week = value; } }
        public uint DstEndDay { get { return EndPoint.Day; } set { EndPoint.Day = value; } }
        public uint DstEndHour { get { return EndPoint.Hour; } set { EndPoint.Hour = value; } }
        public uint DstEndMinute { get { return EndPoint.Minute; } set { EndPoint.Minute = value; } }
    }

    /// <summary>
    /// Time zone and DST as carried inside the display configuration of the R-series recorders.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_ZONEANDDSTEX : INET_DVR_ZONEANDDST
    {
        /// <summary>
        /// Same members as NET_DVR_ZONEANDDST without Size and Res1, so EnableDstValue sits at
        /// offset 4 instead of 20, and one type's bytes cannot be read as the other.
        /// </summary>
        public uint ZoneIndexValue;
        public uint EnableDstValue;
        public byte DstBiasValue;
        public byte AutoDstAdjustValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res;
        public NET_DVR_TIMEPOINT BeginPoint;
        public NET_DVR_TIMEPOINT EndPoint;

        public uint ZoneIndex { get { return ZoneIndexValue; } set { ZoneIndexValue = value; } }
        public uint EnableDst { get { return EnableDstValue; } set { EnableDstValue = value; } }
        public byte DstBias { get { return DstBiasValue; } set { DstBiasValue = value; } }
        public byte AutoDstAdjust { get { return AutoDstAdjustValue; } set { AutoDstAdjustValue = value; } }
        public NET_DVR_TIMEPOINT DstStartDateTime { get { return BeginPoint; } set { BeginPoint = value; } }
        public uint DstStartMonth { get { return BeginPoint.Month; } set { BeginPoint.Month = value; } }
        public uint DstStartWeek { get { return BeginPoint.Week; } set { BeginPoint.Week = value; } }
        public uint DstStartDay { get { return BeginPoint.Day; } set { BeginPoint.Day = value; } }
        public uint DstStartHour { get { return BeginPoint.Hour; } set { BeginPoint.Hour = value; } }
        public uint DstStartMinute { get { return BeginPoint.Minute; } set { BeginPoint.Minute = value; } }
        public NET_DVR_TIMEPOINT DstEndDateTime { get { return EndPoint; } set { EndPoint = value; } }
        public uint DstEndMonth { get { return EndPoint.Month; } set { EndPoint.Month = value; } }
        public uint DstEndWeek { get { return EndPoint.Week; } set { EndPoint.Week = value; } }
        public uint DstEndDay { get { return EndPoint.Day; } set { EndPoint.Day = value; } }
        public uint DstEndHour { get { return EndPoint.Hour; } set { EndPoint.Hour = value; } }
        public uint DstEndMinute { get { return EndPoint.Minute; } set { EndPoint.Minute = value; } }
    }

    /// <summary>
    /// Holiday dates: one of the modes A (month/day), B (month/week/weekday), C (full dates),
    /// chosen by NET_DVR_HOLIDAY_PARAM.DateMode, over 8 shared bytes.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_HOLIDATE_UNION
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Data;

        /// <summary>
        /// Each Init method decodes the 8 bytes through SdkUnion.Read, so any mode can be read at
        /// any time, but only the mode matching DateMode gives meaningful values. A null Data, as
        /// in a default struct, gives an all-zero mode.
        /// </summary>
        public NET_DVR_HOLIDATE_MODEA InitModeA() { return SdkUnion.Read<NET_DVR_HOLIDATE_MODEA>(Data); }
        public NET_DVR_HOLIDATE_MODEB InitModeB() { return SdkUnion.Read<NET_DVR_HOLIDATE_MODEB>(Data); }
        public NET_DVR_HOLIDATE_MODEC InitModeC() { return SdkUnion.Read<NET_DVR_HOLIDATE_MODEC>(Data); }
        /// <summary>
        /// Each Set replaces Data with a new 8-byte array holding the mode followed by zeros, so
        /// what the previous mode wrote is gone and the length matches the SizeConst of 8.
        /// </summary>
        public void SetHolidayModeA(NET_DVR_HOLIDATE_MODEA mode) { Data = SdkUnion.Write(mode, 8); }
        public void SetHolidayModeB(NET_DVR_HOLIDATE_MODEB mode) { Data = SdkUnion.Write(mode, 8); }
        public void SetHolidayModeC(NET_DVR_HOLIDATE_MODEC mode) { Data = SdkUnion.Write(mode, 8); }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_HOLIDAY_PARAM
    {
        public byte Enable;
        /// <summary>
        /// Selects which of the UHolidays modes is in use; keep it consistent with the
        /// SetHolidayMode call that filled the union.
        /// </summary>
        public byte DateMode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res1;
        /// <summary>
        /// With Enable, DateMode and the two reserved bytes before it, the 8-byte union starts at
        /// offset 4.
        /// </summary>
        public NET_DVR_HOLIDATE_UNION UHolidays;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string HolidayName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        private byte[] Res2;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_WORKING_DEVICE_INFO
    {
        public NET_DVR_IPADDR struIP;
        public byte LinkStatus;
        public byte WorkStatus;
        public byte BackupStatus;
        public byte SyncProgress;
        public byte Monitored;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] Res1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string DeviceTypeName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        private byte[] Res2;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public class NET_DVR_REDUNDANT_DEVICE_INFO
    {
        /// <summary>
        /// A class, which SdkUnion.Read can still build because it has a parameterless constructor.
        /// CommandPort follows the 144-byte address at offset 144.
        /// </summary>
        public NET_DVR_IPADDR struIP;
        public ushort CommandPort;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 62)]
        private byte[] Res;
    }

    /// <summary>
    /// Working or redundant device of a hot-spare group, over 208 shared bytes.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_NPO_DEV_INFO_UNION
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 208)]
        public byte[] Data;

        /// <summary>
        /// Both views decode the same 208 bytes, so choose the one matching the device's role; this
        /// union has no writers.
        /// </summary>
        public NET_DVR_WORKING_DEVICE_INFO InitWorkingDeviceInfo() { return SdkUnion.Read<NET_DVR_WORKING_DEVICE_INFO>(Data); }
        public NET_DVR_REDUNDANT_DEVICE_INFO InitRedundantDeviceInfo() { return SdkUnion.Read<NET_DVR_REDUNDANT_DEVICE_INFO>(Data); }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_ADD_PARAM
    {
        public NET_DVR_IPADDR DevIP;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.PASSWORD_LEN)]
        public string DevPassword;
        public byte AddType;
        public byte DisableBackup;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 46)]
        private byte[] Res;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_DEL_PARAM
    {
        public NET_DVR_IPADDR DeleteIP;
        public byte DelType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 63)]
        private byte[] Res;
    }

    /// <summary>
    /// Parameter of a hot-spare add or delete operation, over 224 shared bytes.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_NPO_PARAM_UNION
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 224)]
        public byte[] Data;

        /// <summary>
        /// Each get decodes the bytes afresh and returns a copy, so changing a field of it does not
        /// touch Data. To change one field, read the value, change it and assign it back; that
        /// re-encodes all 224 bytes and discards the other view.
        /// </summary>
        public NET_DVR_ADD_PARAM DvrAddParam
        {
            get { return SdkUnion.Read<NET_DVR_ADD_PARAM>(Data); }
            set { Data = SdkUnion.Write(value, 224); }
        }

        public NET_DVR_DEL_PARAM DvrDeleteParam
        {
            get { return SdkUnion.Read<NET_DVR_DEL_PARAM>(Data); }
            set { Data = SdkUnion.Write(value, 224); }
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_SEARCH_ALARM_RESULT
    {
        public int AlarmInputNumber;
        public uint PreDuration;
        public uint PostDuration;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string EventName;
    }

    /// <summary>
    /// Event-search result detail: the alarm input result, or (motion/VCA) the recorded channel.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct UNION_SEARCH_EVENT_RET
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.SEARCH_EVENT_INFO_LEN)]
        public byte[] Data;

        public NET_DVR_SEARCH_ALARM_RESULT AlarmResults
        {
            get { return SdkUnion.Read<NET_DVR_SEARCH_ALARM_RESULT>(Data); }
        }

        public int RecordedChannel
        {
            // Reads the first four bytes as an Int32 in the machine's byte order. These are the
            // same bytes AlarmResults.AlarmInputNumber comes from, so the two always agree. Null
            // Data gives 0 instead of an exception.
            get { return Data == null ? 0 : BitConverter.ToInt32(Data, 0); }
        }
    }

    /// <summary>
    /// Alarm detail of NET_DVR_ALARMINFO_FIXED_HEADER, over 116 shared bytes: the sensor input,
    /// or the channel, or the hard disk the alarm is about.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct UStructAlarm
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 116)]
        public byte[] Data;

        public SensorAlarm AlarmSensorIO
        {
            get { return SdkUnion.Read<SensorAlarm>(Data); }
        }

        /// <summary>
        /// AlarmChannel and AlarmHardDiskNumber read the same first four bytes and always return
        /// the same number; which name applies depends on the alarm type of the message.
        /// </summary>
        public int AlarmChannel
        {
            get { return Data == null ? 0 : BitConverter.ToInt32(Data, 0); }
        }

        public int AlarmHardDiskNumber
        {
            get { return Data == null ? 0 : BitConverter.ToInt32(Data, 0); }
        }
    }

    /// <summary>
    /// People-counting time of NET_DVR_PDC_ALARM_INFO: a single frame's relative time or a
    /// static period, over 64 shared bytes.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct UnionStatModePdcParam
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Data;

        /// <summary>
        /// Both views decode the same 64 bytes, and each get marshals anew, so keep the result when
        /// reading several fields.
        /// </summary>
        public SingleFramePdcTime FrameTime
        {
            get { return SdkUnion.Read<SingleFramePdcTime>(Data); }
        }

        public StaticPdcTime StaticTime
        {
            get { return SdkUnion.Read<StaticPdcTime>(Data); }
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_GET_STREAM_UNION
    {
        /// <summary>
        /// 492 raw bytes with no typed view here; SdkUnion.Read can decode them as whatever
        /// structure applies.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 492)]
        public byte[] Data;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct ConnectParamUnion
    {
        /// <summary>
        /// 64 raw bytes, likewise without a typed view.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Data;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_EVENT_UNION
    {
        /// <summary>
        /// 23 uints, 92 bytes, kept opaque; the uint elements give the block 4-byte alignment.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 23)]
        public uint[] Len;
    }

    /// <summary>
    /// Flag values with one bit each, so several combine with | and are tested with &amp;.
    /// VCA_LEFT_TAKE has its own bit, apart from VCA_LEFT and VCA_TAKE.
    /// </summary>
    public enum VCA_EVENT_TYPE : uint
    {
        VCA_TRAVERSE_PLANE = 0x1,
        VCA_ENTER_AREA = 0x2,
        VCA_EXIT_AREA = 0x4,
        VCA_INTRUSION = 0x8,
        VCA_LOITER = 0x10,
        VCA_LEFT_TAKE = 0x20,
        VCA_PARKING = 0x40,
        VCA_RUN = 0x80,
        VCA_HIGH_DENSITY = 0x100,
        VCA_LEFT = 0x1000,
        VCA_TAKE = 0x2000,
    }

    /// <summary>
    /// Sequential codes rather than flags. For 0 to 8, 1 &lt;&lt; value equals the VCA_EVENT_TYPE
    /// flag of the same name: EVENT_RUN 7 gives 0x80. That relation does not carry to EVENT_LEFT
    /// and EVENT_TAKE, so match those by name. Codes 9 to 12 have no name here and print as
    /// numbers.
    /// </summary>
    public enum VCA_BEHAVIOR_MINOR_TYPE : ushort
    {
        EVENT_TRAVERSE_PLANE = 0,
        EVENT_ENTER_AREA = 1,
        EVENT_EXIT_AREA = 2,
        EVENT_INTRUSION = 3,
        EVENT_LOITER = 4,
        EVENT_LEFT_TAKE = 5,
        EVENT_PARKING = 6,
        EVENT_RUN = 7,
        EVENT_HIGH_DENSITY = 8,
        EVENT_LEFT = 13,
        EVENT_TAKE = 14,
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_RULE_INFO
    {
        public byte RuleID;
        private byte Res;
        public ushort EventTypeEx;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.NAME_LEN)]
        public byte[] RuleName;
        /// <summary>
        /// The enum's uint base type makes this a 4-byte field on the native side.
        /// </summary>
        public VCA_EVENT_TYPE EventType;
        public NET_VCA_EVENT_UNION EventParam;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_ONE_RULE
    {
        public byte Active;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        private byte[] Res;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.NAME_LEN)]
        public byte[] RuleName;
        public VCA_EVENT_TYPE EventType;
        public NET_VCA_EVENT_UNION EventParam;
        /// <summary>
        /// Day-major like SCHEDULETIME_V40, but with MAX_TIMESEGMENT periods per day: period p of
        /// day d is at index d * MAX_TIMESEGMENT + p.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DAYS * HikvisionInterop.MAX_TIMESEGMENT)]
        public NET_DVR_SCHEDTIME[] AlarmTime;
        public NET_DVR_HANDLEEXCEPTION_V30 HandleType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] RelRecordChan;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct KalatelTextSearchParam
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string KeyWords;
        /// <summary>
        /// MatchCase sits at offset 128 after the 128 keyword bytes, and with 124 reserved bytes
        /// the struct is 256 bytes.
        /// </summary>
        public int MatchCase;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 124)]
        private byte[] Res;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct WelbevelTextSearchParam
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string KeyWords;
        /// <summary>
        /// Same 256-byte layout as KalatelTextSearchParam.
        /// </summary>
        public int MatchCase;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 124)]
        private byte[] Res;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct TEXT_KALATEL_PROTOCOL
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string TextKeyWords;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_ACC_EVENT
    {
        public byte EnableEventTrigger;
        /// <summary>
        /// I1 marshals the bool as one byte, with nonzero read as true, instead of the default
        /// 4-byte Win32 BOOL; this keeps the struct at 4 bytes with the reserved pair.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool FaultLedModeEnabled;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_MV_AUDIO_INPUT_CFG
    {
        public byte Valid;
        public byte AudioRecord;
        /// <summary>
        /// Signed 16-bit level at offset 2, right after the two byte flags.
        /// </summary>
        public short AudioLevel;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string AudioName;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_SINGLE_CHAN_OFFSET
    {
        public uint dwStartOffset;
        public uint dwEndOffset;
    }

    /// <summary>
    /// Storage mode of the recorder's disks (NET_DVR_DEVICECFG_V40.StorageMode), in the order of
    /// the storage mode list of the HDD screen.
    /// </summary>
    public enum StorageMode
    {
        /// <summary>
        /// The numbers are the values of the device field, so reordering or renumbering members
        /// changes their meaning.
        /// </summary>
        Group = 0,
        Quota = 1,
        Dual = 2,
    }

    /// <summary>
    /// NET_DVR_DEVICEINFO: what the first-generation login reports about the recorder.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct DeviceInfo
    {
        /// <summary>
        /// 48 raw serial bytes; decode them as text up to the first NUL. The six counts follow, 54
        /// bytes in all.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public byte[] SerialNumber;
        public byte AlarmInputs;
        public byte AlarmOutputs;
        public byte DiskCount;
        public byte DvrType;
        public byte AnalogChannels;
        public byte AnalogChannelStartIndex;
    }

    /// <summary>
    /// NET_DVR_DEVICEINFO_V30: what the login reports about the recorder (channel counts and
    /// start indexes, alarm I/O counts, serial number).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct DeviceInfo_V30
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public byte[] SerialNumber;
        public byte AlarmInputs;
        public byte AlarmOutputs;
        public byte DiskCount;
        public byte DvrType;
        public byte AnalogChannels;
        public byte AnalogChannelStartIndex;
        public byte AudioChannels;
        public byte IpChannels;
        public byte VStreamChannels;
        public byte MainProto;
        public byte SubProto;
        public byte Support;
        public byte Support1;
        public byte Support2;
        /// <summary>
        /// Offset 62, which is already 2-byte aligned after 48 serial bytes and 14 single bytes, so
        /// no padding comes first. The fields end at 79 bytes, and the struct is padded to 80.
        /// </summary>
        public ushort DeviceType;
        public byte Support3;
        public byte MultiStreamProto;
        public byte StartIpChannel;
        public byte StartDTalkChannel;
        public byte HighIpChannels;
        public byte Support4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        private byte[] Res;
    }

    /// <summary>
    /// NET_DVR_ALARMER: the device an alarm message comes from.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_ALARMER
    {
        /// <summary>
        /// The eight single-byte flags fill offsets 0 to 7, so UserId is 4-byte aligned at offset 8
        /// with no padding.
        /// </summary>
        public byte UserIdValid;
        public byte SerialValid;
        public byte VersionValid;
        public byte DeviceNameValid;
        public byte MacAddressValid;
        public byte LinkPortValid;
        public byte DeviceIpValid;
        public byte SocketIpValid;
        public int UserId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 48)]
        public string SerialNumber;
        public uint DeviceVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string DeviceName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
        public string MacAddress;
        public ushort LinkPort;
        /// <summary>
        /// Char arrays, not strings; with CharSet.Ansi each element is one native byte. Trim at the
        /// first NUL to get the address text.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public char[] DeviceIpAddress;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public char[] SocketIpAddress;
        public byte IpProtocol;
        public byte StartIPChan;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        private byte[] Res;
    }

    /// <summary>
    /// NET_DVR_CLIENTINFO: what a live view asks for (channel, link mode, window, multicast group).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct ClientInfo
    {
        /// <summary>
        /// WindowHandle and the string are pointer-sized, so the struct is 16 bytes in a 32-bit
        /// process and 24 in a 64-bit one.
        /// </summary>
        public int Channel;
        public int LinkMode;
        public IntPtr WindowHandle;
        /// <summary>
        /// Marshaled as a pointer to an ANSI copy that the marshaler allocates for the call; a null
        /// string passes a null pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.LPStr)]
        public string MulticastIpAddress;
    }

    /// <summary>
    /// Win32 RECT (left, top, right, bottom) for the player's display region.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct Rect
    {
        /// <summary>
        /// Win32 convention: Right and Bottom lie just past the region, so width is Right - Left,
        /// and new Rect(0, 0, 640, 480) covers 640 by 480 pixels.
        /// </summary>
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public Rect(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }
    }

    /// <summary>
    /// NET_DVR_FINDDATA_V30: one recording found by a file search.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_FINDDATA_V30
    {
        /// <summary>
        /// 100 chars; the file name runs up to the first NUL.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public char[] FileName;
        /// <summary>
        /// Both times are 24-byte DvrTime values inline; their AsDateTime throws on zeroed fields.
        /// </summary>
        public DvrTime StartTime;
        public DvrTime StopTime;
        public uint FileSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] CardNum;
        public byte FileLocked;
        public byte FileType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res;
    }

    /// <summary>
    /// PACKET_INFO_EX: one packet the player's file splitter hands out, with its wall-clock time.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct PACKET_INFO_EX
    {
        /// <summary>
        /// FrameType is 2 bytes, so the marshaler inserts 2 padding bytes and TimeStamp sits at
        /// offset 4.
        /// </summary>
        public short FrameType;
        public uint TimeStamp;
        public int Year;
        public int Month;
        public int Day;
        public int Hour;
        public int Minute;
        public int Second;
        public uint TimeStampHigh;
        public uint FrameNumber;
        public uint FrameRate;
        public ushort Width;
        public ushort Height;
        public uint Flag;
        public uint dwFilePos;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public uint[] Reserved;
        /// <summary>
        /// Native pointer to the packet bytes; copy PacketSize bytes from it with Marshal.Copy to
        /// get the data. Being pointer-sized, it puts PacketSize at offset 88 in a 64-bit process
        /// (84 in 32-bit), and the whole struct is 96 (92) bytes.
        /// </summary>
        public IntPtr PacketBuffer;
        public uint PacketSize;
        public uint PacketBufferSize;
    }
}
