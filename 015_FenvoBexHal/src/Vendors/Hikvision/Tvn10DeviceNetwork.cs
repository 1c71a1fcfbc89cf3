/*
 * Extends the Hikvision network settings control with an internal NIC IPv4 field. InitControls
 * decides whether the field is visible, LoadState fills it from the advanced network state, and
 * SaveState writes it back only while it is visible. The DDNS provider list is replaced with three
 * fixed entries.
 */
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class Tvn10DeviceNetwork : HikvisionNetraDeviceNetwork
    {
        public Tvn10DeviceNetwork()
        {
            InitializeComponent();
        }

        public Tvn10DeviceNetwork(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            InitializeComponent();
        }

        public Tvn10DeviceNetwork(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
            InitializeComponent();
        }

        protected override void InitControls()
        {
            // The base setup runs first; this override only reveals the field, which the designer
            // leaves hidden.
            base.InitControls();
            // The internal NIC field is shown only for a PoE power switch in Single mode.
            bool isPoE = _deviceState.StateNetraPoePower.IsPoEPowerSwitch && _mode == ConfigMode.Single;
            if (isPoE)
            {
                labelPoeSwitchIP.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelInternalNicIpv4);
                labelPoeSwitchIP.Visible = true;
                textBoxPoESwitchIP.Visible = true;
            }
        }
        
        protected override void LoadState()
        {          
            base.LoadState();
            // The text box is filled even when hidden, but SaveState ignores it in that case.
            ConfigUtilities.SetValue(textBoxPoESwitchIP, _deviceState.StateNetraAdvNet.PoeIpAddress);
        }

        protected override void SaveState()
        {
            base.SaveState();
            // When the field is hidden, PoeIpAddress keeps its loaded value instead of taking the
            // text box contents.
            if (textBoxPoESwitchIP.Visible)
            {
                _deviceState.StateNetraAdvNet.PoeIpAddress = ConfigUtilities.GetValue(textBoxPoESwitchIP);   
            }            
        }

        protected override void PopulateDdnsProviderComboBox()
        {
            // Keys are the provider codes bound to the combo box and skip 2, so only these three
            // providers are offered.
            Dictionary<int, string> values = new Dictionary<int, string>();
            values.Clear();
            values.Add(1, "DynDNS");
            values.Add(3, "NO-IP");
            values.Add(4, "ezDDNS");
            ConfigUtilities.BindComboBoxWithValues(comboBoxDdnsProvider, values);
        }
    }
}
