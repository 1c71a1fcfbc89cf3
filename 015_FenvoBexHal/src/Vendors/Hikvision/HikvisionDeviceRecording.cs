/*
 * Builds a device configuration's recording page and shows one camera at a time. The Load handler
 * localizes the controls, fills the lists that do not depend on the camera and loads the selected
 * camera. LoadState rebuilds the per-camera lists from the camera's reported abilities
 * (resolutions per stream, frame rates per resolution, bitrates, bitrate types), then
 * LoadStateCompression and LoadStateRecordMode select the stored values. SaveState writes the
 * controls back into the same camera and compression objects. _currentCameraState,
 * _currentCompressionState and _currentStreamIndex are a shared cursor, so every switch of camera
 * or stream saves before moving it. A static factory returns a subclass for the device type, which
 * overrides these virtual steps.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Recording page of the device configuration: per camera whether it records, the main
    /// stream's resolution, frame rate, maximum bitrate and audio, the pre/post event times and
    /// the expiry of the recordings. The lists offer what the camera reported (its abilities) or
    /// else the device's standard codes.
    /// </summary>
    public partial class HikvisionDeviceRecording : UserControl
    {
        /// <summary>
        /// Stream positions match the stream mode list built in PopulateStreamModeComboBox: main
        /// stream at 0, sub stream at 1, event stream at 2.
        /// </summary>
        protected const int MainStreamIndex = 0;
        /// <summary>
        /// Besides selecting the event stream's compression, this index is where the camera's event
        /// recording flag is stored (LoadStateRecordMode and SaveStateRecordMode).
        /// </summary>
        protected const int EventStreamIndex = 2;

        /// <summary>
        /// Null only after the parameterless constructor; the Load handler then does nothing and
        /// Save returns true without writing.
        /// </summary>
        protected HikvisionStateDevice _deviceState;
        protected ConfigMode _mode;
        /// <summary>
        /// Position in _deviceState.Cameras of the shown camera; it is also the key bound in
        /// comboBoxChannel.
        /// </summary>
        protected int _currentChannel;
        protected bool _singleCameraMode;
        /// <summary>
        /// Set only at the end of the Load handler, so Save does not write controls that were never
        /// filled.
        /// </summary>
        protected bool _isStateLoaded;
        protected HikvisionStateCamera _currentCameraState;
        /// <summary>
        /// The compression object that the controls show; SaveStateCompression writes into it in
        /// place, so it must match _currentStreamIndex whenever a save runs.
        /// </summary>
        protected HikvisionStateCamera.HikvisionStateCameraCompression _currentCompressionState;
        protected int _currentStreamIndex;
        /// <summary>
        /// One dictionary per stream index (0 to 2), mapping resolution code to display text.
        /// </summary>
        protected List<Dictionary<int, string>> _resolutionDropDownValues = new List<Dictionary<int, string>>();
        /// <summary>
        /// Keyed by resolution code, not by stream; a code found in several streams shares one
        /// frame rate list.
        /// </summary>
        protected Dictionary<int, Dictionary<int, string>> _framerateDropdownValues = new Dictionary<int, Dictionary<int, string>>();

        protected Dictionary<int, string> _preEventRecordDuration;
        protected Dictionary<int, string> _postEventRecordDuration;

        /// <summary>
        /// High bit of a max bitrate: the rest is a custom bitrate in bit/s.
        /// </summary>
        protected const uint MaxUint = 0x80000000;

        /// <summary>
        /// Copy-to check boxes of the designer; the Tag of each is a camera position.
        /// </summary>
        protected const int MaxCopyToChannels = 32;
        protected int _cameraCount;
        protected int _numberOfIpCameras;

        /// <summary>
        /// Used by the designer; without a device state the page stays empty.
        /// </summary>
        public HikvisionDeviceRecording()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Defaults to single configuration mode, which is also the mode that enables the schedule
        /// button.
        /// </summary>
        public HikvisionDeviceRecording(HikvisionStateDevice deviceState)
            : this(deviceState, ConfigMode.Single)
        {
        }

        /// <summary>
        /// Dereferences deviceState at once, so it must not be null here.
        /// </summary>
        public HikvisionDeviceRecording(HikvisionStateDevice deviceState, ConfigMode mode)
            : this()
        {
            _deviceState = deviceState;
            _mode = mode;
            _cameraCount = deviceState.Cameras.Count;
        }

        /// <summary>
        /// Picks the page subclass for the device type. Types without a case get this base page.
        /// </summary>
        public static HikvisionDeviceRecording GetUI(HikvisionStateDevice deviceState)
        {
            // Tvn20 gets its page only through this method; GetBulkConfigurationUI has no Tvn20
            // case and would give it the base page.
            if (deviceState.DeviceType == DeviceType.Tvn20)
                return new Tvn20DeviceRecording(deviceState);
            // Every other type goes through the bulk factory in single mode, so both factories
            // give the same subclass for those types.
            return GetBulkConfigurationUI(deviceState, ConfigMode.Single);
        }

        public static HikvisionDeviceRecording GetBulkConfigurationUI(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            switch (deviceState.DeviceType)
            {
                case DeviceType.Tvr10:
                    return new Tvr10DeviceRecording(deviceState, mode);
                case DeviceType.Dvsrxu:
                    return new DVSRxUDeviceRecording(deviceState, mode);
                case DeviceType.Tvr40:
                    return new Tvr40DeviceRecording(deviceState, mode);
                case DeviceType.goVision:
                    return new TvrR1DeviceRecording(deviceState, mode);
                case DeviceType.goVision2:
                    return new TvrR2DeviceRecording(deviceState, mode);
                case DeviceType.VeDvr:
                    return new VeDvrDeviceRecording(deviceState, mode);
                case DeviceType.Tvr60:
                    return new Tvr60DeviceRecording(deviceState, mode);
                default:
                    return new HikvisionDeviceRecording(deviceState, mode);
            }
        }

        public HikvisionStateDevice DeviceState
        {
            get { return _deviceState; }
        }

        /// <summary>
        /// Edits one camera only: its state is the first of the device state.
        /// </summary>
        public virtual void SetSingleCameraMode(int cameraNumber)
        {
            // Loads the first camera of the device state and locks the channel list. Calling this
            // before the Load handler makes that handler select and load channel 0.
            _singleCameraMode = true;
            _currentChannel = 0;
            comboBoxChannel.Enabled = false;
        }

        /// <summary>
        /// Labels come from CoordinatorText; labelCompressionSettings and groupBoxCompression share
        /// one text. Subclasses can override this to add or change texts.
        /// </summary>
        protected virtual void LocalizeControls()
        {
            labelChannel.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasLabelSelectCamera);
            comboBoxRecordingVideo.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelVideoRecording);
            groupBoxCompression.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingGroupBoxCompression);
            labelResolution.Text = CoordinatorText.GetText(TextId.CommonLabelResolution);
            labelFrameRate.Text = CoordinatorText.GetText(TextId.CommonLabelFrameRate);
            labelMaxBitrate.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelMaxBitrate);
            checkBoxStreamAudio.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelStreamAudio);
            groupBoxSettings.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingGroupBoxSettings);
            labelPreEvent.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelPreEvent);
            labelPostEvent.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelPostEvent);
            labelExpiredTime.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelExpiredTime);
            labelExpiredTimeDay.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelExpiredTimeDays);
            labelStreamMode.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelStreamMode);
            labelRedundant.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelRedundant);
            labelAudioRecording.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelRecordingAudio);
            labelEnableEventRecording.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelEventRecording);
            labelQuality.Text = CoordinatorText.GetText(TextId.CommonLabelImageQuality);
            labelBitrateType.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelBitrateType);
            labelStreamAudio.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelStreamAudio);
            labelStreamModeDescription.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelStreamModeDescription);
            labelCompressionSettings.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingGroupBoxCompression);
            labelRecordingMode.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelRecordMode);
            labelHikvisionRebootWarning.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelRebootWarning);
            labelCameraCopyToDescription.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasLabelCopyToDescription);
            labelCopyTo.Text = CoordinatorText.GetText(TextId.CommonLabelCopyTo);
            buttonCopyTo.Text = CoordinatorText.GetText(TextId.CommonButtonCopy);
            buttonSelectAll.Text = CoordinatorText.GetText(TextId.CommonButtonSelectAll);
            buttonClear.Text = CoordinatorText.GetText(TextId.CommonButtonClear);
        }

        protected virtual void PopulateChannelComboBox()
        {
            // Keys are list positions, so the selected key can index _deviceState.Cameras directly
            // in comboBoxChannel_SelectionChangeCommitted.
            var channels = new Dictionary<int, string>();
            for (int i = 0; i < _deviceState.Cameras.Count; i++)
            {
                HikvisionStateCamera camera = _deviceState.Cameras[i];
                // An untitled camera is named by the localized camera label plus its 1-based
                // position; for example, position 2 without a title shows that label followed by
                // 3.
                channels.Add(i, string.IsNullOrEmpty(camera.Title) ? string.Format("{0} {1}", CoordinatorText.GetText(TextId.CommonLabelCamera), i + 1) : camera.Title);
            }
            ConfigUtilities.BindComboBoxWithValues(comboBoxChannel, channels);

            // The copy-to boxes of the analog cameras; subclasses show those of IP cameras.
            _numberOfIpCameras = 0;
            // The IP camera count is kept for subclasses; this method does not use it.
            for (int i = 0; i < _deviceState.Cameras.Count; i++)
            {
                if (_deviceState.Cameras[i].IsIPCamera)
                    _numberOfIpCameras++;
            }
            foreach (Control control in groupBoxCopyTo.Controls)
            {
                // Each copy-to control's Tag holds a camera position.
                int index = Convert.ToInt32(control.Tag);
                // A box is shown only for a position that exists on this device and holds an
                // analog camera; for example, with 4 cameras, the boxes tagged 4 and up stay
                // hidden.
                control.Visible = index < _deviceState.Cameras.Count && !_deviceState.Cameras[index].IsIPCamera;
            }
        }

        /// <summary>
        /// Fills the lists that do not depend on the camera.
        /// </summary>
        protected virtual void InitControls()
        {
            // These lists are bound once per page; the camera-dependent lists are rebuilt by
            // LoadState on each camera change.
            PopulateChannelComboBox();
            PopulatePreEventComboBox();
            PopulatePostEventComboBox();
            PopulateImageQualityComboBox();
        }

        /// <summary>
        /// Picture quality codes of the device (used with a variable bitrate).
        /// </summary>
        protected virtual void PopulateImageQualityComboBox()
        {
            // Codes 0 to 5 run from highest to lowest quality; they are the values stored in the
            // compression's ImageQuality.
            var qualities = new Dictionary<int, string>();
            qualities.Add(0, "Highest");
            qualities.Add(1, "Higher");
            qualities.Add(2, "Medium");
            qualities.Add(3, "Low");
            qualities.Add(4, "Lower");
            qualities.Add(5, "Lowest");
            ConfigUtilities.BindComboBoxWithValues(comboBoxQuality, qualities);
        }

        /// <summary>
        /// Bitrate types the camera reported, else variable (0) and constant (1).
        /// </summary>
        protected virtual void PopulateBitrateTypeComboBox()
        {
            var bitrateTypes = new Dictionary<int, string>();
            // Reported abilities replace the defaults entirely. An empty ability list falls back
            // to the two standard types.
            if (_currentCameraState.BitrateTypeAbilities.Count > 0)
            {
                foreach (var pair in _currentCameraState.BitrateTypeAbilities)
                    bitrateTypes[pair.Key] = pair.Value;
            }
            else
            {
                bitrateTypes.Add(0, "Variable");
                bitrateTypes.Add(1, "Constant");
            }
            ConfigUtilities.BindComboBoxWithValues(comboBoxBitrateType, bitrateTypes);
        }

        /// <summary>
        /// The picture quality applies to a variable bitrate (type 0) only.
        /// </summary>
        protected virtual void EnableQuality()
        {
            // A null selection does not equal 0, so quality stays disabled when no bitrate type is
            // selected.
            bool variable = ConfigUtilities.GetValue(comboBoxBitrateType) == 0;
            labelQuality.Enabled = variable;
            comboBoxQuality.Enabled = variable;
        }

        /// <summary>
        /// Selects the max bitrate of the stream; a custom one (high bit set) selects the last
        /// (custom) entry and shows its value in kbit/s.
        /// </summary>
        protected virtual void LoadStateMaxBitrate(HikvisionStateCamera.HikvisionStateCameraCompression compression)
        {
            // The mask tests the high bit; a null MaxBitrate makes the comparison false and takes
            // the standard branch.
            if ((compression.MaxBitrate & MaxUint) > 0)
            {
                // Strips the high bit and converts bit/s to kbit/s. Example: 0x80000000 + 524288
                // gives 524288 / 1024 = 512.
                long customBitrate = (compression.MaxBitrate.Value - MaxUint) / 1024;
                // A value outside the numeric box's range would make setting Value throw, so that
                // case shows the box's minimum.
                if (customBitrate > (long)numericUpDownCustomMaxBitrate.Maximum || customBitrate < (long)numericUpDownCustomMaxBitrate.Minimum)
                    numericUpDownCustomMaxBitrate.Value = numericUpDownCustomMaxBitrate.Minimum;
                else
                    numericUpDownCustomMaxBitrate.Value = customBitrate;
                // The entry is selected by position, not by value, so the custom entry must be the
                // last item of the bound list.
                comboBoxMaxBitrate.SelectedIndex = comboBoxMaxBitrate.Items.Count - 1;
                // Called explicitly because the selection change above shows the box only when the
                // selected value is -1.
                EnableCustomMaxBitrate(true);
            }
            else
            {
                // A standard bitrate is the list's code itself, cast from uint to int.
                ConfigUtilities.SetValue(comboBoxMaxBitrate, (int?)compression.MaxBitrate);
                EnableCustomMaxBitrate(false);
            }
        }

        /// <summary>
        /// Event recording controls follow the camera's enabled state.
        /// </summary>
        protected virtual void EnableEventControls(bool enabled)
        {
            // Disabling checkBoxEventRecording also stops SaveStateRecordMode from writing the
            // event recording flag.
            labelEnableEventRecording.Enabled = enabled;
            checkBoxEventRecording.Enabled = enabled;
        }

        /// <summary>
        /// Editing a field restores its normal background.
        /// </summary>
        protected void InputControls_OnChange(object sender, EventArgs e)
        {
            // Wired to input controls' change events; the sender must be a Control or the cast
            // throws.
            Control control = (Control)sender;
            // Check boxes keep their background; every other control gets the standard window
            // color back.
            if ((control as CheckBox) == null)
                control.BackColor = System.Drawing.SystemColors.Window;
        }

        /// <summary>
        /// Copies the shown camera's recording settings (and, between analog cameras, its stream
        /// settings) to the cameras checked in the copy-to group.
        /// </summary>
        protected virtual void CopyToCheckedCameras()
        {
            // Saves first, so the shown camera's unsaved edits are part of what is copied.
            SaveState();
            foreach (Control control in groupBoxCopyTo.Controls)
            {
                CheckBox checkBox = control as CheckBox;
                // Hidden boxes are skipped even if checked, and Clear unchecks them anyway.
                if (checkBox == null || !checkBox.Visible || !checkBox.Checked)
                    continue;
                int index = Convert.ToInt32(checkBox.Tag);
                // Skips tags beyond the camera count and the source camera itself, matched by
                // reference.
                if (index >= _deviceState.Cameras.Count || _deviceState.Cameras[index] == _currentCameraState)
                    continue;

                HikvisionStateCamera target = _deviceState.Cameras[index];
                // The IP camera copy is used when either side is an IP camera; the full copy only
                // between two analog cameras.
                if (target.IsIPCamera || _currentCameraState.IsIPCamera)
                    target.CopyIPCameraRecordingProperties(_currentCameraState);
                else
                    target.CopyCameraRecordingProperties(_currentCameraState);
            }
        }

        private void buttonCopyTo_Click(object sender, EventArgs e)
        {
            CopyToCheckedCameras();
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            foreach (Control control in groupBoxCopyTo.Controls)
            {
                // Only visible boxes are checked, so cameras this page does not offer are never
                // selected.
                if (control is CheckBox && control.Visible)
                    ((CheckBox)control).Checked = true;
            }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            foreach (Control control in groupBoxCopyTo.Controls)
            {
                // Unchecks every box, hidden ones included.
                if (control is CheckBox)
                    ((CheckBox)control).Checked = false;
            }
        }

        /// <summary>
        /// Pre-event record time codes of the device.
        /// </summary>
        protected virtual void PopulatePreEventComboBox()
        {
            // Keys are the device's pre-event codes (0 disables it); LoadStateRecordMode selects
            // the camera's PreEvent by these keys.
            _preEventRecordDuration = new Dictionary<int, string>();
            _preEventRecordDuration.Add(0, "Disabled");
            _preEventRecordDuration.Add(1, "5 Seconds");
            _preEventRecordDuration.Add(2, "10 Seconds");
            _preEventRecordDuration.Add(3, "15 Seconds");
            _preEventRecordDuration.Add(4, "20 Seconds");
            _preEventRecordDuration.Add(5, "30 Seconds");
            ConfigUtilities.BindComboBoxWithValues(comboBoxPreEvent, _preEventRecordDuration);
        }

        /// <summary>
        /// Post-event record time codes of the device.
        /// </summary>
        protected virtual void PopulatePostEventComboBox()
        {
            // Post-event codes start at 0 for the shortest time; there is no disabled entry.
            _postEventRecordDuration = new Dictionary<int, string>();
            _postEventRecordDuration.Add(0, "5 Seconds");
            _postEventRecordDuration.Add(1, "10 Seconds");
            _postEventRecordDuration.Add(2, "30 Seconds");
            _postEventRecordDuration.Add(3, "1 Minute");
            _postEventRecordDuration.Add(4, "2 Minutes");
            _postEventRecordDuration.Add(5, "5 Minutes");
            _postEventRecordDuration.Add(6, "10 Minutes");
            ConfigUtilities.BindComboBoxWithValues(comboBoxPostEvent, _postEventRecordDuration);
        }

        /// <summary>
        /// Stream modes: main stream, sub stream and event stream (the list position is the
        /// stream's index in the camera's compressions).
        /// </summary>
        protected virtual void PopulateStreamModeComboBox()
        {
            // Items are plain texts with no values, so ChangeStreamMode uses SelectedIndex as the
            // stream index.
            comboBoxStreamMode.Items.Clear();
            comboBoxStreamMode.Items.Add(CoordinatorText.GetText(TextId.HikvisionCommonTextMainStream));
            comboBoxStreamMode.Items.Add(CoordinatorText.GetText(TextId.HikvisionCommonTextSubstream));
            comboBoxStreamMode.Items.Add(CoordinatorText.GetText(TextId.HikvisionCommonTextEvent));
        }

        /// <summary>
        /// Resolutions per stream: those the camera reported, else the standard codes.
        /// </summary>
        protected virtual void InitializeResolutionDictionary()
        {
            _resolutionDropDownValues = new List<Dictionary<int, string>>();
            // Three streams, one per stream mode entry; ResolutionAbilities must have at least
            // three entries or indexing throws.
            for (int stream = 0; stream < 3; stream++)
            {
                var resolutions = new Dictionary<int, string>();
                SerializableListKeyValuePairIntString abilities = _currentCameraState.ResolutionAbilities[stream];
                // A null or empty ability list for a stream falls back to the five standard codes.
                if (abilities != null && abilities.Count > 0)
                {
                    foreach (var pair in abilities)
                        resolutions[pair.Key] = pair.Value;
                }
                else
                {
                    resolutions.Add(0, "DCIF");
                    resolutions.Add(1, "CIF");
                    resolutions.Add(2, "QCIF");
                    resolutions.Add(3, "4CIF");
                    resolutions.Add(4, "2CIF");
                }
                _resolutionDropDownValues.Add(resolutions);
            }
        }

        /// <summary>
        /// Frame rates per resolution: those the camera reported, else the standard codes.
        /// </summary>
        protected virtual void InitializeFrameratesDictionary()
        {
            // Must run after InitializeResolutionDictionary, because it walks the resolution codes
            // collected there.
            _framerateDropdownValues = new Dictionary<int, Dictionary<int, string>>();
            foreach (Dictionary<int, string> resolutions in _resolutionDropDownValues)
            {
                foreach (int resolution in resolutions.Keys)
                {
                    // The first stream to list a code decides its frame rates; later streams with
                    // the same code reuse them.
                    if (_framerateDropdownValues.ContainsKey(resolution))
                        continue;

                    Dictionary<int, string> abilities;
                    if (_currentCameraState != null && _currentCameraState.FrameratesAbilities.TryGetValue(resolution, out abilities) && abilities.Count > 0)
                    {
                        // Copies the camera's list, so the bound list is separate from the camera
                        // state's dictionary.
                        _framerateDropdownValues.Add(resolution, new Dictionary<int, string>(abilities));
                        continue;
                    }
                    // Default frame rate codes skip 1 to 4; code 0 is full rate and the others
                    // pair a code with a rate.
                    var frameRates = new Dictionary<int, string>();
                    frameRates.Add(0, "Full");
                    frameRates.Add(5, "1");
                    frameRates.Add(6, "2");
                    frameRates.Add(7, "4");
                    frameRates.Add(8, "6");
                    frameRates.Add(9, "8");
                    frameRates.Add(10, "10");
                    frameRates.Add(11, "12");
                    frameRates.Add(12, "16");
                    frameRates.Add(13, "20");
                    _framerateDropdownValues.Add(resolution, frameRates);
                }
            }
        }

        protected virtual void PopulateResolution()
        {
            // Clamps the stream index to the last list built; for example, with two lists, stream
            // 2 uses the list at index 1.
            int stream = Math.Min(_currentStreamIndex, _resolutionDropDownValues.Count - 1);
            ConfigUtilities.BindComboBoxWithValues(comboBoxResolution, _resolutionDropDownValues[stream]);
        }

        /// <summary>
        /// Frame rates of the selected resolution.
        /// </summary>
        protected virtual void PopulateFrameRates()
        {
            // Frame rates depend on the resolution selected now, so the resolution must be set
            // before this runs.
            int? resolution = ConfigUtilities.GetValue(comboBoxResolution);
            // With no selection or an unknown code, the frame rate list keeps its previous
            // contents.
            if (resolution.HasValue && _framerateDropdownValues.ContainsKey(resolution.Value))
                ConfigUtilities.BindComboBoxWithValues(comboBoxFrameRate, _framerateDropdownValues[resolution.Value]);
        }

        /// <summary>
        /// Bitrates the camera reported, else the standard codes.
        /// </summary>
        protected virtual void PopulateMaxBitrateComboBox()
        {
            var bitrates = new Dictionary<int, string>();
            // Same fallback as the bitrate types: reported abilities replace the seven standard
            // codes.
            if (_currentCameraState.BitrateAbilities.Count > 0)
            {
                foreach (var pair in _currentCameraState.BitrateAbilities)
                    bitrates[pair.Key] = pair.Value;
            }
            else
            {
                // Keys are bitrate codes, not kbit/s; only the texts give the rate.
                bitrates.Add(7, "128 Kbps");
                bitrates.Add(11, "256 Kbps");
                bitrates.Add(15, "512 Kbps");
                bitrates.Add(17, "768 Kbps");
                bitrates.Add(19, "1024 Kbps");
                bitrates.Add(21, "1536 Kbps");
                bitrates.Add(23, "2048 Kbps");
            }
            ConfigUtilities.BindComboBoxWithValues(comboBoxMaxBitrate, bitrates);
        }

        /// <summary>
        /// Shows the compression of the selected stream.
        /// </summary>
        protected virtual void LoadStateCompression()
        {
            // Rebinds the cursor first, because SaveStateCompression later writes into this
            // object.
            _currentCompressionState = _currentCameraState.Compressions[_currentStreamIndex];
            // Order matters: the resolution list is bound and set before the frame rate list is
            // built from it, and the bitrate type is set before EnableQuality reads it.
            PopulateResolution();
            ConfigUtilities.SetValue(comboBoxResolution, _currentCompressionState.Resolution);
            PopulateFrameRates();
            ConfigUtilities.SetValue(comboBoxFrameRate, (int?)_currentCompressionState.FrameRate);
            ConfigUtilities.SetValue(comboBoxQuality, _currentCompressionState.ImageQuality);
            ConfigUtilities.SetValue(comboBoxBitrateType, _currentCompressionState.BitrateType);
            LoadStateMaxBitrate(_currentCompressionState);
            EnableQuality();
            ConfigUtilities.SetValue(checkBoxStreamAudio, _currentCompressionState.IsAudioOn);
        }

        protected virtual void SaveStateCompression()
        {
            // A null from an empty selection keeps the stored value in every field below except
            // audio.
            _currentCompressionState.Resolution = ConfigUtilities.GetValue(comboBoxResolution) ?? _currentCompressionState.Resolution;
            _currentCompressionState.FrameRate = (uint?)ConfigUtilities.GetValue(comboBoxFrameRate) ?? _currentCompressionState.FrameRate;
            // -1 is the custom entry. A null selection does not equal -1 and takes the other
            // branch.
            if (ConfigUtilities.GetValue(comboBoxMaxBitrate) == -1)
                _currentCompressionState.MaxBitrate = MaxUint + Convert.ToUInt32(numericUpDownCustomMaxBitrate.Value) * 1024;
            else
                _currentCompressionState.MaxBitrate = (uint?)ConfigUtilities.GetValue(comboBoxMaxBitrate) ?? _currentCompressionState.MaxBitrate;
            _currentCompressionState.ImageQuality = ConfigUtilities.GetValue(comboBoxQuality) ?? _currentCompressionState.ImageQuality;
            _currentCompressionState.BitrateType = ConfigUtilities.GetValue(comboBoxBitrateType) ?? _currentCompressionState.BitrateType;
            _currentCompressionState.IsAudioOn = ConfigUtilities.GetValue(checkBoxStreamAudio);
        }

        protected virtual void LoadStateRecordMode()
        {
            // Named like a combo box but used as a check box; it is read through its Checked state
            // elsewhere.
            ConfigUtilities.SetValue(comboBoxRecordingVideo, _currentCameraState.IsRecordingOn);
            ConfigUtilities.SetValue(comboBoxPreEvent, _currentCameraState.PreEvent);
            ConfigUtilities.SetValue(comboBoxPostEvent, _currentCameraState.PostEvent);
            ConfigUtilities.SetValue(numericUpDownExpiredTime, _currentCameraState.ExpiredTime);
            ConfigUtilities.SetValue(checkBoxRedundant, _currentCameraState.IsRedundantOn);
            ConfigUtilities.SetValue(checkBoxAudioRecording, _currentCameraState.IsRecordAudio);
            // The event recording flag lives on the event stream's compression, not on the camera.
            ConfigUtilities.SetValue(checkBoxEventRecording, _currentCameraState.Compressions[EventStreamIndex].IsEventRecordingOn);
        }

        protected virtual void SaveStateRecordMode()
        {
            // A control left without a value keeps the stored value.
            _currentCameraState.IsRecordingOn = ConfigUtilities.GetValue(comboBoxRecordingVideo) ?? _currentCameraState.IsRecordingOn;
            _currentCameraState.PreEvent = ConfigUtilities.GetValue(comboBoxPreEvent) ?? _currentCameraState.PreEvent;
            _currentCameraState.PostEvent = ConfigUtilities.GetValue(comboBoxPostEvent) ?? _currentCameraState.PostEvent;
            // Hidden or disabled controls do not overwrite the camera state, so a page that hides
            // a field keeps the device's value.
            if (numericUpDownExpiredTime.Visible)
                _currentCameraState.ExpiredTime = ConfigUtilities.GetValue(numericUpDownExpiredTime);
            if (checkBoxRedundant.Visible)
                _currentCameraState.IsRedundantOn = ConfigUtilities.GetValue(checkBoxRedundant);
            if (checkBoxAudioRecording.Enabled)
                _currentCameraState.IsRecordAudio = ConfigUtilities.GetValue(checkBoxAudioRecording);
            if (checkBoxEventRecording.Enabled)
                _currentCameraState.Compressions[EventStreamIndex].IsEventRecordingOn = ConfigUtilities.GetValue(checkBoxEventRecording);
            // Circular recording is a device setting, shown here by the pages that offer it.
            if (checkBoxCircularRecording.Visible)
                _deviceState.System.CircularRecording = ConfigUtilities.GetValue(checkBoxCircularRecording);
        }

        protected virtual void LoadState()
        {
            // Moves the cursor to the newly selected camera; the previous camera must already have
            // been saved.
            _currentCameraState = _deviceState.Cameras[_currentChannel];
            // Each camera opens on its main stream, whatever stream the previous camera showed.
            _currentStreamIndex = MainStreamIndex;

            // Resolutions come before frame rates, and all lists are bound before
            // LoadStateCompression selects values in them.
            InitializeResolutionDictionary();
            InitializeFrameratesDictionary();
            PopulateStreamModeComboBox();
            PopulateMaxBitrateComboBox();
            PopulateBitrateTypeComboBox();
            // Subclasses may build an empty stream mode list; the selection is then left unset.
            if (comboBoxStreamMode.Items.Count > 0)
                comboBoxStreamMode.SelectedIndex = MainStreamIndex;

            LoadStateCompression();
            LoadStateRecordMode();
            // A disabled camera gets read-only controls, and the disabled event check box is then
            // not saved.
            EnableControls(_currentCameraState.Enabled);
        }

        protected virtual void SaveState()
        {
            // Saves the shown stream's compression and then the camera's recording settings; other
            // streams were saved when the user left them.
            SaveStateCompression();
            SaveStateRecordMode();
        }

        /// <summary>
        /// Opens the recording schedule of the shown camera.
        /// </summary>
        protected virtual void ShowRecordingSchedule()
        {
            // Opens a modal dialog owned by this page on the camera's schedule collection and
            // disposes it on close.
            using (var schedules = new HikvisionDeviceRecordingSchedule(_currentCameraState.RecordingSchedules))
            {
                schedules.ShowDialog(this);
            }
        }

        protected virtual void EnableControls(bool enable)
        {
            comboBoxRecordingVideo.Enabled = enable;
            groupBoxCompression.Enabled = enable;
            groupBoxSettings.Enabled = enable;
            // Event controls follow the same flag through their own virtual method, which
            // subclasses can override.
            EnableEventControls(enable);
        }

        public virtual bool IsValidData()
        {
            // The base page accepts everything; Save refuses to write when a subclass override
            // returns false.
            return true;
        }

        /// <summary>
        /// Writes the controls back to the camera state.
        /// </summary>
        public virtual bool Save()
        {
            // A page that was never loaded reports success and leaves the state untouched.
            if (!_isStateLoaded)
                return true;

            if (!IsValidData())
                return false;

            SaveState();
            return true;
        }

        private void HikvisionDeviceRecording_Load(object sender, EventArgs e)
        {
            // Leaves the page unfilled in the designer, without a device state, or for a device
            // with no cameras.
            if (DesignMode || _deviceState == null || _deviceState.Cameras.Count == 0)
                return;

            LocalizeControls();
            InitControls();
            // Selects the channel before LoadState, so the list matches the camera being loaded,
            // which is channel 0 after SetSingleCameraMode.
            ConfigUtilities.SetValue(comboBoxChannel, _currentChannel);
            LoadState();
            _isStateLoaded = true;
        }

        private void comboBoxChannel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Saves before switching, so edits go to the camera that was shown and not to the new
            // one.
            SaveState();
            _currentChannel = ConfigUtilities.GetValue(comboBoxChannel).Value;
            LoadState();
        }

        private void comboBoxResolution_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Only the frame rate list is rebuilt; the stored frame rate is applied again on the
            // next LoadStateCompression.
            PopulateFrameRates();
        }

        /// <summary>
        /// Shows the custom bitrate box when the custom entry (-1) of the max bitrate list is
        /// selected.
        /// </summary>
        protected virtual void EnableCustomMaxBitrate(bool theValue)
        {
            // The label and the numeric box are shown and hidden together.
            numericUpDownCustomMaxBitrate.Visible = theValue;
            labelCustomBitrate.Visible = theValue;
        }

        /// <summary>
        /// An encoder camera's compression is set on the recorder: all compression controls are
        /// editable.
        /// </summary>
        protected virtual void InitCompressionControlsForEncoderCamera()
        {
            // Only these four controls are enabled here; quality and bitrate type stay under
            // EnableQuality and the group box.
            comboBoxResolution.Enabled = true;
            comboBoxFrameRate.Enabled = true;
            comboBoxMaxBitrate.Enabled = true;
            checkBoxStreamAudio.Enabled = true;
        }

        /// <summary>
        /// Whether the encoder camera of the channel offers audio: its main stream reports more
        /// than one encode stream type (video and video with audio). Without reported types the
        /// recorder's setting applies.
        /// </summary>
        protected bool AudioEncoderCameraEnable(int cameraIndex)
        {
            // Matches on CameraIndex and not on list position; the first match decides.
            foreach (HikvisionStateCamera camera in _deviceState.Cameras)
            {
                if (camera.CameraIndex != cameraIndex)
                    continue;

                SerializableListKeyValuePairIntString streamTypes = camera.EncodeStreamTypeAbilities[MainStreamIndex];
                // Example: two reported types give true, one type gives false, and a null or empty
                // list gives true.
                return streamTypes == null || streamTypes.Count == 0 || streamTypes.Count > 1;
            }
            // Without a camera that has this index, audio counts as not offered.
            return false;
        }

        private void comboBoxMaxBitrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The type test keeps the cast from failing while SelectedValue is null or not an int,
            // as can happen during binding.
            EnableCustomMaxBitrate(comboBoxMaxBitrate.SelectedValue is int && (int)comboBoxMaxBitrate.SelectedValue == -1);
        }

        private void comboBoxStreamMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ChangeStreamMode();
        }

        /// <summary>
        /// Keeps the shown stream's settings and shows the stream picked in the stream mode list.
        /// </summary>
        protected virtual void ChangeStreamMode()
        {
            // Saves the previous stream before moving the index, so its edits stay with that
            // stream.
            SaveStateCompression();
            _currentStreamIndex = comboBoxStreamMode.SelectedIndex;
            LoadStateCompression();
        }

        /// <summary>
        /// The recording settings apply only while video recording is on; the schedule is edited
        /// for one camera.
        /// </summary>
        protected virtual void checkBoxRecordingVideo_CheckedChanged(object sender, EventArgs e)
        {
            // The schedule is edited for one camera at a time, so bulk modes keep the button
            // disabled even when recording is on.
            buttonSchedule.Enabled = comboBoxRecordingVideo.Checked && _mode == ConfigMode.Single;
            // Pre and post event times apply only while video recording is checked.
            comboBoxPreEvent.Enabled = comboBoxRecordingVideo.Checked;
            comboBoxPostEvent.Enabled = comboBoxRecordingVideo.Checked;
            labelPreEvent.Enabled = comboBoxRecordingVideo.Checked;
            labelPostEvent.Enabled = comboBoxRecordingVideo.Checked;
        }

        private void buttonSchedule_Click(object sender, EventArgs e)
        {
            ShowRecordingSchedule();
        }
    }
}
