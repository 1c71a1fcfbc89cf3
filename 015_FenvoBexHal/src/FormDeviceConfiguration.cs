/*
 * Hosts the driver's device configuration control and sizes the dialog to it. On OK it validates
 * through the driver, asks for confirmation when the device must reboot, then sends the settings.
 * The _deviceSaved flag links the OK handler to FormClosing. After a successful send, the dialog
 * closes without a prompt. Any other close asks before discarding changes, but only if the driver
 * reports changes. The caller sets ConfigurationControl and DeviceDriver before showing the
 * dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal {
    /// <summary>
    /// Dialog around a driver's device configuration control: OK validates and sends the settings
    /// through the driver (asking first when the device must reboot).
    /// </summary>
    public partial class FormDeviceConfiguration : Form {
        #region Attributes
        private UserControl _configControl = null;
        private Size _configControlSize;
        private DeviceDriver _deviceDriver;
        /// <summary>
        /// Set from Save's result on OK and read by FormClosing to skip the discard prompt.
        /// </summary>
        private bool _deviceSaved;
        #endregion

        #region Properties
        public UserControl ConfigurationControl {
            get { return _configControl; }
            set
            {
                _configControl = value;

                if (_configControl == null)
                    return;

                panelMiddle.Controls.Clear();

                // Captured before docking to Fill, so Load can size the form from it.
                _configControlSize = _configControl.Size;

                panelMiddle.Controls.Add(_configControl);
                _configControl.Dock = DockStyle.Fill;
            }
        }

        public DeviceDriver DeviceDriver
        {
            get { return _deviceDriver; }
            // The setter resets the title to the localized base before adding the suffix, so
            // setting the driver twice never stacks two suffixes.
            set
            {
                _deviceDriver = value;

                this.Text = CoordinatorText.GetText(TextId.FormDeviceConfiguration_Title);

                if (_deviceDriver == null || _deviceDriver.Device == null)
                    return;

                this.Text += String.Format(" - {0}", _deviceDriver.Device.Title);
            }
        }
        #endregion

        #region Constructor
        public FormDeviceConfiguration()
        {
            InitializeComponent();

            LocalizeControls();
        }
        #endregion

        #region Private Methods
        private void LocalizeControls() {
            this.Text = CoordinatorText.GetText(TextId.FormDeviceConfiguration_Title);
            this.buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
            this.buttonSave.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
        }

        /// <summary>
        /// Returns true only when the settings were sent to the device.
        /// </summary>
        private bool Save()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                var saved = false;

                // The driver is asked about a reboot before anything is sent. Answering No sends
                // nothing, keeps the dialog open and returns false.
                if (_deviceDriver.ConfigurationDeviceShouldReboot())
                {
                    var message = CoordinatorText.GetText(TextId.DialogRebootPromptLabelMessage);
                    var caption = CoordinatorText.GetText(TextId.DialogRebootPromptLabelCaption);

                    if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        _deviceDriver.ConfigurationDeviceSet();
                        saved = true;
                    }
                    else
                        DialogResult = DialogResult.None;
                }
                else
                {
                    _deviceDriver.ConfigurationDeviceSet();
                    saved = true;
                }

                // There is no finally block, so both the success path and the catch block reset
                // the cursor themselves.
                Cursor = Cursors.Default;

                return saved;
            }
            catch (Exception e)
            {
                // An exception from any driver call, including the reboot check, is shown to the
                // user, keeps the dialog open and makes Save return false.
                Cursor = Cursors.Default;
                MessageBox.Show(e.Message, CoordinatorText.GetText(TextId.CommonErrorMessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return false;
            }
        }
        #endregion

        #region Event Handlers
        private void FormDeviceConfiguration_Load(object sender, EventArgs e)
        {
            if (_configControl == null)
                return;

            // The sizing is the same as the control's captured size plus frame, caption and bottom
            // panel, for example 600 + 4 * 2 = 608 wide.
            Width = _configControlSize.Width + SystemInformation.FrameBorderSize.Width * 2;
            Height = panelBottom.Height + _configControlSize.Height + SystemInformation.CaptionHeight + SystemInformation.FrameBorderSize.Width * 2;

            CenterToScreen();
        }

        /// <summary>
        /// After a failed validation _deviceSaved keeps its value, and the dialog does not close.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Setting None keeps the dialog open after a failed validation.
            if (_deviceDriver.ConfigurationDeviceIsValid())
                _deviceSaved = Save();
            else
                DialogResult = DialogResult.None;
        }

        /// <summary>
        /// This runs on every close: OK after a send, Cancel, Esc and the title bar button. It
        /// prompts only when nothing was sent, a driver is set, and the driver reports changes.
        /// </summary>
        private void FormDeviceConfiguration_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_deviceSaved || _deviceDriver == null || !_deviceDriver.ConfigurationDeviceHasChanged())
                return;

            var message = CoordinatorText.GetText(TextId.DialogClosingPromptLabelMessage);
            var caption = CoordinatorText.GetText(TextId.DialogClosingPromptLabelCaption);

            // Answering No cancels the close. Answering Yes closes and discards the changes.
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
    }
}
