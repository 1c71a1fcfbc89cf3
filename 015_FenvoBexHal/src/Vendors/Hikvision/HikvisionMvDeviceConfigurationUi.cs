/*
 * Hosts six configuration panels (cameras, events, notifications, alarms, network, system) as
 * tabs, and handles validation and saving for all of them together. The two-argument constructor
 * gives every panel the same current and initial device-state objects, so all tabs edit one shared
 * state. IsDeviceValidData checks each panel in turn. Save then tells each panel to write its
 * values back. The caller decides when to call these two methods.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionMvDeviceConfigurationUi : UserControl
    {
        private Mv7000DeviceConfigurationCameraUi _mv7000DeviceConfigurationCameraUi;
        private Mv7000DeviceConfigurationEventUi _mv7000DeviceConfigurationEventUi;
        private Mv7000DeviceConfigurationNotificationUi _mv7000DeviceConfigurationNotificationUi;
        private Mv7000DeviceConfigurationNetworkUi _mv7000DeviceConfigurationNetworkUi;
        private Mv7000DeviceConfigurationSystemUi _mv7000DeviceConfigurationSystemUi;
        private Mv7000DeviceConfigurationAlarmUi _mv7000DeviceConfigurationAlarmUi;
        /// <summary>
        /// These are the same objects handed to each panel at construction, so assigning a new
        /// object to either field later does not change what the panels edit.
        /// </summary>
        public HikvisionMvStateDevice DeviceState;
        public HikvisionMvStateDevice InitialDeviceState;

        private IContainer components;
        protected TabPage tabPageSystem;
        protected TabPage tabPageNetwork;
        protected TabPage tabPageCameras;
        protected TabControl tabControlMain;
        private TabPage tabPageAlarms;
        private TabPage tabPageEvents;
        private TabPage tabPageNotifications;

        /// <summary>
        /// Only builds the empty tabs, so every panel field stays null. Only the two-argument
        /// constructor prepares the control for IsDeviceValidData and Save.
        /// </summary>
        public HikvisionMvDeviceConfigurationUi()
        {
            InitializeComponent();
        }

        public HikvisionMvDeviceConfigurationUi(HikvisionMvStateDevice deviceState, HikvisionMvStateDevice initialDeviceState)
        {
            DeviceState = deviceState;
            InitialDeviceState = initialDeviceState;

            InitializeComponent();
            _mv7000DeviceConfigurationCameraUi = new Mv7000DeviceConfigurationCameraUi(deviceState, initialDeviceState);
            tabPageCameras.Controls.Add(_mv7000DeviceConfigurationCameraUi);

            _mv7000DeviceConfigurationEventUi = new Mv7000DeviceConfigurationEventUi(deviceState, initialDeviceState);
            tabPageEvents.Controls.Add(_mv7000DeviceConfigurationEventUi);

            _mv7000DeviceConfigurationNotificationUi = new Mv7000DeviceConfigurationNotificationUi(deviceState, initialDeviceState);
            tabPageNotifications.Controls.Add(_mv7000DeviceConfigurationNotificationUi);

            _mv7000DeviceConfigurationAlarmUi = new Mv7000DeviceConfigurationAlarmUi(deviceState, initialDeviceState);
            tabPageAlarms.Controls.Add(_mv7000DeviceConfigurationAlarmUi);

            _mv7000DeviceConfigurationNetworkUi = new Mv7000DeviceConfigurationNetworkUi(deviceState, initialDeviceState);
            tabPageNetwork.Controls.Add(_mv7000DeviceConfigurationNetworkUi);

            // The system panel is given the alarm and notification panel instances, so those two
            // must already exist when it is created, which is why it comes last.
            _mv7000DeviceConfigurationSystemUi = new Mv7000DeviceConfigurationSystemUi(deviceState, initialDeviceState,_mv7000DeviceConfigurationAlarmUi,_mv7000DeviceConfigurationNotificationUi);
            tabPageSystem.Controls.Add(_mv7000DeviceConfigurationSystemUi);
            

        }


        /// <summary>
        /// Stops at the first panel that fails. For example, if the notification panel fails, the
        /// alarm, network and system panels are not checked on that call.
        /// </summary>
        public bool IsDeviceValidData()
        {
            if (!_mv7000DeviceConfigurationCameraUi.IsValidData())
            {
                return false;
            }
            if (!_mv7000DeviceConfigurationEventUi.IsValidData())
            {
                return false;
            }
            if (!_mv7000DeviceConfigurationNotificationUi.IsValidData())
            {
                return false;
            }
            if (!_mv7000DeviceConfigurationAlarmUi.IsValidData())
            {
                return false;
            }
            if (!_mv7000DeviceConfigurationNetworkUi.IsValidData()) 
            {
                return false;
            }
            if (!_mv7000DeviceConfigurationSystemUi.IsValidData())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves in the same order as validation but does not check validity itself, so it writes
        /// whatever each panel holds.
        /// </summary>
        public void Save()
        {

            _mv7000DeviceConfigurationCameraUi.SaveData();
            _mv7000DeviceConfigurationEventUi.SaveData();
            _mv7000DeviceConfigurationNotificationUi.SaveData();
            _mv7000DeviceConfigurationAlarmUi.SaveData();
            _mv7000DeviceConfigurationNetworkUi.SaveData();
            _mv7000DeviceConfigurationSystemUi.SaveData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tabs appear in the order they are added to tabControlMain (Cameras, Events,
        /// Notifications, Alarms, Network, System), not in TabIndex order.
        /// </summary>
        private void InitializeComponent()
        {
            tabPageSystem = new TabPage();
            tabPageNetwork = new TabPage();
            tabPageCameras = new TabPage();
            tabControlMain = new TabControl();
            tabPageEvents = new TabPage();
            tabPageNotifications = new TabPage();
            tabPageAlarms = new TabPage();
            tabControlMain.SuspendLayout();
            SuspendLayout();
            // 
            // tabPageSystem
            // 
            tabPageSystem.Location = new Point(4, 22);
            tabPageSystem.Name = "tabPageSystem";
            tabPageSystem.Padding = new Padding(3);
            tabPageSystem.Size = new Size(772, 624);
            tabPageSystem.TabIndex = 6;
            tabPageSystem.Text = "System";
            tabPageSystem.UseVisualStyleBackColor = true;
            // 
            // tabPageNetwork
            // 
            tabPageNetwork.Location = new Point(4, 22);
            tabPageNetwork.Name = "tabPageNetwork";
            tabPageNetwork.Padding = new Padding(3);
            tabPageNetwork.Size = new Size(772, 624);
            tabPageNetwork.TabIndex = 3;
            tabPageNetwork.Text = "Network";
            tabPageNetwork.UseVisualStyleBackColor = true;
            // 
            // tabPageCameras
            // 
            tabPageCameras.Location = new Point(4, 22);
            tabPageCameras.Name = "tabPageCameras";
            tabPageCameras.Padding = new Padding(3);
            tabPageCameras.Size = new Size(792, 644);
            tabPageCameras.TabIndex = 4;
            tabPageCameras.Text = "Cameras";
            tabPageCameras.UseVisualStyleBackColor = true;
            // 
            // tabControlMain
            // 
            tabControlMain.Controls.Add(tabPageCameras);
            tabControlMain.Controls.Add(tabPageEvents);
            tabControlMain.Controls.Add(tabPageNotifications);
            tabControlMain.Controls.Add(tabPageAlarms);
            tabControlMain.Controls.Add(tabPageNetwork);
            tabControlMain.Controls.Add(tabPageSystem);
            tabControlMain.Dock = DockStyle.Fill;
            tabControlMain.Location = new Point(0, 0);
            tabControlMain.Name = "tabControlMain";
            tabControlMain.SelectedIndex = 0;
            tabControlMain.Size = new Size(800, 670);
            tabControlMain.TabIndex = 1;
            // 
            // tabPageEvents
            // 
            tabPageEvents.Location = new Point(4, 22);
            tabPageEvents.Name = "tabPageEvents";
            tabPageEvents.Padding = new Padding(3);
            tabPageEvents.Size = new Size(772, 624);
            tabPageEvents.TabIndex = 8;
            tabPageEvents.Text = "Events";
            tabPageEvents.UseVisualStyleBackColor = true;
            // 
            // tabPageNotifications
            // 
            tabPageNotifications.Location = new Point(4, 22);
            tabPageNotifications.Name = "tabPageNotifications";
            tabPageNotifications.Padding = new Padding(3);
            tabPageNotifications.Size = new Size(772, 624);
            tabPageNotifications.TabIndex = 9;
            tabPageNotifications.Text = "Notifications";
            tabPageNotifications.UseVisualStyleBackColor = true;
            // 
            // tabPageAlarms
            // 
            tabPageAlarms.Location = new Point(4, 22);
            tabPageAlarms.Name = "tabPageAlarms";
            tabPageAlarms.Size = new Size(772, 624);
            tabPageAlarms.TabIndex = 7;
            tabPageAlarms.Text = "Alarms";
            tabPageAlarms.UseVisualStyleBackColor = true;
            // 
            // HikvisionMvDeviceConfigurationUi
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tabControlMain);
            Name = "HikvisionMvDeviceConfigurationUi";
            Size = new Size(800, 670);
            tabControlMain.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
