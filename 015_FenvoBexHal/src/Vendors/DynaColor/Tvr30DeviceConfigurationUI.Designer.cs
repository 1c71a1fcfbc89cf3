using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.DynaColor
{
    partial class Tvr30DeviceConfigurationUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageCameras = new System.Windows.Forms.TabPage();
            this.cameraConfigControl = new Tvr30DeviceCameras();
            this.tabPageRecording = new System.Windows.Forms.TabPage();
            this.recordingConfigControl = new Tvr30DeviceRecording();
            this.tabPageAlarms = new System.Windows.Forms.TabPage();
            this.alarmsConfigControl = new Tvr30DeviceAlarms();
            this.tabPageNetwork = new System.Windows.Forms.TabPage();
            this.networkConfigControl = new Tvr30DeviceNetwork();
            this.tabPageNotifications = new System.Windows.Forms.TabPage();
            this.notificationConfigControl = new Tvr30DeviceNotifications();
            this.tabPageSystem = new System.Windows.Forms.TabPage();
            this.systemConfigControl = new Tvr30DeviceSystem();
            this.tabControlMain.SuspendLayout();
            this.tabPageCameras.SuspendLayout();
            this.tabPageRecording.SuspendLayout();
            this.tabPageAlarms.SuspendLayout();
            this.tabPageNetwork.SuspendLayout();
            this.tabPageNotifications.SuspendLayout();
            this.tabPageSystem.SuspendLayout();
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
            this.tabControlMain.Size = new System.Drawing.Size(751, 610);
            this.tabControlMain.TabIndex = 0;
            // 
            // tabPageCameras
            // 
            this.tabPageCameras.Controls.Add(this.cameraConfigControl);
            this.tabPageCameras.Location = new System.Drawing.Point(4, 22);
            this.tabPageCameras.Name = "tabPageCameras";
            this.tabPageCameras.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCameras.Size = new System.Drawing.Size(743, 584);
            this.tabPageCameras.TabIndex = 0;
            this.tabPageCameras.Text = "Cameras";
            this.tabPageCameras.UseVisualStyleBackColor = true;
            // 
            // cameraConfigControl
            // 
            this.cameraConfigControl.AudioEnabledList = new List<bool>();
            this.cameraConfigControl.BackColor = System.Drawing.Color.Transparent;
            this.cameraConfigControl.CameraVisibleList = new List<bool>();
            this.cameraConfigControl.ConfigMode = Tvr30StateDeviceEnums.ConfigMode.Normal;
            this.cameraConfigControl.Configuration = null;
            this.cameraConfigControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cameraConfigControl.HasAudioEnabledListChanged = false;
            this.cameraConfigControl.Location = new System.Drawing.Point(3, 3);
            this.cameraConfigControl.Name = "cameraConfigControl";
            this.cameraConfigControl.PTZEnabledList = new List<bool>();
            this.cameraConfigControl.Size = new System.Drawing.Size(737, 578);
            this.cameraConfigControl.TabIndex = 0;
            this.cameraConfigControl.Tag = "Cameras";
            // 
            // tabPageRecording
            // 
            this.tabPageRecording.Controls.Add(this.recordingConfigControl);
            this.tabPageRecording.Location = new System.Drawing.Point(4, 22);
            this.tabPageRecording.Name = "tabPageRecording";
            this.tabPageRecording.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRecording.Size = new System.Drawing.Size(743, 584);
            this.tabPageRecording.TabIndex = 1;
            this.tabPageRecording.Text = "Recording";
            this.tabPageRecording.UseVisualStyleBackColor = true;
            // 
            // recordingConfigControl
            // 
            this.recordingConfigControl.BackColor = System.Drawing.Color.Transparent;
            this.recordingConfigControl.Configuration = null;
            this.recordingConfigControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recordingConfigControl.Location = new System.Drawing.Point(3, 3);
            this.recordingConfigControl.Name = "recordingConfigControl";
            this.recordingConfigControl.Size = new System.Drawing.Size(737, 578);
            this.recordingConfigControl.TabIndex = 0;
            this.recordingConfigControl.Tag = "Recording";
            // 
            // tabPageAlarms
            // 
            this.tabPageAlarms.Controls.Add(this.alarmsConfigControl);
            this.tabPageAlarms.Location = new System.Drawing.Point(4, 22);
            this.tabPageAlarms.Name = "tabPageAlarms";
            this.tabPageAlarms.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAlarms.Size = new System.Drawing.Size(743, 584);
            this.tabPageAlarms.TabIndex = 2;
            this.tabPageAlarms.Text = "Alarms";
            this.tabPageAlarms.UseVisualStyleBackColor = true;
            // 
            // alarmsConfigControl
            // 
            this.alarmsConfigControl.BackColor = System.Drawing.Color.Transparent;
            this.alarmsConfigControl.Configuration = null;
            this.alarmsConfigControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alarmsConfigControl.Location = new System.Drawing.Point(3, 3);
            this.alarmsConfigControl.Name = "alarmsConfigControl";
            this.alarmsConfigControl.Size = new System.Drawing.Size(737, 578);
            this.alarmsConfigControl.TabIndex = 0;
            this.alarmsConfigControl.Tag = "Alarms";
            // 
            // tabPageNetwork
            // 
            this.tabPageNetwork.Controls.Add(this.networkConfigControl);
            this.tabPageNetwork.Location = new System.Drawing.Point(4, 22);
            this.tabPageNetwork.Name = "tabPageNetwork";
            this.tabPageNetwork.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNetwork.Size = new System.Drawing.Size(743, 584);
            this.tabPageNetwork.TabIndex = 3;
            this.tabPageNetwork.Text = "Network";
            this.tabPageNetwork.UseVisualStyleBackColor = true;
            // 
            // networkConfigControl
            // 
            this.networkConfigControl.BackColor = System.Drawing.Color.Transparent;
            this.networkConfigControl.Configuration = null;
            this.networkConfigControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.networkConfigControl.Location = new System.Drawing.Point(3, 3);
            this.networkConfigControl.Name = "networkConfigControl";
            this.networkConfigControl.Size = new System.Drawing.Size(737, 578);
            this.networkConfigControl.TabIndex = 0;
            this.networkConfigControl.Tag = "Network";
            // 
            // tabPageNotifications
            // 
            this.tabPageNotifications.Controls.Add(this.notificationConfigControl);
            this.tabPageNotifications.Location = new System.Drawing.Point(4, 22);
            this.tabPageNotifications.Name = "tabPageNotifications";
            this.tabPageNotifications.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNotifications.Size = new System.Drawing.Size(743, 584);
            this.tabPageNotifications.TabIndex = 5;
            this.tabPageNotifications.Text = "Notifications";
            this.tabPageNotifications.UseVisualStyleBackColor = true;
            // 
            // notificationConfigControl
            // 
            this.notificationConfigControl.BackColor = System.Drawing.Color.Transparent;
            this.notificationConfigControl.Configuration = null;
            this.notificationConfigControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notificationConfigControl.Location = new System.Drawing.Point(3, 3);
            this.notificationConfigControl.Name = "notificationConfigControl";
            this.notificationConfigControl.Size = new System.Drawing.Size(737, 578);
            this.notificationConfigControl.TabIndex = 0;
            // 
            // tabPageSystem
            // 
            this.tabPageSystem.Controls.Add(this.systemConfigControl);
            this.tabPageSystem.Location = new System.Drawing.Point(4, 22);
            this.tabPageSystem.Name = "tabPageSystem";
            this.tabPageSystem.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSystem.Size = new System.Drawing.Size(743, 584);
            this.tabPageSystem.TabIndex = 4;
            this.tabPageSystem.Text = "System";
            this.tabPageSystem.UseVisualStyleBackColor = true;
            // 
            // systemConfigControl
            // 
            this.systemConfigControl.BackColor = System.Drawing.Color.Transparent;
            this.systemConfigControl.Configuration = null;
            this.systemConfigControl.DeviceTime = new System.DateTime(2010, 9, 14, 18, 23, 10, 322);
            this.systemConfigControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemConfigControl.Location = new System.Drawing.Point(3, 3);
            this.systemConfigControl.Name = "systemConfigControl";
            this.systemConfigControl.Size = new System.Drawing.Size(737, 578);
            this.systemConfigControl.TabIndex = 0;
            this.systemConfigControl.Tag = "System";
            // 
            // Tvr30DeviceConfigurationUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMain);
            this.Name = "Tvr30DeviceConfigurationUI";
            this.Size = new System.Drawing.Size(751, 610);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageCameras.ResumeLayout(false);
            this.tabPageRecording.ResumeLayout(false);
            this.tabPageAlarms.ResumeLayout(false);
            this.tabPageNetwork.ResumeLayout(false);
            this.tabPageNotifications.ResumeLayout(false);
            this.tabPageSystem.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageCameras;
        private System.Windows.Forms.TabPage tabPageRecording;
        private System.Windows.Forms.TabPage tabPageAlarms;
        private System.Windows.Forms.TabPage tabPageNetwork;
        private System.Windows.Forms.TabPage tabPageSystem;
        private Tvr30DeviceCameras cameraConfigControl;
        private Tvr30DeviceRecording recordingConfigControl;
        private Tvr30DeviceAlarms alarmsConfigControl;
        private Tvr30DeviceNetwork networkConfigControl;
        private Tvr30DeviceSystem systemConfigControl;
        private System.Windows.Forms.TabPage tabPageNotifications;
        private Tvr30DeviceNotifications notificationConfigControl;
    }
}
