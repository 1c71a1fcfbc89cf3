/*
 * Edits a device's network transmission limits: three stream-type flags, a concurrent-stream count
 * and a per-camera channel selection. The constructor casts the given state, builds the controls,
 * replaces their captions with localized text, then runs data initialization. Callers use LoadData
 * to copy the state into the controls and SaveData to copy the controls back. Each camera
 * checkbox's Tag holds its zero-based channel index, which links the box to a slot in
 * SelectedChannels.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class Mv7000DeviceConfigurationNetworkTransmitLimits : Form
    {
        HikvisionMvStateDevice _deviceState;

        public Mv7000DeviceConfigurationNetworkTransmitLimits(HikvisionStateDevice deviceState)
        {
            // The as cast leaves _deviceState null for any other HikvisionStateDevice type, so
            // LoadData and SaveData need an HikvisionMvStateDevice.
            _deviceState = deviceState as HikvisionMvStateDevice;

            // InitializeComponent must run first because LocalizeControls writes to the controls
            // it creates.
            InitializeComponent();
            LocalizeControls();
            InitializeData();
        }

        private void LocalizeControls()
        {
            this.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationFormNetworkTransmissionLimits);
            labelAllowedChannels.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelAllowChannels);
            labelAllowedStreams.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelAllowedStreams);
            labelConcurrentStreams.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelConcurrentStreams);
            groupBoxRtspStreaming.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationGroupBoxRtspStreaming);
            groupBoxStreamCamera.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationGroupBoxStreamCamera);
            checkBoxAlarmStream.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationCheckBoxAlarmStream);
            checkBoxPrimaryStream.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationCheckBoxPrimaryStream);
            checkBoxAlternateStream.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationCheckBoxAlternateStream);
        }

        private void InitializeData()
        {
            PopulateDeviceChannels();
        }

        protected void PopulateDeviceChannels()
        {

        }

        public void LoadData()
        {
            checkBoxPrimaryStream.Checked = _deviceState.NetworkTransLimits.PrimaryStream; 
            checkBoxAlternateStream.Checked = _deviceState.NetworkTransLimits.AlternateStream;
            checkBoxAlarmStream.Checked = _deviceState.NetworkTransLimits.AlarmStream;
            // The designer gives this control a maximum of 4 and the default minimum of 0.
            ConfigUtilities.SetValue(numericUpDownConcurrentStreams, _deviceState.NetworkTransLimits.ConcurrentStreams);
            LoadSelectedCameras(_deviceState.NetworkTransLimits.SelectedChannels);

        }

        private void LoadSelectedCameras(List<bool> values)
        {
            foreach (Control control in groupBoxStreamCamera.Controls)
            {
                // The direct cast works only because the designer adds nothing but CheckBoxes to
                // groupBoxStreamCamera.
                CheckBox checkboxValue = (CheckBox)control;
                //Disabled cameras will be unchecked by default and remain unchecked
                if (checkboxValue.Enabled)
                {
                    // Tags run from "0" for IP01 to "15" for IP16, so values needs at least 16
                    // entries.
                    int index = Convert.ToInt32(checkboxValue.Tag);
                    checkboxValue.Checked = values[index];
                }
            }
        }


        public void SaveData()
        {
            _deviceState.NetworkTransLimits.PrimaryStream = checkBoxPrimaryStream.Checked;
            _deviceState.NetworkTransLimits.AlternateStream = checkBoxAlternateStream.Checked;
            _deviceState.NetworkTransLimits.AlarmStream = checkBoxAlarmStream.Checked;

            // The control has no decimal places, so the cast to int loses nothing.
            _deviceState.NetworkTransLimits.ConcurrentStreams = (int)numericUpDownConcurrentStreams.Value;
            _deviceState.NetworkTransLimits.SelectedChannels = SaveSelectedCameras();
        }

        private List<bool> SaveSelectedCameras()
        {
            // Starts with 32 false slots. The checkboxes fill only indices 0 to 15, so slots 16 to
            // 31 stay false. For example, if only IP03 is checked, the result has true at index 2
            // and false everywhere else.
            List<bool> deviceActiveVideo = new List<bool>(new bool[32]);
            foreach (Control control in groupBoxStreamCamera.Controls)
            {
                CheckBox checkboxValue = (CheckBox)control;

                // Unlike LoadSelectedCameras, this also saves the state of disabled boxes.
                int index = Convert.ToInt32(checkboxValue.Tag);
               
                deviceActiveVideo[index] = checkboxValue.Checked;
            }

            return deviceActiveVideo;
        }

    }
}
