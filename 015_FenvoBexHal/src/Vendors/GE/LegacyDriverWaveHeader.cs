/*
 * Parses the start of a raw video frame buffer into header fields such as video standard, field
 * and block numbers, timestamp, flags, codec and camera number. The constructor runs the
 * message-header parse first because it sets _messageHeaderLength, and the codec-header parse uses
 * that length as its starting offset. The camera number is then used as an index into the supplied
 * video list to get the camera title. Buffers too short for a step, or a camera number past the
 * end of the list, raise an exception.
 */
using System;
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.GE
{
    public class LegacyDriverWaveHeader
    {
        /// <summary>
        /// The three message-header sizes are the possible values of MessageHeaderLength, chosen by
        /// GetMessageHeaderSize from where a run of 0xff bytes appears.
        /// </summary>
        private const int CompressedMessageHeaderSize = 9;
        private const int MessageHeaderSize = 11;
        private const int ExpandedMessagHeaderSize = 22;
        private const int WaveletHeaderSize = 20;
        private const int WavejetHeaderSize = 24;

        public enum WaveCodec
        {
            Wavelet = 1,
            WaveJet = 2
        }

        private ushort _cameraNumber;
        private string _cameraTitle;
        private string _retailText;
        private Int64 _timeStamp;
        private VideoStandard _videoStandard;
        private ushort _flags;
        private UInt64 _blockNumber;
        private ulong _fieldNumber;
        private WaveCodec _codec;
        /// <summary>
        /// Offset in the buffer where the codec header begins.
        /// </summary>
        private int _messageHeaderLength;

        public ushort CameraNumber
        {
            get { return _cameraNumber; }
        }

        public string CameraTitle
        {
            get { return _cameraTitle; }
        }

        public string RetailText
        {
            get { return _retailText; }
        }

        public Int64 TimeStamp
        {
            get { return _timeStamp; }
        }

        public VideoStandard VideoStandard
        {
            get { return _videoStandard; }
        }

        public ushort Flags
        {
            get { return _flags; }
        }

        public UInt64 BlockNumber
        {
            get { return _blockNumber; }
        }

        public ulong FieldNumber
        {
            get { return _fieldNumber; }
        }

        public WaveCodec Codec
        {
            get { return _codec; }
        }

        public int MessageHeaderLength
        {
            get { return _messageHeaderLength; }
        }

        public bool IsAlarm
        {
            get
            {
                if ((_flags & 0x80) != 0x80)
                {
                    return false; //if 128 bit is set it is an alarm
                }
                return true;
            }
        }

        /// <summary>
        /// An event sets both bits, so IsAlarm and IsMotion are also true for any event.
        /// </summary>
        public bool IsEvent
        {
            get
            {
                if ((_flags & 0xc0) != 0xc0)
                {
                    return false; //if 64 and 128 bits are set it is an event
                }
                return true;
            }
        }

        public bool IsMotion
        {
            get
            {
                if ((_flags & 0x40) != 0x40)
                {
                    return false; //if 64 bit is set, its motion
                }
                return true;
            }
        }

        /// <summary>
        /// Camera number comes from the buffer and must be below videoList.Count, e.g. camera 3
        /// with a list of 3 entries throws.
        /// </summary>
        public LegacyDriverWaveHeader(byte[] data, List<Video> videoList)
        {
            ProcessMessageHeader(data);
            ProcessWaveletHeader(data);
            if (_cameraNumber >= videoList.Count)
            {
                throw new Exception("Bad camera number");
            }
            _cameraTitle = videoList[_cameraNumber].Camera.Title;
            // Retail text is always empty for this header type.
            _retailText = string.Empty;
        }


        /// <summary>
        /// The compressed check runs first, so if bytes 9 to 14 are all 0xff the size is 9, not 11;
        /// with neither run of markers the size defaults to 22.
        /// </summary>
        private int GetMessageHeaderSize(byte[] data)
        {
            if (data.Length < 15)
            {
                throw new Exception("Bad data size");
            }

            if (data[9] == 0xff && data[10] == 0xff && data[11] == 0xff && data[12] == 0xff)
            {
                return CompressedMessageHeaderSize;
            }
            else if (data[11] == 0xff && data[12] == 0xff && data[13] == 0xff && data[14] == 0xff)
            {
                return MessageHeaderSize;
            }
            return ExpandedMessagHeaderSize;
        }

        private void ProcessMessageHeader(byte[] data)
        {
            if (data.Length < 15)
            {
                throw new Exception("Bad data size");
            }

            // Only a zero first byte means PAL; any other value is treated as NTSC.
            if (data[0] == 0x00)
                _videoStandard = VideoStandard.Pal;
            else
                _videoStandard = VideoStandard.Ntsc;

            _fieldNumber = data[1];

            _messageHeaderLength = GetMessageHeaderSize(data);

            // In the 9-byte layout the block number is 2 bytes and the flags byte sits at 8, just
            // before the marker run at 9. The 11- and 22-byte layouts share the wider layout.
            if (_messageHeaderLength == CompressedMessageHeaderSize)
            {
                _blockNumber = (ulong)Utilities.ConvertBytesToInt(data, 2, 2);
                _timeStamp = (Int64)Utilities.ConvertBytesToInt(data, 4, 4);
                _flags = data[8];
            }
            else
            {
                // Block number is 4 bytes at 2, timestamp 4 bytes at 6, flags at 10, just before
                // the marker run at 11.
                _blockNumber = (ulong)Utilities.ConvertBytesToInt(data, 2, 4);
                _timeStamp = Utilities.ConvertBytesToInt(data, 6, 4);
                _flags = data[10];
            }
        }


        private void ProcessWaveletHeader(byte[] data)
        {
            // With an 11-byte message header, bytes 19 to 21 are tested for the WaveJet marker.
            var offset = _messageHeaderLength;
            if (data.Length < offset + 11)
            {
                throw new Exception("Bad wavelet data size");
            }
            // Three 0xff bytes at codec-header positions 8 to 10 select WaveJet. Its camera number
            // is the 2 bytes just before them, e.g. bytes 17 and 18 at offset 11.
            if (data[8 + offset] == 0xff && data[9 + offset] == 0xff && data[10 + offset] == 0xff) //yup, this is a Wavejet
            {
                if (data.Length < WavejetHeaderSize)
                {
                    throw new Exception("Bad wavejet data size");
                }
                _codec = WaveCodec.WaveJet;
                _cameraNumber = (ushort)Utilities.ConvertBytesToInt(data, 6 + offset, 2);
                return;
            }

            // Wavelet keeps its camera number at codec-header positions 10 and 11, so the buffer
            // must reach offset + 12 bytes.
            if (data.Length < WaveletHeaderSize || data.Length < offset + 12)
            {
                throw new Exception("Bad wavelet data size");
            }
            _codec = WaveCodec.Wavelet;
            _cameraNumber = (ushort)Utilities.ConvertBytesToInt(data, 10 + offset, 2);
        }

    }
}
