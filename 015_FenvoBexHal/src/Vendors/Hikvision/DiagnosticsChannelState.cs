/*
 * Per-channel diagnostics record of status bytes, a reserved char, bit rate, link count and six
 * 32-bit client slots; DiagnosticsWorkState embeds sixteen of them.
 */
using System;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    [Serializable()]  
    public struct DiagnosticsChannelState
    {
        public Byte IfRecording;

        public Byte SignalStatus;

        public Byte HardwareStatus;

        public Char ReservedData;

        public UInt32 BitRate;

        public UInt32 LinkNumber;

        public UInt32 ClientIp1;
        public UInt32 ClientIp2;
        public UInt32 ClientIp3;
        public UInt32 ClientIp4;
        public UInt32 ClientIp5;
        public UInt32 ClientIp6;
    }
}
