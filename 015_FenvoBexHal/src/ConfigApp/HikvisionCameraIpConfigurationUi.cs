/*
 * Shows the Hikvision variant of the camera IP configuration page, built on the base camera UI.
 * Username and password input is capped at 32 and 16 characters. When a VisioWaveConfiguration is
 * supplied, LoadState embeds a video tab control and fills the activity-detection checkbox and the
 * netmask and gateway boxes from that configuration. Save writes changed network values back,
 * raises RebootRequired, and then passes the activity-detection choice to the video tab control. A
 * link opens a modal web configuration form for the camera's address.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FenvoBex.Hal.Vendors.Hikvision;

namespace FenvoBex.Hal.ConfigApp
{
    public class HikvisionCameraIpConfigurationUi : CameraIpConfigurationUi
    {
        protected HikvisionCameraIpConfigurationDiscovery105 _videoTabControl;
        protected VisioWaveConfiguration _vosConfig;
        /// <summary>
        /// Becomes true only in Save, when the gateway or netmask differs from the stored
        /// configuration. It is reset to false by the camera constructor and by the Load handler.
        /// </summary>
        private bool _rebootRequired;
        private IContainer components;
        private LinkLabel linkLabel_CameraConfiguration;

        internal bool RebootRequired
        {
            get { return _rebootRequired; }
        }

        public VisioWaveConfiguration VosConfig
        {
            get { return _vosConfig; }
            set { _vosConfig = value; }
        }

        public HikvisionCameraIpConfigurationUi()
        {
            InitializeComponent();
        }

        public HikvisionCameraIpConfigurationUi(Camera camera)
            : base(camera)
        {
            InitializeComponent();
            textBoxUsername.MaxLength = 32;
            textBoxPassword.MaxLength = 16;
            _rebootRequired = false;
        }

        /// <summary>
        /// Chains to the camera constructor first, so the components and length limits exist before
        /// the configuration is stored and the PTZ protocols are filled.
        /// </summary>
        public HikvisionCameraIpConfigurationUi(Camera camera, VisioWaveConfiguration vosConfig) : this(camera)
        {
            _vosConfig = vosConfig;
            PopulatePtzProtocols();
        }

        /// <summary>
        /// Runs at Load, so LoadState sees a configuration passed to the constructor or set through
        /// VosConfig beforehand. It then reapplies the length limits and clears the reboot flag.
        /// </summary>
        private void HikvisionCameraIpConfigurationUi_Load(object sender, EventArgs e)
        {
            linkLabel_CameraConfiguration.Text = CoordinatorText.GetText(TextId.HikvisionD105LinkCameraWebConfig);
            LoadState();
            textBoxUsername.MaxLength = 32;
            textBoxPassword.MaxLength = 16;
            _rebootRequired = false;
        }

        protected override void LoadState()
        {
            // Stops the designer from running load logic against a null camera and configuration.
            if (DesignMode)
            {
                return;
            }

            base.LoadState();
            this.button_MotionGrid.Visible = false;


            // Without a configuration only the base state is shown, and no video tab control is
            // created.
            if (_vosConfig == null)
            {
                return;
            }


            // The video tab control shares the same camera and configuration objects, so edits
            // made through either one reach the same data.
            _videoTabControl = new HikvisionCameraIpConfigurationDiscovery105(_camera, _vosConfig);
            this.tabPage_Video.Controls.Add(_videoTabControl);
            _videoTabControl.Dock = DockStyle.Fill;
            _videoTabControl.BringToFront();

            // flag activity detection
            if (_vosConfig.Device.Network.SnmpSettings != null)
                checkBox_ActivityDetection.Checked = _vosConfig.Device.Network.SnmpSettings.TrapDestinationsList.Length > 0;

            textBoxGateway.Enabled = true;
            textBoxNetmask.Enabled = true;

            textBoxNetmask.Text = _vosConfig.Device.Network.Netmask;
            //NETRA gateway aint in desired format, so changing it
            if (string.IsNullOrEmpty(_vosConfig.Device.Network.DefaultGateway))
                 _vosConfig.Device.Network.DefaultGateway = "0.0.0.0";

            textBoxGateway.Text = _vosConfig.Device.Network.DefaultGateway;
        }

        public override void ManufacturerSelected(int index)
        {
            base.ManufacturerSelected(index);
            // The model list can be picked only when the selected manufacturer is
            // EquipmentManufacturer.Ge. For every other manufacturer it is disabled.
            if (_currentManufacturer.Manufacturer == EquipmentManufacturer.Ge)
            {
                comboBoxModels.Enabled = true;
            }
            else
            {
                comboBoxModels.Enabled = false;
            }
        }

        private void linkLabel_CameraConfiguration_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a modal form for the camera's address and blocks this page until it closes.
            var form = new FormConfigurationWebpage() { Address = _camera.Address };
            form.ShowDialog();
        }

        public override void Save()
        {
            if (DesignMode)
            {
                return;
            }

            // The base page is saved first, then this page's network values.
            base.Save();
            if(_vosConfig != null)
            {
                if (_vosConfig.Device.Network.DefaultGateway != textBoxGateway.Text.Trim())
                {
                    _vosConfig.Device.Network.DefaultGateway = textBoxGateway.Text.Trim();
                    _rebootRequired = true;
                }

                if (_vosConfig.Device.Network.Netmask != textBoxNetmask.Text.Trim())
                {
                    _vosConfig.Device.Network.Netmask = textBoxNetmask.Text.Trim();
                    _rebootRequired = true;
                }
                // Relies on LoadState having created _videoTabControl with this same non-null
                // configuration.
                _videoTabControl.Save(checkBox_ActivityDetection.Checked);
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
        /// Designer layout: adds the web configuration link to the inherited video tab and wires
        /// the Load and LinkClicked handlers. Layout of the inherited controls is suspended while
        /// this happens.
        /// </summary>
        private void InitializeComponent()
        {
            this.linkLabel_CameraConfiguration = new System.Windows.Forms.LinkLabel();
            this.tabPage_Video.SuspendLayout();
            this.groupBox_PTZ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPtzAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).BeginInit();
            this.tabControl_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage_Video
            // 
            this.tabPage_Video.Controls.Add(this.linkLabel_CameraConfiguration);
            // 
            // linkLabel_CameraConfiguration
            // 
            this.linkLabel_CameraConfiguration.AutoSize = true;
            this.linkLabel_CameraConfiguration.Location = new System.Drawing.Point(78, 188);
            this.linkLabel_CameraConfiguration.Name = "linkLabel_CameraConfiguration";
            this.linkLabel_CameraConfiguration.Size = new System.Drawing.Size(274, 13);
            this.linkLabel_CameraConfiguration.TabIndex = 3;
            this.linkLabel_CameraConfiguration.TabStop = true;
            this.linkLabel_CameraConfiguration.Text = "Click here to navigate to camera configuration web page";
            this.linkLabel_CameraConfiguration.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_CameraConfiguration_LinkClicked);
            // 
            // HikvisionCameraIpConfigurationUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "HikvisionCameraIpConfigurationUi";
            this.Load += new System.EventHandler(this.HikvisionCameraIpConfigurationUi_Load);
            this.tabPage_Video.ResumeLayout(false);
            this.tabPage_Video.PerformLayout();
            this.groupBox_PTZ.ResumeLayout(false);
            this.groupBox_PTZ.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPtzAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).EndInit();
            this.tabControl_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
