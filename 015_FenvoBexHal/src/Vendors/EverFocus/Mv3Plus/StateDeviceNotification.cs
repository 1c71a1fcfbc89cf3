/*
 * Holds snapshots of device settings in three classes of nullable fields: system-alarm
 * notifications, G-sensor reactions and wireless network settings. A null field means no value is
 * held for that setting. Each class overrides Equals to compare every field with its counterpart,
 * so two snapshots are equal only when all fields match, and two nulls count as a match. Both
 * objects must be of exactly the same runtime type.
 */
using System;
using FenvoBex.Hal.Vendors.EverFocus.Mv3Plus;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    /// <summary>
    /// Five alarm sources (video loss, temperature, storage, recording off, fan) each carry the
    /// same six settings: buzzer, faulty LED, relay 1, relay 2, mode and timeout.
    /// </summary>
    public class StateDeviceNotifications
    {
        public bool? VideolossBuzzer;
        public bool? VideolossFaultyLed;
        public bool? VideolossRelay1;
        public bool? VideolossRelay2;
        public Mv3PlusHttpEnums.SystemAlarmsMode? VideolossMode;
        public int? VideolossTimeout;

        public bool? TemparatureBuzzer;
        public bool? TemparatureFaultyLed;
        public bool? TemparatureRelay1;
        public bool? TemparatureRelay2;
        public Mv3PlusHttpEnums.SystemAlarmsMode? TemparatureMode;
        public int? TemparatureTimeout;

        public bool? StorageBuzzer;
        public bool? StorageFaultyLed;
        public bool? StorageRelay1;
        public bool? StorageRelay2;
        public Mv3PlusHttpEnums.SystemAlarmsMode? StorageMode;
        public int? StorageTimeout;

        public bool? RecordOffBuzzer;
        public bool? RecordOffFaultyLed;
        public bool? RecordOffRelay1;
        public bool? RecordOffRelay2;
        public Mv3PlusHttpEnums.SystemAlarmsMode? RecordOffMode;
        public int? RecordOffTimeout;

        public bool? FanBuzzer;
        public bool? FanFaultyLed;
        public bool? FanRelay1;
        public bool? FanRelay2;
        public Mv3PlusHttpEnums.SystemAlarmsMode? FanMode;
        public int? FanTimeout;

        public override bool Equals(Object obj)
        {
            // GetType must match exactly, so an instance of a derived class never equals a base
            // instance, even when every field agrees.
            if ((obj == null) || (GetType() != obj.GetType()))
                return false;

            StateDeviceNotifications p = obj as StateDeviceNotifications;

            if (p == null)
                return false;

            // On nullable values, == is true when both are null or both hold equal values, and
            // false when only one is null; for example, VideolossTimeout null against 0 makes the
            // objects unequal. The && chain stops at the first field that differs.
            return (VideolossBuzzer == p.VideolossBuzzer) &&
                   (VideolossFaultyLed == p.VideolossFaultyLed) &&
                   (VideolossRelay1 == p.VideolossRelay1) && 
                   (VideolossRelay2 == p.VideolossRelay2) &&
                   (VideolossMode == p.VideolossMode) &&
                   (VideolossTimeout == p.VideolossTimeout) &&

                   (TemparatureBuzzer == p.TemparatureBuzzer) &&
                   (TemparatureFaultyLed == p.TemparatureFaultyLed) &&
                   (TemparatureRelay1 == p.TemparatureRelay1) &&
                   (TemparatureRelay2 == p.TemparatureRelay2) &&
                   (TemparatureMode == p.TemparatureMode) &&
                   (TemparatureTimeout == p.TemparatureTimeout) &&

                   (StorageBuzzer == p.StorageBuzzer) &&
                   (StorageFaultyLed == p.StorageFaultyLed) &&
                   (StorageRelay1 == p.StorageRelay1) &&
                   (StorageRelay2 == p.StorageRelay2) &&
                   (StorageMode == p.StorageMode) &&
                   (StorageTimeout == p.StorageTimeout) &&

                   (RecordOffBuzzer == p.RecordOffBuzzer) &&
                   (RecordOffFaultyLed == p.RecordOffFaultyLed) &&
                   (RecordOffRelay1 == p.RecordOffRelay1) &&
                   (RecordOffRelay2 == p.RecordOffRelay2) &&
                   (RecordOffMode == p.RecordOffMode) &&
                   (RecordOffTimeout == p.RecordOffTimeout) &&

                   (FanBuzzer == p.FanBuzzer) &&
                   (FanFaultyLed == p.FanFaultyLed) &&
                   (FanRelay1 == p.FanRelay1) &&
                   (FanRelay2 == p.FanRelay2) &&
                   (FanMode == p.FanMode) &&
                   (FanTimeout == p.FanTimeout);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Holds the G-sensor setting together with the HDD, buzzer and fault-LED options, each as an
    /// on/off flag paired with a mode.
    /// </summary>
    public class StateDeviceNotificationGSensor
    {
        public bool? GSensorEnabled;

        public bool? HddEnabled;

        public Mv3PlusHttpEnums.HddMode? HddMode;

        public bool? BuzzerEnabled;

        public Mv3PlusHttpEnums.BuzzerMode? BuzzerMode;

        public bool? FaultLedEnabled;

        public Mv3PlusHttpEnums.FaultLedMode? FaultLedMode;

        public override bool Equals(Object obj)
        {
            // Same exact-type rule as in StateDeviceNotifications.
            if ((obj == null) || (GetType() != obj.GetType()))
                return false;

            StateDeviceNotificationGSensor p = obj as StateDeviceNotificationGSensor;

            if (p == null)
                return false;

            // All seven fields must match, with null matching only null.
            return (GSensorEnabled == p.GSensorEnabled) &&
                   (HddEnabled == p.HddEnabled) &&
                   (HddMode == p.HddMode) &&
                   (BuzzerEnabled == p.BuzzerEnabled) &&
                   (BuzzerMode == p.BuzzerMode) &&
                   (FaultLedEnabled == p.FaultLedEnabled) &&
                   (FaultLedMode == p.FaultLedMode);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Holds wireless settings: radio and SSID, security, and IP configuration, with separate
    /// static and DHCP address sets so both can be kept and compared at the same time.
    /// </summary>
    public class StateDeviceWireless
    {
        public int? BasicMode;
        public Mv3PlusHttpEnums.WirelessNetworkMode? BasicNetMode;
        public Mv3PlusHttpEnums.WirelessNetworkModeAdvanced? BasicNetworkModeAdvanced;
        public string BasicSsid;
        public int? BasicChannel;
        public int? ChannelWidth;
        public Mv3PlusHttpEnums.WirelessSecurityAdvancedMode? SecurityModeAdvanced;
        public Mv3PlusHttpEnums.WirelessSecurityBasicMode? SecurityModeBasic;
        public Mv3PlusHttpEnums.WirelessSecurityAuthentication? SecurityAuthentication;
        public string SecuritySharedKey;
        public bool? SecurityUnMaskEnabled;
        /// <summary>
        /// Some fields are plain nullable ints and others nullable enums; both kinds compare by
        /// value in Equals.
        /// </summary>
        public int? SecurityNetworkType;

        /// <summary>
        /// NetworkEnabled is an int, not a bool, so any value other than the one stored makes two
        /// snapshots differ.
        /// </summary>
        public int? NetworkEnabled;
        public Mv3PlusHttpEnums.WirelessNetworkType? NetworkType;
        /// <summary>
        /// Addresses are kept as strings, so the same address written differently, for example with
        /// extra leading zeros, compares as different.
        /// </summary>
        public string StaticIpAddress;
        public string StaticSubnetMask;
        public string StaticGateway;
        public string StaticDnsServer1;
        public string StaticDnsServer2;
        public string DhcpIpAddress;
        public string DhcpSubnetMask;
        public string DhcpGateway;
        public string DhcpDnsServer1;
        public string DhcpDnsServer2;
        public int? HttpPort;

        public override bool Equals(Object obj)
        {
            if ((obj == null) || (GetType() != obj.GetType()))
                return false;

            StateDeviceWireless p = obj as StateDeviceWireless;

            if (p == null)
                return false;

            // String fields use string ==, which compares ordinally and is case-sensitive, and
            // treats two null strings as equal. So BasicSsid "Net" and "net" differ, and one null
            // SSID against an empty one also differs.
            return (BasicMode == p.BasicMode) &&
                    (BasicNetMode == p.BasicNetMode) &&
                    (BasicNetworkModeAdvanced == p.BasicNetworkModeAdvanced) &&
                    (BasicSsid == p.BasicSsid) &&
                    (BasicChannel == p.BasicChannel) &&
                    (ChannelWidth == p.ChannelWidth) &&
                    (SecurityModeBasic == p.SecurityModeBasic) &&
                    (SecurityModeAdvanced == p.SecurityModeAdvanced) &&
                    (SecurityAuthentication == p.SecurityAuthentication) &&
                    (SecuritySharedKey == p.SecuritySharedKey) &&
                    (SecurityUnMaskEnabled == p.SecurityUnMaskEnabled) &&
                    (SecurityNetworkType == p.SecurityNetworkType) &&
                    (NetworkEnabled == p.NetworkEnabled) &&
                    (NetworkType == p.NetworkType) &&
                    (StaticIpAddress == p.StaticIpAddress) &&
                    (StaticSubnetMask == p.StaticSubnetMask) &&
                    (StaticGateway == p.StaticGateway) &&
                    (StaticDnsServer1 == p.StaticDnsServer1) &&
                    (StaticDnsServer2 == p.StaticDnsServer2) &&
                    (DhcpIpAddress == p.DhcpIpAddress) &&
                    (DhcpSubnetMask == p.DhcpSubnetMask) &&
                    (DhcpGateway == p.DhcpGateway) &&
                    (DhcpDnsServer1 == p.DhcpDnsServer1) &&
                    (DhcpDnsServer2 == p.DhcpDnsServer2) &&
                    (HttpPort == p.HttpPort);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
