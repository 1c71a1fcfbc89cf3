/*
 * Describes a device status reply as a class laid out sequentially with 1-byte packing, so
 * marshalling maps each field straight onto the raw bytes with no padding between them. Two
 * constants fix the model and serial string lengths used by the inline arrays.
 */
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.GE
{
    public class LegacyMv3Status
    {
        private const int ModelStringLength = 20;
        private const int SerialNumLength = 20;

        /// <summary>
        /// With Pack = 1, ServerSocketIp sits at offset 2, right after two single bytes; default
        /// alignment would push it to offset 4.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public class StatusMessage
        {
            public byte ResponseVersion;
            public byte ServerSocketPri;
            public uint ServerSocketIp;
            public byte StreamSocketPri;
            public uint StreamSocketIp;
            public byte RecordStatus;
            public uint RecordDuration;
            public uint RecordTimeleft;
            public uint CurrentTime;
            public uint PoweronDuration;
            public byte PpcSwVer1;
            public byte PpcSwVer2;
            public byte DiskCapacity1;
            public byte DiskCapacity2;
            public ushort CurrentAlarm;
            public ushort CurrentVidloss;
            public ushort HistoryAlarm;
            public ushort HistoryVidloss;
            /// <summary>
            /// SizeConst fixes each array's inline length in the marshalled record, and the
            /// initializers allocate managed arrays of the same size.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ModelStringLength)]
            public char[] ModelStr = new char[ModelStringLength];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = SerialNumLength)]
            public char[] SerialNumStr = new char[SerialNumLength];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] MacAddr = new byte[6];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] VehicleId = new char[16];
            public byte Hardware;
            public ushort FPGAVersion;
            public ushort IOCodeVersion;
            public ushort IOMenuVersion;
        }
    }
}
