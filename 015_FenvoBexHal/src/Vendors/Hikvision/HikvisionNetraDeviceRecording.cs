using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Recording page of the Netra recorders' configuration window; the same per-camera recording
    /// and main stream settings as the page of the other Hikvision recorders.
    /// </summary>
    public partial class HikvisionNetraDeviceRecording : HikvisionDeviceRecording
    {
        public HikvisionNetraDeviceRecording()
        {
            InitializeComponent();
        }

        public HikvisionNetraDeviceRecording(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
            InitializeComponent();
        }

        public HikvisionNetraDeviceRecording(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            InitializeComponent();
        }

        public static HikvisionNetraDeviceRecording GetUi(HikvisionStateDevice deviceState)
        {
            if (deviceState.DeviceType == DeviceType.Tvn50)
                return new Tvn50DeviceRecording(deviceState);
            return new HikvisionNetraDeviceRecording(deviceState);
        }

        public static HikvisionNetraDeviceRecording GetBulkConfigurationUi(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            if (deviceState.DeviceType == DeviceType.Tvn50)
                return new Tvn50DeviceRecording(deviceState, mode);
            return new HikvisionNetraDeviceRecording(deviceState, mode);
        }

        /// <summary>
        /// Sub stream frame rates per resolution.
        /// </summary>
        protected Dictionary<int, Dictionary<int, string>> _subFrameRateDropdownValues = new Dictionary<int, Dictionary<int, string>>();

        /// <summary>
        /// Snapshot resolutions the camera reported and the snapshot quality codes of the device.
        /// </summary>
        protected void PopulateCaptureSettingsCtrl()
        {
            var sizes = new Dictionary<int, string>();
            foreach (var pair in _currentCameraState.PicCaptureAbilities)
                sizes[pair.Key] = pair.Value;
            ConfigUtilities.BindComboBoxWithValues(comboBoxCaptureSize, sizes);

            var qualities = new Dictionary<int, string>();
            qualities.Add(0, "Best");
            qualities.Add(1, "Better");
            qualities.Add(2, "Normal");
            ConfigUtilities.BindComboBoxWithValues(comboBoxCaptureQuality, qualities);

            groupBoxCapture.Enabled = sizes.Count > 0;
        }

        protected void LoadStatePicCapture()
        {
            ConfigUtilities.SetValue(comboBoxCaptureSize, _currentCameraState.CaptureSize);
            ConfigUtilities.SetValue(comboBoxCaptureQuality, _currentCameraState.CaptureQuality);
        }

        protected void SaveStatePicCapture()
        {
            if (!groupBoxCapture.Enabled)
                return;

            _currentCameraState.CaptureSize = ConfigUtilities.GetValue(comboBoxCaptureSize) ?? _currentCameraState.CaptureSize;
            _currentCameraState.CaptureQuality = ConfigUtilities.GetValue(comboBoxCaptureQuality) ?? _currentCameraState.CaptureQuality;
        }

        /// <summary>
        /// The resolution lists are built from the shown camera first, because the Netra pages
        /// load their own state without the base page's list set-up.
        /// </summary>
        protected override void PopulateResolution()
        {
            InitializeResolutionDictionary();
            base.PopulateResolution();
        }

        protected override void LoadState()
        {
            base.LoadState();
            PopulateCaptureSettingsCtrl();
            LoadStatePicCapture();
        }

        protected override void SaveState()
        {
            base.SaveState();
            SaveStatePicCapture();
        }

        /// <summary>
        /// Opens the virtual stream settings; the device state is replaced only on OK.
        /// </summary>
        private void cmdVStream_Click(object sender, EventArgs e)
        {
            using (var vStreamUI = new HikvisionDeviceRecordingVStream(_deviceState, _mode))
            {
                if (vStreamUI.ShowDialog(this) == DialogResult.OK)
                    _deviceState = vStreamUI.DeviceState;
            }
        }
    }
}
