/*
 * Builds the video configuration panel for one device state. The constructor subscribes to the
 * driver's codec and camera-status events, clears the camera combo box and sets localized texts.
 * It then fills the combo with the cameras that have a JSON configuration, or disables the panel's
 * groups when there are none. A codec change rebinds the camera, sensor and audio controls for the
 * new source type, using capabilities read at runtime through dynamic. CameraListState and the
 * camera count together decide whether the combo can be used.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrDeviceConfigurationVideoUi : UserControl
    {
        /// <summary>
        /// Source type the panel was last rebound for; CameraCodecChanged compares it with the
        /// incoming source and updates it before rebinding.
        /// </summary>
        private string _newSourceType = string.Empty;
        /// <summary>
        /// Whether the caller wants the camera combo to be selectable; it defaults to true.
        /// </summary>
        private bool _cameraListState = true;

        /// <summary>
        /// The setter enables or disables the combo directly, so true enables it even with a single
        /// camera, whereas InitializeControls also requires more than one camera.
        /// </summary>
        public bool CameraListState
        {
            get { return _cameraListState; }
            set
            {
                _cameraListState = value;
                comboBoxCamera.Enabled = value;
            }
        }

        /// <summary>
        /// ResetControls clears the combo's data source before InitializeControls binds the camera
        /// list to it, and _cameraList must exist before InitializeControls adds to it.
        /// </summary>
        public SvrDeviceConfigurationVideoUi(SvrStateDevice deviceState)
        {
            InitializeComponent();
            _deviceState = deviceState;
            _cameraList = new Dictionary<CameraData, string>();
            _deviceState.Driver.CodecChanged += CameraCodecChanged;
            _deviceState.Driver.CameraStatusChanged += Driver_CameraStatusChanged;
            ResetControls();
            LocalizeControls();
            InitializeControls();
        }

        /// <summary>
        /// Runs on the driver's CodecChanged event. Because capabilities is dynamic,
        /// SourceCapabilities and AudioSource2 are resolved at runtime. The camera and capabilities
        /// are stored even when the early return follows, and audio controls are rebound only when
        /// AudioSource2 is not null.
        /// </summary>
        private void CameraCodecChanged(CameraData cameraData, string source, string codec, dynamic capabilities)
        {
            _cameraData = cameraData;
            _newCapabilities = capabilities;
            SvrStateCamera stateCamera = _cameraData.SvrStateCamera;

            // If the source type is the one already configured and the one the panel shows,
            // nothing changed for this panel, so the controls are left as they are.
            if (stateCamera.VideoSource.SourceType == source && _newSourceType == source)
                return;

            // Recording the source before rebinding makes a repeated event for the same, already
            // configured source return early.
            _newSourceType = source;
            _newCapabilities = capabilities;

            BindCameraData(_cameraData, capabilities.SourceCapabilities, true);
            BindVideoSensorSettings(stateCamera, capabilities.SourceCapabilities, true);
            if (capabilities.SourceCapabilities.AudioSource2 != null)
            {
                BindAudioSettings(stateCamera, capabilities.SourceCapabilities, true);
            }
        }

        private void LocalizeControls()
        {
            groupBoxCameraData.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationVideoCameraData);
            labelChannel.Text = CoordinatorText.GetText(TextId.CommonLabelCamera);
            labelVideoStandard.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationVideoVideoStandard);
            labelCameraTitle.Text = CoordinatorText.GetText(TextId.CommonLabelCameraTitle);
            linkLabel_IpCameraConfiguration.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationVideoLinkTextToConfigureCamera);
            checkBoxEnableCamera.Text = CoordinatorText.GetText(TextId.CommonCheckBoxCameraEnabled);
            checkBoxShowInNavigator.Text = CoordinatorText.GetText(TextId.CommonCheckBoxShowCameraInNavigator);
            labelChannelStatus.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationVideoUnknown);
            labelCameraStatusLabel.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationVideoCameraStatus);
            buttonGetCameraStatus.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationGetCameraStatus);

            groupBoxVideo.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForVideo);
            labelBrightness.Text = CoordinatorText.GetText(TextId.CommonLabelBrightness);
            labelContrast.Text = CoordinatorText.GetText(TextId.CommonLabelContrast);
            labelSaturation.Text = CoordinatorText.GetText(TextId.CommonLabelSaturation);
            labelHue.Text = CoordinatorText.GetText(TextId.CommonLabelHue);
            labelSharpness.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationVideoSharpness);
            labelExposure.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationVideoExposure);
            labelWhiteBalance.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationVideoWhiteBalance);
            labelGamma.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationVideoGamma);
            labelBacklightComprensation.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationVideoBacklightCompensation);
            labelIris.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationVideoIris);

            groupBoxEvents.Text = CoordinatorText.GetText(TextId.CommonGroupBoxNameEvents);
            checkBoxMotionDetection.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationVideoMotionDetection);
            checkBoxCameraBrightness.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationVideoCameraBrightness);
            checkBoxCameraTampering.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationVideoCameraTampering);
            buttonMotionGrid.Text = CoordinatorText.GetText(TextId.CommonButtonGrid);
            buttonCameraBrightnessGrid.Text = CoordinatorText.GetText(TextId.CommonButtonGrid);
            buttonCameraTamperingGrid.Text = CoordinatorText.GetText(TextId.CommonButtonGrid);

            groupBoxAudio.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationVideoAudioInput);
            labelCapturingState.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationVideoCapturing);
            labelSourceType.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationVideoSource);
            labelVolume.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationVideoVolume);
        }

        private void InitializeControls()
        {
            // Only cameras with a JSON configuration enter the list; for example, four driver
            // cameras of which one lacks it give a three-entry combo. Add throws if the same
            // CameraData appears twice.
            Dictionary<Camera, CameraData> cameraDataList = _deviceState.Driver.GetCameraDataList();

            foreach (CameraData cameraData in cameraDataList.Values)
            {
                SvrStateCamera stateCamera = cameraData.SvrStateCamera;

                if (stateCamera.JsonCameraConfig != null)
                {
                    _cameraList.Add(cameraData, cameraData.Title);
                }
            }

            // With no configured cameras the groups are disabled and the combo keeps no data
            // source.
            if (_cameraList.Count == 0)
            {
                DisableControls();
            }
            else
            {
                // Binding the dictionary shows each pair's Value, the title, and makes
                // SelectedValue the CameraData key.
                BindingSource listSource = new BindingSource();
                listSource.DataSource = _cameraList;
 
                comboBoxCamera.DataSource = listSource;
                comboBoxCamera.DisplayMember = "Value";
                comboBoxCamera.ValueMember = "Key";

                // With one camera there is nothing to choose, so the combo stays disabled even
                // when CameraListState is true.
                comboBoxCamera.Enabled = _cameraListState && (_cameraList.Count > 1);
                comboBoxCamera.EndUpdate();

                customNumericAudioVol.AutoData.Visible = false;
                customNumericAudioSource.AutoData.Visible = false;
            }
        }

        /// <summary>
        /// Disables the editing groups and status controls, but leaves comboBoxCamera as it was.
        /// </summary>
        private void DisableControls()
        {
            groupBoxCameraData.Enabled = false;
            groupBoxVideo.Enabled = false;
            groupBoxEvents.Enabled = false;
            groupBoxAudio.Enabled = false;

            labelCameraStatusLabel.Enabled = false;
            labelChannelStatus.Enabled = false;
            buttonGetCameraStatus.Enabled = false;
        }

        /// <summary>
        /// Clears any bound data source so the combo starts empty before InitializeControls binds
        /// the camera list.
        /// </summary>
        private void ResetControls()
        {
            comboBoxCamera.DataSource = null;
        }

        /// <summary>
        /// Reads the cameras from the driver of the state given to the constructor. With none it
        /// returns without loading; otherwise it loads the first entry in the dictionary's
        /// enumeration order, which is not filtered by JSON configuration as the combo list is.
        /// </summary>
        public void LoadData(SvrStateDevice deviceState)
        {
            if (_deviceState.Driver.GetCameraDataList().Count == 0)
            {
                return;
            }

            CameraData cameraData = _deviceState.Driver.GetCameraDataList().First().Value;

            LoadData(cameraData); 
        }
    }
}
