/*
 * Converts between a device's raw configuration memory and typed values: motion grid cells, dotted
 * IPv4 strings, text, unsigned integers of one to four bytes, and small bit fields inside a byte.
 * That memory is an array of Block objects, each exposing a BlockData byte array. Every method is
 * static and addresses data by block index plus byte, and sometimes bit, position. Getters only
 * read BlockData, while setters write into the caller's arrays in place, so changes are visible at
 * once to whoever holds the blocks. Multi-byte integers are stored most significant byte first,
 * and ByteGet and ByteSet reorder bytes to match. Every setter returns without touching the blocks
 * when given null, and bad indexes or null blocks raise a plain Exception carrying a text message.
 */
using System;
using System.Collections;
using System.Net;
using System.Text;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// These functions are intended for use by the GET and SET methods
    /// in the Device Configuration class. Their main purpose is to convert 
    /// Device configuration data from its native array format into
    /// Device Configuration Variables and vice versa.
    /// </summary>
    /// <remarks>
    /// GE stuff
    /// </remarks>
    public class BlockConverters
    {
        #region Motion Grid Configuration

        /// <summary>
        /// Unpacks a camera's motion grid into 256 entries of 0 or 1. The first 128 come from block
        /// 84 + 2 × cameraNumber and the next 128 from the block after it, using byte offsets 0 to
        /// 15 of each. Bytes are read one at a time through ByteGet and emitted most significant
        /// bit first, with the even-offset byte before the odd-offset byte. So camera 1 uses blocks
        /// 86 and 87. MotionGridSet writes the same layout back.
        /// </summary>
        public static byte[] MotionGridGet(Block[] configBlocks, int cameraNumber)
        {
            // Two blocks × 8 byte pairs × 16 bits gives exactly 256 entries, one per cell, each 0
            // or 1.
            byte[] motionGridConfig = new byte[256];

            int index = 0;
            for (int blockOffsetIndex = 0; blockOffsetIndex < 8; blockOffsetIndex++)
            {
                // Start and end offsets are equal, so ByteGet returns one byte without reordering;
                // lsb is simply the byte at the even offset 2 × blockOffsetIndex.
                int lsb = ByteGet(configBlocks,
                    84 + (cameraNumber * 2),
                    (blockOffsetIndex * 2) + 0,
                    (blockOffsetIndex * 2) + 0);

                int msb = ByteGet(configBlocks,
                    84 + (cameraNumber * 2),
                    (blockOffsetIndex * 2) + 1,
                    (blockOffsetIndex * 2) + 1);

                // BitArray numbers bits from the least significant bit of the first array byte, so
                // indexes 0–7 hold msb (odd offset) and indexes 8–15 hold lsb (even offset).
                BitArray wordBits = new BitArray(new byte[] { (byte)msb, (byte)lsb });

                // Walking from 15 down to 0 emits the even-offset byte from bit 7 to bit 0, then
                // the odd-offset byte the same way. Example: even byte 0x81 and odd byte 0x00 give
                // 1,0,0,0,0,0,0,1 followed by eight zeros.
                for (int i = 15; i >= 0; i--)
                {
                    motionGridConfig[index++] = Convert.ToByte(wordBits[i]);
                }
            }

            // Second half of the grid: the same 16 offsets, read from block 85 + 2 × cameraNumber,
            // fill entries 128–255; index carries on from the first loop.
            for (int blockOffsetIndex = 0; blockOffsetIndex < 8; blockOffsetIndex++)
            {
                int lsb = ByteGet(configBlocks, 
                    85 + (cameraNumber * 2),
                    (blockOffsetIndex * 2) + 0,
                    (blockOffsetIndex * 2) + 0);

                int msb = ByteGet(configBlocks,
                    85 + (cameraNumber * 2),
                    (blockOffsetIndex * 2) + 1,
                    (blockOffsetIndex * 2) + 1);

                BitArray wordBits = new BitArray(new byte[] { (byte)msb, (byte)lsb });

                for (int i = 15; i >= 0; i--)
                {
                    motionGridConfig[index++] = Convert.ToByte(wordBits[i]);
                }
            }

            return motionGridConfig;
        }

        /// <summary>
        /// Packs a 256-entry grid back into blocks 84 + 2 × cameraNumber and 85 + 2 × cameraNumber,
        /// the inverse of MotionGridGet. Each run of eight entries becomes one byte, with the first
        /// entry in bit 7, written to offsets 0 to 15 of each block in turn. Any nonzero entry
        /// counts as a set cell. A null grid leaves the blocks unchanged. A grid shorter than 256
        /// entries throws IndexOutOfRangeException part way, after the bytes before that point have
        /// already been written.
        /// </summary>
        public static void MotionGridSet(byte[] value, Block[] configBlocks, int cameraNumber)
        {
            if (value == null)
            {
                return;
            }

            int index = 0;
            for (int blockOffsetIndex = 0; blockOffsetIndex < 8; blockOffsetIndex++)
            {
                // One 8-bit array serves both bytes of each iteration; all eight bits are
                // overwritten before each CopyTo, so nothing carries over from the previous byte.
                BitArray wordBits = new BitArray(8);

                byte[] ret = new byte[1];

                // Index 7 is filled first, and CopyTo packs bit 0 as the least significant bit, so
                // the first of the eight entries becomes the byte's top bit. Example: entries
                // 1,0,0,0,0,0,0,1 give 0x81.
                for (int i = 7; i >= 0; i--)
                {
                    wordBits[i] = Convert.ToBoolean(value[index++]);
                }
                wordBits.CopyTo(ret, 0);

                // Start equals end, so ByteSet stores ret[0] as a single byte with no reordering;
                // the byte converts implicitly to the int? parameter.
                ByteSet(ret[0], configBlocks,
                    84 + (cameraNumber * 2),
                    (blockOffsetIndex * 2) + 0,
                    (blockOffsetIndex * 2) + 0);

                for (int i = 7; i >= 0; i--)
                {
                    wordBits[i] = Convert.ToBoolean(value[index++]);
                }
                wordBits.CopyTo(ret, 0);

                ByteSet(ret[0], configBlocks,
                    84 + (cameraNumber * 2),
                    (blockOffsetIndex * 2) + 1,
                    (blockOffsetIndex * 2) + 1);
            }

            // The second block receives entries 128–255 at the same offsets, again even offset
            // first.
            for (int blockOffsetIndex = 0; blockOffsetIndex < 8; blockOffsetIndex++)
            {
                BitArray wordBits = new BitArray(8);

                byte[] ret = new byte[1];

                for (int i = 7; i >= 0; i--)
                {
                    wordBits[i] = Convert.ToBoolean(value[index++]);
                }
                wordBits.CopyTo(ret, 0);

                ByteSet(ret[0], configBlocks,
                    85 + (cameraNumber * 2),
                    (blockOffsetIndex * 2) + 0,
                    (blockOffsetIndex * 2) + 0);

                for (int i = 7; i >= 0; i--)
                {
                    wordBits[i] = Convert.ToBoolean(value[index++]);
                }
                wordBits.CopyTo(ret, 0);

                ByteSet(ret[0], configBlocks,
                    85 + (cameraNumber * 2),
                    (blockOffsetIndex * 2) + 1,
                    (blockOffsetIndex * 2) + 1);
            }
        }

        #endregion


        #region IP Address Configuration

        /// <summary>
        /// Builds IP Address in format 255.255.255.255
        /// </summary>
        /// <param name="configBlocks">Device configuration data to read from.</param>
        /// <param name="blockIndex">Zero based block index in device configuration data.</param>
        /// <param name="startByteIndex">Zero based byte index in block to start search.</param>
        /// <returns>IP address string.</returns>
        public static string IpAddressGet(Block[] configBlocks, int blockIndex, int startByteIndex)
        {
            // Problems are gathered into one message and raised as a plain Exception before any
            // byte is read.
            string errorMessage = string.Empty;
            if (configBlocks[blockIndex] == null)
            {
                errorMessage += string.Format("Utilities: " +
                    "Configuration Block at index {0} is null.\n", blockIndex);
            }
            if ((blockIndex < 0) || (startByteIndex < 0))
            {
                errorMessage = string.Format("Utilities: Index can not be less " +
                    "than 0.\nBlock index: {0}\nByte start index: {1}\n",
                     blockIndex, startByteIndex);
            }
            if (!errorMessage.Equals(string.Empty))
            {
                throw new Exception(errorMessage);
            }

            // The bytes are taken in stored order from startByteIndex. ConfigByteCount.IpAddress
            // sets how many are copied into this four-byte array, and Array.Copy throws
            // ArgumentException if the block ends before them.
            byte[] ipAddressBytes = new byte[4];
            Array.Copy(configBlocks[blockIndex].BlockData, startByteIndex, ipAddressBytes, 0, ConfigByteCount.IpAddress);
            // The bytes pass through Utilities.ConvertUnsignedByteArrayToInt into the numeric form
            // IPAddress takes, and ToString renders the dotted text.
            IPAddress ip = new IPAddress(Utilities.ConvertUnsignedByteArrayToInt(ipAddressBytes));
            return ip.ToString();
        }

        /// <summary>
        /// Sets IP Address in format 255.255.255.255
        /// </summary>
        /// <param name="value">Value to set.</param>
        /// <param name="configBlocks">Device configuration data to modify.</param>
        /// <param name="blockIndex">Zero based block index in device configuration data.</param>
        /// <param name="startByteIndex">Zero based byte index in block to modify.</param>
        public static void IpAddressSet(string value, Block[] configBlocks, int blockIndex, int startByteIndex)
        {
            // Null means "leave the address as it is"; an empty string is instead treated as a
            // real value below.
            if (value == null)
            {
                return;
            }
            // The checks run only for non-null values, and any problem found stops the write
            // before the block is touched.
            string errorMessage = string.Empty;
            if (configBlocks[blockIndex] == null)
            {
                errorMessage += string.Format("Utilities: " +
                    "Configuration Block at index {0} is null.\n", blockIndex);
            }
            if ((blockIndex < 0) || (startByteIndex < 0))
            {
                errorMessage = string.Format("Utilities: Index can not be less " +
                    "than 0.\nBlock index: {0}\nByte start index: {1}\n",
                     blockIndex, startByteIndex);
            }
            if (!errorMessage.Equals(string.Empty))
            {
                throw new Exception(errorMessage);
            }

            string ipAddressString = value;

            if (value == string.Empty)
            {
                ipAddressString = "0.0.0.0";
            }
            // Parse throws FormatException for text that is not an address; this happens before
            // anything is written, so the block keeps its old bytes.
            IPAddress ip = IPAddress.Parse(ipAddressString);
            byte[] ipAddressBytes = ip.GetAddressBytes();

            // Only the first ConfigByteCount.IpAddress bytes of the parsed address are copied; the
            // other bytes of the block stay as they were.
            Array.Copy(ipAddressBytes, 0, configBlocks[blockIndex].BlockData, startByteIndex, ConfigByteCount.IpAddress);
        }
        #endregion

        #region String Configuration

        /// <summary>
        /// Gets a string value from specified block and byte indexes.
        /// </summary>
        /// <param name="configBlocks">Device configuration data to read from.</param>
        /// <param name="startBlockIndex">Zero based block index in device
        /// configuration data representing the beginning of the string.</param>
        /// <param name="endBlockIndex">Zero based block index in device
        /// configuration data representing the end of the string.</param>
        /// <param name="startByteIndex">Zero based byte index in block
        /// representing the beginning of the string.</param>
        /// <param name="endByteIndex">Zero based byte index in block
        /// representing the end of the string.</param>
        /// <returns>String value.</returns>
        public static string StringGet(Block[] configBlocks, int startBlockIndex, int endBlockIndex,
            int startByteIndex, int endByteIndex)
        {
            // Only the first and last blocks are checked for null. The end indexes must not come
            // before the start indexes, and any problem found is raised as one Exception before
            // reading starts.
            string errorMessage = string.Empty;
            if (configBlocks[startBlockIndex] == null)
            {
                errorMessage += string.Format("Utilities: " +
                    "Configuration Block at index {0} is null.\n", startBlockIndex);
            }
            if (configBlocks[endBlockIndex] == null)
            {
                errorMessage += string.Format("Utilities: " +
                    "Configuration Block at index {0} is null.\n", endBlockIndex);
            }
            if ((endBlockIndex - startBlockIndex < 0) || (endByteIndex - startByteIndex < 0))
            {
                errorMessage = string.Format("Utilities: Start index must be less than or " +
                    "equal to End index.\nBlock start index: {0}\nBlock end index: {1}" +
                    "\nByte start index: {2}\nByte end index: {3}\n",
                     startBlockIndex, endBlockIndex, startByteIndex, endByteIndex);
            }
            if ((endBlockIndex < 0) || (endBlockIndex < 0) ||
                (startByteIndex < 0) || (endByteIndex < 0))
            {
                errorMessage += string.Format("Utilities: Index can not be less than 0." +
                    "\nBlock start index: {0}\nBlock end index: {1}" +
                    "\nByte start index: {2}\nByte end index: {3}\n",
                     startBlockIndex, endBlockIndex, startByteIndex, endByteIndex);
            }
            if (!errorMessage.Equals(string.Empty))
            {
                throw new Exception(errorMessage);
            }

            // Both ranges are inclusive: blocks 3 to 4 with bytes 0 to 15 give blockCount 2 and
            // byteCount 16. The same byte range is taken from every block, not a start in the
            // first block and an end in the last.
            int blockCount = endBlockIndex - startBlockIndex + 1;
            int byteCount = endByteIndex - startByteIndex + 1;

            // index walks the blocks from startBlockIndex, one per loop pass.
            int index = startBlockIndex;
            // Blocks are laid out at a 16-byte stride in the buffer. Each block contributes
            // byteCount bytes starting at startByteIndex.
            byte[] buffer = new byte[blockCount * 16];

            // Block i lands at buffer offset i × 16. When byteCount is below 16, the rest of each
            // 16-byte slot stays zero.
            for (int i = 0; i < blockCount; i++)
            {
                Array.Copy(configBlocks[index++].BlockData, startByteIndex, buffer,
                    i * 16, byteCount);
            }

            // Removing every NUL joins the per-block pieces and drops both the slot padding and
            // any zero fill stored in the field. Trim then strips surrounding whitespace. Example:
            // two blocks holding "Front" plus eleven zeros, then sixteen zeros, return "Front".
            // The bytes are decoded as UTF-8.
            return Encoding.UTF8.GetString(buffer).Replace("\0", string.Empty).Trim();
        }

        /// <summary>
        /// Sets device configuration string specified block and byte indexes.
        /// </summary>
        /// <param name="value">Value to set.</param>
        /// <param name="configBlocks">Device configuration data to modify.</param>
        /// <param name="startBlockIndex">Zero based block index in device
        /// configuration data representing the beginning of the string.</param>
        /// <param name="endBlockIndex">Zero based block index in device
        /// configuration data representing the end of the string.</param>
        /// <param name="startByteIndex">Zero based byte index in block
        /// representing the beginning of the string.</param>
        /// <param name="endByteIndex">Zero based byte index in block
        /// representing the end of the string.</param>
        public static void StringSet(string value, Block[] configBlocks, int startBlockIndex,
            int endBlockIndex, int startByteIndex, int endByteIndex)
        {
            // Null leaves the stored text unchanged. An empty string is written: with no
            // characters encoded, the whole field becomes zeros.
            if (value == null)
            {
                return;
            }

            // The same checks as StringGet run before any write, so a rejected call leaves every
            // block unchanged.
            string errorMessage = string.Empty;
            if (configBlocks[startBlockIndex] == null)
            {
                errorMessage += string.Format("Utilities: " +
                    "Configuration Block at index {0} is null.\n", startBlockIndex);
            }
            if (configBlocks[endBlockIndex] == null)
            {
                errorMessage += string.Format("Utilities: " +
                    "Configuration Block at index {0} is null.\n", endBlockIndex);
            }
            if ((endBlockIndex - startBlockIndex < 0) || (endByteIndex - startByteIndex < 0))
            {
                errorMessage = string.Format("Utilities: Start index must be less than or " +
                    "equal to End index.\nBlock start index: {0}\nBlock end index: {1}" +
                    "\nByte start index: {2}\nByte end index: {3}\n",
                     startBlockIndex, endBlockIndex, startByteIndex, endByteIndex);
            }
            if ((endBlockIndex < 0) || (endBlockIndex < 0) ||
                (startByteIndex < 0) || (endByteIndex < 0))
            {
                errorMessage = string.Format("Utilities: Index can not be less than 0." +
                    "\nBlock start index: {0}\nBlock end index: {1}" +
                    "\nByte start index: {2}\nByte end index: {3}\n",
                     startBlockIndex, endBlockIndex, startByteIndex, endByteIndex);
            }
            if (!errorMessage.Equals(string.Empty))
            {
                throw new Exception(errorMessage);
            }

            // Inclusive ranges again: blocks 10 to 11 with bytes 0 to 15 give blockCount 2 and
            // byteCount 16.
            int blockCount = endBlockIndex - startBlockIndex + 1;
            int byteCount = endByteIndex - startByteIndex + 1;

            int index = startBlockIndex;
            int strokeArrayOffset = 0;
            // The array holds 16 bytes per block and starts zero-filled. Any part of the field the
            // text does not reach is therefore written as zeros, clearing older, longer text.
            byte[] strokeArray = new byte[blockCount * 16];

            ASCIIEncoding encoding = new ASCIIEncoding();
            // ASCIIEncoding replaces characters outside 7-bit ASCII with '?'. It throws
            // ArgumentException when the text needs more than blockCount × 16 bytes, and nothing
            // has been written at that point.
            encoding.GetBytes(value, 0, value.Length, strokeArray, 0);

            // Chunk i of 16 bytes goes to block startBlockIndex + i at startByteIndex. When
            // byteCount is under 16, the characters past byteCount in each chunk are not written.
            // Example: "Lobby camera" over blocks 10–11, bytes 0–15, gives block 10 its 12
            // characters plus 4 zeros and block 11 sixteen zeros.
            for (int i = 0; i < blockCount; i++)
            {
                Array.Copy(strokeArray, strokeArrayOffset, configBlocks[index++].BlockData,
                    startByteIndex, byteCount);

                // The source offset advances by the fixed 16-byte stride, matching the layout
                // StringGet rebuilds.
                strokeArrayOffset = strokeArrayOffset + 16;
            }
        }
        #endregion

        #region byte helpers

        /// <summary>
        /// Gets a single byte, word (2 bytes) or double word (4 bytes).
        /// </summary>
        /// <param name="configBlocks">Device configuration data to read from.</param>
        /// <param name="blockIndex">Zero based block index in device configuration data.</param>
        /// <param name="startByteIndex">Zero based byte index in block to start search.</param>
        /// <param name="endByteIndex">Zero based byte index in block to end search.</param>
        /// <returns>Value.</returns>
        public static int ByteGet(Block[] configBlocks, int blockIndex, int startByteIndex, int endByteIndex)
        {
            // Each problem found is appended to the message, so one exception can report several
            // at once.
            string errorMessage = string.Empty;
            if (configBlocks[blockIndex] == null)
            {
                errorMessage += string.Format("Utilities: " +
                    "Configuration Block at index {0} is null.\n", blockIndex);
            }
            if (endByteIndex - startByteIndex < 0)
            {
                errorMessage += string.Format("Utilities: Start index " +
                    "must be less than End index.\nByte start index: {0}\nByte end index: {1}\n",
                    startByteIndex, endByteIndex);
            }
            if ((blockIndex < 0) || (startByteIndex < 0) || (endByteIndex < 0))
            {
                errorMessage += string.Format("Utilities: Index can not be less " +
                    "than 0.\nBlock index: {0}\nByte start index: {1}\nByte end index: {2}\n",
                     blockIndex, startByteIndex, endByteIndex);
            }
            if (!errorMessage.Equals(string.Empty))
            {
                throw new Exception(errorMessage);
            }

            // total number of bytes.
            // 1 for byte, 2 for word, 4 for double word.
            int index = 0;
            int size = endByteIndex - startByteIndex + 1;
            
            // bytes refers to the block's own array and is only read here; word receives the
            // field.
            byte[] bytes = configBlocks[blockIndex].BlockData;
            byte[] word = new byte[size];

            // byte size
            if (size == 1)
            {
                // A single byte needs no reordering and is returned as 0–255.
                word[index] = bytes[startByteIndex];
                return (int)Convert.ToUInt32(word[0]);
            }

            // 2-4 byte size
            for (int i = endByteIndex; i >= startByteIndex; i--)
            {
                // Configuration memory keeps the most significant byte at the lower offset.
                // Copying from endByteIndex back to startByteIndex produces the
                // least-significant-first order that BitConverter reads on little-endian hosts.
                // Example: 0x12 at offset 4 and 0x34 at offset 5 become {0x34, 0x12}, read as
                // 0x1234 = 4660.
                word[index++] = bytes[i];
            }

            // A word-sized field returns 0–65535.
            if (word.Length <= ConfigByteCount.Word)
            {
                return BitConverter.ToUInt16(word, 0);
            }
            if (word.Length <= ConfigByteCount.DoubleWord)
            {
                // Double-word values of 0x80000000 or more turn negative in the cast to int; for
                // example, FF FF FF FF returns -1.
                return (int)BitConverter.ToUInt32(word, 0);
            }
            // Fields longer than ConfigByteCount.DoubleWord are not decoded; -1 is returned
            // instead of throwing.
            return -1;
        }

        /// <summary>
        /// Sets a single byte, word (2 bytes) or double word (4 bytes).
        /// </summary>
        /// <param name="value">Value to set.</param>
        /// <param name="configBlocks">Device configuration data to modify.</param>
        /// <param name="blockIndex">Zero based block index in device configuration data.</param>
        /// <param name="startByteIndex">Zero based byte index in block to start modify.</param>
        /// <param name="endByteIndex">Zero based byte index in block to end modify.</param>
        public static void ByteSet(int? value, Block[] configBlocks, int blockIndex,
            int startByteIndex, int endByteIndex)
        {
            // Null means "leave the field unchanged" and returns before any validation.
            if (!value.HasValue)
            {
                return;
            }

            string errorMessage = string.Empty;
            if (configBlocks[blockIndex] == null)
            {
                errorMessage += string.Format("Utilities: " +
                    "Configuration Block at index {0} is null.\n", blockIndex);
            }
            if (endByteIndex - startByteIndex < 0)
            {
                errorMessage = string.Format("Utilities: Start index " +
                    "must be less than End index.\nByte start index: {0}\nByte end index: {1}\n",
                    startByteIndex, endByteIndex);
            }
            if ((blockIndex < 0) || (startByteIndex < 0) || (endByteIndex < 0))
            {
                errorMessage += string.Format("Utilities: Index can not be less " +
                    "than 0.\nBlock index: {0}\nByte start index: {1}\nByte end index: {2}\n",
                     blockIndex, startByteIndex, endByteIndex);
            }
            if (!errorMessage.Equals(string.Empty))
            {
                throw new Exception(errorMessage);
            }

            // size counts bytes inclusively. With size 1 the value is cast to byte, keeping only
            // its low 8 bits, so 300 stores 44 and -1 stores 255.
            int size = endByteIndex - startByteIndex + 1;

            // bytes is the block's own array, so the final Array.Copy changes the block in place.
            byte[] bytes = configBlocks[blockIndex].BlockData;
            byte[] word = new byte[size];

            // byte size
            if (size == 1)
            {
                // FYI no need for reverse
                word[0] = (byte)value.Value;
            }
            // word start
            else
            {
                // word end
                if (word.Length <= ConfigByteCount.Word)
                {
                    // The nullable is boxed into Convert.ToUInt16(object), which throws
                    // OverflowException for values below 0 or above 65535 before anything is
                    // written. GetBytes returns the bytes in host order.
                    word = BitConverter.GetBytes(Convert.ToUInt16(value));
                }
                // double word
                else if (word.Length <= ConfigByteCount.DoubleWord)
                {
                    // Same rule for ToUInt32: a negative value throws OverflowException, leaving
                    // the block unchanged.
                    word = BitConverter.GetBytes(Convert.ToUInt32(value));
                }

                // The encoded length must match the field. A 3-byte field gets 4 bytes from
                // ToUInt32 and throws here before writing. For sizes above DoubleWord neither
                // branch ran, so word is still the zero-filled array of that size and zeros are
                // written.
                if (word.Length != size)
                {
                    throw new Exception(string.Format("BlockConverters: " +
                        "{0} data length must equal {1} byte count.", word.Length, size));
                }
                // hate reversing bytes but configuration memory is "backwards"!
                Array.Reverse(word);
            }
            // After the reversal the most significant byte sits at startByteIndex, mirroring
            // ByteGet: 0x1234 over offsets 4–5 stores 0x12 then 0x34. Only bytes inside the field
            // change.
            Array.Copy(word, 0, bytes, startByteIndex, word.Length);
        }
        #endregion

        #region bit helpers
        /// <summary>
        /// Reads the one-bit field at bitStartIndex of a single byte, where 0 is the least
        /// significant bit, and returns true when it is set. A byteIndex past the end of BlockData
        /// throws IndexOutOfRangeException.
        /// </summary>
        public static bool Bit1Get(Block[] configBlocks, int blockIndex, int byteIndex, int bitStartIndex)
        {
            string errorMessage = string.Empty;
            if (configBlocks[blockIndex] == null)
            {
                errorMessage += string.Format("Utilities: " +
                    "Configuration Block at index {0} is null.\n", blockIndex);
            }
            if ((blockIndex < 0) || (byteIndex < 0) || (bitStartIndex < 0))
            {
                errorMessage = string.Format("Utilities: Index can not be less than " +
                    "0.\nBlock index: {0}\nByte index: {1}\nBit index: {2}\n",
                     blockIndex, byteIndex, bitStartIndex);
            }
            if (!errorMessage.Equals(string.Empty))
            {
                throw new Exception(errorMessage);
            }
            return Convert.ToBoolean(GetValue(configBlocks[blockIndex].BlockData[byteIndex],
                bitStartIndex, ConfigBitCount.Bit));
        }

        /// <summary>
        /// Sets or clears one bit of BlockData[byteIndex] in place through SetValue, leaving the
        /// other seven bits as they were. Convert.ToInt32 turns true into 1 and false into 0. Null
        /// leaves the byte unchanged.
        /// </summary>
        public static void Bit1Set(bool? value, Block[] configBlocks, int blockIndex, int byteIndex, int bitStartIndex)
        {
            if (!value.HasValue)
            {
                return;
            }

            string errorMessage = string.Empty;
            if (configBlocks[blockIndex] == null)
            {
                errorMessage += string.Format("Utilities: " +
                    "Configuration Block at index {0} is null.\n", blockIndex);
            }
            if ((blockIndex < 0) || (byteIndex < 0) || (bitStartIndex < 0))
            {
                errorMessage = string.Format("Utilities: Index can not be less than " +
                    "0.\nBlock index: {0}\nByte index: {1}\nBit index: {2}\n",
                     blockIndex, byteIndex, bitStartIndex);
            }
            if (!errorMessage.Equals(string.Empty))
            {
                throw new Exception(errorMessage);
            }
            // The current byte is read first so that the bits outside the field survive the write.
            byte sourceValue = configBlocks[blockIndex].BlockData[byteIndex];
            configBlocks[blockIndex].BlockData[byteIndex] = (byte)SetValue(sourceValue,
                bitStartIndex, ConfigBitCount.Bit, Convert.ToInt32(value));
        }

        /// <summary>
        /// Works like the array overload but on a Block the caller already holds, so there is no
        /// block index and no null check of the block itself. A null configBlock fails with
        /// NullReferenceException when BlockData is read.
        /// </summary>
        public static void Bit1Set(bool? value, Block configBlock, int byteIndex, int bitStartIndex)
        {
            if (!value.HasValue)
            {
                return;
            }

            string errorMessage = string.Empty;
            if ((byteIndex < 0) || (bitStartIndex < 0))
            {
                errorMessage = string.Format("Utilities: Index can not be less than 0." +
                    "\nByte index: {0}\nBit index: {1}\n",
                     byteIndex, bitStartIndex);
            }
            if (!errorMessage.Equals(string.Empty))
            {
                throw new Exception(errorMessage);
            }
            byte sourceValue = configBlock.BlockData[byteIndex];
            configBlock.BlockData[byteIndex] = (byte)SetValue(sourceValue,
                bitStartIndex, ConfigBitCount.Bit, Convert.ToInt32(value));
        }

        /// <summary>
        /// Returns the ConfigBitCount.Bits2-wide field whose lowest bit is bitStartIndex, shifted
        /// down so that it starts at bit 0.
        /// </summary>
        public static int Bits2Get(Block[] configBlocks, int blockIndex, int byteIndex, int bitStartIndex)
        {
            string errorMessage = string.Empty;
            if (configBlocks[blockIndex] == null)
            {
                errorMessage += string.Format("Utilities: " +
                    "Configuration Block at index {0} is null.\n", blockIndex);
            }
            if ((blockIndex < 0) || (byteIndex < 0) || (bitStartIndex < 0))
            {
                errorMessage = string.Format("Utilities: Index can not be less than " +
                    "0.\nBlock index: {0}\nByte index: {1}\nBit index: {2}\n",
                     blockIndex, byteIndex, bitStartIndex);
            }
            if (!errorMessage.Equals(string.Empty))
            {
                throw new Exception(errorMessage);
            }
            return GetValue(configBlocks[blockIndex].BlockData[byteIndex],
                bitStartIndex, ConfigBitCount.Bits2);
        }

        /// <summary>
        /// The value goes to SetValue without masking, so it must fit the field. Any higher bits of
        /// the value also change the bits above the field.
        /// </summary>
        public static void Bits2Set(int? value, Block[] configBlocks, int blockIndex,
            int byteIndex, int bitStartIndex)
        {
            if (!value.HasValue)
            {
                return;
            }

            string errorMessage = string.Empty;
            if (configBlocks[blockIndex] == null)
            {
                errorMessage += string.Format("Utilities: " +
                    "Configuration Block at index {0} is null.\n", blockIndex);
            }
            if ((blockIndex < 0) || (byteIndex < 0) || (bitStartIndex < 0))
            {
                errorMessage = string.Format("Utilities: Index can not be less than " +
                    "0.\nBlock index: {0}\nByte index: {1}\nBit index: {2}\n",
                     blockIndex, byteIndex, bitStartIndex);
            }
            if (!errorMessage.Equals(string.Empty))
            {
                throw new Exception(errorMessage);
            }
            byte sourceValue = configBlocks[blockIndex].BlockData[byteIndex];
            configBlocks[blockIndex].BlockData[byteIndex] = (byte)SetValue(sourceValue,
                bitStartIndex, ConfigBitCount.Bits2, value.Value);
        }

        /// <summary>
        /// Returns the ConfigBitCount.Bits3-wide field starting at bitStartIndex, shifted down to
        /// start at bit 0; see the GetValue example for the arithmetic.
        /// </summary>
        public static int Bits3Get(Block[] configBlocks, int blockIndex, int byteIndex, int bitStartIndex)
        {
            string errorMessage = string.Empty;
            if (configBlocks[blockIndex] == null)
            {
                errorMessage += string.Format("Utilities: " +
                    "Configuration Block at index {0} is null.\n", blockIndex);
            }
            if ((blockIndex < 0) || (byteIndex < 0) || (bitStartIndex < 0))
            {
                errorMessage = string.Format("Utilities: Index can not be less than " +
                    "0.\nBlock index: {0}\nByte index: {1}\nBit index: {2}\n",
                     blockIndex, byteIndex, bitStartIndex);
            }
            if (!errorMessage.Equals(string.Empty))
            {
                throw new Exception(errorMessage);
            }
            return GetValue(configBlocks[blockIndex].BlockData[byteIndex],
                bitStartIndex, ConfigBitCount.Bits3);
        }

        /// <summary>
        /// Writes a ConfigBitCount.Bits3-wide field in place. The value is not masked, so it must
        /// fit the field width, or the bits above the field change too.
        /// </summary>
        public static void Bits3Set(int? value, Block[] configBlocks, int blockIndex,
            int byteIndex, int bitStartIndex)
        {
            if (!value.HasValue)
            {
                return;
            }

            string errorMessage = string.Empty;
            if (configBlocks[blockIndex] == null)
            {
                errorMessage += string.Format("Utilities: " +
                    "Configuration Block at index {0} is null.\n", blockIndex);
            }
            if ((blockIndex < 0) || (byteIndex < 0) || (bitStartIndex < 0))
            {
                errorMessage = string.Format("Utilities: Index can not be less than 0." +
                    "\nBlock index: {0}\nByte index: {1}\nBit index: {2}\n",
                     blockIndex, byteIndex, bitStartIndex);
            }
            if (!errorMessage.Equals(string.Empty))
            {
                throw new Exception(errorMessage);
            }
            byte sourceValue = configBlocks[blockIndex].BlockData[byteIndex];
            configBlocks[blockIndex].BlockData[byteIndex] = (byte)SetValue(sourceValue,
                bitStartIndex, ConfigBitCount.Bits3, value.Value);
        }

        /// <summary>
        /// Returns the ConfigBitCount.Bits4-wide field starting at bitStartIndex; with start 4 this
        /// is the byte's upper nibble.
        /// </summary>
        public static int Bits4Get(Block[] configBlocks, int blockIndex, int byteIndex, int bitStartIndex)
        {
            string errorMessage = string.Empty;
            if (configBlocks[blockIndex] == null)
            {
                errorMessage += string.Format("Utilities: " +
                    "Configuration Block at index {0} is null.\n", blockIndex);
            }
            if ((blockIndex < 0) || (byteIndex < 0) || (bitStartIndex < 0))
            {
                errorMessage = string.Format("Utilities: Index can not be less than " +
                    "0.\nBlock index: {0}\nByte index: {1}\nBit index: {2}\n",
                     blockIndex, byteIndex, bitStartIndex);
            }
            if (!errorMessage.Equals(string.Empty))
            {
                throw new Exception(errorMessage);
            }
            return GetValue(configBlocks[blockIndex].BlockData[byteIndex],
                bitStartIndex, ConfigBitCount.Bits4);
        }

        /// <summary>
        /// Writes a ConfigBitCount.Bits4-wide field in place, keeping the other bits of the byte.
        /// The value must fit the field, since SetValue does not mask it.
        /// </summary>
        public static void Bits4Set(int? value, Block[] configBlocks, int blockIndex,
            int byteIndex, int bitStartIndex)
        {
            if (!value.HasValue)
            {
                return;
            }

            string errorMessage = string.Empty;
            if (configBlocks[blockIndex] == null)
            {
                errorMessage += string.Format("Utilities: " +
                    "Configuration Block at index {0} is null.\n", blockIndex);
            }
            if ((blockIndex < 0) || (byteIndex < 0) || (bitStartIndex < 0))
            {
                errorMessage = string.Format("Utilities: Index can not be less than " +
                    "0.\nBlock index: {0}\nByte index: {1}\nBit index: {2}\n",
                     blockIndex, byteIndex, bitStartIndex);
            }
            if (!errorMessage.Equals(string.Empty))
            {
                throw new Exception(errorMessage);
            }
            byte sourceValue = configBlocks[blockIndex].BlockData[byteIndex];
            configBlocks[blockIndex].BlockData[byteIndex] = (byte)SetValue(sourceValue,
                bitStartIndex, ConfigBitCount.Bits4, value.Value);
        }

        /// <summary>
        /// This function gets a bit field from a byte.
        /// </summary>
        /// <param name="source">The byte to get a bit field from.</param>
        /// <param name="start">The starting bit (lsb).</param>
        /// <param name="fieldSize">The field size in number of bits.</param>
        /// <returns>Value of the bit field.</returns>
        private static int GetValue(int source, int start, int fieldSize)
        {
            // Builds a mask of fieldSize ones (2^fieldSize − 1), shifts it to start, keeps those
            // bits and shifts them back down. Example: source 0xB4, start 2, fieldSize 3 gives
            // mask 0x1C; 0xB4 & 0x1C = 0x14, and shifting right by 2 gives 5.
            int bits = (int)Math.Pow((double)2, (double)fieldSize) - 1;
            bits = bits << start;
            return Convert.ToInt32((source & bits) >> start);
        }

        /// <summary>
        /// This function stores a bit field in a byte.
        /// </summary>
        /// <param name="source">The byte to store a bit field in.</param>
        /// <param name="start">The starting bit (lsb).</param>
        /// <param name="fieldSize">The field size in number of bits</param>
        /// <param name="value">The value to be set in the specified field.</param>
        /// <returns>Modified byte.</returns>
        private static int SetValue(int source, int start, int fieldSize, int value)
        {
            // Clears the field with the inverted mask, then ORs in the value shifted to start.
            // Example: source 0xB4, start 2, fieldSize 3, value 2: 0xB4 & ~0x1C = 0xA0, and OR
            // with 0x08 gives 0xA8.
            int bits = (int)Math.Pow((double)2, (double)fieldSize) - 1;
            int bitValue = value << start;
            bits = bits << start;
            // Callers cast the result to byte, so any bits shifted past bit 7 are dropped.
            return Convert.ToInt32((source & ~bits) | bitValue);
        }
        #endregion
    }
}
