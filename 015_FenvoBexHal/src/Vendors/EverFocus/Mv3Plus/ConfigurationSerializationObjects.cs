#region Using Directives

using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;

#endregion

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    /// <summary>
    /// Describes the alarm server settings nodes data.
    /// </summary>
    public class AlarmServer
    {
        /// <summary>
        /// The IP address of the host.
        /// </summary>
        [XmlElement(ElementName = "SERVER")] public string RecipientIpAddress;

        /// <summary>
        /// The type of the alarm server.
        /// </summary>
        [XmlElement(ElementName = "STRING")] public Mv3PlusHttpEnums.AlarmServerType? RecipientServeType;

        /// <summary>
        /// Port of the host.
        /// </summary>
        [XmlElement(ElementName = "PORT")] public int? Port;

        /// <summary>
        /// The polling time of the host.
        /// </summary>
        [XmlElement(ElementName = "INTERVAL")] public int? PollingTime;

        /// <summary>
        /// The network type of the host.
        /// </summary>
        [XmlElement(ElementName = "PRIORITY")] public int? NetworkTypePriority;
    }

    /// <summary>
    /// Describes the G-Sensor nodes data.
    /// </summary>
    [XmlRoot(ElementName = "G_SENSOR_SETTING", IsNullable = false)]
    public class NotificationGSensorDeserializedFromXml
    {
        /// <summary>
        /// Gets or sets the G-sensor is enabled.
        /// </summary>
        [XmlIgnore] public bool? GSensorEnabled;

        /// <summary>
        /// Gets or sets a value determining whether is G-sensor enabled.
        /// </summary>
        [XmlElement(ElementName = "GS_ENABLE")]
        public int GSensorEnableAsInteger
        {
            get
            {
                // A null flag is written as 0, so an unset value and an explicit false produce the
                // same GS_ENABLE.
                if (GSensorEnabled != null && (bool) GSensorEnabled)
                {
                    return 1;
                }
                return 0;
            }
            // XmlConvert.ToBoolean accepts only the texts 0, 1, true and false, so a GS_ENABLE of
            // any other integer throws FormatException and stops the whole document from
            // deserializing.
            set { GSensorEnabled = XmlConvert.ToBoolean(value.ToString()); }
        }

        /// <summary>
        /// Gets or sets the HDD present status is enabled.
        /// </summary>
        [XmlIgnore] public bool? HddEnabled;

        /// <summary>
        /// Gets or sets a value determining whether is HDD present status enabled.
        /// </summary>
        [XmlElement(ElementName = "HDD_ENABLE")]
        public int HddEnableAsInteger
        {
            get
            {
                // As with GS_ENABLE, an unset HDD flag is written as 0.
                if (HddEnabled != null && (bool) HddEnabled)
                {
                    return 1;
                }
                return 0;
            }
            // Only 0 or 1 parse here; any other integer throws FormatException.
            set { HddEnabled = XmlConvert.ToBoolean(value.ToString()); }
        }

        /// <summary>
        /// Gets or sets the HDD mode.
        /// </summary>
        [XmlElement(ElementName = "HDD_MODE")] public Mv3PlusHttpEnums.HddMode? HddMode;

        /// <summary>
        /// Gets or sets the HDD timeout.
        /// </summary>
        [XmlElement(ElementName = "HDD_TIMEOUT")] public int? HddTimeout;

        /// <summary>
        /// Gets or sets a value determining whether is buzzer trigging enabled.
        /// </summary>
        [XmlIgnore] public bool? BuzzerEnabled;

        /// <summary>
        /// Gets or sets a value determining whether is buzzer trigging enabled.
        /// </summary>
        [XmlElement(ElementName = "BUZ_ENABLE")]
        public int BuzzerEnableAsInteger
        {
            get
            {
                // An unset buzzer flag is written as 0.
                if (BuzzerEnabled != null && (bool) BuzzerEnabled)
                {
                    return 1;
                }
                return 0;
            }
            // Only 0 or 1 parse here; any other integer throws FormatException.
            set { BuzzerEnabled = XmlConvert.ToBoolean(value.ToString()); }
        }

        /// <summary>
        /// The buzzer mode.
        /// </summary>
        [XmlElement(ElementName = "BUZ_MODE")] public Mv3PlusHttpEnums.BuzzerMode? BuzzerMode;

        /// <summary>
        /// The buzzer timeout.
        /// </summary>
        [XmlElement(ElementName = "BUZ_TIMEOUT")] public int? BuzzerTimeout;

        /// <summary>
        /// The SSD Ready enable value.
        /// </summary>
        [XmlElement(ElementName = "SSD_ENABLE")] public int? SsdEnable;

        /// <summary>
        /// The SSD Ready mode.
        /// </summary>
        [XmlElement(ElementName = "SSD_MODE")] public int? SsdMode;

        /// <summary>
        /// The SSD Ready timeout.
        /// </summary>
        [XmlElement(ElementName = "SSD_TIMEOUT")] public int? SsdTimeout;

        /// <summary>
        /// Gets or sets a value determining whether is LED trigging enabled.
        /// </summary>
        [XmlIgnore] public bool? FaultLedEnabled;

        /// <summary>
        /// Gets or sets a value determining whether is LED trigging enabled.
        /// </summary>
        [XmlElement(ElementName = "LED_ENABLE")]
        public int FaultLedEnableAsInteger
        {
            get
            {
                // An unset LED flag is written as 0.
                if (FaultLedEnabled != null && (bool) FaultLedEnabled)
                {
                    return 1;
                }
                return 0;
            }
            // Only 0 or 1 parse here; any other integer throws FormatException.
            set { FaultLedEnabled = XmlConvert.ToBoolean(value.ToString()); }
        }

        /// <summary>
        /// The LED mode.
        /// </summary>
        [XmlElement(ElementName = "LED_MODE")] public Mv3PlusHttpEnums.FaultLedMode? FaultLedMode;

        /// <summary>
        /// The LED timeout.
        /// </summary>
        [XmlElement(ElementName = "LED_TIMEOUT")] public int? FaultLedTimeout;
    }

    /// <summary>
    /// Describes the IO Multiplexing settings nodes data.
    /// </summary>
    [XmlRoot(ElementName = "IO_MUX_SETTING", IsNullable = false)]
    public class OsdCameraCycleDeserializedFromXml
    {
        /// <summary>
        /// Gets or sets the display mode, video or height divide.
        /// </summary>
        [XmlElement(ElementName = "DISPLAY_MODE")]
        public Mv3PlusHttpEnums.IOMultiplexDisplayMode? DisplayMode;

        /// <summary>
        /// Gets or sets the channel number in the device that will display in full screen
        /// mode.
        /// </summary>
        [XmlIgnore] public int? ChannelNumber;

        /// <summary>
        /// Gets or sets a value determining whether in cycle mode, video output only mode,
        /// IO multiplexing function is active.
        /// </summary>
        [XmlIgnore] public bool? CycleModeEnabled;

        /// <summary>
        /// Gets or sets the dwell time of the cycle mode.
        /// </summary>
        [XmlElement(ElementName = "DWELL_TIME")]
        public int? DwellTime;

        /// <summary>
        /// Gets or sets the be mask of the particular channel number that will display over
        /// the monitor as a full screen mode.
        /// </summary>
        [XmlElement(ElementName = "CH_MAP_1UP")]
        public int? ChannelMapInOneUp
        {
            get
            {
                // With no channel set the mask is written as 0, and reading 0 back sets
                // ChannelNumber to 0, so an unset channel returns as channel 0.
                if (ChannelNumber != null)
                {
                    // Channel numbers outside 0 to 31 make GetCameraMask throw
                    // ArgumentOutOfRangeException.
                    return GetCameraMask((int) ChannelNumber);
                }
                return 0;
            }
            set
            {
                // A nil element leaves the current ChannelNumber unchanged.
                if (value != null)
                {
                    ChannelNumber = GetCameraNumber((int) value);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value determining whether in cycle mode, video output only mode,
        /// IO multiplexing function is active.
        /// </summary>
        [XmlElement(ElementName = "CYCLE_MODE_ENABLE")]

        public int? CycleModeEnableAsInteger
        {
            get
            {
                // Although the property is nullable, the getter never returns null, so
                // CYCLE_MODE_ENABLE is always written.
                if (CycleModeEnabled != null && (bool) CycleModeEnabled)
                {
                    return 1;
                }
                return 0;
            }
            // A null value becomes an empty string, which XmlConvert.ToBoolean rejects with
            // FormatException; integers other than 0 or 1 throw the same way.
            set { CycleModeEnabled = XmlConvert.ToBoolean(value.ToString()); }
        }

        /// <summary>
        /// Gets the channel mask of the camera.
        /// </summary>
        /// <param name="cameraNumber">
        /// The number of the camera in the device.
        /// </param>
        /// <returns>
        /// The new channel mask of the camera device.
        /// </returns>
        private int GetCameraMask(int cameraNumber)
        {
            // Sets one bit for the channel: channel 0 gives 1, channel 3 gives 8, channel 31 gives
            // int.MinValue.
            var deviceBits = new BitArray(32);
            deviceBits[cameraNumber] = true;

            // CopyTo packs eight bits per byte, so only the first four of these bytes receive data
            // and the rest stay zero.
            var bytes = new byte[deviceBits.Count];
            deviceBits.CopyTo(bytes, 0);

            // BitConverter reads in the machine's byte order; on a little-endian machine the
            // result equals 1 << cameraNumber.
            return BitConverter.ToInt32(bytes, 0);
        }

        /// <summary>
        /// Gets the channel mask of the camera.
        /// </summary>
        /// <param name="cameraMask">
        /// The mask of the camera channel in the device.
        /// </param>
        /// <returns>
        /// The new camera number of the camera device channel.
        /// </returns>
        private int GetCameraNumber(int cameraMask)
        {
            // The mask is split into bits in machine byte order; on a little-endian machine index
            // 0 is the least significant bit.
            var cameraBit = new BitArray(BitConverter.GetBytes(cameraMask));

            // Only the lowest set bit counts: mask 12 (bits 2 and 3) returns 2.
            for (int index = 0; index < cameraBit.Count; index++)
            {
                if (cameraBit[index])
                {
                    return index;
                }
            }

            // A mask of 0 gives 0, the same as mask 1, so an empty mask selects channel 0.
            return 0;
        }
    }

    /// <summary>
    /// Describes the system settings nodes data.
    /// </summary>
    [XmlRoot(ElementName = "SYSTEM", IsNullable = false)]
    public class SystemDeserializedFromXml
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SystemDeserializedFromXml"/> class.
        /// </summary>
        public SystemDeserializedFromXml()
        {
            // XmlSerializer calls this constructor before reading, so IO, MISC and SERVICE stay
            // non-null even when the document lacks those elements; their own children, such as
            // RS232, can still be null.
            IO = new IO();
            Miscellaneous = new Miscellaneous();
            Service = new Service();
        }

        /// <summary>
        /// Gets or sets the system IO nodes information.
        /// </summary>
        [XmlElement(ElementName = "IO")] public IO IO;

        /// <summary>
        /// Gets or sets the system miscellaneous nodes information.
        /// </summary>
        [XmlElement(ElementName = "MISC")] public Miscellaneous Miscellaneous;

        /// <summary>
        /// Gets or sets the system service nodes information.
        /// </summary>
        [XmlElement(ElementName = "SERVICE")] public Service Service;
    }

    /// <summary>
    /// Describes the system IO nodes data.
    /// </summary>
    public class IO
    {
        /// <summary>
        /// Gets or sets the RS232 information.
        /// </summary>
        [XmlElement(ElementName = "RS232")] public RS232 RS232;

        /// <summary>
        /// Gets or sets the RS485 information.
        /// </summary>
        [XmlElement(ElementName = "RS485")] public RS485 RS485;

        /// <summary>
		/// Gets or sets the GPS information.
		/// </summary>
        [XmlElement(ElementName = "GPS")]
        public GpsConfig GpsConfig;

        /// <summary>
        /// Gets or sets remoter enabled value.
        /// </summary>
        [XmlElement(ElementName = "REMOTER")] public int? Remoter;
    }

    /// <summary>
    /// Describes the system IO RS232 node data.
    /// </summary>
    public class RS232
    {
        /// <summary>
        /// Gets or sets the RS-232 Mode (Off, Input, PosEx, DevCtrl).
        /// </summary>
        [XmlElement(ElementName = "TYPE")] public int? Type;

        /// <summary>
        /// Gets or sets the Baudrate (2400, 4800, 9600 (Default), 19200, 38400, 57600).
        /// </summary>
        [XmlElement(ElementName = "BAUDRATE")] public Mv3PlusHttpEnums.Baudrate? BaudRate;

        /// <summary>
        /// Gets or sets the Databit (7, 8 (Default)).
        /// </summary>
        [XmlIgnore] public int? Databit;

        /// <summary>
        /// Gets or sets the Stopbit (1 (Default), 2).
        /// </summary>
        [XmlIgnore] public int? Stopbit;

        /// <summary>
        /// Gets or sets the Parity (None, Odd, Even).
        /// </summary>
        [XmlElement(ElementName = "PARITY")] public Mv3PlusHttpEnums.Parity? Parity;

        /// <summary>
        /// Gets or sets the databit.
        /// </summary>
        [XmlElement(ElementName = "DATABIT")]
        public int? DatabitAsInteger
        {
            get
            {
                // Device code 0 means 7 data bits and 1 means 8; any value other than 7, including
                // null or 0, is written as 1.
                return Databit == 7 ? 0 : 1;
            }
            set
            {
                if (value != null)
                {
                    // Code 0 maps to 7 bits and every other code, such as 5, maps to 8.
                    Databit = (value == 0) ? 7 : 8;
                }
                else
                {
                    // A nil DATABIT stores 0, which the getter later writes back as 1 (8 bits).
                    Databit = 0;
                }
            }
        }

        /// <summary>
        /// Gets or sets the stopbit.
        /// </summary>
        [XmlElement(ElementName = "STOPBIT")]
        public int? StopbitAsInteger
        {
            // Device code 0 means one stop bit and 1 means two; null or any value other than 1 is
            // written as 1.
            get { return Stopbit == 1 ? 0 : 1; }
            set
            {
                // Unlike DATABIT, a nil STOPBIT leaves Stopbit unchanged; any non-zero code maps
                // to 2.
                if (value != null)
                {
                    Stopbit = (value == 0) ? 1 : 2;
                }
            }
        }
    }

    /// <summary>
    /// Describes the system IO RS485 node data.
    /// </summary>
    public class RS485
    {
        /// <summary>
        /// Gets or sets the RS-485 Mode (Off, PTZ, KB, TX, ATM).
        /// </summary>
        [XmlElement(ElementName = "TYPE")] public int? Type;

        /// <summary>
        /// Gets or sets the PTZ Control Protocol (0, ...).
        /// </summary>
        [XmlElement(ElementName = "PTZCTRL")] public int? PtzProtocol;

        /// <summary>
        /// Gets or sets the Node ID (0 ~ 255) 0:Broadcast.
        /// </summary>
        [XmlElement(ElementName = "PTZID")] public int? NodeId;

        /// <summary>
        /// Gets or sets the Baudrate (2400, 4800, 9600 (Default), 19200, 38400, 57600).
        /// </summary>
        [XmlElement(ElementName = "BAUDRATE")] public Mv3PlusHttpEnums.Baudrate? Baudrate;

        /// <summary>
        /// Gets or sets the Databit (7, 8 (Default)).
        /// </summary>
        [XmlIgnore] public int? Databit;

        /// <summary>
        /// Gets or sets the Stopbit (1 (Default), 2).
        /// </summary>
        [XmlIgnore] public int? Stopbit;

        /// <summary>
        /// Gets or sets the Parity (None, Odd, Even).
        /// </summary>
        [XmlElement(ElementName = "PARITY")] public Mv3PlusHttpEnums.Parity? Parity;

        /// <summary>
        /// Gets or sets the databit.
        /// </summary>
        [XmlElement(ElementName = "DATABIT")]
        public int? DatabitAsInteger
        {
            // Same encoding as RS232: 7 bits is written as 0, anything else as 1.
            get { return Databit == 7 ? 0 : 1; }
            set
            {
                if (value != null)
                {
                    Databit = (value == 0) ? 7 : 8;
                }
                else
                {
                    // A nil DATABIT stores 0, written back later as 1.
                    Databit = 0;
                }
            }
        }

        /// <summary>
        /// Gets or sets the stopbit.
        /// </summary>
        [XmlElement(ElementName = "STOPBIT")]
        public int? StopbitAsInteger
        {
            // One stop bit is written as 0, anything else, including null, as 1.
            get { return Stopbit == 1 ? 0 : 1; }
            set
            {
                // A nil STOPBIT leaves Stopbit unchanged; non-zero codes map to 2.
                if(value != null)
                {
                    Stopbit = (value == 0) ? 1 : 2;
                }
            }
        }
    }

    /// <summary>
    /// Describes the system IO GPS node data.
    /// </summary>
    public class GpsConfig
    {
        /// <summary>
        /// Gets or sets the GPS Mode (Off, On).
        /// </summary>
        [XmlElement(ElementName = "TYPE")] public int? Type;

        /// <summary>
        /// Gets or sets the Baudrate (2400, 4800, 9600 (Default), 19200, 38400, 57600).
        /// </summary>
        [XmlElement(ElementName = "BAUDRATE")] public Mv3PlusHttpEnums.Baudrate? BaudRate;

        /// <summary>
        /// Gets or sets the Databit (7, 8 (Default)).
        /// </summary>
        [XmlIgnore] public int? Databit;

        /// <summary>
        /// Gets or sets the Stopbit (1 (Default), 2).
        /// </summary>
        [XmlIgnore] public int? Stopbit;

        /// <summary>
        /// Gets or sets the Parity (None, Odd, Even).
        /// </summary>
        [XmlElement(ElementName = "PARITY")] public Mv3PlusHttpEnums.Parity? Parity;

        /// <summary>
        /// Gets or sets the databit.
        /// </summary>
        [XmlElement(ElementName = "DATABIT")]
        public int? DatabitAsInteger
        {
            // Same encoding as RS232: 7 bits is written as 0, anything else as 1.
            get { return Databit == 7 ? 0 : 1; }
            set
            {
                if (value != null)
                {
                    Databit = (value == 0) ? 7 : 8;
                }
                else
                {
                    // A nil DATABIT stores 0, written back later as 1.
                    Databit = 0;
                }
            }
        }

        /// <summary>
        /// Gets or sets the stopbit.
        /// </summary>
        [XmlElement(ElementName = "STOPBIT")]
        public int? StopbitAsInteger
        {
            // One stop bit is written as 0, anything else, including null, as 1.
            get { return Stopbit == 1 ? 0 : 1; }
            set
            {
                // A nil STOPBIT leaves Stopbit unchanged; non-zero codes map to 2.
                if (value != null)
                {
                    Stopbit = (value == 0) ? 1 : 2;
                }
            }
        }
    }

    /// <summary>
    /// Describes the system miscellaneous node data.
    /// </summary>
    public class Miscellaneous
    {
        /// <summary>
        /// Gets or sets the Firmware version of the device.
        /// </summary>
        [XmlElement(ElementName = "FW_VER")] public string FirmwareVersion;

        /// <summary>
        /// Gets or sets the User Login (Enable, Disable).
        /// </summary>
        [XmlElement(ElementName = "USER_LOGIN")] public int? UserLogin;

        /// <summary>
        /// Gets or sets the Auto Logoff (Off, 30sec, 1min, 3min, 5min, 10min, 30min, 60min).
        /// </summary>
        [XmlElement(ElementName = "AUTO_LOGOFF")] public int? AutoLogoff;

        /// <summary>
        /// Gets or sets the Language (EN, TC, SC,RU,KR,JP, FR, DE, IT, PT,ES,CS).
        /// </summary>
        [XmlElement(ElementName = "LANGUAGE")] public int? Language;
    }

    /// <summary>
    /// Describes the system service node data.
    /// </summary>
    public class Service
    {
        /// <summary>
        /// Gets or sets the remote reboot option.
        /// </summary>
        [XmlElement(ElementName = "RM_REBOOT")] public int? RemoteReboot;
    }

    /// <summary>
    /// Describes the wireless settings nodes data.
    /// </summary>
    [XmlRoot(ElementName = "WIRELESS_SETTING", IsNullable = false)]
    public class WirelessDeserializedFromXml
    {
        /// <summary>
        /// Gets or sets the wireless basic settings nodes data.
        /// </summary>
        [XmlElement(ElementName = "BASIC")] public BasicSettings BasicSettings;

        /// <summary>
        /// Gets the wireless security settings.
        /// </summary>
        [XmlElement(ElementName = "SECURITY")] public SecuritySettings SecuritySettings;

        /// <summary>
        /// Gets the wireless network settings.
        /// </summary>
        [XmlElement(ElementName = "NETWORK")] public NetworkSettings NetworkSettings;
    }

    /// <summary>
    /// Describes the wireless basic settings node data.
    /// </summary>
    public class BasicSettings
    {
        /// <summary>
        /// Gets or sets the Mode (Access Point, Ad-Hoc, Station).
        /// </summary>
        [XmlElement(ElementName = "MODE")] public int? BasicMode;

        /// <summary>
        /// Gets or sets the Network Mode (11b, 11g, 11bg, 11gn).
        /// </summary>
        [XmlElement(ElementName = "NET_MODE")] public int? BasicNetMode;

        /// <summary>
        /// Gets or sets the Service Set Identifier.
        /// </summary>
        [XmlElement(ElementName = "SSID")] public string BasicSsid;

        /// <summary>
        /// Gets or sets the Channel (1 ~ 165).
        /// </summary>
        [XmlElement(ElementName = "CHANNEL")] public int? BasicChannel;

        /// <summary>
        /// Gets or sets the Channel Width (20, 20/40).
        /// </summary>
        [XmlElement(ElementName = "CHANNEL_WIDTH")] public int? ChannelWidth;
    }

    /// <summary>
    /// Describes the wireless security settings node data.
    /// </summary>
    public class SecuritySettings
    {
        /// <summary>
        /// Gets or sets the Mode (OPEN, SHARE, WED, WPA, WPA2).
        /// </summary>
        [XmlElement(ElementName = "MODE")] public Mv3PlusHttpEnums.WirelessSecurityAdvancedMode? SecurityMode;

        /// <summary>
        /// Gets or sets the Authentication (PSK, EAP-TLS, PEAP, EAP-TTLS, LEAP, EAP-FAST).
        /// </summary>
        [XmlElement(ElementName = "AUTHEN")]
        public Mv3PlusHttpEnums.WirelessSecurityAuthentication? SecurityAuthentication;

        /// <summary>
        /// Gets or sets the shared key of the wireless device.
        /// </summary>
        [XmlElement(ElementName = "KEY")] public string SecuritySharedKey;

        /// <summary>
        /// Gets or sets a value determining whether the password characted should be displayed in a masked character or not.
        /// </summary>
        [XmlIgnore] public bool? SecurityUnMaskEnabled;

        /// <summary>
        /// Gets or sets the NET_TYPE.
        /// </summary>
        [XmlElement(ElementName = "NET_TYPE")] public int? SecurityNetworkType;

        /// <summary>
        /// Gets or sets a value determining whether the password characted should be displayed in a masked character or not.
        /// </summary>
        [XmlElement(ElementName = "UNMASK")]
        public int SecurityUnMaskAsInteger
        {
            get
            {
                // An unset unmask flag is written as 0.
                if (SecurityUnMaskEnabled != null && (bool) SecurityUnMaskEnabled)
                {
                    return 1;
                }
                return 0;
            }
            // Only 0 or 1 parse here; any other integer throws FormatException.
            set { SecurityUnMaskEnabled = XmlConvert.ToBoolean(value.ToString()); }
        }
    }

    /// <summary>
    /// Describes the wireless network settings node data.
    /// </summary>
    public class NetworkSettings
    {
        /// <summary>
        /// Gets or sets a value determining whether the wireless function is enabled or not.
        /// </summary>
        [XmlElement(ElementName = "ENABLE")] public int? NetworkEnabled;

        /// <summary>
        /// Gets or sets the Wireless network type (static, DHCP).
        /// </summary>
        [XmlElement(ElementName = "WLS_TYPE")] public Mv3PlusHttpEnums.WirelessNetworkType? NetworkType;

        /// <summary>
        /// Gets or sets the Static IP Address.
        /// </summary>
        [XmlElement(ElementName = "IP")] public string StaticIpAddress;

        /// <summary>
        /// Gets or sets the Static IP Subnet Mask.
        /// </summary>
        [XmlElement(ElementName = "MASK")] public string StaticSubnetMask;

        /// <summary>
        /// Gets or sets the Static IP Gateway.
        /// </summary>
        [XmlElement(ElementName = "GATEWAY")] public string StaticGateway;

        /// <summary>
        /// Gets or sets the Static IP DNS Server 1.
        /// </summary>
        [XmlElement(ElementName = "DNS1")] public string StaticDnsServer1;

        /// <summary>
        /// Gets or sets the Static IP DNS server 2.
        /// </summary>
        [XmlElement(ElementName = "DNS2")] public string StaticDnsServer2;

        /// <summary>
        /// Gets or sets the DHCP IP Address.
        /// </summary>
        [XmlElement(ElementName = "DYN_IP")] public string DhcpIpAddress;

        /// <summary>
        /// Gets or sets the DHCP IP Subnet Mask.
        /// </summary>
        [XmlElement(ElementName = "DYN_MASK")] public string DhcpSubnetMask;

        /// <summary>
        /// Gets or sets the DHCP IP Gateway.
        /// </summary>
        [XmlElement(ElementName = "DYN_GATEWAY")] public string DhcpGateway;

        /// <summary>
        /// Gets or sets the DHCP IP DNS Server 1.
        /// </summary>
        [XmlElement(ElementName = "DYN_DNS1")] public string DhcpDnsServer1;

        /// <summary>
        /// Gets or sets the DHCP IP DNS server 2.
        /// </summary>
        [XmlElement(ElementName = "DYN_DNS2")] public string DhcpDnsServer2;

		/// <summary>
		/// Gets or sets the Wireless device http port.
		/// </summary>
		[XmlElement(ElementName = "HTTPPORT")]
		public int? HttpPort;
    }
}
