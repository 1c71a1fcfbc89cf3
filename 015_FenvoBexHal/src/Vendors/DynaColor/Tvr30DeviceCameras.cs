/*
 * Edits one channel at a time of a Tvr30StateDevice whose settings are per-channel arrays.
 * UpdateControls loads the channel's values into the controls, and SaveState writes them back.
 * Both use _currentChannel as the array index, so every channel switch saves the shown channel
 * before moving and reloading. Until the Load handler has built the combo boxes and set _init,
 * SaveState, IsValid's checks and dirty marking do nothing. Save commits only after an input
 * changed and the title validates. PushToDevice passes the edited state and the snapshot taken at
 * assignment to SaveCameras.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.DynaColor
{
    /// <summary>
    /// Cameras tab of the TVR30 configuration: title, covert, audio, video adjustment, video loss,
    /// motion detection and dome (PTZ) settings of each channel.
    /// </summary>
    public partial class Tvr30DeviceCameras : UserControl
    {
        /// <summary>
        /// False until the Load handler finishes. It gates SaveState, IsValid's checks, dirty
        /// marking and channel changes, so filling controls during setup never counts as an edit.
        /// </summary>
        private bool _init = false;
        private int _currentChannel = 0;
        /// <summary>
        /// Set by any input control change after load. When it is false, Save skips validation and
        /// writing.
        /// </summary>
        private bool _dirty = false;
        private Tvr30Driver _tvr30Driver;
        private Tvr30StateDevice _config;
        private string _initalStateXml = String.Empty;
        private string _msgValidStringCharacters = string.Empty;
        private string _msgBlanksNotAllowed = string.Empty;
        /// <summary>
        /// Per-channel lists built in InitControls. Audio enabled means AudioOff is not On. Visible
        /// starts as Covert not On, and SaveState later sets it from the not-in-use box.
        /// </summary>
        private List<bool> _audioEnabledList = new List<bool>();
        private List<bool> _cameraVisibleList = new List<bool>();
        private List<bool> _ptzEnabledList = new List<bool>();

        public Tvr30DeviceCameras()
        {
            InitializeComponent();
            LocalizeControls();

            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, InputControls_OnChange);
        }

        #region properties

        public Tvr30Driver Tvr30Driver
        {
            set { _tvr30Driver = value; }
        }

        public Tvr30StateDeviceEnums.ConfigMode ConfigMode { get; set; }

        public Tvr30StateDevice Configuration
        {
            get { return _config; }
            set
            {
                _config = value;
                // Snapshot of the state at assignment; ConfigurationHasChanged compares against it
                // and PushToDevice passes it to SaveCameras.
                if (_config != null)
                    _initalStateXml = ConfigUtilities.GetXmlFromSerializedObject(typeof(Tvr30StateDevice), _config);
            }
        }

        // The PTZ flags come from the dome protocol: a channel with a protocol other than None is PTZ.
        public bool ApplyPTZFlags
        {
            get { return _config != null && _config.DomeProtocol != null; }
        }

        public string[] CameraTitles
        {
            get { return _config == null ? null : _config.CameraTitle; }
        }

        public List<bool> AudioEnabledList
        {
            get { return _audioEnabledList; }
            set { _audioEnabledList = value; }
        }

        public List<bool> CameraVisibleList
        {
            get { return _cameraVisibleList; }
            set { _cameraVisibleList = value; }
        }

        public List<bool> PTZEnabledList
        {
            get { return _ptzEnabledList; }
            set { _ptzEnabledList = value; }
        }

        /// <summary>
        /// Set true by SaveState when the audio-off box flips an entry of AudioEnabledList. Nothing
        /// in this control resets it.
        /// </summary>
        public bool HasAudioEnabledListChanged { get; set; }

        #endregion

        #region public functions

        public void SelectCamera(int cameraNumber)
        {
            // Camera numbers start at 0, as the combo index does.
            if (_init)
                SaveState();

            _currentChannel = cameraNumber;
            // The bounds check matters before Load, while the combo is still empty. InitControls
            // later applies the stored channel, clamped with Math.Min to the last entry.
            if (comboBoxChannel.Items.Count > _currentChannel)
                comboBoxChannel.SelectedIndex = _currentChannel;
            // Once a caller picks the camera, the user can no longer switch channels from this
            // tab.
            comboBoxChannel.Enabled = false;

            if (_init)
                UpdateControls();
        }

        public void DisableMotionGridButton()
        {
            numericAreaThreshold.Enabled = false;
        }

        /// <summary>
        /// Returns true without checking when nothing changed. On a validation failure it returns
        /// false with the error shown on the title box and leaves _dirty set, so a later call
        /// validates again.
        /// </summary>
        public bool Save()
        {
            if (!_dirty)
                return true;

            if (!IsValid())
                return false;

            SaveState();
            _dirty = false;

            return true;
        }

        public void PushToDevice()
        {
            _config.SaveCameras(_tvr30Driver, _initalStateXml);
        }

        /// <summary>
        /// Writes the shown channel into _config first so pending edits count, then compares
        /// BaseXml with the snapshot, ignoring case.
        /// </summary>
        public bool ConfigurationHasChanged()
        {
            SaveState();
            return !_config.BaseXml.Equals(_initalStateXml, StringComparison.OrdinalIgnoreCase);
        }

        public bool IsValid()
        {
            errorProvider.Clear();

            // Before load there is nothing to check. A bulk configuration accepts an empty title.
            if (!_init || textBoxTitle.Text == string.Empty && _config.IsBulk)
                return true;

            if (string.IsNullOrWhiteSpace(textBoxTitle.Text) || !Tvr30StateDevice.IsValidTvr30StringName(textBoxTitle.Text))
            {
                // The blank message takes precedence over the character message, so a title of
                // only spaces gets the no-blanks text.
                errorProvider.SetError(textBoxTitle, string.IsNullOrWhiteSpace(textBoxTitle.Text) ? _msgBlanksNotAllowed : _msgValidStringCharacters);
                return false;
            }

            return true;
        }

        #endregion

        #region events

        private void Tvr30DeviceCameras_Load(object sender, EventArgs e)
        {
            // Controls are built and filled while _init is still false. Their change events
            // therefore don't set _dirty, and SaveState doesn't copy half-filled controls back.
            InitControls();
            UpdateControls();
            _init = true;
        }

        private void comboBoxChannel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!_init)
                return;
            // Edits belong to the channel shown before the change.
            if (!IsValid())
            {
                // Reverting the selection keeps the invalid edit and its error on screen, on the
                // channel it belongs to.
                comboBoxChannel.SelectedIndex = _currentChannel;
                return;
            }
            SaveState();
            _currentChannel = comboBoxChannel.SelectedIndex;
            UpdateControls();
        }

        private void InputControls_OnChange(object sender, EventArgs e)
        {
            if (_init)
                _dirty = true;
        }

        #endregion

        #region control helpers

        private void LocalizeControls()
        {
            labelCamera.Text = CoordinatorText.GetText(TextId.CommonLabelCamera);
            labelTitle.Text = CoordinatorText.GetText(TextId.CommonLabelCameraTitle);
            checkBoxCovert.Text = CoordinatorText.GetText(TextId.DynacolorCamerasCheckBoxLabelCovert);
            checkBoxNotInUse.Text = CoordinatorText.GetText(TextId.DynacolorCamerasCheckBoxCameraNotInUse);
            checkBoxAudioOff.Text = CoordinatorText.GetText(TextId.DynacolorCamerasAudioOff);
            groupBoxAdjustVideo.Text = CoordinatorText.GetText(TextId.DynacolorCamerasGroupBoxAdjustVideo);
            labelBrightness.Text = CoordinatorText.GetText(TextId.CommonLabelBrightness);
            labelContrast.Text = CoordinatorText.GetText(TextId.CommonLabelContrast);
            labelSaturation.Text = CoordinatorText.GetText(TextId.CommonLabelSaturation);
            labelHue.Text = CoordinatorText.GetText(TextId.CommonLabelHue);
            labelVideoLoss.Text = CoordinatorText.GetText(TextId.DynacolorCamerasLabelVideoLossDetection);
            labelMotion.Text = CoordinatorText.GetText(TextId.DynacolorCamerasLabelMotionDetection);
            labelSensitivity.Text = CoordinatorText.GetText(TextId.DynacolorCamerasLabelSensitivity);
            labelAreaThreshold.Text = CoordinatorText.GetText(TextId.DynacolorCamerasLabelAreaThreshold);
            labelPtzProtocol.Text = CoordinatorText.GetText(TextId.DynacolorCamerasLabelPtzProtocol);
            labelPtzAddress.Text = CoordinatorText.GetText(TextId.DynacolorCamerasLabelPtzAddress);

            _msgBlanksNotAllowed = CoordinatorText.GetText(TextId.DynacolorCamerasValidationMessageNoBlanks);
            _msgValidStringCharacters = CoordinatorText.GetText(TextId.DynacolorCamerasValidationMessageInvalidCharacters);
        }

        private void InitControls()
        {
            if (_init || _config == null)
                return;

            // A device that reported no channel count is treated as having 16, which gives combo
            // entries "1" to "16" for indices 0 to 15.
            if (_config.MaxChannels == 0)
                _config.MaxChannels = 16;

            // Display labels are one-based, while the selected index stays zero-based: index 0
            // shows "1".
            for (int i = 1; i < _config.MaxChannels + 1; i++)
            {
                comboBoxChannel.Items.Add(i.ToString());
            }
            comboBoxChannel.SelectedIndex = Math.Min(_currentChannel, comboBoxChannel.Items.Count - 1);

            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxVideoLoss, typeof(Tvr30StateDeviceEnums.OnOffState));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxMotion, typeof(Tvr30StateDeviceEnums.MotionDetect));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxPtzProtocol, typeof(Tvr30StateDeviceEnums.DomeProtocol));

            // The lists hold one entry per channel, as read from the device.
            _audioEnabledList.Clear();
            _cameraVisibleList.Clear();
            _ptzEnabledList.Clear();
            for (int i = 0; i < _config.MaxChannels; i++)
            {
                _audioEnabledList.Add(GetOnOff(_config.AudioOff, i) != Tvr30StateDeviceEnums.OnOffState.On);
                _cameraVisibleList.Add(GetOnOff(_config.Covert, i) != Tvr30StateDeviceEnums.OnOffState.On);
                _ptzEnabledList.Add(_config.DomeProtocol != null && _config.DomeProtocol[i] != null && _config.DomeProtocol[i] != Tvr30StateDeviceEnums.DomeProtocol.None);
            }
        }

        /// <summary>
        /// Returns null when the array is missing or too short for the channel, and UpdateControls
        /// then shows an unset control. For example, a Covert array of length 8 with channel 10
        /// gives null.
        /// </summary>
        private static Tvr30StateDeviceEnums.OnOffState? GetOnOff(Tvr30StateDeviceEnums.OnOffState?[] values, int channel)
        {
            return values == null || channel >= values.Length ? null : values[channel];
        }

        private static int? Get(int?[] values, int channel)
        {
            return values == null || channel >= values.Length ? null : values[channel];
        }

        private void UpdateControls()
        {
            if (_config == null)
                return;

            int channel = _currentChannel;

            ConfigUtilities.SetValue(textBoxTitle, _config.CameraTitle == null ? null : _config.CameraTitle[channel]);
            // Checked means On. A missing value gives null, so the check box shows no definite
            // state.
            ConfigUtilities.SetValue(checkBoxCovert, GetOnOff(_config.Covert, channel) == null ? (bool?)null : GetOnOff(_config.Covert, channel) == Tvr30StateDeviceEnums.OnOffState.On);
            ConfigUtilities.SetValue(checkBoxAudioOff, GetOnOff(_config.AudioOff, channel) == null ? (bool?)null : GetOnOff(_config.AudioOff, channel) == Tvr30StateDeviceEnums.OnOffState.On);
            // The not-in-use box shows the inverse of the visible flag, and SaveState inverts it
            // back.
            ConfigUtilities.SetValue(checkBoxNotInUse, channel < _cameraVisibleList.Count ? !_cameraVisibleList[channel] : (bool?)null);
            ConfigUtilities.SetValue(numericBrightness, Get(_config.Brightness, channel));
            ConfigUtilities.SetValue(numericContrast, Get(_config.Contrast, channel));
            ConfigUtilities.SetValue(numericSaturation, Get(_config.Saturation, channel));
            ConfigUtilities.SetValue(numericHue, Get(_config.Hue, channel));
            ConfigUtilities.SetValue(comboBoxVideoLoss, (int?)GetOnOff(_config.VideoLossDetect, channel));
            // The enum value is cast to its int to select the matching combo entry.
            ConfigUtilities.SetValue(comboBoxMotion, _config.MotionDetect == null ? null : (int?)_config.MotionDetect[channel]);
            ConfigUtilities.SetValue(numericSensitivity, Get(_config.Sensitivity, channel));
            ConfigUtilities.SetValue(numericAreaThreshold, Get(_config.AreaThreshold, channel));
            ConfigUtilities.SetValue(comboBoxPtzProtocol, _config.DomeProtocol == null ? null : (int?)_config.DomeProtocol[channel]);
            ConfigUtilities.SetValue(numericPtzAddress, Get(_config.DomeId, channel));
        }

        private void SaveState()
        {
            // Returning before load keeps the still-empty controls from overwriting the
            // configuration.
            if (!_init || _config == null)
                return;

            int channel = _currentChannel;

            // Each field is written only when its array exists and the control holds a definite
            // value. An indeterminate box, an empty control or an unselected combo leaves the
            // value as read from the device.
            if (_config.CameraTitle != null && ConfigUtilities.GetValue(textBoxTitle) != null)
                _config.CameraTitle[channel] = textBoxTitle.Text;
            if (_config.Covert != null && checkBoxCovert.CheckState != CheckState.Indeterminate)
                _config.Covert[channel] = checkBoxCovert.Checked ? Tvr30StateDeviceEnums.OnOffState.On : Tvr30StateDeviceEnums.OnOffState.Off;
            if (_config.AudioOff != null && checkBoxAudioOff.CheckState != CheckState.Indeterminate)
            {
                bool audioEnabled = !checkBoxAudioOff.Checked;
                _config.AudioOff[channel] = checkBoxAudioOff.Checked ? Tvr30StateDeviceEnums.OnOffState.On : Tvr30StateDeviceEnums.OnOffState.Off;
                // Example: checking the audio-off box on channel 2, whose entry was true, makes
                // the entry false and sets HasAudioEnabledListChanged. Unchecking it later flips
                // the entry back, but the flag stays true.
                if (channel < _audioEnabledList.Count && _audioEnabledList[channel] != audioEnabled)
                {
                    _audioEnabledList[channel] = audioEnabled;
                    HasAudioEnabledListChanged = true;
                }
            }
            // The visible flag lives only in the list and is not written to _config here.
            if (channel < _cameraVisibleList.Count && checkBoxNotInUse.CheckState != CheckState.Indeterminate)
                _cameraVisibleList[channel] = !checkBoxNotInUse.Checked;

            SetValue(_config.Brightness, channel, numericBrightness);
            SetValue(_config.Contrast, channel, numericContrast);
            SetValue(_config.Saturation, channel, numericSaturation);
            SetValue(_config.Hue, channel, numericHue);
            SetValue(_config.Sensitivity, channel, numericSensitivity);
            SetValue(_config.AreaThreshold, channel, numericAreaThreshold);
            SetValue(_config.DomeId, channel, numericPtzAddress);

            if (_config.VideoLossDetect != null && comboBoxVideoLoss.SelectedValue != null)
                _config.VideoLossDetect[channel] = (Tvr30StateDeviceEnums.OnOffState)comboBoxVideoLoss.SelectedValue;
            if (_config.MotionDetect != null && comboBoxMotion.SelectedValue != null)
                _config.MotionDetect[channel] = (Tvr30StateDeviceEnums.MotionDetect)comboBoxMotion.SelectedValue;
            if (_config.DomeProtocol != null && comboBoxPtzProtocol.SelectedValue != null)
            {
                _config.DomeProtocol[channel] = (Tvr30StateDeviceEnums.DomeProtocol)comboBoxPtzProtocol.SelectedValue;
                // The PTZ flag follows the chosen protocol: None clears it, and any other protocol
                // sets it.
                if (channel < _ptzEnabledList.Count)
                    _ptzEnabledList[channel] = _config.DomeProtocol[channel] != Tvr30StateDeviceEnums.DomeProtocol.None;
            }
        }

        private static void SetValue(int?[] values, int channel, NumericUpDown control)
        {
            // A control left empty (a value the device did not report) keeps the stored value.
            int? value = ConfigUtilities.GetValue(control);
            // Channels beyond the array length are ignored rather than written.
            if (values != null && channel < values.Length && value != null)
                values[channel] = value;
        }

        #endregion
    }
}
