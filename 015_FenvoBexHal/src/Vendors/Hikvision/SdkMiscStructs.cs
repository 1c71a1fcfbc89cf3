/*
 * Declares the fixed native layouts that settings, status, search and alarm data take when they
 * are exchanged with the Hikvision SDK, each as a sequentially laid out struct (one class).
 * Fixed-length text uses ByValTStr and fixed-length arrays use ByValArray, so every field keeps
 * the byte offset the native side expects. Two of the types are byte-array unions filled and read
 * through SdkUnion, and NET_DVR_SEARCH_EVENT_PARAM must have InitSearchEventParam called before
 * marshaling. A few helpers build lookup tables or give indexed access to the fixed arrays; they
 * read or write only the struct's own fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// NET_DVR_NTPPARA: NTP server, port, sync interval, time zone offset.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_NTPPARA
    {
        /// <summary>
        /// ANSI text in a 64-byte slot; ByValTStr keeps one byte for the terminator, so at most 63
        /// characters reach the native side.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string NtpServer;
        /// <summary>
        /// The two ushorts sit at offsets 64 and 66, and the five single bytes that follow fill 68
        /// to 72.
        /// </summary>
        public ushort syncInterval;
        public ushort ntpPort;
        public sbyte timeDifferenceHour;
        public sbyte timeDifferenceMinute;
        public byte enableNtp;
        public byte AllowMultiUpdatePerDay;
        public byte AllowTimeUpdateFromExternal;
        /// <summary>
        /// Eleven reserved bytes bring the struct to 84 bytes (64 + 2 + 2 + 5 + 11), already a
        /// multiple of its 2-byte alignment, so no tail padding is added.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        private byte[] Res;
    }

    /// <summary>
    /// NET_DVR_NETAPPCFG: network applications of a first-generation recorder (DNS, NTP, DDNS).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_NETAPPCFG
    {
        public uint Size;
        /// <summary>
        /// A 16-byte ANSI slot, so the text is cut to 15 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string DNSIp;
        /// <summary>
        /// Embedded inline rather than by pointer; it starts at offset 20 and takes 84 bytes, so
        /// with the 64 reserved bytes the whole struct is 168 bytes.
        /// </summary>
        public NET_DVR_NTPPARA NtpClientParam;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        private byte[] Res;
    }

    /// <summary>
    /// Timelapse (second stream) compression of a channel of the TVR 40 family.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_COMPRESSIONCFG_TIMELAPSE
    {
        public uint Size;
        /// <summary>
        /// UnmanagedType.Struct on a struct field gives the default inline embedding, so the
        /// compression block follows Size directly.
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)]
        public NET_DVR_COMPRESSION_INFO_V30 struTimeLapsePara;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_SHOWSTRING
    {
        public uint size;
        /// <summary>
        /// The same element type as the V30 variant; only the fixed count differs (MAX_STRINGNUM
        /// here, MAX_STRINGNUM_V30 there), so the two layouts must not be swapped.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_STRINGNUM)]
        public NET_DVR_SHOWSTRINGINFO[] stringInfos;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_SHOWSTRING_V30
    {
        public uint size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_STRINGNUM_V30)]
        public NET_DVR_SHOWSTRINGINFO[] stringInfos;
    }

    /// <summary>
    /// NET_DVR_RS232CFG: the recorder's RS-232 port (line settings and work mode).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public class NET_DVR_RS232CFG
    {
        /// <summary>
        /// Declared as a class, so it is a reference type: copies share one instance, and it is
        /// marshaled by reference when passed to a native call.
        /// </summary>
        public uint Size;
        public uint baudRate;
        public byte dataBit;
        public byte stopBit;
        public byte parity;
        public byte flowControl;
        public uint workMode;
        /// <summary>
        /// The PPPoE block is embedded inline after workMode, so its size decides where nothing
        /// else follows.
        /// </summary>
        public NET_DVR_PPPOECFG PPPConfig;
    }

    /// <summary>
    /// NET_DVR_JPEG_CAPTURE_CFG: snapshot size and quality of a channel.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_JPEG_CAPTURE_CFG
    {
        public uint Size;
        /// <summary>
        /// Two 16-bit values at offsets 4 and 6, then 60 reserved bytes, so the marshaled struct is
        /// 68 bytes.
        /// </summary>
        public short CaptureResolution;
        public short CaptureQuality;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        private byte[] Res;
    }

    /// <summary>
    /// VCA detection of a channel: on/off, what to do, when.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_VCA_DETION_CFG
    {
        public uint Size;
        public byte Enable;
        /// <summary>
        /// Three reserved bytes pad the one-byte Enable so that HandleType starts on a 4-byte
        /// boundary at offset 8.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] Res1;
        public NET_DVR_HANDLEEXCEPTION_V30 HandleType;
        /// <summary>
        /// ByValArray is one-dimensional, so the day-by-segment schedule is marshaled as one flat
        /// array of MAX_DAYS times MAX_TIMESEGMENT_V30 entries.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DAYS * HikvisionInterop.MAX_TIMESEGMENT_V30)]
        public NET_DVR_SCHEDTIME[] AlarmTime;
        /// <summary>
        /// One byte per channel, MAX_CHANNUM_V30 of them, whatever number of channels the device
        /// has.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] RelRecordChan;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        private byte[] Res2;
    }

    /// <summary>
    /// UPnP of the recorder: on/off, NAT type, and the external port of each mapped service.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_UPNP_CFG
    {
        public uint Size;
        /// <summary>
        /// A 16-bit EnableUpnp followed by two single bytes keeps MappedNATPort at offset 8; the
        /// struct totals 4 + 2 + 1 + 1 + 24 + 40 = 72 bytes.
        /// </summary>
        public ushort EnableUpnp;
        public byte NatType;
        public byte EnableNat;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public ushort[] MappedNATPort;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        private byte[] Res;

        /// <summary>
        /// Sets the external port the router maps to service index.
        /// </summary>
        public void ManuallyMappedNATPort(int index, ushort externalPort)
        {
            // A fresh struct has a null array; the lazy allocation uses the same 12 slots as
            // SizeConst so that marshaling sees the expected length. An index outside 0 to 11
            // raises IndexOutOfRangeException.
            if (MappedNATPort == null)
                MappedNATPort = new ushort[12];
            // The method changes this struct value, so it has to be called on a variable or field,
            // not on a copy returned by a property or indexer, or the change is lost.
            MappedNATPort[index] = externalPort;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_PROTO_TYPE
    {
        public uint Type;
        /// <summary>
        /// The description is an ANSI slot of DESC_LEN bytes, one of them kept for the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.DESC_LEN)]
        public string Description;
    }

    /// <summary>
    /// The IP camera protocols (makes) the recorder can connect to.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_IPC_PROTO_LIST
    {
        public uint Size;
        public uint ProtocolNumber;
        /// <summary>
        /// Always marshals IPC_PROTOCOL_NUM entries; ProtocolNumber does not change how many are
        /// read or written.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.IPC_PROTOCOL_NUM)]
        public NET_DVR_PROTO_TYPE[] Protocol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        private byte[] Res;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_ALARM_AUDIO_FILE
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string AudioFileName;
        public int AudioFileLength;
        /// <summary>
        /// Marshaled as a single byte rather than the default 4-byte Win32 BOOL, so together with
        /// DeleteAudioFile and the 2 reserved bytes the data after the name stays 8 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool AudioSupportModifying;
        public byte DeleteAudioFile;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res;
    }

    /// <summary>
    /// Alarm sounds of the recorder: the audio output port and the sound files stored on it.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_ALARM_AUDIO_CFG
    {
        public uint Size;
        public uint AudioPlayPort;
        public int NumberOfAudioFile;
        /// <summary>
        /// A fixed MAX_AUDIO_FILE_NUM entries are marshaled; NumberOfAudioFile plays no part in
        /// that.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_AUDIO_FILE_NUM)]
        public NET_DVR_ALARM_AUDIO_FILE[] AudioFile;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_SNMPCFG
    {
        public uint Size;
        public byte Enable;
        public byte Version;
        /// <summary>
        /// The two single bytes before it put ServerPort at offset 6, keeping it 2-byte aligned
        /// without padding.
        /// </summary>
        public ushort ServerPort;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string ReadCommunity;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string WriteCommunity;
        /// <summary>
        /// The trap host is kept as ANSI text of MAX_DOMAIN_NAME bytes, not as a binary address.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_DOMAIN_NAME)]
        public string TrapHostIP;
        public ushort TrapHostPort;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 102)]
        private byte[] Res;
    }

    /// <summary>
    /// What an event search looks for beyond type and time: the alarm inputs, motion channels,
    /// VCA rule, text or alarm-panel parameters, over 300 shared bytes.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_SEARCH_EVENT_PARAM_UNION
    {
        /// <summary>
        /// All the search-parameter variants share this one buffer; whichever setter or property
        /// runs last decides its contents.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.SEARCH_EVENT_INFO_LEN)]
        public byte[] Data;

        /// <summary>
        /// Each setter replaces Data with what SdkUnion.Write returns for the given parameter and
        /// SEARCH_EVENT_INFO_LEN, so data set earlier is overwritten rather than merged.
        /// </summary>
        public void SetAlarmSearchParam(NET_DVR_SEARCH_ALARM_PARAM param) { Data = SdkUnion.Write(param, HikvisionInterop.SEARCH_EVENT_INFO_LEN); }
        public void SetMotionSearchParam(NET_DVR_SEARCH_MOTION_PARAM param) { Data = SdkUnion.Write(param, HikvisionInterop.SEARCH_EVENT_INFO_LEN); }
        public void SetTextSearchParam(NET_DVR_SEARCH_TEXTIN_PARAM param) { Data = SdkUnion.Write(param, HikvisionInterop.SEARCH_EVENT_INFO_LEN); }
        public void SetOhAlarmSearchParam(Search_OHParam_ByValue param) { Data = SdkUnion.Write(param, HikvisionInterop.SEARCH_EVENT_INFO_LEN); }

        /// <summary>
        /// Reading decodes Data again through SdkUnion.Read on every access; a change made to the
        /// returned value does not reach Data until it is assigned back.
        /// </summary>
        public NET_DVR_SEARCH_VCA_PARAM SearchVcaParam
        {
            get { return SdkUnion.Read<NET_DVR_SEARCH_VCA_PARAM>(Data); }
            set { Data = SdkUnion.Write(value, HikvisionInterop.SEARCH_EVENT_INFO_LEN); }
        }

        /// <summary>
        /// Same pattern as SearchVcaParam over the same bytes, so the VCA rule view and the
        /// detection view overlap one another.
        /// </summary>
        public NET_DVR_SEARCH_VCA_DETECT VcaDetect
        {
            get { return SdkUnion.Read<NET_DVR_SEARCH_VCA_DETECT>(Data); }
            set { Data = SdkUnion.Write(value, HikvisionInterop.SEARCH_EVENT_INFO_LEN); }
        }
    }

    /// <summary>
    /// NET_DVR_SEARCH_EVENT_PARAM: an event search (major/minor type, time range, lock state and
    /// the type's own parameters).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_SEARCH_EVENT_PARAM
    {
        public ushort MajorType;
        public ushort MinorType;
        public DvrTime StartTime;
        public DvrTime EndTime;
        public byte LockType;
        public byte EventValue;
        /// <summary>
        /// 130 reserved bytes sit between EventValue and the union.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 130)]
        private byte[] Res;
        public NET_DVR_SEARCH_EVENT_PARAM_UNION UnionSearchEventParam;

        /// <summary>
        /// Gives the reserved bytes and the parameter union their native sizes, so the search
        /// can be marshaled before a parameter is set.
        /// </summary>
        public void InitSearchEventParam()
        {
            // Both arrays get exactly their SizeConst lengths (130 and SEARCH_EVENT_INFO_LEN),
            // which is what the ByValArray fields need in order to marshal.
            Res = new byte[130];
            // Because the union is a struct field, this assignment changes the stored union
            // directly rather than a copy.
            UnionSearchEventParam.Data = new byte[HikvisionInterop.SEARCH_EVENT_INFO_LEN];
        }
    }

    /// <summary>
    /// Automatic archiving of the Netra recorders: on/off, archive types, time window,
    /// interval, overwrite, target disk or NAS share.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_AUTOBACKUP_CFG_V30
    {
        public uint Size;
        public byte Enable;
        public byte DiskType;
        public byte OverWrite;
        /// <summary>
        /// One-byte bool, so Enable, DiskType, OverWrite and this flag fill exactly four bytes and
        /// IntervalTime starts at offset 8.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool IsArchivingSupportedNAS;
        public uint IntervalTime;
        public DvrTime StartTime;
        public DvrTime EndTime;
        /// <summary>
        /// One archive-type byte per channel, MAX_CHANNUM_V30 of them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] ArchiveType;
        public NET_DVR_IPADDR NasAddr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_PATHNAME_LEN)]
        public string NASDirectory;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_DOMAIN_NAME)]
        public string DiskDescription;

        public byte GetArchiveType(int channel)
        {
            // ArchiveType has to be allocated first, by unmarshaling or by assignment; a null
            // array raises NullReferenceException, and a channel outside 0 to MAX_CHANNUM_V30
            // minus 1 raises IndexOutOfRangeException.
            return ArchiveType[channel];
        }

        public void SetArchiveType(int channel, byte archiveType)
        {
            // Writes into the array this struct holds; as with the getter, the array must exist
            // and channel must be in range.
            ArchiveType[channel] = archiveType;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_AUTOBACKUP_STATUS_V30
    {
        public uint Size;
        public byte CurStatus;
        public byte LastStatus;
        /// <summary>
        /// Two reserved bytes after the two status bytes put LastTime at offset 8.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res;
        public DvrTime LastTime;
        public DvrTime NextTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_DOMAIN_NAME)]
        public string DiskDescription;
        public uint DiskFree;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_TI_ATM_T
    {
        public uint ATMProType;
        public NET_DVR_TI_INPUT_MODE_T InputMode;
        public NET_DVR_TI_ATM_DATA_PACKAGE_PRIBRIDGE_T DataPackage;
    }

    /// <summary>
    /// The text-insertion (POS/ATM) source parameters, over 1024 shared bytes.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_TI_PARAM_UNION
    {
        /// <summary>
        /// Data is 1024 bytes when it is marshaled inside NET_DVR_TI_CFG_T; a different length
        /// would move every field after the union.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] Data;

        /// <summary>
        /// Decodes Data through SdkUnion.Read and returns the result; despite the name it leaves
        /// Data as it is.
        /// </summary>
        public NET_DVR_TI_ATM_T InitATMParam()
        {
            return SdkUnion.Read<NET_DVR_TI_ATM_T>(Data);
        }
    }

    /// <summary>
    /// Text insertion (POS/ATM text overlay) of the recorder.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_TI_CFG_T
    {
        public uint TISize;
        public byte TIEnable;
        public byte TIType;
        /// <summary>
        /// Two reserved bytes after the two type and enable bytes put the union at offset 8.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res;
        public NET_DVR_TI_PARAM_UNION UTextInParam;
        /// <summary>
        /// Handle comes directly after the 1024-byte union, so its offset depends on that fixed
        /// length.
        /// </summary>
        public NET_DVR_TI_HANDLE_T Handle;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_TELNET_CFG
    {
        public uint Size;
        /// <summary>
        /// Both flags are one-byte bools, so the struct is 4 + 1 + 1 + 62 = 68 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool EnableTelnet;
        [MarshalAs(UnmanagedType.I1)]
        public bool IsTelnetSupported;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 62)]
        private byte[] Res;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    /// <summary>
    /// Resolution of the recorder's HDMI and VGA outputs, and the resolutions each supports. A
    /// resolution code holds the width in its high 16 bits and the height in its low 16 bits.
    /// </summary>
    public struct NET_DVR_SCREEN_OUTPUTMENU_CFG
    {
        public uint Size;
        /// <summary>
        /// Both current values use the packed width and height code read by ResolutionList.
        /// </summary>
        public uint CurHdmiResolution;
        public uint CurVgaResolution;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public uint[] HdmiResolutions;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public uint[] VgaResolutions;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private byte[] Res;

        /// <summary>
        /// Both lists go through the same decoding; only the source array differs.
        /// </summary>
        public Dictionary<uint, string> GetHdmiResolutionList() { return ResolutionList(HdmiResolutions); }
        public Dictionary<uint, string> GetVgaResolutionList() { return ResolutionList(VgaResolutions); }

        /// <summary>
        /// Builds a code-to-text table from a fixed array of resolution codes.
        /// </summary>
        private static Dictionary<uint, string> ResolutionList(uint[] codes)
        {
            var list = new Dictionary<uint, string>();
            // The arrays are null until unmarshaled or assigned, and then an empty table is
            // returned instead of failing.
            if (codes == null)
                return list;
            foreach (uint code in codes)
            {
                // Zero codes are skipped as empty slots, and a repeated code is added only once,
                // since Dictionary.Add would throw on a duplicate key. For example, 0x07800438 is
                // shifted right 16 bits to get 1920, masked with 0xFFFF to get 1080, and stored as
                // "1920*1080".
                if (code != 0 && !list.ContainsKey(code))
                    list.Add(code, string.Format("{0}*{1}", code >> 16, code & 0xFFFF));
            }
            return list;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_SINGLE_PORTPOWER
    {
        /// <summary>
        /// Three 4-byte fields, so each port entry is 12 bytes.
        /// </summary>
        public uint dwPortStatus;
        public float fPortCurPower;
        public float fPortMaxPower;
    }

    /// <summary>
    /// Power use of the PoE ports: budget, total in use, and each port's status and power.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_PORTPOWERVALUE
    {
        public uint dwSize;
        public float MaxPortPowerVal;
        public float TotalPortPowerVal;
        /// <summary>
        /// MAX_IP_DEVICE entries of 12 bytes each follow the 12-byte header.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_IP_DEVICE)]
        public NET_DVR_SINGLE_PORTPOWER[] PortPower;

        public NET_DVR_SINGLE_PORTPOWER PortPowerVal(int port)
        {
            // Returns a copy of the entry, so changing it does not update PortPower. A null array
            // or a port outside 0 to MAX_IP_DEVICE minus 1 throws.
            return PortPower[port];
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    /// <summary>
    /// Power mode of the PoE ports: automatic or per port.
    /// </summary>
    public struct NET_DVR_PORTPOWERMODE
    {
        public uint Size;
        public int TotalPsePorts;
        /// <summary>
        /// One-byte bool plus 3 reserved bytes make a 12-byte header before the per-port mode
        /// bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool AutoPoeModeEnable;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] Res;
        /// <summary>
        /// One mode byte per port, MAX_IP_DEVICE of them, whatever TotalPsePorts holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_IP_DEVICE)]
        public byte[] PortPowerMode;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_BANDWIDTH_STATUS
    {
        public uint Size;
        /// <summary>
        /// Four uints and 32 reserved bytes make a 48-byte struct.
        /// </summary>
        public uint TotalBandwidth;
        public uint UsedBandwidth;
        public uint RemainBandwidth;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private byte[] Res;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_BANDWIDTH_CFG
    {
        public uint Size;
        /// <summary>
        /// Three uints and 32 reserved bytes make a 44-byte struct.
        /// </summary>
        public uint IncomingBandwidth;
        public uint OutgoingBandwidth;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private byte[] Res;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_CUSTOM_PROTOCAL
    {
        public uint Size;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.DESC_LEN)]
        public string ProtocalName;
        public byte Enabled;
        public byte Transmission;
        /// <summary>
        /// Two reserved bytes after the two single bytes keep Port 2-byte aligned.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res1;
        public ushort Port;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_PATHNAME_LEN)]
        public string Url;
    }

    /// <summary>
    /// Picture settings of a channel of the V40 recorders; the drivers read its name.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_PICCFG_V40
    {
        public uint Size;
        /// <summary>
        /// The channel name is ANSI text of NAME_LEN bytes, so characters outside the system code
        /// page may not round-trip.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string ChannelName;
        public uint VideoFormat;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        private byte[] Res;
    }

    /// <summary>
    /// NET_DVR_ALARMINFO: an alarm of a first-generation recorder: type, input, and the outputs
    /// and channels it concerns.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_ALARMINFO
    {
        public int AlarmType;
        public int AlarmInputNumber;
        /// <summary>
        /// This layout uses a 4-byte int per output, channel and disk, unlike the one byte per
        /// entry of NET_DVR_ALARMINFO_V30.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_ALARMOUT)]
        public int[] AlarmOutputNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM)]
        public int[] AlarmRelateChannel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM)]
        public int[] Channel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DISKNUM)]
        public int[] DiskNumber;
    }

    /// <summary>
    /// NET_DVR_ALARMINFO_V30: an alarm: type, input, and the outputs and channels it concerns
    /// (one byte per output/channel).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_ALARMINFO_V30
    {
        public int AlarmType;
        public int AlarmInputNumber;
        /// <summary>
        /// One byte per entry here, and the V30 counts (MAX_ALARMOUT_V30, MAX_CHANNUM_V30,
        /// MAX_DISKNUM_V30) set the array lengths.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_ALARMOUT_V30)]
        public byte[] AlarmOutputNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] AlarmRelateChannel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] Channel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DISKNUM_V30)]
        public byte[] DiskNumber;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_ACCESS_IPCAM_CFG
    {
        public uint Size;
        /// <summary>
        /// The model name is an ANSI slot of MAX_IPCAM_MODEL_LEN bytes, followed by 64 reserved
        /// bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_IPCAM_MODEL_LEN)]
        public string IpCameraModelName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        private byte[] Res;
    }

    /// <summary>
    /// An alarm from an intrusion (alarm-panel) receiver: event type, board, zone, linked video
    /// channels and free text.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_OH_RECEIVER_ALARM
    {
        public uint Size;
        public uint AlarmType;
        public uint AlarmBoardNum;
        public uint AlarmZoneNum;
        /// <summary>
        /// One byte per video channel, MAX_CHANNUM_V30 of them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] VideoChannel;
        /// <summary>
        /// 128-byte ANSI slot, so at most 127 characters come through.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string AdditionalInfo;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_UPLOAD_PARAM
    {
        public uint Size;
        public int UploadType;
        public int DataType;
        /// <summary>
        /// DataNum is one byte and the 3 reserved bytes after it keep the path on a 4-byte
        /// boundary.
        /// </summary>
        public byte DataNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] Res;
        /// <summary>
        /// The path is ANSI text in 256 bytes, so it is cut to 255 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string AudioFilePath;
    }
}
