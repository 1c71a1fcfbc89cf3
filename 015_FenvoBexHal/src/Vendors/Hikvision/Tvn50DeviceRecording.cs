/*
 * Edits per-camera recording and compression settings for one device model's IP cameras. LoadState
 * picks the camera for the current channel and builds the frame-rate, bitrate-type, stream-mode
 * and max-bitrate lists from that camera's ability tables. LoadStateCompression then enables
 * controls by ability and fills them from the selected compression. SaveStateCompression writes
 * the controls back and, for the main stream, copies them onto the related main-stream
 * compressions. The fields _currentCameraState, _currentCompressionState and _currentStreamIndex
 * are read by nearly every method, so they must be set before the populate and load methods run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
	public class Tvn50DeviceRecording : HikvisionNetraDeviceRecording
	{
		private System.ComponentModel.IContainer components = null;

		public Tvn50DeviceRecording()
		{
			InitializeComponent();
		}

		public Tvn50DeviceRecording(HikvisionStateDevice deviceState)
			: base(deviceState)
		{
			InitializeComponent();
			// Only the constructors taking a device state hide the stream button.
			this.cmdVStream.Visible = false;
		}

		public Tvn50DeviceRecording(HikvisionStateDevice deviceState, ConfigMode mode)
			: base(deviceState, mode)
		{
			InitializeComponent();
			this.cmdVStream.Visible = false;
		}

		/// <summary>
		/// Decides which compression controls are editable from the camera's ability tables. It
		/// must run before the controls are filled, because PopulateFrameRates checks
		/// comboBoxFrameRate.Enabled.
		/// </summary>
		protected void InitControlsForIPCameras()
		{
			if (_currentCameraState.IsEncoderCamera)
			{
				InitCompressionControlsForEncoderCamera();
			}
			else
			{
				// A ManufacturerType of 1 counts as a general camera. That unlocks the bitrate and
				// frame-rate controls on streams above index 1, and enables audio when no encode
				// stream types are listed.
				bool bIsGeneralCamera = (_currentCameraState.ManufacturerType == 1);
				if (_currentStreamIndex > 1)
				{
					comboBoxResolution.Enabled = false; 
					checkBoxStreamAudio.Enabled = false;
					comboBoxBitrateType.Enabled = bIsGeneralCamera;
					comboBoxFrameRate.Enabled = bIsGeneralCamera;
					comboBoxMaxBitrate.Enabled = bIsGeneralCamera;
				}
				else
				{
					comboBoxResolution.Enabled = (_currentCameraState.ResolutionAbilities[_currentStreamIndex].Count > 0);
					labelResolution.Enabled = (_currentCameraState.ResolutionAbilities[_currentStreamIndex].Count > 0);

					comboBoxStreamMode.Enabled = (_currentCameraState.StreamTypeAbilities.Count > 0);
					labelStreamMode.Enabled = (_currentCameraState.StreamTypeAbilities.Count > 0);

					// When encode stream types are listed, audio can be toggled only if there are
					// at least two of them; a single type leaves it disabled.
					if (_currentCameraState.EncodeStreamTypeAbilities[_currentStreamIndex].Count > 0)
						checkBoxStreamAudio.Enabled = (_currentCameraState.EncodeStreamTypeAbilities[_currentStreamIndex].Count > 1);
					else
						checkBoxStreamAudio.Enabled = bIsGeneralCamera;

					comboBoxBitrateType.Enabled = (_currentCameraState.BitrateTypeAbilities.Count > 0);
					comboBoxFrameRate.Enabled = (_currentCameraState.FrameratesAbilities.Count > 0);
					comboBoxMaxBitrate.Enabled = (_currentCameraState.BitrateAbilities.Count > 0);
				}
			}
		}

		protected override void LoadState()
		{
			_currentCameraState = _deviceState.Cameras[_currentChannel];
			// ManufacturerType 16 passes false to EnableControls even for an enabled camera, while
			// other cameras follow their Enabled flag.
			if (_currentCameraState.ManufacturerType == 16)
			{
				EnableControls(false);		// for current netra
			}
			else
			{
				EnableControls(_currentCameraState.Enabled);
			}

			// A disabled camera stops here, so none of the lists below are rebuilt for it.
			if (!_currentCameraState.Enabled)
			{
				return;
			}

			// Compression 0 becomes the current one, so at least one compression is required. An
			// empty list raises an exception rather than leaving _currentCompressionState unset.
			if (_currentCameraState.Compressions.Count == 0)
			{
				throw new Exception("Compression count cannot be 0.");
			}
			_currentCompressionState = _currentCameraState.Compressions[0];
			_currentStreamIndex = 0;

			// set stream dropdown
			if (comboBoxStreamMode.Items.Count > 0)
			{
				comboBoxStreamMode.SelectedIndex = 0;
			}

			ConfigUtilities.SetValue(checkBoxCircularRecording, _deviceState.System.CircularRecording);

			// The frame-rate tables must be in place before LoadStateCompression calls
			// PopulateFrameRates.
			InitializeFrameratesDictionary();

			PopulateBitrateTypeComboBox();
			PopulateStreamModeComboBox();
			PopulateMaxBitrateComboBox();

			PopulateCaptureSettingsCtrl();

			LoadStateCompression();

			LoadStateRecordMode();

			checkBoxCircularRecording.Visible = _currentCameraState.Enabled;
			labelRecordingMode.Visible = _currentCameraState.Enabled;

			LoadStatePicCapture();
		}

		protected override void LoadStateCompression()
		{
			if (_currentCompressionState == null)
			{
				return;
			}

			// Must do this first
			InitControlsForIPCameras();

			ConfigUtilities.SetValue(checkBoxStreamAudio, _currentCompressionState.IsAudioOn);

			// get resolution combobox values
			PopulateResolution();

			// The resolution is set only after PopulateResolution rebuilds the list, so the stored
			// value can be matched against the current entries.
			ConfigUtilities.SetValue(comboBoxResolution, _currentCompressionState.Resolution);

			// Framerate can change based on resolution. Refresh
			if (comboBoxFrameRate.Enabled)
			{
				PopulateFrameRates();
			}

			ConfigUtilities.SetValue(comboBoxQuality, _currentCompressionState.ImageQuality);

			// This is set after PopulateFrameRates so the stored rate is matched against the list
			// for the chosen resolution.
			ConfigUtilities.SetValue(comboBoxFrameRate, (int?)_currentCompressionState.FrameRate);

			ConfigUtilities.SetValue(comboBoxBitrateType, _currentCompressionState.BitrateType);

			LoadStateMaxBitrate(_currentCompressionState);

			EnableQuality();
		}

		protected override void InitializeFrameratesDictionary()
		{
			if (_currentCameraState == null)
			{
				return;
			}

			// Both fields end up referring to the camera's own ability dictionaries. Each is keyed
			// by resolution and maps to frame-rate code and text pairs.
			_framerateDropdownValues = new Dictionary<int, Dictionary<int, string>>();
			_framerateDropdownValues = _currentCameraState.FrameratesAbilities;

			_subFrameRateDropdownValues = new Dictionary<int, Dictionary<int, string>>();
			_subFrameRateDropdownValues = _currentCameraState.SubFrameratesAbilities;
		}

		protected override void PopulateFrameRates()
		{
			if (_currentCameraState == null)
			{
				return;
			}

			if (comboBoxResolution.SelectedValue != null)
			{
				int currentResolution;
				Dictionary<int, string> frameRateDictionary;
				// Stream index 1 reads the substream table and every other index reads the main
				// table. When the selected resolution has no entry, the first resolution in the
				// table is used instead; for example, a selected 5 that is absent from a table
				// starting at key 2 shows the frame rates for 2. First throws if the table is
				// empty.
				if (_currentStreamIndex == 1)
				{
					if (_subFrameRateDropdownValues.ContainsKey((int)comboBoxResolution.SelectedValue))
					{
						currentResolution = (int)comboBoxResolution.SelectedValue;
					}
					else
					{
						currentResolution = _subFrameRateDropdownValues.First().Key;
					}
					frameRateDictionary = _subFrameRateDropdownValues[currentResolution];
				}
				else
				{
					if (_framerateDropdownValues.ContainsKey((int)comboBoxResolution.SelectedValue))
					{
						currentResolution = (int)comboBoxResolution.SelectedValue;
					}
					else
					{
						currentResolution = _framerateDropdownValues.First().Key;
					}
					frameRateDictionary = _framerateDropdownValues[currentResolution];
				}

				ConfigUtilities.BindComboBoxWithValues(comboBoxFrameRate, frameRateDictionary);
			}
		}

		protected override void PopulateStreamModeComboBox()
		{
			if (_currentCameraState == null)
			{
				return;
			}

            // Key 1 is the substream, the same index PopulateFrameRates treats as substream. It is
            // added only when the camera reports more than one stream type.
            Dictionary<int, string> valuesDictionary = new Dictionary<int, string>();
			valuesDictionary.Add(0, "Main Stream(TL-Hi)");
			valuesDictionary.Add(3, "Main Stream(TL-Lo)");
            valuesDictionary.Add(2, "Main Stream(Event)");
			valuesDictionary.Add(4, "Main Stream(Alarm)");

			if (_currentCameraState.StreamTypeAbilities.Count > 1)
			{
				valuesDictionary.Add(1, "Substream");
			}

			ConfigUtilities.BindComboBoxWithValues(comboBoxStreamMode, valuesDictionary);
		}

		protected override void PopulateMaxBitrateComboBox()
		{
			if (_currentCameraState == null)
			{
				return;
			}
			if (_currentCameraState.BitrateAbilities.Count == 0)
			{
				return;
			}

            Dictionary<int, string> bitrateValuesDictionary = new Dictionary<int, string>();
			for (int i = 0; i < _currentCameraState.BitrateAbilities.Count; i++)
			{
				// A -1 key marks the custom entry, whose text carries a range that becomes the
				// numeric box limits. The minimum is the text from position 8 up to the last "--",
				// and the maximum is the text after "--" without its final character. Both are
				// divided by 1024 with integer division, so parts 32768 and 8192000 give limits 32
				// and 8000 and the label Customize(32-8000). Convert.ToInt32 throws if either part
				// is not a number.
				if (_currentCameraState.BitrateAbilities[i].Key == -1)
				{
					string rate = _currentCameraState.BitrateAbilities[i].Value;
					int subStrEndIndex = rate.LastIndexOf("--");
					string subStrStart = rate.Substring(8, subStrEndIndex - 8);
					string subStrEnd = rate.Substring(subStrEndIndex + "--".Length, rate.Length - subStrEndIndex - (")".Length + "--".Length));
					int rateMin = Convert.ToInt32(subStrStart);
					rateMin /= 1024;
					int rateMax = Convert.ToInt32(subStrEnd);
					rateMax /= 1024;
					this.numericUpDownCustomMaxBitrate.Minimum = rateMin;
					this.numericUpDownCustomMaxBitrate.Maximum = rateMax;
					bitrateValuesDictionary.Add(_currentCameraState.BitrateAbilities[i].Key, string.Format("Customize({0}-{1})", rateMin, rateMax));
				}
				else
				{
					bitrateValuesDictionary.Add(_currentCameraState.BitrateAbilities[i].Key, _currentCameraState.BitrateAbilities[i].Value);
				}
			}

			ConfigUtilities.BindComboBoxWithValues(comboBoxMaxBitrate, bitrateValuesDictionary);
		}

		protected override void EnableCustomMaxBitrate(bool theValue)
		{
            theValue = false;
			// Visibility is worked out from the current selection: the custom box and its label
			// appear only when the max-bitrate list is enabled and has -1 selected. The box's
			// Enabled follows the list.
			if (comboBoxMaxBitrate.Enabled && (comboBoxMaxBitrate.SelectedValue != null))
			{
				theValue = ((int)comboBoxMaxBitrate.SelectedValue == -1);
			}
			this.numericUpDownCustomMaxBitrate.Visible = theValue;
			this.labelCustomBitrate.Visible = theValue;
			this.numericUpDownCustomMaxBitrate.Enabled = comboBoxMaxBitrate.Enabled;
		}

		protected override void SaveStateCompression()
		{
			if (_currentCompressionState == null)
			{
				return;
			}

			_currentCompressionState.IsAudioOn = ConfigUtilities.GetValue(checkBoxStreamAudio);

			// Each combo is saved only when something is selected, so an empty selection keeps the
			// stored value.
			if (comboBoxQuality.SelectedIndex != -1)
			{
				_currentCompressionState.ImageQuality = ConfigUtilities.GetValue(comboBoxQuality);
			}
			if (comboBoxResolution.SelectedIndex != -1)
			{
				_currentCompressionState.Resolution = ConfigUtilities.GetValue(comboBoxResolution);
			}
			if (comboBoxFrameRate.SelectedIndex != -1)
			{
				_currentCompressionState.FrameRate = (uint?)ConfigUtilities.GetValue(comboBoxFrameRate);
			}
			if (comboBoxBitrateType.SelectedIndex != -1)
			{
				_currentCompressionState.BitrateType = ConfigUtilities.GetValue(comboBoxBitrateType);
			}
			if (comboBoxMaxBitrate.SelectedValue != null)
			{
				if ((int)comboBoxMaxBitrate.SelectedValue == -1)
				{
					 // For a custom bitrate, the box value is multiplied by 1024 and added to
					 // MaxUint before storing. For example, 512 in the box adds 524288.
					 uint customBitrate = (Convert.ToUInt32(this.numericUpDownCustomMaxBitrate.Value)*1024);
					_currentCompressionState.MaxBitrate = (uint?)(MaxUint + customBitrate);
				}
				else
				{
					_currentCompressionState.MaxBitrate = (uint)ConfigUtilities.GetValue(comboBoxMaxBitrate);
				}
			}

			// Main-stream edits are copied to the compressions from MainStreamEvent up to, but not
			// including, MainStreamManual. Resolution and audio are always copied, while quality,
			// frame rate, bitrate type and max bitrate are copied only for cameras whose
			// ManufacturerType is not 1.
			bool bIsGeneralCamera = (_currentCameraState.ManufacturerType == 1);
			// Mirror all settings from the Main Stream
			if (_currentStreamIndex == 0)
			{
				for (int idx = (int)HikvisionStateCamera.StreamIndex.MainStreamEvent; idx < (int)HikvisionStateCamera.StreamIndex.MainStreamManual; idx++)
				{
					_currentCameraState.Compressions[idx].IsAudioOn = _currentCompressionState.IsAudioOn;
					_currentCameraState.Compressions[idx].Resolution = _currentCompressionState.Resolution;
					if (!bIsGeneralCamera)
					{
						_currentCameraState.Compressions[idx].ImageQuality = _currentCompressionState.ImageQuality;
						_currentCameraState.Compressions[idx].FrameRate = _currentCompressionState.FrameRate;
						_currentCameraState.Compressions[idx].BitrateType = _currentCompressionState.BitrateType;
						_currentCameraState.Compressions[idx].MaxBitrate = _currentCompressionState.MaxBitrate;
					}
				}
			}
		}

		protected override void PopulateChannelComboBox()
		{
			labelCameraCopyToDescription.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasLabelCopyToIP);
			comboBoxChannel.Items.Clear();

            Dictionary<int,string> channelDictionary = new Dictionary<int,string>();
            List<KeyValuePair<int, int>> indexPair = new List<KeyValuePair<int, int>>();
			int camIndex = 0;
			for (int i = 0; i < _cameraCount; i++)
			{
				HikvisionStateCamera state = _deviceState.Cameras[i];
				// Outside single mode, IP cameras are left out of the list, while in single mode
				// every camera is included. Each included camera also adds one to
				// _numberOfIpCameras, which is not reset here.
				if(!state.IsIPCamera || (_mode == ConfigMode.Single)   )
				{
                    // The camera index starts from 32
                    camIndex = state.CameraIndex - 32;
                    // Each pair keeps the position in _deviceState.Cameras as its key and
                    // CameraIndex minus 32 as its display number. For example, CameraIndex 35
                    // becomes 3 and is shown as IP Camera 4.
                    indexPair.Add( new KeyValuePair<int, int>(i, camIndex));
                    _numberOfIpCameras++;
				}
            }

            // Sorting by display number builds the list in ascending camera order rather than
            // device order.
            indexPair.Sort(delegate(KeyValuePair<int, int> pair1, KeyValuePair<int, int> pair2)
            {
                return pair1.Value.CompareTo(pair2.Value);
            }
            );

            channelDictionary = indexPair.ToDictionary(k => k.Key, v => string.Format("IP Camera {0}", v.Value + 1));

			if (channelDictionary.Count > 0)
			{
				ConfigUtilities.BindComboBoxWithValues(comboBoxChannel, channelDictionary);
			}
			comboBoxChannel.Enabled = (comboBoxChannel.Items.Count > 0);

            if (channelDictionary.Count > 0)
            {
                // The first entry becomes the current channel, which is the camera LoadState
                // reads.
                _currentChannel = channelDictionary.First().Key;
            }

			foreach (Control control in this.groupBoxCopyTo.Controls)
			{
				// Copy-to check boxes whose Tag is below the camera count are shown, and the
				// others are left as they are.
				if (control is CheckBox && Convert.ToInt32(control.Tag) < _cameraCount)
				{
					control.Visible = true;
				}
			}
		}

		public override void SetSingleCameraMode(int cameraNumber)
		{
			// Locks the channel and circular-recording controls and works on camera 0, compression
			// 0 and stream 0. It then rebuilds the stream list and applies the control enabling
			// for that camera.
			_singleCameraMode = true;

			comboBoxChannel.Enabled = false;
			checkBoxCircularRecording.Enabled = false;
			_currentCameraState = _deviceState.Cameras[0];
			_currentCompressionState = _currentCameraState.Compressions[0];
			_currentStreamIndex = 0;
			PopulateStreamModeComboBox();
			comboBoxStreamMode.SelectedIndex = 0;
			InitControlsForIPCameras();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (!(components == null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.groupBoxCapture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExpiredTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomMaxBitrate)).BeginInit();
            this.groupBoxRecord.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tvn50DeviceRecording
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Tvn50DeviceRecording";
            this.groupBoxCapture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExpiredTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomMaxBitrate)).EndInit();
            this.groupBoxRecord.ResumeLayout(false);
            this.groupBoxRecord.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
