/*
 * Edits a device's network settings in a WinForms panel built on the base network panel, adding a
 * working-mode choice (0 fault tolerance, 1 load balance, 2 multi-address), a NIC selector and a
 * default-route or main-NIC choice. The field curNetWorkMode decides where the address controls
 * are read from and written to: in mode 2 the NICCardState entry indexed by curNIC, otherwise the
 * device-wide NetworkState values. LoadState and SaveState run the base versions first and then
 * hand over to the per-mode helpers, while the two combo handlers keep curNetWorkMode and curNIC
 * in step with the user's choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvn50DeviceNetwork : HikvisionNetraDeviceNetwork
    {
        /// <summary>
        /// Working mode the panel shows, as 0, 1 or 2; the load, save and enable helpers branch on
        /// it.
        /// </summary>
        private int curNetWorkMode;
        /// <summary>
        /// Index into NICCardState of the LAN shown in mode 2; it is reset to 0 whenever another
        /// mode is chosen, so returning to mode 2 starts on LAN1.
        /// </summary>
        private int curNIC;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox comboDefRoute;
        private System.Windows.Forms.Label labelDefRoute;
        private System.Windows.Forms.ComboBox comboNICSelect;
        private System.Windows.Forms.Label labelSelectNIC;
        private System.Windows.Forms.ComboBox comboWorkMode;
        private System.Windows.Forms.ComboBox comboNICType;
        private System.Windows.Forms.Label labelStarWkMode;
        private System.Windows.Forms.Label labelWorkMode;

        public Tvn50DeviceNetwork()
        {
            InitializeComponent();
        }

        public Tvn50DeviceNetwork(HikvisionStateDevice deviceState) : base(deviceState)
        {
            InitializeComponent();
        }

        public Tvn50DeviceNetwork(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            InitializeComponent();
        }

        protected override void InitControls()
        {
            // Base controls are set up first, then the labels get their texts and both lists are
            // filled.
            base.InitControls();
            labelWorkMode.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelWorkingMode);
            labelSelectNIC.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelSelectNIC);
            labelDefRoute.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDefRoute);
            PopulateWorkingMode();
            PopulateNICType();
            // This picks the first designer item; PopulateNICMode later replaces the items with
            // LAN1/LAN2 or bond0.
            comboNICSelect.SelectedIndex = 0;
            curNIC = 0;
        }

        protected void PopulateWorkingMode()
        {
            //工作模式
            var typeList = new Dictionary<int, string>();

            typeList.Clear();

            // Network faulttolerance  网络容错模式  Load Balance  负载均衡模式  Multi-address 多地址模式
            typeList.Add(0, "Net Fault-tolerance");
            typeList.Add(1, "Load Balance");
            typeList.Add(2, "Multi-address");

            ConfigUtilities.BindComboBoxWithValues(comboWorkMode, typeList);
        }

        /// <summary>
        /// Keys 0–5 are what SetValue and GetValue exchange with NicInterface in mode 2 or with
        /// AdapterType otherwise.
        /// </summary>
        protected void PopulateNICType()
        {
            //网卡类型
            var typeList = new Dictionary<int, string>();

            typeList.Clear();

            typeList.Add(0, "10M Half-dup");            //10兆半双工
            typeList.Add(1, "10M Full-dup");            //10兆全双工
            typeList.Add(2, "100M Half-dup");           //100兆半双工
            typeList.Add(3, "100M Full-dup");           //100兆全双工
            typeList.Add(4, "1000M Full-dup");          //1000兆全双工
            typeList.Add(5, "10M/100M/1000M Self-adaptive");         //自适应 10M/100M/1000M

            ConfigUtilities.BindComboBoxWithValues(comboNICType, typeList);
        }

        /// <summary>
        /// Copies the curNIC entry into the shared address controls; the route combo shows
        /// DefaultRoute here but is left untouched in BulkBlank mode.
        /// </summary>
        protected void LoadNICCardState()
        {
            ConfigUtilities.SetValue(textBoxIpAddress, _deviceState.NetworkState.NICCardState[curNIC].IpAddress);
            ConfigUtilities.SetValue(textBoxGateway, _deviceState.NetworkState.NICCardState[curNIC].Gateway);
            ConfigUtilities.SetValue(textBoxSubnetMask, _deviceState.NetworkState.NICCardState[curNIC].SubnetMask);
            ConfigUtilities.SetValue(comboNICType, _deviceState.NetworkState.NICCardState[curNIC].NicInterface);
            ConfigUtilities.SetValue(numericUpDownMTU, _deviceState.NetworkState.NICCardState[curNIC].MTU);
            // The MAC address is display-only: SaveNICCardState writes back everything loaded here
            // except it.
            ConfigUtilities.SetValue(labelMacAddressValue, _deviceState.NetworkState.NICCardState[curNIC].MacAddress);
            ConfigUtilities.SetValue(chkDHCP, _deviceState.NetworkState.NICCardState[curNIC].EnableDHCP);
            if (_mode != ConfigMode.BulkBlank)
            {
                comboDefRoute.SelectedIndex = _deviceState.NetworkState.DefaultRoute.Value;
            }
        }

        /// <summary>
        /// Writes the controls into the curNIC entry, so it must run before curNIC changes, or the
        /// edits would land on the newly selected LAN.
        /// </summary>
        protected void SaveNICCardState()
        {
            _deviceState.NetworkState.NICCardState[curNIC].IpAddress = ConfigUtilities.GetValue(textBoxIpAddress);
            _deviceState.NetworkState.NICCardState[curNIC].Gateway = ConfigUtilities.GetValue(textBoxGateway);
            _deviceState.NetworkState.NICCardState[curNIC].SubnetMask = ConfigUtilities.GetValue(textBoxSubnetMask);
            _deviceState.NetworkState.NICCardState[curNIC].NicInterface = ConfigUtilities.GetValue(comboNICType);
            _deviceState.NetworkState.NICCardState[curNIC].MTU = ConfigUtilities.GetValue(numericUpDownMTU);
            _deviceState.NetworkState.NICCardState[curNIC].EnableDHCP = ConfigUtilities.GetValue(chkDHCP);
            // An unselected route combo (index -1, as after a BulkBlank load) leaves DefaultRoute
            // as it was.
            if (comboDefRoute.SelectedIndex >= 0)
            {
                _deviceState.NetworkState.DefaultRoute = comboDefRoute.SelectedIndex;
            }
        }

        /// <summary>
        /// In mode 2 the route combo holds DefaultRoute; in modes 0 and 1 it holds MainNIC and the
        /// address controls show the device-wide fields, hence the label swap.
        /// </summary>
        protected void LoadStateNetWorkingMode()
        {
            if (curNetWorkMode == 2)//多地址模式
            {

                labelDefRoute.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDefRoute);

                LoadNICCardState();
            }
            else
            {
                labelDefRoute.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelMainNIC);

                ConfigUtilities.SetValue(textBoxIpAddress, _deviceState.NetworkState.IpAddress);
                ConfigUtilities.SetValue(textBoxGateway, _deviceState.NetworkState.Gateway);
                ConfigUtilities.SetValue(textBoxSubnetMask, _deviceState.NetworkState.SubnetMask);
                ConfigUtilities.SetValue(comboNICType, _deviceState.NetworkState.AdapterType);
                ConfigUtilities.SetValue(numericUpDownMTU, _deviceState.NetworkState.MTU);
                ConfigUtilities.SetValue(labelMacAddressValue, _deviceState.NetworkState.MacAddress);
                ConfigUtilities.SetValue(chkDHCP, _deviceState.NetworkState.EnableDHCP);
                if (_mode != ConfigMode.BulkBlank)
                {
                    comboDefRoute.SelectedIndex = _deviceState.NetworkState.MainNIC.Value;
                }
            }
            // EnableNIC repopulates the adapter list and reselects the current adapter. ChangeIPControls
            // runs last so the PPPoE and DHCP rules override the enable flags.
            EnableNIC();
            EnableRoute();
            ChangeIPControls();
        }

        /// <summary>
        /// LAN1/LAN2 are offered only in mode 2; otherwise the single bond0 entry keeps the index
        /// at 0. Clearing the items drops the selection, hence the reset to curNIC in mode 2.
        /// </summary>
        protected void PopulateNICMode(bool enablemulti)
        {
            comboNICSelect.Items.Clear();
            if (enablemulti)
            {
                comboNICSelect.Items.Add("LAN1");
                comboNICSelect.Items.Add("LAN2");
            }
            else
            {
                comboNICSelect.Items.Add("bond0");
            }
            comboNICSelect.SelectedIndex = enablemulti ? curNIC : 0;
        }

        /// <summary>
        /// The NIC selector and NIC type list are editable only in multi-address mode; elsewhere
        /// they show bond0 and the device-wide adapter type read-only.
        /// </summary>
        protected void EnableNIC()
        {
            bool enable = curNetWorkMode == 2;
            comboNICSelect.Enabled = enable;
            comboNICType.Enabled = enable;
            PopulateNICMode(enable);
        }

        /// <summary>
        /// Load balance (mode 1) hides the route/main-NIC choice; its value is still saved if the
        /// combo has a selection.
        /// </summary>
        protected void EnableRoute()
        {
            bool enable = curNetWorkMode == 1;
            labelDefRoute.Visible = !enable;
            comboDefRoute.Visible = !enable;
        }

        /// <summary>
        /// Mirrors LoadStateNetWorkingMode with the target chosen by curNetWorkMode; in modes 0 and
        /// 1 the route combo goes into MainNIC and the MAC label is not written back.
        /// </summary>
        protected void SaveStateNetWorkingMode()
        {
            if (curNetWorkMode == 2)
            {
                SaveNICCardState();
            }
            else
            {
                _deviceState.NetworkState.IpAddress = ConfigUtilities.GetValue(textBoxIpAddress);
                _deviceState.NetworkState.Gateway = ConfigUtilities.GetValue(textBoxGateway);
                _deviceState.NetworkState.SubnetMask = ConfigUtilities.GetValue(textBoxSubnetMask);
                _deviceState.NetworkState.AdapterType = ConfigUtilities.GetValue(comboNICType);
                _deviceState.NetworkState.MTU = ConfigUtilities.GetValue(numericUpDownMTU);
                _deviceState.NetworkState.EnableDHCP = ConfigUtilities.GetValue(chkDHCP);
                if (comboDefRoute.SelectedIndex >= 0)
                {
                    _deviceState.NetworkState.MainNIC = comboDefRoute.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// In BulkBlank mode curNetWorkMode keeps its current value (0 for a new panel) instead of
        /// reading WorkMode, so the device-wide fields are shown.
        /// </summary>
        protected override void LoadState()
        {
            base.LoadState();
            ConfigUtilities.SetValue(comboWorkMode, _deviceState.NetworkState.WorkMode);
            if (_mode != ConfigMode.BulkBlank)
            {
                curNetWorkMode = _deviceState.NetworkState.WorkMode.Value;
            }
            LoadStateNetWorkingMode();
        }

        /// <summary>
        /// WorkMode comes from the combo, while the per-mode save follows curNetWorkMode, which the
        /// combo handler copies from the selection.
        /// </summary>
        protected override void SaveState()
        {
            base.SaveState();
            _deviceState.NetworkState.WorkMode = ConfigUtilities.GetValue(comboWorkMode);
            SaveStateNetWorkingMode();
        }

        /// <summary>
        /// The selected position, not the bound key, becomes the mode. No save runs first, so
        /// values typed into the address controls are replaced by the stored values of the new
        /// mode.
        /// </summary>
        private void comboWorkMode_SelectedChangeCommitted(object sender, EventArgs e)
        {
            curNetWorkMode = comboWorkMode.SelectedIndex;
            if (curNetWorkMode != 2)
            {
                comboNICSelect.SelectedIndex = 0;
                curNIC = 0;
            }
            LoadStateNetWorkingMode();
        }

        /// <summary>
        /// Saves the LAN being left before moving curNIC, then shows the new one: picking LAN2
        /// while on LAN1 stores the controls into NICCardState[0] and loads NICCardState[1].
        /// Outside mode 2 the selector is disabled and holds only bond0.
        /// </summary>
        private void comboNICSelect_SelectedChangeCommitted(object sender, EventArgs e)
        {
            if (curNetWorkMode == 2)
            {
                SaveNICCardState();
                curNIC = comboNICSelect.SelectedIndex;
                LoadNICCardState();
            }
        }

        /// <summary>
        /// Acts only in Single mode. EnablePppoe is read from the stored state, not the PPPoE
        /// controls; when it is 1, DHCP is forced off and gateway and DNS are locked while IP and
        /// mask stay editable, and without it a checked DHCP box locks IP, mask and gateway.
        /// </summary>
        protected override void ChangeIPControls()
        {
            if ((ConfigMode.Single != _mode))
            {
                return;
            }

            if (_deviceState.NetworkState.EnablePppoe == 1)
            {
                chkDHCP.Checked = false;
                chkDHCP.Enabled = false;
                textBoxIpAddress.Enabled = true;
                textBoxSubnetMask.Enabled = true;
                textBoxGateway.Enabled = false;
                textBoxDnsServer.Enabled = false;
                textBoxDnsServer2.Enabled = false;
            }
            else
            {
                chkDHCP.Enabled = true;
                textBoxDnsServer.Enabled = true;
                textBoxDnsServer2.Enabled = true;

                if (chkDHCP.Checked)
                {
                    textBoxGateway.Enabled = false;
                    textBoxIpAddress.Enabled = false;
                    textBoxSubnetMask.Enabled = false;
                }
                else
                {
                    textBoxGateway.Enabled = true;
                    textBoxIpAddress.Enabled = true;
                    textBoxSubnetMask.Enabled = true;
                }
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
        /// Repositions controls inherited from the base panel and adds the new ones to
        /// groupBoxNetworkMain; each SetChildIndex(…, 0) brings a control to the front, so later
        /// calls end up above earlier ones. Every SuspendLayout and BeginInit is matched by a
        /// ResumeLayout or EndInit at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboWorkMode = new System.Windows.Forms.ComboBox();
            this.comboNICSelect = new System.Windows.Forms.ComboBox();
            this.labelSelectNIC = new System.Windows.Forms.Label();
            this.comboDefRoute = new System.Windows.Forms.ComboBox();
            this.labelDefRoute = new System.Windows.Forms.Label();
            this.labelStarWkMode = new System.Windows.Forms.Label();
            this.labelWorkMode = new System.Windows.Forms.Label();
            this.comboNICType = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeSyncInterval)).BeginInit();
            this.groupBoxNetworkMain.SuspendLayout();
            this.groupBoxNtp.SuspendLayout();
            this.groupBoxOther.SuspendLayout();
            this.groupBoxDdns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownControlPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHttpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRTSPPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMTU)).BeginInit();
            this.groupBoxPPPoE.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDownTimeSyncInterval
            // 
            this.numericUpDownTimeSyncInterval.Location = new System.Drawing.Point(136, 45);
            this.numericUpDownTimeSyncInterval.Maximum = new decimal(new int[] {
            10080,
            0,
            0,
            0});
            // 
            // labelTimeSyncInterval
            // 
            this.labelTimeSyncInterval.Location = new System.Drawing.Point(17, 47);
            // 
            // labelNtpPort
            // 
            this.labelNtpPort.Location = new System.Drawing.Point(17, 105);
            // 
            // textBoxNtpHost
            // 
            this.textBoxNtpHost.Location = new System.Drawing.Point(136, 73);
            // 
            // labelNtpHost
            // 
            this.labelNtpHost.Location = new System.Drawing.Point(17, 76);
            // 
            // labelHttpPort
            // 
            this.labelHttpPort.Location = new System.Drawing.Point(18, 283);
            // 
            // labelGateway
            // 
            this.labelGateway.Location = new System.Drawing.Point(18, 158);
            // 
            // labelControlPort
            // 
            this.labelControlPort.Location = new System.Drawing.Point(18, 258);
            // 
            // labelMacAddress
            // 
            this.labelMacAddress.Location = new System.Drawing.Point(18, 182);
            // 
            // labelNicType
            // 
            this.labelNicType.Location = new System.Drawing.Point(18, 75);
            // 
            // labelIpAddress
            // 
            this.labelIpAddress.Location = new System.Drawing.Point(18, 100);
            // 
            // labelMulticast
            // 
            this.labelMulticast.Location = new System.Drawing.Point(17, 338);
            // 
            // labelSubnetMask
            // 
            this.labelSubnetMask.Location = new System.Drawing.Point(18, 127);
            // 
            // groupBoxNetworkMain
            // 
            this.groupBoxNetworkMain.Controls.Add(this.comboNICType);
            this.groupBoxNetworkMain.Controls.Add(this.labelStarWkMode);
            this.groupBoxNetworkMain.Controls.Add(this.labelWorkMode);
            this.groupBoxNetworkMain.Controls.Add(this.comboDefRoute);
            this.groupBoxNetworkMain.Controls.Add(this.labelDefRoute);
            this.groupBoxNetworkMain.Controls.Add(this.comboNICSelect);
            this.groupBoxNetworkMain.Controls.Add(this.labelSelectNIC);
            this.groupBoxNetworkMain.Controls.Add(this.comboWorkMode);
            this.groupBoxNetworkMain.Location = new System.Drawing.Point(34, 20);
            this.groupBoxNetworkMain.Size = new System.Drawing.Size(330, 420);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelRTSPPort, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelStarRtsp, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelMTU, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.numericUpDownMTU, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.numericUpDownRTSPPort, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelDnsServer, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.textBoxDnsServer, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelDnsServer2, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.textBoxDnsServer2, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelNicTypeValue, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelNicType, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.comboWorkMode, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelSubnetMask, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelGateway, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelIpAddress, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.numericUpDownHttpPort, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.textBoxSubnetMask, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelControlPort, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.textBoxGateway, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.numericUpDownControlPort, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelHttpPort, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.textBoxIpAddress, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.chkDHCP, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelMulticast, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.textBoxMulticast, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelMacAddressValue, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelMacAddress, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelSelectNIC, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.comboNICSelect, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelDefRoute, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.comboDefRoute, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelStarCPort, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelStarHPort, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelWorkMode, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelStarWkMode, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.comboNICType, 0);
            // 
            // labelDdnsHostName
            // 
            this.labelDdnsHostName.Location = new System.Drawing.Point(14, 102);
            // 
            // labelDdnsServerAddress
            // 
            this.labelDdnsServerAddress.Location = new System.Drawing.Point(14, 75);
            // 
            // labelDdnsProvider
            // 
            this.labelDdnsProvider.Location = new System.Drawing.Point(16, 44);
            // 
            // textBoxDdnsServerAddress
            // 
            this.textBoxDdnsServerAddress.Location = new System.Drawing.Point(133, 72);
            // 
            // textBoxDdnsVerifyPassword
            // 
            this.textBoxDdnsVerifyPassword.TabIndex = 2;
            // 
            // textBoxDdnsPassword
            // 
            this.textBoxDdnsPassword.TabIndex = 1;
            // 
            // textBoxDdnsUsername
            // 
            this.textBoxDdnsUsername.TabIndex = 0;
            // 
            // textBoxDdnsHostname
            // 
            this.textBoxDdnsHostname.Location = new System.Drawing.Point(133, 98);
            // 
            // comboBoxDdnsProvider
            // 
            this.comboBoxDdnsProvider.Location = new System.Drawing.Point(135, 40);
            // 
            // cmdEmail
            // 
            this.cmdEmail.Location = new System.Drawing.Point(17, 51);
            // 
            // labelRebootWarning
            // 
            this.labelRebootWarning.Location = new System.Drawing.Point(51, 556);
            // 
            // groupBoxNtp
            // 
            this.groupBoxNtp.Location = new System.Drawing.Point(378, 263);
            this.groupBoxNtp.Size = new System.Drawing.Size(344, 144);
            // 
            // groupBoxOther
            // 
            this.groupBoxOther.Location = new System.Drawing.Point(34, 442);
            this.groupBoxOther.Size = new System.Drawing.Size(330, 110);
            // 
            // groupBoxDdns
            // 
            this.groupBoxDdns.Location = new System.Drawing.Point(378, 20);
            this.groupBoxDdns.Size = new System.Drawing.Size(344, 234);
            // 
            // labelTimeSyncHour
            // 
            this.labelTimeSyncHour.Location = new System.Drawing.Point(193, 49);
            // 
            // textBoxDnsServer
            // 
            this.textBoxDnsServer.Location = new System.Drawing.Point(136, 364);
            // 
            // labelDnsServer
            // 
            this.labelDnsServer.Location = new System.Drawing.Point(18, 367);
            // 
            // labelMacAddressValue
            // 
            this.labelMacAddressValue.Location = new System.Drawing.Point(136, 182);
            // 
            // textBoxMulticast
            // 
            this.textBoxMulticast.Location = new System.Drawing.Point(136, 335);
            // 
            // labelDnsServer2
            // 
            this.labelDnsServer2.Location = new System.Drawing.Point(18, 396);
            // 
            // textBoxDnsServer2
            // 
            this.textBoxDnsServer2.Location = new System.Drawing.Point(136, 393);
            // 
            // labelNicTypeValue
            // 
            this.labelNicTypeValue.Location = new System.Drawing.Point(242, 182);
            this.labelNicTypeValue.Visible = false;
            // 
            // textBoxIpAddress
            // 
            this.textBoxIpAddress.Location = new System.Drawing.Point(136, 97);
            // 
            // numericUpDownControlPort
            // 
            this.numericUpDownControlPort.Location = new System.Drawing.Point(136, 254);
            this.numericUpDownControlPort.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            // 
            // textBoxGateway
            // 
            this.textBoxGateway.Location = new System.Drawing.Point(136, 154);
            // 
            // textBoxSubnetMask
            // 
            this.textBoxSubnetMask.Location = new System.Drawing.Point(136, 125);
            // 
            // numericUpDownHttpPort
            // 
            this.numericUpDownHttpPort.Location = new System.Drawing.Point(136, 280);
            this.numericUpDownHttpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownHttpPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelRebootWarningAsterisk
            // 
            this.labelRebootWarningAsterisk.Location = new System.Drawing.Point(41, 556);
            // 
            // chkDHCP
            // 
            this.chkDHCP.Location = new System.Drawing.Point(272, 100);
            // 
            // textEffectDomain
            // 
            this.textEffectDomain.Location = new System.Drawing.Point(91, 127);
            this.textEffectDomain.Size = new System.Drawing.Size(183, 20);
            // 
            // labelEffectDomain
            // 
            this.labelEffectDomain.Location = new System.Drawing.Point(5, 127);
            // 
            // buttonGetUrl
            // 
            this.buttonGetUrl.Location = new System.Drawing.Point(275, 127);
            this.buttonGetUrl.Size = new System.Drawing.Size(63, 20);
            // 
            // numericUpDownRTSPPort
            // 
            this.numericUpDownRTSPPort.Location = new System.Drawing.Point(136, 306);
            // 
            // labelStarCPort
            // 
            this.labelStarCPort.ForeColor = System.Drawing.Color.Teal;
            this.labelStarCPort.Location = new System.Drawing.Point(6, 256);
            // 
            // checkboxNtpEnable
            // 
            this.checkboxNtpEnable.Location = new System.Drawing.Point(17, 19);
            // 
            // labelStarHPort
            // 
            this.labelStarHPort.ForeColor = System.Drawing.Color.Teal;
            this.labelStarHPort.Location = new System.Drawing.Point(6, 281);
            // 
            // textBoxPppoeVerifyPassword
            // 
            this.textBoxPppoeVerifyPassword.Location = new System.Drawing.Point(138, 95);
            // 
            // textBoxPppoePassword
            // 
            this.textBoxPppoePassword.Location = new System.Drawing.Point(139, 67);
            // 
            // numericUpDownMTU
            // 
            this.numericUpDownMTU.Location = new System.Drawing.Point(136, 202);
            // 
            // labelMTU
            // 
            this.labelMTU.Location = new System.Drawing.Point(18, 205);
            // 
            // groupBoxPPPoE
            // 
            this.groupBoxPPPoE.Location = new System.Drawing.Point(378, 418);
            this.groupBoxPPPoE.Size = new System.Drawing.Size(344, 134);
            // 
            // labelRTSPPort
            // 
            this.labelRTSPPort.Location = new System.Drawing.Point(18, 308);
            // 
            // labelStarRtsp
            // 
            this.labelStarRtsp.ForeColor = System.Drawing.Color.Teal;
            this.labelStarRtsp.Location = new System.Drawing.Point(6, 306);
            // 
            // cmdNetHDD
            // 
            this.cmdNetHDD.Location = new System.Drawing.Point(117, 51);
            // 
            // checkBoxTelnet
            // 
            this.checkBoxTelnet.Location = new System.Drawing.Point(20, 85);
            // 
            // comboWorkMode
            // 
            this.comboWorkMode.FormattingEnabled = true;
            this.comboWorkMode.Location = new System.Drawing.Point(136, 18);
            this.comboWorkMode.Name = "comboWorkMode";
            this.comboWorkMode.Size = new System.Drawing.Size(176, 21);
            this.comboWorkMode.TabIndex = 55;
            this.comboWorkMode.SelectionChangeCommitted += new System.EventHandler(this.comboWorkMode_SelectedChangeCommitted);
            // 
            // comboNICSelect
            // 
            this.comboNICSelect.FormattingEnabled = true;
            this.comboNICSelect.Items.AddRange(new object[] {
            "LAN 1",
            "LAN 2"});
            this.comboNICSelect.Location = new System.Drawing.Point(136, 45);
            this.comboNICSelect.Name = "comboNICSelect";
            this.comboNICSelect.Size = new System.Drawing.Size(176, 21);
            this.comboNICSelect.TabIndex = 57;
            this.comboNICSelect.SelectionChangeCommitted += new System.EventHandler(this.comboNICSelect_SelectedChangeCommitted);
            // 
            // labelSelectNIC
            // 
            this.labelSelectNIC.AutoEllipsis = true;
            this.labelSelectNIC.Location = new System.Drawing.Point(18, 48);
            this.labelSelectNIC.Name = "labelSelectNIC";
            this.labelSelectNIC.Size = new System.Drawing.Size(107, 13);
            this.labelSelectNIC.TabIndex = 56;
            this.labelSelectNIC.Text = "Select NIC:";
            // 
            // comboDefRoute
            // 
            this.comboDefRoute.FormattingEnabled = true;
            this.comboDefRoute.Items.AddRange(new object[] {
            "LAN 1",
            "LAN 2"});
            this.comboDefRoute.Location = new System.Drawing.Point(136, 227);
            this.comboDefRoute.Name = "comboDefRoute";
            this.comboDefRoute.Size = new System.Drawing.Size(129, 21);
            this.comboDefRoute.TabIndex = 59;
            // 
            // labelDefRoute
            // 
            this.labelDefRoute.AutoEllipsis = true;
            this.labelDefRoute.Location = new System.Drawing.Point(18, 233);
            this.labelDefRoute.Name = "labelDefRoute";
            this.labelDefRoute.Size = new System.Drawing.Size(107, 13);
            this.labelDefRoute.TabIndex = 58;
            this.labelDefRoute.Text = "Default Route:";
            // 
            // labelStarWkMode
            // 
            this.labelStarWkMode.AutoSize = true;
            this.labelStarWkMode.Location = new System.Drawing.Point(9, 20);
            this.labelStarWkMode.Name = "labelStarWkMode";
            this.labelStarWkMode.Size = new System.Drawing.Size(11, 13);
            this.labelStarWkMode.TabIndex = 82;
            this.labelStarWkMode.Text = "*";
            // 
            // labelWorkMode
            // 
            this.labelWorkMode.AutoEllipsis = true;
            this.labelWorkMode.Location = new System.Drawing.Point(18, 21);
            this.labelWorkMode.Name = "labelWorkMode";
            this.labelWorkMode.Size = new System.Drawing.Size(107, 13);
            this.labelWorkMode.TabIndex = 81;
            this.labelWorkMode.Text = "Working Mode:";
            // 
            // comboNICType
            // 
            this.comboNICType.FormattingEnabled = true;
            this.comboNICType.Location = new System.Drawing.Point(136, 71);
            this.comboNICType.Name = "comboNICType";
            this.comboNICType.Size = new System.Drawing.Size(176, 21);
            this.comboNICType.TabIndex = 83;
            // 
            // Tvn50DeviceNetwork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Tvn50DeviceNetwork";
            this.Size = new System.Drawing.Size(756, 580);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeSyncInterval)).EndInit();
            this.groupBoxNetworkMain.ResumeLayout(false);
            this.groupBoxNetworkMain.PerformLayout();
            this.groupBoxNtp.ResumeLayout(false);
            this.groupBoxNtp.PerformLayout();
            this.groupBoxOther.ResumeLayout(false);
            this.groupBoxOther.PerformLayout();
            this.groupBoxDdns.ResumeLayout(false);
            this.groupBoxDdns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownControlPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHttpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRTSPPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMTU)).EndInit();
            this.groupBoxPPPoE.ResumeLayout(false);
            this.groupBoxPPPoE.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
