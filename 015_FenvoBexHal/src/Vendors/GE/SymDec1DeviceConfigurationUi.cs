/*
 * Hosts a tabbed device configuration editor that places settings controls on six tab pages and
 * validates and saves them together. The constructor builds the tabs and sets their captions, and
 * the Load handler then creates the settings controls from the device state and config mode. When
 * a camera is supplied, only the Cameras and Recording tabs remain, both narrowed to that camera's
 * number, and validation and saving skip the four removed areas. Every tab switch reruns
 * validation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.GE
{
    public class SymDec1DeviceConfigurationUi : UserControl
    {
        /// <summary>
        /// When non-null, the control is in single-camera mode; null means the whole device is
        /// edited. Load reads it once to decide which of the fields below get assigned.
        /// </summary>
        private Camera _camera;

        /// <summary>
        /// These are assigned only in the Load handler, and the last four stay null in
        /// single-camera mode, so IsDeviceValidData and Save depend on Load having run.
        /// </summary>
        SymDec1DeviceCameras cameras;
        SymDec1DeviceRecording recording;
        SymDec1DeviceAlarms alarms;
        SymDec1DeviceNetwork network;
        SymDec1DeviceNotifications notifications;
        SymDec1DeviceSystem system;

        private ConfigMode _configMode;
        private SymDec4StateDevice _deviceState;

        private IContainer components;
        private TabControl tabControlMain;
        private TabPage tabPageAlarms;
        private TabPage tabPageNetwork;
        private TabPage tabPageCameras;
        private TabPage tabPageRecording;
        private TabPage tabPageNotifications;
        private TabPage tabPageSystem;

        /// <summary>
        /// Load reads this to build the settings controls; replacing it afterwards does not rebuild
        /// controls already created.
        /// </summary>
        public SymDec4StateDevice DeviceState
        {
            get { return _deviceState; }
            set { _deviceState = value; }
        }

        /// <summary>
        /// Defaults the mode to ConfigMode.Single.
        /// </summary>
        public SymDec1DeviceConfigurationUi(SymDec4StateDevice deviceState, Camera camera)
            : this(deviceState, camera, ConfigMode.Single)
        {
        }

        public SymDec1DeviceConfigurationUi(SymDec4StateDevice deviceState, Camera camera, ConfigMode configMode)
        {
            // InitializeComponent must run first so the tab pages exist before LocalizeControls
            // indexes them.
            InitializeComponent();
            LocalizeControls();
            _deviceState = deviceState;
            _camera = camera;
            _configMode = configMode;
        }

        /// <summary>
        /// Set text of tabs and other controls in this user control.
        /// </summary>
        private void LocalizeControls()
        {
            // Set tab texts
            tabControlMain.TabPages[0].Text = CoordinatorText.GetText(TextId.CommonTabNameCameras);
            // Indexes follow the add order in InitializeComponent: Cameras, Recording, Alarms,
            // Network, Notifications, System. This runs from the constructor, before Load can
            // remove pages and shift these indexes.
            tabControlMain.TabPages[1].Text = CoordinatorText.GetText(TextId.CommonTabNameRecording);
            tabControlMain.TabPages[2].Text = CoordinatorText.GetText(TextId.CommonTabNameAlarms);
            tabControlMain.TabPages[3].Text = CoordinatorText.GetText(TextId.CommonTabNameNetwork);
            tabControlMain.TabPages[4].Text = CoordinatorText.GetText(TextId.CommonTabNameNotifications);
            tabControlMain.TabPages[5].Text = CoordinatorText.GetText(TextId.CommonTabNameSystem);
        }

        /// <summary>
        /// Determines whether or not the data in each control is valid.
        /// </summary>
        /// <returns>True or false.</returns>
        public bool IsDeviceValidData()
        {
            // If camera settings are not valid
            if (!cameras.IsValidData())
            {
                // Checks run in a fixed order and stop at the first failure, bringing that tab
                // forward; later tabs are not checked.
                tabControlMain.SelectedTab = tabPageCameras;
                return false;
            }

            if (!recording.IsValidData())
            {
                tabControlMain.SelectedTab = tabPageRecording;
                return false;
            }

            // If camera is null, the whole device is being configured and the other tabs are present.
            if (_camera == null)
            {
                // The order here is Alarms, Notifications, Network, System, which differs from the
                // tab order. If several of these are invalid, the first one in this order is
                // selected.
                if (!alarms.IsValidData())
                {
                    tabControlMain.SelectedTab = tabPageAlarms;
                    return false;
                }

                if (!notifications.IsValidData())
                {
                    tabControlMain.SelectedTab = tabPageNotifications;
                    return false;
                }

                if (!network.IsValidData())
                {
                    tabControlMain.SelectedTab = tabPageNetwork;
                    return false;
                }

                if (!system.IsValidData())
                {
                    tabControlMain.SelectedTab = tabPageSystem;
                    return false;
                }
            }

            return true;
        }

        // Save the data that each control represents.
        public bool Save()
        {
            var result = true;

            // The && short-circuits, so after one save fails the rest are not attempted. For
            // example, if recording.Save returns false, the four device-wide saves are skipped and
            // false is returned.
            result = result && cameras.Save();
            result = result && recording.Save();

            if (_camera == null)
            {
                result = result && alarms.Save();
                result = result && notifications.Save();
                result = result && network.Save();
                result = result && system.Save();
            }

            return result;
        }

        private void tabControlMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Runs validation on each tab change, which can select the first tab holding invalid
            // data; the returned value is not used.
            IsDeviceValidData();
        }

        private void SymDec1DeviceConfigurationUi_Load(object sender, EventArgs e)
        {
            // Initialize controls
            cameras = (SymDec1DeviceCameras)SymDec4DeviceCameras.GetUI(DeviceState, _configMode);
            // GetUI results are cast to the SymDec1 control types, so an object of any other type
            // here throws an InvalidCastException.
            recording = (SymDec1DeviceRecording)SymDec4DeviceRecording.GetUI(DeviceState, _configMode);

            // Add camera and recording UI controls to tabs
            tabPageCameras.Controls.Add(cameras);
            tabPageRecording.Controls.Add(recording);

            if (_camera != null)
            {
                // Both controls are narrowed to this camera's number and the four device-wide tabs
                // are removed, leaving their fields null.
                cameras.SetSingleCameraMode(_camera.Number);
                recording.SetSingleCameraMode(_camera.Number);

                tabControlMain.TabPages.Remove(tabPageAlarms);
                tabControlMain.TabPages.Remove(tabPageNotifications);
                tabControlMain.TabPages.Remove(tabPageNetwork);
                tabControlMain.TabPages.Remove(tabPageSystem);
            }
            else
            {
                // Initialize controls
                alarms = (SymDec1DeviceAlarms)SymDec4DeviceAlarms.GetUI(DeviceState, _configMode);
                notifications = (SymDec1DeviceNotifications)SymDec4DeviceNotifications.GetUI(DeviceState, _configMode);
                network = (SymDec1DeviceNetwork)SymDec4DeviceNetwork.GetUI(DeviceState, _configMode);
                system = (SymDec1DeviceSystem)SymDec4DeviceSystem.GetUI(DeviceState, _configMode);

                // Add UI controls to tabs
                tabPageAlarms.Controls.Add(alarms);
                tabPageNotifications.Controls.Add(notifications);
                tabPageNetwork.Controls.Add(network);
                tabPageSystem.Controls.Add(system);
            }
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base release
        /// the control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Makes the tab control fill the user control. Tabs appear in the order they are added
        /// here, not in TabIndex order, and LocalizeControls replaces the English Text values. This
        /// method also wires the Selecting and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            tabControlMain = new TabControl();
            tabPageCameras = new TabPage();
            tabPageRecording = new TabPage();
            tabPageAlarms = new TabPage();
            tabPageNetwork = new TabPage();
            tabPageNotifications = new TabPage();
            tabPageSystem = new TabPage();
            tabControlMain.SuspendLayout();
            SuspendLayout();
            //
            // tabControlMain
            //
            tabControlMain.Controls.Add(tabPageCameras);
            tabControlMain.Controls.Add(tabPageRecording);
            tabControlMain.Controls.Add(tabPageAlarms);
            tabControlMain.Controls.Add(tabPageNetwork);
            tabControlMain.Controls.Add(tabPageNotifications);
            tabControlMain.Controls.Add(tabPageSystem);
            tabControlMain.Dock = DockStyle.Fill;
            tabControlMain.Location = new Point(0, 0);
            tabControlMain.Name = "tabControlMain";
            tabControlMain.SelectedIndex = 0;
            tabControlMain.Size = new Size(697, 624);
            tabControlMain.TabIndex = 2;
            tabControlMain.Selecting += tabControlMain_Selecting;
            //
            // tabPageCameras
            //
            tabPageCameras.Location = new Point(4, 22);
            tabPageCameras.Name = "tabPageCameras";
            tabPageCameras.Padding = new Padding(3);
            tabPageCameras.Size = new Size(689, 598);
            tabPageCameras.TabIndex = 4;
            tabPageCameras.Text = "Cameras";
            tabPageCameras.UseVisualStyleBackColor = true;
            //
            // tabPageRecording
            //
            tabPageRecording.Location = new Point(4, 22);
            tabPageRecording.Name = "tabPageRecording";
            tabPageRecording.Padding = new Padding(3);
            tabPageRecording.Size = new Size(689, 598);
            tabPageRecording.TabIndex = 1;
            tabPageRecording.Text = "Recording";
            tabPageRecording.UseVisualStyleBackColor = true;
            //
            // tabPageAlarms
            //
            tabPageAlarms.Location = new Point(4, 22);
            tabPageAlarms.Name = "tabPageAlarms";
            tabPageAlarms.Padding = new Padding(3);
            tabPageAlarms.Size = new Size(689, 598);
            tabPageAlarms.TabIndex = 2;
            tabPageAlarms.Text = "Alarms";
            tabPageAlarms.UseVisualStyleBackColor = true;
            //
            // tabPageNetwork
            //
            tabPageNetwork.Location = new Point(4, 22);
            tabPageNetwork.Name = "tabPageNetwork";
            tabPageNetwork.Padding = new Padding(3);
            tabPageNetwork.Size = new Size(689, 598);
            tabPageNetwork.TabIndex = 3;
            tabPageNetwork.Text = "Network";
            tabPageNetwork.UseVisualStyleBackColor = true;
            //
            // tabPageNotifications
            //
            tabPageNotifications.Location = new Point(4, 22);
            tabPageNotifications.Name = "tabPageNotifications";
            tabPageNotifications.Padding = new Padding(3);
            tabPageNotifications.Size = new Size(689, 598);
            tabPageNotifications.TabIndex = 5;
            tabPageNotifications.Text = "Notifications";
            tabPageNotifications.UseVisualStyleBackColor = true;
            //
            // tabPageSystem
            //
            tabPageSystem.Location = new Point(4, 22);
            tabPageSystem.Name = "tabPageSystem";
            tabPageSystem.Padding = new Padding(3);
            tabPageSystem.Size = new Size(689, 598);
            tabPageSystem.TabIndex = 6;
            tabPageSystem.Text = "System";
            tabPageSystem.UseVisualStyleBackColor = true;
            //
            // SymDec1DeviceConfigurationUi
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tabControlMain);
            Name = "SymDec1DeviceConfigurationUi";
            Size = new Size(697, 624);
            Load += SymDec1DeviceConfigurationUi_Load;
            tabControlMain.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
