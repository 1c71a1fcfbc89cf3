/*
 * Lays out an alarm payload for native interop: a sub-alarm type byte and a record end time,
 * followed by reserved padding.
 */
using System;


namespace FenvoBex.Hal.Vendors.Hikvision
{
    [Serializable]
    public struct RecordingHost
    {
        public byte SubAlarmType;

        /// <summary>
        /// SizeConst fixes these bytes inline, setting RecordEndTime's offset.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        byte[] byRes1;

        public NET_DVR_TIME_EX RecordEndTime;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 116)]
        byte[] byRes;  
    }
}
