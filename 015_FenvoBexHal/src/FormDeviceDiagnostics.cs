/*
 * Shows one device's diagnostics snapshot as a grouped two-column list of localized property names
 * and values. Assigning Diagnostics runs Populate, which clears the list items, writes the
 * timestamp, then builds the Network, System, System Health, video-loss, Disk Information and
 * Recording groups row by row through the AddProperty overloads. The Get* helpers turn raw
 * snapshot fields (time spans, disk and fan lists, temperatures, capacities, paths) into display
 * strings; a null or empty result makes the string overload skip that row. Device has to be
 * assigned before Diagnostics, because Populate reads Device.Capabilities through GetVideoFormat.
 * The Close button is both the accept and the cancel button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Read-only view: nothing here writes back to the device or the snapshot; every change of
    /// displayed data goes through the two public properties.
    /// </summary>
    public class FormDeviceDiagnostics : Form
    {
		/// <summary>
		/// Backing field for Device; only read by GetVideoFormat and written by the Device setter.
		/// </summary>
		private Device _device;
        /// <summary>
        /// Backing field for Diagnostics; Populate reads it both directly and through the property.
        /// </summary>
        private DeviceDiagnostics _diagnostics;

		public Device Device
		{
			get { return _device; }
			// Besides storing the value, keeps the header label in step: the device's Title, or
			// "<unknown>" when null.
			set
			{
				_device = value;
				if (_device == null) {
					labelDeviceValue.Text = "<unknown>";
				} else {
					labelDeviceValue.Text = _device.Title;
				}
			}
		}

        public DeviceDiagnostics Diagnostics
        {
            get { return _diagnostics; }
            // Every assignment rebuilds the list immediately, so setting the same snapshot twice
            // repopulates it twice.
            set
            {
                _diagnostics = value;
                Populate();                
            }
        }

        /// <summary>
        /// Designer setup must run before localization, since LocalizeControls writes to labels and
        /// the button that InitializeComponent creates.
        /// </summary>
        public FormDeviceDiagnostics()
        {
            InitializeComponent();
			LocalizeControls();
        }

        /// <summary>
        /// Replaces the designer's fixed captions with texts looked up by TextId; the column
        /// headers keep their designer text because the list shows no header row.
        /// </summary>
        private void LocalizeControls()
        {
            this.Text = CoordinatorText.GetText(TextId.FormDeviceDiagnostics_Title);
            labelDevice.Text = CoordinatorText.GetText(TextId.FormDeviceDiagnostics_labelDevice);
            labelTimestamp.Text = CoordinatorText.GetText(TextId.FormDeviceDiagnostics_labelTimestamp);
            buttonClose.Text = CoordinatorText.GetText(TextId.CommonButtonClose);
        }

        /// <summary>
        /// Builds the whole list from the current snapshot; a GetRecordingStatus exception or a
        /// null Disks, Fans or Device here propagates out to whoever assigned Diagnostics.
        /// </summary>
        private void Populate()
        {
            // Only the items are cleared; with a null snapshot the list stays empty and the
            // timestamp label keeps whatever text it had.
            listView.Items.Clear();
            if (Diagnostics == null) {
                return;
            }

            // Short date and short time follow the current culture, joined by one space.
            this.labelTimestampValue.Text = string.Format("{0} {1}",
                Diagnostics.Timestamp.ToShortDateString(),
                Diagnostics.Timestamp.ToShortTimeString());

            // Network
            ListViewGroup group = AddGroup(CoordinatorText.GetText(TextId.Diagnostics_CategoryNetwork));
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_HostName),            Diagnostics.HostName);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_IpV4Address),         Diagnostics.IpAddress);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_IpV6Address),         Diagnostics.IpAddressV6);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_SubnetMaskV4),        Diagnostics.SubnetMask);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_SubnetMaskV6),        Diagnostics.SubnetMaskV6);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_GatewayV4),           Diagnostics.Gateway);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_GatewayV6),           Diagnostics.GatewayV6);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_MacAddressV4),        Diagnostics.MacAddress);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_MacAddressV6),        Diagnostics.MacAddressV6);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_NicName),             Diagnostics.NicName);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_NicType),             Diagnostics.NicType);

            // System
            group = AddGroup(CoordinatorText.GetText(TextId.Diagnostics_CategorySystem));
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_EquipmentName),               Diagnostics.EquipmentName);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_ModelName),                   Diagnostics.ModelName);
            // A serial number of exactly "0" is shown as the localized "none" text instead of the
            // digit.
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_SerialNumber),                (Diagnostics.SerialNumber != "0" ? Diagnostics.SerialNumber : CoordinatorText.GetText(TextId.CommonTextNone)));
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_EquipmentHardwareRevision),   Diagnostics.EquipmentHardwareRevision);
            // Version text with an optional build date appended, e.g. a version plus " build " and
            // the short date of FirmwareDateTime.
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_FirmwareVersion),             GetFirmwareVersionAndBuild());
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_DeviceDateTime),              Diagnostics.DeviceDateTime.ToString());
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_FirmwareBuildTime),           Diagnostics.EquipmentBuildDateTime);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_EquipmentMemorySize),         Diagnostics.EquipmentMemorySize);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_CpuCount),                    Diagnostics.CpuCount);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_PowerSupplyCount),            Diagnostics.PowerSupplyCount);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_LiveConnectionLimit),         Diagnostics.NumberOfConnectionsLiveLimit);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_PlaybackConnectionLimit),     Diagnostics.NumberOfConnectionsPlaybackLimit);

            // System Health
            group = AddGroup(CoordinatorText.GetText(TextId.Diagnostics_CategorySystemHealth));
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_SystemHealthOverall),     Diagnostics.SystemHealthOverall);
			AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_SystemTemperature),       GetSystemTemperature());
            // Anything other than Online, not only an explicit offline state, is shown with the
            // offline text.
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_RecorderStatus),          Diagnostics.ConnectedStatus == ConnectionStatus.Online ? CoordinatorText.GetText(TextId.Diagnostics_StatusConnected) : CoordinatorText.GetText(TextId.Diagnostics_StatusOffline));
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_PowerOnDuration),         GetPowerOnDuration());
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_FanStatus),               GetFanStatuses());
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_CurrentAlarmMap),         Diagnostics.CamerasInAlarm);
            // GetNoOfConnections maps a missing count to 0, and the int? overload drops
            // non-positive values, so no row appears in that case.
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_NumberOfConnections),     GetNoOfConnections());
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_Voltages),                Diagnostics.Voltages);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_ActiveAlarms),            Diagnostics.ActiveAlarms);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_ActiveAccelerometerEvents), Diagnostics.ActiveAccelerometerEvents);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_AccelerometerStatus),     Diagnostics.AccelerometerStatus);
            // Video Loss
            string[] videoLoss = GetCamerasInVideoLoss().Split(',');
            // The comma list is split so each camera entry gets its own row with an empty name
            // column in a separate group; e.g. "1,3" gives rows "1" and "3", and an empty string
            // gives a single empty entry that AddProperty drops.
            if (videoLoss.Length > 0) {
                group = AddGroup(CoordinatorText.GetText(TextId.Diagnostics_CurrentVideoLossMap));
                foreach (string t in videoLoss) {
                    AddProperty(group, string.Empty, t);
                }
            } else {
                AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_CurrentVideoLossMap), GetCamerasInVideoLoss());
            }

            // Disk Information
            group = AddGroup(CoordinatorText.GetText(TextId.Diagnostics_CategoryDiskInfo));
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_DiskCapacity),                    GetDiskTotalSize());
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_LogicalDiskCount),                Diagnostics.LogicalDiskCount);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_LogicalDiskVolumeNames),          Diagnostics.LogicalDiskVolumeNames);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_LogicalDiskDeviceNames),          Diagnostics.LogicalDiskDeviceNames);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_LogicalDiskNumbers),              Diagnostics.LogicalDiskNumbers);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_LogicalDiskSerialNumbers),        Diagnostics.LogicalDiskSerialNumbers);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_LogicalDiskSizes),                Diagnostics.LogicalDiskSizes);
            // Physical disks
            List<DeviceDiagnostics.Disk> disks = Diagnostics.Disks.FindAll(
                delegate(DeviceDiagnostics.Disk d) { return d.CapacityTb > 0; });
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_PhysicalDiskCount),              disks.Count.ToString());
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_PhysicalDiskSerialNumbers),      Diagnostics.LogicalDiskSerialNumbers);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_PhysicalDiskPartitions),         Diagnostics.PhysicalDiskPartitions);
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_PhysicalDiskModelNames),         GetDiskModelNames());
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_PhysicalDiskHealths),            GetDiskHealths());
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_DiskTemperaturesCelsius),        GetDiskTemperaturesC());
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_DiskTemperaturesFahrenheit),     GetDiskTemperaturesF());
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_SDCard),                         Diagnostics.SDStatus);

            // Recording
            group                           = AddGroup(CoordinatorText.GetText(TextId.Diagnostics_CategoryRecording));
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_RecordingStatus),                GetRecordingStatus(Diagnostics.RecordingStatus));
            // A start time in 1970, the Unix epoch year, is handled like a missing one; the else
            // branch then passes empty strings, which the string overload drops, so no time rows
            // are shown at all.
            if (_diagnostics.RecordingStartTime.HasValue && _diagnostics.RecordingStartTime.Value.Year != 1970) {
                AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_RecordingTimeLeft),          GetRecordingTimeLeft());
                AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_RecordingDuration),          GetRecordingDuration());
                AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_RecordingStartTime),         Diagnostics.RecordingStartTime.ToString());
                AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_RecordingEndTime),           Diagnostics.RecordingEndTime.ToString());
            } else {
                AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_RecordingTimeLeft),          string.Empty);
                AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_RecordingDuration),          string.Empty);
                AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_RecordingStartTime),         string.Empty);
                AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_RecordingEndTime),           string.Empty);
            }
            // GetVideoFormat returns null for NVR devices, which removes this row.
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_RecordingVideoFormat),           GetVideoFormat());
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_RecordingLocation),              GetRecordingFullPath());
            // Capacities are stored in TB; GetDiskCapacityFormatted switches to GB below 1 TB and
            // returns null for a missing value, dropping the row.
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_RecordingCapacityLeft),          GetDiskCapacityFormatted(Diagnostics.RecordingCapacityLeftTb));
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_RecordingCapacityProtected),     GetDiskCapacityFormatted(Diagnostics.RecordingCapacityProtectedTb));
            AddProperty(group, CoordinatorText.GetText(TextId.Diagnostics_RecordingRetensionPeriod),       Diagnostics.RecordingRetentionPeriod.ToString());

            // Only the Recording group is checked; it is removed when every one of its rows was
            // filtered out.
            if (group.Items.Count == 0) {
                RemoveGroup(group);
            }

            // Column widths are recomputed after all rows exist, first from the content and then
            // from the header size.
            this.listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            this.listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            this.listView.LabelWrap = true;
        }

        /// <summary>
        /// Formats only the TimeSpan components, so 26 hours 5 minutes gives "1 Days 2 Hours 5
        /// Minutes 0 Seconds"; a missing value returns empty, which drops the row. The unit words
        /// are fixed and not localized.
        /// </summary>
        private string GetRecordingTimeLeft()
        {
            if (!Diagnostics.RecordingTimeLeft.HasValue) {
                return string.Empty;
            }
            int days = Diagnostics.RecordingTimeLeft.Value.Days;
            int hours = Diagnostics.RecordingTimeLeft.Value.Hours;
            int minutes = Diagnostics.RecordingTimeLeft.Value.Minutes;
            int seconds = Diagnostics.RecordingTimeLeft.Value.Seconds;

            return string.Format("{0} Days {1} Hours {2} Minutes {3} Seconds", days, hours, minutes, seconds);
        }

        /// <summary>
        /// Same formatting as GetRecordingTimeLeft; a missing duration returns empty, so no row is
        /// shown.
        /// </summary>
        private string GetPowerOnDuration()
        {
            if (!Diagnostics.PowerOnDuration.HasValue) {
                return string.Empty;
            }
            int days = Diagnostics.PowerOnDuration.Value.Days;
            int hours = Diagnostics.PowerOnDuration.Value.Hours;
            int minutes = Diagnostics.PowerOnDuration.Value.Minutes;
            int seconds = Diagnostics.PowerOnDuration.Value.Seconds;

            return string.Format("{0} Days {1} Hours {2} Minutes {3} Seconds", days, hours, minutes, seconds);
        }

        /// <summary>
        /// Unlike the two helpers above, a missing duration yields the localized "none" text, so
        /// the row is still shown.
        /// </summary>
        private string GetRecordingDuration()
        {
            if (!Diagnostics.RecordingDuration.HasValue) {
                return CoordinatorText.GetText(TextId.CommonTextNone);
            }
            int days = Diagnostics.RecordingDuration.Value.Days;
            int hours = Diagnostics.RecordingDuration.Value.Hours;
            int minutes = Diagnostics.RecordingDuration.Value.Minutes;
            int seconds = Diagnostics.RecordingDuration.Value.Seconds;

            return string.Format("{0} Days {1} Hours {2} Minutes {3} Seconds", days, hours, minutes, seconds);
        }

        /// <summary>
        /// Values below 1 are multiplied by 1024 and shown in GB: 0.5 gives "512.0 GB", 1.25 gives
        /// "1.25 TB", 0 gives "0.0 GB". The "0.0#" format always shows one decimal and at most two.
        /// A null input returns null.
        /// </summary>
        private string GetDiskCapacityFormatted(float? value)
        {
            if (!value.HasValue) {
                return null;
            }
            if (value < 1f) {
                return string.Format("{0:0.0#} GB", value * 1024f);
            } else {
                return string.Format("{0:0.0#} TB", value);
            }
        }

        /// <summary>
        /// Missing becomes 0 so the int? overload of AddProperty is chosen and then skips the row.
        /// </summary>
        private int GetNoOfConnections()
        {
            return Diagnostics.NumberOfConnections.HasValue ? Diagnostics.NumberOfConnections.Value : 0;
        }

        /// <summary>
        /// Groups are appended in call order, which fixes their order in the list.
        /// </summary>
        private ListViewGroup AddGroup(string name)
        {
            ListViewGroup group = new ListViewGroup(name);
            listView.Groups.Add(group);
            return group;
        }

        private void RemoveGroup(ListViewGroup group)
        {
            listView.Groups.Remove(group);
        }

        /// <summary>
        /// A bool always produces a row; there is no missing state, and false shows the localized
        /// "No".
        /// </summary>
        private void AddProperty(ListViewGroup group, string name, bool value)
        {
            ListViewItem item = new ListViewItem(name, group);
            string valueAsString = value ? CoordinatorText.GetText(TextId.CommonResponseYes) : CoordinatorText.GetText(TextId.CommonResponseNo);
            item.SubItems.Add(valueAsString);
            this.listView.Items.Add(item);
        }

        /// <summary>
        /// Null or empty values add nothing, which is how helpers returning null or string.Empty
        /// hide a row.
        /// </summary>
        private void AddProperty(ListViewGroup group, string name, string value)
        {
            if (string.IsNullOrEmpty(value)) {
                return;
            }
            ListViewItem item = new ListViewItem(name, group);
            item.SubItems.Add(value);
            this.listView.Items.Add(item);
        }

        /// <summary>
        /// Null, zero and negative values are all skipped; a kept value uses "#,0", e.g. 12345
        /// becomes "12,345" with the current culture's group separator.
        /// </summary>
        private void AddProperty(ListViewGroup group, string name, int? value)
        {
            if (!value.HasValue) {
                return;
            } else if (value.Value <= 0) {
                return;
            }
            ListViewItem item = new ListViewItem(name, group);
            string valueAsString = value.HasValue ? value.Value.ToString("#,0") : "";
            item.SubItems.Add(valueAsString);
            this.listView.Items.Add(item);
        }

        /// <summary>
        /// An empty firmware version hides the row even when a build date exists; only the date
        /// part of FirmwareDateTime is used.
        /// </summary>
        private string GetFirmwareVersionAndBuild()
        {
            if (string.IsNullOrEmpty(Diagnostics.FirmwareVersion)) {
                return string.Empty;
            }
            string value = Diagnostics.FirmwareVersion;
            if (Diagnostics.FirmwareDateTime.HasValue) {
                value += string.Format(" build {0}", Diagnostics.FirmwareDateTime.Value.Date.ToShortDateString());
            }
            return value;
        }

        /// <summary>
        /// Celsius is shown as stored and Fahrenheit through CtoF, e.g. 40 gives "40 C   (104 F)";
        /// null removes the row.
        /// </summary>
        private string GetSystemTemperature()
        {
            if (!Diagnostics.SystemTemperatureC.HasValue) {
                return null;
            }
			return string.Format("{0} C   ({1} F)",
				Diagnostics.SystemTemperatureC,
				CtoF(Diagnostics.SystemTemperatureC.Value));
        }

        /// <summary>
        /// An empty disk list with a null or zero RecordingCapacityTb returns null; otherwise the
        /// disk capacities are summed (0.5 and 1.0 give "1.5 TB"), falling back to
        /// RecordingCapacityTb only when there are no disks.
        /// </summary>
        private string GetDiskTotalSize()
        {
            if (Diagnostics.Disks.Count == 0) {
                if (Diagnostics.RecordingCapacityTb == 0f || !Diagnostics.RecordingCapacityTb.HasValue) {
                    return null;
                }
            }
            if (Diagnostics.Disks.Count != 0) {
                float totalTb = 0;
                foreach (DeviceDiagnostics.Disk disk in Diagnostics.Disks) {
                    totalTb += disk.CapacityTb;
                }
                return GetDiskCapacityFormatted(totalTb);
            }
            return GetDiskCapacityFormatted(Diagnostics.RecordingCapacityTb);
        }

        /// <summary>
        /// One display text per disk in list order, comma-joined; Trim(',') removes the trailing
        /// separator, and also commas at either end of the whole string.
        /// </summary>
        private string GetDiskHealths()
        {
            if (Diagnostics.Disks.Count == 0) {
                return null;
            }
            string temp = string.Empty;
            foreach (DeviceDiagnostics.Disk disk in Diagnostics.Disks) {
                temp += DiskStatusConverter.GetDisplayText(disk.Health) + ",";
            }
            return temp.Trim(',');
        }

        /// <summary>
        /// Disks with no temperature are skipped entirely and 0 is shown as "N/A"; e.g. 40, 0 and
        /// no value give "40,N/A". If no disk has a value the result is empty and the row
        /// disappears.
        /// </summary>
        private string GetDiskTemperaturesC()
        {
            if (Diagnostics.Disks.Count == 0) {
                return null;
            }
            string temp = string.Empty;
            foreach (DeviceDiagnostics.Disk disk in Diagnostics.Disks) {
                if (disk.TemperatureC.HasValue) {
                    if (disk.TemperatureC.Value == 0) {
                        temp += "N/A,";
                    } else {
                        temp += disk.TemperatureC.ToString()  + ",";
                    }
                }
            }
            return temp.Trim(',');
        }

        /// <summary>
        /// Same rules as the Celsius list, but non-zero values go through CtoF; 40 becomes 104. A
        /// stored 0 still shows "N/A" rather than 32.
        /// </summary>
        private string GetDiskTemperaturesF()
        {
            if (Diagnostics.Disks.Count == 0) {
                return null;
            }
            string temp = string.Empty;
            foreach (DeviceDiagnostics.Disk disk in Diagnostics.Disks) {
                if (disk.TemperatureC.HasValue) {
                    if (disk.TemperatureC.Value == 0) {
                        temp += "N/A,";
                    } else {
                        temp += CtoF(disk.TemperatureC.Value).ToString() + ",";
                    }
                }
            }
            return temp.Trim(',');
        }

        /// <summary>
        /// Computed in double and truncated toward zero by the cast: 37 gives 98.6, shown as 98; -1
        /// gives 30.2, shown as 30.
        /// </summary>
        private int CtoF(int celsius)
        {
            return (int)((((double)celsius)*9d)/5d+32d);
        }

        /// <summary>
        /// Turns a null list into empty so the Split in Populate never sees null.
        /// </summary>
        private string GetCamerasInVideoLoss()
        {
            if (string.IsNullOrEmpty(Diagnostics.CamerasInVideoLoss)) {
                return string.Empty;
            }
            return Diagnostics.CamerasInVideoLoss;
        }

        /// <summary>
        /// Comma-joins each fan's Status text in list order; no fans gives an empty string and no
        /// row.
        /// </summary>
        private string GetFanStatuses()
        {
            if (Diagnostics.Fans.Count == 0) {
                return string.Empty;
            }
            string temp = string.Empty;
            foreach (DeviceDiagnostics.Fan fan in Diagnostics.Fans) {
                temp += fan.Status + ",";
            }
            return temp.Trim(',');
        }

        /// <summary>
        /// Comma-joins the disk names in list order; an empty list returns empty, so the row is
        /// dropped.
        /// </summary>
        private string GetDiskModelNames()
        {
            if (Diagnostics.Disks.Count == 0) {
                return string.Empty;
            }
            string temp = string.Empty;
            foreach (DeviceDiagnostics.Disk disk in Diagnostics.Disks) {
                temp += disk.Name + ",";
            }
            return temp.Trim(',');
        }

        /// <summary>
        /// Each number is written with a leading comma and the first comma is then trimmed, so
        /// {1,2,3} gives "1,2,3"; null or empty input gives an empty string.
        /// </summary>
        private string GetString(int[] values)
        {
            if (values == null || values.Length == 0) {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            foreach (int i in values) {
                sb.AppendFormat(",{0}", i);
            }
            return sb.ToString().TrimStart(",".ToCharArray());
        }

        /// <summary>
        /// Requires Device to be set; the enum name is upper-cased for display.
        /// </summary>
        private string GetVideoFormat()
        {
            // Return null if NVR since it doesn't make sense
            if (this.Device.Capabilities.IsNvr) {
                return null;
            }
            return Diagnostics.VideoFormat.ToString().ToUpper();
        }

        /// <summary>
        /// Joins each directory's FullName with ", " in list order; a null or empty list returns
        /// null, hiding the row.
        /// </summary>
        private string GetRecordingFullPath()
        {
            if (Diagnostics.RecordingFilePaths == null || Diagnostics.RecordingFilePaths.Count == 0) {
                return null;
            }

            string paths = string.Empty;
            foreach (System.IO.DirectoryInfo di in Diagnostics.RecordingFilePaths) {
                if (paths != string.Empty) {
                    paths += ", ";
                }
                paths += di.FullName;
            }
            return paths.TrimEnd(new char[] { ',', ' ' });
        }

        /// <summary>
        /// Only the three known states are mapped; any other value throws NotSupportedException,
        /// which aborts Populate.
        /// </summary>
        private string GetRecordingStatus(RecordingStatus status)
        {
            switch (status) {
                case RecordingStatus.Recording:
                    return CoordinatorText.GetText(TextId.Diagnostics_StatusRecording);
                case RecordingStatus.NotRecording:
                    return CoordinatorText.GetText(TextId.Diagnostics_StatusNotRecording);
                case RecordingStatus.DiskFull:
                    return CoordinatorText.GetText(TextId.Diagnostics_StatusDiskFull);
                default:
                    throw new NotSupportedException();
            }
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the components registered with it, such as
            // imageList1.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelDeviceValue = new System.Windows.Forms.Label();
            this.labelDevice = new System.Windows.Forms.Label();
            this.labelTimestampValue = new System.Windows.Forms.Label();
            this.labelTimestamp = new System.Windows.Forms.Label();
            this.panelMiddle = new System.Windows.Forms.Panel();
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeaderProperty = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderValue = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.panelBottom.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 532);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(441, 41);
            this.panelBottom.TabIndex = 0;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(354, 9);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.SystemColors.Control;
            this.panelTop.Controls.Add(this.labelDeviceValue);
            this.panelTop.Controls.Add(this.labelDevice);
            this.panelTop.Controls.Add(this.labelTimestampValue);
            this.panelTop.Controls.Add(this.labelTimestamp);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(441, 32);
            this.panelTop.TabIndex = 2;
            // 
            // labelDeviceValue
            // 
            this.labelDeviceValue.AutoEllipsis = true;
            this.labelDeviceValue.Location = new System.Drawing.Point(73, 8);
            this.labelDeviceValue.Name = "labelDeviceValue";
            this.labelDeviceValue.Size = new System.Drawing.Size(121, 13);
            this.labelDeviceValue.TabIndex = 3;
            this.labelDeviceValue.Text = "<unknown>";
            // 
            // labelDevice
            // 
            this.labelDevice.AutoEllipsis = true;
            this.labelDevice.Location = new System.Drawing.Point(8, 8);
            this.labelDevice.Name = "labelDevice";
            this.labelDevice.Size = new System.Drawing.Size(66, 13);
            this.labelDevice.TabIndex = 2;
            this.labelDevice.Text = "Device:";
            // 
            // labelTimestampValue
            // 
            this.labelTimestampValue.AutoEllipsis = true;
            this.labelTimestampValue.Location = new System.Drawing.Point(287, 8);
            this.labelTimestampValue.Name = "labelTimestampValue";
            this.labelTimestampValue.Size = new System.Drawing.Size(135, 13);
            this.labelTimestampValue.TabIndex = 1;
            this.labelTimestampValue.Text = "<unknown>";
            // 
            // labelTimestamp
            // 
            this.labelTimestamp.AutoEllipsis = true;
            this.labelTimestamp.Location = new System.Drawing.Point(200, 8);
            this.labelTimestamp.Name = "labelTimestamp";
            this.labelTimestamp.Size = new System.Drawing.Size(88, 13);
            this.labelTimestamp.TabIndex = 0;
            this.labelTimestamp.Text = "Timestamp:";
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.listView);
            this.panelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMiddle.Location = new System.Drawing.Point(0, 32);
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.Size = new System.Drawing.Size(441, 500);
            this.panelMiddle.TabIndex = 4;
            // 
            // listView
            // 
            this.listView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderProperty,
            this.columnHeaderValue});
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView.Location = new System.Drawing.Point(0, 0);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(441, 500);
            this.listView.SmallImageList = this.imageList1;
            this.listView.TabIndex = 1;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderProperty
            // 
            this.columnHeaderProperty.Text = "Property";
            this.columnHeaderProperty.Width = 168;
            // 
            // columnHeaderValue
            // 
            this.columnHeaderValue.Text = "Value";
            this.columnHeaderValue.Width = 255;
            // 
            // FormDeviceDiagnostics
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(441, 573);
            this.Controls.Add(this.panelMiddle);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelBottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDeviceDiagnostics";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Recorder Diagnostics";
            this.panelBottom.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelMiddle.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Owns designer components created with a container, such as imageList1; Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label labelDeviceValue;
        private System.Windows.Forms.Label labelDevice;
        private System.Windows.Forms.Label labelTimestampValue;
        private System.Windows.Forms.Label labelTimestamp;
        private System.Windows.Forms.Panel panelMiddle;
        /// <summary>
        /// Details view without a header row; column 0 is the property name and the first sub-item
        /// is the value.
        /// </summary>
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader columnHeaderProperty;
        private System.Windows.Forms.ColumnHeader columnHeaderValue;
    }
}
