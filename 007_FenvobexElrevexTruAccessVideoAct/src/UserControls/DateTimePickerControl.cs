/*
 * Provides a panel where a playback time is picked either with a date-time picker or with a
 * trackbar that steps through labels supplied as one semicolon-separated string. The host
 * configures captions, visibility, the picker format and the label list through write-only
 * properties, then reads SelectedTime or CurrentValue once the OK button raises SubmitClick.
 * Cancel raises CancelClick. The label list must be supplied before CurrentValue is read.
 */
using System;
using System.Windows.Forms;

namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl.UserControls
{
    public partial class DateTimePickerControl : UserControl
    {
        public DateTimePickerControl()
        {
            InitializeComponent();
            dtPlaybackTime.Format = DateTimePickerFormat.Custom;
            tip = new ToolTip();
        }

        private string _currentValue = string.Empty;
        /// <summary>
        /// Starts empty, so reading CurrentValue before setTimeTracker has filled it fails on index
        /// 0.
        /// </summary>
        private string [] trackValues = new string[0];
        public event EventHandler SubmitClick;
        public event EventHandler CancelClick;

        public string CurrentValue
        {
            // Reads the label at the trackbar position, not the stored backing field, and
            // refreshes the tooltip as a side effect.
            get
            {
                tip.SetToolTip(tbPlaybackRecording, trackValues[tbPlaybackRecording.Value]);
                return trackValues[tbPlaybackRecording.Value];
            }
            set
            {
                _currentValue = value;
            }
        }

        public bool playBackFromVisible
        {
            set
            {
                dtPlaybackTime.Visible = value;
            }
        }

        public bool setTrackbarVisible
        {
            set
            {
                tbPlaybackRecording.Visible = value;
            }
        }

        public string setSelectText
        {
            set
            {
                lbSelect.Text = value;
            }
        }

        public string setButtonOk
        {
            set
            {
                btnOK.Text = value;
            }
        }

        public string setButtonCancel
        {
            set
            {
                btnCancel.Text = value;
            }
        }

        /// <summary>
        /// Write-only and used to seed the picker; SelectedTime reads back whatever the user then
        /// chose.
        /// </summary>
        public DateTime CurrnntTime
        {
            set
            {
                dtPlaybackTime.Value = value;
            }
        }

        public DateTime SelectedTime
        {
            get
            {
                return dtPlaybackTime.Value;
            }
        }

        public string setCustomFormat
        {
            set
            {
                dtPlaybackTime.CustomFormat = value;
            }
        }

        private string timeTrackerText;

        public string setTimeTracker
        {
            set
            {
                timeTrackerText = value;
                // String.Split always yields at least one element, so indexing 0 below works even
                // for an empty string; for example "09:00;09:30;10:00" gives three labels, indexed
                // 0 to 2 by the trackbar position.
                trackValues = timeTrackerText.Split(';');
                CurrentValue = trackValues[0];
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The button is forwarded as sender, so handlers see btnOK rather than this control.
            if (SubmitClick != null)
            {
                SubmitClick(sender, e);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CancelClick != null)
            {
                CancelClick(sender, e);
            }
        }

        private void DateTimePickerControl_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Moves focus to OK each time the control is shown.
                btnOK.Focus();
            }
        }

        private void tbPlaybackRecording_ValueChanged(object sender, EventArgs e)
        {
            // The trackbar range can exceed the label count; with three labels, a position of 3 or
            // more is ignored rather than indexed.
            if (tbPlaybackRecording.Value >= trackValues.Length)
                return;
            tip.SetToolTip(tbPlaybackRecording, trackValues[tbPlaybackRecording.Value]);
            CurrentValue = trackValues[tbPlaybackRecording.Value];
        }

        private void tbPlaybackRecording_MouseUp(object sender, MouseEventArgs e)
        {
            if (tbPlaybackRecording.Value >= trackValues.Length)
                return;
            tip.SetToolTip(tbPlaybackRecording, trackValues[tbPlaybackRecording.Value]);
            CurrentValue = trackValues[tbPlaybackRecording.Value];
        }

        private void tbPlaybackRecording_KeyUp(object sender, KeyEventArgs e)
        {
            if (tbPlaybackRecording.Value >= trackValues.Length)
                return;
            tip.SetToolTip(tbPlaybackRecording, trackValues[tbPlaybackRecording.Value]);
            CurrentValue = trackValues[tbPlaybackRecording.Value];
        }

    }
}
