using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace Hikvision.Tests
{
    /// <summary>
    /// Test helpers of the native SDK stand-in (stubs/HikvisionSdk/truvnetsdk.c): the recorders it answers for,
    /// the recordings they hold, the alarms they raise and what the drivers sent them.
    /// </summary>
    internal static class SdkStandIn
    {
        private const string Sdk = "TruVNetSDK.dll";

        /// <summary>Forgets every device, session, stored setting and recording.</summary>
        [DllImport(Sdk, EntryPoint = "HIKSTUB_Reset")]
        public static extern void Reset();

        /// <summary>Adds a recorder answering on ip:port for user/password; returns its index.</summary>
        [DllImport(Sdk, EntryPoint = "HIKSTUB_AddDevice")]
        public static extern int AddDevice(string ip, int port, string user, string password, string serial, int channels, int alarmInputs, int alarmOutputs);

        /// <summary>Binds an IP camera to the recorder's next free IP channel; returns the channel's 0-based index.</summary>
        [DllImport(Sdk, EntryPoint = "HIKSTUB_AddIpChannel")]
        public static extern int AddIpChannel(int device, string ip, int port, string user, string password);

        [DllImport(Sdk, EntryPoint = "HIKSTUB_AddRecording")]
        private static extern int AddRecording(int device, int channel, long start, long stop, string name, int locked);

        /// <summary>The device raises an alarm now (NET_DVR_ALARMINFO_V30 type: 0 input, 2 video loss, 3 motion): it keeps it for its searches and log and sends it to the SDK message callback (then 1).</summary>
        [DllImport(Sdk, EntryPoint = "HIKSTUB_RaiseAlarm")]
        public static extern int RaiseAlarm(int device, int alarmType, int channel);

        [DllImport(Sdk, EntryPoint = "HIKSTUB_GetLastPtz")]
        public static extern void GetLastPtz(out int command, out int stop, out int speed, out int presetCommand, out int presetIndex);

        [DllImport(Sdk, EntryPoint = "HIKSTUB_GetAlarmOut")]
        public static extern int GetAlarmOut(int device, int port);

        [DllImport(Sdk, EntryPoint = "HIKSTUB_WasRebooted")]
        public static extern int WasRebooted(int device);

        /// <summary>Makes the device an NVR or hybrid recorder taking this many IP cameras.</summary>
        [DllImport(Sdk, EntryPoint = "HIKSTUB_SetIpChannels")]
        public static extern void SetIpChannels(int device, int count);

        /// <summary>A recording on one channel (1-based) between two times of the recorder's clock (the PC's local time).</summary>
        public static int AddRecording(int device, int channel, DateTime start, DateTime end, string name, bool locked = false)
        {
            DateTime epoch = new DateTime(1970, 1, 1);
            return AddRecording(device, channel, (long)(start - epoch).TotalSeconds, (long)(end - epoch).TotalSeconds, name, locked ? 1 : 0);
        }

        /// <summary>Sets the SDK file type a search reports for a recording (0 schedule, 1 motion...).</summary>
        [DllImport(Sdk, EntryPoint = "HIKSTUB_SetRecordingType")]
        public static extern void SetRecordingType(int recording, int type);

        /// <summary>The channel and time of each recorded second an export file of the stand-in holds (its CLIP_PACKETs, from offset on).</summary>
        public static List<KeyValuePair<int, DateTime>> ReadClip(string path, long offset = 0)
        {
            List<KeyValuePair<int, DateTime>> seconds = new List<KeyValuePair<int, DateTime>>();
            using (BinaryReader reader = new BinaryReader(File.OpenRead(path))) {
                reader.BaseStream.Position = offset;
                while (reader.BaseStream.Length - reader.BaseStream.Position >= 32 && reader.ReadInt32() == 0x50494c43) {
                    int channel = reader.ReadInt32();
                    seconds.Add(new KeyValuePair<int, DateTime>(channel, new DateTime(reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32())));
                }
            }
            return seconds;
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
