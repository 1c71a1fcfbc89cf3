using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VWVIDEOEQUIPMENTMANAGERCONTROLLERLib;

using FenvoBex.Hal.Properties;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    /// <summary>
    /// Allows for the configuration of the cameras
    /// </summary>
    public partial class Tvn40DeviceConfigurationUi : System.Windows.Forms.UserControl
    {
        private Device _device;
        private Dictionary<Camera, Tvn40Driver.CameraData> _cameraData;
        private VisioWaveConfiguration _vosConfig;
        private Tvn40Driver.BulkSettings _bulkConfigSettings;

        public Tvn40Driver.BulkSettings BulkConfigSettings
        {
            get { return _bulkConfigSettings; }
            set { _bulkConfigSettings = value; }
        }

        /// <summary>
        /// Gets or sets the VisioWaveConfiguration Copy of the device.
        /// </summary>
        /// <value>
        /// The current config.
        /// </value>
        public VisioWaveConfiguration VosConfig
        {
            get { return _vosConfig; }
            set { _vosConfig = value; }
        }

        public Tvn40DeviceConfigurationUi()
        {
            InitializeComponent();
            LocalizeControls();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Tvn40DeviceConfigurationUi"/> class.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="vosConfig">The vos config.</param>
        /// <param name="cameraData">The camera data.</param>
        /// <param name="isBulk">if set to <c>true</c> [is bulk].</param>
        /// <param name="isBlank">if set to <c>true</c> [is blank].</param>
        public Tvn40DeviceConfigurationUi(Device device, VisioWaveConfiguration vosConfig, Dictionary<Camera, Tvn40Driver.CameraData> cameraData, bool isBulk, bool isBlank)
        {
            
            InitializeComponent();
            LocalizeControls();
            _cameraData = cameraData;
            _device = device;

            // The non-short-circuit | evaluates both flags, and the Alarms tab stays read-only
            // whenever the panel edits several devices at once or starts from a blank
            // configuration.
            if (isBulk|isBlank)
            {
                tvn40DeviceAlarms.Enabled = false;
            }

            // With no configuration supplied, the panel starts from the defaults stored in the
            // Tvn40ConfigDefaults resource, so the tabs never receive null.
            if (vosConfig == null)
            {   
                vosConfig = (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfiguration), Resources.Tvn40ConfigDefaults);
            }
            _vosConfig = vosConfig;

            // All four tabs are handed the same configuration instance, so an edit on one tab is
            // visible to the others through that shared object.
            tvn40DeviceRecording.Initalize(_vosConfig, cameraData, isBulk, isBlank);
            tvn40DeviceAlarms.Initialize(_vosConfig, cameraData, isBulk, isBlank);
            tvn40DeviceNetwork.Initalize(_vosConfig, isBulk, isBlank);
            tvn40DeviceSystem.Initalize(_vosConfig, cameraData, isBulk, isBlank);


            //so we can update the alarm settings dropdonws as the channels come on and off from reloads.
            tvn40DeviceRecording.ConfigurationChanged += new Tvn40DeviceRecording.ConfigurationChangedHandler(tvn40DeviceRecording_ConfigurationChanged);

        }

        /// <summary>
        /// Tvn40s the device recording_ configuration changed.
        /// </summary>
        /// <param name="vosConfig">The vos config.</param>
        private void tvn40DeviceRecording_ConfigurationChanged(VisioWaveConfiguration vosConfig)
        {
            tvn40DeviceAlarms.UpdateAlarmData(vosConfig);
        }

        /// <summary>
        /// Gets a value indicating whether this instance is form dirty.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is form dirty; otherwise, <c>false</c>.
        /// </value>
        public bool IsFormDirty
        {
            get
            {
                return (tvn40DeviceSystem.IsFormDirty || tvn40DeviceNetwork.IsFormDirty || tvn40DeviceAlarms.IsFormDirty || tvn40DeviceRecording.IsFormDirty);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is valid configuration.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is valid configuration; otherwise, <c>false</c>.
        /// </value>
        public bool IsValidConfiguration
        {
            get  // Only validate  - Recording , Network & System module as Alarms module does not have any fields for input.
            {
                return (tvn40DeviceRecording.IsValid && tvn40DeviceNetwork.IsValid() && tvn40DeviceSystem.IsValid());
            }
        }

        /// <summary>
        /// Saves the state.
        /// </summary>
        public void SaveState()
        {
            // A new BulkSettings object is created on every save, so values from an earlier save
            // never carry over.
            _bulkConfigSettings = new Tvn40Driver.BulkSettings();

            // Each tab saves through ref and may replace _vosConfig, so later tabs write into
            // whatever instance the earlier tabs left behind.
            tvn40DeviceSystem.Save(_device, ref _vosConfig);
            tvn40DeviceNetwork.Save(_device, ref _vosConfig);
            tvn40DeviceRecording.Save(_device, ref _vosConfig);
            tvn40DeviceAlarms.Save(_device, ref _vosConfig);

            // These values are copied only after all four tabs have saved.
            _bulkConfigSettings.TunnelPort = tvn40DeviceNetwork.BulkConfigSettings.TunnelPort;
            _bulkConfigSettings.NtpServer = tvn40DeviceSystem.BulkConfigSettings.NtpServer;
            _bulkConfigSettings.EnableAutoDelete = tvn40DeviceRecording.BulkConfigSettings.EnableAutoDelete;
            _bulkConfigSettings.RetentionPeriod = tvn40DeviceRecording.BulkConfigSettings.RetentionPeriod;
            _bulkConfigSettings.PreEvent = tvn40DeviceRecording.BulkConfigSettings.PreEvent;
            _bulkConfigSettings.PostEvent = tvn40DeviceRecording.BulkConfigSettings.PostEvent;
            _bulkConfigSettings.IpFragementaiton = tvn40DeviceNetwork.BulkConfigSettings.IpFragementaiton;
            _bulkConfigSettings.Dns1 = tvn40DeviceNetwork.BulkConfigSettings.Dns1;
            _bulkConfigSettings.Dns2 = tvn40DeviceNetwork.BulkConfigSettings.Dns2;
            
            // Only the Network tab's reboot flag pushes settings to the recorder here; a reboot
            // needed by the System tab is reported through ShouldReboot alone.
            if(tvn40DeviceNetwork.RequiresReboot)
            {
                this.SetNetworkConfig(_device, _vosConfig);
            }
        }

        private void SetNetworkConfig(Device device, VisioWaveConfiguration vosConfig)
        {
            string cmd = string.Empty;
            VWVideoEquipmentManagerCtrl equipmentmanager = Tvn40DriverUtilities.CreateEquipmentManager(device.Address, device.Port);
            equipmentmanager.Connect();

            if (vosConfig.Device.Network.DHCPEnabled)
            {
                // If the session does not reach the connected state, nothing is sent, but
                // Disconnect still runs.
                if (equipmentmanager.Status == (int)VwSessionStatus.VwSessionStatusConnected)
                {
                    // When DHCP is on, the address field is sent as the host name and DHCP is
                    // switched on last, for example hostName="nvr1" and then dhcpEnable="true".
                    cmd = String.Format("hostName=\"{0}\"", vosConfig.Device.Network.IpAddressOrHostname);
                    equipmentmanager.SetNetworkConfig(cmd);
                    equipmentmanager.SetNetworkConfig("dhcpEnable=\"true\"");
                }
            }
            else
            {
                if (equipmentmanager.Status == (int)VwSessionStatus.VwSessionStatusConnected)
                {
                    cmd = String.Format("ipAddress=\"{0}\"", vosConfig.Device.Network.IpAddressOrHostname);
                    equipmentmanager.SetNetworkConfig(cmd);
                    equipmentmanager.SetNetworkConfig(String.Format("netMask=\"{0}\"", vosConfig.Device.Network.Netmask));
                    equipmentmanager.SetNetworkConfig(String.Format("gateway=\"{0}\"", vosConfig.Device.Network.DefaultGateway));
                    equipmentmanager.SetNetworkConfig("dhcpEnable=\"false\"");
                }
            }
            equipmentmanager.Disconnect();
        }

        /// <summary>
        /// Gets a value indicating whether [should reboot].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [should reboot]; otherwise, <c>false</c>.
        /// </value>
        public bool ShouldReboot
        {
            get
            {
                return (tvn40DeviceNetwork.RequiresReboot || tvn40DeviceSystem.RequiresReboot);
            }
        }

        /// <summary>
        /// Saves the state.
        /// </summary>
        /// <returns></returns>
        public VisioWaveConfiguration SaveBulkState()
        {
            return new VisioWaveConfiguration();
        }

        #region Text Localizatoin Methods

        /// <summary>
        /// Localizes all texts that this control uses.
        /// </summary>
        private void LocalizeControls()
        {
            // The indexes follow the order in which InitializeComponent adds the pages, so
            // reordering the tabs changes which caption each page gets.
            tabControlMain.TabPages[0].Text = CoordinatorText.GetText(TextId.CommonTabNameRecording);
            tabControlMain.TabPages[1].Text = CoordinatorText.GetText(TextId.CommonTabNameAlarms);
            tabControlMain.TabPages[2].Text = CoordinatorText.GetText(TextId.CommonTabNameNetwork);
            tabControlMain.TabPages[3].Text = CoordinatorText.GetText(TextId.CommonTabNameSystem);

        }

        #endregion

    }
}
