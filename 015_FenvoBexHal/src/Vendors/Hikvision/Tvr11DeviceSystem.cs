/*
 * Adapts the Hikvision system page to TVR11 recorders by hiding the storage and archiving controls
 * and supplying this model's serial baud rates. The state-taking constructors hide those controls
 * after InitializeComponent; the parameterless one does not. ShowSerialSettings builds two
 * code-to-rate tables and opens the shared serial-ports dialog with them.
 */
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvr11DeviceSystem : HikvisionNetraDeviceSystem
    {
        #region Constructors

        public Tvr11DeviceSystem()
        {
            InitializeComponent();
        }

        public Tvr11DeviceSystem(HikvisionStateDevice deviceState) : base(deviceState)
        {
            InitializeComponent();
            DisableControls();
        }

        public Tvr11DeviceSystem(HikvisionStateDevice deviceState, ConfigMode mode) : base(deviceState, mode)
        {
            InitializeComponent();
            DisableControls();
        }

        #endregion

        private void DisableControls() //Only in legacy TVR DVRs.
        {
            labelESata.Visible = false;
            label1.Visible = false;
            comboBoxESata.Visible = false;
            buttonStorageMode.Visible = false;
            cmdAutoArchive.Visible = false; //TVR11's don't support this.
            cmdHotSpare.Visible = false; //TVR11's don't support this.
        }

        protected override void ShowSerialSettings()
        {
            Dictionary<int, string> rs232Rates = new Dictionary<int, string>();
            // Keys are device codes and values are the displayed rates. Code 13 is absent, so
            // 57600 (code 12) is followed directly by 115200 (code 14).
            rs232Rates.Add(4, "300");
            rs232Rates.Add(5, "600");
            rs232Rates.Add(6, "1200");
            rs232Rates.Add(7, "2400");
            rs232Rates.Add(8, "4800");
            rs232Rates.Add(9, "9600");
            rs232Rates.Add(10, "19200");
            rs232Rates.Add(11, "38400");
            rs232Rates.Add(12, "57600");
            rs232Rates.Add(14, "115200");
            
            Dictionary<int, string> rs485Rates = new Dictionary<int, string>();
            // The RS-485 table starts at code 7 (2400), so the slower RS-232 rates are not offered
            // for RS-485.
            rs485Rates.Add(7, "2400");
            rs485Rates.Add(8, "4800");
            rs485Rates.Add(9, "9600");
            rs485Rates.Add(10, "19200");
            rs485Rates.Add(11, "38400");
            rs485Rates.Add(12, "57600");
            rs485Rates.Add(14, "115200");

            HikvisionNetraDeviceSerialPorts form = new HikvisionNetraDeviceSerialPorts(_deviceState, _mode);
            form.EnableRS485 = true; //TVR11 is as old as SP10.
            form.SetRS232BaudRate = rs232Rates;
            form.SetRS485BaudRate = rs485Rates;
            // The dialog is shown modally with this form as owner, so the call returns only when
            // it closes; it is given _deviceState and _mode to work with.
            form.ShowDialog(this);
        }

        #region Initialize Components

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Tvr11DeviceSystem";
        }
        #endregion
    }
}
