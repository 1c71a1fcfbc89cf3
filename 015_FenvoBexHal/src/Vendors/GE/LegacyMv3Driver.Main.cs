using System;
using System.Text;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// State and helpers of the MV3 driver that its other pieces and the caddy driver use.
    /// </summary>
    public partial class LegacyMv3Driver : LegacyDriver
    {
        /// <summary>
        /// Text of the page the MV3 answers a reboot command with while it restarts.
        /// </summary>
        protected const string UNIT_REBOOTING = "UNIT REBOOTING";

        /// <summary>
        /// Clip (mini) header records are 32 bytes; session (midi) header records are 16 bytes:
        /// start block at +4, file property byte at +8, stop block at +12.
        /// </summary>
        protected const int MiniHeaderLength = 32;
        protected const int MidiHeaderLength = 16;
        protected const int MidiHeaderStopBlockIndex = 12;

        /// <summary>
        /// Bits of the file property byte of a session header.
        /// </summary>
        protected enum MidiHeaderFileProperty
        {
            ProtectedFlag = 0,
            AlarmFlag = 1,
            TriggerFlag = 2,
            NormalFlag = 3
        }

        protected LegacyMv3Status.StatusMessage _statusMessage;
        protected string _vehicleId = string.Empty;
        private bool areAllCamerasOpened;
        private long _currentLiveTimeInSeconds;
        private long _currentPlaybackTimeInSeconds;
        private bool _isDaylightSavingEnabled;
        private bool _isControlMinimizing;
        private bool _pingWorksForDevice;
        private int _pingCount;
        private bool isDeviceReachable;
        private bool isValidMv3Device;
        private uint deviceValidityCheckCount;

        /// <summary>
        /// Number of cameras currently requested for streaming.
        /// </summary>
        private int GetActiveStreamCount()
        {
            int count = 0;
            foreach (bool active in activeCameraStreams.Values)
            {
                if (active)
                    count++;
            }
            return count;
        }

        private void UpdateVehicleId(string vehicleId)
        {
            if (!string.IsNullOrEmpty(vehicleId))
                _vehicleId = vehicleId;
        }

        private static string ConvertBytesToString(byte[] bytes)
        {
            return Encoding.ASCII.GetString(bytes).Trim('\0').Trim();
        }

        /// <summary>
        /// Number of the last recorded block: the block count of the first volume less one. Empty
        /// when the device reports no recording.
        /// </summary>
        protected string GetLastRecordNumber(string deviceAddress)
        {
            if (_geSocketCommandAndControl == null)
                return string.Empty;
            SocketMessage message = Utilities.CreateSocketMessage(_geSocketCommandAndControl.SendSync(ProtocolRawData.MultiVolumeInfoRequest));
            if (message == null || message.MessageData == null || message.MessageData.Length < 4)
                return string.Empty;
            long blocks = Utilities.ConvertBytesToLong(message.MessageData, 0, 4);
            return blocks > 0 ? (blocks - 1).ToString() : string.Empty;
        }

        /// <summary>
        /// Sends a block request on the playback socket and returns the data of the answer.
        /// </summary>
        protected byte[] VideoExportSendRequest(byte[] request)
        {
            if (GESocketPlaybackVideoControl == null && !ConnectOnPlaybackSocket())
                throw new Exception(string.Format("No playback connection to {0}.", Device.Address));
            SocketMessage message = Utilities.CreateSocketMessage(GESocketPlaybackVideoControl.SendSync(request));
            if (message == null || message.MessageData == null)
                throw new Exception(string.Format("No answer from {0}.", Device.Address));
            return message.MessageData;
        }

        protected bool IsValidMv3CaddyDevice(string deviceAddress)
        {
            return base.CheckForMv3Device(deviceAddress);
        }
    }
}
