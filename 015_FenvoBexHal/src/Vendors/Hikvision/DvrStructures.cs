/*
 * Declares value types that mirror native structures field for field, so the interop marshaler can
 * copy them to and from unmanaged code. None of them sets a StructLayout, so each uses the C#
 * default of sequential layout. Fields are placed in declaration order, and the private reserved
 * bytes and byte arrays hold space so that later fields land at the offsets the native side
 * expects. Fixed inline buffers are arrays marked MarshalAs ByValArray, where SizeConst is the
 * element count copied inline. Several structs nest others from this file, such as
 * NET_DVR_DISK_QUOTA inside NET_DVR_DISK_QUOTA_CFG and the motion area types inside
 * NET_DVR_MOTION_V40, so changing an inner layout shifts every outer one.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// MsgNo (4 bytes), AlarmBegin (1) and the 3 reserved bytes add up to 8, so AlarmTime starts at
    /// offset 8. Dropping byRes would move AlarmTime and AlarmInfo away from the offsets the native
    /// side uses.
    /// </summary>
    [Serializable]
    public struct NET_DVR_ALARMPOOL_MSG
    {
        public int MsgNo;
        public byte AlarmBegin;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] byRes;
        public DvrTime AlarmTime;
        public NET_DVR_ALARMPOOL_INFO AlarmInfo;
    }

    /// <summary>
    /// Capacity takes 4 bytes and the reserve takes 60, so the struct is 64 bytes and only Capacity
    /// carries data.
    /// </summary>
    [Serializable]
    public struct NET_DVR_ALARMPOOL_PROPERTY
    {
        public int Capacity;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        private byte[] byRes;
    }

    /// <summary>
    /// The marshaler copies all 20 ApInfoList entries inline whatever dwCount holds, so entries
    /// past dwCount are still present and should be ignored by readers.
    /// </summary>
    [Serializable]
    public struct NET_DVR_AP_INFO_LIST
    {
        public int dwSize;
        public int dwCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public NET_DVR_AP_INFO[] ApInfoList;
    }

    /// <summary>
    /// ArrayInfo always marshals as 8 inline entries, independent of Count.
    /// </summary>
    [Serializable]
    public struct NET_DVR_ARRAY_LIST
    {
        public uint Size;
        public uint Count;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public NET_DVR_ARRAY_INFO[] ArrayInfo;
    }

    /// <summary>
    /// The VDSlotCount byte plus 3 reserved bytes places VDSlots at offset 4. All 128 slot structs
    /// are copied inline on every call.
    /// </summary>
    [Serializable]
    public struct NET_DVR_ARRAY_SPACE_ALLOC_INFO
    {
        public byte VDSlotCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] byRes;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public NET_DVR_VD_SLOT[] VDSlots;
    }

    /// <summary>
    /// Size (4), AlarmType (1) and byRes1 (1) put AudioDecibel at offset 6 on a 2-byte boundary and
    /// DevInfo at offset 8. Removing byRes1 would misalign the short.
    /// </summary>
    [Serializable]
    public struct NET_DVR_AUDIOEXCEPTION_ALARM
    {
        public int Size;
        public byte AlarmType;
        private byte byRes1;
        public short AudioDecibel;
        public NET_VCA_DEV_INFO DevInfo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x40)]
        private byte[] byRes;
    }

    /// <summary>
    /// 1 + 1 + 2 + 4 = 8 bytes in total, with the ushort BgaPercentage at offset 2.
    /// </summary>
    [Serializable]
    public struct NET_DVR_BGA_INFO
    {
        public byte BackgroundTask;
        public byte BackgroundState;
        public ushort BgaPercentage;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        private byte[] byRes;
    }

    /// <summary>
    /// Three ints fill offsets 0 to 11, ID sits at 12, and 0x3f (63) reserved bytes bring the
    /// declared fields to 76 bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_CHANNEL_GROUP
    {
        public int Size;
        public int Channel;
        public int Group;
        public byte ID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x3f)]
        private byte[] Res;
    }

    /// <summary>
    /// Four single-byte fields with no padding, so each value ranges from 0 to 255 and the struct
    /// is 4 bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_COLOR
    {
        public byte Brightness;
        public byte Contrast;
        public byte Saturation;
        public byte Hue;
    }

    /// <summary>
    /// [Serializable] is absent here, which affects only runtime serialization, not marshaling. The
    /// layout matches the _V30 struct except for 12 Abilities entries instead of 64, so the two
    /// occupy different native sizes and cannot stand in for each other.
    /// </summary>
    public struct NET_DVR_COMPRESSIONCFG_ABILITY
    {
        public uint Size;
        public uint AbilityNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public NET_DVR_ABILITY_LIST[] Abilities;
    }

    public struct NET_DVR_COMPRESSIONCFG_ABILITY_V30
    {
        public uint Size;
        public uint AbilityNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x40)]
        public NET_DVR_ABILITY_LIST[] Abilities;
    }

    /// <summary>
    /// Two ints, 8 bytes with no padding.
    /// </summary>
    public struct NET_DVR_CRUISECHAN_INFO
    {
        public int EnableCruiseChan;
        public int CruiseNo;
    }

    /// <summary>
    /// Hour, Minute, Second and one reserved byte fill 4 bytes, so MilliSecond sits at offset 4.
    /// Res1 brings the total to 8.
    /// </summary>
    [Serializable]
    public struct NET_DVR_DAYTIME
    {
        public byte Hour;
        public byte Minute;
        public byte Second;
        private byte byRes;
        public short MilliSecond;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res1;
    }

    [Serializable]
    public struct NET_DVR_DEFOCUS_ALARM
    {
        public int Size;
        public NET_VCA_DEV_INFO DevInfo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x40)]
        private byte[] byRes;
    }

    /// <summary>
    /// DescNode is always 0x100 (256) inline entries; NodeNum does not change how many the
    /// marshaler copies.
    /// </summary>
    [Serializable]
    public struct NET_DVR_DISKABILITY_LIST
    {
        public uint Size;
        public uint NodeNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x100)]
        public NET_DVR_DESC_NODE[] DescNode;
    }

    /// <summary>
    /// QuotaType plus 7 reserved bytes place the first uint at offset 8. Four uints follow up to
    /// offset 24, and 0x16 (22) reserved bytes bring the declared fields to 46 bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_DISK_QUOTA
    {
        public byte QuotaType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        private byte[] Res1;
        public uint HCapacity;
        public uint LCapacity;
        public uint HUsedSpace;
        public uint LUsedSpace;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x16)]
        private byte[] Res;
    }

    /// <summary>
    /// The two quota fields share the NET_DVR_DISK_QUOTA layout and sit back to back after the
    /// 4-byte size field.
    /// </summary>
    [Serializable]
    public struct NET_DVR_DISK_QUOTA_CFG
    {
        private uint dwSize;
        public NET_DVR_DISK_QUOTA struPicQuota;
        public NET_DVR_DISK_QUOTA struRecordQuota;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        private byte[] Res;
    }

    /// <summary>
    /// Four uints, 16 bytes. dwRes1 and dwRes2 are public and occupy real offsets 0 and 8.
    /// </summary>
    [Serializable]
    public struct NET_DVR_DLSYNCCOND_PLAY
    {
        public uint dwRes1;
        public uint FileNo;
        public uint dwRes2;
        public uint MaxSize;
    }

    /// <summary>
    /// 2 data bytes plus 6 reserved make 8 bytes. NET_DVR_MOTION_MULTI_AREAPARAM embeds this three
    /// times in a row.
    /// </summary>
    [Serializable]
    public struct NET_DVR_DNMODE
    {
        public byte ObjectSize;
        public byte MotionSensitive;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        private byte[] Res;
    }

    /// <summary>
    /// Size (4) plus three quota bytes plus 0x3d (61) reserved bytes gives 68 bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_DRAWFRAME_DISK_QUOTA_CFG
    {
        public uint Size;
        public byte PicQuota;
        public byte RecordQuota;
        public byte DrawFrameRecordQuota;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x3d)]
        private byte[] Res;
    }

    /// <summary>
    /// JpegPara is two shorts (4 bytes), so PicInterval sits at offset 4. After it come 0x20 (32)
    /// and then 0x10 (16) capture-channel entries, all inline.
    /// </summary>
    [Serializable]
    public struct NET_DVR_EVENT_CAPTURE
    {
        public NET_DVR_JPEGPARA JpegPara;
        public int PicInterval;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x20)]
        public NET_DVR_REL_CAPTURE_CHAN[] RelCaptureChan;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x10)]
        public NET_DVR_REL_CAPTURE_CHAN[] AlarmInCapture;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        private byte[] Res;
    }

    /// <summary>
    /// pBackgroundPicpBuffer is an IntPtr, so only the pointer value is marshaled and the bytes it
    /// points to are not copied. Reading them needs Marshal.Copy from that pointer. The IntPtr is 4
    /// bytes in a 32-bit process and 8 in a 64-bit one, so the struct size depends on bitness.
    /// </summary>
    [Serializable]
    public struct NET_DVR_FACE_DETECTION
    {
        public int Size;
        public int RelativeTime;
        public int AbsoluteTime;
        public int BackgroundPicLen;
        public NET_VCA_DEV_INFO DevInfo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public NET_VCA_RECT[] FacePictures;
        public byte FacePicNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0xff)]
        private byte[] byRes;
        public IntPtr pBackgroundPicpBuffer;
    }

    /// <summary>
    /// Fields up to EndTime match NET_DVR_FILECOND_V40, although the third field is named IsLocked
    /// here and Locked there.
    /// </summary>
    [Serializable]
    public struct NET_DVR_FILECOND
    {
        public int Channel;
        public uint FileType;
        public uint IsLocked;
        public uint UseCardNumber;
        /// <summary>
        /// When copying to native, the marshaler expects exactly 0x20 (32) elements in CardNumber.
        /// A defaulted instance has no array, so assign a 32-byte array before filling it in.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x20)]
        public byte[] CardNumber;
        public DvrTime StartTime;
        public DvrTime EndTime;
    }

    /// <summary>
    /// This extends NET_DVR_FILECOND with three bytes after EndTime. Each is separated by reserved
    /// runs of 0x1f (31) and 30 bytes, so StreamType and AnalogAudioChan must keep their place
    /// after those reserves.
    /// </summary>
    [Serializable]
    public struct NET_DVR_FILECOND_V40
    {
        public int Channel;
        public uint FileType;
        public uint Locked;
        public uint UseCardNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x20)]
        public byte[] CardNumber;
        public DvrTime StartTime;
        public DvrTime EndTime;
        public byte DrawFrame;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x1f)]
        private byte[] Res;
        public byte StreamType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        private byte[] Res2;
        public byte AnalogAudioChan;
    }

    /// <summary>
    /// The char arrays follow the struct's default ANSI character set, so each char maps to one
    /// native byte and FileName covers 100 bytes. A string made from the whole array also contains
    /// any '\0' characters after the text.
    /// </summary>
    [Serializable]
    public struct NET_DVR_FINDATA_V30
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public char[] FileName;
        public DvrTime StartTime;
        public DvrTime EndTime;
        public uint FileSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x20)]
        public char[] CardNumber;
        public byte IsLocked;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Reserved;
    }

    /// <summary>
    /// MatchCase is followed by 0x23 (35) reserved bytes, and UTextPro comes after them as the last
    /// field.
    /// </summary>
    [Serializable]
    public struct NET_DVR_FIND_TEXT_COND
    {
        public int Channel;
        public int Res1;
        public DvrTime struStartTime;
        public DvrTime struStopTime;
        public int Protocol;
        public byte MatchCase;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x23)]
        private byte[] res;
        public UTEXT_PROTOCOL UTextPro;
    }

    /// <summary>
    /// PanPos, TiltPos and ZoomPos plus byRes1 form an 8-byte run before PicDataLen. This struct
    /// holds three IntPtr fields, so every offset after pBuffer differs between 32-bit and 64-bit
    /// processes. Use Marshal.SizeOf rather than a fixed byte count.
    /// </summary>
    [Serializable]
    public struct NET_DVR_FIREDETECTION_ALARM
    {
        public int Size;
        public int RelativeTime;
        public int AbsTime;
        public NET_VCA_DEV_INFO DevInfo;
        public short PanPos;
        public short TiltPos;
        public short ZoomPos;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] byRes1;
        public int PicDataLen;
        public IntPtr pBuffer;
        public NET_VCA_RECT VcaRect;
        public NET_VCA_POINT VcaPoint;
        public short FireMaxTemperature;
        public short TargetDistance;
        public byte StrategyType;
        public byte AlarmSubType;
        public byte PTZPosExEnable;
        private byte byRes2;
        public NET_PTZ_INFO PtzPosEx;
        public int VisiblePicLen;
        public IntPtr pVisiblePicBuf;
        public IntPtr pSmokeBuf;
        public short DevInfoIvmsChannelEx;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x3a)]
        private byte[] byRes;
    }

    /// <summary>
    /// Each BeginPos and Length pair is a separate uint. FrameTypeCode holds 10 entries of 12 bytes
    /// each, 120 bytes inline, and the two ushorts close the struct.
    /// </summary>
    [Serializable]
    public struct NET_DVR_FRAMEFORMAT_V30
    {
        public uint Size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x10)]
        public char[] AtmIp;
        public uint AtmType;
        public uint InputMode;
        public uint FrameSignBeginPos;
        public uint FrameSignLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] FrameSignContent;
        public uint CardLengthInfoBeginPos;
        public uint CardLengthInfoLength;
        public uint CardNumberInfoBeginPos;
        public uint CardNumberInfoLength;
        public uint BusinessTypeBeginPos;
        public uint BusinessTypeLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public NET_DVR_FRAMETYPECODE[] FrameTypeCode;
        public ushort AtmPort;
        public ushort NetworkProtocolType;
    }

    [Serializable]
    public struct NET_DVR_FRAMETYPECODE
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] PosProtocol;
    }

    /// <summary>
    /// Size (4), two flag bytes and byRes1 (2) put FindHardStatus at offset 8. It holds 33 ints,
    /// followed by 0x200 (512) ints for FindChanNo.
    /// </summary>
    [Serializable]
    public struct NET_DVR_GETWORKSTATE_COND
    {
        public int Size;
        public byte FindHardByCond;
        public byte FindChanByCond;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] byRes1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public int[] FindHardStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x200)]
        public int[] FindChanNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x40)]
        private byte[] byRes;
    }

    /// <summary>
    /// byDirection (2 bytes), bySvs and byLocateMode fill offsets 0 to 3, so wHDOP and wHeight
    /// start at offset 4 and the uints start at 8.
    /// </summary>
    public struct NET_DVR_GPS_INFO
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] byDirection;
        public byte bySvs;
        public byte byLocateMode;
        public ushort wHDOP;
        public ushort wHeight;
        public uint dwLatitude;
        public uint dwLongitude;
        public uint dwVehicleSpeed;
        public uint dwVehicleDirection;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] res;
    }

    /// <summary>
    /// HardDiskInfo always marshals 33 entries regardless of HardDiskCount.
    /// </summary>
    [Serializable]
    public struct NET_DVR_HDCFG
    {
        public int Size;
        public int HardDiskCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public NET_DVR_SINGLE_HD[] HardDiskInfo;
    }

    [Serializable]
    public struct NET_DVR_HDGROUP_CFG
    {
        public uint Size;
        public uint HddGroupCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x10)]
        public NET_DVR_SINGLE_HDGROUP[] struHDGroupAttr;
    }

    /// <summary>
    /// HideAlarmOutput is 0x1020 (4128) ints, 16512 bytes inline, which makes up most of the struct
    /// size.
    /// </summary>
    [Serializable]
    public struct NET_DVR_HIDEALARM_V40
    {
        public int EnableHideAlarm;
        public NET_DVR_SHELTER Shelter;
        public HANDLEEXCEPTION_V40 HandleException;
        public int MaxRelAlarmOutChanNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x1020)]
        public int[] HideAlarmOutput;
        public SCHEDULETIME_V40 HideAlarmSchedule;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x40)]
        private byte[] Res;
    }

    /// <summary>
    /// Four date bytes plus 4 reserved make 8 bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_HOLIDATE_MODEA
    {
        public byte startmonth;
        public byte startday;
        public byte endmonth;
        public byte endday;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] byRes;
    }

    /// <summary>
    /// Six bytes plus 2 reserved make 8 bytes, the same size as the A and C variants.
    /// </summary>
    [Serializable]
    public struct NET_DVR_HOLIDATE_MODEB
    {
        public byte startmonth;
        public byte startweeknum;
        public byte startweekday;
        public byte endmonth;
        public byte endweeknum;
        public byte endweekday;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] byRes;
    }

    /// <summary>
    /// Two ushort years at offsets 0 and 4 with month and day bytes after each make 8 bytes with no
    /// padding.
    /// </summary>
    [Serializable]
    public struct NET_DVR_HOLIDATE_MODEC
    {
        public ushort startyear;
        public byte startmonth;
        public byte startday;
        public ushort endyear;
        public byte endmonth;
        public byte endday;
    }

    /// <summary>
    /// 0x20 (32) holiday entries follow Size, then 40 reserved uints (160 bytes) that are public
    /// and must still hold 40 elements when copied out.
    /// </summary>
    [Serializable]
    public struct NET_DVR_HOLIDAY_PARAM_CFG
    {
        public uint Size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x20)]
        public NET_DVR_HOLIDAY_PARAM[] HolidayParam;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public uint[] reserve;
    }

    /// <summary>
    /// Two bytes plus 0x12 (18) reserved give 20 bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_IPALARMININFO
    {
        public byte IpId;
        public byte DigitalInput;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x12)]
        public byte[] res;
    }

    /// <summary>
    /// This widens the two byte fields of NET_DVR_IPALARMININFO to ints, and with 32 reserved bytes
    /// the total is 40.
    /// </summary>
    [Serializable]
    public struct NET_DVR_IPALARMININFO_V40
    {
        public int IpId;
        public int DigitalInput;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x20)]
        private byte[] byRes;
    }

    /// <summary>
    /// Same 20-byte shape as NET_DVR_IPALARMININFO: two bytes, then 18 reserved.
    /// </summary>
    [Serializable]
    public struct NET_DVR_IPALARMOUTINFO
    {
        public byte IpId;
        public byte AlarmOutputChannel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x12)]
        public byte[] Reserved;
    }

    /// <summary>
    /// Two ints plus 32 reserved bytes, 40 bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_IPALARMOUTINFO_V40
    {
        public int IpId;
        public int AlarmOutChannel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x20)]
        private byte[] byRes;
    }

    /// <summary>
    /// Five bytes, then 0x1d (29) reserved, then SupportHue and UpdateCompressCFG, for 36 bytes.
    /// The last two fields only line up if the reserve keeps its length.
    /// </summary>
    [Serializable]
    public struct NET_DVR_IPCHANINFO
    {
        public byte Enable;
        public byte IpId;
        public byte Channel;
        public byte IpIdHigh;
        public byte TransProtocol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x1d)]
        public byte[] Reserved;
        public byte SupportHue;
        public byte UpdateCompressCFG;
    }

    /// <summary>
    /// Enable and byRes1 put the short IpId at offset 2 and the int Channel at 4. Three bytes
    /// follow at 8 to 10, and 0xf1 (241) reserved bytes bring the total to 252.
    /// </summary>
    [Serializable]
    public struct NET_DVR_IPCHANINFO_V40
    {
        public byte Enable;
        private byte byRes1;
        public short IpId;
        public int Channel;
        public byte TransProtocol;
        public byte TransMode;
        public byte FactoryType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0xf1)]
        private byte[] byRes;
    }

    /// <summary>
    /// One uint and two 4-byte floats, 12 bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_IPC_PSE_INFO
    {
        public uint dwPortStatus;
        public float fPortCurPower;
        public float fPortMaxPower;
    }

    /// <summary>
    /// Three arrays of 0x20 (32) entries each, laid out one after another.
    /// </summary>
    [Serializable]
    public struct NET_DVR_IPPARACFG
    {
        public uint size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x20)]
        public NET_DVR_IPDEVINFO[] IPDevInfo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x20)]
        public byte[] AnalogChanEnable;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x20)]
        public NET_DVR_IPCHANINFO[] IPChanInfo;
    }

    /// <summary>
    /// Two shorts, 4 bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_JPEGPARA
    {
        public short PicSize;
        public short PicQuality;
    }

    /// <summary>
    /// VideoOutput is always two inline entries. The VGA and time zone structs follow directly in
    /// order.
    /// </summary>
    public struct NET_DVR_LOCALDISPLAYCFG
    {
        public uint Size;
        public uint Language;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x20)]
        public byte[] UnitName;
        public uint DeviceId;
        public uint EnablePassword;
        public uint EnableScaler;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public NET_DVR_VOOUT[] VideoOutput;
        public NET_DVR_VGAPARA VgaParameters;
        public NET_DVR_ZONEANDDSTEX TimeZoneAndDst;
    }

    /// <summary>
    /// Info is 0x2e40 (11840) chars inline, the largest field by far. InfoLength is a separate
    /// field, and the marshaler still copies the whole array.
    /// </summary>
    [Serializable]
    public struct NET_DVR_LOG_V30
    {
        public DvrTime LogTime;
        public uint MajorType;
        public uint MinorType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x10)]
        public byte[] PanelUser;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x10)]
        public byte[] NetUser;
        public NET_DVR_IPADDR RemoteHostAddress;
        public uint ParaType;
        public uint Channel;
        public uint DiskNumber;
        public uint AlarmInPort;
        public uint AlarmOutPort;
        public uint InfoLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x2e40)]
        public char[] Info;
    }

    /// <summary>
    /// Order is 32 ushorts (64 bytes), so SwitchTime sits at offset 64, and 14 reserved bytes make
    /// 80.
    /// </summary>
    public struct NET_DVR_MATRIXPARA_V30
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x20)]
        public ushort[] Order;
        public ushort SwitchTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        private byte[] Reserved;
    }

    /// <summary>
    /// dwSize (4) and four flag bytes put iAdjustTime at 8, EnableAdjustTime at 12, and byRes1 (5)
    /// pushes GpsUploadInterval to 18. GpsOsdChannel then fills 64 bytes from offset 20, placing
    /// SpeedLimit at 84.
    /// </summary>
    [Serializable]
    public struct NET_DVR_MB_GPSPARA
    {
        public int dwSize;
        public byte EnableGPS;
        public byte GpsInterface;
        public byte SpeedUnit;
        public byte EnableRetrieve;
        public int iAdjustTime;
        public byte EnableAdjustTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        private byte[] byRes1;
        public short GpsUploadInterval;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x40)]
        public byte[] GpsOsdChannel;
        public int SpeedLimit;
        public NET_DVR_HANDLEEXCEPTION_V30 struGpsAlarm;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x24)]
        private byte[] byRes2;
    }

    /// <summary>
    /// Three bytes plus 5 reserved make 8 bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_MB_GPS_STATUS
    {
        public byte GPSModule;
        public byte PositionStatus;
        public byte SignalStrength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        private byte[] byRes;
    }

    /// <summary>
    /// Same 8-byte shape: three bytes plus 5 reserved.
    /// </summary>
    [Serializable]
    public struct NET_DVR_MB_PLATFORM_STATUS
    {
        public byte CurPlat;
        public byte LoginStatus;
        public byte ExceptionInfo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        private byte[] byRes;
    }

    /// <summary>
    /// dwSize, two 8-byte arrays, a 64-byte array and 32 reserved bytes make 116 bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_MB_SENSORINPARA
    {
        public uint dwSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        private byte[] TriggerType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        private byte[] TriggerChannel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x40)]
        private byte[] OsdDisplay;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x20)]
        private byte[] byRes;
    }

    /// <summary>
    /// WifiPara is 5 inline entries. AllowHiddenSSID comes after the 120 reserved bytes as the
    /// final field.
    /// </summary>
    [Serializable]
    public struct NET_DVR_MOBILE_WIFI_CFG
    {
        public uint dwSize;
        public int EnableWifi;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public NET_DVR_WIFI_PARA[] WifiPara;
        public uint MaxBitrate;
        public ushort HttpPort;
        public byte NetworkType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 120)]
        private byte[] byRes;
        public byte AllowHiddenSSID;
    }

    /// <summary>
    /// A struct, not a union, so the single-area and multi-area blocks are both present one after
    /// the other and both count toward the size.
    /// </summary>
    [Serializable]
    public struct NET_DVR_MOTION_MODE_PARAM
    {
        public NET_DVR_MOTION_SINGLE_AREA MotionSingleArea;
        public NET_DVR_MOTION_MULTI_AREA MotionMultiArea;
    }

    /// <summary>
    /// DayNightCtrl plus 3 reserved bytes put ScheduleTime at offset 4. 0x18 (24) area entries
    /// follow inline.
    /// </summary>
    [Serializable]
    public struct NET_DVR_MOTION_MULTI_AREA
    {
        public byte DayNightCtrl;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] Res;
        public NET_DVR_SCHEDULE_DAYTIME ScheduleTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x18)]
        public NET_DVR_MOTION_MULTI_AREAPARAM[] MotionMultiAreaParam;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        private byte[] Res1;
    }

    /// <summary>
    /// AreaNo plus 3 reserved bytes put Rect at offset 4, followed by three 8-byte NET_DVR_DNMODE
    /// blocks and 8 reserved bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_MOTION_MULTI_AREAPARAM
    {
        public byte AreaNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] Res;
        public NET_VCA_RECT Rect;
        private NET_DVR_DNMODE DayNightDisable;
        private NET_DVR_DNMODE DayModeParam;
        private NET_DVR_DNMODE NightModeParam;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        private byte[] Res1;
    }

    /// <summary>
    /// MotionScope is 0x1800 (6144) bytes, and with the sensitivity byte and 3 reserved the struct
    /// is 6148 bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_MOTION_SINGLE_AREA
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x1800)]
        public byte[] MotionScope;
        public byte MotionSensitive;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] Res;
    }

    /// <summary>
    /// MAlarmOutput (4128 ints) and RelRecordChan (512 ints) alone take 18560 bytes, on top of the
    /// nested motion mode block.
    /// </summary>
    [Serializable]
    public struct NET_DVR_MOTION_V40
    {
        public NET_DVR_MOTION_MODE_PARAM MotionModeParam;
        public byte EnableHandleMotion;
        public byte EnableDisplay;
        public byte ConfigurationMode;
        private byte Res1;
        public HANDLEEXCEPTION_V40 HandleException;
        public int MaxRelAlarmOutChanNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x1020)]
        public int[] MAlarmOutput;
        public SCHEDULETIME_V40 MotionAlarmSchedule;
        public int MaxRecordChanNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x200)]
        public int[] RelRecordChan;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x80)]
        private byte[] Res;
    }

    /// <summary>
    /// Size then StreamType as ints, the nested compression block, then 80 reserved bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_MULTI_STREAM_COMPRESSIONCFG
    {
        public int Size;
        public int StreamType;
        public NET_DVR_COMPRESSION_INFO_V30 StreamPara;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        private byte[] byRes;
    }

    /// <summary>
    /// Size, the stream info block, StreamType, and 32 reserved bytes, in that order.
    /// </summary>
    [Serializable]
    public struct NET_DVR_MULTI_STREAM_COMPRESSIONCFG_COND
    {
        public int Size;
        public NET_DVR_STREAM_INFO StreamInfo;
        public int StreamType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x20)]
        private byte[] byRes;
    }

    /// <summary>
    /// NetDiskParam always marshals 0x10 (16) entries.
    /// </summary>
    [Serializable]
    public struct NET_DVR_NET_DISKCFG
    {
        public uint Size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x10)]
        public NET_DVR_SINGLE_NET_DISK_INFO[] NetDiskParam;
    }

    /// <summary>
    /// nfsDiskParameters always marshals 8 entries.
    /// </summary>
    [Serializable]
    public struct NET_DVR_NFSCFG
    {
        public uint size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public NET_DVR_NFSPARA[] nfsDiskParameters;
    }

    /// <summary>
    /// The nested unionDevInfo sits between dwSize and Type, so Type's offset depends on that
    /// type's size. 0x7f (127) reserved bytes follow.
    /// </summary>
    [Serializable]
    public struct NET_DVR_N_PLUS_ONE_DEVICE_INFO
    {
        public uint dwSize;
        public NET_DVR_NPO_DEV_INFO_UNION unionDevInfo;
        public byte Type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x7f)]
        private byte[] byRes;
    }

    /// <summary>
    /// Type comes after unionParam, so its offset follows that type's size. 0xff (255) reserved
    /// bytes follow.
    /// </summary>
    [Serializable]
    public struct NET_DVR_N_PLUS_ONE_DEVICE_PARAM
    {
        public uint Size;
        public NET_DVR_NPO_PARAM_UNION unionParam;
        public byte Type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0xff)]
        private byte[] byRes;
    }

    /// <summary>
    /// Size (4), WorkMode (1) and 0x7f (127) reserved bytes make 132 bytes.
    /// </summary>
    [Serializable]
    public struct NET_DVR_N_PLUS_ONE_WORK_MODE_CFG
    {
        public uint Size;
        public byte WorkMode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x7f)]
        private byte[] byRes;
    }
}
