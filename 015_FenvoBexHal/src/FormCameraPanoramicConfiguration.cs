/*
 * Hosts a panoramic camera configuration control that the caller supplies, sizes the dialog to
 * that control, and on OK sends the edited camera to the device driver. The caller must set
 * ConfigurationControl before the form loads, because Load sizes the window from the size captured
 * in the setter. On OK, the control checks itself first and the driver checks the camera second.
 * The control then writes its data into PanoramicCamera, and that object goes to the driver. Any
 * failed check or exception sets DialogResult to None, so the dialog stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal {
    /// <summary>
    /// Dialog around the panoramic camera configuration control: OK saves the control into its
    /// panoramic camera and lets the driver add and delete the views that changed.
    /// </summary>
    public partial class FormCameraPanoramicConfiguration : Form {
        #region Attributes
        private CameraPanoramicConfigurationUi _configControl = null;
        private Size _configControlSize;
        private DeviceDriver _deviceDriver;
        #endregion

        #region Properties
        public CameraPanoramicConfigurationUi ConfigurationControl {
            get { return _configControl; }
            set
            {
                _configControl = value;

                // A null value clears the field and returns here, so any control added earlier
                // stays in panelMiddle and _configControlSize keeps its old value.
                if (_configControl == null)
                    return;

                // Clearing first means the panel hosts only one control when the property is set
                // more than once.
                panelMiddle.Controls.Clear();

                // Captured before docking to Fill, so Load can size the form from it.
                _configControlSize = _configControl.Size;

                panelMiddle.Controls.Add(_configControl);
                _configControl.Dock = DockStyle.Fill;
            }
        }
        #endregion

        #region Constructor
        public FormCameraPanoramicConfiguration(DeviceDriver driver)
        {
            InitializeComponent();

            this.Text = CoordinatorText.GetText(TextId.FormCameraPanoramicConfiguration_Title);
            this.buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
            this.buttonSave.Text = CoordinatorText.GetText(TextId.CommonButtonOk);

            _deviceDriver = driver;
        }
        #endregion

        #region Event Handlers
        private void FormCameraPanoramicConfiguration_Load(object sender, EventArgs e)
        {
            if (_configControl == null)
                return;

            // The title gets a suffix only when the control has a camera; otherwise the localized
            // title stays as it is.
            if (_configControl.PanoramicCamera != null)
                this.Text += String.Format(" - {0}", _configControl.PanoramicCamera.Title);

            // The width adds one frame border on each side, for example 400 + 4 * 2 = 408. The
            // height adds the bottom panel, the control, the caption and two borders, for example
            // 38 + 300 + 23 + 8 = 369.
            Width = _configControlSize.Width + SystemInformation.FrameBorderSize.Width * 2;
            Height = panelBottom.Height + _configControlSize.Height + SystemInformation.CaptionHeight + SystemInformation.FrameBorderSize.Width * 2;

            CenterToScreen();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Setting None keeps the dialog open after a failed validation or save.
            if (!_configControl.IsValid() || !_deviceDriver.ConfigurationPanoramicCameraIsValid(_configControl.PanoramicCamera))
            {
                DialogResult = DialogResult.None;
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                // SaveData must run before the driver call, because the driver receives the same
                // PanoramicCamera object that SaveData fills in.
                _configControl.SaveData();
                _deviceDriver.CameraPanoramicConfigurationSet(_configControl.PanoramicCamera);
            }
            catch (Exception ex)
            {
                // If SaveData succeeded and the driver then threw, the camera object already holds
                // the edited values even though the dialog stays open.
                DialogResult = DialogResult.None;
                MessageBox.Show(ex.Message, CoordinatorText.GetText(TextId.CommonErrorMessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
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
    }
}
