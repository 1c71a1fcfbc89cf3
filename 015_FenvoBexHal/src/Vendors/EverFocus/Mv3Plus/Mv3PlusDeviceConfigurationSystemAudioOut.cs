/*
 * Dialog that shows and edits the audio output routing held in a Mv3PlusStateDevice. The
 * constructor builds the controls, replaces the radio button captions with localized text, works
 * out how many camera audio choices the device offers and hides the rest. LoadData copies the
 * current audio settings from the state into the controls; the constructor does not call it, so
 * the owner must. Pressing OK writes every control back into the same state object and closes the
 * form, while Cancel closes it without writing anything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public partial class Mv3PlusDeviceConfigurationSystemAudioOut : Form
    {
        /// <summary>
        /// Shared with the caller: LoadData can write to it and SaveAudioOut always does, so edits
        /// made here land in the object the caller passed in.
        /// </summary>
        private Mv3PlusStateDevice DeviceState;
        /// <summary>
        /// Camera radio buttons in camera order, so index i holds camera i+1;
        /// InitializeRadiobuttonCameraAudio relies on this order to reveal the first N cameras.
        /// </summary>
        List<RadioButton> _listRadioButton = new List<RadioButton>();
        /// <summary>
        /// Number of camera choices to show; it stays 0 when GetSupportedAudioOut returns early,
        /// which leaves every camera button hidden.
        /// </summary>
        private int AudioChannelOut;

        public Mv3PlusDeviceConfigurationSystemAudioOut(Mv3PlusStateDevice deviceState)
        {
            InitializeComponent();
            LocalizeControls();
            DeviceState = deviceState;
            // GetSupportedAudioOut reads DeviceState and sets AudioChannelOut, so it must run
            // after the assignment above and before InitializeRadiobuttonCameraAudio uses that
            // count.
            GetSupportedAudioOut();
            InitializeRadiobuttonCameraAudio();
        }

        /// <summary>
        /// Only the radio buttons get localized text here; the check box, group box, OK and Cancel
        /// keep their designer captions.
        /// </summary>
        private void LocalizeControls()
        {
            radioButtonOutputChannel01.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationRadioButtonAudioChannel01);
            radioButtonOutputChannel02.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationRadioButtonAudioChannel02);

            radioButtonCamera01.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationRadioButtonCameraAudioChannel01);
            radioButtonCamera02.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationRadioButtonCameraAudioChannel02);
            radioButtonCamera03.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationRadioButtonCameraAudioChannel03);
            radioButtonCamera04.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationRadioButtonCameraAudioChannel04);
            radioButtonCamera05.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationRadioButtonCameraAudioChannel05);
            radioButtonCamera06.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationRadioButtonCameraAudioChannel06);
            radioButtonCamera07.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationRadioButtonCameraAudioChannel07);
            radioButtonCamera08.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationRadioButtonCameraAudioChannel08);
            radioButtonCamera09.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationRadioButtonCameraAudioChannel09);
            radioButtonCamera10.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationRadioButtonCameraAudioChannel10);
        }

        /// <summary>
        /// Firmware 0.91.22 leaves the count at 0, so no camera choice is shown. A 12-channel
        /// device shows 12 - 2 = 10 choices, and any other channel count is used as is, e.g. 8
        /// channels shows cameras 01 to 08.
        /// </summary>
        private void GetSupportedAudioOut()
        {
            if (DeviceState.Diagnostics.FirmwareVersion == "0.91.22")
            {
                return;
            }

            if (DeviceState.SupportedChannelCount == 12)
            {
                AudioChannelOut = DeviceState.SupportedChannelCount - 2;
                return;
            }
            AudioChannelOut = DeviceState.SupportedChannelCount;
        }

        private void InitializeRadiobuttonCameraAudio()
        {
            // The list is appended to on every call, so this method is meant to run once; a second
            // call would add the ten buttons again and shift no indexes but double the entries.
            PopulateCopyToCheckboxList();

            if (DeviceState == null)
            {
                foreach (var check in _listRadioButton)
                {
                    check.Visible = false;
                }
                return;
            }

            // Hide every camera first so that only the first AudioChannelOut buttons end up
            // visible.
            foreach (var check in _listRadioButton)
            {
                check.Visible = false;
            }

            // Reveals buttons from camera 01 upward; with AudioChannelOut at 10, all ten are
            // shown.
            for (int i = 0; i < AudioChannelOut; i++)
            {
                _listRadioButton[i].Visible = true;
            }
        }

        private void PopulateCopyToCheckboxList()
        {
            _listRadioButton.Add(radioButtonCamera01);
            _listRadioButton.Add(radioButtonCamera02);
            _listRadioButton.Add(radioButtonCamera03);
            _listRadioButton.Add(radioButtonCamera04);
            _listRadioButton.Add(radioButtonCamera05);
            _listRadioButton.Add(radioButtonCamera06);
            _listRadioButton.Add(radioButtonCamera07);
            _listRadioButton.Add(radioButtonCamera08);
            _listRadioButton.Add(radioButtonCamera09);
            _listRadioButton.Add(radioButtonCamera10);
        }

        public void LoadData()
        {
            // The enable check box is loaded on every path, including the early returns below.
            ConfigUtilities.SetValue(checkBoxAudioOutputEnable, DeviceState.StateDeviceAudio.AudioOutputEnabled);

            // On firmware 0.91.22 a set camera 01 flag is turned into output channel 01 in the
            // state itself, the channel 01 button is checked and the method returns, so channel 02
            // and the camera buttons are not loaded.
            if (DeviceState.Diagnostics.FirmwareVersion == "0.91.22" &&
                DeviceState.StateDeviceAudio.OutputCameraAudio01Enabled.Value)
            {
                DeviceState.StateDeviceAudio.OutputAudio01Enabled = true;
                ConfigUtilities.SetValue(radioButtonOutputChannel01, DeviceState.StateDeviceAudio.OutputAudio01Enabled);
                return;
            }

            // Only reached when the camera 01 case did not apply; camera 02 maps to output channel
            // 02 in the same way, again returning before the other buttons are loaded.
            if (DeviceState.Diagnostics.FirmwareVersion == "0.91.22" &&
                DeviceState.StateDeviceAudio.OutputCameraAudio02Enabled.Value)
            {
                DeviceState.StateDeviceAudio.OutputAudio02Enabled = true;
                ConfigUtilities.SetValue(radioButtonOutputChannel02, DeviceState.StateDeviceAudio.OutputAudio02Enabled);
                return;
            }

            // Normal path: every radio button is loaded from its own flag, including cameras that
            // are hidden for this device.
            ConfigUtilities.SetValue(radioButtonOutputChannel01, DeviceState.StateDeviceAudio.OutputAudio01Enabled);
            ConfigUtilities.SetValue(radioButtonOutputChannel02, DeviceState.StateDeviceAudio.OutputAudio02Enabled);

            ConfigUtilities.SetValue(radioButtonCamera01, DeviceState.StateDeviceAudio.OutputCameraAudio01Enabled);
            ConfigUtilities.SetValue(radioButtonCamera02, DeviceState.StateDeviceAudio.OutputCameraAudio02Enabled);
            ConfigUtilities.SetValue(radioButtonCamera03, DeviceState.StateDeviceAudio.OutputCameraAudio03Enabled);
            ConfigUtilities.SetValue(radioButtonCamera04, DeviceState.StateDeviceAudio.OutputCameraAudio04Enabled);
            ConfigUtilities.SetValue(radioButtonCamera05, DeviceState.StateDeviceAudio.OutputCameraAudio05Enabled);
            ConfigUtilities.SetValue(radioButtonCamera06, DeviceState.StateDeviceAudio.OutputCameraAudio06Enabled);
            ConfigUtilities.SetValue(radioButtonCamera07, DeviceState.StateDeviceAudio.OutputCameraAudio07Enabled);
            ConfigUtilities.SetValue(radioButtonCamera08, DeviceState.StateDeviceAudio.OutputCameraAudio08Enabled);
            ConfigUtilities.SetValue(radioButtonCamera09, DeviceState.StateDeviceAudio.OutputCameraAudio09Enabled);
            ConfigUtilities.SetValue(radioButtonCamera10, DeviceState.StateDeviceAudio.OutputCameraAudio10Enabled);
        }

        /// <summary>
        /// Writes all twelve radio buttons back, hidden ones included. Because the radio buttons
        /// share the group box, checking one in the UI unchecks the others, so the saved flags
        /// follow the user's single choice.
        /// </summary>
        private void SaveAudioOut()
        {
            DeviceState.StateDeviceAudio.AudioOutputEnabled = ConfigUtilities.GetValue(checkBoxAudioOutputEnable);

            DeviceState.StateDeviceAudio.OutputAudio01Enabled = ConfigUtilities.GetValue(radioButtonOutputChannel01);
            DeviceState.StateDeviceAudio.OutputAudio02Enabled = ConfigUtilities.GetValue(radioButtonOutputChannel02);
            DeviceState.StateDeviceAudio.OutputCameraAudio01Enabled = ConfigUtilities.GetValue(radioButtonCamera01);
            DeviceState.StateDeviceAudio.OutputCameraAudio02Enabled = ConfigUtilities.GetValue(radioButtonCamera02);
            DeviceState.StateDeviceAudio.OutputCameraAudio03Enabled = ConfigUtilities.GetValue(radioButtonCamera03);
            DeviceState.StateDeviceAudio.OutputCameraAudio04Enabled = ConfigUtilities.GetValue(radioButtonCamera04);
            DeviceState.StateDeviceAudio.OutputCameraAudio05Enabled = ConfigUtilities.GetValue(radioButtonCamera05);
            DeviceState.StateDeviceAudio.OutputCameraAudio06Enabled = ConfigUtilities.GetValue(radioButtonCamera06);
            DeviceState.StateDeviceAudio.OutputCameraAudio07Enabled = ConfigUtilities.GetValue(radioButtonCamera07);
            DeviceState.StateDeviceAudio.OutputCameraAudio08Enabled = ConfigUtilities.GetValue(radioButtonCamera08);
            DeviceState.StateDeviceAudio.OutputCameraAudio09Enabled = ConfigUtilities.GetValue(radioButtonCamera09);
            DeviceState.StateDeviceAudio.OutputCameraAudio10Enabled = ConfigUtilities.GetValue(radioButtonCamera10);
        }

        /// <summary>
        /// DeviceState is updated before the form closes, so the caller reads the new values once
        /// the dialog returns.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            SaveAudioOut();
            Close();
        }
    }
}
