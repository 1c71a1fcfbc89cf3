using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Cameras page of the device configuration: per camera the title, on-screen display, motion
    /// detection, video loss and PTZ switch. The camera picked in the list is loaded into the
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

        public static HikvisionDeviceCameras GetUI(HikvisionStateDevice deviceState)
        {
            return new HikvisionDeviceCameras(deviceState);
        }

        public static HikvisionDeviceCameras GetBulkConfigurationUI(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            return new HikvisionDeviceCameras(deviceState, mode);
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
            ConfigUtilities.SetValue(textBoxTitle, camera.Title);
            ConfigUtilities.SetValue(checkBoxDisplayTitle, camera.IsDisplayTitle);
            ConfigUtilities.SetValue(checkBoxDisplayDateTime, camera.IsShowDateTime);
            ConfigUtilities.SetValue(checkBoxMotionDetection, camera.IsMotionDetectionEnabled);
            ConfigUtilities.SetValue(numericUpDownSensitivity, camera.MotionDetectionSensitivity);
            ConfigUtilities.SetValue(checkBoxVideoLoss, camera.IsVideoLossEnabled);
            ConfigUtilities.SetValue(checkBoxPtzEnabled, camera.IsPtzEnabled);
            groupBoxCameraSettings.Enabled = camera.Enabled;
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
            PopulateCameraComboBox();
            ConfigUtilities.SetValue(comboBoxCamera, _currentChannel);
            LoadState();
            _isStateLoaded = true;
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
