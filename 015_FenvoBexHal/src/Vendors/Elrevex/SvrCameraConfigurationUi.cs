/*
 * Shows one camera record across five tab pages of settings panels, loads the record into them and
 * writes their edits back. The constructor builds the panels, wires their change events so that
 * linked settings stay in step across tabs, and then loads the data. A codec or camera change
 * saves pending edits, swaps the data and reloads every panel. Callers use IsDeviceValidData and
 * Save, and Save writes the panels back into the CameraData object held at that moment.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{

	public partial class SvrCameraConfigurationUi : UserControl
	{
		#region event handlers

		/// <summary>
		/// The storage and recording events share this parameterless delegate, while the audio
		/// events use their own parameterless delegate types.
		/// </summary>
		public delegate void UniversalHandler();
		public event UniversalHandler InStorageSettingsChanged;
		public event UniversalHandler RecordingSettingsChanged;
		public delegate void AudioCapture();
		public event AudioCapture AudioCaptureChanged;
		public delegate void AudioRecording();
		public event AudioRecording AudioRecordingChanged;
		public event AudioRecording AudioRecordingUnChecked;

		private void FireInStorageSettingsChanged()
		{
			InStorageSettingsChanged();
		}

		private void FireRecordingSettingsChanged()
		{
			RecordingSettingsChanged();
		}

		private void FireAudioCaptureChanged()
		{
			if (AudioCaptureChanged == null)
			{
				return;
			}
			AudioCaptureChanged();
		}

		private void FireAudioRecordingChanged()
		{
			if (AudioRecordingChanged == null)
			{
				return;
			}
			AudioRecordingChanged();
		}

		private void FireAudioRecordingUnChecked()
		{
			if (AudioRecordingUnChecked == null)
			{
				return;
			}
			AudioRecordingUnChecked();
		}
		#endregion

		private SvrDriver _driver;
		private CameraData _cameraData;

		private CameraIpAddUi _connectionUi;
		private SvrCameraVideoUi _cameraVideoUi;
		private SvrCameraRecordingUi _cameraRecordingUi;
		private SvrCamerSystemUi _cameraSystemUi;
		private SvrCameraInputOutputUi _cameraInputOutputUi;

		/// <summary>
		/// InitializeComponent must run before LocalizeControls, because LocalizeControls sets text
		/// on the tab pages it creates. LoadData runs last, so every panel exists and is subscribed
		/// before data arrives.
		/// </summary>
		public SvrCameraConfigurationUi(SvrDriver driver, CameraData cameraData, List<CameraManufacturerInfo> cameraManufacturers)
		{
			_driver = driver;
			_cameraData = cameraData;

			InitializeComponent();
			LocalizeControls();

			_connectionUi = new CameraIpAddUi();	//connection info
			_cameraVideoUi = new SvrCameraVideoUi(driver);
			_cameraRecordingUi = new SvrCameraRecordingUi(driver);
			_cameraInputOutputUi = new SvrCameraInputOutputUi(driver);
			_cameraSystemUi = new SvrCamerSystemUi(driver);

			_connectionUi.ShowEncoders = true;
			_connectionUi.CameraManufacturers = cameraManufacturers;

			// These subscriptions keep linked settings in step: resolution and the NTSC flag pass
			// between the video and recording panels, audio capture and audio recording mirror
			// each other, a recording change clears in-memory storage, and a password change
			// refreshes the connection panel.
			_connectionUi.CodecChanged += ConnectionUi_CodecChanged;
			_cameraVideoUi.CameraChanged += CameraVideoUi_CameraChanged;
			_cameraVideoUi.AudioCaptureChanged += CameraVideoUi_AudioCaptureChanged;
			_cameraVideoUi.VideoStandardChanged += CameraVideoUi_VideoStandardTypeChanged;
			_cameraRecordingUi.AudioRecordingChanged += CameraRecordingUi_AudioRecordingChanged;
			_cameraRecordingUi.ResolutionChanged += CameraRecordingUi_ResolutionChanged;
			_cameraRecordingUi.RecordingSettingsChanged += CameraRecordingUi_RecordingSettingsChanged;
			_cameraSystemUi.PasswordChanged += CameraSystemUi_PasswordChanged;

			tabPageConnection.Controls.Add(_connectionUi);
			tabPageVideo.Controls.Add(_cameraVideoUi);
			tabPageRecording.Controls.Add(_cameraRecordingUi);
			tabPageInputOutput.Controls.Add(_cameraInputOutputUi);
			tabPageSystem.Controls.Add(_cameraSystemUi);

			LoadData();
		}

		/// <summary>
		/// Null codec info is ignored. Edits are saved first so they survive the reload. The driver
		/// then rebuilds the channel source for the new codec type and its name is copied into the
		/// video source. The changed flag is set only after the panels reload.
		/// </summary>
		private void ConnectionUi_CodecChanged(VideoCodecInfo videoCodecInfo)
		{
			if (videoCodecInfo == null)
			{
				return;
			}
			SaveData();
			_cameraData.Source = _driver.GetChannelSourceWithNewCodec(_cameraData.Source, videoCodecInfo.Type);
			_cameraData.Channel.VideoSource.SourceType = _cameraData.Source.Name;
			LoadData();
			_cameraData.IsCodecChanged = true;
		}

		/// <summary>
		/// Pending edits are written into the previous camera data before the new object replaces
		/// it.
		/// </summary>
		private void CameraVideoUi_CameraChanged(CameraData cameraData)
		{
			SaveData();
			_cameraData = cameraData;
			LoadData();
		}

		private void CameraRecordingUi_ResolutionChanged(string resolution)
		{
			_cameraVideoUi.Resolution = resolution;
		}

		private void CameraVideoUi_VideoStandardTypeChanged(bool isNtsc)
		{
			_cameraRecordingUi.IsVideoStandardNtsc = isNtsc;
		}

		private void LocalizeControls()
		{
			tabPageConnection.Text = CoordinatorText.GetText(TextId.CommonTabNameCamera);
			tabPageVideo.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForVideo);
			tabPageRecording.Text = CoordinatorText.GetText(TextId.CommonTabNameRecording);
			tabPageInputOutput.Text = CoordinatorText.GetText(TextId.ElrevexSVRTabNameForIO);
			tabPageSystem.Text = CoordinatorText.GetText(TextId.CommonTabNameSystem);
		}

		private void CameraVideoUi_AudioCaptureChanged(bool isCapturing)
		{
			_cameraRecordingUi.AudioRecording = isCapturing;
		}

		private void CameraRecordingUi_AudioRecordingChanged(bool isRecording)
		{
			_cameraVideoUi.CapturingAudio = isRecording;
		}
		
		private void CameraRecordingUi_RecordingSettingsChanged()
		{
			_cameraSystemUi.UncheckInMemoryStorage();
		}

		private void CameraInStorageUi_InStorageSettingsChanged()
		{
			_cameraRecordingUi.UncheckRecording();
		}

		private void CameraSystemUi_PasswordChanged()
		{
			_connectionUi.Camera = _cameraData.Camera;
		}

		/// <summary>
		/// Null camera data leaves the panels as they are. The connection fields are shown
		/// read-only, but for the address, port and password.
		/// </summary>
		private void LoadData()
		{
			if (_cameraData == null)
			{
				return;
			}

			_connectionUi.Camera = _cameraData.Camera;
			_connectionUi.EnableControls(false);
			_cameraVideoUi.LoadData(_cameraData);
			_cameraRecordingUi.LoadData(_cameraData);
			_cameraInputOutputUi.LoadData(_cameraData);
			_cameraSystemUi.LoadData(_cameraData);

			// After each panel loads, the recording panel's resolution and the video panel's
			// standard are copied across, the same sync the change events perform later.
			_cameraVideoUi.Resolution = _cameraRecordingUi.Resolution;
			_cameraRecordingUi.IsVideoStandardNtsc = _cameraVideoUi.IsVideoStandardNtsc;
		}
		
		/// <summary>
		/// Unlike LoadData, this needs _cameraData to be set. Event conditions are cleared first.
		/// Address and port are copied after the connection panel saves, so they take its latest
		/// values.
		/// </summary>
		private void SaveData()
		{
			if (_cameraData.Channel.Event != null)
			{
				_cameraData.Channel.Event.Conditions = null;
			}

			_connectionUi.SaveData();
			_cameraData.Channel.VideoSource.Address = _cameraData.Camera.Address;
			_cameraData.Channel.VideoSource.Port = _cameraData.Camera.Port.ToString();
			_cameraVideoUi.SaveData();
			_cameraRecordingUi.SaveData();
			_cameraInputOutputUi.SaveData();
			_cameraSystemUi.SaveData();
		}

		public void Save()
		{
			SaveData();
		}

		/// <summary>
		/// Checks the connection, video and recording panels in that order and selects the tab of
		/// the first one that fails. The I/O and system panels are not checked here.
		/// </summary>
		public bool IsDeviceValidData()
		{
			if (!_connectionUi.IsValid())
			{
				tabControlCameraConfiguration.SelectedTab = tabPageConnection;
				return false;
			}
			if (!_cameraVideoUi.IsValid())
			{
				tabControlCameraConfiguration.SelectedTab = tabPageVideo;
				return false;
			}
			if (!_cameraRecordingUi.IsValid())
			{
				tabControlCameraConfiguration.SelectedTab = tabPageRecording;
				return false;
			}

			return true;
		}
	};
	
}
