/*
 * Edits the recording-overwrite and retention settings of a device state object and shows health,
 * temperature and size readings for each disk. The constructor builds the controls, replaces their
 * texts with localized ones and binds the disk list from the state, in that order. LoadData copies
 * state values into the controls, and SaveData writes them back and passes the overwrite flag to
 * the notification object. Both methods read the shared _deviceState. The OK and Cancel buttons
 * only set the dialog result, so changes reach the state only through SaveData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
	/// <summary>
	///     Form to configure Data: Management
	/// </summary>
	public class Mv7000DeviceConfigurationSystemDataManagement : Form
	{
		#region Private members

		/// <summary>
		/// Null when the constructor receives a state that is not a HikvisionMvStateDevice;
		/// InitializeData checks for that case and then binds no disks.
		/// </summary>
		private HikvisionMvStateDevice _deviceState;
		/// <summary>
		/// Receives the overwrite flag on each SaveData call that gets past its SystemMv check.
		/// </summary>
		Mv7000DeviceConfigurationNotificationUi _mv7000DeviceConfigurationNotificationUi;
		private IContainer components;
		private GroupBox groupBoxDataManagement;
		private NumericUpDown numericUpDownProtectedRetensionDays;
		private NumericUpDown numericUpDownSurveillanceRetentionDays;
		private CheckBox checkBoxSetOverwriteBeforeExpirationAsFault;
		private CheckBox checkBoxRecordOverwrite;
		private Label labelProtectedRetensionDays;
		private Label labelSurveillanceRetensionDays;
		private Button buttonCancel;
		private Button buttonOk;
		private ErrorProvider errorProvider;
		private GroupBox groupBoxDiskInformation;
		private Label labelDisk;
		private ComboBox comboBoxDisk;
		private Label labelDiskSizeUsedValue;
		private Label labelDiskSizeUsed;
		private Label labelDiskSizeTotalValue;
		private Label labelDiskSizeTotal;
		private Label labelDiskTemparatureValue;
		private Label labelDiskTemparature;
		private Label labelHealthStatusValue;
		private Label labelHealthStatus;
		private NumericUpDown numericUpDownExpiredDays;
		private Label labelDeleteData;

		#endregion

		#region Construction

		/// <summary>
		///     Constructor
		/// </summary>
		public Mv7000DeviceConfigurationSystemDataManagement(HikvisionStateDevice deviceState, Mv7000DeviceConfigurationNotificationUi configurationNotificationUi)
		{
			// database state
			_deviceState = deviceState as HikvisionMvStateDevice;
			// InitializeData runs below and reads _deviceState.SystemMv.DiskStateInfo when it is
			// present; otherwise the disk list stays empty.
			_mv7000DeviceConfigurationNotificationUi = configurationNotificationUi;

			// initialize the dialog components
			InitializeComponent();

			// localize the controls
			LocalizeControls();

			// initialize the data
			InitializeData();
		}

		#endregion

		#region Private methods

		/// <summary>
		///     Localizes the controls
		/// </summary>
		private void LocalizeControls()
		{
			// Replaces the designer's default English texts, so it must run after
			// InitializeComponent has created the controls.
			Text = CoordinatorText.GetText(TextId.MV7000ConfigurationFormDataManagement);
			checkBoxRecordOverwrite.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationCheckboxRecordOverwrite);
			checkBoxSetOverwriteBeforeExpirationAsFault.Text =
				CoordinatorText.GetText(TextId.MV7000ConfigurationCheckboxSetOverwriteBeforeExpirationAsFault);
			labelProtectedRetensionDays.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelProtectedVideoRetentionDays);
			labelSurveillanceRetensionDays.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelSurveillanceVideoRetensionDays);
			labelDeleteData.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelDeleteDataDays);
			labelDisk.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelDisk);
			labelHealthStatus.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelHealthStatus);
			labelDiskTemparature.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelDiskTemparature);
			labelDiskSizeTotal.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelTotalDiskSizeinGB);
			labelDiskSizeUsed.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelUsedDiskSizeinGB);
			groupBoxDiskInformation.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationGroupboxDiskInformation);

			// Defalut buttons
			buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
			buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
		}

		/// <summary>
		///     Initializes the data.
		/// </summary>
		private void InitializeData()
		{
			// Removes the designer's placeholder entries "1" to "8", so the list is empty when
			// there is no state or no SystemMv.
			comboBoxDisk.Items.Clear();
			var systemMv = _deviceState != null ? _deviceState.SystemMv : null;
			if (systemMv == null)
			{
				return;
			}
			// Keys are one-based names by list position, so three disks give "Disk 1", "Disk 2"
			// and "Disk 3". Building them from the index keeps the keys unique, so Add never meets
			// a duplicate.
			var bindingList = new Dictionary<string, HikvisionMvStateDiskInfo>();
			for (var i = 0; i < _deviceState.SystemMv.DiskStateInfo.Count; i++)
			{
				var diskState = systemMv.DiskStateInfo[i];
				bindingList.Add(string.Format("Disk {0}", i + 1), diskState);
			}
			comboBoxDisk.DisplayMember = null;
			comboBoxDisk.Items.Clear();
			// Key and Value are the properties of each dictionary entry, so SelectedValue yields
			// the disk info object that LoadDiskData reads.
			comboBoxDisk.DisplayMember = "Key";
			comboBoxDisk.ValueMember = "Value";
			comboBoxDisk.DataSource = new BindingSource(bindingList, null);
		}

		/// <summary>
		///     Loads the configuration data
		/// </summary>
		public void LoadData()
		{
			var systemMv = _deviceState.SystemMv;
			if (systemMv == null)
			{
				return;
			}
			// Circular recording is read from SystemState, while the other values come from
			// SystemMv. The three numeric boxes accept 0 to 120, as set in the designer.
			ConfigUtilities.SetValue(checkBoxRecordOverwrite, _deviceState.SystemState.CircularRecording);
			ConfigUtilities.SetValue(checkBoxSetOverwriteBeforeExpirationAsFault, systemMv.OverwriteBeforeExpiration);
			ConfigUtilities.SetValue(numericUpDownProtectedRetensionDays, systemMv.ProtectedRetentionDays);
			ConfigUtilities.SetValue(numericUpDownSurveillanceRetentionDays, systemMv.SurveillanceRetentionDays);
			ConfigUtilities.SetValue(numericUpDownExpiredDays, systemMv.ExpiredDays);
			// Setting the DataSource does not raise SelectionChangeCommitted, which fires only on
			// a user selection, so the readings for the current disk are filled in here.
			LoadDiskData();
		}

		private void LoadDiskData()
		{
			// SelectedValue is the Value of the bound dictionary entry. When there are no disks it
			// is null, and the value labels keep their previous text.
			var bindingList = comboBoxDisk.SelectedValue as HikvisionMvStateDiskInfo;
			if (bindingList == null)
			{
				return;
			}
			var diskState = bindingList;
			// The readings are shown exactly as the strings stored in the disk info, with no unit
			// conversion.
			labelHealthStatusValue.Text = diskState.HealthStatus;
			labelDiskTemparatureValue.Text = diskState.DiskTemparature;
			labelDiskSizeTotalValue.Text = diskState.TotalDiskSizeInTB;
			labelDiskSizeUsedValue.Text = diskState.UsedDiskSizeInTB;
		}

		/// <summary>
		///     Saves the configuration data
		/// </summary>
		public void SaveData()
		{
			var systemMv = _deviceState.SystemMv;
			if (systemMv == null)
			{
				return;
			}
			// Writes the controls back using the same mapping LoadData reads them with.
			_deviceState.SystemState.CircularRecording = ConfigUtilities.GetValue(checkBoxRecordOverwrite);
			systemMv.OverwriteBeforeExpiration = ConfigUtilities.GetValue(checkBoxSetOverwriteBeforeExpirationAsFault);
			// Runs after the assignment above, so the notification gets the value just taken from
			// the check box.
			_mv7000DeviceConfigurationNotificationUi.DataLifetimeSet(systemMv.OverwriteBeforeExpiration.Value);
			systemMv.ProtectedRetentionDays = ConfigUtilities.GetValue(numericUpDownProtectedRetensionDays);
			systemMv.SurveillanceRetentionDays = ConfigUtilities.GetValue(numericUpDownSurveillanceRetentionDays);
			systemMv.ExpiredDays = ConfigUtilities.GetValue(numericUpDownExpiredDays);
		}

		#endregion

		#region Event handling

		private void comboBoxDisk_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Refreshes the four reading labels for the disk the user picked.
			LoadDiskData();
		}

		/// <summary>
		///     Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer-owned components, such as the error provider created in
			// InitializeComponent.
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		///     Required method for Designer support - do not modify
		///     the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			groupBoxDataManagement = new GroupBox();
			numericUpDownExpiredDays = new NumericUpDown();
			labelDeleteData = new Label();
			numericUpDownProtectedRetensionDays = new NumericUpDown();
			numericUpDownSurveillanceRetentionDays = new NumericUpDown();
			checkBoxSetOverwriteBeforeExpirationAsFault = new CheckBox();
			checkBoxRecordOverwrite = new CheckBox();
			labelProtectedRetensionDays = new Label();
			labelSurveillanceRetensionDays = new Label();
			buttonCancel = new Button();
			buttonOk = new Button();
			errorProvider = new ErrorProvider(components);
			groupBoxDiskInformation = new GroupBox();
			labelDisk = new Label();
			comboBoxDisk = new ComboBox();
			labelDiskSizeUsedValue = new Label();
			labelDiskSizeUsed = new Label();
			labelDiskSizeTotalValue = new Label();
			labelDiskSizeTotal = new Label();
			labelDiskTemparatureValue = new Label();
			labelDiskTemparature = new Label();
			labelHealthStatusValue = new Label();
			labelHealthStatus = new Label();
			groupBoxDataManagement.SuspendLayout();
			((ISupportInitialize)(numericUpDownExpiredDays)).BeginInit();
			((ISupportInitialize)(numericUpDownProtectedRetensionDays)).BeginInit();
			((ISupportInitialize)(numericUpDownSurveillanceRetentionDays)).BeginInit();
			((ISupportInitialize)(errorProvider)).BeginInit();
			groupBoxDiskInformation.SuspendLayout();
			SuspendLayout();
			// 
			// groupBoxDataManagement
			// 
			groupBoxDataManagement.Controls.Add(numericUpDownExpiredDays);
			groupBoxDataManagement.Controls.Add(labelDeleteData);
			groupBoxDataManagement.Controls.Add(numericUpDownProtectedRetensionDays);
			groupBoxDataManagement.Controls.Add(numericUpDownSurveillanceRetentionDays);
			groupBoxDataManagement.Controls.Add(checkBoxSetOverwriteBeforeExpirationAsFault);
			groupBoxDataManagement.Controls.Add(checkBoxRecordOverwrite);
			groupBoxDataManagement.Controls.Add(labelProtectedRetensionDays);
			groupBoxDataManagement.Controls.Add(labelSurveillanceRetensionDays);
			groupBoxDataManagement.Location = new Point(13, 13);
			groupBoxDataManagement.Name = "groupBoxDataManagement";
			groupBoxDataManagement.Size = new Size(426, 213);
			groupBoxDataManagement.TabIndex = 8;
			groupBoxDataManagement.TabStop = false;
			// 
			// numericUpDownExpiredDays
			// 
			numericUpDownExpiredDays.Location = new Point(298, 149);
			numericUpDownExpiredDays.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
			numericUpDownExpiredDays.Name = "numericUpDownExpiredDays";
			numericUpDownExpiredDays.Size = new Size(101, 20);
			numericUpDownExpiredDays.TabIndex = 7;
			// 
			// labelDeleteData
			// 
			labelDeleteData.AutoEllipsis = true;
			labelDeleteData.Location = new Point(17, 151);
			labelDeleteData.Name = "labelDeleteData";
			labelDeleteData.Size = new Size(258, 17);
			labelDeleteData.TabIndex = 8;
			labelDeleteData.Text = "Delete Data Over xxx days old:";
			// 
			// numericUpDownProtectedRetensionDays
			// 
			numericUpDownProtectedRetensionDays.Location = new Point(298, 88);
			numericUpDownProtectedRetensionDays.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
			numericUpDownProtectedRetensionDays.Name = "numericUpDownProtectedRetensionDays";
			numericUpDownProtectedRetensionDays.Size = new Size(101, 20);
			numericUpDownProtectedRetensionDays.TabIndex = 3;
			// 
			// numericUpDownSurveillanceRetentionDays
			// 
			numericUpDownSurveillanceRetentionDays.Location = new Point(298, 56);
			numericUpDownSurveillanceRetentionDays.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
			numericUpDownSurveillanceRetentionDays.Name = "numericUpDownSurveillanceRetentionDays";
			numericUpDownSurveillanceRetentionDays.Size = new Size(101, 20);
			numericUpDownSurveillanceRetentionDays.TabIndex = 2;
			// 
			// checkBoxSetOverwriteBeforeExpirationAsFault
			// 
			checkBoxSetOverwriteBeforeExpirationAsFault.AutoSize = true;
			checkBoxSetOverwriteBeforeExpirationAsFault.Location = new Point(17, 121);
			checkBoxSetOverwriteBeforeExpirationAsFault.Name = "checkBoxSetOverwriteBeforeExpirationAsFault";
			checkBoxSetOverwriteBeforeExpirationAsFault.Size = new Size(206, 17);
			checkBoxSetOverwriteBeforeExpirationAsFault.TabIndex = 5;
			checkBoxSetOverwriteBeforeExpirationAsFault.Text = "Set overwrite before expiration as fault";
			checkBoxSetOverwriteBeforeExpirationAsFault.UseVisualStyleBackColor = true;
			// 
			// checkBoxRecordOverwrite
			// 
			checkBoxRecordOverwrite.AutoSize = true;
			checkBoxRecordOverwrite.Location = new Point(17, 30);
			checkBoxRecordOverwrite.Name = "checkBoxRecordOverwrite";
			checkBoxRecordOverwrite.Size = new Size(109, 17);
			checkBoxRecordOverwrite.TabIndex = 1;
			checkBoxRecordOverwrite.Text = "Record Overwrite";
			checkBoxRecordOverwrite.UseVisualStyleBackColor = true;
			// 
			// labelProtectedRetensionDays
			// 
			labelProtectedRetensionDays.AutoEllipsis = true;
			labelProtectedRetensionDays.Location = new Point(17, 90);
			labelProtectedRetensionDays.Name = "labelProtectedRetensionDays";
			labelProtectedRetensionDays.Size = new Size(258, 17);
			labelProtectedRetensionDays.TabIndex = 4;
			labelProtectedRetensionDays.Text = "Protected Video Retention Days:";
			// 
			// labelSurveillanceRetensionDays
			// 
			labelSurveillanceRetensionDays.AutoEllipsis = true;
			labelSurveillanceRetensionDays.Location = new Point(17, 60);
			labelSurveillanceRetensionDays.Name = "labelSurveillanceRetensionDays";
			labelSurveillanceRetensionDays.Size = new Size(258, 17);
			labelSurveillanceRetensionDays.TabIndex = 2;
			labelSurveillanceRetensionDays.Text = "Surveillance Video Retention Days:";
			// 
			// buttonCancel
			// 
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(224, 428);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size(75, 23);
			buttonCancel.TabIndex = 10;
			buttonCancel.Text = "Cancel";
			buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOk
			// 
			buttonOk.DialogResult = DialogResult.OK;
			buttonOk.Location = new Point(133, 428);
			buttonOk.Name = "buttonOk";
			buttonOk.Size = new Size(75, 23);
			buttonOk.TabIndex = 9;
			buttonOk.Text = "OK";
			buttonOk.UseVisualStyleBackColor = true;
			// 
			// errorProvider
			// 
			errorProvider.ContainerControl = this;
			// 
			// groupBoxDiskInformation
			// 
			groupBoxDiskInformation.Controls.Add(labelDisk);
			groupBoxDiskInformation.Controls.Add(comboBoxDisk);
			groupBoxDiskInformation.Controls.Add(labelDiskSizeUsedValue);
			groupBoxDiskInformation.Controls.Add(labelDiskSizeUsed);
			groupBoxDiskInformation.Controls.Add(labelDiskSizeTotalValue);
			groupBoxDiskInformation.Controls.Add(labelDiskSizeTotal);
			groupBoxDiskInformation.Controls.Add(labelDiskTemparatureValue);
			groupBoxDiskInformation.Controls.Add(labelDiskTemparature);
			groupBoxDiskInformation.Controls.Add(labelHealthStatusValue);
			groupBoxDiskInformation.Controls.Add(labelHealthStatus);
			groupBoxDiskInformation.Location = new Point(13, 232);
			groupBoxDiskInformation.Name = "groupBoxDiskInformation";
			groupBoxDiskInformation.Size = new Size(426, 180);
			groupBoxDiskInformation.TabIndex = 74;
			groupBoxDiskInformation.TabStop = false;
			groupBoxDiskInformation.Text = "Disk Information";
			// 
			// labelDisk
			// 
			labelDisk.AutoEllipsis = true;
			labelDisk.Location = new Point(17, 25);
			labelDisk.Name = "labelDisk";
			labelDisk.Size = new Size(128, 16);
			labelDisk.TabIndex = 74;
			labelDisk.Text = "Disk:       ";
			// 
			// comboBoxDisk
			// 
			comboBoxDisk.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxDisk.FormattingEnabled = true;
			comboBoxDisk.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
			comboBoxDisk.Location = new Point(211, 22);
			comboBoxDisk.Name = "comboBoxDisk";
			comboBoxDisk.Size = new Size(124, 21);
			comboBoxDisk.TabIndex = 73;
			comboBoxDisk.SelectionChangeCommitted += new EventHandler(comboBoxDisk_SelectionChangeCommitted);
			// 
			// labelDiskSizeUsedValue
			// 
			labelDiskSizeUsedValue.AutoEllipsis = true;
			labelDiskSizeUsedValue.Location = new Point(208, 128);
			labelDiskSizeUsedValue.Name = "labelDiskSizeUsedValue";
			labelDiskSizeUsedValue.Size = new Size(191, 13);
			labelDiskSizeUsedValue.TabIndex = 7;
			labelDiskSizeUsedValue.Text = "<useddisksize>";
			// 
			// labelDiskSizeUsed
			// 
			labelDiskSizeUsed.AutoEllipsis = true;
			labelDiskSizeUsed.Location = new Point(17, 128);
			labelDiskSizeUsed.Name = "labelDiskSizeUsed";
			labelDiskSizeUsed.Size = new Size(180, 13);
			labelDiskSizeUsed.TabIndex = 6;
			labelDiskSizeUsed.Text = "Used Disk Size (TB):";
			// 
			// labelDiskSizeTotalValue
			// 
			labelDiskSizeTotalValue.AutoEllipsis = true;
			labelDiskSizeTotalValue.Location = new Point(208, 105);
			labelDiskSizeTotalValue.Name = "labelDiskSizeTotalValue";
			labelDiskSizeTotalValue.Size = new Size(191, 13);
			labelDiskSizeTotalValue.TabIndex = 5;
			labelDiskSizeTotalValue.Text = "<totaldisksize>";
			// 
			// labelDiskSizeTotal
			// 
			labelDiskSizeTotal.AutoEllipsis = true;
			labelDiskSizeTotal.Location = new Point(17, 103);
			labelDiskSizeTotal.Name = "labelDiskSizeTotal";
			labelDiskSizeTotal.Size = new Size(180, 13);
			labelDiskSizeTotal.TabIndex = 4;
			labelDiskSizeTotal.Text = "Total Disk Size (TB):";
			// 
			// labelDiskTemparatureValue
			// 
			labelDiskTemparatureValue.AutoEllipsis = true;
			labelDiskTemparatureValue.Location = new Point(208, 78);
			labelDiskTemparatureValue.Name = "labelDiskTemparatureValue";
			labelDiskTemparatureValue.Size = new Size(191, 13);
			labelDiskTemparatureValue.TabIndex = 3;
			labelDiskTemparatureValue.Text = "<temparature>";
			// 
			// labelDiskTemparature
			// 
			labelDiskTemparature.AutoEllipsis = true;
			labelDiskTemparature.Location = new Point(17, 78);
			labelDiskTemparature.Name = "labelDiskTemparature";
			labelDiskTemparature.Size = new Size(180, 13);
			labelDiskTemparature.TabIndex = 2;
			labelDiskTemparature.Text = "Disk Temparature (C):";
			// 
			// labelHealthStatusValue
			// 
			labelHealthStatusValue.AutoEllipsis = true;
			labelHealthStatusValue.Location = new Point(208, 53);
			labelHealthStatusValue.Name = "labelHealthStatusValue";
			labelHealthStatusValue.Size = new Size(191, 13);
			labelHealthStatusValue.TabIndex = 1;
			labelHealthStatusValue.Text = "<device identifier>";
			// 
			// labelHealthStatus
			// 
			labelHealthStatus.AutoEllipsis = true;
			labelHealthStatus.Location = new Point(17, 53);
			labelHealthStatus.Name = "labelHealthStatus";
			labelHealthStatus.Size = new Size(180, 13);
			labelHealthStatus.TabIndex = 0;
			labelHealthStatus.Text = "Health Status:";
			// 
			// Mv7000DeviceConfigurationSystemDataManagement
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = buttonCancel;
			ClientSize = new Size(464, 463);
			Controls.Add(groupBoxDiskInformation);
			Controls.Add(groupBoxDataManagement);
			Controls.Add(buttonCancel);
			Controls.Add(buttonOk);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "Mv7000DeviceConfigurationSystemDataManagement";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Data Management";
			groupBoxDataManagement.ResumeLayout(false);
			groupBoxDataManagement.PerformLayout();
			((ISupportInitialize)(numericUpDownExpiredDays)).EndInit();
			((ISupportInitialize)(numericUpDownProtectedRetensionDays)).EndInit();
			((ISupportInitialize)(numericUpDownSurveillanceRetentionDays)).EndInit();
			((ISupportInitialize)(errorProvider)).EndInit();
			groupBoxDiskInformation.ResumeLayout(false);
			ResumeLayout(false);

		}

		#endregion
	}
}
