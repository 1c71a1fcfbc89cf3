/*
 * Hosts a six-tab settings editor for one device. The Load handler builds the section controls
 * from the shared device state and config mode and places each on its tab. Validation walks the
 * sections in tab order and switches to the first tab that fails. Save calls each section's Save
 * in the same order. When a camera is supplied, only the cameras and recording sections are built
 * and limited to that camera, the other four tabs are removed, and validation and saving skip
 * them. IsDeviceValidData and Save need Load to have run first, since the section fields stay null
 * until then.
 */
using FenvoBex.Hal.Vendors.GE;

namespace FenvoBex.Hal.Vendors.GE
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class SymDec4DeviceConfigurationUi : UserControl
    {
        // Private members.
        private Camera _camera;
        /// <summary>
        /// Section editors created in the Load handler through GetUI. Alarms, network,
        /// notifications and system stay null when a camera is given.
        /// </summary>
        private SymDec4DeviceCameras cameras;
        private SymDec4DeviceRecording recording;
        private SymDec4DeviceAlarms alarms;
        private SymDec4DeviceNetwork network;
        private SymDec4DeviceNotifications notifications;
        private SymDec4DeviceSystem system;
        /// <summary>
        /// Passed to every section's GetUI. The two-argument constructor uses ConfigMode.Single.
        /// </summary>
        private ConfigMode _configMode;

        // Members.
        private SymDec4StateDevice _deviceState;

        // Designer members.
        private System.ComponentModel.IContainer components;
        private TabControl tabControlMain;
        private TabPage tabPageAlarms;
        private TabPage tabPageNetwork;
        private TabPage tabPageCameras;
        private TabPage tabPageRecording;
        private TabPage tabPageNotifications;
        private TabPage tabPageSystem;

        public SymDec4StateDevice DeviceState
        {
            get { return _deviceState; }
            set { _deviceState = value; }
        }

        public SymDec4DeviceConfigurationUi(SymDec4StateDevice deviceState, Camera camera)
            :
            this(deviceState, camera, ConfigMode.Single)
        {
        }

        /// <summary>
        /// Only stores the arguments. The section editors are not built until the Load event, so
        /// the device state can still be replaced through DeviceState before then.
        /// </summary>
        public SymDec4DeviceConfigurationUi(SymDec4StateDevice deviceState, Camera camera, ConfigMode configMode)
        {
            this.InitializeComponent();
            this.LocalizeControls();

            // DeviceState.
            _deviceState = deviceState;
            _camera = camera;
            _configMode = configMode;
        }

        /// <summary>
        /// Sets captions by index, relying on the designer's order Cameras, Recording, Alarms,
        /// Network, Notifications, System. It runs from the constructor, before Load can remove any
        /// tab, so indices 0 to 5 all exist.
        /// </summary>
        private void LocalizeControls()
        {
            this.tabControlMain.TabPages[0].Text = CoordinatorText.GetText(TextId.CommonTabNameCameras);
            this.tabControlMain.TabPages[1].Text = CoordinatorText.GetText(TextId.CommonTabNameRecording);
            this.tabControlMain.TabPages[2].Text = CoordinatorText.GetText(TextId.CommonTabNameAlarms);
            this.tabControlMain.TabPages[3].Text = CoordinatorText.GetText(TextId.CommonTabNameNetwork);
            this.tabControlMain.TabPages[4].Text = CoordinatorText.GetText(TextId.CommonTabNameNotifications);
            this.tabControlMain.TabPages[5].Text = CoordinatorText.GetText(TextId.CommonTabNameSystem);
        }


        /// <summary>
        /// Returns false at the first invalid section after selecting its tab. With a camera set,
        /// it returns true once cameras and recording pass, because the other sections were never
        /// built.
        /// </summary>
        public bool IsDeviceValidData()
        {
            if (!cameras.IsValidData())
            {
                this.tabControlMain.SelectedTab = this.tabPageCameras;
                return false;
            }

            if (!recording.IsValidData())
            {
                this.tabControlMain.SelectedTab = this.tabPageRecording;
                return false;
            }

            if (_camera != null) return true;

            if (!alarms.IsValidData())
            {
                this.tabControlMain.SelectedTab = this.tabPageAlarms;
                return false;
            }

            if (!network.IsValidData())
            {
                this.tabControlMain.SelectedTab = this.tabPageNetwork;
                return false;
            }

            if (!notifications.IsValidData())
            {
                this.tabControlMain.SelectedTab = this.tabPageNotifications;
                return false;
            }

            if (!system.IsValidData())
            {
                this.tabControlMain.SelectedTab = this.tabPageSystem;
                return false;
            }

            return true;
        }

        /// <summary>
        /// The &amp;&amp; chain stops at the first section whose Save returns false. For example,
        /// if recording fails, the alarms through system saves are not called and false is
        /// returned.
        /// </summary>
        public bool Save()
        {
            bool retVal = true;
            retVal = retVal && cameras.Save();
            retVal = retVal && recording.Save();

            if (_camera == null)
            {
                retVal = retVal && alarms.Save();
                retVal = retVal && network.Save();
                retVal = retVal && notifications.Save();
                retVal = retVal && system.Save();
            }

            return retVal;
        }

        /// <summary>
        /// Runs validation on each tab change only to jump to a failing tab. The result is ignored
        /// and e.Cancel is never set, so the change itself is not blocked.
        /// </summary>
        private void tabControlMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            this.IsDeviceValidData();
        }

        private void SymDec4DeviceConfigurationUi_Load(object sender, EventArgs e)
        {
            // GetUI's result is cast to the concrete section type, so the cast throws if another
            // type comes back.
            cameras = (SymDec4DeviceCameras)SymDec4DeviceCameras.GetUI(_deviceState, _configMode);
            recording = (SymDec4DeviceRecording)SymDec4DeviceRecording.GetUI(_deviceState, _configMode);

            this.tabPageCameras.Controls.Add(cameras);
            this.tabPageRecording.Controls.Add(recording);

            // Single camera mode uses only part of this ui.
            if (_camera != null)
            {
                // Both sections are restricted to the supplied camera's number.
                this.cameras.SetSingleCameraMode(_camera.Number);
                this.recording.SetSingleCameraMode(_camera.Number);

                // Remove hal.Config pages.
                this.tabControlMain.TabPages.Remove(tabPageAlarms);
                this.tabControlMain.TabPages.Remove(tabPageNotifications);
                this.tabControlMain.TabPages.Remove(tabPageNetwork);
                this.tabControlMain.TabPages.Remove(tabPageSystem);
                // Returning here skips building the other four sections and leaves their fields
                // null; IsDeviceValidData and Save guard on _camera so they never reach them.
                return;
            }

            alarms = (SymDec4DeviceAlarms)SymDec4DeviceAlarms.GetUI(_deviceState, _configMode);
            network = (SymDec4DeviceNetwork)SymDec4DeviceNetwork.GetUI(_deviceState, _configMode);
            notifications = (SymDec4DeviceNotifications)SymDec4DeviceNotifications.GetUI(_deviceState, _configMode);
            system = (SymDec4DeviceSystem)SymDec4DeviceSystem.GetUI(_deviceState, _configMode);

            this.tabPageNotifications.Controls.Add(notifications);
            this.tabPageAlarms.Controls.Add(alarms);
            this.tabPageNetwork.Controls.Add(network);
            this.tabPageSystem.Controls.Add(system);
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
        /// Adds the six pages in the order LocalizeControls indexes, docks the tab control to fill
        /// the control, and wires the Selecting and Load handlers.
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
            this.tabControlMain.Size = new Size(697, 624);
            this.tabControlMain.TabIndex = 2;
            this.tabControlMain.Selecting += new TabControlCancelEventHandler(this.tabControlMain_Selecting);
            //
            // tabPageCameras
            //
            this.tabPageCameras.Location = new Point(4, 22);
            this.tabPageCameras.Name = "tabPageCameras";
            this.tabPageCameras.Padding = new Padding(3);
            this.tabPageCameras.Size = new Size(689, 598);
            this.tabPageCameras.TabIndex = 4;
            this.tabPageCameras.Text = "Cameras";
            this.tabPageCameras.UseVisualStyleBackColor = true;
            //
            // tabPageRecording
            //
            this.tabPageRecording.Location = new Point(4, 22);
            this.tabPageRecording.Name = "tabPageRecording";
            this.tabPageRecording.Padding = new Padding(3);
            this.tabPageRecording.Size = new Size(689, 598);
            this.tabPageRecording.TabIndex = 1;
            this.tabPageRecording.Text = "Recording";
            this.tabPageRecording.UseVisualStyleBackColor = true;
            //
            // tabPageAlarms
            //
            this.tabPageAlarms.Location = new Point(4, 22);
            this.tabPageAlarms.Name = "tabPageAlarms";
            this.tabPageAlarms.Padding = new Padding(3);
            this.tabPageAlarms.Size = new Size(689, 598);
            this.tabPageAlarms.TabIndex = 2;
            this.tabPageAlarms.Text = "Alarms";
            this.tabPageAlarms.UseVisualStyleBackColor = true;
            //
            // tabPageNetwork
            //
            this.tabPageNetwork.Location = new Point(4, 22);
            this.tabPageNetwork.Name = "tabPageNetwork";
            this.tabPageNetwork.Padding = new Padding(3);
            this.tabPageNetwork.Size = new Size(689, 598);
            this.tabPageNetwork.TabIndex = 3;
            this.tabPageNetwork.Text = "Network";
            this.tabPageNetwork.UseVisualStyleBackColor = true;
            //
            // tabPageNotifications
            //
            this.tabPageNotifications.Location = new Point(4, 22);
            this.tabPageNotifications.Name = "tabPageNotifications";
            this.tabPageNotifications.Padding = new Padding(3);
            this.tabPageNotifications.Size = new Size(689, 598);
            this.tabPageNotifications.TabIndex = 5;
            this.tabPageNotifications.Text = "Notifications";
            this.tabPageNotifications.UseVisualStyleBackColor = true;
            //
            // tabPageSystem
            //
            this.tabPageSystem.Location = new Point(4, 22);
            this.tabPageSystem.Name = "tabPageSystem";
            this.tabPageSystem.Padding = new Padding(3);
            this.tabPageSystem.Size = new Size(689, 598);
            this.tabPageSystem.TabIndex = 6;
            this.tabPageSystem.Text = "System";
            this.tabPageSystem.UseVisualStyleBackColor = true;
            //
            // SymDec4DeviceConfigurationUi
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMain);
            this.Name = "SymDec4DeviceConfigurationUi";
            this.Size = new Size(697, 624);
            this.Load += new EventHandler(this.SymDec4DeviceConfigurationUi_Load);
            this.tabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
