/*
 * Declares managed mirrors of fixed-size native SDK records so they can cross platform invoke or
 * Marshal.PtrToStructure and StructureToPtr. There are no methods: data moves only by marshaling,
 * which uses the default sequential layout with natural alignment and copies each ByValArray field
 * inline as exactly SizeConst elements rather than as a pointer. Records nest, for example the TI
 * handling record embeds channel, exception and PTZ-call records and the VOD request embeds the
 * stream-identity record, so a size change in one shifts the offsets of every record that holds
 * it. The Serializable attribute matters to runtime serializers only, not to the native layout.
 */
using System;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    #region C# struct


    /// <summary>
    /// The four single-byte flags take offsets 0 to 3 and BondEth takes 4 to 7, so EtherNet starts
    /// at offset 8 plus whatever alignment its own fields need; the 20 reserved bytes pad the tail.
    /// </summary>
    [Serializable]
    public struct NET_DVR_ONE_BONDING
    {
        public Byte Mode;
        public Byte UseDhcp;
        public Byte MasterCard;
        public Byte Status;

        /// <summary>
        /// ByValArray inlines exactly four bytes in the native record instead of a pointer; a
        /// managed array shorter than SizeConst can't be marshaled, so allocate new byte[4] before
        /// passing the struct to native code.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] BondEth;
        public NET_DVR_ETHERNET_V30 EtherNet;
        public NET_DVR_IPADDR GatewayIpAddr;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
        private Byte[] reserve;
    }

    /// <summary>
    /// The layout is 72 bytes with no implicit padding: RaidMode at 0, PDCount at 1, ArrayID at 2,
    /// the 16 UInt16 slots at 4 to 35, the 16 name bytes at 36 to 51 and the 20 reserved bytes at
    /// 52 to 71.
    /// </summary>
    [Serializable]
    public struct NET_DVR_OPERATE_ARRAY_PARAM
    {
        public Byte RaidMode;
        public Byte PDCount;
        public UInt16 ArrayID;
        /// <summary>
        /// Sixteen 16-bit slot numbers take 32 bytes inline; after unmarshaling the array always
        /// has 16 elements, whatever PDCount holds.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        public UInt16[] PDSlots;
        /// <summary>
        /// Being private, this name buffer can only be filled by unmarshaling from native memory;
        /// code outside the struct can neither read nor set it.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        private Byte[] _name;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
        private Byte[] byRes;
    }

    /// <summary>
    /// Res1 lifts the offset to 4 so HCapacity is 4-byte aligned without hidden padding; the record
    /// totals 2+1+1+4+4+16+16 = 44 bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_OPERATE_VD_PARAM
    {
        public UInt16 ArrayID;
        public Byte Slot;
        private Byte Res1;

        public UInt32 HCapacity;
        public UInt32 LCapacity;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        private Byte[] _name;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        private Byte[] byRes;
    }

    /// <summary>
    /// Size, then three public bytes and byRes1, fill offsets 0 to 7, so DevInfo begins at offset 8
    /// as long as its alignment needs are no more than 4.
    /// </summary>
    [Serializable]
    public struct NET_DVR_PDC_ALARM_INFO
    {
        public Int32 Size;
        public Byte Mode;
        public Byte Channel;
        public Byte Smart;
        private Byte byRes1;
        public NET_VCA_DEV_INFO DevInfo;
        public UnionStatModePdcParam StatModeParam;
        public Int32 LeaveNum;
        public Int32 EnterNum;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 40)]
        private Byte[] byRes2;
    }
    /// <summary>
    /// Exactly 16 disk entries are marshaled inline, so the unmarshaled PhyDiskInfo array always
    /// has 16 elements even when Count is smaller.
    /// </summary>
    [Serializable]
    public struct NET_DVR_PHY_DISK_LIST
    {
        public UInt32 Size;
        public UInt32 Count;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        public NET_DVR_PHY_DISK_INFO[] PhyDiskInfo;
    }

    /// <summary>
    /// The two times follow the 32-bit channel number, and the 44 reserved bytes sit between
    /// StreamType and ExcludeAudio, so the audio and sync flags come after the reserved block
    /// rather than beside the other flags.
    /// </summary>
    [Serializable]
    public struct NET_DVR_PLAYCOND
    {
        //通道号
        public UInt32 ChannelNumber;

        //时间参数

        public DvrTime StartTime;
        public DvrTime StopTime;

        //回放取流类型
        //抽帧标记  0-不抽帧，1-抽帧
        public Byte DrawFrame;

        //码流 0-主码流，1-子码流
        public Byte StreamType;

        //保留位
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 44)]
        private Byte[] Reserved;

        //排除音频
        public Byte ExcludeAudio;
        //历史视频同步回放
        public Byte SyncDownload;

        /// <summary>
        /// The mobile sync condition is the last field and lands after the reserved block and the
        /// two flag bytes, at whatever alignment its own layout needs.
        /// </summary>
        public NET_DVR_DLSYNCCOND_PLAY MobileSyncCondParam;
    }

    /// <summary>
    /// The address record is followed by 128 reserved bytes, which make up most of the struct.
    /// </summary>
    [Serializable]
    public struct NET_DVR_POE_CFG
    {
        public NET_DVR_IPADDR InternalIPv4;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 128)]
        private Byte[] byRes;
    }


    /// <summary>
    /// Size at 0, AddMode at 4 and 127 reserved bytes give 132 bytes, a multiple of 4, so no tail
    /// padding is added.
    /// </summary>
    [Serializable]
    public struct NET_DVR_POE_CHANNEL_ADD_MODE
    {
        public UInt32 Size;
        public Byte AddMode;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 127)]
        private Byte[] byRes;
    }

    /// <summary>
    /// User name and password are raw byte buffers, not strings: text must be encoded and copied
    /// into arrays of exactly 32 and 16 elements, and ArraySubType U1 marshals each element as one
    /// unsigned byte with no character conversion.
    /// </summary>
    public struct NET_DVR_PPPOECFG
    {

        /// DWORD->unsigned int
        public uint _enablePPPoE;

        /// BYTE[32]
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] _PPPoEUser;

        /// BYTE[16]
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] _PPPoEPassword;

        /// NET_DVR_IPADDR->NET_DVR_IPADDR
        public NET_DVR_IPADDR _PPPoEIpAddress;
    }

    /// <summary>
    /// Two 32-bit integers, 8 bytes in all.
    /// </summary>
    public struct NET_DVR_PRESETCHAN_INFO
    {
        public Int32 EnablePresetChan;
        public Int32 PresetPointNo;
    }

    /// <summary>
    /// Size at 0, two bytes at 4 and 5 and SwitchTime at 6 keep everything aligned; then come eight
    /// inline MuxDisplayModes entries, 22 reserved bytes, and the two cycle bytes last.
    /// </summary>
    [Serializable]
    public struct NET_DVR_PREVIEWCFG_V30
    {
        public UInt32 Size;
        public Byte DisplayMode;
        public Byte EnableAudio;
        public UInt16 SwitchTime;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public MuxDisplayMode[] MuxDisplayModes;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 22)]
        private Byte[] Res;

        public Byte EnableCycle;
        public Byte RestingChannel;
    }

    /// <summary>
    /// Holds a pointer-sized field, so the native size differs by process bitness: 280 bytes in a
    /// 32-bit process and 288 in a 64-bit one.
    /// </summary>
    [Serializable]
    public struct NET_DVR_PREVIEWINFO
    {
        public Int32 Channel;
        public Int32 StreamType;
        public Int32 LinkMode;
        /// <summary>
        /// In a 32-bit process this pointer sits at offset 12; in a 64-bit one it needs 8-byte
        /// alignment, so four padding bytes push it to 16 and every later field moves by 4. For
        /// example, DisplayBufNum is at 60 in 32-bit and 64 in 64-bit, and DecodeMode at 279 or
        /// 283.
        /// </summary>
        public IntPtr WindowHandle;
        public Int32 Blocked;
        public Int32 PassbackRecord;
        public Byte PreviewMode;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        public Byte[] StreamId;
        public Byte ProtoType;
        private Byte byRes1;
        public Byte VideoCodingType;

        /// DWORD->unsigned int
        public Int32 DisplayBufNum;

        /// BYTE[215]
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 215, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        private byte[] byRes2;

        /// BYTE
        public byte DecodeMode;
    }

    /// <summary>
    /// Exactly 200 protocol entries are marshaled inline, so the unmarshaled array always has 200
    /// elements regardless of ptzNum, which follows the array.
    /// </summary>
    [Serializable]
    public struct NET_DVR_PTZCFG
    {
        public UInt32 size;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 200)]
        public NET_DVR_PTZ_PROTOCOL[] protocols;
        public UInt32 ptzNum;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        private Byte[] reserved;
    }

    /// <summary>
    /// Two 32-bit integers, 8 bytes in all, with the same shape as the preset-channel record.
    /// </summary>
    public struct NET_DVR_PTZTRACKCHAN_INFO
    {
        public Int32 EnablePtzTrackChan;
        public Int32 PtzTrackNo;
    }

    /// <summary>
    /// With the default Ansi character set for struct layout, the Char field marshals as one byte,
    /// so the record is 4 bytes: allDayRecord at 0, recordType at 2, param at 3.
    /// </summary>
    [Serializable]
    public struct NET_DVR_RECORDDAY
    {
        public UInt16 allDayRecord;
        public Byte recordType;
        public Char param;

    }

    /// <summary>
    /// Both private Char fields marshal as single bytes under the default Ansi setting, so they add
    /// two bytes after RecordType and Param.
    /// </summary>
    [Serializable]
    public struct NET_DVR_RECORDSCHED
    {
        public NET_DVR_SCHEDTIME RecordTime;
        public Byte RecordType;
        public Byte Param;
        private Char Reservced1;
        private Char Reserved2;
    }

    /// <summary>
    /// dwSize, then the begin and end times, then 108 reserved bytes at the tail.
    /// </summary>
    [Serializable]
    public struct NET_DVR_RECORD_TIME
    {
        public UInt32 dwSize;
        public NET_DVR_TIME_EX BeginRecTime;
        public NET_DVR_TIME_EX EndRecTime;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 108)]
        private Byte[] byRes;
    }

    /// <summary>
    /// Sixteen channel bytes and 20 reserved bytes, 36 bytes with no padding.
    /// </summary>
    [Serializable]
    public struct NET_DVR_REL_CAPTURE_CHAN
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] Chan;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
        private Byte[] Res;
    }

    /// <summary>
    /// One byte per color channel plus a private pad byte, 4 bytes in all.
    /// </summary>
    [Serializable]
    public struct NET_DVR_RGB_COLOR
    {
        public Byte Red;
        public Byte Green;
        public Byte Blue;
        private Byte _Res;
    }

    /// <summary>
    /// dwSize at 0, Port at 4 and 54 reserved bytes give 60 bytes, already a multiple of 4.
    /// </summary>
    [Serializable]
    public struct NET_DVR_RTSPCFG
    {
        public UInt32 dwSize;
        public UInt16 Port;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 54)]
        private Byte[] byRes;
    }

    /// <summary>
    /// The 32-bit Size comes first, then the device-info record, then 128 reserved bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_SCENECHANGE_DETECTION_RESULT
    {
        public Int32 Size;
        public NET_VCA_DEV_INFO DevInfo;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 128)]
        private Byte[] byRes;
    }

    /// <summary>
    /// A pair of day-time records, start then stop, with no other fields.
    /// </summary>
    [Serializable]
    public struct NET_DVR_SCHEDULE_DAYTIME
    {
        public NET_DVR_DAYTIME StartTime;
        public NET_DVR_DAYTIME StopTime;
    }

    /// <summary>
    /// The 160 alarm-input bytes and 140 reserved bytes total 300 bytes, the same size as the
    /// motion-search parameter record.
    /// </summary>
    [Serializable]
    public struct NET_DVR_SEARCH_ALARM_PARAM
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 160)]
        public Byte[] AlarmInNumber;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 140)]
        private Byte[] reserved;

    }

    /// <summary>
    /// The two 16-bit types fill the first 4 bytes, so the start time begins at offset 4; the 64
    /// and 32 channel bytes and 4 reserved bytes come before the union, which is last.
    /// </summary>
    [Serializable]
    public struct NET_DVR_SEARCH_EVENT_RET
    {
        public UInt16 MajorType;
        public UInt16 MinorType;
        public DvrTime StartTime;
        public DvrTime EndTime;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 64)]
        public Byte[] Channels;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        public Byte[] ChannelEx;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        private Byte[] Reserved;
        public UNION_SEARCH_EVENT_RET UnionSearchEventRet;
    }

    /// <summary>
    /// Sixty-four channel bytes and 236 reserved bytes total 300 bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_SEARCH_MOTION_PARAM
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 64)]
        public Byte[] MotDectectChanNum;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 236)]
        private Byte[] reserved;

    }

    /// <summary>
    /// The 32-bit channel plus 300 raw event bytes give 304 bytes; EventInfo is left undecoded
    /// here.
    /// </summary>
    [Serializable]
    public struct NET_DVR_SEARCH_MOTION_RESULT
    {
        public Int32 MotionDetectChannel;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 300)]
        public Byte[] EventInfo;
    }

    /// <summary>
    /// The three reserved bytes after Type bring the offset from 65 to 68, so Protocol is 4-byte
    /// aligned without hidden padding.
    /// </summary>
    [Serializable]
    public struct NET_DVR_SEARCH_TEXTIN_PARAM
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 64)]
        public Byte[] ChannelNumber;
        public Byte Type;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        private Byte[] byRes;
        public Int32 Protocol;
        public KalatelTextSearchParam TextCond;
    }

    /// <summary>
    /// Three 32-bit integers, 12 bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_SEARCH_TEXT_RESULT
    {
        public Int32 DeviceId;
        public Int32 DeviceType;
        public Int32 ChannelNumber;
    }


    /// <summary>
    /// A single inline block of 256 channel bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_SEARCH_VCA_DETECT
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 256)]
        public Byte[] ChannelNumber;
    }

    /// <summary>
    /// Sixty-four channel bytes, one rule byte and 43 reserved bytes, 108 bytes in all.
    /// </summary>
    [Serializable]
    public struct NET_DVR_SEARCH_VCA_PARAM
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 64)]
        public Byte[] ChannelNumber;
        public Byte RuleId;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 43)]
        private Byte[] reserved;
    }

    /// <summary>
    /// ChannelNumber at 0, RuleId at 4 and three reserved bytes put byRuleName at 8 to 39, so the
    /// event union begins at 40 plus any alignment its own layout needs.
    /// </summary>
    [Serializable]
    public struct NET_DVR_SEARCH_VCA_RESULT
    {
        public Int32 ChannelNumber;
        public Byte RuleId;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        private Byte[] reserved;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        public Byte[] byRuleName;
        public NET_VCA_EVENT_UNION Event;
    }

    /// <summary>
    /// Four signed 16-bit values, 8 bytes; being signed, each holds values from -32768 to 32767.
    /// </summary>
    [Serializable]
    public struct NET_DVR_SHELTER
    {
        public Int16 HideAreaTopLeftX;
        public Int16 HideAreaTopLeftY;
        public Int16 HideAreaWidth;
        public Int16 HideAreaHeight;
    }

    /// <summary>
    /// Four 16-bit fields fill 8 bytes and Text adds 44 raw bytes, 52 in all; text has to be
    /// encoded into the byte array by hand.
    /// </summary>
    [Serializable]
    public struct NET_DVR_SHOWSTRINGINFO
    {
        public UInt16 ShowString;
        public UInt16 StringSize;
        public UInt16 ShowStringTopLeftX;
        public UInt16 ShowStringTopLeftY;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 44)]
        public Byte[] Text;
    }

    /// <summary>
    /// Layout traced: four ints at 0 to 15, three bytes and byRes1 at 16 to 19, HdGroup at 20,
    /// Recycling at 24 with byRes2 at 25 to 27, three ints at 28 to 39, byRes3 at 40 to 139 and
    /// DiskTemp at 140, 144 bytes in all.
    /// </summary>
    [Serializable]
    public struct NET_DVR_SINGLE_HD
    {
        public Int32 DiskNo;
        public Int32 Capacity;
        public Int32 FreeSpace;
        public Int32 DiskStatus;
        public Byte DiskAttribute;
        public Byte HardDiskType;
        public Byte DiskDriver;
        private Byte byRes1;
        public Int32 HdGroup;
        public Byte Recycling;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        private Byte[] byRes2;
        public Int32 StorageType;
        public Int32 PictureCapacity;
        public Int32 FreePictureSpace;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 100)]
        private Byte[] byRes3;
        public Int32 DiskTemp;
    }

    /// <summary>
    /// HDGroupNo at 0, then 64 channel bytes and 8 reserved bytes, 76 bytes in all.
    /// </summary>
    [Serializable]
    public struct NET_DVR_SINGLE_HDGROUP
    {
        public UInt32 HDGroupNo;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 64)]
        public Byte[] HDGroupChans;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        private Byte[] Res;
    }

    /// <summary>
    /// Unlike most search records here, the channel is a single byte, padded by three reserved
    /// bytes so the times start at offset 4; MotionScope inlines 6144 bytes, so every marshal of
    /// this struct copies more than 6 KB.
    /// </summary>
    [Serializable]
    public struct NET_DVR_SMART_SEARCH_PARAM
    {
        public Byte ChannelNumber;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        private Byte[] Reserved1;
        public DvrTime StartTime;
        public DvrTime EndTime;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6144)]
        public Byte[] MotionScope;
        public Byte Sensitivity;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 11)]
        private Byte[] Reserved2;
    }

    /// <summary>
    /// Start and end times followed by 64 reserved bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_SMART_SEARCH_RET
    {
        public DvrTime StartTime;
        public DvrTime EndTime;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 64)]
        private Byte[] Reserved2;
    }

    /// <summary>
    /// Thirty-two name bytes, three type bytes, five reserved bytes and two 16-byte secret buffers,
    /// 72 bytes in all; here the reserved array is public.
    /// </summary>
    [Serializable]
    public struct NET_DVR_SNMPv3_USER
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        public Byte[] UserName;
        public Byte SecLevel;
        public Byte Authtype;
        public Byte Privtype;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 5)]
        public Byte[] byRes;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] Authpass;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] Privpass;
    }

    /// <summary>
    /// Two 16-bit fields, the type byte and 7 reserved bytes, 12 bytes with no padding.
    /// </summary>
    [Serializable]
    public struct NET_DVR_SPARE_DISK_PARAM
    {
        public UInt16 PDSlot;
        public UInt16 ArrayID;
        public Byte SpareType;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7)]
        private Byte[] byRes;
    }

    /// <summary>
    /// Size at 0, 32 ID bytes at 4 to 35, Channel at 36 and 32 reserved bytes, 72 bytes in all; it
    /// is embedded in the VOD request record, so its size fixes that record's later offsets.
    /// </summary>
    [Serializable]
    public struct NET_DVR_STREAM_INFO
    {
        public UInt32 Size;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        public Byte[] ID;
        public UInt32 Channel;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        private Byte[] Res;
    }

    /// <summary>
    /// The type byte and three reserved bytes fill offset 0 to 3, so the union begins at offset 4
    /// if its alignment allows.
    /// </summary>
    [Serializable]
    public struct NET_DVR_STREAM_MODE
    {
        public Byte StreamType;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        private Byte[] byRes;
        public NET_DVR_GET_STREAM_UNION UnionStreamTypeInfo;
    }

    /// <summary>
    /// Size at 0, five format bytes at 4 to 8 and 55 reserved bytes, 64 bytes in all.
    /// </summary>
    [Serializable]
    public struct NET_DVR_SYSTEM_DATETIME_CFG
    {
        public UInt32 Size;
        public Byte DateFormat;
        public Byte TimeFormat;
        public Byte DispWeek;
        public Byte DateFormatAbility;
        public Byte TimeFormatAbility;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 55)]
        private Byte[] byRes;
    }

    /// <summary>
    /// The three IntPtr fields are raw native addresses: marshaling copies the addresses, not the
    /// data behind them, so reading that data needs Marshal.Copy or similar with a byte count.
    /// Their presence also makes the record size depend on process bitness.
    /// </summary>
    [Serializable]
    public struct NET_DVR_THERMOMETRY_ALARM
    {
        public Int32 Size;
        public Int32 Channel;
        public Byte RuleID;
        public Byte ThermometryUnit;
        public Int16 PresetNo;
        public NET_PTZ_INFO PtzInfo;
        public Byte AlarmLevel;
        public Byte AlarmType;
        public Byte AlarmRule;
        public Byte RuleCalibType;
        public NET_VCA_POINT VcaPoint;
        public NET_VCA_POLYGON VcaRegion;
        /// <summary>
        /// Both temperatures are 32-bit IEEE single-precision floats.
        /// </summary>
        public float RuleTemperature;
        public float CurrTemperature;
        public Int32 PicLen;
        public Int32 ThermalPicLen;
        public Int32 ThermalInfoLen;
        public IntPtr pPicBuff;
        public IntPtr pThermalPicBuff;
        public IntPtr pThermalInfoBuff;
        public NET_VCA_POINT VcaHighestPoint;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 60)]
        private Byte[] byRes;
    }

    /// <summary>
    /// Six 32-bit unsigned fields, 24 bytes, with no padding.
    /// </summary>
    public struct NET_DVR_TIME
    {

        /// DWORD->unsigned int
        public uint dwYear;

        /// DWORD->unsigned int
        public uint dwMonth;

        /// DWORD->unsigned int
        public uint dwDay;

        /// DWORD->unsigned int
        public uint dwHour;

        /// DWORD->unsigned int
        public uint dwMinute;

        /// DWORD->unsigned int
        public uint dwSecond;
    }

    /// <summary>
    /// Five 32-bit unsigned fields, 20 bytes.
    /// </summary>
    public struct NET_DVR_TIMEPOINT
    {

        /// DWORD->unsigned int
        public uint Month;

        /// DWORD->unsigned int
        public uint Week;

        /// DWORD->unsigned int
        public uint Day;

        /// DWORD->unsigned int
        public uint Hour;

        /// DWORD->unsigned int
        public uint Minute;
    }

    /// <summary>
    /// The JPEG parameter record, a 32-bit interval and 12 reserved bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_TIMING_CAPTURE
    {
        public NET_DVR_JPEGPARA JpegPara;
        public Int32 PicInterval;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 12)]
        private Byte[] Res;
    }


    /// <summary>
    /// Embeds the 40-byte string record and adds 32 reserved bytes, 72 bytes in all.
    /// </summary>
    [Serializable]
    public struct NET_DVR_TI_ATM_DATA_PACKAGE_PRIBRIDGE_T
    {
        public NET_DVR_TI_STRING_T Identifiers;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        private Byte[] res;
    }

    /// <summary>
    /// PresetRevertDelay lands at offset 2 after two bytes, so it is aligned; five more bytes and
    /// 11 reserved bytes bring the total to 20.
    /// </summary>
    [Serializable]
    public struct NET_DVR_TI_HANDLE_CALLPTZ_T
    {
        public Byte CallPreset;
        public Byte PresetNo;
        public UInt16 PresetRevertDelay;
        public Byte EnablePresetRevert;
        public Byte CallCruise;
        public Byte CruiseNo;
        public Byte CallTrack;
        public Byte TrackNo;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 11)]
        private Byte[] res;
    }

    /// <summary>
    /// Sixty-four channel bytes put RecDelayTime at offset 64, then NotDelay and 11 reserved bytes
    /// make 80 bytes in all.
    /// </summary>
    [Serializable]
    public struct NET_DVR_TI_HANDLE_CHANNEL_T
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 64)]
        public Byte[] TriggerRecChannel;
        public UInt32 RecDelayTime;
        public Byte NotDelay;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 11)]
        private Byte[] res;
    }

    /// <summary>
    /// ExceptionType at 0 and three 32-byte arrays, 100 bytes in all.
    /// </summary>
    [Serializable]
    public struct NET_DVR_TI_HANDLE_EXCEPTION_T
    {
        public UInt32 ExceptionType;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        public Byte[] AlmOutTrigger;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        public Byte[] IPAlmOutTrigger;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        private Byte[] res;
    }

    /// <summary>
    /// Built from the other TI handling records: 80 bytes of channel handling, 100 bytes of
    /// exception handling, 64 PTZ-call entries of 20 bytes each (1280) and 80 reserved bytes, 1540
    /// bytes in all.
    /// </summary>
    [Serializable]
    public struct NET_DVR_TI_HANDLE_T
    {
        public NET_DVR_TI_HANDLE_CHANNEL_T HandleChannel;
        public NET_DVR_TI_HANDLE_EXCEPTION_T HandleException;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 64)]
        public NET_DVR_TI_HANDLE_CALLPTZ_T[] HandlePTZ;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 80)]
        private Byte[] res;
    }

    /// <summary>
    /// DeviceID needs 4-byte alignment, so three hidden padding bytes follow DeviceType and
    /// DeviceID lands at 4; with 11 reserved bytes the fields end at 19 and the struct rounds up to
    /// 20.
    /// </summary>
    [Serializable]
    public struct NET_DVR_TI_INPUT
    {
        public Byte DeviceType;
        public UInt32 DeviceID;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 11)]
        private Byte[] reserve;
    }

    /// <summary>
    /// The reserved bytes come first, so ReceiveMode sits at offset 3 and the connection union
    /// begins at 4 if its alignment allows.
    /// </summary>
    [Serializable]
    public struct NET_DVR_TI_INPUT_MODE_T
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        private Byte[] res3;
        public Byte ReceiveMode;
        public ConnectParamUnion UConnectParam;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 12)]
        private Byte[] res12;
    }

    /// <summary>
    /// Two mode bytes, 2 reserved, 32 code bytes and 4 reserved give 40 bytes; Code is private, so
    /// only unmarshaling from native memory can fill it.
    /// </summary>
    [Serializable]
    public struct NET_DVR_TI_STRING_T
    {
        public Byte StringMode;
        public Byte StringFormat;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        private Byte[] res2;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        private Byte[] Code;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        private Byte[] res4;

    };


    /// <summary>
    /// Exactly 12 port-state entries are marshaled inline, followed by 200 reserved bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_UPNP_NAT_STATE
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 12)] 
	    public NET_DVR_UPNP_PORT_STATE[] UpnpPortMappingState;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 200)]
	    private Byte[] byRes;
    }

    /// <summary>
    /// Two 16-bit fields and 12 reserved bytes, 16 bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_UPNP_PORT
    {
        public UInt16 Enable;
        public UInt16 ExtPort;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 12)]
        private Byte[] byRes;
    }

    /// <summary>
    /// Enabled at 0, the two ports at 4 and 6 and Status at 8, so the address records begin at
    /// offset 12.
    /// </summary>
    [Serializable]
    public struct NET_DVR_UPNP_PORT_STATE
    {
        public UInt32 Enabled;
        public UInt16 InternalPort;
        public UInt16 ExternalPort;
        public UInt32 Status;
        public NET_DVR_IPADDR NatExternalIp;
        public NET_DVR_IPADDR NatInternalIp;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        private Byte[] byRes;
    }

    /// <summary>
    /// Exactly 128 entries are marshaled inline, so the unmarshaled array always has 128 elements
    /// whatever Count holds.
    /// </summary>
    [Serializable]
    public struct NET_DVR_VD_LIST
    {
        public UInt32 Size;
        public UInt32 Count;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 128)]
        public NET_DVR_VD_INFO[] VDInfo;
    }


    /// <summary>
    /// VDSlot at 0, AllocStatus at 2 and five reserved bytes at 3 to 7 align the two 32-bit sizes
    /// at 8 and 12, 16 bytes in all.
    /// </summary>
    [Serializable]
    public struct NET_DVR_VD_SLOT
    {
        public UInt16 VDSlot;
        public Byte AllocStatus;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 5)]
        private Byte[] byRes;
        public UInt32 HVDSlotSize;
        public UInt32 LVDSlotSize;
    }

    /// <summary>
    /// Two 16-bit fields and one 32-bit field, 8 bytes with no padding.
    /// </summary>
    public struct NET_DVR_VGAPARA
    {
        public UInt16 Resolution;
        public UInt16 Frequency;
        public UInt32 Brightness;
    }

    /// <summary>
    /// Eight color records paired with eight schedule records, both inline.
    /// </summary>
    [Serializable]
    public struct NET_DVR_VICOLOR
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public NET_DVR_COLOR[] Color;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public NET_DVR_SCHEDTIME[] HandleTime;
    }

    /// <summary>
    /// After Size come four 10-byte output records (offsets 4 to 43) and four 8-byte VGA records
    /// (44 to 75); the 16 matrix records and 16 reserved bytes follow.
    /// </summary>
    public struct NET_DVR_VIDEOOUT_V30
    {
        public UInt32 Size;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public NET_DVR_VOOUT[] VideoOut;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public NET_DVR_VGAPARA[] VGAParam;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        public NET_DVR_MATRIXPARA_V30[] MatrixParam;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        private Byte[] Reserved;
    }

    /// <summary>
    /// Four 32-bit values and 20 reserved bytes, 36 bytes.
    /// </summary>
    public struct NET_DVR_VIDEO_EFFECT
    {
        public UInt32 Brightness;
        public UInt32 Contrast;
        public UInt32 Saturation;
        public UInt32 Hue;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
        private Byte[] Reserved;
    }

    /// <summary>
    /// dwSize at 0, wEffectMode at 4 and 146 reserved bytes at 6 to 151 put the embedded 36-byte
    /// effect record at 152 to 187; 60 reserved bytes close it at 248 bytes.
    /// </summary>
    public struct NET_DVR_VIDEO_INPUT_EFFECT
    {
        public UInt32 dwSize;
        public UInt16 wEffectMode;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 146)]
        private Byte[] byRes1;
        public NET_DVR_VIDEO_EFFECT struCustomizeMode;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 60)]
        private Byte[] byRes2;
    }

    /// <summary>
    /// VdlAlarmOutput inlines 4128 32-bit ints, 16512 bytes, so each marshal of this record copies
    /// that whole block regardless of MaxRelAlarmOutChanNum.
    /// </summary>
    [Serializable]
    public struct NET_DVR_VILOST_V40
    {
        public int EnableVideoLoss;
        public HANDLEEXCEPTION_V40 HandleException;
        public int MaxRelAlarmOutChanNum;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4128)]
        public int[] VdlAlarmOutput;
        public SCHEDULETIME_V40 VidlossAlarmSchedule;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 64)]
        private Byte[] Res;
    }

    /// <summary>
    /// Embeds the 72-byte stream-identity record and a pointer-sized window handle, so offsets
    /// after hWnd depend on process bitness; DrawFrame, two reserved bytes and StreamType then sit
    /// together before 27 reserved bytes and the final decode-mode byte.
    /// </summary>
    [Serializable]
    public struct NET_DVR_VOD_PARA
    {
        public UInt32 Size;
        public NET_DVR_STREAM_INFO IDInfo;
        public DvrTime BeginTime;
        public DvrTime EndTime;
        public IntPtr hWnd;
        public Byte DrawFrame;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        private Byte[] Res1;
        public Byte StreamType;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 27)]
        private Byte[] Res;
        public Byte SingleChanDecodeMode;
    }

    /// <summary>
    /// Layout: two bytes, three 16-bit values at 2, 4 and 6, then two bytes at 8 and 9, 10 bytes
    /// with 2-byte alignment.
    /// </summary>
    public struct NET_DVR_VOOUT
    {
        public Byte VideoFormat;
        public Byte MenuAlphaValue;
        public UInt16 ScreenSaveTime;
        public UInt16 VideoOutputOffset;
        public UInt16 VideoOutputBrightness;
        public Byte StartMode;
        public Byte EnableScaler;
    }

    /// <summary>
    /// Size at 0, two 16-bit fields at 4 and 6, 128 string bytes at 8 to 135 and 64 reserved bytes,
    /// 200 bytes in all.
    /// </summary>
    [Serializable]
    public struct NET_DVR_WEB_LOGIN_ENCRYPT_STR
    {
        public UInt32 Size;
        public Int16 EncryptType;
        public Int16 EncryptStrLen;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 128)]
        public Byte[] WebLoginEncryptStr;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 64)]
        private Byte[] Res;
    }

    /// <summary>
    /// The DHCP flag, then seven address records and 8 reserved bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_WIFI_AP_NETPARAM
    {
        public int EnableDhcp;
        public NET_DVR_IPADDR IpAddr;
        public NET_DVR_IPADDR IpMask;
        public NET_DVR_IPADDR StartIpAddress;
        public NET_DVR_IPADDR EndIpAddress;
        public NET_DVR_IPADDR FirstDns;
        public NET_DVR_IPADDR SecondDns;
        public NET_DVR_IPADDR GatewayIpAddr;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        private Byte[] byRes1;
    }

    /// <summary>
    /// Size, then the extended Wi-Fi record; the extended record's alignment decides where it
    /// starts.
    /// </summary>
    [Serializable]
    public struct NET_DVR_WIFI_CFG
    {
        public UInt32 Size;
        public NET_DVR_WIFI_CFG_EX WifiCfgEx;
    }

    /// <summary>
    /// Size at 0, Enabled at 4 and three reserved bytes align the bitrate at 8 and the frame rate
    /// at 12; 32 reserved bytes bring it to 48. Both reserved arrays are public here.
    /// </summary>
    public struct NET_DVR_ZEROCHANCFG
    {
        public uint Size;
        public Byte Enabled;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] Reserved1;
        public uint VideoBitrate;
        public uint VideoFrameRate;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        public Byte[] Reserved2;
    }

    #endregion

}
