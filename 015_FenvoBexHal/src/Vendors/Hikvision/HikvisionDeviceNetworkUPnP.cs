/*
 * A WinForms dialog that edits the UPnP part of a device's network state. The constructor that
 * takes a state first localizes the controls and fills the mapped-type list, then loads values
 * into them. Loading copies the mapped type, the enable flag and three external ports into
 * editable controls, copies per-port NAT results into read-only text boxes, and then sets which
 * controls are enabled. OK writes the edits back into the same state object the caller passed in,
 * which DeviceState exposes. Cancel has no handler and writes nothing back. The checkbox and combo
 * handlers keep enablement in step with the user's choices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionDeviceNetworkUPnP : Form
    {
        /// <summary>
        /// Builds the controls only and leaves _deviceState unset, so LoadStateUPnP or
        /// SaveStateUPnP called on this instance would dereference null.
        /// </summary>
        public HikvisionDeviceNetworkUPnP()
        {
            InitializeComponent();
        }

        public HikvisionDeviceNetworkUPnP(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            InitializeComponent();
            // Must run before LoadStateUPnP, because it binds the Manual/Auto items into the combo
            // box that the load then selects a value in.
            LocalizeControls();

            _deviceState = deviceState;
            _mode = mode;
            LoadStateUPnP();
        }

        /// <summary>
        /// Returns the same reference given to the constructor, which SaveStateUPnP mutates in
        /// place, so after OK the caller reads the edits from here.
        /// </summary>
        public HikvisionStateDevice DeviceState
        {
            get { return _deviceState; }
        }

        private void  LocalizeControls()
        {
            this.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkUPnPFormTitle);

            this.checkBoxEnableUPnP.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkUPnPCheckboxEnable);
            this.labelMappedType.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkUPnPLabelMappedType);
            this.labelExternalPort.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkUPnPLabelExternalPort);
            this.label1.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkUPnPLabelMappingIPAddr);
            this.label2.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkUPnPLabelPort);
            this.label3.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkUPnPLabelStatus);
            this.labelServerPort.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkUPnPLabelServerPort);
            this.labelHTTPPort.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkUPnPLabelHTTPPort);
            this.labelRTSPPort.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkUPnPLabelRTSPPort);

            this.buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            this.buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);

            PopulateMappedTypeComboBox();
        }

        /// <summary>
        /// Key 0 is Manual, matching the UPnPMappedType == 0 checks in load and save. The
        /// SelectedIndex == 0 checks elsewhere treat the first item as Manual.
        /// </summary>
        protected void PopulateMappedTypeComboBox()
        {
            Dictionary<int, String> lookup = new Dictionary<int, string>();
            lookup.Add(0, "Manual");
            lookup.Add(1, "Auto");

            ConfigUtilities.BindComboBoxWithValues(this.comboBoxMappedType, lookup);
        }      

        protected void LoadStateUPnP()
        {
            ConfigUtilities.SetValue(comboBoxMappedType, _deviceState.NetworkState.UPnPMappedType);
            ConfigUtilities.SetValue(checkBoxEnableUPnP, _deviceState.NetworkState.EnableUPnP);
            ConfigUtilities.SetValue(numericUpDown1, _deviceState.NetworkState.ExternalServerPort);
            ConfigUtilities.SetValue(numericUpDown2, _deviceState.NetworkState.ExternalHttpPort);
            ConfigUtilities.SetValue(numericUpDown3, _deviceState.NetworkState.ExternalRtspPort);
       
            //Load UPnPNATState of RTSP/HTTP/SERVER port
            for (int index = 0; index < 3; index++)
            {
                // The index picks the display row: 0 falls to the default case (HTTP), 1 is
                // server, 2 is RTSP. UPnPNATState needs at least three entries.
                LoadUPnPNATState(index, _deviceState.NetworkState.UPnPNATState[index]);
            }

            // EnableUPnPControls runs after this, so when UPnP is unchecked it disables the
            // spinners even in Manual mode.
            EnableExternalPort(_deviceState.NetworkState.UPnPMappedType == 0? true : false);
            EnableUPnPControls();
        }

        protected void LoadUPnPNATState(int portid, HikvisionStateUPnPPortPara upnpPara)
        {
            //Translate the value of status
            string strStatus =  StatusToString(Convert.ToInt16(upnpPara.Status));
            
            // Any portid other than 1 or 2, including 0, fills the HTTP row.
            switch (portid)
            {
                case 1:             //SERVER port
                    ConfigUtilities.SetValue(textBoxServerMapIP, upnpPara.MappedExternalIP);
                    ConfigUtilities.SetValue(textBoxServerPort, Convert.ToString(upnpPara.ExternalPort));
                    ConfigUtilities.SetValue(textBoxServerStatus, strStatus);
                    break;

                case 2:             //RTSP port
                    ConfigUtilities.SetValue(textBoxRTSPMapIP, upnpPara.MappedExternalIP);
                    ConfigUtilities.SetValue(textBoxRTSPPort, Convert.ToString(upnpPara.ExternalPort));
                    ConfigUtilities.SetValue(textBoxRTSPStatus, strStatus);
                    break;

                default:            //HTTP port
                    ConfigUtilities.SetValue(textBoxHTTPMapIP, upnpPara.MappedExternalIP);
                    ConfigUtilities.SetValue(textBoxHTTPPort, Convert.ToString(upnpPara.ExternalPort));
                    ConfigUtilities.SetValue(textBoxHTTPStatus, strStatus);
                    break;
            }
        }

        private String StatusToString(int status)
        {
            // For example, 3 shows "Active", and 0 or any unlisted value shows "InActive".
            switch (status)
            {
                case 1:
                    return ("Invalid: src port = dest port");
                case 2:
                    return ("Invalid: src port is used");
                case 3:
                    return ("Active");
                default:
                    return ("InActive");
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Runs on the OK click, before the button's DialogResult.OK closes the dialog.
            SaveStateUPnP();
        }

        protected void SaveStateUPnP()
        {
            _deviceState.NetworkState.UPnPMappedType = ConfigUtilities.GetValue(comboBoxMappedType);
            _deviceState.NetworkState.EnableUPnP = ConfigUtilities.GetValue(checkBoxEnableUPnP);
     
            // External ports are stored only in Manual mode (0). In Auto the state keeps its
            // previous port values, even if the spinners show other numbers.
            if (_deviceState.NetworkState.UPnPMappedType == 0)
            {
                _deviceState.NetworkState.ExternalServerPort = ConfigUtilities.GetValue(numericUpDown1);
                _deviceState.NetworkState.ExternalHttpPort = ConfigUtilities.GetValue(numericUpDown2);
                _deviceState.NetworkState.ExternalRtspPort = ConfigUtilities.GetValue(numericUpDown3);
            }
        }

        private void comboBoxMappedType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for user selections, not for programmatic ones,
            // so LoadStateUPnP sets the initial enablement itself.
            bool isManualMapped = comboBoxMappedType.SelectedIndex == 0;
            EnableExternalPort(isManualMapped);
        }

        private void EnableExternalPort(bool enable)
        {
            numericUpDown1.Enabled = enable;
            numericUpDown2.Enabled = enable;
            numericUpDown3.Enabled = enable;
        }

        private void checkBoxEnableUPnP_CheckedChanged(object sender, EventArgs e)
        {
            EnableUPnPControls();
        }

        /// <summary>
        /// The spinners first follow the checkbox, then are narrowed by mapped type. For example,
        /// checked with Auto gives an enabled combo and disabled spinners, while unchecked disables
        /// everything whatever the type.
        /// </summary>
        private void EnableUPnPControls()
        {
            //set enable flag
            bool enable = checkBoxEnableUPnP.Checked;

            //enable/disable controls
            comboBoxMappedType.Enabled = enable;
            
            numericUpDown1.Enabled = enable;
            numericUpDown2.Enabled = enable;
            numericUpDown3.Enabled = enable;

            if (enable)
            {
                EnableExternalPort(comboBoxMappedType.SelectedIndex == 0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The spinners allow 0 to 99999, and the map IP boxes take at most 15
        /// characters. All NAT result boxes start disabled, so they act as display only. OK and
        /// Cancel are the form's Accept and Cancel buttons, so Enter and Esc close it with their
        /// DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupBoxUPnP = new System.Windows.Forms.GroupBox();
            this.textBoxRTSPStatus = new System.Windows.Forms.TextBox();
            this.textBoxHTTPStatus = new System.Windows.Forms.TextBox();
            this.textBoxServerStatus = new System.Windows.Forms.TextBox();
            this.textBoxRTSPPort = new System.Windows.Forms.TextBox();
            this.textBoxHTTPPort = new System.Windows.Forms.TextBox();
            this.textBoxServerPort = new System.Windows.Forms.TextBox();
            this.textBoxRTSPMapIP = new System.Windows.Forms.TextBox();
            this.textBoxHTTPMapIP = new System.Windows.Forms.TextBox();
            this.textBoxServerMapIP = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelExternalPort = new System.Windows.Forms.Label();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.labelRTSPPort = new System.Windows.Forms.Label();
            this.labelHTTPPort = new System.Windows.Forms.Label();
            this.labelServerPort = new System.Windows.Forms.Label();
            this.comboBoxMappedType = new System.Windows.Forms.ComboBox();
            this.labelMappedType = new System.Windows.Forms.Label();
            this.checkBoxEnableUPnP = new System.Windows.Forms.CheckBox();
            this.groupBoxUPnP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoEllipsis = true;
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Location = new System.Drawing.Point(329, 227);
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
            this.buttonOk.Location = new System.Drawing.Point(209, 227);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 5;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // groupBoxUPnP
            // 
            this.groupBoxUPnP.Controls.Add(this.textBoxRTSPStatus);
            this.groupBoxUPnP.Controls.Add(this.textBoxHTTPStatus);
            this.groupBoxUPnP.Controls.Add(this.textBoxServerStatus);
            this.groupBoxUPnP.Controls.Add(this.textBoxRTSPPort);
            this.groupBoxUPnP.Controls.Add(this.textBoxHTTPPort);
            this.groupBoxUPnP.Controls.Add(this.textBoxServerPort);
            this.groupBoxUPnP.Controls.Add(this.textBoxRTSPMapIP);
            this.groupBoxUPnP.Controls.Add(this.textBoxHTTPMapIP);
            this.groupBoxUPnP.Controls.Add(this.textBoxServerMapIP);
            this.groupBoxUPnP.Controls.Add(this.label3);
            this.groupBoxUPnP.Controls.Add(this.label2);
            this.groupBoxUPnP.Controls.Add(this.label1);
            this.groupBoxUPnP.Controls.Add(this.labelExternalPort);
            this.groupBoxUPnP.Controls.Add(this.numericUpDown3);
            this.groupBoxUPnP.Controls.Add(this.numericUpDown2);
            this.groupBoxUPnP.Controls.Add(this.numericUpDown1);
            this.groupBoxUPnP.Controls.Add(this.labelRTSPPort);
            this.groupBoxUPnP.Controls.Add(this.labelHTTPPort);
            this.groupBoxUPnP.Controls.Add(this.labelServerPort);
            this.groupBoxUPnP.Controls.Add(this.comboBoxMappedType);
            this.groupBoxUPnP.Controls.Add(this.labelMappedType);
            this.groupBoxUPnP.Controls.Add(this.checkBoxEnableUPnP);
            this.groupBoxUPnP.Location = new System.Drawing.Point(12, 12);
            this.groupBoxUPnP.Name = "groupBoxUPnP";
            this.groupBoxUPnP.Size = new System.Drawing.Size(540, 203);
            this.groupBoxUPnP.TabIndex = 11;
            this.groupBoxUPnP.TabStop = false;
            // 
            // textBoxRTSPStatus
            // 
            this.textBoxRTSPStatus.Enabled = false;
            this.textBoxRTSPStatus.Location = new System.Drawing.Point(392, 164);
            this.textBoxRTSPStatus.Name = "textBoxRTSPStatus";
            this.textBoxRTSPStatus.Size = new System.Drawing.Size(142, 20);
            this.textBoxRTSPStatus.TabIndex = 18;
            // 
            // textBoxHTTPStatus
            // 
            this.textBoxHTTPStatus.Enabled = false;
            this.textBoxHTTPStatus.Location = new System.Drawing.Point(392, 128);
            this.textBoxHTTPStatus.Name = "textBoxHTTPStatus";
            this.textBoxHTTPStatus.Size = new System.Drawing.Size(142, 20);
            this.textBoxHTTPStatus.TabIndex = 17;
            // 
            // textBoxServerStatus
            // 
            this.textBoxServerStatus.Enabled = false;
            this.textBoxServerStatus.Location = new System.Drawing.Point(392, 93);
            this.textBoxServerStatus.Name = "textBoxServerStatus";
            this.textBoxServerStatus.Size = new System.Drawing.Size(142, 20);
            this.textBoxServerStatus.TabIndex = 16;
            // 
            // textBoxRTSPPort
            // 
            this.textBoxRTSPPort.Enabled = false;
            this.textBoxRTSPPort.Location = new System.Drawing.Point(312, 164);
            this.textBoxRTSPPort.Name = "textBoxRTSPPort";
            this.textBoxRTSPPort.Size = new System.Drawing.Size(74, 20);
            this.textBoxRTSPPort.TabIndex = 15;
            // 
            // textBoxHTTPPort
            // 
            this.textBoxHTTPPort.Enabled = false;
            this.textBoxHTTPPort.Location = new System.Drawing.Point(312, 127);
            this.textBoxHTTPPort.Name = "textBoxHTTPPort";
            this.textBoxHTTPPort.Size = new System.Drawing.Size(74, 20);
            this.textBoxHTTPPort.TabIndex = 14;
            // 
            // textBoxServerPort
            // 
            this.textBoxServerPort.Enabled = false;
            this.textBoxServerPort.Location = new System.Drawing.Point(312, 92);
            this.textBoxServerPort.Name = "textBoxServerPort";
            this.textBoxServerPort.Size = new System.Drawing.Size(74, 20);
            this.textBoxServerPort.TabIndex = 13;
            // 
            // textBoxRTSPMapIP
            // 
            this.textBoxRTSPMapIP.Enabled = false;
            this.textBoxRTSPMapIP.Location = new System.Drawing.Point(173, 163);
            this.textBoxRTSPMapIP.MaxLength = 15;
            this.textBoxRTSPMapIP.Name = "textBoxRTSPMapIP";
            this.textBoxRTSPMapIP.Size = new System.Drawing.Size(133, 20);
            this.textBoxRTSPMapIP.TabIndex = 12;
            // 
            // textBoxHTTPMapIP
            // 
            this.textBoxHTTPMapIP.Enabled = false;
            this.textBoxHTTPMapIP.Location = new System.Drawing.Point(173, 127);
            this.textBoxHTTPMapIP.MaxLength = 15;
            this.textBoxHTTPMapIP.Name = "textBoxHTTPMapIP";
            this.textBoxHTTPMapIP.Size = new System.Drawing.Size(133, 20);
            this.textBoxHTTPMapIP.TabIndex = 11;
            // 
            // textBoxServerMapIP
            // 
            this.textBoxServerMapIP.Enabled = false;
            this.textBoxServerMapIP.Location = new System.Drawing.Point(173, 92);
            this.textBoxServerMapIP.MaxLength = 15;
            this.textBoxServerMapIP.Name = "textBoxServerMapIP";
            this.textBoxServerMapIP.Size = new System.Drawing.Size(133, 20);
            this.textBoxServerMapIP.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.Location = new System.Drawing.Point(408, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = " Status";
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(321, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = " Port";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(183, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Mapping IP Address";
            // 
            // labelExternalPort
            // 
            this.labelExternalPort.AutoEllipsis = true;
            this.labelExternalPort.Location = new System.Drawing.Point(94, 72);
            this.labelExternalPort.Name = "labelExternalPort";
            this.labelExternalPort.Size = new System.Drawing.Size(80, 13);
            this.labelExternalPort.TabIndex = 24;
            this.labelExternalPort.Text = "External Port";
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Location = new System.Drawing.Point(97, 164);
            this.numericUpDown3.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new System.Drawing.Size(70, 20);
            this.numericUpDown3.TabIndex = 4;
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Location = new System.Drawing.Point(97, 128);
            this.numericUpDown2.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(70, 20);
            this.numericUpDown2.TabIndex = 3;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(97, 93);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(70, 20);
            this.numericUpDown1.TabIndex = 2;
            // 
            // labelRTSPPort
            // 
            this.labelRTSPPort.AutoEllipsis = true;
            this.labelRTSPPort.Location = new System.Drawing.Point(13, 166);
            this.labelRTSPPort.Name = "labelRTSPPort";
            this.labelRTSPPort.Size = new System.Drawing.Size(80, 13);
            this.labelRTSPPort.TabIndex = 23;
            this.labelRTSPPort.Text = "RTSP Port:";
            // 
            // labelHTTPPort
            // 
            this.labelHTTPPort.AutoEllipsis = true;
            this.labelHTTPPort.Location = new System.Drawing.Point(13, 128);
            this.labelHTTPPort.Name = "labelHTTPPort";
            this.labelHTTPPort.Size = new System.Drawing.Size(80, 13);
            this.labelHTTPPort.TabIndex = 22;
            this.labelHTTPPort.Text = "HTTP Port:";
            // 
            // labelServerPort
            // 
            this.labelServerPort.AutoEllipsis = true;
            this.labelServerPort.Location = new System.Drawing.Point(13, 95);
            this.labelServerPort.Name = "labelServerPort";
            this.labelServerPort.Size = new System.Drawing.Size(80, 13);
            this.labelServerPort.TabIndex = 21;
            this.labelServerPort.Text = "Server Port:";
            // 
            // comboBoxMappedType
            // 
            this.comboBoxMappedType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMappedType.FormattingEnabled = true;
            this.comboBoxMappedType.Location = new System.Drawing.Point(142, 36);
            this.comboBoxMappedType.Name = "comboBoxMappedType";
            this.comboBoxMappedType.Size = new System.Drawing.Size(121, 21);
            this.comboBoxMappedType.TabIndex = 1;
            this.comboBoxMappedType.SelectionChangeCommitted += new System.EventHandler(this.comboBoxMappedType_SelectionChangeCommitted);
            // 
            // labelMappedType
            // 
            this.labelMappedType.AutoEllipsis = true;
            this.labelMappedType.Location = new System.Drawing.Point(13, 39);
            this.labelMappedType.Name = "labelMappedType";
            this.labelMappedType.Size = new System.Drawing.Size(100, 13);
            this.labelMappedType.TabIndex = 20;
            this.labelMappedType.Text = "Mapped Type:";
            // 
            // checkBoxEnableUPnP
            // 
            this.checkBoxEnableUPnP.AutoEllipsis = true;
            this.checkBoxEnableUPnP.Location = new System.Drawing.Point(16, 10);
            this.checkBoxEnableUPnP.Name = "checkBoxEnableUPnP";
            this.checkBoxEnableUPnP.Size = new System.Drawing.Size(104, 24);
            this.checkBoxEnableUPnP.TabIndex = 0;
            this.checkBoxEnableUPnP.Text = "Enable UPnP";
            this.checkBoxEnableUPnP.UseVisualStyleBackColor = true;
            this.checkBoxEnableUPnP.CheckedChanged += new System.EventHandler(this.checkBoxEnableUPnP_CheckedChanged);
            // 
            // HikvisionDeviceNetworkUPnP
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(564, 262);
            this.Controls.Add(this.groupBoxUPnP);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HikvisionDeviceNetworkUPnP";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UPnP Setting";
            this.groupBoxUPnP.ResumeLayout(false);
            this.groupBoxUPnP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private Button buttonCancel;
        private Button buttonOk;
        private GroupBox groupBoxUPnP;
        protected TextBox textBoxRTSPStatus;
        protected TextBox textBoxHTTPStatus;
        protected TextBox textBoxServerStatus;
        protected TextBox textBoxRTSPPort;
        protected TextBox textBoxHTTPPort;
        protected TextBox textBoxServerPort;
        protected TextBox textBoxRTSPMapIP;
        protected TextBox textBoxHTTPMapIP;
        protected TextBox textBoxServerMapIP;
        protected Label label3;
        protected Label label2;
        protected Label label1;
        protected Label labelExternalPort;
        private NumericUpDown numericUpDown3;
        private NumericUpDown numericUpDown2;
        private NumericUpDown numericUpDown1;
        protected Label labelRTSPPort;
        protected Label labelHTTPPort;
        protected Label labelServerPort;
        private ComboBox comboBoxMappedType;
        protected Label labelMappedType;
        protected CheckBox checkBoxEnableUPnP;

        /// <summary>
        /// The caller's state object, read by LoadStateUPnP and overwritten in place by
        /// SaveStateUPnP.
        /// </summary>
        protected HikvisionStateDevice _deviceState;
        protected ConfigMode _mode;
    }
}
