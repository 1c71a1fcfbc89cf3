/*
 * Shows a device's settings in six tabs and builds the panel for each tab when the control loads.
 * When a camera is given, only the cameras and recording panels are built, both set to that
 * camera's number, and the other four tabs are removed. Validation and saving walk the panels in
 * tab order and stop at the first failure. The panel fields stay null until Load runs, so calling
 * IsDeviceValidData or Save before then throws a NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.GE
{
    public class LegacyDvmreEztDeviceConfigurationUi : UserControl
    {
        #region Fields

        /// <summary>
        /// Null means whole-device mode. Non-null limits every build, check and save to the cameras
        /// and recording panels.
        /// </summary>
        private Camera _camera = null;

        /// <summary>
        /// The panels are assigned in the Load handler. In single-camera mode alarms, network,
        /// notifications and system stay null.
        /// </summary>
        private LegacyDvmreEztDeviceCameras cameras;
        private LegacyDvmreEztDeviceRecording recording;
        private LegacyDvmreEztDeviceAlarms alarms;
        private LegacyDvmreEztDeviceNetwork network;
        private LegacyDvmreEztDeviceNotifications notifications;
        private LegacyDvmreEztDeviceSystem system;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageAlarms;
        private System.Windows.Forms.TabPage tabPageNetwork;
        private System.Windows.Forms.TabPage tabPageCameras;
        private System.Windows.Forms.TabPage tabPageRecording;
        private System.Windows.Forms.TabPage tabPageNotifications;
        private System.Windows.Forms.TabPage tabPageSystem;

        #endregion

        #region Properties

        /// <summary>
        /// This is passed to every panel's GetUI call; the two-argument constructor supplies
        /// Single.
        /// </summary>
        private ConfigMode _configMode;

        private LegacyStateDevice _deviceState;

        /// <summary>
        /// Panels receive the state once, in Load, so a later set does not reach panels already
        /// built.
        /// </summary>
        public LegacyStateDevice DeviceState
        {
            get { return _deviceState; }
            set { _deviceState = value; }
        }

        #endregion

        public LegacyDvmreEztDeviceConfigurationUi(LegacyStateDevice deviceState, Camera camera)
            : this(deviceState, camera, ConfigMode.Single)
        {
        }

        /// <summary>
        /// LocalizeControls runs after InitializeComponent because it indexes pages 0 to 5, which
        /// exist only once all six are added. Pages are removed later, in Load.
        /// </summary>
        public LegacyDvmreEztDeviceConfigurationUi(LegacyStateDevice deviceState,
            Camera camera, ConfigMode configMode)
        {
            InitializeComponent();
            LocalizeControls();

            _deviceState = deviceState;
            _camera = camera;
            _configMode = configMode;

        }

        private void LocalizeControls()
        {

            // The indexes follow the Add order in InitializeComponent, so reordering those calls
            // would mislabel the tabs.
            tabControlMain.TabPages[0].Text = CoordinatorText.GetText(TextId.CommonTabNameCameras);
            tabControlMain.TabPages[1].Text = CoordinatorText.GetText(TextId.CommonTabNameRecording);
            tabControlMain.TabPages[2].Text = CoordinatorText.GetText(TextId.CommonTabNameAlarms);
            tabControlMain.TabPages[3].Text = CoordinatorText.GetText(TextId.CommonTabNameNetwork);
            tabControlMain.TabPages[4].Text = CoordinatorText.GetText(TextId.CommonTabNameNotifications);
            tabControlMain.TabPages[5].Text = CoordinatorText.GetText(TextId.CommonTabNameSystem);
        }

        /// <summary>
        /// On the first invalid panel this selects its tab and returns false, so the user lands on
        /// the failing page and later panels go unchecked. In single-camera mode only cameras and
        /// recording are checked, because the other panels were never created.
        /// </summary>
        public bool IsDeviceValidData()
        {
            if (!cameras.IsValidData())
            {
                tabControlMain.SelectedTab = tabPageCameras;
                return false;
            }

            if (!recording.IsValidData())
            {
                tabControlMain.SelectedTab = tabPageRecording;
                return false;
            }

            if (_camera == null) // not single-camera mode
            {
                if (!alarms.IsValidData())
                {
                    tabControlMain.SelectedTab = tabPageAlarms;
                    return false;
                }

                if (!network.IsValidData())
                {
                    tabControlMain.SelectedTab = tabPageNetwork;
                    return false;
                }

                if (!notifications.IsValidData())
                {
                    tabControlMain.SelectedTab = tabPageNotifications;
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

        public bool Save()
        {
            bool result = true;

            // The && chain short-circuits. For example, if recording.Save returns false, alarms
            // through system are skipped and false is returned.
            result = result && cameras.Save();
            result = result && recording.Save();

            if (_camera == null) // not single-camera mode
            {
                result = result && alarms.Save();
                result = result && network.Save();
                result = result && notifications.Save();
                result = result && system.Save();
            }

            return result;
        }

        /// <summary>
        /// Selecting fires before the switch, so SelectedTab is still the page being left and
        /// e.TabPage is the page entered. Entering the recording page saves cameras and recording
        /// first, so the frame-rate controls are rebuilt from the saved values. Save results are ignored and e.Cancel is never set, so
        /// the switch always proceeds.
        /// </summary>
        private void tabControlMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPage == tabPageRecording)
            {
                cameras.Save();
                recording.Save();
                recording.UpdateRecordingFrameRateControls();
            }

            // The boolean is discarded. The call matters only for the tab selection done inside
            // IsDeviceValidData.
            this.IsDeviceValidData();
        }

        private void LegacyDvmreEztDeviceConfigurationUi_Load(object sender, EventArgs e)
        {
            // Each panel comes from a static GetUI and is cast to this device's subtype. If GetUI
            // returns another type, the cast throws InvalidCastException.
            cameras = (LegacyDvmreEztDeviceCameras)LegacyDvmreCtDeviceCameras.GetUI(_deviceState, _configMode);
            recording = (LegacyDvmreEztDeviceRecording)LegacyDvmreEztDeviceRecording.GetUI(_deviceState, _configMode);
            tabPageCameras.Controls.Add(cameras);
            tabPageRecording.Controls.Add(recording);

            if (_camera != null) // single-camera mode
            {
                // The camera number is set on both panels before the four whole-device pages are
                // removed, leaving only the cameras and recording tabs.
                cameras.SetSingleCameraMode(_camera.Number);
                recording.SetSingleCameraMode(_camera.Number);

                tabControlMain.TabPages.Remove(tabPageAlarms);
                tabControlMain.TabPages.Remove(tabPageNotifications);
                tabControlMain.TabPages.Remove(tabPageNetwork);
                tabControlMain.TabPages.Remove(tabPageSystem);
            }
            else
            {
                alarms = (LegacyDvmreEztDeviceAlarms)LegacyDvmreCtDeviceAlarms.GetUI(_deviceState, _configMode);
                network = (LegacyDvmreEztDeviceNetwork)LegacyDvmreCtDeviceNetwork.GetUI(_deviceState, _configMode);
                notifications = (LegacyDvmreEztDeviceNotifications)LegacyDvmreCtDeviceNotifications.GetUI(_deviceState, _configMode);
                system = (LegacyDvmreEztDeviceSystem)LegacyDvmreCtDeviceSystem.GetUI(_deviceState, _configMode);
                // The Add order here differs from the tab order but only fills each page; tab
                // order comes from InitializeComponent.
                tabPageNotifications.Controls.Add(notifications);
                tabPageAlarms.Controls.Add(alarms);
                tabPageNetwork.Controls.Add(network);
                tabPageSystem.Controls.Add(system);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This adds the pages in the order LocalizeControls expects and hooks the Selecting and
        /// Load handlers. Without the Load subscription no panel would ever be created.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageCameras = new System.Windows.Forms.TabPage();
            this.tabPageRecording = new System.Windows.Forms.TabPage();
            this.tabPageAlarms = new System.Windows.Forms.TabPage();
            this.tabPageNetwork = new System.Windows.Forms.TabPage();
            this.tabPageNotifications = new System.Windows.Forms.TabPage();
            this.tabPageSystem = new System.Windows.Forms.TabPage();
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
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(750, 670);
            this.tabControlMain.TabIndex = 2;
            this.tabControlMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControlMain_Selecting);
            // 
            // tabPageCameras
            // 
            this.tabPageCameras.Location = new System.Drawing.Point(4, 22);
            this.tabPageCameras.Name = "tabPageCameras";
            this.tabPageCameras.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCameras.Size = new System.Drawing.Size(742, 644);
            this.tabPageCameras.TabIndex = 4;
            this.tabPageCameras.Text = "Cameras";
            this.tabPageCameras.UseVisualStyleBackColor = true;
            // 
            // tabPageRecording
            // 
            this.tabPageRecording.Location = new System.Drawing.Point(4, 22);
            this.tabPageRecording.Name = "tabPageRecording";
            this.tabPageRecording.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRecording.Size = new System.Drawing.Size(732, 644);
            this.tabPageRecording.TabIndex = 1;
            this.tabPageRecording.Text = "Recording";
            this.tabPageRecording.UseVisualStyleBackColor = true;
            // 
            // tabPageAlarms
            // 
            this.tabPageAlarms.Location = new System.Drawing.Point(4, 22);
            this.tabPageAlarms.Name = "tabPageAlarms";
            this.tabPageAlarms.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAlarms.Size = new System.Drawing.Size(732, 644);
            this.tabPageAlarms.TabIndex = 2;
            this.tabPageAlarms.Text = "Alarms";
            this.tabPageAlarms.UseVisualStyleBackColor = true;
            // 
            // tabPageNetwork
            // 
            this.tabPageNetwork.Location = new System.Drawing.Point(4, 22);
            this.tabPageNetwork.Name = "tabPageNetwork";
            this.tabPageNetwork.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNetwork.Size = new System.Drawing.Size(732, 644);
            this.tabPageNetwork.TabIndex = 3;
            this.tabPageNetwork.Text = "Network";
            this.tabPageNetwork.UseVisualStyleBackColor = true;
            // 
            // tabPageNotifications
            // 
            this.tabPageNotifications.Location = new System.Drawing.Point(4, 22);
            this.tabPageNotifications.Name = "tabPageNotifications";
            this.tabPageNotifications.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNotifications.Size = new System.Drawing.Size(732, 644);
            this.tabPageNotifications.TabIndex = 5;
            this.tabPageNotifications.Text = "Notifications";
            this.tabPageNotifications.UseVisualStyleBackColor = true;
            // 
            // tabPageSystem
            // 
            this.tabPageSystem.Location = new System.Drawing.Point(4, 22);
            this.tabPageSystem.Name = "tabPageSystem";
            this.tabPageSystem.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSystem.Size = new System.Drawing.Size(732, 644);
            this.tabPageSystem.TabIndex = 6;
            this.tabPageSystem.Text = "System";
            this.tabPageSystem.UseVisualStyleBackColor = true;
            // 
            // LegacyDvmreEztDeviceConfigurationUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMain);
            this.Name = "LegacyDvmreEztDeviceConfigurationUi";
            this.Size = new System.Drawing.Size(750, 670);
            this.Load += new System.EventHandler(this.LegacyDvmreEztDeviceConfigurationUi_Load);
            this.tabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
