/*
 * Edits the per-camera settings of a device state: camera enable and title, brightness, contrast
 * and color, primary and alternate stream resolution and framerates, and the audio channel paired
 * with the selected camera. The constructor fills the combo boxes from the device state, and
 * LoadData then copies the selected camera and its audio channel into the controls. The SaveData
 * overloads write the controls back to a camera object. Changing the camera selection saves the
 * previously shown camera before loading the new one, so cameraBeforeChangedIndex must be recorded
 * first. Most edits recompute a total images-per-second figure and re-run IsValid, which reports
 * problems through the error provider.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public partial class Mv3PlusDeviceConfigurationCameraUi : UserControl
    {
        /// <summary>
        /// Cameras keyed by their 1-based display number, so key 1 holds DeviceState.Cameras[0]; it
        /// is bound to comboBoxCamera with the key shown and the camera object as the value.
        /// </summary>
        private readonly Dictionary<int, StateDeviceCamera> _cameraList = new Dictionary<int, StateDeviceCamera>();
        /// <summary>
        /// Working state that the editors and handlers change directly; the camera objects in it
        /// are the ones being edited.
        /// </summary>
        private Mv3PlusStateDevice DeviceState;
        /// <summary>
        /// The twelve copy-to check boxes in camera order, so a box's position in this list is also
        /// the index into DeviceState.Cameras that a copy writes to.
        /// </summary>
        private readonly List<CheckBox> _copyToCheckboxes = new List<CheckBox>();
        /// <summary>
        /// Framerate choices for the primary stream, where each key is a framerate index and each
        /// value is a rate in images per second; CalucateTotalImagePerSecond uses it as a lookup
        /// table by index.
        /// </summary>
        private readonly List<KeyValuePair<int, double>> frameratePrimary = new List<KeyValuePair<int, double>>();
        /// <summary>
        /// Snapshot that the Reload button rebuilds the camera list from.
        /// </summary>
        private Mv3PlusStateDevice _initialDeviceState;
        /// <summary>
        /// Audio channel that matches the camera selected when LoadData last ran; it is null when
        /// the combo index has no channel.
        /// </summary>
        StateAudioSetting SelectedAudio;
        /// <summary>
        /// Combo index of the camera whose values are currently shown; audio saves and the
        /// save-on-switch step use it to find the right camera and channel.
        /// </summary>
        int cameraBeforeChangedIndex = 0;

        /// <summary>
        /// deviceState is edited in place, while initialDeviceState is only read when the user
        /// reloads; LoadData is not called here, so the controls stay empty until a caller loads
        /// them.
        /// </summary>
        public Mv3PlusDeviceConfigurationCameraUi(Mv3PlusStateDevice deviceState, Mv3PlusStateDevice initialDeviceState)
        {
            // The designer controls must exist before they are localized or filled with data.
            InitializeComponent();
            LocalizeControls();
            DeviceState = deviceState;
            _initialDeviceState = initialDeviceState;
            // Needs DeviceState already assigned, because filling the cameras and framerates reads
            // it.
            InitializeData();
            InitializeCopyToCheckboxes();
        }

        /// <summary>
        /// Replaces the designer's fixed captions with text from CoordinatorText, one lookup per
        /// control.
        /// </summary>
        private void LocalizeControls()
        {
            groupBoxCameraSettings.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationGroupBoxCameraSettings);
            groupBoxVideoSettings.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationGroupBoxVideoSettings);
            groupBoxCopyto.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationGroupBoxCopyto);
            labelCamera.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelCamera);
            labelTitle.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelTitle);
            labelBrightness.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelBrightness);
            labelContrast.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelContrast);
            labelColor.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelColor);
            checkBoxCameraEnabled.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationCheckBoxCameraEnable);
            checkBoxRecordAudio.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationCheckBoxRecordAudio);
            checkBoxCopyToSelectAll.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationCheckBoxCopyToSelectAll);
            buttonCopy.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationButtonCopy);
            buttonReload.Text = CoordinatorText.GetText(TextId.CommonButtonReload);
            groupBoxRecordingSettings.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationGroupBoxRecordingSettings);
            labelCamera.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelCamera);
            labelStreamPrimary.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelStreamPrimary);
            labelStreamAlternate.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelStreamAlternate);
            checkBoxPrimaryEnabled.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationCheckBoxPrimaryEnabled);
            checkBoxAlternateEnabled.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationCheckBoxAlternateEnabled);
            labelResolution.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelResolution);
            labelFramerate.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelFramerate);
            labelFramerateForEvent.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelFramerateForEvent);
        }

        /// <summary>
        /// Order matters only in that each step needs DeviceState to be set; the three steps fill
        /// independent combo boxes.
        /// </summary>
        private void InitializeData()
        {
            PopulateCameras();
            InitializeResolutions();
            InitializeComboboxFramerate();
        }

        /// <summary>
        /// Null when the camera combo is not bound to the dictionary, for example when the device
        /// state has no cameras and the combo still holds the designer's plain number items.
        /// </summary>
        private StateDeviceCamera SelectedCamera
        {
            get
            {
                return comboBoxCamera.SelectedValue as StateDeviceCamera;
            }
        }

        /// <summary>
        /// Maps combo index 0..9 to AudioChannel01..AudioChannel10 and returns null for any other
        /// index, including -1 for no selection; for example index 3 yields AudioChannel04. As a
        /// side effect it records the index in cameraBeforeChangedIndex, which later audio saves
        /// depend on.
        /// </summary>
        private StateAudioSetting GetCurrentAudioSetting()
        {
            int selectedIndex = comboBoxCamera.SelectedIndex;
            cameraBeforeChangedIndex = selectedIndex;
            switch (selectedIndex)
            {
                case 0:
                    return DeviceState.StateDeviceAudio.AudioChannel01;
                case 1:
                    return DeviceState.StateDeviceAudio.AudioChannel02;
                case 2:
                    return DeviceState.StateDeviceAudio.AudioChannel03;
                case 3:
                    return DeviceState.StateDeviceAudio.AudioChannel04;
                case 4:
                    return DeviceState.StateDeviceAudio.AudioChannel05;
                case 5:
                    return DeviceState.StateDeviceAudio.AudioChannel06;
                case 6:
                    return DeviceState.StateDeviceAudio.AudioChannel07;
                case 7:
                    return DeviceState.StateDeviceAudio.AudioChannel08;
                case 8:
                    return DeviceState.StateDeviceAudio.AudioChannel09;
                case 9:
                    return DeviceState.StateDeviceAudio.AudioChannel10;
                default:
                    return null;
            }
        }

        /// <summary>
        /// cameraNumber is used as a zero-based combo index; the combo is then disabled so this
        /// view stays fixed on that one camera.
        /// </summary>
        public void LoadData(int cameraNumber)
        {
            comboBoxCamera.SelectedIndex = cameraNumber;
            comboBoxCamera.Enabled = false;
            LoadData();
        }

        /// <summary>
        /// Calls GetCurrentAudioSetting first, so both SelectedAudio and cameraBeforeChangedIndex
        /// match the camera being shown before any control is filled.
        /// </summary>
        public void LoadData()
        {
            SelectedAudio = GetCurrentAudioSetting();
            ConfigUtilities.SetValue(checkBoxCameraEnabled, SelectedCamera == null ? (bool?)null : SelectedCamera.EnableCamera);
            ConfigUtilities.SetValue(textBoxCameraTitle, SelectedCamera == null ? null : SelectedCamera.Title);
            ConfigUtilities.SetValue(checkBoxRecordAudio, SelectedCamera == null ? (bool?)null : SelectedCamera.RecordAudio);
            // Device values are scaled to the control range of -10..10 by GetVideoAdjustmentValue;
            // for example a stored 75 shows as 5.
            ConfigUtilities.SetValue(numericUpDownBrightness, SelectedCamera == null ? (int?)null : GetVideoAdjustmentValue(SelectedCamera.Brightness));
            ConfigUtilities.SetValue(numericUpDownContrast, SelectedCamera == null ? (int?)null : GetVideoAdjustmentValue(SelectedCamera.Contrast));
            ConfigUtilities.SetValue(numericUpDownColor, SelectedCamera == null ? (int?)null : GetVideoAdjustmentValue(SelectedCamera.Color));
            ConfigUtilities.SetValue(checkBoxPrimaryEnabled, SelectedCamera == null ? (bool?)null : SelectedCamera.EnableRecordingPrimary);
            ConfigUtilities.SetValue(checkBoxAlternateEnabled, SelectedCamera == null ? (bool?)null : SelectedCamera.EnableRecordingAlternate);
            ConfigUtilities.SetValue(comboBoxFrameratePrimay, SelectedCamera == null ? (int?)null : SelectedCamera.FrameratePrimary);
            ConfigUtilities.SetValue(comboBoxFramerateAlternate, SelectedCamera == null ? (int?)null : SelectedCamera.FramerateAlternate);
            ConfigUtilities.SetValue(comboBoxFramerateForEventPrimay, SelectedCamera == null ? (int?)null : SelectedCamera.FramerateForEventPrimary);
            ConfigUtilities.SetValue(comboBoxFramerateForEventAlternate, SelectedCamera == null ? (int?)null : SelectedCamera.FramerateForEventAlternate);

            ConfigUtilities.SetValue(textBoxAudioInput, SelectedAudio == null ? null : SelectedAudio.InputTitle);
            ConfigUtilities.SetValue(checkBoxAudioInputRecord, SelectedAudio == null ? (bool?)null : SelectedAudio.Enabled);
            // The stored audio level is moved down by 8 to fit the control range of -7..7; for
            // example a stored 8 shows as 0 and a stored 15 shows as 7. A null level leaves the
            // control's value to ConfigUtilities.
            ConfigUtilities.SetValue(numericUpDownAudioLevel, SelectedAudio == null ? (int?)null : (SelectedAudio.Level == null) ? (int?)null : (int)SelectedAudio.Level - 8);

            //Enable Disable Camera Audio Control
            if (SelectedAudio != null && SelectedAudio.Enabled != null)
                groupBoxCameraAudio.Enabled = true;
            else
                groupBoxCameraAudio.Enabled = false;

            // Resolutions are chosen by value, that is by the enum key of the bound pair, rather
            // than by position, and a null resolution leaves the current choice unchanged.
            if (SelectedCamera != null && SelectedCamera.ResolutionPrimary != null)
                comboBoxResolutionPrimay.SelectedValue = SelectedCamera.ResolutionPrimary;
            if (SelectedCamera != null && SelectedCamera.ResolutionAlternate != null)
                comboBoxResolutionAlternate.SelectedValue = SelectedCamera.ResolutionAlternate;
            // The total is recomputed over every camera in DeviceState, not only the selected one.
            labelTotalImagePerSec.Text = Convert.ToString(CalucateTotalImagePerSecond());
        }

        /// <summary>
        /// Integer division turns the device scale into the control scale: 50 gives 0 and 100 gives
        /// 10, while 52 also gives 0 because the remainder is dropped. A null value is shown as 0.
        /// </summary>
        private int? GetVideoAdjustmentValue(int? value)
        {
            if (value == null)
            {
                return 0;
            }
            return (value.Value / 5) - 10;
        }

        /// <summary>
        /// Inverse of GetVideoAdjustmentValue: -10 gives 0, 0 gives 50 and 10 gives 100, so saved
        /// values are always multiples of 5.
        /// </summary>
        private int SetVideoAdjustmentValue(int value)
        {
            return (value + 10) * 5;
        }

        /// <summary>
        /// Writes every control back to the selected camera and then saves the audio channel at
        /// cameraBeforeChangedIndex; it does nothing at all when no camera is selected, including
        /// the audio part.
        /// </summary>
        public void SaveData()
        {
            if (SelectedCamera == null)
            {
                return;
            }
            SelectedCamera.EnableCamera = ConfigUtilities.GetValue(checkBoxCameraEnabled);
            SelectedCamera.Title = ConfigUtilities.GetValue(textBoxCameraTitle);
            SelectedCamera.RecordAudio = ConfigUtilities.GetValue(checkBoxRecordAudio);
            SelectedCamera.Brightness = SetVideoAdjustmentValue((int)numericUpDownBrightness.Value);
            SelectedCamera.Contrast = SetVideoAdjustmentValue((int)numericUpDownContrast.Value);
            SelectedCamera.Color = SetVideoAdjustmentValue((int)numericUpDownColor.Value);
            SelectedCamera.EnableRecordingPrimary = ConfigUtilities.GetValue(checkBoxPrimaryEnabled);
            SelectedCamera.EnableRecordingAlternate = ConfigUtilities.GetValue(checkBoxAlternateEnabled);
            SelectedCamera.FrameratePrimary = ConfigUtilities.GetValue(comboBoxFrameratePrimay);
            SelectedCamera.FramerateAlternate = ConfigUtilities.GetValue(comboBoxFramerateAlternate);
            SelectedCamera.FramerateForEventPrimary = ConfigUtilities.GetValue(comboBoxFramerateForEventPrimay);
            SelectedCamera.FramerateForEventAlternate = ConfigUtilities.GetValue(comboBoxFramerateForEventAlternate);
            // The casts take the combo's SelectedValue, which is the enum key of the bound pair.
            SelectedCamera.ResolutionPrimary = (Mv3PlusHttpEnums.Resolution)comboBoxResolutionPrimay.SelectedValue;
            SelectedCamera.ResolutionAlternate = (Mv3PlusHttpEnums.Resolution)comboBoxResolutionAlternate.SelectedValue;
            SaveAudioInput(cameraBeforeChangedIndex);
        }

        /// <summary>
        /// Same index-to-channel mapping as GetCurrentAudioSetting; any index outside 0..9 saves
        /// nothing.
        /// </summary>
        private void SaveAudioInput(int index)
        {
            switch (index)
            {
                case 0:
                    SaveAudioSetup(DeviceState.StateDeviceAudio.AudioChannel01);
                    break;
                case 1:
                    SaveAudioSetup(DeviceState.StateDeviceAudio.AudioChannel02);
                    break;
                case 2:
                    SaveAudioSetup(DeviceState.StateDeviceAudio.AudioChannel03);
                    break;
                case 3:
                    SaveAudioSetup(DeviceState.StateDeviceAudio.AudioChannel04);
                    break;
                case 4:
                    SaveAudioSetup(DeviceState.StateDeviceAudio.AudioChannel05);
                    break;
                case 5:
                    SaveAudioSetup(DeviceState.StateDeviceAudio.AudioChannel06);
                    break;
                case 6:
                    SaveAudioSetup(DeviceState.StateDeviceAudio.AudioChannel07);
                    break;
                case 7:
                    SaveAudioSetup(DeviceState.StateDeviceAudio.AudioChannel08);
                    break;
                case 8:
                    SaveAudioSetup(DeviceState.StateDeviceAudio.AudioChannel09);
                    break;
                case 9:
                    SaveAudioSetup(DeviceState.StateDeviceAudio.AudioChannel10);
                    break;

            }
        }

        /// <summary>
        /// Level is moved up by 8 to undo the shift made when loading, so the control value -7 is
        /// stored as 1.
        /// </summary>
        private void SaveAudioSetup(StateAudioSetting audiosettings)
        {
            if (audiosettings == null)
            {
                return;
            }
            audiosettings.Enabled = ConfigUtilities.GetValue(checkBoxAudioInputRecord);
            audiosettings.Level = (int)numericUpDownAudioLevel.Value + 8;
            audiosettings.InputTitle = ConfigUtilities.GetValue(textBoxAudioInput);
        }

        /// <summary>
        /// Writes the controls into the given camera; when copyingFromAnotherCamera is true the
        /// target keeps its own title. It then refreshes the total and re-runs validation. Unlike
        /// the parameterless overload it saves no audio.
        /// </summary>
        public void SaveData(StateDeviceCamera camera, bool copyingFromAnotherCamera)
        {
            if (camera == null)
            {
                return;
            }
            camera.EnableCamera = ConfigUtilities.GetValue(checkBoxCameraEnabled);
            if (!copyingFromAnotherCamera)
            {
                camera.Title = ConfigUtilities.GetValue(textBoxCameraTitle);
            }
            camera.RecordAudio = ConfigUtilities.GetValue(checkBoxRecordAudio);
            // The numeric values are read as nullable and .Value is taken, so each of these
            // controls must report a value here.
            camera.Brightness = SetVideoAdjustmentValue(ConfigUtilities.GetValue(numericUpDownBrightness).Value);
            camera.Contrast = SetVideoAdjustmentValue(ConfigUtilities.GetValue(numericUpDownContrast).Value);
            camera.Color = SetVideoAdjustmentValue(ConfigUtilities.GetValue(numericUpDownColor).Value);
            camera.EnableRecordingPrimary = ConfigUtilities.GetValue(checkBoxPrimaryEnabled);
            camera.EnableRecordingAlternate = ConfigUtilities.GetValue(checkBoxAlternateEnabled);
            camera.FrameratePrimary = ConfigUtilities.GetValue(comboBoxFrameratePrimay);
            camera.FramerateAlternate = ConfigUtilities.GetValue(comboBoxFramerateAlternate);
            camera.FramerateForEventPrimary = ConfigUtilities.GetValue(comboBoxFramerateForEventPrimay);
            camera.FramerateForEventAlternate = ConfigUtilities.GetValue(comboBoxFramerateForEventAlternate);
            camera.ResolutionPrimary = (Mv3PlusHttpEnums.Resolution)comboBoxResolutionPrimay.SelectedValue;
            camera.ResolutionAlternate = (Mv3PlusHttpEnums.Resolution)comboBoxResolutionAlternate.SelectedValue;
            labelTotalImagePerSec.Text = Convert.ToString(CalucateTotalImagePerSecond());
            IsValid();
        }

        /// <summary>
        /// The copy button only carries brightness, contrast and color to the target cameras; every
        /// other setting of the target is left as it was.
        /// </summary>
        public void SaveDataOnCopy(StateDeviceCamera camera, bool copyingFromAnotherCamera)
        {
            if (camera == null)
            {
                return;
            }
            camera.Brightness = SetVideoAdjustmentValue(ConfigUtilities.GetValue(numericUpDownBrightness).Value);
            camera.Contrast = SetVideoAdjustmentValue(ConfigUtilities.GetValue(numericUpDownContrast).Value);
            camera.Color = SetVideoAdjustmentValue(ConfigUtilities.GetValue(numericUpDownColor).Value);
            IsValid();
        }

        /// <summary>
        /// Sums, over enabled cameras, the primary framerate multiplied by a resolution weight. Of
        /// the normal and event framerate indexes it takes the lower one, which in frameratePrimary
        /// is the higher rate. For example, on NTSC with normal index 2 (15) and event index 0 (30)
        /// at 4CIF, 2 &lt; 0 is false, so the event index is used: 30 × 4 = 120. Disabled cameras
        /// add nothing. EnableCamera must be set on every camera, and the framerate index used must
        /// be set for each enabled one.
        /// </summary>
        private double CalucateTotalImagePerSecond()
        {
            double imagesPerSec = 0.0;
            foreach (StateDeviceCamera camera in DeviceState.Cameras)
            {

                // A lifted comparison with a null side is false and falls through to the
                // event-index branch.
                if ((camera.FrameratePrimary < camera.FramerateForEventPrimary) &&
                    camera.EnableCamera.Value)
                {
                    imagesPerSec += frameratePrimary[(int)camera.FrameratePrimary].Value *
                               GetValueFromResolution((int)camera.ResolutionPrimary);
                }
                else if (camera.EnableCamera.Value)
                {
                    imagesPerSec += frameratePrimary[(int)camera.FramerateForEventPrimary].Value *
                               GetValueFromResolution((int)camera.ResolutionPrimary);
                }
            }
            return imagesPerSec;
        }

        /// <summary>
        /// Weights relative to CIF: 4CIF counts 4, 2CIF counts 2, CIF counts 1 and QCIF counts
        /// 0.25; any other value counts 0 and so adds no images per second.
        /// </summary>
        private double GetValueFromResolution(int resolutionvValue)
        {
            if (resolutionvValue == (int)Mv3PlusHttpEnums.Resolution.FourCif)
            {
                return 4;
            }
            if (resolutionvValue == (int)Mv3PlusHttpEnums.Resolution.TwoCif)
            {
                return 2;
            }
            if (resolutionvValue == (int)Mv3PlusHttpEnums.Resolution.Cif)
            {
                return 1;
            }
            if (resolutionvValue == (int)Mv3PlusHttpEnums.Resolution.QCif)
            {
                return 0.25;
            }
            return 0;
        }

        /// <summary>
        /// With no cameras, the combo keeps the designer's plain items and index 0 is selected, so
        /// SelectedCamera stays null.
        /// </summary>
        private void PopulateCameras()
        {
            if (DeviceState.Cameras.Count == 0)
            {
                comboBoxCamera.SelectedIndex = 0;
                return;
            }

            // The data source is detached before Items.Clear because Windows Forms rejects changes
            // to Items while a data source is bound.
            comboBoxCamera.DataSource = null;
            _cameraList.Clear();

            // Rebuilds the number-to-camera map from the current list, which Reload replaces, so
            // keys always run 1..Count.
            for (int i = 0; i < DeviceState.Cameras.Count; ++i)
            {
                _cameraList.Add(i + 1, DeviceState.Cameras[i]);
            }
            comboBoxCamera.DisplayMember = null;
            comboBoxCamera.Items.Clear();
            // Shows the dictionary key, the 1-based number, and yields the camera object as
            // SelectedValue.
            comboBoxCamera.DisplayMember = "Key";
            comboBoxCamera.ValueMember = "Value";
            comboBoxCamera.DataSource = new BindingSource(_cameraList, null);
        }

        /// <summary>
        /// Enables only the first SupportedChannelCount copy-to boxes, all unchecked. That count
        /// must not exceed twelve, the length of the list.
        /// </summary>
        private void InitializeCopyToCheckboxes()
        {
            PopulateCopyToCheckboxList();

            // With no device state, the copy feature is switched off entirely.
            if (DeviceState == null)
            {
                foreach (CheckBox _copyToCheckbox in _copyToCheckboxes)
                {
                    _copyToCheckbox.Enabled = false;
                }
                buttonCopy.Enabled = false;
            }
            else
            {
                foreach (CheckBox _copyToCheckbox in _copyToCheckboxes)
                {
                    _copyToCheckbox.Checked = false;
                }
                foreach (CheckBox _copyToCheckbox in _copyToCheckboxes)
                {
                    _copyToCheckbox.Enabled = false;
                }
                for (int i = 0; i < DeviceState.SupportedChannelCount; i++)
                {
                    _copyToCheckboxes[i].Enabled = true;
                }
            }
        }

        /// <summary>
        /// Order here decides which camera index each box stands for, so box 1 must come first.
        /// </summary>
        private void PopulateCopyToCheckboxList()
        {
            _copyToCheckboxes.Add(checkBoxCopyToCamera1);
            _copyToCheckboxes.Add(checkBoxCopyToCamera2);
            _copyToCheckboxes.Add(checkBoxCopyToCamera3);
            _copyToCheckboxes.Add(checkBoxCopyToCamera4);
            _copyToCheckboxes.Add(checkBoxCopyToCamera5);
            _copyToCheckboxes.Add(checkBoxCopyToCamera6);
            _copyToCheckboxes.Add(checkBoxCopyToCamera7);
            _copyToCheckboxes.Add(checkBoxCopyToCamera8);
            _copyToCheckboxes.Add(checkBoxCopyToCamera9);
            _copyToCheckboxes.Add(checkBoxCopyToCamera10);
            _copyToCheckboxes.Add(checkBoxCopyToCamera11);
            _copyToCheckboxes.Add(checkBoxCopyToCamera12);
        }

        /// <summary>
        /// The primary stream offers four resolutions and the alternate stream only CIF and QCIF.
        /// Each combo shows the text label, and its value is the enum.
        /// </summary>
        private void InitializeResolutions()
        {
            var resolutionValueForPrimary = new List<KeyValuePair<Mv3PlusHttpEnums.Resolution, string>>();
            resolutionValueForPrimary.Add(new KeyValuePair<Mv3PlusHttpEnums.Resolution, string>(Mv3PlusHttpEnums.Resolution.FourCif, "4CIF"));
            resolutionValueForPrimary.Add(new KeyValuePair<Mv3PlusHttpEnums.Resolution, string>(Mv3PlusHttpEnums.Resolution.TwoCif, "2CIF"));
            resolutionValueForPrimary.Add(new KeyValuePair<Mv3PlusHttpEnums.Resolution, string>(Mv3PlusHttpEnums.Resolution.Cif, "CIF"));
            resolutionValueForPrimary.Add(new KeyValuePair<Mv3PlusHttpEnums.Resolution, string>(Mv3PlusHttpEnums.Resolution.QCif, "QCIF"));
            // Clearing DisplayMember before binding and setting it again afterwards makes the
            // combo pick up the new list's Value field.
            comboBoxResolutionPrimay.DisplayMember = null;
            comboBoxResolutionPrimay.DataSource = new BindingSource(resolutionValueForPrimary, null);
            comboBoxResolutionPrimay.DisplayMember = "Value";
            comboBoxResolutionPrimay.ValueMember = "Key";

            var resolutionValueForAlternate = new List<KeyValuePair<Mv3PlusHttpEnums.Resolution, string>>();
            resolutionValueForAlternate.Add(new KeyValuePair<Mv3PlusHttpEnums.Resolution, string>(Mv3PlusHttpEnums.Resolution.Cif, "CIF"));
            resolutionValueForAlternate.Add(new KeyValuePair<Mv3PlusHttpEnums.Resolution, string>(Mv3PlusHttpEnums.Resolution.QCif, "QCIF"));
            comboBoxResolutionAlternate.DisplayMember = null;
            comboBoxResolutionAlternate.DataSource = new BindingSource(resolutionValueForAlternate, null);
            comboBoxResolutionAlternate.DisplayMember = "Value";
            comboBoxResolutionAlternate.ValueMember = "Key";
        }

        /// <summary>
        /// Rates depend on the video standard: NTSC starts at 30, and anything else starts at 25.
        /// Indexes 1..8 give the same rates under both standards.
        /// </summary>
        private void InitializeComboboxFramerate()
        {
            var framerateForAlternate = new List<KeyValuePair<int, double>>();
            // Reads DeviceState.Diagnostics, so diagnostics must be present before the control is
            // constructed.
            if (DeviceState.Diagnostics.VideoStandard == Mv3PlusHttpEnums.VideoStandard.Ntsc)
            {
                frameratePrimary.Add(new KeyValuePair<int, double>(0, 30));
                frameratePrimary.Add(new KeyValuePair<int, double>(1, 20));
                frameratePrimary.Add(new KeyValuePair<int, double>(2, 15));
                frameratePrimary.Add(new KeyValuePair<int, double>(3, 10));
                frameratePrimary.Add(new KeyValuePair<int, double>(4, 7));
                frameratePrimary.Add(new KeyValuePair<int, double>(5, 5));
                frameratePrimary.Add(new KeyValuePair<int, double>(6, 3));
                frameratePrimary.Add(new KeyValuePair<int, double>(7, 1));
                frameratePrimary.Add(new KeyValuePair<int, double>(8, 0));
            }
            else
            {
                frameratePrimary.Add(new KeyValuePair<int, double>(0, 25));
                frameratePrimary.Add(new KeyValuePair<int, double>(1, 20));
                frameratePrimary.Add(new KeyValuePair<int, double>(2, 15));
                frameratePrimary.Add(new KeyValuePair<int, double>(3, 10));
                frameratePrimary.Add(new KeyValuePair<int, double>(4, 7));
                frameratePrimary.Add(new KeyValuePair<int, double>(5, 5));
                frameratePrimary.Add(new KeyValuePair<int, double>(6, 3));
                frameratePrimary.Add(new KeyValuePair<int, double>(7, 1));
                frameratePrimary.Add(new KeyValuePair<int, double>(8, 0));
            }
           
            // Both primary combos share one list whose keys equal their positions 0..8, so a
            // selected index and its key are the same number.
            ComboboxesFramerateSetDisplayAndValueMembers(frameratePrimary, comboBoxFrameratePrimay);
            ComboboxesFramerateSetDisplayAndValueMembers(frameratePrimary, comboBoxFramerateForEventPrimay);

            // The alternate stream offers only the three lowest rates, which keep the same keys
            // 6..8 as the primary table, so its selected index is not equal to its key.
            framerateForAlternate.Add(new KeyValuePair<int, double>(6, 3));
            framerateForAlternate.Add(new KeyValuePair<int, double>(7, 1));
            framerateForAlternate.Add(new KeyValuePair<int, double>(8, 0));

            ComboboxesFramerateSetDisplayAndValueMembers(framerateForAlternate, comboBoxFramerateAlternate);
            ComboboxesFramerateSetDisplayAndValueMembers(framerateForAlternate, comboBoxFramerateForEventAlternate);
        }

        /// <summary>
        /// The data source is swapped in before DisplayMember and ValueMember are set, so the Key
        /// and Value members of the pairs are resolved against the new list.
        /// </summary>
        private void ComboboxesFramerateSetDisplayAndValueMembers(List<KeyValuePair<int, double>> framerate, ComboBox comboBox)
        {
            comboBox.DisplayMember = null;
            comboBox.Items.Clear();
            comboBox.DataSource = new BindingSource(framerate, null);
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
        }

        /// <summary>
        /// Saves the controls into the camera that was shown before the switch, whose index Click
        /// recorded, then loads the newly chosen camera. Reversing the order would write the old
        /// camera's values into the new one.
        /// </summary>
        private void comboBoxCamera_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SaveData(DeviceState.Cameras[cameraBeforeChangedIndex], false);
            SaveAudioInput(cameraBeforeChangedIndex);
            LoadData();
        }

        /// <summary>
        /// Runs before the dropdown changes the selection and keeps the outgoing index for
        /// SelectionChangeCommitted.
        /// </summary>
        private  void comboBoxCamera_Click(object sender, EventArgs e)
        {
            cameraBeforeChangedIndex = comboBoxCamera.SelectedIndex;
        }

        /// <summary>
        /// Returns the number of title errors (0 or 1) and sets the error on the title box as it
        /// goes. It reads the text box, not the stored title, and returns 0 early when
        /// SelectedAudio or the stored title is null.
        /// </summary>
        public int IsValidCameraTitle
        {
            get
            {
                if (SelectedAudio == null || SelectedCamera.Title == null)
                {
                    return 0;
                }

                if (string.IsNullOrEmpty(textBoxCameraTitle.Text.Trim()))
                {
                    errorProvider.SetError(textBoxCameraTitle, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                    return 1;
                }

                if (!IsValidCameraOrAudioName(textBoxCameraTitle.Text.Trim()))
                {
                    errorProvider.SetError(textBoxCameraTitle, CoordinatorText.GetText(TextId.EverfocusMv3PlusErrorMessageInValidCameraName));
                    return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Returns the case-insensitive match of the text against the pattern; IsValidCameraTitle
        /// and IsValidAudioTitle both use it for their names.
        /// </summary>
        public bool IsValidCameraOrAudioName(string text)
        {
            System.Text.RegularExpressions.Regex rg = new System.Text.RegularExpressions.Regex(@"^[a-z | 0-9 | /./_/@/]*$|-", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (!rg.IsMatch(text))
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// Parses the displayed total and flags it when it exceeds 960, the same limit shown by
        /// labelMaxlimit. A total of exactly 960, for example eight cameras at 30 images per second
        /// with weight 4, still passes. Text that does not parse leaves 0 and passes.
        /// </summary>
        public int IsValidCameraIPS
        {
            get
            {
                double totalIPs = -1;
                if (labelTotalImagePerSec == null)
                {
                    return 0;
                }
                if (!string.IsNullOrEmpty(labelTotalImagePerSec.Text.Trim()))
                {
                    double.TryParse(labelTotalImagePerSec.Text.ToString(),out totalIPs);
                    if (totalIPs > 960)
                    { 
                    errorProvider.SetError(labelTotalImagePerSec, CoordinatorText.GetText(TextId.EverfocusMv3PlusErrorMessageExceedImagePerSecondValue));
                    return 1;
                    }
                    return 0;
                }
                return 0;
            }
        }

        /// <summary>
        /// Validates the stored audio input title rather than the text box, so edits only count
        /// once SaveAudioInput has run, for example when the text box loses focus.
        /// </summary>
        public int IsValidAudioTitle
        {
            get
            {
                if (SelectedAudio == null || SelectedAudio.InputTitle == null)
                {
                    return 0;
                }
                if (string.IsNullOrEmpty(SelectedAudio.InputTitle.Trim()))
                {
                    errorProvider.SetError(textBoxAudioInput, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                    return 1;
                }

                if (!IsValidCameraOrAudioName(SelectedAudio.InputTitle.Trim()))
                {
                    errorProvider.SetError(textBoxAudioInput, CoordinatorText.GetText(TextId.EverfocusMv3PlusErrorMessageInValidCameraName));
                    return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// The error provider must be cleared before the three getters run, because each getter
        /// sets its own error; the result is true only when all three return 0.
        /// </summary>
        public bool IsValid()
        {
            int numberOfErrors = 0;
            errorProvider.Clear();
            return numberOfErrors + IsValidCameraTitle + IsValidAudioTitle + IsValidCameraIPS  == 0;
        }

        /// <summary>
        /// Only enabled boxes follow Select All, so channels beyond the supported count stay
        /// unchecked.
        /// </summary>
        private void checkBoxCopyToSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (_copyToCheckboxes == null || _copyToCheckboxes.Count == 0)
            {
                return;
            }
            foreach (CheckBox _copyToCheckbox in _copyToCheckboxes)
            {
                if (_copyToCheckbox.Enabled)
                {
                    _copyToCheckbox.Checked = checkBoxCopyToSelectAll.Checked;
                }
            }
        }

        /// <summary>
        /// Each checked, enabled box writes the current brightness, contrast and color into the
        /// camera at the box's list position, and that index must exist in DeviceState.Cameras.
        /// Afterwards all boxes and Select All are cleared.
        /// </summary>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            if (DeviceState.Cameras.Count == 0)
            {
                return;
            }
            foreach (CheckBox _copyToCheckbox in _copyToCheckboxes)
            {
                if (_copyToCheckbox.Enabled && _copyToCheckbox.Checked)
                {
                    SaveDataOnCopy(DeviceState.Cameras[_copyToCheckboxes.IndexOf(_copyToCheckbox)], true);
                }
            }
            foreach (CheckBox _copyToCheckbox in _copyToCheckboxes)
            {
                _copyToCheckbox.Checked = false;
            }
            checkBoxCopyToSelectAll.Checked = false;
        }

        /// <summary>
        /// After the user confirms, the camera list is rebuilt from new StateDeviceCamera instances
        /// made from the initial state. The combo is then rebound and the controls reloaded, which
        /// resets the camera settings shown here.
        /// </summary>
        private void buttonReload_Click(object sender, EventArgs e)
        {
            if (DialogResult.Cancel == MessageBox.Show(CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationMessageBoxConfirmReset),
                CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationMessageBoxCaptionReset),
                MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
            {
                return;
            }

            errorProvider.Clear();
            List<StateDeviceCamera> cameras = new List<StateDeviceCamera>();
            foreach (StateDeviceCamera camera in _initialDeviceState.Cameras)
            {
                cameras.Add(new StateDeviceCamera(camera));
            }
            // Replaces the list instead of changing the old camera objects, so PopulateCameras
            // binds the new instances.
            DeviceState.Cameras = cameras;
            PopulateCameras();
            LoadData();
            labelTotalImagePerSec.Text = Convert.ToString(CalucateTotalImagePerSecond());
            foreach (CheckBox _copyToCheckbox in _copyToCheckboxes)
            {
                _copyToCheckbox.Checked = false;
            }
            checkBoxCopyToSelectAll.Checked = false;
        }

        /// <summary>
        /// Stores the combo position cast to the resolution enum, then refreshes the total and
        /// re-runs validation at once.
        /// </summary>
        private void comboBoxResolutionPrimay_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SelectedCamera.ResolutionPrimary = (Mv3PlusHttpEnums.Resolution) comboBoxResolutionPrimay.SelectedIndex;
           
            labelTotalImagePerSec.Text = Convert.ToString(CalucateTotalImagePerSecond());
            IsValid();
        }

        /// <summary>
        /// The framerate index goes straight into the selected camera so the total reflects it
        /// before any save; the index equals the key because the keys run 0..8 in list order.
        /// </summary>
        private void comboBoxFrameratePrimay_SelectionChangeCommitted(object sender, EventArgs e)
        {
                SelectedCamera.FrameratePrimary = comboBoxFrameratePrimay.SelectedIndex;
            
            labelTotalImagePerSec.Text = Convert.ToString(CalucateTotalImagePerSecond());
            IsValid();
        }

        private void comboBoxFramerateForEventPrimay_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SelectedCamera.FramerateForEventPrimary = comboBoxFramerateForEventPrimay.SelectedIndex;
            labelTotalImagePerSec.Text = Convert.ToString(CalucateTotalImagePerSecond());
            IsValid();
        }

        /// <summary>
        /// Updates the camera immediately so the total includes or drops it; validation only runs
        /// when a title is present.
        /// </summary>
        private void checkBoxCameraEnabled_CheckStateChanged(object sender, EventArgs e)
        {
            SelectedCamera.EnableCamera = checkBoxCameraEnabled.Checked;
            labelTotalImagePerSec.Text = Convert.ToString(CalucateTotalImagePerSecond());
            if (!string.IsNullOrEmpty(textBoxCameraTitle.Text.Trim()))
            {
                IsValid();
            }
        }

        /// <summary>
        /// Stores the audio fields when focus leaves, so IsValidAudioTitle, which reads the stored
        /// title, sees the edit.
        /// </summary>
        private void textBoxAudioInput_Leave(object sender, EventArgs e)
        {
            SaveAudioInput(cameraBeforeChangedIndex);
        }

        /// <summary>
        /// The alternate stream cannot stay on without the primary: when primary is unchecked,
        /// alternate is forced off and locked. Setting Checked here re-enters this handler once,
        /// and that second pass changes nothing.
        /// </summary>
        private void checkBoxAlternateEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPrimaryEnabled.Checked == false)
            {
                checkBoxAlternateEnabled.Checked = false;
                checkBoxAlternateEnabled.Enabled = false;
            }
        }
    }
}
