/*
 * Adapts the Tvr41 recording page: it hides the video stream button and opens the recording
 * schedule dialog with eight periods, where the recording type is shown but its command and
 * parameters are hidden. It also allows the two audio options only on the first channel.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class TveDeviceRecording : Tvr41DeviceRecording
    {
        private IContainer components;

        /// <summary>
        /// Unlike the two constructors taking a device state, this one leaves cmdVStream as the
        /// base sets it.
        /// </summary>
        public TveDeviceRecording()
        {
            InitializeComponent();
        }

        public TveDeviceRecording(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
            InitializeComponent();
            DisableControls();
        }

        public TveDeviceRecording(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            InitializeComponent();
            DisableControls();
        }

        private void DisableControls()
        {
            cmdVStream.Visible = false;
        }

        protected override void ShowRecordingSchedule()
        {
            // The current camera's RecordingSchedules is handed to the dialog, and nothing is read
            // back after ShowDialog returns.
            var form = new Tvn20DeviceRecordingSchedule(_currentCameraState.RecordingSchedules);
            form.VisiblePeriodCount = 8;
            form.ShowParam(false);
            form.ShowRecordingType(true);
            form.ShowRecordingTypeCommand(false);
            form.ShowDialog(this);
        }

        protected override void LoadState()
        {
            // The base loads the channel first; afterwards both audio checkboxes are enabled only
            // when _currentChannel is 0, so channel 1 greys both out.
            base.LoadState();
            checkBoxStreamAudio.Enabled = (_currentChannel == 0);
            checkBoxAudioRecording.Enabled = (_currentChannel == 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
            Text = "TveDeviceRecording";
        }
        #endregion
    }
}
