/*
 * Sets up the recording settings control for one device and keeps it in step with the driver's
 * camera events. The constructor fills label texts, records the source type of each camera that
 * has a JSON camera configuration, and binds both schedule combo boxes, creating default schedules
 * first if the device has none. LoadData and the driver's CameraTypeChanged and CodecChanged
 * events set the current camera and rebind the recording and video settings. The binding reads
 * either the stored configuration or defaults from event capabilities, and _codecChanged,
 * _newSourceType and _newCapabilities carry that choice between calls.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrDeviceConfigurationRecordingUi : UserControl
    {
        /// <summary>
        /// Device whose driver supplies the camera list and events, and whose driver settings hold
        /// the schedules.
        /// </summary>
        private SvrStateDevice _deviceState;
        private NumericUpDown _numericDropDowntimeLapseFrameRates;
        private CameraData _cameraData;

        // Source type of each camera that has a camera configuration.
        private Dictionary<SvrStateCamera, string> _cameraList;
        private string _videoStandard = string.Empty;
        private string _newSourceType = string.Empty;
        /// <summary>
        /// Capabilities passed with a codec event that brought a new source type; cleared when the
        /// camera type changes.
        /// </summary>
        private dynamic _newCapabilities;
        /// <summary>
        /// True only after a codec event whose source differs from the camera's stored source type;
        /// reset by a camera type change or by a codec event with the stored source.
        /// </summary>
        private bool _codecChanged;
        private UniversalHandler _universalHandler;
        private AudioRecording _audioHandler;

        public SvrDeviceConfigurationRecordingUi(SvrStateDevice deviceState)
        {
            // InitializeComponent must run first, because LocalizeControls and InitializeControls
            // use the controls it creates, and _cameraList must exist before InitializeControls
            // fills it.
            InitializeComponent();
            _deviceState = deviceState;
            _cameraList = new Dictionary<SvrStateCamera, string>();
            LocalizeControls();
            InitializeControls();
        }

        private void LocalizeControls()
        {
            labelRecordSettings.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingRecordingText);
            groupBoxContinousMode.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingContinuousMode);
            labelLiveFrameRate.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingLiveFrameRate);
            checkBoxContinuousRecording.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingContinuous);
            checkBoxTimelapseRecording.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingTimelapse);
            labelRecordingFrameRates.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingRecordingFrameRate);
            labelContinuousSchedule.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelSchedule);
            checkBoxAudioRecording.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingAudioRecording);
            labelCompressionSettings.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingCompression);
            groupBoxVideo.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForVideo);
            labelResolution.Text = CoordinatorText.GetText(TextId.CommonLabelResolution);
            labelBitrateType.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingBitrate);
            labelCompression.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingQuality);
            labelRotation.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingRotation);
            groupBoxEventMode.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingEventMode);
            checkBoxEventRecording.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingEventRecording);
            labelEventFrameRates.Text = CoordinatorText.GetText(TextId.CommonLabelFrameRate);
            labelPreEvent.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingPreEvent);
            labelPostEvent.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingPostEvent);
            labelPreEventSeconds.Text = CoordinatorText.GetText(TextId.CommonTextSeconds);
            labelPostEventSeconds.Text = CoordinatorText.GetText(TextId.CommonTextSeconds);
            groupBox1.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingCameraMotionDetection);
            labelEventTimeZone.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelSchedule);
            checkBoxTriggerEventRecording.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForTriggerEventRecording);
            checkBoxTriggerAlarm.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForTriggerAlarm);
        }

        private void InitializeControls()
        {
            // Both handlers rebind the controls for the camera passed with the event, so
            // subscribing here ties the control to this device's driver.
            _deviceState.Driver.CodecChanged += CameraCodecChanged;
            _deviceState.Driver.CameraTypeChanged += Driver_CameraTypeChanged;

            var cameraData = _deviceState.Driver.GetCameraDataList();

            foreach (var item in cameraData.Values)
            {
                var camera = item.SvrStateCamera;
                // Cameras without a JSON configuration are left out, and Dictionary.Add throws if
                // the same camera object appears twice.
                if (camera.JsonCameraConfig != null)
                    _cameraList.Add(camera, (string)camera.JsonCameraConfig.VideoSource.SourceType.Value);
            }

            // With no configured camera the control is disabled and setup stops, so the time lapse
            // field stays null and no schedules are bound.
            Enabled = _cameraList.Count > 0;
            if (!Enabled) return;

            // Time lapse frame rate is limited to 2 through 3600.
            _numericDropDowntimeLapseFrameRates = new NumericUpDown { Minimum = 2, Maximum = 3600 };
            customNumericQuality.AutoData.Visible = false;
            customNumericBitrate.AutoData.Visible = false;

            // Existing schedules are used only when both the container and its array are present;
            // otherwise defaults are built and stored on the device settings before binding.
            if (_deviceState.DeviceDriverSettings.SchedulesStates != null && _deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState != null)
            {
                PopulateSchedules(_deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState);
            }
            else
            {
                var schedulesStates = new List<SchedulesState>();
                // The empty list goes to the device state, and the returned list becomes the
                // schedule array.
                schedulesStates = _deviceState.CreateDefaultSchedulesStatesIfNoSchedulesStatesFound(schedulesStates);
                _deviceState.DeviceDriverSettings.SchedulesStates = new SchedulesStates();
                _deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState = new SchedulesState[2];
                _deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState = schedulesStates.ToArray();

                PopulateSchedules(_deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState);
                
            }
        }

        /// <summary>
        ///  Bind Schedules.
        /// </summary>
        public void PopulateSchedules(SchedulesState[] SchedulesState)
        {
            // Keys are schedule ids, so two schedules with the same id make Add throw.
            var schedules = new Dictionary<int, string>();
            foreach (var item in SchedulesState)
            {
                schedules.Add(item.Id, item.Title);
            }

            ComboboxesSchedulesSetDisplayAndValueMembers(schedules, comboBoxRecordingTimeZone);
            ComboboxesSchedulesSetDisplayAndValueMembers(schedules, comboBoxEventTimzone);
        }

        private void ComboboxesSchedulesSetDisplayAndValueMembers(Dictionary<int, string> schedules, ComboBox comboBox)
        {
            // The current selection is kept across rebinding, and key 1 is selected when nothing
            // is selected yet; for example, with key 2 selected, key 2 is selected again after the
            // new source is bound.
            int comboboxValue = 1;
            if (comboBox.SelectedValue != null)
                comboboxValue = (int)comboBox.SelectedValue;
            // The data source is cleared first because WinForms does not allow changing Items
            // while DataSource is set.
            comboBox.DataSource = null;
            comboBox.Items.Clear();
            comboBox.DataSource = new BindingSource(schedules, null);
            // A BindingSource over the dictionary yields key/value pairs, so the title is shown
            // and the schedule id is the value.
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
            comboBox.SelectedValue = comboboxValue;
        }

        public void LoadData(SvrStateDevice deviceState)
        {
            // Reads the camera list from the stored device state rather than the argument, and
            // loads the first camera; an empty list leaves the controls as they are.
            if (_deviceState.Driver.GetCameraDataList().Count == 0)
                return;

            var firstCamera = _deviceState.Driver.GetCameraDataList().First().Value;
            LoadData(firstCamera);
        }

        public void LoadData(CameraData cameraData)
        {
            _cameraData = cameraData;
            // Only the recording state "1" enables the schedule combo box and frame rate panel;
            // any other value, null included, disables them.
            if (_cameraData.SvrStateCamera.Recording.RecordingState != "1")
            {
                RecordingControlsValidation(false);
            }
            else
            {
                RecordingControlsValidation(true);
            }
            // false binds from the camera's stored configuration rather than defaults.
            BindRecordingSettings(false);
            BindVideoSettings(false);
        }
        private void RecordingControlsValidation(bool flag)
        {          
            comboBoxRecordingTimeZone.Enabled = flag;
            panelFrameRates.Enabled = flag;
        }


        private void Driver_CameraTypeChanged(CameraData cameraData)
        {

            if (cameraData == null) return;
            // SaveData runs while _cameraData still refers to the previous camera, before the
            // switch below.
            SaveData();
            // The codec change belonged to the previous camera; the new one binds and saves from
            // its stored source and capabilities.
            _codecChanged = false;
            _newSourceType = string.Empty;
            _newCapabilities = null;
            _cameraData = cameraData;
            BindRecordingSettings(false);
            BindVideoSettings(false);
        }

        private void CameraCodecChanged(CameraData cameraData, string source, string codec, object capabilities)
        {
            // Assigned before the null check, so a null event also clears the current camera.
            _cameraData = cameraData;
            if (_cameraData == null) return;

            var camera = _cameraData.SvrStateCamera;
            if (camera == null) return;

            // A codec event with the camera's stored source type rebinds from the stored
            // configuration. Only a new source type switches to defaults taken from the
            // capabilities passed with the event.
            string storedSourceType;
            // For a camera not in _cameraList, TryGetValue leaves null, so any non-null source
            // counts as new.
            _cameraList.TryGetValue(camera, out storedSourceType);
            if (storedSourceType != source)
            {
                _codecChanged = true;
                _newSourceType = source;
                _newCapabilities = capabilities;
                BindRecordingSettings(true);
                BindVideoSettings(true);
                // After default binding, the continuous and event frame rate lists are rebuilt
                // from the selected live frame rate, which must be selected here or ToString
                // fails.
                LoadComboBoxValues(comboBoxcontinousFrameRates, comboBoxLiveFrameRates.SelectedValue.ToString());
                LoadComboBoxValues(comboBoxEventFrameRates, comboBoxLiveFrameRates.SelectedValue.ToString());
            }
            else
            {
                _codecChanged = false;
                // The source is recorded, but capabilities from an earlier new-source event are
                // kept.
                _newSourceType = source;
                BindRecordingSettings(false);
                BindVideoSettings(false);
            }
        }

        /// <summary>
        /// Bind various UI properties of recording tab.
        /// </summary>
        /// <param name="isDefault"></param>
        private void BindRecordingSettings(bool isDefault)
        {
            // The same flag goes to continuous, event and audio binding, so all three use either
            // stored values or defaults together.
            BindContinousRecording(isDefault);
            BindEventRecording(isDefault);
            BindAudioRecording(isDefault);
        }

        private void BindContinousRecording(bool isDefault)
        {
            BindLiveFrameRates(isDefault);
            BindRecordingFramteRates(isDefault);
        }

        private void BindLiveFrameRates(bool isDefault)
        {
            // false reads the live frame rates from the stored configuration; true uses defaults.
            if (!isDefault)
                BindLiveFrameRatesFromConfig();
            else
                BindDefaultLiveFrameRates();
        }
    }
}
