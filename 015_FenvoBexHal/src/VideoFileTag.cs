/*
 * Reads and rewrites a binary footer at the end of a video file: fixed-width device, camera, time
 * and display fields, free-form application data, and a table of offsets for variable-length
 * metadata sections that sit just ahead of those fields. LoadFromFile detects the footer version
 * from the file's last bytes and dispatches to a per-version loader that fills the byte-array
 * fields, which the public properties convert to typed values. Metadata access follows a fixed
 * call order: OpenMetaData or OpenMetaDataBySection, then ReadMetaData or ClearMetaData plus
 * WriteMetaData, then CloseMetaData, which in write mode rewrites the footer in the current 7.1
 * layout.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.IO;
using System.Collections;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Each field is held as a byte array of the exact width it has in the file, so loaders read
    /// straight into the arrays and WriteTagFooter writes them back in the same order; the
    /// properties only translate between these bytes and typed values. One instance tracks one file
    /// through _filePath and keeps the offsets found at load time for later metadata edits.
    /// </summary>
    public class VideoFileTag
    {
        /// <summary>
        /// One row of the metadata section table: Type identifies the section (-1 marks a free
        /// slot) and StartOfMetaDataPosition is the absolute file offset where it begins (-1 until
        /// WriteTagFooter fills it). A section ends where the next row's section begins, or at
        /// _startOfTagPosition for the last row.
        /// </summary>
        private struct StartOfMetadata
        {
            public int Type;
            public long StartOfMetaDataPosition;
        }

        #region Constants

        /// <summary>
        /// Byte widths of the fixed footer fields; WriteTagFooter and the loaders read and write
        /// each field at exactly this width.
        /// </summary>
        private const int DeviceTypeSize = 16;
        public const int DeviceTitleSize = 100;
        public const int CameraTitleSize = 100;
        private const int CameraNumberSize = 2;
        private const int VideoStartTimeSize = 16;
        private const int VideoEndTimeSize = 16;
        private const int ShowDateTimeSize = 1;
        private const int TimeZoneOffsetSize = 16;
        private const int FileIsEncryptedSize = 1;
        private const int FrameRateSize = 1;
        private const int LengthSize = 4;
        private const int VersionMajorSize = 1;
        private const int VersionMinorSize = 1;
        private const int TagSize = 3;
        private const int BooleanFlagSize = 1;
        private const int MountTypeSize = 20;
        private const int DewarpTypeSize = 20;
        /// <summary>
        /// Legacy probe offset: a 5-byte trailer made of the 3-byte TAG marker followed by a 2-byte
        /// ASCII camera number, read by LoadVersion31.
        /// </summary>
        private const int VideoFileTagVersion31DynaColorSize = 5;
        /// <summary>
        /// Second legacy probe offset, 39 bytes from the end: TAG (3) + encrypted flag (1) +
        /// show-time flag (1) + camera number (2) + a 32-byte title = 39.
        /// </summary>
        private const int VideoFileTagVersion31Hikvision = 39;
        /// <summary>
        /// Total 4.0 footer length measured back from the end: 16 + 32 + 32 + 2 + 16 + 16 + 1 + 16
        /// + 1 = 132 field bytes, plus 1 + 1 + 3 for the version bytes and TAG, gives 137.
        /// </summary>
        private const int VideoFileTagVersion40Size = 137;
        /// <summary>
        /// 4.1 footer length: titles widen to 100 bytes and a 4-byte length follows, so 16 + 100 +
        /// 100 + 2 + 16 + 16 + 1 + 16 + 1 + 4 = 272, plus the 5 trailing bytes gives 277.
        /// </summary>
        private const int VideoFileTagVersion41Size = 277;
        /// <summary>
        /// 4.2 footer length: 16 + 100 + 3200 + 4 + 16 + 16 + 1 + 16 + 1 = 3370 field bytes, plus
        /// the 4-byte length and 5 trailing bytes gives 3379.
        /// </summary>
        private const int VideoFileTagVersion42Size = 3379;

        #endregion

        /// <summary>
        /// The MarshalAs widths mirror the constants; the constructor allocates each array to the
        /// same size, and the setters that copy text into an array throw if the encoded text is
        /// longer than it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = DeviceTypeSize)]
        private byte[] deviceType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = DeviceTitleSize)]
        private byte[] deviceTitle;

        /// <summary>
        /// 100 * 2 * 16 = 3200 bytes, which is 32 slots of 100 bytes each, one per bit of the
        /// 4-byte camera number mask. The CameraTitles getter and setter rely on this fixed
        /// 100-byte slot width.
        /// </summary>
        protected const int CameraTitlesSize = DeviceTitleSize * CameraNumberSize * 16;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CameraTitlesSize)]
        protected byte[] cameraTitles;

        /// <summary>
        /// One 32-bit mask; bit n set means camera n is present.
        /// </summary>
        private const int CameraNumberMaskSize = 4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CameraNumberMaskSize)]
        private byte[] cameraNumberMask;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = VideoStartTimeSize)]
        private byte[] videoStartTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = VideoEndTimeSize)]
        private byte[] videoEndTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ShowDateTimeSize)]
        private byte[] showDateTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = TimeZoneOffsetSize)]
        private byte[] timeZoneOffset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = FileIsEncryptedSize)]
        private byte[] fileIsEncrypted;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = FrameRateSize)]
        private byte[] frameRate;
        /// <summary>
        /// FrameRateSize is 1, so this flag occupies a single byte like the other booleans.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = FrameRateSize)]
        private byte[] isFishEye;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MountTypeSize)]
        private byte[] mountType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = BooleanFlagSize)]
        private byte[] isDewarpEnabled;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = DewarpTypeSize)]
        private byte[] dewarpDisplayType;
        /// <summary>
        /// Dewarp positions reuse the 4-byte width to hold an Int32 in the host's byte order;
        /// unlike the camera mask, WriteTagFooter writes them without reversing.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CameraNumberMaskSize)]
        private byte[] dewarpPositionX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CameraNumberMaskSize)]
        private byte[] dewarpPositionY;
         /// <summary>
         /// Footer length field; the 4.2 to 6.1 loaders read it 9 bytes before the end (4 length +
         /// 1 major + 1 minor + 3 TAG).
         /// </summary>
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = LengthSize)]
        private byte[] length;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = VersionMajorSize)]
        private byte[] versionMajor;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = VersionMinorSize)]
        private byte[] versionMinor;
        /// <summary>
        /// Holds the ASCII marker TAG set in the constructor; LoadVersion31 reads its probe bytes
        /// into this same array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = TagSize)]
        private byte[] tag;

        /// <summary>
        /// Version written into every footer by WriteTagFooter; LoadFromFile reads it back through
        /// its 7.1 case.
        /// </summary>
        private const int iVersionMajor = 7;
        private const int iVersionMinor = 1;

        /// <summary>
        /// Free text stored with a 4-byte length prefix at _startOfTagPosition; WriteTagFooter
        /// turns null into an empty string before writing, and only ASCII characters survive the
        /// round trip.
        /// </summary>
        private string _applicationData;
        /// <summary>
        /// Set by LoadFromFile or AppendToFile; OpenMetaData and the save methods work on this
        /// path.
        /// </summary>
        private string _filePath;
        /// <summary>
        /// Open only between OpenMetaDataBySection and CloseMetaData; WriteMetaData, ReadMetaData
        /// and ClearMetaData use it at its current position.
        /// </summary>
        private FileStream _fileStream;
        /// <summary>
        /// Number of general-purpose metadata slots (0 to 99); the bookmark and settings sections
        /// take the two slots after them.
        /// </summary>
        private const int MetadataCount = 100;

        /// <summary>
        /// Slot index of the bookmark section, 100 after the constructor runs; BookMarkType is the
        /// Type value stored in that slot.
        /// </summary>
        private int _bookMarkSection;
        private const int BookMarkType = 999;

        /// <summary>
        /// Slot index of the metadata settings section, 101, which is the last row of the table;
        /// MetadataSettingsType is its Type value.
        /// </summary>
        private int _metadataSettingsSection;
        private const int MetadataSettingsType = 9999;

        /// <summary>
        /// Offset where the whole footer region starts, metadata sections included; -1 means
        /// unknown. BackupFileTag and RestoreFileTag copy everything from here to the end of the
        /// file, and WriteTagFooter sets it only while it is still -1.
        /// </summary>
        private long _startOfHalFooterPosition = -1;
        /// <summary>
        /// Offset of the application data length prefix, which follows every metadata section; the
        /// sections therefore lie between _startOfHalFooterPosition and this value.
        /// </summary>
        private long _startOfTagPosition = -1;
        /// <summary>
        /// Section table, one row per slot, written into and read from the footer in slot order.
        /// </summary>
        private StartOfMetadata[] _startOfMetaDataPosition;

        /// <summary>
        /// Set when OpenMetaDataBySection copied the later sections into the temp file;
        /// CloseMetaData then appends that copy and clears the flag.
        /// </summary>
        bool _backupMetaData;
        /// <summary>
        /// Mode and slot chosen by the last OpenMetaDataBySection call; ReadMetaData,
        /// WriteMetaData, ClearMetaData and CloseMetaData act on this slot.
        /// </summary>
        bool _metaDataWriteMode;
        int _currentMetadataSectionNum;

        /// <summary>
        /// Allocates every field at its footer width so reads and writes never need resizing. The
        /// start and end times begin as the ASCII digit 0, which the time getters parse as 0 and
        /// report as DateTime.MinValue.
        /// </summary>
        public VideoFileTag()
        {
            deviceType = new byte[DeviceTypeSize];
            deviceTitle = new byte[DeviceTitleSize];
            cameraNumberMask = new byte[CameraNumberMaskSize];
            cameraTitles = new byte[CameraTitlesSize];
            videoStartTime = new byte[VideoStartTimeSize];
            videoEndTime = new byte[VideoEndTimeSize];
            showDateTime = new byte[ShowDateTimeSize];
            timeZoneOffset = new byte[TimeZoneOffsetSize];
            fileIsEncrypted = new byte[FileIsEncryptedSize];
            frameRate = new byte[FrameRateSize];
            isFishEye = new byte[1];
            mountType = new byte[MountTypeSize];
            isDewarpEnabled = new byte[BooleanFlagSize];
            dewarpDisplayType = new byte[DewarpTypeSize];
            dewarpPositionX = new byte[CameraNumberMaskSize];
            dewarpPositionY = new byte[CameraNumberMaskSize];

            length = new byte[LengthSize];
            versionMajor = new byte[VersionMajorSize];
            versionMinor = new byte[VersionMinorSize];
            tag = new byte[TagSize];
            videoStartTime[0] = Convert.ToByte('0');
            videoEndTime[0] = Convert.ToByte('0');
            // New footers default to showing the date and time and to having the encrypted flag
            // set.
            ShowDateTime = true;
            IsEncrypted = true;
            string tagValue = "TAG";
            Encoding.ASCII.GetBytes(tagValue, 0, tagValue.Length, tag, 0);

            // With MetadataCount at 100, bookmarks use slot 100 and settings use slot 101, and the
            // table has 102 rows, each marked free and unplaced.
            _bookMarkSection = MetadataCount;
            _metadataSettingsSection = _bookMarkSection + 1;
            _startOfMetaDataPosition = new StartOfMetadata[_metadataSettingsSection + 1];
            for (int i = 0; i < _startOfMetaDataPosition.Length; i++)
            {
                _startOfMetaDataPosition[i].Type = -1;
                _startOfMetaDataPosition[i].StartOfMetaDataPosition = -1;
            }

        }

        /// <summary>
        /// Formats the two version bytes, e.g. 7 and 1 give "7.1". The bytes stay 0, giving "0.0",
        /// until GetTagVersion reads them or WriteTagFooter sets them.
        /// </summary>
        public string TagVersion
        {
            get
            {
                int major = Convert.ToInt32(versionMajor[0]);
                int minor = Convert.ToInt32(versionMinor[0]);
                return string.Format("{0}.{1}", major, minor);
            }
        }

        /// <summary>
        /// Adds the application data length in characters to a fixed byte count.
        /// </summary>
        public int Size
        {
            get { return 3405 + _applicationData.Length; }
        }

        public DeviceType DeviceType
        {
            // Strips the NUL padding and parses the remaining text as a DeviceType member name;
            // empty text means UnKnown, and text that names no member makes Enum.Parse throw
            // ArgumentException.
            get
            {
                string value = Encoding.ASCII.GetString(deviceType);
                value = value.Replace("\0", "");
                if (value == string.Empty)
                {
                    return FenvoBex.Hal.DeviceType.UnKnown;
                }
                return (DeviceType)Enum.Parse(typeof(DeviceType), value);
            }
            // Clears the field before writing so a shorter name leaves no trailing bytes of the
            // old one; a name longer than 16 characters makes GetBytes throw.
            set
            {
                string stringValue = value.ToString();
                Array.Clear(deviceType, 0, deviceType.Length);
                Encoding.ASCII.GetBytes(stringValue, 0, stringValue.Length, deviceType, 0);
            }
        }

        public string DeviceTitle
        {
            get
            {
                return Encoding.ASCII.GetString(deviceTitle).Replace("\0", "");
            }
            // Null is ignored and leaves the title unchanged; text longer than 100 characters
            // makes GetBytes throw.
            set
            {
                if (value == null)
                {
                    return;
                }
                Array.Clear(deviceTitle, 0, deviceTitle.Length);
                Encoding.ASCII.GetBytes(value, 0, value.Length, deviceTitle, 0);
            }
        }

        /// <summary>
        /// Reads the first stored title; setting it replaces all stored titles with this single
        /// one, so the other slots become empty.
        /// </summary>
        public string CameraTitle
        {
            get
            {
                string[] cameraTitles = CameraTitles;
                return cameraTitles.Length > 0 ? cameraTitles[0] : string.Empty;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                string[] cameraTitles = new string[1];
                cameraTitles[0] = value;
                CameraTitles = cameraTitles;
            }
        }

        public string[] CameraTitles
        {
            // Each title occupies a 100-character slot padded with spaces, and unused bytes are
            // NUL, so after the NULs are dropped the text splits into 100-character chunks. E.g.
            // Door and Yard stored by the setter leave 200 characters and come back as two trimmed
            // entries.
            get
            {
                string cameraTitleString = Encoding.ASCII.GetString(cameraTitles);
                cameraTitleString = cameraTitleString.Replace("\0", "");
                List<string> titles = new List<string>();
                for (int index = 0; index < cameraTitleString.Length; index += DeviceTitleSize)
                {
                    string title = cameraTitleString.Substring(index, DeviceTitleSize);
                    titles.Add(title.Trim());
                }

                return titles.ToArray();
            }
            // Pads each title with spaces to 100 characters and copies the concatenation over a
            // cleared field, so unused slots stay NUL. Each title must be at most 100 characters
            // to keep the slots aligned, and the total must fit 3200 bytes, i.e. at most 32
            // titles, or GetBytes throws; null is ignored.
            set
            {
                if (value == null)
                {
                    return;
                }

                StringBuilder cameraTitleString = new StringBuilder();
                for (int i = 0; i < value.Length; i++)
                {
                    cameraTitleString.Append(value[i].PadRight(DeviceTitleSize));
                }

                Array.Clear(cameraTitles, 0, cameraTitles.Length);
                Encoding.ASCII.GetBytes(cameraTitleString.ToString(), 0, cameraTitleString.ToString().Length, cameraTitles, 0);
            }
        }

        /// <summary>
        /// First entry of CameraNumbers, i.e. the lowest set bit; 0 when no bit is set, which reads
        /// the same as camera 0. Setting it replaces the whole mask with a single bit.
        /// </summary>
        public int CameraNumber
        {
            get
            {
                int[] cameraNumbers = CameraNumbers;
                return cameraNumbers.Length > 0 ? cameraNumbers[0] : 0;
            }
            set
            {
                int[] cameraNumbers = new int[1];
                cameraNumbers[0] = value;
                CameraNumbers = cameraNumbers;
            }
        }

        public int[] CameraNumbers
        {
            // Tests bits 0 to 31 in ascending order, so the result is sorted; e.g. a mask of 5
            // (bits 0 and 2) gives {0, 2}.
            get 
            {
                uint bitMask = BitConverter.ToUInt32(cameraNumberMask, 0);
                List<int> values = new List<int>();
                for (int i = 0; i < 32; i++)
                {
                    int mask = 1 << i;
                    if ((mask & bitMask) == mask)
                    {
                        values.Add(i);
                    }
                }

                return values.ToArray();
            }
            // Adds 1 << n for each camera number n, e.g. {1, 3} gives 2 + 8 = 10, and stores the
            // sum in the host's byte order; WriteTagFooter reverses it while writing and most
            // loaders reverse it back after reading.
            set 
            {
                uint bitMask = 0;
                for (int i = 0; i < value.Length; i++)
                {
                    bitMask += (uint)(1 << value[i]);
                }
                cameraNumberMask = BitConverter.GetBytes(bitMask);
            }
        }

        /// <summary>
        /// Stored as ASCII text of an OLE Automation date, where 0.0 is midnight on 30 December
        /// 1899 and 1.5 is noon the next day. Converters.DoubleParse turns the text into a number,
        /// and 0 is reported as DateTime.MinValue.
        /// </summary>
        public DateTime VideoStartTime
        {
            get
            {
                double timeValue = Converters.DoubleParse(Encoding.ASCII.GetString(videoStartTime));
                return timeValue == 0 ? DateTime.MinValue : DateTime.FromOADate(timeValue);
            }
            // MinValue is what the getter returns for 0, so setting it changes nothing. The double
            // is formatted by Convert.ToString in the current culture, and the text must fit 16
            // bytes or GetBytes throws.
            set
            {
                if (value == DateTime.MinValue)
                {
                    return;
                }

                string timeString = Convert.ToString(value.ToOADate());
                Array.Clear(videoStartTime, 0, videoStartTime.Length);
                Encoding.ASCII.GetBytes(timeString, 0, timeString.Length, videoStartTime, 0);
            }
        }

        /// <summary>
        /// Same text encoding and MinValue handling as VideoStartTime, applied to the end-time
        /// field.
        /// </summary>
        public DateTime VideoEndTime
        {
            get
            {
                double timeValue = Converters.DoubleParse(Encoding.ASCII.GetString(videoEndTime));
                return timeValue == 0 ? DateTime.MinValue : DateTime.FromOADate(timeValue);
            }
            set
            {
                if (value == DateTime.MinValue)
                {
                    return;
                }

                string timeString = Convert.ToString(value.ToOADate());
                Array.Clear(videoEndTime, 0, videoEndTime.Length);
                Encoding.ASCII.GetBytes(timeString, 0, timeString.Length, videoEndTime, 0);
            }
        }

        /// <summary>
        /// Stored as ASCII text of a float, formatted by Convert.ToString in the current culture
        /// and parsed back by Converters.SingleParse; the text must fit 16 bytes.
        /// </summary>
        public float TimeZoneOffset
        {
            get { return Converters.SingleParse(Encoding.ASCII.GetString(timeZoneOffset)); }
            set
            {
                string floatString = Convert.ToString(value);
                Array.Clear(timeZoneOffset, 0, timeZoneOffset.Length);
                new ASCIIEncoding().GetBytes(floatString, 0, floatString.Length, timeZoneOffset, 0);
            }
        }

        /// <summary>
        /// One byte; any nonzero value reads as true, and the setter writes 1 or 0.
        /// </summary>
        public bool ShowDateTime
        {
            get { return Convert.ToBoolean(showDateTime[0]); }
            set { showDateTime[0] = Convert.ToByte(value); }
        }

        public bool IsEncrypted
        {
            get { return Convert.ToBoolean(fileIsEncrypted[0]); }
            set { fileIsEncrypted[0] = Convert.ToByte(value); }
        }
        
        /// <summary>
        /// Whole frames per second in one byte: the setter rejects values above 255 and the cast
        /// drops any fraction, so 29.97 is stored and read back as 29.
        /// </summary>
        public float FrameRate
        {
            get { return Convert.ToInt32(frameRate[0]); }
            set
            {
                if (value > 255)
                {
                    throw new ArgumentException("Value can't be greater than 255");
                }
                frameRate[0] = (byte)value;
            }
        }

        public bool IsFishEye
        {
            get { return Convert.ToBoolean(isFishEye[0]); }
            set { isFishEye[0] = Convert.ToByte(value); }
        }

        /// <summary>
        /// Up to 20 ASCII characters; null is ignored, and the field is cleared before each write
        /// so no old bytes remain.
        /// </summary>
        public string MountType
        {
            get { return Encoding.ASCII.GetString(mountType).Replace("\0", ""); }
            set
            {
                if (value == null)
                {
                    return;
                }
                Array.Clear(mountType, 0, mountType.Length);
                new ASCIIEncoding().GetBytes(value, 0, value.Length, mountType, 0);
            }
        }

        public bool IsDewarpEnabled
        {
            get { return Convert.ToBoolean(isDewarpEnabled[0]); }
            set { isDewarpEnabled[0] = Convert.ToByte(value); }
        }

        /// <summary>
        /// Up to 20 ASCII characters, handled the same way as MountType.
        /// </summary>
        public string DewarpDisplayType
        {
            get { return Encoding.ASCII.GetString(dewarpDisplayType).Replace("\0", ""); }
            set
            {
                if (value == null)
                {
                    return;
                }
                Array.Clear(dewarpDisplayType, 0, dewarpDisplayType.Length);
                new ASCIIEncoding().GetBytes(value, 0, value.Length, dewarpDisplayType, 0);
            }
        }

        /// <summary>
        /// Four bytes in the host's byte order, written to the footer unchanged.
        /// </summary>
        public int DewarpPositionX
        {
            get { return BitConverter.ToInt32(dewarpPositionX, 0); }
            set
            {
                dewarpPositionX = BitConverter.GetBytes(value);
            }
        }

        public int DewarpPositionY
        {
            get { return BitConverter.ToInt32(dewarpPositionY, 0); }
            set
            {
                dewarpPositionY = BitConverter.GetBytes(value);
            }
        }

        /// <summary>
        /// Returns the value as loaded or set; it is null until set or until a loader that reads
        /// application data runs.
        /// </summary>
        public string ApplicationData
        {
            get { return _applicationData; }
            set { _applicationData = value; }
        }

        #region PrivateHelper

        /// <summary>
        /// Both helpers use the host's byte order; callers reverse the bytes so the file holds them
        /// in the opposite order, which on a little-endian host is big-endian.
        /// </summary>
        private byte[] ConvertIntToByteArray(uint value)
        {
            return BitConverter.GetBytes(value);
        }

        private uint ConvertByteArrayToInt(byte[] bytes)
        {
            return BitConverter.ToUInt32(bytes, 0);
        }

        /// <summary>
        /// Rejects a length prefix larger than the bytes left after the current position before
        /// callers allocate a buffer of that size; e.g. a claim of 1000 bytes with 200 bytes left
        /// throws.
        /// </summary>
        private static void CheckApplicationDataLength(FileStream fileStream, uint applicationDataLength)
        {
            if (applicationDataLength > fileStream.Length - fileStream.Position)
            {
                throw new Exception("Invalid application data length.");
            }
        }

        /// <summary>
        /// Returns "3.1" when the last three bytes are not TAG. Otherwise it reads the major and
        /// minor bytes at 5 and 4 bytes from the end into the instance fields and formats them
        /// through TagVersion, e.g. trailing bytes 7, 1, T, A, G give "7.1". Those fields stay set,
        /// and OpenMetaDataBySection later compares them against 6.2.
        /// </summary>
        private string GetTagVersion(string filePath)
        {
            string version = "0.0";

            byte[] tags = new byte[TagSize];

            using (FileStream fileStream = File.OpenRead(filePath))
            {
                fileStream.Seek(-TagSize, SeekOrigin.End);//version 3.1.  Get the last 3 char to see if there is a "TAG"      
                fileStream.Read(tags, 0, TagSize);
                if (Encoding.ASCII.GetString(tags) != "TAG")
                {
                    version = "3.1";
                }
                else
                {
                    fileStream.Seek(-5, SeekOrigin.End);
                    fileStream.Read(versionMajor, 0, VersionMajorSize);
                    fileStream.Read(versionMinor, 0, VersionMinorSize);
                    version = TagVersion;
                }

                fileStream.Close();
            }
            return version;
        }

        /// <summary>
        /// Routes a single legacy title through the CameraTitle setter, which stores it as the only
        /// 100-byte slot.
        /// </summary>
        private void MigrateCameraTitleToCameraTitles(byte[] cameraTitle)
        {
            string cameraTitleString = Encoding.ASCII.GetString(cameraTitle);
            cameraTitleString = cameraTitleString.Replace("\0", "");
            CameraTitle = cameraTitleString;
        }

        /// <summary>
        /// Legacy camera numbers are ASCII digits, e.g. "3" sets bit 3; an all-NUL field gives
        /// camera 0, and non-digit text makes Convert.ToInt32 throw FormatException.
        /// </summary>
        private void MigrateCameraNumberToCameraNumbers(byte[] cameraNumber)
        {
            string cameraNumberString = Encoding.ASCII.GetString(cameraNumber);
            cameraNumberString = cameraNumberString.Replace("\0", "");

            CameraNumber = string.IsNullOrEmpty(cameraNumberString) ? 0 : Convert.ToInt32(cameraNumberString);
        }

        /// <summary>
        /// Compares the extension without its dot and ignoring case, so both .60d and .60D match.
        /// </summary>
        private bool IsWaveReader60DFromFileExtension(string filename)
        {
            string extension = Path.GetExtension(filename).TrimStart(new[] { '.' });
            if (extension.ToLower() == "60d")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Treats the four bytes as a big-endian count of seconds from the epoch date; e.g. 00 00
        /// 0E 10 is 3600 seconds, giving 01:00 on 1 January 1960. Any failure, such as fewer than
        /// four bytes, is wrapped in an exception naming this method.
        /// </summary>
        private DateTime ConvertBytesToDateTime(byte[] bytes)
        {
            DateTime epochDate = new DateTime(1960, 1, 1);//epoch time.  We need to add seconds.

            try
            {
                int epochSec = 0;
                epochSec += Convert.ToInt32(bytes[3]);
                epochSec += Convert.ToInt32(bytes[2]) << 8;
                epochSec += Convert.ToInt32(bytes[1]) << 16;
                epochSec += Convert.ToInt32(bytes[0]) << 24;
                epochDate = epochDate.AddSeconds(epochSec);
            }

            catch (Exception ex)
            {
                throw new Exception("Error in ConvertBytesToDateTime()", ex);
            }

            return epochDate;
        }
        #endregion
        
        /// <summary>
        /// Appends a complete current-version footer after the existing file contents.
        /// FileMode.Append opens the stream at the end, so the footer starts there, and table rows
        /// still unplaced all point at that start, which leaves every section empty.
        /// </summary>
        public void AppendToFile(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentException("filePath is null or empty");
            }

            _filePath = filePath;
            using (FileStream fileStream = OpenVideoFile(_filePath, FileMode.Append))
            {
                if (fileStream == null)
                {
                    throw new Exception("Cannot open file: " + _filePath);
                }
             
                WriteTagFooter(fileStream);
            }
        }

        /// <summary>
        /// Writes the footer at the stream's current position in the 7.1 layout: big-endian
        /// application data length, the ASCII application data, the fixed fields, 102 table rows of
        /// a 4-byte type plus an 8-byte offset, the 8-byte tag start, the 4-byte total size, the
        /// version bytes and TAG. LoadVersion71 reads them back in the same order.
        /// </summary>
        private void WriteTagFooter(FileStream fileStream)
        {
            // The fixed fields start here; the region start is kept from load time when known, so
            // the metadata sections ahead of this point stay inside the footer region.
            _startOfTagPosition = fileStream.Position;
            if (_startOfHalFooterPosition == -1)
            {
                _startOfHalFooterPosition = fileStream.Position;
            }

            if (_applicationData == null)
            {
                _applicationData = string.Empty;
            }

            // The length prefix counts characters, which equals bytes for ASCII.
            byte[] aplicationDataLength = ConvertIntToByteArray((uint)_applicationData.Length);
            Array.Reverse(aplicationDataLength);
            fileStream.Write(aplicationDataLength, 0, 4);
            byte[] appData = new byte[_applicationData.Length];
            Encoding.ASCII.GetBytes(_applicationData, 0, _applicationData.Length, appData, 0);
            fileStream.Write(appData, 0, appData.Length);

            fileStream.Write(deviceType, 0, deviceType.Length);
            fileStream.Write(deviceTitle, 0, deviceTitle.Length);
            fileStream.Write(cameraTitles, 0, cameraTitles.Length);

            // Reversed for writing and reversed back at the end of this method, so the in-memory
            // mask keeps the host's order for the CameraNumbers property.
            Array.Reverse(cameraNumberMask);
            fileStream.Write(cameraNumberMask, 0, cameraNumberMask.Length);

            fileStream.Write(videoStartTime, 0, videoStartTime.Length);
            fileStream.Write(videoEndTime, 0, videoEndTime.Length);
            fileStream.Write(showDateTime, 0, showDateTime.Length);
            fileStream.Write(timeZoneOffset, 0, timeZoneOffset.Length);
            fileStream.Write(fileIsEncrypted, 0, fileIsEncrypted.Length);
            fileStream.Write(frameRate, 0, frameRate.Length);
            fileStream.Write(isFishEye, 0, isFishEye.Length);
            fileStream.Write(mountType, 0, mountType.Length);
            fileStream.Write(isDewarpEnabled, 0, isDewarpEnabled.Length);
            fileStream.Write(dewarpDisplayType, 0, dewarpDisplayType.Length);
            fileStream.Write(dewarpPositionX, 0, dewarpPositionX.Length);
            fileStream.Write(dewarpPositionY, 0, dewarpPositionY.Length);

            // Unplaced rows take the tag start, giving them zero length, since each section ends
            // where the next row starts.
            for (int i = 0; i < _startOfMetaDataPosition.Length; i++)
            {
                if (_startOfMetaDataPosition[i].StartOfMetaDataPosition == -1)
                {
                    _startOfMetaDataPosition[i].StartOfMetaDataPosition = _startOfTagPosition;
                }
                byte[] typeBytes = BitConverter.GetBytes(_startOfMetaDataPosition[i].Type);
                Array.Reverse(typeBytes);
                fileStream.Write(typeBytes, 0, typeBytes.Length);
                byte[] startOfMetaDataPositionBytes = BitConverter.GetBytes(_startOfMetaDataPosition[i].StartOfMetaDataPosition);
                Array.Reverse(startOfMetaDataPositionBytes);
                fileStream.Write(startOfMetaDataPositionBytes, 0, startOfMetaDataPositionBytes.Length);
            }

            // Stored 17 bytes before the end (these 8, then 4 + 1 + 1 + 3), which is where
            // LoadVersion71 looks for it.
            byte[] startOfTagPositionBytes = BitConverter.GetBytes(_startOfTagPosition);
            Array.Reverse(startOfTagPositionBytes);
            fileStream.Write(startOfTagPositionBytes, 0, startOfTagPositionBytes.Length);

            // Covers everything from the region start through TAG. E.g. a footer written at offset
            // 1000 with no sections and empty application data: 4 + 3421 field bytes + 1224 table
            // bytes + 8 bring the position to 5657, so the size is 4657 + 9 = 4666 and the file
            // ends at 5666.
            int fileTagSize = (int)(fileStream.Position - _startOfHalFooterPosition) + LengthSize + VersionMajorSize + VersionMinorSize + TagSize;// tag size + versionMajor + versionMinor + tag

            byte[] size = BitConverter.GetBytes(fileTagSize);
            Array.Reverse(size);

            fileStream.Write(size, 0, size.Length);

            // Every footer written here is marked 7.1, which also lets a reopened file pass the
            // 6.2 check in OpenMetaDataBySection.
            versionMajor[0] = Convert.ToByte(iVersionMajor);
            versionMinor[0] = Convert.ToByte(iVersionMinor);
            fileStream.Write(versionMajor, 0, versionMajor.Length);
            fileStream.Write(versionMinor, 0, versionMinor.Length);
            fileStream.Write(tag, 0, tag.Length);
            Array.Reverse(cameraNumberMask);
        }

        /// <summary>
        /// Builds a temp name beside the video, e.g. cam1.avi gives ~cam1.tmp in the same folder;
        /// the name depends only on the file, so OpenMetaDataBySection and CloseMetaData find the
        /// same copy.
        /// </summary>
        private string GetTempFilePath(string filePath)
        {
            string fileName = Path.GetFileNameWithoutExtension(filePath);

            string dirPath = Path.GetDirectoryName(filePath);
            string tempFileName = string.Format("~{0}.tmp", fileName);
            return Path.Combine(dirPath, tempFileName);
        }

        /// <summary>
        /// Returns the first slot whose Type matches, or -1 when none does.
        /// </summary>
        private int FindMetadataSectionNum(int type)
        {
            for (int i = 0; i < _startOfMetaDataPosition.Length; i++)
            {
                if (_startOfMetaDataPosition[i].Type == type)
                {
                    return i;
                }
            }
            return -1;
        }
        
        /// <summary>
        /// Returns the first free slot (Type -1) without claiming it; OpenMetaDataBySection records
        /// the type. Throws when all 102 rows are taken.
        /// </summary>
        private int CreateMetadataSectionNum(int type)
        {
            for (int i = 0; i < _startOfMetaDataPosition.Length; i++)
            {
                if (_startOfMetaDataPosition[i].Type == -1)
                {
                    return i;
                }
            }
            throw new Exception("Cannot create new metadata section.  No more available _startOfMetaDataPosition slot.");
        }

        /// <summary>
        /// Requires _filePath from LoadFromFile or AppendToFile. Reuses the slot already holding
        /// this type or takes the first free one, then opens it; the caller must finish with
        /// CloseMetaData even when this returns false, because the stream is already open by then.
        /// </summary>
        public bool OpenMetaData(int type, bool writing)
        {
            if (string.IsNullOrEmpty(_filePath))
            {
                throw new Exception("_filePath cannot be null.  You must first LoadFromFile");
            }
            int currentMetadataSectionNum = FindMetadataSectionNum(type);
            if (currentMetadataSectionNum == -1)
            {
                currentMetadataSectionNum = CreateMetadataSectionNum(type);
            }

            return OpenMetaDataBySection(currentMetadataSectionNum, type, writing);
        }
        /// <summary>
        /// Records the mode, slot and type, then opens the file. Files older than 6.2, judged by
        /// the version bytes from the last load or write, return false with _fileStream still open,
        /// since their footers carry no section table.
        /// </summary>
        private bool OpenMetaDataBySection(int sectionNumber, int type, bool writing)
        {
            _metaDataWriteMode = writing;
            _currentMetadataSectionNum = sectionNumber;
            _startOfMetaDataPosition[_currentMetadataSectionNum].Type = type;
            int fileMajorVersion = Convert.ToInt32(versionMajor[0]);
            int fileMinorVersion = Convert.ToInt32(versionMinor[0]);

            _fileStream = OpenVideoFile(_filePath, FileMode.Open);
            if (_fileStream == null)
            {
                throw new Exception("Cannot open file: " + _filePath);
            }

            if (fileMajorVersion < 6 || (fileMajorVersion == 6 && fileMinorVersion < 2))
            {
                return false;
            }

            //The metadata location are always ordered.  When we are writing metadata, 
            //if we find the next metadata location, we have to move its position back.
            if (_metaDataWriteMode && _currentMetadataSectionNum < _startOfMetaDataPosition.Length - 1)
            {
                // Write mode copies every later section, from the next row's start up to the tag
                // start, into the temp file, because writing this section overwrites them. E.g.
                // slot 100 at 5000, slot 101 at 5200 and the tag at 5300 copy bytes 5200 to 5299;
                // for the last slot there is nothing after it to copy.
                _fileStream.Seek(_startOfMetaDataPosition[_currentMetadataSectionNum + 1].StartOfMetaDataPosition, SeekOrigin.Begin);
                long tailNewTagSize = _startOfTagPosition - _startOfMetaDataPosition[_currentMetadataSectionNum + 1].StartOfMetaDataPosition;
                // When the later sections are empty no temp file is made and _backupMetaData stays
                // false, so CloseMetaData has nothing to append.
                if (tailNewTagSize > 0)
                {
                    using (FileStream tempFileStream = new FileStream(GetTempFilePath(_filePath), FileMode.Create))
                    {
                        //save the old metadata at the end of the file so that metadata of earlier section can be saved
                        int bufferSize = 512;
                        byte[] buffer = new byte[bufferSize];
                        // Copies in 512-byte blocks and then the remainder, e.g. 1300 bytes go as
                        // 512 + 512 + 276.
                        while (tailNewTagSize - bufferSize >= 0)
                        {
                            _fileStream.Read(buffer, 0, bufferSize);
                            tempFileStream.Write(buffer, 0, bufferSize);
                            tailNewTagSize -= bufferSize;
                        }
                        _fileStream.Read(buffer, 0, (int)tailNewTagSize);
                        tempFileStream.Write(buffer, 0, (int)tailNewTagSize);
                    }

                    _backupMetaData = true;
                }
            }


            //if we are writing metadata, the end position of it is the start of the next section or the start of tag position
            if (_metaDataWriteMode)
            {
                // Writing appends at the end of the current section (the next row's start, or the
                // tag start for the last row); reading starts at the section's beginning.
                long newWritePosition = 0;
                if (_currentMetadataSectionNum + 1 < _startOfMetaDataPosition.Length)
                {
                    newWritePosition = _startOfMetaDataPosition[_currentMetadataSectionNum + 1].StartOfMetaDataPosition;
                }
                else
                {
                    newWritePosition = _startOfTagPosition;
                }
                _fileStream.Seek(newWritePosition, SeekOrigin.Begin);
            }
            else
            {
                _fileStream.Seek(_startOfMetaDataPosition[_currentMetadataSectionNum].StartOfMetaDataPosition, SeekOrigin.Begin);
            }

            return true;
        }

        /// <summary>
        /// Writes at the current position and shifts every later row and the tag start by the
        /// buffer length, keeping the offsets ascending. E.g. 48 bytes written into slot 100 move
        /// slot 101 from 5200 to 5248.
        /// </summary>
        public void WriteMetaData(byte[] buffer)
        {
            if (_fileStream == null)
            {
                throw new Exception("Invalid file handle.");
            }

            _fileStream.Write(buffer, 0, buffer.Length);

            //move up the start of the rest of the sections
            for (int i = _currentMetadataSectionNum; i < _startOfMetaDataPosition.Length - 1; i++)
            {
                _startOfMetaDataPosition[i + 1].StartOfMetaDataPosition += buffer.Length;
            }

            _startOfTagPosition += buffer.Length;
        }

        /// <summary>
        /// Empties the current section: the next row (or the tag start, for the last row) moves to
        /// this section's start, and the file is cut there. That drops this section and everything
        /// after it; the later sections survive only in the temp copy taken when the slot was
        /// opened for writing, which CloseMetaData appends.
        /// </summary>
        public void ClearMetaData()
        {
            if (_currentMetadataSectionNum < _startOfMetaDataPosition.Length - 1)
            {
                _startOfMetaDataPosition[_currentMetadataSectionNum + 1].StartOfMetaDataPosition = _startOfMetaDataPosition[_currentMetadataSectionNum].StartOfMetaDataPosition;
            }
            else
            {
                _startOfTagPosition = _startOfMetaDataPosition[_currentMetadataSectionNum].StartOfMetaDataPosition;
            }

            _fileStream.SetLength(_startOfMetaDataPosition[_currentMetadataSectionNum].StartOfMetaDataPosition);
        }

        /// <summary>
        /// Reads no further than the end of the current section. Returns -1 once the position
        /// reaches that end, otherwise the count read; e.g. a 100-byte section read with a 64-byte
        /// buffer returns 64, then 36, then -1.
        /// </summary>
        public int ReadMetaData(byte[] buffer)
        {
            if (_fileStream == null)
            {
                throw new Exception("Invalid file handle.");
            }

            long stopPosition = 0;

            if (_currentMetadataSectionNum < _startOfMetaDataPosition.Length - 1)
            {
                stopPosition = _startOfMetaDataPosition[_currentMetadataSectionNum + 1].StartOfMetaDataPosition;
            }
            else
            {
                stopPosition = _startOfTagPosition;
            }

            if (_fileStream.Position >= stopPosition)
            {
                return -1;
            }

            int bufferSize = buffer.Length;
            if (_fileStream.Position + bufferSize > stopPosition)
            {
                bufferSize = (int)(stopPosition - _fileStream.Position);
            }
            return _fileStream.Read(buffer, 0, bufferSize);
        }

        /// <summary>
        /// Throws when nothing is open. Appends the temp copy of the later sections right after the
        /// data just written, deletes it, and in write mode writes a fresh footer at the resulting
        /// position; read mode leaves the file unchanged.
        /// </summary>
        public void CloseMetaData()
        {
            if (_fileStream == null)
            {
                throw new Exception("Invalid file handle.");
            }

            if (_backupMetaData)
            {
                string tempFilePath = GetTempFilePath(_filePath);
                //copy the old closed metadata
                using (FileStream tempFileStream = new FileStream(tempFilePath, FileMode.Open))
                {
                    // The temp file is made only when it holds at least one byte, so its length is
                    // a valid buffer size for CopyTo.
                    tempFileStream.CopyTo(_fileStream, (int)tempFileStream.Length);
                }
               
                File.Delete(tempFilePath);
            }
            
            if (_metaDataWriteMode)
            {
                WriteTagFooter(_fileStream);
            }

            _backupMetaData = false;
            _fileStream.Close();
            _fileStream = null;
        }

        /// <summary>
        /// Tries to open the file up to five times, sleeping one second after each failure, then
        /// rethrows the last exception; e.g. a file held open elsewhere for three seconds opens on
        /// the fourth attempt.
        /// </summary>
        private FileStream OpenVideoFile(string fileName, FileMode fileMode)
        {
            Exception lastException = null;
            for (int i = 0; i < 5; i++)
            {
                try
                {
                    FileStream fs = new FileStream(fileName, fileMode);
                    if (fs != null)
                    {
                        return fs;
                    }
                }
                catch (Exception ex)
                {
                    lastException = ex;
                    System.Threading.Thread.Sleep(1000);
                }
            }
            throw lastException;
        }

        /// <summary>
        /// Opens the bookmark slot for reading and turns each buffer of
        /// Marshal.SizeOf(BookmarkInfo) bytes into a BookmarkInfo. A file older than 6.2 yields an
        /// empty list, and the finally block closes the stream on every path, that early return
        /// included.
        /// </summary>
        public List<BookmarkInfo> GetBookmarks()
        {
            List<BookmarkInfo> bookmarks = new List<BookmarkInfo>();

            try
            {
                if (!OpenMetaDataBySection(_bookMarkSection, BookMarkType, false))
                {
                    return bookmarks;
                }

                int bufferSize = Marshal.SizeOf(typeof(BookmarkInfo));
                byte[] buffer = new byte[bufferSize];

                while (ReadMetaData(buffer) > 0)
                {
                    // PtrToStructure works on unmanaged memory, so each record is copied into a
                    // block, converted, and the block freed.
                    IntPtr ptr = Marshal.AllocHGlobal(bufferSize);
                    Marshal.Copy(buffer, 0, ptr, bufferSize);
                    bookmarks.Add((BookmarkInfo)Marshal.PtrToStructure(ptr, typeof(BookmarkInfo)));
                    Marshal.FreeHGlobal(ptr);
                }
            }
            finally
            {
                CloseMetaData();
            }
            return bookmarks;
        }


        /// <summary>
        /// Replaces all bookmarks. The footer region is first copied to a temp file named after the
        /// video plus a new GUID and restored over the file if any later step throws; the finally
        /// block deletes the copy.
        /// </summary>
        public void SaveBookmarks(List<BookmarkInfo> bookMarkList)
        {
        
            string tempFilePath = String.Format("{0}_{1}", _filePath, Guid.NewGuid().ToString());
            BackupFileTag(_filePath, tempFilePath);

            try
            {
                // False means the file is older than 6.2. The old footer is cut off at the region
                // start, and CloseMetaData, still in write mode, writes a 7.1 footer there from
                // the loaded fields; reopening then passes the version check.
                if (!OpenMetaDataBySection(_bookMarkSection, BookMarkType, true))
                {
                    // A region start of 0 or below cannot be cut back to, so the upgrade is
                    // refused.
                    if (_startOfHalFooterPosition <= 0)
                    {
                        File.Delete(tempFilePath);
                        throw new Exception("Failed to SaveBookmarks, cannot upgrade video tag to current version.");
                    }

                    _fileStream.SetLength(_startOfHalFooterPosition);
                    _fileStream.Seek(0, SeekOrigin.End);
                    CloseMetaData();
                    OpenMetaDataBySection(_bookMarkSection, BookMarkType, true);
                }

                // Empties the bookmark section before the records are written in list order.
                ClearMetaData();

                // Each BookmarkInfo is marshalled to its fixed unmanaged size, so GetBookmarks can
                // read the records back one buffer at a time.
                foreach (BookmarkInfo bookmark in bookMarkList)
                {
                    int bufferSize = Marshal.SizeOf(typeof(BookmarkInfo));
                    byte[] buffer = new byte[bufferSize];

                    IntPtr ptr = Marshal.AllocHGlobal(bufferSize);
                    Marshal.StructureToPtr(bookmark, ptr, false);
                    Marshal.Copy(ptr, buffer, 0, bufferSize);

                    WriteMetaData(buffer);

                    Marshal.FreeHGlobal(ptr);
                }
                CloseMetaData();
            }
            catch (Exception ex)
            {
                // Closes the stream so RestoreFileTag can reopen the file and write the saved
                // footer region back before the exception is rethrown.
                if (_fileStream != null)
                {
                    _fileStream.Close();
                }
                RestoreFileTag(tempFilePath, _filePath);
                throw ex;
            }
            finally
            {
                File.Delete(tempFilePath);
            }
        }

        /// <summary>
        /// Same reading scheme as GetBookmarks, applied to the settings slot with the
        /// MetadataSettings record size.
        /// </summary>
        public List<MetadataSettings> GetMetadataSettings()
        {
            List<MetadataSettings> metadataSettingsList = new List<MetadataSettings>();

            try
            {
                if (!OpenMetaDataBySection(_metadataSettingsSection, MetadataSettingsType, false))
                {
                    return metadataSettingsList;
                }

                int bufferSize = Marshal.SizeOf(typeof(MetadataSettings));
                byte[] buffer = new byte[bufferSize];

                while (ReadMetaData(buffer) > 0)
                {
                    IntPtr ptr = Marshal.AllocHGlobal(bufferSize);
                    Marshal.Copy(buffer, 0, ptr, bufferSize);
                    metadataSettingsList.Add((MetadataSettings)Marshal.PtrToStructure(ptr, typeof(MetadataSettings)));
                    Marshal.FreeHGlobal(ptr);
                }
            }
            finally
            {
                CloseMetaData();
            }
            return metadataSettingsList;
        }


        /// <summary>
        /// Same backup, upgrade, clear, write and restore sequence as SaveBookmarks, applied to the
        /// settings slot. Because that slot is the last row, opening it for writing copies nothing
        /// to the temp file, and ClearMetaData moves the tag start instead of a next row.
        /// </summary>
        public void SaveMetadataSettings(List<MetadataSettings> metadataSettingsList)
        {
            string tempFilePath = String.Format("{0}_{1}", _filePath, Guid.NewGuid().ToString());
            BackupFileTag(_filePath, tempFilePath);

            try
            {
                if (!OpenMetaDataBySection(_metadataSettingsSection, MetadataSettingsType, true))
                {
                    if (_startOfHalFooterPosition <= 0)
                    {
                        File.Delete(tempFilePath);
                        throw new Exception("Failed to SaveBookmarks, cannot upgrade video tag to current version.");
                    }

                    _fileStream.SetLength(_startOfHalFooterPosition);
                    _fileStream.Seek(0, SeekOrigin.End);
                    CloseMetaData();
                    OpenMetaDataBySection(_metadataSettingsSection, MetadataSettingsType, true);
                }

                ClearMetaData();

                foreach (MetadataSettings metadataSettings in metadataSettingsList)
                {
                    int bufferSize = Marshal.SizeOf(typeof(MetadataSettings));
                    byte[] buffer = new byte[bufferSize];

                    IntPtr ptr = Marshal.AllocHGlobal(bufferSize);
                    Marshal.StructureToPtr(metadataSettings, ptr, false);
                    Marshal.Copy(ptr, buffer, 0, bufferSize);

                    WriteMetaData(buffer);

                    Marshal.FreeHGlobal(ptr);
                }
                CloseMetaData();
            }
            catch (Exception ex)
            {
                if (_fileStream != null)
                {
                    _fileStream.Close();
                }
                RestoreFileTag(tempFilePath, _filePath);
                throw ex;
            }
            finally
            {
                File.Delete(tempFilePath);
            }
        }

        /// <summary>
        /// Copies everything from the region start to the end of the source into a newly created
        /// destination file; requires a known region start.
        /// </summary>
        private void BackupFileTag(string sourceFilepath, string destinationFilepath)
        {
            if (_startOfHalFooterPosition < 0)
            {
                throw new Exception("BackupFileTag failed.  Cannot find start of tag position.");
            }

            using (FileStream sourceFileStream = OpenVideoFile(sourceFilepath, FileMode.Open))
            {
                sourceFileStream.Seek(_startOfHalFooterPosition, SeekOrigin.Begin);
                using (FileStream destinationFileStream = new FileStream(destinationFilepath, FileMode.Create))
                {
                    int bufferSize = 512;
                    byte[] buffer = new byte[bufferSize];
                    int length;
                    while ((length = sourceFileStream.Read(buffer, 0, bufferSize)) > 0)
                    {
                        destinationFileStream.Write(buffer, 0, length);
                    }
                }
            }
        }

        /// <summary>
        /// Cuts the destination back to the region start and appends the saved bytes, undoing any
        /// change made after BackupFileTag.
        /// </summary>
        private void RestoreFileTag(string sourceFilepath, string destinationFilepath)
        {
            if (_startOfHalFooterPosition <= 0)
            {
                throw new Exception("RestoreFileTag failed.  Cannot find start of tag position.");
            }


            using (FileStream destinationFileStream = OpenVideoFile(destinationFilepath, FileMode.Open))
            {
                destinationFileStream.SetLength(_startOfHalFooterPosition);
                destinationFileStream.Seek(_startOfHalFooterPosition, SeekOrigin.Begin);
                using (FileStream sourceFileStream = new FileStream(sourceFilepath, FileMode.Open))
                {
                    int bufferSize = 512;
                    byte[] buffer = new byte[bufferSize];
                    int length;
                    while ((length = sourceFileStream.Read(buffer, 0, bufferSize)) > 0)
                    {
                        destinationFileStream.Write(buffer, 0, length);
                    }
                }
            }
        }


        /// <summary>
        /// LoadFromFile.
        /// If the file has an older version of the tag, it is read into the current layout.
        /// </summary>
        public void LoadFromFile(string filePath)
        {
            // The path checks run first so that a missing file is reported by name before
            // GetTagVersion opens it.
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentException("filePath is null or empty");
            }

            if (!File.Exists(filePath))
            {
                throw new Exception(string.Format("File {0} does not exist.", filePath));
            }

            _filePath = filePath;

            string version = GetTagVersion(_filePath);
            FileStream fileStream = File.OpenRead(_filePath);
            // The 3.1, 4.0, 4.1, 4.3 and 7.1 loaders are called without using their result, so
            // loaded stays true for them; the other loaders return false on a read failure, which
            // becomes the exception below.
            bool loaded = true;
            try
            {
                switch (version)
                {
                    case "3.1":
                        LoadVersion31(fileStream, IsWaveReader60DFromFileExtension(_filePath));
                        break;
                    case "4.0":
                        LoadVersion4(fileStream);
                        break;
                    case "4.1":
                        LoadVersion41(fileStream);
                        break;
                    case "4.2":
                        loaded = LoadVersion42(fileStream);
                        break;
                    case "5.0":
                        loaded = LoadVersion50(fileStream);
                        break;
                    case "4.3":
                        LoadVersion43(fileStream);
                        break;
                    case "6.0":
                        loaded = LoadVersion60(fileStream);
                        break;
                    case "6.1":
                        loaded = LoadVersion61(fileStream);
                        break;
                    case "7.1":
                        LoadVersion71(fileStream);
                        break;
                    // Any other version string, such as 7.0, is rejected.
                    default:
                        throw new Exception(string.Format("The Video File version ({0}) is unsupported by this version of the software.", version));
                }
                if (!loaded)
                {
                    throw new Exception(string.Format("The Video File tag of {0} could not be read.", filePath));
                }
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
  
        }

        /// <summary>
        /// Tries three legacy layouts in turn: a 5-byte trailer, a 39-byte trailer, and, for files
        /// with the 60d extension, fields at fixed offsets. None of them sets
        /// _startOfHalFooterPosition, so BackupFileTag throws for such files and their bookmarks
        /// and settings cannot be saved.
        /// </summary>
        private bool LoadVersion31(FileStream fileStream, bool isWaveReader60D)
        {
            byte[] cameraTitle = new byte[DeviceTitleSize];
            byte[] cameraNumber = new byte[CameraNumberSize];
            
            fileStream.Seek(-VideoFileTagVersion31DynaColorSize, SeekOrigin.End);//Tver3.0 have a tag at -5
            fileStream.Read(tag, 0, TagSize);
            // Camera numbers here are one-based ASCII digits, e.g. "03" becomes camera 2; two
            // characters that are not a number make Convert.ToInt16 throw.
            if (Encoding.ASCII.GetString(tag) == "TAG")
            {
                fileStream.Read(cameraNumber, 0, CameraNumberSize);
                int camera = Convert.ToInt16(Encoding.ASCII.GetString(cameraNumber));
                
                CameraNumber = camera - 1;
                DeviceType = DeviceType.Tvr30;
                return true;
            }

            fileStream.Seek(-VideoFileTagVersion31Hikvision, SeekOrigin.End);
            fileStream.Read(tag, 0, TagSize);
            if (Encoding.ASCII.GetString(tag) == "TAG")
            {
                // The fields follow TAG in this order: encrypted flag, show-time flag, 2-byte
                // camera number and 32-byte title; the camera number is used as stored, without
                // the one-based shift of the first probe.
                fileStream.Read(fileIsEncrypted, 0, 1);
                fileStream.Read(showDateTime, 0, 1);
                fileStream.Read(cameraNumber, 0, CameraNumberSize);
                fileStream.Read(cameraTitle, 0, 32);
                DeviceType = DeviceType.Tvr10;
                MigrateCameraTitleToCameraTitles(cameraTitle);
                MigrateCameraNumberToCameraNumbers(cameraNumber);
                return true;
            }


            //version 3.x for wavereader30d and wavereader60d have header file.
            if (isWaveReader60D)
            {
                DeviceType = DeviceType.Mv3;
                DeviceTitle = "MVIII";
                // Start and end times are 4-byte big-endian second counts read at fixed offsets
                // and converted by ConvertBytesToDateTime.
                byte[] epochTime = new byte[4];
                fileStream.Seek(2096132, SeekOrigin.Begin);
                fileStream.Read(epochTime, 0, 4);
                VideoStartTime = ConvertBytesToDateTime(epochTime);

                fileStream.Seek(-1016, SeekOrigin.End);
                fileStream.Read(epochTime, 0, 4);
                VideoEndTime = ConvertBytesToDateTime(epochTime);

                byte[] timeShift = new byte[1];
                fileStream.Seek(-993, SeekOrigin.End);
                fileStream.Read(timeShift, 0, 1);
                // BitArray index 0 is the lowest bit of the byte; when it is set, both times move
                // forward one hour and the offset is recorded as 1.
                BitArray timeShiftBits = new BitArray(timeShift);
                if (timeShiftBits[0])
                {
                    VideoStartTime = VideoStartTime.AddHours(1);
                    VideoEndTime = VideoEndTime.AddHours(1);
                    TimeZoneOffset = 1;
                }

                List<int> cameraNumbers = new List<int>();
                List<string> cameraTitles;
                // All eight cameras 0 to 7 are marked present, with their titles read as eight
                // consecutive 16-byte fields.
                for (int i = 0; i < 8; i++)//60d has 8 cameras.
                {
                    cameraNumbers.Add(i);
                }
                CameraNumbers = cameraNumbers.ToArray();

                cameraTitles = new List<string>();
                fileStream.Seek(-984, SeekOrigin.End);
                for (int i = 0; i < 8; i++)
                {
                    cameraTitle = new byte[DeviceTitleSize];
                    fileStream.Read(cameraTitle, 0, 16);
                    string title = Encoding.ASCII.GetString(cameraTitle);
                    title = title.Replace("\0", "");
                    cameraTitles.Add(title);
                }
                CameraTitles = cameraTitles.ToArray();
            }

            DeviceTitle = string.Empty;
            return true;
        }

        /// <summary>
        /// Reads the 137-byte footer from its start, which becomes the region start. The device
        /// title and the single camera title are 32 bytes here and land in the first 32 bytes of
        /// their 100-byte arrays; the legacy title and ASCII camera number are then converted to
        /// the list and mask forms.
        /// </summary>
        private bool LoadVersion4(FileStream fileStream)
        {
            byte[] cameraTitle = new byte[DeviceTitleSize];
            byte[] cameraNumber = new byte[CameraNumberSize];

            _startOfHalFooterPosition = fileStream.Seek(-VideoFileTagVersion40Size, SeekOrigin.End);

            fileStream.Read(deviceType, 0, deviceType.Length);
            fileStream.Read(deviceTitle, 0, 32);
            fileStream.Read(cameraTitle, 0, 32);
            fileStream.Read(cameraNumber, 0, cameraNumber.Length);
            fileStream.Read(videoStartTime, 0, videoStartTime.Length);
            fileStream.Read(videoEndTime, 0, videoEndTime.Length);
            fileStream.Read(showDateTime, 0, showDateTime.Length);
            fileStream.Read(timeZoneOffset, 0, timeZoneOffset.Length);
            fileStream.Read(fileIsEncrypted, 0, fileIsEncrypted.Length);

            //unfortunately with version 5.3, we need to read everything before we call migrate
            MigrateCameraTitleToCameraTitles(cameraTitle);
            MigrateCameraNumberToCameraNumbers(cameraNumber);

            return true;
        }

        /// <summary>
        /// Like LoadVersion4 but at 277 bytes from the end, with 100-byte titles and a trailing
        /// 4-byte length read into length.
        /// </summary>
        private bool LoadVersion41(FileStream fileStream)
        {
            byte[] cameraTitle = new byte[DeviceTitleSize];
            byte[] cameraNumber = new byte[CameraNumberSize];

            _startOfHalFooterPosition = fileStream.Seek(-VideoFileTagVersion41Size, SeekOrigin.End);

            fileStream.Read(deviceType, 0, deviceType.Length);
            fileStream.Read(deviceTitle, 0, DeviceTitleSize);
            fileStream.Read(cameraTitle, 0, CameraTitleSize);
            fileStream.Read(cameraNumber, 0, cameraNumber.Length);
            fileStream.Read(videoStartTime, 0, videoStartTime.Length);
            fileStream.Read(videoEndTime, 0, videoEndTime.Length);
            fileStream.Read(showDateTime, 0, showDateTime.Length);
            fileStream.Read(timeZoneOffset, 0, timeZoneOffset.Length);
            fileStream.Read(fileIsEncrypted, 0, fileIsEncrypted.Length);
            fileStream.Read(length, 0, length.Length);

            //unfortunately with version 5.3, we need to read everything before we call migrate
            MigrateCameraTitleToCameraTitles(cameraTitle);
            MigrateCameraNumberToCameraNumbers(cameraNumber);
            return true;
        }

        private bool LoadVersion42(FileStream fileStream)
        {
            try
            {
                // Reads the big-endian footer length 9 bytes before the end and seeks that far
                // back to the region start; e.g. stored bytes 00 00 0D 33 reverse to 3379, the 4.2
                // size. This layout has no application data, and its mask is reversed to host
                // order after reading.
                long position = fileStream.Seek(-9, SeekOrigin.End);
                fileStream.Read(length, 0, length.Length);
                Array.Reverse(length);
                uint lengthValue = ConvertByteArrayToInt(length);
                // A uint times -1 is computed as a long, so the offset is negative and the seek
                // goes back from the end.
                position = fileStream.Seek(lengthValue * -1, SeekOrigin.End);
                _startOfHalFooterPosition = position;


                fileStream.Read(deviceType, 0, deviceType.Length);
                fileStream.Read(deviceTitle, 0, DeviceTitleSize);

                fileStream.Read(cameraTitles, 0, cameraTitles.Length);


                fileStream.Read(cameraNumberMask, 0, cameraNumberMask.Length);
                Array.Reverse(cameraNumberMask);
                fileStream.Read(videoStartTime, 0, videoStartTime.Length);
                fileStream.Read(videoEndTime, 0, videoEndTime.Length);
                fileStream.Read(showDateTime, 0, showDateTime.Length);
                fileStream.Read(timeZoneOffset, 0, timeZoneOffset.Length);
                fileStream.Read(fileIsEncrypted, 0, fileIsEncrypted.Length);

                return true;
            }
            catch (IOException)
            {
                // A length pointing before the start of the file makes Seek throw IOException; the
                // file is then read again as if its length and mask were stored in host order.
                return LoadVersion42NoReverse(fileStream);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same layout as LoadVersion42, with nothing reversed. E.g. bytes 33 0D 00 00 read
        /// big-endian ask for a seek about 856 million bytes back, which fails on a short file,
        /// while in little-endian host order they give 3379.
        /// </summary>
        private bool LoadVersion42NoReverse(FileStream fileStream)
        {
            try
            {
                long position = fileStream.Seek(-9, SeekOrigin.End);
                fileStream.Read(length, 0, length.Length);
                uint lengthValue = ConvertByteArrayToInt(length);
                position = fileStream.Seek(lengthValue * -1, SeekOrigin.End);
                _startOfHalFooterPosition = position;

                fileStream.Read(deviceType, 0, deviceType.Length);
                fileStream.Read(deviceTitle, 0, DeviceTitleSize);

                fileStream.Read(cameraTitles, 0, cameraTitles.Length);

                fileStream.Read(cameraNumberMask, 0, cameraNumberMask.Length);
                fileStream.Read(videoStartTime, 0, videoStartTime.Length);
                fileStream.Read(videoEndTime, 0, videoEndTime.Length);
                fileStream.Read(showDateTime, 0, showDateTime.Length);
                fileStream.Read(timeZoneOffset, 0, timeZoneOffset.Length);
                fileStream.Read(fileIsEncrypted, 0, fileIsEncrypted.Length);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the length-prefixed application data before the fixed fields and a frame rate byte
        /// after them. An IOException falls back to LoadVersion42NoReverse, whose layout has no
        /// application data.
        /// </summary>
        private bool LoadVersion50(FileStream fileStream)
        {
            try
            {
                long position = fileStream.Seek(-9, SeekOrigin.End);
                fileStream.Read(length, 0, length.Length);
                Array.Reverse(length);
                uint lengthValue = ConvertByteArrayToInt(length);
                position = fileStream.Seek(lengthValue * -1, SeekOrigin.End);
                _startOfHalFooterPosition = position;

                byte[] applicationDataLengthBytes = new byte[4];
                fileStream.Read(applicationDataLengthBytes, 0, 4); //application Data Length
                Array.Reverse(applicationDataLengthBytes);
                uint applicationDataLength = ConvertByteArrayToInt(applicationDataLengthBytes);
                // A corrupt prefix fails here with a plain Exception, which this method turns into
                // false before any oversized buffer is allocated.
                CheckApplicationDataLength(fileStream, applicationDataLength);
                byte[] buffer = new byte[applicationDataLength];

                fileStream.Read(buffer, 0, buffer.Length);//application Data
                _applicationData = Encoding.ASCII.GetString(buffer);

                fileStream.Read(deviceType, 0, deviceType.Length);
                fileStream.Read(deviceTitle, 0, DeviceTitleSize);
                fileStream.Read(cameraTitles, 0, cameraTitles.Length);

                fileStream.Read(cameraNumberMask, 0, cameraNumberMask.Length);
                Array.Reverse(cameraNumberMask);
                fileStream.Read(videoStartTime, 0, videoStartTime.Length);
                fileStream.Read(videoEndTime, 0, videoEndTime.Length);
                fileStream.Read(showDateTime, 0, showDateTime.Length);
                fileStream.Read(timeZoneOffset, 0, timeZoneOffset.Length);
                fileStream.Read(fileIsEncrypted, 0, fileIsEncrypted.Length);
                fileStream.Read(frameRate, 0, frameRate.Length);

                return true;
            }
            catch (IOException)
            {
                return LoadVersion42NoReverse(fileStream);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same layout as LoadVersion50 without the frame rate byte, and with no exception
        /// handling, so any failure propagates out of LoadFromFile.
        /// </summary>
        private bool LoadVersion43(FileStream fileStream)
        {
            long position = fileStream.Seek(-9, SeekOrigin.End);
            fileStream.Read(length, 0, length.Length);
            Array.Reverse(length);
            uint lengthValue = ConvertByteArrayToInt(length);
            position = fileStream.Seek(lengthValue * -1, SeekOrigin.End);
            _startOfHalFooterPosition = position;

            byte[] applicationDataLengthBytes = new byte[4];
            fileStream.Read(applicationDataLengthBytes, 0, 4); //application Data Length
            Array.Reverse(applicationDataLengthBytes);
            uint applicationDataLength = ConvertByteArrayToInt(applicationDataLengthBytes);
            CheckApplicationDataLength(fileStream, applicationDataLength);
            byte[] buffer = new byte[applicationDataLength];

            fileStream.Read(buffer, 0, buffer.Length);//application Data
            _applicationData = Encoding.ASCII.GetString(buffer);

            fileStream.Read(deviceType, 0, deviceType.Length);
            fileStream.Read(deviceTitle, 0, DeviceTitleSize);
            fileStream.Read(cameraTitles, 0, cameraTitles.Length);

            fileStream.Read(cameraNumberMask, 0, cameraNumberMask.Length);
            Array.Reverse(cameraNumberMask);
            fileStream.Read(videoStartTime, 0, videoStartTime.Length);
            fileStream.Read(videoEndTime, 0, videoEndTime.Length);
            fileStream.Read(showDateTime, 0, showDateTime.Length);
            fileStream.Read(timeZoneOffset, 0, timeZoneOffset.Length);
            fileStream.Read(fileIsEncrypted, 0, fileIsEncrypted.Length);

            return true;
        }

        /// <summary>
        /// The 6.0 layout: no application data, and frame rate, fish-eye flag and mount type follow
        /// the encrypted flag; any exception returns false.
        /// </summary>
        private bool LoadVersion60(FileStream fileStream)
        {
            try
            {
                long position = fileStream.Seek(-9, SeekOrigin.End);
                fileStream.Read(length, 0, length.Length);// tag length
                Array.Reverse(length);
                uint lengthValue = ConvertByteArrayToInt(length);
                position = fileStream.Seek(lengthValue * -1, SeekOrigin.End);
                _startOfHalFooterPosition = position;

                fileStream.Read(deviceType, 0, deviceType.Length);
                fileStream.Read(deviceTitle, 0, DeviceTitleSize);
                fileStream.Read(cameraTitles, 0, cameraTitles.Length);

                fileStream.Read(cameraNumberMask, 0, cameraNumberMask.Length);
                Array.Reverse(cameraNumberMask);
                fileStream.Read(videoStartTime, 0, videoStartTime.Length);
                fileStream.Read(videoEndTime, 0, videoEndTime.Length);
                fileStream.Read(showDateTime, 0, showDateTime.Length);
                fileStream.Read(timeZoneOffset, 0, timeZoneOffset.Length);
                fileStream.Read(fileIsEncrypted, 0, fileIsEncrypted.Length);
                fileStream.Read(frameRate, 0, frameRate.Length);
                fileStream.Read(isFishEye, 0, isFishEye.Length);
                fileStream.Read(mountType, 0, mountType.Length);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The 6.1 layout: the 6.0 fields preceded by the length-prefixed application data.
        /// </summary>
        private bool LoadVersion61(FileStream fileStream)
        {
            try
            {
                long position = fileStream.Seek(-9, SeekOrigin.End);
                fileStream.Read(length, 0, length.Length);// tag length
                Array.Reverse(length);
                uint lengthValue = ConvertByteArrayToInt(length);
                position = fileStream.Seek(lengthValue * -1, SeekOrigin.End);
                _startOfHalFooterPosition = position;

                byte[] applicationDataLengthBytes = new byte[4];
                fileStream.Read(applicationDataLengthBytes, 0, 4); //application Data Length
                Array.Reverse(applicationDataLengthBytes);
                uint applicationDataLength = ConvertByteArrayToInt(applicationDataLengthBytes);
                CheckApplicationDataLength(fileStream, applicationDataLength);
                byte[] buffer = new byte[applicationDataLength];

                fileStream.Read(buffer, 0, buffer.Length);//application Data
                _applicationData = Encoding.ASCII.GetString(buffer);

                fileStream.Read(deviceType, 0, deviceType.Length);
                fileStream.Read(deviceTitle, 0, DeviceTitleSize);
                fileStream.Read(cameraTitles, 0, cameraTitles.Length);

                fileStream.Read(cameraNumberMask, 0, cameraNumberMask.Length);
                Array.Reverse(cameraNumberMask);
                fileStream.Read(videoStartTime, 0, videoStartTime.Length);
                fileStream.Read(videoEndTime, 0, videoEndTime.Length);
                fileStream.Read(showDateTime, 0, showDateTime.Length);
                fileStream.Read(timeZoneOffset, 0, timeZoneOffset.Length);
                fileStream.Read(fileIsEncrypted, 0, fileIsEncrypted.Length);
                fileStream.Read(frameRate, 0, frameRate.Length);
                fileStream.Read(isFishEye, 0, isFishEye.Length);
                fileStream.Read(mountType, 0, mountType.Length);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Reads the 8-byte tag start 17 bytes before the end and the 4-byte total size after it,
        /// both big-endian; the region start is the file length minus that size, e.g. 5666 - 4666 =
        /// 1000. Fields are then read from the tag start in WriteTagFooter's order.
        /// </summary>
        private bool LoadVersion71(FileStream fileStream)
        {
            int startOfTagPositionLength = 8;
            long position = fileStream.Seek((9 + startOfTagPositionLength) * -1, SeekOrigin.End);
            byte[] startOfTagPositionBytes = new byte[startOfTagPositionLength];
            fileStream.Read(startOfTagPositionBytes, 0, startOfTagPositionBytes.Length);
            Array.Reverse(startOfTagPositionBytes);
            _startOfTagPosition = BitConverter.ToInt64(startOfTagPositionBytes, 0);

            byte[] fileTagSizeBytes = new byte[4];
            fileStream.Read(fileTagSizeBytes, 0, fileTagSizeBytes.Length);
            Array.Reverse(fileTagSizeBytes);
            int fileTagSize = BitConverter.ToInt32(fileTagSizeBytes, 0);
            _startOfHalFooterPosition = fileStream.Length - fileTagSize;

            position = fileStream.Seek(_startOfTagPosition, SeekOrigin.Begin);
            if (position != _startOfTagPosition)
            {
                throw new Exception("Invalid start of tag position.");
            }

            byte[] applicationDataLengthBytes = new byte[4];
            fileStream.Read(applicationDataLengthBytes, 0, 4); //application Data Length
            Array.Reverse(applicationDataLengthBytes);
            uint applicationDataLength = ConvertByteArrayToInt(applicationDataLengthBytes);
            CheckApplicationDataLength(fileStream, applicationDataLength);
            byte[] buffer = new byte[applicationDataLength];
            fileStream.Read(buffer, 0, buffer.Length);//application Data
            _applicationData = Encoding.ASCII.GetString(buffer);

            fileStream.Read(deviceType, 0, deviceType.Length);
            fileStream.Read(deviceTitle, 0, DeviceTitleSize);
            fileStream.Read(cameraTitles, 0, cameraTitles.Length);

            fileStream.Read(cameraNumberMask, 0, cameraNumberMask.Length);
            Array.Reverse(cameraNumberMask);
            fileStream.Read(videoStartTime, 0, videoStartTime.Length);
            fileStream.Read(videoEndTime, 0, videoEndTime.Length);
            fileStream.Read(showDateTime, 0, showDateTime.Length);
            fileStream.Read(timeZoneOffset, 0, timeZoneOffset.Length);
            fileStream.Read(fileIsEncrypted, 0, fileIsEncrypted.Length);
            fileStream.Read(frameRate, 0, frameRate.Length);
            fileStream.Read(isFishEye, 0, isFishEye.Length);

            fileStream.Read(mountType, 0, mountType.Length);
            fileStream.Read(isDewarpEnabled, 0, isDewarpEnabled.Length);
            fileStream.Read(dewarpDisplayType, 0, dewarpDisplayType.Length);
            fileStream.Read(dewarpPositionX, 0, dewarpPositionX.Length);
            fileStream.Read(dewarpPositionY, 0, dewarpPositionY.Length);

            // The 102 table rows follow the fixed fields, each a big-endian 4-byte type and 8-byte
            // offset, restoring the slot positions that OpenMetaDataBySection relies on.
            byte[] startOfMetadataTypeBytes = new byte[4];
            byte[] startOfMetaDataPositionBytes = new byte[8];

            for (int i = 0; i < _startOfMetaDataPosition.Length; i++)
            {
                fileStream.Read(startOfMetadataTypeBytes, 0, startOfMetadataTypeBytes.Length); 
                Array.Reverse(startOfMetadataTypeBytes);
                _startOfMetaDataPosition[i].Type = BitConverter.ToInt32(startOfMetadataTypeBytes, 0);
                fileStream.Read(startOfMetaDataPositionBytes, 0, startOfMetaDataPositionBytes.Length);
                Array.Reverse(startOfMetaDataPositionBytes);
                _startOfMetaDataPosition[i].StartOfMetaDataPosition = BitConverter.ToInt64(startOfMetaDataPositionBytes, 0);
            }

            return true;
        }

    }
}
