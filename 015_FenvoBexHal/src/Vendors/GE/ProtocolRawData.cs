using System;
using System.Net;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Requests of the GE socket protocol. Each is a message of Utilities.CreateMessage; the device
    /// answers a request of class c with class c + 100 (connection 5 -> 105, notification 6 -> 106,
    /// images 1 -> 101/102, audio 11 -> 111, clip information 0 -> 100, volumes 10 -> 110).
    /// </summary>
    public static class ProtocolRawData
    {
        public const byte ImageRequestClass = 1;
        public const byte LiveControlClass = 3;
        public const byte CameraTitlesClass = 4;
        public const byte ConnectionClass = 5;
        public const byte NotificationClass = 6;
        public const byte VolumeClass = 10;
        public const byte AudioClass = 11;
        public const byte ClipInformationClass = 0;

        /// <summary>Status request; answered with a status reply (105, 1).</summary>
        public static byte[] StatusRequest
        {
            get { return Utilities.CreateMessage(ConnectionClass, 1); }
        }

        /// <summary>
        /// Connection request of the notification connection: priority only, no password.
        /// </summary>
        public static byte[] NotificationConnectionRequestofSpecificPriorityAndType(byte priority)
        {
            return Utilities.CreateMessage(ConnectionClass, 0, priority);
        }

        /// <summary>Unit action (state) request; answered with (106, 1).</summary>
        public static byte[] UnitActionRequest
        {
            get { return Utilities.CreateMessage(NotificationClass, 1); }
        }

        /// <summary>Alarm history request; answered with (106, 0).</summary>
        public static byte[] AlarmHistoryRequest
        {
            get { return Utilities.CreateMessage(NotificationClass, 0); }
        }

        /// <summary>Request of all camera titles (message type 30); answered with 16 bytes per camera.</summary>
        public static byte[] CameraTitlesRequest
        {
            get { return Utilities.CreateMessage(CameraTitlesClass, 30); }
        }

        public static byte[] EnterLiveLookInMode
        {
            get { return Utilities.CreateMessage(LiveControlClass, 0); }
        }

        public static byte[] LeaveLiveLookInMode
        {
            get { return Utilities.CreateMessage(LiveControlClass, 1); }
        }

        /// <summary>Picture quality of the images sent: 0 high, 0x80 low bandwidth, 1 export.</summary>
        public static byte[] SetImagePlaybackQuality(byte quality)
        {
            return Utilities.CreateMessage(LiveControlClass, 2, quality);
        }

        /// <summary>Bandwidth setting; answered with (103, 3).</summary>
        public static byte[] BandwidthSettingRequest(byte live, byte playback)
        {
            return Utilities.CreateMessage(LiveControlClass, 3, live, playback);
        }

        /// <summary>Cameras the multiscreen sends images of (bit n = camera n).</summary>
        public static byte[] MultiscreenDisplayCameras(int cameraMask)
        {
            return Utilities.CreateMessage(LiveControlClass, 4, Int32Bytes(cameraMask));
        }

        public static byte[] MultiscreenDsrDvseDisplayCameras(int cameraMask)
        {
            return Utilities.CreateMessage(LiveControlClass, 5, Int32Bytes(cameraMask));
        }

        /// <summary>Moves the playback read pointer to a time (seconds since 1 Jan 1960).</summary>
        public static byte[] PositionReadPointerAtSelectedTimeAndDate(long seconds)
        {
            return Utilities.CreateMessage(LiveControlClass, 6, Int32Bytes((int)seconds));
        }

        /// <summary>
        /// Next (direction 0) or previous (1) image of a camera (100 = every active camera) at a
        /// speed; answered with an image (101, 102) or "no image" (102, 0).
        /// </summary>
        public static byte[] SendNextPreviousWaveletImage(byte camera, byte direction, byte speed)
        {
            return Utilities.CreateMessage(ImageRequestClass, 0, camera, direction, speed);
        }

        /// <summary>The CS/CD form of the image request; answered with (101, 100).</summary>
        public static byte[] SendNextPreviousWaveletCsCdImage(byte camera, byte direction, byte speed)
        {
            return Utilities.CreateMessage(ImageRequestClass, 1, camera, direction, speed);
        }

        /// <summary>One 2 MB recording block; answered with (101, 101).</summary>
        public static byte[] Send2MBBlockRequest(UInt32 blockNumber)
        {
            return Utilities.CreateMessage(ImageRequestClass, 101, Int32Bytes((int)blockNumber));
        }

        /// <summary>Audio of the current image of a camera; answered with (111, 0).</summary>
        public static byte[] LegacyAudioRequestCommand(byte camera, byte channel, byte flags)
        {
            return Utilities.CreateMessage(AudioClass, 0, camera, channel, flags);
        }

        /// <summary>Clip (mini) headers of the recording; answered with (100, 0), 32 bytes per clip.</summary>
        public static byte[] MiniHeaderBlockRequest
        {
            get { return Utilities.CreateMessage(ClipInformationClass, 0); }
        }

        /// <summary>Session (midi) headers of the recording; answered with (100, 1).</summary>
        public static byte[] MidiheaderBlockRequest
        {
            get { return Utilities.CreateMessage(ClipInformationClass, 1); }
        }

        /// <summary>Volume information; answered with (110, 0), 12 bytes per volume and a trailing byte.</summary>
        public static byte[] MultiVolumeInfoRequest
        {
            get { return Utilities.CreateMessage(VolumeClass, 0); }
        }

        /// <summary>Clip headers of one volume; answered with (110, 1).</summary>
        public static byte[] MultiVolumeMiniheaderBlockRequest(byte volume)
        {
            return Utilities.CreateMessage(VolumeClass, 1, volume);
        }

        private static byte[] Int32Bytes(int value)
        {
            return BitConverter.GetBytes(IPAddress.HostToNetworkOrder(value));
        }
    }
}
