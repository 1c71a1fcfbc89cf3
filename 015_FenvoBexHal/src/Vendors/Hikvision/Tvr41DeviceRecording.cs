/*
 * A Windows Forms recording page for one family of Hikvision recorders, built on the shared
 * Hikvision recording page. It takes one camera's state from the device state, binds the stream,
 * resolution, frame rate, quality and bitrate drop-downs to that camera's ability lists, and moves
 * values between the drop-downs and the compression state of the selected stream. LoadState must
 * run before any compression is loaded, because it picks the camera and builds the frame-rate
 * tables that PopulateFrameRates reads. Changing the stream saves the current stream's values
 * before loading the next. A V-Stream button opens a separate dialog that can replace the whole
 * device state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// This class will be shared by:
    /// DS-7200HVI-S/A-SN
    /// DS-7200HVI-S-SN
    /// DS-7204HVI-SV
    /// DS-8100HV-S/A-RH
    /// DS-8100HV-S/A-SN
    /// DS-8016HVI-SH
    /// DS-8016HVI-ST
    /// DS-8100HV-S-A(B)N-SN  
    /// </summary>
    public class Tvr41DeviceRecording : HikvisionDeviceRecording
    {
        /// <summary>
        /// Frame-rate choices for the stream at list position 1, keyed by resolution code; only
        /// codes 1 and 2 are filled, which matches the two resolutions the default sub-stream list
        /// offers.
        /// </summary>
        protected Dictionary<int, Dictionary<int, string>> _subFrameRateDropdownValues;

        /// <summary>
        /// Designer container, released in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Button that opens the V-Stream dialog; it is created and wired up in
        /// InitializeComponent.
        /// </summary>
        protected Button cmdVStream;

        /// <summary>
        /// Parameterless constructor, used by the Windows Forms designer; it only builds the extra
        /// controls.
        /// </summary>
        public Tvr41DeviceRecording()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the device state to the base page and then adds this page's own controls.
        /// </summary>
        public Tvr41DeviceRecording(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same as the previous constructor, but also passes the configuration mode, which later
        /// decides whether defaults are filled in and whether the schedule and copy-to controls
        /// stay enabled.
        /// </summary>
        public Tvr41DeviceRecording(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            InitializeComponent();
        }

        protected override void InitControls()
        {
            label_VideoRecording_RequireReboot.Visible = false;
            labelHikvisionRebootWarning.Visible = false;
            labelRebootWarning.Visible = false;
            label9.Visible = false;
            labelRebootWarningAsterisk.Visible = false;

            // In single-camera mode there is no channel list to fill. Otherwise _currentChannel is
            // used directly as the list position, so it must be below the item count.
            if (!_singleCameraMode)
            {
                PopulateChannelComboBox();

                if (comboBoxChannel.Items.Count > 0)
                {
                    comboBoxChannel.SelectedIndex = _currentChannel;
                }
            }
            PopulatePreEventComboBox();
            PopulatePostEventComboBox();
            PopulateImageQualityComboBox();

            // add onchange handlers and tool tips for the input controls
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, new EventHandler(InputControls_OnChange));

            // Outside BulkBlank mode, the schedule and copy-to controls are all disabled.
            if (_mode != ConfigMode.BulkBlank)
            {
                buttonSchedule.Enabled = false;
                labelCopyTo.Enabled = false;
                groupBoxCopyTo.Enabled = false;
                buttonCopyTo.Enabled = false;
                buttonSelectAll.Enabled = false;
                buttonClear.Enabled = false;
            }

            cmdVStream.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingVstreamCommand);
        }

        protected void InitStreamAbilities()
        {
            // Fills in default abilities only where the camera has none, so values already read
            // from the device are kept. Each stream key (0 to 4) is paired with a display label.
            if (_currentCameraState == null) return;
            if (_currentCameraState.StreamTypeAbilities.Count == 0)
            {
                _currentCameraState.StreamTypeAbilities.Add(new KeyValuePair<int, string>(0, "TL-HQ"));
                _currentCameraState.StreamTypeAbilities.Add(new KeyValuePair<int, string>(1, "Sub"));
                _currentCameraState.StreamTypeAbilities.Add(new KeyValuePair<int, string>(2, "Event"));
                _currentCameraState.StreamTypeAbilities.Add(new KeyValuePair<int, string>(3, "TL-LQ"));
                _currentCameraState.StreamTypeAbilities.Add(new KeyValuePair<int, string>(4, "Alarm"));
            }
            // Only resolution lists 0 to 3 are checked and filled. PopulateResolution remaps
            // stream values 3 and 4 onto lists 0 and 3, so list 4 is never read.
            for (int i = 0; i < 4; i++)
            {
                if (_currentCameraState.ResolutionAbilities[i] == null)
                {
                    _currentCameraState.ResolutionAbilities[i] = new List<KeyValuePair<int, string>>();
                    // List 1, used by the sub stream, gets only the two smaller resolutions. Their
                    // keys 1 and 2 are the same keys that _subFrameRateDropdownValues is filled
                    // for.
                    if (i == 1)
                    {
                        _currentCameraState.ResolutionAbilities[1].Add(new KeyValuePair<int, string>(1, "CIF"));
                        _currentCameraState.ResolutionAbilities[1].Add(new KeyValuePair<int, string>(2, "QCIF"));
                    }
                    else
                    {
                        _currentCameraState.ResolutionAbilities[i].Add(new KeyValuePair<int, string>(3, "4CIF"));
                        _currentCameraState.ResolutionAbilities[i].Add(new KeyValuePair<int, string>(4, "2CIF"));
                        _currentCameraState.ResolutionAbilities[i].Add(new KeyValuePair<int, string>(1, "CIF"));
                        _currentCameraState.ResolutionAbilities[i].Add(new KeyValuePair<int, string>(2, "QCIF"));
                    }
                }
            }
            // One shared dictionary maps device frame-rate codes to labels and is stored under
            // keys 1 to 4. The codes are not in label order, so the dictionary order alone sets
            // the order shown in the list.
            if (_currentCameraState.FrameratesAbilities.Count == 0)
            {
                Dictionary<int, string> framerate = new Dictionary<int, string>();
                framerate.Add(0, "30fps");
                framerate.Add(16, "22fps");
                framerate.Add(13, "20fps");
                framerate.Add(15, "18fps");
                framerate.Add(12, "16fps");
                framerate.Add(14, "15fps");
                framerate.Add(11, "12fps");
                framerate.Add(10, "10fps");
                framerate.Add(9, "8fps");
                framerate.Add(8, "6fps");
                framerate.Add(7, "4fps");
                framerate.Add(6, "2fps");
                framerate.Add(5, "1fps");
                framerate.Add(4, "1/2fps");
                framerate.Add(3, "1/4fps");
                framerate.Add(2, "1/8fps");
                framerate.Add(1, "1/16fps");
                _currentCameraState.FrameratesAbilities.Add(1, framerate);
                _currentCameraState.FrameratesAbilities.Add(2, framerate);
                _currentCameraState.FrameratesAbilities.Add(3, framerate);
                _currentCameraState.FrameratesAbilities.Add(4, framerate);
            }
        }

        protected override void LoadState()
        {
            // With no cameras this returns before anything is bound, and the base LoadState is not
            // called either.
            if (_deviceState.Cameras.Count == 0) return;
            _currentCameraState = _deviceState.Cameras[_currentChannel];
            // Defaults must be filled before InitializeFrameratesDictionary, which reads the first
            // frame-rate ability entry.
            if (_mode == ConfigMode.BulkBlank)
            {
                InitStreamAbilities();
            }
            InitializeFrameratesDictionary();
            PopulateStreamModeComboBox();
            PopulateMaxBitrateComboBox();
            PopulateBitrateTypeComboBox();
            base.LoadState();
        }

        protected override void LoadStateRecordMode()
        {
            base.LoadStateRecordMode();
            labelEnableEventRecording.Enabled = false;
            checkBoxEventRecording.Enabled = false;
        }

        protected override void ShowRecordingSchedule()
        {
            // Opens the schedule editor as a modal dialog over the current camera's schedule list,
            // with this page as owner. It shows the recording-type choices and hides the parameter
            // choices.
            Tvr41DeviceRecordingSchedule recordingSchedule = new Tvr41DeviceRecordingSchedule(_currentCameraState.RecordingSchedules);
            recordingSchedule.VisiblePeriodCount = 8;    // maximum number of display periods in scheduling window of DVR4.1
            recordingSchedule.ShowParam(false);
            recordingSchedule.ShowRecordingType(true);
            recordingSchedule.ShowRecordingTypeCommand(true);
            recordingSchedule.ShowDialog(this);
        }

        protected override void PopulateImageQualityComboBox()
        {
            // Fixed quality levels: key 0 is the best quality and key 5 the lowest.
            Dictionary<int, String> qualityValues = new Dictionary<int, String>();
            qualityValues.Add(0, "Highest");
            qualityValues.Add(1, "Higher");
            qualityValues.Add(2, "Medium");
            qualityValues.Add(3, "Low");
            qualityValues.Add(4, "Lower");
            qualityValues.Add(5, "Lowest");

            ConfigUtilities.BindComboBoxWithValues(comboBoxQuality, qualityValues);
        }

        protected override void InitializeFrameratesDictionary()
        {
            // Requires FrameratesAbilities to hold at least one entry, because First() is read
            // without a check. Only that first entry's table is used; it is stored under
            // resolution codes 1 to 4 for the main streams and 1 to 2 for the sub stream.
            if (_currentCameraState == null) return;
            _framerateDropdownValues = new Dictionary<int, Dictionary<int, string>>();

            Dictionary<int, string> framerate = new Dictionary<int, string>();
            framerate = _currentCameraState.FrameratesAbilities.First().Value;
            _framerateDropdownValues.Add(1, framerate);
            _framerateDropdownValues.Add(2, framerate);
            _framerateDropdownValues.Add(3, framerate);
            _framerateDropdownValues.Add(4, framerate);
            _subFrameRateDropdownValues = new Dictionary<int, Dictionary<int, string>>();
            _subFrameRateDropdownValues.Add(1, framerate);
            _subFrameRateDropdownValues.Add(2, framerate);
        }

        /// <summary>
        /// This will set the resolution comboBox binding with the resolution data for the selected
        /// streaming type from the NVR
        /// </summary>
        protected override void PopulateResolution()
        {
            if (_currentCameraState == null) return;

            // Falls back to stream 0 when nothing is selected in the stream list.
            int streamIndex = 0;
            if (comboBoxStreamMode.SelectedValue != null)
            {
                streamIndex = ConfigUtilities.GetValue(comboBoxStreamMode).Value;
            }

            // Example: stream value 3 binds resolution list 0, value 4 binds list 3, and values 0
            // to 2 bind their own lists. If the chosen list is null, the resolution combo keeps
            // its previous binding.
            if (streamIndex == 3) { streamIndex = 0; }
            else if (streamIndex == 4) { streamIndex = 3; }

            if (_currentCameraState.ResolutionAbilities[streamIndex] == null) return;
            BindingSource bsResolution = new BindingSource();
            bsResolution.DataSource = _currentCameraState.ResolutionAbilities[streamIndex];
            comboBoxResolution.DataSource = bsResolution;
            comboBoxResolution.DisplayMember = "value";
            comboBoxResolution.ValueMember = "key";
        }

        /// <summary>
        /// This will set the framerates comboBox binding with the framerate data for the selected
        /// streaming type from the NVR
        /// </summary>
        protected override void PopulateFrameRates()
        {
            if (_currentCompressionState == null) return;
            // Picks the frame-rate table by the selected resolution key. The sub-stream table is
            // chosen by list position 1, not by the stream value. A resolution key with no entry
            // in the chosen table would fail at the dictionary lookup.
            if (comboBoxResolution.SelectedValue != null)
            {
                Dictionary<int, string> framerate;
                if (comboBoxStreamMode.SelectedIndex == 1)
                {
                    framerate = _subFrameRateDropdownValues[(int)comboBoxResolution.SelectedValue];
                }
                else
                {
                    framerate = _framerateDropdownValues[(int)comboBoxResolution.SelectedValue];
                }
                ConfigUtilities.BindComboBoxWithValues(comboBoxFrameRate, framerate);
            }
        }

        /// <summary>
        /// This will set the maxBitrate comboBox binding with the maxBitrate data for the selected
        /// streaming type from the NVR
        /// </summary>
        protected override void PopulateMaxBitrateComboBox()
        {
            if (_currentCameraState == null) return;
            // The combo and its label are enabled only when the camera reports bitrate abilities,
            // but the list is bound either way, so it may be empty.
            comboBoxMaxBitrate.Enabled = _currentCameraState.BitrateAbilities.Count > 0;
            labelMaxBitrate.Enabled = _currentCameraState.BitrateAbilities.Count > 0;
            BindingSource bsBitrate = new BindingSource();
            bsBitrate.DataSource = _currentCameraState.BitrateAbilities;
            comboBoxMaxBitrate.DataSource = bsBitrate;
            comboBoxMaxBitrate.DisplayMember = "value";
            comboBoxMaxBitrate.ValueMember = "key";
        }

        /// <summary>
        /// This will set the bitrateType comboBox binding with the bitrateType data for the selected
        /// streaming type from the NVR
        /// </summary>
        protected override void PopulateBitrateTypeComboBox()
        {
            if (_currentCameraState == null) return;
            // Same pattern as the max bitrate list: it is enabled only when bitrate-type abilities
            // exist, but always bound.
            comboBoxBitrateType.Enabled = _currentCameraState.BitrateTypeAbilities.Count > 0;
            labelBitrateType.Enabled = _currentCameraState.BitrateTypeAbilities.Count > 0;
            BindingSource bsBitrateType = new BindingSource();
            bsBitrateType.DataSource = _currentCameraState.BitrateTypeAbilities;
            comboBoxBitrateType.DataSource = bsBitrateType;
            comboBoxBitrateType.DisplayMember = "value";
            comboBoxBitrateType.ValueMember = "key";
        }

        protected override void PopulateStreamModeComboBox()
        {
            if (_currentCameraState == null) return;
            BindingSource bsStreamType = new BindingSource();
            bsStreamType.DataSource = _currentCameraState.StreamTypeAbilities;
            comboBoxStreamMode.DataSource = bsStreamType;
            comboBoxStreamMode.DisplayMember = "value";
            comboBoxStreamMode.ValueMember = "key";
            // Selects the first stream so that the later compression loading has a value to read.
            if (comboBoxStreamMode.Items.Count > 0) comboBoxStreamMode.SelectedIndex = 0;
        }

        protected override void ChangeStreamMode()
        {
            // The current stream's edits are saved first, otherwise they would be lost when the
            // compression state is swapped. The new stream value indexes Compressions directly,
            // without the remapping used for resolutions.
            SaveStateCompression();
            _currentStreamIndex = ConfigUtilities.GetValue(comboBoxStreamMode).Value;
            _currentCompressionState = _currentCameraState.Compressions[_currentStreamIndex];
            LoadStateCompression();
        }

        /// <summary>
        /// This sets all the comboBoxes on the UI based on the data for the selected streaming type
        /// </summary>
        protected override void LoadStateCompression()
        {
            if (_currentCompressionState == null) return;

            // sets if audio is on or off
            ConfigUtilities.SetValue(checkBoxStreamAudio, _currentCompressionState.IsAudioOn);

            // sets all the binding data on the comboBoxes based on the selected streaming type
            PopulateResolution();
            // sets resolution
            if (_currentCompressionState.Resolution.HasValue)
            {
                ConfigUtilities.SetValue(comboBoxResolution, _currentCompressionState.Resolution);
            }
            else
            {
                comboBoxResolution.SelectedIndex = 0; // just select the first one for sub streams
            }

            // Binds the frame-rate list for the resolution just selected, so the saved frame rate
            // below can be matched against it.
            PopulateFrameRates();

            // sets image quality
            if (_currentCompressionState.ImageQuality.HasValue)
            {
                ConfigUtilities.SetValue(comboBoxQuality, _currentCompressionState.ImageQuality);
            }

            // set framerate
            if (_currentCompressionState.FrameRate.HasValue)
            {
                ConfigUtilities.SetValue(comboBoxFrameRate, (int?)_currentCompressionState.FrameRate);
            }
            // set bitrate type
            if (_currentCompressionState.BitrateType.HasValue)
            {
                ConfigUtilities.SetValue(comboBoxBitrateType, _currentCompressionState.BitrateType);
            }
            // Quality enabling is done here for values set in code, because the bitrate-type
            // handler only reacts to user changes.
            LoadStateMaxBitrate(_currentCompressionState);
            EnableQuality();
        }

        /// <summary>
        /// This will save the UI values to the _currentCompressionState object which holds all the
        /// values to be sent to the NVR from this part
        /// </summary>
        protected override void SaveStateCompression()
        {
            if (_currentCompressionState == null) return;

            // Each combo value is read back as-is; an empty selection is stored into the state
            // unchanged.
            _currentCompressionState.IsAudioOn = ConfigUtilities.GetValue(checkBoxStreamAudio);
            _currentCompressionState.ImageQuality = ConfigUtilities.GetValue(comboBoxQuality);
            _currentCompressionState.Resolution = ConfigUtilities.GetValue(comboBoxResolution);
            _currentCompressionState.FrameRate = (uint?)ConfigUtilities.GetValue(comboBoxFrameRate);
            _currentCompressionState.BitrateType = ConfigUtilities.GetValue(comboBoxBitrateType);

            // Nothing is saved for max bitrate when no item is selected. Choosing the last item
            // means a custom value taken from the numeric box.
            if (comboBoxMaxBitrate.SelectedIndex != -1)
            {
                if (comboBoxMaxBitrate.SelectedIndex == (comboBoxMaxBitrate.Items.Count - 1))
                {
                    // Example: a custom value of 2 gives 2 × 1024 = 2048, and the stored value is
                    // MAX_UINT + 2048.
                    uint maxbr = Convert.ToUInt32(numericUpDownCustomMaxBitrate.Value) * 1024;
                    _currentCompressionState.MaxBitrate = MAX_UINT + maxbr;
                }
                else
                {
                    _currentCompressionState.MaxBitrate = (uint)ConfigUtilities.GetValue(comboBoxMaxBitrate).Value;
                }
            }
        }

        private void cmdVStream_Click(object sender, EventArgs e)
        {
            LoadVStreamUI();
        }

        protected void LoadVStreamUI()
        {
            // The dialog works on the current device state and mode. Only an OK result replaces
            // _deviceState with the dialog's state; any other result keeps the current state.
            HikvisionDeviceRecordingVStream vStreamUI = new HikvisionDeviceRecordingVStream(_deviceState, _mode);
            if (vStreamUI.ShowDialog(this) == DialogResult.OK)
            {
                _deviceState = vStreamUI.DeviceState;
            }
        }
    
        /// <summary>
        /// SelectionChangeCommitted fires only when the user commits a choice, not when the value
        /// is set in code, so quality enabling is refreshed here for user edits.
        /// </summary>
        private void comboBoxBitrateType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            EnableQuality();
        }

        /// <summary>
        /// Releases the designer container and then lets the base page dispose its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the V-Stream button and hooks up the bitrate-type handler. The inherited numeric
        /// controls are wrapped in BeginInit/EndInit and layout is suspended while the page is
        /// built. The SetChildIndex calls move the listed controls to the front of the drawing
        /// order, so each later call puts its control in front of the earlier ones.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdVStream = new Button();
            ((ISupportInitialize)(this.numericUpDownExpiredTime)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownCustomMaxBitrate)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxBitrateType
            // 
            this.comboBoxBitrateType.SelectionChangeCommitted += new EventHandler(this.comboBoxBitrateType_SelectionChangeCommitted);
            // 
            // cmdVStream
            // 
            this.cmdVStream.AutoEllipsis = true;
            this.cmdVStream.Location = new Point(506, 60);
            this.cmdVStream.Name = "cmdVStream";
            this.cmdVStream.Size = new Size(121, 23);
            this.cmdVStream.TabIndex = 92;
            this.cmdVStream.Text = "V-Stream";
            this.cmdVStream.UseVisualStyleBackColor = true;
            this.cmdVStream.Click += new EventHandler(this.cmdVStream_Click);
            // 
            // Tvr41DeviceRecording
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cmdVStream);
            this.Name = "Tvr41DeviceRecording";
            this.Controls.SetChildIndex(this.labelRebootWarning, 0);
            this.Controls.SetChildIndex(this.labelRebootWarningAsterisk, 0);
            this.Controls.SetChildIndex(this.cmdVStream, 0);
            this.Controls.SetChildIndex(this.labelRecordMode, 0);
            this.Controls.SetChildIndex(this.comboBoxChannel, 0);
            this.Controls.SetChildIndex(this.checkBoxCircularRecording, 0);
            ((ISupportInitialize)(this.numericUpDownExpiredTime)).EndInit();
            ((ISupportInitialize)(this.numericUpDownCustomMaxBitrate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
