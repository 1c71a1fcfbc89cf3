/*
 * Builds and saves a tabbed device configuration form on top of the
 * HikvisionNetraDeviceConfigurationUi base. For bulk setup (SetupBulkUI) it fills the alarm,
 * network, notification and system tabs with Tvn50 controls and drops the camera and recording
 * tabs. For a single camera (SetupUI) it shows a connection tab, plus camera and recording tabs
 * limited to that camera's number when the camera is online. IsDeviceValidData checks the base
 * rules before the connection control, and Save writes every created control once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvn50DeviceConfigurationUi : HikvisionNetraDeviceConfigurationUi
    {
        private TabPage tabPageConnection;
        /// <summary>
        /// Stays null unless SetupUI ran with a current camera; whether it is null decides
        /// single-camera behaviour in validation and Save.
        /// </summary>
        private CameraIpAddUi _cameraConnectionUI;

        public Tvn50DeviceConfigurationUi() {}

        public Tvn50DeviceConfigurationUi(HikvisionStateDevice deviceState) : base(deviceState)
        { 
            InitializeComponent();
            LocalizeControls();
        }

        public Tvn50DeviceConfigurationUi(HikvisionStateDevice deviceState, Camera camera) 
            : base(deviceState, camera) 
        { 
            InitializeComponent();            
            LocalizeControls();
        }

        /// <summary>
        /// Creates tabPageConnection with a localized title and retitles the camera tab; SetupUI
        /// adds its connection control to tabPageConnection, so the constructors that take a device
        /// state call this.
        /// </summary>
        private void LocalizeControls()
        {
            string connectionName = CoordinatorText.GetText(TextId.CommonTabNameConnection);
            string cameraNaame = CoordinatorText.GetText(TextId.CommonTabNameCamera);

            tabPageConnection = new TabPage(connectionName);
            tabPageCameras.Text = cameraNaame;
        }

        protected override void SetupBulkUI()
        {
            alarms = new Tvn50DeviceAlarms(_deviceState, ConfigMode);
            tabPageAlarms.Controls.Add(alarms);

            network = new Tvn50DeviceNetwork(_deviceState, ConfigMode);
            tabPageNetwork.Controls.Add(network);

            notifications = new Tvn50DeviceNotifications(_deviceState, ConfigMode);
            tabPageNotifications.Controls.Add(notifications);

            systemInfo = new Tvn50DeviceSystem(_deviceState, ConfigMode);
            tabPageSystem.Controls.Add(systemInfo);

            // Bulk setup shows no per-camera pages, so the camera and recording tabs inherited
            // from the base form are removed.
            tabControlMain.TabPages.Remove(tabPageCameras);
            tabControlMain.TabPages.Remove(tabPageRecording);
        }

        protected override void SetupUI()
        {
            // With no current camera the base layout is used unchanged.
            if (_currentCamera == null)
            {
                base.SetupUI();
                return;
            }

            _cameraConnectionUI = NewCameraConnectionUi();
            _cameraConnectionUI.CameraManufacturers = CameraManufacturers;
            _cameraConnectionUI.Camera = _currentCamera;
            // The manufacturer cannot be changed from this tab.
            _cameraConnectionUI.comboBoxManufacturers.Enabled = false;
            tabPageConnection.Controls.Add(_cameraConnectionUI);
            tabPageConnection.BackColor = System.Drawing.SystemColors.Window;

            // Clearing removes every base tab so the connection tab comes first; camera and
            // recording tabs are re-added only for an online camera, so an offline camera shows
            // the connection tab alone.
            tabControlMain.TabPages.Clear();
            tabControlMain.TabPages.Add(tabPageConnection);

            if (_currentCamera.IsOnline)
            {
                cameras = HikvisionNetraDeviceCameras.GetUI(_deviceState);
                cameras.SetSingleCameraMode(_currentCamera.Number);
                tabPageCameras.Controls.Add(cameras);

                recording = HikvisionNetraDeviceRecording.GetUi(_deviceState);
                recording.SetSingleCameraMode(_currentCamera.Number);
                tabPageRecording.Controls.Add(recording);

                tabControlMain.TabPages.Add(tabPageCameras);
                tabControlMain.TabPages.Add(tabPageRecording);
            }
        }

        /// <summary>
        /// The connection control of a single camera's tab.
        /// </summary>
        protected virtual CameraIpAddUi NewCameraConnectionUi()
        {
            return new CameraIpAddUi();
        }

        public override bool IsDeviceValidData()
        {
            if (!base.IsDeviceValidData()) return false;

            // Runs only after base validation passes; on failure the connection tab is selected so
            // the invalid input is in view.
            if (_cameraConnectionUI != null && !_cameraConnectionUI.IsValid())
            {
                tabControlMain.SelectedTab = tabPageConnection;
                return false;
            }

            return true;
        }

        public override void Save()
        {
            if (_saved) return;

            if (_cameraConnectionUI != null)
            {
                // The camera edited in the connection control replaces _currentCamera, so
                // cameras.Save below receives the edited values.
                _currentCamera = _cameraConnectionUI.Camera;
            }

            if (cameras != null)
            {
                // In single-camera mode only that camera is saved; otherwise the parameterless
                // Save covers the camera control as a whole.
                if (_cameraConnectionUI != null)
                {
                    cameras.Save(_currentCamera);
                }
                else
                {
                    cameras.Save();
                }
            }

            if (recording != null)
                recording.Save();

            if (alarms != null)
                alarms.Save();

            if (notifications != null)
                notifications.Save();

            if (network != null)
                network.Save();

            if (systemInfo != null)
                systemInfo.Save();

            // Later calls return at the _saved check, so each control is saved at most once.
            _saved = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Tvn50DeviceConfigurationUi";
        }
        private System.ComponentModel.IContainer components = null;
    }
}
