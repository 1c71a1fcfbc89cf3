/*
 * Edits the per-camera settings kept in a device state through a Windows Forms page, and a factory
 * picks a model-specific subclass by device type. On Load the page captions and fills its lists,
 * hides copy-to boxes past the camera count, and shows the selected camera through LoadState,
 * which also points _currentCameraState at that camera. Every path that leaves a camera first
 * validates the title and then calls SaveState, so the controls are written into the camera they
 * were loaded from. These paths are switching camera, copying and Save. The event-type list does
 * the same for the three shared action sets. The area, schedule, overlay and rules dialogs work on
 * the current camera state directly.
 */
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

        /// <summary>
        /// Device state whose Cameras list the page reads and writes in place. Only the
        /// constructors set it, and the Load handler does nothing while it is null or its camera
        /// list is empty.
        /// </summary>
        protected HikvisionStateDevice _deviceState;
        /// <summary>
        /// Passed on to the rules dialog and the subclasses; no code here branches on it.
        /// </summary>
        protected ConfigMode _mode;
        /// <summary>
        /// Index into _deviceState.Cameras of the camera shown. LoadState and SaveState both index
        /// by it, so it may change only between a SaveState and a LoadState, as SelectCamera does.
        /// </summary>
        protected int _currentChannel;
        /// <summary>
        /// Set by SetSingleCameraMode together with channel 0 and a disabled camera list.
        /// </summary>
        protected bool _singleCameraMode;
        /// <summary>
        /// Becomes true only at the end of the Load handler. Until then IsValidData and Save return
        /// true without reading the controls, so a page that was never shown writes nothing back.
        /// </summary>
        protected bool _isStateLoaded;
        /// <summary>
        /// The camera the controls were last filled from. It is null before the first LoadState,
        /// which is why the check box handlers test it before they enable dependent controls.
        /// </summary>
        protected HikvisionStateCamera _currentCameraState;
        /// <summary>
        /// Event whose actions the shared action check boxes show: 0 motion, 1 video loss, 2
        /// tampering. It is kept across camera switches, so the next camera opens on the same
        /// event.
        /// </summary>
        protected int _currentEventType;

        /// <summary>
        /// Copy-to check boxes of the designer; the Tag of each is a camera position.
        /// </summary>
        protected const int MaxCopyToChannels = 32;
        /// <summary>
        /// Taken from the camera count at construction. Copy-to boxes whose Tag is at or past it
        /// are hidden on load; with 4 cameras, only the boxes tagged 0 to 3 stay visible.
        /// </summary>
        protected int _cameraCount;

        /// <summary>
        /// Enabled flag per camera as a model page counts it against its camera limit.
        /// </summary>
        protected List<bool> _cameraVisibleList;

        /// <summary>
        /// PTZ switches a model page keeps apart from the camera states; while null the switch is
        /// the camera state's IsPtzEnabled.
        /// </summary>
        protected List<bool> _ptzEnabledList;

        /// <summary>
        /// Used by the designer. A page built this way has no device state, so its Load handler
        /// returns at once.
        /// </summary>
        public HikvisionDeviceCameras()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Single configuration mode.
        /// </summary>
        public HikvisionDeviceCameras(HikvisionStateDevice deviceState)
            : this(deviceState, ConfigMode.Single)
        {
        }

        /// <summary>
        /// Chains to the designer constructor first, so the controls exist before the state is
        /// kept.
        /// </summary>
        public HikvisionDeviceCameras(HikvisionStateDevice deviceState, ConfigMode mode)
            : this()
        {
            _deviceState = deviceState;
            _mode = mode;
            _cameraCount = deviceState.Cameras.Count;
        }

        /// <summary>
        /// Picks the page subclass for the device type. Types without a case get this base page.
        /// </summary>
        public static HikvisionDeviceCameras GetUI(HikvisionStateDevice deviceState)
        {
            // Makes the same choice as the bulk variant, with ConfigMode.Single.
            return GetBulkConfigurationUI(deviceState, ConfigMode.Single);
        }

        /// <summary>
        /// Each listed device type maps to its own subclass and receives the mode unchanged; every
        /// other type falls back to this page.
        /// </summary>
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
                case DeviceType.Tvr60:
                    return new Tvr60DeviceCameras(deviceState, mode);
                default:
                    return new HikvisionDeviceCameras(deviceState, mode);
            }
        }

        /// <summary>
        /// Returns the same object the page edits, so a caller sees the edits made through
        /// SaveState.
        /// </summary>
        public HikvisionStateDevice DeviceState
        {
            get { return _deviceState; }
        }

        // The names the model pages use for controls of this page.
        protected ComboBox comboBoxChannel
        {
            // These properties only alias designer controls. A subclass that writes through one of
            // them changes the same control this class loads and saves.
            get { return comboBoxCamera; }
        }

        protected Label labelChannel
        {
            get { return labelCamera; }
        }

        protected Button buttonMotionGrid
        {
            get { return buttonMotionArea; }
        }

        protected Button buttonCameraTamperingGrid
        {
            get { return buttonTamperingArea; }
        }

        protected CheckBox checkBoxEnablePtz
        {
            get { return checkBoxPtzEnabled; }
        }

        protected ComboBox comboBoxPTZType
        {
            get { return comboBoxPtzProtocol; }
        }

        protected GroupBox groupBoxAdjustVideo
        {
            get { return groupBox_AdjustVideo; }
        }

        protected GroupBox groupBoxDisplay
        {
            get { return groupBoxCameraSettings; }
        }

        protected GroupBox groupBoxRules
        {
            get { return groupBoxEvents; }
        }

        /// <summary>
        /// Titles of the cameras, in the order of the device state.
        /// </summary>
        public virtual string[] CameraTitles
        {
            get
            {
                // Builds a new array on each call, so changing the array renames no camera; a null
                // title stays null here.
                string[] titles = new string[_deviceState.Cameras.Count];
                for (int i = 0; i < titles.Length; i++)
                    titles[i] = _deviceState.Cameras[i].Title;
                return titles;
            }
        }

        /// <summary>
        /// Edits one camera only: its state is the first of the device state.
        /// </summary>
        public virtual void SetSingleCameraMode(int cameraNumber)
        {
            // The shown camera is always the first state in the list. The camera list is disabled,
            // so the user cannot switch away from it through the list.
            _singleCameraMode = true;
            _currentChannel = 0;
            comboBoxCamera.Enabled = false;
        }

        protected virtual void LocalizeControls()
        {
            // Sets captions only; runs once from Load, before InitControls binds the lists.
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
            checkBoxPrivacyMasking.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasCheckBoxPrivacyMasking);
            labelDateTimeFormat.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasLabelDateTimeFormat);
            buttonTextOverlay.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCameraCommandTextOverlay);
            cmdLinkRules.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasGroupBoxRules);
            labelCameraHasBeenDisabled.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasCameraHasBeenDisabled);
            labelCameraCopyToDescription.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasLabelCopyToDescription);
            labelCopyTo.Text = CoordinatorText.GetText(TextId.CommonLabelCopyTo);
            buttonCopyTo.Text = CoordinatorText.GetText(TextId.CommonButtonCopy);
            buttonSelectAll.Text = CoordinatorText.GetText(TextId.CommonButtonSelectAll);
            buttonClear.Text = CoordinatorText.GetText(TextId.CommonButtonClear);
        }

        /// <summary>
        /// PTZ protocols of the device (code to name).
        /// </summary>
        public virtual Dictionary<int, string> GetPTZProtocols()
        {
            // Keys are the codes kept in the camera's PtzDecoderType, and the protocol list is
            // selected and read by these keys.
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
            // Keys 0, 1 and 2 are the event indexes used by EventRule, buttonEventSchedule_Click
            // and _currentEventType, so all of them must keep the same numbering.
            var eventTypes = new Dictionary<int, string>();
            eventTypes.Add(0, CoordinatorText.GetText(TextId.CommonLabelMotion));
            eventTypes.Add(1, CoordinatorText.GetText(TextId.CommonLabelVideoLoss));
            eventTypes.Add(2, CoordinatorText.GetText(TextId.HikvisionDeviceCamerasCheckBoxCameraTampering));
            ConfigUtilities.BindComboBoxWithValues(comboBoxEventType, eventTypes);
            ConfigUtilities.BindComboBoxWithValues(comboBoxPtzProtocol, GetPTZProtocols());

            // OSD date formats of the device (byOSDType).
            var dateFormats = new Dictionary<int, string>();
            // Keys are the values kept in the camera's DateTimeFormat.
            dateFormats.Add(0, "YYYY-MM-DD");
            dateFormats.Add(1, "MM-DD-YYYY");
            dateFormats.Add(2, "YYYY MMM DD");
            dateFormats.Add(3, "MMM DD YYYY");
            dateFormats.Add(4, "DD-MM-YYYY");
            dateFormats.Add(5, "DD MMM YYYY");
            ConfigUtilities.BindComboBoxWithValues(comboBoxDateTimeFormat, dateFormats);
        }

        /// <summary>
        /// The settings of a camera are editable while the camera is enabled.
        /// </summary>
        protected virtual void EnableControls(bool enable)
        {
            // LoadState passes the camera's applied Enabled flag here, not the enable check box.
            // The check box value goes into EnabledNewValue through SaveState.
            groupBoxMisc.Enabled = enable;
            groupBoxCameraSettings.Enabled = enable;
            groupBoxEvents.Enabled = enable;
            groupBoxPtz.Enabled = enable;
            groupBox_AdjustVideo.Enabled = enable;
        }

        /// <summary>
        /// The motion area, sensitivity and schedule follow the motion detection switch.
        /// </summary>
        protected virtual void EnableMotionDetection(bool enable)
        {
            // The area button stays off for IP cameras even while detection is on. This reads
            // _currentCameraState, so it must not run before LoadState has set it.
            numericUpDownSensitivity.Enabled = enable;
            buttonMotionArea.Enabled = enable && !_currentCameraState.IsIPCamera;
            buttonMotionSchedule.Enabled = enable;
        }

        /// <summary>
        /// The tampering area and schedule follow the tampering switch.
        /// </summary>
        protected virtual void EnableCameraTampering(bool enable)
        {
            // Same rule as motion: an IP camera never gets the area button, only the schedule
            // button.
            buttonTamperingArea.Enabled = enable && !_currentCameraState.IsIPCamera;
            buttonCameraTamperingSchedule.Enabled = enable;
        }

        /// <summary>
        /// The privacy areas follow the privacy masking switch.
        /// </summary>
        protected virtual void EnablePrivacyMasking(bool enable)
        {
            // Only the button changes; the zones kept in the state stay as they are.
            buttonPrivacyGrid.Enabled = enable;
        }

        /// <summary>
        /// Protocol and address follow the PTZ switch.
        /// </summary>
        protected virtual void EnablePTZ(bool enable)
        {
            // Only the Enabled property changes, so turning PTZ off keeps the protocol and
            // address, and SaveState still writes them.
            labelPtzProtocol.Enabled = enable;
            comboBoxPtzProtocol.Enabled = enable;
            labelPtzAddress.Enabled = enable;
            numericUpDown_PTZAddress.Enabled = enable;
        }

        /// <summary>
        /// Shows the PTZ switch, protocol and address of the shown camera.
        /// </summary>
        protected virtual void LoadStatePTZ(bool isEncoderCamera)
        {
            // The switch is set first, so the Enabled state of protocol and address then follows
            // the loaded value.
            ConfigUtilities.SetValue(checkBoxPtzEnabled, _currentCameraState.IsPtzEnabled);
            ConfigUtilities.SetValue(comboBoxPtzProtocol, _currentCameraState.PtzDecoderType);
            ConfigUtilities.SetValue(numericUpDown_PTZAddress, _currentCameraState.PtzDecoderAddress);
            EnablePTZ(checkBoxPtzEnabled.Checked);
        }

        /// <summary>
        /// Keeps the shown camera's changes and shows another camera.
        /// </summary>
        protected virtual void SelectCamera(int newCameraIndex)
        {
            // Order matters: SaveState writes to the camera at the old _currentChannel, then
            // LoadState reads the new one. In the other order the old camera's controls would be
            // written into the new camera.
            SaveState();
            _currentChannel = newCameraIndex;
            LoadState();
        }

        /// <summary>
        /// Edits the privacy areas of the shown camera.
        /// </summary>
        protected virtual void ShowPrivacyArea()
        {
            // The dialog gets the driver and camera index as well as the stored zones. The zones
            // are replaced only on OK, so Cancel leaves the state unchanged.
            using (var dlg = new HikvisionDeviceCamerasPrivacyZones(_deviceState.DeviceDriver, _currentCameraState.CameraIndex, _currentCameraState.PrivacyZones))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    _currentCameraState.PrivacyZones = dlg.PrivacyZones;
            }
        }

        /// <summary>
        /// Edits the text overlays of the shown camera.
        /// </summary>
        protected virtual void ShowTextOverlay()
        {
            // The overlay list is handed to the dialog and replaced only on OK.
            using (var dlg = new HikvisionDeviceCamerasTextOverlay())
            {
                dlg.TextOverlayConfig = _currentCameraState.TextOverlayList;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    _currentCameraState.TextOverlayList = dlg.TextOverlayConfig;
            }
        }

        /// <summary>
        /// Opens the event rules (actions of motion, video loss and tampering) of the shown camera.
        /// </summary>
        protected virtual void ShowRules()
        {
            // Uses the first non-null alarm input of the device. With no such input the rules
            // dialog is not opened at all.
            HikvisionStateDeviceAlarmInput alarmInput = _deviceState.AlarmState.InputAlarms.Find(input => input != null);
            if (alarmInput == null)
                return;
            // The dialog gets the camera list and the current index, not this page's action check
            // boxes.
            using (HikvisionDeviceCameraMDRules rules = HikvisionDeviceCameraMDRules.GetUI(_deviceState.DeviceType, _currentChannel, _deviceState.Cameras, alarmInput, _mode))
                rules.ShowDialog(this);
        }

        /// <summary>
        /// Copies the shown camera's settings to the cameras checked in the copy-to group.
        /// </summary>
        protected virtual void CopyToCheckedCameras()
        {
            // Validation comes first, so an invalid title is never copied. SaveState then puts the
            // latest edits into the source state before it is copied.
            if (!IsValidData())
                return;
            SaveState();
            foreach (Control control in groupBoxCopyTo.Controls)
            {
                CheckBox checkBox = control as CheckBox;
                if (checkBox == null || !checkBox.Visible || !checkBox.Checked)
                    continue;
                // Tag holds the target camera position: a checked box tagged 3 copies into
                // Cameras[3]. Positions past the list end and the shown camera itself are skipped.
                int index = Convert.ToInt32(checkBox.Tag);
                if (index < _deviceState.Cameras.Count && _deviceState.Cameras[index] != _currentCameraState)
                    _deviceState.Cameras[index].CopyCameraProperties(_currentCameraState);
            }
        }

        /// <summary>
        /// Edits the motion detection area and sensitivity of the shown camera.
        /// </summary>
        protected virtual void ShowMotionArea()
        {
            // A null sensitivity is passed as 0. After OK the sensitivity box is refreshed,
            // because SaveState writes that box into MotionDetectionSensitivity and would
            // otherwise put the old value back.
            using (var dlg = new HikvisionDeviceCamerasMotionGrid(_deviceState.DeviceDriver, _currentCameraState.CameraIndex, _currentCameraState.MotionScope, _currentCameraState.MotionDetectionSensitivity ?? 0))
            {
                // Any video format other than the PAL code is given to the dialog as NTSC.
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
            // With no stored area, Rectangle.Empty gives the dialog 0, 0, 0, 0. The dialog's
            // corner and size are kept as a new rectangle only on OK.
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
            // Runs after EnableControls in LoadState. EnableMotionDetection and
            // EnableCameraTampering run after it and set these two buttons again from their check
            // boxes.
            buttonMotionArea.Enabled = !_currentCameraState.IsIPCamera;
            buttonTamperingArea.Enabled = !_currentCameraState.IsIPCamera;
        }

        protected virtual void ShowMotionSchedule()
        {
            // The dialog result is not read. The camera's schedule object is passed in, and the
            // page keeps no copy of it.
            using (var schedule = new HikvisionDeviceCamerasMotionSchedule(_currentCameraState.MotionSchedules))
                schedule.ShowDialog(this);
        }

        protected virtual void ShowVideoLossSchedule()
        {
            // Same as the motion schedule, with the video loss schedules of the camera.
            using (var schedule = new HikvisionDeviceCamerasMotionSchedule(_currentCameraState.VideoLossSchedules))
                schedule.ShowDialog(this);
        }

        protected virtual void ShowCameraTamperingSchedule()
        {
            // Same pattern, using the tampering schedule dialog and the camera's tampering
            // schedules.
            using (var schedule = new HikvisionDeviceCamerasTamperingSchedule(_currentCameraState.CameraTamperingSchedules))
                schedule.ShowDialog(this);
        }

        /// <summary>
        /// Maps an event index to the camera's rule object. Any index other than 1 or 2 falls back
        /// to motion, so -1 or 5 read and write the motion actions.
        /// </summary>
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
            // The nine action check boxes are shared by all three events; only the rule object
            // chosen here differs.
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
            // Must get the index the boxes were loaded for, and run before _currentEventType
            // changes, or one event's actions are written into another's.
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
            // The key is the list index, which is the value SelectCamera later receives. An empty
            // title shows as the camera label and index plus one, so index 2 shows as camera 3.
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
            // _currentCameraState is set first because LoadStatePTZ and the Enable helpers called
            // below read it.
            HikvisionStateCamera camera = _deviceState.Cameras[_currentChannel];
            _currentCameraState = camera;
            ConfigUtilities.SetValue(textBoxTitle, camera.Title);
            ConfigUtilities.SetValue(checkBoxDisplayTitle, camera.IsDisplayTitle);
            ConfigUtilities.SetValue(checkBoxDisplayDateTime, camera.IsShowDateTime);
            ConfigUtilities.SetValue(checkBoxMotionDetection, camera.IsMotionDetectionEnabled);
            ConfigUtilities.SetValue(numericUpDownSensitivity, camera.MotionDetectionSensitivity);
            ConfigUtilities.SetValue(checkBoxVideoLoss, camera.IsVideoLossEnabled);
            // Tampering and privacy mask are kept as levels: any nonzero level checks the box, and
            // a null level is passed on as null.
            ConfigUtilities.SetValue(checkBoxCameraTampering, camera.CameraTampering.HasValue ? (bool?)(camera.CameraTampering.Value != 0) : null);
            ConfigUtilities.SetValue(checkBoxEnableCamera, camera.EnabledNewValue);
            ConfigUtilities.SetValue(checkBoxShowInNavigator, camera.IsCameraNotInUse);
            ConfigUtilities.SetValue(brightnessNumericUpDown, camera.Brightness);
            ConfigUtilities.SetValue(contrastNumericUpDown, camera.Contrast);
            ConfigUtilities.SetValue(saturationNumericUpDown, camera.Saturation);
            ConfigUtilities.SetValue(hueNumericUpDown, camera.Hue);
            // The event list keeps the previous event index, so the new camera shows the actions
            // of the same event.
            ConfigUtilities.SetValue(comboBoxEventType, _currentEventType);
            LoadStateEventRules(_currentEventType);
            LoadStatePTZ(camera.IsEncoderCamera);
            ConfigUtilities.SetValue(comboBoxDateTimeFormat, camera.DateTimeFormat);
            ConfigUtilities.SetValue(checkBoxPrivacyMasking, camera.PrivacyMask.HasValue ? (bool?)(camera.PrivacyMask.Value != 0) : null);
            // Uses the applied Enabled flag, not the EnabledNewValue just shown in the enable box.
            labelCameraHasBeenDisabled.Visible = !camera.Enabled;
            EnableControls(camera.Enabled);
            if (camera.IsIPCamera)
                InitControlsForIPCameras();
            // These run last because EnableControls only enables group boxes. The dependent
            // buttons take their state from the check boxes loaded just above.
            EnableMotionDetection(checkBoxMotionDetection.Checked);
            EnableCameraTampering(checkBoxCameraTampering.Checked);
            EnablePrivacyMasking(checkBoxPrivacyMasking.Checked);
        }

        protected virtual void SaveState()
        {
            // Writes to the camera at _currentChannel. This is the object LoadState put in
            // _currentCameraState as long as the channel only changes through SelectCamera.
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
            // A null selection keeps the stored protocol code; the date format below is kept the
            // same way.
            camera.PtzDecoderType = ConfigUtilities.GetValue(comboBoxPtzProtocol) ?? camera.PtzDecoderType;
            camera.PtzDecoderAddress = ConfigUtilities.GetValue(numericUpDown_PTZAddress);
            camera.DateTimeFormat = ConfigUtilities.GetValue(comboBoxDateTimeFormat) ?? camera.DateTimeFormat;
            // Same rule as tampering. Checking the box over a zero or null level stores 1, a
            // nonzero level is kept, and clearing the box stores 0; a stored level of 3 stays 3
            // while the box is checked.
            if (checkBoxPrivacyMasking.Checked && (camera.PrivacyMask ?? 0) == 0)
                camera.PrivacyMask = 1;
            else if (!checkBoxPrivacyMasking.Checked)
                camera.PrivacyMask = 0;
            // The enable box is written only while it is visible, so a page that hides it leaves
            // EnabledNewValue untouched.
            if (checkBoxEnableCamera.Visible)
                camera.EnabledNewValue = checkBoxEnableCamera.Checked;
            camera.IsCameraNotInUse = ConfigUtilities.GetValue(checkBoxShowInNavigator);
            camera.Brightness = ConfigUtilities.GetValue(brightnessNumericUpDown);
            camera.Contrast = ConfigUtilities.GetValue(contrastNumericUpDown);
            camera.Saturation = ConfigUtilities.GetValue(saturationNumericUpDown);
            camera.Hue = ConfigUtilities.GetValue(hueNumericUpDown);
            // Stores only the actions of the current event. The other two events were saved when
            // the event list last changed.
            SaveStateEventRules(_currentEventType);
        }

        /// <summary>
        /// The title must not be empty nor longer than the device keeps.
        /// </summary>
        public virtual bool IsValidData()
        {
            // Before Load has finished, the title box holds no camera's title, so there is nothing
            // to check.
            if (!_isStateLoaded)
                return true;

            // Clears earlier marks, so a corrected title loses its error.
            errorProvider.Clear();
            string title = textBoxTitle.Text;
            // The trim applies only to the emptiness test; the length test counts the untrimmed
            // text. A title of 30 characters plus three spaces, 33 in all, fails against the limit
            // of 32.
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
            // Nothing was loaded, so nothing is written back and the caller sees success.
            if (!_isStateLoaded)
                return true;

            if (!IsValidData())
                return false;

            SaveState();
            return true;
        }

        private void HikvisionDeviceCameras_Load(object sender, EventArgs e)
        {
            // The designer constructor leaves _deviceState null, and an empty camera list has no
            // index 0 for LoadState.
            if (DesignMode || _deviceState == null || _deviceState.Cameras.Count == 0)
                return;

            LocalizeControls();
            InitControls();
            PopulateCameraComboBox();
            // Copy-to boxes are matched by their Tag, not by their place in the group.
            foreach (Control control in groupBoxCopyTo.Controls)
                control.Visible = Convert.ToInt32(control.Tag) < _cameraCount;
            // Selects the camera before LoadState, so the list and the controls show the same
            // camera; in single camera mode this is index 0.
            ConfigUtilities.SetValue(comboBoxCamera, _currentChannel);
            LoadState();
            // Set last, so validation stays off while the first camera is loading.
            _isStateLoaded = true;
        }

        private void comboBoxEventType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Saves the actions of the event being left before the index changes, then shows the
            // actions of the newly picked event.
            SaveStateEventRules(_currentEventType);
            _currentEventType = ConfigUtilities.GetValue(comboBoxEventType).Value;
            LoadStateEventRules(_currentEventType);
        }

        private void buttonMotionArea_Click(object sender, EventArgs e)
        {
            // Opens the motion area dialog for the camera currently shown.
            ShowMotionArea();
        }

        private void buttonTamperingArea_Click(object sender, EventArgs e)
        {
            // Opens the tampering area dialog for the camera currently shown.
            ShowCameraTamperingArea();
        }

        /// <summary>
        /// Opens the schedule of the event picked in the event type list.
        /// </summary>
        private void buttonEventSchedule_Click(object sender, EventArgs e)
        {
            // Uses the same numbering as EventRule, with motion as the fallback.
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
            // With an invalid title, the camera list is set back to the shown camera and nothing
            // is saved, so the error stays on the title box.
            if (!IsValidData())
            {
                ConfigUtilities.SetValue(comboBoxCamera, _currentChannel);
                return;
            }
            SelectCamera(ConfigUtilities.GetValue(comboBoxCamera).Value);
        }

        private void checkBoxMotionDetection_CheckedChanged(object sender, EventArgs e)
        {
            // These handlers also fire while LoadState sets the boxes. By then _currentCameraState
            // is already set; it is null only before the first load.
            if (_currentCameraState != null)
                EnableMotionDetection(checkBoxMotionDetection.Checked);
        }

        private void checkBoxCameraTampering_CheckedChanged(object sender, EventArgs e)
        {
            if (_currentCameraState != null)
                EnableCameraTampering(checkBoxCameraTampering.Checked);
        }

        private void checkBoxPrivacyMasking_CheckedChanged(object sender, EventArgs e)
        {
            if (_currentCameraState != null)
                EnablePrivacyMasking(checkBoxPrivacyMasking.Checked);
        }

        private void checkBoxPtzEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (_currentCameraState != null)
                EnablePTZ(checkBoxPtzEnabled.Checked);
        }

        private void buttonMotionSchedule_Click(object sender, EventArgs e)
        {
            ShowMotionSchedule();
        }

        private void buttonCameraTamperingSchedule_Click(object sender, EventArgs e)
        {
            ShowCameraTamperingSchedule();
        }

        private void buttonPrivacyGrid_Click(object sender, EventArgs e)
        {
            ShowPrivacyArea();
        }

        private void buttonTextOverlay_Click(object sender, EventArgs e)
        {
            ShowTextOverlay();
        }

        private void cmdLinkRules_Click(object sender, EventArgs e)
        {
            ShowRules();
        }

        private void buttonCopyTo_Click(object sender, EventArgs e)
        {
            CopyToCheckedCameras();
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            // Only visible boxes are checked, so hidden positions past the camera count stay
            // unchecked and are never copied to.
            foreach (Control control in groupBoxCopyTo.Controls)
            {
                if (control is CheckBox && control.Visible)
                    ((CheckBox)control).Checked = true;
            }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            foreach (Control control in groupBoxCopyTo.Controls)
            {
                // Clears every check box in the group, hidden ones too.
                if (control is CheckBox)
                    ((CheckBox)control).Checked = false;
            }
        }
    }
}
