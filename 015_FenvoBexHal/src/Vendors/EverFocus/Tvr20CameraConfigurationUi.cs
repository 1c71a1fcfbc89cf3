/*
 * Hosts a two-tab control for one camera's settings. A camera editor and a recording editor are
 * both built from the same device state and loaded with the same camera number. The recording
 * editor is limited to camera-specific settings. Validation and saving are passed on to the two
 * editors, camera first. The tab-switch handler sends the user back to whichever tab holds invalid
 * data.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    #region User Control

    public class Tvr20CameraConfigurationUi : UserControl
    {
        public ConfigMode ConfigMode;
        #region Properties

        public Tvr20StateDevice DeviceState
        {
            get { return _deviceState; }
            set { _deviceState = value; }
        }

        #endregion Properties

        #region Fields

        private Tvr20StateDevice _deviceState;
        private Tvr20DeviceConfigurationCameraUi _cameraUi;
        private Tvr20DeviceConfigurationRecordingUi _recordingUi;

        private IContainer components;
        private TabControl tabControlMain;
        private TabPage tabPageCameras;
        private TabPage tabPageRecording;

        #endregion Fields

        #region Constructors

        #region Tvr20CameraConfigurationUi

        /// <summary>
        /// The editors are created and loaded here, so the control is fully populated once it is
        /// constructed. DisableNonCameraSpecificSettings is called after LoadData, so it acts on
        /// already-loaded controls.
        /// </summary>
        public Tvr20CameraConfigurationUi(Tvr20StateDevice deviceState, int cameraNumber)
        {
            InitializeComponent();
            LocalizeControls();
            DeviceState = deviceState;
            _cameraUi = new Tvr20DeviceConfigurationCameraUi(deviceState);
            tabPageCameras.Controls.Add(_cameraUi);
            _cameraUi.LoadData(cameraNumber);
            _recordingUi = new Tvr20DeviceConfigurationRecordingUi(deviceState);
            _recordingUi.LoadData(cameraNumber);
            _recordingUi.DisableNonCameraSpecificSettings();
            tabPageRecording.Controls.Add(_recordingUi);
        }
        #endregion Tvr20CameraConfigurationUi

        #endregion Constructors

        #region Methods

        private void LocalizeControls()
        {
            // Tabs are addressed by index. This relies on InitializeComponent adding the cameras
            // tab before the recording tab.
            tabControlMain.TabPages[0].Text = CoordinatorText.GetText(TextId.CommonTabNameCameras);
            tabControlMain.TabPages[1].Text = CoordinatorText.GetText(TextId.CommonTabNameRecording);
        }

        #region IsDeviceValidData

        /// <summary>
        ///     Checks to validate that the data in the configuration form is valid before saving to the DVR device
        /// </summary>
        /// <returns>
        ///     true if the data is valid
        /// </returns>
        public bool IsDeviceValidData()
        {
            // The check short-circuits: when the camera editor is invalid, the recording editor is
            // not validated.
            return _cameraUi.IsValid() && _recordingUi.IsValid();
        }

        #endregion IsDeviceValidData

        #region Save

        /// <summary>
        ///     Saves the data entered on the user interface temporarily to the cache complex objects in this class
        /// </summary>
        public void Save()
        {
            // No validation is done here. IsDeviceValidData is the check that exists for the
            // caller to run before this.
            _cameraUi.SaveData();
            _recordingUi.SaveData();
        }


        #endregion Save

        #endregion Methods

        #region Events

        #region Control Events

        #region tabControlMain_Selecting

        /// <summary>
        /// The switch is never cancelled through e.Cancel. Instead, the selection is forced to the
        /// first tab whose editor is invalid, checking the camera tab before the recording tab.
        /// When both are valid, the requested switch goes ahead.
        /// </summary>
        private void tabControlMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (!_cameraUi.IsValid())
            {
                tabControlMain.SelectedTab = tabPageCameras;
                return;
            }
            if (!_recordingUi.IsValid())
            {
                tabControlMain.SelectedTab = tabPageRecording;
                return;
            }
        }
        #endregion tabControlMain_Selecting

        #endregion Control Events

        #endregion Events

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created, and only during an explicit
            // Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControlMain = new TabControl();
            this.tabPageCameras = new TabPage();
            this.tabPageRecording = new TabPage();
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageCameras);
            this.tabControlMain.Controls.Add(this.tabPageRecording);
            this.tabControlMain.Dock = DockStyle.Fill;
            this.tabControlMain.Location = new Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new Size(590, 583);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Selecting += new TabControlCancelEventHandler(this.tabControlMain_Selecting);
            // 
            // tabPageCameras
            // 
            this.tabPageCameras.Location = new Point(4, 22);
            this.tabPageCameras.Name = "tabPageCameras";
            this.tabPageCameras.Padding = new Padding(3);
            this.tabPageCameras.Size = new Size(582, 557);
            this.tabPageCameras.TabIndex = 0;
            this.tabPageCameras.Text = "Cameras";
            this.tabPageCameras.UseVisualStyleBackColor = true;
            // 
            // tabPageRecording
            // 
            this.tabPageRecording.Location = new Point(4, 22);
            this.tabPageRecording.Name = "tabPageRecording";
            this.tabPageRecording.Padding = new Padding(3);
            this.tabPageRecording.Size = new Size(582, 533);
            this.tabPageRecording.TabIndex = 1;
            this.tabPageRecording.Text = "Recording";
            this.tabPageRecording.UseVisualStyleBackColor = true;
            // 
            // Tvr20CameraConfigurationUi
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMain);
            this.Name = "Tvr20CameraConfigurationUi";
            this.Size = new Size(590, 583);
            this.tabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Designer
    }

    #endregion User Control
}
