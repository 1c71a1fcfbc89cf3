/*
 * Edits a panoramic camera and its per-stream camera views through a WinForms control. The host
 * builds the control with a device and a sorted manufacturer map, then calls
 * SetPanoramicCameraAndModel, which selects the model, stores the camera and runs LoadData to copy
 * the camera's settings into the fields. Selection changes flow from the manufacturer combo to
 * PopulateModels, and from the model combo to ModelSelected, which refills codecs, video
 * standards, streaming types and the checked list of views. IsValid marks field errors through the
 * error provider and the host's validation event. SaveData writes the fields back onto the
 * panoramic camera, adding, updating or removing its CameraView entries to match the checked
 * views, so Model and the camera must be set before LoadData and SaveData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace FenvoBex.Hal
{
    /// <summary>
    /// A reusable user control for configuring IP cameras.
    /// </summary>
    public class CameraPanoramicConfigurationUi : UserControl
    {
        /// <summary>
        /// Delegate for PasswordChanged event
        /// </summary>
        /// <param name="oldPassword"></param>
        /// <param name="newPassword"></param>
        public delegate void ChangePasswordHandler(string oldPassword, string newPassword);
        /// <summary>
        /// Signature of CodecChanged; receives the codec now selected, which is null when the codec
        /// combo has no selection.
        /// </summary>
        public delegate void VideoCodecHandler(VideoCodecInfo codec);

        /// <summary>
        /// Validator signature for a single camera: the handler returns an error message, or null
        /// when it has no objection.
        /// </summary>
        public delegate string CameraHandler(Camera camera);
        /// <summary>
        /// Same contract for a panoramic camera; IsValid treats a null or empty result as no error.
        /// </summary>
        public delegate string CameraPanoramicHandler(CameraPanoramic camera);

        #region Events
        /// <summary>
        /// Raised when the codec selection is changed
        /// </summary>
        public event VideoCodecHandler CodecChanged;
        /// <summary>
        /// Raises the CodecChanged event
        /// </summary>
        /// <param name="codec">the selected codec</param>
        private void FireCodecChanged(VideoCodecInfo codec)
        {
            // Raising with no subscribers is a no-op rather than a call through a null delegate.
            if (this.CodecChanged != null)
            {
                this.CodecChanged(codec);
            }
        }

        /// <summary>
        /// Raised to validate the address of a camera
        /// </summary>
        public event CameraHandler IsValidCameraIpAddress;
        /// <summary>
        /// Raises the IsValidCameraIpAddress event
        /// </summary>
        /// <param name="camera">the camera</param>
        private string FireIsValidCameraIpAddress(Camera camera)
        {
            if (this.IsValidCameraIpAddress != null)
            {
                // With several subscribers only the last handler's return value comes back, as
                // with any multicast delegate.
                return this.IsValidCameraIpAddress(camera);
            }
            // No subscriber means no objection: returning null makes the caller skip the error.
            return null;
        }

        /// <summary>
        /// Raised to validate the address of a panoramic camera
        /// </summary>
        public event CameraPanoramicHandler IsValidPanoramicCameraIpAddress;
        /// <summary>
        /// Raises the IsValidPanoramicCameraIpAddress event
        /// </summary>
        /// <param name="camera">the panoramic camera</param>
        private string FireIsValidPanoramicCameraIpAddress(CameraPanoramic camera)
        {
            if (this.IsValidPanoramicCameraIpAddress != null)
            {
                return this.IsValidPanoramicCameraIpAddress(camera);
            }
            return null;
        }

        /// <summary>
        /// Raised when the password is changed
        /// </summary>
        public event ChangePasswordHandler ChangePassword;
        /// <summary>
        /// Raises the ChangePassword event
        /// </summary>
        /// <param name="oldPassword">the user password</param>
        /// <param name="newPassword">the new password</param>
        private void FireChangePassword(string oldPassword, string newPassword)
        {
            if (this.ChangePassword != null)
            {
                this.ChangePassword(oldPassword, newPassword);
            }
        }
        #endregion

        #region Fields

        /// <summary>
        /// Keyed by manufacturer in sorted order; GetIndexOfManufacturer relies on the key order
        /// matching the order of the Values bound to the manufacturer combo.
        /// </summary>
        protected SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo> _camerasByManufacturer;
        protected Device _device;
        /// <summary>
        /// Maps the display text shown in the video standard combo to its enum value; rebuilt on
        /// every model change.
        /// </summary>
        protected Dictionary<string, VideoStandard> _videoStandards = new Dictionary<string, VideoStandard>();
        /// <summary>
        /// Set through PoEPlug; when true, IsValid rejects an edit that unchecks the first stored
        /// camera view.
        /// </summary>
        protected bool _isPoePlugin;
        /// <summary>
        /// The camera being edited; null until SetPanoramicCameraAndModel, and LoadData and
        /// PopulateCameraViews do nothing while it is null.
        /// </summary>
        protected CameraPanoramic _panoramicCamera;

        #endregion

        #region Properties
        /// <summary>
        /// Index of the camera view item that last got a tooltip; starts at 0 and becomes -1 while
        /// the pointer is off every item.
        /// </summary>
        private int cameraIndex;

        /// <summary>
        /// Gets the panoramic camera
        /// </summary>
        public CameraPanoramic PanoramicCamera
        {
            get { return _panoramicCamera; }
        }

        /// <summary>
        /// Sets the max title length
        /// </summary>
        public int MaxTitleLength
        {
            set { this.textBoxTitle.MaxLength = value; }
        }

        /// <summary>
        /// Set to false if password changes are not supported for this camera
        /// </summary>
        public bool PasswordChangesAllowed
        {
            // Only shows or hides the Change link, which the designer hides by default.
            set { this.linkLabelChangePassword.Visible = value; }
        }

        /// <summary>
        /// Sets the max username length
        /// </summary>
        public int MaxUsernameLength
        {
            set { this.textBoxUsername.MaxLength = value; }
        }

        /// <summary>
        /// Sets the max password length
        /// </summary>
        public int MaxPasswordLength
        {
            set { this.textBoxPassword.MaxLength = value; }
        }

        /// <summary>
        /// True only when a model is selected, its defaults require a username, and the box is
        /// empty or whitespace; with no model nothing is reported missing.
        /// </summary>
        public bool IsUsernameMissing
        {
            get { return Model != null && Model.DefaultProperties.IsUsernameRequired && string.IsNullOrWhiteSpace(this.textBoxUsername.Text); }
        }

        /// <summary>
        /// Same rule as IsUsernameMissing, applied to the password box and the model's password
        /// requirement.
        /// </summary>
        public bool IsPasswordMissing
        {
            get { return Model != null && Model.DefaultProperties.IsPasswordRequired && string.IsNullOrWhiteSpace(this.textBoxPassword.Text); }
        }

        /// <summary>
        /// Specified the password for the camera
        /// </summary>
        public string Password
        {
            set { this.textBoxPassword.Text = value; }
        }

        /// <summary>
        /// Gets the camera manufacturer
        /// </summary>
        public CameraManufacturerInfo Manufacturer
        {
            get
            {
                if (this.comboBoxManufacturers.SelectedItem == null)
                {
                    return null;
                }
                // The as cast also yields null for an item of another type, so callers get null in
                // both cases.
                return this.comboBoxManufacturers.SelectedItem as CameraManufacturerInfo;
            }
        }

        /// <summary>
        /// Gets the camera model
        /// </summary>
        public CameraModelInfo Model
        {
            get
            {
                if (this.comboBoxModels.SelectedItem == null)
                {
                    return null;
                }
                return this.comboBoxModels.SelectedItem as CameraModelInfo;
            }
            set
            {
                // Assigning SelectedItem changes the selected index when the item is in the bound
                // list, which raises SelectedIndexChanged and so runs ModelSelected.
                this.comboBoxModels.SelectedItem = value;
            }
        }

        /// <summary>
        /// Gets the Codecs
        /// </summary>
        public VideoCodecInfo Codec
        {
            get
            {
                if (this.comboBoxCodecs.SelectedItem == null)
                {
                    return null;
                }
                return this.comboBoxCodecs.SelectedItem as VideoCodecInfo;
            }
        }

        #endregion

        /// <summary>
        /// Creates a new instance of the control
        /// </summary>
        public CameraPanoramicConfigurationUi()
        {
            this.InitializeComponent();
            // Controls must exist before their label texts can be set.
            this.LocalizeControls();
        }

        /// <summary>
        /// Creates a new instance of the control.
        /// </summary>
        /// <param name="camerasByManufacturer">A list of camera manufacturers</param>
        public CameraPanoramicConfigurationUi(Device device, SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo> camerasByManufacturer)
            : this()
        {
            _device = device;
            _camerasByManufacturer = camerasByManufacturer;
            // Binds the manufacturers, then disables the combo whatever the count, so the
            // manufacturer can only be changed from code.
            this.PopulateManufacturers();

            this.comboBoxManufacturers.Enabled = false;
        }

        /// <summary>
        /// Localizes controls
        /// </summary>
        private void LocalizeControls()
        {

            // Label texts come from the text table; the video standard label and the group box
            // caption keep their designer text.
            this.LabelManufacturer.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_LabelManufacturer);
            this.labelModel.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelModel);
            this.labelCodec.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelCodec);
            this.labelTitle.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelTitle);
            this.labelIpAddress.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelIpAddress);
            this.labelPort.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelPort);
            this.labelUsername.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelUsername);
            this.labelPassword.Text = CoordinatorText.GetText(TextId.ControlCameraIpAdd_labelPassword);

            this.labelStreamingType.Text = CoordinatorText.GetText(TextId.ControlDeviceConnectUi_labelStreamingType);
        }

        /// <summary>
        /// Setting Model first refills codecs, standards and streaming types for that model;
        /// LoadData then needs both the model and the camera, and rebuilds the view list against
        /// the camera just stored.
        /// </summary>
        public void SetPanoramicCameraAndModel(CameraPanoramic panoramicCamera, CameraModelInfo cameraModelInfo)
        {
            this.Model = cameraModelInfo;
            _panoramicCamera = panoramicCamera;
            this.LoadData();
        }

        /// <summary>
        /// Set to true if the camera is a poe camera.
        /// </summary>
        public bool PoEPlug
        {
            set
            {
                _isPoePlugin = value;
            }
        }

        /// <summary>
        /// Populates the list of manufacturers
        /// </summary>
        public void PopulateManufacturers()
        {
            // Enabled only when there is a choice; a single manufacturer leaves it disabled.
            this.comboBoxManufacturers.Enabled = _camerasByManufacturer.Count > 1;
            var list = new BindingSource();
            list.DataSource = _camerasByManufacturer.Values;
            // Example: if the preferred manufacturer is the third sorted key, index 2 becomes the
            // starting position; when it is absent (-1) or first (0), position 0 is used.
            var index = GetIndexOfManufacturer(EquipmentManufacturer.Lorreria);
            list.Position = index > 0 ? index : 0;
            this.comboBoxManufacturers.DataSource = list;
        }

        /// <summary>
        /// Returns the zero-based position of the key in the sorted key order, or -1 when absent;
        /// this equals its position in the bound Values list.
        /// </summary>
        private int GetIndexOfManufacturer(EquipmentManufacturer manufacturer)
        {
            var i = 0;
            foreach (EquipmentManufacturer key in _camerasByManufacturer.Keys)
            {
                if (key == manufacturer)
                {
                    return i;
                }
                i++;
            }
            return -1;
        }

        /// <summary>
        /// Populates the list of camera models from the selected manufacturer.
        /// </summary>
        /// <param name="manufacturer">the manufacturer</param>
        public virtual void PopulateModels(CameraManufacturerInfo manufacturer)
        {
            // With no manufacturer selected the model list is left as it was.
            if (manufacturer == null)
            {
                return;
            }
            var models = new List<CameraModelInfo>();
            foreach (CameraModelInfo modelInfo in manufacturer.CameraModels)
            {
                // Only panoramic models are offered. Other models of the same manufacturer, and
                // models without capabilities, are skipped.
                if (modelInfo.Capabilities == null || !modelInfo.Capabilities.IsPanoramic)
                {
                    continue;
                }
                models.Add(modelInfo);
            }

            var list = new BindingSource();
            list.DataSource = models;
            this.comboBoxModels.DataSource = list;
            // The port is taken from the manufacturer's first model in its full, unfiltered list;
            // a manufacturer with no models gives 80.
            this.numericUpDownPort.Value = manufacturer.CameraModels.Count == 0 ? 80 : manufacturer.CameraModels[0].DefaultProperties.Port;
            // Disabled so the model is fixed through the Model setter rather than by the user.
            this.comboBoxModels.Enabled = false;
        }

        /// <summary>
        /// Populates the list of available codecs
        /// </summary>
        /// <param name="model">the selected camera model</param>
        public void PopulateCodecs(CameraModelInfo model)
        {
            // A single codec leaves the combo disabled but still bound and selected.
            this.comboBoxCodecs.Enabled = model.Codecs.Count > 1;
            var list = new BindingSource();
            list.DataSource = model.Codecs;
            this.comboBoxCodecs.DataSource = list;
        }

        /// <summary>
        /// Populates the list of video standards
        /// </summary>
        /// <param name="model">the selected camera model</param>
        public void PopulateVideoStandards(CameraModelInfo model)
        {
            // Both the dictionary and the bound list are emptied first, so entries from the
            // previous model never remain.
            _videoStandards.Clear();

            if (this.comboBoxVideoStandard.DataSource != null) (this.comboBoxVideoStandard.DataSource as BindingSource).Clear();
            // No capabilities or no standard string leaves the combo empty and disabled.
            if (model.Capabilities == null || string.IsNullOrEmpty(model.Capabilities.VideoStandard) )
            {
                this.comboBoxVideoStandard.Enabled = false;
                return;
            }

            var stringValue = model.Capabilities.VideoStandard;
            // Example: "NTSC/PAL" contains a slash, so both entries are added and the combo is
            // enabled (2 > 1); "NTSC" equals the upper-cased enum name and adds NTSC only; any
            // other string, such as "PAL", adds PAL only, and one entry leaves the combo disabled.
            if (stringValue.Contains("/"))
            {
                _videoStandards.Add(VideoStandardConverter.GetDisplayText(VideoStandard.Ntsc), VideoStandard.Ntsc);
                _videoStandards.Add(VideoStandardConverter.GetDisplayText(VideoStandard.Pal), VideoStandard.Pal);
            }
            else if (stringValue == VideoStandard.Ntsc.ToString().ToUpperInvariant())
            {
                _videoStandards.Add(VideoStandardConverter.GetDisplayText(VideoStandard.Ntsc), VideoStandard.Ntsc);
            }
            else
            {
                _videoStandards.Add(VideoStandardConverter.GetDisplayText(VideoStandard.Pal), VideoStandard.Pal);
            }
            
            
			// A BindingSource over the dictionary yields KeyValuePair items, so Key supplies the
			// shown text and Value the VideoStandard.
			comboBoxVideoStandard.DisplayMember = "Key";
			comboBoxVideoStandard.ValueMember = "Value";
            var list = new BindingSource(_videoStandards, null);
            this.comboBoxVideoStandard.DataSource = list;
            if (_videoStandards.Count > 0)
            {
                list.Position = 0;                
            }
            this.comboBoxVideoStandard.Enabled = _videoStandards.Count > 1;
        }

        public void PopulateCameraViews(CameraModelInfo model)
        {
            // Needs both a stored camera and a model; otherwise the list keeps its current items,
            // including the designer's defaults.
            if (_panoramicCamera == null || model == null)
            {
                return;
            }

            // Each capability view becomes one item in capability order, and SaveData later uses
            // each item's position as its stream number.
            this.checkedListBoxCameraViews.Items.Clear();
            foreach (var cameraView in model.Capabilities.CameraViews)
            {
                var existingView = GetCameraView(cameraView);
                // GetCameraView returns either the stored view with that stream number, whose
                // title the user may have changed, or a fresh view titled with the capability
                // name.
                var cameraTitle = existingView == null ? cameraView.Name : existingView.Title;
                // Checked only when the view is already among the panoramic camera's cameras; a
                // freshly built view is never added, so its item shows unchecked.
                this.checkedListBoxCameraViews.Items.Add(cameraTitle, _panoramicCamera.Cameras.Contains(existingView));
            }
        }

        /// <summary>
        /// Matches stored views by StreamNumber against the capability view Id, and falls back to
        /// building a new, unattached view.
        /// </summary>
        private CameraView GetCameraView(CameraCapabilityView view)
        {
            foreach (CameraView camera in _panoramicCamera.Cameras)
            {
                if (camera.StreamNumber == view.Id)
                {
                    return camera;
                }
            }
            return CreateCameraView(view);
        }

        /// <summary>
        /// Builds a hidden view from the current selections; here it only supplies a title, and
        /// nothing adds it to the camera's Cameras list.
        /// </summary>
        private CameraView CreateCameraView(CameraCapabilityView view)
        {
            var camera = new CameraView();
            camera.PanoramicCamera = _panoramicCamera;
            camera.StreamNumber = view.Id;
            // A manufacturer must be selected, since its value is read without a null check.
            camera.Manufacturer = EquipmentManufacturerConverter.GetDisplayText(this.Manufacturer.Manufacturer);
            if (this.Model != null) camera.Model = this.Model.Name;
            if (this.Codec != null) camera.Codec = this.Codec.Type;
            camera.Title = view.Name;
            camera.Capabilities.SupportsConfiguration = true;
            camera.IsIpCamera = true;
            camera.IsVisible = false;
            // The streaming combo's selected index is cast straight to TransportProtocol, so item
            // order must match the enum order; with no selection the index is -1.
            camera.VideoProtocol = (TransportProtocol)(this.comboBoxStreamingType.SelectedIndex);
            camera.PtzEnabled = view.SupportsPtz;
            return camera;
        }

        public void PopulateStreamingType(CameraModelInfo modelInfo)
        {
            // No model or no protocols: the combo falls back to one fixed item, selected and
            // disabled, so index 0 is what later gets cast to TransportProtocol.
            if (modelInfo == null || modelInfo.Capabilities.VideoProtocols.Count == 0)
            {
                this.comboBoxStreamingType.DataSource = null;
                this.comboBoxStreamingType.Items.Clear();
                this.comboBoxStreamingType.Items.Add("Default");
                this.comboBoxStreamingType.SelectedIndex = 0;
                this.comboBoxStreamingType.Enabled = false;
            }
            else
            {
                var list = new BindingSource();
                list.DataSource = modelInfo.Capabilities.VideoProtocols;
                this.comboBoxStreamingType.DataSource = list;
                // For one manufacturer's model family that offers more than one protocol, the
                // second protocol is preselected; otherwise the binding's default position stays.
                if (modelInfo.Capabilities.VideoProtocols.Count > 1 && this.Manufacturer.Manufacturer == EquipmentManufacturer.Ge && modelInfo.Name.StartsWith("UltraView"))
                {
                    this.comboBoxStreamingType.SelectedIndex = 1;
                }
                // Enabled whenever the model lists any protocol, even a single one.
                this.comboBoxStreamingType.Enabled = list.Count > 0;
            }

        }

        /// <summary>
        /// Handle the ManufacturerSelected event.  Populates the list of available camera models
        /// for the selected manufacturer.
        /// </summary>
        /// <param name="index">the selected index</param>
        public void ManufacturerSelected(int index)
        {
            // Reads the selection from the combo itself rather than from the index argument.
            this.PopulateModels(this.Manufacturer);            
        }

        /// <summary>
        /// Handle the ModelSelected event.  Populates the list of available codecs
        /// supported by the selected camera model.
        /// </summary>
        /// <param name="index">the selected index</param>
        public virtual void ModelSelected(int index)
        {
            // A manufacturer with no models stops here, leaving the codecs, standards, streaming
            // types and views of the previous model.
            if (this.Manufacturer.CameraModels.Count == 0)
            {
                return;
            }
            // The steps below assume a model is selected; Model is null when the combo has no
            // item.
            var cameraModel = this.Model;
            this.PopulateCodecs(cameraModel);
            this.PopulateVideoStandards(cameraModel);
            this.PopulateStreamingType(cameraModel);
            this.PopulateCameraViews(cameraModel);
            // Without default properties the port and credential boxes keep their values and
            // enabled state.
            if (cameraModel.DefaultProperties == null)
                return;
           
            this.numericUpDownPort.Value = cameraModel.DefaultProperties.Port;
            // Credential boxes are enabled only when the model requires them; EnableControls can
            // later override the username box.
            this.textBoxUsername.Enabled = cameraModel.DefaultProperties.IsUsernameRequired;
            this.textBoxPassword.Enabled = cameraModel.DefaultProperties.IsPasswordRequired;  
        }

        public virtual void LoadData()
        {
            // Skipped in the designer, where no camera data exists.
            if (this.DesignMode)
                return;

            if (_panoramicCamera == null) 
                return;

            if (this.Model == null)
            {
                return;
            }
            // An empty manufacturer map throws, unlike the silent returns above.
            if (_camerasByManufacturer.Count == 0)
            {
                throw new System.Exception("No manufacturers available");
            }
            var manufacturerList = this.comboBoxManufacturers.DataSource as BindingSource;
            if (manufacturerList.List.Count > 0)
            {
                manufacturerList.Position = GetIndexOfManufacturer(this.Manufacturer.Manufacturer);
            }
            
            // Setting Text on a drop-down list combo selects the matching item, if there is one.
            if (!String.IsNullOrEmpty(this.Model.Name))
                this.comboBoxModels.Text = this.Model.Name;

            // Codec was not being handle correctly if initialized to None
            // Force to get the first available Codec from the list if it is not "None"
            if (this.Model.Codecs.Count > 0)
            {
                // Always selects the model's first codec by its display text; the camera's stored
                // codec is not consulted.
                this.comboBoxCodecs.Text = VideoCodecConverter.GetDisplayText(this.Model.Codecs[0].Type);
            }
            else
            {
                this.comboBoxCodecs.Text = string.Empty;
            }
            
            // The first video standard is selected whenever any are listed.
            if (this.comboBoxVideoStandard.Items.Count > 0)
                this.comboBoxVideoStandard.SelectedIndex = 0;

            if (Model.Capabilities.VideoProtocols.Count > 0)
            {
                // The parent device's streaming protocol enum is cast to an item index, so the
                // items must be in enum order; the choice is then locked.
                comboBoxStreamingType.SelectedIndex = (int)_panoramicCamera.ParentDevice.StreamingProtocol;
                comboBoxStreamingType.Enabled = false;

            }
            // Null stored values leave the designer or model defaults in place.
            if (_panoramicCamera.Title != null)
                this.textBoxTitle.Text = _panoramicCamera.Title;
            if (_panoramicCamera.Address != null)
                this.textBoxIpAddress.Text = _panoramicCamera.Address;
            if (_panoramicCamera.UserName != null)
                this.textBoxUsername.Text = _panoramicCamera.UserName;
            if (_panoramicCamera.Password != null)
                this.textBoxPassword.Text = _panoramicCamera.Password;
            // A port of -1 means unset and keeps the default port set by ModelSelected.
            if (_panoramicCamera.Port != -1)
                this.numericUpDownPort.Value = _panoramicCamera.Port;
            // Rebuilt here because the camera has just been stored; the run from ModelSelected may
            // have seen a different or no camera.
            PopulateCameraViews(Model);
            this.textBoxTitle.Focus();
        }

        /// <summary>
        /// Needs a stored camera and a selected model, and throws if a checked item has no
        /// capability view with a matching Id.
        /// </summary>
        public virtual void SaveData()
        {
            _panoramicCamera.Address = this.textBoxIpAddress.Text;
            _panoramicCamera.Port = (int)this.numericUpDownPort.Value;
            _panoramicCamera.UserName = this.textBoxUsername.Text;
            _panoramicCamera.Password = this.textBoxPassword.Text;
            _panoramicCamera.Title = this.textBoxTitle.Text;
            _panoramicCamera.Manufacturer = this.comboBoxManufacturers.Text;
            // Example: checking items 0 and 2 updates or creates views with stream numbers 0 and
            // 2, looked up against capability view Ids 0 and 2; RemoveDeletedCameras then drops a
            // stored view with stream number 1.
            for (int i = 0; i < checkedListBoxCameraViews.CheckedIndices.Count; i++)
            {
                var index = checkedListBoxCameraViews.CheckedIndices[i];
                var cameraCapabilityView = GetCameraCapabilityView(index);
                var camera = CameraViewWithStreamNumber(index);
                if (camera == null)
                {
                    camera = new CameraView();
                    // New views are visible and added to the camera; existing ones keep their
                    // visibility.
                    camera.IsVisible = true;
                    _panoramicCamera.Cameras.Add(camera);
                }
                // Every checked view gets the same streaming type, address, port and credentials
                // as the panoramic camera, taken from the same boxes.
                camera.VideoProtocol = (TransportProtocol)(this.comboBoxStreamingType.SelectedIndex);
                camera.Manufacturer = _panoramicCamera.Manufacturer;
                camera.Model = _panoramicCamera.Model;
                camera.PanoramicCamera = _panoramicCamera;
                camera.Parent = _panoramicCamera;
                // The title comes from the list item text, which LoadData filled from the stored
                // title or the capability name.
                camera.Title = checkedListBoxCameraViews.Items[index].ToString();
                camera.StreamNumber = checkedListBoxCameraViews.CheckedIndices[i];
                camera.Address = this.textBoxIpAddress.Text;
                camera.Port = (int)this.numericUpDownPort.Value;
                camera.UserName = this.textBoxUsername.Text;
                camera.Password = this.textBoxPassword.Text;
                camera.PtzEnabled = cameraCapabilityView.SupportsPtz;
                camera.IsOnline = true;
            }
            // Runs after the loop, so views just created or updated are judged against the same
            // checked set.
            RemoveDeletedCameras();
        }

        /// <summary>
        /// Linear search by Id; throws instead of returning null, so SaveData stops on the first
        /// unmatched index.
        /// </summary>
        private CameraCapabilityView GetCameraCapabilityView(int streamNumber)
        {
            foreach (var cameraView in Model.Capabilities.CameraViews)
            {
                if(cameraView.Id == streamNumber)
                {
                    return cameraView;
                }
            }
            throw new Exception("CameraCapabilityView not found for stream number " + streamNumber);
        }

        /// <summary>
        /// Returns the first stored view with that stream number, or null so SaveData creates one.
        /// </summary>
        private CameraView CameraViewWithStreamNumber(int streamNumber)
        {
            foreach (CameraView camera in _panoramicCamera.Cameras)
            {
                if (camera.StreamNumber == streamNumber)
                {
                    return camera;
                }
            }
            return null;
        }

        private void RemoveDeletedCameras()
        {
            if (_panoramicCamera == null)
            {
                return;
            }
            // Iterates a snapshot because removing from Cameras while enumerating it directly
            // would throw.
            foreach (CameraView cameraView in _panoramicCamera.Cameras.ToArray())
            {
                // A stored view survives only if its stream number is one of the checked list
                // positions.
                if (!checkedListBoxCameraViews.CheckedIndices.Contains(cameraView.StreamNumber))
                    _panoramicCamera.Cameras.Remove(cameraView);
            }
        }

        private void comboBoxCameraManufacturer_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ManufacturerSelected(this.comboBoxManufacturers.SelectedIndex);
        }

        private void comboBoxCameraModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ModelSelected(this.comboBoxModels.SelectedIndex);
        }

        /// <summary>
        /// SelectionChangeCommitted is raised for user changes, so selecting a codec from code in
        /// LoadData does not raise CodecChanged.
        /// </summary>
        private void comboBoxCodecs_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.FireCodecChanged(this.Codec);
        }

        private void linkLabelChangePassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormChangePassword frmChangePasswrd = new FormChangePassword();
            // Cancelling changes nothing; on OK the old password is the current box content, and
            // the box is not updated with the new one.
            if (frmChangePasswrd.ShowDialog() != DialogResult.OK)
                return;

            //fire password changed event
            this.FireChangePassword(textBoxPassword.Text, frmChangePasswrd.NewPassword);
        }
        /// <summary>
        /// Returns true if the unchecked Camera is a poe camera
        /// </summary>
        public bool IsUncheckedPoeCamera
        {
            // Only the first stored view is examined. Example: the PoE flag is set, that view has
            // stream number 0 and only item 1 is checked, so this is true and IsValid fails.
            get
            {
                if (_panoramicCamera == null)
                {
                    return false;
                }
                if (!_isPoePlugin)
                {
                    return false;
                }
                if (_panoramicCamera.Cameras.Count == 0)
                {
                    return false;
                }
                var camera = (CameraView)_panoramicCamera.Cameras[0];
                if (!checkedListBoxCameraViews.CheckedIndices.Contains(camera.StreamNumber))
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Checks if all your fields are valid.
        /// </summary>
        /// <returns>true if the form is valid</returns>
        public bool IsValid()
        {
            // Previous markers are cleared and every check runs, so all failing fields are marked
            // at once.
            this.errorProvider.Clear();
            int errorCount = 0;

            if (String.IsNullOrWhiteSpace(this.textBoxTitle.Text))
            {
                this.errorProvider.SetError(this.textBoxTitle, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
                errorCount++;
            }
            string errorMessage;
            if (!DataValidation.IsValidIpAddress(this.textBoxIpAddress.Text, out errorMessage))
            {
                this.errorProvider.SetError(this.textBoxIpAddress, errorMessage);
                errorCount++;
            }
            // The host validator gets the panoramic camera object rather than the box text; a
            // message here replaces any format error on the same box, since SetError keeps one
            // message per control.
            errorMessage = this.FireIsValidPanoramicCameraIpAddress(_panoramicCamera);
            if (!String.IsNullOrEmpty(errorMessage))
            {
                this.errorProvider.SetError(this.textBoxIpAddress, errorMessage);
                errorCount++;
            }

            if (IsUsernameMissing)
            {
                this.errorProvider.SetError(this.textBoxUsername, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
                errorCount++;
            }
            if (IsPasswordMissing)
            {
                this.errorProvider.SetError(this.textBoxPassword, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
                errorCount++;
            }

            // At least one camera view must be checked.
            if (this.checkedListBoxCameraViews.CheckedItems.Count == 0)
            {
                this.errorProvider.SetError(this.checkedListBoxCameraViews, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
                errorCount++;
            }
            // Also marks the view list, replacing the required-field message when both apply.
            if(IsUncheckedPoeCamera)
            {
                this.errorProvider.SetError(this.checkedListBoxCameraViews, CoordinatorText.GetText(TextId.HikvisionCameraPoeUnPlugErrorMsg));
                errorCount++;
            }

            return errorCount == 0;
        }

        /// <summary>
        /// Clears all your form data
        /// </summary>
        public void ClearFormData()
        {
            // Only the address, title and error markers are reset; credentials, port and
            // selections stay.
            this.textBoxIpAddress.Text = string.Empty;
            this.textBoxTitle.Text = string.Empty;
            this.errorProvider.Clear();
        }

        /// <summary>
        /// Enables or disables the editable controls
        /// </summary>
        public void EnableControls(bool isEnabled)
        {
            // The password box, port and the codec and streaming type combos are not affected.
            this.comboBoxModels.Enabled = isEnabled;
            this.comboBoxManufacturers.Enabled = isEnabled;
            this.comboBoxVideoStandard.Enabled = isEnabled;
            this.textBoxTitle.Enabled = isEnabled;
            this.textBoxUsername.Enabled = isEnabled;
        }

        #region Auto generated code
        private void checkedListBoxCameraViews_MouseMove(object sender, MouseEventArgs e)
        {
            // When the pointer is still over the same item the tooltip is left alone instead of
            // being reset on every move.
            if (cameraIndex == this.checkedListBoxCameraViews.IndexFromPoint(e.Location))
            {
                return;
            }
            // IndexFromPoint returns -1 when the pointer is not over an item.
            cameraIndex = this.checkedListBoxCameraViews.IndexFromPoint(this.checkedListBoxCameraViews.PointToClient(Control.MousePosition));
            if (cameraIndex < 0)
            {
                return;
            }
            Point loc = this.PointToClient(Control.MousePosition);
            // The tooltip shows the hovered item's text.
            toolTip.SetToolTip(this.checkedListBoxCameraViews, checkedListBoxCameraViews.Items[cameraIndex].ToString());
        }

        /// <summary>
        /// Owns the error provider and tooltip, which Dispose releases along with the control.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Controls

        /// <summary>
        /// Controls are public fields, so hosts can change them directly; several methods here
        /// reset their Enabled state on model changes.
        /// </summary>
        public NumericUpDown numericUpDownPort;
        public Label labelPort;
        public Label labelTitle;
        public Label labelPassword;
        public TextBox textBoxIpAddress;
        public Label labelUsername;
        public Label labelIpAddress;
        public Label labelModel;
        public Label labelCodec;
        public ComboBox comboBoxManufacturers;
        public ComboBox comboBoxCodecs;
        public Label LabelManufacturer;
        public ComboBox comboBoxModels;
        public TextBox textBoxUsername;
        public TextBox textBoxPassword;
        public TextBox textBoxTitle;
        protected ErrorProvider errorProvider;
        public LinkLabel linkLabelChangePassword;
        public Label labelStreamingType;
        public ComboBox comboBoxStreamingType;
        public Label labelVideoStandard;
        public ComboBox comboBoxVideoStandard;
        private GroupBox groupBoxCameraViews;
        private CheckedListBox checkedListBoxCameraViews;
        private ToolTip toolTip;

        #endregion
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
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
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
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
            this.comboBoxManufacturers.Enabled = false;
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
            this.groupBoxCameraViews.Size = new System.Drawing.Size(333, 76);
            this.groupBoxCameraViews.TabIndex = 178;
            this.groupBoxCameraViews.TabStop = false;
            this.groupBoxCameraViews.Text = "Camera Views";
            // 
            // checkedListBoxCameraViews
            // 
            this.checkedListBoxCameraViews.CheckOnClick = true;
            this.checkedListBoxCameraViews.ColumnWidth = 140;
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
            this.checkedListBoxCameraViews.Size = new System.Drawing.Size(296, 49);
            this.checkedListBoxCameraViews.TabIndex = 0;
            this.checkedListBoxCameraViews.MouseMove += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxCameraViews_MouseMove);
            // 
            // CameraPanoramicConfigurationUi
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
            this.Name = "CameraPanoramicConfigurationUi";
            this.Size = new System.Drawing.Size(353, 380);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxCameraViews.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
