/*
 * Builds the device's configuration pages when the control loads and hosts them in fixed tabs.
 * Setup reads DeviceState, ConfigMode and the camera given to the constructor at Load time, so
 * these must be set before the control is first shown. Single mode asks each page type's GetUI for
 * its page; bulk mode asks GetBulkConfigurationUI with the mode instead. Save and
 * IsDeviceValidData then walk the pages that were built, skipping any left null. Switching tabs
 * runs the validation again.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Device configuration window of the Hikvision recorders that are not Netra based (Tvr10,
    /// Tvr40, DVSRxU, Tvr60, goVision ...). Each tab is the page the device type's GetUI picks;
    /// with a camera given only that camera's Cameras and Recording tabs are shown.
    /// </summary>
    public partial class HikvisionDeviceConfigurationUi : UserControl
    {
        /// <summary>
        /// Records if we've saved.
        /// </summary>
        protected bool _saved = false;

        /// <summary>
        /// The setter empties and refills this same list rather than replacing it, so a reference
        /// taken from the getter earlier stays current; if the new value is null, the list has
        /// already been cleared when AddRange throws.
        /// </summary>
        protected List<CameraManufacturerInfo> _cameraManufacturers = new List<CameraManufacturerInfo>();

        /// <summary>
        /// Null until a constructor or the DeviceState setter supplies it; every page factory
        /// receives it at Load.
        /// </summary>
        protected HikvisionStateDevice _deviceState = null;

        /// <summary>
        /// The camera edited alone, or null for the whole device.
        /// </summary>
        protected Camera _currentCamera = null;

        /// <summary>
        /// Single shows the device's values; the bulk modes apply the pages to several devices.
        /// </summary>
        public ConfigMode ConfigMode;

        /// <summary>
        /// These stay null until Load builds them, and the single-camera case leaves the last four
        /// null; Save and IsDeviceValidData skip null pages.
        /// </summary>
        protected HikvisionDeviceCameras cameras;
        protected HikvisionDeviceRecording recording;
        protected HikvisionDeviceAlarms alarms;
        protected HikvisionDeviceNetwork network;
        protected HikvisionDeviceNotifications notifications;
        protected HikvisionDeviceSystem systemInfo;

        public HikvisionDeviceConfigurationUi()
        {
            // Localizing must follow InitializeComponent because the tab pages it renames are
            // created there, and it replaces the designer's fixed tab texts.
            InitializeComponent();
            LocalizeControls();
        }

        public HikvisionDeviceConfigurationUi(HikvisionStateDevice deviceState)
            : this()
        {
            _deviceState = deviceState;
        }

        /// <summary>
        /// Chains through the device constructor, so a camera-specific window also gets the device
        /// state and the localized tabs.
        /// </summary>
        public HikvisionDeviceConfigurationUi(HikvisionStateDevice deviceState, Camera camera)
            : this(deviceState)
        {
            _currentCamera = camera;
        }

        /// <summary>
        /// IP camera makes offered by the camera pages.
        /// </summary>
        public List<CameraManufacturerInfo> CameraManufacturers
        {
            get { return _cameraManufacturers; }
            set
            {
                _cameraManufacturers.Clear();
                _cameraManufacturers.AddRange(value);
            }
        }

        public HikvisionStateDevice DeviceState
        {
            get { return _deviceState; }
            set { _deviceState = value; }
        }

        private void LocalizeControls()
        {
            tabPageCameras.Text = CoordinatorText.GetText(TextId.CommonTabNameCameras);
            tabPageRecording.Text = CoordinatorText.GetText(TextId.CommonTabNameRecording);
            tabPageAlarms.Text = CoordinatorText.GetText(TextId.CommonTabNameAlarms);
            tabPageNetwork.Text = CoordinatorText.GetText(TextId.CommonTabNameNetwork);
            tabPageNotifications.Text = CoordinatorText.GetText(TextId.CommonTabNameNotifications);
            tabPageSystem.Text = CoordinatorText.GetText(TextId.CommonTabNameSystem);
        }

        /// <summary>
        /// Sets up the pages of one device, or of one camera when a camera was given.
        /// </summary>
        protected virtual void SetupUI()
        {
            cameras = HikvisionDeviceCameras.GetUI(_deviceState);
            recording = HikvisionDeviceRecording.GetUI(_deviceState);
            if (_currentCamera != null)
            {
                // The camera number is set on both pages before they are added, so they appear
                // already limited to that camera.
                cameras.SetSingleCameraMode(_currentCamera.Number);
                recording.SetSingleCameraMode(_currentCamera.Number);
            }
            AddPage(tabPageCameras, cameras);
            AddPage(tabPageRecording, recording);

            if (_currentCamera != null)
            {
                // Only the Cameras and Recording tabs stay visible for one camera; the removed tab
                // pages are still fields, but their page fields stay null, so validation never
                // selects them.
                tabControlMain.TabPages.Remove(tabPageAlarms);
                tabControlMain.TabPages.Remove(tabPageNetwork);
                tabControlMain.TabPages.Remove(tabPageNotifications);
                tabControlMain.TabPages.Remove(tabPageSystem);
                return;
            }

            alarms = HikvisionDeviceAlarms.GetUI(_deviceState);
            AddPage(tabPageAlarms, alarms);
            network = HikvisionDeviceNetwork.GetUI(_deviceState);
            AddPage(tabPageNetwork, network);
            notifications = HikvisionDeviceNotifications.GetUI(_deviceState);
            AddPage(tabPageNotifications, notifications);
            systemInfo = HikvisionDeviceSystem.GetUI(_deviceState);
            AddPage(tabPageSystem, systemInfo);
        }

        /// <summary>
        /// Sets up the pages of a bulk configuration.
        /// </summary>
        protected virtual void SetupBulkUI()
        {
            // Bulk mode ignores any camera given to the constructor and always fills all six tabs.
            cameras = HikvisionDeviceCameras.GetBulkConfigurationUI(_deviceState, ConfigMode);
            AddPage(tabPageCameras, cameras);
            recording = HikvisionDeviceRecording.GetBulkConfigurationUI(_deviceState, ConfigMode);
            AddPage(tabPageRecording, recording);
            alarms = HikvisionDeviceAlarms.GetBulkConfigurationUI(_deviceState, ConfigMode);
            AddPage(tabPageAlarms, alarms);
            network = HikvisionDeviceNetwork.GetBulkConfigurationUI(_deviceState, ConfigMode);
            AddPage(tabPageNetwork, network);
            notifications = HikvisionDeviceNotifications.GetBulkConfigurationUi(_deviceState, ConfigMode);
            AddPage(tabPageNotifications, notifications);
            systemInfo = HikvisionDeviceSystem.GetBulkConfigurationUI(_deviceState, ConfigMode);
            AddPage(tabPageSystem, systemInfo);
        }

        private static void AddPage(TabPage tabPage, Control page)
        {
            // Fill docking makes each page resize with its tab.
            page.Dock = DockStyle.Fill;
            tabPage.Controls.Add(page);
        }

        /// <summary>
        /// Writes the values of every page to the device state, once.
        /// </summary>
        public virtual void Save()
        {
            // After the first full save, later calls do nothing, even if pages were edited again;
            // nothing shown clears the flag.
            if (_saved)
                return;

            // Pages are saved in the order cameras, recording, alarms, notifications, network,
            // system, which differs from the tab order.
            if (cameras != null)
                cameras.Save();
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

            _saved = true;
        }

        /// <summary>
        /// Checks every page and selects the first one holding invalid data.
        /// </summary>
        public virtual bool IsDeviceValidData()
        {
            // Checks stop at the first failure, so at most one tab is selected. For example, if
            // both Recording and Network hold bad data, only Recording is shown and false is
            // returned.
            if (cameras != null && !cameras.IsValidData())
            {
                tabControlMain.SelectedTab = tabPageCameras;
                return false;
            }
            if (recording != null && !recording.IsValidData())
            {
                tabControlMain.SelectedTab = tabPageRecording;
                return false;
            }
            if (alarms != null && !alarms.IsValidData())
            {
                tabControlMain.SelectedTab = tabPageAlarms;
                return false;
            }
            if (notifications != null && !notifications.IsValidData())
            {
                tabControlMain.SelectedTab = tabPageNotifications;
                return false;
            }
            if (network != null && !network.IsValidData())
            {
                tabControlMain.SelectedTab = tabPageNetwork;
                return false;
            }
            if (systemInfo != null && !systemInfo.IsValidData())
            {
                tabControlMain.SelectedTab = tabPageSystem;
                return false;
            }
            return true;
        }

        private void HikvisionDeviceConfigurationUi_Load(object sender, System.EventArgs e)
        {
            // In the designer there is no device state, so the page factories are not called
            // there.
            if (DesignMode)
                return;

            // ConfigMode is read only here, so changing it after Load does not rebuild the pages.
            if (ConfigMode == ConfigMode.Single)
                SetupUI();
            else
                SetupBulkUI();
        }

        private void tabControlMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The result is not used and e.Cancel is never set, so the checks run only for their
            // effect of selecting the tab of the first invalid page.
            IsDeviceValidData();
        }
    }
}
