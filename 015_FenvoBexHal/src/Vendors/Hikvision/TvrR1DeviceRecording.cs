/*
 * Adapts the inherited recording settings panel for this device family. Each constructor runs the
 * base setup and then turns off or hides the expiry, redundant and audio recording controls. The
 * overrides fix event recording on, load the other record-mode values from the current camera
 * state, and supply the stream, resolution and frame-rate lists. The schedule button opens the
 * matching schedule dialog with four periods. The resolution and frame-rate tables share integer
 * keys, so a resolution key also selects its list of frame rates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class TvrR1DeviceRecording : TvrR2DeviceRecording
    {
        /// <summary>
        /// Only InitializeComponent creates this container, and none of the constructors shown call
        /// it, so Dispose frees it only when InitializeComponent has run.
        /// </summary>
        private IContainer components;

        public TvrR1DeviceRecording()
        {
            // Runs after the base constructor, so these controls end up hidden or disabled
            // whatever state the base setup left them in.
            HideControls(false);
        }

        public TvrR1DeviceRecording(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
            HideControls(false);
        }

        public TvrR1DeviceRecording(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            HideControls(false);
        }

        /// <summary>
        /// Opens the schedule dialog modally, owned by this panel, on the current camera's schedule
        /// list with VisiblePeriodCount set to 4. The dialog receives the list itself, so its
        /// changes can reach the camera state without being copied back here.
        /// </summary>
        protected override void ShowRecordingSchedule()
        {
            TvrR1DeviceRecordingSchedule form = new TvrR1DeviceRecordingSchedule(_currentCameraState.RecordingSchedules)
            {
                VisiblePeriodCount = 4
            };

            form.ShowDialog(this);
        }

        /// <summary>
        /// Despite the name, the flag both enables and shows: false disables the expiry time and
        /// audio recording controls but hides the redundant label and check box. Passing true would
        /// bring them all back.
        /// </summary>
        private void HideControls(bool b)
        {
            labelExpiredTime.Enabled = b;
            numericUpDownExpiredTime.Enabled = b;
            labelExpiredTimeDay.Enabled = b;
            labelRedundant.Visible = b;
            checkBoxRedundant.Visible = b;
            labelAudioRecording.Enabled = b;
            checkBoxAudioRecording.Enabled = b;
        }

        /// <summary>
        /// The schedule button needs two things: recording switched on and ConfigMode.Single. For
        /// example, in any other mode with recording checked, the pre- and post-event combos and
        /// the redundant controls are enabled but the schedule button stays disabled. Unchecking
        /// recording disables all of them.
        /// </summary>
        protected override void checkBoxRecordingVideo_CheckedChanged(object sender, EventArgs e)
        {
            buttonSchedule.Enabled = comboBoxRecordingVideo.Checked && _mode == ConfigMode.Single;
            checkBoxStreamAudio.Enabled = comboBoxRecordingVideo.Checked;
            comboBoxPreEvent.Enabled = comboBoxRecordingVideo.Checked;
            comboBoxPostEvent.Enabled = comboBoxRecordingVideo.Checked;
            labelRedundant.Enabled = comboBoxRecordingVideo.Checked;
            checkBoxRedundant.Enabled = comboBoxRecordingVideo.Checked;
            labelPreEvent.Enabled = comboBoxRecordingVideo.Checked;
            labelPostEvent.Enabled = comboBoxRecordingVideo.Checked;
        }

        protected override void LoadStateRecordMode()
        {
            // Event recording Check Box: always checked and disabled.
            ConfigUtilities.SetValue(checkBoxEventRecording, true);
            labelEnableEventRecording.Enabled = false;
            checkBoxEventRecording.Enabled = false;
                
            // Recording on/off, the pre- and post-event values and redundancy all come from
            // _currentCameraState, so that state must be set before this runs.
            ConfigUtilities.SetValue(comboBoxRecordingVideo, _currentCameraState.IsRecordingOn);
                
            ConfigUtilities.SetValue(comboBoxPreEvent, _currentCameraState.PreEvent);
            ConfigUtilities.SetValue(comboBoxPostEvent, _currentCameraState.PostEvent);
            ConfigUtilities.SetValue(checkBoxRedundant, _currentCameraState.IsRedundantOn);
        }

        /// <summary>
        /// Clears first so that repeated calls don't add duplicate items. The combo ends with
        /// exactly two entries, main stream and then substream.
        /// </summary>
        protected override void PopulateStreamModeComboBox()
        {
            comboBoxStreamMode.Items.Clear();
            comboBoxStreamMode.Items.Add(CoordinatorText.GetText(TextId.HikvisionCommonTextMainStream));
            comboBoxStreamMode.Items.Add(CoordinatorText.GetText(TextId.HikvisionCommonTextSubstream));
        }

        protected override void InitializeResolutionDictionary()
        {
            // Builds a new list on each call, with two tables in this order: the main-stream
            // resolutions and then the substream subset. The substream table keeps the same keys
            // as the main table (1 for CIF, 2 for QCIF), so one key means the same resolution in
            // both.
            _resolutionDropDownValues = new List<Dictionary<int, string>>();

            Dictionary<int, string> dictVideoResolutions = new Dictionary<int, string>();
            dictVideoResolutions.Add(0, "DCIF");
            dictVideoResolutions.Add(1, "CIF");
            dictVideoResolutions.Add(2, "QCIF");
            dictVideoResolutions.Add(3, "4CIF");
            dictVideoResolutions.Add(4, "2CIF");
            _resolutionDropDownValues.Add(dictVideoResolutions);

            Dictionary<int, string> dictSubResolutions = new Dictionary<int, string>();
            dictSubResolutions.Add(1, "CIF");
            dictSubResolutions.Add(2, "QCIF");
            _resolutionDropDownValues.Add(dictSubResolutions);
        }

        protected override void InitializeFrameratesDictionary()
        {
            // Keys 0 to 4 here match the resolution keys, so a resolution key looks up its allowed
            // frame rates. For example, key 3 ("4CIF") gives six choices, 0x01 to 0x06, while key
            // 1 ("CIF") gives seventeen, 0x00 to 0x10. Only the CIF/QCIF table contains value
            // 0x00.
            _framerateDropdownValues = new Dictionary<int, Dictionary<int, string>>();

            Dictionary<int, string> dictDcProsolutions = new Dictionary<int, string>();
            dictDcProsolutions.Add(0x01, "1/16");
            dictDcProsolutions.Add(0x02, "1/8");
            dictDcProsolutions.Add(0x03, "1/4");
            dictDcProsolutions.Add(0x04, "1/2");
            dictDcProsolutions.Add(0x05, "1");
            dictDcProsolutions.Add(0x06, "2");
            dictDcProsolutions.Add(0x07, "4");
            _framerateDropdownValues.Add(0, dictDcProsolutions);

            Dictionary<int, string> dictCifFrameRates = new Dictionary<int, string>();
            dictCifFrameRates.Add(0x00, "30(N)/25(P)");
            dictCifFrameRates.Add(0x01, "1/16");
            dictCifFrameRates.Add(0x02, "1/8");
            dictCifFrameRates.Add(0x03, "1/4");
            dictCifFrameRates.Add(0x04, "1/2");
            dictCifFrameRates.Add(0x05, "1");
            dictCifFrameRates.Add(0x06, "2");
            dictCifFrameRates.Add(0x07, "4");
            dictCifFrameRates.Add(0x08, "6");
            dictCifFrameRates.Add(0x09, "8");
            dictCifFrameRates.Add(0x0A, "10");
            dictCifFrameRates.Add(0x0B, "12");
            dictCifFrameRates.Add(0x0C, "15");
            dictCifFrameRates.Add(0x0D, "16");
            dictCifFrameRates.Add(0x0E, "18");
            dictCifFrameRates.Add(0x0F, "20");
            dictCifFrameRates.Add(0x10, "22");
            _framerateDropdownValues.Add(1, dictCifFrameRates);
            // Keys 1 and 2 point to the same dictionary instance, so a change made through either
            // key shows up under both.
            _framerateDropdownValues.Add(2, dictCifFrameRates);

            Dictionary<int, string> d1Resolutions = new Dictionary<int, string>();
            d1Resolutions.Add(0x01, "1/16");
            d1Resolutions.Add(0x02, "1/8");
            d1Resolutions.Add(0x03, "1/4");
            d1Resolutions.Add(0x04, "1/2");
            d1Resolutions.Add(0x05, "1");
            d1Resolutions.Add(0x06, "2");
            _framerateDropdownValues.Add(3, d1Resolutions);

            Dictionary<int, string> cifSubFrameRates = new Dictionary<int, string>();
            cifSubFrameRates.Add(0x01, "1/16");
            cifSubFrameRates.Add(0x02, "1/8");
            cifSubFrameRates.Add(0x03, "1/4");
            cifSubFrameRates.Add(0x04, "1/2");
            cifSubFrameRates.Add(0x05, "1");
            cifSubFrameRates.Add(0x06, "2");
            cifSubFrameRates.Add(0x07, "4");
            cifSubFrameRates.Add(0x08, "6");
            cifSubFrameRates.Add(0x09, "8");
            _framerateDropdownValues.Add(4, cifSubFrameRates);
        }

        /// <summary>
        /// Frees the optional components container and then always lets the base class release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
