/*
 * A WinForms panel that collects the connection settings for one IP camera, or for one panoramic
 * camera split into selectable views, and writes them into a Camera or CameraPanoramic object.
 * Selecting a manufacturer rebinds the model list. Binding that list moves the model selection,
 * which runs ModelSelected; it fills the codec, video standard, streaming type and view lists from
 * the model's capabilities and applies its default properties. Assigning Camera pushes its values
 * into the controls through LoadData. Reading Camera or CameraPanoramic runs SaveData, which
 * copies the controls back into the object that matches the selected model. IsValid marks blank or
 * rejected fields with the error provider and lets subscribers vet the address through events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Panel for entering one network camera, or one panoramic camera split into views. Set
    /// CameraManufacturers before Camera. LoadData throws when the list is empty
    /// and selects through the bound manufacturer combo.
    /// </summary>
    public class CameraIpAddUi : UserControl
    {
        /// <summary>
        /// Multiple drops panoramic models from the model list in PopulateModels; the CameraAddMode
        /// setter shows the views box only in Single.
        /// </summary>
        public enum AddMode
        {
            Single,
            Multiple
        }

        #region Fields (18)

        /// <summary>
        /// Read by PopulateModels: encoder models are listed only while this is true, so it must be
        /// set before the manufacturer list is bound, or the model list has to be rebuilt
        /// afterwards.
        /// </summary>
        public bool ShowEncoders;

        /// <summary>
        /// The camera
        /// </summary>
        protected Camera _camera;

        /// <summary>
        /// The camera panoramic
        /// </summary>
        protected CameraPanoramic _cameraPanoramic;

        /// <summary>
        /// The _video standards
        /// </summary>
        protected Dictionary<string, VideoStandard> _videoStandards = new Dictionary<string, VideoStandard>();

        /// <summary>
        /// Owned list of manufacturers; the CameraManufacturers setter refills it in place, and the
        /// manufacturer combo is bound to this same instance.
        /// </summary>
        private List<CameraManufacturerInfo> _cameraManufacturers = new List<CameraManufacturerInfo>();

        /// <summary>
        /// The _camera add mode
        /// </summary>
        private AddMode _cameraAddMode;

        /// <summary>
        /// Container for designer components such as the error provider; released in Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The error provider
        /// </summary>
        protected ErrorProvider errorProvider;

        public ComboBox comboBoxManufacturers;
        public Label labelPort;
        public Label labelTitle;
        public Label labelPassword;
        public TextBox textBoxIpAddress;
        public Label labelUsername;
        public Label labelIpAddress;
        public Label labelModel;
        public Label labelCodec;
        public ComboBox comboBoxCodecs;
        public Label LabelManufacturer;
        public ComboBox comboBoxModels;
        public TextBox textBoxUsername;
        public TextBox textBoxPassword;
        public NumericUpDown numericUpDownPort;
        public TextBox textBoxTitle;
        public LinkLabel linkLabelChangePassword;
        public Label labelStreamingType;
        public ComboBox comboBoxStreamingType;
        public Label labelVideoStandard;
        public ComboBox comboBoxVideoStandard;
        /// <summary>
        /// Its visibility is set by CameraAddMode, PopulateModels and PopulateCameraViews, and the
        /// last call wins; ModelSelected runs PopulateCameraViews after the model list is bound.
        /// </summary>
        public GroupBox groupBoxCameraViews;
        /// <summary>
        /// After PopulateCameraViews its items are CameraView objects that replace the designer's
        /// placeholder strings; SaveCameraPanoramic casts each checked item to CameraView.
        /// </summary>
        private CheckedListBox checkedListBoxCameraViews;

        #endregion Fields

        #region Constructors (1)

        public CameraIpAddUi()
        {
            // Must run first because LocalizeControls writes into the labels it creates.
            InitializeComponent();
            LocalizeControls();
        }

        #endregion Constructors

        #region Events (4)

        /// <summary>
        /// Raised from the codec combo's SelectionChangeCommitted, which fires on a user's choice
        /// but not when code rebinds the list.
        /// </summary>
        public event VideoCodecHandler CodecChanged;

        /// <summary>
        /// A handler returns error text for the address, or null or empty to accept it; with
        /// several handlers only the last result is used.
        /// </summary>
        public event CameraHandler IsValidCameraIpAddress;

        public event CameraPanoramicHandler IsValidPanoramicCameraIpAddress;

        /// <summary>
        /// Receives the password box text as the old password, plus the password entered in the
        /// dialog.
        /// </summary>
        public event ChangePasswordHandler ChangePassword;

        #endregion Events

        #region Delegates and Enums (5)

        // Delegates (4)

        public delegate void VideoCodecHandler(VideoCodecInfo codec);

        public delegate string CameraHandler(Camera camera);

        public delegate string CameraPanoramicHandler(CameraPanoramic camera);

        public delegate void ChangePasswordHandler(string oldPassword, string newPassword);

        #endregion Delegates and Enums

        /// <summary>
        /// Only labels with text ids are localized; the video standard label, the views group and
        /// the change link keep their designer text.
        /// </summary>
        private void LocalizeControls()
        {
            LabelManufacturer.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_LabelManufacturer);
            labelModel.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelModel);
            labelCodec.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelCodec);
            labelTitle.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelTitle);
            labelIpAddress.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelIpAddress);
            labelPort.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelPort);
            labelUsername.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelUsername);
            labelPassword.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelPassword);
            labelStreamingType.Text = CoordinatorText.GetText(TextId.ControlDeviceConnectUi_labelStreamingType);
        }

        #region Properties (23)

        public AddMode CameraAddMode
        {
            get { return _cameraAddMode; }
            set
            {
                _cameraAddMode = value;
                // The views box is shown only in Single mode; selecting a model later overrides
                // this through PopulateModels and PopulateCameraViews.
                groupBoxCameraViews.Visible = (_cameraAddMode == AddMode.Single);
            }
        }

        /// <summary>
        /// Gets or sets the camera.
        /// </summary>
        /// <value>The camera.</value>
        public Camera Camera
        {
            get
            {
                // Reading has a side effect: SaveData first copies the controls into _camera and
                // creates it if needed. When a panoramic model is selected, SaveData fills the
                // panoramic camera instead and _camera comes back unchanged.
                SaveData();
                return (_camera);
            }
            set
            {
                _camera = value;
                // LoadData selects the camera's manufacturer and model, which runs the selection
                // handlers before the remaining fields are filled.
                LoadData();
            }
        }

        public CameraPanoramic CameraPanoramic
        {
            get
            {
                // With a non-panoramic model selected, SaveData saves the single camera instead,
                // and this returns whatever PopulateCameraViews left, which is null after a
                // non-panoramic model was chosen.
                SaveData();
                return (_cameraPanoramic);
            }
            set
            {
                // LoadData shows nothing unless a single camera is also assigned, and the next
                // model selection replaces this object through PopulateCameraViews.
                _cameraPanoramic = value;
                LoadData();
            }
        }

        /// <summary>
        /// Gets or sets the length of the max title.
        /// </summary>
        /// <value>The length of the max title.</value>
        public int MaxTitleLength
        {
            // The designer default is 32 characters; the username and password setters below
            // override a designer default of 30.
            set { textBoxTitle.MaxLength = value; }
        }

        public bool PasswordChangesAllowed
        {
            // The link is hidden by the designer until this is set true.
            set { linkLabelChangePassword.Visible = value; }
        }

        public int MaxUsernameLength
        {
            set { textBoxUsername.MaxLength = value; }
        }

        public int MaxPasswordLength
        {
            set { textBoxPassword.MaxLength = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is username missing.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is username missing; otherwise, <c>false</c>.
        /// </value>
        public bool IsUsernameMissing
        {
            // Example: a model that requires a username, with the box holding only spaces, reports
            // missing; with no model selected nothing is ever reported missing.
            get { return ((Model != null) && Model.DefaultProperties.IsUsernameRequired && (String.IsNullOrWhiteSpace(textBoxUsername.Text))); }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is password missing.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is password missing; otherwise, <c>false</c>.
        /// </value>
        public bool IsPasswordMissing
        {
            get { return ((Model != null) && Model.DefaultProperties.IsPasswordRequired && (String.IsNullOrWhiteSpace(textBoxPassword.Text))); }
        }

        /// <summary>
        /// Sets the password.
        /// </summary>
        /// <value>The password.</value>
        public string Password
        {
            // Sets only the box; the next SaveData copies it into the camera.
            set { textBoxPassword.Text = value; }
        }

        /// <summary>
        /// Gets or sets the camera manufacturers.
        /// </summary>
        /// <value>The camera manufacturers.</value>
        public List<CameraManufacturerInfo> CameraManufacturers
        {
            get { return _cameraManufacturers; }
            set
            {
                // The list object is kept and only its contents change; a null value leaves it
                // empty and returns before the combo is repopulated.
                _cameraManufacturers.Clear();

                if (value == null)
                {
                    return;
                }

                _cameraManufacturers.AddRange(value);

                PopulateManufacturers();
            }
        }

        public CameraManufacturerInfo Manufacturer
        {
            get
            {
                // With no ValueMember set, SelectedValue is the bound item itself; an item of
                // another type gives null through the as cast.
                if (comboBoxManufacturers.SelectedValue == null)
                {
                    return null;
                }
                return comboBoxManufacturers.SelectedValue as CameraManufacturerInfo;
            }
        }

        public CameraModelInfo Model
        {
            get
            {
                if (comboBoxModels.SelectedValue == null)
                {
                    return null;
                }
                return comboBoxModels.SelectedValue as CameraModelInfo;
            }
        }

        public VideoCodecInfo Codec
        {
            get
            {
                if (comboBoxCodecs.SelectedValue == null)
                {
                    return null;
                }
                return comboBoxCodecs.SelectedValue as VideoCodecInfo;
            }
        }

        #endregion Properties

        #region Methods (16)

        /// <summary>
        /// Populates the manufacturers.
        /// </summary>
        public virtual void PopulateManufacturers()
        {
            // The combo is locked when there is one manufacturer or none.
            comboBoxManufacturers.Enabled = (_cameraManufacturers.Count > 1);

            BindingSource bindingSource = new BindingSource();
            bindingSource.DataSource = _cameraManufacturers;

            // Preselects the Lorreria entry when present. GetIndexOfManufacturer returns -1 when
            // it is absent, which falls back to the first entry. Position is set before binding so
            // the combo starts on that entry.
            var index = GetIndexOfManufacturer(EquipmentManufacturer.Lorreria);
            bindingSource.Position = index > 0 ? index : 0;

            comboBoxManufacturers.DataSource = bindingSource;
        }

        /// <summary>
        /// Linear search that returns the first matching entry's index, or -1; LoadData uses the
        /// result directly as the binding position.
        /// </summary>
        private int GetIndexOfManufacturer(EquipmentManufacturer manufacturer)
        {
            for (int i = 0; i < _cameraManufacturers.Count; i++)
            {
                if (_cameraManufacturers[i].Manufacturer == manufacturer)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Populates the models.
        /// </summary>
        /// <param name="manufacturer">The manufacturer.</param>
        public virtual void PopulateModels(CameraManufacturerInfo manufacturer)
        {
            List<CameraModelInfo> models = new List<CameraModelInfo>();
            // Resetting the binding first leaves the combo empty when the filter removes every
            // model.
            comboBoxModels.DataSource = new BindingSource();
            foreach (CameraModelInfo modelInfo in manufacturer.CameraModels)
            {
                // Models without capabilities are always kept. Example: in Multiple mode a
                // panoramic model is skipped, and an encoder model is skipped unless ShowEncoders
                // is true.
                if (modelInfo.Capabilities != null)
                {
                    if (modelInfo.Capabilities.IsEncoder && !ShowEncoders)
                    {
                        continue;
                    }

                    if (modelInfo.Capabilities.IsPanoramic && CameraAddMode == AddMode.Multiple)
                    {
                        continue;
                    }
                }

                models.Add(modelInfo);
            }

            // With zero or one remaining model the combo is disabled and the views box is hidden.
            // A single model is still bound, so it is the one chosen.
            comboBoxModels.Enabled = groupBoxCameraViews.Visible = (models.Count > 1);
            
            if (models.Count > 0)
            {
                BindingSource bindingSource = new BindingSource();
                bindingSource.DataSource = models;
                comboBoxModels.DataSource = bindingSource;

                // The port comes from the first model of the manufacturer's unfiltered list, which
                // may be a model the filter skipped; ModelSelected then overwrites it with the
                // selected model's own default when that model has default properties.
                numericUpDownPort.Value = (manufacturer.CameraModels.Count == 0) ? 80 : manufacturer.CameraModels[0].DefaultProperties.Port;
            }
        }

        public void PopulateCameraViews(CameraModelInfo model)
        {
            // A non-panoramic model also drops the panoramic camera, so SaveData has no stale
            // object to fill.
            groupBoxCameraViews.Visible = (model.Capabilities != null) && model.Capabilities.IsPanoramic;
            if (!groupBoxCameraViews.Visible)
            {
                _cameraPanoramic = null;
                return;
            }

            checkedListBoxCameraViews.Items.Clear();

            // The panoramic camera is created before its views because CreateCameraView links each
            // view back to _cameraPanoramic; every view starts checked.
            _cameraPanoramic = new CameraPanoramic();
            _cameraPanoramic.CamerasFoundInDevice = model.Capabilities.MaxNumberOfCameraViews;
            _cameraPanoramic.Model = Model.Name;
            _cameraPanoramic.Type = DeviceType.TvPanoramicCamera;

            foreach(var cameraView in model.Capabilities.CameraViews)
            {
                var camera = CreateCameraView(cameraView.Id, cameraView.Name, cameraView.SupportsPtz);
                _cameraPanoramic.Cameras.Add(camera);
                checkedListBoxCameraViews.Items.Add(camera, true);
            }
        }

        /// <summary>
        /// Populates the codecs.
        /// </summary>
        /// <param name="model">The model.</param>
        public void PopulateCodecs(CameraModelInfo model)
        {
            // Locked when the model offers one codec or none.
            comboBoxCodecs.Enabled = (model.Codecs.Count > 1);

            BindingSource bindingSource = new BindingSource();
            bindingSource.DataSource = model.Codecs;
            comboBoxCodecs.DataSource = bindingSource;
        }

        /// <summary>
        /// Populates the video standards.
        /// </summary>
        /// <param name="model">The model.</param>
        public void PopulateVideoStandards(CameraModelInfo model)
        {
#pragma warning disable 0612
            // No sense doing this in every camera type because it is business logic

            _videoStandards.Clear();

            // Empties the previous binding so that a model with no video standard leaves the combo
            // blank instead of showing the old entries.
            if (comboBoxVideoStandard.DataSource != null)
            {
                BindingSource tmp = comboBoxVideoStandard.DataSource as BindingSource;

                tmp.Clear();
            }

            // Without capabilities or a standard string, the combo is disabled and nothing new is
            // listed.
            if (model.Capabilities == null || String.IsNullOrEmpty(model.Capabilities.VideoStandard))
            {
                comboBoxVideoStandard.Enabled = false;
                return;
            }

            string videoStandard = model.Capabilities.VideoStandard;
            // Example cases: "NTSC/PAL", or any value with a slash, lists both standards and
            // enables the combo; exactly "NTSC" lists NTSC alone; any other text lists PAL alone.
            // A single entry leaves the combo disabled.
            if (videoStandard.Contains("/")) // multiple options
            {
                _videoStandards.Add(VideoStandardConverter.GetDisplayText(VideoStandard.Ntsc), VideoStandard.Ntsc);
                _videoStandards.Add(VideoStandardConverter.GetDisplayText(VideoStandard.Pal), VideoStandard.Pal);
            }
            else if (videoStandard == VideoStandard.Ntsc.ToString().ToUpperInvariant())
            {
                _videoStandards.Add(VideoStandardConverter.GetDisplayText(VideoStandard.Ntsc), VideoStandard.Ntsc);
            }
            else
            {
                _videoStandards.Add(VideoStandardConverter.GetDisplayText(VideoStandard.Pal), VideoStandard.Pal);
            }

            if (_videoStandards.Count > 0)
            {
                // The keys are display texts and the values are the enum, so SelectedValue yields
                // the VideoStandard that SaveCamera and CreateCameraView read.
                comboBoxVideoStandard.DisplayMember = "Key";
                comboBoxVideoStandard.ValueMember = "Value";

                BindingSource bindingSource = new BindingSource(_videoStandards, null);
                comboBoxVideoStandard.DataSource = bindingSource;
                bindingSource.Position = 0;
            }

            comboBoxVideoStandard.Enabled = (_videoStandards.Count > 1);
#pragma warning restore 0612
        }		

        /// <summary>
        /// Manufacturers the selected.
        /// </summary>
        /// <param name="index">The index.</param>
        public virtual void ManufacturerSelected(int index)
        {
            // The index argument is ignored and the selection is read from the combo; binding the
            // new model list moves its selection and so runs ModelSelected.
            PopulateModels(Manufacturer);
        }

        /// <summary>
        /// Models the selected.
        /// </summary>
        /// <param name="index">The index.</param>
        public virtual void ModelSelected(int index)
        {
            // Guards against an empty or unbound model list.
            if (Model == null)
            {
                return;
            }

            if (Manufacturer.CameraModels.Count == 0)
            {
                return;
            }

            // Order matters: PopulateCameraViews runs last because CreateCameraView copies the
            // codec, video standard and streaming type from the combos that the earlier calls have
            // just filled.
            CameraModelInfo selectedModel = Model;
            PopulateCodecs(selectedModel);
            PopulateVideoStandards(selectedModel);
            PopulateStreamingType(selectedModel);
            PopulateCameraViews(selectedModel);

            if (selectedModel.DefaultProperties == null)
            {
                return;
            }

            // These defaults override the port set in PopulateModels; the username and password
            // boxes are enabled only when the model requires them.
            numericUpDownPort.Value = selectedModel.DefaultProperties.Port;
            textBoxUsername.Enabled = selectedModel.DefaultProperties.IsUsernameRequired;
            textBoxPassword.Enabled = selectedModel.DefaultProperties.IsPasswordRequired;
        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        public virtual void LoadData()
        {
            if (DesignMode)
            {
                return;
            }

            // Nothing to show until a single camera has been assigned; a panoramic camera alone
            // brings no values for the fields below.
            if (_camera == null)
            {
                return;
            }

            if (_cameraManufacturers.Count == 0)
            {
                throw new Exception("No manufacturers available in CameraIpAdd");
            }

            // The camera stores its manufacturer as text, which is converted to the enum and
            // looked up in the bound list. Moving the position rebuilds the models, so the
            // manufacturer must be set before the model name, and the model before the codec.
            EquipmentManufacturer manufacturer = EquipmentManufacturerConverter.GetEquipmentManufacturer(_camera.Manufacturer);
            BindingSource bindingSource = comboBoxManufacturers.DataSource as BindingSource;

            if (bindingSource.List.Count > 0)
            {
                bindingSource.Position = GetIndexOfManufacturer(manufacturer);
            }

            if (!String.IsNullOrEmpty(_camera.Model))
            {
                // Selecting the model by its shown name runs ModelSelected, which refills the
                // codecs, standards and streaming types before the lines below set them.
                comboBoxModels.Text = _camera.Model;
            }

            comboBoxCodecs.Text = VideoCodecConverter.GetDisplayText(_camera.Codec);

            // The protocol enum value is used as a combo index, so it is applied only when that
            // index exists; the video standard is set only in this branch.
            if ((comboBoxStreamingType.Items.Count > 0) && (((int) _camera.VideoProtocol) < comboBoxStreamingType.Items.Count))
            {
                comboBoxStreamingType.SelectedIndex = (int) _camera.VideoProtocol;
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

            // A port of -1 means unset, which keeps the port taken from the model defaults.
            if (_camera.Port != -1)
            {
                numericUpDownPort.Value = _camera.Port;
            }

            // A null value leaves the control's current text in place, which may be a designer
            // default.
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

        /// <summary>
        /// Saves the data.
        /// </summary>
        public virtual void SaveData()
        {
            if (DesignMode)
            {
                return;
            }

            // The panoramic path is chosen from the selected model's capabilities, not from which
            // object was assigned.
            if ((Model != null) && (Model.Capabilities != null) && Model.Capabilities.IsPanoramic)
            {
                SaveCameraPanoramic();
                return;
            }

            SaveCamera();
        }

        private void SaveCameraPanoramic()
        {
            // Needs the _cameraPanoramic that PopulateCameraViews creates when a panoramic model
            // is selected.
            _cameraPanoramic.Address = textBoxIpAddress.Text;
            _cameraPanoramic.Port = (int)numericUpDownPort.Value;
            _cameraPanoramic.UserName = textBoxUsername.Text;
            _cameraPanoramic.Password = textBoxPassword.Text;
            // Example: "Lobby/East" is stored as "Lobby_East"; SaveCamera does the same.
            _cameraPanoramic.Title = textBoxTitle.Text.Replace('/', '_');
            _cameraPanoramic.Manufacturer = comboBoxManufacturers.Text;
            _cameraPanoramic.Model = comboBoxModels.Text;

            // The view list is rebuilt from the checked views only, so unchecked views are
            // dropped. Each checked view receives the device's shared address, port, credentials,
            // model and manufacturer, and the same objects stay in the list box.
            _cameraPanoramic.Cameras.Clear();
            foreach(CameraView checkedCamera in checkedListBoxCameraViews.CheckedItems)
            {
                checkedCamera.Address = textBoxIpAddress.Text;
                checkedCamera.Port = (int)numericUpDownPort.Value;
                checkedCamera.UserName = textBoxUsername.Text;
                checkedCamera.Password = textBoxPassword.Text;
                checkedCamera.Model = _cameraPanoramic.Model;
                checkedCamera.Manufacturer = _cameraPanoramic.Manufacturer;
                _cameraPanoramic.Cameras.Add(checkedCamera);
            }
        }

        /// <summary>
        /// Builds one view of a panoramic device from the current combo selections; streamNumber is
        /// the view id taken from the model capabilities.
        /// </summary>
        private CameraView CreateCameraView(int streamNumber, string title, bool enablePtz)
        {
            CameraView camera = new CameraView();
            camera.PanoramicCamera = _cameraPanoramic;
            camera.StreamNumber = streamNumber;
            camera.Manufacturer = EquipmentManufacturerConverter.GetDisplayText(Manufacturer.Manufacturer);

            if (Model != null)
            {
                camera.Model = Model.Name;
            }

            if (Codec != null)
            {
                camera.Codec = Codec.Type;
            }

            if (comboBoxVideoStandard.SelectedValue != null)
            {
                // SelectedValue is the dictionary Value bound in PopulateVideoStandards.
                int value = (int) comboBoxVideoStandard.SelectedValue;
                camera.VideoStandard = (VideoStandard) value;
            }

            camera.Title = title;
            camera.Capabilities.SupportsConfiguration = true;
            camera.IsIpCamera = true;
            camera.IsVisible = true;
            // The combo index is stored as the protocol value, so the entry order must match
            // TransportProtocol; LoadData applies the reverse cast.
            camera.VideoProtocol = (TransportProtocol)comboBoxStreamingType.SelectedIndex;
            camera.PtzEnabled = enablePtz;
            return camera;
        }

        /// <summary>
        /// Saves the camera.
        /// </summary>
        private void SaveCamera()
        {
            // Creates the camera when none was assigned, so reading Camera returns an object even
            // if LoadData never ran.
            if (_camera == null)
            {
                _camera = new Camera();
            }

            // Stores the converter's display text, while the panoramic path stores the combo text.
            _camera.Manufacturer = EquipmentManufacturerConverter.GetDisplayText(Manufacturer.Manufacturer);

            if (Model != null)
            {
                _camera.Model = Model.Name;
            }

            if (Codec != null)
            {
                _camera.Codec = Codec.Type;
            }

            if (comboBoxVideoStandard.SelectedValue != null)
            {
                _camera.VideoStandard = (VideoStandard) comboBoxVideoStandard.SelectedValue;
            }

            // Each save overwrites these fields; model, codec and video standard keep their
            // earlier values when their combos have no selection.
            _camera.Title = textBoxTitle.Text.Replace('/', '_');
            _camera.Address = textBoxIpAddress.Text;
            _camera.Port = (int)numericUpDownPort.Value;
            _camera.UserName = textBoxUsername.Text;
            _camera.Password = textBoxPassword.Text;
            _camera.Capabilities.SupportsConfiguration = true;
            _camera.IsIpCamera = true;
            _camera.IsVisible = true;
            _camera.VideoProtocol = (TransportProtocol)comboBoxStreamingType.SelectedIndex;
        }
		
		#region Event Handlers

        private void comboBoxCameraManufacturer_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Runs for programmatic changes too, such as the binding in PopulateManufacturers and
            // the position change in LoadData.
            ManufacturerSelected(comboBoxManufacturers.SelectedIndex);
        }

        private void comboBoxCameraModel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ModelSelected(comboBoxModels.SelectedIndex);
        }

        private void comboBoxCodecs_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Forwards the committed codec, or null when nothing is selected.
            FireCodecChanged(Codec);
        }

        private void linkLabelChangePassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only an OK result raises ChangePassword; the password box itself is not changed
            // here.
            FormChangePassword changePasswordForm = new FormChangePassword();
            if (changePasswordForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            FireChangePassword(textBoxPassword.Text, changePasswordForm.NewPassword);
        }

        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </returns>
        public bool IsValid()
        {
            // Clears marks from an earlier run; each failed check below adds one mark and one
            // count.
            errorProvider.Clear();

            int errorCount = 0;

            if (string.IsNullOrWhiteSpace(textBoxTitle.Text))
            {
                errorProvider.SetError(textBoxTitle, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
                ++errorCount;
            }

            string errorMessage;
            if (!DataValidation.IsValidIpAddress(textBoxIpAddress.Text, out errorMessage))
            {
                errorProvider.SetError(textBoxIpAddress, errorMessage);
                ++errorCount;
            }

            if (_camera != null)
            {
                // Reading Camera runs SaveData, so the validator sees the current control values,
                // and _camera is overwritten even if validation then fails.
                errorMessage = FireIsValidCameraIpAddress(Camera);
            }
            else if (_cameraPanoramic != null)
            {
                errorMessage = FireIsValidPanoramicCameraIpAddress(CameraPanoramic);

                // A panoramic device with every view unchecked is rejected.
                if (checkedListBoxCameraViews.CheckedItems.Count == 0)
                {
                    errorProvider.SetError(checkedListBoxCameraViews, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
                    ++errorCount;
                }
            }

            // The subscriber's message goes on the address box and replaces any earlier mark on
            // it, but is counted separately.
            if (!String.IsNullOrEmpty(errorMessage))
            {
                errorProvider.SetError(textBoxIpAddress, errorMessage);
                ++errorCount;
            }

            if (IsUsernameMissing)
            {
                errorProvider.SetError(textBoxUsername, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
                ++errorCount;
            }

            if (IsPasswordMissing)
            {
                errorProvider.SetError(textBoxPassword, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
                ++errorCount;
            }

            return errorCount == 0;
        }

        public void PopulateStreamingType(CameraModelInfo modelInfo)
        {
            // No model, no capabilities or no listed protocols gives a single fixed RTSP entry,
            // selected and locked.
            if ((modelInfo == null) || (modelInfo.Capabilities == null) || (modelInfo.Capabilities.VideoProtocols.Count == 0))
            {
                // The data source is cleared first because Items cannot be changed while a list is
                // bound.
                comboBoxStreamingType.DataSource = null;
                comboBoxStreamingType.Items.Clear();
                comboBoxStreamingType.Items.Add("RTSP");
                comboBoxStreamingType.SelectedIndex = 0;
                comboBoxStreamingType.Enabled = false;
                return;
            }

            BindingSource bindingSource = new BindingSource();
            bindingSource.DataSource = modelInfo.Capabilities.VideoProtocols;
            comboBoxStreamingType.DataSource = bindingSource;

            // For GE UltraView models with more than one protocol, the second listed protocol is
            // preselected instead of the first.
            if ((modelInfo.Capabilities.VideoProtocols.Count > 1) &&
                (Manufacturer.Manufacturer == EquipmentManufacturer.Ge) &&
                modelInfo.Name.StartsWith("UltraView"))
            {
                comboBoxStreamingType.SelectedIndex = 1;
            }

            // The list is non-empty at this point, so the combo stays enabled even with a single
            // protocol.
            comboBoxStreamingType.Enabled = (bindingSource.Count > 0);
        }

        public void ClearFormData()
        {
            // Only the address and title are cleared; credentials, port and selections keep their
            // values.
            textBoxIpAddress.Text = String.Empty;
            textBoxTitle.Text = String.Empty;
            errorProvider.Clear();
        }

        public void EnableControls(bool isEnabled)
        {
            // The password box, port, codec and streaming type controls are not changed.
            comboBoxModels.Enabled = isEnabled;
            comboBoxManufacturers.Enabled = isEnabled;
            comboBoxVideoStandard.Enabled = isEnabled;
            textBoxTitle.Enabled = isEnabled;
            textBoxUsername.Enabled = isEnabled;
        }

        #endregion Event Handlers

        private void FireCodecChanged(VideoCodecInfo codec)
        {
            // With no subscriber the event is skipped.
            if (CodecChanged == null)
            {
                return;
            }

            CodecChanged(codec);
        }

        private string FireIsValidCameraIpAddress(Camera camera)
        {
            if (IsValidCameraIpAddress == null)
            {
                return null;
            }

            // With several handlers only the last handler's result is returned.
            return IsValidCameraIpAddress(camera);
        }

        private string FireIsValidPanoramicCameraIpAddress(CameraPanoramic camera)
        {
            if (IsValidPanoramicCameraIpAddress == null)
            {
                return null;
            }

            return IsValidPanoramicCameraIpAddress(camera);
        }

        private void FireChangePassword(string oldPassword, string newPassword)
        {
            if (ChangePassword == null)
            {
                return;
            }

            ChangePassword(oldPassword, newPassword);
        }

        #endregion Methods

        #region Component Designer generated code

        //Required by the Windows Form Designer
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"> true to release both managed and unmanaged resources; false to release only unmanaged resources. </param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the port ranges from 0 to 65535 and starts at 80, the title allows 32
        /// characters and the credentials 30. The manufacturer and model SelectedIndexChanged
        /// events and the codec SelectionChangeCommitted event are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
            this.labelPort = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxIpAddress = new System.Windows.Forms.TextBox();
            this.labelUsername = new System.Windows.Forms.Label();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.labelIpAddress = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelModel = new System.Windows.Forms.Label();
            this.comboBoxManufacturers = new System.Windows.Forms.ComboBox();
            this.labelCodec = new System.Windows.Forms.Label();
            this.comboBoxCodecs = new System.Windows.Forms.ComboBox();
            this.LabelManufacturer = new System.Windows.Forms.Label();
            this.comboBoxModels = new System.Windows.Forms.ComboBox();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.linkLabelChangePassword = new System.Windows.Forms.LinkLabel();
            this.labelStreamingType = new System.Windows.Forms.Label();
            this.comboBoxStreamingType = new System.Windows.Forms.ComboBox();
            this.comboBoxVideoStandard = new System.Windows.Forms.ComboBox();
            this.labelVideoStandard = new System.Windows.Forms.Label();
            this.groupBoxCameraViews = new System.Windows.Forms.GroupBox();
            this.checkedListBoxCameraViews = new System.Windows.Forms.CheckedListBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxCameraViews.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDownPort
            // 
            this.numericUpDownPort.Location = new System.Drawing.Point(131, 180);
            this.numericUpDownPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.numericUpDownPort.Size = new System.Drawing.Size(152, 20);
            this.numericUpDownPort.TabIndex = 5;
            this.numericUpDownPort.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // labelPort
            // 
            this.labelPort.AutoEllipsis = true;
            this.labelPort.BackColor = System.Drawing.Color.Transparent;
            this.labelPort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelPort.Location = new System.Drawing.Point(6, 178);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(120, 21);
            this.labelPort.TabIndex = 172;
            this.labelPort.Text = "Camera Port:";
            this.labelPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoEllipsis = true;
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTitle.Location = new System.Drawing.Point(6, 128);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(120, 21);
            this.labelTitle.TabIndex = 165;
            this.labelTitle.Text = "Camera Title:";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoEllipsis = true;
            this.labelPassword.BackColor = System.Drawing.Color.Transparent;
            this.labelPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelPassword.Location = new System.Drawing.Point(6, 259);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(120, 21);
            this.labelPassword.TabIndex = 156;
            this.labelPassword.Text = "Password:";
            this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxIpAddress
            // 
            this.textBoxIpAddress.Location = new System.Drawing.Point(131, 153);
            this.textBoxIpAddress.Name = "textBoxIpAddress";
            this.textBoxIpAddress.Size = new System.Drawing.Size(152, 20);
            this.textBoxIpAddress.TabIndex = 4;
            // 
            // labelUsername
            // 
            this.labelUsername.AutoEllipsis = true;
            this.labelUsername.BackColor = System.Drawing.Color.Transparent;
            this.labelUsername.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelUsername.Location = new System.Drawing.Point(6, 234);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(120, 21);
            this.labelUsername.TabIndex = 170;
            this.labelUsername.Text = "Username:";
            this.labelUsername.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Location = new System.Drawing.Point(131, 233);
            this.textBoxUsername.MaxLength = 30;
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new System.Drawing.Size(152, 20);
            this.textBoxUsername.TabIndex = 6;
            this.textBoxUsername.Text = "admin";
            // 
            // labelIpAddress
            // 
            this.labelIpAddress.AutoEllipsis = true;
            this.labelIpAddress.BackColor = System.Drawing.Color.Transparent;
            this.labelIpAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelIpAddress.Location = new System.Drawing.Point(6, 155);
            this.labelIpAddress.Name = "labelIpAddress";
            this.labelIpAddress.Size = new System.Drawing.Size(120, 21);
            this.labelIpAddress.TabIndex = 169;
            this.labelIpAddress.Text = "Camera Address:";
            this.labelIpAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(131, 259);
            this.textBoxPassword.MaxLength = 30;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(152, 20);
            this.textBoxPassword.TabIndex = 7;
            this.textBoxPassword.Text = "1234";
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // labelModel
            // 
            this.labelModel.AutoEllipsis = true;
            this.labelModel.BackColor = System.Drawing.Color.Transparent;
            this.labelModel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelModel.Location = new System.Drawing.Point(6, 45);
            this.labelModel.Name = "labelModel";
            this.labelModel.Size = new System.Drawing.Size(120, 21);
            this.labelModel.TabIndex = 168;
            this.labelModel.Text = "Model:";
            this.labelModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxManufacturers
            // 
            this.comboBoxManufacturers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxManufacturers.FormattingEnabled = true;
            this.comboBoxManufacturers.Location = new System.Drawing.Point(131, 18);
            this.comboBoxManufacturers.Name = "comboBoxManufacturers";
            this.comboBoxManufacturers.Size = new System.Drawing.Size(152, 21);
            this.comboBoxManufacturers.TabIndex = 0;
            this.comboBoxManufacturers.SelectedIndexChanged += new System.EventHandler(this.comboBoxCameraManufacturer_SelectedIndexChanged);
            // 
            // labelCodec
            // 
            this.labelCodec.AutoEllipsis = true;
            this.labelCodec.BackColor = System.Drawing.Color.Transparent;
            this.labelCodec.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCodec.Location = new System.Drawing.Point(6, 73);
            this.labelCodec.Name = "labelCodec";
            this.labelCodec.Size = new System.Drawing.Size(120, 21);
            this.labelCodec.TabIndex = 167;
            this.labelCodec.Text = "Codec:";
            this.labelCodec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxCodecs
            // 
            this.comboBoxCodecs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCodecs.Enabled = false;
            this.comboBoxCodecs.FormattingEnabled = true;
            this.comboBoxCodecs.Location = new System.Drawing.Point(131, 72);
            this.comboBoxCodecs.Name = "comboBoxCodecs";
            this.comboBoxCodecs.Size = new System.Drawing.Size(152, 21);
            this.comboBoxCodecs.TabIndex = 1;
            this.comboBoxCodecs.SelectionChangeCommitted += new System.EventHandler(this.comboBoxCodecs_SelectionChangeCommitted);
            // 
            // LabelManufacturer
            // 
            this.LabelManufacturer.AutoEllipsis = true;
            this.LabelManufacturer.BackColor = System.Drawing.Color.Transparent;
            this.LabelManufacturer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LabelManufacturer.Location = new System.Drawing.Point(6, 18);
            this.LabelManufacturer.Name = "LabelManufacturer";
            this.LabelManufacturer.Size = new System.Drawing.Size(120, 21);
            this.LabelManufacturer.TabIndex = 166;
            this.LabelManufacturer.Text = "Manufacturer:";
            this.LabelManufacturer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxModels
            // 
            this.comboBoxModels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModels.Enabled = false;
            this.comboBoxModels.FormattingEnabled = true;
            this.comboBoxModels.Location = new System.Drawing.Point(131, 45);
            this.comboBoxModels.Name = "comboBoxModels";
            this.comboBoxModels.Size = new System.Drawing.Size(152, 21);
            this.comboBoxModels.TabIndex = 2;
            this.comboBoxModels.SelectedIndexChanged += new System.EventHandler(this.comboBoxCameraModel_SelectedIndexChanged);
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(131, 127);
            this.textBoxTitle.MaxLength = 32;
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(152, 20);
            this.textBoxTitle.TabIndex = 3;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // linkLabelChangePassword
            // 
            this.linkLabelChangePassword.AutoSize = true;
            this.linkLabelChangePassword.Location = new System.Drawing.Point(298, 262);
            this.linkLabelChangePassword.Name = "linkLabelChangePassword";
            this.linkLabelChangePassword.Size = new System.Drawing.Size(44, 13);
            this.linkLabelChangePassword.TabIndex = 173;
            this.linkLabelChangePassword.TabStop = true;
            this.linkLabelChangePassword.Text = "Change";
            this.linkLabelChangePassword.Visible = false;
            this.linkLabelChangePassword.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelChangePassword_LinkClicked);
            // 
            // labelStreamingType
            // 
            this.labelStreamingType.AutoEllipsis = true;
            this.labelStreamingType.BackColor = System.Drawing.Color.Transparent;
            this.labelStreamingType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelStreamingType.Location = new System.Drawing.Point(6, 207);
            this.labelStreamingType.Name = "labelStreamingType";
            this.labelStreamingType.Size = new System.Drawing.Size(120, 21);
            this.labelStreamingType.TabIndex = 175;
            this.labelStreamingType.Text = "Streaming Type:";
            this.labelStreamingType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxStreamingType
            // 
            this.comboBoxStreamingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStreamingType.FormattingEnabled = true;
            this.comboBoxStreamingType.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.comboBoxStreamingType.Location = new System.Drawing.Point(131, 206);
            this.comboBoxStreamingType.Name = "comboBoxStreamingType";
            this.comboBoxStreamingType.Size = new System.Drawing.Size(152, 21);
            this.comboBoxStreamingType.TabIndex = 174;
            // 
            // comboBoxVideoStandard
            // 
            this.comboBoxVideoStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVideoStandard.Enabled = false;
            this.comboBoxVideoStandard.FormattingEnabled = true;
            this.comboBoxVideoStandard.Location = new System.Drawing.Point(131, 99);
            this.comboBoxVideoStandard.Name = "comboBoxVideoStandard";
            this.comboBoxVideoStandard.Size = new System.Drawing.Size(152, 21);
            this.comboBoxVideoStandard.TabIndex = 176;
            // 
            // labelVideoStandard
            // 
            this.labelVideoStandard.AutoEllipsis = true;
            this.labelVideoStandard.BackColor = System.Drawing.Color.Transparent;
            this.labelVideoStandard.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelVideoStandard.Location = new System.Drawing.Point(6, 100);
            this.labelVideoStandard.Name = "labelVideoStandard";
            this.labelVideoStandard.Size = new System.Drawing.Size(120, 21);
            this.labelVideoStandard.TabIndex = 177;
            this.labelVideoStandard.Text = "Video Standard:";
            this.labelVideoStandard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxCameraViews
            // 
            this.groupBoxCameraViews.Controls.Add(this.checkedListBoxCameraViews);
            this.groupBoxCameraViews.Location = new System.Drawing.Point(9, 294);
            this.groupBoxCameraViews.Name = "groupBoxCameraViews";
            this.groupBoxCameraViews.Size = new System.Drawing.Size(333, 81);
            this.groupBoxCameraViews.TabIndex = 178;
            this.groupBoxCameraViews.TabStop = false;
            this.groupBoxCameraViews.Text = "Camera Views";
            this.groupBoxCameraViews.Visible = false;
            // 
            // checkedListBoxCameraViews
            // 
            this.checkedListBoxCameraViews.CheckOnClick = true;
            this.checkedListBoxCameraViews.ColumnWidth = 100;
            this.checkedListBoxCameraViews.FormattingEnabled = true;
            this.checkedListBoxCameraViews.Items.AddRange(new object[] {
            "Fisheye",
            "Panoramic",
            "PTZ 1",
            "PTZ 2",
            "PTZ 3"});
            this.checkedListBoxCameraViews.Location = new System.Drawing.Point(14, 19);
            this.checkedListBoxCameraViews.MultiColumn = true;
            this.checkedListBoxCameraViews.Name = "checkedListBoxCameraViews";
            this.checkedListBoxCameraViews.Size = new System.Drawing.Size(293, 49);
            this.checkedListBoxCameraViews.TabIndex = 0;
            // 
            // CameraIpAddUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxCameraViews);
            this.Controls.Add(this.labelVideoStandard);
            this.Controls.Add(this.comboBoxVideoStandard);
            this.Controls.Add(this.labelStreamingType);
            this.Controls.Add(this.comboBoxStreamingType);
            this.Controls.Add(this.linkLabelChangePassword);
            this.Controls.Add(this.numericUpDownPort);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxIpAddress);
            this.Controls.Add(this.labelUsername);
            this.Controls.Add(this.textBoxUsername);
            this.Controls.Add(this.labelIpAddress);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelModel);
            this.Controls.Add(this.comboBoxManufacturers);
            this.Controls.Add(this.labelCodec);
            this.Controls.Add(this.comboBoxCodecs);
            this.Controls.Add(this.LabelManufacturer);
            this.Controls.Add(this.comboBoxModels);
            this.Controls.Add(this.textBoxTitle);
            this.Name = "CameraIpAddUi";
            this.Size = new System.Drawing.Size(353, 386);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxCameraViews.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
