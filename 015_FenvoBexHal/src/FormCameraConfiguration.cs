/*
 * A fixed dialog that hosts a camera's configuration control and commits changes through a
 * DeviceDriver. The OK click asks the driver to validate the camera, and Save may then ask about a
 * reboot before calling ConfigurationCameraSet. Any refusal or error sets DialogResult to None, so
 * the dialog stays open. Closing without a successful save asks for confirmation when the driver
 * reports the device changed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal {
    public partial class FormCameraConfiguration  : Form {
        #region Attributes
        private UserControl _configControl = null;
        /// <summary>
        /// Size of the hosted control before docking; used at Load to size the window.
        /// </summary>
        private Size _configControlSize;
        private Camera _camera;
        private DeviceDriver _deviceDriver;
        private bool _deviceSaved;
        #endregion

        #region Properties
        public UserControl ConfigurationControl { 
            get { return _configControl; } 
            set
            {
                _configControl = value;

                // Assigning null leaves the current control in the panel.
                if (_configControl == null)
                    return;

                panelMiddle.Controls.Clear();

                // Captured before Dock = Fill, which would resize the control to the panel.
                _configControlSize = _configControl.Size;

                panelMiddle.Controls.Add(_configControl);
                _configControl.Dock = DockStyle.Fill;
            }
        }

        public Camera Camera
        {
            get { return _camera; }
            set {
                _camera = value;

                // The title is rebuilt from the localized base on each assignment, so repeated
                // sets don't stack " - title" suffixes; a null camera leaves only the base.
                this.Text = CoordinatorText.GetText(TextId.FormCameraConfiguration_title);

                if (_camera == null)
                    return;

                this.Text += String.Format(" - {0}", _camera.Title);
            }
        }

        public DeviceDriver DeviceDriver
        {
            set { _deviceDriver = value; }
        }
        #endregion

        #region Constructor
        public FormCameraConfiguration(DeviceDriver driver, Camera camera)
        {
            InitializeComponent();

            LocalizeControls();

            DeviceDriver = driver;
            Camera = camera;
        }
        #endregion

        #region Private Methods
        private void LocalizeControls() {
            this.buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
            this.buttonSave.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
        }
        #endregion

        #region Event Handlers
        private void FormDeviceConfiguration_Load(object sender, EventArgs e)
        {
            if (_configControl == null)
                return;

            // Fits the window around the recorded control size. For example, a 600x300 control
            // with a 4-pixel frame border and a 23-pixel caption gives a width of 608 and a height
            // of 38 + 300 + 23 + 8 = 369.
            Width = _configControlSize.Width + SystemInformation.FrameBorderSize.Width * 2;
            Height = panelBottom.Height + _configControlSize.Height + SystemInformation.CaptionHeight + SystemInformation.FrameBorderSize.Width * 2;

            CenterToScreen();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The OK button's DialogResult would close the form after this handler; setting None
            // keeps it open when validation fails, and Save does the same when it declines.
            if (_deviceDriver.ConfigurationCameraIsValid(Camera))
                _deviceSaved = Save();
            else
                DialogResult = DialogResult.None;
        }

        private void FormCameraConfiguration_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is silent after a successful save or when the driver reports no change. This
            // check also runs for Cancel and for the window's close box.
            if (_deviceSaved || !_deviceDriver.ConfigurationDeviceHasChanged())
                return;

            var message = CoordinatorText.GetText(TextId.DialogClosingPromptLabelMessage);
            var caption = CoordinatorText.GetText(TextId.DialogClosingPromptLabelCaption);
                
            // Answering No cancels the close; Yes lets the form close without saving.
            if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                e.Cancel = true;

            _deviceSaved = false;
        }
        #endregion

        #region Protected Methods
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose( disposing );
        }
        #endregion Protected Methods

        #region Private Methods
        private bool Save()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                var saved = false;

                // The user is prompted only when the driver says the change needs a reboot;
                // otherwise the camera is written at once.
                if (_deviceDriver.ConfigurationDeviceShouldReboot())
                {
                    var message = CoordinatorText.GetText(TextId.DialogRebootPromptLabelMessage);
                    var caption = CoordinatorText.GetText(TextId.DialogRebootPromptLabelCaption);

                    // Hybrid and NVR devices get a different prompt text.
                    if(_camera.Device.Capabilities.IsHybrid || _camera.Device.Capabilities.IsNvr)
                        message = CoordinatorText.GetText(TextId.DialogDeviceAndCamerasRebootPromptLabelMessage);
                        
                    // Declining leaves saved false and sets DialogResult to None, so the dialog
                    // stays open and Save returns false.
                    if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        _deviceDriver.ConfigurationCameraSet(_camera);
                        saved = true;
                    }
                    else
                        DialogResult = DialogResult.None;
                }
                else
                {
                    _deviceDriver.ConfigurationCameraSet(_camera);
                    saved = true;
                }

                Cursor = Cursors.Default;

                return saved;
            }
            catch (Exception e)
            {
                // Any exception from the driver is shown in an error box, keeps the dialog open
                // and makes Save return false, so _deviceSaved stays false.
                Cursor = Cursors.Default;
                MessageBox.Show(e.Message, CoordinatorText.GetText(TextId.CommonErrorMessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return false;
            }
        }
        #endregion
    }
}
