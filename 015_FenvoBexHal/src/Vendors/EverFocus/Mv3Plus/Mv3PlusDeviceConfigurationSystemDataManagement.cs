/*
 * Edits the data-management settings held in a device state object through a modal dialog. The
 * constructor builds the controls, swaps in localized captions, keeps the state object and fills
 * the bandwidth list, but shows no stored values until a caller invokes LoadData. SaveData writes
 * the control values back into the same state object. OK validates both retention ranges first and
 * saves and closes only if they pass, while Cancel closes without calling SaveData. Unchecking
 * Record Overwrite asks the user to confirm.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus {
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class Mv3PlusDeviceConfigurationSystemDataManagement : Form {
        /// <summary>
        /// Shared with the caller. SaveData writes straight into its DataManagement, so a caller
        /// holding the same object sees the changes without any copy-back.
        /// </summary>
        Mv3PlusStateDevice DeviceState;
        
        public Mv3PlusDeviceConfigurationSystemDataManagement(Mv3PlusStateDevice deviceState)
        {
            InitializeComponent();
            LocalizeControls();
            this.DeviceState = deviceState;
            // Runs after InitializeComponent because it binds data into a combo box that must
            // already exist.
            InitializeData();
        }

        private void LocalizeControls() {
            this.groupBoxDataManagement.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationGroupBoxDataManagement);
            this.labelBandwidth.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelBandwidthLimit);
            this.labelProtectedRetensionDays.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelProtectedRetentionDays);
            this.labelSurveillanceRetensionDays.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelSurveillanceRetentionDays);
            this.checkBoxRecordOverwrite.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationCheckBoxRecordOverwrite);
        }
        
        private void InitializeData() {
            this.PopulateBandwidthLimit();
        }
        
        public void LoadData() {
            LoadDataManagementSettings();
        }

        public void SaveData() {
            SaveDataManagementSettings();
        }

        private void PopulateBandwidthLimit() {
            // Each list entry supplies its Key as SelectedValue and its Value as the shown text,
            // so LoadDataManagementSettings and SaveDataManagementSettings both work with the Key.
            this.comboBoxBandwidth.DisplayMember = null;
            this.comboBoxBandwidth.DataSource = new BindingSource(Mv3PlusHttpEnums.MV3000BandwidthLimitTextConverter.BandwidthLimits, null);
            this.comboBoxBandwidth.DisplayMember = "Value";
            this.comboBoxBandwidth.ValueMember = "Key";
        }

        private void LoadDataManagementSettings() {
            ConfigUtilities.SetValue(this.checkBoxRecordOverwrite, this.DeviceState.DataManagement.RecordOverWriteEnabled);
            ConfigUtilities.SetValue(this.checkBoxSetOverwriteBeforeExpirationAsFault, this.DeviceState.DataManagement.SetOverwriteBeforeExpirationAsFault);
            ConfigUtilities.SetValue(this.numericUpDownSurveillanceRetentionDays, this.DeviceState.DataManagement.SurveillanceVideoRetentionDays);
            ConfigUtilities.SetValue(this.numericUpDownProtectedRetensionDays, this.DeviceState.DataManagement.ProtectedVideoRetentionDays);
            // With no stored limit, the combo keeps whatever item it already had selected rather
            // than being cleared.
            if (this.DeviceState.DataManagement.BandwidthLimit.HasValue) {
                this.comboBoxBandwidth.SelectedValue = this.DeviceState.DataManagement.BandwidthLimit;
            }
        }

        private void SaveDataManagementSettings() {
            this.DeviceState.DataManagement.RecordOverWriteEnabled = ConfigUtilities.GetValue(this.checkBoxRecordOverwrite);
            this.DeviceState.DataManagement.SetOverwriteBeforeExpirationAsFault = ConfigUtilities.GetValue(this.checkBoxSetOverwriteBeforeExpirationAsFault);
            this.DeviceState.DataManagement.SurveillanceVideoRetentionDays = ConfigUtilities.GetValue(this.numericUpDownSurveillanceRetentionDays);
            this.DeviceState.DataManagement.ProtectedVideoRetentionDays = ConfigUtilities.GetValue(this.numericUpDownProtectedRetensionDays);
            // SelectedValue is unboxed to the enum, so saving needs a selected item whose Key is a
            // BandwidthLimit.
            this.DeviceState.DataManagement.BandwidthLimit = (Mv3PlusHttpEnums.BandwidthLimit)this.comboBoxBandwidth.SelectedValue;
        }
        
        private void buttonOk_Click(object sender, EventArgs e) {
            if(this.IsValid()) {
                this.SaveData();
                this.Close();
            }
        }
        
        /// <summary>
        /// Both checks always run, so both fields can be flagged at once. For example, 95
        /// surveillance days fails against the limit of 90, while 100 protected days passes against
        /// 120. These bounds match the NumericUpDown maxima set in InitializeComponent.
        /// </summary>
        private bool IsValid() {
            bool isValid = true;

            if (this.numericUpDownSurveillanceRetentionDays.Value < 0 || this.numericUpDownSurveillanceRetentionDays.Value > 90) {
                isValid = false;
                this.errorProviderMv3PlusDeviceConfigurationSystemDataManagement.SetError(this.numericUpDownSurveillanceRetentionDays, "Surveillance video retention days should be between 0 and 90.");
            }
            if (this.numericUpDownProtectedRetensionDays.Value < 0 || this.numericUpDownProtectedRetensionDays.Value > 120) {
                isValid = false;
                this.errorProviderMv3PlusDeviceConfigurationSystemDataManagement.SetError(this.numericUpDownProtectedRetensionDays, "Protected video retention days should be between 0 and 120.");
            }
            
            return isValid;
        }

        /// <summary>
        /// Choosing No sets Checked back to true, which raises this handler again; the box is then
        /// checked, so no second prompt appears. Choosing Yes assigns the value the box already
        /// has, so the event does not fire again.
        /// </summary>
        private void checkBoxRecordOverwrite_CheckedChanged(object sender, EventArgs e) {
            if (!this.checkBoxRecordOverwrite.Checked) {
                string message = "Disabling Record Overwrite will cause recording to stop when disk is full,Do you wish to continue?";
                string title = "Data Management";
                MessageBoxButtons ButtonType = MessageBoxButtons.YesNo;
                if (MessageBox.Show(message, title, ButtonType, MessageBoxIcon.Question) == DialogResult.Yes) {
                    this.checkBoxRecordOverwrite.Checked = false;
                }
                else {
                    this.checkBoxRecordOverwrite.Checked = true;
                }
            }
        }
    }
}
