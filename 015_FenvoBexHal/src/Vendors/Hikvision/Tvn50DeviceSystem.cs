/*
 * Supplies a device system panel whose serial settings override opens the shared serial ports
 * dialog with baud-rate lists chosen here and RS-485 switched off. The constructors and designer
 * setup only pass the device state and mode on to the base panel.
 */
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvn50DeviceSystem : HikvisionNetraDeviceSystem
    {
        private System.ComponentModel.IContainer components;

        public Tvn50DeviceSystem()
        {
            InitializeComponent();
        }

        public Tvn50DeviceSystem(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
            InitializeComponent();
        }

        public Tvn50DeviceSystem(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            InitializeComponent();
        }
        protected override void ShowSerialSettings()
        {
            // Keys are not list positions: they run 0–12 and then 14, skipping 13, so 115200 sits
            // under key 14.
            var sennettingsRS232BaudRate = new Dictionary<int, string>()
                                               {
                                                   {0, "50"},
                                                   {1, "75"},
                                                   {2, "110"},
                                                   {3, "150"},
                                                   {4, "300"},
                                                   {5, "600"},
                                                   {6, "1200"},
                                                   {7, "2400"},
                                                   {8, "4800"},
                                                   {9, "9600"},
                                                   {10, "19200"},
                                                   {11, "38400"},
                                                   {12, "57600"},
                                                   {14, "115200"}
                                               };
            // The RS-485 list is the RS-232 list from key 6 (1200) up, with the same key for each
            // rate.
            var sennettingsRS485BaudRate = new Dictionary<int, string>()
                                               {
                                                   {6, "1200"},
                                                   {7, "2400"},
                                                   {8, "4800"},
                                                   {9, "9600"},
                                                   {10, "19200"},
                                                   {11, "38400"},
                                                   {12, "57600"},
                                                   {14, "115200"}
                                               };

            // The dialog gets the same device state and mode as this panel; EnableRS485 is false,
            // yet the RS-485 rates are still passed in.
            var cfg = new HikvisionNetraDeviceSerialPorts(_deviceState, _mode)
            {
                EnableRS485 = false,
                SetRS232BaudRate = sennettingsRS232BaudRate,
                SetRS485BaudRate = sennettingsRS485BaudRate,
            };
            // With this panel as owner, the call blocks until the dialog is closed.
            cfg.ShowDialog(this);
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
        /// Creates the components container that Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Tvn50DeviceSystem";
        }
    }
}
