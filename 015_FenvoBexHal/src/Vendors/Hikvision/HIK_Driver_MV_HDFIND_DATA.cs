/*
 * Native-layout record for one file found on a drive: a 100-byte name, two 16-byte time strings
 * and a 32-bit size. The string getters return null while a buffer is unset, as in a default
 * struct. Otherwise they decode ASCII up to the first NUL.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;


namespace FenvoBex.Hal.Vendors.Hikvision
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct HDFIND_DATA
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        private byte[] _fileName;
        public string FileName 
        { 
            get
            {
                // The name is cut at the first NUL byte, so padding after the text is never
                // returned.
                if (_fileName == null) return null;
                return Encoding.ASCII.GetString(_fileName, 0, Array.IndexOf<byte>(_fileName, 0x00));
            }
        }

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        private byte[] _startTime;
        public string FileStartTime
        {
            get
            {
                if (_startTime == null) return null;
                // When no NUL is present, all 16 bytes are decoded.
                int end = Array.IndexOf<byte>(_startTime, 0x00);
                return Encoding.ASCII.GetString(_startTime, 0, end < 0 ? _startTime.Length : end);
            }
        }

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        private byte[] _stopTime;
        public string FileStopTime
        {
            get
            {
                if (_stopTime == null) return null;
                int end = Array.IndexOf<byte>(_stopTime, 0x00);
                return Encoding.ASCII.GetString(_stopTime, 0, end < 0 ? _stopTime.Length : end);
            }
        }

        private uint _filesize;
        /// <summary>
        /// The unsigned 32-bit size is widened to long, so it is never negative and its largest
        /// value is 4294967295.
        /// </summary>
        public long FileSize { get { return _filesize; } }
    }
}
