/*
 * Fills the recording and event-recording parts of a camera settings control, either from the
 * camera's stored state or from the current live frame-rate choice and any newly picked source
 * type. Stored frame rates are treated as intervals and turned into frames per second with 1000 /
 * value (200 → 5), while pre- and post-roll values are divided by 1000 to show whole seconds. Each
 * entry point takes isDefault and calls a config path or a default path, and the default paths
 * bind nothing unless _newCapabilities is set. The codec decides the rate list: MJPEG, or a 1 fps
 * stream, gets every rate from 1 up to the live rate, and other codecs get the live rate plus "Key
 * Frame Only". Several branches parse comboBoxLiveFrameRates, so that combo should hold a numeric
 * value before these run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
	/// <summary>
	/// Recording ui Control.
	/// </summary>
	public partial class SvrDeviceConfigurationRecordingUi : UserControl
	{
		/// <summary>
		/// Bind the recording framerate based on value.
		/// </summary>
		/// <param name="isDefault"></param>
		private void BindRecordingFramteRates(bool isDefault)
		{
			// A true isDefault takes the default path, which does nothing unless _newCapabilities
			// is set; false reads the saved recording settings.
			if (!isDefault)
			{
				BindRecordingFramteRatesFromConfig();
			}
			else
			{
				BindDefaultRecordingFramteRates();
			}
		}

		/// <summary>
		/// Bind the recording framerate based on value.
		/// </summary>
		private void BindRecordingFramteRatesFromConfig()
		{
			var svrStateCamera = _cameraData.SvrStateCamera;
			// A pending _newSourceType wins over the stored source type, and either one is reduced
			// to a codec name that is compared with "MJPEG".
			string sourceType = string.IsNullOrEmpty(_newSourceType) ? ConfigurationUtil.GetSeparatedCodecType(_cameraData.SvrStateCamera.VideoSource.SourceType) : ConfigurationUtil.GetSeparatedCodecType(_newSourceType);

			// Both values are stored as intervals, and int.Parse throws on null or non-numeric
			// text, so the stored state must hold numbers.
			var currentFR = int.Parse(svrStateCamera.VideoSource.Framerate);
			var recordingFR = int.Parse(svrStateCamera.Recording.RecordingFramerate);
			checkBoxContinuousRecording.Checked = (svrStateCamera.Recording.RecordingState == "1") ? true : false;
			// A schedule is selected only when one is stored; otherwise the combo keeps its
			// current selection.
			if (svrStateCamera.Recording.RecordingScheduleId != null)
				comboBoxRecordingTimeZone.SelectedValue = int.Parse(svrStateCamera.Recording.RecordingScheduleId);
			// Non-MJPEG streams get no time-lapse here, so the checkbox is disabled and the
			// seconds drop-down is taken off the panel.
			if (sourceType != "MJPEG")
			{
				checkBoxTimelapseRecording.Enabled = false;
				if (panelFrameRates.Controls.Contains(_numericDropDowntimeLapseFrameRates))
				{
					panelFrameRates.Controls.Remove(_numericDropDowntimeLapseFrameRates);
				}
			}
			else
			{
				checkBoxContinuousRecording.Enabled = true;
			}
			// An interval of 2000 or more is shown as time-lapse, with the drop-down in whole
			// seconds: 5000 → 5, and integer division turns 2500 into 2.
			if (recordingFR >= 2000)
			{
				// Only MJPEG checks time-lapse and locks continuous recording; other codecs leave
				// time-lapse off but the panel still shows the seconds drop-down.
				if (sourceType != "MJPEG")
				{
					checkBoxTimelapseRecording.Checked = false;
					checkBoxTimelapseRecording.Enabled = false;
				}
				else
				{
					checkBoxTimelapseRecording.Checked = true;
					checkBoxTimelapseRecording.Enabled = true;
					checkBoxContinuousRecording.Checked = false;
					checkBoxContinuousRecording.Enabled = false;
				}
				// The panel is cleared first so that only one frame-rate editor is on it at a
				// time.
				panelFrameRates.Controls.Clear();
				panelFrameRates.Controls.Add(_numericDropDowntimeLapseFrameRates);
				_numericDropDowntimeLapseFrameRates.Value = recordingFR / 1000;
			}
			else
			{
				if (sourceType != "MJPEG")
				{
					checkBoxTimelapseRecording.Checked = false;
					checkBoxTimelapseRecording.Enabled = false;
				}
				else
				{
					checkBoxTimelapseRecording.Checked = false;
					checkBoxTimelapseRecording.Enabled = true;
				}
				checkBoxContinuousRecording.Enabled = true;
				panelFrameRates.Controls.Clear();
				panelFrameRates.Controls.Add(comboBoxcontinousFrameRates);
				var comboBoxValues = new List<string>();
				// This turns the live interval into frames per second (200 → 5); an interval above
				// 1000 gives 0.
				currentFR = 1000 / currentFR;
				// A non-MJPEG stream above 1 fps offers just the full rate and key frames, so 5 →
				// ["5","Key Frame Only"]; otherwise every rate 1..N is offered, so 5 → "1".."5".
				if (sourceType != "MJPEG" && currentFR != 1)
				{
					comboBoxValues.Add(Convert.ToString(currentFR));
					comboBoxValues.Add("Key Frame Only");
				}
				else
				{
					int i;
					for (i = 1; i < currentFR + 1; i++)
						comboBoxValues.Add(Convert.ToString(i));
				}
				var bindingSource = new BindingSource();
				bindingSource.DataSource = comboBoxValues;
				comboBoxcontinousFrameRates.DataSource = bindingSource;
				// The combo is enabled when the list has at least one entry; an MJPEG stream at 0
				// fps gives an empty list and a disabled combo.
				comboBoxcontinousFrameRates.Enabled = comboBoxValues.Count > 0;
				// A zero interval stays 0 instead of being divided, so it matches no item and the
				// selection from binding stays.
				if (recordingFR > 0)
					recordingFR = 1000 / recordingFR;

				if (sourceType != "MJPEG")
				{
					// On a non-MJPEG stream, 1 fps recording with a live rate above 1 is shown as
					// "Key Frame Only"; int.Parse throws if the live combo text is not numeric.
					if ((recordingFR == 1) && (int.Parse(comboBoxLiveFrameRates.Text) > 1))
					{
						LoadComboBoxValues(comboBoxcontinousFrameRates, "Key Frame Only");
					}
					else
					{
						LoadComboBoxValues(comboBoxcontinousFrameRates, recordingFR.ToString());
					}
				}
				else if (sourceType == "MJPEG")
				{
					LoadComboBoxValues(comboBoxcontinousFrameRates, recordingFR.ToString());
				}
			}
		}

		/// <summary>
		/// Load the combo box values
		/// </summary>
		/// <param name="comboBox"></param>
		/// <param name="value"></param>
		private void LoadComboBoxValues(ComboBox comboBox, string value)
		{
			// Selects the item whose text equals value. The loop does not stop on a match, so the
			// last equal item wins, and with no match the selection is left as it was.
			for (int i = 0; i < comboBox.Items.Count; i++)
			{
				if (comboBox.Items[i].ToString() != value) continue;
				comboBox.SelectedIndex = i;
			}
		}

		/// <summary>
		/// Bind the recording framerate based on value.
		/// </summary>
		private void BindDefaultRecordingFramteRates()
		{
			var svrStateCamera = _cameraData.SvrStateCamera;
			// Nothing is bound when there are no new capabilities.
			if (_newCapabilities != null)
			{
				string sourceType = string.IsNullOrEmpty(_newSourceType) ? ConfigurationUtil.GetSeparatedCodecType(_cameraData.SvrStateCamera.VideoSource.SourceType) : ConfigurationUtil.GetSeparatedCodecType(_newSourceType);
				// The default rate comes from the live combo's selected value, which must be set.
				// The recording rate starts equal to it, so time-lapse is chosen only when that
				// value is 2000 or more.
				var liveFrameRate = int.Parse(comboBoxLiveFrameRates.SelectedValue.ToString());
				var recordingFrameRate = liveFrameRate;
				checkBoxContinuousRecording.Checked = (svrStateCamera.Recording.RecordingState == "1") ? true : false;
				if (svrStateCamera.Recording.RecordingScheduleId != null)
					comboBoxRecordingTimeZone.SelectedValue = int.Parse(svrStateCamera.Recording.RecordingScheduleId);
				// Unlike the config path, MJPEG enables the time-lapse checkbox here.
				if (sourceType != "MJPEG")
				{
					checkBoxTimelapseRecording.Enabled = false;
					if (panelFrameRates.Controls.Contains(_numericDropDowntimeLapseFrameRates))
					{
						panelFrameRates.Controls.Remove(_numericDropDowntimeLapseFrameRates);
					}
				}
				else
				{
					checkBoxTimelapseRecording.Enabled = true;
				}
				if (recordingFrameRate >= 2000)
				{
					checkBoxTimelapseRecording.Checked = true;
					checkBoxTimelapseRecording.Enabled = true;
					checkBoxContinuousRecording.Checked = false;
					checkBoxContinuousRecording.Enabled = false;
					panelFrameRates.Controls.Clear();
					panelFrameRates.Controls.Add(_numericDropDowntimeLapseFrameRates);
					_numericDropDowntimeLapseFrameRates.Value = recordingFrameRate / 1000;
				}
				else
				{
					// Below 2000 the default is continuous recording, with time-lapse unchecked
					// and disabled.
					checkBoxTimelapseRecording.Checked = false;
					checkBoxTimelapseRecording.Enabled = false;
					checkBoxContinuousRecording.Checked = true;
					checkBoxContinuousRecording.Enabled = true;
					panelFrameRates.Controls.Clear();
					panelFrameRates.Controls.Add(comboBoxcontinousFrameRates);
					var comboBoxValues = new List<string>();
					// This uses the same list rule as the config path, but the live value is used
					// as it is, without a 1000 / conversion; 5 → ["5","Key Frame Only"].
					if (sourceType != "MJPEG" && liveFrameRate != 1)
					{
						comboBoxValues.Add(Convert.ToString(liveFrameRate));
						comboBoxValues.Add("Key Frame Only");
					}
					else
					{
						for (int i = 1; i < liveFrameRate + 1; i++)
							comboBoxValues.Add(Convert.ToString(i));
					}
					var bindingSource = new BindingSource();
					bindingSource.DataSource = comboBoxValues;
					comboBoxcontinousFrameRates.DataSource = bindingSource;
					// The combo is enabled only with at least two entries, so a single rate leaves
					// it disabled, whereas the config path enables it at one.
					comboBoxcontinousFrameRates.Enabled = comboBoxValues.Count > 1;
					// Because recordingFrameRate equals liveFrameRate, this matches only when the
					// selected live value is 1000.
					if (sourceType != "MJPEG" && recordingFrameRate == 1000 && int.Parse(comboBoxLiveFrameRates.Text) > 1)
					{
						comboBoxcontinousFrameRates.Text = "Key Frame Only";
					}
				}
			}
		}

		/// <summary>
		/// Bind the event framerate based on value.
		/// </summary>
		/// <param name="isDefault"></param>
		private void BindEventRecording(bool isDefault)
		{
			// This dispatches the same way as BindRecordingFramteRates; isDefault is passed on,
			// but neither target reads it.
			if (!isDefault)
			{
				BindEventRecordingFromConfig(isDefault);
			}
			else
			{
				BindDefaultEventRecording(isDefault);
			}
		}

		/// <summary>
		/// Bind the event framerate based on value.
		/// </summary>
		private void BindEventRecordingFromConfig(bool isDefault)
		{
			var svrStateCamera = _cameraData.SvrStateCamera;
			// Only the stored source type is used here; any pending _newSourceType is ignored.
			string sourceType = ConfigurationUtil.GetSeparatedCodecType(svrStateCamera.VideoSource.SourceType);
			// A missing string gives 0. eventFR also gives 0 for a stored value of zero or less,
			// which avoids dividing by zero; a stored 500 gives 2.
			var liveFrameRate = svrStateCamera.VideoSource.Framerate != null ? 1000 / int.Parse(svrStateCamera.VideoSource.Framerate) : 0;
			var eventFR = svrStateCamera.Recording.EventRecordingFramerate != null ? (int.Parse(svrStateCamera.Recording.EventRecordingFramerate) > 0) ? 1000 / int.Parse(svrStateCamera.Recording.EventRecordingFramerate) : 0 : 0;
			// Roll times are stored in milliseconds and shown in whole seconds, so 3500 → 3.
			var preEvent = svrStateCamera.Recording.Preroll != null ? int.Parse(svrStateCamera.Recording.Preroll) / 1000 : 0;
			var postEvent = svrStateCamera.Recording.Postroll != null ? int.Parse(svrStateCamera.Recording.Postroll) / 1000 : 0;
			var comboBoxValues = new List<string>();
			if (sourceType != "MJPEG" && liveFrameRate != 1)
			{
				comboBoxValues.Add(Convert.ToString(liveFrameRate));
				comboBoxValues.Add("Key Frame Only");
			}
			else
			{
				for (int i = 1; i < liveFrameRate + 1; i++)
					comboBoxValues.Add(Convert.ToString(i));
			}
			// Event recording counts as on only when a value is stored and its rate is positive.
			// Otherwise the combo is unbound before ValidateEventRecording clears its selection.
			if (svrStateCamera.Recording.EventRecording != null)
			{
				if (eventFR > 0)
				{
					ValidateEventRecording(preEvent, postEvent, true);
				}
				else
				{
					comboBoxEventFrameRates.DataSource = null;
					ValidateEventRecording(preEvent, postEvent, false);
				}
			}
			else
			{
				comboBoxEventFrameRates.DataSource = null;
				ValidateEventRecording(preEvent, postEvent, false);
			}
			// Binding after ValidateEventRecording gives the combo its list in every case,
			// including when it is disabled.
			var bindingSource = new BindingSource();
			bindingSource.DataSource = comboBoxValues;
			comboBoxEventFrameRates.DataSource = bindingSource;

			// For non-MJPEG streams, 1 fps with a live rate above 1 shows "Key Frame Only", a
			// positive rate shows that number, and no rate falls back to the live rate.
			if (sourceType != "MJPEG")
			{
				if ((eventFR == 1) && (int.Parse(comboBoxLiveFrameRates.Text) > 1))
				{
					comboBoxEventFrameRates.Text = "Key Frame Only";
				}
				else if (eventFR > 0)
				{
					comboBoxEventFrameRates.Text = Convert.ToString(eventFR);
				}
				else
				{
					comboBoxEventFrameRates.Text = Convert.ToString(liveFrameRate);
				}
			}
			else if (sourceType == "MJPEG")
			{
				// checkBoxEventRecording was just set by ValidateEventRecording, so this follows
				// whether event recording was found to be on.
				if (checkBoxEventRecording.Checked)
				{
					comboBoxEventFrameRates.Text = Convert.ToString(liveFrameRate);
				}
				else
				{
					comboBoxEventFrameRates.SelectedIndex = -1;
				}
			}
			// Motion detection
			if (svrStateCamera.JsonCameraCaps.CameraMotionDetection2 != null)
			{
				// Motion-detection capability decides whether the event schedule and trigger
				// checkboxes can be edited; the schedule is selected only when one is stored.
				MotionDetectionValidation(true);
				if (svrStateCamera.Recording.Timezoneid != null)
					comboBoxEventTimzone.SelectedValue = int.Parse(svrStateCamera.Recording.Timezoneid);
			}
			else
				MotionDetectionValidation(false);

			// Sets the combo text to the numeric event rate for an MJPEG stream with event
			// recording on; the other branches above keep their own selection.
			if (sourceType == "MJPEG" && checkBoxEventRecording.Checked)
				comboBoxEventFrameRates.Text = Convert.ToString(eventFR);

			// Only the string "1" checks each trigger; null or any other value leaves it
			// unchecked.
			if (svrStateCamera.Recording.TriggerEvent == "1")
			{
				checkBoxTriggerEventRecording.Checked = true;
			}
			else
			{
				checkBoxTriggerEventRecording.Checked = false;
			}
			if (svrStateCamera.Recording.TriggerAlarm == "1")
			{
				checkBoxTriggerAlarm.Checked = true;
			}
			else
			{
				checkBoxTriggerAlarm.Checked = false;
			}
		}

		/// <summary>
		/// Motion detection validation.
		/// </summary>
		/// <param name="flag"></param>
		private void MotionDetectionValidation(bool flag)
		{
			comboBoxEventTimzone.Enabled = flag;
			checkBoxTriggerEventRecording.Enabled = flag;
			checkBoxTriggerAlarm.Enabled = flag;
		}


		/// <summary>
		/// Validate event ui control value based on data.
		/// </summary>
		/// <param name="preEvent"></param>
		/// <param name="postEvent"></param>
		/// <param name="flag"></param>
		private void ValidateEventRecording(int preEvent, int postEvent, bool flag)
		{
			// flag both checks event recording and enables its editors. The roll values are
			// written even when the editors are disabled, and NumericUpDown.Value throws
			// ArgumentOutOfRangeException for values outside Minimum..Maximum.
			checkBoxEventRecording.Checked = flag;
			comboBoxEventFrameRates.Enabled = flag;
			numericUpDownPostEventValue.Enabled = flag;
			numericUpDownpreEventValue.Enabled = flag;
			numericUpDownPostEventValue.Value = postEvent;
			numericUpDownpreEventValue.Value = preEvent;
			// A disabled event rate shows no selection.
			if (!flag)
				comboBoxEventFrameRates.SelectedIndex = -1;
		}



		/// <summary>
		/// Default event recording bind.
		/// </summary>
		/// <param name="isDefault"></param>
		private void BindDefaultEventRecording(bool isDefault)
		{
			var svrStateCamera = _cameraData.SvrStateCamera;
			// Nothing is bound without new capabilities. Unlike the config path, a pending
			// _newSourceType is used here.
			if (_newCapabilities != null)
			{
				string sourceType = string.IsNullOrEmpty(_newSourceType) ? ConfigurationUtil.GetSeparatedCodecType(svrStateCamera.VideoSource.SourceType) : ConfigurationUtil.GetSeparatedCodecType(_newSourceType);
				// These use the same conversions and the same zero fallbacks as
				// BindEventRecordingFromConfig.
				var liveFrameRate = svrStateCamera.VideoSource.Framerate != null ? 1000 / int.Parse(svrStateCamera.VideoSource.Framerate) : 0;
				var eventFR = svrStateCamera.Recording.EventRecordingFramerate != null ? (int.Parse(svrStateCamera.Recording.EventRecordingFramerate) > 0) ? 1000 / int.Parse(svrStateCamera.Recording.EventRecordingFramerate) : 0 : 0;
				var preEvent = svrStateCamera.Recording.Preroll != null ? int.Parse(svrStateCamera.Recording.Preroll) / 1000 : 0;
				var postEvent = svrStateCamera.Recording.Postroll != null ? int.Parse(svrStateCamera.Recording.Postroll) / 1000 : 0;
				var comboBoxValues = new List<string>();
				if (sourceType != "MJPEG" && liveFrameRate != 1)
				{
					comboBoxValues.Add(Convert.ToString(liveFrameRate));
					comboBoxValues.Add("Key Frame Only");
				}
				else
				{
					for (int i = 1; i < liveFrameRate + 1; i++)
						comboBoxValues.Add(Convert.ToString(i));
				}
				if (svrStateCamera.Recording.EventRecording != null)
				{
					if (eventFR > 0)
					{
						ValidateEventRecording(preEvent, postEvent, true);
					}
					else
					{
						comboBoxEventFrameRates.DataSource = null;
						ValidateEventRecording(preEvent, postEvent, false);
					}
				}
				else
				{
					comboBoxEventFrameRates.DataSource = null;
					ValidateEventRecording(preEvent, postEvent, false);
				}
				var bindingSource = new BindingSource();
				bindingSource.DataSource = comboBoxValues;
				comboBoxEventFrameRates.DataSource = bindingSource;
				comboBoxEventFrameRates.EndUpdate();
				// Only the key-frame case sets text here; in every other case the combo keeps the
				// selection that binding gives it, unlike the config path.
				if (sourceType != "MJPEG" && (eventFR > 0) && (eventFR == 1) && (int.Parse(comboBoxLiveFrameRates.Text) > 1))
				{
					comboBoxEventFrameRates.Text = "Key Frame Only";
				}
				// Motion detection
				if (svrStateCamera.JsonCameraCaps.CameraMotionDetection2 != null)
				{
					// This gives the same enabling as MotionDetectionValidation, written inline.
					comboBoxEventTimzone.Enabled = true;
					checkBoxTriggerEventRecording.Enabled = true;
					checkBoxTriggerAlarm.Enabled = true;
					if (svrStateCamera.Recording.Timezoneid != null)
						comboBoxEventTimzone.SelectedValue = int.Parse(svrStateCamera.Recording.Timezoneid);
				}
				else
				{
					comboBoxEventTimzone.Enabled = false;
					checkBoxTriggerEventRecording.Enabled = false;
					checkBoxTriggerAlarm.Enabled = false;
				}

				// Only the string "1" checks each trigger; null or any other value leaves it
				// unchecked.
				checkBoxTriggerEventRecording.Checked = (svrStateCamera.Recording.TriggerEvent == "1") ? true : false;
				checkBoxTriggerAlarm.Checked = (svrStateCamera.Recording.TriggerAlarm == "1") ? true : false;
			}
		}
	}
}
