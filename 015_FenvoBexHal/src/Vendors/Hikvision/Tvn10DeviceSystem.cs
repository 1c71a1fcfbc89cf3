/*
 * A Windows Forms system-settings page for one Hikvision model, built on the Tvn50 page. The
 * constructors that take device state hide or disable controls this model does not use. Its
 * overrides narrow the inherited behaviour: only date/time and daylight-saving settings are saved,
 * device info loading depends on the configuration mode, and disk management opens a different
 * dialog.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvn10DeviceSystem : Tvn50DeviceSystem
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The parameterless constructor passes no device state to the base and does not call
        /// DisableControls.
        /// </summary>
        public Tvn10DeviceSystem()
        {
            InitializeComponent();
        }

        public Tvn10DeviceSystem(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
            InitializeComponent();

            DisableControls();
        }

        public Tvn10DeviceSystem(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            InitializeComponent();

            DisableControls();
        }

        /// <summary>
        /// The menu output group stays visible but cannot be edited. Every other control listed
        /// here is hidden.
        /// </summary>
        private void DisableControls()
        {
            cmdSerialSetting.Visible = false;
            cmdAutoArchive.Visible = false;
            cmdHotSpare.Visible = false;
            labelDateFormat.Visible = false;
            labelTimeFormat.Visible = false;
            comboBoxDateFormat.Visible = false;
            comboBoxTimeFormat.Visible = false;
            labelESata.Visible = false;
            label1.Visible = false;
            comboBoxESata.Visible = false;
            labelRebootWarning.Visible = false;
            labelRebootWarningAsterisk.Visible = false;
            checkBoxDisplayWeek.Visible = false;
            groupBoxMenuOutput.Enabled = false;
        }

        protected override void InitControls()
        {
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(
                this, InputControls_OnChange);

            PopulateDaylightSavingsTimeDropDowns();

            // Every mode other than Single disables both the storage mode button and the system
            // log button.
            if (_mode != ConfigMode.Single)
            {
                buttonStorageMode.Enabled = false;
                buttonSystemLog.Enabled = false;
            }
            else
            {
                // In Single mode the storage mode button is enabled only when the device reported
                // a disk state, because the rest of this page can still be used without one.
                buttonStorageMode.Enabled = _deviceState.SystemState.HDDState != null;
            }
        }

        /// <summary>
        /// Only date/time and daylight-saving values are written back. No other control on this
        /// page is saved by this override.
        /// </summary>
        protected override void SaveState()
        {
            SaveStateDeviceDateTime();
            SaveStateDst();
        }

        protected override void LoadState()
        {
            // In BulkBlank mode, device info is not loaded. Daylight-saving settings are loaded in
            // every mode.
            if (_mode != ConfigMode.BulkBlank)
            {
                LoadStateDeviceInfo();
            }

            LoadStateDst();
        }

        protected override void ProcessHddManagement()
        {
            // The dialog is shown modally with this page as its owner. Its result is not read.
            HikvisionNetraGroupHddManagement dialog =
                new HikvisionNetraGroupHddManagement(_deviceState.SystemState.HDDState,
                                                     _deviceState.Cameras);
            dialog.ShowDialog(this);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when disposing is true. The base is then
            // always given the same flag.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Tvn10DeviceSystem";
        }

        #endregion
    }
}
