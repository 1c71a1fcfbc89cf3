/*
 * Provides a WinForms dialog that adds or edits an IP camera on an Elrevex device. It builds
 * cascading manufacturer, codec and model combo boxes from the device's source-type capabilities.
 * The constructor stores the camera data and fills the manufacturers. Choosing a manufacturer
 * builds the shared models dictionary and the codec list, and choosing a codec filters those
 * models into the model box, whose selected value later becomes the camera's settings object. When
 * an existing camera is set, the same handlers instead lock the fields to its stored model and, on
 * a committed codec change, notify the device driver.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    /// Extends the base IP-camera dialog and overrides its manufacturer and model hooks; the
    /// controls, _camera and the credential checks used here are inherited from that base.
    /// </summary>
    public class SvrCameraConnectionUi : CameraIpAddUi
    {
        #region designer

        IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only adjusts inherited controls: it hooks the codec box's commit event and starts the
        /// credential boxes disabled, and ModelSelected enables them later.
        /// </summary>
        void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxCodecs
            // 
            this.comboBoxCodecs.SelectionChangeCommitted += new System.EventHandler(this.comboBoxCodec_SelectionChangeCommitted);
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Enabled = false;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Enabled = false;
            // 
            // SvrCameraConnectionUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SvrCameraConnectionUi";
            this.Size = new System.Drawing.Size(312, 275);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Constructor to be used when creating a new Elrevex dialog
        /// </summary>
        public SvrCameraConnectionUi(CameraData cameraData)
        {
            // Must run before anything touches the controls. With null camera data the lists stay
            // empty, because PopulateManufacturers reads device capabilities from that object.
            InitializeComponent();
            this._cameraData = cameraData;            
            if (_cameraData == null)
                return;
            
            this.PopulateManufacturers();            
        }

        /// <summary>
        /// Built by ManufacturerSelected and read by CodecSelected, keyed by model name with the
        /// manufacturer text removed; it stays null until a manufacturer is chosen for a new
        /// camera.
        /// </summary>
        Dictionary<string, object> models;
        CameraData _cameraData;

        public override void PopulateManufacturers()
        {
            // Groups source types by the first space-separated word of their key, so keys 'Vx A1
            // H264' and 'Vx A2 MJPEG' both land in the group 'Vx'.
            Dictionary<string, Dictionary<string, object>> manufacturers = new Dictionary<string, Dictionary<string, object>>();
            Dictionary<string, object> devices = ConfigurationUtil.GetSourceTypes(_cameraData.SvrStateDevice.Capabilities);
            if (devices == null)
                return;
            foreach (var _deviceKey in devices.Keys)
            {
                string[] parts = _deviceKey.Split(' ');
                if (manufacturers.ContainsKey(parts[0]))
                    manufacturers[parts[0]].Add(_deviceKey, devices[_deviceKey]);
                else
                {
                    var manufacturer = new Dictionary<string, object>();
                    manufacturer.Add(_deviceKey, devices[_deviceKey]);
                    // A prefix equal to the excluded literal is never added, so source types with
                    // that prefix never reach the list.
                    if (parts[0] != "Bosch")
                        manufacturers.Add(parts[0], manufacturer);
                }
            }
            this.comboBoxManufacturers.DisplayMember = "Key";
            this.comboBoxManufacturers.ValueMember = "Value";

            // Binding the dictionary through a BindingSource shows each key and yields the inner
            // dictionary of source types as SelectedValue, which ManufacturerSelected casts back.
            this.comboBoxManufacturers.DataSource = new System.Windows.Forms.BindingSource(manufacturers, null);
        }

        public override void ModelSelected(int index)
        {
            // A negative index means nothing is selected, so no field changes.
            if (index < 0)
                return;            
            if (_camera == null)
            {
                // A new camera has no port yet, so it takes the default the chosen model's
                // capabilities give, when they give one.
                var parts = comboBoxModels.SelectedValue;
                // SelectedValue is a capability object stored in models; it is read through
                // dynamic, so a missing member fails at runtime instead of at compile time.
                if (parts != null && ((dynamic)parts).SourceCapabilities.VideoSource.Port != null)
                {
                    this.numericUpDownPort.Value = (int)((dynamic)parts).SourceCapabilities.VideoSource.Port.@default;
                }
            }
            else
            {
                // An existing camera keeps its stored port instead of the model default.
                this.numericUpDownPort.Value = _camera.Port;
            }

            // Credentials become editable only once a model is chosen, which ends their disabled
            // start from InitializeComponent.
            this.textBoxUsername.Enabled = true;
            this.textBoxPassword.Enabled = true;
        }

        public override void ManufacturerSelected(int index)
        {
            if (comboBoxManufacturers.SelectedValue == null)
                return;
            //load chanells
            if (_camera == null)
            {
                // For a new camera, each channel of the chosen manufacturer adds its codec, once,
                // and a model name with the manufacturer text stripped, so 'Vx A1 H264' under 'Vx'
                // becomes 'A1 H264'. A later channel with the same stripped name replaces the
                // earlier one.
                Dictionary<string, object> channels = (Dictionary<string, object>)comboBoxManufacturers.SelectedValue;
                models = new Dictionary<string, object>();
                List<string> codecs = new List<string>();
                foreach (object channel in channels.Values)
                {
                    string codec = ConfigurationUtil.GetSeparatedCodecType((string)((dynamic)channel).Name);
                    if (!codecs.Contains(codec))
                    {
                        codecs.Add(codec);
                    }
                    string model = (string)((dynamic)channel).Name;
                    model = model.Contains(comboBoxManufacturers.Text) ? model.Replace(comboBoxManufacturers.Text, "").Trim() : model.Trim();
                    if (models.ContainsKey(model))
                    {
                        models[model] = channel;
                    }
                    else
                    {
                        models.Add(model, channel);
                    }
                }
                this.comboBoxCodecs.DisplayMember = "Key";
                this.comboBoxCodecs.ValueMember = "Value";

                this.comboBoxCodecs.DataSource = new System.Windows.Forms.BindingSource(codecs, null);
                // The codec box is enabled only when there is more than one codec to choose.
                this.comboBoxCodecs.Enabled = codecs.Count > 1;
            }
            else
            {
                // For an existing camera, the stored source type is split into camera type and
                // codec. The codec becomes the camera's Type, and a non-MJPEG codec from the box
                // is appended to the camera type, which is then used to look up the codecs that
                // camera type offers.
                if (_camera.SettingsObject != null && _camera.Number >= 0)
                {
                    comboBoxManufacturers.Text = _camera.Manufacturer;
                    string cameraConfig = ((CameraData)_camera.SettingsObject).SvrStateCamera.JsonCameraConfig.VideoSource.SourceType;
                    string oldType;
                    if (this.comboBoxCodecs.Text != string.Empty && this.comboBoxCodecs.Text.ToUpper() != "MJPEG")
                    {
                        oldType = ConfigurationUtil.GetSeparatedCodecType(cameraConfig);
                        if (oldType != _camera.Type)
                            _camera.Type = oldType;
                        cameraConfig = ConfigurationUtil.GetSeparatedCameraType(cameraConfig);
                        cameraConfig = string.Format("{0} {1}", cameraConfig, comboBoxCodecs.Text.ToUpper());
                    }
                    else
                    {
                        oldType = ConfigurationUtil.GetSeparatedCodecType(cameraConfig);
                        if (oldType != _camera.Type)
                            _camera.Type = oldType;
                        cameraConfig = ConfigurationUtil.GetSeparatedCameraType(cameraConfig);
                        if (comboBoxCodecs.Text.ToUpper() != "MJPEG" && !cameraConfig.Contains(comboBoxCodecs.Text.ToUpper()))
                            cameraConfig = string.Format("{0} {1}", cameraConfig, comboBoxCodecs.Text.ToUpper());
                    }
                    // This local list shadows the models field, which this branch leaves
                    // untouched; its entries become the codec choices.
                    List<string> models = ConfigurationUtil.GetCodecsByCameraType(cameraConfig, ConfigurationUtil.GetSourceTypesList(_cameraData.SvrStateDevice.Capabilities));
                    this.comboBoxCodecs.DataSource = new System.Windows.Forms.BindingSource(models, null);
                    this.comboBoxCodecs.Enabled = models.Count > 1;
                    // Stored values are restored after rebinding, and then manufacturer, model and
                    // title are locked so the camera's identity cannot change.
                    comboBoxModels.Text = _camera.Model;
                    comboBoxCodecs.Text = _camera.Type;
                    this.textBoxTitle.Text = _camera.Title;
                    this.textBoxIpAddress.Text = _camera.Address;
                    this.textBoxUsername.Text = _camera.UserName;
                    this.textBoxPassword.Text = _camera.Password;
                    this.numericUpDownPort.Value = _camera.Port;
                    comboBoxManufacturers.Enabled = false;
                    comboBoxModels.Enabled = false;
                    this.textBoxTitle.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Public entry that ignores the index and never notifies the driver. The commit event and
        /// LoadState use the private overload with true.
        /// </summary>
        public void CodecSelected(int index)
        {
            CodecSelected(false);
        }

        private void CodecSelected(bool fireCodecChange)
        {
            // Nothing is selected yet, so there is nothing to filter.
            if (comboBoxCodecs.SelectedValue == null)
                return;
            //add models
            var codec = comboBoxCodecs.SelectedValue.ToString();
            Dictionary<string, object> filteredModels = new Dictionary<string, object>();
            // Only a new camera (none yet, or no settings object and a negative number) filters
            // the full model list by codec; any other camera shows just its own model.
            if (_camera == null || (_camera.SettingsObject == null && _camera.Number < 0))
            {
                // Relies on ManufacturerSelected having built models for the current manufacturer
                // first.
                foreach (var channel in models)
                {
                    if (codec != "MJPEG")
                    {
                        if (channel.Key.Contains(codec) && !filteredModels.ContainsKey(channel.Key))
                        {
                            filteredModels.Add(channel.Key.Replace(codec, string.Empty), channel.Value);
                        }
                    }
                    else
                    {
                        if (!channel.Key.Contains("H264") && !channel.Key.Contains("MPEG4") &&
                            !filteredModels.ContainsKey(channel.Key))
                        {
                            filteredModels.Add(channel.Key.Replace(codec, string.Empty), channel.Value);
                        }
                    }
                }
                this.comboBoxModels.DisplayMember = "Key";
                this.comboBoxModels.ValueMember = "Value";

                this.comboBoxModels.DataSource = new System.Windows.Forms.BindingSource(filteredModels, null);
                this.comboBoxModels.Enabled = true;
            }
            else
            {
                // For an existing camera, the stored source type is rebuilt with the current
                // codec: camera type 'A1' plus codec 'H264' gives 'A1 H264', while MJPEG keeps the
                // bare camera type. The matching channel capabilities are then fetched and offered
                // as the only model.
                string cameraConfig = ((CameraData)_camera.SettingsObject).SvrStateCamera.JsonCameraConfig.VideoSource.SourceType;
                if (comboBoxCodecs.Text.ToUpper() != "MJPEG")
                {
                    cameraConfig = ConfigurationUtil.GetSeparatedCameraType(cameraConfig);
                    if (!cameraConfig.Contains(comboBoxCodecs.Text.ToUpper()))
                        cameraConfig = string.Format("{0} {1}", cameraConfig, comboBoxCodecs.Text.ToUpper());
                }
                else
                {
                    cameraConfig = ConfigurationUtil.GetSeparatedCameraType(cameraConfig);
                    if (comboBoxCodecs.Text.ToUpper() != "MJPEG" && !cameraConfig.Contains(comboBoxCodecs.Text.ToUpper()))
                        cameraConfig = string.Format("{0} {1}", cameraConfig, comboBoxCodecs.Text.ToUpper());
                }
                dynamic cameraModel = ConfigurationUtil.GetCoreChannelCapabilitiesBySourceType(cameraConfig, this._cameraData.SvrStateDevice.Capabilities);
                filteredModels.Add(_camera.Model, cameraModel);
                this.comboBoxModels.DisplayMember = "Key";
                this.comboBoxModels.ValueMember = "Value";

                this.comboBoxModels.DataSource = new System.Windows.Forms.BindingSource(filteredModels, null);
                // The model and credentials stay locked for an existing camera.
                this.comboBoxModels.Enabled = false;
                textBoxUsername.Enabled = false;
                textBoxPassword.Enabled = false;
                // Only the committed-change handler and LoadState pass true, so the driver hears
                // about codec changes made by the user or by restoring state, not about calls to
                // the public CodecSelected.
                if (fireCodecChange)
                    this._cameraData.SvrStateDevice.Driver.FireCodecChanged((CameraData)_camera.SettingsObject, cameraConfig, this.comboBoxCodecs.Text.ToUpper(), cameraModel);
            }
        }

        /// <summary>
        /// Retrieves the final camera
        /// </summary>
        public Camera GetCamera()
        {
            // Builds a fresh Camera from the current control values instead of editing _camera.
            // The codec is upper-cased, and the model box's SelectedValue, the channel
            // capabilities chosen in CodecSelected, becomes SettingsObject.
            Camera camera = new Camera();            
            camera.Device = this._cameraData.SvrStateDevice.Driver.Device;            
            camera.Title = textBoxTitle.Text;
            camera.UserName = textBoxUsername.Text;
            camera.Password = textBoxPassword.Text;
            camera.Address = this.textBoxIpAddress.Text;
            camera.Port = (int)numericUpDownPort.Value;            
            camera.Model = comboBoxModels.Text;            
            camera.Manufacturer = comboBoxManufacturers.Text;
            camera.Type = comboBoxCodecs.Text.ToUpper();
            camera.IsVisible = true;
            camera.SettingsObject = comboBoxModels.SelectedValue;
            camera.Capabilities.SupportsConfiguration = true;
            return camera;
        }

        /// <summary>
        /// Checks whether data has been entered for all fields
        /// </summary>
        public bool IsValidData()
        {
            // Failures are counted, not returned early, so every bad field gets its own error icon
            // in one pass.
            errorProvider.Clear();
            int error = 0;

            if (string.IsNullOrWhiteSpace(textBoxTitle.Text))
            {
                errorProvider.SetError(textBoxTitle, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
                error++;
            }
            string errorMessage;
            string ipAddress = textBoxIpAddress.Text;
            if (!DataValidation.IsValidIpAddress(ipAddress, out errorMessage))
            {
                errorProvider.SetError(textBoxIpAddress, errorMessage);
                error++;
            }
            // A duplicate address replaces whatever message the format check gave, and any
            // remaining message is shown on the address box.
            bool isDuplicate = this.IsDuplicateIpAddress();
            if (isDuplicate)
                errorMessage = "Ip Camera already exists";

            if (!string.IsNullOrEmpty(errorMessage))
            {
                errorProvider.SetError(textBoxIpAddress, errorMessage);
                error++;
            }
            // Whether a credential counts as missing is decided by the inherited IsUsernameMissing
            // and IsPasswordMissing.
            if (IsUsernameMissing)
            {
                errorProvider.SetError(textBoxUsername, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
                error++;
            }
            if (IsPasswordMissing)
            {
                errorProvider.SetError(textBoxPassword, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
                error++;
            }
            return error == 0;
        }

        private bool IsDuplicateIpAddress()
        {
            // Compares the typed address exactly, including case and spacing, against each IP
            // camera already on the driver's device.
            foreach (Camera camera in this._cameraData.SvrStateDevice.Driver.Device.Cameras)
            {
                if (camera.IsIpCamera && camera.Address.Equals(textBoxIpAddress.Text))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Fires only when the user commits a codec choice, not on programmatic selection changes,
        /// so only this path notifies the driver.
        /// </summary>
        private void comboBoxCodec_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.CodecSelected(true);
        }

        public void LoadState()
        {
            // Copies stored values into the controls only when they are non-empty, and the port
            // only when it is not -1. It then refreshes the model list and notifies the driver
            // through CodecSelected(true). _camera must be set before this is called.
            if (!string.IsNullOrEmpty(_camera.Title))
                textBoxTitle.Text = _camera.Title;
            if (!string.IsNullOrEmpty(_camera.Manufacturer))
                comboBoxManufacturers.Text = _camera.Manufacturer;
            if (!string.IsNullOrEmpty(_camera.Type.ToString()))
                comboBoxCodecs.Text = _camera.Type.ToString();
            if (!string.IsNullOrEmpty(_camera.Model))
                comboBoxModels.Text = _camera.Model;
            if (!string.IsNullOrEmpty(_camera.Address))
                textBoxIpAddress.Text = _camera.Address;
            if (_camera.Port != -1)
                numericUpDownPort.Value = _camera.Port;
            if (!string.IsNullOrEmpty(_camera.UserName))
                textBoxUsername.Text = _camera.UserName;
            if (!string.IsNullOrEmpty(_camera.Password))
                textBoxPassword.Text = _camera.Password;
            this.textBoxTitle.Focus();
            CodecSelected(true);
        }

        /// <summary>
        /// A lighter check than IsValidData: it checks only that the title is present and the
        /// address is well formed, with no duplicate or credential checks.
        /// </summary>
        public bool IsValid()
        {
            errorProvider.Clear();
            int error = 0;

            if (string.IsNullOrWhiteSpace(textBoxTitle.Text))
            {
                errorProvider.SetError(textBoxTitle, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
                error++;
            }
            string errorMessage;
            string ipAddress = textBoxIpAddress.Text;
            if (!DataValidation.IsValidIpAddress(ipAddress, out errorMessage))
            {
                errorProvider.SetError(textBoxIpAddress, errorMessage);
                error++;
            }
            return error == 0;
        }

        public void SaveData()
        {
            // Writes only the address and port back into _camera; every other field keeps the
            // value it was loaded with.
            _camera.Address = textBoxIpAddress.Text;
            _camera.Port = Convert.ToInt32(numericUpDownPort.Value);
        }
    }
}
