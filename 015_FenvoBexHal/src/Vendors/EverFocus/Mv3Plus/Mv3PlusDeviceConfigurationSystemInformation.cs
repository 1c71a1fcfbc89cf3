using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    /// <summary>
    /// The device configuration system information.
    /// </summary>
    public partial class Mv3PlusDeviceConfigurationSystemInformation : Form
    {
        /// <summary>
        /// The device state.
        /// </summary>
        private Mv3PlusStateDevice DeviceState;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Mv3PlusDeviceConfigurationSystemInformation"/> class.
        /// </summary>
        /// <param name="state">
        /// The state.
        /// </param>
        public Mv3PlusDeviceConfigurationSystemInformation(Mv3PlusStateDevice state)
        {
            // The initialize component.
            InitializeComponent();

            // Control localization.
            this.LocalizeControls();

            // The device state.
            this.DeviceState = state;

            // Data loaded.
            this.LoadData();
        }

        /// <summary>
        /// The control localization.
        /// </summary>
        private void LocalizeControls()
        {
            // The group box disk information.
            this.groupBoxDiskInformation.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationGroupBoxDiskInformation);

            // The group box system information.
            this.groupBoxSystemInformation.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationGroupBoxSystemInformation);

            // The label device id.
            this.labelDeviceId.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelSerial);

            // The label disk size total.
            this.labelDiskSizeTotal.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelTotalDiskSize);

            // The label disk size used.
            this.labelDiskSizeUsed.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelUsedDiskSize);

            // The label disk temporature.
            this.labelDiskTemparature.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelDiskTemparature);

            // The label DVR model.
            this.labelDvrModel.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelDeviceModel);

            // The label health status.
            this.labelHealthStatus.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelHealthStatus);

            // Label language text.
            this.labelLanguage.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelLanguage);
        }
       
        /// <summary>
        /// The load data form.
        /// </summary>
        private void LoadData()
        {
            // Runs from the constructor after DeviceState is set, so the state passed in must be
            // non-null with GeneralSettings and DiskInfo filled in, or the dialog fails while it
            // is being built. Values are read once, when the dialog opens.
            ConfigUtilities.SetValue(this.labelDeviceIdValue, this.DeviceState.GeneralSettings.DvrId);
            ConfigUtilities.SetValue(this.labelDvrModelValue, this.DeviceState.GeneralSettings.DvrModel);
            ConfigUtilities.SetValue(this.labelLanguageValue, this.DeviceState.GeneralSettings.Language.ToString());
            ConfigUtilities.SetValue(this.labelHealthStatusValue, this.DeviceState.DiskInfo.DiskStatus.ToString());
            // Dividing gigabytes by 1024 gives the terabytes named in the label. For example, 1536
            // GB shows as 1.5 and 1000 GB as 0.9765625. ToString uses the current culture, so the
            // decimal separator follows the user's regional settings.
            ConfigUtilities.SetValue(this.labelDiskSizeUsedValue, ((float)(this.DeviceState.DiskInfo.DiskUsedSizeInGb / 1024f)).ToString());
            ConfigUtilities.SetValue(this.labelDiskTemparatureValue, this.DeviceState.DiskInfo.DiskTemparatureInCelcius.ToString());
            // Uses the same conversion as the used size so the two figures stay comparable. For
            // example, 4096 GB shows as 4, with no decimal part.
            ConfigUtilities.SetValue(this.labelDiskSizeTotalValue, ((float)(this.DeviceState.DiskInfo.DiskSizeInGb / 1024f)).ToString());
        }
    }
}
