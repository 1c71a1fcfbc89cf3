/*
 * Shows one camera's video standard and audio-capture setting and writes the user's choices back
 * into that camera's channel. LoadData fills the controls from a CameraData while _loading is set,
 * so the control handlers raise no events during the fill. After that, user edits raise
 * VideoStandardChanged or AudioCaptureChanged, and SaveData copies the control state into the
 * channel. Picking another camera in the drop-down saves the current camera, raises CameraChanged,
 * and then loads the new camera. The resolution text is only shown here and is set from outside.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    /// Video page of the SVR camera settings: the camera, its video standard, audio capture and the resolution
    /// chosen on the recording page.
    /// </summary>
    public class SvrCameraVideoUi : UserControl
    {
        public delegate void CameraChangedHandler(CameraData cameraData);
        public delegate void BoolChangedHandler(bool value);

        public event CameraChangedHandler CameraChanged;
        public event BoolChangedHandler VideoStandardChanged;
        public event BoolChangedHandler AudioCaptureChanged;

        private readonly SvrDriver _driver;
        private CameraData _cameraData;
        /// <summary>
        /// True while controls are being set from code. The handlers check it so that filling the
        /// page does not look like a user edit.
        /// </summary>
        private bool _loading;

        private readonly ComboBox comboBoxCamera = new ComboBox();
        private readonly RadioButton radioButtonNtsc = new RadioButton();
        private readonly RadioButton radioButtonPal = new RadioButton();
        private readonly CheckBox checkBoxAudioCapture = new CheckBox();
        private readonly Label labelResolution = new Label();

        public SvrCameraVideoUi(SvrDriver driver)
        {
            _driver = driver;

            comboBoxCamera.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCamera.DisplayMember = "Title";
            comboBoxCamera.SetBounds(10, 10, 250, 21);
            // Stays disabled until a caller sets CameraDropDownEnabled to true.
            comboBoxCamera.Enabled = false;
            radioButtonNtsc.Text = SvrDriver.VideoStandardNtsc;
            radioButtonNtsc.SetBounds(10, 40, 80, 20);
            radioButtonPal.Text = SvrDriver.VideoStandardPal;
            radioButtonPal.SetBounds(100, 40, 80, 20);
            checkBoxAudioCapture.Text = "Audio capture";
            checkBoxAudioCapture.SetBounds(10, 70, 200, 20);
            labelResolution.SetBounds(10, 100, 250, 20);
            Controls.AddRange(new Control[] { comboBoxCamera, radioButtonNtsc, radioButtonPal, checkBoxAudioCapture, labelResolution });

            comboBoxCamera.SelectedIndexChanged += ComboBoxCamera_SelectedIndexChanged;
            // Only the NTSC button is wired. The two radio buttons share a container, so choosing
            // PAL unchecks NTSC and raises the event with false.
            radioButtonNtsc.CheckedChanged += (sender, e) => { if (!_loading && VideoStandardChanged != null) VideoStandardChanged(radioButtonNtsc.Checked); };
            checkBoxAudioCapture.CheckedChanged += (sender, e) => { if (!_loading && AudioCaptureChanged != null) AudioCaptureChanged(checkBoxAudioCapture.Checked); };
        }

        /// <summary>Whether the camera can be chosen here (device settings) or is fixed (camera settings).</summary>
        public bool CameraDropDownEnabled
        {
            get { return comboBoxCamera.Enabled; }
            set { comboBoxCamera.Enabled = value; }
        }

        public bool IsVideoStandardNtsc
        {
            get { return radioButtonNtsc.Checked; }
        }

        public bool CapturingAudio
        {
            get { return checkBoxAudioCapture.Checked; }
            // The flag is raised around the assignment so that setting the value from code does
            // not raise AudioCaptureChanged.
            set { _loading = true; checkBoxAudioCapture.Checked = value; _loading = false; }
        }

        public string Resolution
        {
            get { return labelResolution.Text; }
            set { labelResolution.Text = value; }
        }

        public void LoadData(CameraData cameraData)
        {
            _loading = true;
            _cameraData = cameraData;
            // The list is rebuilt on every load from the keys the driver returns, so it reflects
            // the driver's current cameras.
            comboBoxCamera.DataSource = _driver.GetCameraDataList().Keys.ToList();
            // A null cameraData clears the selection. The radio buttons and the audio box then
            // keep whatever values they had before.
            comboBoxCamera.SelectedItem = cameraData != null ? cameraData.Camera : null;
            if (cameraData != null && cameraData.Channel != null)
            {
                var videoSource = cameraData.Channel.VideoSource;
                // A channel with no video source is shown as NTSC.
                radioButtonNtsc.Checked = videoSource == null || videoSource.VideoStandard == LnrApi.VideoStandard.NTSC;
                radioButtonPal.Checked = !radioButtonNtsc.Checked;
                checkBoxAudioCapture.Checked = cameraData.Channel.AudioSource2 != null && cameraData.Channel.AudioSource2.AudioCapturingOn;
            }
            _loading = false;
        }

        public void SaveData()
        {
            // Without a loaded channel there is nothing to write into, so the call does nothing.
            if (_cameraData == null || _cameraData.Channel == null) return;

            var channel = _cameraData.Channel;
            // The video standard is written only into an existing video source. The audio source,
            // by contrast, is created when it is missing.
            if (channel.VideoSource != null)
            {
                channel.VideoSource.VideoStandard = IsVideoStandardNtsc ? LnrApi.VideoStandard.NTSC : LnrApi.VideoStandard.PAL;
                channel.VideoSource.VideoStandardSpecified = true;
            }
            if (channel.AudioSource2 == null)
            {
                channel.AudioSource2 = new LnrApi.ChannelAudioSource2();
            }
            channel.AudioSource2.AudioCapturingOn = checkBoxAudioCapture.Checked;
            // Each Specified flag is set next to its value to mark that value as present.
            channel.AudioSource2.AudioCapturingOnSpecified = true;
        }

        /// <summary>True when a camera is loaded and a video standard is chosen.</summary>
        public bool IsValid()
        {
            // A null camera, or a load that never set either radio button, makes the page invalid.
            return _cameraData != null && (radioButtonNtsc.Checked || radioButtonPal.Checked);
        }

        private void ComboBoxCamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_loading) return;

            var camera = comboBoxCamera.SelectedItem as Camera;
            var cameraData = _driver.GetCameraData(camera);
            // Choosing the camera that is already loaded, or one the driver has no data for,
            // changes nothing.
            if (cameraData == null || cameraData == _cameraData) return;

            // The order matters: SaveData writes into the old _cameraData before listeners are
            // told and before LoadData replaces it.
            SaveData();
            if (CameraChanged != null) CameraChanged(cameraData);
            LoadData(cameraData);
        }
    }
}
