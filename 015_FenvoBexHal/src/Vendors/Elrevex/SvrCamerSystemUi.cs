/*
 * A Windows Forms control that shows and edits one camera channel's settings: firmware and event
 * count, recording-rate statistics, RTSP protocol and port, and in-camera storage with its
 * schedule and FTP port. The constructor builds and localizes the controls, keeps the driver and
 * fills the schedule list from the recorder's time zones. LoadData copies a CameraData into the
 * controls, and SaveData writes the RTP and storage choices back into that same object's Channel.
 * LoadData must therefore run before SaveData and before the event handlers, all of which read
 * _cameraData. Statistics are fetched lazily when the control becomes visible, and a password
 * change is repeated on the encoder's other cameras and raises PasswordChanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using FenvoBex.Hal.Vendors.Elrevex.LnrApi;

namespace FenvoBex.Hal.Vendors.Elrevex
{
	public partial class SvrCamerSystemUi : System.Windows.Forms.UserControl
    {
		/// <summary>
		/// Used to fill the schedule list and to fetch statistics on demand; set once in the
		/// constructor.
		/// </summary>
		private SvrDriver _driver ;
		/// <summary>
		/// Set by LoadData, which may store null; Save and the event handlers read and write this
		/// object directly.
		/// </summary>
		private CameraData _cameraData ;

		public SvrCamerSystemUi( SvrDriver driver ) 
        {
            InitializeComponent();
			LocalizeControls();

			// Must be assigned before PopulateSchedules, which reads the recorder configuration
			// through it.
			_driver = driver ;

            PopulateSchedules();
		}

		/// <summary>
		/// Replaces the designer's placeholder captions with localized text. The value labels and
		/// the storage group's captions are left as set in the designer.
		/// </summary>
		private void LocalizeControls()
		{
			groupBoxSystemInfo.Text							= CoordinatorText.GetText(TextId.ElrevexSVRCameraSystemConfigurationSystemInfo);
			labelFirmwareVersion.Text						= CoordinatorText.GetText(TextId.CommonLabelFirmware);
			labelTotalNumberOfEvents.Text					= CoordinatorText.GetText(TextId.ElrevexSVRCameraSystemConfigurationTotalNumberOfEvents);
            buttonChangePassword.Text                       = CoordinatorText.GetText(TextId.CommonButtonChangePassword);
			groupBoxOnCameraRecordingRates.Text				= CoordinatorText.GetText(TextId.ElrevexSVRCameraSystemConfigurationOnCameraRecordingRates);
			labelCameraRecordingRatesOverall.Text			= CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForOverall);
			labelCameraRecordingRatesEstimated.Text			= CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForEstimated);
			labelCameraRecordingRatesLastMinute.Text		= CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForLastMinute);
			labelCameraRecordingRatesLastHour.Text			= CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForLastHour);
			labelCameraRecordingRatesLastDay.Text			= CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForLastDay);
			labelTotalDuration.Text				            = CoordinatorText.GetText(TextId.ElrevexSVRCameraSystemConfigurationTotalDurationDays);
            labelRetrievingData.Text                        = CoordinatorText.GetText(TextId.CommonLabelRetrievingData);
            groupBoxRtpSettings.Text						= CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForRtpSettings);
			labelRtspPort.Text								= CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForRTSPPort);
            labelProtocol.Text						        = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForRTSPProtocol);
            checkBoxDefaultPort.Text                        = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForDefault);
        }

        private void SvrCamerSystemUi_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                return;
            }

            // Without statistics the fetch is deferred to the timer (10 ms) so the control can
            // appear first; otherwise the cached data is shown immediately.
            if (_cameraData.Statistics == null)
            {
                timerLoadStatistics.Start();
                return;
            }
            LoadData(_cameraData);
        }

        private void timerLoadStatistics_Tick(object sender, EventArgs e)
        {
            // Stopped first so the fetch runs once per show rather than on every tick.
            timerLoadStatistics.Stop();
            labelRetrievingData.Visible = true;
            // Synchronous call on the UI thread; the notice label is shown only for its duration,
            // then every section is reloaded from _cameraData.
            _driver.StatisticsCameraRetrieveSync(_cameraData.ChannelId);
            labelRetrievingData.Visible = false;
            LoadData(_cameraData);
        }

        public void PopulateSchedules()
        {
            // With no time zones configured the combo box keeps no data source, so later
            // SelectedValue assignments select nothing.
            if (_driver.Configuration.Recorder.Settings.TimeZones == null)
            {
                return;
            }
            if (_driver.Configuration.Recorder.Settings.TimeZones.TZ == null)
            {
                return;
            }
            // Keys are the IDs and values are the display names, so time zones sharing a
            // TzLongName are all listed.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (TimeZonesTypeTZ tz in _driver.Configuration.Recorder.Settings.TimeZones.TZ)
            {
                // Dictionary.Add throws ArgumentException if two time zones share an ID.
                dic.Add(tz.ID, tz.TzLongName);
            }
            comboBoxSchedule.DataSource = new BindingSource(dic, null);
            comboBoxSchedule.DisplayMember = "Value";
            comboBoxSchedule.ValueMember = "Key";
            // Preselects the time zone whose ID is the string "1", which is also the fallback used
            // when a channel has no camera memory.
            comboBoxSchedule.SelectedValue = 1.ToString();
        }

		public void LoadData( CameraData cameraData ) 
        {
			_cameraData = cameraData;
			// The null is stored before returning, so a later SaveData or handler works on no
			// data.
			if (_cameraData == null)
			{
				return;
			}

			LoadSystemInfoSettings();
			LoadRtpSettings();
			LoadOnCameraRecordingRates();
			LoadCameraStorageSettings();
		}

		private void LoadSystemInfoSettings()
		{
			labelFirmware.Text = _cameraData.Channel.FirmwareVersion != null ? _cameraData.Channel.FirmwareVersion : string.Empty;
			labelTotalNumberOfEventsValue.Text = _cameraData.Statistics != null ? _cameraData.Statistics.TotalNumberOfEvents : "0";
            // The button is enabled only when the source advertises a change-password capability.
            buttonChangePassword.Enabled = _cameraData.Source.SourceCapabilities.ChangePasswordCapability == null ? false : true;
		}

		private void LoadRtpSettings()
		{
			if (_cameraData == null)
			{
				return;
			}
			
			if (_cameraData.Source.SourceCapabilities.VideoSource.RTP == null)
			{
				customNumericProtocol.Enabled = false;
			}
			else
			{
				// The protocol control is filled from the source capability, not from the
				// channel's current value.
				customNumericProtocol.Populate(_cameraData.Source.SourceCapabilities.VideoSource.RTP.Protocol );
			}

			if (_cameraData.Channel.VideoSource.RTP != null && _cameraData.Channel.VideoSource.RTP.RTSPPort != null)
			{
				// Example: "554" locks the range to 554..554 and ticks Default; "8554" opens
				// 1024..65535 with value 8554; "0" opens the same range but shows 1024.
				if (_cameraData.Channel.VideoSource.RTP.RTSPPort == (554).ToString())
				{
					numericRtspPort.Enabled = false;
					// The range is set before Value because NumericUpDown throws when Value falls
					// outside Minimum..Maximum.
					numericRtspPort.Minimum = 554;
					numericRtspPort.Maximum = 554;
					numericRtspPort.Value = 554;
					// Setting Checked fires checkBoxDefaultPort_CheckedChanged, which also writes
					// "554" into the channel's RTP settings.
					checkBoxDefaultPort.Checked = true;
				}
				else
				{
					numericRtspPort.Enabled = true;
					numericRtspPort.Minimum = 1024;
					numericRtspPort.Maximum = 65535;
					if (_cameraData.Channel.VideoSource.RTP.RTSPPort == "0")
					{
						numericRtspPort.Value = 1024;
					}
					else
					{
						// Expects a plain integer string; a non-numeric port throws
						// FormatException, and one outside 1024..65535 throws when assigned.
						numericRtspPort.Value = int.Parse( _cameraData.Channel.VideoSource.RTP.RTSPPort );
					}
				}
			}

			// A value of 0 means no channel port was applied above, leaving the control at its
			// designer default.
			if (numericRtspPort.Value == 0)
			{
				if (numericRtspPort.Enabled)
				{
					numericRtspPort.Enabled = false;
					numericRtspPort.Minimum = 554;
					numericRtspPort.Maximum = 554;
					numericRtspPort.Value = 554;
					checkBoxDefaultPort.Checked = true;
				}
			}
			// Whatever was loaded, the port and its Default box end up read-only.
			numericRtspPort.Enabled = false;
			checkBoxDefaultPort.Enabled = false;
		}

		private void LoadOnCameraRecordingRates()
		{
			// Localized unit appended to the total-duration value.
			string days = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelDays);

			// Without statistics every rate shows "0 Mbps" and the duration shows zero days.
			if (_cameraData.Statistics == null)
			{
				labelCameraRecordingRatesOverallValue.Text = "0 Mbps";
				labelCameraRecordingRatesEstimatedValue.Text = "0 Mbps";
				labelCameraRecordingRatesLastMinuteValue.Text = "0 Mbps";
				labelCameraRecordingRatesLastHourValue.Text = "0 Mbps";
				labelCameraRecordingRatesLastDayValue.Text = "0 Mbps";

				labelTotalDurationDaysValue.Text = "0 " + days;
				return;
			}

			// Each statistic arrives as a string and is reformatted to two decimals by
			// GetTruncatedDecimalValue.
			labelCameraRecordingRatesOverallValue.Text = GetTruncatedDecimalValue(_cameraData.Statistics.OverallRecRateMbps) + " Mbps";
			labelCameraRecordingRatesEstimatedValue.Text = GetTruncatedDecimalValue(_cameraData.Statistics.EstimatedRecRateMbps) + " Mbps";
			labelCameraRecordingRatesLastMinuteValue.Text = GetTruncatedDecimalValue( _cameraData.Statistics.LastMinuteRecRateMbps) + " Mbps";
			labelCameraRecordingRatesLastHourValue.Text = GetTruncatedDecimalValue(_cameraData.Statistics.LastHourRecRateMbps) + " Mbps";
			labelCameraRecordingRatesLastDayValue.Text = GetTruncatedDecimalValue(_cameraData.Statistics.LastDayRecRateMbps) + " Mbps";

			labelTotalDurationDaysValue.Text = GetTruncatedDecimalValue(_cameraData.Statistics.TotalDurationDays) + " " + days;
		}

		private void LoadCameraStorageSettings()
		{
            if(_cameraData.Source == null)
            {
                return;
            }
            // Storage is editable only when both the channel and the source capability describe
            // camera memory.
            if (_cameraData.Channel.CameraMemory != null && _cameraData.Source.SourceCapabilities.CameraMemory != null)
            {
				checkBoxActivate.Enabled = _cameraData.Channel.CameraMemory.IsActiveSpecified;
                // Activate is ticked only when IsActive is both specified and true; schedule and
                // FTP port follow that state.
                checkBoxActivate.Checked = _cameraData.Channel.CameraMemory.IsActiveSpecified && _cameraData.Channel.CameraMemory.IsActive;
                comboBoxSchedule.Enabled = checkBoxActivate.Checked;

                numericUpDownFtpPort.Enabled = checkBoxActivate.Checked;

                if (_cameraData.Channel.CameraMemory.RetrievalTzId != null)
                {
                    comboBoxSchedule.SelectedValue = _cameraData.Channel.CameraMemory.RetrievalTzId;
                }
            }
            else
            {
                checkBoxActivate.Enabled = false;
                checkBoxActivate.Checked = false;
                comboBoxSchedule.Enabled = false;
                numericUpDownFtpPort.Enabled = false;
                // Falls back to the same "1" time zone as PopulateSchedules.
                comboBoxSchedule.SelectedValue = 1.ToString();
            }

            if (_cameraData.Source.SourceCapabilities.CameraMemory == null)
            {
                return;
            }

            NormalSettingCapability capConfig = _cameraData.Source.SourceCapabilities.CameraMemory.CameraMemoryPort;
            if (capConfig == null)
            {
                return;
            }
            // The allowed port range comes from the capability's manual min and max, and is set
            // before Value so the assignment stays in range.
            numericUpDownFtpPort.Minimum = capConfig.Manual.min;
            numericUpDownFtpPort.Maximum = capConfig.Manual.max;
            if (_cameraData.Source.SourceCapabilities.CameraMemory.CameraMemoryPort != null
                && _cameraData.Channel.CameraMemory != null
                && _cameraData.Channel.CameraMemory.Port != null)
            {
                // Prefers the channel's stored port; without one, the capability's default string
                // is parsed. Either must be an integer string within the range set above.
                this.numericUpDownFtpPort.Value = int.Parse(_cameraData.Channel.CameraMemory.Port);
            }
            else
            {
                this.numericUpDownFtpPort.Value = int.Parse(capConfig.Default);
            }
		}

		/// <summary>
		/// RTP first, then storage; both overwrite parts of _cameraData.Channel in place.
		/// </summary>
		public void SaveData()
		{
			SaveRtpSettings();
			SaveCameraStorageSettings();
		}

		private void SaveRtpSettings()
		{
			if (_cameraData.Source.SourceCapabilities.VideoSource.RTP == null)
			{
				_cameraData.Channel.VideoSource.RTP = null;
				return;
			}

			// A new RTP object replaces the previous one, so only Protocol and RTSPPort survive a
			// save.
			_cameraData.Channel.VideoSource.RTP = new RTP();

			if (_cameraData.Source.SourceCapabilities.VideoSource.RTP.Protocol != null)
			{
				// A disabled protocol control, set when the source has no RTP capability, writes
				// null instead of its value.
				if (customNumericProtocol.Enabled == true)
					_cameraData.Channel.VideoSource.RTP.Protocol = Convert.ToString(customNumericProtocol.Value);
				else
					_cameraData.Channel.VideoSource.RTP.Protocol = null;
			}


			// The port is saved only when the source capability lists an RTSP port; otherwise it
			// is cleared.
			if (_cameraData.Source.SourceCapabilities.VideoSource.RTP.RTSPPort != null)
			{
				_cameraData.Channel.VideoSource.RTP.RTSPPort = Convert.ToString(numericRtspPort.Value);
			}
			else
			{
				_cameraData.Channel.VideoSource.RTP.RTSPPort = null;
			}
		}

		private void SaveCameraStorageSettings()
		{
            // A fresh memory object is built on each save; when Activate is unticked only IsActive
            // (false) is kept, with no port or schedule.
            _cameraData.Channel.CameraMemory = new ChannelCameraMemory();
            _cameraData.Channel.CameraMemory.IsActive = checkBoxActivate.Checked;
            _cameraData.Channel.CameraMemory.IsActiveSpecified = true;
            if (!checkBoxActivate.Checked)
            {
                return;
            }

            if (_cameraData.Source.SourceCapabilities.CameraMemory.CameraMemoryPort != null)
            {
                _cameraData.Channel.CameraMemory.Port = Convert.ToString(numericUpDownFtpPort.Value);
            }

            // The combo's values are the time-zone ID strings; a non-string value saves as null.
            _cameraData.Channel.CameraMemory.RetrievalTzId = comboBoxSchedule.SelectedValue as string;
		}

		/// <summary>
		/// Always reports valid; no field is checked before SaveData.
		/// </summary>
		public bool IsValid()
		{
			return true;
		}

		private string GetTruncatedDecimalValue(string decimalValueAsString)
		{
			decimal decimalValue;
			// Parsing uses the invariant culture, so "1.5" parses but "1,5" does not.
			bool isValid = decimal.TryParse(decimalValueAsString, System.Globalization.NumberStyles.Number, System.Globalization.NumberFormatInfo.InvariantInfo, out decimalValue);

			// if the value is larger than this we set it to zero.
			if (decimalValue > 1000000.0M)
			{
				decimalValue = 0.0M;
			}

			// The "0.00" pattern rounds to two places: "12.3456" gives "12.35".
			return isValid
				? string.Format("{0:0.00}", decimalValue)
				: "0";
		}

		private void checkBoxDefaultPort_CheckedChanged(object sender, EventArgs e)
		{
			// Also runs when LoadRtpSettings ticks the box, so the channel gets an RTP object if
			// it had none.
			if (_cameraData.Channel.VideoSource.RTP == null)
			{
				_cameraData.Channel.VideoSource.RTP = new RTP();
			}

			if (checkBoxDefaultPort.Checked)
			{
				numericRtspPort.Minimum = 554;
				numericRtspPort.Maximum = 554;
				numericRtspPort.Value = 554;
				numericRtspPort.Enabled = false;
				_cameraData.Channel.VideoSource.RTP.RTSPPort = Convert.ToString( 554 );
			}
			else
			{
				numericRtspPort.Minimum = 1024;
				numericRtspPort.Maximum = 65535;
				// Unticking resets the port to 1024 rather than restoring an earlier custom value.
				numericRtspPort.Value = 1024;
				numericRtspPort.Enabled = true;
				_cameraData.Channel.VideoSource.RTP.RTSPPort = Convert.ToString(numericRtspPort.Value);
			}
		}

		private void buttonChangePassword_Click(object sender, EventArgs e)
		{
			// The dialog starts with the channel's current user name and password as the old
			// credentials.
			FormChangePassword form = new FormChangePassword();
			form.UserName = _cameraData.Channel.VideoSource.UserName;
			form.OldPassword = _cameraData.Channel.VideoSource.Password;
			if (form.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			// The camera is changed first; the stored passwords and subscribers are updated only
			// after it reports success.
			bool changed = _cameraData.Driver.PasswordChange(_cameraData, form.UserName, form.OldPassword, form.NewPassword);
			if (changed == false)
			{
				MessageBox.Show("Password change failed. Typical causes are invalid characters or an invalid password length.");
				return;
			}

			MessageBox.Show( "Password changed.");
			_cameraData.Camera.Password = form.NewPassword;
			_cameraData.Channel.VideoSource.Password = form.NewPassword;
			FirePasswordChanged();

			if (_cameraData.Camera.Encoder == null)
			{
				return;
			}
			// The other cameras on the same encoder, matched by Number, get the same change; their
			// results are not checked.
			foreach (Camera sibling in _cameraData.Camera.Encoder.Cameras)
			{
				if (sibling.Number == _cameraData.Camera.Number)
				{
					continue;
				}

				CameraData siblingCameraData = _cameraData.Driver.GetCameraData(sibling);
				_cameraData.Driver.PasswordChange(siblingCameraData, form.UserName, form.OldPassword, form.NewPassword);
			}
		}

		/// <summary>
		/// MouseClick fires after the click has toggled the box, so Checked already holds the new
		/// state and only an untick shows the warning.
		/// </summary>
		private void checkBoxActivate_MouseClick(object sender, MouseEventArgs e)
		{
			if (checkBoxActivate.Checked)
			{
				return;
			}

			string message = CoordinatorText.GetText(TextId.SvrDeviceCameraRecording_MessageBoxUncheckInCameraStorage);
			string caption = CoordinatorText.GetText(TextId.SvrDeviceCamera_MessageBoxCaptionUncheckInCameraStorageAndrecording);
			if (MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning) != DialogResult.OK)
			{
				return;
			}

			checkBoxActivate.Checked = false;
		}

		/// <summary>
		/// Lets other pages turn off in-camera storage; it warns only when the box is ticked and
		/// unticks only if the box is enabled.
		/// </summary>
		public void UncheckInMemoryStorage()
		{
			string message = CoordinatorText.GetText(TextId.SvrDeviceCameraRecording_MessageBoxUncheckInCameraStorage);
			string caption = CoordinatorText.GetText(TextId.SvrDeviceCamera_MessageBoxCaptionUncheckInCameraStorageAndrecording);
			if(checkBoxActivate.Checked == false)
			{
				return;
			}

			if (MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning) != DialogResult.OK)
			{
				return;
			}

			if (this.checkBoxActivate.Enabled)
			{
				this.checkBoxActivate.Checked = false;
			}
		}
		#region Universal Events

		public delegate void UniversalHandler();

		/// <summary>
		/// Custom accessors store subscribers in a private delegate field that
		/// FireRecordingSettingsChanged invokes.
		/// </summary>
		public event UniversalHandler InStorageSettingsChanged
		{
			add { this.inStorageSettingsChangedHandler += value; }
			remove { this.inStorageSettingsChangedHandler -= value; }
		}

		private UniversalHandler inStorageSettingsChangedHandler;

		/// <summary>
		/// Raises InStorageSettingsChanged; the null check skips the call when nobody has
		/// subscribed.
		/// </summary>
		private void FireRecordingSettingsChanged()
		{
			if (inStorageSettingsChangedHandler == null)
			{
				return;
			}

			inStorageSettingsChangedHandler();
		}

		public event UniversalHandler PasswordChanged
		{
			add { this.passwordChangedHandler += value; }
			remove { this.passwordChangedHandler -= value; }
		}

		private UniversalHandler passwordChangedHandler;

		/// <summary>
		/// Raised after a successful password change on this camera, before the sibling cameras are
		/// updated.
		/// </summary>
		private void FirePasswordChanged()
		{
			if (passwordChangedHandler == null)
			{
				return;
			}

			passwordChangedHandler();
		}
		#endregion
	}
}
