/*
 * A camera configuration panel for one camera of a device, built on CameraIpConfigurationUi and
 * driven by a Tvn40Driver.CameraData. The constructor builds the controls, including a read-only
 * PTZ baud-rate list, and adds a video tab when a device configuration is present.
 * PopulateManufacturers fills the lists and then runs LoadState, which copies model, codec,
 * activity detection, baud rate and network values from that configuration into the controls and
 * the camera. Changing a camera combo box re-reads the model's capabilities, and Save writes the
 * network fields and hands video settings to the video tab.
 */
using System;
namespace FenvoBex.Hal.Vendors.Visiowave
{
    public class Tvn40CameraIpConfigurationUi : CameraIpConfigurationUi
    {


        /// <summary>
        /// Created only in InitializeControls, and only when ConfigurationData.VosConfig is not
        /// null. Some members that use it assume it exists.
        /// </summary>
        private Tvn40CameraIpConfigurationVideoUi _videoTabControl;
        /// <summary>
        /// Set only by the CameraData constructor; LoadState, Save, InitializeControls and the
        /// motion grid dialog read it.
        /// </summary>
        private Tvn40Driver.CameraData _cameraData;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in InitializeComponent and filled from the baud-rate enum; LoadState selects an
        /// entry by the enum's integer value.
        /// </summary>
        private System.Windows.Forms.ComboBox cboBaudRate;

        public Tvn40Driver.CameraData CameraData => _cameraData;

        /// <summary>
        /// Leaves _cameraData null and creates no video tab.
        /// </summary>
        public Tvn40CameraIpConfigurationUi()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Validates the video settings; Discovery 105 models are always valid.
        /// Selects the video tab when the settings are not valid.
        /// </summary>
        public bool IsValidSetting
        {
            get
            {
                // Requires a selected model, since its Name is read at once.
                var manufacturer = (CameraModelInfo)comboBoxModels.SelectedItem;
                var videoCodec = (VideoCodecInfo)comboBoxCodecs.SelectedItem;
                if (Tvn40DriverUtilities.IsDiscovery105(manufacturer.Name))
                {
                    return true;
                }
                // When no video tab was created, the video settings count as valid.
                var valid = _videoTabControl == null || _videoTabControl.IsValid;
                if (!valid)
                {
                    tabControl_Main.SelectedIndex = 2;
                }

                return valid;

            }
        }

        /// <summary>
        /// InitializeComponent runs first so cboBaudRate and the event handlers exist.
        /// InitializeControls requires cd.ConfigurationData to be non-null. The netmask and gateway
        /// boxes are enabled only for Discovery 105 models, the only case in which LoadState fills
        /// them.
        /// </summary>
        public Tvn40CameraIpConfigurationUi(Tvn40Driver.CameraData cd) : base(cd.Camera)
        {
            _cameraData = cd;
            InitializeComponent();
            InitializeControls(_cameraData.Camera);
            textBoxCameraTitle.MaxLength = 100;
            if (Tvn40DriverUtilities.IsDiscovery105(cd.Camera.Model))
            {
                textBoxGateway.Enabled = true;
                textBoxNetmask.Enabled = true;
            }
        }

        /// <summary>
        /// Populates the list of IP camera manufacturers combobox
        /// </summary>
        public override void PopulateManufacturers()
        {
            // LoadState runs last so the lists filled by the calls before it are in place when it
            // selects values.
            base.PopulateManufacturers();
            PopulatePtzProtocols();
            LoadState();
        }

        /// <summary>
        /// Load from configuration file, activity detection, codec, serial port baud rate and network settings
        /// </summary>
        protected override void LoadState()
        {
            string errorMessage = string.Empty;
            VisioWaveConfiguration config;
            // Ends up deciding whether the motion grid button is shown. It stays true only for
            // Discovery 105 models whose reported version does not start with 4.2.1.
            var _fullScanNeeded = true;
            string vs = null;
            // A configuration already held in ConfigurationData is used as is; only without one is
            // it fetched from the device address and port.
            if (_cameraData.ConfigurationData == null)
            {
                config = Tvn40DriverUtilities.GetVosConfig(_camera.Device.Address, _camera.Device.Port, out errorMessage);
            }
            else
            {
                config = _cameraData.ConfigurationData.VosConfig;
            }
            linkLabel_IpCameraConfiguration.Visible = true;
            // Discovery 105 models keep one configuration per camera address in
            // Discovery105Configuration. The first load fetches it from the camera's own address
            // and port and stores it, and later loads reuse it without another request.
            if (Tvn40DriverUtilities.IsDiscovery105(_camera.Model))
            {
                VisioWaveConfiguration td;
                if (!_cameraData.ConfigurationData.Discovery105Configuration.ContainsKey(_camera.Address))
                {
                    string errorMsg = string.Empty;
                    td = Tvn40DriverUtilities.GetVosConfig(_camera.Address, _camera.Port, out errorMsg);
                    _cameraData.ConfigurationData.Discovery105Configuration.Add(_camera.Address, td);
                }
                else
                {
                    td = _cameraData.ConfigurationData.Discovery105Configuration[_camera.Address];
                }
                // For these models only the first video input and the first serial port are read.
                checkBox_ActivityDetection.Checked = td.VideoInputList[0].General.EnableActivityDetection;

                cboBaudRate.SelectedValue = (int)td.Device.SerialPortList[0].BaudRate;
                if (td.Device.General.VOSVersion.StartsWith("4.2.1"))
                    _fullScanNeeded = false;
                // The combo box gets the enum's integer, while the camera stores the integer
                // parsed from the enum value's name attribute.
                _camera.PtzBaudRate = int.Parse(ConfigUtilities.GetNameAttributeFromEnum(td.Device.SerialPortList[0].BaudRate));

                textBoxNetmask.Text = td.Device.Network.Netmask;
                textBoxGateway.Text = td.Device.Network.DefaultGateway;
            }
            else
            {
                _fullScanNeeded = false;
                // Every input overwrites _camera.Model and _camera.Type until a matching input
                // breaks the loop, so with no match they come from the last input.
                if (config != null && config.VideoInputList != null && config.VideoInputList.Length > 0)
                {
                    foreach (var videoInput in config.VideoInputList)
                    {
                        string model = string.Empty;
                        string type = string.Empty;
                        Tvn40DriverUtilities.GetCameraDisplayInfo(videoInput.General.IpCamera.Type,
                                                                  videoInput.General.IpCamera.Model,
                                                                  videoInput.General.VideoFormat ==
                                                                  VisioWaveConfigurationVideoInputGeneralVideoFormat.
                                                                      PAL_BGHI,
                                                                  out model, out type);
                        _camera.Model = model;
                        _camera.Type = type;

                        if (videoInput.General.PtzEnabled)
                        {
                            // The PTZ baud rate comes from the serial port whose Index equals the
                            // input's PtzControl.Index; without such a port the camera and the
                            // combo box keep their values.
                            foreach (VisioWaveConfigurationDeviceSerialPort sp in config.Device.SerialPortList)
                            {
                                if (sp.Index == videoInput.PtzControl.Index)
                                {
                                    _camera.PtzBaudRate = int.Parse(ConfigUtilities.GetNameAttributeFromEnum(sp.BaudRate));

                                    cboBaudRate.SelectedValue = (int)sp.BaudRate;
                                    break;
                                }
                            }
                        }

                        var sourceName = Tvn40DriverUtilities.CreateSourceNameFromCamera(_camera);
                        if (videoInput.General.Name.Equals(sourceName))
                        {
                            checkBox_ActivityDetection.Checked = videoInput.General.EnableActivityDetection;
                            // Mpeg4 is the default; only H264 and MJPEG primary streams change it.
                            _camera.Codec = VideoCodec.Mpeg4;
                            vs = VideoCodecConverter.GetDisplayText(VideoCodec.Mpeg4);
                            if (videoInput.PrimaryStream.CodecType ==
                                VisioWaveConfigurationVideoInputPrimaryStreamCodecType.H264)
                            {
                                vs = VideoCodecConverter.GetDisplayText(VideoCodec.H264);
                                _camera.Codec = VideoCodec.H264;
                            }
                            else if (videoInput.PrimaryStream.CodecType ==
                                     VisioWaveConfigurationVideoInputPrimaryStreamCodecType.MJPEG)
                            {
                                vs = VideoCodecConverter.GetDisplayText(VideoCodec.Mjpeg);
                                _camera.Codec = VideoCodec.Mjpeg;
                            }


                            break;
                        }
                    }
                }
            }

            base.LoadState();

            // vs is set only when a video input's name matched the source name; otherwise the
            // codec combo keeps its current selection.
            if (!string.IsNullOrEmpty(vs))
            {
                comboBoxCodecs.Text = vs;
            }

            // The codec list is locked on every load, even after InitializeControls enabled it.
            button_MotionGrid.Visible = _fullScanNeeded;
            comboBoxCodecs.Enabled = false;
        }

        /// <summary>
        /// Saves the base settings, the network settings and the video tab settings including activity detection.
        /// </summary>
        public override void Save()
        {
            // base.Save runs first. The video tab saves only when it was created, and activity
            // detection is passed as a plain checked flag, so an indeterminate state counts as
            // off.
            base.Save();
            _cameraData.Netmask = textBoxNetmask.Text.Trim();
            _cameraData.Gateway = textBoxGateway.Text.Trim();
            _videoTabControl?.Save(_cameraData, checkBox_ActivityDetection.CheckState == System.Windows.Forms.CheckState.Checked);
        }

        /// <summary>
        /// Save the selected manufacturer, model and codec type into the camera
        /// </summary>
        protected override void SaveState()
        {
            base.SaveState();
            // The manufacturer is stored as the selected item's text. The camera's Type is left
            // unchanged when no codec is selected, while a selected model is required for
            // model.Name.
            _camera.Manufacturer = comboBoxManufacturers.SelectedItem.ToString();
            var model = (CameraModelInfo)comboBoxModels.SelectedItem;
            var codec = (VideoCodecInfo)comboBoxCodecs.SelectedItem;
            if (codec != null)
            {
                _camera.Type = codec.Type.ToString();
            }

            _camera.Model = model.Name;
        }

        /// <summary>
        /// Adds the video tab control when a configuration is available and enables the comboboxes
        /// </summary>
        /// <param name="camera">Camera object for Ip camera configuration</param>
        private void InitializeControls(Camera camera)
        {
            // Requires _cameraData.ConfigurationData to be non-null. Without a configuration no
            // video tab exists, and the three combo boxes keep the state the designer gave them.
            if (_cameraData.ConfigurationData.VosConfig != null)
            {
                _videoTabControl = new Tvn40CameraIpConfigurationVideoUi(_cameraData);
                tabPage_Video.Controls.Add(_videoTabControl);
                _videoTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
                _videoTabControl.BringToFront();
                comboBoxManufacturers.Enabled = true;
                comboBoxModels.Enabled = true;
                comboBoxCodecs.Enabled = true;
            }
        }

        /// <summary>
        /// Shared handler for the manufacturer, model and codec combo boxes. Falls back to the
        /// first model when none is selected, which needs at least one item. The model info is
        /// looked up in four resource camera lists in a fixed order, and the first hit wins; the
        /// capability lines below assume one of them found it.
        /// </summary>
        private void Camera_SelectedIndexChanged(object sender, EventArgs e)
        {
            var manufacturer = comboBoxManufacturers.SelectedItem.ToString();

            //This is used to ensure that when the user changes the camera we are not left with an empty codec combo box
            var code = (VideoCodecInfo)comboBoxCodecs.SelectedItem;
            if (code == null && comboBoxCodecs.Items.Count > 0)
            {
                comboBoxCodecs.SelectedIndex = 0;
                var videoCodec = (VideoCodecInfo)comboBoxCodecs.SelectedItem;
            }

            var camModel = (CameraModelInfo)comboBoxModels.SelectedItem;
            if (camModel == null)
            {
                comboBoxModels.SelectedIndex = 0;
                camModel = (CameraModelInfo)comboBoxModels.SelectedItem;
            }

            CameraModelInfo cameraModel =
                CameraIpUtilities.GetCameraModelInfo(manufacturer, camModel.Name,
                                                     FenvoBex.Hal.Properties.Resources.Tvn40CamerasAxis);
            if (cameraModel == null)
            {
                cameraModel = CameraIpUtilities.GetCameraModelInfo(manufacturer, camModel.Name,
                                                                   FenvoBex.Hal.Properties.Resources.Tvn40CamerasGe);
            }
            if (cameraModel == null)
            {
                cameraModel = CameraIpUtilities.GetCameraModelInfo(manufacturer, camModel.Name,
                                                                   FenvoBex.Hal.Properties.Resources.Tvn40CamerasPanasonic);
            }
            if (cameraModel == null)
            {
                cameraModel = CameraIpUtilities.GetCameraModelInfo(manufacturer, camModel.Name,
                                                                   FenvoBex.Hal.Properties.Resources.Tvn40CamerasPsia);
            }
            // The video tab is handed the new model info and the camera data.
            if (_videoTabControl != null)
            {
                _videoTabControl.CameraModelInfo = cameraModel;
                _videoTabControl.CameraData = _cameraData;
            }

            groupBox_PTZ.Enabled = cameraModel.Capabilities.SupportPtz ? true : false;
            // Each selection change resets activity detection to the model's capability, replacing
            // what LoadState read from the device.
            checkBox_ActivityDetection.CheckState = cameraModel.Capabilities.ActivityDetection ?
                System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
            checkBox_ActivityDetection.Enabled = cameraModel.Capabilities.ActivityDetection ?
                true : false;
            label_ActivityDetection.Enabled = cameraModel.Capabilities.ActivityDetection ?
                    true : false;
        }

        protected override void ShowMotionGrid()
        {
            // Modal; returns when the motion area dialog closes.
            var f = new Tvn40CameraIpMotionArea(_camera, _cameraData);
            f.ShowDialog();
        }

        private void linkLabel_IpCameraConfiguration_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {

            // Opens a modal web page form for the camera's address.
            var webpage = new FormConfigurationWebpage
            {
                Address = _camera.Address
            };
            webpage.ShowDialog();
        }

        public bool ConfigurationHasChanged
        {
            // Reflects only the video tab's dirty flag, so changes to the network, PTZ or activity
            // detection controls on this panel are not reported.
            get { return _videoTabControl.IsFormDirty; }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates cboBaudRate below the PTZ address box with the same width, as a disabled
        /// drop-down list filled from the baud-rate enum, so it only displays the value LoadState
        /// selects. Hooks Camera_SelectedIndexChanged to all three camera combo boxes and the link
        /// label to its click handler, with layout suspended while controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboBaudRate = new System.Windows.Forms.ComboBox();
            groupBox_PTZ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownPtzAddress).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Port).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxManufacturers
            // 
            comboBoxManufacturers.SelectedIndexChanged += new System.EventHandler(Camera_SelectedIndexChanged);
            // 
            // comboBoxCodecs
            // 
            comboBoxCodecs.SelectedIndexChanged += new System.EventHandler(Camera_SelectedIndexChanged);
            // 
            // comboBoxModels
            // 
            comboBoxModels.SelectedIndexChanged += new System.EventHandler(Camera_SelectedIndexChanged);
            // 
            // linkLabel_IpCameraConfiguration
            // 
            linkLabel_IpCameraConfiguration.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabel_IpCameraConfiguration_LinkClicked);
            // 
            // cboBaudRate: PTZ serial port baud rate read from the recorder configuration
            // 
            this.cboBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBaudRate.Enabled = false;
            this.cboBaudRate.Location = new System.Drawing.Point(numericUpDownPtzAddress.Left, numericUpDownPtzAddress.Bottom + 6);
            this.cboBaudRate.Name = "cboBaudRate";
            this.cboBaudRate.Size = new System.Drawing.Size(numericUpDownPtzAddress.Width, 21);
            groupBox_PTZ.Controls.Add(this.cboBaudRate);
            ConfigUtilities.PopulateComboBoxWithEnum(this.cboBaudRate, typeof(VisioWaveConfigurationDeviceSerialPortBaudRate));
            // 
            // Tvn40CameraIpConfigurationUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Tvn40CameraIpConfigurationUi";
            groupBox_PTZ.ResumeLayout(false);
            groupBox_PTZ.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownPtzAddress).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Port).EndInit();
            this.ResumeLayout(false);
        }
    }
}
