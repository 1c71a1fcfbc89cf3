/*
 * Provides fixed lookup tables that turn MV7000 setting codes and enum values into the strings
 * shown in option lists and status text. Each table is a static property whose getter builds and
 * returns a new Dictionary on every access. Callers can therefore change what they get without
 * affecting later reads, and labels taken from CoordinatorText.GetText are fetched again each
 * time. Keys are either enum members or raw integer codes, and an integer key is not always the
 * number its label shows; the dwell-time codes, for one, are not seconds. MediaStatusStringGet and
 * HddPropertyStringGet wrap a table lookup and return an empty string for codes the table lacks,
 * while MediaTypeStringGet uses a plain comparison instead of a table.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Maps MV7000 exception IDs to the text CoordinatorText.GetText returns for each matching
    /// TextId.
    /// </summary>
    public static class MV7000AlarmNotificationsTextConverter
    {
        /// <summary>
        /// Only the exception IDs listed here have a label. Indexing the result with any other
        /// MV7000_EXCEPTION_ID_ENUM value throws KeyNotFoundException, so use TryGetValue or
        /// ContainsKey for IDs read from the device.
        /// </summary>
        public static Dictionary<MV7000_EXCEPTION_ID_ENUM, string> AlarmNotificationOptions
        {
            get
            {
                // The collection initializer calls Add for each pair, so entering the same
                // exception ID twice would make every read of this property throw
                // ArgumentException; the same holds for every table in these converters.
                return new Dictionary<MV7000_EXCEPTION_ID_ENUM, string>
                {
                    { MV7000_EXCEPTION_ID_ENUM.EXID_NET_VIDEO_LOST, CoordinatorText.GetText(TextId.MV7000ExceptionEnumVideoloss)},
                    { MV7000_EXCEPTION_ID_ENUM.EXID_OVER_UNDER_VOLT, CoordinatorText.GetText(TextId.MV7000ExceptionEnumOverUnderVolt)},
                    { MV7000_EXCEPTION_ID_ENUM.EXID_OVER_UNDER_TEMP, CoordinatorText.GetText(TextId.MV7000ExceptionEnumOverUnderTemp)},
                    { MV7000_EXCEPTION_ID_ENUM.EXID_STORAGE_ERR, CoordinatorText.GetText(TextId.MV7000ExceptionEnumStorageError)},
                    { MV7000_EXCEPTION_ID_ENUM.EXID_DATA_OVERWRITE, CoordinatorText.GetText(TextId.MV7000ExceptionEnumDataOverWrite)},
                    { MV7000_EXCEPTION_ID_ENUM.EXID_RECORD_OFF, CoordinatorText.GetText(TextId.MV7000ExceptionEnumRecordOff)},
                    { MV7000_EXCEPTION_ID_ENUM.EXID_FUSE_BLOWN, CoordinatorText.GetText(TextId.MV7000ExceptionEnumFuse)},
                    { MV7000_EXCEPTION_ID_ENUM.EXID_FAN_ROTATION, CoordinatorText.GetText(TextId.MV7000ExceptionEnumFan)},
                    { MV7000_EXCEPTION_ID_ENUM.EXID_EX_STORATE_ERR, CoordinatorText.GetText(TextId.MV7000ExceptionEnumExStorage)},
                    { MV7000_EXCEPTION_ID_ENUM.EXID_DUPLICATE_IP, CoordinatorText.GetText(TextId.MV7000ExceptionEnumIpConflict)},
                    { MV7000_EXCEPTION_ID_ENUM.EXID_BAD_LOGIN, CoordinatorText.GetText(TextId.MV7000ExceptionEnumLoginError)},
                    { MV7000_EXCEPTION_ID_ENUM.EXID_FRONT_ETH, CoordinatorText.GetText(TextId.MV7000ExceptionEnumFrontEthernet)},
                    { MV7000_EXCEPTION_ID_ENUM.EXID_REAR_ETH, CoordinatorText.GetText(TextId.MV7000ExceptionEnumRearEthernet)},
                    { MV7000_EXCEPTION_ID_ENUM.EXID_IPC_DISCONNECT, CoordinatorText.GetText(TextId.MV7000ExceptionEnumIPDisconnect)},
                    { MV7000_EXCEPTION_ID_ENUM.EXID_STORAGE_FULL,CoordinatorText.GetText(TextId.MV7000ExceptionEnumHdFull)},
                    { MV7000_EXCEPTION_ID_ENUM.EXID_POE_ABNORMAL, CoordinatorText.GetText(TextId.MV7000ExceptionEnumPoeAbnormal)},
                };
            }
        }
    }

    /// <summary>
    /// Labels for the network interface speed and duplex settings, keyed by NetworkNICTypesEnum.
    /// </summary>
    public static class MV7000NetworkNicTypesTextConverter
    {
        public static Dictionary<NetworkNICTypesEnum, string> NicTypeOptions
        {
            get
            {
                // These labels are fixed English strings rather than CoordinatorText lookups, so
                // they stay the same whatever CoordinatorText returns.
                return new Dictionary<NetworkNICTypesEnum, string>
                {
                    { NetworkNICTypesEnum.Adaptive_10_100M,     "Auto"},
                    { NetworkNICTypesEnum.HalfDup_10M,          "10M Half-dup"},
                    { NetworkNICTypesEnum.FullDup_10M,          "10M Full-dup"},
                    { NetworkNICTypesEnum.HalfDup_100M,         "100M Half-dup"},
                    { NetworkNICTypesEnum.FullDup_100M,         "100M Full-dup"},
                    { NetworkNICTypesEnum.FullDup_1000M,        "1000M Full-dup" },
                };
            }
        }
    }

    /// <summary>
    /// Maps the integer DDNS type code to its label.
    /// </summary>
    public static class MV7000NetworkDdnsTypeTextConverter
    {
        public static Dictionary<int, string> DdnsTypeOptions
        {
            get
            {
                // Codes run from 0 to 2 with no gaps; a code of 3 or more, or a negative code, has
                // no entry.
                return new Dictionary<int, string>
                {
                    { 0,     "IpServer"},
                    { 1,     "DynDns"},
                    { 2,     "PeanutHull"},
                };
            }
        }
    }

    /// <summary>
    /// Dialing mode converter.
    /// </summary>
    public static class MV7000NetworkDialModeTextConverter
    {
        /// <summary>
        /// Code 1 has no entry: the keys are 0 for Auto and 2, 3 and 4 for 2G, 3G and 4G, so a
        /// lookup with 1 finds nothing and a direct index with it throws.
        /// </summary>
        public static Dictionary<int, string> DialModeOptions
        {
            get
            {
                return new Dictionary<int, string>
                {
                    { 0, "Auto"},
                    { 2, "2G"},
                    { 3, "3G"},
                    { 4, "4G"},
                };
            }
        }
    }

    /// <summary>
    /// Dialing protcol converter
    /// </summary>
    public static class MV7000NetworkDialProtocolTextConverter
    {
        /// <summary>
        /// Keys are NetworkDialProtocolEnum members, and each label is the protocol's upper-case
        /// abbreviation, with Auto as the only word label.
        /// </summary>
        public static Dictionary<NetworkDialProtocolEnum, string> DialProtocolOptions
        {
            get
            {
                return new Dictionary<NetworkDialProtocolEnum, string>
                {
                    { NetworkDialProtocolEnum.Auto, "Auto"},
                    { NetworkDialProtocolEnum.Chap, "CHAP"},
                    { NetworkDialProtocolEnum.Pap,  "PAP"},
                };
            }
        }
    }

    /// <summary>
    /// Analog input trigger type converter.
    /// </summary>
    public static class MV7000AlarmAnalogInputTextConverter
    {
        /// <summary>
        /// Code 0 is the Above trigger and 1 the Below trigger; no other analog trigger code has a
        /// label.
        /// </summary>
        public static Dictionary<int, string> AnalogInputTriggerTypes
        {
            get
            {
                return new Dictionary<int, string>
                {
                    { 0, "Above"},
                    { 1, "Below"}
                };
            }
        }
    }
    
    /// <summary>
    /// Maps the LCD screen mode code to its label: 0 shows ON and 1 shows Timed.
    /// </summary>
    public static class MV7000SysLcdScreenModeTextConverter
    {
        public static Dictionary<int, string> LcdScreenModeTypes
        {
            get
            {
                return new Dictionary<int, string>
                {
                    { 0, "ON"},
                    { 1, "Timed"}
                };
            }
        }
    }

    /// <summary>
    /// Power on delay coverter.
    /// </summary>
    public static class MV7000SysPowerOnDelayTextConverter
    {
        /// <summary>
        /// The options.
        /// </summary>
        public static Dictionary<int, string> SysPowerOnDelayOptions
        {
            // Keys are the delay in seconds, in 5-second steps from 0 to 60. The 60 entry reads 1m
            // rather than 60s, and an off-step value such as 7 has no label.
            get
            {
                return new Dictionary<int, string>
                {
                    { 0, "0s"},
                    { 5, "5s"},
                    { 10, "10s"},
                    { 15, "15s"},
                    { 20, "20s"},
                    { 25, "25s"},
                    { 30, "30s"},
                    { 35, "35s"},
                    { 40, "40s"},
                    { 45, "45s"},
                    { 50, "50s"},
                    { 55, "55s"},
                    { 60, "1m"},
                };
            }
        }
    }

    /// <summary>
    /// Shutdown delay converter.
    /// </summary>
    public static class MV7000SysShutdownDelayTextConverter
    {        
        /// <summary>
        /// The options.
        /// </summary>
        public static Dictionary<int, string> SysShutdownDelayOptions
        {
            get
            {
                // Keys are the delay in seconds: 0 to 30 in steps of 10, then minute values from
                // 60 = 1min to 3000 = 50min, then whole hours from 3600 = 1h to 86400 = 24h. For
                // example, 7200 / 3600 = 2 selects the 2h entry, while 4000 matches no step and
                // has no label.
                return new Dictionary<int, string>
                {
                    { 0, "0sec"},
                    { 10, "10sec"},
                    { 20, "20sec"},
                    { 30, "30sec"},
                    { 60, "1min"},
                    { 300, "5min"},
                    { 600, "10min"},
                    { 900, "15min"},
                    { 1200, "20min"},
                    { 1800, "30min"},
                    { 2400, "40min"},
                    { 3000, "50min"},
                    { 3600, "1h"},
                    { 7200, "2h"},
                    { 10800, "3h"},
                    { 14400, "4h"},
                    { 18000, "5h"},
                    { 21600, "6h"},
                    { 25200, "7h"},
                    { 28800, "8h"},
                    { 32400, "9h"},
                    { 36000, "10h"},
                    { 39600, "11h"},
                    { 43200, "12h"},
                    { 46800, "13h"},
                    { 50400, "14h"},
                    { 54000, "15h"},
                    { 57600, "16h"},
                    { 61200, "17h"},
                    { 64800, "18h"},
                    { 68400, "19h"},
                    { 72000, "20h"},
                    { 75600, "21h"},
                    { 79200, "22h"},
                    { 82800, "23h"},
                    { 86400, "24h"},
                };
            }
        }
    }

    /// <summary>
    /// Dwell Time converter.
    /// </summary>
    public static class MV7000SysDwellTimeTextConverter
    {
        /// <summary>
        /// The options.
        /// </summary>
        public static Dictionary<int, string> SysDwellTimeOptions
        {   
            get
            {
                // Keys are device codes, not seconds. Code 8 is 3s and code 9 is 8s, and they are
                // written between code 1 (5s) and code 2 (10s) so the entries read in order of
                // duration. Never compute a key from a number of seconds.
                return new Dictionary<int, string>
                {
                    { 8, "3s"},
                    { 1, "5s"},
                    { 9, "8s"},
                    { 2, "10s"},
                    { 3, "20s"},
                    { 4, "30s"},
                    { 5, "60s"},
                    { 6, "120s"},
                    { 7, "300s"},
                };
            }
        }
    }

    /// <summary>
    /// Labels for MV7000InstallOrientation: NotMountedHorizontally gets a full sentence, and the
    /// other two name the mounting side as X or Y.
    /// </summary>
    public static class MV7000InstallOrientationTextConverter
    {
        public static Dictionary<MV7000InstallOrientation, string> InstallOrientationTypes
        {
            get
            {
                return new Dictionary<MV7000InstallOrientation, string>
                {
                    { MV7000InstallOrientation.NotMountedHorizontally, "Unit not mounted horizontally"},
                    { MV7000InstallOrientation.SideX, "Side(X)"},
                    { MV7000InstallOrientation.FrontY, "Front(Y)"},
                };
            }
        }
    }

    /// <summary>
    /// Maps the IPC mode code to its label: 0 gives MVC9100 and 1 gives MVC9000.
    /// </summary>
    public static class MV7000IpcModeTextConverter
    {
        public static Dictionary<int, string> IpcModes
        {
            get
            {
                return new Dictionary<int, string>
                {
                    { 0, "MVC9100"},
                    { 1, "MVC9000"},
                };
            }
        }
    }

    /// <summary>
    /// Only code 0 has a label, No Limit; any other maximum-bitrate value finds no entry in this
    /// table.
    /// </summary>
    public static class MV7000NetworkMaxBitrateTextConverter
    {
        public static Dictionary<int, string> MaxBitrates
        {
            get
            {
                return new Dictionary<int, string>
                {
                    { 0, "No Limit"}
                };
            }
        }
    }

    public static class MV7000MediaStatusTextConverter
    {
        /// <summary>
        /// Codes 8 and 9 are absent because the keys jump from 7 to 10. Those codes, like any code
        /// above 12, map to nothing.
        /// </summary>
        public static Dictionary<int, string> MediaStatus
        {
            get
            {
                return new Dictionary<int, string>
                {
                    { 0, "Normal"},
                    { 1, "Unformatted"},
                    { 2, "Error"},
                    { 3, "SMART Failed"},
                    { 4, "Mismatch"},
                    { 5, "Sleep"},
                    { 6, "Net Disk Offline"},
                    { 7, "Raid VD Expand"},
                    { 10, "Repairing"},
                    { 11, "Formatting"},
                    { 12, "Not Exist"},
                };
            }
        }

        /// <summary>
        /// Returns the label for a media status code, or an empty string when the code has no
        /// entry, so it does not throw for unknown codes. For example, 11 returns Formatting and 8
        /// returns an empty string.
        /// </summary>
        public static string MediaStatusStringGet(int mediaStatus)
        {   
            String mediaStatusAsString = string.Empty;
            // The property is read once into a local because each read builds a new dictionary;
            // this avoids building it twice, once for the check and once for the index.
            var deviceMediaStatusTypes = MediaStatus;
            
            // ContainsKey guards the indexer, which would throw KeyNotFoundException for a missing
            // code.
            if (deviceMediaStatusTypes.ContainsKey(mediaStatus) == true)
            {
                mediaStatusAsString = deviceMediaStatusTypes[mediaStatus];
            }

            return mediaStatusAsString;
        }

        /// <summary>
        /// Only media type 0 is known, and it returns Local. Every other value, negative ones
        /// included, returns Unknown rather than an empty string, unlike the status helper above.
        /// </summary>
        public static string MediaTypeStringGet(int mediaType)
        {
            if (mediaType == 0)
            {
                return "Local";
            }
            
            return "Unknown";
        }
    }

    public static class MV7000MediaPropertyTextConverter
    {
        public static Dictionary<int, string> HddStatus
        {
            get
            {
                return new Dictionary<int, string>
                {
                    { 0, "R/W"}, // Readable/Writeable (0x0)
                    { 1, "Read Only"}, // Read Only (0x01)
                    { 2, "Redundancy"}, // Redundancy (0x2)
                };
            }
        }

        /// <summary>
        /// Uses the same lookup pattern as MediaStatusStringGet: 1 returns Read Only, while 3 or
        /// any other unmapped code returns an empty string.
        /// </summary>
        public static string HddPropertyStringGet(int hddProperty)
        {
            String hddPropertyAsString = string.Empty;
            var deviceHddPropertyTypes = HddStatus;
            
            if (deviceHddPropertyTypes.ContainsKey(hddProperty) == true)
            {
                hddPropertyAsString = deviceHddPropertyTypes[hddProperty];
            }

            return hddPropertyAsString;
        }
    }
    public static class DateTimeFormatTextConverter
    {
        public static Dictionary<MV7000DateFormat, string> DateFormats
        {
            get
            {
                // Labels use YYYY for the year, MMM for the month and DD for the day. The six
                // variants differ only in field order and in whether spaces separate the fields.
                return new Dictionary<MV7000DateFormat, string>
                {
                    { MV7000DateFormat.yyyy_mmm_dd, "YYYY MMM DD"},
                    { MV7000DateFormat.mmm_dd_yyyy, "MMM DD YYYY"},
                    { MV7000DateFormat.yyyymmmdd, "YYYYMMMDD"},
                    { MV7000DateFormat.mmmddyyyy, "MMMDDYYYY"},
                    { MV7000DateFormat.dd_mmm_yyyy, "DD MMM YYYY"},
                    { MV7000DateFormat.ddmmmyyyy, "DDMMMYYYY"},
                };
            }
        }

        public static Dictionary<MV7000TimeFormat, string> TimeFormats
        {
            get
            {
                // Only the 24-hour and 12-hour formats are mapped.
                return new Dictionary<MV7000TimeFormat, string>
                {
                    { MV7000TimeFormat.TwentyFourHours, "24 Hours"},
                    { MV7000TimeFormat.TwelveHours, "12 Hours"},
                };
            }
        }
    }

    /// <summary>
    /// Image adjustments in VideoAdjustMode order (the camera page selects them by index).
    /// </summary>
    public static class MV7000VideoAdjustModeTextConverter
    {
        public static Dictionary<VideoAdjustMode, string> VideoAdjustModes
        {
            get
            {
                return new Dictionary<VideoAdjustMode, string>
                {
                    { VideoAdjustMode.None, "Normal"},
                    { VideoAdjustMode.Rotate0AndMirror, "Mirror"},
                    { VideoAdjustMode.Rotate90, "Rotate 90"},
                    { VideoAdjustMode.Rotate90AndMirror, "Rotate 90 and mirror"},
                    { VideoAdjustMode.Rotate180, "Rotate 180"},
                    { VideoAdjustMode.Rotate180AndMirror, "Rotate 180 and mirror"},
                    { VideoAdjustMode.Rotate270, "Rotate 270"},
                    { VideoAdjustMode.Rotate270AndMirror, "Rotate 270 and mirror"},
                };
            }
        }
    }

    public static class MV7000EventPrioritiesTextConverter
    {
        public static Dictionary<MV7000EventPriority, string> Priorities
        {
            get
            {
                // Each priority label comes from CoordinatorText, so the text shown depends on
                // what GetText returns for these TextIds.
                return new Dictionary<MV7000EventPriority, string>
                {
                    { MV7000EventPriority.High, CoordinatorText.GetText(TextId.MV7000EventPrioritiesHigh)},
                    { MV7000EventPriority.Medium, CoordinatorText.GetText(TextId.MV7000EventPrioritiesMeduim)},
                    { MV7000EventPriority.Low, CoordinatorText.GetText(TextId.MV7000EventPrioritiesLow)},
                };
            }
        }
    }

    public static class MV7000AlarmOutputModeTextConverter
    {
        /// <summary>
        /// Maps the Timeout, Latched and Follow alarm output modes to their CoordinatorText labels;
        /// MV7000HddModeTextConverter returns this same table.
        /// </summary>
        public static Dictionary<MV7000AlarmOutputMode, string> AlarmOutputModes
        {
            get
            {
                return new Dictionary<MV7000AlarmOutputMode, string>
                {
                    { MV7000AlarmOutputMode.Timeout, CoordinatorText.GetText(TextId.MV7000EventAlarmOutputTimeout)},
                    { MV7000AlarmOutputMode.Latched, CoordinatorText.GetText(TextId.MV7000EventAlarmOutputLatched)},
                    { MV7000AlarmOutputMode.Follow, CoordinatorText.GetText(TextId.MV7000EventAlarmOutputFollow)},
                };
            }
        }
    }

    /// <summary>
    /// How long the G-sensor keeps the hard drive disabled: the alarm output modes.
    /// </summary>
    public static class MV7000HddModeTextConverter
    {
        public static Dictionary<MV7000AlarmOutputMode, string> HddModes
        {
            // Delegates to AlarmOutputModes, so HDD modes share its keys and labels, and each
            // access still builds a fresh dictionary. Any change to the alarm output table changes
            // this one as well.
            get { return MV7000AlarmOutputModeTextConverter.AlarmOutputModes; }
        }
    }

    /// <summary>
    /// Keys are the tile counts (MV7000MultiplexDisplayMode values) as stored in the event state.
    /// </summary>
    public static class MV7000MultiplexDisplayModeTextConverter
    {
        public static Dictionary<int, string> MultiplexDisplayModes
        {
            get
            {
                // Each member is cast to int, so the keys equal the enum's numeric values. A
                // caller holding an MV7000MultiplexDisplayMode must cast it the same way before a
                // lookup.
                return new Dictionary<int, string>
                {
                    { (int)MV7000MultiplexDisplayMode.OneUp, CoordinatorText.GetText(TextId.MultiplexDisplayModeOneUp)},
                    { (int)MV7000MultiplexDisplayMode.FourUp, CoordinatorText.GetText(TextId.MultiplexDisplayModeFourUp)},
                    { (int)MV7000MultiplexDisplayMode.SixUp, CoordinatorText.GetText(TextId.MultiplexDisplayModeSixUp)},
                    { (int)MV7000MultiplexDisplayMode.EightUp, CoordinatorText.GetText(TextId.MultiplexDisplayModeEightUp)},
                    { (int)MV7000MultiplexDisplayMode.NineUp, CoordinatorText.GetText(TextId.MultiplexDisplayModeNineUp)},
                    { (int)MV7000MultiplexDisplayMode.TwelveUp, CoordinatorText.GetText(TextId.MultiplexDisplayModeTwelveUp)},
                    { (int)MV7000MultiplexDisplayMode.SixteenthUp, CoordinatorText.GetText(TextId.MultiplexDisplayModeSixteenthUp)},
                };
            }
        }
    }

    public static class MV7000AlarmServerTypeTextConverter
    {
        /// <summary>
        /// Labels the two ways of naming the alarm server, by IP address or by name string, reusing
        /// the MV7000ConfigurationLabel server texts from CoordinatorText.
        /// </summary>
        public static Dictionary<MV7000AlarmServerType, string> AlarmServerTypes
        {
            get
            {
                return new Dictionary<MV7000AlarmServerType, string>
                {
                    { MV7000AlarmServerType.IpAddress, CoordinatorText.GetText(TextId.MV7000ConfigurationLabelServerIP)},
                    { MV7000AlarmServerType.String, CoordinatorText.GetText(TextId.MV7000ConfigurationLabelServerName)},
                };
            }
        }
    }
}
