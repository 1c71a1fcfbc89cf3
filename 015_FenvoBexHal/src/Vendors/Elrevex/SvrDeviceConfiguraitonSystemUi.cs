/*
 * Shows a recorder device's system settings and statistics from an SvrStateDevice, and lets the
 * live and recorder client limits be edited. The constructor stores the state, builds the controls
 * and then replaces their designer captions with localized text. LoadData fills the value labels
 * and the two numeric boxes from the state's RecorderSystemSettings and
 * RecorderStatisticsSettings. SaveData writes the two numeric values back into
 * RecorderSystemSettings as strings. Call LoadData before SaveData, or the designer's default
 * values are written back.
 */
using System;
using System.Windows.Forms;

using FenvoBex.Hal;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrDeviceConfiguraitonSystemUi : UserControl
    {
        /// <summary>
        /// Set once in the constructor and never replaced. LoadData reads from it and SaveData
        /// writes the client limits into it. A null state makes LoadData do nothing.
        /// </summary>
        private SvrStateDevice _deviceState;

        public SvrDeviceConfiguraitonSystemUi(SvrStateDevice deviceState)
        {
            _deviceState = deviceState;
            // Must run before LocalizeControls, because the labels and group boxes it sets are
            // created here; swapping the two calls would throw a NullReferenceException.
            InitializeComponent();
            LocalizeControls();
        }

        /// <summary>
        /// Replaces only the captions and group titles. The value labels keep their designer
        /// placeholders, such as "&lt;value&gt;" or "&lt;25%&gt;", until LoadData overwrites them.
        /// </summary>
        private void LocalizeControls()
        {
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
            // The four time-window rows and the Estimated row use common label texts rather than
            // texts for this screen alone.
            labelStorageStatisticsOverall.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForOverall);
            labelStorageStatisticsLastMinute.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForLastMinute);
            labelStorageStatisticsLastHour.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForLastHour);
            labelStorageStatisticsLastDay.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForLastDay);
            labelEstimated.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForEstimated);
        }

        /// <summary>
        /// Settings load before statistics. Each helper returns early when its own section is null,
        /// so a missing section leaves only its labels unfilled and does not block the other.
        /// </summary>
        public void LoadData()
        {
            if (_deviceState == null)
            {
                return;
            }

            LoadRecorderSettings();
            LoadRecorderStatistics();
        }

        private void LoadRecorderStatistics()
        {
            if (_deviceState.RecorderStatisticsSettings == null)
            {
                return;
            }

            // Every statistic goes through GetTruncatedDecimalValue before its unit is appended.
            // For example, "7651" shows as "7651.00 GB" and an unparsable value shows as "0.00
            // GB".
            labelTotalStorageData.Text = GetTruncatedDecimalValue(_deviceState.RecorderStatisticsSettings.siRecCapTotalGB) + " GB";
            labelProtectedData.Text = GetTruncatedDecimalValue(_deviceState.RecorderStatisticsSettings.siRecCapLocked) + "%";
            labelEmptyData.Text = GetTruncatedDecimalValue(_deviceState.RecorderStatisticsSettings.siRecCapEmpty) + "%";
            labelDiskReadData.Text = GetTruncatedDecimalValue(_deviceState.RecorderStatisticsSettings.siCurrentDiskReadTime) + "%";
            labelDiskWriteData.Text = GetTruncatedDecimalValue(_deviceState.RecorderStatisticsSettings.siCurrentDiskWriteTime) + "%";
            labelDiskBusyData.Text = GetTruncatedDecimalValue(_deviceState.RecorderStatisticsSettings.siCurrentDiskBusyTime) + "%";
            labelProcessorTimeData.Text = GetTruncatedDecimalValue(_deviceState.RecorderStatisticsSettings.siCurrentProcessorTime) + "%";

            labelOverallRateValue.Text = GetTruncatedDecimalValue(_deviceState.RecorderStatisticsSettings.siOverallRecRateMbps) + " Mbps";
            labelLastDayRateValue.Text = GetTruncatedDecimalValue(_deviceState.RecorderStatisticsSettings.siCurrentDayRecRateMbps) + " Mbps";
            labelLastHourRateValue.Text = GetTruncatedDecimalValue(_deviceState.RecorderStatisticsSettings.siCurrentHourRecRateMbps) + " Mbps";
            labelLastMinuteRateValue.Text = GetTruncatedDecimalValue(_deviceState.RecorderStatisticsSettings.siCurrentMinuteRecRateMbps) + " Mbps";
            labelEstimatedRateValue.Text = GetTruncatedDecimalValue(_deviceState.RecorderStatisticsSettings.siEstimateRecRateMbps) + " Mbps";

            // The localized word for days is fetched once, with a leading space, and appended to
            // all five capacity values.
            string days = " " + CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelDays);
            labelOverallCapValue.Text = GetTruncatedDecimalValue(_deviceState.RecorderStatisticsSettings.siOverallCapacityDays) + days;
            labelLastDayCapValue.Text = GetTruncatedDecimalValue(_deviceState.RecorderStatisticsSettings.siCurrentDayCapacityDays) + days;
            labelLastHourCapValue.Text = GetTruncatedDecimalValue(_deviceState.RecorderStatisticsSettings.siCurrentHourCapacityDays) + days;
            labelLastMinuteCapValue.Text = GetTruncatedDecimalValue(_deviceState.RecorderStatisticsSettings.siCurrentMinuteCapacityDays) + days;
            labelEstimatedCapValue.Text = GetTruncatedDecimalValue(_deviceState.RecorderStatisticsSettings.siEstimateCapacityDays) + days;
        }

        private void LoadRecorderSettings()
        {
            if (_deviceState.RecorderSystemSettings == null)
            {
                return;
            }

            labelFirmwareData.Text = _deviceState.RecorderSystemSettings.Firmware;
            labelVolumesData.Text = _deviceState.RecorderSystemSettings.Volumes;
            labelStorageFolderData.Text = _deviceState.RecorderSystemSettings.StorageFolder;
            // A null or empty file size shows as "0.00 MB". Every other value is shown as the raw
            // string plus " MB", without reformatting.
            labelFileSizeData.Text = string.IsNullOrEmpty(_deviceState.RecorderSystemSettings.FileSizeMB)
                                         ? "0.00 MB"
                                         : _deviceState.RecorderSystemSettings.FileSizeMB + " MB";
            // Unlike the file size, a null value here still gets the suffix, so it shows as " MB".
            labelFreeSpaceData.Text = _deviceState.RecorderSystemSettings.LeaveFreeSpaceMB + " MB";
            labelLocationData.Text = _deviceState.RecorderSystemSettings.LocationGroup;
            // int.Parse throws on null or non-numeric text. The result must also lie within the
            // control's Minimum and Maximum, which the designer leaves at the NumericUpDown
            // defaults of 0 and 100, or setting Value throws.
            numericDropDownLiveClients.Value = int.Parse(_deviceState.RecorderSystemSettings.LiveClientLimit);
            numericDropDownRecorderClients.Value = int.Parse(_deviceState.RecorderSystemSettings.RecordedClientsLimitPerDevice);
        }

        /// <summary>
        /// Despite its name, the method rounds to two decimal places. decimal.TryParse uses the
        /// current culture, and any failure (null, empty or non-numeric input) yields "0.00". For
        /// example, "3.1057" becomes "3.11" and "12" becomes "12.00".
        /// </summary>
        private string GetTruncatedDecimalValue(string decimalValueAsString)
        {
            decimal result;
            bool isParsed = decimal.TryParse(decimalValueAsString, out result);
            return isParsed ? String.Format("{0:0.00}", result) : "0.00";
        }

        /// <summary>
        /// Writes the controls' current values, not the values loaded earlier. They go into the
        /// same string fields that LoadRecorderSettings later reads back with int.Parse.
        /// </summary>
        public void SaveData()
        {
            _deviceState.RecorderSystemSettings.LiveClientLimit = numericDropDownLiveClients.Value.ToString();
            _deviceState.RecorderSystemSettings.RecordedClientsLimitPerDevice = numericDropDownRecorderClients.Value.ToString();
        }
    }
}
