using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Field order and types must match the native layout passed to the device SDK.
    /// </summary>
    public struct NET_DVR_FILECOND_V30
    {
        /// <summary>
        /// Starts at 1 and must not exceed the device channel count.
        /// </summary>
        public int Channel; //Channel Number, defined by user, do not exceed the device channel, starting from 1.
        public uint FileType; //0xff- all; 0 - normal; 1- Motion Detection; 2 - alarm trigger; 3 - alarm and motion detection; 4 - alarm or motion detection; 5 - command; 6 - continuous; 7 - PoS transaction; 10 - unknown                   
        public uint Locked; //Indicates whether the file is lock: 1- locked files; 0 - no matter locked or not; lock file can not be deleted
        public uint UseCardNumber; //Whether to use the card number, it works only when it is playbacking on PoS mode: 0- no; non-zero- yes                 
        /// <summary>
        /// Must hold exactly 32 bytes when marshalled; a null or shorter array fails or is padded
        /// by the marshaller.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] CardNumber; //Card number
        public DvrTime StartTime; //Start Time
        public DvrTime EndTime; //End Time
    }
}
