/*
 * Decodes a fixed-layout binary notification into a notification type, a camera number and a
 * timestamp by reading bitmasks and flags at fixed byte offsets. Parse runs DoParse and then reads
 * the timestamp, and wraps any failure, such as an offset past the end of a short message, in one
 * exception. DoParse tests the alarm-in, video-loss and motion masks in that order, then the disk
 * fields and the heartbeat flag, and stops at the first match. Each call overwrites all three
 * properties.
 */
namespace FenvoBex.Hal.Vendors.DynaColor
{
    using System;
    using System.Text;

    public class Tvr30DriverNotificationParser
    {
        public int? CameraNumber { get; set; }

        public NotificationType NotificationType { get; set; }

        public DateTime Timestamp { get; set; }

        public void Parse(byte[] message)
        {
            try
            {
                DoParse(message);
                Timestamp = ParseDateTime(message);
            }
            catch(Exception e)
            {
                throw new Exception("Error while parsing TVR30 notification", e);
            }
        }

        public void DoParse(byte[] message)
        {
            var stringValue = Encoding.UTF8.GetString(message);

            CameraNumber = ParseAlarmInCameraNumber(message);
            if (CameraNumber > 0)
            {
                NotificationType = NotificationType.Alarm;
                return;
            }

            // A found camera number is at least 1, so each failed test leaves it null, and it
            // stays null for the disk, heartbeat and Other cases.
            CameraNumber = ParseVideoLossCameraNumber(message);
            
            if (CameraNumber > 0)
            {
                NotificationType = NotificationType.VideoLoss;
                return;
            }

            CameraNumber = ParseMotionCameraNumber(message);
            if (CameraNumber > 0)
            {
                NotificationType = NotificationType.Motion;
                return;
            }

            if (ParseIsDiskFull(message))
            {
                NotificationType = NotificationType.DiskFull;
                return;
            }

            if (ParseIsDiskError(message))
            {
                NotificationType = NotificationType.DiskFailed;
                return;
            }

            if (ParseIsAlive(message))
            {
                NotificationType = NotificationType.Heartbeat;
                return;
            }

            NotificationType = NotificationType.Other;
        }

        /// <summary>
        /// Joins the two bytes into a 16-bit mask and returns the 1-based position of its lowest
        /// set bit, so only the lowest camera is reported. For example, 0x00 and 0x04 give 0x0400,
        /// which is bit 10, so camera 11. An all-zero mask returns null.
        /// </summary>
        private int? ParseCameraNumber(byte leastSignificantByte, byte mostSignificantByte)
        {
            var value = (mostSignificantByte << 8) + leastSignificantByte;
            
            for (var i = 0; i < 16; i++)
            {
                if ((value & 1) == 1)
                {
                    return i + 1;
                }

                value >>= 1;
            }

            return null;
        }

        private int? ParseAlarmInCameraNumber(byte[] message)
        {
            return ParseCameraNumber(message[100], message[101]);
        }

        private int? ParseMotionCameraNumber(byte[] message)
        {
            return ParseCameraNumber(message[104], message[105]);
        }

        private int? ParseVideoLossCameraNumber(byte[] message)
        {
            return ParseCameraNumber(message[102], message[103]);
        }

        private bool ParseIsAlive(byte[] message)
        {
            return message[109] != 0;
        }

        private DateTime ParseDateTime(byte[] message)
        {
            // Reads four bytes in machine byte order as seconds after the Unix epoch. Zero maps to
            // DateTime.MinValue, and 86400 gives one day after the epoch.
            var time = BitConverter.ToInt32(message, 96);
            if (time == 0)
            {
                return DateTime.MinValue;
            }

            return new DateTime(1970, 1, 1).AddSeconds(time);
        }

        private bool ParseIsDiskError(byte[] message)
        {
            // Byte 115 is the high byte and byte 112 the low byte. DoParse tests for value 4 (disk
            // full) before value 1 (disk error).
            return ((message[115] << 8) + message[112]) == 1;
        }
        
        private bool ParseIsDiskFull(byte[] message)
        {
            return ((message[115] << 8) + message[112]) == 4;
        }
    }
}
