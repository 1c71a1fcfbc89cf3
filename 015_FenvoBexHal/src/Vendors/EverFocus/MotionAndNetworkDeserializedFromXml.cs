/*
 * Maps two device settings documents onto objects for XmlSerializer. One is a MOTION_SETTING
 * document with sixteen per-channel motion blocks. The other is a NETWORK_SETTING document split
 * into LAN, e-mail, DDNS, alarm server and notification sections. The serializer creates each
 * object through its constructor or field initialisers and then assigns only the elements it
 * finds, so a channel or section missing from the XML keeps its default, non-null instance. A
 * channel's motion grid is one colon-separated string of hex words: GetRowAsByteArray decodes one
 * word into 22 cell bytes, and MapByteArrayForRowToStringAndSet encodes cells and writes that word
 * back. Flags stored in the XML as 0 or 1 are held as nullable bools and reach the serializer
 * through int companion properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    /// <summary>
    /// Root of the motion document. The fields CH01 to CH16 map one element each, in channel order.
    /// Because every field has an initialiser, a channel absent from the XML still yields a
    /// MotionForCamera with the enum's default trigger, zero sensitivity and target size, and a
    /// null grid string, which makes its GridRow getters throw.
    /// </summary>
    [XmlRoot(ElementName = "MOTION_SETTING", IsNullable = false)]
    public class MotionDeserializedFromXml
    {
        [XmlElement(ElementName = "CH01")]
        public MotionForCamera MotionForCamera1 = new MotionForCamera();

        [XmlElement(ElementName = "CH02")]
        public MotionForCamera MotionForCamera2 = new MotionForCamera();

        [XmlElement(ElementName = "CH03")]
        public MotionForCamera MotionForCamera3 = new MotionForCamera();

        [XmlElement(ElementName = "CH04")]
        public MotionForCamera MotionForCamera4 = new MotionForCamera();

        [XmlElement(ElementName = "CH05")]
        public MotionForCamera MotionForCamera5 = new MotionForCamera();

        [XmlElement(ElementName = "CH06")]
        public MotionForCamera MotionForCamera6 = new MotionForCamera();

        [XmlElement(ElementName = "CH07")]
        public MotionForCamera MotionForCamera7 = new MotionForCamera();

        [XmlElement(ElementName = "CH08")]
        public MotionForCamera MotionForCamera8 = new MotionForCamera();

        [XmlElement(ElementName = "CH09")]
        public MotionForCamera MotionForCamera9 = new MotionForCamera();

        [XmlElement(ElementName = "CH10")]
        public MotionForCamera MotionForCamera10 = new MotionForCamera();

        [XmlElement(ElementName = "CH11")]
        public MotionForCamera MotionForCamera11 = new MotionForCamera();

        [XmlElement(ElementName = "CH12")]
        public MotionForCamera MotionForCamera12 = new MotionForCamera();

        [XmlElement(ElementName = "CH13")]
        public MotionForCamera MotionForCamera13 = new MotionForCamera();

        [XmlElement(ElementName = "CH14")]
        public MotionForCamera MotionForCamera14 = new MotionForCamera();

        [XmlElement(ElementName = "CH15")]
        public MotionForCamera MotionForCamera15 = new MotionForCamera();

        [XmlElement(ElementName = "CH16")]
        public MotionForCamera MotionForCamera16 = new MotionForCamera();

        /// <summary>
        /// Excluded from the XML and created empty. Deserialisation does not fill it from the CH
        /// fields, so it holds only what calling code adds.
        /// </summary>
        [XmlIgnore]
        public List<MotionForCamera> MotionForCameras = new List<MotionForCamera>();


        /// <summary>
        /// Motion settings for one channel. The grid is kept only as GridAsString, and every row
        /// view is decoded from that string on demand, so the string stays the single stored copy
        /// of the grid.
        /// </summary>
        public class MotionForCamera
        {
            [XmlElement(ElementName = "TRIGGER")]
            public Tvr20Enums.MotionTrigger MotionTrigger;

            [XmlElement(ElementName = "SENSITIVITY")]
            public int MotionSensitivity;

            /// <summary>
            /// The element name is matched literally against the XML, so changing its spelling
            /// would stop this value from being read.
            /// </summary>
            [XmlElement(ElementName = "TARET_SIZE")]
            public int MotionTargetSize;

            /// <summary>
            /// Backing store for the grid. It holds up to sixteen colon-separated hex words, one
            /// per row, for example "0x00000005:0x00000000:...". Both the encoder and the decoder
            /// split this string, so its word order is the row order.
            /// </summary>
            public string _gridAsString;
            [XmlElement(ElementName = "GRID")]
            public string GridAsString
            {
                get
                {
                    return this._gridAsString;
                }
                set
                {
                    this._gridAsString = value;
                }
            }

            /// <summary>
            /// Each of the sixteen row getters decodes a fresh array on every read. Editing a
            /// returned array leaves GridAsString untouched until the array is passed to
            /// MapByteArrayForRowToStringAndSet.
            /// </summary>
            [XmlIgnore]
            public byte[] GridRow1
            {
                get
                {
                    return GetRowAsByteArray(1);
                }
            }

            [XmlIgnore]
            public byte[] GridRow2
            {
                get
                {
                    return GetRowAsByteArray(2);
                }
            }

            [XmlIgnore]
            public byte[] GridRow3
            {
                get
                {
                    return GetRowAsByteArray(3);
                }
            }

            [XmlIgnore]
            public byte[] GridRow4
            {
                get
                {
                    return GetRowAsByteArray(4);
                }
            }

            [XmlIgnore]
            public byte[] GridRow5
            {
                get
                {
                    return GetRowAsByteArray(5);
                }
            }

            [XmlIgnore]
            public byte[] GridRow6
            {
                get
                {
                    return GetRowAsByteArray(6);
                }
            }

            [XmlIgnore]
            public byte[] GridRow7
            {
                get
                {
                    return GetRowAsByteArray(7);
                }
            }

            [XmlIgnore]
            public byte[] GridRow8
            {
                get
                {
                    return GetRowAsByteArray(8);
                }
            }

            [XmlIgnore]
            public byte[] GridRow9
            {
                get
                {
                    return GetRowAsByteArray(9);
                }
            }

            [XmlIgnore]
            public byte[] GridRow10
            {
                get
                {
                    return GetRowAsByteArray(10);
                }
            }

            [XmlIgnore]
            public byte[] GridRow11
            {
                get
                {
                    return GetRowAsByteArray(11);
                }
            }

            [XmlIgnore]
            public byte[] GridRow12
            {
                get
                {
                    return GetRowAsByteArray(12);
                }
            }

            [XmlIgnore]
            public byte[] GridRow13
            {
                get
                {
                    return GetRowAsByteArray(13);
                }
            }

            [XmlIgnore]
            public byte[] GridRow14
            {
                get
                {
                    return GetRowAsByteArray(14);
                }
            }

            [XmlIgnore]
            public byte[] GridRow15
            {
                get
                {
                    return GetRowAsByteArray(15);
                }
            }

            [XmlIgnore]
            public byte[] GridRow16
            {
                get
                {
                    return GetRowAsByteArray(16);
                }
            }

            /// <summary>
            /// Encodes one row of cells as a hex word and replaces word rowNumber (1-based) in
            /// GridAsString. Cells are read from the highest index down, so index k becomes bit k,
            /// the same layout GetRowAsByteArray produces. Example: 22 cells with 49 at index 0 and
            /// index 2, 48 at index 1 and 0 elsewhere give "0000000000000000000101", which is 5, so
            /// the stored word is "0x00000005". A null GridAsString throws at the Split call.
            /// </summary>
            public void MapByteArrayForRowToStringAndSet(byte[] rowGrid, int rowNumber)
            {
                string result;
                // we need to reverse the byte array to do proper mapping
                StringBuilder sb = new StringBuilder();
                // Walking backwards puts the last cell first in the digit string, and that first
                // digit is the most significant one when the string is parsed as binary.
                for (int i = rowGrid.Length - 1; i >= 0; i--)
                {
                    // Only cells equal to 49, 48 or 0 add a digit. Any other value adds nothing,
                    // which shifts all lower bits down by one place.
                    if (Convert.ToString(rowGrid[i], 10) == "49")
                    {
                        sb.Append(1);
                    }

                    if (Convert.ToString(rowGrid[i], 10) == "0" || Convert.ToString(rowGrid[i], 10) == "48")
                    {
                        sb.Append(0);
                    }
                }

                // Parses the digits as base 2 and prints the value in lowercase base 16. It is
                // padded to eight hex digits with a "0x" prefix, so every stored word has the same
                // width. A 22-cell row fits well inside Int32.
                result = Convert.ToString(Convert.ToInt32(sb.ToString(), 2), 16).PadLeft(8, '0').Insert(0, "0x");

                // Splitting into at most sixteen parts keeps any further colons inside the last
                // part, so rows 1 to 16 stay addressable. A rowNumber of 0, or one above the part
                // count, throws IndexOutOfRangeException on the next line.
                string[] row = GridAsString.Split(new[] { ':' }, 16);
                row[rowNumber - 1] = result;
                // Rejoining with ':' rewrites only the chosen word. Every other word keeps its
                // original text, including its case and padding.
                this.GridAsString = string.Join(":", row);
            }

            /// <summary>
            /// Decodes word row (1-based) of GridAsString into 22 cells. A cell is 49 where the bit
            /// is set, 48 where a bit inside the value's binary length is clear, and 0 above that
            /// length. Example: "0x00000005" parses to 5, which prints as "101", so the cells are
            /// 49, 48, 49 and then nineteen zeros.
            /// </summary>
            public byte[] GetRowAsByteArray(int row)
            {
                // Guards the split below, which would otherwise fail on a grid element that was
                // never read.
                if (this.GridAsString == null) throw new Exception("Error");

                // Convert.ToInt32 with base 16 accepts the "0x" prefix that the encoder writes.
                // Convert.ToString with base 2 drops leading zeros, so the string's length equals
                // the highest set bit's position plus one, or 1 for a zero word.
                string hexPaddedBinary = Convert.ToString(Convert.ToInt32(this.GridAsString.Split(new[] { ':' }, 16)[row - 1], 16), 2);

                // need to pad the string to fill 22 spots (1's represent GridSelected & 0's represent GridNotSelected)
                byte[] grid = new byte[22];
                int j = 0;

                // i runs down while j runs up, so the first character, the most significant bit,
                // lands at the highest index. A word with more than 22 significant bits indexes
                // past the array and throws IndexOutOfRangeException.
                for (var i = hexPaddedBinary.Length - 1; i >= 0; i--)
                {
                    // Convert.ToByte on a char yields its character code, so '1' is stored as 49
                    // and '0' as 48, not as 1 and 0.
                    grid[i] = Convert.ToByte(hexPaddedBinary[j]);
                    j++;
                }

                // Cells above the binary length keep the array's default 0. The encoder treats 0
                // the same as 48, so such rows round-trip unchanged.
                return grid;

            }
        }
    }

    /// <summary>
    /// Root of the network document. It has one child element per section, and each section is a
    /// separate class below.
    /// </summary>
    [XmlRoot(ElementName = "NETWORK_SETTING", IsNullable = false)]
    public class NetworkDeserializedFromXml
    {
        [XmlElement(ElementName = "LAN")]
        public Lan Lan;

        [XmlElement(ElementName = "EMAIL_SETTING")]
        public Email Email;

        [XmlElement(ElementName = "DDNS_SETTING")]
        public Ddns Ddns;

        [XmlElement(ElementName = "ALARMSERVER_SETTING")]
        public Alarm Alarm;

        [XmlElement(ElementName = "NOTIFY")]
        public Notification Notification;

        /// <summary>
        /// Creating every section up front means a document lacking a section still gives non-null
        /// objects whose members are all null or 0, so callers can read nested members without null
        /// checks on the section.
        /// </summary>
        public NetworkDeserializedFromXml()
        {
            this.Lan = new Lan();
            this.Email = new Email();
            this.Ddns = new Ddns();
            this.Alarm = new Alarm();
            this.Notification = new Notification();
        }
    }

    /// <summary>
    /// LAN section. It holds the fixed addressing values and the DYN_ values side by side, plus
    /// login, ports and bandwidth. Nullable members stay null when their element is absent from the
    /// XML.
    /// </summary>
    public class Lan
    {
        /// <summary>
        /// The element text must match a member of the enum as XmlSerializer maps it, or
        /// deserialisation of the whole document fails.
        /// </summary>
        private Tvr20Enums.NetworkType? _networkType;
        [XmlElement(ElementName = "IPTYPE")]
        public Tvr20Enums.NetworkType? NetworkType
        {
            get { return _networkType; }
            set { _networkType = value; }
        }

        private string _ipAddress;
        [XmlElement(ElementName = "IP")]
        public string IpAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        private string _subnetMask;
        [XmlElement(ElementName = "MASK")]
        public string SubnetMask
        {
            get { return _subnetMask; }
            set { _subnetMask = value; }
        }

        private string _gateway;
        [XmlElement(ElementName = "GATEWAY")]
        public string Gateway
        {
            get { return _gateway; }
            set { _gateway = value; }
        }

        private string _dnsServer1;
        [XmlElement(ElementName = "DNS1")]
        public string DnsServer1
        {
            get { return _dnsServer1; }
            set { _dnsServer1 = value; }
        }

        private string _dnsServer2;
        [XmlElement(ElementName = "DNS2")]
        public string DnsServer2
        {
            get { return _dnsServer2; }
            set { _dnsServer2 = value; }
        }

        private string _dhcpIpAddress;
        [XmlElement(ElementName = "DYN_IP")]
        public string DhcpIpAddress
        {
            get { return _dhcpIpAddress; }
            set { _dhcpIpAddress = value; }
        }

        private string _dhcpSubnetMask;
        [XmlElement(ElementName = "DYN_MASK")]
        public string DhcpSubnetMask
        {
            get { return _dhcpSubnetMask; }
            set { _dhcpSubnetMask = value; }
        }

        private string _dhcpGateway;
        [XmlElement(ElementName = "DYN_GATEWAY")]
        public string DhcpGateway
        {
            get { return _dhcpGateway; }
            set { _dhcpGateway = value; }
        }

        private string _dhcpDnsServer1;
        [XmlElement(ElementName = "DYN_DNS1")]
        public string DhcpDnsServer1
        {
            get { return _dhcpDnsServer1; }
            set { _dhcpDnsServer1 = value; }
        }

        private string _dhcpDnsServer2;
        [XmlElement(ElementName = "DYN_DNS2")]
        public string DhcpDnsServer2
        {
            get { return _dhcpDnsServer2; }
            set { _dhcpDnsServer2 = value; }
        }

        private string _username;
        [XmlElement(ElementName = "USERNAME")]
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        private string _password;
        [XmlElement(ElementName = "PASSWORD")]
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        private bool? _usePassword;
        [XmlIgnore]
        public bool? UsePassword
        {
            get { return _usePassword; }
            set { _usePassword = value; }
        }

        /// <summary>
        /// Serializer-facing form of UsePassword. The getter returns 1 only for true, so both false
        /// and null are written as 0. The setter goes through XmlConvert.ToBoolean, which accepts
        /// "1" and "0", so 1 becomes true, 0 becomes false, and any other number such as 2 throws
        /// FormatException.
        /// </summary>
        [XmlElement(ElementName = "USE_PWD")]
        public int UsePasswordAsInteger
        {
            get { return (_usePassword.HasValue && _usePassword == true) ? 1 : 0; }
            set { _usePassword = XmlConvert.ToBoolean(value.ToString()); }
        }

        /// <summary>
        /// A nullable int, so an absent HTTPPORT element leaves null rather than 0 and callers can
        /// tell the two apart.
        /// </summary>
        private int? _httpPort;
        [XmlElement(ElementName = "HTTPPORT")]
        public int? HttpPort
        {
            get { return _httpPort; }
            set { _httpPort = value; }
        }

        private int? _controlPort;
        [XmlElement(ElementName = "CTRLPORT")]
        public int? ControlPort
        {
            get { return _controlPort; }
            set { _controlPort = value; }
        }

        private Tvr20Enums.BandwidthLimit? _bandwidthLimit;
        [XmlElement(ElementName = "BANDWIDTH")]
        public Tvr20Enums.BandwidthLimit? BandwidthLimit
        {
            get { return _bandwidthLimit; }
            set { _bandwidthLimit = value; }
        }
    }

    /// <summary>
    /// E-mail section. It holds the SMTP server, login, sender, three recipients, subject and port,
    /// with three 0/1 flags for password use, authentication and SSL.
    /// </summary>
    public class Email
    {
        private string _smtpServer;
        [XmlElement(ElementName = "SERVER")]
        public string SmtpServer
        {
            get { return _smtpServer; }
            set { _smtpServer = value; }
        }

        private string _username;
        [XmlElement(ElementName = "USERNAME")]
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        private string _password;
        [XmlElement(ElementName = "PASSWORD")]
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        private bool? _usePassword;
        [XmlIgnore]
        public bool? UsePassword
        {
            get { return _usePassword; }
            set { _usePassword = value; }
        }

        /// <summary>
        /// The same 0/1 mapping as the LAN password flag. Once a document has been read,
        /// UsePassword is true or false, never null, and writing it out always emits 0 or 1.
        /// </summary>
        [XmlElement(ElementName = "USE_PWD")]
        public int UsePasswordAsInteger
        {
            get { return (_usePassword.HasValue && _usePassword == true) ? 1 : 0; }
            set { _usePassword = XmlConvert.ToBoolean(value.ToString()); }
        }

        private string _emailOfSender;
        [XmlElement(ElementName = "SENDER")]
        public string EmailOfSender
        {
            get { return _emailOfSender; }
            set { _emailOfSender = value; }
        }

        private string _emailOfRecipient1;
        [XmlElement(ElementName = "RECEIVER1")]
        public string EmailOfRecipient1
        {
            get { return _emailOfRecipient1; }
            set { _emailOfRecipient1 = value; }
        }

        private string _emailOfRecipient2;
        [XmlElement(ElementName = "RECEIVER2")]
        public string EmailOfRecipient2
        {
            get { return _emailOfRecipient2; }
            set { _emailOfRecipient2 = value; }
        }

        private string _emailOfRecipient3;
        [XmlElement(ElementName = "RECEIVER3")]
        public string EmailOfRecipient3
        {
            get { return _emailOfRecipient3; }
            set { _emailOfRecipient3 = value; }
        }

        private string _emailSubject;
        [XmlElement(ElementName = "SUBJECT")]
        public string EmailSubject
        {
            get { return _emailSubject; }
            set { _emailSubject = value; }
        }

        private bool? _authenticate;
        [XmlIgnore]
        public bool? Authenticate
        {
            get { return _authenticate; }
            set { _authenticate = value; }
        }

        /// <summary>
        /// Maps AUTH to Authenticate. A missing AUTH element leaves Authenticate null, which still
        /// serialises as 0.
        /// </summary>
        [XmlElement(ElementName = "AUTH")]
        public int AuthenticateAsInteger
        {
            get { return (_authenticate.HasValue && _authenticate == true) ? 1 : 0; }
            set { _authenticate = XmlConvert.ToBoolean(value.ToString()); }
        }

        private bool? _useSsl;
        [XmlIgnore]
        public bool? UseSsl
        {
            get { return _useSsl; }
            set { _useSsl = value; }
        }

        /// <summary>
        /// Maps SSL to UseSsl under the same rule: only true produces 1, and only 0 or 1 are
        /// accepted on input.
        /// </summary>
        [XmlElement(ElementName = "SSL")]
        public int UseSslAsInteger
        {
            get { return (_useSsl.HasValue && _useSsl == true) ? 1 : 0; }
            set { _useSsl = XmlConvert.ToBoolean(value.ToString()); }
        }

        private int? smtpPort;
        [XmlElement(ElementName = "PORT")]
        public int? SmtpPort
        {
            get { return smtpPort; }
            set { smtpPort = value; }
        }

    }

    /// <summary>
    /// DDNS section. It holds the service choice, names and login, with a 0/1 password flag handled
    /// like the LAN and e-mail ones.
    /// </summary>
    public class Ddns
    {
        private Tvr20Enums.DdnsService? _ddnsService;
        [XmlElement(ElementName = "SERVICE")]
        public Tvr20Enums.DdnsService? DdnsService
        {
            get { return _ddnsService; }
            set { _ddnsService = value; }
        }

        private string _dvrName;
        [XmlElement(ElementName = "DVRNAME")]
        public string DvrName
        {
            get { return _dvrName; }
            set { _dvrName = value; }
        }

        private string _hostName;
        [XmlElement(ElementName = "HOSTNAME")]
        public string HostName
        {
            get { return _hostName; }
            set { _hostName = value; }
        }

        private string _username;
        [XmlElement(ElementName = "USERNAME")]
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        private string _password;
        [XmlElement(ElementName = "PASSWORD")]
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        private bool? _usePassword;
        [XmlIgnore]
        public bool? UsePassword
        {
            get { return _usePassword; }
            set { _usePassword = value; }
        }

        /// <summary>
        /// Reading USE_PWD sets UsePassword through XmlConvert.ToBoolean, so values other than 0
        /// and 1 throw FormatException.
        /// </summary>
        [XmlElement(ElementName = "USE_PWD")]
        public int UsePasswordAsInteger
        {
            get { return (_usePassword.HasValue && _usePassword == true) ? 1 : 0; }
            set { _usePassword = XmlConvert.ToBoolean(value.ToString()); }
        }

    }

    /// <summary>
    /// Alarm server section. It holds three server addresses, a protocol, a port and a network id,
    /// all left null when their elements are absent.
    /// </summary>
    public class Alarm
    {
        private string _recipient1IpAddress;
        [XmlElement(ElementName = "SERVER1")]
        public string Recipient1IpAddress
        {
            get { return _recipient1IpAddress; }
            set { _recipient1IpAddress = value; }
        }

        private string _recipient2IpAddress;
        [XmlElement(ElementName = "SERVER2")]
        public string Recipient2IpAddress
        {
            get { return _recipient2IpAddress; }
            set { _recipient2IpAddress = value; }
        }

        private string _recipient3IpAddress;
        [XmlElement(ElementName = "SERVER3")]
        public string Recipient3IpAddress
        {
            get { return _recipient3IpAddress; }
            set { _recipient3IpAddress = value; }
        }

        private Tvr20Enums.Protocol? _protocol;
        [XmlElement(ElementName = "PROTOCOL")]
        public Tvr20Enums.Protocol? Protocol
        {
            get { return _protocol; }
            set { _protocol = value; }
        }

        private int? _port;
        [XmlElement(ElementName = "PORT")]
        public int? Port
        {
            get { return _port; }
            set { _port = value; }
        }
         
        private string _networkId;
        [XmlElement(ElementName = "NETID")]
        public string NetworkId
        {
            get { return _networkId; }
            set { _networkId = value; }
        }

    }

    /// <summary>
    /// Notification section. It holds six independent flags, covering alarm, motion and video-loss
    /// events, each sent by e-mail and by a remote route. Each flag pairs a nullable bool with an
    /// int property that the serializer reads and writes.
    /// </summary>
    public class Notification
    {
        private bool? _alarmsByEmail;
        [XmlIgnore]
        public bool? AlarmsByEmail
        {
            get { return _alarmsByEmail; }
            set { _alarmsByEmail = value; }
        }

        /// <summary>
        /// Every int companion in this class follows one rule. Getters write 1 only for true, and
        /// setters accept only 0 or 1, as parsed by XmlConvert.ToBoolean.
        /// </summary>
        [XmlElement(ElementName = "ALARM_EMAIL")]
        public int AlarmsByEmailAsInteger
        {
            get { return (_alarmsByEmail.HasValue && _alarmsByEmail == true) ? 1 : 0; }
            set { _alarmsByEmail = XmlConvert.ToBoolean(value.ToString()); }
        }

        private bool? _alarmsByIp;
        [XmlIgnore]
        public bool? AlarmsByIp
        {
            get { return _alarmsByIp; }
            set { _alarmsByIp = value; }
        }

        /// <summary>
        /// The property name is used exactly as spelled, and callers must use it that way. Only the
        /// ALARM_REMOTE element name matters for the XML.
        /// </summary>
        [XmlElement(ElementName = "ALARM_REMOTE")]
        public int AlarmsByIpAsIngeger
        {
            get { return (_alarmsByIp.HasValue && _alarmsByIp == true) ? 1 : 0; }
            set { _alarmsByIp = XmlConvert.ToBoolean(value.ToString()); }
        }

        private bool? _motionByEmail;
        [XmlIgnore]
        public bool? MotionByEmail
        {
            get { return _motionByEmail; }
            set { _motionByEmail = value; }
        }

        [XmlElement(ElementName = "MOTION_EMAIL")]
        public int MotionByEmailAsInteger
        {
            get { return (_motionByEmail.HasValue && _motionByEmail == true) ? 1 : 0; }
            set { _motionByEmail = XmlConvert.ToBoolean(value.ToString()); }
        }

        private bool? _motionByIp;
        [XmlIgnore]
        public bool? MotionByIp
        {
            get { return _motionByIp; }
            set { _motionByIp = value; }
        }

        [XmlElement(ElementName = "MOTION_REMOTE")]
        public int MotionByIpAsInteger
        {
            get { return (_motionByIp.HasValue && _motionByIp == true) ? 1 : 0; }
            set { _motionByIp = XmlConvert.ToBoolean(value.ToString()); }
        }

        private bool? _videoLossByEmail;
        [XmlIgnore]
        public bool? VideoLossByEmail
        {
            get { return _videoLossByEmail; }
            set { _videoLossByEmail = value; }
        }

        [XmlElement(ElementName = "VLOSS_EMAIL")]
        public int VideoLossByEmailAsInteger
        {
            get { return (_videoLossByEmail.HasValue && _videoLossByEmail == true) ? 1 : 0; }
            set { _videoLossByEmail = XmlConvert.ToBoolean(value.ToString()); }
        }

        private bool? _videoLossByIp;
        [XmlIgnore]
        public bool? VideoLossByIp
        {
            get { return _videoLossByIp; }
            set { _videoLossByIp = value; }
        }

        [XmlElement(ElementName = "VLOSS_REMOTE")]
        public int VideoLossByIpAsInteger
        {
            get { return (_videoLossByIp.HasValue && _videoLossByIp == true) ? 1 : 0; }
            set { _videoLossByIp = XmlConvert.ToBoolean(value.ToString()); }
        }

    }
}
