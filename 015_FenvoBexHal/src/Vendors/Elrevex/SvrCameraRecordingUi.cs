/*
 * Windows Forms user control that shows and edits the recording settings of one camera channel:
 * live and recording frame rates, continuous or timelapse recording, audio, resolution, bitrate,
 * compression, rotation, event pre/post recording and motion detection. The constructor and
 * LoadSchedules fill the two schedule lists from the driver, then LoadData copies a CameraData
 * object into the controls and SaveData writes the controls back into the same object. Between
 * those calls the checkbox and combo handlers keep dependent controls enabled or visible and raise
 * RecordingSettingsChanged, AudioRecordingChanged and ResolutionChanged. Frame rates are stored on
 * the channel as milliseconds per frame and shown as frames per second, so both load and save
 * divide 1000 by the value. IsValid is meant to run before SaveData, because SaveData reads the
 * schedule selections.
 */
namespace FenvoBex.Hal.Vendors.Elrevex
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using FenvoBex.Hal.Vendors.Elrevex.LnrApi;

    public partial class SvrCameraRecordingUi : UserControl
    {
        /// <summary>
        /// Supplies the schedule configuration, codec lookup and motion-detection conditions.
        /// </summary>
        private SvrDriver _driver;
        /// <summary>
        /// Null until LoadData runs; most loaders return early while it is null, and
        /// IsVideoStandardNtsc only reloads once it is set.
        /// </summary>
        private CameraData _cameraData;
        /// <summary>
        /// Localized text used as an extra frame-rate entry; on save it stands for 1000 ms per
        /// frame, and on load a 1000 ms rate is shown as this entry when the live rate is above 1.
        /// </summary>
        private string KeyFrame;
        /// <summary>
        /// Stays empty until IsVideoStandardNtsc is set; LoadVideoSettingsResolution then filters
        /// by the channel's own standard instead.
        /// </summary>
        private string _videoStandard = string.Empty;

        /// <summary>
        /// The resolution combo is bound to plain strings, so SelectedValue is the shown "W x H"
        /// text, or an empty string when nothing is selected.
        /// </summary>
        public string Resolution { get { return Convert.ToString(comboBoxResolution.SelectedValue); } }

        /// <summary>
        /// Write-only; only switches the audio checkbox on or off and leaves its checked state
        /// unchanged.
        /// </summary>
        public bool AudioRecording
        {
            set
            {
                this.checkBoxAudioRecording.Enabled = value;
            }
        }

        /// <summary>
        /// Stores "NTSC" or "PAL" for the frame-rate and resolution filters and, when a camera is
        /// already loaded, rebuilds the stream and video lists so they match the new standard.
        /// </summary>
        public bool IsVideoStandardNtsc
        {
            set
            {
                _videoStandard = value ? "NTSC" : "PAL";

                if (_cameraData == null)
                {
                    return;
                }

                LoadStreamSettings();

                LoadVideoSettings();
            }
        }

        /// <summary>
        /// InitializeComponent must run first so the controls exist before LocalizeControls
        /// overwrites their designer texts.
        /// </summary>
        public SvrCameraRecordingUi(SvrDriver driver)
        {
            this.InitializeComponent();

            this.LocalizeControls();

            _driver = driver;

            // Read once here, so later comparisons and saves use the same string that was put into
            // the lists.
            this.KeyFrame = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingKeyFrameOnly);

            // With no cameras in the driver the whole control stays disabled and the schedule
            // lists are not filled.
            Enabled = _driver.GetCameraDataList().Count > 0;

            if (!Enabled)
            {
                return;
            }

            LoadSchedules();
        }

        /// <summary>
        /// Replaces the fixed designer captions with texts from CoordinatorText; both schedule
        /// labels and both seconds labels share one text each.
        /// </summary>
        private void LocalizeControls()
        {
            this.groupBoxStream.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingContinuousMode);
            this.labelLiveFrameRate.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingLiveFrameRate);
            this.checkBoxContinuousRecording.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingContinuous);
            this.checkBoxTimelapseRecording.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingTimelapse);
            this.labelRecordingFrameRates.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingRecordingFrameRate);
            this.labelContinuousSchedule.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelSchedule);
            this.checkBoxAudioRecording.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingAudioRecording);
            this.groupBoxVideo.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForVideo);
            this.labelResolution.Text = CoordinatorText.GetText(TextId.CommonLabelResolution);
            this.labelBitrateType.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingBitrate);
            this.labelCompression.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingCompression);
            this.labelRotation.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingRotation);
            this.groupBoxEventMode.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingEventMode);
            this.checkBoxEventRecording.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingEventRecording);
            this.labelEventFrameRates.Text = CoordinatorText.GetText(TextId.CommonLabelFrameRate);
            this.labelPreEvent.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingPreEvent);
            this.labelPostEvent.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingPostEvent);
            this.labelPreEventSeconds.Text = CoordinatorText.GetText(TextId.CommonTextSeconds);
            this.labelPostEventSeconds.Text = CoordinatorText.GetText(TextId.CommonTextSeconds);
            this.groupBoxMotionDetection.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingCameraMotionDetection);
            this.labelEventTimeZone.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelSchedule);
            this.checkBoxMotionDetectionTriggerEventRecording.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForTriggerEventRecording);
            this.checkBoxMotionDetectionTriggerAlarm.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForTriggerAlarm);
        }

        /// <summary>
        /// Builds the ID-to-name map from the driver's recorder configuration; Dictionary.Add
        /// throws if two schedules share an ID.
        /// </summary>
        public void LoadSchedules()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();

            // Keyed by schedule ID, so schedules sharing a TzLongName are all listed.
            foreach (TimeZonesTypeTZ schedule in _driver.Configuration.Recorder.Settings.TimeZones.TZ)
            {
                dict.Add(schedule.ID, schedule.TzLongName);
            }

            this.LoadSchedule(dict, this.comboBoxRecordingSchedule);
            this.LoadSchedule(dict, this.comboBoxMotionDetectionSchedule);
        }

        /// <summary>
        /// Same as the parameterless overload but takes the schedules from the caller, so the lists
        /// can be refreshed from a list that is not yet in the driver configuration.
        /// </summary>
        public void LoadSchedules(List<TimeZonesTypeTZ> scheduleslist)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();

            foreach (TimeZonesTypeTZ schedule in scheduleslist)
            {
                dict.Add(schedule.ID, schedule.TzLongName);
            }

            this.LoadSchedule(dict, this.comboBoxRecordingSchedule);
            this.LoadSchedule(dict, this.comboBoxMotionDetectionSchedule);
        }

        /// <summary>
        /// Rebinds one combo to the schedule map while keeping the user's choice: the previously
        /// selected ID is restored after rebinding, and "1" is tried when nothing was selected
        /// before.
        /// </summary>
        private void LoadSchedule(Dictionary<string, string> schedules, ComboBox comboBox)
        {
            // last value 
            string last = 1.ToString();
            if (comboBox.SelectedValue != null)
            {
                last = comboBox.SelectedValue as string;
            }

            // The binding lists KeyValuePair items, so Value gives the shown name and Key the
            // schedule ID returned by SelectedValue.
            comboBox.DataSource = new BindingSource(schedules, null);
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";

            // If the remembered ID is no longer in the map, the selection the binding made stays
            // in place.
            comboBox.SelectedValue = last;
        }

        /// <summary>
        /// Loading needs a channel and a source; otherwise the control is disabled and keeps its
        /// old contents.
        /// </summary>
        public void LoadData(CameraData cameraData)
        {
            _cameraData = cameraData;
            Enabled = _cameraData != null && _cameraData.Channel != null && _cameraData.Source != null;

            if (!Enabled)
            {
                return;
            }

            // The order matters: stream settings fill comboBoxLiveFrameRate, whose text
            // LoadEventModeSettings later parses.
            LoadStreamSettings();

            LoadVideoSettings();

            LoadEventModeSettings();

            LoadMotionDetectionSettings();
        }

        /// <summary>
        /// Live rates go first because LoadStreamSettingsRecordingFrameRates reads
        /// comboBoxLiveFrameRate.Text, and recording rates go before audio because audio is only
        /// enabled while continuous recording is checked.
        /// </summary>
        private void LoadStreamSettings()
        {
            if (_cameraData == null || _cameraData.Source == null)
            {
                return;
            }

            this.LoadStreamSettingsLiveFrameRates();

            this.LoadStreamSettingsRecordingFrameRates();

            // schedule
            if (_cameraData.Channel.Recording.TzId != null)
            {
                // Without a stored TzId the selection kept by LoadSchedule stays.
                this.comboBoxRecordingSchedule.SelectedValue = _cameraData.Channel.Recording.TzId.Value;
            }

            // audio
            this.LoadStreamSettingsAudioRecording();
        }

        /// <summary>
        /// Builds the selectable live frame rates from the source capabilities and hands them to
        /// UpdateLiveFramerate; with no capability entries the combo is left as it was.
        /// </summary>
        private void LoadStreamSettingsLiveFrameRates()
        {
            if (_cameraData == null || _cameraData.Source == null)
            {
                return;
            }

            List<string> frameRatesList = new List<string>();

            SourceCapabilitiesVideoSource videoSource = _cameraData.Source.SourceCapabilities.VideoSource;

            if (videoSource.FrameRates == null)
            {
                return;
            }

            if (videoSource.FrameRates.Length == 0)
            {
                return;
            }

            // The type of the first element decides how the whole array is read: as a list of
            // single rates, or as one range taken from element 0 only.
            if (videoSource.FrameRates[0] is SourceCapabilitiesVideoSourceFrameRate)
            {
                foreach (SourceCapabilitiesVideoSourceFrameRate framerate in videoSource.FrameRates)
                {
                    // Rates without a video standard are always listed; tagged rates only when
                    // their enum name matches _videoStandard ignoring case, so while that field is
                    // empty no tagged rate is listed.
                    if (!framerate.VideoStandardSpecified)
                    {
                        // no specification
                        frameRatesList.Add(framerate.rate);
                        continue;
                    }

                    // check suppported standard
                    if (string.Compare(framerate.VideoStandard.ToString(), _videoStandard, true) == 0)
                    {
                        frameRatesList.Add(framerate.rate);
                    }
                }
            }
            else if (videoSource.FrameRates[0] is SourceCapabilitiesVideoSourceFrameRateRange)
            {
                var framerateRange = videoSource.FrameRates[0] as SourceCapabilitiesVideoSourceFrameRateRange;
                // The range is inclusive: min "1" and max "30" give the entries "1" through "30".
                int min = int.Parse(framerateRange.min);
                int max = int.Parse(framerateRange.max);
                for (int i = min; i < (max + 1); i++)
                {
                    frameRatesList.Add(Convert.ToString(i));
                }
            }

            this.UpdateLiveFramerate(frameRatesList);
        }

        private void UpdateLiveFramerate(List<string> frameRatesList)
        {
            BindingSource bindingSource = new BindingSource();
            bindingSource.DataSource = frameRatesList;
            this.comboBoxLiveFrameRate.DataSource = bindingSource;
            // A single choice leaves nothing to pick, so the combo is only enabled with two or
            // more entries.
            this.comboBoxLiveFrameRate.Enabled = frameRatesList.Count > 1;

            // get the current setting
            int framesPerSecond = 1000 / Convert.ToInt32(_cameraData.Channel.VideoSource.FrameRate.Value);
            // The channel holds milliseconds per frame: 40 becomes 25 and selects the "25" entry
            // if listed; integer division makes 33 become 30.
            this.comboBoxLiveFrameRate.Text = Convert.ToString(framesPerSecond);
        }

        /// <summary>
        /// Sets the continuous/timelapse checkboxes and fills either the recording frame-rate list
        /// (frames per second) or the timelapse numeric box (seconds per frame) from the channel's
        /// recording interval.
        /// </summary>
        private void LoadStreamSettingsRecordingFrameRates()
        {
            if (_cameraData == null || _cameraData.Source == null)
            {
                return;
            }

            // The continuous checkbox handler is wired to Click, so setting Checked here does not
            // run it.
            this.checkBoxContinuousRecording.Checked = _cameraData.Channel.Recording.StateSpecified ? _cameraData.Channel.Recording.State : false;
            this.comboBoxRecordingSchedule.Enabled = this.checkBoxContinuousRecording.Checked;

            int currentRecordingFrameRate = int.Parse(_cameraData.Channel.Recording.FrameRate.Value);
            string videoCodec = _driver.GetVideoCodecFromSourceType(_cameraData.Channel.VideoSource.SourceType);
            bool isMjpeg = this.IsMjpeg(videoCodec);
            this.checkBoxTimelapseRecording.Enabled = isMjpeg;
            if (!isMjpeg)
            {
                this.comboBoxRecordingFrameRate.Visible = true;
            }

            // An interval of 2000 ms or more is treated as timelapse: 5000 ms shows as 5 seconds
            // per frame. The numeric box only accepts 2 to 3600, so the seconds value must lie in
            // that range.
            if (currentRecordingFrameRate >= 2000)
            {
                if (!isMjpeg)
                {
                    this.checkBoxTimelapseRecording.Checked = false;
                    this.checkBoxTimelapseRecording.Enabled = false;
                }
                else
                {
                    // Setting Checked raises checkBoxTimelapseRecording_CheckedChanged, which
                    // swaps the label text and disables continuous recording before the lines
                    // below repeat that.
                    this.checkBoxTimelapseRecording.Checked = true;
                    this.checkBoxTimelapseRecording.Enabled = true;
                    this.checkBoxContinuousRecording.Checked = false;
                    this.checkBoxContinuousRecording.Enabled = false;
                }

                this.comboBoxRecordingFrameRate.Visible = false;
                this.numericUpDownRecordingFrameRate.Value = currentRecordingFrameRate / 1000;
            }
            else
            {
                this.checkBoxTimelapseRecording.Checked = false;
                // For MJPEG, timelapse can only be picked while continuous recording is off.
                this.checkBoxTimelapseRecording.Enabled = isMjpeg ? !this.checkBoxContinuousRecording.Checked : false;
                this.checkBoxContinuousRecording.Enabled = true;
                this.comboBoxRecordingFrameRate.Visible = true;

                int liveFrameRate = int.Parse(_cameraData.Channel.VideoSource.FrameRate.Value);
                liveFrameRate = 1000 / liveFrameRate;
                var frameRateList = new List<string>();
                // Non-MJPEG codecs get the live rate plus the key-frame entry, for example 40 ms
                // gives ["25", KeyFrame]; MJPEG, or a live rate of 1, gets every rate from 1 up,
                // for example 200 ms gives "1" to "5".
                if (!isMjpeg && liveFrameRate != 1)
                {
                    frameRateList.Add(Convert.ToString(liveFrameRate));
                    frameRateList.Add(this.KeyFrame);
                }
                else
                {
                    for (int i = 1; i < (liveFrameRate + 1); i++)
                    {
                        frameRateList.Add(System.Convert.ToString(i));
                    }
                }

                BindingSource bindingSource = new BindingSource();
                bindingSource.DataSource = frameRateList;
                this.comboBoxRecordingFrameRate.DataSource = bindingSource;
                this.comboBoxRecordingFrameRate.Enabled = frameRateList.Count > 0 && this.checkBoxContinuousRecording.Checked;

                // Selected framerate is set here
                if (currentRecordingFrameRate > 0)
                {
                    // A stored 0 stays 0, matches no entry, and leaves the combo on its default
                    // selection.
                    currentRecordingFrameRate = 1000 / currentRecordingFrameRate;
                }

                if (!isMjpeg)
                {
                    // A stored 1 fps (1000 ms) means key-frame only when the live rate is higher;
                    // this needs comboBoxLiveFrameRate.Text to already hold the number set by
                    // UpdateLiveFramerate.
                    if (currentRecordingFrameRate == 1 && int.Parse(this.comboBoxLiveFrameRate.Text) > 1)
                    {
                        this.SelectComboBoxValue(comboBoxRecordingFrameRate, this.KeyFrame);
                    }
                    else
                    {
                        this.SelectComboBoxValue(this.comboBoxRecordingFrameRate, currentRecordingFrameRate.ToString());
                    }
                }
                else
                {
                    this.SelectComboBoxValue(this.comboBoxRecordingFrameRate, currentRecordingFrameRate.ToString());
                }

            }
        }

        private void LoadStreamSettingsAudioRecording()
        {
            if (_cameraData == null || _cameraData.Source == null)
            {
                return;
            }

            if (_cameraData.Source.SourceCapabilities.AudioSource2 != null)
            {
                // Audio can be toggled only while continuous recording is on; AudioRecordingOn
                // must be present on the channel when the source has audio.
                checkBoxAudioRecording.Enabled = checkBoxContinuousRecording.Checked;
                this.checkBoxAudioRecording.Checked = _cameraData.Channel.Recording.AudioRecordingOn.Value;
            }
            else
            {
                this.checkBoxAudioRecording.Checked = false;
                this.checkBoxAudioRecording.Enabled = false;
            }

        }

        /// <summary>
        /// Fills resolution, bitrate, compression and rotation from the channel, using the source
        /// capabilities for each control's choices or limits.
        /// </summary>
        private void LoadVideoSettings()
        {
            if (_cameraData == null || _cameraData.Source == null)
            {
                return;
            }

            this.LoadVideoSettingsResolution();

            // A channel without a bitrate is shown with "0".
            string bitRateValue = _cameraData.Channel.VideoSource.Bitrate != null ? _cameraData.Channel.VideoSource.Bitrate.Value : "0";
            customNumericBitrate.Populate(_cameraData.Source.SourceCapabilities.VideoSource.Bitrate, bitRateValue);

            int quality = _cameraData.Channel.VideoSource.Quality != null ? Convert.ToInt32(_cameraData.Channel.VideoSource.Quality) : 0;
            // The channel stores quality but the control shows compression as 100 minus quality:
            // quality 80 shows 20, and a missing quality shows 100.
            int brightnessValue = 100 - quality;
            customNumericCompression.Populate(_cameraData.Source.SourceCapabilities.VideoSource.Quality, brightnessValue.ToString());
            this.LoadVideoSettingsRotation();
        }

        private void LoadVideoSettingsResolution()
        {
            if (_cameraData == null || _cameraData.Source == null)
            {
                return;
            }

            if (_cameraData.Source.SourceCapabilities.VideoSource.Resolutions == null)
            {
                return;
            }

            if (_cameraData.Source.SourceCapabilities.VideoSource.Resolutions.Length == 0)
            {
                return;
            }

            List<string> resolutionList = new List<string>();
            
            foreach (SourceCapabilitiesVideoSourceResolution resolution in _cameraData.Source.SourceCapabilities.VideoSource.Resolutions)
            {
                // The "W x H" format must match what SaveVideoSettings splits on 'x' and what
                // ResolutionChanged passes on.
                string value = string.Format("{0} x {1}", resolution.width, resolution.height);

                if (!resolution.VideoStandardSpecified)
                {
                    resolutionList.Add(value);
                }
                else
                {
                    if (resolution.VideoStandard == VideoStandard.NONE)
                    {
                        resolutionList.Add(value);
                        continue;
                    }

                    // With no standard set through IsVideoStandardNtsc, tagged resolutions follow
                    // the channel's current video standard.
                    if (string.IsNullOrEmpty(_videoStandard)
                        && resolution.VideoStandard.ToString() == _cameraData.Channel.VideoSource.VideoStandard.ToString())
                    {
                        resolutionList.Add(value);
                        continue;
                    }

                    // Once a standard is set, only resolutions tagged with it (or NONE or
                    // untagged) are listed.
                    if (resolution.VideoStandard.ToString() == _videoStandard.ToUpper())
                    {
                        resolutionList.Add(value);
                    }
                }
            }

            BindingSource bindingSource = new BindingSource();
            bindingSource.DataSource = resolutionList;
            // Clearing the DataSource first makes the combo drop the old list before binding the
            // new one.
            this.comboBoxResolution.DataSource = null;
            this.comboBoxResolution.DataSource = bindingSource;
            this.comboBoxResolution.EndUpdate();

            string width = _cameraData.Channel.VideoSource.Resolution.Width.Value;
            string height = _cameraData.Channel.VideoSource.Resolution.Height.Value;

            string resolutionValue = string.Format("{0} x {1}", width, height);
            // Setting Text selects the channel's current resolution when it is one of the listed
            // entries.
            comboBoxResolution.Text = resolutionValue;
        }

        private void LoadVideoSettingsRotation()
        {
            if (_cameraData == null || _cameraData.Source == null)
            {
                return;
            }

            List<string> rotationList = null;
            SourceCapabilitiesVideoSourceRotation percentRange = _cameraData.Source.SourceCapabilities.VideoSource.Rotation;
            
            if (percentRange != null)
            {
                rotationList = new List<string>();

                int min = int.Parse(percentRange.min);
                int max = int.Parse(percentRange.max);
                int step = int.Parse(percentRange.step);
                // Stepping from min to max keeps only 0, 90, 180 and 270: min 0, max 360, step 90
                // lists "0", "90", "180", "270" and skips 360.
                for (int i = min; i < (max + 1); i += step)
                {
                    switch (i)
                    {
                        case 0: // This value is acceptable.
                        case 90: // This value is acceptable.
                        case 180: // This value is acceptable.
                        case 270: // This value is acceptable.
                            break;
                        default: // This value is not in the list of acceptable values.
                            continue; // Skip this range step.
                    }

                    rotationList.Add(Convert.ToString(i));
                }

                BindingSource bindingSource = new BindingSource();
                bindingSource.DataSource = rotationList;
                this.comboBoxRotation.DataSource = null;
                this.comboBoxRotation.DataSource = bindingSource;
                this.comboBoxRotation.EndUpdate();
                // Selects the channel's stored rotation if that string is in the list.
                this.comboBoxRotation.Text = _cameraData.Channel.VideoSource.Rotation;
            }
            else
            {
                // Without a rotation capability the combo is emptied and disabled, so IsValid
                // skips it and SaveVideoSettings writes no rotation.
                this.comboBoxRotation.DataSource = null;
                this.comboBoxRotation.Enabled = false;
            }
        }

        /// <summary>
        /// Has no null guard of its own; LoadData calls it only after checking the channel and
        /// source. All stored times are milliseconds and are turned into frames per second or whole
        /// seconds here.
        /// </summary>
        private void LoadEventModeSettings()
        {
            // frame rates
            int framesPerSecond = (_cameraData.Channel.VideoSource.FrameRate == null) ? 0 : int.Parse(_cameraData.Channel.VideoSource.FrameRate.Value);
            if (framesPerSecond != 0)
            {
                // 40 ms per frame gives 25 frames per second; a missing rate stays 0.
                framesPerSecond = 1000 / framesPerSecond;
            }

            int eventFrameRatesPerSecond = (_cameraData.Channel.Event == null || _cameraData.Channel.Event.FrameRate == null) ? 0 : int.Parse(_cameraData.Channel.Event.FrameRate.Value);
            if (eventFrameRatesPerSecond != 0)
            {
                eventFrameRatesPerSecond = 1000 / eventFrameRatesPerSecond;
            }

            int preValueInMilliseconds = (_cameraData.Channel.Event == null || _cameraData.Channel.Event.PrerollMS == null) ? 0 : int.Parse(_cameraData.Channel.Event.PrerollMS.Value);
            if (preValueInMilliseconds != 0)
            {
                // Integer division drops the fraction: 2500 ms shows as 2 seconds.
                preValueInMilliseconds = preValueInMilliseconds / 1000;
            }

            int postValueInMilliseconds = (_cameraData.Channel.Event == null || _cameraData.Channel.Event.PostrollMS == null) ? 0 : int.Parse(_cameraData.Channel.Event.PostrollMS.Value);
            if (postValueInMilliseconds != 0)
            {
                postValueInMilliseconds = postValueInMilliseconds / 1000;
            }

            List<string> frameRateList = new List<string>();
            // For only MJPEG camera,it support one frame for second
            // For H.264 cameras, it support "最後のフレームのみ"
            string videoCodec = _driver.GetVideoCodecFromSourceType(_cameraData.Channel.VideoSource.SourceType);
            bool isMjpeg = this.IsMjpeg(videoCodec);
            // The event list follows the same rule as the recording list, built from the live rate
            // read from the channel.
            if (!isMjpeg && framesPerSecond != 1)
            {
                frameRateList.Add(Convert.ToString(framesPerSecond));
                frameRateList.Add(this.KeyFrame);
            }
            else
            {
                for (int i = 1; i < (framesPerSecond + 1); i++)
                {
                    frameRateList.Add(Convert.ToString(i));
                }
            }

            // event mode 
            // If not enabled the element does not exist
            if (_cameraData.Channel.Event != null && _cameraData.Channel.Event.FrameRate != null)
            {
                // An event frame rate of "0" is how SaveEventModeSettings records event recording
                // as off. Setting the checkbox through this property raises
                // checkBoxEventRecording_CheckedChanged when the state changes.
                EventModeRecordingEnabled = eventFrameRatesPerSecond > 0;
            }
            else
            {
                comboBoxEventFrameRate.DataSource = null;
                EventModeRecordingEnabled = false;
            }
            // The numeric boxes only take 0 to 900 (pre) and 0 to 999999999 (post) seconds, and
            // NumericUpDown throws for values outside its range.
            this.numericUpDownPreEventValue.Value = preValueInMilliseconds;
            this.numericUpDownPostEventValue.Value = postValueInMilliseconds;

            BindingSource bindingSource = new BindingSource();
            bindingSource.DataSource = frameRateList;
            this.comboBoxEventFrameRate.DataSource = bindingSource;

            // It is same the recording frame rate
            if (!isMjpeg)
            {
                // Same choice as for recording: a stored 1 fps with a faster live rate selects the
                // key-frame entry, a positive rate selects itself, and 0 falls back to the live
                // rate.
                if (eventFrameRatesPerSecond == 1 && int.Parse(this.comboBoxLiveFrameRate.Text) > 1)
                {
                    this.comboBoxEventFrameRate.Text = this.KeyFrame;
                }
                else if (eventFrameRatesPerSecond > 0)
                {
                    this.comboBoxEventFrameRate.Text = Convert.ToString(eventFrameRatesPerSecond);
                }
                else
                {
                    this.comboBoxEventFrameRate.Text = Convert.ToString(framesPerSecond);
                }
            }
            else if (this.checkBoxEventRecording.Checked)
            {
                // For MJPEG the stored rate is selected only while event recording is checked;
                // otherwise the selection is cleared.
                this.comboBoxEventFrameRate.Text = Convert.ToString(eventFrameRatesPerSecond);
            }
            else
            {
                this.comboBoxEventFrameRate.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Rebuilds the recording frame-rate list, and unless isRecording is true also the event
        /// list, from the currently selected live rate, then selects the live rate in each rebuilt
        /// combo.
        /// </summary>
        private void LoadEventModeSettingsFrameRates(bool isRecording)
        {
            if (_cameraData == null)
            {
                return;
            }

            if (comboBoxLiveFrameRate.SelectedIndex < 0)
            {
                return;
            }

            // The combo holds plain strings, so SelectedValue is the chosen text, such as "25".
            int liveFrameRatesPerSecond = int.Parse(this.comboBoxLiveFrameRate.SelectedValue.ToString());

            // Reorganize frame rates list

            string videoCodec = _driver.GetVideoCodecFromSourceType(_cameraData.Channel.VideoSource.SourceType);
            List<string> frameRateList = new List<string>();
            if (!this.IsMjpeg(videoCodec) && liveFrameRatesPerSecond != 1)
            {
                frameRateList.Add(Convert.ToString(liveFrameRatesPerSecond));
                frameRateList.Add(this.KeyFrame);
            }
            else
            {
                for (int i = 1; i < (liveFrameRatesPerSecond + 1); i++)
                {
                    frameRateList.Add(Convert.ToString(i));
                }
            }

            // event mode
            BindingSource bindingSource = new BindingSource();
            bindingSource.DataSource = frameRateList;
            this.comboBoxRecordingFrameRate.DataSource = bindingSource;
            // The recording choice is reset to the live rate each time the list is rebuilt.
            this.SelectComboBoxValue(this.comboBoxRecordingFrameRate, liveFrameRatesPerSecond.ToString());

            // The continuous-recording click only needs the recording list; the event list is
            // rebuilt only after a live-rate change.
            if (isRecording)
            {
                return;
            }

            BindingSource frameRatesBindingSource = new BindingSource();
            frameRatesBindingSource.DataSource = frameRateList;
            this.comboBoxEventFrameRate.DataSource = frameRatesBindingSource;

            this.SelectComboBoxValue(this.comboBoxEventFrameRate, liveFrameRatesPerSecond.ToString());
        }

        /// <summary>
        /// Write-only switch for the whole event group; turning it off also clears the event
        /// frame-rate selection.
        /// </summary>
        private bool EventModeRecordingEnabled
        {
            set
            {
                this.checkBoxEventRecording.Checked = value;
                this.comboBoxEventFrameRate.Enabled = value;
                this.numericUpDownPostEventValue.Enabled = value;
                this.numericUpDownPreEventValue.Enabled = value;
                if (!value)
                {
                    this.comboBoxEventFrameRate.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Enables the motion-detection controls only when the source reports the capability, then
        /// copies the driver's existing condition into them.
        /// </summary>
        private void LoadMotionDetectionSettings()
        {
            if (_cameraData == null || _cameraData.Source == null)
            {
                return;
            }

            MotionDetectionEnabled = _cameraData.Source.SourceCapabilities.CameraMotionDetection2 != null;

            if (!MotionDetectionEnabled)
            {
                return;
            }

            // A null condition leaves the schedule and checkboxes as they were.
            ConditionType settings = _driver.EventConditionCameraMotionDetectionGet(_cameraData.Channel);
            if (settings == null)
            {
                return;
            }

            comboBoxMotionDetectionSchedule.SelectedValue = settings.TzId;
            checkBoxMotionDetectionTriggerEventRecording.Checked = settings != null ? settings.EventMode : false;
            checkBoxMotionDetectionTriggerAlarm.Checked = settings != null ? settings.GenerateAlarm.Value : false;
        }

        private bool MotionDetectionEnabled
        {
            get
            {
                return comboBoxMotionDetectionSchedule.Enabled;
            }
            set
            {
                comboBoxMotionDetectionSchedule.Enabled = value;
                checkBoxMotionDetectionTriggerEventRecording.Enabled = value;
                checkBoxMotionDetectionTriggerAlarm.Enabled = value;
            }
        }

        /// <summary>
        /// Every enabled combo with no selection counts as one error and gets a message through
        /// errorProvider; disabled combos are not checked. Returns true only with zero errors.
        /// </summary>
        public bool IsValid()
        {
            this.errorProvider.Clear();
            this.errorProvider.Clear();

            int errorCount = 0;

            // continuous recording
            if (comboBoxRecordingSchedule.Enabled && comboBoxRecordingSchedule.SelectedValue == null)
            {
                errorCount++;
                errorProvider.SetError(comboBoxRecordingSchedule, CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfiguration_MessageBoxSelectValidSchedule));
            }

            // motion detection
            if (comboBoxMotionDetectionSchedule.Enabled && comboBoxMotionDetectionSchedule.SelectedValue == null)
            {
                errorCount++;
                errorProvider.SetError(comboBoxMotionDetectionSchedule, CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfiguration_MessageBoxSelectValidSchedule));
            }

            if (comboBoxLiveFrameRate.Enabled && comboBoxLiveFrameRate.SelectedValue == null)
            {
                errorCount++;
                errorProvider.SetError(comboBoxLiveFrameRate, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }

            if (comboBoxResolution.Enabled && comboBoxResolution.SelectedValue == null)
            {
                errorCount++;
                errorProvider.SetError(comboBoxResolution, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }

            if (comboBoxRotation.Enabled && comboBoxRotation.SelectedValue == null)
            {
                errorCount++;
                errorProvider.SetError(comboBoxRotation, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }

            return errorCount == 0;
        }

        /// <summary>
        /// Writes the controls back into the same CameraData passed to LoadData; motion-detection
        /// settings go to the condition object the driver creates.
        /// </summary>
        public void SaveData()
        {
            if (_cameraData == null)
            {
                return;
            }

            this.SaveStreamSettings();

            this.SaveEventModeSettings();

            this.SaveVideoSettings();

            this.SaveMotionDetectionSettings();
        }

        private void SaveStreamSettings()
        {
            // live frame rates
            // frame rate
            if (_cameraData.Source.SourceCapabilities.VideoSource.FrameRates != null)
            {
                // A new frame-rate object replaces the old one, in milliseconds: "25" in the combo
                // saves as "40".
                _cameraData.Channel.VideoSource.FrameRate = new ChannelVideoSourceFrameRate();
                _cameraData.Channel.VideoSource.FrameRate.Value = Convert.ToString(1000 / Convert.ToInt32(comboBoxLiveFrameRate.Text));
                _cameraData.Channel.VideoSource.FrameRate.units = FrameRateUnitsType.milliseconds;
                _cameraData.Channel.VideoSource.FrameRate.unitsSpecified = true;
            }

            // audio
            _cameraData.Channel.Recording.State = checkBoxContinuousRecording.Checked;
            _cameraData.Channel.Recording.AudioRecordingOn = new ChannelRecordingAudioRecordingOn();
            _cameraData.Channel.Recording.AudioRecordingOn.Value = checkBoxAudioRecording.Checked;

            // recording frame rate
            if (this.checkBoxContinuousRecording.Checked || this.checkBoxTimelapseRecording.Checked)
            {
                // The recording interval is rebuilt whenever continuous or timelapse is checked.
                _cameraData.Channel.Recording.FrameRate = new ChannelRecordingFrameRate();
                _cameraData.Channel.Recording.FrameRate.units = FrameRateUnitsType.milliseconds;
                _cameraData.Channel.Recording.FrameRate.unitsSpecified = true;
                
                if (checkBoxContinuousRecording.Checked)
                {
                    // An empty or key-frame choice counts as 1 fps, and 0 is raised to 1 so the
                    // division below never divides by zero.
                    int recordingFrameRate = string.IsNullOrEmpty(comboBoxRecordingFrameRate.Text) || comboBoxRecordingFrameRate.Text == KeyFrame ? 1 : Convert.ToInt32(comboBoxRecordingFrameRate.Text);
                    recordingFrameRate = recordingFrameRate == 0 ? 1 : recordingFrameRate;
                    if (comboBoxRecordingFrameRate.Text == KeyFrame)
                    {
                        // The key-frame entry is saved as 1000 ms;
                        // LoadStreamSettingsRecordingFrameRates shows it as the key-frame entry
                        // again when the live rate is above 1.
                        _cameraData.Channel.Recording.FrameRate.Value = Convert.ToString(1000);
                    }
                    else
                    {
                        _cameraData.Channel.Recording.FrameRate.Value = Convert.ToString(1000 / recordingFrameRate);
                    }
                }
                else
                {
                    // Timelapse seconds become milliseconds: 5 seconds per frame saves "5000",
                    // which loads back as timelapse because it is 2000 or more.
                    _cameraData.Channel.Recording.FrameRate.Value = Convert.ToString(1000 * this.numericUpDownRecordingFrameRate.Value);
                }
            }
            else
            {
                // With both modes off, "0" is written into the channel's existing recording
                // frame-rate object.
                _cameraData.Channel.Recording.FrameRate.Value = "0";
            }

            // schedule
            _cameraData.Channel.Recording.TzId = new ChannelRecordingTzId();
            // Saves the schedule ID, the key of the selected item, not its shown name.
            _cameraData.Channel.Recording.TzId.Value = comboBoxRecordingSchedule.SelectedValue.ToString();
        }

        /// <summary>
        /// Each value is written only when the source has the matching capability, mirroring how
        /// LoadVideoSettings filled the controls.
        /// </summary>
        private void SaveVideoSettings()
        {
            // Bitrate
            if (_cameraData.Source.SourceCapabilities.VideoSource.Bitrate != null)
            {
                _cameraData.Channel.VideoSource.Bitrate = new ChannelVideoSourceBitrate();
                _cameraData.Channel.VideoSource.Bitrate.Value = customNumericBitrate.Value;
            }

            // Compression Quality
            if (_cameraData.Source.SourceCapabilities.VideoSource.Quality != null)
            {
                var brightnessValue = customNumericCompression.Value;
                // Reverses the load conversion: a shown compression of 20 saves quality 80.
                int quality = 100 - Convert.ToInt32(brightnessValue);
                _cameraData.Channel.VideoSource.Quality = quality.ToString();
            }

            // Resolution
            if (_cameraData.Source.SourceCapabilities.VideoSource.Resolutions != null)
            {
                _cameraData.Channel.VideoSource.Resolution = new ChannelVideoSourceResolution();
                _cameraData.Channel.VideoSource.Resolution.Width = new ChannelVideoSourceResolutionWidth();
                _cameraData.Channel.VideoSource.Resolution.Height = new ChannelVideoSourceResolutionHeight();

                // "640 x 480" splits into "640 " and " 480", which Trim turns into width and
                // height.
                string[] array = comboBoxResolution.Text.Split(new char[] { 'x' });

                _cameraData.Channel.VideoSource.Resolution.Width.Value = array[0].Trim();
                _cameraData.Channel.VideoSource.Resolution.Height.Value = array[1].Trim();
            }

            // Rotation
            if (_cameraData.Source.SourceCapabilities.VideoSource.Rotation != null)
            {
                _cameraData.Channel.VideoSource.Rotation = comboBoxRotation.Text;
            }
        }

        /// <summary>
        /// Always writes all three event values as new objects, creating the event element first if
        /// the channel has none.
        /// </summary>
        private void SaveEventModeSettings()
        {
            // event -- frame rate event value, pre post settings
            if (_cameraData.Channel.Event == null)
            {
                _cameraData.Channel.Event = new ChannelEvent();
            }
            _cameraData.Channel.Event.FrameRate = new ChannelEventFrameRate();
            _cameraData.Channel.Event.FrameRate.units = FrameRateUnitsType.milliseconds;
            _cameraData.Channel.Event.FrameRate.unitsSpecified = true;

            _cameraData.Channel.Event.PrerollMS = new ChannelEventPrerollMS();
            _cameraData.Channel.Event.PostrollMS = new ChannelEventPostrollMS();
            // When event recording is off the values are set to "0" rather than removed, and
            // LoadEventModeSettings reads a zero rate as off.
            if (!this.checkBoxEventRecording.Checked)
            {
                // Pre, Post and the framerate values can not be deleted
                _cameraData.Channel.Event.FrameRate.Value = "0";
                _cameraData.Channel.Event.PrerollMS.Value = "0";
                _cameraData.Channel.Event.PostrollMS.Value = "0";
            }
            else
            {
                if (this.comboBoxEventFrameRate.Text == this.KeyFrame)
                {
                    _cameraData.Channel.Event.FrameRate.Value = Convert.ToString(1000);
                }
                else
                {
                    // 25 fps saves as 40 ms per frame.
                    _cameraData.Channel.Event.FrameRate.Value = Convert.ToString(1000 / int.Parse(this.comboBoxEventFrameRate.Text));
                }
                // Seconds become milliseconds: 30 saves "30000".
                _cameraData.Channel.Event.PrerollMS.Value = Convert.ToString(this.numericUpDownPreEventValue.Value * 1000);
                _cameraData.Channel.Event.PostrollMS.Value = Convert.ToString(this.numericUpDownPostEventValue.Value * 1000);
            }
        }

        /// <summary>
        /// Skipped when the source has no motion-detection capability; otherwise the control values
        /// are written onto the condition the driver returns.
        /// </summary>
        private void SaveMotionDetectionSettings()
        {
            if (_cameraData.Source.SourceCapabilities.CameraMotionDetection2 == null)
            {
                return;
            }

            // event server setting 
            ConditionType conditionSetting = _driver.EventConditionCameraMotionDetectionCreate(_cameraData.Channel);

            conditionSetting.TzId = comboBoxMotionDetectionSchedule.SelectedValue.ToString();
            conditionSetting.EventMode = this.checkBoxMotionDetectionTriggerEventRecording.Checked;
            conditionSetting.GenerateAlarm = new ConditionTypeGenerateAlarm();
            conditionSetting.GenerateAlarm.Value = this.checkBoxMotionDetectionTriggerAlarm.Checked;
        }

        /// <summary>
        /// Returns early unless the codec changed, the camera type is MPEG4 in any case, the
        /// manufacturer check passes and the driver reports the MPEG4 codec; only then is the live
        /// interval set to 1000 ms, which is 1 frame per second.
        /// </summary>
        private void ModifyConfigurationForSonyMpeg4Setting()
        {
            if (!_cameraData.IsCodecChanged)
            {
                return;
            }

            // Mpeg4 check
            if (_cameraData.Camera.Type.ToUpper() != "MPEG4")
            {
                return;
            }

            // We need Manufacturer check
            if (EquipmentManufacturerConverter.GetEquipmentManufacturer(_cameraData.Camera.Manufacturer) != EquipmentManufacturer.Sony)
            {
                return;
            }

            string videoCodec = _driver.GetVideoCodecFromSourceType(_cameraData.Channel.VideoSource.SourceType);

            // Codec check
            if (videoCodec != "MPEG4")
            {
                return;
            }

            // We need to change FPS to 1
            _cameraData.Channel.VideoSource.FrameRate.Value = "1000";
        }

        /// <summary>
        /// True when the motion-detection schedule selection is not the first entry.
        /// </summary>
        private bool IsMotionDetectionEnabled
        {
            get
            {
                return this.comboBoxMotionDetectionSchedule.SelectedIndex != 0;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match against the codec name from GetVideoCodecFromSourceType.
        /// </summary>
        private bool IsMjpeg(string codec)
        {
            return codec == "MJPEG";
        }

        /// <summary>
        /// Shows the warning only when a recording option is checked, and after OK clears each
        /// checked option that is enabled.
        /// </summary>
        public void UncheckRecording()
        {
            string messageText = CoordinatorText.GetText(TextId.SvrDeviceCameraInCameraStorage_MessageBoxUncheckRecording);
            string messageCaption = CoordinatorText.GetText(TextId.SvrDeviceCamera_MessageBoxCaptionUncheckInCameraStorageAndrecording);

            if (checkBoxEventRecording.Checked || checkBoxAudioRecording.Checked || checkBoxContinuousRecording.Checked || checkBoxTimelapseRecording.Checked)
            {
                if (MessageBox.Show(messageText, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    // The event and timelapse boxes raise their CheckedChanged handlers when
                    // cleared here; the continuous and audio handlers are wired to Click and do
                    // not run.
                    if (checkBoxEventRecording.Enabled)
                    {
                        checkBoxEventRecording.Checked = false;
                    }

                    if (checkBoxTimelapseRecording.Enabled)
                    {
                        checkBoxTimelapseRecording.Checked = false;
                    }

                    if (checkBoxAudioRecording.Enabled)
                    {
                        checkBoxAudioRecording.Checked = false;
                    }

                    if (checkBoxContinuousRecording.Enabled)
                    {
                        checkBoxContinuousRecording.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Compares each item's ToString with the value; the last match is selected, and with no
        /// match the selection is left unchanged.
        /// </summary>
        private void SelectComboBoxValue(ComboBox comboBox, string value)
        {
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (comboBox.Items[i].ToString() == value)
                {
                    comboBox.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// Wired to Click, so it runs for user clicks but not when code sets Checked. Recomputes
        /// which rate control, schedule and audio option apply, then reports the change.
        /// </summary>
        private void checkBoxContinuousRecording_CheckedChanged(object sender, EventArgs e)
        {
            string videoCodec = _driver.GetVideoCodecFromSourceType(_cameraData.Channel.VideoSource.SourceType);
            bool isMjpeg = this.IsMjpeg(videoCodec);
            if (!isMjpeg)
            {
                this.checkBoxTimelapseRecording.Enabled = false;
            }

            if (!this.checkBoxContinuousRecording.Checked)
            {
                if (isMjpeg)
                {
                    this.checkBoxTimelapseRecording.Enabled = true;
                }

                if (this.checkBoxTimelapseRecording.Checked)
                {
                    this.comboBoxRecordingFrameRate.Visible = false;
                }
            }
            else
            {
                // Turning continuous on rebuilds only the recording list from the live rate and
                // hides timelapse, since the two modes exclude each other.
                this.LoadEventModeSettingsFrameRates(true);
                this.checkBoxTimelapseRecording.Enabled = false;
                comboBoxRecordingFrameRate.Visible = true;
            }

            this.comboBoxRecordingFrameRate.Enabled = this.checkBoxContinuousRecording.Checked;
            this.numericUpDownRecordingFrameRate.Enabled = this.checkBoxTimelapseRecording.Checked;
            // Either recording mode needs a schedule, so the schedule combo stays enabled while
            // one of them is on.
            this.comboBoxRecordingSchedule.Enabled = this.checkBoxContinuousRecording.Checked || this.checkBoxTimelapseRecording.Checked;
            // Audio recording needs both continuous recording and an audio source.
            this.checkBoxAudioRecording.Enabled = this.checkBoxContinuousRecording.Checked && _cameraData.Source.SourceCapabilities.AudioSource2 != null;
            this.FireRecordingSettingsChanged();
        }

        /// <summary>
        /// Switches the rate field between frames per second and seconds per frame, shown on the
        /// label, and keeps continuous and timelapse recording mutually exclusive.
        /// </summary>
        private void checkBoxTimelapseRecording_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.checkBoxTimelapseRecording.Checked)
            {
                this.labelRecordingFrameRates.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingFrameratesperSecond);
                this.checkBoxContinuousRecording.Enabled = true;
                this.comboBoxRecordingFrameRate.Visible = true;
            }
            else
            {
                this.labelRecordingFrameRates.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationRecordingSecondsperFrame);
                // Clearing continuous recording here does not run its Click handler.
                this.checkBoxContinuousRecording.Checked = false;
                this.checkBoxContinuousRecording.Enabled = false;
                this.comboBoxRecordingFrameRate.Visible = false;
            }

            this.comboBoxRecordingFrameRate.Enabled = this.checkBoxContinuousRecording.Checked;
            this.numericUpDownRecordingFrameRate.Enabled = this.checkBoxTimelapseRecording.Checked;
            this.comboBoxRecordingSchedule.Enabled = this.checkBoxContinuousRecording.Checked || this.checkBoxTimelapseRecording.Checked;
            this.FireRecordingSettingsChanged();
        }

        /// <summary>
        /// Reports the change in general and passes the new audio state to AudioRecordingChanged
        /// subscribers.
        /// </summary>
        private void checkBoxAudioRecording_CheckedChanged(object sender, EventArgs e)
        {
            this.FireRecordingSettingsChanged();
            this.FireAudioRecordingChanged(this.checkBoxAudioRecording.Checked);
        }

        /// <summary>
        /// Enables or disables the event frame rate and the pre/post boxes; checking it selects the
        /// first frame rate when none is selected.
        /// </summary>
        private void checkBoxEventRecording_CheckedChanged(object sender, EventArgs e)
        {
            string videoCodec = _driver.GetVideoCodecFromSourceType(_cameraData.Channel.VideoSource.SourceType);
            if (!this.IsMjpeg(videoCodec))
            {
                this.checkBoxTimelapseRecording.Enabled = false;
            }

            if (this.checkBoxEventRecording.Checked)
            {
                this.comboBoxEventFrameRate.Enabled = true;
                if (this.comboBoxEventFrameRate.SelectedIndex < 0 && this.comboBoxEventFrameRate.Items.Count > 0)
                {
                    this.comboBoxEventFrameRate.SelectedIndex = 0;
                }

                this.numericUpDownPreEventValue.Enabled = true;
                this.numericUpDownPostEventValue.Enabled = true;
            }
            else
            {
                this.comboBoxEventFrameRate.SelectedIndex = -1;
                this.comboBoxEventFrameRate.Enabled = false;
                this.numericUpDownPreEventValue.Enabled = false;
                this.numericUpDownPostEventValue.Enabled = false;
            }

            this.FireRecordingSettingsChanged();
        }

        /// <summary>
        /// A new live rate changes which recording and event rates can be offered, so both lists
        /// are rebuilt.
        /// </summary>
        private void comboBoxLiveFrameRates_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.LoadEventModeSettingsFrameRates(false);
        }

        /// <summary>
        /// Passes the committed "W x H" text on to ResolutionChanged subscribers.
        /// </summary>
        private void comboBoxResolution_SelectionChangeCommitted(object sender, EventArgs e)
        {
            FireResolutionChanged(this.Resolution);
        }

        /// <summary>
        /// Raised without arguments after any user change to the recording checkboxes.
        /// </summary>
        public event UniversalHandler RecordingSettingsChanged;

        private void FireRecordingSettingsChanged()
        {
            if (RecordingSettingsChanged != null)
            {
                RecordingSettingsChanged();
            }
        }

        /// <summary>
        /// Carries the new checked state of the audio checkbox.
        /// </summary>
        public event BooleanHandler AudioRecordingChanged;
        /// <summary>
        /// Carries the committed resolution in "W x H" form.
        /// </summary>
        public event StringHandler ResolutionChanged;

        private void FireAudioRecordingChanged(bool isRecording)
        {
            if (AudioRecordingChanged != null)
            {
                AudioRecordingChanged(isRecording);
            }
        }

        private void FireResolutionChanged(string resolution)
        {
            if (ResolutionChanged != null)
            {
                ResolutionChanged(resolution);
            }
        }

        /// <summary>
        /// Handler types for the three events: BooleanHandler for audio, StringHandler for
        /// resolution and UniversalHandler for the general change.
        /// </summary>
        public delegate void BooleanHandler(bool isRecording);

        public delegate void StringHandler(string resolution);

        public delegate void UniversalHandler();
    }
}
