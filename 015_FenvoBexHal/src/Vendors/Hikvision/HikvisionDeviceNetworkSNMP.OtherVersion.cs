/*
 * Provides a modal dialog for a device's SNMP settings: enable flag, version, port, read and write
 * communities, trap address and trap port. The constructor that takes a state builds the controls,
 * replaces their texts with localized ones, keeps the state and mode, then copies the values from
 * the state's NetworkState into the controls. Clicking Ok writes the control values back into that
 * same NetworkState object. Cancel closes the form without writing anything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionDeviceNetworkSNMP : Form
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. Both port boxes accept 1 to 65535, and their defaults of 161 and
        /// 100 are overwritten when state is loaded. Community boxes take at most 32 characters and
        /// the trap address at most 64. The DialogResult on the Ok and Cancel buttons lets either
        /// one close a modal dialog with that result.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbVersion = new System.Windows.Forms.ComboBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.numericUpDownTrapPort = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
            this.labelTrapPort = new System.Windows.Forms.Label();
            this.txtTrapAddr = new System.Windows.Forms.TextBox();
            this.labelTrapAddr = new System.Windows.Forms.Label();
            this.txtWriteComm = new System.Windows.Forms.TextBox();
            this.labelWriteComm = new System.Windows.Forms.Label();
            this.txtReadComm = new System.Windows.Forms.TextBox();
            this.labelReadComm = new System.Windows.Forms.Label();
            this.labelSNMPPort = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTrapPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbVersion);
            this.groupBox1.Controls.Add(this.labelVersion);
            this.groupBox1.Controls.Add(this.chkEnable);
            this.groupBox1.Controls.Add(this.numericUpDownTrapPort);
            this.groupBox1.Controls.Add(this.numericUpDownPort);
            this.groupBox1.Controls.Add(this.labelTrapPort);
            this.groupBox1.Controls.Add(this.txtTrapAddr);
            this.groupBox1.Controls.Add(this.labelTrapAddr);
            this.groupBox1.Controls.Add(this.txtWriteComm);
            this.groupBox1.Controls.Add(this.labelWriteComm);
            this.groupBox1.Controls.Add(this.txtReadComm);
            this.groupBox1.Controls.Add(this.labelReadComm);
            this.groupBox1.Controls.Add(this.labelSNMPPort);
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
            // chkEnable
            // 
            this.chkEnable.AutoSize = true;
            this.chkEnable.Location = new System.Drawing.Point(20, 19);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(93, 17);
            this.chkEnable.TabIndex = 16;
            this.chkEnable.Text = "Enable SNMP";
            this.chkEnable.UseVisualStyleBackColor = true;
            // 
            // numericUpDownTrapPort
            // 
            this.numericUpDownTrapPort.Location = new System.Drawing.Point(132, 224);
            this.numericUpDownTrapPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownTrapPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTrapPort.Name = "numericUpDownTrapPort";
            this.numericUpDownTrapPort.Size = new System.Drawing.Size(130, 20);
            this.numericUpDownTrapPort.TabIndex = 15;
            this.numericUpDownTrapPort.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // numericUpDownPort
            // 
            this.numericUpDownPort.Location = new System.Drawing.Point(132, 78);
            this.numericUpDownPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.numericUpDownPort.Size = new System.Drawing.Size(130, 20);
            this.numericUpDownPort.TabIndex = 14;
            this.numericUpDownPort.Value = new decimal(new int[] {
            161,
            0,
            0,
            0});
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
            // labelTrapAddr
            // 
            this.labelTrapAddr.AutoEllipsis = true;
            this.labelTrapAddr.Location = new System.Drawing.Point(17, 191);
            this.labelTrapAddr.Name = "labelTrapAddr";
            this.labelTrapAddr.Size = new System.Drawing.Size(109, 13);
            this.labelTrapAddr.TabIndex = 8;
            this.labelTrapAddr.Text = "Trap Address:";
            // 
            // txtWriteComm
            // 
            this.txtWriteComm.Location = new System.Drawing.Point(132, 152);
            this.txtWriteComm.MaxLength = 32;
            this.txtWriteComm.Name = "txtWriteComm";
            this.txtWriteComm.Size = new System.Drawing.Size(130, 20);
            this.txtWriteComm.TabIndex = 7;
            // 
            // labelWriteComm
            // 
            this.labelWriteComm.AutoEllipsis = true;
            this.labelWriteComm.Location = new System.Drawing.Point(17, 154);
            this.labelWriteComm.Name = "labelWriteComm";
            this.labelWriteComm.Size = new System.Drawing.Size(109, 13);
            this.labelWriteComm.TabIndex = 6;
            this.labelWriteComm.Text = "Write Community:";
            // 
            // txtReadComm
            // 
            this.txtReadComm.Location = new System.Drawing.Point(132, 116);
            this.txtReadComm.MaxLength = 32;
            this.txtReadComm.Name = "txtReadComm";
            this.txtReadComm.Size = new System.Drawing.Size(130, 20);
            this.txtReadComm.TabIndex = 5;
            // 
            // labelReadComm
            // 
            this.labelReadComm.AutoEllipsis = true;
            this.labelReadComm.Location = new System.Drawing.Point(17, 116);
            this.labelReadComm.Name = "labelReadComm";
            this.labelReadComm.Size = new System.Drawing.Size(109, 13);
            this.labelReadComm.TabIndex = 4;
            this.labelReadComm.Text = "Read Community:";
            // 
            // labelSNMPPort
            // 
            this.labelSNMPPort.AutoEllipsis = true;
            this.labelSNMPPort.Location = new System.Drawing.Point(17, 80);
            this.labelSNMPPort.Name = "labelSNMPPort";
            this.labelSNMPPort.Size = new System.Drawing.Size(109, 13);
            this.labelSNMPPort.TabIndex = 2;
            this.labelSNMPPort.Text = "SNMP Port:";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoEllipsis = true;
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.ForeColor = System.Drawing.Color.Black;
            this.buttonOk.Location = new System.Drawing.Point(74, 298);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 5;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // HikvisionDeviceNetworkSNMP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 342);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBox1);
            this.Name = "HikvisionDeviceNetworkSNMP";
            this.ShowIcon = false;
            this.Text = "SNMP Settings";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTrapPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Held by reference rather than copied, so SaveStateSNMP changes the caller's object
        /// directly.
        /// </summary>
        protected HikvisionStateDevice _deviceState;
        protected ConfigMode _mode;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelTrapPort;
        private System.Windows.Forms.TextBox txtTrapAddr;
        private System.Windows.Forms.Label labelTrapAddr;
        private System.Windows.Forms.TextBox txtWriteComm;
        private System.Windows.Forms.Label labelWriteComm;
        private System.Windows.Forms.TextBox txtReadComm;
        private System.Windows.Forms.Label labelReadComm;
        private System.Windows.Forms.Label labelSNMPPort;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.NumericUpDown numericUpDownTrapPort;
        private System.Windows.Forms.NumericUpDown numericUpDownPort;
        private System.Windows.Forms.ComboBox cbVersion;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.CheckBox chkEnable;


        /// <summary>
        /// Only builds the controls. Texts are not localized and no state is loaded, so
        /// _deviceState stays null.
        /// </summary>
        public HikvisionDeviceNetworkSNMP()
        {
            InitializeComponent();
        }

        public HikvisionDeviceNetworkSNMP(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            InitializeComponent();
            // Has to run after InitializeComponent, because it overwrites the designer's texts.
            LocalizeControls();
            _deviceState = deviceState;
            _mode = mode;

            // Has to come after _deviceState is assigned, because loading reads
            // _deviceState.NetworkState.
            LoadStateSNMP();
        }

        private void LocalizeControls()
        {
            // General
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
            buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);

            // SNMP settings
            chkEnable.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkSNMPEnabledCheckbox);
            labelVersion.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkSNMPLabelVervion);
            labelSNMPPort.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkSNMPLabelSNMPPort);
            labelReadComm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkSNMPLabelReadComm);
            labelWriteComm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkSNMPLabelWriteComm);
            labelTrapAddr.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkSNMPLabelTrapAddr);
            labelTrapPort.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkSNMPLabelTrapPort);
        }

        public HikvisionStateDevice DeviceState
        {
            get
            {
                return _deviceState;
            }
        }

        /// <summary>
        /// Key 1 is shown as "V1" and key 2 as "V2", and the keys are the values stored in
        /// NetworkState.Version. The method is virtual, so a subclass can offer other versions.
        /// </summary>
        protected virtual void PopulateVersionComboBox()
        {
            Dictionary<int, string> items = new Dictionary<int, string>();

            items.Clear();
            items.Add(1, "V1");
            items.Add(2, "V2");

            ConfigUtilities.BindComboBoxWithValues(cbVersion, items);
        }

        protected virtual void LoadStateSNMP()
        {
            // Fills the combo box first, so that setting cbVersion has an item to match the stored
            // version.
            PopulateVersionComboBox();

            ConfigUtilities.SetValue(chkEnable, _deviceState.NetworkState.EnableSNMP);
            ConfigUtilities.SetValue(cbVersion, _deviceState.NetworkState.Version);
            ConfigUtilities.SetValue(numericUpDownPort, _deviceState.NetworkState.SNMPPort);
            ConfigUtilities.SetValue(txtReadComm, _deviceState.NetworkState.SNMPReadComm);
            ConfigUtilities.SetValue(txtWriteComm, _deviceState.NetworkState.SNMPWriteComm);
            ConfigUtilities.SetValue(txtTrapAddr, _deviceState.NetworkState.TrapAddr);
            ConfigUtilities.SetValue(numericUpDownTrapPort, _deviceState.NetworkState.TrapPort);

        }

        protected virtual void SaveStateSNMP()
        {
            _deviceState.NetworkState.EnableSNMP = ConfigUtilities.GetValue(chkEnable);
            _deviceState.NetworkState.Version = ConfigUtilities.GetValue(cbVersion);
            _deviceState.NetworkState.SNMPPort = ConfigUtilities.GetValue(numericUpDownPort);
            // The community and trap address strings are copied straight from the text boxes
            // instead of going through ConfigUtilities.
            _deviceState.NetworkState.SNMPReadComm = txtReadComm.Text;
            _deviceState.NetworkState.SNMPWriteComm = txtWriteComm.Text;
            _deviceState.NetworkState.TrapAddr = txtTrapAddr.Text;
            _deviceState.NetworkState.TrapPort = ConfigUtilities.GetValue(numericUpDownTrapPort); ;
        }

        /// <summary>
        /// Saves before the button's DialogResult closes the form.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            SaveStateSNMP();
        }
    }
}
