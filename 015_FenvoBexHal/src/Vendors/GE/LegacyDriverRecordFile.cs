using System;
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Turns a block of an MV3 record file (.60D) into the frame layout of exported video files:
    /// the block holds images, each preceded by its length (4 bytes, network order), up to a zero
    /// length or the 1024-byte block trailer; each image gets a 40-byte video header
    /// (00 00 01 6A, camera number at 11, data length at 30).
    /// </summary>
    public class LegacyDriverRecordFile
    {
        private const int BlockTrailerLength = 1024;
        private const int VideoHeaderLength = 40;

        public byte[] AddVideoHeadersFor60D(byte[] block, int cameraCount)
        {
            List<byte> frames = new List<byte>();
            int end = block.Length - BlockTrailerLength;
            int position = 0;
            while (position + 4 <= end)
            {
                int length = Utilities.ConvertBytesToInt(block, position, 4);
                if (length <= 0 || position + 4 + length > end)
                    break;
                byte[] image = new byte[length];
                Array.Copy(block, position + 4, image, 0, length);
                int cameraNumber = image.Length > 33 ? Utilities.ConvertBytesToInt(image, 32, 2) : 0;
                if (cameraNumber < cameraCount)
                {
                    byte[] header = new byte[VideoHeaderLength];
                    header[2] = 1;
                    header[3] = 0x6A;
                    header[11] = (byte)cameraNumber;
                    header[30] = (byte)(length >> 24);
                    header[31] = (byte)(length >> 16);
                    header[32] = (byte)(length >> 8);
                    header[33] = (byte)length;
                    frames.AddRange(header);
                    frames.AddRange(image);
                }
                position += 4 + length;
            }
            return frames.ToArray();
        }
    }
}
