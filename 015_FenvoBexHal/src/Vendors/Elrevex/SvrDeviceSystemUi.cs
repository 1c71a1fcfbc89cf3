/*
 * Shows a recorder's system settings, capacity figures and recording statistics read from an
 * SvrDriver, and writes two edited client limits back into the driver's configuration. The
 * constructor localizes captions and fills every section once. LoadData fills three independent
 * sections from _driver.Configuration and _driver.Statistics, and shows zero texts when statistics
 * are absent. When the control becomes visible without statistics, a short one-shot timer defers a
 * blocking statistics fetch and then reloads. The host must call SaveData to copy the spinner
 * values into the settings, and a group hidden by default fetches an XML document from the driver
 * and saves it to a user-chosen file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrDeviceSystemUi : UserControl
    {
        /// <summary>
        /// Every load reads this driver's Configuration and Statistics, and SaveData writes into
        /// the same Configuration object, so edits land directly in what the driver holds.
        /// </summary>
        private SvrDriver _driver;

        /// <summary>
        /// _driver is set first because LoadData dereferences it, and InitializeComponent must
        /// create the controls before LocalizeControls sets captions and LoadData replaces the
        /// designer's placeholder values.
        /// </summary>
        public SvrDeviceSystemUi(SvrDriver driver)
        {
            _driver = driver;
            InitializeComponent();
            LocalizeControls();
            LoadData();
        }

        /// <summary>
        /// Applies the appropriate language strings to the controls.
        /// </summary>
        private void LocalizeControls()
        {
            // Only caption labels are localized here; the unit suffixes "MB", "TB", "GB", "%" and
            // "Mbps" added by the loaders stay fixed English text.
            groupBoxSystemInformation.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationSystemSystemInformation);
            labelFirmware.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationSystemFirmware);
            labelVolumes.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationSystemVolumes);
            labelStorageFolder.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationSystemStorageFolder);
            labelFileSize.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationSystemFileSize);
            labelLeaveFreeSpace.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationSystemLeaveFreeSpace);
            labelLocation.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationSystemLocationGroup);
            labelLiveClients.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationSystemLiveClientLimit);
            labelRecorderClient.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationSystemRecorderClientLimit);

            groupBoxCapacityInformation.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationSystemCapacityInformation);
            labelTotalStorageCapacity.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationSystemTotalStorageCapacity);
            labelStorageCapacityProtected.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationSystemStorageCapacityProtected);
            labelEmpty.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationSystemStorageCapacityEmpty);
            labelDiskRead.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationSystemDiskReadTime);
            labelDiskWriteTime.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationSystemDiskWriteTime);
            labelDiskBusyTime.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationSystemDiskBusyTime);
            labelProcessorTime.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationSystemProcessorTime);

            groupBoxStorageStatistics.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationSystemStorageStatistics);
            labelRecordingRate.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationSystemRecordingRate);
            labelCapacity.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationSystemCapacityInDays);

            labelStorageStatisticsOverall.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForOverall);
            labelStorageStatisticsLastMinute.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForLastMinute);
            labelStorageStatisticsLastHour.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForLastHour);
            labelStorageStatisticsLastDay.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForLastDay);
            labelEstimated.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForEstimated);
        }

        /// <summary>
        /// Each loader overwrites only its own labels, so calling this again refreshes the view;
        /// the system section is left untouched when Settings is null.
        /// </summary>
        private void LoadData()
        {
            LoadSystemInformation();
            LoadCapacityInformation();
            LoadStorageStatistics();
        }

        private void LoadSystemInformation()
        {
            // With no settings the designer's "<value>" placeholders and the spinners' zero values
            // stay on screen.
            if (_driver.Configuration.Recorder.Settings == null)
            {
                return;
            }

            labelFirmwareData.Text = _driver.Configuration.Recorder.FirmwareVersion;

            labelVolumesData.Text = _driver.Configuration.Recorder.Settings.Storage.Volumes;
            labelStorageFolderData.Text = _driver.Configuration.Recorder.Settings.Storage.Folder;
            // The size string is not parsed: "512" shows as "512 MB", and null or empty shows as
            // "0 MB".
            labelFileSizeData.Text = (String.IsNullOrEmpty(_driver.Configuration.Recorder.Settings.Storage.FileSizeMB)) ? "0 MB" : _driver.Configuration.Recorder.Settings.Storage.FileSizeMB + " MB";
            labelFreeSpaceData.Text = (_driver.Configuration.Recorder.Settings.Storage.LeaveFreeSpaceMB == null) ? "0 MB" : _driver.Configuration.Recorder.Settings.Storage.LeaveFreeSpaceMB.Value + " MB";
            // GetDrives returns null when the group or its Loc list is missing, which leaves this
            // label empty.
            labelLocationData.Text = GetDrives(_driver.Configuration.Recorder.Settings.Storage.LocationGroup);           
            // int.Parse throws on non-numeric text, and the spinner rejects values outside its
            // designer range of 0 to 5000, so a bad limit stops the load at this point.
            numericDropDownLiveClients.Value = (_driver.Configuration.Recorder.Settings.LiveClientsLimit != null) ? int.Parse(_driver.Configuration.Recorder.Settings.LiveClientsLimit.Value) : 0;
            numericDropDownRecorderClients.Value = _driver.Configuration.Recorder.Settings.RecordedClientsLimitPerDevice != null ? int.Parse(_driver.Configuration.Recorder.Settings.RecordedClientsLimitPerDevice.Value) : 0;
        }

        private void LoadCapacityInformation()
        {
            // Without statistics every figure shows zero; the total uses "0 TB" even though real
            // values may be shown in GB.
            if (_driver.Statistics == null)
            {
                labelTotalStorageData.Text = "0 TB";
                labelProtectedData.Text = "0 %";
                labelEmptyData.Text = "0 %";
                labelDiskReadData.Text = "0 %";
                labelDiskWriteData.Text = "0 %";
                labelDiskBusyData.Text = "0 %";
                labelProcessorTimeData.Text = "0 %";
                return;
            }

            // Sizes over 100000 show "Unknown", over 1024 are shown in TB, otherwise in GB. For
            // example 7834 becomes 7834/1024 = 7.65 and prints "7.7 TB", while 500 prints "500.0
            // GB"; 0.5 prints ".5 GB" because the integer part of "#,#.0" uses only #.
            double storageSize = Converters.DoubleParse(_driver.Statistics.RecCapTotalGb);
            if( storageSize > 100000)
                labelTotalStorageData.Text = "Unknown";
            else if(storageSize > 1024)
                labelTotalStorageData.Text = String.Format("{0:#,#.0} TB",storageSize/1024);                
            else
                labelTotalStorageData.Text = String.Format("{0:#,#.0} GB", storageSize);

            // Unparsable percentages show "0%"; note there is no space before % here, unlike the
            // "0 %" texts shown when statistics are missing.
            labelProtectedData.Text = GetTruncatedDecimalValue(_driver.Statistics.RecCapLocked)+"%";
            labelEmptyData.Text = GetTruncatedDecimalValue(_driver.Statistics.RecCapEmpty)+"%";
            labelDiskReadData.Text = GetTruncatedDecimalValue(_driver.Statistics.DiskReadTime)+"%";
            labelDiskWriteData.Text = GetTruncatedDecimalValue(_driver.Statistics.DiskWriteTime) + "%";
            labelDiskBusyData.Text = GetTruncatedDecimalValue(_driver.Statistics.DiskBusyTime) + "%";
            labelProcessorTimeData.Text = GetTruncatedDecimalValue(_driver.Statistics.ProcessorTime) + "%";
        }

        private void LoadStorageStatistics()
        {
            // Fetched once with a leading space, so a value of "12.3" becomes "12.3 days" in the
            // English text.
            string days = " " + CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelDays);
            
            if (_driver.Statistics == null)
            {
                labelOverallRateValue.Text = "0 Mbps";
                labelLastDayRateValue.Text = "0 Mbps";
                labelLastHourRateValue.Text = "0 Mbps";
                labelLastMinuteRateValue.Text = "0 Mbps";
                labelEstimatedRateValue.Text = "0 Mbps";

                labelOverallCapValue.Text = "0" + days;
                labelLastDayCapValue.Text = "0" + days;
                labelLastHourCapValue.Text = "0" + days;
                labelLastMinuteCapValue.Text = "0" + days;
                labelEstimatedCapValue.Text = "0" + days;
                return;
            }

            // Rates and day counts share the same parsing and one-decimal rounding, so each label
            // shows at most one decimal place.
            labelOverallRateValue.Text = GetTruncatedDecimalValue(_driver.Statistics.OverallRecRateMbps) + " Mbps";
            labelLastDayRateValue.Text = GetTruncatedDecimalValue(_driver.Statistics.LastDayRecRateMbps) + " Mbps";
            labelLastHourRateValue.Text = GetTruncatedDecimalValue(_driver.Statistics.LastHourRecRateMbps) + " Mbps";
            labelLastMinuteRateValue.Text = GetTruncatedDecimalValue(_driver.Statistics.LastMinuteRecRateMbps) + " Mbps";
            labelEstimatedRateValue.Text = GetTruncatedDecimalValue(_driver.Statistics.EstimatedRecRateMbps) + " Mbps";

            labelOverallCapValue.Text = GetTruncatedDecimalValue(_driver.Statistics.OverallCapDays) + days;
            labelLastDayCapValue.Text = GetTruncatedDecimalValue(_driver.Statistics.LastDayCapDays) + days;
            labelLastHourCapValue.Text = GetTruncatedDecimalValue(_driver.Statistics.LastHourCapDays) + days;
            labelLastMinuteCapValue.Text = GetTruncatedDecimalValue(_driver.Statistics.LastMinuteCapDays) + days;
            labelEstimatedCapValue.Text = GetTruncatedDecimalValue(_driver.Statistics.EstimatedCapDays) + days;
        }

        private void SvrDeviceConfigurationSystemUi_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible == false)
            {
                return;
            }

            // If statistics are not retrieved from the server yet, it may take a little while to retrieve
            // them.  When this happens, we need to show the retrieving data label and to delay getting it for
            // a fraction of a second.
            // Otherwise as the user stops and releases the mouse on the tab, the page will repaint with the
            // message still showing and there won't be a way to clear it.
            if (_driver.Statistics == null)
            {
                // The designer sets the interval to 10 ms; returning now lets this visibility
                // change finish and the page paint before the fetch starts in the tick.
                timerLoadStatistics.Start();
                return;
            }

            // With statistics already cached, the values are reloaded at once without a fetch each
            // time the control is shown.
            LoadData();
        }

        private void timerLoadStatistics_Tick(object sender, EventArgs e)
        {
            // Stopped first so this handler runs only once per Start, acting as a one-shot delay.
            timerLoadStatistics.Stop();
            labelRetrievingData.Visible = true;
            // This call blocks the UI thread; the label is visible only for its duration, and if
            // Statistics is still null afterwards LoadData shows the zero texts.
            _driver.StatisticsDeviceRetrieveSync();
            labelRetrievingData.Visible = false;
            LoadData();
        }

        /// <summary>
        /// Parses with the invariant culture and NumberStyles.Number, so thousands separators, a
        /// sign and surrounding spaces are accepted. Values over 1,000,000 become 0, and the result
        /// keeps at most one decimal: "12.34" gives "12.3", "7.96" gives "8", "1,234.56" gives
        /// "1234.6", and "abc" gives "0".
        /// </summary>
        private string GetTruncatedDecimalValue(string decimalValueAsString)
        {
            decimal value;
            bool success = decimal.TryParse(decimalValueAsString, System.Globalization.NumberStyles.Number, System.Globalization.NumberFormatInfo.InvariantInfo, out value);
            if (value > 1000000)
                value = 0;

            if (!success)
            {
                return "0";
            }

            return String.Format("{0:0.#}", value);
        }

        /// <summary>
        /// The null checks read the driver's own location group, which is the object
        /// LoadSystemInformation passes in. Each Loc entry is followed by two spaces, so entries C
        /// and D give "C  D  ".
        /// </summary>
        private string GetDrives(Vendors.Elrevex.LnrApi.RecorderSettingsStorageLocationGroup locationGroup)
        {
            if (_driver.Configuration.Recorder.Settings.Storage.LocationGroup == null) return null;
            if (_driver.Configuration.Recorder.Settings.Storage.LocationGroup.Loc == null) return null;

            string drives = string.Empty;

            foreach (var drive in locationGroup.Loc)
            {
                drives += String.Format("{0}  ", drive);
            }

            return drives;
        }
           

        /// <summary>
        /// Called by the host, not by this control. Each spinner value is written as its decimal
        /// string, for example 25 becomes "25", and int.Parse reads it back on the next
        /// LoadSystemInformation call.
        /// </summary>
        public void SaveData()
        {
            // Without recorder settings there is nothing to write the edited values into.
            if (_driver.Configuration.Recorder.Settings == null)
            {
                return;
            }

            // Missing limit objects are created so that the edited values are written back
            // into the driver's configuration.
            if (_driver.Configuration.Recorder.Settings.LiveClientsLimit == null)
            {
                _driver.Configuration.Recorder.Settings.LiveClientsLimit =
                    new Vendors.Elrevex.LnrApi.RecorderSettingsLiveClientsLimit();
            }

            _driver.Configuration.Recorder.Settings.LiveClientsLimit.Value =
                numericDropDownLiveClients.Value.ToString();

            if (_driver.Configuration.Recorder.Settings.RecordedClientsLimitPerDevice == null)
            {
                _driver.Configuration.Recorder.Settings.RecordedClientsLimitPerDevice =
                    new Vendors.Elrevex.LnrApi.RecorderSettingsRecordedClientsLimitPerDevice();
            }

            _driver.Configuration.Recorder.Settings.RecordedClientsLimitPerDevice.Value =
                numericDropDownRecorderClients.Value.ToString();
        }

        private void buttonRetrieveOpenCaptureXml_Click(object sender, EventArgs e)
        {
            // If the user cancels the dialog, the method returns before any driver call is made.
            if (saveFileDialogOpenCaptureXml.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                // Update repaints the control, SetStatus repaints the label, and DoEvents
                // processes pending messages, so the red status and wait cursor appear before the
                // blocking RetrieveOpenCaptureXml call.
                Update();
                SetStatus("Retrieving xml...", Color.Red);
                Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                string xml = _driver.RetrieveOpenCaptureXml();

                // StreamWriter replaces any existing file and writes with its default UTF-8
                // encoding. The using block closes the file even if Write throws.
                using (var writer = new StreamWriter(saveFileDialogOpenCaptureXml.FileName))
                {
                    writer.Write(xml);
                }

                Cursor = Cursors.Default;
                SetStatus("xml saved", Color.Black);
            }
            catch (Exception ex)
            {
                // Errors from the fetch or the file write are shown in a message box that contains
                // only the exception's message text.
                MessageBox.Show(ex.Message, "Failed to get OpenCapture XML");
            }
        }

        private void SetStatus(string text, System.Drawing.Color color)
        {
            labelStatus.Text = text;
            labelStatus.ForeColor = color;
            // Update forces the label to repaint at once, so the new text appears even while the
            // caller blocks the UI thread.
            labelStatus.Update();
        }

    }
}
