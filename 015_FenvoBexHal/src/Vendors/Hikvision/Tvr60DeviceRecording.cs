/*
 * A WinForms control for editing one device's per-camera recording and compression settings, built
 * on HikvisionDeviceRecording by overriding its populate, load and save hooks. IP cameras are
 * driven by the ability lists on the camera state, while analog cameras use fixed lists or the
 * base behaviour. InitControls fills the combo boxes and then attaches change handlers. LoadState
 * picks the camera at _currentChannel, rebinds its combo boxes, and then runs LoadStateRecordMode
 * and LoadStateCompression. SaveStateCompression writes the controls back into the compression
 * object. The inherited fields _currentCameraState, _currentCompressionState and
 * _currentStreamIndex are the state these steps share, so their call order matters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Recording settings page for one device type. Its IP camera logic reads per-stream ability
    /// lists from the camera state, so those lists must have an entry for every stream index that
    /// gets selected.
    /// </summary>
    public class Tvr60DeviceRecording : HikvisionDeviceRecording
    {
        #region Private Member Variables

        /// <summary>
        /// Designer container for components; Dispose releases it when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors

        /// <summary>
        /// Each constructor runs InitializeComponent after the matching base constructor.
        /// InitializeComponent uses controls such as comboBoxBitrateType, which must already exist
        /// by then.
        /// </summary>
        public Tvr60DeviceRecording()
        {
            InitializeComponent();
        }

        public Tvr60DeviceRecording(HikvisionStateDevice deviceState) : base(deviceState)
        {
            InitializeComponent();
        }

        public Tvr60DeviceRecording(HikvisionStateDevice deviceState, ConfigMode mode) : base(deviceState, mode)
        {
            InitializeComponent();
        }

        #endregion

        #region Overridden Base Class Methods

        /// <summary>
        /// Fills the combo boxes before ConfigUtilities attaches InputControls_OnChange, so filling
        /// them does not raise that change handler. The channel list is only built when the page is
        /// not locked to a single camera.
        /// </summary>
        protected override void InitControls()
        {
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
            InitializeResolutionDictionary();
            InitializeFrameratesDictionary();

            // From this point on, edits to the input controls reach InputControls_OnChange.
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, InputControls_OnChange);
            // The channel is selected again after the handlers are attached. The Items.Count check
            // avoids an out-of-range exception when no channel was added.
            if (comboBoxChannel.Items.Count > 0)
            {
                comboBoxChannel.SelectedIndex = _currentChannel;
            }

            // In any mode other than Single, the schedule and copy-to controls stay disabled, so
            // they can only be used when one camera is being edited.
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
        /// Shows the copy-to checkboxes whose Tag holds an IP channel number. IP channels start at
        /// 16, so with 4 IP cameras the tags 16 to 19 become visible. It only ever sets Visible to
        /// true and never hides a box. A checkbox with a null Tag converts to 0 and is skipped.
        /// </summary>
        private void EnableCopyIPChannels()
        {
            int lastIpChannel =  16 + _numberOfIpCameras;
            foreach (Control c in groupBoxCopyTo.Controls)
            {
                if (c is CheckBox)
                {
                    int nTag = Convert.ToInt32(c.Tag);
                    if (nTag >= 16 && nTag < lastIpChannel)
                    {
                        c.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs after the base fills the channel list, so the IP channel copy-to boxes are revealed
        /// each time that list is rebuilt.
        /// </summary>
        protected override void PopulateChannelComboBox()
        {
            base.PopulateChannelComboBox();
            EnableCopyIPChannels();
        }

        /// <summary>
        /// Sets the Enabled state of the compression controls from the camera kind. Encoder cameras
        /// defer to the base helper. Onvif and Meridian cameras get every compression control
        /// disabled. Other IP cameras enable each control only when its ability list is non-empty.
        /// Analog cameras toggle the compression and copy-to groups on their Enabled flag. Because
        /// LoadStateCompression calls this last, it overrides any Enabled values set while
        /// populating.
        /// </summary>
        protected virtual void InitControlsForIPCameras()
        {
            if (_currentCameraState.IsIPCamera)
            {
                if (_currentCameraState.IsEncoderCamera)
                {
                    // for encoder CameraState
                    InitCompressionControlsForEncoderCamera();
                    
                    // The labels follow whatever Enabled state the encoder helper gave their
                    // controls.
                    labelResolution.Enabled = comboBoxResolution.Enabled;
                    labelStreamAudio.Enabled = checkBoxStreamAudio.Enabled;

                    comboBoxStreamMode.Enabled = _currentCameraState.StreamTypeAbilities.Count > 0;
                    labelStreamMode.Enabled = _currentCameraState.StreamTypeAbilities.Count > 0;

                }
                else
                {
                    // skip vendor: Onvif to handle differently
                    if (_currentCameraState.ManufacturerType == (int) IPCameraManufacturer.Onvif ||
                        _currentCameraState.ManufacturerType == (int) IPCameraManufacturer.Meridian)	
                    {
                        EnableCompressionControls(false);
                    }
                    else
                    {
                        labelStreamModeDescription.Enabled = true;
                        labelCompressionSettings.Enabled = true;

                        bool isManufacturerFromTvr = _currentCameraState.ManufacturerType == (int) IPCameraManufacturer.Tvr;
                        // in case of event CameraState - only substream and main stream can be set
                        labelQuality.Enabled = isManufacturerFromTvr;
                        // Streams after the substream (for example the event stream) never allow
                        // changes to resolution or audio. Bitrate type, frame rate and max bitrate
                        // stay editable only for Tvr-made cameras.
                        if (_currentStreamIndex > (int)StreamType.substream)
                        {
                            comboBoxResolution.Enabled = false;
                            checkBoxStreamAudio.Enabled = false;

                            comboBoxBitrateType.Enabled = isManufacturerFromTvr;
                            comboBoxFrameRate.Enabled = isManufacturerFromTvr;
                            comboBoxMaxBitrate.Enabled = isManufacturerFromTvr;
                        }
                        else
                        {
                            comboBoxResolution.Enabled = _currentCameraState.ResolutionAbilities[_currentStreamIndex].Count > 0;
                            labelResolution.Enabled = _currentCameraState.ResolutionAbilities[_currentStreamIndex].Count > 0;

                            comboBoxStreamMode.Enabled = _currentCameraState.StreamTypeAbilities.Count > 0;
                            labelStreamMode.Enabled = _currentCameraState.StreamTypeAbilities.Count > 0;

                            // Audio can be toggled only when this stream lists at least two encode
                            // stream types. With one type or none, the checkbox is disabled.
                            if (_currentCameraState.EncodeStreamTypeAbilities[_currentStreamIndex].Count > 0)
                            {
                                checkBoxStreamAudio.Enabled = _currentCameraState.EncodeStreamTypeAbilities[_currentStreamIndex].Count > 1;
                            }
                            else
                            {
                                checkBoxStreamAudio.Enabled = false;
                            }

                            comboBoxBitrateType.Enabled = (_currentCameraState.BitrateTypeAbilities.Count > 0);
                            comboBoxFrameRate.Enabled = (_currentCameraState.FrameratesAbilities.Count > 0);
                            comboBoxMaxBitrate.Enabled = _currentCameraState.BitrateAbilities.Count > 0;
                        }
                    }
                }
            }
            else
            {
                // A disabled analog camera locks both the compression and copy-to groups. An
                // enabled one re-enables compression and the select-all and clear buttons, but not
                // the rest of the copy-to group.
                if (!_currentCameraState.Enabled)
                {
                    // analog CameraState
                    EnableCompressionControls(false);
                    EnableCopytoControls(false);
                }
                else
                {
                    EnableCompressionControls(true);
                    buttonSelectAll.Enabled = true;
                    buttonClear.Enabled = true;
                }
            }
        }

        #region Override Base Methods

        
        /// <summary>
        /// Camera numbers below 32 are handled by the base. Any higher number binds to Cameras[0]
        /// whatever the number is: 40 and 33 both end up on the first camera. The first compression
        /// and stream are then selected.
        /// </summary>
        public override void SetSingleCameraMode(int cameraNumber)
        {
            if (cameraNumber < 32)
            {
                base.SetSingleCameraMode(cameraNumber);
                return;
            }

            _singleCameraMode = true;
            comboBoxChannel.Enabled = false;

            _currentCameraState = _deviceState.Cameras[0];

            _currentCompressionState = _currentCameraState.Compressions[0];
            _currentStreamIndex = 0;
            comboBoxStreamMode.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads the camera at _currentChannel. A disabled camera returns right after
        /// EnableControls(false), which leaves _currentCompressionState pointing at whatever it
        /// held before. An enabled camera with no compressions throws. Otherwise loading always
        /// starts on stream 0.
        /// </summary>
        protected override void LoadState()
        {
            _currentCameraState = _deviceState.Cameras[_currentChannel];
            PopulateStreamModeComboBox();
            PopulateMaxBitrateComboBox();
            PopulateBitrateTypeComboBox();
            EnableControls(_currentCameraState.Enabled);

            if (!_currentCameraState.Enabled)
            {
                return;
            }

            // Compressions[0] is read just below, so an empty list would otherwise fail with an
            // index error.
            if (_currentCameraState.Compressions.Count == 0)
            {
                throw new Exception("Compression count cannot be 0.");
            }

            _currentCompressionState = _currentCameraState.Compressions[0];
            _currentStreamIndex = 0;

            if (comboBoxStreamMode.Items.Count > 0)
            {
                comboBoxStreamMode.SelectedIndex = 0;
            }

            // Circular recording is a device-wide setting taken from _deviceState.System, not from
            // the camera. Enabled is true at this point, so these controls are shown.
            ConfigUtilities.SetValue(checkBoxCircularRecording, _deviceState.System.CircularRecording);
            checkBoxCircularRecording.Visible = _currentCameraState.Enabled;
            labelRecordingMode.Visible = _currentCameraState.Enabled;
            LoadStateRecordMode();
            LoadStateCompression();
        }

        /// <summary>
        /// Toggles the whole copy-to group together with its buttons and labels.
        /// </summary>
        private void EnableCopytoControls(bool enable)
        {
            groupBoxCopyTo.Enabled = enable;
            buttonCopyTo.Enabled = enable;
            buttonSelectAll.Enabled = enable;
            buttonClear.Enabled = enable;
            labelCameraCopyToDescription.Enabled = enable;
            labelCopyTo.Enabled = enable;
        }

        /// <summary>
        /// Toggles every compression label and input as one group, including the custom bitrate box
        /// and the stream audio checkbox.
        /// </summary>
        private void EnableCompressionControls(bool enable)
        {
            labelCompressionSettings.Enabled = enable;
            labelStreamModeDescription.Enabled = enable;
            labelStreamMode.Enabled = enable;
            comboBoxStreamMode.Enabled = enable;
            labelResolution.Enabled = enable;
            comboBoxResolution.Enabled = enable;
            labelFrameRate.Enabled = enable;
            comboBoxFrameRate.Enabled = enable;
            labelQuality.Enabled = enable;
            comboBoxQuality.Enabled = enable;
            labelBitrateType.Enabled = enable;
            comboBoxBitrateType.Enabled = enable;
            labelMaxBitrate.Enabled = enable;
            comboBoxMaxBitrate.Enabled = enable;
            labelCustomBitrate.Enabled = enable;
            numericUpDownCustomMaxBitrate.Enabled = enable;
            labelStreamAudio.Enabled = enable;
            checkBoxStreamAudio.Enabled = enable;
        }

        /// <summary>
        /// Opens a modal schedule editor, owned by this control, on the current camera's
        /// RecordingSchedules collection, with eight periods visible and the parameter and
        /// recording type columns shown.
        /// </summary>
        protected override void ShowRecordingSchedule()
        {
            var configRecordingSchedule = new HikvisionDeviceRecordingSchedule(_currentCameraState.RecordingSchedules)
                                              {
                                                  VisiblePeriodCount = 8
                                              };
            configRecordingSchedule.ShowParameters(true);
            configRecordingSchedule.ShowRecordingType(true);
            configRecordingSchedule.ShowRecordingTypeCommand(true);
            configRecordingSchedule.ShowDialog(this);
        }

        /// <summary>
        /// The keys bound here are the values that get stored in the compression FrameRate. Analog
        /// cameras use a fixed list whose key 0 means full frame. IP cameras always use
        /// FrameratesAbilities[0] whatever the current stream is, and the combo box is disabled
        /// when that list is empty.
        /// </summary>
        protected override void PopulateFrameRates()
        {
            var dictionary = new Dictionary<int, string>();
            if (!_currentCameraState.IsIPCamera)
            {
                dictionary.Add(0, "Full Frame");
                dictionary.Add(1, "1/16");
                dictionary.Add(2, "1");
                dictionary.Add(3, "2");
                dictionary.Add(4, "4");
                dictionary.Add(5, "8");
                dictionary.Add(6, "12");
            }
            else
            {
                dictionary = _currentCameraState.FrameratesAbilities[0];
                comboBoxFrameRate.Enabled = dictionary.Count > 0;
                labelFrameRate.Enabled = dictionary.Count > 0;
            }
            ConfigUtilities.BindComboBoxWithValues(comboBoxFrameRate, dictionary);
        }

        /// <summary>
        /// Left empty so that the base class does not change the event controls for this device.
        /// </summary>
        protected override void EnableEventControls(bool enabled)
        {
        }

        /// <summary>
        /// Event recording is always forced on and locked. The remaining recording-mode values are
        /// copied from the current camera state into their controls.
        /// </summary>
        protected override void LoadStateRecordMode()
        {
            ConfigUtilities.SetValue(checkBoxEventRecording, true);
            labelEnableEventRecording.Enabled = false;
            checkBoxEventRecording.Enabled = false;
            ConfigUtilities.SetValue(comboBoxRecordingVideo, _currentCameraState.IsRecordingOn);
            ConfigUtilities.SetValue(comboBoxPreEvent, _currentCameraState.PreEvent);
            ConfigUtilities.SetValue(comboBoxPostEvent, _currentCameraState.PostEvent);
            ConfigUtilities.SetValue(numericUpDownExpiredTime, _currentCameraState.ExpiredTime);
            ConfigUtilities.SetValue(checkBoxRedundant, _currentCameraState.IsRedundantOn);
            ConfigUtilities.SetValue(checkBoxAudioRecording, _currentCameraState.IsRecordAudio);
        }

        /// <summary>
        /// The order matters. The resolution and frame rate lists are bound before their values are
        /// set, so the values can match an item. InitControlsForIPCameras runs last so that its
        /// Enabled decisions win. Nothing happens when no compression is loaded.
        /// </summary>
        protected override void LoadStateCompression()
        {
            if (_currentCompressionState != null)
            {
                ConfigUtilities.SetValue(checkBoxStreamAudio, _currentCompressionState.IsAudioOn);
                PopulateResolution();
                ConfigUtilities.SetValue(comboBoxResolution, _currentCompressionState.Resolution);

                // default select middle resolution if available.
                if (_currentCompressionState.Resolution.HasValue &&
                    comboBoxResolution.SelectedIndex == -1 &&
                    comboBoxResolution.Items.Count > (int)CompressionResolutionType.QCIF)
                {
                    comboBoxResolution.SelectedIndex = (int)CompressionResolutionType.QCIF;
                }

                PopulateFrameRates();
                ConfigUtilities.SetValue(comboBoxQuality, _currentCompressionState.ImageQuality);
                // A missing frame rate is passed on as null rather than as a default number, so no
                // item is selected.
                ConfigUtilities.SetValue(comboBoxFrameRate, _currentCompressionState.FrameRate.HasValue ? (int?)_currentCompressionState.FrameRate.GetValueOrDefault() : null);
                ConfigUtilities.SetValue(comboBoxBitrateType, _currentCompressionState.BitrateType);
                LoadStateMaxBitrate(_currentCompressionState);
                EnableQuality();
                InitControlsForIPCameras();
            }
        }


        /// <summary>
        /// Copies the control values into the current compression object. Saving on the event
        /// stream also clears its IsEventRecordingOn flag.
        /// </summary>
        protected override void SaveStateCompression()
        {
            if (_currentCompressionState != null)
            {
                if (_currentStreamIndex == (int)StreamType.event_)
                {
                    _currentCompressionState.IsEventRecordingOn = false;
                }
                _currentCompressionState.IsAudioOn = ConfigUtilities.GetValue(checkBoxStreamAudio);
                _currentCompressionState.ImageQuality = ConfigUtilities.GetValue(comboBoxQuality);
                _currentCompressionState.Resolution = ConfigUtilities.GetValue(comboBoxResolution);
                _currentCompressionState.FrameRate = ConfigUtilities.GetValue(comboBoxFrameRate) != null ? (uint?)ConfigUtilities.GetValue(comboBoxFrameRate) : null;
                _currentCompressionState.BitrateType = ConfigUtilities.GetValue(comboBoxBitrateType);

                // set the max bitrate for custom bitrate.
                if (comboBoxMaxBitrate.SelectedIndex != -1)
                {
                    if (comboBoxMaxBitrate.SelectedIndex == comboBoxMaxBitrate.Items.Count - 1)
                    {
                        uint theBitrate = Convert.ToUInt32(numericUpDownCustomMaxBitrate.Value) * 1024;
                        _currentCompressionState.MaxBitrate = MaxUint + theBitrate;
                    }
                    else
                    {
                        _currentCompressionState.MaxBitrate = (uint)ConfigUtilities.GetValue(comboBoxMaxBitrate).Value;
                    }
                }
            }

        }

        /// <summary>
        /// Enables or disables the stream audio, pre-event, post-event, expiry and redundancy
        /// controls to follow the recording checkbox. The schedule button additionally requires
        /// Single mode.
        /// </summary>
        protected override void checkBoxRecordingVideo_CheckedChanged(object sender, EventArgs e)
        {
            buttonSchedule.Enabled = (comboBoxRecordingVideo.Checked && _mode == ConfigMode.Single);
            checkBoxStreamAudio.Enabled = comboBoxRecordingVideo.Checked;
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

        /// <summary>
        /// Builds four resolution lists. The list at position 1 offers only CIF and QCIF. Positions
        /// 0, 2 and 3 hold the same dictionary object, so a change to one of them shows up in all
        /// three.
        /// </summary>
        protected override void InitializeResolutionDictionary()
        {
            _resolutionDropDownValues = new List<Dictionary<int, string>>();
            var dictionaryR = new Dictionary<int, string>();
            dictionaryR.Add((int)CompressionResolutionType.CIF, "CIF");
            dictionaryR.Add((int)CompressionResolutionType.QCIF, "QCIF");
            dictionaryR.Add((int)CompressionResolutionType.FourCIF, "4CIF");
            dictionaryR.Add((int)CompressionResolutionType.TwoCIF, "2CIF");

            var dictionarya = new Dictionary<int, string>();
            dictionarya.Add((int)CompressionResolutionType.CIF, "CIF");
            dictionarya.Add((int)CompressionResolutionType.QCIF, "QCIF");

            _resolutionDropDownValues.Add(dictionaryR);
            _resolutionDropDownValues.Add(dictionarya);
            _resolutionDropDownValues.Add(dictionaryR);
            _resolutionDropDownValues.Add(dictionaryR);
        }

        /// <summary>
        /// Re-evaluates quality enablement when the user commits a bitrate type choice, as opposed
        /// to a programmatic change.
        /// </summary>
        private void comboBoxBitrateType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            EnableQuality();
        }

        #endregion

        /// <summary>
        /// For IP cameras, the stream mode items are the Value texts of StreamTypeAbilities in list
        /// order, so item position equals the list index. The first item is selected when any
        /// exist. Nothing happens without a current camera.
        /// </summary>
        protected override void PopulateStreamModeComboBox()
        {
            if (_currentCameraState == null)
            {
                return;
            }

            if (_currentCameraState.IsIPCamera)
            {
                comboBoxStreamMode.Items.Clear();
                for (int i = 0; i < _currentCameraState.StreamTypeAbilities.Count; i++)
                {
                    KeyValuePair<int, string> type = _currentCameraState.StreamTypeAbilities[i];
                    comboBoxStreamMode.Items.Add(type.Value);
                }

                if (comboBoxStreamMode.Items.Count > 0)
                {
                    comboBoxStreamMode.SelectedIndex = 0;
                }
            }
            else
            {
                base.PopulateStreamModeComboBox();
            }
        }

        /// <summary>
        /// For IP cameras, the resolution combo box is bound to the ability list of the current
        /// stream. An empty list returns early, which leaves the previously bound items in place.
        /// </summary>
        protected override void PopulateResolution()
        {
            if (_currentCameraState == null)
            {
                return;
            }
            if (!_currentCameraState.IsIPCamera)
            {
                base.PopulateResolution();
            }
            else
            {
                if (_currentCameraState.ResolutionAbilities[_currentStreamIndex].Count == 0)
                {
                    return;
                }

                var ds = new BindingSource();
                ds.DataSource = _currentCameraState.ResolutionAbilities[_currentStreamIndex];
                comboBoxResolution.DataSource = ds;
                comboBoxResolution.DisplayMember = "value";
                comboBoxResolution.ValueMember = "key";
            }

        }

        /// <summary>
        /// For IP cameras, the combo box is bound to BitrateAbilities even when that list is empty.
        /// The combo box and its label are disabled in that case.
        /// </summary>
        protected override void PopulateMaxBitrateComboBox()
        {
            if (_currentCameraState == null)
            {
                return;
            }

            if (!_currentCameraState.IsIPCamera)
            {
                base.PopulateMaxBitrateComboBox();
            }
            else
            {
                comboBoxMaxBitrate.Enabled = _currentCameraState.BitrateAbilities.Count > 0;
                labelMaxBitrate.Enabled = _currentCameraState.BitrateAbilities.Count > 0;
                var ds = new BindingSource();
                ds.DataSource = _currentCameraState.BitrateAbilities;
                comboBoxMaxBitrate.DataSource = ds;
                comboBoxMaxBitrate.DisplayMember = "value";
                comboBoxMaxBitrate.ValueMember = "key";
            }
        }

        /// <summary>
        /// For IP cameras, the combo box is bound to BitrateTypeAbilities and is enabled only when
        /// that list has entries. Analog cameras use the base list.
        /// </summary>
        protected override void PopulateBitrateTypeComboBox()
        {
            if (_currentCameraState == null)
            {
                return;
            }

            if (_currentCameraState.IsIPCamera)
            {
                comboBoxBitrateType.Enabled = _currentCameraState.BitrateTypeAbilities.Count > 0;
                labelBitrateType.Enabled = _currentCameraState.BitrateTypeAbilities.Count > 0;
                var ds = new BindingSource();
                ds.DataSource = _currentCameraState.BitrateTypeAbilities;
                comboBoxBitrateType.DataSource = ds;
                comboBoxBitrateType.DisplayMember = "value";
                comboBoxBitrateType.ValueMember = "key";
            }
            else
            {
                base.PopulateBitrateTypeComboBox();
            }
        }

        /// <summary>
        /// Ignores the value passed in. The custom bitrate box is shown only when the max bitrate
        /// combo box is enabled and its selected value is -1. The selected value must be an int, or
        /// the cast throws.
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

        #region Component Designer generated code

        /// <summary>
        /// Releases the designer components before handing disposal on to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wraps the numeric controls in BeginInit and EndInit, and layout in Suspend and Resume,
        /// while it hooks the bitrate type handler and sets font-based scaling.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExpiredTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomMaxBitrate)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxBitrateType
            // 
            this.comboBoxBitrateType.SelectionChangeCommitted += new System.EventHandler(this.comboBoxBitrateType_SelectionChangeCommitted);
            // 
            // Tvr60DeviceRecording
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Tvr60DeviceRecording";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExpiredTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomMaxBitrate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
