/*
 * System settings page for one device type, built on the Tvr60 system page and limited to device
 * time, daylight saving time and RS232 serial settings. SaveState writes date-time, DST and serial
 * in that order. LoadState skips device info in BulkBlank mode, and the RS485 group is shown but
 * disabled.
 */
using System.Collections.Generic;
namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvn20DeviceSystem : Tvr60DeviceSystem
    {
        #region Constructors

        public Tvn20DeviceSystem(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
        }

        public Tvn20DeviceSystem(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
        }
        #endregion

        #region UI Controls Populating Methods override
        /// <summary>
        /// Attaches the change handlers first, then fills only the DST and RS232 drop-downs. The
        /// RS485 group is disabled and label1 is hidden.
        /// </summary>
        protected override void InitControls()
        {
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, InputControls_OnChange);

            PopulateDaylightSavingsTimeDropDowns();
            PopulateRs232DropDowns();

            //hide RS485 for Tvn20DeviceSystem
            this.groupBoxRs485.Enabled = false;
            label1.Visible = false;
        }
        #endregion

        #region State saving & loading methods
        /// <summary>
        /// Only date-time, DST and serial state are written back; nothing else on the page is
        /// saved.
        /// </summary>
        protected override void SaveState()
        {
            SaveStateDeviceDateTime();
            SaveStateDst();
            SaveStateSerial();
        }

        protected override void LoadState()
        {
            // In BulkBlank mode device info is not loaded, so its fields keep whatever they held;
            // DST and serial load in every mode.
            if (_mode != ConfigMode.BulkBlank)
            {
                LoadStateDeviceInfo();
            }

            LoadStateDst();
            LoadStateSerial();
        }       
        #endregion

        #region Serial miscellaneous methods

        /// <summary>
        /// Offers eleven rates. Each key is a number starting at 4 for 300 and rising by one per
        /// rate, and the combo value is that key, not the rate itself. The last rate, 115200, is
        /// shown as "115.2k".
        /// </summary>
        protected override void PopulateRs232BaudRates()
        {
            var baudRates = new Dictionary<int, string>();
            baudRates.Add(4, "300");
            baudRates.Add(5, "600");
            baudRates.Add(6, "1200");
            baudRates.Add(7, "2400");
            baudRates.Add(8, "4800");
            baudRates.Add(9, "9600");
            baudRates.Add(10, "19200");
            baudRates.Add(11, "38400");
            baudRates.Add(12, "57600");
            baudRates.Add(13, "76800");
            baudRates.Add(14, "115.2k");

            ConfigUtilities.BindComboBoxWithValues(comboBoxRs232BaudRate, baudRates);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        #endregion
    }
}
