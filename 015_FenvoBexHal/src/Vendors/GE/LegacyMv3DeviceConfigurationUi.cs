/*
 * Hosts Wi-Fi and system-parameter editors for one state device on two tabs, and each editor loads
 * its data as it is created. Validation and saving go to the Wi-Fi editor first and then the
 * system editor. Both stop at the first failure and switch to that editor's tab so the user sees
 * it.
 */
using System.Windows.Forms;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.GE;

namespace FenvoBex.Hal.Vendors.GE
{
    public partial class LegacyMv3DeviceConfigurationUi : UserControl
    {
        LegacyMv3StateDevice _stateDevice;
        LegacyMv3DeviceSystem _systemUi;
        LegacyMv3DeviceWiFi _wifiUi;

        public LegacyMv3DeviceConfigurationUi(LegacyMv3StateDevice stateDevice)
        {
            InitializeComponent();
            _stateDevice = stateDevice;
            
            _wifiUi = new LegacyMv3DeviceWiFi(_stateDevice);
            _wifiUi.LoadData();
            tabPageWifi.Controls.Add(_wifiUi);
            _systemUi = new LegacyMv3DeviceSystem(_stateDevice);
            _systemUi.LoadData();
            tabPageSystem.Controls.Add(_systemUi);
        }

        /// <summary>
        /// Saves both editors without validating them first.
        /// </summary>
        public void SaveData(Device Device)
        {
            _wifiUi.SaveData();
            _systemUi.SaveData();
        }

        public bool IsDeviceValidData()
        {
            if (!_wifiUi.IsValidData())
            {
                tabControlMain.SelectedTab = tabPageWifi;
                return false;
            }
            if (!_systemUi.IsValidData())
            {
                tabControlMain.SelectedTab = tabPageSystem;
                return false;
            }
            return true;
        }

        public bool Save()
        {
            if (!_wifiUi.Save())
            {
                // Index 0 is the Wi-Fi tab and index 1 the system tab, matching the order in which
                // they are added to the tab control.
                tabControlMain.SelectedTab = tabControlMain.TabPages[0];
                return false;
            }
            if (!_systemUi.Save())
            {
                tabControlMain.SelectedTab = tabControlMain.TabPages[1];
                return false;
            }
            return true;
        }


    }
}
