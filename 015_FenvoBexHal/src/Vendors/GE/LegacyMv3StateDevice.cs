/*
 * Holds a device's settings in three groups: WiFi alarm-server values, clock, and system
 * parameters. The editing panels read and write these groups directly. LoadState fills the WiFi
 * and system groups from the keyed parameter dictionaries of the LegacyMv3DriverHttp passed to the
 * constructor; the clock is not loaded here. Each key is optional, and a missing key leaves the
 * existing field value. Both settings classes compare by value and hash the same fields they
 * compare.
 */
using System;
using FenvoBex.Hal;

namespace FenvoBex.Hal.Vendors.GE
{
    public class LegacyMv3StateDevice
    {
        // Whether the device requires a reboot
        public bool RequiresReboot = true;

        /// <summary>
        /// Null when the parameterless constructor is used. LoadState reads it without a check, so
        /// it needs an instance built with a driver.
        /// </summary>
        LegacyMv3DriverHttp LegacyMv3DriverHttp;

        public StateAlarmServerSettings StateAlarmServerSettings = new StateAlarmServerSettings();

        public DateTimeSettings TimeSettings = new DateTimeSettings();
        public SystemSettings SystemSettings = new SystemSettings();

        public LegacyMv3StateDevice()
        {

        }

        public LegacyMv3StateDevice(LegacyMv3DriverHttp mv3Http)
        {
            LegacyMv3DriverHttp = mv3Http;
        }

        /// <summary>
        /// Returns the flag of the instance passed in, not of this one.
        /// </summary>
        public bool ShouldRebootDevice(LegacyMv3StateDevice deviceState)
        {
            return deviceState.RequiresReboot;
        }

        public void LoadState()
        {
            LoadConfigDataWifi();
            LoadConfigDataSystem();
        }

        private void LoadConfigDataWifi()
        {
            if (LegacyMv3DriverHttp.AlarmServerParameters.ContainsKey("WIFI"))
            {
                string wifiEnable = LegacyMv3DriverHttp.AlarmServerParameters["WIFI"];
                // Case-insensitive match: YES or Yes give true, and any other text gives false.
                StateAlarmServerSettings.WifiEnable = string.Compare(wifiEnable, "yes", true) == 0 ? true : false;
            }
            if (LegacyMv3DriverHttp.AlarmServerParameters.ContainsKey("WFIP1"))
            {
                StateAlarmServerSettings.WifiServer1 = LegacyMv3DriverHttp.AlarmServerParameters["WFIP1"];
            }
            if (LegacyMv3DriverHttp.AlarmServerParameters.ContainsKey("WFIP2"))
            {
                StateAlarmServerSettings.WifiServer2 = LegacyMv3DriverHttp.AlarmServerParameters["WFIP2"];
            }
            if (LegacyMv3DriverHttp.AlarmServerParameters.ContainsKey("GW"))
            {
                StateAlarmServerSettings.Gateway = LegacyMv3DriverHttp.AlarmServerParameters["GW"];
            }
            if (LegacyMv3DriverHttp.AlarmServerParameters.ContainsKey("WFPORT"))
            {
                // Convert.ToInt32 throws FormatException on non-numeric text and returns 0 for a
                // null value.
                StateAlarmServerSettings.WifiPort = Convert.ToInt32(LegacyMv3DriverHttp.AlarmServerParameters["WFPORT"]);
            }

        }

        private void LoadConfigDataSystem()
        {
            if (LegacyMv3DriverHttp.SystemParameters.ContainsKey("AUDIOLEVEL"))
            {
                SystemSettings.AudioLevel = LegacyMv3DriverHttp.SystemParameters["AUDIOLEVEL"];
            }
            if (LegacyMv3DriverHttp.SystemParameters.ContainsKey("VIDSTD"))
            {
                SystemSettings.VideoStandard = LegacyMv3DriverHttp.SystemParameters["VIDSTD"];
            }
            if (LegacyMv3DriverHttp.SystemParameters.ContainsKey("DLREGION"))
            {
                SystemSettings.DaylightRegion = LegacyMv3DriverHttp.SystemParameters["DLREGION"];
            }
        }

        public class DateTimeSettings
        {
            public DateTime DeviceDateTime;

            public override bool Equals(object obj)
            {
                // The exact-type check makes a derived instance unequal even with the same
                // DeviceDateTime. DateTime equality compares ticks only, so values that differ
                // just in Kind are equal.
                if (obj == null || GetType() != obj.GetType())
                {
                    return false;
                }
                var iObj = obj as DateTimeSettings;
                if (iObj == null)
                {
                    return false;
                }
                return DeviceDateTime == iObj.DeviceDateTime;
            }

            public override int GetHashCode()
            {
                return DeviceDateTime.GetHashCode();
            }
        }
    }

    public class StateAlarmServerSettings
    {
        /// <summary>
        /// These defaults mean unset: the WiFi panel's LoadData skips false, null and zero.
        /// </summary>
        public bool WifiEnable = false;
        public string WifiServer1 = null;
        public string WifiServer2 = null;
        public string Gateway = null;
        public int WifiPort = 0;

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            var iObj = obj as StateAlarmServerSettings;
            if (iObj == null)
            {
                return false;
            }
            // String fields compare by value using ordinal comparison, and two nulls are equal.
            return WifiEnable == iObj.WifiEnable &&
                WifiServer1 == iObj.WifiServer1 &&
                WifiServer2 == iObj.WifiServer2 &&
                Gateway == iObj.Gateway &&
                WifiPort == iObj.WifiPort;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Combines the fields by multiplying by 31 and adding, wrapping on overflow. For
                // example, disabled, no addresses and port 1600 give 0, then 0, 0 and 0, and
                // finally 1600.
                int hash = WifiEnable.GetHashCode();
                hash = hash * 31 + (WifiServer1 == null ? 0 : WifiServer1.GetHashCode());
                hash = hash * 31 + (WifiServer2 == null ? 0 : WifiServer2.GetHashCode());
                hash = hash * 31 + (Gateway == null ? 0 : Gateway.GetHashCode());
                return hash * 31 + WifiPort;
            }
        }

    }
}
