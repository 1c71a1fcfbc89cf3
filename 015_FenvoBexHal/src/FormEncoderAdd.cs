/*
 * Builds an Encoder and a list of channel numbers from the user's input. Setting
 * EncoderManufacturers fills the manufacturer combo and selects the first entry. That selection
 * fills the model combo with encoder models only and selects the first model, which in turn fills
 * the channel list, all checked, and applies the model's default port and user name. OK validates
 * the fields, then builds the encoder under the device given to the constructor and records the
 * checked channels. The caller reads Encoder and SelectedEncoderChannelNumbers only after OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Dialog to add an encoder to a device: manufacturer and model (only encoder models of the
    /// catalog are offered), title, address, port and credentials, and which of the encoder's
    /// channels to add as cameras. OK builds Encoder and SelectedEncoderChannelNumbers; the
    /// driver's EncoderAdd(Form) then adds them to the device.
    /// </summary>
    public class FormEncoderAdd : Form
    {
        /// <summary>
        /// Used only as ParentDevice of the encoder built on OK.
        /// </summary>
        private readonly Device _device;
        /// <summary>
        /// The setter turns null into an empty list, so this field is never null.
        /// </summary>
        private List<CameraManufacturerInfo> _encoderManufacturers = new List<CameraManufacturerInfo>();
        private Encoder _encoder;
        /// <summary>
        /// OK replaces the list instead of editing it, so a list the caller read earlier does not
        /// change later.
        /// </summary>
        private List<int> _selectedEncoderChannelNumbers = new List<int>();

        private Label labelManufacturer;
        private ComboBox comboBoxManufacturers;
        private Label labelModel;
        private ComboBox comboBoxModels;
        private Label labelTitle;
        private TextBox textBoxTitle;
        private Label labelIpAddress;
        private TextBox textBoxIpAddress;
        private Label labelPort;
        private NumericUpDown numericUpDownPort;
        private Label labelUsername;
        private TextBox textBoxUsername;
        private Label labelPassword;
        private TextBox textBoxPassword;
        private Label labelCameras;
        private CheckedListBox checkedListBoxChannels;
        private Button buttonOk;
        private Button buttonCancel;
        private ErrorProvider errorProvider;

        public FormEncoderAdd(Device device)
        {
            _device = device;

            InitializeComponent();
            LocalizeControls();
        }

        #region Properties
        /// <summary>
        /// The catalog to choose from; manufacturers without an encoder model are left out.
        /// </summary>
        public List<CameraManufacturerInfo> EncoderManufacturers
        {
            get { return _encoderManufacturers; }
            set
            {
                // A null or empty catalog leaves the manufacturer combo empty with nothing
                // selected, so no models or channels appear.
                _encoderManufacturers = value ?? new List<CameraManufacturerInfo>();

                comboBoxManufacturers.Items.Clear();
                foreach (var manufacturer in _encoderManufacturers)
                {
                    // The combo holds the CameraManufacturerInfo objects themselves, so the OK
                    // handler can cast SelectedItem back.
                    if (GetEncoderModels(manufacturer).Count > 0)
                        comboBoxManufacturers.Items.Add(manufacturer);
                }

                // Items.Clear set the index to -1, so setting 0 always raises SelectedIndexChanged
                // and starts the cascade to models and channels.
                if (comboBoxManufacturers.Items.Count > 0)
                    comboBoxManufacturers.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The encoder the dialog built when it was closed with OK; null before.
        /// </summary>
        public Encoder Encoder
        {
            get { return _encoder; }
        }

        /// <summary>
        /// The encoder channels (0-based) checked when the dialog was closed with OK.
        /// </summary>
        public List<int> SelectedEncoderChannelNumbers
        {
            get { return _selectedEncoderChannelNumbers; }
        }
        #endregion

        #region Private Methods
        private void LocalizeControls()
        {
            this.Text = CoordinatorText.GetText(TextId.FormEncoderAdd_Title);
            labelManufacturer.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_LabelManufacturer);
            labelModel.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelModel);
            labelTitle.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelTitle);
            labelIpAddress.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelIpAddress);
            labelPort.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelPort);
            labelUsername.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelUsername);
            labelPassword.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelPassword);
            labelCameras.Text = CoordinatorText.GetText(TextId.CommonLabelCameras);
            buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
        }

        /// <summary>
        /// Returns a new list of the models that have Capabilities with IsEncoder set. The list is
        /// empty when the manufacturer has none.
        /// </summary>
        private static List<CameraModelInfo> GetEncoderModels(CameraManufacturerInfo manufacturer)
        {
            var models = new List<CameraModelInfo>();
            foreach (var model in manufacturer.CameraModels)
            {
                if (model.Capabilities != null && model.Capabilities.IsEncoder)
                    models.Add(model);
            }
            return models;
        }

        /// <summary>
        /// Every field is checked, so all the bad fields get an error icon at once. The port needs
        /// no check because the NumericUpDown keeps it within 1 to 65535. Credentials are optional.
        /// </summary>
        private bool IsValid()
        {
            errorProvider.Clear();
            var isValid = true;

            // No model is selected only when no manufacturer is available, because the handlers
            // always select the first model of a listed manufacturer.
            if (comboBoxModels.SelectedItem == null)
            {
                errorProvider.SetError(comboBoxModels, CoordinatorText.GetText(TextId.FormEncoderAdd_FailedDeviceIsNotAnEncoder));
                isValid = false;
            }

            if (string.IsNullOrWhiteSpace(textBoxTitle.Text))
            {
                errorProvider.SetError(textBoxTitle, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
                isValid = false;
            }

            string errorMessage;
            if (!DataValidation.IsValidIpAddress(textBoxIpAddress.Text, out errorMessage))
            {
                errorProvider.SetError(textBoxIpAddress, errorMessage);
                isValid = false;
            }

            return isValid;
        }
        #endregion

        #region Event Handlers
        private void comboBoxManufacturers_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxModels.Items.Clear();

            var manufacturer = comboBoxManufacturers.SelectedItem as CameraManufacturerInfo;
            // With no manufacturer selected, the model combo stays empty.
            if (manufacturer == null)
                return;

            foreach (var model in GetEncoderModels(manufacturer))
                comboBoxModels.Items.Add(model);

            if (comboBoxModels.Items.Count > 0)
                comboBoxModels.SelectedIndex = 0;
        }

        /// <summary>
        /// Offers one channel per analog input of the model, with the model's default port and
        /// user name.
        /// </summary>
        private void comboBoxModels_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkedListBoxChannels.Items.Clear();

            var model = comboBoxModels.SelectedItem as CameraModelInfo;
            if (model == null)
                return;

            // For example, MaxNumberOfAnalogCameras = 4 gives "Camera 1" to "Camera 4", all
            // checked. Item i stands for channel i, which is 0-based. Capabilities is non-null
            // here because GetEncoderModels keeps only models that have it.
            for (int i = 0; i < model.Capabilities.MaxNumberOfAnalogCameras; i++)
                checkedListBoxChannels.Items.Add(string.Format("{0} {1}", CoordinatorText.GetText(TextId.CommonLabelCamera), i + 1), true);

            // Without default properties, the port and user name keep their previous values, and
            // the password is never touched.
            if (model.DefaultProperties != null)
            {
                // NumericUpDown throws when Value falls outside Minimum to Maximum, so the default
                // is clamped first; 0 becomes 1 and 70000 becomes 65535.
                numericUpDownPort.Value = Math.Max(numericUpDownPort.Minimum, Math.Min(numericUpDownPort.Maximum, model.DefaultProperties.Port));
                textBoxUsername.Text = model.DefaultProperties.Username;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (!IsValid())
            {
                // None cancels the close that DialogResult.OK on the button would otherwise cause.
                DialogResult = DialogResult.None;
                return;
            }

            // IsValid ensures a model is selected, and a model is only listed under a selected
            // manufacturer, so neither cast sees null.
            var manufacturer = (CameraManufacturerInfo)comboBoxManufacturers.SelectedItem;
            var model = (CameraModelInfo)comboBoxModels.SelectedItem;

            _encoder = new Encoder();
            _encoder.ParentDevice = _device;
            // The manufacturer is stored as the converter's display text, not as the catalog
            // value.
            _encoder.Manufacturer = EquipmentManufacturerConverter.GetDisplayText(manufacturer.Manufacturer);
            _encoder.Model = model.Name;
            // The title and address are trimmed, while the user name and password are kept exactly
            // as typed.
            _encoder.Title = textBoxTitle.Text.Trim();
            _encoder.Address = textBoxIpAddress.Text.Trim();
            _encoder.Port = (int)numericUpDownPort.Value;
            _encoder.UserName = textBoxUsername.Text;
            _encoder.Password = textBoxPassword.Text;

            _selectedEncoderChannelNumbers = new List<int>();
            // The checked positions are the channel numbers; checking Camera 1 and Camera 3 gives
            // [0, 2]. An empty list is possible, and OK still closes.
            foreach (int index in checkedListBoxChannels.CheckedIndices)
                _selectedEncoderChannelNumbers.Add(index);
        }
        #endregion

        /// <summary>
        /// The loop puts row i at y = 12 + i * 27 for the input. Row 7, the 100-pixel channel list,
        /// spans 201 to 301, above the buttons at 320. The port shows 80 until a model supplies its
        /// default.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelManufacturer = new Label();
            this.comboBoxManufacturers = new ComboBox();
            this.labelModel = new Label();
            this.comboBoxModels = new ComboBox();
            this.labelTitle = new Label();
            this.textBoxTitle = new TextBox();
            this.labelIpAddress = new Label();
            this.textBoxIpAddress = new TextBox();
            this.labelPort = new Label();
            this.numericUpDownPort = new NumericUpDown();
            this.labelUsername = new Label();
            this.textBoxUsername = new TextBox();
            this.labelPassword = new Label();
            this.textBoxPassword = new TextBox();
            this.labelCameras = new Label();
            this.checkedListBoxChannels = new CheckedListBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.errorProvider = new ErrorProvider();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            this.SuspendLayout();

            var labels = new Label[] { labelManufacturer, labelModel, labelTitle, labelIpAddress, labelPort, labelUsername, labelPassword, labelCameras };
            var inputs = new Control[] { comboBoxManufacturers, comboBoxModels, textBoxTitle, textBoxIpAddress, numericUpDownPort, textBoxUsername, textBoxPassword, checkedListBoxChannels };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Location = new Point(12, 15 + i * 27);
                labels[i].Size = new Size(110, 13);
                inputs[i].Location = new Point(130, 12 + i * 27);
                inputs[i].Size = new Size(200, 21);
                inputs[i].TabIndex = i;
                this.Controls.Add(labels[i]);
                this.Controls.Add(inputs[i]);
            }
            // 
            // comboBoxManufacturers / comboBoxModels
            // 
            this.comboBoxManufacturers.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxManufacturers.SelectedIndexChanged += new EventHandler(this.comboBoxManufacturers_SelectedIndexChanged);
            this.comboBoxModels.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxModels.SelectedIndexChanged += new EventHandler(this.comboBoxModels_SelectedIndexChanged);
            // 
            // numericUpDownPort
            // 
            this.numericUpDownPort.Minimum = 1;
            this.numericUpDownPort.Maximum = 65535;
            this.numericUpDownPort.Value = 80;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // checkedListBoxChannels
            // 
            this.checkedListBoxChannels.CheckOnClick = true;
            this.checkedListBoxChannels.Size = new Size(200, 100);
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(174, 320);
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 100;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(255, 320);
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 101;
            // 
            // FormEncoderAdd
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(344, 355);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEncoderAdd";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
