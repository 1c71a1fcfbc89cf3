using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Helpers of the GE socket protocol: message framing, big-endian numbers, device time (seconds
    /// since 1 Jan 1960), the connection request and the clip headers.
    /// </summary>
    public static class Utilities
    {
        private static readonly DateTime BaseDate = new DateTime(1960, 1, 1);
        private const int PasswordLength = 16;

        /// <summary>
        /// Splits a received message into class, type and data. Null when there is no complete header.
        /// </summary>
        public static SocketMessage CreateSocketMessage(byte[] bytes)
        {
            if (bytes == null || bytes.Length < 8)
                return null;
            long length = ConvertBytesToLong(bytes, 4, 4);
            if (length < 0 || length > bytes.Length - 8)
                length = bytes.Length - 8;
            SocketMessage message = new SocketMessage();
            message.MessageClass = bytes[2];
            message.MessageType = bytes[3];
            message.MessageData = new byte[length];
            Array.Copy(bytes, 8, message.MessageData, 0, length);
            return message;
        }

        /// <summary>
        /// Builds a message: 0xFF 0xFF, class, type, the data length (4 bytes, network order), the data.
        /// </summary>
        public static byte[] CreateMessage(byte messageClass, byte messageType, params byte[] data)
        {
            if (data == null)
                data = new byte[0];
            byte[] message = new byte[8 + data.Length];
            message[0] = 0xFF;
            message[1] = 0xFF;
            message[2] = messageClass;
            message[3] = messageType;
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(data.Length)), 0, message, 4, 4);
            Array.Copy(data, 0, message, 8, data.Length);
            return message;
        }

        /// <summary>
        /// Connection request: the priority asked for (1 command and control, 2 playback, 10 live)
        /// followed by the encoded password.
        /// </summary>
        public static byte[] ConnectionRequestofSpecificPriorityAndType(byte priority, byte[] encodedPassword)
        {
            byte[] data = new byte[1 + encodedPassword.Length];
            data[0] = priority;
            Array.Copy(encodedPassword, 0, data, 1, encodedPassword.Length);
            return CreateMessage(5, 0, data);
        }

        /// <summary>
        /// The password as the device expects it: ASCII in a 16-byte field, padded with zeros.
        /// </summary>
        public static byte[] EncodePassword(string password)
        {
            byte[] encoded = new byte[PasswordLength];
            if (!string.IsNullOrEmpty(password))
            {
                byte[] bytes = Encoding.ASCII.GetBytes(password);
                Array.Copy(bytes, encoded, Math.Min(bytes.Length, PasswordLength));
            }
            return encoded;
        }

        public static int ConvertBytesToInt(byte[] data, int offset, int length)
        {
            return (int)ConvertBytesToLong(data, offset, length);
        }

        /// <summary>
        /// Reads a big-endian unsigned number of length bytes.
        /// </summary>
        public static long ConvertBytesToLong(byte[] data, int offset, int length)
        {
            long value = 0;
            for (int i = 0; i < length; i++)
            {
                value = (value << 8) | data[offset + i];
            }
            return value;
        }

        /// <summary>
        /// Four address bytes, first octet first, as the number IPAddress(long) takes.
        /// </summary>
        public static uint ConvertUnsignedByteArrayToInt(byte[] bytes)
        {
            return BitConverter.ToUInt32(bytes, 0);
        }

        /// <summary>
        /// Device time (seconds since 1 Jan 1960) as a DateTime.
        /// </summary>
        public static DateTime DateAddCustom(long seconds)
        {
            return BaseDate.AddSeconds(seconds);
        }

        /// <summary>
        /// Whole seconds from start to end.
        /// </summary>
        public static long DateDiff(DateTime start, DateTime end)
        {
            return (long)(end - start).TotalSeconds;
        }

        /// <summary>
        /// Camera numbers of a bit mask, bit 0 being camera 1: 0x05 gives "1,3".
        /// </summary>
        public static string CreateDisplayString(int mask)
        {
            List<string> numbers = new List<string>();
            for (int i = 0; i < 32; i++)
            {
                if ((mask & (1 << i)) != 0)
                    numbers.Add((i + 1).ToString());
            }
            return string.Join(",", numbers.ToArray());
        }

        public static string TrimNull(string text)
        {
            if (text == null)
                return null;
            int index = text.IndexOf('\0');
            return index < 0 ? text : text.Substring(0, index);
        }

        public static string ExtractString(byte[] data, int offset, int length)
        {
            if (offset >= data.Length)
                return string.Empty;
            length = Math.Min(length, data.Length - offset);
            return TrimNull(Encoding.ASCII.GetString(data, offset, length)).Trim();
        }

        public static BitArray GetBitArray(byte[] data, int offset, int length)
        {
            byte[] bytes = new byte[length];
            Array.Copy(data, offset, bytes, 0, length);
            return new BitArray(bytes);
        }

        /// <summary>
        /// True when any bit of the 4-byte fault field at offset is set.
        /// </summary>
        public static bool IsDiskOrFanFailed(byte[] data, int offset)
        {
            for (int i = offset; i < offset + 4 && i < data.Length; i++)
            {
                if (data[i] != 0)
                    return true;
            }
            return false;
        }

        public static string GetIpAddressIfDns(string address)
        {
            IPAddress ipAddress;
            if (IPAddress.TryParse(address, out ipAddress))
                return address;
            foreach (IPAddress entry in Dns.GetHostAddresses(address))
            {
                if (entry.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    return entry.ToString();
            }
            return address;
        }

        /// <summary>
        /// The camera count a model name carries ("DVMRe-16CT" has 16); 4 when it names none.
        /// </summary>
        public static int GetLegacyNumberOfCamerasFromDeviceModel(string model)
        {
            if (!string.IsNullOrEmpty(model))
            {
                StringBuilder digits = new StringBuilder();
                foreach (char c in model)
                {
                    if (char.IsDigit(c))
                        digits.Append(c);
                    else if (digits.Length > 0)
                        break;
                }
                int count;
                if (int.TryParse(digits.ToString(), out count) && count > 0)
                    return count;
            }
            return 4;
        }

        /// <summary>
        /// Time between playback frame requests for a play speed: 100 ms at normal speed, longer
        /// for slower speeds.
        /// </summary>
        public static int GetLegacyPlaybackSpeedInterval(float speed)
        {
            if (speed <= 0)
                return 100;
            return (int)(100 / speed);
        }

        /// <summary>
        /// The device's speed code for a fast forward/rewind speed: 16, 32, 48, 64 give 1 to 4.
        /// </summary>
        public static int GetLegacyForwardRewindMappingSpeed(int speed)
        {
            switch (speed)
            {
                case 16: return 1;
                case 32: return 2;
                case 48: return 3;
                case 64: return 4;
                default: return 0;
            }
        }

        /// <summary>
        /// Reads the 32-byte clip header at offset: session, start and end time, index, marker and
        /// the 16-bit camera, alarm, event, activity, video loss, motion and text maps. Null when
        /// the record is incomplete or empty.
        /// </summary>
        public static LegacyStatus.LegacyMiniHeader FillClipHeader(byte[] data, int offset, Device device, byte volumeNumber)
        {
            if (offset + 32 > data.Length)
                return null;
            long start = ConvertBytesToLong(data, offset + 4, 4);
            long end = ConvertBytesToLong(data, offset + 8, 4);
            if (start == 0 || end == 0)
                return null;
            return new LegacyStatus.LegacyMiniHeader(
                DateAddCustom(ConvertBytesToLong(data, offset, 4)),
                DateAddCustom(start),
                DateAddCustom(end),
                (UInt16)ConvertBytesToInt(data, offset + 16, 2),
                (UInt32)ConvertBytesToLong(data, offset + 12, 4),
                device,
                (UInt16)ConvertBytesToInt(data, offset + 18, 2),
                (UInt16)ConvertBytesToInt(data, offset + 20, 2),
                (UInt16)ConvertBytesToInt(data, offset + 22, 2),
                (UInt16)ConvertBytesToInt(data, offset + 24, 2),
                (UInt16)ConvertBytesToInt(data, offset + 26, 2),
                (UInt16)ConvertBytesToInt(data, offset + 28, 2),
                (UInt16)ConvertBytesToInt(data, offset + 30, 2),
                volumeNumber);
        }

        /// <summary>
        /// One search result for a camera from a clip header; alarm, motion, event and video loss
        /// bits of that camera set the kind (later checks win).
        /// </summary>
        public static SearchResult ExtractCameraEventsInfo(LegacyStatus.LegacyMiniHeader miniHeader, int cameraNumber)
        {
            SearchResultType type = SearchResultType.NormalVideo;
            int bit = 1 << cameraNumber;
            if ((miniHeader._alarmMap & bit) != 0)
                type = SearchResultType.Alarms;
            if ((miniHeader._motionMap & bit) != 0)
                type = SearchResultType.Motion;
            if ((miniHeader._eventMap & bit) != 0)
                type = SearchResultType.Event;
            if ((miniHeader._vidlossMap & bit) != 0)
                type = SearchResultType.VideoLoss;
            return new SearchResult(miniHeader._startTime, miniHeader._endTime, miniHeader._device, cameraNumber, type);
        }
    }
}
