/*
 * Edits one Camera through a tabbed panel whose lists cascade into each other. Filling the
 * manufacturer list selects an entry, which calls ManufacturerSelected to list that manufacturer's
 * models. Selecting a model fills its codecs and enables or disables the PTZ group and activity
 * detection from the model's capabilities. The selection steps compare list entries with the
 * camera's stored Manufacturer and Model, so _camera must be set before CameraManufacturers is
 * assigned for the camera's own choices to be picked. IsValidData marks every bad field at once,
 * and SaveState then copies the controls back into the camera.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Base configuration panel of one IP camera: title, manufacturer/model/codec from the
    /// driver's camera catalog (CameraManufacturers), address, port, credentials, PTZ, activity
    /// detection, and netmask/gateway. Drivers subclass it and fill tabPage_Video with their own
    /// video settings. LoadState copies the camera into the controls, SaveState the controls
    /// into the camera; Save is what the configuration form calls on OK.
    /// </summary>
    public class CameraIpConfigurationUi : UserControl
    {
        #region Fields
        /// <summary>
        /// The camera being edited; it stays null with the parameterless constructor, and then
        /// LoadState, SaveState and the selection steps leave the camera aside.
        /// </summary>
        protected Camera _camera;
        /// <summary>
        /// Set by ManufacturerSelected to the entry at the chosen index; an out-of-range index
        /// returns before this assignment, so the previous manufacturer is kept.
        /// </summary>
        protected CameraManufacturerInfo _currentManufacturer;
        /// <summary>
        /// Never null: the setter replaces a null list with an empty one, so PopulateManufacturers
        /// can loop over it without a check.
        /// </summary>
        private List<CameraManufacturerInfo> _cameraManufacturers = new List<CameraManufacturerInfo>();

        protected TabControl tabControl_Main;
        protected TabPage tabPage_Camera;
        protected TabPage tabPage_Network;
        protected TabPage tabPage_Video;
        protected Label labelCameraTitle;
        protected TextBox textBoxCameraTitle;
        protected Label labelManufacturer;
        protected ComboBox comboBoxManufacturers;
        protected Label labelModel;
        protected ComboBox comboBoxModels;
        protected Label labelCodec;
        protected ComboBox comboBoxCodecs;
        protected Label labelIpAddress;
        protected TextBox textBoxIpAddress;
        protected Label labelPort;
        protected NumericUpDown numericUpDown_Port;
        protected Label labelUsername;
        protected TextBox textBoxUsername;
        protected Label labelPassword;
        protected TextBox textBoxPassword;
        protected GroupBox groupBox_PTZ;
        protected CheckBox checkBoxPtzEnabled;
        protected Label labelPtzProtocol;
        protected ComboBox comboBoxPtzProtocols;
        protected Label labelPtzAddress;
        protected NumericUpDown numericUpDownPtzAddress;
        protected Label label_ActivityDetection;
        protected CheckBox checkBox_ActivityDetection;
        protected Button button_MotionGrid;
        protected LinkLabel linkLabel_IpCameraConfiguration;
        protected Label labelNetmask;
        protected TextBox textBoxNetmask;
        protected Label labelGateway;
        protected TextBox textBoxGateway;
        protected ErrorProvider errorProvider;
        #endregion

        #region Constructors
        public CameraIpConfigurationUi()
        {
            // Localizing must follow InitializeComponent, because LocalizeControls writes to
            // controls that only exist once it has run.
            InitializeComponent();
            LocalizeControls();
        }

        public CameraIpConfigurationUi(Camera camera) : this()
        {
            // this() has already built the controls, but nothing is selected from the camera here;
            // that happens only when CameraManufacturers is assigned afterwards.
            _camera = camera;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The catalog of the driver; setting it fills the manufacturer list.
        /// </summary>
        public List<CameraManufacturerInfo> CameraManufacturers
        {
            get { return _cameraManufacturers; }
            set
            {
                _cameraManufacturers = value ?? new List<CameraManufacturerInfo>();
                // Refilling the list reselects an entry, which cascades into the model and codec
                // lists.
                PopulateManufacturers();
            }
        }

        /// <summary>
        /// The model selected in the model list; setting it selects that model.
        /// </summary>
        public CameraModelInfo CurrentCamerModel
        {
            // Null when no model is selected.
            get { return comboBoxModels.SelectedItem as CameraModelInfo; }
            set
            {
                // A null value is ignored and the current selection is kept.
                if (value == null)
                    return;

                foreach (CameraModelInfo model in comboBoxModels.Items)
                {
                    // Models are matched by Name rather than by reference; when none matches, the
                    // selection is left as it was. Selecting a model refills the codec list
                    // through comboBoxModels_SelectedIndexChanged.
                    if (model.Name == value.Name)
                    {
                        comboBoxModels.SelectedItem = model;
                        return;
                    }
                }
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Fills the manufacturer list from CameraManufacturers and selects the camera's
        /// manufacturer (or the first one).
        /// </summary>
        public virtual void PopulateManufacturers()
        {
            // Clearing resets SelectedIndex to -1, so the assignment at the end always counts as a
            // change and raises SelectedIndexChanged, even when index 0 is chosen again.
            comboBoxManufacturers.Items.Clear();
            foreach (var manufacturer in _cameraManufacturers)
                comboBoxManufacturers.Items.Add(manufacturer);

            // With an empty catalog nothing is selected, and the model and codec lists are not
            // touched.
            if (comboBoxManufacturers.Items.Count == 0)
                return;

            var index = 0;
            if (_camera != null && !string.IsNullOrEmpty(_camera.Manufacturer))
            {
                for (int i = 0; i < comboBoxManufacturers.Items.Count; i++)
                {
                    // Entries are compared through ToString, ignoring case. The loop does not stop
                    // at a match, so with duplicate names the last one wins, and with no match
                    // index stays 0.
                    if (string.Equals(comboBoxManufacturers.Items[i].ToString(), _camera.Manufacturer, StringComparison.OrdinalIgnoreCase))
                        index = i;
                }
            }
            comboBoxManufacturers.SelectedIndex = index;
        }

        /// <summary>
        /// The PTZ protocols a camera can be driven with (the names stored in Camera.PtzProtocol).
        /// </summary>
        public void PopulatePtzProtocols()
        {
            comboBoxPtzProtocols.Items.Clear();
            // The list holds the name attributes of the enum values, not the values themselves, so
            // SaveState stores that text in Camera.PtzProtocol.
            foreach (VisioWaveConfigurationVideoInputPtzControlPtzProtocol protocol in Enum.GetValues(typeof(VisioWaveConfigurationVideoInputPtzControlPtzProtocol)))
                comboBoxPtzProtocols.Items.Add(ConfigUtilities.GetNameAttributeFromEnum(protocol));

            // Selection uses string equality with the stored name, which is case-sensitive, unlike
            // the manufacturer and model lookups.
            if (_camera != null && !string.IsNullOrEmpty(_camera.PtzProtocol))
                comboBoxPtzProtocols.SelectedItem = _camera.PtzProtocol;
        }

        /// <summary>
        /// Makes the manufacturer at index current and lists its models, selecting the camera's
        /// model when it is among them.
        /// </summary>
        public virtual void ManufacturerSelected(int index)
        {
            // Both dependent lists are emptied first, so an invalid index leaves no stale models
            // or codecs behind.
            comboBoxModels.Items.Clear();
            comboBoxCodecs.Items.Clear();

            if (index < 0 || index >= comboBoxManufacturers.Items.Count)
                return;

            _currentManufacturer = (CameraManufacturerInfo)comboBoxManufacturers.Items[index];
            foreach (var model in _currentManufacturer.CameraModels)
                comboBoxModels.Items.Add(model);

            if (comboBoxModels.Items.Count == 0)
                return;

            var modelIndex = 0;
            // This uses the same case-insensitive, last-match-wins lookup as
            // PopulateManufacturers. Setting SelectedIndex after the Clear above always raises
            // comboBoxModels_SelectedIndexChanged, which fills the codec list.
            if (_camera != null && !string.IsNullOrEmpty(_camera.Model))
            {
                for (int i = 0; i < comboBoxModels.Items.Count; i++)
                {
                    if (string.Equals(comboBoxModels.Items[i].ToString(), _camera.Model, StringComparison.OrdinalIgnoreCase))
                        modelIndex = i;
                }
            }
            comboBoxModels.SelectedIndex = modelIndex;
        }

        /// <summary>
        /// Marks each wrong entry and returns false when there is one.
        /// </summary>
        public bool IsValidData()
        {
            // Earlier marks are cleared. Every field is then checked without stopping at the first
            // error, so all wrong entries are shown together.
            errorProvider.Clear();
            var isValid = true;

            if (string.IsNullOrWhiteSpace(textBoxCameraTitle.Text))
            {
                errorProvider.SetError(textBoxCameraTitle, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
                isValid = false;
            }

            string errorMessage;
            if (!DataValidation.IsValidIpAddress(textBoxIpAddress.Text, out errorMessage))
            {
                errorProvider.SetError(textBoxIpAddress, errorMessage);
                isValid = false;
            }

            // The netmask and gateway boxes start disabled in InitializeComponent, so they are
            // only checked once a subclass enables them.
            if (textBoxNetmask.Enabled && !DataValidation.IsValidIpAddress(textBoxNetmask.Text, out errorMessage, true))
            {
                errorProvider.SetError(textBoxNetmask, errorMessage);
                isValid = false;
            }

            if (textBoxGateway.Enabled && !textBoxGateway.Text.Trim().Equals("0.0.0.0") && !DataValidation.IsValidIpAddress(textBoxGateway.Text, out errorMessage, true))
            {
                errorProvider.SetError(textBoxGateway, errorMessage);
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Writes the panel into the camera.
        /// </summary>
        public virtual void Save()
        {
            // An override of Save has to call SaveState or base.Save, or the common fields never
            // reach the camera.
            SaveState();
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Copies the camera into the controls.
        /// </summary>
        protected virtual void LoadState()
        {
            if (_camera == null)
                return;

            textBoxCameraTitle.Text = _camera.Title;
            textBoxIpAddress.Text = _camera.Address;
            // The stored port is clamped into 1..65535 because NumericUpDown throws on a value
            // outside its range; for example, a port of 0 is shown as 1 and 70000 as 65535.
            numericUpDown_Port.Value = Math.Max(numericUpDown_Port.Minimum, Math.Min(numericUpDown_Port.Maximum, _camera.Port));
            textBoxUsername.Text = _camera.UserName;
            textBoxPassword.Text = _camera.Password;
            checkBoxPtzEnabled.Checked = _camera.PtzEnabled;

            if (!string.IsNullOrEmpty(_camera.PtzProtocol))
                comboBoxPtzProtocols.SelectedItem = _camera.PtzProtocol;

            int ptzAddress;
            // PtzAddress is text. A non-numeric value leaves the control unchanged, and a number
            // is clamped into 0..255, so "300" shows as 255.
            if (int.TryParse(_camera.PtzAddress, out ptzAddress))
                numericUpDownPtzAddress.Value = Math.Max(numericUpDownPtzAddress.Minimum, Math.Min(numericUpDownPtzAddress.Maximum, ptzAddress));

            // The codec is chosen by its display text, because the list holds VideoCodecInfo
            // entries rather than the camera's codec value.
            comboBoxCodecs.Text = VideoCodecConverter.GetDisplayText(_camera.Codec);
        }

        /// <summary>
        /// Copies the controls into the camera.
        /// </summary>
        protected virtual void SaveState()
        {
            if (_camera == null)
                return;

            // Title and address are trimmed; user name and password are stored exactly as typed.
            _camera.Title = textBoxCameraTitle.Text.Trim();
            _camera.Address = textBoxIpAddress.Text.Trim();
            _camera.Port = (int)numericUpDown_Port.Value;
            _camera.UserName = textBoxUsername.Text;
            _camera.Password = textBoxPassword.Text;
            // PTZ is saved as off whenever the selected model has disabled the PTZ group, even if
            // the check box is still ticked.
            _camera.PtzEnabled = groupBox_PTZ.Enabled && checkBoxPtzEnabled.Checked;
            // Without a selection, the stored protocol is kept rather than cleared.
            if (comboBoxPtzProtocols.SelectedItem != null)
                _camera.PtzProtocol = comboBoxPtzProtocols.SelectedItem.ToString();
            // The address is always written back as text, so 12 becomes "12".
            _camera.PtzAddress = ((int)numericUpDownPtzAddress.Value).ToString();

            // Only a selected VideoCodecInfo overwrites the codec; an empty codec list keeps the
            // stored one.
            var codec = comboBoxCodecs.SelectedItem as VideoCodecInfo;
            if (codec != null)
                _camera.Codec = codec.Type;
        }

        /// <summary>
        /// Shows the driver's motion grid for the camera. button_MotionGrid is hidden unless a
        /// subclass that overrides this shows it.
        /// </summary>
        protected virtual void ShowMotionGrid()
        {
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Only texts from CoordinatorText are set here; the PTZ address label, the motion grid
        /// button, the link and the video tab keep the texts given in InitializeComponent.
        /// </summary>
        private void LocalizeControls()
        {
            tabPage_Camera.Text = CoordinatorText.GetText(TextId.CommonTabNameCamera);
            tabPage_Network.Text = CoordinatorText.GetText(TextId.CommonTabNameNetwork);
            labelCameraTitle.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelTitle);
            labelManufacturer.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_LabelManufacturer);
            labelModel.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelModel);
            labelCodec.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelCodec);
            labelIpAddress.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelIpAddress);
            labelPort.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelPort);
            labelUsername.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelUsername);
            labelPassword.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelPassword);
            groupBox_PTZ.Text = CoordinatorText.GetText(TextId.FormCameraIPConfigUi_GroupPtzTitle);
            checkBoxPtzEnabled.Text = CoordinatorText.GetText(TextId.FormCameraIPConfigUi_LabelPtzEnabled);
            labelPtzProtocol.Text = CoordinatorText.GetText(TextId.CommonLabelProtocol);
            label_ActivityDetection.Text = CoordinatorText.GetText(TextId.FormCameraIPConfigUi_LabelActivityDetection);
            labelNetmask.Text = CoordinatorText.GetText(TextId.CommonLabelSubnetMask);
            labelGateway.Text = CoordinatorText.GetText(TextId.CommonLabelGateway);
        }

        private void comboBoxManufacturers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A SelectedIndex of -1 reaches ManufacturerSelected as an out-of-range index, and it
            // only empties the model and codec lists.
            ManufacturerSelected(comboBoxManufacturers.SelectedIndex);
        }

        /// <summary>
        /// Lists the model's codecs and enables PTZ and activity detection as the model allows.
        /// </summary>
        private void comboBoxModels_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxCodecs.Items.Clear();

            var model = comboBoxModels.SelectedItem as CameraModelInfo;
            if (model == null)
                return;

            foreach (var codec in model.Codecs)
                comboBoxCodecs.Items.Add(codec);

            // The first codec is preselected, so saving without touching the list stores the
            // model's first codec.
            if (comboBoxCodecs.Items.Count > 0)
                comboBoxCodecs.SelectedIndex = 0;

            // Without capabilities, the PTZ group and the activity-detection controls keep
            // whatever state the previous model left.
            if (model.Capabilities != null)
            {
                groupBox_PTZ.Enabled = model.Capabilities.SupportPtz;
                checkBox_ActivityDetection.Enabled = model.Capabilities.ActivityDetection;
                label_ActivityDetection.Enabled = model.Capabilities.ActivityDetection;
            }
        }

        private void button_MotionGrid_Click(object sender, EventArgs e)
        {
            // The base ShowMotionGrid does nothing, so the click only has an effect in a subclass
            // that overrides it.
            ShowMotionGrid();
        }
        #endregion

        /// <summary>
        /// The camera tab rows are laid out by a loop 26 pixels apart, with each label at y = 12 +
        /// 26·i, so the port row (i = 5) sits at 142. Each input gets TabIndex i in row order. The
        /// netmask and gateway boxes start disabled, and button_MotionGrid starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl_Main = new TabControl();
            this.tabPage_Camera = new TabPage();
            this.tabPage_Network = new TabPage();
            this.tabPage_Video = new TabPage();
            this.labelCameraTitle = new Label();
            this.textBoxCameraTitle = new TextBox();
            this.labelManufacturer = new Label();
            this.comboBoxManufacturers = new ComboBox();
            this.labelModel = new Label();
            this.comboBoxModels = new ComboBox();
            this.labelCodec = new Label();
            this.comboBoxCodecs = new ComboBox();
            this.labelIpAddress = new Label();
            this.textBoxIpAddress = new TextBox();
            this.labelPort = new Label();
            this.numericUpDown_Port = new NumericUpDown();
            this.labelUsername = new Label();
            this.textBoxUsername = new TextBox();
            this.labelPassword = new Label();
            this.textBoxPassword = new TextBox();
            this.groupBox_PTZ = new GroupBox();
            this.checkBoxPtzEnabled = new CheckBox();
            this.labelPtzProtocol = new Label();
            this.comboBoxPtzProtocols = new ComboBox();
            this.labelPtzAddress = new Label();
            this.numericUpDownPtzAddress = new NumericUpDown();
            this.label_ActivityDetection = new Label();
            this.checkBox_ActivityDetection = new CheckBox();
            this.button_MotionGrid = new Button();
            this.linkLabel_IpCameraConfiguration = new LinkLabel();
            this.labelNetmask = new Label();
            this.textBoxNetmask = new TextBox();
            this.labelGateway = new Label();
            this.textBoxGateway = new TextBox();
            this.errorProvider = new ErrorProvider();
            this.tabControl_Main.SuspendLayout();
            this.groupBox_PTZ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPtzAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl_Main
            // 
            this.tabControl_Main.Controls.Add(this.tabPage_Camera);
            this.tabControl_Main.Controls.Add(this.tabPage_Network);
            this.tabControl_Main.Controls.Add(this.tabPage_Video);
            this.tabControl_Main.Dock = DockStyle.Fill;
            this.tabControl_Main.Name = "tabControl_Main";
            this.tabControl_Main.SelectedIndex = 0;
            // 
            // tabPage_Camera: one label/input pair per row
            // 
            var labels = new Label[] { labelCameraTitle, labelManufacturer, labelModel, labelCodec, labelIpAddress, labelPort, labelUsername, labelPassword };
            var inputs = new Control[] { textBoxCameraTitle, comboBoxManufacturers, comboBoxModels, comboBoxCodecs, textBoxIpAddress, numericUpDown_Port, textBoxUsername, textBoxPassword };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Location = new Point(8, 12 + i * 26);
                labels[i].Size = new Size(110, 13);
                inputs[i].Location = new Point(124, 9 + i * 26);
                inputs[i].Size = new Size(200, 21);
                inputs[i].TabIndex = i;
                this.tabPage_Camera.Controls.Add(labels[i]);
                this.tabPage_Camera.Controls.Add(inputs[i]);
            }
            this.comboBoxManufacturers.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxManufacturers.SelectedIndexChanged += new EventHandler(this.comboBoxManufacturers_SelectedIndexChanged);
            this.comboBoxModels.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxModels.SelectedIndexChanged += new EventHandler(this.comboBoxModels_SelectedIndexChanged);
            this.comboBoxCodecs.DropDownStyle = ComboBoxStyle.DropDownList;
            this.numericUpDown_Port.Minimum = 1;
            this.numericUpDown_Port.Maximum = 65535;
            this.numericUpDown_Port.Value = 80;
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.tabPage_Camera.Controls.Add(this.groupBox_PTZ);
            this.tabPage_Camera.Controls.Add(this.label_ActivityDetection);
            this.tabPage_Camera.Controls.Add(this.checkBox_ActivityDetection);
            this.tabPage_Camera.Controls.Add(this.button_MotionGrid);
            this.tabPage_Camera.Controls.Add(this.linkLabel_IpCameraConfiguration);
            this.tabPage_Camera.Name = "tabPage_Camera";
            this.tabPage_Camera.UseVisualStyleBackColor = true;
            // 
            // groupBox_PTZ
            // 
            this.groupBox_PTZ.Controls.Add(this.checkBoxPtzEnabled);
            this.groupBox_PTZ.Controls.Add(this.labelPtzProtocol);
            this.groupBox_PTZ.Controls.Add(this.comboBoxPtzProtocols);
            this.groupBox_PTZ.Controls.Add(this.labelPtzAddress);
            this.groupBox_PTZ.Controls.Add(this.numericUpDownPtzAddress);
            this.groupBox_PTZ.Location = new Point(8, 220);
            this.groupBox_PTZ.Name = "groupBox_PTZ";
            this.groupBox_PTZ.Size = new Size(316, 96);
            this.checkBoxPtzEnabled.Location = new Point(10, 18);
            this.checkBoxPtzEnabled.Size = new Size(200, 20);
            this.labelPtzProtocol.Location = new Point(10, 44);
            this.labelPtzProtocol.Size = new Size(100, 13);
            this.comboBoxPtzProtocols.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPtzProtocols.Location = new Point(116, 41);
            this.comboBoxPtzProtocols.Size = new Size(190, 21);
            this.labelPtzAddress.Location = new Point(10, 70);
            this.labelPtzAddress.Size = new Size(100, 13);
            this.labelPtzAddress.Text = "Address";
            this.numericUpDownPtzAddress.Location = new Point(116, 67);
            this.numericUpDownPtzAddress.Maximum = 255;
            this.numericUpDownPtzAddress.Size = new Size(60, 20);
            // 
            // activity detection, motion grid and web page link
            // 
            this.label_ActivityDetection.Location = new Point(8, 326);
            this.label_ActivityDetection.Size = new Size(150, 13);
            this.checkBox_ActivityDetection.Location = new Point(164, 324);
            this.checkBox_ActivityDetection.Size = new Size(20, 20);
            this.button_MotionGrid.Location = new Point(200, 321);
            this.button_MotionGrid.Size = new Size(124, 23);
            this.button_MotionGrid.Text = "Motion Grid";
            this.button_MotionGrid.Visible = false;
            this.button_MotionGrid.Click += new EventHandler(this.button_MotionGrid_Click);
            this.linkLabel_IpCameraConfiguration.AutoSize = true;
            this.linkLabel_IpCameraConfiguration.Location = new Point(8, 352);
            this.linkLabel_IpCameraConfiguration.Text = "Camera configuration web page";
            // 
            // tabPage_Network
            // 
            this.labelNetmask.Location = new Point(8, 12);
            this.labelNetmask.Size = new Size(110, 13);
            this.textBoxNetmask.Enabled = false;
            this.textBoxNetmask.Location = new Point(124, 9);
            this.textBoxNetmask.Size = new Size(200, 20);
            this.labelGateway.Location = new Point(8, 38);
            this.labelGateway.Size = new Size(110, 13);
            this.textBoxGateway.Enabled = false;
            this.textBoxGateway.Location = new Point(124, 35);
            this.textBoxGateway.Size = new Size(200, 20);
            this.tabPage_Network.Controls.Add(this.labelNetmask);
            this.tabPage_Network.Controls.Add(this.textBoxNetmask);
            this.tabPage_Network.Controls.Add(this.labelGateway);
            this.tabPage_Network.Controls.Add(this.textBoxGateway);
            this.tabPage_Network.Name = "tabPage_Network";
            this.tabPage_Network.UseVisualStyleBackColor = true;
            // 
            // tabPage_Video
            // 
            this.tabPage_Video.Name = "tabPage_Video";
            this.tabPage_Video.Text = "Video";
            this.tabPage_Video.UseVisualStyleBackColor = true;
            // 
            // CameraIpConfigurationUi
            // 
            this.Controls.Add(this.tabControl_Main);
            this.Name = "CameraIpConfigurationUi";
            this.Size = new Size(560, 420);
            this.tabControl_Main.ResumeLayout(false);
            this.groupBox_PTZ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPtzAddress)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
