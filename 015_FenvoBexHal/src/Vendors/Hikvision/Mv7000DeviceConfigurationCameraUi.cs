/*
 * Backs a Windows Forms panel that edits per-camera settings of a device state held in memory:
 * stream resolutions, frame rates, bit rates, overlay text, image rotation and mirroring, and
 * recording flags. On Load the control localizes its labels, fills the camera list from the device
 * state, binds the option lists to the first camera's ability tables, and copies that camera's
 * values into the controls. Switching camera writes the controls back into the camera being left
 * (SaveData) and then loads the new one (LoadData), so _selectedCameraState always names the
 * camera whose values the controls show. Copy writes the current control values into each ticked
 * camera, limited by that camera's IPC mode and ability tables. Reset restores every camera from a
 * second device state and rebinds everything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FenvoBex.Hal.Properties;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class Mv7000DeviceConfigurationCameraUi : UserControl
    {
        /// <summary>
        /// Live device state that the panel edits; every save and copy writes into the cameras held
        /// here.
        /// </summary>
        private HikvisionMvStateDevice _deviceState;
        /// <summary>
        /// Camera whose values the controls show; null when the device has no cameras, in which
        /// case saving and validation do nothing.
        /// </summary>
        private HikvisionStateCamera _selectedCameraState;
        private HikvisionMvStateDevice _initialDeviceState;

        /// <summary>
        /// High bit of a 32-bit max bit rate, used as a flag for a custom rate; the rest of the
        /// value holds the custom rate times 1024 (see LoadStateMaxBitrate and SaveMaxBitrate).
        /// </summary>
        protected const UInt32 MaxUint = 0x80000000;

        /// <summary>
        /// Only keeps the two state references and builds the controls; no data is bound until the
        /// Load event, so the states must be filled before the control is shown.
        /// </summary>
        public Mv7000DeviceConfigurationCameraUi(HikvisionMvStateDevice deviceState, HikvisionMvStateDevice initialDeviceState)
        {
            _deviceState = deviceState;
            _initialDeviceState = initialDeviceState; //save the original state of device, for resetting
            InitializeComponent();
        }
        #region Localization
        /// <summary>
        /// Replaces the designer's English captions with localized text; it runs on Load, before
        /// any data is bound.
        /// </summary>
        private void LocalizeControls()
        {
            groupBoxCameraSettings.Text = CoordinatorText.GetText(TextId.MV7000CameraConfigurationGroupboxCameraSettings);
            labelCamera.Text = CoordinatorText.GetText(TextId.CommonLabelCamera); // Set Camera: 
            labelChannelTitle.Text = CoordinatorText.GetText(TextId.CommonLabelCameraTitle); // Camera Title: 
            checkBoxCameraEnable.Text = CoordinatorText.GetText(TextId.MV7000CameraConfigurationCheckboxEnable);
            labelIpAddress.Text = CoordinatorText.GetText(TextId.CommonLabelIpAddress); // IP Address: 
            labelIpcMode.Text = CoordinatorText.GetText(TextId.MV7000CameraConfigurationLabelIpcMode);
            groupBoxDisplay.Text = CoordinatorText.GetText(TextId.MV7000CameraConfigurationGroupboxDisplaySettings);
            labelDisplayCameraName.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasCheckBoxDisplayCameraTitle);
            labelDisplayDateTime.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasCheckBoxDisplayDateTime);
            labelDisplayDayOfWeek.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCameraLabelDisplayWeek);
            labelDateTimeFormat.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCameraLabelDateFormat);
            labelTimeFormat.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCameraLabelTimeFormat);
            groupBoxVideoSettings.Text = CoordinatorText.GetText(TextId.MV7000CameraConfigurationGroupboxVideoAdjustment);
            labelIrMode.Text = CoordinatorText.GetText(TextId.MV7000CameraConfigurationCheckboxIrMode);
            labelAutoDefog.Text = CoordinatorText.GetText(TextId.MV7000CameraConfigurationCheckboxAutoDefog);
            labelDayNight.Text = CoordinatorText.GetText(TextId.MV7000CameraConfigurationCheckboxDayNight);
            labelImageAdjust.Text = CoordinatorText.GetText(TextId.MV7000CameraConfigurationComboImageAdjustMode);
            groupBoxRecordingSettings.Text = CoordinatorText.GetText(TextId.MV7000CameraConfigurationGroupboxRecordingSettings);
            labelRecord.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelRecording);
            labelAudio.Text = CoordinatorText.GetText(TextId.CommonLabelAudio);
            labelPrimaryStream.Text = CoordinatorText.GetText(TextId.MV7000CameraConfigurationLabelPrimaryStream);
            labelSecondaryStream.Text = CoordinatorText.GetText(TextId.MV7000CameraConfigurationLabelAlternateStream);
            labelAlarmStream.Text = CoordinatorText.GetText(TextId.MV7000CameraConfigurationLabelStreamAlarm);
            labelResolution.Text = CoordinatorText.GetText(TextId.CommonLabelResolution);
            labelFramerate.Text = CoordinatorText.GetText(TextId.CommonLabelFrameRate);
            labelBitRateType.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelBitrateType);
            labelMaxBitRate.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelMaxBitrate);
            labelCustomBitRate.Text = CoordinatorText.GetText(TextId.MV7000CameraConfigurationCustomBitRate);
            labelCopyTo.Text = CoordinatorText.GetText(TextId.CommonLabelCopyTo);
            buttonCopyTo.Text = CoordinatorText.GetText(TextId.CommonButtonCopy);
            buttonSelectAll.Text = CoordinatorText.GetText(TextId.CommonButtonSelectAll);
            buttonClear.Text = CoordinatorText.GetText(TextId.CommonButtonClear);
        }
        #endregion
        /// <summary>
        /// Binds the lists and loads the first camera. The order matters: the camera must be
        /// selected before the ability-based lists are built, because they read
        /// _selectedCameraState, and LoadData needs those lists bound so it can select values in
        /// them.
        /// </summary>
        private void InitializeData()
        {
            PopulateCameras();
            // Index 0 always exists, because PopulateCameras adds a placeholder entry when the
            // device has no cameras.
            comboBoxCamera.SelectedIndex = 0;
            _selectedCameraState = comboBoxCamera.SelectedValue as HikvisionStateCamera;
            // The placeholder maps to null, so an empty device stops here and leaves the format,
            // resolution, bit rate and image-adjust lists unbound.
            if (_selectedCameraState == null)
                return;
            PopulateDateFormats();
            PopulateTimeFormats();
            PopulateResolutions();
            PopulateBitRateType();
            PopulateMaxBitRates();
            PopulateVideoAdjustment();
            LoadData();
        }

        /// <summary>
        /// Localizing first means the captions are set before the data-driven lists appear.
        /// </summary>
        private void Mv7000DeviceConfigurationCameraUi_Load(object sender, EventArgs e)
        {
            LocalizeControls();
            InitializeData();
        }


        /// <summary>
        /// Fills the camera selector with titles built from each camera's CameraIndex and shows one
        /// Copy-to box for each camera slot that exists.
        /// </summary>
        private void PopulateCameras()
        {
            Dictionary<string, HikvisionStateCamera> dictionary = new Dictionary<string, HikvisionStateCamera>();
            for (int index = 0; index < _deviceState.Cameras.Count; index++)
            {
                HikvisionStateCamera hikvisionStateCamera = _deviceState.Cameras[index];
                // The title subtracts 31 from CameraIndex and pads to two digits, so CameraIndex
                // 33 gives "IP02"; Dictionary.Add throws if two cameras produce the same title.
                string title = string.Format("IP{0}", (hikvisionStateCamera.CameraIndex - 31).ToString("00"));
                dictionary.Add(title, hikvisionStateCamera);
            }

            // An empty dictionary would leave the combo with no item, and setting SelectedIndex to
            // 0 would then fail, so a single entry with an empty key and a null value is added.
            if (dictionary.Count == 0)
            {
                dictionary.Add(string.Empty, null);
            }

            // Bind combo box - for some reason, this is required in order for data to display properly
            comboBoxCamera.DataSource = null;
            // Items.Clear throws while a DataSource is set, so the source is dropped before the
            // list is cleared and rebound.
            comboBoxCamera.DisplayMember = null;

            comboBoxCamera.Items.Clear();
            comboBoxCamera.DisplayMember = "Key";
            comboBoxCamera.ValueMember = "Value";
            comboBoxCamera.DataSource = new BindingSource(dictionary, null);

            // Each Copy-to box carries its zero-based camera position in Tag ("0" to "15"); boxes
            // past the camera count stay hidden, so a device with 4 cameras shows only IP01 to
            // IP04 by position.
            foreach (Control control in groupBoxCopyTo.Controls)
            {
                if (control is CheckBox)
                {
                    int cameraIndex = Convert.ToInt32(control.Tag);
                    if (cameraIndex < _deviceState.Cameras.Count)
                    {
                        control.Visible = true;
                        // The box text is rebuilt from the camera's CameraIndex, so it matches the
                        // title shown in the camera selector rather than the designer's fixed
                        // "IPnn".
                        control.Text = string.Format("IP{0}", (_deviceState.Cameras[cameraIndex].CameraIndex - 31).ToString("00"));
                    }
                }
            }
        }


        /// <summary>
        /// Shows the format names (Value) and stores the format key (Key);
        /// CameraDisplaySettingsLoad later selects an entry by assigning an MV7000DateFormat key.
        /// </summary>
        private void PopulateDateFormats()
        {
            comboBoxDateFormat.DisplayMember = null;
            comboBoxDateFormat.DataSource = new BindingSource(DateTimeFormatTextConverter.DateFormats, null);
            comboBoxDateFormat.DisplayMember = "Value";
            comboBoxDateFormat.ValueMember = "Key";
        }


        private void PopulateTimeFormats()
        {
            comboBoxTimeFormat.DisplayMember = null;
            comboBoxTimeFormat.DataSource = new BindingSource(DateTimeFormatTextConverter.TimeFormats, null);
            comboBoxTimeFormat.DisplayMember = "Value";
            comboBoxTimeFormat.ValueMember = "Key";
        }


        /// <summary>
        /// Slot 0 of ResolutionAbilities feeds the primary stream and slot 2 the alarm stream; slot
        /// 1 is bound later by PopulateChannelSubStreamResolution. If a slot is missing or empty,
        /// that combo keeps whatever binding it already had.
        /// </summary>
        private void PopulateResolutions()
        {
            if (_selectedCameraState == null)
                return;
            if (_selectedCameraState.ResolutionAbilities.Length != 0 && _selectedCameraState.ResolutionAbilities[0].Count > 0)
            {
                List<KeyValuePair<int, string>> resolutions = _selectedCameraState.ResolutionAbilities[0];
                BindComboboxWithKeyValuePair(comboBoxPrimarystreamResolution, resolutions);
            }
            if (_selectedCameraState.ResolutionAbilities.Length > 2 && _selectedCameraState.ResolutionAbilities[2].Count > 0)
            {
                List<KeyValuePair<int, string>> resolutions = _selectedCameraState.ResolutionAbilities[2];
                BindComboboxWithKeyValuePair(comboBoxAlarmstreamResolution, resolutions);
            }
        }

        /// <summary>
        /// Binds the secondary resolution list from slot 1 and selects the camera's stored
        /// secondary resolution; callers must first check that slot 1 exists and is not empty.
        /// </summary>
        private void PopulateChannelSubStreamResolution()
        {
            List<KeyValuePair<int, string>> resolutions = _selectedCameraState.ResolutionAbilities[1];
            BindingSource bindingSource = new BindingSource();
            bindingSource.DataSource = resolutions;
            comboBoxSecondarystreamResolution.DataSource = bindingSource;
            comboBoxSecondarystreamResolution.DisplayMember = "value";
            comboBoxSecondarystreamResolution.ValueMember = "key";
            ConfigUtilities.SetValue(comboBoxSecondarystreamResolution, _selectedCameraState.Compressions[1].Resolution);
        }

        /// <summary>
        /// Rebinds the frame rate lists for the currently selected resolutions. The (Int32)
        /// unboxing fails if a resolution combo has no selection, so RecordingSettingsLoad must set
        /// the resolutions first.
        /// </summary>
        private void PopulateFrameRates()
        {
            BindFrameRates(comboBoxPrimarystreamFramerate, (Int32)comboBoxPrimarystreamResolution.SelectedValue);
            BindFrameRates(comboBoxAlarmstreamFramerate, (Int32)comboBoxAlarmstreamResolution.SelectedValue);

            // The secondary stream is editable only when slot 1 of ResolutionAbilities has
            // entries; otherwise its controls are disabled and keep their previous bindings.
            bool enable = _selectedCameraState.ResolutionAbilities.Length > 1 && _selectedCameraState.ResolutionAbilities[1].Count > 0;
            if (enable)
            {
                PopulateChannelSubStreamResolution();
                PopulateSubFramerates();
            }

            EnableSubStreamSettings(enable);
        }

        private void EnableSubStreamSettings(bool enable)
        {
            checkBoxSecondarystreamRecordAudio.Enabled = enable;
            comboBoxSecondarystreamBitRateType.Enabled = enable;
            comboBoxSecondarystreamFramerate.Enabled = enable;
            comboBoxSecondaryStreamMaxBitRate.Enabled = enable;
            comboBoxSecondarystreamResolution.Enabled = enable;
        }

        /// <summary>
        /// Same lookup as BindFrameRates, but for the secondary stream's separate frame rate table;
        /// the secondary resolution must already be bound and selected.
        /// </summary>
        private void PopulateSubFramerates()
        {
            int num = (Int32)comboBoxSecondarystreamResolution.SelectedValue;
            // If the selected resolution has no table, the first key in the dictionary's
            // enumeration is used instead; if the dictionary is empty, the key stays unchanged and
            // the lookup below throws KeyNotFoundException.
            if (!_selectedCameraState.SubFrameratesAbilities.ContainsKey(num))
            {
                foreach (int current in _selectedCameraState.SubFrameratesAbilities.Keys)
                {
                    num = current;
                    break;
                }
            }

            int index = num;
            Dictionary<int, string> items = _selectedCameraState.SubFrameratesAbilities[index];

            comboBoxSecondarystreamFramerate.DisplayMember = null;
            comboBoxSecondarystreamFramerate.DataSource = new BindingSource(items, null);
            comboBoxSecondarystreamFramerate.DisplayMember = "Value";
            comboBoxSecondarystreamFramerate.ValueMember = "Key";
        }

        /// <summary>
        /// All three combos list the same BitrateTypeAbilities, but each gets its own
        /// BindingSource, so the three selections move independently.
        /// </summary>
        private void PopulateBitRateType()
        {
            BindBitrateType(comboBoxPrimarystreamBitRateType);
            BindBitrateType(comboBoxSecondarystreamBitRateType);
            BindBitrateType(comboBoxAlarmstreamBitRateType);

        }

        /// <summary>
        /// The primary and alarm streams share the BitrateAbilities list, while the secondary
        /// stream uses SubBitrateAbilities. In each list the last entry stands for a custom rate
        /// (see the SelectionChangeCommitted handlers).
        /// </summary>
        private void PopulateMaxBitRates()
        {
            BindMaxBitrates(comboBoxPrimarystreamMaxBitrate);
            BindMaxSubBitrates(comboBoxSecondaryStreamMaxBitRate);
            BindMaxBitrates(comboBoxAlarmstreamMaxBitrate);
        }

        /// <summary>
        /// The order of the items must match the VideoAdjustMode values, because
        /// VideoAdjustSettingsLoad selects an item by casting the enum to an index.
        /// </summary>
        protected void PopulateVideoAdjustment()
        {
            comboBoxImageAdjustModes.DisplayMember = null;
            comboBoxImageAdjustModes.DataSource = new BindingSource(MV7000VideoAdjustModeTextConverter.VideoAdjustModes, null);
            comboBoxImageAdjustModes.DisplayMember = "Value";
            comboBoxImageAdjustModes.ValueMember = "Key";
        }


        /// <summary>
        /// Clearing DisplayMember before changing DataSource, and setting Display/ValueMember after
        /// it, follows the binding pattern used by every list in this control.
        /// </summary>
        private void BindComboboxWithKeyValuePair(ComboBox comboBox, List<KeyValuePair<int, string>> resolutions)
        {
            comboBox.DisplayMember = null;
            comboBox.DataSource = new BindingSource(resolutions, null);
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
        }


        private void BindBitrateType(ComboBox comboBox)
        {
            comboBox.DisplayMember = null;
            comboBox.DataSource = new BindingSource(_selectedCameraState.BitrateTypeAbilities, null);
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
        }


        /// <summary>
        /// A new BindingSource for each combo keeps its selection separate from other combos bound
        /// to the same ability list.
        /// </summary>
        private void BindMaxBitrates(ComboBox comboBox)
        {
            comboBox.DisplayMember = null;
            comboBox.DataSource = new BindingSource(_selectedCameraState.BitrateAbilities, null);
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
        }

        private void BindMaxSubBitrates(ComboBox comboBox)
        {
            comboBox.DisplayMember = null;
            comboBox.DataSource = new BindingSource(_selectedCameraState.SubBitrateAbilities, null);
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
        }

        /// <summary>
        /// Shows the frame rates allowed at resolution key. If the key has no table it falls back
        /// to the first table, so a resolution without its own entry still gets a usable list.
        /// </summary>
        private void BindFrameRates(ComboBox comboBox, int key)
        {
            if (!_selectedCameraState.FrameratesAbilities.ContainsKey(key))
            {
                foreach (int current in _selectedCameraState.FrameratesAbilities.Keys)
                {
                    key = current;
                    break;
                }
            }
            int index = key;
            Dictionary<int, string> items = new Dictionary<int, string>();
            // This replaces the empty dictionary created on the previous line; on an empty
            // FrameratesAbilities the indexer throws KeyNotFoundException.
            items = _selectedCameraState.FrameratesAbilities[index];

            comboBox.DisplayMember = null;
            comboBox.DataSource = new BindingSource(items, null);
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
        }

        /// <summary>
        /// Copies _selectedCameraState into the controls. The order matters: the display load binds
        /// the IPC mode list that CameraIpcModeUpdate reads, and the recording load needs the lists
        /// bound by InitializeData.
        /// </summary>
        public void LoadData()
        {
            // With no cameras, the edit controls are disabled and nothing is read.
            if (_deviceState.Cameras.Count == 0)
            {
                EnableControls(false);
                return;
            }

            CameraInfoLoad();
            CameraDisplaySettingsLoad();
            VideoAdjustSettingsLoad();
            RecordingSettingsLoad();
            CameraIpcModeUpdate();
        }

        /// <summary>
        /// Turns a stored date format number into the key used by the date format list: 2, 3 and 5
        /// map to named members, and any other number is cast directly to MV7000DateFormat.
        /// </summary>
        private MV7000DateFormat GetStandardDateFormat(int dformat)
        {
            if (dformat == 2)
            {
                return MV7000DateFormat.yyyy_mmm_dd;
            }
            else if (dformat == 3)
            {
                return MV7000DateFormat.mmm_dd_yyyy;
            }
            else if (dformat == 5)
            {
                return MV7000DateFormat.dd_mmm_yyyy;
            }
            return (MV7000DateFormat)dformat;
        }

        /// <summary>
        /// Only fills the read-only make, model and firmware boxes; SaveData never writes these
        /// values back.
        /// </summary>
        private void CameraInfoLoad()
        {
            ConfigUtilities.SetValue(textBoxManufacturer, _selectedCameraState.CameraMake);
            ConfigUtilities.SetValue(textBoxModel, _selectedCameraState.CameraModel);
            ConfigUtilities.SetValue(textBoxFirmware, _selectedCameraState.CameraFirmwareVersion);

        }

        /// <summary>
        /// Rebinds the IPC mode list every time a camera loads, then sets the title, enable flag,
        /// IPC mode and the IP and analog overlay flags from the camera.
        /// </summary>
        private void CameraDisplaySettingsLoad()
        {
            comboBoxIpcMode.DisplayMember = null;
            comboBoxIpcMode.DataSource = null;
            comboBoxIpcMode.DataSource = new BindingSource(MV7000IpcModeTextConverter.IpcModes, null);
            comboBoxIpcMode.DisplayMember = "Value";
            comboBoxIpcMode.ValueMember = "Key";
            ConfigUtilities.SetValue(textBoxTitle, _selectedCameraState.Title);
            ConfigUtilities.SetValue(textBoxIpAddress, _selectedCameraState.IPAddress);
            ConfigUtilities.SetValue(checkBoxCameraEnable, _selectedCameraState.EnabledNewValue);
            // The IPC mode must be set here, because CameraIpcModeUpdate reads it right after this
            // method returns and calls .Value on it.
            ConfigUtilities.SetValue(comboBoxIpcMode, _selectedCameraState.IpcMode);

            ConfigUtilities.SetValue(checkBoxDisplayCameraNameIp, _selectedCameraState.IsDisplayTitle);
            ConfigUtilities.SetValue(checkBoxDisplayDateTimeIp, _selectedCameraState.IsShowDateTime);
            ConfigUtilities.SetValue(checkBoxDisplayDayOfWeekIp, _selectedCameraState.IsDisplayWeek);
            ConfigUtilities.SetValue(checkBoxDisplayCameraNameAnalog, _selectedCameraState.IsDisplayTitleAnalog);
            ConfigUtilities.SetValue(checkBoxDisplayDateTimeAnalog, _selectedCameraState.IsShowDateTimeAnalog);
            ConfigUtilities.SetValue(checkBoxDisplayDayOfWeekAnalog, _selectedCameraState.IsDisplayWeekAnalog);

            // A null format leaves the previous selection in place, so a camera without a stored
            // format shows the format of the camera viewed before it.
            if (_selectedCameraState.DateTimeFormat != null)
            {
                comboBoxDateFormat.SelectedValue = GetStandardDateFormat((int)_selectedCameraState.DateTimeFormat);
            }
            // The stored int is cast to MV7000TimeFormat so that it equals the list's keys when
            // assigned to SelectedValue.
            if (_selectedCameraState.TimeFormat != null)
                comboBoxTimeFormat.SelectedValue = (MV7000TimeFormat)(int)_selectedCameraState.TimeFormat;

        }

        /// <summary>
        /// Switches editable options by IPC mode. In mode 1 auto-defog can be edited and the three
        /// audio boxes are locked; in any other mode it is the reverse. CopyData applies the same
        /// split when deciding what to copy.
        /// </summary>
        private void CameraIpcModeUpdate()
        {          
            // .Value throws if the IPC mode combo has no selection, so the list must be bound and
            // a mode selected beforehand.
            if (ConfigUtilities.GetValue(comboBoxIpcMode).Value == 1)
            {

                checkBoxAutoDefog.Enabled = true;
                checkBoxPrimarystreamRecordAudio.Enabled = false;
                checkBoxAlarmstreamRecordAudio.Enabled = false;
                checkBoxSecondarystreamRecordAudio.Enabled = false;
            }
            else
            {
                checkBoxAutoDefog.Enabled = false;
                checkBoxPrimarystreamRecordAudio.Enabled = true;
                checkBoxAlarmstreamRecordAudio.Enabled = true;
                checkBoxSecondarystreamRecordAudio.Enabled = true;
            }
        }        


        /// <summary>
        /// Loads the three video flags, then turns the stored rotate/mirror pair into one
        /// image-adjust entry; SaveData and CopyData apply the reverse mapping.
        /// </summary>
        private void VideoAdjustSettingsLoad()
        {
            ConfigUtilities.SetValue(checkBoxIrMode, _selectedCameraState.VideoIrModeEnabled);
            ConfigUtilities.SetValue(checkBoxAutoDefog, _selectedCameraState.VideoAutoDefogEnabled);
            ConfigUtilities.SetValue(checkBoxDayNight, _selectedCameraState.VideoDayNightEnabled);

            // When either value is null, or the pair matches none of the cases below (for example
            // rotate 2), the image-adjust selection is left unchanged.
            if (_selectedCameraState.VideoRotateImage != null && _selectedCameraState.VideoMirrorMode != null)
            {
                // With rotate 0, mirror values 0, 1, 3 and 2 select None, Rotate0AndMirror,
                // Rotate180 and Rotate180AndMirror; for example rotate 0 with mirror 3 selects
                // Rotate180.
                if (_selectedCameraState.VideoRotateImage == 0)
                {
                    if (_selectedCameraState.VideoMirrorMode == 0)
                    {
                        comboBoxImageAdjustModes.SelectedIndex = (int)VideoAdjustMode.None;
                    }
                    else if (_selectedCameraState.VideoMirrorMode == 1)
                    {
                        comboBoxImageAdjustModes.SelectedIndex = (int)VideoAdjustMode.Rotate0AndMirror;
                    }
                    else if (_selectedCameraState.VideoMirrorMode == 3)
                    {
                        comboBoxImageAdjustModes.SelectedIndex = (int)VideoAdjustMode.Rotate180;
                    }
                    else if (_selectedCameraState.VideoMirrorMode == 2)
                    {
                        comboBoxImageAdjustModes.SelectedIndex = (int)VideoAdjustMode.Rotate180AndMirror;
                    }
                }
                else if (_selectedCameraState.VideoRotateImage == 1)
                {
                    // With rotate 1, the same mirror values select Rotate270, Rotate270AndMirror,
                    // Rotate90 and Rotate90AndMirror.
                    if (_selectedCameraState.VideoMirrorMode == 0)
                    {
                        comboBoxImageAdjustModes.SelectedIndex = (int)VideoAdjustMode.Rotate270;
                    }
                    else if (_selectedCameraState.VideoMirrorMode == 1)
                    {
                        comboBoxImageAdjustModes.SelectedIndex = (int)VideoAdjustMode.Rotate270AndMirror;
                    }
                    else if (_selectedCameraState.VideoMirrorMode == 3)
                    {
                        comboBoxImageAdjustModes.SelectedIndex = (int)VideoAdjustMode.Rotate90;
                    }
                    else if (_selectedCameraState.VideoMirrorMode == 2)
                    {
                        comboBoxImageAdjustModes.SelectedIndex = (int)VideoAdjustMode.Rotate90AndMirror;
                    }
                }
            }
        }

        /// <summary>
        /// Compressions is indexed 0 for primary, 1 for secondary and 2 for alarm, and all three
        /// entries must exist.
        /// </summary>
        private void RecordingSettingsLoad()
        {
            ConfigUtilities.SetValue(checkBoxRecordPrimary, _selectedCameraState.IsRecordingOn);
            ConfigUtilities.SetValue(checkBoxRecordSecondary, _selectedCameraState.IsRecordingSecondaryStream);
            ConfigUtilities.SetValue(checkBoxPrimarystreamRecordAudio, _selectedCameraState.Compressions[0].IsAudioOn);
            ConfigUtilities.SetValue(checkBoxSecondarystreamRecordAudio, _selectedCameraState.Compressions[1].IsAudioOn);
            ConfigUtilities.SetValue(checkBoxAlarmstreamRecordAudio, _selectedCameraState.Compressions[2].IsAudioOn);
            // The resolutions are selected before PopulateFrameRates reads them to pick the frame
            // rate tables.
            ConfigUtilities.SetValue(comboBoxPrimarystreamResolution, _selectedCameraState.Compressions[0].Resolution);
            ConfigUtilities.SetValue(comboBoxAlarmstreamResolution, _selectedCameraState.Compressions[2].Resolution);
           
            // This also binds and selects the secondary resolution when the camera supports it, so
            // the secondary frame rate can be selected below.
            PopulateFrameRates();

            // The frame rates are selected only after their lists were rebound for the chosen
            // resolutions; a stored rate missing from the list cannot be selected.
            ConfigUtilities.SetValue(comboBoxPrimarystreamFramerate, (int?)_selectedCameraState.Compressions[0].FrameRate);
            ConfigUtilities.SetValue(comboBoxSecondarystreamFramerate, (int?)_selectedCameraState.Compressions[1].FrameRate);
            ConfigUtilities.SetValue(comboBoxAlarmstreamFramerate, (int?)_selectedCameraState.Compressions[2].FrameRate);

            ConfigUtilities.SetValue(comboBoxPrimarystreamBitRateType, _selectedCameraState.Compressions[0].BitrateType);
            ConfigUtilities.SetValue(comboBoxSecondarystreamBitRateType, _selectedCameraState.Compressions[1].BitrateType);
            ConfigUtilities.SetValue(comboBoxAlarmstreamBitRateType, _selectedCameraState.Compressions[2].BitrateType);

            // The max bit rate is loaded per stream, so custom rates can be decoded into the
            // numeric boxes.
            LoadStateMaxBitrate(0);
            LoadStateMaxBitrate(1);
            LoadStateMaxBitrate(2);
        }


        /// <summary>
        /// Writes the controls into the currently shown camera; the owner can call it before
        /// reading the device state.
        /// </summary>
        public void SaveData()
        {
            SaveData(_selectedCameraState);
        }

        /// <summary>
        /// Copies every editable control into cameraState. Secondary-stream compression fields are
        /// written only when the camera has secondary resolutions, so cameras without them keep
        /// their stored values.
        /// </summary>
        private void SaveData(HikvisionStateCamera cameraState)
        {
            if (cameraState == null)
                return;

            cameraState.Title = textBoxTitle.Text;
            cameraState.EnabledNewValue = checkBoxCameraEnable.Checked;

            cameraState.IsDisplayTitle = checkBoxDisplayCameraNameIp.Checked;
            cameraState.IsShowDateTime = checkBoxDisplayDateTimeIp.Checked;
            cameraState.IsDisplayWeek = checkBoxDisplayDayOfWeekIp.Checked;
            cameraState.IsDisplayTitleAnalog = checkBoxDisplayCameraNameAnalog.Checked;
            cameraState.IsShowDateTimeAnalog = checkBoxDisplayDateTimeAnalog.Checked;
            cameraState.IsDisplayWeekAnalog = checkBoxDisplayDayOfWeekAnalog.Checked;            
            cameraState.IpcMode = ConfigUtilities.GetValue(comboBoxIpcMode);


            // The casts unbox SelectedValue, so both format lists must be bound with a selection;
            // with no cameras this method returns before reaching this point.
            cameraState.DateTimeFormat = (int)comboBoxDateFormat.SelectedValue;
            cameraState.TimeFormat = (int)comboBoxTimeFormat.SelectedValue;        
            
            cameraState.VideoIrModeEnabled = ConfigUtilities.GetValue(checkBoxIrMode);
            cameraState.VideoAutoDefogEnabled = ConfigUtilities.GetValue(checkBoxAutoDefog);
            cameraState.VideoDayNightEnabled = ConfigUtilities.GetValue(checkBoxDayNight);
            
            // The selected VideoAdjustMode is split back into the device's mirror and rotate
            // numbers, the reverse of VideoAdjustSettingsLoad; for example Rotate90 stores mirror
            // 3 and rotate 1.
            int imageAdjustMode = (int)ConfigUtilities.GetValue(comboBoxImageAdjustModes);
            switch ((VideoAdjustMode)imageAdjustMode)
            {
                case VideoAdjustMode.None:
                    cameraState.VideoMirrorMode = 0;
                    cameraState.VideoRotateImage = 0;
                    break;
                case VideoAdjustMode.Rotate0AndMirror:
                    cameraState.VideoMirrorMode = 1;
                    cameraState.VideoRotateImage = 0;
                    break;
                case VideoAdjustMode.Rotate90:
                    cameraState.VideoMirrorMode = 3;
                    cameraState.VideoRotateImage = 1;
                    break;
                case VideoAdjustMode.Rotate90AndMirror:
                    cameraState.VideoMirrorMode = 2;
                    cameraState.VideoRotateImage = 1;
                    break;
                case VideoAdjustMode.Rotate180:
                    cameraState.VideoMirrorMode = 3;
                    cameraState.VideoRotateImage = 0;
                    break;
                case VideoAdjustMode.Rotate180AndMirror:
                    cameraState.VideoMirrorMode = 2;
                    cameraState.VideoRotateImage = 0;
                    break;
                case VideoAdjustMode.Rotate270:
                    cameraState.VideoMirrorMode = 0;
                    cameraState.VideoRotateImage = 1;
                    break;
                case VideoAdjustMode.Rotate270AndMirror:
                    cameraState.VideoMirrorMode = 1;
                    cameraState.VideoRotateImage = 1;
                    break;
                default:
                    cameraState.VideoMirrorMode = 0;
                    cameraState.VideoRotateImage = 0;
                    break;
            }

            
            // The secondary recording box is never edited directly;
            // checkBoxRecordPrimary_CheckedChanged keeps it equal to the primary box.
            cameraState.IsRecordingOn = ConfigUtilities.GetValue(checkBoxRecordPrimary);
            cameraState.IsRecordingSecondaryStream = ConfigUtilities.GetValue(checkBoxRecordSecondary);
            
            cameraState.Compressions[0].IsAudioOn = checkBoxPrimarystreamRecordAudio.Checked;
            cameraState.Compressions[2].IsAudioOn = checkBoxAlarmstreamRecordAudio.Checked;
            cameraState.Compressions[0].Resolution = ConfigUtilities.GetValue(comboBoxPrimarystreamResolution);
            cameraState.Compressions[2].Resolution = ConfigUtilities.GetValue(comboBoxAlarmstreamResolution);
            cameraState.Compressions[0].FrameRate = (uint?)ConfigUtilities.GetValue(comboBoxPrimarystreamFramerate);
            cameraState.Compressions[2].FrameRate = (uint?)ConfigUtilities.GetValue(comboBoxAlarmstreamFramerate);
            cameraState.Compressions[0].BitrateType = ConfigUtilities.GetValue(comboBoxPrimarystreamBitRateType);
            cameraState.Compressions[2].BitrateType = ConfigUtilities.GetValue(comboBoxAlarmstreamBitRateType);
            // The same condition that enables the secondary controls in PopulateFrameRates decides
            // whether their values are saved.
            if (cameraState.ResolutionAbilities.Length > 1 && cameraState.ResolutionAbilities[1].Count > 0)
            {
                cameraState.Compressions[1].IsAudioOn = checkBoxSecondarystreamRecordAudio.Checked;
                cameraState.Compressions[1].Resolution = ConfigUtilities.GetValue(comboBoxSecondarystreamResolution);
                cameraState.Compressions[1].FrameRate = (uint?)ConfigUtilities.GetValue(comboBoxSecondarystreamFramerate);
                cameraState.Compressions[1].BitrateType = ConfigUtilities.GetValue(comboBoxSecondarystreamBitRateType);
            }

            // Max bit rates are encoded last, through SaveMaxBitrate, so a custom rate is stored
            // with the MaxUint flag.
            SaveMaxBitrate(0, comboBoxPrimarystreamMaxBitrate, _selectedCameraState);
            SaveMaxBitrate(1, comboBoxSecondaryStreamMaxBitRate, _selectedCameraState);
            SaveMaxBitrate(2, comboBoxAlarmstreamMaxBitrate, _selectedCameraState);
        }
        /// <summary>
        /// Used when the device has no cameras. The camera selector and the Reset button are not in
        /// this list, so they stay enabled.
        /// </summary>
        private void EnableControls(bool enable)
        {
            textBoxTitle.Enabled = enable;
            checkBoxDisplayCameraNameIp.Enabled = enable;
            checkBoxDisplayDateTimeIp.Enabled = enable;
            checkBoxDisplayDayOfWeekIp.Enabled = enable;
            groupBoxVideoSettings.Enabled = enable;
            groupBoxCopyTo.Enabled = enable;
            groupBoxDisplay.Enabled = enable;
            groupBoxRecordingSettings.Enabled = enable;
            buttonClear.Enabled = enable;
            buttonCopyTo.Enabled = enable;
            buttonSelectAll.Enabled = enable;
        }

        /// <summary>
        /// Accepts without checking when there is no camera, the stored title is null, or the
        /// camera's Enabled flag is false; otherwise a blank or whitespace-only title box fails and
        /// shows an error beside it.
        /// </summary>
        private bool IsValidCameraTitle()
        {
            if (_selectedCameraState == null || _selectedCameraState.Title == null || !_selectedCameraState.Enabled)
                return true;

            if (string.IsNullOrEmpty(textBoxTitle.Text.Trim()))
            {
                errorProvider.SetError(textBoxTitle, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Clears earlier error markers before validating, so a fixed field does not keep an old
        /// error icon.
        /// </summary>
        public bool IsValidData()
        {
            errorProvider.Clear();
            
            return IsValidCameraTitle();
        }

        #region Event handlers
        /// <summary>
        /// Saving before switching keeps edits to the camera being left. If validation fails, the
        /// selector is set back to the current camera, so the user cannot leave a camera with an
        /// invalid title.
        /// </summary>
        private void comboBoxCamera_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (IsValidData())
            {
                SaveData();

                // LoadData rebinds the frame rate and secondary resolution lists for the new
                // camera, but the resolution and bit rate lists keep the bindings made from the
                // first camera in InitializeData.
                _selectedCameraState = comboBoxCamera.SelectedValue as HikvisionStateCamera;
                LoadData();
            }
            else
                comboBoxCamera.SelectedValue = _selectedCameraState;
        }

        private void checkBoxCameraEnable_CheckStateChanged(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// Each box's Checked is set to its Visible state, so only boxes for existing cameras end
        /// up ticked.
        /// </summary>
        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            foreach (Control control in groupBoxCopyTo.Controls)
            {
                if (control is CheckBox)
                {
                    ((CheckBox)control).Checked = ((CheckBox)control).Visible;
                }
            }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            foreach (Control control in groupBoxCopyTo.Controls)
            {
                if (control is CheckBox)
                {
                    ((CheckBox)control).Checked = false;
                }
            }
        }

        /// <summary>
        /// Validates and saves the shown camera first, so the source values are kept, and then
        /// copies them into every ticked camera except the source itself.
        /// </summary>
        private void buttonCopyTo_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // Returning early from inside the try still runs the finally block, so the wait
                // cursor is always restored.
                if (!IsValidData())
                    return;

                SaveData(_selectedCameraState);

                foreach (Control control in groupBoxCopyTo.Controls)
                {
                    CheckBox checkBox = control as CheckBox;
                    if (checkBox != null && checkBox.Checked == true)
                    {
                        int cameraIndex = Convert.ToInt32(control.Tag);
                        HikvisionStateCamera cameraDst = _deviceState.Cameras[cameraIndex];
                        // The source camera is skipped because SaveData has already written its
                        // values, and copying it onto itself is not needed.
                        if (cameraDst != _selectedCameraState)
                        {
                            CopyData(cameraDst);
                        }
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies the shown values into another camera. The fields that depend on IPC mode or on
        /// the camera's abilities are copied only when the target supports them: auto-defog, audio
        /// and frame rates. Resolutions, bit rate types and max bit rates are copied as they are.
        /// </summary>
        private void CopyData(HikvisionStateCamera cameraState)
        {
            if (cameraState ==null)
                return;
            // current_ipcmode is the mode shown in the panel. The lines that follow reapply
            // CameraIpcModeUpdate's enable rules to this panel's own checkboxes, not to the target
            // camera.
            int current_ipcmode = ConfigUtilities.GetValue(comboBoxIpcMode).Value;
            if (current_ipcmode == 1)
            {

                checkBoxAutoDefog.Enabled = true;
                checkBoxPrimarystreamRecordAudio.Enabled = false;
                checkBoxAlarmstreamRecordAudio.Enabled = false;
                checkBoxSecondarystreamRecordAudio.Enabled = false;
            }
            else
            {
                checkBoxAutoDefog.Enabled = false;
                checkBoxPrimarystreamRecordAudio.Enabled = true;
                checkBoxAlarmstreamRecordAudio.Enabled = true;
                checkBoxSecondarystreamRecordAudio.Enabled = true;
            }
            
            cameraState.EnabledNewValue = checkBoxCameraEnable.Checked;
            cameraState.IsDisplayTitle = checkBoxDisplayCameraNameIp.Checked;
            cameraState.IsShowDateTime = checkBoxDisplayDateTimeIp.Checked;
            cameraState.IsDisplayWeek = checkBoxDisplayDayOfWeekIp.Checked;
            cameraState.IsDisplayTitleAnalog = checkBoxDisplayCameraNameAnalog.Checked;
            cameraState.IsShowDateTimeAnalog = checkBoxDisplayDateTimeAnalog.Checked;
            cameraState.IsDisplayWeekAnalog = checkBoxDisplayDayOfWeekAnalog.Checked;
            cameraState.DateTimeFormat = (int)comboBoxDateFormat.SelectedValue;
            cameraState.TimeFormat = (int)comboBoxTimeFormat.SelectedValue;
            cameraState.VideoIrModeEnabled = ConfigUtilities.GetValue(checkBoxIrMode);
            // Auto-defog is copied only when both the source panel and the target camera are in
            // IPC mode 1, the mode in which that box is editable.
            if (cameraState.IpcMode == 1 && current_ipcmode == 1)
            {
                cameraState.VideoAutoDefogEnabled = ConfigUtilities.GetValue(checkBoxAutoDefog);
            }
            cameraState.VideoDayNightEnabled = ConfigUtilities.GetValue(checkBoxDayNight);
            int imageAdjustMode = (int)ConfigUtilities.GetValue(comboBoxImageAdjustModes);
            switch ((VideoAdjustMode)imageAdjustMode)
            {
                case VideoAdjustMode.None:
                    cameraState.VideoMirrorMode = 0;
                    cameraState.VideoRotateImage = 0;
                    break;
                case VideoAdjustMode.Rotate0AndMirror:
                    cameraState.VideoMirrorMode = 1;
                    cameraState.VideoRotateImage = 0;
                    break;
                case VideoAdjustMode.Rotate90:
                    cameraState.VideoMirrorMode = 3;
                    cameraState.VideoRotateImage = 1;
                    break;
                case VideoAdjustMode.Rotate90AndMirror:
                    cameraState.VideoMirrorMode = 2;
                    cameraState.VideoRotateImage = 1;
                    break;
                case VideoAdjustMode.Rotate180:
                    cameraState.VideoMirrorMode = 3;
                    cameraState.VideoRotateImage = 0;
                    break;
                case VideoAdjustMode.Rotate180AndMirror:
                    cameraState.VideoMirrorMode = 2;
                    cameraState.VideoRotateImage = 0;
                    break;
                case VideoAdjustMode.Rotate270:
                    cameraState.VideoMirrorMode = 0;
                    cameraState.VideoRotateImage = 1;
                    break;
                case VideoAdjustMode.Rotate270AndMirror:
                    cameraState.VideoMirrorMode = 1;
                    cameraState.VideoRotateImage = 1;
                    break;
                default:
                    cameraState.VideoMirrorMode = 0;
                    cameraState.VideoRotateImage = 0;
                    break;
            }            
            
            cameraState.IsRecordingOn = ConfigUtilities.GetValue(checkBoxRecordPrimary);
            cameraState.IsRecordingSecondaryStream = ConfigUtilities.GetValue(checkBoxRecordSecondary);
            // Audio flags are copied only when both sides are in mode 0; for any other pair the
            // target keeps its own audio settings.
            if (cameraState.IpcMode == 0 && current_ipcmode == 0)
            {
                cameraState.Compressions[0].IsAudioOn = checkBoxPrimarystreamRecordAudio.Checked;
                cameraState.Compressions[1].IsAudioOn = checkBoxSecondarystreamRecordAudio.Checked;
                cameraState.Compressions[2].IsAudioOn = checkBoxAlarmstreamRecordAudio.Checked;
            }
            // Resolutions are copied even to cameras whose ability lists lack them; only the frame
            // rates below are checked against the target's tables.
            cameraState.Compressions[0].Resolution = ConfigUtilities.GetValue(comboBoxPrimarystreamResolution);
            cameraState.Compressions[1].Resolution = ConfigUtilities.GetValue(comboBoxSecondarystreamResolution);
            cameraState.Compressions[2].Resolution = ConfigUtilities.GetValue(comboBoxAlarmstreamResolution);
            // The frame rate is copied only if the target lists it for the chosen resolution. The
            // indexer throws KeyNotFoundException if the target has no table for that resolution.
            if (cameraState.ResolutionAbilities.Length != 0 && cameraState.ResolutionAbilities[0].Count > 0)
            {
                int resolutionKey = ConfigUtilities.GetValue(comboBoxPrimarystreamResolution).Value;
                // The primary and alarm streams use FrameratesAbilities, while the secondary
                // stream uses SubFrameratesAbilities, the same split as PopulateSubFramerates.
                Dictionary<int, string> framerates = cameraState.FrameratesAbilities[resolutionKey];
                int framerateKey = ConfigUtilities.GetValue(comboBoxPrimarystreamFramerate).Value;
                if (framerates.ContainsKey(framerateKey))
                {
                    cameraState.Compressions[0].FrameRate = (uint?)ConfigUtilities.GetValue(comboBoxPrimarystreamFramerate);
                }
            }
            if (cameraState.ResolutionAbilities.Length > 1 && cameraState.ResolutionAbilities[1].Count > 0)
            {
                int resolutionKey = ConfigUtilities.GetValue(comboBoxSecondarystreamResolution).Value;
                Dictionary<int, string> framerates = cameraState.SubFrameratesAbilities[resolutionKey];
                int framerateKey = ConfigUtilities.GetValue(comboBoxSecondarystreamFramerate).Value;
                if (framerates.ContainsKey(framerateKey))
                {
                    cameraState.Compressions[1].FrameRate = (uint?)ConfigUtilities.GetValue(comboBoxSecondarystreamFramerate);
                }
            }
            // The alarm branch also checks that the target has a frame rate table for the chosen
            // resolution before looking it up.
            if (cameraState.ResolutionAbilities.Length > 2 && cameraState.ResolutionAbilities[2].Count > 0
                && cameraState.FrameratesAbilities.ContainsKey(ConfigUtilities.GetValue(comboBoxAlarmstreamResolution).Value))
            {
                int resolutionKey = ConfigUtilities.GetValue(comboBoxAlarmstreamResolution).Value;
                Dictionary<int, string> framerates = cameraState.FrameratesAbilities[resolutionKey];
                int framerateKey = ConfigUtilities.GetValue(comboBoxAlarmstreamFramerate).Value;
                if (framerates.ContainsKey(framerateKey))
                {
                    cameraState.Compressions[2].FrameRate = (uint?)ConfigUtilities.GetValue(comboBoxAlarmstreamFramerate);
                }
            }
            cameraState.Compressions[0].BitrateType = ConfigUtilities.GetValue(comboBoxPrimarystreamBitRateType);
            cameraState.Compressions[1].BitrateType = ConfigUtilities.GetValue(comboBoxSecondarystreamBitRateType);
            cameraState.Compressions[2].BitrateType = ConfigUtilities.GetValue(comboBoxAlarmstreamBitRateType);
            // These direct casts are replaced by the SaveMaxBitrate calls below whenever a max bit
            // rate is selected; a selected -1 key then becomes the encoded custom value.
            cameraState.Compressions[0].MaxBitrate = (uint?)ConfigUtilities.GetValue(comboBoxPrimarystreamMaxBitrate);
            cameraState.Compressions[1].MaxBitrate = (uint?)ConfigUtilities.GetValue(comboBoxSecondaryStreamMaxBitRate);
            cameraState.Compressions[2].MaxBitrate = (uint?)ConfigUtilities.GetValue(comboBoxAlarmstreamMaxBitrate);
            SaveMaxBitrate(0, comboBoxPrimarystreamMaxBitrate, cameraState);
            SaveMaxBitrate(1, comboBoxSecondaryStreamMaxBitRate, cameraState);
            SaveMaxBitrate(2, comboBoxAlarmstreamMaxBitrate, cameraState);
        }

        /// <summary>
        /// The last item in the max bit rate list stands for a custom rate; choosing it shows the
        /// numeric box for that stream, and choosing any other item hides it.
        /// </summary>
        private void comboBoxPrimarystreamMaxBitrate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bool enable = comboBoxPrimarystreamMaxBitrate.SelectedIndex == comboBoxPrimarystreamMaxBitrate.Items.Count - 1;
            EnableCustomMaxBitrate(0, enable);
        }


        private void comboBoxAlarmstreamMaxBitrate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bool enable = comboBoxAlarmstreamMaxBitrate.SelectedIndex == comboBoxAlarmstreamMaxBitrate.Items.Count - 1;
            EnableCustomMaxBitrate(2, enable);
        }

        private void comboBoxSecondaryStreamMaxBitRate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bool enable = comboBoxSecondaryStreamMaxBitRate.SelectedIndex == comboBoxSecondaryStreamMaxBitRate.Items.Count - 1;
            EnableCustomMaxBitrate(1, enable);
        }

        /// <summary>
        /// streamtype 1 is secondary, 2 is alarm, and any other value is primary. The custom bit
        /// rate label is shared, so it follows the most recent call even if another stream's
        /// numeric box is still visible.
        /// </summary>
        protected void EnableCustomMaxBitrate(int streamtype, bool theValue)
        {
            switch(streamtype){
                case 1:
                    numericUpDownSubCustomMaxBitrate.Visible = theValue;
                    break;
                case 2:
                    numericUpDownAlmCustomeMaxBitrate.Visible = theValue;
                    break;
                default:
                    numericUpDownCustomMaxBitrate.Visible = theValue;
                    break;
            }
            labelCustomBitRate.Visible = theValue;
        }

        /// <summary>
        /// Shows a stream's stored max bit rate. A value with the MaxUint bit set is decoded into
        /// the custom numeric box, with the last combo item selected; any other value is selected
        /// in the combo as a plain key.
        /// </summary>
        protected void LoadStateMaxBitrate(int streamtype)
        {
            HikvisionStateCamera.HikvisionStateCameraCompression compression = _selectedCameraState.Compressions[streamtype];
            ComboBox comboBox_t;
            NumericUpDown numericUpDown;
            switch (streamtype)
            {
                case 1:
                    comboBox_t = comboBoxSecondaryStreamMaxBitRate;
                    numericUpDown = numericUpDownSubCustomMaxBitrate;
                    break;
                case 2:
                    comboBox_t = comboBoxAlarmstreamMaxBitrate;
                    numericUpDown = numericUpDownAlmCustomeMaxBitrate;
                    break;

                default:
                    comboBox_t = comboBoxPrimarystreamMaxBitrate;
                    numericUpDown = numericUpDownCustomMaxBitrate;
                    break;
            }

            // A null MaxBitrate makes the lifted & yield null, and null > 0 is false, so it falls
            // to the plain branch below.
            if ((compression.MaxBitrate & MaxUint) > 0)
            {
                // For example, stored 2148007936 minus 2147483648 is 524288, and dividing by 1024
                // gives a custom rate of 512.
                Int64 customBitrate = (compression.MaxBitrate.Value - MaxUint) / 1024;
                // Values outside the box's range (64 to 4096 for primary and alarm, 64 to 1024 for
                // secondary, as set in the designer) are replaced by the minimum, both above and
                // below the range.
                if(customBitrate > (Int64)numericUpDown.Maximum)
                    numericUpDown.Value = numericUpDown.Minimum;
                else if(customBitrate <(Int64)numericUpDown.Minimum)
                    numericUpDown.Value =  numericUpDown.Minimum;
                else
                numericUpDown.Value = customBitrate;
             
                // The custom item is chosen by position, so the last list entry must be the one
                // whose key SaveMaxBitrate recognizes as -1.
                comboBox_t.SelectedIndex = comboBox_t.Items.Count - 1;
                EnableCustomMaxBitrate(streamtype,true);
            }
            else
            {
                // A plain value missing from the list leaves the combo without a matching
                // selection.
                ConfigUtilities.SetValue(comboBox_t, (int?)compression.MaxBitrate);
                EnableCustomMaxBitrate(streamtype,false);
            }
        }

        /// <summary>
        /// Writes one stream's max bit rate from the given combo into cameraState's compression,
        /// but reads the custom amount from this panel's numeric box for that stream.
        /// </summary>
        protected void SaveMaxBitrate(int streamtype,ComboBox comboBoxMaxBitrate, HikvisionStateCamera cameraState)
        {
            HikvisionStateCamera.HikvisionStateCameraCompression compression = cameraState.Compressions[streamtype];
            NumericUpDown numericUpDown;
            switch (streamtype)
            {
                case 1:
                    numericUpDown = numericUpDownSubCustomMaxBitrate;
                    break;
                case 2:
                    numericUpDown = numericUpDownAlmCustomeMaxBitrate;
                    break;

                default:
                    numericUpDown = numericUpDownCustomMaxBitrate;
                    break;
            }

            // With no selection, the stored MaxBitrate stays unchanged.
            if (comboBoxMaxBitrate.SelectedValue != null)
            {

                // Key -1 marks the custom entry; every other key is stored as the bit rate itself.
                if ((int)comboBoxMaxBitrate.SelectedValue == -1)
                {
                    // A custom rate of 512 becomes 512 * 1024 = 524288, stored as 2147483648 +
                    // 524288 = 2148007936, which LoadStateMaxBitrate decodes back to 512.
                    UInt32 customBitrate = System.Convert.ToUInt32(numericUpDown.Value) * 1024;
                    compression.MaxBitrate = MaxUint + customBitrate;
                }
                else
                    compression.MaxBitrate = (UInt32)ConfigUtilities.GetValue(comboBoxMaxBitrate);
            }
        }       

        /// <summary>
        /// Changing a resolution rebinds only its own frame rate list, using the same first-table
        /// fallback as the initial load.
        /// </summary>
        private void comboBoxPrimarystreamResolution_SelectionChangeCommitted(object sender, EventArgs e)
        {
            BindFrameRates(comboBoxPrimarystreamFramerate, (int)comboBoxPrimarystreamResolution.SelectedValue);
        }

        private void comboBoxAlarmstreamResolution_SelectionChangeCommitted(object sender, EventArgs e)
        {
            BindFrameRates(comboBoxAlarmstreamFramerate, (int)comboBoxAlarmstreamResolution.SelectedValue);
        }

        /// <summary>
        /// Rebinds the secondary frame rates from SubFrameratesAbilities for the newly selected
        /// secondary resolution.
        /// </summary>
        private void comboBoxSecondarystreamResolution_SelectionChangeCommitted(object sender, EventArgs e)
        {
            PopulateSubFramerates();
        }
        #endregion

        /// <summary>
        /// Only switches which controls are enabled; the camera state takes the new mode on the
        /// next save or copy.
        /// </summary>
        private void comboBoxIpcMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            CameraIpcModeUpdate();
        }

        /// <summary>
        /// After confirmation, every camera is restored from the saved initial state by position,
        /// and the whole panel is rebound starting from the first camera, so any unsaved edits in
        /// the controls are discarded.
        /// </summary>
        private void buttonResetCamera_Click(object sender, EventArgs e)
        {
            if (DialogResult.Cancel == MessageBox.Show(CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationMessageBoxConfirmReset),
                CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationMessageBoxCaptionReset),
                MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
                return;

            // This indexes _deviceState.Cameras with the initial state's positions, so the live
            // device must have at least as many cameras as the initial one.
            for (int index = 0; index < _initialDeviceState.Cameras.Count; index++)
            {
                _deviceState.Cameras[index].CopyCamera(_initialDeviceState.Cameras[index]);
            }
            // InitializeData re-creates the camera list and selects index 0, so the panel returns
            // to the first camera after a reset.
            this.InitializeData();
            errorProvider.Clear();
        }

        /// <summary>
        /// Makes the disabled secondary recording box follow the primary box, so the two flags are
        /// always saved with the same value.
        /// </summary>
        private void checkBoxRecordPrimary_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxRecordPrimary.Checked == true)
            {
                checkBoxRecordSecondary.Checked = true;
            }
            else
            {
                checkBoxRecordSecondary.Checked = false;
            }
        }         
	}
}
