/*
 * Moves the recording page's control values into the camera's SvrStateCamera recording settings as
 * strings: "1"/"0" flags, frame intervals and pre/post times. The page also raises two events.
 * RecordingSettingsChanged fires when the user clicks one of the recording boxes on.
 * AudioRecordingChanged fires whenever audio recording becomes checked. Other screens drive the
 * page through UncheckRecording, the audio check methods and SetVideoStandard, and that last one
 * rebinds the recording and video settings. Choosing a live frame rate rebuilds the continuous and
 * event frame-rate lists that the save methods later parse.
 */
namespace FenvoBex.Hal.Vendors.Elrevex
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    
    
	public partial class SvrDeviceConfigurationRecordingUi : System.Windows.Forms.UserControl
	{
        #region Save Methods
        /// <summary>
        /// Uses _cameraData.SvrStateCamera, so a camera must already be loaded.
        /// </summary>
        private void SaveEventRecording()
        {
            var camera = _cameraData.SvrStateCamera;
           
            camera.Recording.EventRecording = checkBoxEventRecording.Checked ? "1" : "0";
            if (camera.Recording.EventRecording == "1")
            {
                if (comboBoxEventFrameRates.Text == "Key Frame Only")
                {
                    // "Key Frame Only" is stored as 1000, the same value the arithmetic below
                    // gives for a rate of 1.
                    camera.Recording.EventRecordingFramerate = Convert.ToString(1000);
                }
                else
                {
                    // The chosen rate is turned into an integer interval of 1000 divided by that
                    // rate. For example, "25" gives 40 and "3" gives 333.
                    camera.Recording.EventRecordingFramerate = Convert.ToString(1000/(int.Parse(comboBoxEventFrameRates.Text)));
                }
                
                // Both numeric values are multiplied by 1000. For example, a pre-event value of 5
                // is stored as 5000.
                camera.Recording.Preroll = Convert.ToString(numericUpDownpreEventValue.Value * 1000);
                camera.Recording.Postroll = Convert.ToString(numericUpDownPostEventValue.Value * 1000);
            }
            else
            {
                // With event recording off, the interval and both pre/post values are all reset to
                // "0".
                camera.Recording.EventRecordingFramerate = "0";
                camera.Recording.Preroll = "0";
                camera.Recording.Postroll = "0";
            }           
        }

        private void SaveContinousRecording()
        {
            var camera = _cameraData.SvrStateCamera;

            // Continuous and time-lapse recording share one state flag, so either box being
            // checked stores "1".
            camera.Recording.RecordingState = checkBoxContinuousRecording.Checked || checkBoxTimelapseRecording.Checked ? "1" : "0";
            
            camera.Recording.RecordingAudio = checkBoxAudioRecording.Checked ? "1" : "0";

            // Only the frame-rate control currently placed in the panel is read. This is how
            // continuous mode and time-lapse mode are told apart.
            if (panelFrameRates.Controls.Contains(comboBoxcontinousFrameRates))
            {
                if (comboBoxcontinousFrameRates.Text == "Key Frame Only")
                {
                    camera.Recording.RecordingFramerate = Convert.ToString(1000);
                }
                else
                {
                    camera.Recording.RecordingFramerate = Convert.ToString(1000 / int.Parse(comboBoxcontinousFrameRates.Text));  
                }
                
            }
            if(panelFrameRates.Controls.Contains(_numericDropDowntimeLapseFrameRates))
            {
                // The time-lapse value is multiplied by 1000 rather than dividing 1000 by it. For
                // example, 2 is stored as 2000.
                camera.Recording.RecordingFramerate = Convert.ToString(1000 * _numericDropDowntimeLapseFrameRates.Value);
            }
            camera.Recording.RecordingScheduleId = comboBoxRecordingTimeZone.SelectedValue.ToString();
        }
        #region Svr motion detection

        #region Constants
        private const string DironClassicImageServerID = "32";
        #endregion

        #region Recording
        /// <summary>
        /// save Recording settings of motion sought on the basis of the Motion  output alarm
        /// </summary>
        public void SaveMotionDetection(SvrStateCamera _cameraState)
        {
            _cameraState.Recording.ProcessorId = DironClassicImageServerID;
            if (_cameraState.CameraAlarmInputSettings.IVServerId != null)
            {
                for (int index = _cameraState.CameraAlarmInputSettings.IVServerId.Length, count = 0; count < index; count++)
                {
                    if (_cameraState.CameraAlarmInputSettings.IVServerId[count] == null)
                    {
                        _cameraState.Recording.conditionId = Convert.ToString(count + 1);
                        break;
                    }
                }
            }
            else
            {
                _cameraState.Recording.conditionId = "1";
            }

            // The event time zone is copied only while its combo box is enabled and something is
            // selected. Otherwise the stored value is kept.
            if (comboBoxEventTimzone.Enabled)
            {
                if (comboBoxEventTimzone != null &&
                    comboBoxEventTimzone.SelectedValue != null)
                {
                    _cameraState.Recording.Timezoneid = comboBoxEventTimzone.SelectedValue.ToString();
                }
            }
            if (checkBoxTriggerAlarm.Checked)
            {
                _cameraState.Recording.TriggerAlarm = "1";
            }
            else
            {
                _cameraState.Recording.TriggerAlarm = "0";
            }
            if (checkBoxTriggerEventRecording.Checked)
            {
                _cameraState.Recording.TriggerEvent = "1";
            }
            else
            {
                _cameraState.Recording.TriggerEvent = "0";
            }
            // The IV server id and the value are always stored as "0", whatever the alarm input
            // settings hold.
            _cameraState.Recording.IVServerId = "0";
            _cameraState.Recording.Value = "0";
        }
        #endregion
        #endregion
        #endregion

        #region Backwards-compatibility with legacy FenvoBex.Hal.Custom.Elrevex.SvrDeviceRecording
        /// <summary>
        /// Warns only if at least one recording box is checked. After the user confirms, it clears
        /// only the boxes that are enabled, so disabled boxes keep their state.
        /// </summary>
        public void UncheckRecording()
        {
            var messageText = CoordinatorText.GetText(TextId.SvrDeviceCameraInCameraStorage_MessageBoxUncheckRecording);
            var messageCaptionText = CoordinatorText.GetText(TextId.SvrDeviceCamera_MessageBoxCaptionUncheckInCameraStorageAndrecording);
            if (checkBoxEventRecording.Checked || checkBoxAudioRecording.Checked || checkBoxContinuousRecording.Checked || checkBoxTimelapseRecording.Checked)
            {
                var messageBoxResult = MessageBox.Show(messageText,messageCaptionText,
                                                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (messageBoxResult == DialogResult.OK)
                {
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

        public void CheckAudioRecording()
        {
            checkBoxAudioRecording.Checked = true;
        }

        public void UnCheckAudioRecording()
        {
            checkBoxAudioRecording.Checked = false;
        }

        /// <summary>
        /// The standard is stored even with no camera loaded, so a later bind can use it. Rebinding
        /// happens only when a camera state exists.
        /// </summary>
        public void SetVideoStandard(bool isNtsc)
        {
            _videoStandard = isNtsc ? "NTSC" : "PAL";
            if (_cameraData == null)
                return;
            if (_cameraData.SvrStateCamera == null)
                return;
            BindRecordingSettings(_codecChanged);
            BindVideoSettings(_codecChanged);
        }
        #endregion
        /// <summary>
        /// By the time MouseClick is raised the click has already toggled Checked. The event
        /// therefore fires only when the user turns the box on, and never for unchecking or
        /// keyboard toggles.
        /// </summary>
        private void checkBoxContinousRecording_MouseClick(object sender, MouseEventArgs e)
        {
            
           if (checkBoxContinuousRecording.Checked)
			{
				
				FireRecordingSettingsChanged();
			}

            
        }

        private void checkBoxTimelapseRecording_MouseClick(object sender, MouseEventArgs e)
        {
            if (checkBoxTimelapseRecording.Checked)
            {
               
                FireRecordingSettingsChanged();
            }
        }

        private void checkBoxAudioRecording_MouseClick(object sender, MouseEventArgs e)
        {
            if (checkBoxAudioRecording.Checked)
            {
                
                FireRecordingSettingsChanged();
            }
        }

        private void checkBoxEventRecording_MouseClick(object sender, MouseEventArgs e)
        {
            if (checkBoxEventRecording.Checked)
            {
                
                FireRecordingSettingsChanged();
            }
        }

		/// <summary>
		/// Unlike the MouseClick handlers, this also fires on changes made from code, such as
		/// CheckAudioRecording.
		/// </summary>
		private void checkBoxAudioRecording_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxAudioRecording.Checked)
			{
				
				FireAudioRecordingSettingsChanged();
			}
		}

		#region Recording Settings Changed event
		/// <summary>
		/// Occurs when the recording settings are changed by the user.
		/// </summary>
		public event UniversalHandler RecordingSettingsChanged
		{
			// Adds the handler without a lock: it combines against a snapshot and retries whenever
			// another thread replaced the field in the meantime.
			add
			{
				UniversalHandler prevHandler;
				UniversalHandler curHandler = _universalHandler;
				do
				{
					prevHandler = curHandler;
					UniversalHandler newHandler = (UniversalHandler)Delegate.Combine(prevHandler, value);
					curHandler = System.Threading.Interlocked.CompareExchange<UniversalHandler>(ref _universalHandler, newHandler, prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
			// Removes the handler with the same compare-and-retry loop as add.
			remove
			{
				UniversalHandler prevHandler;
				UniversalHandler curHandler = _universalHandler;
				do
				{
					prevHandler = curHandler;
					UniversalHandler newHandler = (UniversalHandler)Delegate.Remove(prevHandler, value);
					curHandler = System.Threading.Interlocked.CompareExchange<UniversalHandler>(ref _universalHandler, newHandler, prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
		}

		/// <summary>
		/// Subscribers get no arguments, so they must read the page's current state themselves.
		/// </summary>
		private void FireRecordingSettingsChanged()
		{
			if (_universalHandler != null)
				_universalHandler();
        }
		#endregion

		#region Audio Recording Changed event
		/// <summary>
		/// Occurs when audio recording is switched on.
		/// </summary>
		public event AudioRecording AudioRecordingChanged
		{
			add
			{
				AudioRecording prevHandler;
				AudioRecording curHandler = _audioHandler;
				do
				{
					prevHandler = curHandler;
					AudioRecording newHandler = (AudioRecording)Delegate.Combine(prevHandler, value);
					curHandler = System.Threading.Interlocked.CompareExchange<AudioRecording>(ref _audioHandler, newHandler, prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
			remove
			{
				AudioRecording prevHandler;
				AudioRecording curHandler = _audioHandler;
				do
				{
					prevHandler = curHandler;
					AudioRecording newHandler = (AudioRecording)Delegate.Remove(prevHandler, value);
					curHandler = System.Threading.Interlocked.CompareExchange<AudioRecording>(ref _audioHandler, newHandler, prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
		}

		private void FireAudioRecordingSettingsChanged()
		{
			if (_audioHandler != null)
				_audioHandler();
		}
		#endregion

        /// <summary>
        /// Runs only for a real user selection, and only when some item is selected.
        /// </summary>
        private void comboBoxLiveFrameRates_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBoxLiveFrameRates.SelectedIndex >= 0)
            {
                int value = int.Parse( comboBoxLiveFrameRates.SelectedValue.ToString());
                var camera = _cameraData.SvrStateCamera;
                string codec = ConfigurationUtil.GetSeparatedCodecType(camera.VideoSource.SourceType);
                
                var list = new List<string>();
                // Any codec other than MJPEG, with a rate above 1, offers just the chosen rate or
                // "Key Frame Only". For example, 25 gives ["25", "Key Frame Only"].
                if (codec != "MJPEG" && value != 1)
                {
                    list.Add(Convert.ToString(value));
                    list.Add("Key Frame Only");
                }
                else
                {
                    // MJPEG, or a chosen rate of 1, lists every rate from 1 up to the chosen one.
                    // For example, 5 gives "1" to "5".
                    var _count = 1;
                    while (_count < value + 1)
                    {
                        list.Add(Convert.ToString(_count));
                        _count = _count + 1;
                    }
                }

                // The two combo boxes get separate BindingSources over the same list. If they
                // shared one, choosing an item in one box would move the selection of the other.
                var bs = new BindingSource();
                bs.DataSource = list;
                comboBoxcontinousFrameRates.DataSource = bs;
                var bs1 = new BindingSource();
                bs1.DataSource = list;
                comboBoxEventFrameRates.DataSource = bs1;

                LoadComboBoxValues(comboBoxcontinousFrameRates, value.ToString());
                LoadComboBoxValues(comboBoxEventFrameRates, value.ToString());
            }
        }
		#region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on an explicit dispose, not when called from
            // a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion
	}
}
