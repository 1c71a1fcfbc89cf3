/*
 * A modal dialog edits the SNMP settings held in a device state's NetworkState. The state-taking
 * constructor builds the controls, localizes their captions, then copies the NetworkState values
 * into them. Pressing OK copies the control values back into that same object; Cancel writes
 * nothing. The enable checkbox turns the other inputs on or off, both on load and whenever it
 * changes.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
	public class HikvisionDeviceNetworkSnmp : Form
	{
		protected HikvisionStateDevice _deviceState;
		protected ConfigMode _mode;

		private System.ComponentModel.IContainer components;
		private GroupBox groupBox1;
		private Label labelTrapPort;
		private TextBox txtTrapAddr;
		private Label labelTrapAddress;
		private TextBox txtWriteComm;
		private Label labelWriteCommunity;
		private TextBox txtReadComm;
		private Label labelReadCommunity;
		private Label labelPort;
		private Button buttonCancel;
		private Button buttonOk;
		private NumericUpDown numericUpDownTrapPort;
		private NumericUpDown numericUpDownPort;
		private ComboBox cbVersion;
		private Label labelVersion;
		private CheckBox checkBoxEnable;

		/// <summary>
		/// Builds the controls only; no state is loaded and _deviceState stays null.
		/// </summary>
		public HikvisionDeviceNetworkSnmp()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The controls must exist before localizing and loading, and _deviceState must be set
		/// before LoadStateSnmp reads it.
		/// </summary>
		public HikvisionDeviceNetworkSnmp(HikvisionStateDevice deviceState, ConfigMode mode)
		{
			InitializeComponent();
			LocalizeControls();

			_deviceState = deviceState;
			_mode = mode;
			LoadStateSnmp();
		}

		private void LocalizeControls()
		{
			buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
			buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);

			checkBoxEnable.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkSnmpEnabled);
			labelVersion.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkSnmpVersion);
			labelPort.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkSnmpPort);
			labelReadCommunity.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkSnmpReadCommunity);
			labelWriteCommunity.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkSnmpWriteCommunity);
			labelTrapAddress.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkSnmpTrapAddress);
			labelTrapPort.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkSnmpTrapPort);
		}

		/// <summary>
		/// Returns the object passed to the constructor, so the caller sees OK edits through its
		/// own reference too.
		/// </summary>
		public HikvisionStateDevice DeviceState { get { return _deviceState; } }

		/// <summary>
		/// Maps stored version numbers to display text, 1 to V1 and 2 to V2. This must run before
		/// cbVersion is given a value, so that the value has an item to match.
		/// </summary>
		protected virtual void PopulateVersionComboBox()
		{
			var comboBoxVersion = new Dictionary<int, string>();
			comboBoxVersion.Clear();
			comboBoxVersion.Add(1, "V1");
			comboBoxVersion.Add(2, "V2");

			ConfigUtilities.BindComboBoxWithValues(cbVersion, comboBoxVersion);
		}

		protected virtual void LoadStateSnmp()
		{
			PopulateVersionComboBox();

			ConfigUtilities.SetValue(checkBoxEnable, _deviceState.NetworkState.SnmpEnabled);
			ConfigUtilities.SetValue(cbVersion, _deviceState.NetworkState.Version);
			ConfigUtilities.SetValue(numericUpDownPort, _deviceState.NetworkState.SnmpPort);
			ConfigUtilities.SetValue(txtReadComm, _deviceState.NetworkState.SnmpReadCommunity);
			ConfigUtilities.SetValue(txtWriteComm, _deviceState.NetworkState.SnmpWriteCommunity);
			ConfigUtilities.SetValue(txtTrapAddr, _deviceState.NetworkState.TrapAddress);
			ConfigUtilities.SetValue(numericUpDownTrapPort, _deviceState.NetworkState.TrapPort);
			// CheckedChanged fires only on a change. If SnmpEnabled is false, the box stays at its
			// unchecked default and no event fires, so without this call the inputs would stay
			// enabled.
			EnableSNMPControls();
		}

		/// <summary>
		/// Every field is written, including greyed-out ones, so disabling SNMP keeps the earlier
		/// values in the state.
		/// </summary>
		protected virtual void SaveStateSnmp()
		{
			_deviceState.NetworkState.SnmpEnabled = ConfigUtilities.GetValue(checkBoxEnable);
			_deviceState.NetworkState.Version = ConfigUtilities.GetValue(cbVersion);
			_deviceState.NetworkState.SnmpPort = ConfigUtilities.GetValue(numericUpDownPort);
			_deviceState.NetworkState.SnmpReadCommunity = txtReadComm.Text;
			_deviceState.NetworkState.SnmpWriteCommunity = txtWriteComm.Text;
			_deviceState.NetworkState.TrapAddress = txtTrapAddr.Text;
			_deviceState.NetworkState.TrapPort = ConfigUtilities.GetValue(numericUpDownTrapPort);
		}

		/// <summary>
		/// buttonOk has DialogResult.OK and is the AcceptButton, so a click or Enter saves and then
		/// closes the dialog.
		/// </summary>
		private void buttonOk_Click(object sender, EventArgs e)
		{
			SaveStateSnmp();
		}

		private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
		{
			EnableSNMPControls();
		}

		/// <summary>
		/// The checkbox itself stays enabled so SNMP can be switched back on.
		/// </summary>
		private void EnableSNMPControls()
		{
			bool enabled = checkBoxEnable.Checked;
			cbVersion.Enabled = enabled;
			numericUpDownPort.Enabled = enabled;
			txtReadComm.Enabled = enabled;
			txtWriteComm.Enabled = enabled;
			txtTrapAddr.Enabled = enabled;
			numericUpDownTrapPort.Enabled = enabled;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both ports are limited to 1–65535 and start at 161 and 100 before load. Community fields
		/// take at most 32 characters and the trap address takes 64.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new GroupBox();
			this.cbVersion = new ComboBox();
			this.labelVersion = new Label();
			this.checkBoxEnable = new CheckBox();
			this.numericUpDownTrapPort = new NumericUpDown();
			this.numericUpDownPort = new NumericUpDown();
			this.labelTrapPort = new Label();
			this.txtTrapAddr = new TextBox();
			this.labelTrapAddress = new Label();
			this.txtWriteComm = new TextBox();
			this.labelWriteCommunity = new Label();
			this.txtReadComm = new TextBox();
			this.labelReadCommunity = new Label();
			this.labelPort = new Label();
			this.buttonCancel = new Button();
			this.buttonOk = new Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTrapPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
			this.SuspendLayout();
			//
			// groupBox1
			//
			this.groupBox1.Controls.Add(this.cbVersion);
			this.groupBox1.Controls.Add(this.labelVersion);
			this.groupBox1.Controls.Add(this.checkBoxEnable);
			this.groupBox1.Controls.Add(this.numericUpDownTrapPort);
			this.groupBox1.Controls.Add(this.numericUpDownPort);
			this.groupBox1.Controls.Add(this.labelTrapPort);
			this.groupBox1.Controls.Add(this.txtTrapAddr);
			this.groupBox1.Controls.Add(this.labelTrapAddress);
			this.groupBox1.Controls.Add(this.txtWriteComm);
			this.groupBox1.Controls.Add(this.labelWriteCommunity);
			this.groupBox1.Controls.Add(this.txtReadComm);
			this.groupBox1.Controls.Add(this.labelReadCommunity);
			this.groupBox1.Controls.Add(this.labelPort);
			this.groupBox1.Location = new System.Drawing.Point(19, 21);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(287, 259);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			//
			// cbVersion
			//
			this.cbVersion.FormattingEnabled = true;
			this.cbVersion.Location = new System.Drawing.Point(132, 42);
			this.cbVersion.Name = "cbVersion";
			this.cbVersion.Size = new System.Drawing.Size(130, 21);
			this.cbVersion.TabIndex = 18;
			//
			// labelVersion
			//
			this.labelVersion.AutoEllipsis = true;
			this.labelVersion.Location = new System.Drawing.Point(17, 45);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(109, 13);
			this.labelVersion.TabIndex = 17;
			this.labelVersion.Text = "Version:";
			//
			// checkBoxEnable
			//
			this.checkBoxEnable.AutoSize = true;
			this.checkBoxEnable.Location = new System.Drawing.Point(20, 19);
			this.checkBoxEnable.Name = "checkBoxEnable";
			this.checkBoxEnable.Size = new System.Drawing.Size(93, 17);
			this.checkBoxEnable.TabIndex = 16;
			this.checkBoxEnable.Text = "Enable SNMP";
			this.checkBoxEnable.UseVisualStyleBackColor = true;
			this.checkBoxEnable.CheckedChanged += new EventHandler(this.checkBoxEnable_CheckedChanged);
			//
			// numericUpDownTrapPort
			//
			this.numericUpDownTrapPort.Location = new System.Drawing.Point(132, 224);
			this.numericUpDownTrapPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numericUpDownTrapPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownTrapPort.Name = "numericUpDownTrapPort";
			this.numericUpDownTrapPort.Size = new System.Drawing.Size(130, 20);
			this.numericUpDownTrapPort.TabIndex = 15;
			this.numericUpDownTrapPort.Value = new decimal(new int[] { 100, 0, 0, 0 });
			//
			// numericUpDownPort
			//
			this.numericUpDownPort.Location = new System.Drawing.Point(132, 78);
			this.numericUpDownPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numericUpDownPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownPort.Name = "numericUpDownPort";
			this.numericUpDownPort.Size = new System.Drawing.Size(130, 20);
			this.numericUpDownPort.TabIndex = 14;
			this.numericUpDownPort.Value = new decimal(new int[] { 161, 0, 0, 0 });
			//
			// labelTrapPort
			//
			this.labelTrapPort.AutoEllipsis = true;
			this.labelTrapPort.Location = new System.Drawing.Point(17, 229);
			this.labelTrapPort.Name = "labelTrapPort";
			this.labelTrapPort.Size = new System.Drawing.Size(109, 13);
			this.labelTrapPort.TabIndex = 10;
			this.labelTrapPort.Text = "Trap Port:";
			//
			// txtTrapAddr
			//
			this.txtTrapAddr.Location = new System.Drawing.Point(132, 189);
			this.txtTrapAddr.MaxLength = 64;
			this.txtTrapAddr.Name = "txtTrapAddr";
			this.txtTrapAddr.Size = new System.Drawing.Size(130, 20);
			this.txtTrapAddr.TabIndex = 9;
			//
			// labelTrapAddress
			//
			this.labelTrapAddress.AutoEllipsis = true;
			this.labelTrapAddress.Location = new System.Drawing.Point(17, 191);
			this.labelTrapAddress.Name = "labelTrapAddress";
			this.labelTrapAddress.Size = new System.Drawing.Size(109, 13);
			this.labelTrapAddress.TabIndex = 8;
			this.labelTrapAddress.Text = "Trap Address:";
			//
			// txtWriteComm
			//
			this.txtWriteComm.Location = new System.Drawing.Point(132, 152);
			this.txtWriteComm.MaxLength = 32;
			this.txtWriteComm.Name = "txtWriteComm";
			this.txtWriteComm.Size = new System.Drawing.Size(130, 20);
			this.txtWriteComm.TabIndex = 7;
			//
			// labelWriteCommunity
			//
			this.labelWriteCommunity.AutoEllipsis = true;
			this.labelWriteCommunity.Location = new System.Drawing.Point(17, 154);
			this.labelWriteCommunity.Name = "labelWriteCommunity";
			this.labelWriteCommunity.Size = new System.Drawing.Size(109, 13);
			this.labelWriteCommunity.TabIndex = 6;
			this.labelWriteCommunity.Text = "Write Community:";
			//
			// txtReadComm
			//
			this.txtReadComm.Location = new System.Drawing.Point(132, 116);
			this.txtReadComm.MaxLength = 32;
			this.txtReadComm.Name = "txtReadComm";
			this.txtReadComm.Size = new System.Drawing.Size(130, 20);
			this.txtReadComm.TabIndex = 5;
			//
			// labelReadCommunity
			//
			this.labelReadCommunity.AutoEllipsis = true;
			this.labelReadCommunity.Location = new System.Drawing.Point(17, 116);
			this.labelReadCommunity.Name = "labelReadCommunity";
			this.labelReadCommunity.Size = new System.Drawing.Size(109, 13);
			this.labelReadCommunity.TabIndex = 4;
			this.labelReadCommunity.Text = "Read Community:";
			//
			// labelPort
			//
			this.labelPort.AutoEllipsis = true;
			this.labelPort.Location = new System.Drawing.Point(17, 80);
			this.labelPort.Name = "labelPort";
			this.labelPort.Size = new System.Drawing.Size(109, 13);
			this.labelPort.TabIndex = 2;
			this.labelPort.Text = "SNMP Port:";
			//
			// buttonCancel
			//
			this.buttonCancel.AutoEllipsis = true;
			this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.ForeColor = System.Drawing.Color.Black;
			this.buttonCancel.Location = new System.Drawing.Point(194, 298);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			//
			// buttonOk
			//
			this.buttonOk.AutoEllipsis = true;
			this.buttonOk.BackColor = System.Drawing.SystemColors.Control;
			this.buttonOk.DialogResult = DialogResult.OK;
			this.buttonOk.ForeColor = System.Drawing.Color.Black;
			this.buttonOk.Location = new System.Drawing.Point(74, 298);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 5;
			this.buttonOk.Text = "Ok";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
			//
			// HikvisionDeviceNetworkSnmp
			//
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(330, 342);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.groupBox1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HikvisionDeviceNetworkSnmp";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "SNMP Settings";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTrapPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
