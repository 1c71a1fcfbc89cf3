/*
 * Provides a WinForms user control for editing an IP camera's connection settings along two paths,
 * chosen by UseCommonProtocol. In the default path, LoadData and SaveData defer to the base
 * control and copy form fields into _camera. In the common-protocol path, the model combo is
 * filled from ProtocolList, and SetCameraModel and UpdateCameraByProtocolType translate between
 * the camera's stored manufacturer and model and the protocol descriptions shown. A network
 * selector decides, through EnableControls, whether address, port, streaming and credential fields
 * can be edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionNetraCameraConnection : CameraIpAddUi
    {
        public NET_DVR_IPC_PROTO_LIST ProtocolList { get; set; }

        public bool UseInternalSwitchNetwork
        {
            // Index 0 is the internal switch entry and 1 the device network entry, as added in
            // InitializeComponent and retitled in the constructor.
            get { return comboBoxNetwork.SelectedIndex == 0; }
            set { SetNetwork(value); }
        }

        public bool ShowPlug
        {
            set
            {
                // The panel and the reboot warning are shown or hidden together. EnableControls is
                // rerun because the model combo's enabled state depends on panelNetwork.Visible.
                panelNetwork.Visible = value;
                labelWarning.Visible = value;
                EnableControls();
            }
        }

        public int PlugNumber
        {
            set { labelPlug.Text = value.ToString(); }
        }

        public string NetworkUsed
        {
            set { labelNetworkUsed.Text = string.Format("({0})", value); }
        }

        private bool _useCommonProtocol;
        public bool UseCommonProtocol
        {
            get { return _useCommonProtocol; }
            set
            {
                _useCommonProtocol = value;
                // The manufacturer controls are hidden whatever the value, and the model label is
                // relabelled as the protocol label.
                comboBoxManufacturers.Visible = false;
                LabelManufacturer.Visible = false;
                labelModel.Text = CoordinatorText.GetText(TextId.CommonLabelProtocol);
                // Reads ProtocolList and _camera at once, so both must be assigned before this
                // setter runs, and _camera.Manufacturer must be non-null for SetCameraModel.
                PopulateProtocolList();
                EnableControls();
            }
        }

        public HikvisionNetraCameraConnection()
        {
            // Must run first: the next two lines replace the designer-added network items by
            // index, and that assignment throws if the items do not exist yet.
            InitializeComponent();
            comboBoxNetwork.Items[0] = CoordinatorText.GetText(TextId.HikvisionCameraConnectionComboBoxNetworkUseInternalSwitch);
            comboBoxNetwork.Items[1] = CoordinatorText.GetText(TextId.HikvisionCameraConnectionComboBoxNetworkUseDeviceSwitch);
            labelWarning.Text = CoordinatorText.GetText(TextId.HikvisionCameraConnectionLabelWarningReload);
            labelCameraNotOnline.Text = CoordinatorText.GetText(TextId.FormCameraIPConfigUi_CameraOfflineMessage);
        }

        private void SetNetwork(bool enabled)
        {
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so
            // EnableControls is called directly here.
            comboBoxNetwork.SelectedIndex = enabled ? 0 : 1;
            labelNetworkUsed.Visible = enabled;
            EnableControls();
        }

        private void comboBoxNetwork_SelectionChangeCommitted(object sender, EventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// With the internal switch chosen, address, port, streaming type and credentials are
        /// locked and the network label is shown. With the device network they are editable, and
        /// the model combo is enabled only if the network panel is also visible.
        /// </summary>
        private void EnableControls()
        {
            comboBoxModels.Enabled = !UseInternalSwitchNetwork && panelNetwork.Visible;
            textBoxIpAddress.Enabled = !UseInternalSwitchNetwork;
            numericUpDownPort.Enabled = !UseInternalSwitchNetwork;
            comboBoxStreamingType.Enabled = !UseInternalSwitchNetwork;
            textBoxUsername.Enabled = !UseInternalSwitchNetwork;
            textBoxPassword.Enabled = !UseInternalSwitchNetwork;
            labelNetworkUsed.Visible = UseInternalSwitchNetwork;
        }

        protected void PopulateProtocolList()
        {
            // Keys are protocol type codes and values are their descriptions. A repeated type code
            // among the first ProtocolNumber entries makes Add throw.
            var dictionary = new Dictionary<int, string>();

            for (var index = 0; index < ProtocolList.ProtocolNumber; ++index)
            {
                var protoType = ProtocolList.Protocol[index];
                dictionary.Add((int)protoType.Type, protoType.Description);
            }

            ConfigUtilities.BindComboBoxWithValues(comboBoxModels, dictionary);
            // Selects the entry by display text, so the string from SetCameraModel must equal a
            // protocol description for an item to be selected.
            comboBoxModels.Text = SetCameraModel();
        }

        public override void PopulateModels(CameraManufacturerInfo manufacturer)
        {
            // Common-protocol mode keeps the list built from ProtocolList, so the base model list
            // is not loaded. ModelSelected bypasses the base class in the same way.
            if (_useCommonProtocol)
            {
                return;
            }

            base.PopulateModels(manufacturer);
        }

        public override void ModelSelected(int index)
        {
            if (_useCommonProtocol)
            {
                return;
            }

            base.ModelSelected(index);
        }

        public override void LoadData()
        {
            if (_useCommonProtocol)
            {
                LoadIPCameraData();
                return;
            }

            // This path reads _camera without a null check, so it needs a camera already assigned.
            labelCameraNotOnline.Visible = !_camera.IsOnline;
            base.LoadData();
        }

        public override void SaveData()
        {
            if (_useCommonProtocol)
            {
                SaveIPCameraData();
                return;
            }

            if (DesignMode)
            {
                return;
            }

            if (_camera == null)
            {
                // Created before IsValidModelName runs, because that property reads _camera.Model.
                _camera = new Camera();
            }

            _camera.Manufacturer = EquipmentManufacturerConverter.GetDisplayText(Manufacturer.Manufacturer);

            if (IsValidModelName)
            {
                _camera.Model = Model.Name;
            }

            if (Codec != null)
            {
                _camera.Codec = Codec.Type;
            }

            if (comboBoxVideoStandard.SelectedValue != null)
            {
                _camera.VideoStandard = (VideoStandard)comboBoxVideoStandard.SelectedValue;
            }

            _camera.Title = textBoxTitle.Text;
            _camera.Address = textBoxIpAddress.Text;
            _camera.Port = (int)numericUpDownPort.Value;
            _camera.UserName = textBoxUsername.Text;
            _camera.Password = textBoxPassword.Text;
            _camera.Capabilities.SupportsConfiguration = true;
            _camera.IsIpCamera = true;
            _camera.IsVisible = true;
            // Casts the combo position to the enum, so the streaming items must be in
            // TransportProtocol order. With nothing selected, the index is -1.
            _camera.VideoProtocol = (TransportProtocol)comboBoxStreamingType.SelectedIndex;
        }

        protected bool IsValidModelName
        {
            get
            {
                if (Model == null ||
                    String.IsNullOrEmpty(Model.Name))
                {
                    return false;
                }

                // An unchanged model counts as not valid, so SaveData writes Model only when the
                // choice differs from the stored one.
                if (string.Equals(_camera.Model, Model.Name))
                {
                    return false;
                }

                return true;
            }
        }

        protected string SetCameraModel()
        {
            string model = _camera.Model;

            // Example: Manufacturer "Ge" with Model "CamPlus2" gives "CAMPLUS2 IP", any other Ge
            // model gives "ULTRAVIEW(105)", and "Sony" gives "ONVIF". Unlisted manufacturers
            // return the stored model.
            switch (_camera.Manufacturer.ToUpperInvariant())
            {
                case "GE":
                    if (_camera.Model == "CamPlus2")
                        model = "CAMPLUS2 IP";
                    else
                        model = "ULTRAVIEW(105)";
                    break;
                case "AXIS":
                case "SONY":
                case "SAMSUNG":
                    model = "ONVIF";
                    break;
                case "INTERLOGIX":
                    // Only an empty Interlogix model is replaced; a stored one such as "UltraView"
                    // is returned as is.
                    if (string.IsNullOrEmpty(model))
                        model = "Truvision";

                    break;
            }

            return model;
        }

        public virtual void LoadIPCameraData()
        {
            if (_camera == null)
            {
                return;
            }

            labelCameraNotOnline.Visible = !_camera.IsOnline;

            if (!string.IsNullOrEmpty(_camera.Model))
            {
                comboBoxModels.Text = SetCameraModel();
            }

            comboBoxCodecs.Text = VideoCodecConverter.GetDisplayText(_camera.Codec);
            // The streaming combo is locked in this path, and SaveIPCameraData takes the transport
            // from the device instead.
            comboBoxStreamingType.Enabled = false;

            // The device's protocol value is used as an item index only when it falls inside the
            // list, and the video standard is applied only in that same case.
            if (comboBoxStreamingType.Items.Count > 0 && (int)_camera.Device.StreamingProtocol < comboBoxStreamingType.Items.Count)
            {
                comboBoxStreamingType.SelectedIndex = (int)_camera.Device.StreamingProtocol;
                comboBoxVideoStandard.Text = _camera.VideoStandard.ToString();
            }

            if (_camera.Title != null)
            {
                textBoxTitle.Text = _camera.Title;
            }

            if (_camera.Address != null)
            {
                textBoxIpAddress.Text = _camera.Address;
            }

            // A port of -1 means unset and keeps the control's current value. Any other value must
            // lie within the numeric control's range, or assigning Value throws.
            if (_camera.Port != -1)
            {
                numericUpDownPort.Value = _camera.Port;
            }

            if (_camera.UserName != null)
            {
                textBoxUsername.Text = _camera.UserName;
            }

            if (_camera.Password != null)
            {
                textBoxPassword.Text = _camera.Password;
            }

            textBoxTitle.Focus();
        }

        public virtual void UpdateCameraByProtocolType()
        {
            // Finds the description whose type code equals the selected key. With no match, model
            // stays empty, and the default case below stores an empty model.
            var selectedValue = ConfigUtilities.GetValue(comboBoxModels).Value;
            var model = string.Empty;

            for (var index = 0; index < ProtocolList.ProtocolNumber; ++index)
            {
                var protoType = ProtocolList.Protocol[index];

                if (selectedValue == protoType.Type)
                {
                    model = protoType.Description;
                    break;
                }
            }

            // Reverses SetCameraModel: "CAMPLUS2 IP" restores Model "CamPlus2" and Manufacturer
            // "Ge". Matching is on the upper-cased description, so "Truvision" hits the TRUVISION
            // case. ONVIF and PSIA clear the manufacturer. Other descriptions become the model and
            // keep the manufacturer.
            switch (model.ToUpperInvariant())
            {
                case "CAMPLUS2 IP":
                    _camera.Model = "CamPlus2";
                    _camera.Manufacturer = "Ge";
                    break;
                case "ULTRAVIEW(105)":
                    _camera.Model = "UltraView(105)";
                    _camera.Manufacturer = "Ge";
                    break;
                case "TRUVISION":
                    _camera.Model = "TruVision";
                    _camera.Manufacturer = "Interlogix";
                    break;
                case "ULTRAVIEW":
                    _camera.Model = "UltraView";
                    _camera.Manufacturer = "Interlogix";
                    break;
                case "ONVIF":
                case "PSIA":
                    _camera.Model = model;
                    _camera.Manufacturer = string.Empty;
                    break;
                default:
                    _camera.Model = model;
                    break;
            }
        }

        public virtual void SaveIPCameraData()
        {
            if (_camera == null)
            {
                _camera = new Camera();
            }

            // Runs first so that model and manufacturer reflect the chosen protocol before the
            // other fields are copied.
            UpdateCameraByProtocolType();

            if (Codec != null)
            {
                _camera.Codec = Codec.Type;
            }

            if (comboBoxVideoStandard.SelectedValue != null)
            {
                _camera.VideoStandard = (VideoStandard)comboBoxVideoStandard.SelectedValue;
            }

            _camera.Title = textBoxTitle.Text;
            _camera.Address = textBoxIpAddress.Text;
            _camera.Port = (int)numericUpDownPort.Value;
            _camera.UserName = textBoxUsername.Text;
            _camera.Password = textBoxPassword.Text;
            _camera.Capabilities.SupportsConfiguration = true;
            _camera.IsIpCamera = true;
            _camera.IsVisible = true;

            // The transport follows the device's streaming protocol. Any value other than Tcp or
            // Udp leaves VideoProtocol as it was.
            if (_camera.Device.StreamingProtocol == VideoStreamingProtocol.Tcp)
            {
                _camera.VideoProtocol = TransportProtocol.Tcp;
            }
            if (_camera.Device.StreamingProtocol == VideoStreamingProtocol.Udp)
            {
                _camera.VideoProtocol = TransportProtocol.Udp;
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

        private IContainer components = null;
        public System.Windows.Forms.Label labelAsterisk;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label labelWarning;
        private System.Windows.Forms.ComboBox comboBoxNetwork;
        private System.Windows.Forms.Label labelNetwork;
        private System.Windows.Forms.Label labelNetworkUsed;
        public System.Windows.Forms.Panel panelNetwork;
        private System.Windows.Forms.Label labelPlug;
        private System.Windows.Forms.Label labelPlugLabel;
        private System.Windows.Forms.Label labelCameraNotOnline;

        /// <summary>
        /// Repositions inherited fields and builds the network panel. The texts set here for the
        /// network items, the reboot warning and the offline message are defaults that the
        /// constructor replaces, and NetworkUsed overwrites labelNetworkUsed. Each
        /// SetChildIndex(..., 0) call moves its control to the front, so the last control moved
        /// ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAsterisk = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelWarning = new System.Windows.Forms.Label();
            this.comboBoxNetwork = new System.Windows.Forms.ComboBox();
            this.labelNetwork = new System.Windows.Forms.Label();
            this.labelNetworkUsed = new System.Windows.Forms.Label();
            this.panelNetwork = new System.Windows.Forms.Panel();
            this.labelPlug = new System.Windows.Forms.Label();
            this.labelPlugLabel = new System.Windows.Forms.Label();
            this.labelCameraNotOnline = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            this.panelNetwork.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxManufacturers
            // 
            this.comboBoxManufacturers.Location = new System.Drawing.Point(131, 72);
            // 
            // labelPort
            // 
            this.labelPort.Location = new System.Drawing.Point(6, 232);
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(6, 182);
            // 
            // labelPassword
            // 
            this.labelPassword.Location = new System.Drawing.Point(6, 313);
            // 
            // textBoxIpAddress
            // 
            this.textBoxIpAddress.Location = new System.Drawing.Point(131, 207);
            // 
            // labelUsername
            // 
            this.labelUsername.Location = new System.Drawing.Point(6, 288);
            // 
            // labelIpAddress
            // 
            this.labelIpAddress.Location = new System.Drawing.Point(6, 209);
            // 
            // labelModel
            // 
            this.labelModel.Location = new System.Drawing.Point(6, 99);
            // 
            // labelCodec
            // 
            this.labelCodec.Location = new System.Drawing.Point(6, 127);
            // 
            // comboBoxCodecs
            // 
            this.comboBoxCodecs.Location = new System.Drawing.Point(131, 126);
            // 
            // LabelManufacturer
            // 
            this.LabelManufacturer.Location = new System.Drawing.Point(6, 72);
            // 
            // comboBoxModels
            // 
            this.comboBoxModels.Location = new System.Drawing.Point(131, 99);
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Location = new System.Drawing.Point(131, 287);
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(131, 313);
            // 
            // numericUpDownPort
            // 
            this.numericUpDownPort.Location = new System.Drawing.Point(131, 234);
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(131, 181);
            // 
            // linkLabelChangePassword
            // 
            this.linkLabelChangePassword.Location = new System.Drawing.Point(298, 316);
            // 
            // labelStreamingType
            // 
            this.labelStreamingType.Location = new System.Drawing.Point(6, 261);
            // 
            // comboBoxStreamingType
            // 
            this.comboBoxStreamingType.Location = new System.Drawing.Point(131, 260);
            // 
            // labelVideoStandard
            // 
            this.labelVideoStandard.Location = new System.Drawing.Point(6, 154);
            // 
            // comboBoxVideoStandard
            // 
            this.comboBoxVideoStandard.Location = new System.Drawing.Point(131, 153);
            // 
            // labelAsterisk
            // 
            this.labelAsterisk.AutoSize = true;
            this.labelAsterisk.BackColor = System.Drawing.Color.Transparent;
            this.labelAsterisk.ForeColor = System.Drawing.Color.Teal;
            this.labelAsterisk.Location = new System.Drawing.Point(278, 17);
            this.labelAsterisk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAsterisk.Name = "labelAsterisk";
            this.labelAsterisk.Size = new System.Drawing.Size(11, 13);
            this.labelAsterisk.TabIndex = 179;
            this.labelAsterisk.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Teal;
            this.label1.Location = new System.Drawing.Point(6, 357);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 13);
            this.label1.TabIndex = 180;
            this.label1.Text = "*";
            this.label1.Visible = false;
            // 
            // labelWarning
            // 
            this.labelWarning.AutoEllipsis = true;
            this.labelWarning.ForeColor = System.Drawing.Color.Teal;
            this.labelWarning.Location = new System.Drawing.Point(22, 357);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(339, 13);
            this.labelWarning.TabIndex = 181;
            this.labelWarning.Text = "Reboot Required";
            this.labelWarning.Visible = false;
            // 
            // comboBoxNetwork
            // 
            this.comboBoxNetwork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNetwork.FormattingEnabled = true;
            this.comboBoxNetwork.Items.AddRange(new object[] {
            "Internal switch network",
            "Device network"});
            this.comboBoxNetwork.Location = new System.Drawing.Point(121, 10);
            this.comboBoxNetwork.Name = "comboBoxNetwork";
            this.comboBoxNetwork.Size = new System.Drawing.Size(152, 21);
            this.comboBoxNetwork.TabIndex = 182;
            this.comboBoxNetwork.SelectionChangeCommitted += new System.EventHandler(this.comboBoxNetwork_SelectionChangeCommitted);
            // 
            // labelNetwork
            // 
            this.labelNetwork.Location = new System.Drawing.Point(12, 13);
            this.labelNetwork.Name = "labelNetwork";
            this.labelNetwork.Size = new System.Drawing.Size(104, 21);
            this.labelNetwork.TabIndex = 183;
            this.labelNetwork.Text = "Network:";
            this.labelNetwork.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelNetworkUsed
            // 
            this.labelNetworkUsed.AutoSize = true;
            this.labelNetworkUsed.Location = new System.Drawing.Point(305, 14);
            this.labelNetworkUsed.Name = "labelNetworkUsed";
            this.labelNetworkUsed.Size = new System.Drawing.Size(66, 13);
            this.labelNetworkUsed.TabIndex = 184;
            this.labelNetworkUsed.Text = "(192.168.*.*)";
            // 
            // panelNetwork
            // 
            this.panelNetwork.Controls.Add(this.labelPlug);
            this.panelNetwork.Controls.Add(this.labelPlugLabel);
            this.panelNetwork.Controls.Add(this.comboBoxNetwork);
            this.panelNetwork.Controls.Add(this.labelNetworkUsed);
            this.panelNetwork.Controls.Add(this.labelAsterisk);
            this.panelNetwork.Controls.Add(this.labelNetwork);
            this.panelNetwork.Location = new System.Drawing.Point(9, 3);
            this.panelNetwork.Name = "panelNetwork";
            this.panelNetwork.Size = new System.Drawing.Size(439, 62);
            this.panelNetwork.TabIndex = 185;
            this.panelNetwork.Visible = false;
            // 
            // labelPlug
            // 
            this.labelPlug.AutoSize = true;
            this.labelPlug.Location = new System.Drawing.Point(123, 38);
            this.labelPlug.Name = "labelPlug";
            this.labelPlug.Size = new System.Drawing.Size(13, 13);
            this.labelPlug.TabIndex = 186;
            this.labelPlug.Text = "1";
            // 
            // labelPlugLabel
            // 
            this.labelPlugLabel.Location = new System.Drawing.Point(17, 38);
            this.labelPlugLabel.Name = "labelPlugLabel";
            this.labelPlugLabel.Size = new System.Drawing.Size(100, 18);
            this.labelPlugLabel.TabIndex = 185;
            this.labelPlugLabel.Text = "Plug:";
            this.labelPlugLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelCameraNotOnline
            // 
            this.labelCameraNotOnline.AutoEllipsis = true;
            this.labelCameraNotOnline.ForeColor = System.Drawing.Color.Red;
            this.labelCameraNotOnline.Location = new System.Drawing.Point(290, 72);
            this.labelCameraNotOnline.Name = "labelCameraNotOnline";
            this.labelCameraNotOnline.Size = new System.Drawing.Size(158, 131);
            this.labelCameraNotOnline.TabIndex = 186;
            this.labelCameraNotOnline.Text = "* Warning, unable to retrieve camera information.  The camera might be offline or" +
                " the credentials are invalid.";
            this.labelCameraNotOnline.Visible = false;
            // 
            // HikvisionNetraCameraConnection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelCameraNotOnline);
            this.Controls.Add(this.panelNetwork);
            this.Controls.Add(this.labelWarning);
            this.Controls.Add(this.label1);
            this.Name = "HikvisionNetraCameraConnection";
            this.Size = new System.Drawing.Size(459, 385);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.labelWarning, 0);
            this.Controls.SetChildIndex(this.panelNetwork, 0);
            this.Controls.SetChildIndex(this.labelCameraNotOnline, 0);
            this.Controls.SetChildIndex(this.groupBoxCameraViews, 0);
            this.Controls.SetChildIndex(this.textBoxTitle, 0);
            this.Controls.SetChildIndex(this.comboBoxModels, 0);
            this.Controls.SetChildIndex(this.LabelManufacturer, 0);
            this.Controls.SetChildIndex(this.comboBoxCodecs, 0);
            this.Controls.SetChildIndex(this.labelCodec, 0);
            this.Controls.SetChildIndex(this.comboBoxManufacturers, 0);
            this.Controls.SetChildIndex(this.labelModel, 0);
            this.Controls.SetChildIndex(this.textBoxPassword, 0);
            this.Controls.SetChildIndex(this.labelIpAddress, 0);
            this.Controls.SetChildIndex(this.textBoxUsername, 0);
            this.Controls.SetChildIndex(this.labelUsername, 0);
            this.Controls.SetChildIndex(this.textBoxIpAddress, 0);
            this.Controls.SetChildIndex(this.labelPassword, 0);
            this.Controls.SetChildIndex(this.labelTitle, 0);
            this.Controls.SetChildIndex(this.labelPort, 0);
            this.Controls.SetChildIndex(this.numericUpDownPort, 0);
            this.Controls.SetChildIndex(this.linkLabelChangePassword, 0);
            this.Controls.SetChildIndex(this.comboBoxStreamingType, 0);
            this.Controls.SetChildIndex(this.labelStreamingType, 0);
            this.Controls.SetChildIndex(this.comboBoxVideoStandard, 0);
            this.Controls.SetChildIndex(this.labelVideoStandard, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            this.panelNetwork.ResumeLayout(false);
            this.panelNetwork.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
