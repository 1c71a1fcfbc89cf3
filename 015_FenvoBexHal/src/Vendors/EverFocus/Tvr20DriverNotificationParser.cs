/*
 * Decodes a binary TVR20 notification into channel, notification type, timestamp and message
 * properties that stay on the parser instance for the caller to read after Parse returns. Fields
 * come from fixed byte offsets: the code at 4-7 and the channel at 8-11, both big-endian, and a
 * six-byte date at 62-67. Parse wraps any failure, such as a message shorter than 68 bytes or an
 * invalid date, in an Exception whose inner exception holds the cause.
 */
using System;
using System.Text;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    public class Tvr20DriverNotificationParser
    {
        public int? ChannelNumber { get; set; }
        public NotificationType NotificationType { get; set; }
        public DateTime Timestamp { get; set; }
        public string Message { get; set; }

        public void Parse(byte[] message)
        {
            try
            {
                DoParse(message);
            }
            catch (Exception exception)
            {
                throw new Exception("Error while parsing TVR20 notification", exception);
            }
        }

        /// <summary>
        /// ChannelNumber and Timestamp are overwritten on every call, but NotificationType and
        /// Message are set only by matching switch cases, so a skipped switch or an unknown code
        /// keeps the values from any earlier call on the same instance.
        /// </summary>
        public void DoParse(byte[] message)
        {
            var messageAsString = Encoding.UTF8.GetString(message);

            ChannelNumber = ParseCameraNumber(message);
            Timestamp = ParseTimestamp(message);

            // A channel whose first byte has its high bit set is negative, for example bytes FF FF
            // FF FF give -1, and then no type is assigned at all.
            var notification_code = ParseNotificationType(message);
            //condition to deal with Tvr20 notification
            //where ChannelNumber might be 0xffffff meaning no channel applies to this notification
            if(ChannelNumber >= 0 )
                switch (notification_code)
                {
                    case 0: // NOTIFY_ALARM_OCCUR
                        NotificationType = NotificationType.Alarm;
                        break;
                    case 1: // NOTIFY_MOTION_OCCUR
                        NotificationType = NotificationType.Motion;
                        break;
                    case 2: // NOTIFY_VIDEO_LOSS
                        NotificationType = NotificationType.VideoLoss;
                        break;
                    // Disk, fan and reboot events are device-wide, so these cases clear the
                    // channel read from the message, while the other cases keep it.
                    case 3: // NOTIFY_DISK_FAILED
                        NotificationType = NotificationType.DiskFailed;
                        ChannelNumber = null;
                        break;
                    case 4: // NOTIFY_DISK_FULL
                        NotificationType = NotificationType.DiskFull;
                        ChannelNumber = null;
                        break;
                    case 5: // NOTIFY_FAN_FAILED
                        NotificationType = NotificationType.FanFailed;
                        ChannelNumber = null;
                        break;
                    case 6: // NOTIFY_TEMPERATURE
                        NotificationType = NotificationType.AbnormalTemperature;
                        break;
                    // Only this case sets Message.
                    case 7:  //NOTIFY_DISKPOWERSTATUS
                        NotificationType = NotificationType.Other;
                        Message = "Disk off";
                        break;
                    case 8: // NOTIFY_REBOOT
                        NotificationType = NotificationType.DevicePoweredUp;
                        ChannelNumber = null;
                        break;
                    case 9: // NOTIFY_RECORDING_STOP
                        NotificationType = NotificationType.RecordingStopped;
                        break;
                    case 10: // NOTIFY_RECORDING_START
                        NotificationType = NotificationType.RecordingStarted;
                        break;
                    case 11: // NOTIFY_AUTHENTICATIONLOCKUP
                        NotificationType = NotificationType.AuthenticationLockUp;
                        break;
                    case 12:// NOTIFY_NETWORK_DISCONNECT
                        NotificationType = NotificationType.NetworkDisconnected;
                        break;
                }
        }

        private int ParseIntegerFromBytes(byte byte1, byte byte2, byte byte3, byte byte4)
        {
            // Combines the bytes most significant first: 00 00 01 02 gives 258. Shifting 0xFF left
            // by 24 lands in the sign bit without an exception, which is how negative channel
            // values arise.
            return (byte1 << 24) + (byte2 << 16) + (byte3 << 8) + (byte4);
        }

        private int? ParseCameraNumber(byte[] message)
        {
            return ParseIntegerFromBytes(message[8], message[9], message[10], message[11]);
        }

        private DateTime ParseTimestamp(byte[] message)
        {
            // The year is an offset from 2000, and the other bytes are month, day, hour, minute
            // and second. Out-of-range values make the DateTime constructor throw, and the result
            // has no time-zone kind.
            return new DateTime(
                                2000 + message[62],
                                message[63],
                                message[64],
                                message[65],
                                message[66],
                                message[67]
                               );
        }

        private int ParseNotificationType(byte[] message)
        {
            return ParseIntegerFromBytes(message[4], message[5], message[6], message[7]);
        }
    }
}
