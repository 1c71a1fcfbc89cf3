namespace FenvoBex.Hal.Vendors.Elrevex
{
	public partial class SvrDeviceConfigurationVideoUi
	{
		/// <summary>
		/// Creates the controls the screen declares, laid out plainly in four group boxes (camera
		/// data, video, events, audio) one under the other, and wires the handlers of its pieces.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelDeviceConfigurationCamera = new System.Windows.Forms.Panel();
			this.groupBoxCameraData = new System.Windows.Forms.GroupBox();
			this.groupBoxVideo = new System.Windows.Forms.GroupBox();
			this.groupBoxEvents = new System.Windows.Forms.GroupBox();
			this.groupBoxAudio = new System.Windows.Forms.GroupBox();
			this.labelChannel = new System.Windows.Forms.Label();
			this.comboBoxCamera = new System.Windows.Forms.ComboBox();
			this.labelCameraTitle = new System.Windows.Forms.Label();
			this.textBoxCameraTitle = new System.Windows.Forms.TextBox();
			this.checkBoxEnableCamera = new System.Windows.Forms.CheckBox();
			this.checkBoxShowInNavigator = new System.Windows.Forms.CheckBox();
			this.labelSourceType = new System.Windows.Forms.Label();
			this.labelVideoStandard = new System.Windows.Forms.Label();
			this.comboBoxVideoStandard = new System.Windows.Forms.ComboBox();
			this.labelCameraStatusLabel = new System.Windows.Forms.Label();
			this.labelChannelStatus = new System.Windows.Forms.Label();
			this.buttonGetCameraStatus = new System.Windows.Forms.Button();
			this.linkLabel_IpCameraConfiguration = new System.Windows.Forms.LinkLabel();
			this.labelBrightness = new System.Windows.Forms.Label();
			this.labelContrast = new System.Windows.Forms.Label();
			this.labelSaturation = new System.Windows.Forms.Label();
			this.labelHue = new System.Windows.Forms.Label();
			this.labelSharpness = new System.Windows.Forms.Label();
			this.labelExposure = new System.Windows.Forms.Label();
			this.labelIris = new System.Windows.Forms.Label();
			this.labelBacklightComprensation = new System.Windows.Forms.Label();
			this.labelGamma = new System.Windows.Forms.Label();
			this.labelWhiteBalance = new System.Windows.Forms.Label();
			this.customNumericBrightness = new CustomNumericUpDown();
			this.customNumericContrast = new CustomNumericUpDown();
			this.customNumericSaturation = new CustomNumericUpDown();
			this.customNumericHue = new CustomNumericUpDown();
			this.customNumericSharpness = new CustomNumericUpDown();
			this.customNumericExposure = new CustomNumericUpDown();
			this.customNumericIris = new CustomNumericUpDown();
			this.customNumericBLCompensation = new CustomNumericUpDown();
			this.customNumericGamma = new CustomNumericUpDown();
			this.customNumericWhiteBalance = new CustomNumericUpDown();
			this.checkBoxMotionDetection = new System.Windows.Forms.CheckBox();
			this.buttonMotionGrid = new System.Windows.Forms.Button();
			this.checkBoxCameraBrightness = new System.Windows.Forms.CheckBox();
			this.buttonCameraBrightnessGrid = new System.Windows.Forms.Button();
			this.checkBoxCameraTampering = new System.Windows.Forms.CheckBox();
			this.buttonCameraTamperingGrid = new System.Windows.Forms.Button();
			this.labelVolume = new System.Windows.Forms.Label();
			this.customNumericAudioVol = new CustomNumericUpDown();
			this.customNumericAudioSource = new CustomNumericUpDown();
			this.checkBoxCapturing = new System.Windows.Forms.CheckBox();
			this.labelCapturingState = new System.Windows.Forms.Label();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.SuspendLayout();

			// groupBoxCameraData
			this.labelChannel.SetBounds(10, 22, 120, 20);
			this.comboBoxCamera.SetBounds(140, 20, 200, 21);
			this.comboBoxCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCamera.SelectionChangeCommitted += new System.EventHandler(this.comboBoxCamera_SelectionChangeCommitted);
			this.labelCameraTitle.SetBounds(10, 50, 120, 20);
			this.textBoxCameraTitle.SetBounds(140, 48, 200, 20);
			this.checkBoxEnableCamera.SetBounds(360, 20, 200, 20);
			this.checkBoxShowInNavigator.SetBounds(360, 48, 200, 20);
			this.labelSourceType.SetBounds(10, 78, 330, 20);
			this.labelVideoStandard.SetBounds(10, 106, 120, 20);
			this.comboBoxVideoStandard.SetBounds(140, 104, 200, 21);
			this.comboBoxVideoStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxVideoStandard.SelectionChangeCommitted += new System.EventHandler(this.comboBoxVideoStandard_SelectionChangeCommitted);
			this.labelCameraStatusLabel.SetBounds(360, 78, 100, 20);
			this.labelChannelStatus.SetBounds(460, 78, 100, 20);
			this.buttonGetCameraStatus.SetBounds(360, 102, 200, 23);
			this.buttonGetCameraStatus.Click += new System.EventHandler(this.buttonGetCameraStatus_Click);
			this.linkLabel_IpCameraConfiguration.SetBounds(10, 134, 330, 20);
			this.groupBoxCameraData.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.labelChannel, this.comboBoxCamera, this.labelCameraTitle, this.textBoxCameraTitle,
				this.checkBoxEnableCamera, this.checkBoxShowInNavigator, this.labelSourceType, this.labelVideoStandard,
				this.comboBoxVideoStandard, this.labelCameraStatusLabel, this.labelChannelStatus, this.buttonGetCameraStatus,
				this.linkLabel_IpCameraConfiguration });
			this.groupBoxCameraData.SetBounds(5, 5, 580, 162);

			// groupBoxVideo: two columns of label and value
			System.Windows.Forms.Label[] videoLabels = {
				this.labelBrightness, this.labelContrast, this.labelSaturation, this.labelHue, this.labelSharpness,
				this.labelExposure, this.labelIris, this.labelBacklightComprensation, this.labelGamma, this.labelWhiteBalance };
			CustomNumericUpDown[] videoValues = {
				this.customNumericBrightness, this.customNumericContrast, this.customNumericSaturation, this.customNumericHue, this.customNumericSharpness,
				this.customNumericExposure, this.customNumericIris, this.customNumericBLCompensation, this.customNumericGamma, this.customNumericWhiteBalance };
			for (int i = 0; i < videoLabels.Length; i++)
			{
				int x = (i % 2) * 290;
				int y = 22 + (i / 2) * 28;
				videoLabels[i].SetBounds(10 + x, y + 2, 110, 20);
				videoValues[i].SetBounds(120 + x, y, 160, 24);
				this.groupBoxVideo.Controls.Add(videoLabels[i]);
				this.groupBoxVideo.Controls.Add(videoValues[i]);
			}
			this.groupBoxVideo.SetBounds(5, 172, 580, 170);

			// groupBoxEvents
			this.checkBoxMotionDetection.SetBounds(10, 22, 250, 20);
			this.checkBoxMotionDetection.CheckedChanged += new System.EventHandler(this.checkBoxMotionDetection_CheckedChanged);
			this.buttonMotionGrid.SetBounds(270, 20, 100, 23);
			this.buttonMotionGrid.Click += new System.EventHandler(this.buttonMotionGrid_Click);
			this.checkBoxCameraBrightness.SetBounds(10, 50, 250, 20);
			this.checkBoxCameraBrightness.CheckedChanged += new System.EventHandler(this.checkBoxCameraBrightness_CheckedChanged);
			this.buttonCameraBrightnessGrid.SetBounds(270, 48, 100, 23);
			this.buttonCameraBrightnessGrid.Click += new System.EventHandler(this.buttonCameraBrightnessGrid_Click);
			this.checkBoxCameraTampering.SetBounds(10, 78, 250, 20);
			this.checkBoxCameraTampering.CheckedChanged += new System.EventHandler(this.checkBoxCameraTampering_CheckedChanged);
			this.buttonCameraTamperingGrid.SetBounds(270, 76, 100, 23);
			this.buttonCameraTamperingGrid.Click += new System.EventHandler(this.buttonCameraTamperingGrid_Click);
			this.groupBoxEvents.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.checkBoxMotionDetection, this.buttonMotionGrid, this.checkBoxCameraBrightness,
				this.buttonCameraBrightnessGrid, this.checkBoxCameraTampering, this.buttonCameraTamperingGrid });
			this.groupBoxEvents.SetBounds(5, 347, 580, 108);

			// groupBoxAudio
			this.labelVolume.SetBounds(10, 24, 110, 20);
			this.customNumericAudioVol.SetBounds(120, 22, 160, 24);
			this.customNumericAudioSource.SetBounds(300, 22, 160, 24);
			this.checkBoxCapturing.SetBounds(10, 52, 250, 20);
			this.checkBoxCapturing.CheckStateChanged += new System.EventHandler(this.checkBoxCapturing_CheckStateChanged);
			this.checkBoxCapturing.Click += new System.EventHandler(this.checkBoxCapturing_Click);
			this.labelCapturingState.SetBounds(270, 52, 300, 20);
			this.groupBoxAudio.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.labelVolume, this.customNumericAudioVol, this.customNumericAudioSource, this.checkBoxCapturing, this.labelCapturingState });
			this.groupBoxAudio.SetBounds(5, 460, 580, 82);

			// panelDeviceConfigurationCamera
			this.panelDeviceConfigurationCamera.AutoScroll = true;
			this.panelDeviceConfigurationCamera.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeviceConfigurationCamera.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.groupBoxCameraData, this.groupBoxVideo, this.groupBoxEvents, this.groupBoxAudio });

			// SvrDeviceConfigurationVideoUi
			this.Controls.Add(this.panelDeviceConfigurationCamera);
			this.Name = "SvrDeviceConfigurationVideoUi";
			this.Size = new System.Drawing.Size(590, 550);
			this.ResumeLayout(false);
		}
	}
}
