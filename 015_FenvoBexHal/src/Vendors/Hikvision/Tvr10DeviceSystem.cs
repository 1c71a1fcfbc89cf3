/*
 * Adapts the Hikvision system page to TVR10 recorders. The RS-485 channel list is replaced with
 * channels 1 to 4, and the daylight-saving controls are disabled. DisableDSTControls runs from the
 * state-taking constructors and again at the end of PopulateRs232WorkModes, so repopulating the
 * work modes cannot leave those controls enabled. LoadState loads serial and PTZ settings in every
 * mode, but device information only outside BulkBlank.
 */
using System;
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvr10DeviceSystem : HikvisionDeviceSystem
    {
        #region Constructors
        public Tvr10DeviceSystem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unlike the other two constructors, this one does not call InitializeComponent, and it
        /// also disables the DVR ID label.
        /// </summary>
        public Tvr10DeviceSystem(HikvisionStateDevice configData, ConfigMode mode)
            : base(configData, mode)
        {
            //Legacy TVR device model doesn't support these controls
            labelDvrId.Enabled = false;
            comboBoxRs485Channel.Items.Clear();
            comboBoxRs485Channel.Items.AddRange(new object[] { "1", "2", "3", "4" });
            // Selects the first entry, "1", so the box does not start with nothing selected.
            comboBoxRs485Channel.SelectedIndex = 0;

            DisableDSTControls();
        }

        public Tvr10DeviceSystem(HikvisionStateDevice configurationData)
            : base(configurationData)
        {
            InitializeComponent();

            //Legacy TVR device model doesn't support these controls
            comboBoxRs485Channel.Items.Clear();
            comboBoxRs485Channel.Items.AddRange(new object[] { "1", "2", "3", "4" });
            comboBoxRs485Channel.SelectedIndex = 0;
            
            DisableDSTControls();
        }
        #endregion

        protected override void PopulateRs232WorkModes()
        {
            Dictionary<int, string> workMode = new Dictionary<int, string>();
            // Keys 0 to 2 are the work-mode codes stored for the device, and the texts are for
            // display only.
            workMode.Add(0, "PPP");
            workMode.Add(1, "Console");
            workMode.Add(2, "Transparent Channel");
            comboBoxRs232WorkMode.DataSource = new System.Windows.Forms.BindingSource(workMode, null);
            comboBoxRs232WorkMode.DisplayMember = "value";
            comboBoxRs232WorkMode.ValueMember = "key";
            
            DisableDSTControls();
        }
        
        private void DisableDSTControls() //Only in legacy TVR DVRs.
        {
            checkBoxDstEnable.Enabled = false;
            EnableDaylightSavingsTimeControls(false);
        }

        protected override void LoadState()
        {
            if (_mode != ConfigMode.BulkBlank)
                LoadStateDeviceInfo();
            LoadStateSerial();
            LoadStatePtz();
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
        }

        #endregion
    }
}
