/*
 * Adapts the Hikvision recording page to TVR10 recorders by replacing its option lists with this
 * model's values and hiding settings it cannot control. Each table maps a device code (the key) to
 * the text shown (the value). The keys are what gets stored, so they must stay as the device
 * expects them. The stream-mode list depends on the firmware version text in _deviceState.System,
 * and every constructor hides the unsupported controls after the base setup.
 */
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvr10DeviceRecording : HikvisionDeviceRecording
    {
        #region Constructors

        public Tvr10DeviceRecording()
        {
            HideControls();
        }
        
        public Tvr10DeviceRecording(HikvisionStateDevice deviceState) 
            : base(deviceState)
        {
            HideControls();
        }

        public Tvr10DeviceRecording(HikvisionStateDevice deviceState, ConfigMode mode) 
            : base(deviceState, mode)
        {
            HideControls();
        }
        
        #endregion

        protected override void PopulateStreamModeComboBox()
        {
            // A firmware string containing "V2.0" anywhere, such as "V2.0.1", gets only main
            // stream and substream. Any other version, or an empty one, also gets the event
            // stream. Items are added in order, so their positions are 0, 1 and 2.
            if (!string.IsNullOrEmpty(_deviceState.System.FirmwareVersion) && _deviceState.System.FirmwareVersion.Contains("V2.0"))
            {
                comboBoxStreamMode.Items.Clear();
                comboBoxStreamMode.Items.Add(CoordinatorText.GetText(TextId.HikvisionCommonTextMainStream));
                comboBoxStreamMode.Items.Add(CoordinatorText.GetText(TextId.HikvisionCommonTextSubstream));
            }
            else
            {
                comboBoxStreamMode.Items.Clear();
                comboBoxStreamMode.Items.Add(CoordinatorText.GetText(TextId.HikvisionCommonTextMainStream));
                comboBoxStreamMode.Items.Add(CoordinatorText.GetText(TextId.HikvisionCommonTextSubstream));
                comboBoxStreamMode.Items.Add(CoordinatorText.GetText(TextId.HikvisionCommonTextEvent));
            }
        }

        protected override void InitializeFrameratesDictionary()
        {
            //Fine tuned for TVR10/11 legacy, hence "value=framerate"
            _framerateDropdownValues = new Dictionary<int, Dictionary<int, string>>();

            // Outer keys 0 to 4 each select a set of frame-rate choices. Schedules 0 and 4 hold
            // the same seven codes but as separate dictionaries.
            Dictionary<int, string> schedule0 = new Dictionary<int, string>();
            schedule0.Add(5, "1");
            schedule0.Add(6, "2");
            schedule0.Add(7, "4");
            schedule0.Add(8, "6");
            schedule0.Add(9, "8");
            schedule0.Add(10, "10");
            schedule0.Add(11, "12");
            _framerateDropdownValues.Add(0, schedule0);

            Dictionary<int, string> schedule1 = new Dictionary<int, string>();
            // Only this set offers code 0 and codes 12 to 16, giving 13 choices in all.
            schedule1.Add(0, "30(N)/25(P)");
            schedule1.Add(5, "1");
            schedule1.Add(6, "2");
            schedule1.Add(7, "4");
            schedule1.Add(8, "6");
            schedule1.Add(9, "8");
            schedule1.Add(10, "10");
            schedule1.Add(11, "12");
            schedule1.Add(12, "15");
            schedule1.Add(13, "16");
            schedule1.Add(14, "18");
            schedule1.Add(15, "20");
            schedule1.Add(16, "22");
            _framerateDropdownValues.Add(1, schedule1);
            // Keys 1 and 2 share one dictionary instance, so a change made through either key
            // affects both.
            _framerateDropdownValues.Add(2, schedule1);

            Dictionary<int, string> schedule3 = new Dictionary<int, string>();
            // Schedule 3 has four choices and stops at code 8, which is shown as 6.
            schedule3.Add(5, "1");
            schedule3.Add(6, "2");
            schedule3.Add(7, "4");
            schedule3.Add(8, "6");
            _framerateDropdownValues.Add(3, schedule3);

            Dictionary<int, string> schedule4 = new Dictionary<int, string>();
            schedule4.Add(5, "1");
            schedule4.Add(6, "2");
            schedule4.Add(7, "4");
            schedule4.Add(8, "6");
            schedule4.Add(9, "8");
            schedule4.Add(10, "10");
            schedule4.Add(11, "12");
            _framerateDropdownValues.Add(4, schedule4);
        }

        protected override void InitializeResolutionDictionary()
        {
            //Specific to TVR10/11 for legacy hence "value=Resolution"
            _resolutionDropDownValues = new List<Dictionary<int, string>>();
            // List positions 0 and 2 hold this same full-rate dictionary, and position 1 holds the
            // two-entry sub-rate one. Codes 1 (CIF) and 2 (QCIF) are therefore the only
            // resolutions present in every position.
            Dictionary<int, string> fullrate = new Dictionary<int, string>();
            fullrate.Add(0, "DCIF");
            fullrate.Add(1, "CIF");
            fullrate.Add(2, "QCIF");
            fullrate.Add(3, "4CIF");
            fullrate.Add(4, "2CIF");
            _resolutionDropDownValues.Add(fullrate);

            Dictionary<int, string> subrate = new Dictionary<int, string>();
            subrate.Add(1, "CIF");
            subrate.Add(2, "QCIF");
            _resolutionDropDownValues.Add(subrate);

            _resolutionDropDownValues.Add(fullrate);
        }

        protected override void PopulateMaxBitrateComboBox()
        {
            Dictionary<int, string> values = new Dictionary<int, string>();
            // Codes 2 to 23 are fixed rates from 32 to 2048 Kbps, and code 24 is Custom; codes 0
            // and 1 are not offered.
            values.Add(2, "32Kbps");
            values.Add(3, "48Kbps");
            values.Add(4, "64Kbps");
            values.Add(5, "80Kbps");
            values.Add(6, "96Kbps");
            values.Add(7, "128Kbps");
            values.Add(8, "160Kbps");
            values.Add(9, "192Kbps");
            values.Add(10, "224Kbps");
            values.Add(11, "256Kbps");
            values.Add(12, "320Kbps");
            values.Add(13, "384Kbps");
            values.Add(14, "448Kbps");
            values.Add(15, "512Kbps");
            values.Add(16, "640Kbps");
            values.Add(17, "768Kbps");
            values.Add(18, "896Kbps");
            values.Add(19, "1024Kbps");
            values.Add(20, "1280Kbps");
            values.Add(21, "1536Kbps");
            values.Add(22, "1792Kbps");
            values.Add(23, "2048Kbps");
            values.Add(24, "Custom");
            comboBoxMaxBitrate.DataSource = new System.Windows.Forms.BindingSource(values, null);
            comboBoxMaxBitrate.DisplayMember = "value";
            comboBoxMaxBitrate.ValueMember = "key";
        }

        protected void HideControls()
        {
            //legacy TVR10/11 devices cannot control these NVR settings.
            labelExpiredTime.Visible = false;
            numericUpDownExpiredTime.Visible = false;
            labelExpiredTimeDay.Visible = false;

            labelRedundant.Visible = false;
            checkBoxRedundant.Visible = false;
            
            // Audio recording is disabled rather than hidden, so it stays visible but cannot be
            // changed.
            labelAudioRecording.Enabled = false;
            checkBoxAudioRecording.Enabled = false;
        }

        #region InitializeComponents

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer container if one was created, before the base form's cleanup.
        /// </summary>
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
