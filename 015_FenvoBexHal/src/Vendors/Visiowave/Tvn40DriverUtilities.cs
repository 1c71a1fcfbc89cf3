/*
 * Helpers for a video recorder driver that size recording storage, parse and format device
 * timestamps, translate camera model names and build recording source names. They also read and
 * push the device's XML configuration and read or write per-camera metadata in its storage
 * database. The last group erases recordings and alarms, reboots the device or a camera, and
 * probes a web address. Network helpers open their own equipment-manager, storage-access or
 * configuration connection, use blocking calls and disconnect in a finally block where the code
 * has one. Source names follow one convention throughout: a base name such as IPCAM_004 plus a
 * suffix that marks alternate or low-bandwidth streams. GetRecordingSourceName builds these names,
 * and the metadata and purge routines match them by suffix or prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Security.Principal;
using System.Net;
using System.Net.NetworkInformation;
using System.IO;
using System.Reflection;
using System.Threading;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml;
using FenvoBex.Hal.Properties;

using UltraViewEVP.Configuration;

using VWVIDEOEQUIPMENTMANAGERCONTROLLERLib;
using VWEVENTCONTROLLERLib;
using VWSTORAGEACCESSCONTROLLERLib;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    public static class Tvn40DriverUtilities
    {
        /// <summary>
        /// Fixed multiplier shared by StorageInTimePerCamera and StorageInTimePerStream, which
        /// turns a bitrate into the divisor for the storage figure.
        /// </summary>
        private const double KILOBITS_PER_MEGABYTES = 0.00012;

        /// <summary>
        /// Divides the storage by the scaled bitrate. A zero bitrate gives infinity, not an
        /// exception, because the division is on doubles.
        /// </summary>
        public static double StorageInTimePerCamera(double totalMegabitsPerSec, double totalStorage)
        {
            double kiloBitsPerSec = totalMegabitsPerSec * Tvn40DriverUtilities.KILOBITS_PER_MEGABYTES;

            // Math.Abs makes the result non-negative when either input is negative.
            return (double)Math.Abs(totalStorage / kiloBitsPerSec);
        }

        /// <summary>
        /// Returns the whole number of time units one stream's storage lasts, or 0 when the scaled
        /// bitrate is zero.
        /// </summary>
        public static int StorageInTimePerStream(double streamStorage, double streamBitrate)
        {
            double kiloBitsPerSec = streamBitrate * Tvn40DriverUtilities.KILOBITS_PER_MEGABYTES;

            // Guards against division by zero, which would otherwise give infinity and make the
            // int parse below fail.
            if (kiloBitsPerSec == 0)
                return 0;

            // Floors the quotient, casts it to int, then formats and parses it back to the same
            // int. For example, storage 120 and bitrate 1000 scale to 0.12, and 120 / 0.12 gives
            // 1000.
            return int.Parse(((double)(int)Math.Floor(streamStorage / kiloBitsPerSec)).ToString());
        }

        /// <summary>
        /// Storage in Megabytes per Stream
        /// </summary>
        /// <param name="kilobitsPerStream">Bitrate required for stream in kbps.</param>
        /// <param name="totalKilobitsPerSec">Total kbps.</param>      
        /// <param name="totalStorage">Total storage in megabytes</param>
        /// <param name="percentage">Returns the percentage of stream space used.</param>
        /// <returns>Megabytes used</returns>
        public static int StorageInMBPerStream(double kilobitsPerStream, double totalKilobitsPerSec, double totalStorage, out double percentage)
        {
            // A zero stream or total bitrate would make the share undefined, so both outputs
            // become zero.
            if (kilobitsPerStream == 0 || totalKilobitsPerSec == 0)
            {
                percentage = 0.0;
                return 0;
            }

            // The stream's share of the total bitrate is the share of the storage it gets. For
            // example, 512 of 2048 kbps is 0.25.
            double streamPercentageUsedDouble = kilobitsPerStream / totalKilobitsPerSec;
            // Floors the storage share to whole megabytes. For example, 1000 MB * 0.25 gives 250.
            decimal retMbUsed = (decimal)(int)Math.Floor(totalStorage * streamPercentageUsedDouble);
            // Rounds the share to a whole percent, so 0.25 becomes 25.
            percentage = Math.Round(streamPercentageUsedDouble * 100.0, 0);

            return (int)Math.Abs(retMbUsed);
        }

        /// <summary>
        /// Returns true for exactly seven camera models, which can carry a second video format;
        /// every other model returns false.
        /// </summary>
        public static bool SupportsDualVideoFormat(VisioWaveConfigurationVideoInputGeneralIpCameraModel model)
        {
            bool retVal = false;
            switch (model)
            {
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.Legend:
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.DC105E:
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.Item214PTZ:
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.Item215PTZ:
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.Item231D:
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.Item233D:
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.PSIA4CIF:
                    retVal = true;
                    break;

                default: retVal = false;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Derives a low-bandwidth bitrate from the high-bandwidth settings and floors the result
        /// to an int.
        /// </summary>
        public static int CalculateLowBandwithBitrate(float highBandwidthFrameRate, int highBanwidthBitrate, float lowBandwidthFrameRate)
        {
            double retValue = 0.0;
            // The test compares the low frame rate against the high bitrate value, not against the
            // high frame rate. For example, high rate 30, bitrate 2000 and low rate 10 take this
            // branch and give 2000 * 10/30 = 666.67, floored to 666.
            if (lowBandwidthFrameRate <= highBanwidthBitrate)
            {
                retValue = highBanwidthBitrate * (lowBandwidthFrameRate / highBandwidthFrameRate);
            }
            else
            {
                // Reached only when the low frame rate exceeds the bitrate value. The bitrate is
                // then scaled by bitrate over low frame rate, computed in float.
                retValue = highBanwidthBitrate * (highBanwidthBitrate / lowBandwidthFrameRate);
            }

            // Math.Floor truncates toward negative infinity before the int cast.
            return (int)Math.Floor(retValue);
        }

        /// <summary>
        /// Strips every stream suffix from a source name, so IPCAM_004-ALT-SLAVE-1 becomes
        /// IPCAM_004.
        /// </summary>
        public static string GetBaseSourceName(string sourceName)
        {
            int index = sourceName.IndexOf('-');
            // The test is index > 0, so a name that begins with '-' or has no '-' comes back
            // unchanged.
            if (index > 0)
            {
                sourceName = sourceName.Substring(0, index);
            }

            return sourceName;
        }
        
        /// <summary>
        /// Returns the configured disk space clamped to a ceiling, where the ceiling is chosen by
        /// the physical disk capacity the device reports. It connects to the equipment manager to
        /// read that capacity.
        /// </summary>
        public static double GetMaxStorageCapacity(string ipAddress, int port, VisioWaveConfiguration vwConfig)
        {
            // Storage capacity wont be greater than 3.64E+6
            double maxCurrentStorageCap = 3.64E+6;
            if (vwConfig != null && vwConfig.Device != null)
            {
                // With a configuration present, its DiskSpace.Size replaces the default and is
                // parsed through Converters.DoubleParse.
                maxCurrentStorageCap = Converters.DoubleParse(vwConfig.Device.DiskSpace.Size);
            }

            var equipmentManager = GetEquipmentManager(ipAddress, port);
            var returnValue = equipmentManager.GetDiskInfos();
            // The disk count read from the device is reduced by one, so the loop below reads
            // indices 1 up to count - 1.
            var diskCount = equipmentManager.ExtractInteger("physicalDiskCount", returnValue) - 1;

            double diskSizeInt = 0;
            // The sum starts at -1 and adds only positive sizes. For example, a count of 3 reads
            // indices 1 and 2; sizes of 1.0E+6 each give 1999999.
            double actualDeviceStorageCapacity = -1;
            for (int i = 1; i <= diskCount; i++)
            {
                diskSizeInt = (double)equipmentManager.ExtractInteger(String.Format("pdDiskSize[{0}]", i), returnValue);
                if (diskSizeInt > 0)
                {
                    actualDeviceStorageCapacity += diskSizeInt;
                }
            }
            // Disconnect runs only when reading disk info succeeds; an exception above leaves the
            // connection open.
            equipmentManager.Disconnect();

            // Hardcoded values to parallel webGUI
            double storageGreaterThanOneHalfTB = 2.5E+6;

            // Below 2.5E+6 of summed disk size the limit is 1.81E+6, otherwise 3.64E+6. For
            // example, 1999999 with a configured 3.0E+6 returns 1.81E+6, and a configured 1.0E+6
            // is returned unchanged.
            if (actualDeviceStorageCapacity < storageGreaterThanOneHalfTB)
            {
                if (maxCurrentStorageCap > 1.81E+6)
                {
                    maxCurrentStorageCap = 1.81E+6;
                }
            }
            else if (maxCurrentStorageCap > 3.64E+6)
            {
                maxCurrentStorageCap = 3.64E+6;
            }

            return maxCurrentStorageCap;
        }

        /// <summary>
        /// Builds an equipment-manager control with a fixed service port, passes the caller's port
        /// as the tunnel port and connects before returning. The caller must disconnect it.
        /// </summary>
        private static VWVideoEquipmentManagerCtrlClass GetEquipmentManager(string ipAddress, int port)
        {
            var equipmentManager = new VWVideoEquipmentManagerCtrlClass
            {
                Server = ipAddress,
                Port = 4001,
                TunnelPort = port,
                Blocking = 1,
                TimeOut = 10000
            };

            // Throws if the connection cannot be made, so callers always get a connected control.
            EnsureConnected(equipmentManager);

            return equipmentManager;
        }

        /// <summary>
        /// A Status below 2 is treated as not connected; 2 is the connected state checked here and
        /// in RebootDevice.
        /// </summary>
        private static void EnsureConnected(VWVideoEquipmentManagerCtrlClass equipmentManager)
        {
            if (equipmentManager.Status < 2)
            {
                equipmentManager.Blocking = 1;
                var returnValue = equipmentManager.Connect();
                // A failure is either a negative return from Connect or a status that is still
                // below 2 after connecting.
                if (returnValue < 0 || equipmentManager.Status < 2)
                {
                    throw new Exception("Cannot connecto to device!");
                }
            }
        }

        /// <summary>
        /// Extension that converts to UTC, formats with the invariant culture and appends the
        /// literal UTC. SetMetaData uses it to stamp SetTime.
        /// </summary>
        public static string ToStringUtc(this DateTime time)
        {
            return time.ToUniversalTime().ToString("MM/dd/yyyy HH:mm:ss.ssssssUTC", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Formats the value exactly as given, with no time-zone conversion, in the same pattern as
        /// ToStringUtc.
        /// </summary>
        public static string ToStringLocalTime(DateTime time)
        {
            return time.ToString("MM/dd/yyyy HH:mm:ss.ssssssUTC", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Parses a device timestamp such as the one in the comment below. It keeps the date and
        /// time tokens, drops fractional seconds and the zone token, and adds the caller's offset.
        /// </summary>
        public static DateTime ParseVosTime(string utcStringtime, TimeSpan offset)
        {
            // A null or empty input returns the current local time instead of throwing.
            if (string.IsNullOrEmpty(utcStringtime))
            {
                return DateTime.UtcNow.ToLocalTime();
            }

            // Data return 11/25/2011 04:55:00.00 PST (sometimes ends with UTC)
            string[] arr = utcStringtime.Split(' ');
            // Only the first two space-separated tokens are kept, so input with fewer than two
            // tokens throws IndexOutOfRangeException.
            utcStringtime = arr[0] + " " + arr[1];
            // Everything from the first '.' onward is dropped, so a time such as 04:55:00.00
            // becomes 04:55:00.
            int i = utcStringtime.IndexOf('.');
            if (i != -1)
            {
                utcStringtime = utcStringtime.Substring(0, i);
            }

            utcStringtime = utcStringtime.TrimEnd(' ');

            // ParseExact throws FormatException unless the text matches MM/dd/yyyy HH:mm:ss in the
            // invariant culture.
            DateTime utcDateTime = DateTime.ParseExact(utcStringtime, "MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);

            // The parsed value has DateTimeKind.Unspecified, and the offset is added to it with no
            // other conversion.
            return utcDateTime.Add(offset);
        }

        /// <summary>
        /// Extension that parses a device timestamp the same way as ParseVosTime, then converts it
        /// to local time.
        /// </summary>
        public static DateTime FromUtcTime(this string utcStringtime)
        {
            if (string.IsNullOrEmpty(utcStringtime))
            {
                return DateTime.UtcNow.ToLocalTime();
            }

            // Data return 11/25/2011 04:55:00.00 PST (sometimes ends with UTC)
            string[] arr = utcStringtime.Split(' ');
            utcStringtime = arr[0] + " " + arr[1];
            int i = utcStringtime.IndexOf('.');
            if (i != -1)
            {
                utcStringtime = utcStringtime.Substring(0, i);
            }

            utcStringtime = utcStringtime.TrimEnd(' ');

            DateTime utcDateTime = DateTime.ParseExact(utcStringtime, "MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            // ToLocalTime treats an Unspecified value as UTC, which is how the zone-free parsed
            // text becomes local time. GetCameraMetadataFromDevice relies on this to compare
            // SetTime values.
            return utcDateTime.ToLocalTime();
        }

        /// <summary>
        /// Asks the configuration library for a recording length in minutes, always for the
        /// MPEG4-ASP codec, and converts it to whole days.
        /// </summary>
        public static int CalculateStorageDays(string manufacturuer, int bitrate, int width, int height, int storageCapacity)
        {
            int minutes = 0;
            using (UltraViewEVP.Configuration.VWConfigure config = new UltraViewEVP.Configuration.VWConfigure())
            {
                minutes = config.GetTimeLength(manufacturuer, bitrate, width, height, storageCapacity, "MPEG4-ASP");
            }

            // Minutes become days rounded half away from zero. For example, 2160 minutes is 1.5
            // days and returns 2.
            TimeSpan ts = new TimeSpan(0, minutes, 0);
            return (int)Math.Round(ts.TotalDays, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Gets the camera number from the source string IPCAM_XYZ-ALT-SLAVE-3, ie, the XYZ
        /// </summary>
        /// <param name="sourceName"></param>
        /// <returns>-1 if unable to determine the camera number.</returns>
        public static int GetCameraNumberFromSourceName(this string sourceName)
        {
            // The stream suffix is removed first, so IPCAM_004-ALT-SLAVE-1 and IPCAM_004 both give
            // the same number.
            int index = sourceName.IndexOf('-');
            if (index > 0)
            {
                sourceName = sourceName.Substring(0, index);
            }

            if (sourceName.StartsWith("IPCAM_"))
            {
                // The digits are parsed and reduced by one, so IPCAM_004 gives 3, the inverse of
                // CreateSourceNameFromCamera. Text after the prefix that is not an integer throws
                // FormatException.
                return int.Parse(sourceName.Replace("IPCAM_", string.Empty).Trim()) - 1;
            }

            return -1;
        }

        /// <summary>
        /// Generate Alarm Name Based on device and channel
        /// </summary>
        /// <param name="deviceName">Device Name</param>
        /// <param name="sourceName">Source Name usually of the form IPCAM_XXX from which we extract XXX</param>
        /// <returns>Equipment controller alarm string.</returns>
        public static string GenerateAlarmName(string deviceName, string sourceName)
        {
            // A source name without the IPCAM_ prefix gives -1, so the channel written below
            // becomes 1.
            int channel = Tvn40DriverUtilities.GetCameraNumberFromSourceName(sourceName);
            deviceName = deviceName.Replace(" ", "_").Trim();

            // The channel is the zero-based camera number plus 2, and the whole name is
            // upper-cased. For example, device "My Dvr" with IPCAM_004 gives
            // VIDEO_EQUIPMENT_MY_DVR_AD_5_AD_ALARM_ON.
            return string.Format("VIDEO_EQUIPMENT_{0}_AD_{1}_AD_ALARM_ON", deviceName, channel + 2).ToUpperInvariant();
        }

        /// <summary>
        /// Sets the device clock through its web admin page with an authenticated GET. It always
        /// sends the UTC components of the given time, the UTC zone and the device's NTP server.
        /// </summary>
        public static void SyncTimeHttp(Device device, DateTime dateTime)
        {
            WebClient wc = null;
            Stream stream = null;
            StreamReader sr = null;
            try
            {                
                DateTime utcTime = dateTime.ToUniversalTime();
                // Hour, minute, second, month, day and year come from the UTC copy, so the zone
                // sent with them matches the values.
                string url = string.Format("http://{0}/admin/index.php?admin_what=admin_time&DATE_HOUR={1}&DATE_MINUTE={2}&DATE_SECOND={3}&TIME_ZONE=Etc/UTC&NTP_SERVER={4}&DATE_MONTH={5}&DATE_MDAY={6}&DATE_YEAR={7}&CHANGE_DATE_TIME=Apply", device.Address, utcTime.Hour, utcTime.Minute, utcTime.Second, device.NtpServerAddress, utcTime.Month, utcTime.Day, utcTime.Year);

                wc = new WebClient();
                wc.Credentials = new NetworkCredential(device.UserName, device.Password);
                stream = wc.OpenRead(url);
                sr = new StreamReader(stream);
                // The response body is read to the end and discarded; only the completion of the
                // request matters.
                sr.ReadToEnd();
            }
            catch (Exception ex)
            {
                //Don't break if we can't set the time over http.
            }
            finally
            {
                // Disposes the reader, then the stream, then the client, and each one only if it
                // was created before a failure.
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                    sr = null;
                }
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                    stream = null;
                }
                if (wc != null)
                {
                    wc.Dispose();
                    wc = null;
                }
            }

        }

        /// <summary>
        /// Connects to the device's configuration service and deserializes its XML configuration,
        /// handing the raw XML back through xmlData. Returns null when the device sends no XML.
        /// When the connection fails, it returns an empty new configuration.
        /// </summary>
        public static VisioWaveConfiguration GetVosConfig(string ip, int port, out string xmlData)
        {
            xmlData = string.Empty;
            // This empty instance is what comes back if Connect returns false.
            VisioWaveConfiguration config = new VisioWaveConfiguration();
            using (UltraViewEVP.Configuration.VWConfigure vosConfig = new UltraViewEVP.Configuration.VWConfigure())
            {
                try
                {
                    vosConfig.Timeout = 5000;
                    // The connection string carries tunnelport=0 in place of the port argument.
                    if (vosConfig.Connect(string.Format("{0}?tunnelport={1}", ip, 0)))
                    {
                        string error = string.Empty;
                        xmlData = vosConfig.GetConfiguration(out error);
                        if (string.IsNullOrEmpty(xmlData))
                        {
                            return null;
                        }

                        config = (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfiguration), xmlData);
                        // Strips settings the driver does not manage from the freshly read
                        // configuration, as PushVosConfig does before writing.
                        RemoveUnusedConfigValues(config);
                    }
                }
                finally
                {
                    if (vosConfig.IsConnected)
                    {
                        vosConfig.Disconnect();
                    }
                }
            }

            // Every path that passes the connect attempt ends in the finally block, which
            // disconnects only when a connection is open.
            return config;
        }

        /// <summary>
        /// Cleans the configuration, clamps the DC105E disk allocation, serializes it, and writes
        /// it to the device. Returns true on success and throws when the device rejects it.
        /// </summary>
        public static bool PushVosConfig(string ip, int port, VisioWaveConfiguration vosConfig, out string xmlData)
        {
            // Mutates the caller's object: SNMP settings and some analytics sections are set to
            // null.
            RemoveUnusedConfigValues(vosConfig);

            //update disk space values
            EnsureMaxDiskSpaceAllocation(ip, port, vosConfig);

            //serialize config
            xmlData = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), vosConfig);

            // Stays false when Connect fails, so an unreachable device returns false rather than
            // throwing.
            bool retVal = false;
            using (VWConfigure vwConfigure = new VWConfigure())
            {
                // Pushes get a 60-second timeout, against 5 seconds for the read in GetVosConfig.
                vwConfigure.Timeout = 60000;
                try
                {

                    // Connect Test
                    if (vwConfigure.Connect(ip))
                    {
                        string error = string.Empty;
                        if (vwConfigure.SetConfiguration(xmlData, out error))
                        {
                            retVal = true;
                        }
                        else
                        {
                            // On rejection, the XML that was sent is saved to the temp folder
                            // under the IP and Unix time, and the translator's error code and
                            // message are thrown.
                            VWError configError = vwConfigure.GetLastError();
                            string path = Path.GetTempPath();
                            string fileName = string.Format("Push_{0}_{1}.xml", ip.Replace(".", "_"), Converters.ConvertToUnixTime(DateTime.Now).ToString());
                            File.WriteAllText(Path.Combine(path, fileName), xmlData);
                            throw new Exception(string.Format("XML Translator: {0} {1}", configError.Code, configError.Message));
                        }
                    }
                }
                finally
                {
                    vwConfigure.Disconnect();
                }
            }

            return retVal;
        }

        /// <summary>
        /// Extension that returns true only when the string is non-empty, parses as XML and
        /// validates against the embedded VOS schema. Any exception along the way returns false.
        /// </summary>
        public static bool IsValidConfiguration(this string config)
        {
            if (string.IsNullOrEmpty(config))
            {
                return false;
            }

            try
            {
                // Check XSD validation
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading does not fetch external entities or DTDs.
                doc.XmlResolver = null;
                doc.LoadXml(config);

                // validate against our VOS XSD file to make sure we have the correct file
                var schema = XmlSchema.Read(XmlReader.Create(new StringReader(Resources.VosConfigSchema)), null);
                //remove any namespace
                schema.TargetNamespace = null;

                // With ValidationType.Schema and no ValidationEventHandler, the first schema error
                // throws XmlSchemaValidationException, which the catch turns into false.
                var xmlSettings = new XmlReaderSettings();
                xmlSettings.Schemas.Add(schema);
                xmlSettings.ValidationType = ValidationType.Schema;
                // The schema's target namespace was cleared above, so elements without a namespace
                // validate against it.
                var xmlReader = XmlReader.Create(new StringReader(doc.InnerXml), xmlSettings);

                // Check if input is a valid VOS config then validate
                while (xmlReader.Read()) ;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes the (PAL) and (NTSC) markers that GetCameraDisplayInfo appends, and trims the
        /// result.
        /// </summary>
        public static string DisplayNameToVoslName(string displayName)
        {
            displayName = displayName.Replace("(PAL)", string.Empty).Replace("(NTSC)", string.Empty).Trim();
            return displayName;
        }

        public static string CreateSourceNameFromCamera(Camera camera)
        {
            // The name uses the one-based camera number padded to three digits, so camera 3
            // becomes IPCAM_004.
            return string.Format("IPCAM_{0}", (camera.Number + 1).ToString("D3"));
        }

        /// <summary>
        /// Picks the display model and type strings for a camera from its model enum, its type enum
        /// and the PAL flag.
        /// </summary>
        public static void GetCameraDisplayInfo(VisioWaveConfigurationVideoInputGeneralIpCameraType type, VisioWaveConfigurationVideoInputGeneralIpCameraModel model, bool isPal, out string displayModel, out string displayType)
        {
            string productDis = "UVE-101/DC105E";
            string ipDeviceTypeDis = "Ultraview Encoder";
            string ipTypeDis = "Ultraview IP";
            string palDis = "(PAL)";
            string ntscDis = "(NTSC)";
            displayModel = string.Empty;
            displayType = string.Empty;

            // DC105E uses a fixed product label with (PAL) or (NTSC) and the encoder type text.
            switch (model)
            {
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.DC105E:
                    if (isPal)
                    {
                        displayModel = string.Format("{0} {1}", productDis, palDis);
                    }
                    else
                    {
                        displayModel = string.Format("{0} {1}", productDis, ntscDis);
                    }
                    displayType = ipDeviceTypeDis;
                    break;
                // Legend uses its enum name attribute with (PAL) or (NTSC), and its type comes
                // from the type enum.
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.Legend:
                    if (isPal)
                    {
                        displayModel = string.Format("{0} {1}", ConfigUtilities.GetNameAttributeFromEnum(model), palDis);
                    }
                    else
                    {
                        displayModel = string.Format("{0} {1}", ConfigUtilities.GetNameAttributeFromEnum(model), ntscDis);
                    }
                    displayType = ConfigUtilities.GetNameAttributeFromEnum(type);
                    break;
                // These eight models map to their catalog names through
                // GetCameraModelFromVosModel, with the fixed IP type text.
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.UVDWIPSVC:
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.UVDWIPSVCP:
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.UVDIPSVC:
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.UVDIPSVCP:
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.UVCIPSVC:
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.UVCIPSVCP:
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.UVCWIPSVC:
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.UVCWIPSVCP:
                    string vosModel = ConfigUtilities.GetNameAttributeFromEnum(model);
                    displayModel = GetCameraModelFromVosModel(vosModel);
                    displayType = ipTypeDis;
                    break;
                // PSIA models add (PAL) only when isPal is set; the trim removes the space left
                // when it is not.
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.PSIA4CIF:
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.PSIAVGA:
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.PSIAMP:
                    displayType = ConfigUtilities.GetNameAttributeFromEnum(type);
                    displayModel = string.Format("{0} {1}", ConfigUtilities.GetNameAttributeFromEnum(model), isPal ? palDis : string.Empty);
                    displayModel = displayModel.Trim();
                    break;
                // Any other model uses the name attributes of both enums with no video-standard
                // marker.
                default:
                    displayType = ConfigUtilities.GetNameAttributeFromEnum(type);
                    displayModel = ConfigUtilities.GetNameAttributeFromEnum(model);
                    break;
            }
        }

        /// <summary>
        /// This method converts the VisioWaveConfigurationVideoInputGeneralIpCameraModel to a VisioWaveConfigurationDeviceGeneralModel
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static VisioWaveConfigurationDeviceGeneralModel GetVosModelFromIpCameraModel(VisioWaveConfigurationVideoInputGeneralIpCameraModel model)
        {
            // Maps each of the eight matching models to its device-model value. Every other model,
            // including Legend and the PSIA models, falls back to DC105E.
            switch (model)
            {
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.UVCIPSVC:
                    return VisioWaveConfigurationDeviceGeneralModel.UVCIPSVC;
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.UVCIPSVCP:
                    return VisioWaveConfigurationDeviceGeneralModel.UVCIPSVCP;
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.UVCWIPSVC:
                    return VisioWaveConfigurationDeviceGeneralModel.UVCWIPSVC;
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.UVCWIPSVCP:
                    return VisioWaveConfigurationDeviceGeneralModel.UVCWIPSVCP;
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.UVDIPSVC:
                    return VisioWaveConfigurationDeviceGeneralModel.UVDIPSVC;
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.UVDIPSVCP:
                    return VisioWaveConfigurationDeviceGeneralModel.UVDIPSVCP;
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.UVDWIPSVC:
                    return VisioWaveConfigurationDeviceGeneralModel.UVDWIPSVC;
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.UVDWIPSVCP:
                    return VisioWaveConfigurationDeviceGeneralModel.UVDWIPSVCP;
                case VisioWaveConfigurationVideoInputGeneralIpCameraModel.DC105E:
                default:
                    return VisioWaveConfigurationDeviceGeneralModel.DC105E;
            }
        }

        /// <summary>
        /// Converts the User Friendly camera model to the corresponding VisioWave model
        /// </summary>
        /// <param name="cameraModel">User Friendly Camera Model</param>
        /// <returns>VisioWave Model</returns>
        public static string GetVosModelFromCameraModel(string cameraModel)
        {
            // The inverse of GetCameraModelFromVosModel. A name missing from the table is returned
            // unchanged.
            string result = cameraModel;
            switch (cameraModel)
            {
                case "UVD-IP-XP3DNR":
                    result = "UVD-W-IPSVC";
                    break;
                case "UVD-IP-XP3DNR-P":
                    result = "UVD-W-IPSVC-P";
                    break;
                case "UVD-IP-EVRDNR":
                    result = "UVD-IPSVC";
                    break;
                case "UVD-IP-EVRDNR-P":
                    result = "UVD-IPSVC-P";
                    break;
                case "UVC-IP-EVRDN-HR":
                    result = "UVC-IPSVC";
                    break;
                case "UVC-IP-EVRDN-HR-P":
                    result = "UVC-IPSVC-P";
                    break;
                case "UVC-IP-XP3DN-HR":
                    result = "UVC-W-IPSVC";
                    break;
                case "UVC-IP-XP3DN-HR-P":
                    result = "UVC-W-IPSVC-P";
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Converts the VisioWave model to the corresponding User Friendly camera model
        /// </summary>
        /// <param name="vosModel">VisioWave Model</param>
        /// <returns>User Friendly Camera Model</returns>
        public static string GetCameraModelFromVosModel(string vosModel)
        {
            // The inverse of GetVosModelFromCameraModel. An unknown name passes through unchanged.
            string result = vosModel;
            switch (vosModel)
            {                
                case "UVD-W-IPSVC":
                    result = "UVD-IP-XP3DNR";
                    break;
                case "UVD-W-IPSVC-P":
                    result = "UVD-IP-XP3DNR-P";
                    break;
                case "UVD-IPSVC":
                    result = "UVD-IP-EVRDNR";
                    break;
                case "UVD-IPSVC-P":
                    result = "UVD-IP-EVRDNR-P";
                    break;
                case "UVC-IPSVC":
                    result = "UVC-IP-EVRDN-HR";
                    break;
                case "UVC-IPSVC-P":
                    result = "UVC-IP-EVRDN-HR-P";
                    break;
                case "UVC-W-IPSVC":
                    result = "UVC-IP-XP3DN-HR";
                    break;
                case "UVC-W-IPSVC-P":
                    result = "UVC-IP-XP3DN-HR-P";
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Extension that checks the model for any of three prefixes; RebootCamera skips cameras
        /// that match. A null model throws NullReferenceException.
        /// </summary>
        public static bool IsDiscovery105(this string model)
        {
            if (model.StartsWith("UVE-101") || model.StartsWith("UVD-IP") || model.StartsWith("UVC-IP"))
            {
                return true;
            }

            return false;
        }


        public static string GetApplicationDataFolder()
        {
            string applicationDataFolder = string.Empty;
            // The assembly that holds Tvn40Driver supplies the company and product attributes.
            Assembly assembly = Assembly.GetAssembly(typeof(Tvn40Driver));
            if (assembly != null)
            {
                var attribute = Attribute.GetCustomAttribute(assembly, typeof(AssemblyCompanyAttribute)) as AssemblyCompanyAttribute;
                var productAssembly = Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute)) as AssemblyProductAttribute;

                applicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                // The path is the machine-wide application data folder, then the company, then the
                // product.
                applicationDataFolder = Path.Combine(Path.Combine(applicationDataFolder, attribute.Company), productAssembly.Product);
            }

            return applicationDataFolder;
        }

        /// <summary>
        /// Reads every recorded source from the storage service and builds one metadata entry per
        /// base camera. Each entry holds the newest title, the ROI, the live stream and the time
        /// zone, with the stream variants attached to the base entry. Only sources named in the
        /// configuration's video input list are used.
        /// </summary>
        public static List<Tvn40Driver.Tvn40CameraMetadata> GetCameraMetadataFromDevice(Device device, VisioWaveConfiguration vosConfig)
        {
            // The storage-access service listens on a fixed port and tunnels through the device's
            // port.
            var storage = new VWStorageAccessCtrlClass();
            storage.Server = device.Address;
            storage.Port = 11001;
            storage.TunnelPort = device.Port;
            storage.Blocking = 1;

            List<VisioWaveConfigurationVideoInput> cameraList = new List<VisioWaveConfigurationVideoInput>();
            if (vosConfig.VideoInputList != null)
            {
                cameraList.AddRange(vosConfig.VideoInputList);
            }

            List<Tvn40Driver.Tvn40CameraMetadata> retVal = new List<Tvn40Driver.Tvn40CameraMetadata>();

            try
            {
                // One retry is made when the first Connect does not return 2; only a final -1 is
                // treated as failure.
                int ret = storage.Connect();
                if (ret != 2)
                {
                    ret = storage.Connect();
                }
                // check the return value
                if (ret == -1)
                {
                    throw new Exception("Unable to connect.");
                }

                // The query id is reused by GetNext until it returns an empty record; a zero id
                // skips the loop.
                int metadataQueryId = storage.SourcesQuery();
                int tempCamIndex = -1;

                // The id never changes inside the loop, so the loop ends only through the
                // empty-record break.
                while (metadataQueryId != 0)
                {
                    string getNextMetadataLog = storage.GetNext(metadataQueryId);
                    if (string.IsNullOrEmpty(getNextMetadataLog))
                    {                        
                        break;
                    }

                    // A new source is built for every record, but only those listed in the
                    // configuration are kept.
                    Tvn40Driver.Tvn40Source source = new Tvn40Driver.Tvn40Source();
                    source.SourceName = storage.ExtractString("SourceName", getNextMetadataLog);

                    // Only process the ones that we know of
                    if (cameraList.Find(input => input.General.Name.Equals(source.SourceName)) != null)
                    {
                        // A source can hold recordings at several frame rates; each rate has its
                        // own metadata log, read below.
                        string[] fpsArr = storage.ExtractString("Fps", getNextMetadataLog).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        DateTime latestSetTime = DateTime.MinValue;
                        string latestROI = string.Empty;
                        string latestTimeZone = string.Empty;
                        int latestLiveStream = 0;

                        foreach (string fps in fpsArr)
                        {
                            // Only the first entry of each frame-rate log is read.
                            int metadataLogID = storage.MetaDataLogQuery(source.SourceName, int.Parse(fps));
                            string metadataLogEntry = storage.GetNext(metadataLogID);

                            string cameraTitle = storage.ExtractString("CameraTitle", metadataLogEntry);
                            string setTime = storage.ExtractString("SetTime", metadataLogEntry);
                            string roi = storage.ExtractString("ROI", metadataLogEntry);
                            string liveStream = storage.ExtractString("LiveStream", metadataLogEntry);
                            string timeZone = storage.ExtractString("TimeZone", metadataLogEntry);
                            // Time zone, ROI and live stream keep the value from the last frame
                            // rate that has one.
                            if (!string.IsNullOrEmpty(timeZone))
                            {
                                latestTimeZone = timeZone;
                            }
                            if (!string.IsNullOrEmpty(roi))
                            {
                                latestROI = roi;
                            }
                            if (!string.IsNullOrEmpty(liveStream))
                            {
                                latestLiveStream = int.Parse(liveStream);
                            }

                            // The first title found is kept until an entry with a later SetTime
                            // replaces it. SetMetaData writes that SetTime each time it saves a
                            // value.
                            if (!string.IsNullOrEmpty(cameraTitle))
                            {
                                // Take the cameratitle with the most recent settime
                                if (string.IsNullOrEmpty(source.CameraTitle))
                                {
                                    source.CameraTitle = cameraTitle;
                                }
                                if (!string.IsNullOrEmpty(setTime))
                                {
                                    DateTime setTimeDateTime = Tvn40DriverUtilities.FromUtcTime(setTime);
                                    if (setTimeDateTime > latestSetTime)
                                    {
                                        source.CameraTitle = cameraTitle;
                                        latestSetTime = setTimeDateTime;
                                    }
                                }
                            }
                            else
                            {
                                // Without any title, a placeholder is built from the zero-based
                                // camera number, for example "Camera 3" for IPCAM_004.
                                if (string.IsNullOrEmpty(source.CameraTitle))
                                {
                                    source.CameraTitle = string.Format("Camera {0}", Tvn40DriverUtilities.GetCameraNumberFromSourceName(source.SourceName));
                                }
                            }
                            // A non-numeric frame-rate token throws FormatException from
                            // int.Parse.
                            source.SourceFps.Add(int.Parse(fps));
                        }
                        // Suffixes attach the variant to the most recently added base entry, so
                        // the storage service must list a base source before its variants.
                        // -ALT-SLAVE-1 is tested before -SLAVE-1 because it also ends in -SLAVE-1.
                        // The -SLAVE-2 and -SLAVE-3 forms also mark the entry as Discovery.
                        if (source.SourceName.EndsWith("-SLAVE-3"))
                        {
                            retVal[tempCamIndex].AlternateLow = source;
                            retVal[tempCamIndex].IsDiscovery = true;
                        }
                        else if (source.SourceName.EndsWith("-ALT-SLAVE-1"))
                        {
                            retVal[tempCamIndex].AlternateLow = source;
                        }
                        else if (source.SourceName.EndsWith("-SLAVE-2"))
                        {
                            retVal[tempCamIndex].Alternate = source;
                            retVal[tempCamIndex].IsDiscovery = true;
                        }
                        else if (source.SourceName.EndsWith("-ALT"))
                        {
                            retVal[tempCamIndex].Alternate = source;
                        }
                        else if (source.SourceName.EndsWith("-SLAVE-1"))
                        {
                            retVal[tempCamIndex].PrimaryLow = source;
                        }
                        else
                        {
                            // A name with none of the suffixes starts a new entry. The local
                            // zone's display name is used when no time zone was recorded.
                            Tvn40Driver.Tvn40CameraMetadata metadata = new Tvn40Driver.Tvn40CameraMetadata();
                            metadata.TimeZone = latestTimeZone;
                            if (string.IsNullOrEmpty(latestTimeZone))
                            {
                                metadata.TimeZone = TimeZoneInfo.Local.DisplayName;
                            }
                            metadata.Roi = latestROI;
                            metadata.LiveStream = latestLiveStream;
                            metadata.Primary = source;
                            retVal.Add(metadata);

                            tempCamIndex = retVal.Count - 1;
                        }
                    }
                }
            }
            finally
            {
                storage.Disconnect();
            }

            return retVal;
        }

        /// <summary>
        /// Writes one key=value pair, with a SetTime stamp, to all six stream variants of a camera
        /// for one frame rate. Every write uses the same fixed interval strings.
        /// </summary>
        private static void SetMetaData(Tvn40Driver.CameraData cd, string keyName, string keyValue, VWStorageAccessCtrl storage, string fpsString)
        {
            // One stamp is shared by all six writes, so every variant carries the same SetTime for
            // this value.
            string cameraTitleSetTime = Tvn40DriverUtilities.ToStringUtc(DateTime.Now);
            // primary stream
            storage.SetMetaData(cd.SourceName, int.Parse(fpsString), "01/01/2010 00:00:00.00UTC", "01/01/2010 00:00:01.00UTC", string.Format("{0}=\"{1}\",SetTime=\"{2}\"", keyName, keyValue, cameraTitleSetTime));
            // primary stream (dual)
            storage.SetMetaData(cd.SourceName + "-ALT", int.Parse(fpsString), "01/01/2010 00:00:00.00UTC", "01/01/2010 00:00:01.00UTC", string.Format("{0}=\"{1}\",SetTime=\"{2}\"", keyName, keyValue, cameraTitleSetTime));
            // low bandwidth alt stream
            storage.SetMetaData(cd.SourceName + "-ALT-SLAVE-1", int.Parse(fpsString), "01/01/2010 00:00:00.00UTC", "01/01/2010 00:00:01.00UTC", string.Format("{0}=\"{1}\",SetTime=\"{2}\"", keyName, keyValue, cameraTitleSetTime));
            // low banwidth main stream
            storage.SetMetaData(cd.SourceName + "-SLAVE-1", int.Parse(fpsString), "01/01/2010 00:00:00.00UTC", "01/01/2010 00:00:01.00UTC", string.Format("{0}=\"{1}\",SetTime=\"{2}\"", keyName, keyValue, cameraTitleSetTime));

            // secondary stream stream (only seondary)
            storage.SetMetaData(cd.SourceName + "-SLAVE-2", int.Parse(fpsString), "01/01/2010 00:00:00.00UTC", "01/01/2010 00:00:01.00UTC", string.Format("{0}=\"{1}\",SetTime=\"{2}\"", keyName, keyValue, cameraTitleSetTime));

            // low banwidth alt secondary stream
            storage.SetMetaData(cd.SourceName + "-SLAVE-3", int.Parse(fpsString), "01/01/2010 00:00:00.00UTC", "01/01/2010 00:00:01.00UTC", string.Format("{0}=\"{1}\",SetTime=\"{2}\"", keyName, keyValue, cameraTitleSetTime));
        }

        /// <summary>
        /// Writes title, live stream, ROI and time zone into the storage database for every
        /// recorded source that belongs to a known camera. Nothing happens when the configuration
        /// has no video inputs or the connection is not in state 2.
        /// </summary>
        public static void SaveCameraMetadataToDevice(Device device, VisioWaveConfiguration vwConfig, Dictionary<Camera, Tvn40Driver.CameraData> cameraData)
        {
            if (vwConfig.VideoInputList == null)
            {
                return;
            }

            // The 15-second timeout applies to every blocking storage call that follows.
            VWStorageAccessCtrl storage = new VWStorageAccessCtrlClass();
            storage.Server = device.Address;
            storage.Port = 11001;
            storage.TunnelPort = device.Port;
            storage.Blocking = 1;
            storage.TimeOut = 15000;

            try
            {
                storage.Connect();
                // Returning from inside the try still runs the finally block, so Disconnect is
                // called here too.
                if (storage.Status != 2)
                {
                    return;
                }
                int metadataQueryId = storage.SourcesQuery();
                string metadataLog = string.Empty;

                // The loop ends when GetNext returns an empty record.
                while (metadataQueryId > 0)
                {
                    metadataLog = storage.GetNext(metadataQueryId);
                    if (string.IsNullOrEmpty(metadataLog))
                    {
                        break;
                    }

                    var logSourceName = storage.ExtractString("SourceName", metadataLog);

                    foreach (Tvn40Driver.CameraData cd in cameraData.Values)
                    {
                        // Prefix matching means each stream variant of a camera matches too, and
                        // every match rewrites all six variants through SetMetaData.
                        if (logSourceName.StartsWith(cd.SourceName))
                        {
                            string fpsString = storage.ExtractString("Fps", metadataLog);
                            if (string.IsNullOrEmpty(fpsString))
                            {
                                continue;
                            }

                            // Splitting without RemoveEmptyEntries passes empty tokens to
                            // SetMetaData, where int.Parse throws.
                            foreach (string fps in fpsString.Split(','))
                            {
                                SetMetaData(cd, "CameraTitle", cd.Camera.Title, storage, fps);
                                SetMetaData(cd, "LiveStream", cd.DefaultLiveStream.ToString(), storage, fps);
                                SetMetaData(cd, "ROI", cd.RoiString, storage, fps);
                                SetMetaData(cd, "TimeZone", cd.TimeZone, storage, fps);
                            }

                            // Only the first camera whose name prefixes the source is updated.
                            break;
                        }
                    }
                }
            }
            finally
            {
                storage.Disconnect();
            }           
        }

        /// <summary>
        /// Both lookups ignore case. Returns null when either the manufacturer or the model is not
        /// found.
        /// </summary>
        public static CameraModelInfo GetCameraModelInfo(string manufacturer, string model, List<CameraManufacturerInfo> ipCameraListing)
        {
            // The manufacturer value is compared through ToString, so an enum value matches its
            // member name.
            CameraManufacturerInfo manufacturerInfo = ipCameraListing.Find(m => m.Manufacturer.ToString().Equals(manufacturer, StringComparison.OrdinalIgnoreCase));
            if (manufacturerInfo != null)
            {
                return manufacturerInfo.CameraModels.Find(t => t.Name.Equals(model, StringComparison.OrdinalIgnoreCase));
            }
            return null;
        }

        /// <summary>
        /// Erases all recorded intervals, and the VIDEO_EQUIPMENT* and *-OPTO-* alarms in them, for
        /// every source whose name starts with the camera's source name. It does nothing when the
        /// source name is empty.
        /// </summary>
        public static void PurgeStorage(Tvn40Driver.CameraData cd)
        {
            if (string.IsNullOrEmpty(cd.SourceName))
            {
                return;
            }

            VWStorageAccessCtrl storage = new VWStorageAccessCtrlClass();
            storage.Server = cd.Camera.Device.Address;
            storage.Port = 11001;
            storage.TunnelPort = cd.Camera.Device.Port;
            storage.Blocking = 1;
            // An infinite timeout lets long erase runs block without limit.
            storage.TimeOut = Timeout.Infinite;
            int metadataQueryId = -1;

            try
            {
                storage.Connect();
                metadataQueryId = storage.SourcesQuery();
                string metadataLog = string.Empty;

                do
                {
                    metadataLog = storage.GetNext(metadataQueryId);
                    if (string.IsNullOrEmpty(metadataLog))
                    {
                        break;
                    }

                    string sourceName = storage.ExtractString
("SourceName", metadataLog);
                    // The prefix test covers the base source and all its suffixed variants.
                    if (sourceName.StartsWith(cd.SourceName))
                    {
                        string[] fps = storage.ExtractString("Fps", metadataLog).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string fpsVal in fps)
                        {
                            // Each frame rate is queried separately, and every entry returned is
                            // one recorded interval to erase.
                            int databaseQueryID = storage.DatabaseQuery(String.Format("SourceName=\"{0}\",Fps=\"{1}\"", sourceName, fpsVal));
                            string databaseEntry = string.Empty;
                            do
                            {
                                databaseEntry = storage.GetNext(databaseQueryID);
                                if (string.IsNullOrEmpty(databaseEntry))
                                {
                                    break;
                                }

                                string startDate = storage.ExtractString("StartDate", databaseEntry);
                                string endDate = storage.ExtractString("EndDate", databaseEntry);
                                // The interval is erased, then both alarm patterns are removed
                                // over the same start and end dates.
                                storage.Erase(sourceName, int.Parse(fpsVal), startDate, endDate);
                                storage.RemoveAlarmByInterval(sourceName, int.Parse(fpsVal), "VIDEO_EQUIPMENT*", startDate, endDate);
                                storage.RemoveAlarmByInterval(sourceName, int.Parse(fpsVal), "*-OPTO-*", startDate, endDate);

                            } while (!string.IsNullOrEmpty(databaseEntry));


                            // Each inner query is released once its entries are exhausted; the
                            // outer query is released in the finally block.
                            storage.ReleaseQuery(databaseQueryID);
                        }
                    }

                } while (!string.IsNullOrEmpty(metadataLog));
            }
            finally
            {
                // Only a positive id is released, so a failure before SourcesQuery releases
                // nothing.
                if (metadataQueryId > 0)
                {
                    storage.ReleaseQuery(metadataQueryId);
                }
                storage.Disconnect();
            }
        }

        /// <summary>
        /// Removes the two alarm patterns from every alarm span of the sources that start with the
        /// camera's source name, without erasing any recordings.
        /// </summary>
        public static void PurgeAlarm(Tvn40Driver.CameraData cd)
        {
            VWStorageAccessCtrl storage = new VWStorageAccessCtrlClass();
            storage.Server = cd.Camera.Device.Address;
            storage.Port = 11001;
            storage.TunnelPort = cd.Camera.Device.Port;
            storage.Blocking = 1;
            storage.TimeOut = Timeout.Infinite;
            int metadataQueryId = -1;

            try
            {
                storage.Connect();
                metadataQueryId = storage.SourcesQuery();
                string metadataLog = string.Empty;

                while (metadataQueryId > 0)
                {
                    metadataLog = storage.GetNext(metadataQueryId);
                    if (string.IsNullOrEmpty(metadataLog))
                    {
                        break;
                    }

                    string sourceName = storage.ExtractString
("SourceName", metadataLog);
                    // There is no empty-name guard here, and an empty string is a prefix of every
                    // name, so an empty SourceName selects every source.
                    if (sourceName.StartsWith(cd.SourceName))
                    {
                        string[] fps = storage.ExtractString("Fps", metadataLog).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string fpsVal in fps)
                        {
                            // Alarm spans come from the alarm log, not from the recording database
                            // used by PurgeStorage.
                            int alarmQueryID = storage.AlarmLogQuery(sourceName, int.Parse(fpsVal));
                            string alarmEntry = string.Empty;

                            do
                            {
                                alarmEntry = storage.GetNext(alarmQueryID);
                                if (string.IsNullOrEmpty(alarmEntry))
                                {
                                    break;
                                }

                                // Span dates bound the removal, so only alarms inside each logged
                                // span are cleared.
                                string startDate = storage.ExtractString("SpanStartDate", alarmEntry);
                                string endDate = storage.ExtractString("SpanEndDate", alarmEntry);
                                storage.RemoveAlarmByInterval(sourceName, int.Parse(fpsVal), "VIDEO_EQUIPMENT*", startDate, endDate);
                                storage.RemoveAlarmByInterval(sourceName, int.Parse(fpsVal), "*-OPTO-*", startDate, endDate);

                            } while (!string.IsNullOrEmpty(alarmEntry));

                            storage.ReleaseQuery(alarmQueryID);
                        }
                    }

                }
            }
            finally
            {
                if (metadataQueryId > 0)
                {
                    storage.ReleaseQuery(metadataQueryId);
                }

                storage.Disconnect();
            }
        }

        /// <summary>
        /// Erases every recorded interval of every source on the device, at every frame rate;
        /// alarms are left in place.
        /// </summary>
        public static void PurgeAllStorages(Device device)
        {
            VWStorageAccessCtrl storage = new VWStorageAccessCtrlClass();
            storage.Server = device.Address;
            storage.Port = 11001;
            storage.TunnelPort = device.Port;
            storage.Blocking = 1;
            storage.TimeOut = Timeout.Infinite;
            int metadataQueryId = -1;

            try
            {
                storage.Connect();
                metadataQueryId = storage.SourcesQuery();
                string metadataLog = string.Empty;

                while (metadataQueryId > 0)
                {
                    metadataLog = storage.GetNext(metadataQueryId);
                    if (string.IsNullOrEmpty(metadataLog))
                    {
                        break;
                    }

                    string sourceName = storage.ExtractString
("SourceName", metadataLog);
                    // RemoveEmptyEntries drops blank tokens, so a trailing comma in the Fps list
                    // does not reach int.Parse.
                    string[] fpsArr = storage.ExtractString("Fps", metadataLog).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string fps in fpsArr)
                    {
                        int databaseQueryID = storage.DatabaseQuery(String.Format("SourceName=\"{0}\",Fps=\"{1}\"", sourceName, fps));
                        string databaseEntry = string.Empty;

                        do
                        {
                            databaseEntry = storage.GetNext(databaseQueryID);
                            if (string.IsNullOrEmpty(databaseEntry))
                            {
                                break;
                            }

                            string startDate = storage.ExtractString("StartDate", databaseEntry);
                            string endDate = storage.ExtractString("EndDate", databaseEntry);
                            storage.Erase(sourceName, int.Parse(fps), startDate, endDate);

                        } while (!string.IsNullOrEmpty(databaseEntry));

                        storage.ReleaseQuery(databaseQueryID);
                    }

                }
            }
            finally
            {
                if (metadataQueryId > 0)
                {
                    storage.ReleaseQuery(metadataQueryId);
                }
                storage.Disconnect();
            }
        }

        /// <summary>
        /// Removes both alarm patterns from every alarm span of every source on the device, without
        /// erasing recordings.
        /// </summary>
        public static void PurgeAllAlarms(Device device)
        {
            VWStorageAccessCtrl storage = new VWStorageAccessCtrlClass();
            storage.Server = device.Address;
            storage.Port = 11001;
            storage.TunnelPort = device.Port;
            storage.Blocking = 1;
            storage.TimeOut = Timeout.Infinite;
            int metadataQueryId = -1;

            try
            {
                storage.Connect();
                metadataQueryId = storage.SourcesQuery();
                string metadataLog = string.Empty;

                while (metadataQueryId > 0)
                {
                    metadataLog = storage.GetNext(metadataQueryId);
                    if (string.IsNullOrEmpty(metadataLog))
                    {
                        break;
                    }

                    string sourceName = storage.ExtractString
("SourceName", metadataLog);
                    string[] fpsArr = storage.ExtractString("Fps", metadataLog).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string fps in fpsArr)
                    {
                        int alarmQueryID = storage.AlarmLogQuery(sourceName, int.Parse(fps));
                        string alarmEntry = string.Empty;

                        do
                        {
                            alarmEntry = storage.GetNext(alarmQueryID);
                            if (string.IsNullOrEmpty(alarmEntry))
                            {
                                break;
                            }

                            string startDate = storage.ExtractString("SpanStartDate", alarmEntry);
                            string endDate = storage.ExtractString("SpanEndDate", alarmEntry);
                            storage.RemoveAlarmByInterval(sourceName, int.Parse(fps), "VIDEO_EQUIPMENT*", startDate, endDate);
                            storage.RemoveAlarmByInterval(sourceName, int.Parse(fps), "*-OPTO-*", startDate, endDate);

                        } while (!string.IsNullOrEmpty(alarmEntry));

                        storage.ReleaseQuery(alarmQueryID);
                    }
                }
            }
            finally
            {
                if (metadataQueryId > 0)
                {
                    storage.ReleaseQuery(metadataQueryId);
                }

                storage.Disconnect();
            }
        }

        /// <summary>
        /// Removes configuration parts the driver does not manage before a read is used or a push
        /// is sent: SNMP settings always, and the analytics section of a primary stream under three
        /// conditions. A configuration without a Device section is left untouched.
        /// </summary>
        public static void RemoveUnusedConfigValues(VisioWaveConfiguration vwConfig)
        {
            if (vwConfig.Device == null)
            {
                return;
            }

            vwConfig.Device.Network.SnmpSettings = null;

            if (vwConfig.VideoInputList != null)
            {
                foreach (VisioWaveConfigurationVideoInput vi in vwConfig.VideoInputList)
                {
                    if (vi.PrimaryStream != null)
                    {
                        // Each of the three tests sets the same field to null, so any one of them
                        // removes analytics: a DC105E device, activity detection turned off, or a
                        // VOS version starting with 4.2.
                        if (vwConfig.Device.General.Model == VisioWaveConfigurationDeviceGeneralModel.DC105E)
                        {
                            vi.PrimaryStream.VideoAnalytics = null;
                        }

                        if (!vi.General.EnableActivityDetection)
                        {
                            vi.PrimaryStream.VideoAnalytics = null;
                        }

                        if (vwConfig.Device.General.VOSVersion.StartsWith("4.2"))
                        {
                            vi.PrimaryStream.VideoAnalytics = null;
                        }
                    }
                }
            }
        }

        public static void EnsureMaxDiskSpaceAllocation(string ipAddress, int port, VisioWaveConfiguration vwConfig)
        {
            // Only DC105E devices are changed; for them it connects to the device to read disk
            // sizes.
            if (vwConfig.Device.General.Model == VisioWaveConfigurationDeviceGeneralModel.DC105E)
            {
                // The clamped value from GetMaxStorageCapacity replaces the configured size as
                // text, formatted with the current culture.
                double totalStorageMax = Tvn40DriverUtilities.GetMaxStorageCapacity(ipAddress, port, vwConfig);
                vwConfig.Device.DiskSpace.Size = totalStorageMax.ToString();
            }            
        }

        public static bool IsDateTimeEqualIgnorMiliseconds(this DateTime dateTime1, DateTime dateTime2)
        {
            // The absolute difference in seconds is truncated to an int, so any gap under one
            // second counts as equal. For example, a gap of 0.9 s gives true, 1.2 s gives false,
            // and times 0.2 s apart that straddle a second boundary give true.
            return ((int)Math.Abs(dateTime2.Subtract(dateTime1).TotalSeconds) == 0);
        }

        public static double GetStoragePercentage(VisioWaveConfiguration vwConfig)
        {
            double storagePercentage = 0.0d;

            if (vwConfig.VideoInputList == null || vwConfig.VideoInputList.Length == 0)
            {
                return storagePercentage;
            }

            // Adds the Percentage of every continuous and every event recording across all video
            // inputs; a missing recording block adds nothing.
            foreach (VisioWaveConfigurationVideoInput vi in vwConfig.VideoInputList)
            {
                if (vi.Recording != null)
                {
                    // Loop through the continuous recording
                    if (vi.Recording.ContinuousRecording != null)
                    {
                        foreach (VisioWaveConfigurationVideoInputRecordingContinuousRecording cr in vi.Recording.ContinuousRecording)
                        {
                            storagePercentage += cr.Percentage;
                        }
                    }
                    // Loop through the event recording
                    if (vi.Recording.EventRecording != null)
                    {
                        foreach (VisioWaveConfigurationVideoInputRecordingEventRecording er in vi.Recording.EventRecording)
                        {
                            storagePercentage += er.Percentage;
                        }
                    }
                }
            }

            return storagePercentage;
        }

        /// <summary>
        /// Requests a soft reboot through the equipment manager. Every exception is swallowed, so
        /// the caller cannot tell whether it worked.
        /// </summary>
        public static void RebootDevice(string ipAddress, int port)
        {
            VWVideoEquipmentManagerCtrlClass equipmentManager = new VWVideoEquipmentManagerCtrlClass();
            equipmentManager.Server = ipAddress;
            equipmentManager.Port = 4001;
            equipmentManager.TunnelPort = port;
            equipmentManager.Blocking = 1;
            equipmentManager.TimeOut = 10000;

            try
            {
                equipmentManager.Connect();
                equipmentManager.SoftReboot();
            }
            catch
            {
                // The finally block still runs after this return.
                return;
            }
            finally
            {
                // Disconnects only from state 2, the state that counts as connected elsewhere in
                // this class.
                if (equipmentManager.Status == 2)
                {
                    equipmentManager.Disconnect();
                }
            }
        }

        /// <summary>
        /// Restarts an IP camera by posting a form to its web admin; the form path depends on the
        /// device's VOS version. Cameras whose model has one of the IsDiscovery105 prefixes are
        /// skipped, and every exception is swallowed.
        /// </summary>
        public static void RebootCamera(Camera camera, VisioWaveConfiguration dc105Config)
        {
            try
            {
                if (IsDiscovery105(camera.Model))
                {
                    return;
                }
                string url = string.Empty;
                // Versions starting with 4.2 use one restart path, all other versions the second.
                if (dc105Config.Device.General.VOSVersion.StartsWith("4.2"))
                {
                    url = String.Format("http://{0}/admin/restart.php", camera.Address);
                }
                else
                {
                    url = String.Format("http://{0}/restart/restart", camera.Address);
                }

                // No proxy and a 5-second timeout keep the call local and short.
                WebRequest wr = WebRequest.Create(url);
                wr.Method = "POST";
                wr.Credentials = new NetworkCredential(camera.UserName, camera.Password);
                wr.Proxy = null;
                wr.Timeout = 5000;

                string doRestartParam = "DO_RESTART=OK";

                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(doRestartParam);
                wr.ContentType = "application/x-www-form-urlencoded";
                wr.ContentLength = bytes.Length;

                Stream stream = wr.GetRequestStream();
                stream.Write(bytes, 0, bytes.Length);
                stream.Close();

                // The response is read to the end and discarded so the POST completes.
                WebResponse wres = wr.GetResponse();

                Stream resStream = wres.GetResponseStream();
                StreamReader sr = new StreamReader(resStream);
                sr.ReadToEnd();
                sr.Close();
                resStream.Close();
                wres.Close();

            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns false for a non-OK response or for a WebException with status UnknownError,
        /// ConnectFailure or Timeout. Any other WebException, such as an HTTP error status, returns
        /// true because the host answered.
        /// </summary>
        public static bool HttpPing(string ipAddress, string username, string password)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(string.Format("http://{0}", ipAddress));
            // Uses the system proxy, unlike RebootCamera.
            httpWebRequest.Proxy = WebRequest.GetSystemWebProxy();
            httpWebRequest.PreAuthenticate = true;
            httpWebRequest.Credentials = new NetworkCredential(username, password);
            httpWebRequest.Timeout = 15000;
            HttpWebResponse response = null;

            try
            {
                response = (HttpWebResponse)httpWebRequest.GetResponse();
                // HttpWebRequest throws for error statuses, so this test only catches other
                // success or redirect codes the request did not follow.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    return false;
                }
            }
            catch (WebException webEx)
            {
                // Only the three listed statuses mean no answer; every other status falls through
                // to the true below.
                switch (webEx.Status)
                {
                    case WebExceptionStatus.UnknownError:
                    case WebExceptionStatus.ConnectFailure:
                    case WebExceptionStatus.Timeout:
                        return false;
                }
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the same control as GetEquipmentManager without connecting it, so the caller must
        /// connect and disconnect.
        /// </summary>
        public static VWVideoEquipmentManagerCtrlClass CreateEquipmentManager(string ip, int port)
        {
            return new VWVideoEquipmentManagerCtrlClass
            {
                Server = ip,
                Port = 4001,
                TunnelPort = port,
                Blocking = 1,
                TimeOut = 10000
            };
        }

        /// <summary>
        /// Extension that appends the stream suffix that GetCameraMetadataFromDevice parses. For
        /// example, with IPCAM_002 an alternate low-bandwidth stream becomes IPCAM_002-SLAVE-3 on a
        /// DC105 and IPCAM_002-ALT-SLAVE-1 otherwise.
        /// </summary>
        public static string GetRecordingSourceName(this string baseSourceName, bool isLowBandwith, bool isAlternateStream, bool isDC105)
        {
            System.Text.StringBuilder retVal = new System.Text.StringBuilder();
            retVal.Append(baseSourceName);
            // DC105 alternate streams use SLAVE-2 and SLAVE-3, and other devices use ALT and
            // ALT-SLAVE-1. Both add SLAVE-1 for a low-bandwidth primary, and a full-bandwidth
            // primary keeps the base name.
            if (isDC105)
            {
                if (isAlternateStream)
                {
                    if (isLowBandwith)
                    {
                        retVal.Append("-SLAVE-3");
                    }
                    else
                    {
                        retVal.Append("-SLAVE-2");
                    }
                }
                else
                {
                    if (isLowBandwith)
                    {
                        retVal.Append("-SLAVE-1");
                    }
                }
            }
            else
            {
                if (isAlternateStream)
                {
                    if (isLowBandwith)
                    {
                        retVal.Append("-ALT-SLAVE-1");
                    }
                    else
                    {
                        retVal.Append("-ALT");
                    }
                }
                else
                {
                    if (isLowBandwith)
                    {
                        retVal.Append("-SLAVE-1");
                    }
                }
            }

            return retVal.ToString();
        }
    }
}
