/*
 * Device-wide diagnostics snapshot packed to one-byte alignment in declaration order so it can be
 * marshaled to or from a native buffer, with each array inlined at fixed length: 16 disk states,
 * 16 channel states, 16 alarm-input bytes and 4 alarm-output bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct DiagnosticsWorkState
	{
        public UInt32 DeviceStatus;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public DiagnosticsDiskState[] WorkDiskStates;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public DiagnosticsChannelState[] WorkChannelStates;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] AlarmInStatic;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] AlarmOutStatic;

        public UInt32 LocalDisplay;
	};
}
