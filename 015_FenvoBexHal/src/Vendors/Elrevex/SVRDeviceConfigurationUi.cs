/*
 * Builds a tabbed device configuration control with five panels (camera video, recording,
 * notifications, system, schedules), all built from one shared driver. The constructor loads the
 * first camera it finds into the video and recording panels. It then wires their events so that
 * resolution, audio and video-standard changes in one panel are copied into the other, and
 * schedule edits reach the recording and notifications panels. Save writes every panel, while
 * IsDeviceValidData checks three panels and brings the first failing one's tab to the front.
 */
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public class SvrDeviceConfigurationUi : UserControl
    {
        private System.ComponentModel.IContainer components;
        private TabPage tabPageDeviceconfigurationSystem;
        private TabPage tabPageDeviceconfigurationNotifications;
        private TabPage tabPageDeviceconfigurationRecording;
        private TabPage tabPageDeviceconfigurationCameras;
        private TabControl tabControlMainDeviceConfiguration;
        private TabPage tabPageDeviceconfigurationSchedules;

        private SvrDriver _driver;
        private SvrCameraVideoUi _cameraVideoUi;
        private SvrCameraRecordingUi _cameraRecordingUi;
        private SvrDeviceNotificationsUi _deviceNotificationsUi;
        private SvrDeviceSystemUi _deviceSystemUi;
        private SvrDeviceSchedules _deviceSchedulesUi;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order comes from the Controls.Add sequence (Cameras, Recording, Notifications,
        /// System, Schedules), not from TabIndex. LocalizeControls later overwrites the hard-coded
        /// tab texts set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPageDeviceconfigurationSystem = new TabPage();
            this.tabPageDeviceconfigurationNotifications = new TabPage();
            this.tabPageDeviceconfigurationRecording = new TabPage();
            this.tabPageDeviceconfigurationCameras = new TabPage();
            this.tabControlMainDeviceConfiguration = new TabControl();
            this.tabPageDeviceconfigurationSchedules = new TabPage();
            this.tabControlMainDeviceConfiguration.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageDeviceconfigurationSystem
            // 
            this.tabPageDeviceconfigurationSystem.Location = new System.Drawing.Point(4, 22);
            this.tabPageDeviceconfigurationSystem.Name = "tabPageDeviceconfigurationSystem";
            this.tabPageDeviceconfigurationSystem.Padding = new Padding(3);
            this.tabPageDeviceconfigurationSystem.Size = new System.Drawing.Size(779, 605);
            this.tabPageDeviceconfigurationSystem.TabIndex = 3;
            this.tabPageDeviceconfigurationSystem.Text = "System";
            this.tabPageDeviceconfigurationSystem.UseVisualStyleBackColor = true;
            // 
            // tabPageDeviceconfigurationNotifications
            // 
            this.tabPageDeviceconfigurationNotifications.Location = new System.Drawing.Point(4, 22);
            this.tabPageDeviceconfigurationNotifications.Name = "tabPageDeviceconfigurationNotifications";
            this.tabPageDeviceconfigurationNotifications.Padding = new Padding(3);
            this.tabPageDeviceconfigurationNotifications.Size = new System.Drawing.Size(779, 605);
            this.tabPageDeviceconfigurationNotifications.TabIndex = 4;
            this.tabPageDeviceconfigurationNotifications.Text = "Notifications";
            this.tabPageDeviceconfigurationNotifications.UseVisualStyleBackColor = true;
            // 
            // tabPageDeviceconfigurationRecording
            // 
            this.tabPageDeviceconfigurationRecording.Location = new System.Drawing.Point(4, 22);
            this.tabPageDeviceconfigurationRecording.Name = "tabPageDeviceconfigurationRecording";
            this.tabPageDeviceconfigurationRecording.Padding = new Padding(3);
            this.tabPageDeviceconfigurationRecording.Size = new System.Drawing.Size(779, 605);
            this.tabPageDeviceconfigurationRecording.TabIndex = 1;
            this.tabPageDeviceconfigurationRecording.Text = "Recording";
            this.tabPageDeviceconfigurationRecording.UseVisualStyleBackColor = true;
            // 
            // tabPageDeviceconfigurationCameras
            // 
            this.tabPageDeviceconfigurationCameras.Location = new System.Drawing.Point(4, 22);
            this.tabPageDeviceconfigurationCameras.Name = "tabPageDeviceconfigurationCameras";
            this.tabPageDeviceconfigurationCameras.Padding = new Padding(3);
            this.tabPageDeviceconfigurationCameras.Size = new System.Drawing.Size(779, 605);
            this.tabPageDeviceconfigurationCameras.TabIndex = 0;
            this.tabPageDeviceconfigurationCameras.Text = "Cameras";
            this.tabPageDeviceconfigurationCameras.UseVisualStyleBackColor = true;
            // 
            // tabControlMainDeviceConfiguration
            // 
            this.tabControlMainDeviceConfiguration.Controls.Add(this.tabPageDeviceconfigurationCameras);
            this.tabControlMainDeviceConfiguration.Controls.Add(this.tabPageDeviceconfigurationRecording);
            this.tabControlMainDeviceConfiguration.Controls.Add(this.tabPageDeviceconfigurationNotifications);
            this.tabControlMainDeviceConfiguration.Controls.Add(this.tabPageDeviceconfigurationSystem);
            this.tabControlMainDeviceConfiguration.Controls.Add(this.tabPageDeviceconfigurationSchedules);
            this.tabControlMainDeviceConfiguration.Location = new System.Drawing.Point(3, 3);
            this.tabControlMainDeviceConfiguration.Name = "tabControlMainDeviceConfiguration";
            this.tabControlMainDeviceConfiguration.SelectedIndex = 0;
            this.tabControlMainDeviceConfiguration.Size = new System.Drawing.Size(787, 631);
            this.tabControlMainDeviceConfiguration.TabIndex = 2;
            // 
            // tabPageDeviceconfigurationSchedules
            // 
            this.tabPageDeviceconfigurationSchedules.Location = new System.Drawing.Point(4, 22);
            this.tabPageDeviceconfigurationSchedules.Name = "tabPageDeviceconfigurationSchedules";
            this.tabPageDeviceconfigurationSchedules.Padding = new Padding(3);
            this.tabPageDeviceconfigurationSchedules.Size = new System.Drawing.Size(779, 605);
            this.tabPageDeviceconfigurationSchedules.TabIndex = 5;
            this.tabPageDeviceconfigurationSchedules.Text = "Schedules";
            this.tabPageDeviceconfigurationSchedules.UseVisualStyleBackColor = true;
            // 
            // SvrDeviceConfigurationUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMainDeviceConfiguration);
            this.Name = "SvrDeviceConfigurationUi";
            this.Size = new System.Drawing.Size(793, 637);
            this.tabControlMainDeviceConfiguration.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public SvrDeviceConfigurationUi(SvrDriver driver)
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the tab pages it renames are created there.
            LocalizeControls();

            _driver = driver;
            // Stays null when the device has no cameras and no encoder has one, and that null is
            // still passed to both LoadData calls.
            CameraData cameraData = null;

            // Cameras attached directly to the device take priority; encoders are searched only
            // when there are none.
            if (driver.Device.Cameras.Count > 0)
            {
                cameraData = driver.GetCameraData(driver.Device.Cameras[0]);
            }
            else if (driver.Device.Encoders.Count > 0)
            {
                // Takes the first camera of the first encoder that has any; for example, encoders
                // with 0, 2 and 1 cameras yield the second encoder's first camera.
                foreach (Encoder encoder in driver.Device.Encoders)
                {
                    if (encoder.Cameras.Count > 0)
                    {
                        cameraData = driver.GetCameraData(encoder.Cameras[0]);

                        break;
                    }
                }
            }

            _cameraVideoUi = new SvrCameraVideoUi(driver);
            _cameraRecordingUi = new SvrCameraRecordingUi(driver);
            _deviceNotificationsUi = new SvrDeviceNotificationsUi(driver);
            _deviceSystemUi = new SvrDeviceSystemUi(driver);
            _deviceSchedulesUi = new SvrDeviceSchedules(driver);

            _cameraVideoUi.LoadData(cameraData);
            _cameraRecordingUi.LoadData(cameraData);

            _cameraVideoUi.CameraDropDownEnabled = true;

            // These initial copies happen before the handlers below are subscribed, so they do not
            // run this control's handlers.
            _cameraVideoUi.Resolution = _cameraRecordingUi.Resolution;
            _cameraVideoUi.VideoStandardChanged += CameraVideoUi_VideoStandardChanged;
            _cameraVideoUi.AudioCaptureChanged += CameraVideoUi_AudioCaptureChanged;
            _cameraVideoUi.CameraChanged += _cameraVideoUi_CameraChanged;

            _cameraRecordingUi.IsVideoStandardNtsc = _cameraVideoUi.IsVideoStandardNtsc;
            _cameraRecordingUi.ResolutionChanged += CameraRecordingUi_ResolutionChanged;
            _cameraRecordingUi.AudioRecordingChanged += CameraRecordingUi_AudioRecordingChanged;

            _deviceSchedulesUi.SchedulesChanged += DeviceSchedulesUi_SchedulesChanged;

            tabPageDeviceconfigurationCameras.Controls.Add(_cameraVideoUi);
            tabPageDeviceconfigurationRecording.Controls.Add(_cameraRecordingUi);
            tabPageDeviceconfigurationNotifications.Controls.Add(_deviceNotificationsUi);
            tabPageDeviceconfigurationSystem.Controls.Add(_deviceSystemUi);
            tabPageDeviceconfigurationSchedules.Controls.Add(_deviceSchedulesUi);
        }

        /// <summary>
        /// Saves the recording panel's edits for the previous camera before loading the newly
        /// selected one, so switching cameras does not drop them.
        /// </summary>
        private void _cameraVideoUi_CameraChanged(CameraData cameraData)
        {
            _cameraRecordingUi.SaveData();
            _cameraRecordingUi.LoadData(cameraData);
        }

        private void LocalizeControls()
        {
            tabPageDeviceconfigurationCameras.Text = CoordinatorText.GetText(TextId.CommonTabNameCamera);
            tabPageDeviceconfigurationSystem.Text = CoordinatorText.GetText(TextId.CommonTabNameSystem);
            tabPageDeviceconfigurationNotifications.Text = CoordinatorText.GetText(TextId.CommonTabNameNotifications);
            tabPageDeviceconfigurationRecording.Text = CoordinatorText.GetText(TextId.CommonTabNameRecording);
            tabPageDeviceconfigurationSchedules.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationTabNameForSchedules);
        }

        /// <summary>
        /// Mirrors the video panel's audio capture choice into the recording panel; the handler
        /// just below does the same in the reverse direction.
        /// </summary>
        private void CameraVideoUi_AudioCaptureChanged(bool isCapturing)
        {
            _cameraRecordingUi.AudioRecording = isCapturing;
        }

        private void CameraRecordingUi_AudioRecordingChanged(bool isRecording)
        {
            _cameraVideoUi.CapturingAudio = isRecording;
        }

        private void CameraVideoUi_VideoStandardChanged(bool isNtsc)
        {
            _cameraRecordingUi.IsVideoStandardNtsc = isNtsc;
        }

        private void CameraRecordingUi_ResolutionChanged(string resolution)
        {
            _cameraVideoUi.Resolution = resolution;
        }

        /// <summary>
        /// Both panels receive the same list instance, so they see the schedules exactly as edited
        /// in the schedules tab.
        /// </summary>
        private void DeviceSchedulesUi_SchedulesChanged(System.Collections.Generic.List<LnrApi.TimeZonesTypeTZ> schedules)
        {
            _cameraRecordingUi.LoadSchedules(schedules);
            _deviceNotificationsUi.LoadSchedules(schedules);
        }

        /// <summary>
        /// Writes all five panels in this order and performs no validation of its own.
        /// </summary>
        public void Save()
        {
            _cameraVideoUi.SaveData();
            _cameraRecordingUi.SaveData();
            _deviceNotificationsUi.SaveData();

            _deviceSystemUi.SaveData();
            _deviceSchedulesUi.SaveData();
        }

        /// <summary>
        /// Checks notifications, then recording, then cameras, and stops at the first failure,
        /// selecting that panel's tab. The system and schedules panels are not checked.
        /// </summary>
        public bool IsDeviceValidData()
        {
            if (!_deviceNotificationsUi.IsValid())
            {
                tabControlMainDeviceConfiguration.SelectedTab = tabPageDeviceconfigurationNotifications;
                return false;
            }

            if (!_cameraRecordingUi.IsValid())
            {
                tabControlMainDeviceConfiguration.SelectedTab = tabPageDeviceconfigurationRecording;
                return false;
            }

            if (!_cameraVideoUi.IsValid())
            {
                tabControlMainDeviceConfiguration.SelectedTab = tabPageDeviceconfigurationCameras;
                return false;
            }

            return true;
        }
    }
}
