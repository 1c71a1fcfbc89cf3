/*
 * Lets the user edit the MV7000 system settings held in a device state object. Construction only
 * stores the state and the notification panel. The Load handler localizes the labels, binds the
 * two delay combo boxes to their option lists and then copies SystemMv into the controls. The
 * owner later calls IsValidData and then SaveData to write the edited values back into SystemMv;
 * both do nothing until the tab has been loaded. The data management button opens a modal dialog
 * that works on the same device state and notification panel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// System tab of the MV7000 configuration: device identification (device id, depot),
    /// device information, power delays and buzzer, the display overlays, and the data
    /// management dialog. It edits DeviceState.SystemMv.
    /// </summary>
    public class Mv7000DeviceConfigurationSystemUi : UserControl
    {
        /// <summary>
        /// LoadData reads from and SaveData writes into this object's SystemMv.
        /// </summary>
        private HikvisionMvStateDevice _deviceState;
        /// <summary>
        /// Not used by this tab itself; it is only passed on to the data management dialog.
        /// </summary>
        private Mv7000DeviceConfigurationNotificationUi _mv7000DeviceConfigurationNotificationUi;
        /// <summary>
        /// Set only by the Load handler. While false, the controls were never filled from the
        /// state, so validating or saving them would only write blanks back.
        /// </summary>
        private bool _isloaded;

        private IContainer components;
        private ErrorProvider errorProvider;
        private GroupBox groupBoxDeviceIdentification;
        private Label labelDeviceId;
        private TextBox textBoxDeviceId;
        private Label labelDepotAssignment;
        private TextBox textBoxDepotAssignment;
        private GroupBox groupBoxDeviceInformation;
        private Label labelDeviceModel;
        private Label labelDeviceModelValue;
        private Label labelSerial;
        private Label labelSerialValue;
        private Label labelFirmware;
        private Label labelFirmwareValue;
        private Label labelEncodingVersion;
        private Label labelEncodingVersionValue;
        private GroupBox groupBoxGlobalSettings;
        private Label labelPowerDelayOn;
        private ComboBox comboBoxPowerDelayOn;
        private Label labelPowerDelayOff;
        private ComboBox comboBoxPowerDelayOff;
        private CheckBox checkBoxBuzzerSetting;
        private GroupBox groupBoxOverlaySettings;
        private CheckBox checkBoxOverlayCameraName;
        private CheckBox checkBoxOverlayVideoStatus;
        private CheckBox checkBoxOverlayGeolocation;
        private GroupBox groupBoxMiscellaneous;
        private Button buttonDataManagement;

        /// <summary>
        /// Builds the controls without a device state. LoadData and SaveData read _deviceState, so
        /// a working tab needs the other constructor.
        /// </summary>
        public Mv7000DeviceConfigurationSystemUi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The notification panel is handed to the data management dialog, which updates its data
        /// lifetime settings.
        /// </summary>
        public Mv7000DeviceConfigurationSystemUi(HikvisionMvStateDevice deviceState, HikvisionMvStateDevice initialDeviceState,
            Mv7000DeviceConfigurationAlarmUi alarmUi, Mv7000DeviceConfigurationNotificationUi notificationUi)
        {
            // Stored before the controls are built. They are read only from the Load and button
            // handlers, which run after construction.
            _deviceState = deviceState;
            _mv7000DeviceConfigurationNotificationUi = notificationUi;

            InitializeComponent();
        }

        /// <summary>
        /// The tab is filled when it is first shown; until then SaveData and IsValidData leave the
        /// device state as it is.
        /// </summary>
        private void Mv7000DeviceConfigurationSystemUi_Load(object sender, EventArgs e)
        {
            // From here on IsValidData checks the fields and SaveData overwrites the state.
            _isloaded = true;
            LocalizeControls();
            // LoadData selects values in these two combo boxes, so their option lists must be
            // bound before it runs.
            ConfigUtilities.BindComboBoxWithValues(comboBoxPowerDelayOn, MV7000SysPowerOnDelayTextConverter.SysPowerOnDelayOptions);
            ConfigUtilities.BindComboBoxWithValues(comboBoxPowerDelayOff, MV7000SysShutdownDelayTextConverter.SysShutdownDelayOptions);
            LoadData();
        }

        /// <summary>
        /// Replaces the fixed English texts with localized ones. labelFirmware is not set here and
        /// keeps its fixed text.
        /// </summary>
        private void LocalizeControls()
        {
            groupBoxDeviceIdentification.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationSysGroupboxDeviceIdentification);
            labelDeviceId.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationSysLabelDeviceId);
            labelDepotAssignment.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationSysLabelDepotAssignment);
            groupBoxDeviceInformation.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationSysGroupboxDeviceInformation);
            labelDeviceModel.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationSysLabelDeviceModel);
            labelSerial.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationSysLabelSerial);
            labelEncodingVersion.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationSysLabelEncodingVersion);
            groupBoxGlobalSettings.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationSysGroupboxGlobalSettings);
            labelPowerDelayOn.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationSysLabelPowerDelayOn);
            labelPowerDelayOff.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationSysLabelPowerDelayOff);
            checkBoxBuzzerSetting.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationSysLabelBuzzerSetting);
            groupBoxOverlaySettings.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationSysGroupboxOverlaySettings);
            checkBoxOverlayCameraName.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationSysLabelOverlayCameraName);
            checkBoxOverlayVideoStatus.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationSysLabelOverlayVideoStatus);
            checkBoxOverlayGeolocation.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationSysLabelOverlayGeolocation);
            groupBoxMiscellaneous.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationSysGroupboxMiscellaneous);
            buttonDataManagement.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationSysButtonDataManagement);
        }

        /// <summary>
        /// Public, so it can be called again to refresh the controls from SystemMv. Model, serial,
        /// firmware and encoding version are shown only in labels, and SaveData never writes them
        /// back.
        /// </summary>
        public void LoadData()
        {
            HikvisionMvStateDeviceSystem system = _deviceState.SystemMv;
            ConfigUtilities.SetValue(textBoxDeviceId, system.DeviceId);
            ConfigUtilities.SetValue(textBoxDepotAssignment, system.DepotAssigned);
            ConfigUtilities.SetValue(labelDeviceModelValue, system.DeviceModel);
            ConfigUtilities.SetValue(labelSerialValue, system.DeviceSerialNumber);
            ConfigUtilities.SetValue(labelFirmwareValue, system.FirmwareVersion);
            ConfigUtilities.SetValue(labelEncodingVersionValue, system.EncodingVersion);
            ConfigUtilities.SetValue(comboBoxPowerDelayOn, system.PowerOnDelay);
            ConfigUtilities.SetValue(comboBoxPowerDelayOff, system.ShutdownDelay);
            ConfigUtilities.SetValue(checkBoxBuzzerSetting, system.BuzzerSettingEnable);
            ConfigUtilities.SetValue(checkBoxOverlayCameraName, system.DisplayCameraNameOverlay);
            ConfigUtilities.SetValue(checkBoxOverlayVideoStatus, system.DisplayVideoStatusOverlay);
            ConfigUtilities.SetValue(checkBoxOverlayGeolocation, system.DisplayGeolocationOverlay);
        }

        /// <summary>
        /// Device id and depot are stored in fixed SDK fields of NAME_LEN bytes (one kept for the
        /// terminating zero).
        /// </summary>
        public bool IsValidData()
        {
            // An unopened tab has nothing edited, so it never blocks the owner's save.
            if (!_isloaded)
                return true;

            // Clears markers from an earlier check, so fields that are now short enough lose their
            // error icon.
            errorProvider.Clear();
            // Both fields are checked without stopping at the first failure, so each too-long
            // field gets its own marker.
            bool valid = true;
            // A length of NAME_LEN - 1 characters passes, and NAME_LEN fails, leaving one slot for
            // the terminating zero.
            if (textBoxDeviceId.Text.Length > HikvisionInterop.NAME_LEN - 1)
            {
                errorProvider.SetError(textBoxDeviceId, CoordinatorText.GetText(TextId.MV7000ConfigurationSysLabelDeviceId));
                valid = false;
            }
            if (textBoxDepotAssignment.Text.Length > HikvisionInterop.NAME_LEN - 1)
            {
                errorProvider.SetError(textBoxDepotAssignment, CoordinatorText.GetText(TextId.MV7000ConfigurationSysErrorDepotAssignment));
                valid = false;
            }
            return valid;
        }

        public void SaveData()
        {
            // Same gate as IsValidData: before the first load the controls hold nothing from the
            // state.
            if (!_isloaded)
                return;

            HikvisionMvStateDeviceSystem system = _deviceState.SystemMv;
            // The text fields are written back unconditionally, so an emptied box stores an empty
            // value.
            system.DeviceId = ConfigUtilities.GetValue(textBoxDeviceId);
            system.DepotAssigned = ConfigUtilities.GetValue(textBoxDepotAssignment);
            // The ?? fallback keeps the stored delay when the combo box has no selection and
            // GetValue returns null.
            system.PowerOnDelay = ConfigUtilities.GetValue(comboBoxPowerDelayOn) ?? system.PowerOnDelay;
            system.ShutdownDelay = ConfigUtilities.GetValue(comboBoxPowerDelayOff) ?? system.ShutdownDelay;
            // Check boxes always give a value, so these four fields are overwritten with the
            // current check states.
            system.BuzzerSettingEnable = ConfigUtilities.GetValue(checkBoxBuzzerSetting);
            system.DisplayCameraNameOverlay = ConfigUtilities.GetValue(checkBoxOverlayCameraName);
            system.DisplayVideoStatusOverlay = ConfigUtilities.GetValue(checkBoxOverlayVideoStatus);
            system.DisplayGeolocationOverlay = ConfigUtilities.GetValue(checkBoxOverlayGeolocation);
        }

        /// <summary>
        /// The dialog gets the same device state and notification panel, so its changes go straight
        /// to them. The using block disposes it once the modal dialog closes.
        /// </summary>
        private void buttonDataManagement_Click(object sender, EventArgs e)
        {
            using (var dataManagement = new Mv7000DeviceConfigurationSystemDataManagement(_deviceState, _mv7000DeviceConfigurationNotificationUi))
            {
                dataManagement.ShowDialog(this);
            }
        }

        /// <summary>
        /// components holds the errorProvider, so disposing it releases the error provider too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and lays them out, and wires the Load and data-management Click
        /// handlers. The Load registration is what fills the tab the first time it is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxDeviceIdentification = new System.Windows.Forms.GroupBox();
            this.labelDeviceId = new System.Windows.Forms.Label();
            this.textBoxDeviceId = new System.Windows.Forms.TextBox();
            this.labelDepotAssignment = new System.Windows.Forms.Label();
            this.textBoxDepotAssignment = new System.Windows.Forms.TextBox();
            this.groupBoxDeviceInformation = new System.Windows.Forms.GroupBox();
            this.labelDeviceModel = new System.Windows.Forms.Label();
            this.labelDeviceModelValue = new System.Windows.Forms.Label();
            this.labelSerial = new System.Windows.Forms.Label();
            this.labelSerialValue = new System.Windows.Forms.Label();
            this.labelFirmware = new System.Windows.Forms.Label();
            this.labelFirmwareValue = new System.Windows.Forms.Label();
            this.labelEncodingVersion = new System.Windows.Forms.Label();
            this.labelEncodingVersionValue = new System.Windows.Forms.Label();
            this.groupBoxGlobalSettings = new System.Windows.Forms.GroupBox();
            this.labelPowerDelayOn = new System.Windows.Forms.Label();
            this.comboBoxPowerDelayOn = new System.Windows.Forms.ComboBox();
            this.labelPowerDelayOff = new System.Windows.Forms.Label();
            this.comboBoxPowerDelayOff = new System.Windows.Forms.ComboBox();
            this.checkBoxBuzzerSetting = new System.Windows.Forms.CheckBox();
            this.groupBoxOverlaySettings = new System.Windows.Forms.GroupBox();
            this.checkBoxOverlayCameraName = new System.Windows.Forms.CheckBox();
            this.checkBoxOverlayVideoStatus = new System.Windows.Forms.CheckBox();
            this.checkBoxOverlayGeolocation = new System.Windows.Forms.CheckBox();
            this.groupBoxMiscellaneous = new System.Windows.Forms.GroupBox();
            this.buttonDataManagement = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxDeviceIdentification.SuspendLayout();
            this.groupBoxDeviceInformation.SuspendLayout();
            this.groupBoxGlobalSettings.SuspendLayout();
            this.groupBoxOverlaySettings.SuspendLayout();
            this.groupBoxMiscellaneous.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // groupBoxDeviceIdentification
            // 
            this.groupBoxDeviceIdentification.Controls.Add(this.labelDeviceId);
            this.groupBoxDeviceIdentification.Controls.Add(this.textBoxDeviceId);
            this.groupBoxDeviceIdentification.Controls.Add(this.labelDepotAssignment);
            this.groupBoxDeviceIdentification.Controls.Add(this.textBoxDepotAssignment);
            this.groupBoxDeviceIdentification.Location = new System.Drawing.Point(12, 12);
            this.groupBoxDeviceIdentification.Name = "groupBoxDeviceIdentification";
            this.groupBoxDeviceIdentification.Size = new System.Drawing.Size(360, 80);
            this.groupBoxDeviceIdentification.TabIndex = 0;
            this.groupBoxDeviceIdentification.TabStop = false;
            this.groupBoxDeviceIdentification.Text = "Device identification";
            // 
            // labelDeviceId
            // 
            this.labelDeviceId.AutoSize = true;
            this.labelDeviceId.Location = new System.Drawing.Point(12, 24);
            this.labelDeviceId.Name = "labelDeviceId";
            this.labelDeviceId.Size = new System.Drawing.Size(52, 13);
            this.labelDeviceId.Text = "Device id";
            // 
            // textBoxDeviceId
            // 
            this.textBoxDeviceId.Location = new System.Drawing.Point(150, 21);
            this.textBoxDeviceId.Name = "textBoxDeviceId";
            this.textBoxDeviceId.Size = new System.Drawing.Size(180, 20);
            this.textBoxDeviceId.TabIndex = 1;
            // 
            // labelDepotAssignment
            // 
            this.labelDepotAssignment.AutoSize = true;
            this.labelDepotAssignment.Location = new System.Drawing.Point(12, 50);
            this.labelDepotAssignment.Name = "labelDepotAssignment";
            this.labelDepotAssignment.Size = new System.Drawing.Size(92, 13);
            this.labelDepotAssignment.Text = "Depot assignment";
            // 
            // textBoxDepotAssignment
            // 
            this.textBoxDepotAssignment.Location = new System.Drawing.Point(150, 47);
            this.textBoxDepotAssignment.Name = "textBoxDepotAssignment";
            this.textBoxDepotAssignment.Size = new System.Drawing.Size(180, 20);
            this.textBoxDepotAssignment.TabIndex = 2;
            // 
            // groupBoxDeviceInformation
            // 
            this.groupBoxDeviceInformation.Controls.Add(this.labelDeviceModel);
            this.groupBoxDeviceInformation.Controls.Add(this.labelDeviceModelValue);
            this.groupBoxDeviceInformation.Controls.Add(this.labelSerial);
            this.groupBoxDeviceInformation.Controls.Add(this.labelSerialValue);
            this.groupBoxDeviceInformation.Controls.Add(this.labelFirmware);
            this.groupBoxDeviceInformation.Controls.Add(this.labelFirmwareValue);
            this.groupBoxDeviceInformation.Controls.Add(this.labelEncodingVersion);
            this.groupBoxDeviceInformation.Controls.Add(this.labelEncodingVersionValue);
            this.groupBoxDeviceInformation.Location = new System.Drawing.Point(12, 100);
            this.groupBoxDeviceInformation.Name = "groupBoxDeviceInformation";
            this.groupBoxDeviceInformation.Size = new System.Drawing.Size(360, 120);
            this.groupBoxDeviceInformation.TabIndex = 1;
            this.groupBoxDeviceInformation.TabStop = false;
            this.groupBoxDeviceInformation.Text = "Device information";
            // 
            // labelDeviceModel
            // 
            this.labelDeviceModel.AutoSize = true;
            this.labelDeviceModel.Location = new System.Drawing.Point(12, 24);
            this.labelDeviceModel.Name = "labelDeviceModel";
            this.labelDeviceModel.Text = "Device model";
            // 
            // labelDeviceModelValue
            // 
            this.labelDeviceModelValue.AutoSize = true;
            this.labelDeviceModelValue.Location = new System.Drawing.Point(150, 24);
            this.labelDeviceModelValue.Name = "labelDeviceModelValue";
            // 
            // labelSerial
            // 
            this.labelSerial.AutoSize = true;
            this.labelSerial.Location = new System.Drawing.Point(12, 48);
            this.labelSerial.Name = "labelSerial";
            this.labelSerial.Text = "Serial number";
            // 
            // labelSerialValue
            // 
            this.labelSerialValue.AutoSize = true;
            this.labelSerialValue.Location = new System.Drawing.Point(150, 48);
            this.labelSerialValue.Name = "labelSerialValue";
            // 
            // labelFirmware
            // 
            this.labelFirmware.AutoSize = true;
            this.labelFirmware.Location = new System.Drawing.Point(12, 72);
            this.labelFirmware.Name = "labelFirmware";
            this.labelFirmware.Text = "Firmware version";
            // 
            // labelFirmwareValue
            // 
            this.labelFirmwareValue.AutoSize = true;
            this.labelFirmwareValue.Location = new System.Drawing.Point(150, 72);
            this.labelFirmwareValue.Name = "labelFirmwareValue";
            // 
            // labelEncodingVersion
            // 
            this.labelEncodingVersion.AutoSize = true;
            this.labelEncodingVersion.Location = new System.Drawing.Point(12, 96);
            this.labelEncodingVersion.Name = "labelEncodingVersion";
            this.labelEncodingVersion.Text = "Encoding version";
            // 
            // labelEncodingVersionValue
            // 
            this.labelEncodingVersionValue.AutoSize = true;
            this.labelEncodingVersionValue.Location = new System.Drawing.Point(150, 96);
            this.labelEncodingVersionValue.Name = "labelEncodingVersionValue";
            // 
            // groupBoxGlobalSettings
            // 
            this.groupBoxGlobalSettings.Controls.Add(this.labelPowerDelayOn);
            this.groupBoxGlobalSettings.Controls.Add(this.comboBoxPowerDelayOn);
            this.groupBoxGlobalSettings.Controls.Add(this.labelPowerDelayOff);
            this.groupBoxGlobalSettings.Controls.Add(this.comboBoxPowerDelayOff);
            this.groupBoxGlobalSettings.Controls.Add(this.checkBoxBuzzerSetting);
            this.groupBoxGlobalSettings.Location = new System.Drawing.Point(384, 12);
            this.groupBoxGlobalSettings.Name = "groupBoxGlobalSettings";
            this.groupBoxGlobalSettings.Size = new System.Drawing.Size(360, 104);
            this.groupBoxGlobalSettings.TabIndex = 2;
            this.groupBoxGlobalSettings.TabStop = false;
            this.groupBoxGlobalSettings.Text = "Global settings";
            // 
            // labelPowerDelayOn
            // 
            this.labelPowerDelayOn.AutoSize = true;
            this.labelPowerDelayOn.Location = new System.Drawing.Point(12, 24);
            this.labelPowerDelayOn.Name = "labelPowerDelayOn";
            this.labelPowerDelayOn.Text = "Power delay on";
            // 
            // comboBoxPowerDelayOn
            // 
            this.comboBoxPowerDelayOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPowerDelayOn.Location = new System.Drawing.Point(150, 21);
            this.comboBoxPowerDelayOn.Name = "comboBoxPowerDelayOn";
            this.comboBoxPowerDelayOn.Size = new System.Drawing.Size(100, 21);
            this.comboBoxPowerDelayOn.TabIndex = 1;
            // 
            // labelPowerDelayOff
            // 
            this.labelPowerDelayOff.AutoSize = true;
            this.labelPowerDelayOff.Location = new System.Drawing.Point(12, 50);
            this.labelPowerDelayOff.Name = "labelPowerDelayOff";
            this.labelPowerDelayOff.Text = "Power delay off";
            // 
            // comboBoxPowerDelayOff
            // 
            this.comboBoxPowerDelayOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPowerDelayOff.Location = new System.Drawing.Point(150, 47);
            this.comboBoxPowerDelayOff.Name = "comboBoxPowerDelayOff";
            this.comboBoxPowerDelayOff.Size = new System.Drawing.Size(100, 21);
            this.comboBoxPowerDelayOff.TabIndex = 2;
            // 
            // checkBoxBuzzerSetting
            // 
            this.checkBoxBuzzerSetting.AutoSize = true;
            this.checkBoxBuzzerSetting.Location = new System.Drawing.Point(12, 76);
            this.checkBoxBuzzerSetting.Name = "checkBoxBuzzerSetting";
            this.checkBoxBuzzerSetting.TabIndex = 3;
            this.checkBoxBuzzerSetting.Text = "Buzzer setting";
            this.checkBoxBuzzerSetting.UseVisualStyleBackColor = true;
            // 
            // groupBoxOverlaySettings
            // 
            this.groupBoxOverlaySettings.Controls.Add(this.checkBoxOverlayCameraName);
            this.groupBoxOverlaySettings.Controls.Add(this.checkBoxOverlayVideoStatus);
            this.groupBoxOverlaySettings.Controls.Add(this.checkBoxOverlayGeolocation);
            this.groupBoxOverlaySettings.Location = new System.Drawing.Point(384, 124);
            this.groupBoxOverlaySettings.Name = "groupBoxOverlaySettings";
            this.groupBoxOverlaySettings.Size = new System.Drawing.Size(360, 96);
            this.groupBoxOverlaySettings.TabIndex = 3;
            this.groupBoxOverlaySettings.TabStop = false;
            this.groupBoxOverlaySettings.Text = "Overlay settings";
            // 
            // checkBoxOverlayCameraName
            // 
            this.checkBoxOverlayCameraName.AutoSize = true;
            this.checkBoxOverlayCameraName.Location = new System.Drawing.Point(12, 22);
            this.checkBoxOverlayCameraName.Name = "checkBoxOverlayCameraName";
            this.checkBoxOverlayCameraName.TabIndex = 0;
            this.checkBoxOverlayCameraName.Text = "Camera name";
            this.checkBoxOverlayCameraName.UseVisualStyleBackColor = true;
            // 
            // checkBoxOverlayVideoStatus
            // 
            this.checkBoxOverlayVideoStatus.AutoSize = true;
            this.checkBoxOverlayVideoStatus.Location = new System.Drawing.Point(12, 45);
            this.checkBoxOverlayVideoStatus.Name = "checkBoxOverlayVideoStatus";
            this.checkBoxOverlayVideoStatus.TabIndex = 1;
            this.checkBoxOverlayVideoStatus.Text = "Video status";
            this.checkBoxOverlayVideoStatus.UseVisualStyleBackColor = true;
            // 
            // checkBoxOverlayGeolocation
            // 
            this.checkBoxOverlayGeolocation.AutoSize = true;
            this.checkBoxOverlayGeolocation.Location = new System.Drawing.Point(12, 68);
            this.checkBoxOverlayGeolocation.Name = "checkBoxOverlayGeolocation";
            this.checkBoxOverlayGeolocation.TabIndex = 2;
            this.checkBoxOverlayGeolocation.Text = "Geolocation";
            this.checkBoxOverlayGeolocation.UseVisualStyleBackColor = true;
            // 
            // groupBoxMiscellaneous
            // 
            this.groupBoxMiscellaneous.Controls.Add(this.buttonDataManagement);
            this.groupBoxMiscellaneous.Location = new System.Drawing.Point(12, 228);
            this.groupBoxMiscellaneous.Name = "groupBoxMiscellaneous";
            this.groupBoxMiscellaneous.Size = new System.Drawing.Size(732, 60);
            this.groupBoxMiscellaneous.TabIndex = 4;
            this.groupBoxMiscellaneous.TabStop = false;
            this.groupBoxMiscellaneous.Text = "Miscellaneous";
            // 
            // buttonDataManagement
            // 
            this.buttonDataManagement.Location = new System.Drawing.Point(12, 22);
            this.buttonDataManagement.Name = "buttonDataManagement";
            this.buttonDataManagement.Size = new System.Drawing.Size(140, 23);
            this.buttonDataManagement.TabIndex = 0;
            this.buttonDataManagement.Text = "Data management";
            this.buttonDataManagement.UseVisualStyleBackColor = true;
            this.buttonDataManagement.Click += new System.EventHandler(this.buttonDataManagement_Click);
            // 
            // Mv7000DeviceConfigurationSystemUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxDeviceIdentification);
            this.Controls.Add(this.groupBoxDeviceInformation);
            this.Controls.Add(this.groupBoxGlobalSettings);
            this.Controls.Add(this.groupBoxOverlaySettings);
            this.Controls.Add(this.groupBoxMiscellaneous);
            this.Name = "Mv7000DeviceConfigurationSystemUi";
            this.Size = new System.Drawing.Size(755, 666);
            this.Load += new System.EventHandler(this.Mv7000DeviceConfigurationSystemUi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxDeviceIdentification.ResumeLayout(false);
            this.groupBoxDeviceIdentification.PerformLayout();
            this.groupBoxDeviceInformation.ResumeLayout(false);
            this.groupBoxDeviceInformation.PerformLayout();
            this.groupBoxGlobalSettings.ResumeLayout(false);
            this.groupBoxGlobalSettings.PerformLayout();
            this.groupBoxOverlaySettings.ResumeLayout(false);
            this.groupBoxOverlaySettings.PerformLayout();
            this.groupBoxMiscellaneous.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
