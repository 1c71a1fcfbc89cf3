/*
 * Declares sequential, ANSI-charset structs laid out to match native configuration blocks, so they
 * can be marshalled to and from unmanaged memory as front-panel, camera identity, analog input and
 * J1939 message settings. Text is kept in fixed-size byte arrays. Wrapping properties turn each
 * array into a trimmed ASCII string and, where a setter exists, write a string back into a
 * zero-filled buffer of the declared size. NET_MV_J1939_CFG embeds 100 NET_MV_J1939 entries
 * inline, so changing that struct's size shifts every field after TypeAssignList.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using FenvoBex.Hal.Vendors.Hikvision;
namespace FenvoBex.Hal.Vendors.Hikvision
{
    #region HC-VMS

    /// <summary>
    /// Field order and the 26-byte reserved block fix the native offsets of the two LCD fields, so
    /// inserting or resizing a field moves them.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_MV_FRONTPANEL_CFG
    {
        public Int32 Size;
        private Byte _frontPanelLight;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
        private Byte[] Reserved;
        public Byte LcdWorkState;
        public Byte LcdBlackOutTime;

        public Boolean MaintainMenuEnable
        {
            // Writes the whole byte as 1 or 0, so any other bits read from the device are replaced
            // when this is set.
            set
            {
                if (value)
                    _frontPanelLight = 1;
                else
                    _frontPanelLight = 0;
            }
            get
            {
                // Tests bit 0 only: a stored value of 3 reads as true and 2 reads as false.
                return (_frontPanelLight & 0x01) == 0x01;
            }
        }
    }

    /// <summary>
    /// Read-only view of device identity text. The arrays are filled only by marshalling, so the
    /// getters need a marshalled struct. The layout totals 4 + 32 + 64 + 48 + 32 = 180 bytes.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_MV_IPC_DEV_INFO
    {
        public Int32 Size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private Byte[] deviceMake;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        private Byte[] deviceModel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        private Byte[] firmwareVersion;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private Byte[] res;

        public String DeviceMake
        {
            // Decodes the whole 32-byte buffer, then Trim drops zero padding at both ends: "ABC"
            // followed by 29 zero bytes becomes "ABC", while a zero byte inside the text stays.
            get { return Encoding.ASCII.GetString(this.deviceMake).Trim('\0'); }
        }
        public String DeviceModel
        {
            get { return Encoding.ASCII.GetString(this.deviceModel).Trim('\0'); }
        }
        public String FirmwareVersion
        {
            get { return Encoding.ASCII.GetString(this.firmwareVersion).Trim('\0'); }
        }
    }

    /// <summary>
    /// One analog input entry: a 32-byte name, a level type byte, a padding byte and a 16-bit
    /// limit, 36 bytes in all.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_MV_ANALOG_INPUT
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private Byte[] name;
        public Byte LevelType;
        /// <summary>
        /// This padding byte places LevelLimit at offset 34, an even offset for the Int16.
        /// </summary>
        private byte res;
        public Int16 LevelLimit;
        public String Name
        {
            set
            {
                // A null value is ignored and leaves the previous bytes in place.
                if (value != null)
                {
                    // The array field starts out null when the struct is created in managed code
                    // rather than marshalled, so the buffer is allocated here.
                    if (this.name == null)
                        this.name = new Byte[32];
                    // Zeroing first stops a shorter name from keeping the tail of the old one:
                    // writing "AB" over "ABCD" without the clear would still read back as "ABCD".
                    Array.Clear(this.name, 0, this.name.Length);
                    // Copies one byte per character. A value longer than 32 characters makes
                    // GetBytes throw because the target array is too small, and non-ASCII
                    // characters are stored as '?'.
                    Encoding.ASCII.GetBytes(value, 0, value.Length, this.name, 0);
                }
            }
            get
            {
                return Encoding.ASCII.GetString(this.name).Trim('\0');
            }
        }
    }

    /// <summary>
    /// Whole J1939 configuration block. TypeAssignList alone spans 100 x 64 = 6400 bytes and is
    /// followed by the 10- and 50-byte version strings and 640 reserved bytes.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_MV_J1939_CFG
    {
        /// <summary>
        /// Structure Size
        /// </summary>
        public Int32 Size;

        /// <summary>
        /// Working mode
        /// </summary>
        public Byte WorkMode;

        /// <summary>
        /// extension status
        /// </summary>
        public Byte ExtentionStatus;

        /// <summary>
        /// memory card status.
        /// </summary>
        public Byte MemoryStatus;

        /// <summary>
        /// j1939 sub-module enabling
        /// </summary>
        public Byte Enabled;

        /// <summary>
        /// Type1 name.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private Byte[] typeName1;

        /// <summary>
        /// Type2 name
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private Byte[] typeName2;

        /// <summary>
        ///  Type3 name
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private Byte[] typeName3;

        /// <summary>
        /// Type4 name
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private Byte[] typeName4;

        /// <summary>
        /// A user can define a maximum of 100 message types.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public NET_MV_J1939[] TypeAssignList;

        /// <summary>
        /// J1939 database version
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        private Byte[] libraryVersion;

        /// <summary>
        /// Mvb_VersionDate
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        private Byte[] mvbVersion;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 640)]
        private byte[] Reserved;

        /// <summary>
        /// TypeName1 to TypeName4, LibraryVersion and MvbVersion all follow the Name pattern. The
        /// setter ignores null, clears the buffer and then fills it with ASCII bytes. The getter
        /// trims zero padding.
        /// </summary>
        public string TypeName1
        {
            set
            {
                if (value != null)
                {
                    if (this.typeName1 == null)
                        this.typeName1 = new Byte[32];
                    Array.Clear(this.typeName1, 0, this.typeName1.Length);
                    Encoding.ASCII.GetBytes(value, 0, value.Length, this.typeName1, 0);
                }
            }
            get
            {
                return Encoding.ASCII.GetString(this.typeName1).Trim('\0');
            }
        }

        public string TypeName2
        {
            set
            {
                if (value != null)
                {
                    if (this.typeName2 == null)
                        this.typeName2 = new Byte[32];
                    Array.Clear(this.typeName2, 0, this.typeName2.Length);
                    Encoding.ASCII.GetBytes(value, 0, value.Length, this.typeName2, 0);
                }
            }
            get
            {
                return Encoding.ASCII.GetString(this.typeName2).Trim('\0');
            }
        }

        public string TypeName3
        {
            set
            {
                if (value != null)
                {
                    if (this.typeName3 == null)
                        this.typeName3 = new Byte[32];
                    Array.Clear(this.typeName3, 0, this.typeName3.Length);
                    Encoding.ASCII.GetBytes(value, 0, value.Length, this.typeName3, 0);
                }
            }
            get
            {
                return Encoding.ASCII.GetString(this.typeName3).Trim('\0');
            }
        }

        public string TypeName4
        {
            set
            {
                if (value != null)
                {
                    if (this.typeName4 == null)
                        this.typeName4 = new Byte[32];
                    Array.Clear(this.typeName4, 0, this.typeName4.Length);
                    Encoding.ASCII.GetBytes(value, 0, value.Length, this.typeName4, 0);
                }
            }
            get
            {
                return Encoding.ASCII.GetString(this.typeName4).Trim('\0');
            }
        }

        public string LibraryVersion
        {
            set
            {
                if (value != null)
                {
                    if (this.libraryVersion == null)
                        this.libraryVersion = new Byte[10];
                    Array.Clear(this.libraryVersion, 0, this.libraryVersion.Length);
                    Encoding.ASCII.GetBytes(value, 0, value.Length, this.libraryVersion, 0);
                }
            }
            get
            {
                return Encoding.ASCII.GetString(this.libraryVersion).Trim('\0');
            }
        }

        public string MvbVersion
        {
            set
            {
                if (value != null)
                {
                    if (this.mvbVersion == null)
                        this.mvbVersion = new Byte[50];
                    Array.Clear(this.mvbVersion, 0, this.mvbVersion.Length);
                    Encoding.ASCII.GetBytes(value, 0, value.Length, this.mvbVersion, 0);
                }
            }
            get
            {
                return Encoding.ASCII.GetString(this.mvbVersion).Trim('\0');
            }
        }
    }

    /// <summary>
    /// One message-type entry of 1 + 1 + 62 = 64 bytes. It is read-only from managed code because
    /// messageName has no setter.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_MV_J1939
    {
        public Byte Enable;
        public Byte TypeId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 62)]
        private Byte[] messageName;
        public String MessageName
        {
            // Uses the same decode-and-trim as the other text getters, so it needs a marshalled
            // buffer.
            get { return Encoding.ASCII.GetString(this.messageName).Trim('\0'); }
        }
    }
    #endregion

}
