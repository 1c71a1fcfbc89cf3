/*
 * Adapts the shared Hikvision recording page to the DVSRxU by supplying device-specific lookup
 * tables and hiding unsupported controls. Each combo box is bound to a Dictionary through a
 * BindingSource, so the text is shown and SelectedValue yields the device code. The resolution
 * list is indexed by stream mode position (main, sub, event, timelapse, the order
 * PopulateStreamModeComboBox adds them). The frame-rate table is keyed by the selected resolution
 * code, so PopulateFrameRates depends on InitializeFrameratesDictionary having run.
 * ShowRecordingSchedule opens the DVSRxU schedule dialog for the current camera.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
	/// <summary>
	/// This is a clone of the basic device recording class, specific for the DVSRxU.
	/// </summary>
	public partial class DVSRxUDeviceRecording : HikvisionDeviceRecording
	{
		#region Constructor, Finalizer, & Data Members
		/// <summary>
		/// This function is really only used in subclasses.
		/// </summary>
		public DVSRxUDeviceRecording()
		{
			this.HideControls();
		}
		public DVSRxUDeviceRecording(HikvisionStateDevice deviceState)
			: base(deviceState)
		{
			this.HideControls();
		}
		public DVSRxUDeviceRecording(HikvisionStateDevice deviceState, ConfigMode mode)
			: base(deviceState, mode)
		{
			this.HideControls();
		}
		protected void HideControls()
		{
			// Expiry and redundant recording controls are hidden outright, while audio recording
			// stays visible but cannot be changed.
			this.labelExpiredTime.Visible = false;
			this.numericUpDownExpiredTime.Visible = false;
			this.labelExpiredTimeDay.Visible = false;
			this.labelRedundant.Visible = false;
			this.checkBoxRedundant.Visible = false;

			this.labelAudioRecording.Enabled = false;
			this.checkBoxAudioRecording.Enabled = false;
		}
		#endregion

		protected override void PopulatePostEventComboBox()
		{
			// A new dictionary replaces the field on each call, so repopulating drops any earlier
			// table.
			_postEventRecordDuration = new Dictionary<int, string>();

			// Entries go in display order rather than code order: Disabled uses code 8 and 25
			// seconds uses code 9, placed between codes 1 and 2.
			_postEventRecordDuration.Add(8, "Disabled");
			_postEventRecordDuration.Add(0, "5 Seconds");
			_postEventRecordDuration.Add(1, "10 Seconds");
			_postEventRecordDuration.Add(9, "25 Seconds");
			_postEventRecordDuration.Add(2, "30 Seconds");
			_postEventRecordDuration.Add(3, "1 Minute");
			_postEventRecordDuration.Add(4, "2 Minutes");
			_postEventRecordDuration.Add(5, "5 Minutes");
			_postEventRecordDuration.Add(6, "10 Minutes");

			this.comboBoxPostEvent.DataSource = new BindingSource(_postEventRecordDuration, null);
			this.comboBoxPostEvent.DisplayMember = "value";
			this.comboBoxPostEvent.ValueMember = "key";
		}
		protected override void PopulatePreEventComboBox()
		{
			_preEventRecordDuration = new Dictionary<int, string>();

			// Here the codes run 0 to 6 in the same order as the durations, with 0 meaning
			// disabled.
			_preEventRecordDuration.Add(0, "Disabled");
			_preEventRecordDuration.Add(1, "5 Seconds");
			_preEventRecordDuration.Add(2, "10 Seconds");
			_preEventRecordDuration.Add(3, "15 Seconds");
			_preEventRecordDuration.Add(4, "20 Seconds");
			_preEventRecordDuration.Add(5, "25 Seconds");
			_preEventRecordDuration.Add(6, "30 Seconds");

			this.comboBoxPreEvent.DataSource = new BindingSource(_preEventRecordDuration, null);
			this.comboBoxPreEvent.DisplayMember = "value";
			this.comboBoxPreEvent.ValueMember = "key";
		}
		protected override void PopulateFrameRates()
		{
			// With no resolution selected the frame-rate list is not rebound, but the selection
			// below is still reset.
			if (comboBoxResolution.SelectedValue != null)
			{
				// The resolution code picks the table: 1 (CIF) and 2 (QCIF) get all nine rates, 3
				// (4CIF) stops at 8 and 4 (2CIF) at 12. A code with no entry makes the indexer
				// throw KeyNotFoundException.
				Dictionary<int, string> frameRatesDropDownValues = _framerateDropdownValues[Convert.ToInt32(comboBoxResolution.SelectedValue)];

				this.comboBoxFrameRate.DataSource = new BindingSource(frameRatesDropDownValues, null);
				this.comboBoxFrameRate.DisplayMember = "value";
				this.comboBoxFrameRate.ValueMember = "key";
			}

			// Bulk modes pre-select the first rate, for example 1/16 for CIF; any other mode
			// clears the selection with -1.
			if (_mode == ConfigMode.BulkBlank || _mode == ConfigMode.BulkFromDevice)
			{
				comboBoxFrameRate.SelectedIndex = 0;
			}
			else
			{
				comboBoxFrameRate.SelectedIndex = -1;
			}
		}
		protected override void PopulateStreamModeComboBox()
		{
			// Clearing first keeps repeated calls from appending duplicate items; the four
			// positions line up with the resolution list built in InitializeResolutionDictionary.
			this.comboBoxStreamMode.Items.Clear();
			this.comboBoxStreamMode.Items.Add(CoordinatorText.GetText(TextId.HikvisionCommonTextMainStream));
			this.comboBoxStreamMode.Items.Add(CoordinatorText.GetText(TextId.HikvisionCommonTextSubstream));
			this.comboBoxStreamMode.Items.Add(CoordinatorText.GetText(TextId.HikvisionCommonTextEvent));
			this.comboBoxStreamMode.Items.Add(CoordinatorText.GetText(TextId.HikvisionCommonTextTimelapse));
		}
		protected override void InitializeFrameratesDictionary()
		{
			_framerateDropdownValues = new Dictionary<int, Dictionary<int, string>>();

			Dictionary<int, string> streamFramerates = new Dictionary<int, string>();
			streamFramerates.Add(1, "1/16");
			streamFramerates.Add(5, "1");
			streamFramerates.Add(6, "2");
			streamFramerates.Add(7, "4");
			streamFramerates.Add(9, "8");
			streamFramerates.Add(11, "12");
			streamFramerates.Add(12, "16");
			streamFramerates.Add(13, "20");
			streamFramerates.Add(0, "Full Frame");
			// Codes 1 and 2 share one dictionary instance, so a change to it affects both
			// resolutions.
			_framerateDropdownValues.Add(1, streamFramerates);
			_framerateDropdownValues.Add(2, streamFramerates);

			Dictionary<int, string> streamFramerates2 = new Dictionary<int, string>();
			streamFramerates2.Add(1, "1/16");
			streamFramerates2.Add(5, "1");
			streamFramerates2.Add(6, "2");
			streamFramerates2.Add(7, "4");
			streamFramerates2.Add(9, "8");
			_framerateDropdownValues.Add(3, streamFramerates2);

			Dictionary<int, string> streamFramerates3 = new Dictionary<int, string>();
			streamFramerates3.Add(1, "1/16");
			streamFramerates3.Add(5, "1");
			streamFramerates3.Add(6, "2");
			streamFramerates3.Add(7, "4");
			streamFramerates3.Add(9, "8");
			streamFramerates3.Add(11, "12");
			_framerateDropdownValues.Add(4, streamFramerates3);
		}
		protected override void InitializeResolutionDictionary()
		{
			// The list is positional, not keyed: index 1 (substream) allows only CIF and QCIF, and
			// indexes 2 and 3 reuse the same dictionary object as index 0.
			_resolutionDropDownValues = new List<Dictionary<int, string>>();

			//stream (main), stream (sub), event, timeplapse
			Dictionary<int, string> streamResolutions = new Dictionary<int, string>();
			streamResolutions.Add(1, "CIF");
			streamResolutions.Add(2, "QCIF");
			streamResolutions.Add(3, "4CIF");
			streamResolutions.Add(4, "2CIF");
			_resolutionDropDownValues.Add(streamResolutions);

			Dictionary<int, string> streamResolutions2 = new Dictionary<int, string>();
			streamResolutions2.Add(1, "CIF");
			streamResolutions2.Add(2, "QCIF");
			_resolutionDropDownValues.Add(streamResolutions2);

			_resolutionDropDownValues.Add(streamResolutions);

			_resolutionDropDownValues.Add(streamResolutions);
		}
		protected override void PopulateMaxBitrateComboBox()
		{
			//populate combo box
			Dictionary<int, string> maxBitrates = new Dictionary<int, string>();
			maxBitrates.Add(2, "32 Kbps");
			maxBitrates.Add(3, "48 Kbps");
			maxBitrates.Add(4, "64 Kbps");
			maxBitrates.Add(5, "80 Kbps");
			maxBitrates.Add(6, "96 Kbps");
			maxBitrates.Add(7, "128 Kbps");
			maxBitrates.Add(8, "160 Kbps");
			maxBitrates.Add(9, "192 Kbps");
			maxBitrates.Add(10, "224 Kbps");
			maxBitrates.Add(11, "256 Kbps");
			maxBitrates.Add(12, "320 Kbps");
			maxBitrates.Add(13, "384 Kbps");
			maxBitrates.Add(14, "448 Kbps");
			maxBitrates.Add(15, "512 Kbps");
			maxBitrates.Add(16, "640 Kbps");
			maxBitrates.Add(17, "768 Kbps");
			maxBitrates.Add(18, "896 Kbps");
			maxBitrates.Add(19, "1 Mbps");
			maxBitrates.Add(20, "1.25 Mbps");
			maxBitrates.Add(21, "1.5 Mbps");
			maxBitrates.Add(22, "1.75 Mbps");
			maxBitrates.Add(23, "2.0 Mbps");
			// Codes 2 to 23 are fixed rates from 32 Kbps to 2.0 Mbps; code 24 selects a custom
			// value.
			maxBitrates.Add(24, "Custom");

			this.comboBoxMaxBitrate.DataSource = new BindingSource(maxBitrates, null);
			this.comboBoxMaxBitrate.DisplayMember = "value";
			this.comboBoxMaxBitrate.ValueMember = "key";
		}

		#region Misc public methods
		protected override void ShowRecordingSchedule()
		{
			// The dialog receives the current camera's schedule list, and ShowDialog blocks until
			// the user closes it.
			DVSRxUDeviceRecordingSchedule schedules = new DVSRxUDeviceRecordingSchedule(_currentCameraState.RecordingSchedules);
			schedules.ShowDialog(this);
		}
		#endregion
	}
}
