using System.Collections.Generic;
using System.ComponentModel;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Recording setup panel for VeDvr recorders, with its own frame-rate choices and resolution
    /// binding.
    /// </summary>
    public class VeDvrDeviceRecording : TvrR1DeviceRecording
    {
        private System.ComponentModel.IContainer components;

        public VeDvrDeviceRecording()
        {
            InitializeComponent();
        }

        public VeDvrDeviceRecording(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
            InitializeComponent();
        }

        public VeDvrDeviceRecording(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every stream mode gets the same nine frame-rate choices, keyed 0 to 8 as listed below.
        /// </summary>
        protected override void InitializeFrameratesDictionary()
        {
            _framerateDropdownValues = new Dictionary<int, Dictionary<int, string>>();
            Dictionary<int, string> temp = new Dictionary<int, string>();

            // values from manual
            //0: Full Frame; 1: 1/16; 2: 1; 3: 2; 4: 4; 5: 8; 6: 12; 7: 16; 8: 20 (fps)
            temp.Add(0, "Full Frame");
            temp.Add(1, "1/16");
            temp.Add(2, "1");
            temp.Add(3, "2");
            temp.Add(4, "4");
            temp.Add(5, "8");
            temp.Add(6, "12");
            temp.Add(7, "16");
            temp.Add(8, "20");

            // All five modes point at the single temp dictionary, so changing the entries for one
            // mode changes them for all.
            _framerateDropdownValues.Add(0, temp); // Stream Mode: Main
            _framerateDropdownValues.Add(1, temp); // Stream Mode: Sub
            _framerateDropdownValues.Add(2, temp); // Stream Mode: Main + Sub
            _framerateDropdownValues.Add(3, temp); // Stream Mode: Alarm
            _framerateDropdownValues.Add(4, temp); // Stream Mode: Motion
        }

        protected override void PopulateResolution()
        {
            // Resolutions are looked up by the selected stream mode index. The table needs an
            // entry for every index the combo box can select, and a selection must exist before
            // this runs.
            Dictionary<int, string> resolutionValues = _resolutionDropDownValues[comboBoxStreamMode.SelectedIndex];
            ConfigUtilities.BindComboBoxWithValues(comboBoxResolution, resolutionValues);
        }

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "VeDvrDeviceRecording";

        }
        #endregion
    }
}
