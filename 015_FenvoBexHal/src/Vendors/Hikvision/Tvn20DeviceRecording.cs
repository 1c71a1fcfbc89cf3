/*
 * Recording settings page for one device type, built on the Tvr60 recording page and overriding
 * its hooks. InitControls fills the channel list from the shared device state. LoadState then
 * picks the camera at _currentChannel, fills its ability-driven combo boxes, resets to the first
 * compression stream and calls LoadStateCompression, which applies the enable rules again through
 * InitControlsForIPCameras. SaveStateCompression writes the controls back into
 * _currentCompressionState, so that field and _currentStreamIndex must point at the stream being
 * edited before it runs. Outside single mode, the schedule and copy-to controls are disabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using FenvoBex.Hal.Vendors.Hikvision;
namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvn20DeviceRecording : Tvr60DeviceRecording
    {
        #region Constructors

        public Tvn20DeviceRecording()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor runs first, so InitializeComponent applies this page's designer
        /// settings on top of whatever the base set up.
        /// </summary>
        public Tvn20DeviceRecording(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
            InitializeComponent();
        }

        #endregion

        #region UI Control Methods override

        /// <summary>
        /// Builds the channel list. Each camera listed is keyed by its position i in
        /// _deviceState.Cameras and labelled from its CameraIndex, so the combo value is a list
        /// position and not the device's camera index.
        /// </summary>
        protected override void PopulateChannelComboBox()
        {
            labelCameraCopyToDescription.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasLabelCopyToIP);

            comboBoxChannel.Items.Clear();
            var newCameraList = new Dictionary<int, string>();
            var localCameraList = new List<KeyValuePair<int, int>>();
            var tempCameraIndex = 0;

            // Only IP cameras are listed, except in single mode, where every camera is listed.
            for (var i = 0; i < _cameraCount; i++)
            {
                var camera = _deviceState.Cameras[i];
                if (camera.IsIPCamera || _mode == ConfigMode.Single)
                {
                    // The label number is CameraIndex minus 32: a CameraIndex of 33 gives 1, which
                    // becomes "IP Camera 2" after the +1 in the format below.
                    tempCameraIndex = camera.CameraIndex - 32;
                    localCameraList.Add(new KeyValuePair<int, int>(i, tempCameraIndex));
                    _numberOfIpCameras++;
                }
            }

            // Sorts the entries by the derived number before the map is built. The keys are list
            // positions i, which are unique, so ToDictionary cannot meet a duplicate key.
            localCameraList.Sort(delegate(KeyValuePair<int, int> pair1, KeyValuePair<int, int> pair2) { return pair1.Value.CompareTo(pair2.Value); });

            newCameraList = localCameraList.ToDictionary(k => k.Key, v => string.Format("IP Camera {0}", v.Value + 1));


            // With no camera listed, nothing is bound, the cleared list stays empty and the next
            // line disables the combo.
            if (newCameraList.Count > 0)
            {
                ConfigUtilities.BindComboBoxWithValues(comboBoxChannel, newCameraList);
            }

            comboBoxChannel.Enabled = comboBoxChannel.Items.Count > 0;

            // Shows the copy-to check boxes whose Tag number is below _cameraCount. Boxes at or
            // above that number are not changed here and keep whatever visibility they already
            // had.
            foreach (Control cb in groupBoxCopyTo.Controls)
            {
                if ((cb is CheckBox))
                {
                    if (Convert.ToInt32(cb.Tag) < _cameraCount)
                    {
                        cb.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// The combo boxes are filled before the change handlers are attached, so the fills cannot
        /// reach InputControls_OnChange. The selections made further down happen after the handlers
        /// are attached.
        /// </summary>
        protected override void InitControls()
        {
            PopulateChannelComboBox();
            PopulatePreEventComboBox();
            PopulatePostEventComboBox();
            PopulateImageQualityComboBox();

            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, InputControls_OnChange);

            if (comboBoxChannel.Items.Count > 0)
            {
                // _currentChannel is used as a position among the combo items, and the combo holds
                // only the cameras listed.
                comboBoxChannel.SelectedIndex = _currentChannel;
            }

            if (comboBoxStreamMode.Items.Count > 0)
            {
                comboBoxStreamMode.SelectedIndex = 0;
            }

            // In bulk or other non-single modes, the schedule and copy-to controls stay disabled.
            if (_mode != ConfigMode.Single)
            {
                buttonSchedule.Enabled = false;
                labelCopyTo.Enabled = false;
                groupBoxCopyTo.Enabled = false;
                buttonCopyTo.Enabled = false;
                buttonSelectAll.Enabled = false;
                buttonClear.Enabled = false;
            }

            label_VideoRecording_RequireReboot.Visible = false;
            labelHikvisionRebootWarning.Visible = false;
        }

        /// <summary>
        /// Sets the compression controls for an encoder camera by stream index. For index 0 or 1,
        /// resolution, bitrate type, frame rate and max bitrate are enabled, and audio follows
        /// AudioEncoderCameraEnable. Above 1, resolution and audio are off, and the other three are
        /// on only for index 2, so index 3 leaves all of them off.
        /// </summary>
        protected override void InitCompressionControlsForEncoderCamera()
        {
            checkBoxStreamAudio.Enabled = AudioEncoderCameraEnable(_currentCameraState.CameraIndex);

            if (_currentStreamIndex > 1)
            {
                var isMinor = _currentStreamIndex == 2;

                comboBoxResolution.Enabled = false;
                checkBoxStreamAudio.Enabled = false;
                comboBoxBitrateType.Enabled = isMinor;
                comboBoxFrameRate.Enabled = isMinor;
                comboBoxMaxBitrate.Enabled = isMinor;
            }
            else
            {
                comboBoxResolution.Enabled = true;
                comboBoxBitrateType.Enabled = true;
                comboBoxFrameRate.Enabled = true;
                comboBoxMaxBitrate.Enabled = true;
            }
        }

        /// <summary>
        /// Applies the enable rules for the current camera and stream. Each label is set to match
        /// its control, so a change to one needs the same change to the other. Encoder cameras go
        /// through InitCompressionControlsForEncoderCamera; other cameras are judged by
        /// ManufacturerType and by their ability lists.
        /// </summary>
        protected override void InitControlsForIPCameras()
        {
            if (_currentCameraState.IsEncoderCamera)
            {
                InitCompressionControlsForEncoderCamera();

                labelResolution.Enabled = comboBoxResolution.Enabled;
                labelStreamAudio.Enabled = checkBoxStreamAudio.Enabled;
                // Stream mode is offered only when the camera reports at least one stream type
                // ability.
                var hasAbilities = _currentCameraState.StreamTypeAbilities.Count > 0;
                comboBoxStreamMode.Enabled = hasAbilities;
                labelStreamMode.Enabled = hasAbilities;
            }
            else
            {
                //is ipcamera
                var isHikvision = _currentCameraState.ManufacturerType == 1;
                labelQuality.Enabled = isHikvision;
                // For ManufacturerType 1, audio is offered on every stream except index 2; for any
                // other type, audio is off.
                if (isHikvision)
                {
                    var isMajor = _currentStreamIndex == 2;
                    checkBoxStreamAudio.Enabled = !isMajor;
                    labelStreamAudio.Enabled = !isMajor;
                }
                else
                {
                    checkBoxStreamAudio.Enabled = isHikvision;
                    labelStreamAudio.Enabled = isHikvision;
                }

                // ResolutionAbilities must hold an entry for _currentStreamIndex, or the indexer
                // fails.
                comboBoxResolution.Enabled = _currentCameraState.ResolutionAbilities[_currentStreamIndex].Count > 0;
                labelResolution.Enabled = _currentCameraState.ResolutionAbilities[_currentStreamIndex].Count > 0;

                comboBoxStreamMode.Enabled = _currentCameraState.StreamTypeAbilities.Count > 0;
                labelStreamMode.Enabled = _currentCameraState.StreamTypeAbilities.Count > 0;
                labelStreamModeDescription.Enabled = true;
                labelCompressionSettings.Enabled = true;
                // These checks run after the ability checks, so for these two manufacturer types
                // stream mode and the compression labels always end up disabled, whatever
                // abilities the camera reports.
                if (_currentCameraState.ManufacturerType == 16 ||
                    _currentCameraState.ManufacturerType == 28)
                {
                    comboBoxStreamMode.Enabled = false;
                    labelStreamMode.Enabled = false;
                    labelStreamModeDescription.Enabled = false;
                    labelCompressionSettings.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Locks the page to the first camera and its first compression stream, then applies the
        /// enable rules. comboBoxStreamMode needs at least one item, or setting SelectedIndex to 0
        /// throws.
        /// </summary>
        public override void SetSingleCameraMode(int cameraNumber)
        {
            comboBoxChannel.Enabled = false;
            _currentCameraState = _deviceState.Cameras[0];
            _currentCompressionState = _currentCameraState.Compressions[0];
            _currentStreamIndex = 0;
            comboBoxStreamMode.SelectedIndex = 0;
            InitControlsForIPCameras();
        }

        #endregion

        #region State saving & loading methods

        protected override void LoadState()
        {
            // With no cameras, the method returns and the controls keep their current contents.
            if (_deviceState.Cameras.Count == 0) return;
            _currentCameraState = _deviceState.Cameras[_currentChannel];

            // The ability-driven combo boxes are filled before EnableControls, so a disabled
            // camera still shows its options.
            PopulateStreamModeComboBox();
            PopulateMaxBitrateComboBox();
            PopulateBitrateTypeComboBox();

            EnableControls(_currentCameraState.Enabled);

           // A disabled camera stops here, so _currentCompressionState and _currentStreamIndex
           // keep the values of the previously loaded camera.
           if (!_currentCameraState.Enabled) return;

            if (_currentCameraState.Compressions.Count == 0)
            {
                throw new Exception("Compression count cannot be 0.");
            }

            // Loading always starts on the first stream. This must happen before
            // LoadStateCompression, because its InitControlsForIPCameras reads
            // _currentStreamIndex.
            _currentCompressionState = _currentCameraState.Compressions[0];
            _currentStreamIndex = 0;

            if (comboBoxStreamMode.Items.Count > 0)
            {
                comboBoxStreamMode.SelectedIndex = 0;
            }

            // Circular recording is a device-wide setting read from _deviceState.System, not a
            // per-camera one.
            ConfigUtilities.SetValue(checkBoxCircularRecording, _deviceState.System.CircularRecording);

            checkBoxCircularRecording.Visible = _currentCameraState.Enabled;
            labelRecordingMode.Visible = _currentCameraState.Enabled;

            LoadStateCompression();
            LoadStateRecordMode();
        }
        #endregion

        #region UI Controls Populating Methods override

        /// <summary>
        /// Frame rates always come from FrameratesAbilities[0], whatever stream is selected. An
        /// empty list disables the combo and its label and leaves the combo unbound.
        /// </summary>
        protected override void PopulateFrameRates()
        {
            var frameRates = _currentCameraState.FrameratesAbilities[0];
            comboBoxFrameRate.Enabled = frameRates.Count > 0;
            labelFrameRate.Enabled = frameRates.Count > 0;
            if (comboBoxFrameRate.Enabled)
            {
                ConfigUtilities.BindComboBoxWithValues(comboBoxFrameRate, frameRates);
            }
        }

        /// <summary>
        /// Adds the display text of each stream type ability in order, so a combo position matches
        /// the index in StreamTypeAbilities.
        /// </summary>
        protected override void PopulateStreamModeComboBox()
        {
            if (_currentCameraState == null) return;
            comboBoxStreamMode.Items.Clear();
            for (var i = 0; i < _currentCameraState.StreamTypeAbilities.Count; i++)
            {
                var pair = _currentCameraState.StreamTypeAbilities[i];
                comboBoxStreamMode.Items.Add(pair.Value);
            }

            if (comboBoxStreamMode.Items.Count > 0)
            {
                comboBoxStreamMode.SelectedIndex = 0;
            }
        }

        protected override void PopulateResolution()
        {
            if (_currentCameraState == null) return;
            // With no resolutions for this stream, the method returns without rebinding, so any
            // earlier binding stays on the combo.
            if (_currentCameraState.ResolutionAbilities[_currentStreamIndex].Count == 0) return;

            var source = new BindingSource();
            source.DataSource = _currentCameraState.ResolutionAbilities[_currentStreamIndex];
            comboBoxResolution.DataSource = source;
            comboBoxResolution.DisplayMember = "value";
            comboBoxResolution.ValueMember = "key";
        }

        /// <summary>
        /// The list is bound even when it is empty; in that case the combo and its label are
        /// disabled.
        /// </summary>
        protected override void PopulateMaxBitrateComboBox()
        {
            if (_currentCameraState == null) return;
            comboBoxMaxBitrate.Enabled = _currentCameraState.BitrateAbilities.Count > 0;
            labelMaxBitrate.Enabled = _currentCameraState.BitrateAbilities.Count > 0;

            var source = new BindingSource();
            source.DataSource = _currentCameraState.BitrateAbilities;
            comboBoxMaxBitrate.DataSource = source;
            comboBoxMaxBitrate.DisplayMember = "value";
            comboBoxMaxBitrate.ValueMember = "key";
        }

        protected override void PopulateBitrateTypeComboBox()
        {
            if (_currentCameraState == null) return;
            comboBoxBitrateType.Enabled = _currentCameraState.BitrateTypeAbilities.Count > 0;
            labelBitrateType.Enabled = _currentCameraState.BitrateTypeAbilities.Count > 0;

            var source = new BindingSource();
            source.DataSource = _currentCameraState.BitrateTypeAbilities;
            comboBoxBitrateType.DataSource = source;
            comboBoxBitrateType.DisplayMember = "value";
            comboBoxBitrateType.ValueMember = "key";
        }

        /// <summary>
        /// The incoming value is replaced: the custom bitrate box and its label show only when max
        /// bitrate is enabled and the selected key is -1.
        /// </summary>
        protected override void EnableCustomMaxBitrate(bool theValue)
        {
            theValue = false;
            if (comboBoxMaxBitrate.Enabled && comboBoxMaxBitrate.SelectedValue != null)
            {
                theValue = ((int)comboBoxMaxBitrate.SelectedValue == -1);
            }
            numericUpDownCustomMaxBitrate.Visible = theValue;
            labelCustomBitrate.Visible = theValue;
        }
        #endregion

        #region Compression methods

        protected override void SaveStateCompression()
        {
            if (_currentCompressionState == null) return;

            // Stream index 2 is always saved with event recording off.
            if (_currentStreamIndex == 2)
                _currentCompressionState.IsEventRecordingOn = false;

            _currentCompressionState.IsAudioOn = ConfigUtilities.GetValue(checkBoxStreamAudio);
            _currentCompressionState.ImageQuality = ConfigUtilities.GetValue(comboBoxQuality);
            _currentCompressionState.Resolution = ConfigUtilities.GetValue(comboBoxResolution);
            _currentCompressionState.FrameRate = (uint?)ConfigUtilities.GetValue(comboBoxFrameRate);
            _currentCompressionState.BitrateType = ConfigUtilities.GetValue(comboBoxBitrateType);
            // With no max bitrate selected, MaxBitrate keeps its previous value.
            if (comboBoxMaxBitrate.SelectedValue != null)
            {
                // A key of -1 marks a custom rate: the box value is multiplied by 1024 and added
                // to MaxUint, so an entry of 512 stores MaxUint + 524288.
                if ((int)comboBoxMaxBitrate.SelectedValue == -1)
                {
                    var customBitrate = Convert.ToUInt32(numericUpDownCustomMaxBitrate.Value) * 1024;
                    _currentCompressionState.MaxBitrate = (MaxUint + customBitrate);
                }
                else
                {
                    _currentCompressionState.MaxBitrate = (uint)ConfigUtilities.GetValue(comboBoxMaxBitrate);
                }
            }
        }

        protected override void LoadStateCompression()
        {
            base.LoadStateCompression();
            // The enable rules run after the base load, so they are applied last.
            InitControlsForIPCameras();
        }

        #endregion

        #region Schedule methods

        /// <summary>
        /// Opens a modal schedule editor on the current camera's RecordingSchedules list. It shows
        /// 8 periods and the recording type, but not the parameters or the recording type command.
        /// </summary>
        protected override void ShowRecordingSchedule()
        {
            var dlg = new Tvn20DeviceRecordingSchedule(_currentCameraState.RecordingSchedules)
            {
                VisiblePeriodCount = 8
            };
            dlg.ShowParameters(false);
            dlg.ShowRecordingType(true);
            dlg.ShowRecordingTypeCommand(false);
            dlg.ShowDialog(this);
        }
        #endregion

        #region Control events

        /// <summary>
        /// The pre-event, post-event, expiry and redundant settings and their labels are enabled
        /// only while recording is checked. The schedule button also requires single mode.
        /// </summary>
        protected override void checkBoxRecordingVideo_CheckedChanged(object sender, EventArgs e)
        {
            buttonSchedule.Enabled = comboBoxRecordingVideo.Checked && _mode == ConfigMode.Single;

            comboBoxPreEvent.Enabled = comboBoxRecordingVideo.Checked;
            comboBoxPostEvent.Enabled = comboBoxRecordingVideo.Checked;
            numericUpDownExpiredTime.Enabled = comboBoxRecordingVideo.Checked;
            labelRedundant.Enabled = comboBoxRecordingVideo.Checked;
            checkBoxRedundant.Enabled = comboBoxRecordingVideo.Checked;

            labelPreEvent.Enabled = comboBoxRecordingVideo.Checked;
            labelPostEvent.Enabled = comboBoxRecordingVideo.Checked;
            labelExpiredTime.Enabled = comboBoxRecordingVideo.Checked;
            labelExpiredTimeDay.Enabled = comboBoxRecordingVideo.Checked;
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, then the base
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExpiredTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomMaxBitrate)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDownExpiredTime
            // 
            this.numericUpDownExpiredTime.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            // 
            // Tvn20DeviceRecording
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "Tvn20DeviceRecording";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExpiredTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomMaxBitrate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
