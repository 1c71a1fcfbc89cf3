using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Cameras page of the device configuration: per camera the title, on-screen display, motion
    /// detection (with its area), video loss, camera tampering (with its area), the actions of
    /// each of these events and the PTZ switch, protocol and address. The camera picked in the list is loaded into the
    /// controls; switching camera or saving writes the controls back to that camera's state.
    /// </summary>
    public partial class HikvisionDeviceCameras : UserControl
    {
        /// <summary>
        /// Longest camera title the device keeps (NAME_LEN).
        /// </summary>
        protected const int MaxTitleLength = 32;

        protected HikvisionStateDevice _deviceState;
        protected ConfigMode _mode;
        protected int _currentChannel;
        protected bool _singleCameraMode;
        protected bool _isStateLoaded;
        protected HikvisionStateCamera _currentCameraState;
        protected int _currentEventType;

        public HikvisionDeviceCameras()
        {
            InitializeComponent();
        }

        public HikvisionDeviceCameras(HikvisionStateDevice deviceState)
            : this(deviceState, ConfigMode.Single)
        {
        }

        public HikvisionDeviceCameras(HikvisionStateDevice deviceState, ConfigMode mode)
            : this()
        {
            _deviceState = deviceState;
            _mode = mode;
        }

        /// <summary>
        /// Picks the page subclass for the device type. Types without a case get this base page.
        /// </summary>
        public static HikvisionDeviceCameras GetUI(HikvisionStateDevice deviceState)
        {
            return GetBulkConfigurationUI(deviceState, ConfigMode.Single);
        }

        public static HikvisionDeviceCameras GetBulkConfigurationUI(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            switch (deviceState.DeviceType)
            {
                case DeviceType.Tvr10:
                    return new Tvr10DeviceCameras(deviceState, mode);
                case DeviceType.Dvsrxu:
                    return new DVSRxUDeviceCameras(deviceState, mode);
                case DeviceType.Tvr40:
                    return new Tvr40DeviceCameras(deviceState, mode);
                case DeviceType.goVision:
                    return new TvrR1DeviceCameras(deviceState, mode);
                case DeviceType.goVision2:
                    return new TvrR2DeviceCameras(deviceState, mode);
                case DeviceType.VeDvr:
                    return new VeDvrDeviceCameras(deviceState, mode);
                default:
                    return new HikvisionDeviceCameras(deviceState, mode);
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
            _singleCameraMode = true;
            _currentChannel = 0;
            comboBoxCamera.Enabled = false;
        }

        protected virtual void LocalizeControls()
        {
            labelCamera.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasLabelSelectCamera);
            groupBoxCameraSettings.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasGroupBoxCameraSettings);
            labelTitle.Text = CoordinatorText.GetText(TextId.CommonLabelCameraTitle);
            checkBoxDisplayTitle.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasCheckBoxDisplayCameraTitle);
            checkBoxDisplayDateTime.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasCheckBoxDisplayDateTime);
            checkBoxMotionDetection.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasCheckBoxMotionDetection);
            labelSensitivity.Text = CoordinatorText.GetText(TextId.CommonLabelMotionSensitivity);
            checkBoxVideoLoss.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasCheckBoxVideoLoss);
            checkBoxPtzEnabled.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasCheckBoxPtzEnabled);
            checkBoxCameraTampering.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasCheckBoxCameraTampering);
            groupBoxEvents.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasLabelEvents);
            labelEventType.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasLabelEventType);
            checkBoxFullScreen.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxFullScreenOnAlarm);
            checkBoxBuzzer.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxBuzzerOnAlarm);
            checkBoxUploadToClient.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxUploadToClientOnAlarm);
            checkBoxEmail.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsAdvancedCheckBoxSendEmailOnAlarm);
            checkBoxTriggerAlarmOut.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxTriggerAlarmOut);
            checkBoxAlarmOut1.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxTriggerAlarmOut1);
            checkBoxAlarmOut2.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxTriggerAlarmOut2);
            checkBoxAlarmOut3.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxTriggerAlarmOut3);
            checkBoxAlarmOut4.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxTriggerAlarmOut4);
            groupBoxPtz.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasGroupBoxPtz);
            labelPtzProtocol.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasLabelPtzProtocol);
            labelPtzAddress.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasLabelPtzAddress);
            checkBoxShowInNavigator.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasCheckBoxCameraNotInUse);
            groupBox_AdjustVideo.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasLabelAdjustVideo);
            labelBrightness.Text = CoordinatorText.GetText(TextId.CommonLabelBrightness);
            labelContrast.Text = CoordinatorText.GetText(TextId.CommonLabelContrast);
            labelSaturation.Text = CoordinatorText.GetText(TextId.CommonLabelSaturation);
            labelHue.Text = CoordinatorText.GetText(TextId.CommonLabelHue);
        }

        /// <summary>
        /// PTZ protocols of the device (code to name).
        /// </summary>
        public virtual Dictionary<int, string> GetPTZProtocols()
        {
            var protocols = new Dictionary<int, string>();
            protocols.Add(0, "YouLi");
            protocols.Add(1, "LiLin");
            protocols.Add(2, "LiLin_820");
            protocols.Add(3, "Pelco_p");
            protocols.Add(4, "DM_DynaColor");
            protocols.Add(5, "HD600");
            protocols.Add(6, "JC_4116");
            protocols.Add(7, "Pelco_d_WX");
            protocols.Add(8, "Pelco_D");
            return protocols;
        }

        protected virtual void InitControls()
        {
            var eventTypes = new Dictionary<int, string>();
            eventTypes.Add(0, CoordinatorText.GetText(TextId.CommonLabelMotion));
            eventTypes.Add(1, CoordinatorText.GetText(TextId.CommonLabelVideoLoss));
            eventTypes.Add(2, CoordinatorText.GetText(TextId.HikvisionDeviceCamerasCheckBoxCameraTampering));
            ConfigUtilities.BindComboBoxWithValues(comboBoxEventType, eventTypes);
            ConfigUtilities.BindComboBoxWithValues(comboBoxPtzProtocol, GetPTZProtocols());
        }

        /// <summary>
        /// Edits the motion detection area and sensitivity of the shown camera.
        /// </summary>
        protected virtual void ShowMotionArea()
        {
            using (var dlg = new HikvisionDeviceCamerasMotionGrid(_deviceState.DeviceDriver, _currentCameraState.CameraIndex, _currentCameraState.MotionScope, _currentCameraState.MotionDetectionSensitivity ?? 0))
            {
                dlg.VideoFormat = _currentCameraState.VideoFormat == (int)VideoStandard.Pal ? VideoStandard.Pal : VideoStandard.Ntsc;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    _currentCameraState.MotionScope = dlg.MotionScope;
                    _currentCameraState.MotionDetectionSensitivity = dlg.MotionSensitivity;
                    ConfigUtilities.SetValue(numericUpDownSensitivity, _currentCameraState.MotionDetectionSensitivity);
                }
            }
        }

        /// <summary>
        /// Edits the camera tampering area of the shown camera.
        /// </summary>
        protected virtual void ShowCameraTamperingArea()
        {
            Rectangle area = _currentCameraState.CamerTamperingArea ?? Rectangle.Empty;
            using (var dlg = new HikvisionDeviceCamerasTamperingGrid(_deviceState.DeviceDriver, _currentCameraState.CameraIndex, area.X, area.Y, area.Width, area.Height))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    _currentCameraState.CamerTamperingArea = new Rectangle(dlg.TopLeftX, dlg.TopLeftY, dlg.HideAlarmWidth, dlg.HideAlarmHeight);
            }
        }

        /// <summary>
        /// Prepares the controls for an IP camera (nothing differs on this page).
        /// </summary>
        protected virtual void InitControlsForIPCameras()
        {
            buttonMotionArea.Enabled = !_currentCameraState.IsIPCamera;
            buttonTamperingArea.Enabled = !_currentCameraState.IsIPCamera;
        }

        protected virtual void ShowMotionSchedule()
        {
            using (var schedule = new HikvisionDeviceCamerasMotionSchedule(_currentCameraState.MotionSchedules))
                schedule.ShowDialog(this);
        }

        protected virtual void ShowVideoLossSchedule()
        {
            using (var schedule = new HikvisionDeviceCamerasMotionSchedule(_currentCameraState.VideoLossSchedules))
                schedule.ShowDialog(this);
        }

        protected virtual void ShowCameraTamperingSchedule()
        {
            using (var schedule = new HikvisionDeviceCamerasTamperingSchedule(_currentCameraState.CameraTamperingSchedules))
                schedule.ShowDialog(this);
        }

        private HikvisionStateCamera.EventRule EventRule(int eventTypeIndex)
        {
            switch (eventTypeIndex)
            {
                case 1:
                    return _currentCameraState.VideoLossEventRule;
                case 2:
                    return _currentCameraState.CameraTamperingEventRule;
                default:
                    return _currentCameraState.MotionEventRule;
            }
        }

        /// <summary>
        /// Shows the actions of one event of the camera: 0 motion, 1 video loss, 2 tampering.
        /// </summary>
        protected virtual void LoadStateEventRules(int eventTypeIndex)
        {
            HikvisionStateCamera.EventRule er = EventRule(eventTypeIndex);
            ConfigUtilities.SetValue(checkBoxFullScreen, er.IsFullScreenOn);
            ConfigUtilities.SetValue(checkBoxBuzzer, er.IsBuzzerOn);
            ConfigUtilities.SetValue(checkBoxUploadToClient, er.IsNotifyMeOn);
            ConfigUtilities.SetValue(checkBoxEmail, er.IsEmailOn);
            ConfigUtilities.SetValue(checkBoxTriggerAlarmOut, er.IsTriggerAlarm);
            ConfigUtilities.SetValue(checkBoxAlarmOut1, er.IsTriggerAlarm1On);
            ConfigUtilities.SetValue(checkBoxAlarmOut2, er.IsTriggerAlarm2On);
            ConfigUtilities.SetValue(checkBoxAlarmOut3, er.IsTriggerAlarm3On);
            ConfigUtilities.SetValue(checkBoxAlarmOut4, er.IsTriggerAlarm4On);
        }

        protected virtual void SaveStateEventRules(int eventIndex)
        {
            HikvisionStateCamera.EventRule er = EventRule(eventIndex);
            er.IsFullScreenOn = ConfigUtilities.GetValue(checkBoxFullScreen);
            er.IsBuzzerOn = ConfigUtilities.GetValue(checkBoxBuzzer);
            er.IsNotifyMeOn = ConfigUtilities.GetValue(checkBoxUploadToClient);
            er.IsEmailOn = ConfigUtilities.GetValue(checkBoxEmail);
            er.IsTriggerAlarm = ConfigUtilities.GetValue(checkBoxTriggerAlarmOut);
            er.IsTriggerAlarm1On = ConfigUtilities.GetValue(checkBoxAlarmOut1);
            er.IsTriggerAlarm2On = ConfigUtilities.GetValue(checkBoxAlarmOut2);
            er.IsTriggerAlarm3On = ConfigUtilities.GetValue(checkBoxAlarmOut3);
            er.IsTriggerAlarm4On = ConfigUtilities.GetValue(checkBoxAlarmOut4);
        }

        /// <summary>
        /// Lists the cameras of the device state by number.
        /// </summary>
        protected virtual void PopulateCameraComboBox()
        {
            var cameras = new Dictionary<int, string>();
            for (int i = 0; i < _deviceState.Cameras.Count; i++)
            {
                HikvisionStateCamera camera = _deviceState.Cameras[i];
                cameras.Add(i, string.IsNullOrEmpty(camera.Title) ? string.Format("{0} {1}", CoordinatorText.GetText(TextId.CommonLabelCamera), i + 1) : camera.Title);
            }
            ConfigUtilities.BindComboBoxWithValues(comboBoxCamera, cameras);
        }

        protected virtual void LoadState()
        {
            HikvisionStateCamera camera = _deviceState.Cameras[_currentChannel];
            _currentCameraState = camera;
            ConfigUtilities.SetValue(textBoxTitle, camera.Title);
            ConfigUtilities.SetValue(checkBoxDisplayTitle, camera.IsDisplayTitle);
            ConfigUtilities.SetValue(checkBoxDisplayDateTime, camera.IsShowDateTime);
            ConfigUtilities.SetValue(checkBoxMotionDetection, camera.IsMotionDetectionEnabled);
            ConfigUtilities.SetValue(numericUpDownSensitivity, camera.MotionDetectionSensitivity);
            ConfigUtilities.SetValue(checkBoxVideoLoss, camera.IsVideoLossEnabled);
            ConfigUtilities.SetValue(checkBoxPtzEnabled, camera.IsPtzEnabled);
            ConfigUtilities.SetValue(checkBoxCameraTampering, camera.CameraTampering.HasValue ? (bool?)(camera.CameraTampering.Value != 0) : null);
            ConfigUtilities.SetValue(comboBoxPtzProtocol, camera.PtzDecoderType);
            ConfigUtilities.SetValue(numericUpDown_PTZAddress, camera.PtzDecoderAddress);
            ConfigUtilities.SetValue(checkBoxEnableCamera, camera.EnabledNewValue);
            ConfigUtilities.SetValue(checkBoxShowInNavigator, camera.IsCameraNotInUse);
            ConfigUtilities.SetValue(brightnessNumericUpDown, camera.Brightness);
            ConfigUtilities.SetValue(contrastNumericUpDown, camera.Contrast);
            ConfigUtilities.SetValue(saturationNumericUpDown, camera.Saturation);
            ConfigUtilities.SetValue(hueNumericUpDown, camera.Hue);
            ConfigUtilities.SetValue(comboBoxEventType, _currentEventType);
            LoadStateEventRules(_currentEventType);
            groupBoxCameraSettings.Enabled = camera.Enabled;
            groupBoxEvents.Enabled = camera.Enabled;
            groupBoxPtz.Enabled = camera.Enabled;
            groupBox_AdjustVideo.Enabled = camera.Enabled;
            if (camera.IsIPCamera)
                InitControlsForIPCameras();
        }

        protected virtual void SaveState()
        {
            HikvisionStateCamera camera = _deviceState.Cameras[_currentChannel];
            camera.Title = ConfigUtilities.GetValue(textBoxTitle);
            camera.IsDisplayTitle = ConfigUtilities.GetValue(checkBoxDisplayTitle);
            camera.IsShowDateTime = ConfigUtilities.GetValue(checkBoxDisplayDateTime);
            camera.IsMotionDetectionEnabled = ConfigUtilities.GetValue(checkBoxMotionDetection);
            camera.MotionDetectionSensitivity = ConfigUtilities.GetValue(numericUpDownSensitivity);
            camera.IsVideoLossEnabled = ConfigUtilities.GetValue(checkBoxVideoLoss);
            camera.IsPtzEnabled = ConfigUtilities.GetValue(checkBoxPtzEnabled);
            // Tampering keeps its sensitivity level (set in the area dialog); the box turns it off.
            if (checkBoxCameraTampering.Checked && (camera.CameraTampering ?? 0) == 0)
                camera.CameraTampering = 1;
            else if (!checkBoxCameraTampering.Checked)
                camera.CameraTampering = 0;
            camera.PtzDecoderType = ConfigUtilities.GetValue(comboBoxPtzProtocol) ?? camera.PtzDecoderType;
            camera.PtzDecoderAddress = ConfigUtilities.GetValue(numericUpDown_PTZAddress);
            if (checkBoxEnableCamera.Visible)
                camera.EnabledNewValue = checkBoxEnableCamera.Checked;
            camera.IsCameraNotInUse = ConfigUtilities.GetValue(checkBoxShowInNavigator);
            camera.Brightness = ConfigUtilities.GetValue(brightnessNumericUpDown);
            camera.Contrast = ConfigUtilities.GetValue(contrastNumericUpDown);
            camera.Saturation = ConfigUtilities.GetValue(saturationNumericUpDown);
            camera.Hue = ConfigUtilities.GetValue(hueNumericUpDown);
            SaveStateEventRules(_currentEventType);
        }

        /// <summary>
        /// The title must not be empty nor longer than the device keeps.
        /// </summary>
        public virtual bool IsValidData()
        {
            if (!_isStateLoaded)
                return true;

            errorProvider.Clear();
            string title = textBoxTitle.Text;
            if (string.IsNullOrEmpty(title.Trim()) || title.Length > MaxTitleLength)
            {
                errorProvider.SetError(textBoxTitle, CoordinatorText.GetText(TextId.CommonLabelCameraTitle));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the controls back to the camera state; false when the data is not valid.
        /// </summary>
        public virtual bool Save()
        {
            if (!_isStateLoaded)
                return true;

            if (!IsValidData())
                return false;

            SaveState();
            return true;
        }

        private void HikvisionDeviceCameras_Load(object sender, EventArgs e)
        {
            if (DesignMode || _deviceState == null || _deviceState.Cameras.Count == 0)
                return;

            LocalizeControls();
            InitControls();
            PopulateCameraComboBox();
            ConfigUtilities.SetValue(comboBoxCamera, _currentChannel);
            LoadState();
            _isStateLoaded = true;
        }

        private void comboBoxEventType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SaveStateEventRules(_currentEventType);
            _currentEventType = ConfigUtilities.GetValue(comboBoxEventType).Value;
            LoadStateEventRules(_currentEventType);
        }

        private void buttonMotionArea_Click(object sender, EventArgs e)
        {
            ShowMotionArea();
        }

        private void buttonTamperingArea_Click(object sender, EventArgs e)
        {
            ShowCameraTamperingArea();
        }

        /// <summary>
        /// Opens the schedule of the event picked in the event type list.
        /// </summary>
        private void buttonEventSchedule_Click(object sender, EventArgs e)
        {
            switch (_currentEventType)
            {
                case 1:
                    ShowVideoLossSchedule();
                    break;
                case 2:
                    ShowCameraTamperingSchedule();
                    break;
                default:
                    ShowMotionSchedule();
                    break;
            }
        }

        private void comboBoxCamera_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!IsValidData())
            {
                ConfigUtilities.SetValue(comboBoxCamera, _currentChannel);
                return;
            }
            SaveState();
            _currentChannel = ConfigUtilities.GetValue(comboBoxCamera).Value;
            LoadState();
        }
    }
}
