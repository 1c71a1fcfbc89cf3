using FenvoBex.Hal.Vendors.Hikvision;
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Field order, types and the fixed array length must mirror the native layout. The reserved
    /// array must hold exactly 16 bytes when marshalled.
    /// </summary>
    [Serializable]
    public struct ENV_INFO  //typedef //<add>2015.08.13
    {
        /// <summary>
        /// Temperature as an integer. The unit comes from the device.
        /// </summary>
        public Int32 extTemperature;  //External environment temperature; to avoid the impact of internal equipment temperature, a temperature sensor needs to installed in place with good ventilation with no impact from internal equipment 0
        public Int32 humidity;  //Humidity , in percentage
        public Int32 passengerNum;  //Number of passengers
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        byte[] reserve;  //Reserved information
    }

    /// <summary>
    /// Sequential layout is the default for structs, so field order here is the native order.
    /// Reordering fields breaks marshalling.
    /// </summary>
    public struct FRAME_INFO //typedef struct _tagFRAME_INFO 
	{
		public int Width;
		public int Height;
		/// <summary>
		/// The field is named TimeStamp, but the existing note says frame number. Go by what the
		/// device actually fills in.
		/// </summary>
		public int TimeStamp; //frame number
		public int Type;
		public int FrameRate;
		/// <summary>
		/// Unsigned, unlike the int fields above. Keep it UInt32 so the size and offset stay 4
		/// bytes.
		/// </summary>
		public UInt32 FrameNum; //Frame number <added on 2015-03-16>
	}

    /// <summary>
    /// Field order and widths must match the native frame position structure, including the
    /// embedded DvrTime.
    /// </summary>
    [Serializable]
    public struct FRAME_POS //typedef struct _tagFRAME_POS
    {
        public UInt32 FilePos;
        public Int32 FrameNum;
        public Int32 FrameTime;
        public Int32 ErrorFrameNumber;
        /// <summary>
        /// Embedded by value, so DvrTime's own size shifts the offsets of the three fields after
        /// it.
        /// </summary>
        public DvrTime ErrorTime;
        public Int32 ErrorLostFrameNum;
        public Int32 ErrorFrameSize;
    }



    /// <summary>
    /// The native structure size includes the 436-byte reserved tail. The array must be exactly
    /// that long when marshalled, or the marshaller rejects it.
    /// </summary>
    [Serializable]
    public struct HD_USED_RECORD_HEADER //typedef struct _NET_DVR_HD_USED_RECORD_HEADER_  
    {
        public HD_USED_RECORD_HDINFO HddInfo;     //HD partition
        public UInt32 changedTimes; //Current HD Management Profile metadata changes
        /// <summary>
        /// Counts from 0, per the existing note.
        /// </summary>
        public UInt32 currIndex; //Index: the current recording file, indicating the standing in the structure of the file recording and counting metadata from 0 at the end times number of files recorded today 
        /// <summary>
        /// The note bounds the count at 1 to 500.
        /// </summary>
        public UInt32 totalCnt; //Part 1 to 500 structures bodies indicate how many files. File recording 
        /// <summary>
        /// Padding that keeps the managed size equal to the native size. Do not shrink it when
        /// adding fields; take the bytes from it instead.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 436)]
        private byte[] res;
    }

    /// 
    /// Parameters
    /// 
    [Serializable]
    public struct FISHEYEPARAM
    {
        /// <summary>
        /// 0 means every parameter is updated, 1 means only part of the calibration point. With 1,
        /// stPTZParam must be filled.
        /// </summary>
        public uint nUpDateType; // Calibration parameters update type 0-All updates, 1-part of the calibration point parameter updates
        /// <summary>
        /// Holds two 16-bit fields, nPlace and nCorrect, in one 32-bit value, because the native
        /// bitfield has no direct C# equivalent. Write both halves when setting either.
        /// </summary>
        public uint nPlaceAndCorrect; //#bitfield nPlace:16,nCorrect:16 #endbitfield
        /// <summary>
        /// Embedded by value, so its size affects every later offset.
        /// </summary>
        public PTZPARAM stPTZParam; // If bUpdatePTZ - nUpDateType 0, it is invalid. If bUpDateType = 1, then you need specify PTZ information
        public CYCLEPARAM stCycleParam; // The ring correcting calibration circle parameters
        /// 
        /// y = x*x*fA + x*fB+ fC
        /// 
        public float fZoom;
        /// 
        /// Up and down a deviation from RECTIFY_EXT
        /// 
        public float fWideScanOffset;
        /// 
        /// Reservation
        /// 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public int[] nResver;  // int nResver[16];
    }

    //SOURCE STRUCT: typedef //<add>2015.08.13
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DiagnosticsChannelState_V30
    {
        public byte IfRecording; //Whether to record 1 yes 0 for the so-called record: video motion detection trigger recording, sensor alarm recording, an alarm input trigger recording, as is considered recorded
        /// <summary>
        /// Values of SignalStatus.
        /// </summary>
        public enum SignalStatus_t
        {
            Normal = 0,
            Lost = 1,
        }

        public byte SignalStatus; //Access signal status: 0 normal, 1 abnormal
        public byte HardwareStatus; //0 normal, 1 abnormal; e.g. DSP Dead
        public byte ReservedData; //Reserved values
        public UInt32 BitRate; //The current code rate
        public UInt32 LinkNumber; //To signals, the client connection number
        /// <summary>
        /// Exactly six addresses inline. A longer or shorter array fails to marshal.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public NET_DVR_IPADDR[] ClientIpAddress;  //Link IP address of client
        /// <summary>
        /// Pack = 1 removes padding. This field follows 6 embedded addresses directly, so its
        /// offset depends on NET_DVR_IPADDR's exact size.
        /// </summary>
        public UInt32 IpLinkNumber;
        public byte ExceedMaxLink;
        /// <summary>
        /// Seven reserved bytes. With Pack = 1, the 1-byte ExceedMaxLink plus these 7 bring
        /// ChannelNo to a 4-byte boundary relative to IpLinkNumber.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] Reserved;  //Ruserved
        public Int32 ChannelNo;
    }

    /// <summary>
    /// Pack = 1 has no effect on three UInt32 fields, but it pins the layout to 12 bytes regardless
    /// of platform packing defaults.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    //SOURCE STRUCT: typedef
    public struct DiagnosticsDiskState
    {
        /// <summary>
        /// Units are not stated by the device beyond FreeSpace being in megabytes.
        /// </summary>
        public UInt32 Volume; ///Volume
        /// <summary>
        /// In megabytes, so a value of 1024 means 1 GB free.
        /// </summary>
        public UInt32 FreeSpace; //spare capacity, in megabytes
        /// <summary>
        /// A packed bit field, so read it with masks and shifts. The existing note puts the
        /// bad-sector count in bits 16 to 31: (State &gt;&gt; 16) &amp; 0xFFFF.
        /// </summary>
        public UInt32 State; //bit0-1:error event0, 1-disk read and write problems; note there should be a second bit error if bit0-2 is not an error 1, indicating the partition wrong type, ignore the error display; Bit1 - 2 write cache status: 0-cache, 1-cache bit2-3 exceptions: 0-normal, 1-Check from the time of matching the cache to a partition abnormal; Bit22 -6 the reserved bit 7-8 disk status of 0 - active disk, 1-disk standby, 2-virtual hard drive; Bit16-31 indicates that the total number of sectors within bad sectors
    }


}
