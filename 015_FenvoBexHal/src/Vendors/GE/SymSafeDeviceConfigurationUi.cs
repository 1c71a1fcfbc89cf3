/*
 * Hosts a tabbed configuration editor for one device, with panels for cameras, recording, alarms,
 * network, notifications and system. On Load it builds each panel from the shared device state and
 * config mode and places it in its tab. When a camera is given, only the Cameras and Recording
 * tabs stay, limited to that camera's number. Validation and saving walk the panels in a fixed
 * order and stop at the first failure. The panels exist only after Load, so IsDeviceValidData and
 * Save must not run before it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.GE
{
    public class SymSafeDeviceConfigurationUi : UserControl
    {
        /// <summary>
        /// A non-null camera selects single-camera mode, which decides which panels are created,
        /// validated and saved.
        /// </summary>
        private Camera _camera;
        /// <summary>
        /// Assigned in Load. Alarms, network, notifications and system stay null in single-camera
        /// mode, so every use of them is guarded by a null check on _camera.
        /// </summary>
        private SymSafeDeviceCameras cameras;
        private SymSafeDeviceRecording recording;
        private SymSafeDeviceAlarms alarms;
        private SymSafeDeviceNetwork network;
        private SymSafeDeviceNotifications notifications;
        private SymSafeDeviceSystem system;
        private ConfigMode _configMode;
        private SymSafeStateDevice _deviceState;

        private IContainer components;
        private TabControl tabControlMain;
        private TabPage tabPageAlarms;
        private TabPage tabPageNetwork;
        private TabPage tabPageCameras;
        private TabPage tabPageRecording;
        private TabPage tabPageNotifications;
        private TabPage tabPageSystem;

        public SymSafeStateDevice DeviceState
        {
            get { return _deviceState; }
            set { _deviceState = value; }
        }

        /// <summary>
        /// Defaults the mode to ConfigMode.Single.
        /// </summary>
        public SymSafeDeviceConfigurationUi(SymSafeStateDevice deviceState, Camera camera)
            : this(deviceState, camera, Hal.Vendors.GE.ConfigMode.Single)
        {
        }

        public SymSafeDeviceConfigurationUi(SymSafeStateDevice deviceState, Camera camera, ConfigMode configMode)
        {
            // InitializeComponent must come first because LocalizeControls reads the tab pages it
            // creates.
            InitializeComponent();
            LocalizeControls();
            _deviceState = deviceState;
            _camera = camera;
            _configMode = configMode;
        }

        private void LocalizeControls()
        {
            // Pages are found by index, which matches the Controls.Add order in
            // InitializeComponent. All six pages are still present here because Load removes pages
            // later.
            tabControlMain.TabPages[0].Text = CoordinatorText.GetText(TextId.CommonTabNameCameras);
            tabControlMain.TabPages[1].Text = CoordinatorText.GetText(TextId.CommonTabNameRecording);
            tabControlMain.TabPages[2].Text = CoordinatorText.GetText(TextId.CommonTabNameAlarms);
            tabControlMain.TabPages[3].Text = CoordinatorText.GetText(TextId.CommonTabNameNetwork);
            tabControlMain.TabPages[4].Text = CoordinatorText.GetText(TextId.CommonTabNameNotifications);
            tabControlMain.TabPages[5].Text = CoordinatorText.GetText(TextId.CommonTabNameSystem);
        }

        /// <summary>
        /// On the first panel that fails, selects that panel's tab so the user sees the problem,
        /// then returns false. Later panels are not checked.
        /// </summary>
        public bool IsDeviceValidData()
        {
            //Validate Cameras.
            if (!cameras.IsValidData())
            {
                tabControlMain.SelectedTab = tabPageCameras;
                return false;
            }

            //Validate Recording.
            if (!recording.IsValidData())
            {
                tabControlMain.SelectedTab = tabPageRecording;
                return false;
            }

            // The remaining panels exist only in full-device mode.
            if (_camera == null)
            {
                //Validate Alarms.
                if (!alarms.IsValidData())
                {
                    tabControlMain.SelectedTab = tabPageAlarms;
                    return false;
                }

                //Validate Notifications
                if (!notifications.IsValidData())
                {
                    tabControlMain.SelectedTab = tabPageNotifications;
                    return false;
                }

                //Validate Network.
                if (!network.IsValidData())
                {
                    tabControlMain.SelectedTab = tabPageNetwork;
                    return false;
                }

                //Validate System.
                if (!system.IsValidData())
                {
                    tabControlMain.SelectedTab = tabPageSystem;
                    return false;
                }
            }

            return true;
        }

        public bool Save()
        {
            // && short-circuits, so a failed Save skips every later panel. For example, if
            // recording returns false, the four other panels are never saved and the result is
            // false.
            bool result = true;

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

        /// <summary>
        /// Switching to Recording first saves the camera panel, then refreshes the recording input
        /// controls, so they follow the latest camera edits.
        /// </summary>
        private void tabControlMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPage == tabPageRecording)
            {
                cameras.Save();
                recording.UpdateRecordingInputControls();
            }

            // The result is ignored and e.Cancel is never set, so the switch is not blocked. The
            // only effect is selecting the first invalid tab.
            IsDeviceValidData();
        }

        /// <summary>
        /// GetUI results are cast to the concrete panel types. A different return type would throw
        /// InvalidCastException here.
        /// </summary>
        private void SymSafeDeviceConfigurationUi_Load(object sender, EventArgs e)
        {
            cameras = (SymSafeDeviceCameras)SymSafeDeviceCameras.GetUI(_deviceState, _configMode);
            recording = (SymSafeDeviceRecording)SymSafeDeviceRecording.GetUI(_deviceState, _configMode);
            tabPageCameras.Controls.Add(cameras);
            tabPageRecording.Controls.Add(recording);

            // Single-camera mode limits both panels to this camera's number and removes the four
            // device-wide tabs, whose panels are never built.
            if (_camera != null)
            {
                cameras.SetSingleCameraMode(_camera.Number);
                recording.SetSingleCameraMode(_camera.Number);
                tabControlMain.TabPages.Remove(tabPageAlarms);
                tabControlMain.TabPages.Remove(tabPageNotifications);
                tabControlMain.TabPages.Remove(tabPageNetwork);
                tabControlMain.TabPages.Remove(tabPageSystem);
            }
            else
            {
                alarms = (SymSafeDeviceAlarms)SymSafeDeviceAlarms.GetUI(_deviceState, _configMode);
                notifications = (SymSafeDeviceNotifications)SymSafeDeviceNotifications.GetUI(_deviceState, _configMode);
                network = (SymSafeDeviceNetwork)SymSafeDeviceNetwork.GetUI(_deviceState, _configMode);
                system = (SymSafeDeviceSystem)SymSafeDeviceSystem.GetUI(_deviceState, _configMode);
                tabPageAlarms.Controls.Add(alarms);
                tabPageNotifications.Controls.Add(notifications);
                tabPageNetwork.Controls.Add(network);
                tabPageSystem.Controls.Add(system);
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Controls.Add order fixes the page indices that LocalizeControls relies on. This
        /// method also wires the Selecting and Load handlers that drive validation and panel
        /// creation.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlMain = new TabControl();
            this.tabPageCameras = new TabPage();
            this.tabPageRecording = new TabPage();
            this.tabPageAlarms = new TabPage();
            this.tabPageNetwork = new TabPage();
            this.tabPageNotifications = new TabPage();
            this.tabPageSystem = new TabPage();
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageCameras);
            this.tabControlMain.Controls.Add(this.tabPageRecording);
            this.tabControlMain.Controls.Add(this.tabPageAlarms);
            this.tabControlMain.Controls.Add(this.tabPageNetwork);
            this.tabControlMain.Controls.Add(this.tabPageNotifications);
            this.tabControlMain.Controls.Add(this.tabPageSystem);
            this.tabControlMain.Dock = DockStyle.Fill;
            this.tabControlMain.Location = new Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new Size(740, 640);
            this.tabControlMain.TabIndex = 2;
            this.tabControlMain.Selecting += new TabControlCancelEventHandler(this.tabControlMain_Selecting);
            // 
            // tabPageCameras
            // 
            this.tabPageCameras.Location = new Point(4, 22);
            this.tabPageCameras.Name = "tabPageCameras";
            this.tabPageCameras.Padding = new Padding(3);
            this.tabPageCameras.Size = new Size(732, 614);
            this.tabPageCameras.TabIndex = 4;
            this.tabPageCameras.Text = "Cameras";
            this.tabPageCameras.UseVisualStyleBackColor = true;
            // 
            // tabPageRecording
            // 
            this.tabPageRecording.Location = new Point(4, 22);
            this.tabPageRecording.Name = "tabPageRecording";
            this.tabPageRecording.Padding = new Padding(3);
            this.tabPageRecording.Size = new Size(732, 714);
            this.tabPageRecording.TabIndex = 1;
            this.tabPageRecording.Text = "Recording";
            this.tabPageRecording.UseVisualStyleBackColor = true;
            // 
            // tabPageAlarms
            // 
            this.tabPageAlarms.Location = new Point(4, 22);
            this.tabPageAlarms.Name = "tabPageAlarms";
            this.tabPageAlarms.Padding = new Padding(3);
            this.tabPageAlarms.Size = new Size(732, 714);
            this.tabPageAlarms.TabIndex = 2;
            this.tabPageAlarms.Text = "Alarms";
            this.tabPageAlarms.UseVisualStyleBackColor = true;
            // 
            // tabPageNetwork
            // 
            this.tabPageNetwork.Location = new Point(4, 22);
            this.tabPageNetwork.Name = "tabPageNetwork";
            this.tabPageNetwork.Padding = new Padding(3);
            this.tabPageNetwork.Size = new Size(732, 714);
            this.tabPageNetwork.TabIndex = 3;
            this.tabPageNetwork.Text = "Network";
            this.tabPageNetwork.UseVisualStyleBackColor = true;
            // 
            // tabPageNotifications
            // 
            this.tabPageNotifications.Location = new Point(4, 22);
            this.tabPageNotifications.Name = "tabPageNotifications";
            this.tabPageNotifications.Padding = new Padding(3);
            this.tabPageNotifications.Size = new Size(732, 714);
            this.tabPageNotifications.TabIndex = 5;
            this.tabPageNotifications.Text = "Notifications";
            this.tabPageNotifications.UseVisualStyleBackColor = true;
            // 
            // tabPageSystem
            // 
            this.tabPageSystem.Location = new Point(4, 22);
            this.tabPageSystem.Name = "tabPageSystem";
            this.tabPageSystem.Padding = new Padding(3);
            this.tabPageSystem.Size = new Size(732, 714);
            this.tabPageSystem.TabIndex = 6;
            this.tabPageSystem.Text = "System";
            this.tabPageSystem.UseVisualStyleBackColor = true;
            // 
            // SymSafeDeviceConfigurationUi
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMain);
            this.Name = "SymSafeDeviceConfigurationUi";
            this.Size = new Size(740, 640);
            this.Load += new EventHandler(this.SymSafeDeviceConfigurationUi_Load);
            this.tabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
