/*
 * Edits the primary and alternate video stream settings of one camera input and writes them back
 * into the shared configuration objects. The camera-data constructor finds the video input whose
 * IP camera address matches the camera and loads the model's capabilities. It then fills the combo
 * boxes in a cascade: resolution, codec, frame rate, quality track bar and bitrate labels, where
 * each step reads the previous step's selection. LoadState copies the stored input into the
 * controls. Save calls SaveState to copy the controls into the input, then stores it either in the
 * main list or, for DC105E cameras, in a per-address configuration. Every step shares _videoInput,
 * _cameraData, _cameraModelInfo and the two track-bar value lists, so the camera-data constructor
 * must run before any populate, load or save call.
 */
using System;
using System.Windows.Forms;
using Tvn40Driver = FenvoBex.Hal.Vendors.Visiowave.Tvn40Driver;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    /// <summary>
    /// Video UI Class
    /// </summary>
    public class Tvn40CameraIpConfigurationVideoUi : UserControl
    {
        #region FIELDS

        /// <summary>
        /// The video input being edited. After construction it is the entry from
        /// VosConfig.VideoInputList whose IpCamera address equals the camera address, or a new
        /// empty input if no entry matched. Every Save and Load method reads and writes this one
        /// object.
        /// </summary>
        private VisioWaveConfigurationVideoInput _videoInput;
        /// <summary>
        /// Sorted bitrate values for a primary stream whose bandwidth type is fixed. In that mode
        /// the track bar value is an index into this list, not a bitrate. For example,
        /// "512,128,256" becomes [128, 256, 512] with a track bar range of 0..2.
        /// </summary>
        private System.Collections.Generic.List<int> _trackBarRangePrimary;
        /// <summary>
        /// Sorted bitrate values for the alternate stream's fixed bandwidth mode. The track bar
        /// value indexes into this list just as it does for the primary list.
        /// </summary>
        private System.Collections.Generic.List<int> _trackBarRangeAlt;

        /// <summary>
        /// Set to true by InputControls_OnChange on the first user edit after construction, and
        /// read through IsFormDirty. Nothing in this class resets it.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// Becomes true only at the end of the camera-data constructor. Change events raised while
        /// the controls are first filled therefore do not mark the form dirty.
        /// </summary>
        private bool _init;
        /// <summary>
        /// The camera being configured. It supplies the address, credentials, PTZ, gateway and
        /// netmask values. Saving writes DefaultLiveStream, Codec, RequiresReboot and the stream
        /// capability counts back into it.
        /// </summary>
        private Tvn40Driver.CameraData _cameraData;

        /// <summary>
        /// Capabilities from the camera catalogue: resolutions, codecs, frame rates, bandwidths,
        /// rotation, video standard and dual-stream support. Every Populate method reads it, so it
        /// must be set before any of them runs.
        /// </summary>
        private CameraModelInfo _cameraModelInfo;

        /// <summary>
        /// Container that owns errorProvider, so Dispose releases it together with the control.
        /// </summary>
        System.ComponentModel.IContainer components;
        System.Windows.Forms.Label labelBitrateLowBandwidth;
        System.Windows.Forms.GroupBox groupBoxAltStream;
        System.Windows.Forms.CheckBox checkBoxEnableAlternateStream;
        System.Windows.Forms.GroupBox groupBoxPrimaryStream;
        System.Windows.Forms.ComboBox comboBoxLowBandwidthModePrimary;
        System.Windows.Forms.Label labelBitrateLowBandwidthValuePrimary;
        System.Windows.Forms.Label labelBitrateValuePrimary;
        System.Windows.Forms.ComboBox comboBoxCodecPrimary;
        System.Windows.Forms.ComboBox comboBoxRecordingTypePrimary;
        System.Windows.Forms.Label labelVideoInputFormatPrimary;
        System.Windows.Forms.TrackBar trackBarQualityPrimary;
        System.Windows.Forms.ComboBox comboBoxRotationPrimary;
        System.Windows.Forms.RadioButton radioPrimaryStream;
        System.Windows.Forms.CheckBox checkBoxEnabledPrimaryStream;
        System.Windows.Forms.ComboBox comboBoxFrameRatePrimary;
        System.Windows.Forms.ComboBox comboBoxResolutionPrimary;
        System.Windows.Forms.Label labelLowBandwidth;
        System.Windows.Forms.Label labelBitrate;
        System.Windows.Forms.Label labelEnabled;
        System.Windows.Forms.Label labelLiveStream;
        System.Windows.Forms.Label labelRecordingType;
        System.Windows.Forms.Label labelRotation;
        System.Windows.Forms.Label labelInputFormat;
        System.Windows.Forms.Label labelQuality;
        System.Windows.Forms.Label labelFrameRate;
        System.Windows.Forms.Label labelResolution;
        System.Windows.Forms.Label labelCodec;
        System.Windows.Forms.Panel panelAlternateStream;
        System.Windows.Forms.ComboBox comboBoxLowBandwidthModeAlt;
        System.Windows.Forms.Label labelBitrateLowBandwithValueAlt;
        System.Windows.Forms.Label labelBitrateValueAlt;
        System.Windows.Forms.ComboBox comboBoxCodecAlt;
        System.Windows.Forms.ComboBox comboBoxRecordingTypeAlt;
        System.Windows.Forms.Label labelVideoFormatAlt;
        System.Windows.Forms.TrackBar trackBarQualityAlt;
        System.Windows.Forms.ComboBox comboBoxRotationAlt;
        System.Windows.Forms.RadioButton radioButtonAltStreamLive;
        System.Windows.Forms.ComboBox comboBoxFrameRateAlt;
        System.Windows.Forms.ComboBox comboBoxResolutionAlt;
        System.Windows.Forms.Label labelQualityAlternateLow;
        System.Windows.Forms.Label labelQualityAlternateHigh;
        System.Windows.Forms.Label labelQualityPrimaryLow;
        System.Windows.Forms.Label labelQualityPrimaryHigh;
        /// <summary>
        /// Shows the duplicate-codec message next to comboBoxCodecAlt. Both codec change handlers
        /// attach the message to the alternate box, whichever box changed.
        /// </summary>
        System.Windows.Forms.ErrorProvider errorProvider;
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Gets a value indicating if the form has valid values
        /// </summary>
        public bool IsValid
        {
            // Compares the display texts of the two codec boxes. The form counts as valid only
            // when they differ, so two boxes showing the same text, or both empty, make it
            // invalid.
            get { return comboBoxCodecAlt.Text != comboBoxCodecPrimary.Text; }
        }

        /// <summary>
        /// Plain accessor. Assigning a new value does not reload the controls or re-resolve
        /// _videoInput.
        /// </summary>
        public Tvn40Driver.CameraData CameraData
        {
            get { return _cameraData; }
            set { _cameraData = value; }
        }

        public CameraModelInfo CameraModelInfo
        {
            get { return _cameraModelInfo; }
            // Replacing the model info resets the form to that model. Unchecking the alternate box
            // hides its panel through the CheckedChanged handler, and stale errors are cleared.
            // The lists are rebuilt before LoadState because LoadState selects items by value and
            // needs them to exist.
            set
            {
                _cameraModelInfo = value;
                checkBoxEnableAlternateStream.Checked = false;
                errorProvider.Clear();

                PopulateResolutionPrimary();
                PopulateCodecPrimary();
                PopulateRotationComboBox();
                LoadState();
            }
        }

        /// <summary>
        /// Reads through _cameraData. It therefore fails on a control built with the parameterless
        /// constructor until CameraData is assigned.
        /// </summary>
        public VisioWaveConfiguration VosConfig
        {
            get { return _cameraData.ConfigurationData.VosConfig; }
        }
        #endregion

        #region CTOR

        /// <summary>
        /// Default Constructor
        /// </summary>
        public Tvn40CameraIpConfigurationVideoUi()
        {
            // Controls are created first, because LocalizeControls writes text into labels that
            // InitializeComponent creates.
            InitializeComponent();
            LocalizeControls();
        }

        /// <summary>
        /// Gets an indication if the form is dirty
        /// </summary>
        public bool IsFormDirty
        {
            // Tracks edits made after construction. It is true from the first change event after
            // _init is set.
            get { return _isDirty; }
        }

        /// <summary>
        /// Non Default Constructor
        /// </summary>       
        public Tvn40CameraIpConfigurationVideoUi(Tvn40Driver.CameraData cd)
            : this()
        {
            // Only this constructor sets up _videoInput and the track-bar lists. Populate, load
            // and save methods need those objects, so they need this constructor.
            _cameraData = cd;

            _videoInput = new VisioWaveConfigurationVideoInput();
            _trackBarRangePrimary = new System.Collections.Generic.List<int>();
            _trackBarRangeAlt = new System.Collections.Generic.List<int>();

            // Linear scan of the configured inputs. The first input whose IP camera address equals
            // the camera address is taken, and a camera with no match keeps the empty input
            // created above.
            foreach (VisioWaveConfigurationVideoInput videoInput in cd.ConfigurationData.VosConfig.VideoInputList)
            {                
                if (cd.Camera.Address == videoInput.General.IpCamera.Address)
                {
                    _videoInput = videoInput;

                    if (_videoInput.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E)
                    {
                        // For DC105E cameras the primary stream is taken from the first video
                        // input of the per-address configuration. That configuration therefore
                        // needs an entry for the camera address at this point.
                        _videoInput.PrimaryStream = cd.ConfigurationData.Discovery105Configuration[cd.Camera.Address].VideoInputList[0].PrimaryStream;
                    }
                    else if (_videoInput.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.GenericIPCamera)
                    {
                        // For generic IP cameras the model name is set from the stored video
                        // format: NTSC_M selects one catalogue name and any other format selects
                        // the other. LoadCameraCapabilities then looks up the model under that
                        // name.
                        if (_videoInput.General.VideoFormat == VisioWaveConfigurationVideoInputGeneralVideoFormat.NTSC_M)
                        {
                            cd.Camera.Model = "Legend (NTSC)";
                        }
                        else
                        {
                            cd.Camera.Model = "Legend (PAL)";
                        }
                    }

                    break;
                }
            }
            
            // Must come before InitalizeControls, because every populate step reads
            // _cameraModelInfo.
            LoadCameraCapabilities();
            InitalizeControls();

            // add the OnChange (handler and tool-tip) to all the input controls
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, InputControls_OnChange);

            // Set last, so the changes raised while the controls were filled above are not counted
            // as user edits.
            _init = true;
        }

        /// <summary>
        /// Copies the form into _videoInput through SaveState, then places that input in cd's list
        /// at the position whose address matches _cameraData's list. DC105E cameras also get a
        /// per-address configuration that is rebuilt and serialised into cd.Camera.Settings, and
        /// the method returns from there. Other cameras have their input index and PTZ baud rate
        /// adjusted in place. If no address matches, SaveState has still updated _videoInput, but
        /// nothing is stored in cd.
        /// </summary>
        public void Save(Tvn40Driver.CameraData cd, bool enableActivityDetection)
        {
            // Runs first because the steps below read values SaveState has just written. One
            // example is IpCamera.Type, which SaveStatePrimary re-derives from the model's default
            // properties.
            SaveState();

            for (int i = 0; i < cd.ConfigurationData.VosConfig.VideoInputList.Length; i++)
            {
                if (cd.Camera.Address == _cameraData.ConfigurationData.VosConfig.VideoInputList[i].General.IpCamera.Address)
                {
                    cd.ConfigurationData.VosConfig.VideoInputList[i] = _videoInput;
                    // Applies the activity-detection flag from the caller, overriding whatever
                    // SaveState left on the input.
                    cd.ConfigurationData.VosConfig.VideoInputList[i].General.EnableActivityDetection = enableActivityDetection;

                    if (_videoInput.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E)
                    {
                        _videoInput.Index = "0";
                        // The input is serialised to XML here and deserialised below. The
                        // per-address configuration therefore gets its own object graph, which can
                        // be stripped of its recording section and IP camera block without
                        // touching the input held in the main list.
                        string videoInputXml = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfigurationVideoInput), _videoInput);
                        // The camera port becomes the device's tunnel port. int.Parse throws
                        // FormatException if that text is not a whole number.
                        cd.Camera.Port = int.Parse(cd.ConfigurationData.VosConfig.Device.Network.TunnelPort);

                        // The first save for an address fetches the device's configuration through
                        // GetVosConfig. The address, NTP servers and tunnel port are then copied
                        // from the main configuration before the result is cached under the
                        // address.
                        if (!cd.ConfigurationData.Discovery105Configuration.ContainsKey(cd.Camera.Address))
                        {
                            string error = string.Empty;
                            VisioWaveConfiguration newConfig = Tvn40DriverUtilities.GetVosConfig(cd.Camera.Address, cd.Camera.Port, out error);
                            newConfig.Device.Network.IpAddressOrHostname = cd.Camera.Address;
                            newConfig.Device.Network.NTPServersList = cd.ConfigurationData.VosConfig.Device.Network.NTPServersList;
                            newConfig.Device.Network.TunnelPort = cd.ConfigurationData.VosConfig.Device.Network.TunnelPort;
                            cd.ConfigurationData.Discovery105Configuration.Add(cd.Camera.Address, newConfig);
                        }

                        VisioWaveConfiguration config105 = cd.ConfigurationData.Discovery105Configuration[cd.Camera.Address];
                        config105.VideoInputList[0] = (VisioWaveConfigurationVideoInput)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfigurationVideoInput), videoInputXml);
                        // The copy inside the per-address configuration carries no recording
                        // section and no IP camera block. It is fixed at index 0 and reads video
                        // from "localhost", while recording stays on the input in the main list.
                        config105.VideoInputList[0].Recording = null;
                        config105.VideoInputList[0].Index = "0";
                        config105.VideoInputList[0].General.IpCamera = null;
                        config105.VideoInputList[0].General.IpAddressOrDNSName = "localhost";

                        if (config105.Device.SerialPortList != null)
                        {
                            // Serial port 1 matches the SerialPortIndex "1" that the PTZ block
                            // below refers to.
                            config105.Device.SerialPortList[0].Index = "1";
                        }

                        // Only a non-empty gateway that differs from the device's current one is
                        // written, and only such a change flags the camera for reboot. The netmask
                        // follows the same rule below.
                        if (_cameraData.Gateway.Length > 0 && config105.Device.Network.DefaultGateway != _cameraData.Gateway)
                        {
                            config105.Device.Network.DefaultGateway = _cameraData.Gateway;
                            _cameraData.RequiresReboot = true;
                        }

                        if (_cameraData.Netmask.Length > 0 && config105.Device.Network.Netmask != _cameraData.Netmask)
                        {
                            config105.Device.Network.Netmask = _cameraData.Netmask;
                            _cameraData.RequiresReboot = true;
                        }

                        config105.VideoInputList[0].General.EnableActivityDetection = enableActivityDetection;

                        // The PTZ block is rebuilt on every save from the camera's address,
                        // protocol and baud rate. The first serial port of the per-address
                        // configuration is set to DIO_COM at that baud rate.
                        if (cd.Camera.PtzEnabled)
                        {
                            VisioWaveConfigurationVideoInputPtzControl ptzControl = new VisioWaveConfigurationVideoInputPtzControl();
                            ptzControl.Address = cd.Camera.PtzAddress;
                            ptzControl.Index = "1";
                            ptzControl.SerialPortIndex = "1";
                            ptzControl.PtzProtocol = (VisioWaveConfigurationVideoInputPtzControlPtzProtocol)ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(VisioWaveConfigurationVideoInputPtzControlPtzProtocol), cd.Camera.PtzProtocol);
                            config105.Device.SerialPortList[0].BaudRate = (VisioWaveConfigurationDeviceSerialPortBaudRate)ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(VisioWaveConfigurationDeviceSerialPortBaudRate), cd.Camera.PtzBaudRate.ToString());
                            config105.Device.SerialPortList[0].DeviceType = VisioWaveConfigurationDeviceSerialPortDeviceType.DIO_COM;
                            config105.VideoInputList[0].PtzControl = ptzControl;
                        }

                        cd.ConfigurationData.Discovery105Configuration[cd.Camera.Address] = config105;
                        // Settings holds the whole per-address configuration as XML. The return
                        // skips the index and PTZ handling used for other camera types.
                        cd.Camera.Settings = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), config105);
                        return;
                    }

                    // An input still at index "0" is renumbered to the camera number parsed from
                    // its source name plus one, so a number of 2 gives "3".
                    if (_videoInput.Index.Equals("0"))
                    {
                        _videoInput.Index = (Tvn40DriverUtilities.GetCameraNumberFromSourceName(_videoInput.General.Name) + 1).ToString();
                    }

                    if (_videoInput.General.PtzEnabled)
                    {
                        // Set the baudrate for the PTZ port
                        foreach (VisioWaveConfigurationDeviceSerialPort port in cd.ConfigurationData.VosConfig.Device.SerialPortList)
                        {
                            // The serial port is matched on PtzControl.Index, and only the first
                            // matching port gets the camera's PTZ baud rate.
                            if (port.Index == _videoInput.PtzControl.Index)
                            {
                                port.BaudRate = (VisioWaveConfigurationDeviceSerialPortBaudRate)ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(VisioWaveConfigurationDeviceSerialPortBaudRate), cd.Camera.PtzBaudRate.ToString());
                                break;
                            }
                        }
                    }

                    // Only the first input with a matching address is updated.
                    break;
                }
            }
        }

        #endregion METHODS

        #region EVENTS

        /// <summary>
        /// Initalize all the controls with the proper values
        /// </summary>
        private void InitalizeControls()
        {
            // Resolutions are filled before codecs because PopulateCodecPrimary returns early when
            // no primary resolution is selected.
            PopulateRecordingTypes();
            PopulateLowBandwithModes();
            PopulateRotationComboBox();
            PopulateResolutionPrimary();
            PopulateCodecPrimary();
        }

        /// <summary>
        /// Populate the rotation contorl with the proper values
        /// </summary>
        private void PopulateRotationComboBox()
        {
            comboBoxRotationPrimary.Items.Clear();
            comboBoxRotationAlt.Items.Clear();

            // Rotation choices come from the model's comma-separated capability string; for
            // example "0,90,180,270" adds four entries to each box. At least one value is
            // required, because clearing the items leaves no selection and index 0 is then
            // assigned.
            var rotationValues = _cameraModelInfo.Capabilities.Rotation.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var rotationValue in rotationValues)
            {
                comboBoxRotationPrimary.Items.Add(rotationValue);
                comboBoxRotationAlt.Items.Add(rotationValue);
            }

            if (comboBoxRotationPrimary.SelectedIndex == -1)
            {
                comboBoxRotationPrimary.SelectedIndex = 0;
            }

            if (comboBoxRotationAlt.SelectedIndex == -1)
            {
                comboBoxRotationAlt.SelectedIndex = 0;
            }

            // A box with a single choice is disabled, so that rotation can only be viewed, not
            // changed.
            comboBoxRotationPrimary.Enabled = comboBoxRotationPrimary.Items.Count > 1;
            comboBoxRotationAlt.Enabled = comboBoxRotationAlt.Items.Count > 1;
        }
        
        /// <summary>
        /// Populate the controls specifci to the alternate stream.
        /// </summary>
        private void PopulateTrackBarAlternateStream()
        {
            // Does nothing while the alternate stream is off, so the slider keeps its previous
            // range until the stream is enabled.
            if (!checkBoxEnableAlternateStream.Checked)
            {
                return;
            }

            // DC105E cameras hide the alternate quality slider. Their alternate bitrate is derived
            // from the primary stream in UpdateBandwidthValuesAlternateForD105 instead.
            if (_videoInput.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E)
            {
                trackBarQualityAlt.Visible = false;
                labelQualityAlternateHigh.Visible = false;
                labelQualityAlternateLow.Visible = false;
            }
            else
            {
                labelQualityAlternateHigh.Visible = true;
                labelQualityAlternateLow.Visible = true;
                trackBarQualityAlt.Visible = true;
            }

            Resolution resolution = comboBoxResolutionAlt.SelectedItem as Resolution;

            if (resolution == null)
            {
                return;
            }

            string codecTypeAlt = (string)comboBoxCodecAlt.SelectedItem;

            if (string.IsNullOrEmpty(codecTypeAlt))
            {
                return;
            }


            string selectedFrameRate = (string)comboBoxFrameRateAlt.SelectedItem;

            if (string.IsNullOrEmpty(selectedFrameRate))
            {
                return;
            }

            // The codec is looked up within the selected resolution. The first entry whose name
            // starts with the selected display text, ignoring case, is taken. The primary stream
            // instead goes through Tvn40Driver.GetCodec.
            Codec codec = resolution.Codecs.Find(delegate(Codec c)
            {
                return c.Name.StartsWith(codecTypeAlt, StringComparison.OrdinalIgnoreCase);
            });

            if (codec == null)
            {
                return;
            }

            Framerate framerateAlt = codec.Framerates.Find(delegate(Framerate f)
            {
                return f.Value.Equals(selectedFrameRate, StringComparison.OrdinalIgnoreCase);
            });            

            if (framerateAlt == null)
            {
                return;
            }

            // Only the first bandwidth description of the matched frame rate sets the slider. Its
            // type is stored in Tag, where the update and load methods read "Variable" or "Fixed".
            MPEG4Bandwidth bandwidth = framerateAlt.Bandwidth[0];

            trackBarQualityAlt.Tag = bandwidth.Type;

            // In variable mode the slider value is the bitrate itself, moving between Min and Max
            // in steps of Increment.
            if (bandwidth.Type == "Variable")
            {
                trackBarQualityAlt.TickFrequency = bandwidth.Increment;
                trackBarQualityAlt.SmallChange = bandwidth.Increment;
                trackBarQualityAlt.SetRange(bandwidth.Min, bandwidth.Max);
            }
            else
            {
                // In fixed mode the comma-separated values are parsed, sorted ascending and
                // addressed by index. For example "256,1024,512" gives [256, 512, 1024] and a
                // range of 0..2. A non-numeric entry makes int.Parse throw.
                string[] rates = bandwidth.Values.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                _trackBarRangeAlt.Clear();

                foreach (string s in rates)
                {
                    _trackBarRangeAlt.Add(int.Parse(s));
                }

                _trackBarRangeAlt.Sort();

                trackBarQualityAlt.SetRange(0, _trackBarRangeAlt.Count - 1);
                trackBarQualityAlt.SmallChange = 1;
                trackBarQualityAlt.TickFrequency = 1;
            }

            // potential race condition where we force a control event.
            if (trackBarQualityAlt.Maximum / 2 == trackBarQualityAlt.Value)
            {
                // A TrackBar raises ValueChanged only when its value actually changes. When the
                // target below equals the current value, the bitrate labels are refreshed directly
                // instead.
                UpdateBandwidthValuesAlternate();
            }

            // The start position is half of Maximum, using integer division, not the midpoint
            // between Minimum and Maximum. A fixed range of 0..2 starts at 1 (512 in the example
            // above); 0..5 starts at 2; a variable 64..4096 starts at 2048.
            trackBarQualityAlt.Value = trackBarQualityAlt.Maximum / 2;
        }
        /// <summary>
        /// Populate the controls specifci to the primary stream.
        /// </summary>
        private void PopulateTrackBarPrimaryStream()
        {
            // Rebuilds the primary quality slider for the selected resolution, codec and frame
            // rate. It returns without change while any of those cannot be resolved.
            Resolution resolution = comboBoxResolutionPrimary.SelectedItem as Resolution;

            if (resolution == null)
            {
                return;
            }

            string codecType = (string)comboBoxCodecPrimary.SelectedItem;

            // Finds the codec among all model codecs by display text and resolution size, rather
            // than inside the Resolution object as the alternate path does.
            Codec codec = Tvn40Driver.GetCodec(_cameraModelInfo.Codecs, codecType, resolution.Size);

            string selectedFrameRate = (string)comboBoxFrameRatePrimary.SelectedItem;

            if (string.IsNullOrEmpty(selectedFrameRate))
            {
                return;
            }

            Framerate framerate = codec.Framerates.Find(delegate(Framerate f)
            {
                return f.Value.Equals(selectedFrameRate, StringComparison.OrdinalIgnoreCase);
            });            

            if (framerate == null)
            {
                return;
            }

            var bandwidth = framerate.Bandwidth[0];

            trackBarQualityPrimary.Tag = bandwidth.Type;

            // Variable bandwidth uses real bitrates between Min and Max. Any other type uses
            // indexes into the sorted _trackBarRangePrimary list filled below.
            if (bandwidth.Type == "Variable")
            {
                trackBarQualityPrimary.SetRange(bandwidth.Min, bandwidth.Max);
                trackBarQualityPrimary.TickFrequency = bandwidth.Increment;
                trackBarQualityPrimary.SmallChange = bandwidth.Increment;
            }
            else
            {
                var rates = bandwidth.Values.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                _trackBarRangePrimary.Clear();

                foreach (var s in rates)
                {
                    _trackBarRangePrimary.Add(int.Parse(s));
                }

                _trackBarRangePrimary.Sort();

                trackBarQualityPrimary.SetRange(0, _trackBarRangePrimary.Count - 1);
                trackBarQualityPrimary.SmallChange = 1;
                trackBarQualityPrimary.TickFrequency = 1;
            }

            // Half of Maximum with integer division. For example, 0..4 gives 2 and 64..4096 gives
            // 2048.
            var newValue = trackBarQualityPrimary.Maximum / 2;

            // Race condition, the event won't fire if the old one and the new one are equal.
            if (newValue == trackBarQualityPrimary.Value)
            {
                UpdateBandwidthValuesPrimary();
            }

            // When the value does change, trackBarQualityPrimary_ValueChanged refreshes the
            // bitrate labels.
            trackBarQualityPrimary.Value = newValue;
        }

        /// <summary>
        /// Populate the control that displays the video format
        /// </summary>
        private void PopulateVideoFormat()
        {
            // A "PC" standard shows "VGA/Megapixel". Any standard containing "NTSC" shows NTSC,
            // and every other standard shows PAL.
            if (_cameraModelInfo.Capabilities.VideoStandard.Equals("PC"))
            {
                labelVideoInputFormatPrimary.Text = "VGA/Megapixel";
            }
            else
            {
                labelVideoInputFormatPrimary.Text = _cameraModelInfo.Capabilities.VideoStandard.Contains("NTSC") ? "NTSC" : "PAL";
            }

            // The alternate label mirrors the primary one, because both streams come from the same
            // sensor input.
            labelVideoFormatAlt.Text = labelVideoInputFormatPrimary.Text;
        }

        /// <summary>
        /// Populate the low bandwith modes
        /// </summary>
        private void PopulateLowBandwithModes()
        {
            // Both boxes are filled from the low-bandwidth enum. Only the alternate box gets a
            // default here; the primary selection is set by LoadStatePrimary or
            // UpdateLowBandwidthModePrimary.
            comboBoxLowBandwidthModePrimary.Items.Clear();
            comboBoxLowBandwidthModeAlt.Items.Clear();

            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxLowBandwidthModePrimary, typeof(Tvn40Enums.LowBandwithMode));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxLowBandwidthModeAlt, typeof(Tvn40Enums.LowBandwithMode));

            if (comboBoxLowBandwidthModeAlt.SelectedIndex == -1)
            {
                comboBoxLowBandwidthModeAlt.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Populate the recording types
        /// </summary>
        private void PopulateRecordingTypes()
        {
            // Both boxes are filled from the recording-type enum. The alternate box defaults to
            // its first item, and the primary selection comes from SetRecordingValuesPrimary.
            comboBoxRecordingTypePrimary.Items.Clear();
            comboBoxRecordingTypeAlt.Items.Clear();

            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxRecordingTypePrimary, typeof(Tvn40Enums.RecordingType));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxRecordingTypeAlt, typeof(Tvn40Enums.RecordingType));

            if (comboBoxRecordingTypeAlt.SelectedIndex == -1)
            {
                comboBoxRecordingTypeAlt.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The model can list the same codec type several times, for example once per resolution.
        /// This keeps the first entry of each type, so the entries H264, H264 and Mjpeg give two
        /// codecs.
        /// </summary>
        private System.Collections.Generic.List<VideoCodecInfo> GetAllCodecs()
        {
            System.Collections.Generic.Dictionary<VideoCodec, VideoCodecInfo> allCodecs = new System.Collections.Generic.Dictionary<VideoCodec, VideoCodecInfo>();

            foreach(VideoCodecInfo codec in _cameraModelInfo.Codecs)
            {
                if(!allCodecs.ContainsKey(codec.Type))
                {
                    allCodecs.Add(codec.Type, codec);
                }
            }

            return new System.Collections.Generic.List<VideoCodecInfo>(allCodecs.Values);
        }
        
        /// <summary>
        /// Populate the codecs
        /// </summary>
        private void PopulateCodecPrimary()
        {
            // Nothing is listed until a primary resolution is selected, so resolutions must be
            // populated first.
            if (comboBoxResolutionPrimary.SelectedIndex == -1)
            {
                return;
            }

            comboBoxCodecPrimary.Items.Clear();
            comboBoxCodecAlt.Items.Clear();
            //根據camera的能力
            foreach (VideoCodecInfo codec in GetAllCodecs())
            {
                // Both boxes receive every codec type the model offers, whatever the selected
                // resolution. Unsupported combinations are caught later, when the frame-rate
                // lookup finds no codec.
                comboBoxCodecPrimary.Items.Add(VideoCodecConverter.GetDisplayText(codec.Type));
                comboBoxCodecAlt.Items.Add(VideoCodecConverter.GetDisplayText(codec.Type));
            }

            if (comboBoxCodecPrimary.Items.Count > 0 && comboBoxCodecPrimary.SelectedIndex == -1)
            {
                // The handler is detached while the default is chosen, so choosing it neither runs
                // the duplicate-codec check nor repopulates frame rates.
                comboBoxCodecPrimary.SelectedValueChanged -= comboBoxCodecPrimary_SelectedValueChanged;
                comboBoxCodecPrimary.SelectedIndex = 0;
                comboBoxCodecPrimary.SelectedValueChanged += comboBoxCodecPrimary_SelectedValueChanged;
            }
        }

        /// <summary>
        /// Populate codecs for the alternate stream
        /// </summary>       
        private void PopulateCodecAlternate()
        {
            // Runs only when the alternate stream is enabled and a resolution is chosen. It
            // refills the alternate codec list and chooses a default that differs from the primary
            // codec where possible.
            if (!checkBoxEnableAlternateStream.Checked)
            {
                return;
            }

            if (comboBoxResolutionAlt.SelectedIndex == -1)
            {
                return;
            }

            comboBoxCodecAlt.Items.Clear();
            
            Resolution resolution = (Resolution)comboBoxResolutionAlt.SelectedItem;

            foreach (VideoCodecInfo codec in GetAllCodecs())
            {
                comboBoxCodecAlt.Items.Add(VideoCodecConverter.GetDisplayText(codec.Type));
            }

            int val = -1;
            // With one codec both streams must share it. Otherwise the default is index 0 unless
            // the primary uses index 0, in which case it is index 1. For example, with three
            // codecs and primary index 2, the alternate gets index 0.
            if (comboBoxCodecAlt.Items.Count == 1)
            {
                val = 0;
            }
            else
            {
                val = comboBoxCodecPrimary.SelectedIndex != 0? 0: 1;
            }

            // The handler is detached so the default does not trigger the duplicate-codec check.
            // Frame rates are then filled by the explicit call that follows.
            comboBoxCodecAlt.SelectedValueChanged -= comboBoxCodecAlt_SelectedValueChanged;
            comboBoxCodecAlt.SelectedIndex = val;
            comboBoxCodecAlt.SelectedValueChanged += comboBoxCodecAlt_SelectedValueChanged;

            PopulateFrameRatesAlternate();
        }

        /// <summary>
        /// Populate the framerates for the primary stream
        /// </summary>
        private void PopulateFrameRatesPrimary()
        {
            // Refills the primary frame rates for the selected resolution and codec, then rebuilds
            // the quality slider and the low-bandwidth availability. It returns early, leaving the
            // slider untouched, while no resolution or codec is chosen.
            if (comboBoxResolutionPrimary.SelectedIndex == -1)
            {
                return;
            }

            // Clearing the items also clears the selection, so the first frame rate is selected
            // again below whenever any exist.
            comboBoxFrameRatePrimary.Items.Clear();

            Resolution resolution = (Resolution)comboBoxResolutionPrimary.SelectedItem;
            string codecType = (string)comboBoxCodecPrimary.SelectedItem;

            if (string.IsNullOrEmpty(codecType))
            {
                return;
            }
            Codec codec = Tvn40Driver.GetCodec(_cameraModelInfo.Codecs, codecType, resolution.Size);

            if (codec == null)
            {
                return;
            }

            foreach (Framerate framerate in codec.Framerates)
            {
                // Each Framerate value may be a comma list, and each entry becomes one item in
                // order. For example, "5,10,15" adds three items. Save methods treat the last item
                // as the highest rate.
                var values = framerate.Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                comboBoxFrameRatePrimary.Items.AddRange(values);
            }           

            if (comboBoxFrameRatePrimary.Items.Count > 0 && comboBoxFrameRatePrimary.SelectedIndex == -1)
            {
                // Selecting the first rate raises comboBoxFrameRatePrimary_SelectedValueChanged,
                // which also rebuilds the slider. The explicit call below covers the case where
                // the selection did not change.
                comboBoxFrameRatePrimary.SelectedIndex = 0;
            }

            PopulateTrackBarPrimaryStream();
            UpdateLowBandwidthModePrimary();
        }

        /// <summary>
        /// Populate Frame rates for the alternate stream
        /// </summary>
        private void PopulateFrameRatesAlternate()
        {
            // Refills the alternate frame rates from the selected alternate resolution and codec.
            // It then rebuilds the alternate slider and the alternate low-bandwidth availability.
            if (comboBoxResolutionAlt.SelectedIndex == -1)
            {
                return;
            }

            comboBoxFrameRateAlt.Items.Clear();

            if (comboBoxResolutionAlt.SelectedIndex != -1)
            {
                Resolution resolution = (Resolution)comboBoxResolutionAlt.SelectedItem;
                string codecType = (string)comboBoxCodecAlt.SelectedItem;

                if (!string.IsNullOrEmpty(codecType))
                {
                    var codec = Tvn40Driver.GetCodec(_cameraModelInfo.Codecs, codecType, resolution.Size);

                    foreach (Framerate framerate in codec.Framerates)
                    {
                        // Comma-separated frame-rate values are split into individual items, as
                        // for the primary stream.
                        var values = framerate.Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        comboBoxFrameRateAlt.Items.AddRange(values);
                    }
                }                
            }

            if (comboBoxFrameRateAlt.Items.Count > 0 && comboBoxFrameRateAlt.SelectedIndex == -1)
            {
                comboBoxFrameRateAlt.SelectedIndex = 0;
            }

            PopulateTrackBarAlternateStream();
            UpdateLowBandwidthModeAlterante();
        }

        /// <summary>
        /// Repopulate the controls based off of a new resolution, used for primary stream
        /// </summary>
        private void PopulateResolutionPrimary()
        {
            // Refills both resolution boxes from the model and refreshes the video-format labels.
            // Models without dual stream get the alternate checkbox disabled and unchecked. The
            // method ends by repopulating primary frame rates.
            PopulateVideoFormat();
            
            comboBoxResolutionPrimary.Items.Clear();
            comboBoxResolutionAlt.Items.Clear();

            checkBoxEnableAlternateStream.Enabled = _cameraModelInfo.Capabilities.DualStream;

            if (!checkBoxEnableAlternateStream.Enabled)
            {
                checkBoxEnableAlternateStream.Checked = false;
            }

            // Both streams are offered the same resolution list from Tvn40Driver.GetResolution.
            foreach (var r in Tvn40Driver.GetResolution(_cameraModelInfo))
            {
                comboBoxResolutionPrimary.Items.Add(r);
                comboBoxResolutionAlt.Items.Add(r);
            }

            if (comboBoxResolutionPrimary.Items.Count > 0 && comboBoxResolutionPrimary.SelectedIndex == -1)
            {
                // The primary handler is detached while both boxes get their first entry; primary
                // frame rates are filled by the explicit call below instead. The alternate box's
                // handler stays attached but only acts when that stream is enabled.
                comboBoxResolutionPrimary.SelectedValueChanged -= comboBoxResolution_SelectedValueChanged;
                comboBoxResolutionPrimary.SelectedIndex = 0;
                comboBoxResolutionAlt.SelectedIndex = 0;
                comboBoxResolutionPrimary.SelectedValueChanged += comboBoxResolution_SelectedValueChanged;
            }
            
            PopulateFrameRatesPrimary();
        }

        /// <summary>
        /// Repopulate the controls based off of a new resolution, used for alternate stream
        /// </summary>       
        private void PopulateResolutionAlternate()
        {
            // Refills only the alternate resolutions. On a model without dual stream it unchecks
            // the alternate box and returns, leaving the box empty.
            comboBoxResolutionAlt.Items.Clear();

            checkBoxEnableAlternateStream.Enabled = _cameraModelInfo.Capabilities.DualStream;

            if (!checkBoxEnableAlternateStream.Enabled)
            {
                checkBoxEnableAlternateStream.Checked = false;
                return;
            }

            foreach (var r in Tvn40Driver.GetResolution(_cameraModelInfo))
            {
                comboBoxResolutionAlt.Items.Add(r);
            }

            if (comboBoxResolutionAlt.Items.Count > 0 && comboBoxResolutionAlt.SelectedIndex == -1)
            {
                comboBoxResolutionAlt.SelectedIndex = 0;
            }

            PopulateFrameRatesAlternate();
        }

        /// <summary>
        /// Localization
        /// </summary>
        private void LocalizeControls()
        {
            // Every caption comes from CoordinatorText by text id, which replaces the designer's
            // default text.
            labelEnabled.Text = CoordinatorText.GetText(TextId.VisioWaveCameraIpConfigVideoUi_labelEnabled);
            labelLiveStream.Text = CoordinatorText.GetText(TextId.VisioWaveCameraIpConfigVideoUi_labelLiveStream);
            labelRecordingType.Text = CoordinatorText.GetText(TextId.VisioWaveCameraIpConfigVideoUi_labelRecordingType);
            labelLowBandwidth.Text = CoordinatorText.GetText(TextId.VisioWaveCameraIpConfigVideoUi_labelLowBandwidth);
            labelInputFormat.Text = CoordinatorText.GetText(TextId.VisioWaveCameraIpConfigVideoUi_labelInputFormat);
            labelCodec.Text = CoordinatorText.GetText(TextId.VisioWaveCameraIpConfigVideoUi_labelCodec);
            labelResolution.Text = CoordinatorText.GetText(TextId.VisioWaveCameraIpConfigVideoUi_labelResolution);
            labelFrameRate.Text = CoordinatorText.GetText(TextId.VisioWaveCameraIpConfigVideoUi_labelFrameRate);
            labelRotation.Text = CoordinatorText.GetText(TextId.VisioWaveCameraIpConfigVideoUi_labelRotation);
            labelQuality.Text = CoordinatorText.GetText(TextId.VisioWaveCameraIpConfigVideoUi_labelQuality);
            labelBitrate.Text = CoordinatorText.GetText(TextId.VisioWaveCameraIpConfigVideoUi_labelBitrate);
            labelBitrateLowBandwidth.Text = CoordinatorText.GetText(TextId.VisioWaveCameraIpConfigVideoUi_labelBitrateLowBandwidth);

            groupBoxPrimaryStream.Text = CoordinatorText.GetText(TextId.VisioWaveCameraIpConfigVideoUi_groupBoxPrimaryStream);
            labelQualityPrimaryLow.Text = CoordinatorText.GetText(TextId.VisioWaveCameraIpConfigVideoUi_labelQualityPrimaryLow);
            labelQualityPrimaryHigh.Text = CoordinatorText.GetText(TextId.VisioWaveCameraIpConfigVideoUi_labelQualityPrimaryHigh);
            
            groupBoxAltStream.Text = CoordinatorText.GetText(TextId.VisioWaveCameraIpConfigVideoUi_groupBoxAltStream);
            // The alternate Low/High captions reuse the primary stream's text ids, so both sliders
            // show the same words.
            labelQualityAlternateLow.Text = CoordinatorText.GetText(TextId.VisioWaveCameraIpConfigVideoUi_labelQualityPrimaryLow);
            labelQualityAlternateHigh.Text = CoordinatorText.GetText(TextId.VisioWaveCameraIpConfigVideoUi_labelQualityPrimaryHigh);
            
        }

        private void LoadCameraCapabilities()
        {
            // Four embedded catalogues are searched in a fixed order by manufacturer and model,
            // and the first match wins. The model must appear in one of them, because the next
            // lines read its capabilities.
            CameraModelInfo cameraModelInfo = CameraIpUtilities.GetCameraModelInfo(_cameraData.Camera.Manufacturer, _cameraData.Camera.Model, Properties.Resources.Tvn40CamerasAxis);

            if (cameraModelInfo == null) cameraModelInfo = CameraIpUtilities.GetCameraModelInfo(_cameraData.Camera.Manufacturer, _cameraData.Camera.Model, Properties.Resources.Tvn40CamerasGe);
            if (cameraModelInfo == null) cameraModelInfo = CameraIpUtilities.GetCameraModelInfo(_cameraData.Camera.Manufacturer, _cameraData.Camera.Model, Properties.Resources.Tvn40CamerasPanasonic);
            if (cameraModelInfo == null) cameraModelInfo = CameraIpUtilities.GetCameraModelInfo(_cameraData.Camera.Manufacturer, _cameraData.Camera.Model, Properties.Resources.Tvn40CamerasPsia);

            _cameraModelInfo = cameraModelInfo;            
            // The alternate checkbox is usable only on models that report dual-stream support.
            checkBoxEnableAlternateStream.Enabled = _cameraModelInfo.Capabilities.DualStream;            
        }

        /// <summary>
        /// Saves the user input of the primary and alternate stream to the XML Dom
        /// </summary>
        private void SaveState()
        {
            // The primary is saved first. SaveStatePrimaryRecording may drop the whole recording
            // section, and the alternate step then rebuilds its own entries. The alternate step
            // can also lower the stream counts set by the primary step.
            SaveStatePrimary();
            SaveStateAlternate();
        }

        /// <summary>
        /// Saves the user input of the alternate stream to the Dom
        /// </summary>
        private void SaveStateAlternate()
        {
            // With the alternate stream off, the primary becomes the live stream and all alternate
            // data is stripped from the input.
            if (!checkBoxEnableAlternateStream.Checked)
            {
                _cameraData.DefaultLiveStream = 0;
                DisableAlternateStream();
                return;
            }

            if (radioButtonAltStreamLive.Checked)
            {
                _cameraData.DefaultLiveStream = 1;
            }

            string resolution = ((Resolution)comboBoxResolutionAlt.SelectedItem).Size;

            // The resolution size is split on 'x', so "640x480" gives width "640" and height
            // "480".
            string[] tmp = resolution.Split(new[] { 'x' }, StringSplitOptions.RemoveEmptyEntries);
            string codecType = (string)comboBoxCodecAlt.SelectedItem;
            string frameRate = (string)comboBoxFrameRateAlt.SelectedItem;
            int rotation = comboBoxRotationPrimary.SelectedIndex;

            // The selected values are cast straight to the enums, so both boxes must have a
            // selection.
            Tvn40Enums.LowBandwithMode lowBandwidthModeAlt = (Tvn40Enums.LowBandwithMode)comboBoxLowBandwidthModeAlt.SelectedValue;
            Tvn40Enums.RecordingType recordingTypeAlternate = (Tvn40Enums.RecordingType)comboBoxRecordingTypeAlt.SelectedValue;

            // A DC105E has no separate alternate stream. Its alternate is stored as decimated
            // copies of the primary: index 0 is full resolution at the highest primary rate, index
            // 1 holds the alternate settings, and index 2 is the alternate low-bandwidth copy.
            if (_videoInput.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E)
            {
                System.Collections.Generic.List<VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream> streams = new System.Collections.Generic.List<VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream>();

                if (_videoInput.PrimaryStream.DecimatedStreamList != null)
                {
                    streams.AddRange(_videoInput.PrimaryStream.DecimatedStreamList);
                }

                var decimatedStream = streams.Find(delegate(VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream s)
                {
                    return s.Index.Equals("0");
                });

                if (decimatedStream == null)
                {
                    decimatedStream = new VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream();
                    decimatedStream.Index = "0";
                    decimatedStream.Resolution = new VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStreamResolution();
                    decimatedStream.Resolution.Width = _videoInput.PrimaryStream.Resolution.Width;
                    decimatedStream.Resolution.Height = _videoInput.PrimaryStream.Resolution.Height;
                    // A missing index 0 copy gets the primary resolution and the last-listed
                    // primary frame rate.
                    decimatedStream.FrameRate = Converters.FloatParse(comboBoxFrameRatePrimary.Items[comboBoxFrameRatePrimary.Items.Count - 1].ToString());
                    streams.Add(decimatedStream);
                }

                var decimatedStream1 = streams.Find(delegate(VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream s)
                {
                    return s.Index.Equals("1");
                });

                // A missing index 1 copy is created with the alternate resolution and frame rate.
                // The loop below then overwrites these values on every save anyway.
                if (decimatedStream1 == null)
                {
                    decimatedStream1 = new VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream();
                    decimatedStream1.Resolution = new VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStreamResolution();
                    decimatedStream1.FrameRate = Converters.FloatParse(frameRate);
                    decimatedStream1.Index = "1";
                    decimatedStream1.Resolution = new VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStreamResolution();
                    decimatedStream1.Resolution.Width = tmp[0];
                    decimatedStream1.Resolution.Height = tmp[1];
                    streams.Add(decimatedStream1);
                }

               
                // Index 1 always takes the chosen alternate frame rate and size. Index 2 takes the
                // same size at the last-listed alternate frame rate.
                foreach (var c in streams)
                {
                    if(c.Index=="1")
                    {
                        c.FrameRate = Converters.FloatParse(frameRate);
                        c.Resolution.Width = tmp[0];
                        c.Resolution.Height = tmp[1];
                    }

                    if (c.Index == "2")
                    {
                        c.FrameRate = Converters.FloatParse(comboBoxFrameRateAlt.Items[comboBoxFrameRateAlt.Items.Count - 1].ToString());
                        c.Resolution.Width = tmp[0];
                        c.Resolution.Height = tmp[1];
                    }
                }

                _videoInput.PrimaryStream.DecimatedStreamList = streams.ToArray();
                // Adds or removes the index 2 copy to match the alternate low-bandwidth mode.
                SaveStateAlteranteStreamLowBandwidth105(lowBandwidthModeAlt);
            }
            else
            {
                // Other camera types get a real alternate stream section, which is created when
                // missing.
                if (_videoInput.AlternateStream == null)
                {
                    _videoInput.AlternateStream = new VisioWaveConfigurationVideoInputAlternateStream();
                }

                if (_videoInput.AlternateStream.Resolution == null)
                {
                    _videoInput.AlternateStream.Resolution = new VisioWaveConfigurationVideoInputAlternateStreamResolution();
                }

                _videoInput.AlternateStream.Resolution.Width = tmp[0];
                _videoInput.AlternateStream.Resolution.Height = tmp[1];

                // Codec text that maps to no known codec is saved as MPEG4ASP (see
                // GetVosCondecTypeAlternate).
                _videoInput.AlternateStream.CodecType = GetVosCondecTypeAlternate(codecType);
                _videoInput.AlternateStream.FrameRate = Converters.FloatParse(frameRate);
                // The rotation item text is parsed as an integer and mapped to the enum. Values
                // other than 0, 90, 180 and 270 become Item0, and non-numeric text makes int.Parse
                // throw.
                _videoInput.AlternateStream.Rotation = GetAltRotationFromValue(int.Parse(comboBoxRotationAlt.SelectedItem.ToString()));
                // The bandwidth is saved from the bitrate label text, not from the slider value.
                // The label already holds the rounded or list-based bitrate.
                _videoInput.AlternateStream.Bandwidth = labelBitrateValueAlt.Text;

                SaveStateAlteranteStreamLowBandwidth(lowBandwidthModeAlt);

            }

            // Recording entries are updated for both camera types, using the stream ids that match
            // the type.
            SaveStateAlternateRecording(lowBandwidthModeAlt, recordingTypeAlternate);

            _cameraData.Driver.SetCameraCapabilites(_videoInput, _cameraData.Camera);
        }

        /// <summary>
        /// Disbles the alternate stream in the Dom
        /// </summary>
        private void DisableAlternateStream()
        {
            // Removes the alternate stream section. From the recording lists it removes the first
            // entry for each alternate stream id: Alternate and AlternateDecimated_0, or the
            // DC105E ids PrimaryDecimated_1 and PrimaryDecimated_2.
            _videoInput.AlternateStream = null;

            // With no recording section the method stops here. The decimated streams and the
            // capability counts below are then left as they are.
            if (_videoInput.Recording == null)
            {
                return;
            }

            // The arrays are copied into lists so entries can be removed, then written back or set
            // to null.
            System.Collections.Generic.List<VisioWaveConfigurationVideoInputRecordingContinuousRecording> recordContinuos = new System.Collections.Generic.List<VisioWaveConfigurationVideoInputRecordingContinuousRecording>();
            System.Collections.Generic.List<VisioWaveConfigurationVideoInputRecordingEventRecording> eventRecord = new System.Collections.Generic.List<VisioWaveConfigurationVideoInputRecordingEventRecording>();

            if (_videoInput.Recording.ContinuousRecording != null && _videoInput.Recording.ContinuousRecording.Length != 0)
            {
                recordContinuos.AddRange(_videoInput.Recording.ContinuousRecording);
            }

            if (_videoInput.Recording.EventRecording != null && _videoInput.Recording.EventRecording.Length != 0)
            {
                eventRecord.AddRange(_videoInput.Recording.EventRecording);
            }

            //Alternate stream
            VisioWaveConfigurationVideoInputRecordingContinuousRecording rec = recordContinuos.Find(delegate(VisioWaveConfigurationVideoInputRecordingContinuousRecording rec1)
            {
                return rec1.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Alternate;
            });

            if (rec != null)
            {
                recordContinuos.Remove(rec);
            }

            VisioWaveConfigurationVideoInputRecordingContinuousRecording lowBandwidthRec = recordContinuos.Find(delegate(VisioWaveConfigurationVideoInputRecordingContinuousRecording recLb)
            {
                return recLb.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.AlternateDecimated_0;
            });

            if (lowBandwidthRec != null)
            {
                recordContinuos.Remove(lowBandwidthRec);
            }

            VisioWaveConfigurationVideoInputRecordingEventRecording eventRec = eventRecord.Find(delegate(VisioWaveConfigurationVideoInputRecordingEventRecording EventRec)
            {
                return EventRec.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Alternate;
            });

            if (eventRec != null)
            {
                eventRecord.Remove(eventRec);
            }

            VisioWaveConfigurationVideoInputRecordingEventRecording lowBandwidthEventRec = eventRecord.Find(delegate(VisioWaveConfigurationVideoInputRecordingEventRecording eventRecLb)
            {
                return eventRecLb.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.AlternateDecimated_0;
            });

            if (lowBandwidthEventRec != null)
            {
                eventRecord.Remove(lowBandwidthEventRec);
            }

            //105 Secondary stream

            VisioWaveConfigurationVideoInputRecordingContinuousRecording rec105 = recordContinuos.Find(delegate(VisioWaveConfigurationVideoInputRecordingContinuousRecording rec1)
            {
                return rec1.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_1;
            });

            if (rec105 != null)
            {
                recordContinuos.Remove(rec105);
            }

            VisioWaveConfigurationVideoInputRecordingContinuousRecording recLowBandwidth105 = recordContinuos.Find(delegate(VisioWaveConfigurationVideoInputRecordingContinuousRecording rec1)
            {
                return rec1.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_2;
            });

            if (recLowBandwidth105 != null)
            {
                recordContinuos.Remove(recLowBandwidth105);
            }

            VisioWaveConfigurationVideoInputRecordingEventRecording eventRec105 = eventRecord.Find(delegate(VisioWaveConfigurationVideoInputRecordingEventRecording eventRecLb)
            {
                return eventRecLb.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_1;
            });

            if (eventRec105 != null)
            {
                eventRecord.Remove(eventRec105);
            }

            VisioWaveConfigurationVideoInputRecordingEventRecording lowBandwidthEventRec105 = eventRecord.Find(delegate(VisioWaveConfigurationVideoInputRecordingEventRecording eventRecLb)
            {
                return eventRecLb.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_2;
            });

            if (lowBandwidthEventRec105 != null)
            {
                eventRecord.Remove(lowBandwidthEventRec105);
            }
           
            // Empty lists are saved as null rather than empty arrays, so an input without entries
            // has no recording element.
            if (recordContinuos.Count > 0)
            {
                _videoInput.Recording.ContinuousRecording = recordContinuos.ToArray();
            }
            else
            {
                _videoInput.Recording.ContinuousRecording = null;
            }

            if (eventRecord.Count > 0)
            {
                _videoInput.Recording.EventRecording = eventRecord.ToArray();
            }
            else
            {
                _videoInput.Recording.EventRecording = null;
            }

            // Drops the DC105E alternate copies (indexes 1 and 2) and keeps index 0, which belongs
            // to the primary low-bandwidth stream.
            if(_videoInput.PrimaryStream.DecimatedStreamList !=null)
            {
                System.Collections.Generic.List<VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream> s =  new System.Collections.Generic.List<VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream>();
                s.AddRange(_videoInput.PrimaryStream.DecimatedStreamList);

                var s1 = s.Find(delegate(VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream deStream)
                {
                    return deStream.Index.Equals("1");
                });

                if(s1!=null)
                {
                    s.Remove(s1);
                }

                var s2 = s.Find(delegate(VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream deStream)
                {
                    return deStream.Index.Equals("2");
                });

                if (s2 != null)
                {
                    s.Remove(s2);
                }

                _videoInput.PrimaryStream.DecimatedStreamList = s.ToArray();
            }

            // Set the overall recording and steaming capabilities
            _cameraData.Camera.Capabilities.LiveStreams = 1;
            // With the alternate gone, the camera reports one live stream and one playback stream.
            _cameraData.Camera.Capabilities.PlaybackStreams = 1;
        }

        /// <summary>
        /// Maintains the DC105E index 2 copy that carries the alternate low-bandwidth stream. Off
        /// removes it. Live and LiveAndRecord reuse or create it, copying resolution from index 1
        /// and using the highest alternate frame rate.
        /// </summary>
        private void SaveStateAlteranteStreamLowBandwidth105(Tvn40Enums.LowBandwithMode lowBandwithModeAlt)
        {
            System.Collections.Generic.List<VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream> decimatedVideoInput = new System.Collections.Generic.List<VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream>();

            if (_videoInput.PrimaryStream.DecimatedStreamList != null)
            {
                decimatedVideoInput.AddRange(_videoInput.PrimaryStream.DecimatedStreamList);
            }

            switch (lowBandwithModeAlt)
            {
                case Tvn40Enums.LowBandwithMode.Off:
                    VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream c = decimatedVideoInput.Find(delegate(VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream s)
                    {
                        return s.Index.Equals("2");
                    });

                    if (c != null)
                    {
                        decimatedVideoInput.Remove(c);
                    }

                    break;
                case Tvn40Enums.LowBandwithMode.Live:
                case Tvn40Enums.LowBandwithMode.LiveAndRecord:
                    VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream visioWaveConfDecimatedStreamAlt1 = decimatedVideoInput.Find(delegate(VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream s)
                    {
                        return s.Index.Equals("2");
                    });

                    if (visioWaveConfDecimatedStreamAlt1 == null)
                    {
                        visioWaveConfDecimatedStreamAlt1 = new VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream();
                    }      
                            
                    // With a single alternate frame rate, the rate is copied from AlternateStream.
                    // Otherwise the last listed rate is used, so [5, 10, 15] gives 15.
                    if (comboBoxFrameRateAlt.Items.Count == 1)
                    {
                        visioWaveConfDecimatedStreamAlt1.FrameRate = _videoInput.AlternateStream.FrameRate;
                    }
                    else
                    {
                        visioWaveConfDecimatedStreamAlt1.FrameRate = Converters.FloatParse((string)comboBoxFrameRateAlt.Items[comboBoxFrameRateAlt.Items.Count - 1]);
                    }

                    visioWaveConfDecimatedStreamAlt1.Resolution = new VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStreamResolution();
                    // Reads the list written in SaveStateAlternate, which always contains an index
                    // 1 copy by this point.
                    foreach (VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream deStream in _videoInput.PrimaryStream.DecimatedStreamList)
                    {
                        if (deStream.Index == "1")
                        {
                            visioWaveConfDecimatedStreamAlt1.Resolution.Width = deStream.Resolution.Width;
                            visioWaveConfDecimatedStreamAlt1.Resolution.Height = deStream.Resolution.Height;
                            break;
                        }
                    }

                    visioWaveConfDecimatedStreamAlt1.Index = "2";

                    // An existing index 2 copy was updated in place, so it is added only when
                    // newly created.
                    if (!decimatedVideoInput.Contains(visioWaveConfDecimatedStreamAlt1))
                    {
                        decimatedVideoInput.Add(visioWaveConfDecimatedStreamAlt1);
                    }                  
                    break;
            }

            _videoInput.PrimaryStream.DecimatedStreamList = decimatedVideoInput.ToArray();
        }

        /// <summary>
        /// Sets the non-DC105E alternate stream's low-bandwidth copy. Live and LiveAndRecord store
        /// one decimated stream at index 0 with the alternate resolution and its highest frame
        /// rate; Off removes the list.
        /// </summary>
        private void SaveStateAlteranteStreamLowBandwidth(Tvn40Enums.LowBandwithMode lowBandwidthModeAlt)
        {
            System.Collections.Generic.List<VisioWaveConfigurationVideoInputAlternateStreamDecimatedStream> decimatedVideoInput = new System.Collections.Generic.List<VisioWaveConfigurationVideoInputAlternateStreamDecimatedStream>();

            if (_videoInput.AlternateStream != null && _videoInput.AlternateStream.DecimatedStreamList != null)
            {
                decimatedVideoInput.AddRange(_videoInput.AlternateStream.DecimatedStreamList);
            }

            switch (lowBandwidthModeAlt)
            {
                case Tvn40Enums.LowBandwithMode.Live:
                case Tvn40Enums.LowBandwithMode.LiveAndRecord:
                    VisioWaveConfigurationVideoInputAlternateStreamDecimatedStream visioWaveConfDecimatedStreamAlt1 = new VisioWaveConfigurationVideoInputAlternateStreamDecimatedStream();
                    if (comboBoxFrameRateAlt.Items.Count == 1)
                    {
                        visioWaveConfDecimatedStreamAlt1.FrameRate = _videoInput.AlternateStream.FrameRate;
                    }
                    else
                    {
                        visioWaveConfDecimatedStreamAlt1.FrameRate = Converters.FloatParse((string)comboBoxFrameRateAlt.Items[comboBoxFrameRateAlt.Items.Count - 1]);
                    }

                    visioWaveConfDecimatedStreamAlt1.Resolution = new VisioWaveConfigurationVideoInputAlternateStreamDecimatedStreamResolution();
                    visioWaveConfDecimatedStreamAlt1.Resolution.Width = _videoInput.AlternateStream.Resolution.Width;
                    visioWaveConfDecimatedStreamAlt1.Resolution.Height = _videoInput.AlternateStream.Resolution.Height;
                    visioWaveConfDecimatedStreamAlt1.Index = "0";

                    // The new copy fills slot 0, or replaces whatever was there, so at most one
                    // entry is kept when the list started empty or held one.
                    if (decimatedVideoInput.Count == 0)
                    {
                        decimatedVideoInput.Add(visioWaveConfDecimatedStreamAlt1);
                    }
                    else
                    {
                        decimatedVideoInput[0] = visioWaveConfDecimatedStreamAlt1;
                    }
                    break;
                case Tvn40Enums.LowBandwithMode.Off:
                    _videoInput.AlternateStream.DecimatedStreamList = null;
                    break;
            }

            // The list is set to null here for Off and written for the Live modes.
            if (lowBandwidthModeAlt == Tvn40Enums.LowBandwithMode.Off)
            {
                _videoInput.AlternateStream.DecimatedStreamList = null;
            }
            else
            {
                _videoInput.AlternateStream.DecimatedStreamList = decimatedVideoInput.ToArray();
            }
        }

        /// <summary>
        /// Brings the alternate recording entries in line with the chosen recording type and
        /// low-bandwidth mode. DC105E entries use PrimaryDecimated_1 and PrimaryDecimated_2, and
        /// other cameras use Alternate and AlternateDecimated_0. Lookups match either pair, so both
        /// camera types share this code.
        /// </summary>
        private void SaveStateAlternateRecording(Tvn40Enums.LowBandwithMode lowBandwidthModeAlternate, Tvn40Enums.RecordingType recordingTypeAlternate)
        {
            System.Collections.Generic.List<VisioWaveConfigurationVideoInputRecordingContinuousRecording> recordingContinuous = new System.Collections.Generic.List<VisioWaveConfigurationVideoInputRecordingContinuousRecording>();
            System.Collections.Generic.List<VisioWaveConfigurationVideoInputRecordingEventRecording> recordingEvent = new System.Collections.Generic.List<VisioWaveConfigurationVideoInputRecordingEventRecording>();

            if (_videoInput.Recording != null)
            {
                if (_videoInput.Recording.ContinuousRecording != null)
                {
                    recordingContinuous.AddRange(_videoInput.Recording.ContinuousRecording);
                }

                if (_videoInput.Recording.EventRecording != null)
                {
                    recordingEvent.AddRange(_videoInput.Recording.EventRecording);
                }
            }
            else if (recordingTypeAlternate != Tvn40Enums.RecordingType.None)
            {
                // A recording section is created only when some recording is requested. With type
                // None and no section, both lists stay empty and nothing is written.
                _videoInput.Recording = new VisioWaveConfigurationVideoInputRecording();
            }

            switch (recordingTypeAlternate)
            {
                case Tvn40Enums.RecordingType.None: //none selected need to clean the list

                    #region None Selected - Disabled recoridng continous

                    // Removes only the first matching entry. Find returns one item, and each id is
                    // expected to appear at most once.
                    VisioWaveConfigurationVideoInputRecordingContinuousRecording rec = recordingContinuous.Find(delegate(VisioWaveConfigurationVideoInputRecordingContinuousRecording rec1)
                    {
                        return rec1.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Alternate || rec1.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_1;
                    });

                    if (rec != null)
                    {
                        recordingContinuous.Remove(rec);
                    }

                    VisioWaveConfigurationVideoInputRecordingEventRecording eventRec = recordingEvent.Find(delegate(VisioWaveConfigurationVideoInputRecordingEventRecording eventRec1)
                    {
                        return eventRec1.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Alternate || eventRec1.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_1;
                    });

                    if (eventRec != null)
                    {
                        recordingEvent.Remove(eventRec);
                    }

                    #endregion

                    #region Low Bandwidth Mode

                    // The low-bandwidth entries are kept only when that mode is LiveAndRecord,
                    // even with recording type None.
                    if(lowBandwidthModeAlternate != Tvn40Enums.LowBandwithMode.LiveAndRecord)
                    {
                        VisioWaveConfigurationVideoInputRecordingContinuousRecording rec105 = recordingContinuous.Find(delegate(VisioWaveConfigurationVideoInputRecordingContinuousRecording rec1)
                        {
                            return rec1.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.AlternateDecimated_0 || rec1.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_2;
                        });

                        if (rec105 != null)
                        {
                            recordingContinuous.Remove(rec105);
                        }

                        VisioWaveConfigurationVideoInputRecordingEventRecording eventRec105 = recordingEvent.Find(delegate(VisioWaveConfigurationVideoInputRecordingEventRecording lowEventRec)
                        {
                            return lowEventRec.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.AlternateDecimated_0 || lowEventRec.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_2;
                        });

                        if (eventRec105 != null)
                        {
                            recordingEvent.Remove(eventRec105);
                        }
                    }

                    break;

                #endregion

                // Continuous replaces any event entries for the alternate stream and its
                // low-bandwidth copy, then ensures a continuous entry exists.
                case Tvn40Enums.RecordingType.Continous:
                    VisioWaveConfigurationVideoInputRecordingEventRecording eventRec1 = recordingEvent.Find(delegate(VisioWaveConfigurationVideoInputRecordingEventRecording rec1)
                    {
                        return rec1.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Alternate || rec1.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_1;
                    });

                    if (eventRec1 != null)
                    {
                        recordingEvent.Remove(eventRec1);
                    }

                    VisioWaveConfigurationVideoInputRecordingEventRecording lowEventRec = recordingEvent.Find(delegate(VisioWaveConfigurationVideoInputRecordingEventRecording rec1)
                    {
                        return rec1.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.AlternateDecimated_0 || rec1.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_2;
                    });

                    if (lowEventRec != null)
                    {
                        recordingEvent.Remove(lowEventRec);
                    }

                    #region CONTINUOUS RECORDING

                    VisioWaveConfigurationVideoInputRecordingContinuousRecording visioWaveConfRecordingContinuousAlt = recordingContinuous.Find(delegate(VisioWaveConfigurationVideoInputRecordingContinuousRecording rec)
                    {
                        return rec.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Alternate || rec.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_1;
                    });

                    if (visioWaveConfRecordingContinuousAlt == null)
                    {
                        // A new entry records all week using the default schedule value, with
                        // Percentage 10 and TimeLength "65535". Existing entries keep their
                        // settings.
                        visioWaveConfRecordingContinuousAlt = new VisioWaveConfigurationVideoInputRecordingContinuousRecording();

                        if(_videoInput.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E)
                        {
                            visioWaveConfRecordingContinuousAlt.Stream = VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_1;
                        }
                        else
                        {
                            visioWaveConfRecordingContinuousAlt.Stream = VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Alternate;
                        }

                        visioWaveConfRecordingContinuousAlt.Schedule = new VisioWaveConfigurationVideoInputRecordingContinuousRecordingSchedule();
                        visioWaveConfRecordingContinuousAlt.Schedule.Monday = Tvn40Enums.DefaultScheduleValue;
                        visioWaveConfRecordingContinuousAlt.Schedule.Tuesday = Tvn40Enums.DefaultScheduleValue;
                        visioWaveConfRecordingContinuousAlt.Schedule.Wednesday = Tvn40Enums.DefaultScheduleValue;
                        visioWaveConfRecordingContinuousAlt.Schedule.Thursday = Tvn40Enums.DefaultScheduleValue;
                        visioWaveConfRecordingContinuousAlt.Schedule.Friday = Tvn40Enums.DefaultScheduleValue;
                        visioWaveConfRecordingContinuousAlt.Schedule.Saturday = Tvn40Enums.DefaultScheduleValue;
                        visioWaveConfRecordingContinuousAlt.Schedule.Sunday = Tvn40Enums.DefaultScheduleValue;
                        visioWaveConfRecordingContinuousAlt.Percentage = 10;
                        visioWaveConfRecordingContinuousAlt.TimeLength = "65535";

                        recordingContinuous.Add(visioWaveConfRecordingContinuousAlt);
                    }

                    VisioWaveConfigurationVideoInputRecordingContinuousRecording visioWaveConfRecordingContinuousAltLb = recordingContinuous.Find(delegate(VisioWaveConfigurationVideoInputRecordingContinuousRecording lowRec)
                    {
                        return lowRec.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.AlternateDecimated_0;
                    });

                    // LiveAndRecord adds a continuous entry for the low-bandwidth copy when it is
                    // absent. Any other mode removes the entry that was found.
                    if (lowBandwidthModeAlternate == Tvn40Enums.LowBandwithMode.LiveAndRecord)
                    {
                        if (visioWaveConfRecordingContinuousAltLb == null)
                        {
                            visioWaveConfRecordingContinuousAltLb = new VisioWaveConfigurationVideoInputRecordingContinuousRecording();

                            if (_videoInput.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E)
                            {
                                visioWaveConfRecordingContinuousAltLb.Stream = VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_2;
                            }
                            else
                            {
                                visioWaveConfRecordingContinuousAltLb.Stream = VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.AlternateDecimated_0;
                            }

                            visioWaveConfRecordingContinuousAltLb.Schedule = new VisioWaveConfigurationVideoInputRecordingContinuousRecordingSchedule();
                            visioWaveConfRecordingContinuousAltLb.Schedule.Monday = Tvn40Enums.DefaultScheduleValue;
                            visioWaveConfRecordingContinuousAltLb.Schedule.Tuesday = Tvn40Enums.DefaultScheduleValue;
                            visioWaveConfRecordingContinuousAltLb.Schedule.Wednesday = Tvn40Enums.DefaultScheduleValue;
                            visioWaveConfRecordingContinuousAltLb.Schedule.Thursday = Tvn40Enums.DefaultScheduleValue;
                            visioWaveConfRecordingContinuousAltLb.Schedule.Friday = Tvn40Enums.DefaultScheduleValue;
                            visioWaveConfRecordingContinuousAltLb.Schedule.Saturday = Tvn40Enums.DefaultScheduleValue;
                            visioWaveConfRecordingContinuousAltLb.Schedule.Sunday = Tvn40Enums.DefaultScheduleValue;
                            visioWaveConfRecordingContinuousAltLb.Percentage = 10;
                            visioWaveConfRecordingContinuousAltLb.TimeLength = "65535";

                            recordingContinuous.Add(visioWaveConfRecordingContinuousAltLb);
                        }
                    }
                    else
                    {
                        if (visioWaveConfRecordingContinuousAltLb != null)
                        {
                            recordingContinuous.Remove(visioWaveConfRecordingContinuousAltLb);
                        }
                    }

                    break;

                #endregion

                // Event replaces any continuous entries for the alternate stream and its
                // low-bandwidth copy, then ensures an event entry exists.
                case Tvn40Enums.RecordingType.Event:

                    VisioWaveConfigurationVideoInputRecordingContinuousRecording recordingContinousAlt = recordingContinuous.Find(delegate(VisioWaveConfigurationVideoInputRecordingContinuousRecording rec)
                    {
                        return rec.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Alternate || rec.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_1;
                    });

                    if (recordingContinousAlt != null)
                    {
                        recordingContinuous.Remove(recordingContinousAlt);
                    }

                    //lower BandWidth 
                    VisioWaveConfigurationVideoInputRecordingContinuousRecording recordingContinousAltLb = recordingContinuous.Find(delegate(VisioWaveConfigurationVideoInputRecordingContinuousRecording lowRec)
                    {
                        return lowRec.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.AlternateDecimated_0 || lowRec.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_2;
                    });

                    if (recordingContinousAltLb != null)
                    {
                        recordingContinuous.Remove(recordingContinousAltLb);
                    }

                    #region EVENT RECORDING

                    bool isDiscovery105 = _videoInput.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E;

                    VisioWaveConfigurationVideoInputRecordingEventRecording visioWaveConfRecordingEventAlt = recordingEvent.Find(delegate(VisioWaveConfigurationVideoInputRecordingEventRecording rec)
                    {
                        return rec.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Alternate || rec.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_1;
                    });

                    if (visioWaveConfRecordingEventAlt == null)
                    {
                        visioWaveConfRecordingEventAlt = new VisioWaveConfigurationVideoInputRecordingEventRecording();

                        string cameraDevInfo = _cameraData.Camera.Device.Address.Replace(".", string.Empty);

                        // DC105E event entries name their alarm after the per-address device and
                        // the source name. That lookup expects a per-address configuration for the
                        // camera.
                        if (isDiscovery105)
                        {
                            visioWaveConfRecordingEventAlt.Stream = VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_1;                            
                            visioWaveConfRecordingEventAlt.RecordOnEvent = Tvn40DriverUtilities.GenerateAlarmName(_cameraData.ConfigurationData.Discovery105Configuration[_cameraData.Camera.Address].Device.General.Name, _cameraData.SourceName);
                        }
                        else
                        {
                            visioWaveConfRecordingEventAlt.Stream = VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Alternate;
                            visioWaveConfRecordingEventAlt.RecordOnEvent = Tvn40DriverUtilities.GenerateAlarmName(_cameraData.ConfigurationData.VosConfig.Device.General.Name, _videoInput.General.Name);
                        }

                        // New event entries record 1 unit before and 2 after the alarm, with
                        // Percentage 10. The low-bandwidth entry below uses Percentage 1.
                        visioWaveConfRecordingEventAlt.Percentage = 10;
                        visioWaveConfRecordingEventAlt.TimeLength = "65535";
                        visioWaveConfRecordingEventAlt.PreAlarmDuration = "1";
                        visioWaveConfRecordingEventAlt.PostAlarmDuration = "2";
                        recordingEvent.Add(visioWaveConfRecordingEventAlt);
                    }
     
                    VisioWaveConfigurationVideoInputRecordingEventRecording visioWaveConfRecordingEventAltLb = recordingEvent.Find(delegate(VisioWaveConfigurationVideoInputRecordingEventRecording rec)
                    {
                        return rec.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.AlternateDecimated_0 || rec.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_2;
                    });

                    if (lowBandwidthModeAlternate == Tvn40Enums.LowBandwithMode.LiveAndRecord)
                    {
                        if (visioWaveConfRecordingEventAltLb == null)
                        {
                            visioWaveConfRecordingEventAltLb = new VisioWaveConfigurationVideoInputRecordingEventRecording();

                            if (isDiscovery105)
                            {
                                visioWaveConfRecordingEventAltLb.Stream = VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_2;
                                visioWaveConfRecordingEventAltLb.RecordOnEvent = Tvn40DriverUtilities.GenerateAlarmName(_cameraData.ConfigurationData.Discovery105Configuration[_cameraData.Camera.Address].Device.General.Name, _cameraData.SourceName);
                            }
                            else
                            {
                                visioWaveConfRecordingEventAltLb.Stream = VisioWaveConfigurationVideoInputRecordingEventRecordingStream.AlternateDecimated_0;
                                visioWaveConfRecordingEventAltLb.RecordOnEvent = Tvn40DriverUtilities.GenerateAlarmName(_cameraData.ConfigurationData.VosConfig.Device.General.Name, _videoInput.General.Name);
                            }

                            visioWaveConfRecordingEventAltLb.PreAlarmDuration = "1";
                            visioWaveConfRecordingEventAltLb.PostAlarmDuration = "2";
                            visioWaveConfRecordingEventAltLb.Percentage = 1;
                            visioWaveConfRecordingEventAltLb.TimeLength = "65535";
                            recordingEvent.Add(visioWaveConfRecordingEventAltLb);
                        }
                    }
                    else
                    {
                        if (visioWaveConfRecordingEventAltLb != null)
                        {
                            recordingEvent.Remove(visioWaveConfRecordingEventAltLb);
                        }
                    }

                #endregion

                    break;
            }

            // An empty list is saved as null. A non-empty one marks two playback streams, and the
            // section is guaranteed to exist here because it was created above whenever a type
            // other than None was chosen.
            if (recordingContinuous.Count == 0)
            {
                if (_videoInput.Recording != null)
                {
                    //disable the recording
                    _videoInput.Recording.ContinuousRecording = null;                    
                }
            }
            else
            {
                _cameraData.Camera.Capabilities.PlaybackStreams = 2;
                _videoInput.Recording.ContinuousRecording = recordingContinuous.ToArray();                
            }

            if (recordingEvent.Count == 0)
            {
                if (_videoInput.Recording != null)
                {
                    //Disable recoridng
                    _videoInput.Recording.EventRecording = null;
                }
            }
            else
            {
                _cameraData.Camera.Capabilities.PlaybackStreams = 2;
                _videoInput.Recording.EventRecording = recordingEvent.ToArray();                                          
            }            
        }

        /// <summary>
        /// Converts the codec display text with CameraIpUtilities.GetVideoCodec. Anything that is
        /// not H264 or Mjpeg, including unknown text, becomes MPEG4ASP.
        /// </summary>
        private VisioWaveConfigurationVideoInputPrimaryStreamCodecType GetVosCodecTypePrimary(string codec)
        {
            if (CameraIpUtilities.GetVideoCodec(codec) == VideoCodec.H264)
                return VisioWaveConfigurationVideoInputPrimaryStreamCodecType.H264;

            if (CameraIpUtilities.GetVideoCodec(codec) == VideoCodec.Mjpeg)
                return VisioWaveConfigurationVideoInputPrimaryStreamCodecType.MJPEG;

            if (CameraIpUtilities.GetVideoCodec(codec) == VideoCodec.Mpeg4)
                return VisioWaveConfigurationVideoInputPrimaryStreamCodecType.MPEG4ASP;

            return VisioWaveConfigurationVideoInputPrimaryStreamCodecType.MPEG4ASP;
        }

        /// <summary>
        /// Alternate-stream version of the codec mapping: H264 and Mjpeg map directly and
        /// everything else becomes MPEG4ASP.
        /// </summary>
        private VisioWaveConfigurationVideoInputAlternateStreamCodecType GetVosCondecTypeAlternate(string codec)
        {
            if (CameraIpUtilities.GetVideoCodec(codec) == VideoCodec.H264)
            {
                return VisioWaveConfigurationVideoInputAlternateStreamCodecType.H264;
            }

            if (CameraIpUtilities.GetVideoCodec(codec) == VideoCodec.Mjpeg)
            {
                return VisioWaveConfigurationVideoInputAlternateStreamCodecType.MJPEG;
            }

            if (CameraIpUtilities.GetVideoCodec(codec) == VideoCodec.Mpeg4)
            {
                return VisioWaveConfigurationVideoInputAlternateStreamCodecType.MPEG4ASP;
            }

            return VisioWaveConfigurationVideoInputAlternateStreamCodecType.MPEG4ASP;
        }

        /// <summary>
        /// Copies the primary controls into _videoInput, along with camera identity, credentials,
        /// IP camera type and model, and PTZ settings. It then sets the primary low-bandwidth
        /// stream and recording entries and hands the input to the driver.
        /// </summary>
        private void SaveStatePrimary()
        {
            if (radioPrimaryStream.Checked)
            {
                _cameraData.DefaultLiveStream = 0;
            }

            // A selected resolution is required. Its size is split on 'x' into width and height,
            // as in "1280x720".
            string resolution = ((Resolution)comboBoxResolutionPrimary.SelectedItem).Size;
            
            string[] tmp = resolution.Split(new[] { 'x' }, StringSplitOptions.RemoveEmptyEntries);

            _videoInput.PrimaryStream.Resolution.Width = tmp[0];
            _videoInput.PrimaryStream.Resolution.Height = tmp[1];
 
            // The format is NTSC_M unless the model's video standard contains "PAL_BGHI".
            _videoInput.General.VideoFormat = VisioWaveConfigurationVideoInputGeneralVideoFormat.NTSC_M;

            if (_cameraModelInfo.Capabilities.VideoStandard.Contains("PAL_BGHI"))
            {
                _videoInput.General.VideoFormat = VisioWaveConfigurationVideoInputGeneralVideoFormat.PAL_BGHI;
            }

            string codecType = (string)comboBoxCodecPrimary.SelectedItem;
            _videoInput.PrimaryStream.CodecType = GetVosCodecTypePrimary(codecType);
            _cameraData.Camera.Codec = VideoCodecConverter.GetVideoCodec(codecType);

            string frameRate = (string)comboBoxFrameRatePrimary.SelectedItem;
            _videoInput.PrimaryStream.FrameRate = Converters.FloatParse(frameRate);

            int rotation = int.Parse(comboBoxRotationPrimary.SelectedItem.ToString());
            _videoInput.PrimaryStream.Rotation = GetRotationFromValue(rotation);

            // The bitrate is taken from the label, which holds either the rounded variable value
            // or the fixed list value.
            _videoInput.PrimaryStream.Bandwidth = labelBitrateValuePrimary.Text;
            _videoInput.General.IpCamera.Address = _cameraData.Camera.Address;
            _videoInput.General.IpCamera.UserName = _cameraData.Camera.UserName;
            _videoInput.General.IpCamera.Password = _cameraData.Camera.Password;

            EquipmentManufacturer manufacturer = EquipmentManufacturerConverter.GetEquipmentManufacturer(_cameraData.Camera.Manufacturer);
            // The model's default properties for the chosen codec give the type and model written
            // below. This reassigns IpCamera.Type, and Save checks that field afterwards to choose
            // the DC105E path.
            CameraIpDefaultProperties props = _cameraData.Driver.GetCameraModelInfo(manufacturer, _cameraData.Camera.Model, _cameraData.Camera.Codec).DefaultProperties;
            _videoInput.General.IpCamera.Manufacturer = (VisioWaveConfigurationVideoInputGeneralIpCameraManufacturer)ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(VisioWaveConfigurationVideoInputGeneralIpCameraManufacturer), _cameraData.Camera.Manufacturer);
            _videoInput.General.IpCamera.Type = (VisioWaveConfigurationVideoInputGeneralIpCameraType)ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(VisioWaveConfigurationVideoInputGeneralIpCameraType), props.VosType);            
            _videoInput.General.IpCamera.Model = (VisioWaveConfigurationVideoInputGeneralIpCameraModel)ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(VisioWaveConfigurationVideoInputGeneralIpCameraModel), props.VosModel);
            // Only DC105E cameras read video from the camera's own address; other types read from
            // "localhost".
            if (_videoInput.General.IpCamera.Type != VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E)
            {
                _videoInput.General.IpAddressOrDNSName = "localhost";
                //Disable video analytics, this currently doesn't work for anything but the d105
                _videoInput.PrimaryStream.VideoAnalytics = null;
            }
            else
            {
                _videoInput.General.IpAddressOrDNSName = _cameraData.Camera.Address;
            }

            if (_cameraData.Camera.PtzEnabled)
            {
                // A PTZ block is created only when missing, with index, address and serial port
                // all "0". The address and protocol are then overwritten from the camera on every
                // save.
                if (_videoInput.PtzControl == null)
                {
                    _videoInput.General.PtzEnabled = true;
                    _videoInput.PtzControl = new VisioWaveConfigurationVideoInputPtzControl();
                    _videoInput.PtzControl.Index = "0";
                    _videoInput.PtzControl.Address = "0";
                    _videoInput.PtzControl.SerialPortIndex = "0";
                    _videoInput.PtzControl.PtzProtocol = VisioWaveConfigurationVideoInputPtzControlPtzProtocol.Kalatel;
                }

                _videoInput.PtzControl.Address = _cameraData.Camera.PtzAddress;
                _videoInput.PtzControl.PtzProtocol = (VisioWaveConfigurationVideoInputPtzControlPtzProtocol)ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(VisioWaveConfigurationVideoInputPtzControlPtzProtocol), _cameraData.Camera.PtzProtocol);
            }

            // Video analytics are cleared for every camera type at this point.
            _videoInput.PrimaryStream.VideoAnalytics = null;
            _cameraData.Camera.Capabilities.LiveStreams = 1;

            // The low-bandwidth mode is saved first because the recording step needs it to decide
            // whether PrimaryDecimated_0 entries are kept.
            Tvn40Enums.LowBandwithMode lowBandwidthModePrimary = SaveStatePrimaryLowBandwith();
            SaveStatePrimaryRecording(lowBandwidthModePrimary);
           
            _cameraData.Driver.SetCameraCapabilites(_videoInput, _cameraData.Camera);
        }

        /// <summary>
        /// Maps rotation degrees to the alternate stream enum. For example, 90 gives Item90, and
        /// any unlisted value such as 45 gives Item0.
        /// </summary>
        private VisioWaveConfigurationVideoInputAlternateStreamRotation GetAltRotationFromValue(int rotation)
        {
            switch (rotation)
            {
                case 0:
                    return VisioWaveConfigurationVideoInputAlternateStreamRotation.Item0;

                case 90:
                    return VisioWaveConfigurationVideoInputAlternateStreamRotation.Item90;

                case 180:
                    return VisioWaveConfigurationVideoInputAlternateStreamRotation.Item180;

                case 270:
                    return VisioWaveConfigurationVideoInputAlternateStreamRotation.Item270;

                default:
                    return VisioWaveConfigurationVideoInputAlternateStreamRotation.Item0;
            }
        }

        /// <summary>
        /// Maps rotation degrees to the primary stream enum: 0, 90, 180 and 270 map directly and
        /// anything else gives Item0.
        /// </summary>
        private VisioWaveConfigurationVideoInputPrimaryStreamRotation GetRotationFromValue(int rotation)
        {
            switch (rotation)
            {
                case 0:
                    return VisioWaveConfigurationVideoInputPrimaryStreamRotation.Item0;

                case 90:
                    return VisioWaveConfigurationVideoInputPrimaryStreamRotation.Item90;

                case 180:
                    return VisioWaveConfigurationVideoInputPrimaryStreamRotation.Item180;

                case 270:
                    return VisioWaveConfigurationVideoInputPrimaryStreamRotation.Item270;

                default:
                    return VisioWaveConfigurationVideoInputPrimaryStreamRotation.Item0;
            }
        }

        /// <summary>
        /// Updates the primary recording entries (Primary and PrimaryDecimated_0) for the chosen
        /// type. Type None drops the whole recording section, including any alternate entries;
        /// SaveStateAlternate runs after this and recreates what it needs.
        /// </summary>
        private void SaveStatePrimaryRecording(Tvn40Enums.LowBandwithMode lowBandwidthModePrimary)
        {   
            Tvn40Enums.RecordingType recordingTypePRimary = (Tvn40Enums.RecordingType)comboBoxRecordingTypePrimary.SelectedValue;

            if (recordingTypePRimary == Tvn40Enums.RecordingType.None)
            {
                _videoInput.Recording = null;
                return;
            }

            System.Collections.Generic.List<VisioWaveConfigurationVideoInputRecordingContinuousRecording> recordingContinuous = new System.Collections.Generic.List<VisioWaveConfigurationVideoInputRecordingContinuousRecording>();
            System.Collections.Generic.List<VisioWaveConfigurationVideoInputRecordingEventRecording> recordingEvent = new System.Collections.Generic.List<VisioWaveConfigurationVideoInputRecordingEventRecording>();

            if (_videoInput.Recording != null)
            {
                if (_videoInput.Recording.ContinuousRecording != null)
                {
                    recordingContinuous.AddRange(_videoInput.Recording.ContinuousRecording);
                }

                if (_videoInput.Recording.EventRecording != null)
                {
                    recordingEvent.AddRange(_videoInput.Recording.EventRecording);
                }
            }
            else if (recordingTypePRimary != Tvn40Enums.RecordingType.None)
            {
                _videoInput.Recording = new VisioWaveConfigurationVideoInputRecording();
            }

            switch (recordingTypePRimary)
            {
                case Tvn40Enums.RecordingType.None: //none selected need to clean the list
                    VisioWaveConfigurationVideoInputRecordingContinuousRecording rec = recordingContinuous.Find(delegate(VisioWaveConfigurationVideoInputRecordingContinuousRecording rec1)
                    {
                        return rec1.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Primary;
                    });

                    if (rec != null)
                    {
                        recordingContinuous.Remove(rec);
                    }

                    VisioWaveConfigurationVideoInputRecordingEventRecording eventRec = recordingEvent.Find(delegate(VisioWaveConfigurationVideoInputRecordingEventRecording rec1)
                    {
                        return rec1.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Primary;
                    });

                    if (eventRec != null)
                    {
                        recordingEvent.Remove(eventRec);
                    }

                    if(lowBandwidthModePrimary != Tvn40Enums.LowBandwithMode.LiveAndRecord)
                    {
                        VisioWaveConfigurationVideoInputRecordingContinuousRecording rec105 = recordingContinuous.Find(delegate(VisioWaveConfigurationVideoInputRecordingContinuousRecording rec1)
                        {
                            return rec1.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_0;
                        });

                        if (rec105 != null)
                        {
                            recordingContinuous.Remove(rec105);
                        }

                        VisioWaveConfigurationVideoInputRecordingEventRecording eventRec105 = recordingEvent.Find(delegate(VisioWaveConfigurationVideoInputRecordingEventRecording rec1)
                        {
                            return rec1.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_0;
                        });

                        if (eventRec105 != null)
                        {
                            recordingEvent.Remove(eventRec105);
                        }
                    }

                    break;

                // Continuous removes the primary event entries, ensures a Primary continuous
                // entry, and adds or removes the PrimaryDecimated_0 entry according to the
                // low-bandwidth mode.
                case Tvn40Enums.RecordingType.Continous:
                    VisioWaveConfigurationVideoInputRecordingEventRecording eventNone = recordingEvent.Find(delegate(VisioWaveConfigurationVideoInputRecordingEventRecording rec1)
                    {
                        return rec1.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Primary;
                    });

                    if (eventNone != null)
                    {
                        recordingEvent.Remove(eventNone);
                    }

                    VisioWaveConfigurationVideoInputRecordingEventRecording eventNone105 = recordingEvent.Find(delegate(VisioWaveConfigurationVideoInputRecordingEventRecording rec1)
                    {
                        return rec1.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_0;
                    });

                    if (eventNone105 != null)
                    {
                        recordingEvent.Remove(eventNone105);
                    }

                    #region CONTINOUS RECORDING

                    VisioWaveConfigurationVideoInputRecordingContinuousRecording visioWaveConfRecordingContinuous = recordingContinuous.Find(delegate(VisioWaveConfigurationVideoInputRecordingContinuousRecording rec)
                    {
                        return rec.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Primary;
                    });

                    if (visioWaveConfRecordingContinuous == null)
                    {                        
                        // A new entry records all week using the default schedule value, with
                        // Percentage 10 and TimeLength "65535".
                        visioWaveConfRecordingContinuous = new VisioWaveConfigurationVideoInputRecordingContinuousRecording();
                        visioWaveConfRecordingContinuous.Stream = VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Primary;
                        visioWaveConfRecordingContinuous.Schedule = new VisioWaveConfigurationVideoInputRecordingContinuousRecordingSchedule();
                        visioWaveConfRecordingContinuous.Schedule.Monday = Tvn40Enums.DefaultScheduleValue;
                        visioWaveConfRecordingContinuous.Schedule.Tuesday = Tvn40Enums.DefaultScheduleValue;
                        visioWaveConfRecordingContinuous.Schedule.Wednesday = Tvn40Enums.DefaultScheduleValue;
                        visioWaveConfRecordingContinuous.Schedule.Thursday = Tvn40Enums.DefaultScheduleValue;
                        visioWaveConfRecordingContinuous.Schedule.Friday = Tvn40Enums.DefaultScheduleValue;
                        visioWaveConfRecordingContinuous.Schedule.Saturday = Tvn40Enums.DefaultScheduleValue;
                        visioWaveConfRecordingContinuous.Schedule.Sunday = Tvn40Enums.DefaultScheduleValue;
                        visioWaveConfRecordingContinuous.Percentage = 10;
                        visioWaveConfRecordingContinuous.TimeLength = "65535";
                        recordingContinuous.Add(visioWaveConfRecordingContinuous);
                    }

                    VisioWaveConfigurationVideoInputRecordingContinuousRecording visioWaveConfRecordingContinuousLb = recordingContinuous.Find(delegate(VisioWaveConfigurationVideoInputRecordingContinuousRecording lowRec)
                    {
                        return lowRec.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_0;
                    });

                    if (lowBandwidthModePrimary == Tvn40Enums.LowBandwithMode.LiveAndRecord)
                    {
                        if (visioWaveConfRecordingContinuousLb == null)
                        {
                            visioWaveConfRecordingContinuousLb = new VisioWaveConfigurationVideoInputRecordingContinuousRecording();
                            visioWaveConfRecordingContinuousLb.Stream = VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_0;
                            visioWaveConfRecordingContinuousLb.Schedule = new VisioWaveConfigurationVideoInputRecordingContinuousRecordingSchedule();
                            visioWaveConfRecordingContinuousLb.Schedule.Monday = Tvn40Enums.DefaultScheduleValue;
                            visioWaveConfRecordingContinuousLb.Schedule.Tuesday = Tvn40Enums.DefaultScheduleValue;
                            visioWaveConfRecordingContinuousLb.Schedule.Wednesday = Tvn40Enums.DefaultScheduleValue;
                            visioWaveConfRecordingContinuousLb.Schedule.Thursday = Tvn40Enums.DefaultScheduleValue;
                            visioWaveConfRecordingContinuousLb.Schedule.Friday = Tvn40Enums.DefaultScheduleValue;
                            visioWaveConfRecordingContinuousLb.Schedule.Saturday = Tvn40Enums.DefaultScheduleValue;
                            visioWaveConfRecordingContinuousLb.Schedule.Sunday = Tvn40Enums.DefaultScheduleValue;
                            visioWaveConfRecordingContinuousLb.Percentage = 10;
                            visioWaveConfRecordingContinuousLb.TimeLength = "65535";
                            recordingContinuous.Add(visioWaveConfRecordingContinuousLb);
                        }
                    }
                    else
                    {
                        if (visioWaveConfRecordingContinuousLb != null)
                        {
                            recordingContinuous.Remove(visioWaveConfRecordingContinuousLb);
                        }
                    }

                    break;

                #endregion

                // Event removes the primary continuous entries and ensures a Primary event entry.
                // With LiveAndRecord it also ensures a PrimaryDecimated_0 event entry, whose alarm
                // name is refreshed on every save.
                case Tvn40Enums.RecordingType.Event:
                    VisioWaveConfigurationVideoInputRecordingContinuousRecording continuousEvent = recordingContinuous.Find(delegate(VisioWaveConfigurationVideoInputRecordingContinuousRecording rec1)
                    {
                        return rec1.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Primary;
                    });

                    if (continuousEvent != null)
                    {
                        recordingContinuous.Remove(continuousEvent);
                    }

                    VisioWaveConfigurationVideoInputRecordingContinuousRecording continuousEvent105 = recordingContinuous.Find(delegate(VisioWaveConfigurationVideoInputRecordingContinuousRecording rec1)
                    {
                        return rec1.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_0;
                    });

                    if (continuousEvent105 != null)
                    {
                        recordingContinuous.Remove(continuousEvent105);
                    }

                    #region EVENT RECORDING

                    // Here the DC105E case is detected from the camera model string. The alternate
                    // recording step uses IpCamera.Type instead.
                    bool isDiscovery105 = Tvn40DriverUtilities.IsDiscovery105(_cameraData.Camera.Model);

                    VisioWaveConfigurationVideoInputRecordingEventRecording visioWaveConfRecordingEvent = recordingEvent.Find(delegate(VisioWaveConfigurationVideoInputRecordingEventRecording rec)
                    {
                        return rec.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Primary;
                    });

                    if (visioWaveConfRecordingEvent == null)
                    {
                        visioWaveConfRecordingEvent = new VisioWaveConfigurationVideoInputRecordingEventRecording();
                        visioWaveConfRecordingEvent.Stream = VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Primary;
                        visioWaveConfRecordingEvent.Percentage = 10;
                        visioWaveConfRecordingEvent.TimeLength = "65535";
                        visioWaveConfRecordingEvent.PreAlarmDuration = "1";
                        visioWaveConfRecordingEvent.PostAlarmDuration = "2";

                        if (isDiscovery105)
                        {
                            visioWaveConfRecordingEvent.RecordOnEvent = Tvn40DriverUtilities.GenerateAlarmName(_cameraData.ConfigurationData.Discovery105Configuration[_cameraData.Camera.Address].Device.General.Name, _cameraData.SourceName);
                        }
                        else
                        {
                            visioWaveConfRecordingEvent.RecordOnEvent = Tvn40DriverUtilities.GenerateAlarmName(_cameraData.ConfigurationData.VosConfig.Device.General.Name, _cameraData.SourceName);
                        }

                        recordingEvent.Add(visioWaveConfRecordingEvent);
                    }
              
                    VisioWaveConfigurationVideoInputRecordingEventRecording visioWaveConfRecordingEventLb = recordingEvent.Find(delegate(VisioWaveConfigurationVideoInputRecordingEventRecording rec)
                    {
                        return rec.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_0;
                    });

                    if (lowBandwidthModePrimary == Tvn40Enums.LowBandwithMode.LiveAndRecord)
                    {
                        if (visioWaveConfRecordingEventLb == null)
                        {
                            visioWaveConfRecordingEventLb = new VisioWaveConfigurationVideoInputRecordingEventRecording();
                            visioWaveConfRecordingEventLb.Stream = VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_0;

                            if (isDiscovery105)
                            {
                                visioWaveConfRecordingEventLb.RecordOnEvent = Tvn40DriverUtilities.GenerateAlarmName(_cameraData.ConfigurationData.Discovery105Configuration[_cameraData.Camera.Address].Device.General.Name, _cameraData.SourceName);
                            }
                            else
                            {
                                visioWaveConfRecordingEventLb.RecordOnEvent = Tvn40DriverUtilities.GenerateAlarmName(_cameraData.ConfigurationData.VosConfig.Device.General.Name, _cameraData.SourceName);
                            }

                            // The low-bandwidth event entry records 1 unit before and 1 after the
                            // alarm, with Percentage 1.
                            visioWaveConfRecordingEventLb.PreAlarmDuration = "1";
                            visioWaveConfRecordingEventLb.PostAlarmDuration = "1";
                            visioWaveConfRecordingEventLb.Percentage = 1;
                            visioWaveConfRecordingEventLb.TimeLength = "65535";
                            recordingEvent.Add(visioWaveConfRecordingEventLb);
                        }
                        else 
                        {
                            if (isDiscovery105)
                            {
                                visioWaveConfRecordingEventLb.RecordOnEvent = Tvn40DriverUtilities.GenerateAlarmName(_cameraData.ConfigurationData.Discovery105Configuration[_cameraData.Camera.Address].Device.General.Name, _cameraData.SourceName);
                            }
                            else
                            {
                                visioWaveConfRecordingEventLb.RecordOnEvent = Tvn40DriverUtilities.GenerateAlarmName(_cameraData.ConfigurationData.VosConfig.Device.General.Name, _cameraData.SourceName);
                            }
                        }
                    }
                    else
                    {
                        if (visioWaveConfRecordingEventLb != null)
                        {
                            recordingEvent.Remove(visioWaveConfRecordingEventLb);
                        }
                    }

                    #endregion

                    break;
            }

            // Non-empty lists mark one playback stream. The alternate step that follows may raise
            // this to two.
            if (recordingContinuous.Count == 0)
            {
                if (_videoInput.Recording != null)
                {
                    //disable the recording
                    _videoInput.Recording.ContinuousRecording = null;
                }
            }
            else
            {
                _cameraData.Camera.Capabilities.PlaybackStreams = 1;
                _videoInput.Recording.ContinuousRecording = recordingContinuous.ToArray();
            }

            if (recordingEvent.Count == 0)
            {
                if (_videoInput.Recording != null)
                {
                    //Disable recoridng
                    _videoInput.Recording.EventRecording = null;
                }
            }
            else
            {
                _cameraData.Camera.Capabilities.PlaybackStreams = 1;
                _videoInput.Recording.EventRecording = recordingEvent.ToArray();
            }
        }

        /// <summary>
        /// Saves the primary strem states to the Dom
        /// </summary>
        /// <returns>The selected low bandwidth mode of the primary stream</returns>
        private Tvn40Enums.LowBandwithMode SaveStatePrimaryLowBandwith()
        {
            // Builds the primary low-bandwidth stream as decimated index 0 and returns the chosen
            // mode for the recording step. Off, or no resulting entry, clears the list. For DC105E
            // cameras SaveStateAlternate later re-creates the index 0 copy whenever the alternate
            // stream is on.
            Tvn40Enums.LowBandwithMode lowBandwidthModePrimary = (Tvn40Enums.LowBandwithMode)comboBoxLowBandwidthModePrimary.SelectedValue;

            System.Collections.Generic.List<VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream> decimatedVideoInput = new System.Collections.Generic.List<VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream>();

            if (_videoInput.PrimaryStream.DecimatedStreamList != null)
            {
                decimatedVideoInput.AddRange(_videoInput.PrimaryStream.DecimatedStreamList);
            }

            switch (lowBandwidthModePrimary)
            {
                case Tvn40Enums.LowBandwithMode.Off:
                    
                    break;
                case Tvn40Enums.LowBandwithMode.Live:
                case Tvn40Enums.LowBandwithMode.LiveAndRecord:
                    VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream visioWaveConfDecimatedStreamPrimary = new VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream();

                    // With a single frame rate, the primary's own rate is copied. Otherwise the
                    // last listed rate is used, so [1, 5, 15, 30] gives 30.
                    if (comboBoxFrameRatePrimary.Items.Count == 1)
                    {
                        visioWaveConfDecimatedStreamPrimary.FrameRate=  _videoInput.PrimaryStream.FrameRate;
                    }
                    else
                    {                        
                        visioWaveConfDecimatedStreamPrimary.FrameRate = Converters.FloatParse((string)comboBoxFrameRatePrimary.Items[comboBoxFrameRatePrimary.Items.Count - 1]);
                    }

                    visioWaveConfDecimatedStreamPrimary.Resolution = new VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStreamResolution();
                    visioWaveConfDecimatedStreamPrimary.Resolution.Width = _videoInput.PrimaryStream.Resolution.Width;
                    visioWaveConfDecimatedStreamPrimary.Resolution.Height = _videoInput.PrimaryStream.Resolution.Height;
                    visioWaveConfDecimatedStreamPrimary.Index = "0";

                    // The copy replaces slot 0 or is appended to an empty list, and other slots
                    // are kept.
                    if (decimatedVideoInput.Count == 0)
                    {
                        decimatedVideoInput.Add(visioWaveConfDecimatedStreamPrimary);
                    }
                    else
                    {
                        decimatedVideoInput[0] = visioWaveConfDecimatedStreamPrimary;
                    }
                    break;
            }

            if (lowBandwidthModePrimary == Tvn40Enums.LowBandwithMode.Off || decimatedVideoInput.Count == 0)
            {
                _videoInput.PrimaryStream.DecimatedStreamList = null;
            }
            else
            {
                _videoInput.PrimaryStream.DecimatedStreamList = decimatedVideoInput.ToArray();
            }

            return lowBandwidthModePrimary;
        }

        /// <summary>
        /// Loads the values from the Dom and updates the controls.
        /// </summary>
        public void LoadState()
        {
            // Loads the primary first so the alternate codec and resolution lookups see the
            // primary selections. It expects the lists to be populated for the current model.
            LoadStatePrimary();
            LoadStateAlternate();
        }

        /// <summary>
        /// Loads the values from the Dom and updates the primary stream controls.
        /// </summary>
        private void LoadStatePrimary()
        {
            // DefaultLiveStream 1 selects the alternate as the live stream, and any other value
            // selects the primary.
            if (_cameraData.DefaultLiveStream == 1)
            {
                radioPrimaryStream.Checked = false;
                radioButtonAltStreamLive.Checked = true;
            }
            else
            {
                radioPrimaryStream.Checked = true;
                radioButtonAltStreamLive.Checked = false;
            }

            // Stored MJPEG or H264 select their display text, and every other codec type shows the
            // MPEG4 text. Assigning SelectedItem raises the codec handler, which repopulates frame
            // rates.
            string codecType = VideoCodecConverter.GetDisplayText(VideoCodec.Mpeg4);

            if (_videoInput.PrimaryStream.CodecType == VisioWaveConfigurationVideoInputPrimaryStreamCodecType.MJPEG)
            {
                codecType = VideoCodecConverter.GetDisplayText(VideoCodec.Mjpeg);
            }

            if (_videoInput.PrimaryStream.CodecType == VisioWaveConfigurationVideoInputPrimaryStreamCodecType.H264)
            {
                codecType = VideoCodecConverter.GetDisplayText(VideoCodec.H264);
            }

            comboBoxCodecPrimary.SelectedItem = codecType;

            string resolution = string.Format("{0}x{1}", _videoInput.PrimaryStream.Resolution.Width, _videoInput.PrimaryStream.Resolution.Height);
            // The stored size is rebuilt as "WxH", for example "640x480", and looked up for that
            // codec. The resolution is selected only when that size exists for the codec.
            Resolution res = Tvn40Driver.FindResolution(_cameraModelInfo, codecType, resolution);

            if (res != null)
            {
                comboBoxResolutionPrimary.SelectedItem = res;
            }
            else if (comboBoxRecordingTypePrimary.Items.Count > 0)
            {
                comboBoxRecordingTypePrimary.SelectedIndex = 0;
            }

            // The frame rates and slider are rebuilt for the selected resolution before the stored
            // values are applied below.
            PopulateFrameRatesPrimary();
            PopulateTrackBarPrimaryStream();           

            // The stored rate is formatted with the invariant culture and has ".0" removed, so
            // that it matches the combo item strings exactly; a rate with no matching item leaves
            // the selection unchanged.
            string frameRate = _videoInput.PrimaryStream.FrameRate.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
            frameRate = frameRate.Replace(".0", string.Empty);
            comboBoxFrameRatePrimary.SelectedItem = frameRate;

            comboBoxRotationPrimary.SelectedItem = ConfigUtilities.GetNameAttributeFromEnum(_videoInput.PrimaryStream.Rotation);

            // Without variable bitrate both sliders are marked Fixed, and the primary slider moves
            // to the index of the stored bitrate in the sorted list. If the bitrate is not in the
            // list, the slider keeps its midpoint.
            if (!_cameraModelInfo.Capabilities.SupportVariableBitrate)
            {
                trackBarQualityAlt.Tag = "Fixed";
                trackBarQualityPrimary.Tag = "Fixed";

                int value = _trackBarRangePrimary.IndexOf(int.Parse(_videoInput.PrimaryStream.Bandwidth));
                if (value != -1)
                    trackBarQualityPrimary.Value = value;
            }
            else
            {
                // A variable bitrate is clamped to the slider range, so a stored 5000 on a
                // 64..4096 slider loads as 4096. Non-numeric stored text makes int.Parse throw.
                int value = int.Parse(_videoInput.PrimaryStream.Bandwidth);
                if (value < trackBarQualityPrimary.Minimum)
                    value = trackBarQualityPrimary.Minimum;

                if (value > trackBarQualityPrimary.Maximum)
                    value = trackBarQualityPrimary.Maximum;

                trackBarQualityPrimary.Value = value;
            }
            //check if the decimated stream list is not null, if it is null then low bandwidth is not enabled.
            if(_videoInput.PrimaryStream.DecimatedStreamList !=null && _videoInput.PrimaryStream.DecimatedStreamList.Length !=0)
            {
                //for 105 we have to check the list to see if the decimated stream contains the proper index
                if (_videoInput.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E)
                {
                    System.Collections.Generic.List<VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream> streams = new System.Collections.Generic.List<VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream>(_videoInput.PrimaryStream.DecimatedStreamList);

                    foreach (VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream deStream in streams)
                    {
                        if (deStream.Index == "0")
                        {
                            ConfigUtilities.SetValue(comboBoxLowBandwidthModePrimary, (int?)Tvn40Enums.LowBandwithMode.Live);
                            break;
                        }
                    }
                }
                else  //if not 105 then the decimated indexes changes (should just be this item with 0 in the list)
                {
                    ConfigUtilities.SetValue(comboBoxLowBandwidthModePrimary, (int?)Tvn40Enums.LowBandwithMode.Live);
                }
            }
            else
            {
                ConfigUtilities.SetValue(comboBoxLowBandwidthModePrimary, (int?)Tvn40Enums.LowBandwithMode.Off);
            }

            // Runs last so that recording entries can upgrade the low-bandwidth mode to
            // LiveAndRecord.
            SetRecordingValuesPrimary();       
        }

        private void LoadStateAlternateDiscovery105()
        {
            if (_videoInput.PrimaryStream.DecimatedStreamList == null)
            {
                return;
            }
        }

        /// <summary>
        /// Loads the values from the Dom and updates the alternate stream controls.
        /// </summary>
        private void LoadStateAlternate()
        {
            // Loads the alternate controls only when the input holds an alternate. For DC105E that
            // means a decimated copy at index 1 or 2; for other cameras it means an
            // AlternateStream section. Otherwise the checkbox is left as it was.
            bool isDiscovery105 = _videoInput.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E;

            if (!isDiscovery105 && _videoInput.AlternateStream == null)
            {
                return;
            }

            if (isDiscovery105)
            {
                if (_videoInput.PrimaryStream.DecimatedStreamList == null)
                {
                    return;
                }

                bool found = false;
                foreach (var stra1 in _videoInput.PrimaryStream.DecimatedStreamList)
                {
                    if (stra1.Index == "2" || stra1.Index == "1")
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    return;
                }
            }

            // Checking the box raises its handler, which shows the panel and fills the alternate
            // codecs. The resolutions are then refilled for the values applied below.
            checkBoxEnableAlternateStream.Enabled = true;
            checkBoxEnableAlternateStream.Checked = true;
            PopulateResolutionAlternate();

            string resolution = string.Empty;
            string frameRate = string.Empty;
            VideoCodecInfo codec = null;

            if (isDiscovery105)
            {

                System.Collections.Generic.List<VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream> videoInputList = new System.Collections.Generic.List<VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream>();
                if (_videoInput.PrimaryStream.DecimatedStreamList != null)
                {
                    videoInputList.AddRange(_videoInput.PrimaryStream.DecimatedStreamList);
                }

                // DC105E alternate values come from the index 1 copy: size and frame rate from the
                // copy, codec and rotation from the primary stream.
                foreach (VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream decimatedStreamPrimary in videoInputList)
                {
                    if (decimatedStreamPrimary.Index == "1")
                    {
                        resolution = string.Format("{0}x{1}", decimatedStreamPrimary.Resolution.Width, decimatedStreamPrimary.Resolution.Height);
                        frameRate = decimatedStreamPrimary.FrameRate.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                        if (_videoInput.PrimaryStream.CodecType == VisioWaveConfigurationVideoInputPrimaryStreamCodecType.Item)  //since camera is None need to choose something
                        {
                            _videoInput.PrimaryStream.CodecType = VisioWaveConfigurationVideoInputPrimaryStreamCodecType.MPEG4ASP;
                        }

                        // The first model codec whose display text begins the stored codec type's
                        // name attribute is taken, and its display text is selected.
                        codec = _cameraModelInfo.Codecs.Find(delegate(VideoCodecInfo c)
                        {
                            return ConfigUtilities.GetNameAttributeFromEnum(_videoInput.PrimaryStream.CodecType).StartsWith(VideoCodecConverter.GetDisplayText(c.Type));
                        });

                        comboBoxCodecAlt.SelectedItem = VideoCodecConverter.GetDisplayText(codec.Type);
                        comboBoxRotationAlt.SelectedItem = ConfigUtilities.GetNameAttributeFromEnum(_videoInput.PrimaryStream.Rotation);
                    }
                }
            }
            else
            {
                // Other cameras take size, rate, codec and rotation from the AlternateStream
                // section.
                resolution = string.Format("{0}x{1}", _videoInput.AlternateStream.Resolution.Width, _videoInput.AlternateStream.Resolution.Height);
                frameRate = _videoInput.AlternateStream.FrameRate.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                codec = _cameraModelInfo.Codecs.Find(delegate(VideoCodecInfo c)
                                                                            {
                                                                                return ConfigUtilities.GetNameAttributeFromEnum(_videoInput.AlternateStream.CodecType).StartsWith(VideoCodecConverter.GetDisplayText(c.Type));
                                                                            });

                comboBoxCodecAlt.SelectedItem = VideoCodecConverter.GetDisplayText(codec.Type);
                comboBoxRotationAlt.SelectedItem = ConfigUtilities.GetNameAttributeFromEnum(_videoInput.AlternateStream.Rotation);
            }

            // The resolution is matched for the chosen codec. If no match is found, the first
            // alternate resolution is selected.
            Resolution res = Tvn40Driver.FindResolution(_cameraModelInfo, VideoCodecConverter.GetDisplayText(codec.Type), resolution);

            if (res != null)
            {
                comboBoxResolutionAlt.SelectedItem = res;
            }
            else if(comboBoxResolutionAlt.Items.Count > 0)
            {
                comboBoxResolutionAlt.SelectedIndex = 0;
            }

            // The frame rate has ".0" removed so it matches the combo item text.
            comboBoxFrameRateAlt.SelectedItem = frameRate = frameRate.Replace(".0", string.Empty);

            // The slider is rebuilt for the applied selections before the stored bitrate is placed
            // on it.
            PopulateTrackBarAlternateStream();

            if (trackBarQualityAlt.Tag.ToString().Equals("Fixed"))
            {
                int value = 0;
                
                if (isDiscovery105)
                {
                    _trackBarRangeAlt.IndexOf(int.Parse(_videoInput.PrimaryStream.Bandwidth));
                }
                else
                {
                    value = _trackBarRangeAlt.IndexOf(int.Parse(_videoInput.AlternateStream.Bandwidth));
                }

                // A stored bitrate that is not in the fixed list leaves the slider at index 0, the
                // lowest value.
                trackBarQualityAlt.Value = value != -1 ? value : 0;
            }
            else
            {
                // DC105E cameras read the primary stream's bitrate and other cameras read the
                // alternate's. The value is clamped to the slider range as for the primary stream.
                int value = 0;

                if (isDiscovery105)
                {
                    value = int.Parse(_videoInput.PrimaryStream.Bandwidth);
                }
                else
                {
                    value = int.Parse(_videoInput.AlternateStream.Bandwidth);
                }

                if (value < trackBarQualityAlt.Minimum)
                    value = trackBarQualityAlt.Minimum;

                if (value > trackBarQualityAlt.Maximum)
                    value = trackBarQualityAlt.Maximum;

                trackBarQualityAlt.Value = value;
            }

            // The DC105E alternate low bandwidth counts as Live when an index 2 copy exists. For
            // other cameras any decimated entry on the alternate stream counts as Live.
            if (isDiscovery105)
            {
                //check if the decimated stream list is not null, if it is null then low bandwidth is not enabled.
                if (_videoInput.PrimaryStream.DecimatedStreamList != null)
                {
                    System.Collections.Generic.List<VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream> streams = new System.Collections.Generic.List<VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream>();
                    streams.AddRange(_videoInput.PrimaryStream.DecimatedStreamList);

                    foreach (VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream deStream in streams)
                    {
                        if (deStream.Index == "2")
                        {
                            ConfigUtilities.SetValue(comboBoxLowBandwidthModeAlt, (int?)Tvn40Enums.LowBandwithMode.Live);
                            break;
                        }
                    }
                }
                else
                {
                    ConfigUtilities.SetValue(comboBoxLowBandwidthModeAlt, (int?)Tvn40Enums.LowBandwithMode.Off);
                }
            }
            else
            {
                if (_videoInput.AlternateStream.DecimatedStreamList != null && _videoInput.AlternateStream.DecimatedStreamList.Length != 0)
                {
                    ConfigUtilities.SetValue(comboBoxLowBandwidthModeAlt, (int?)Tvn40Enums.LowBandwithMode.Live);
                }
                else
                {
                    ConfigUtilities.SetValue(comboBoxLowBandwidthModeAlt, (int?)Tvn40Enums.LowBandwithMode.Off); //off
                }
            }

            // Recording entries may raise the alternate low-bandwidth mode to LiveAndRecord and
            // set the alternate recording type.
            SetRecordingValuesAlternate();            
        }

        /// <summary>
        /// Calculates the low bandwith value based off the current frame rate
        /// </summary>
        /// <param name="currentFrameRate">Current Frame rate to use in the calculation</param>
        /// <returns></returns>
        private int CalculateLowBandwithBitrate(float currentFrameRate)
        {
            // Reads the primary frame-rate list and primary bitrate label, even when the bitrate
            // is for the alternate stream. The primary list must hold at least one item.
            int bitrate = 0;
            int frameRateCount = comboBoxFrameRatePrimary.Items.Count;

            if (frameRateCount > 0)
            {
                frameRateCount--;
            }

            float maxFrameRate = Converters.FloatParse(comboBoxFrameRatePrimary.Items[frameRateCount].ToString());
            float frameRate = Converters.FloatParse((string)comboBoxFrameRatePrimary.SelectedItem);

            int bitRateValue = int.Parse(labelBitrateValuePrimary.Text);

            // When the selected primary rate equals the last listed rate, the result is 20% of the
            // bitrate, so 1000 gives 200.
            if (maxFrameRate == frameRate)
            {
                bitrate = (int)Math.Round(bitRateValue * 0.2, 0);
            }
            else
            {
                // maxTemp reduces to max/current. For example, a bitrate of 1000 with max 30 and
                // current 15 gives 2, and 1000 × 4 = 4000.
                float maxTemp = 100.0F / (currentFrameRate / maxFrameRate) / 100.0F;
                bitrate = (int)Math.Round(bitRateValue * (maxTemp * 2), 0);
            }

            // Results below 64 are raised to 64.
            if (bitrate < 64)
            {
                bitrate = 64;
            }
            return bitrate;
        }

        /// <summary>
        /// Update the visibilty of the low bandwith mode
        /// </summary>
        private void UpdateLowBandwidthModePrimary()
        {
            // PSIA generic cameras never get the primary low-bandwidth box. Other cameras get it
            // only when more than one frame rate is offered, because the low-bandwidth copy uses a
            // different rate.
            if (_videoInput.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.GenericIPCameraPSIA)
            {
                comboBoxLowBandwidthModePrimary.Enabled = false;
            }
            else
            {              
                comboBoxLowBandwidthModePrimary.Enabled = comboBoxFrameRatePrimary.Items.Count > 1;
            }

            if(!comboBoxLowBandwidthModePrimary.Enabled)
            {
                // A disabled box is forced to Off, so saving never writes a low-bandwidth stream
                // the box cannot show.
                ConfigUtilities.SetValue(comboBoxLowBandwidthModePrimary, (int?)Tvn40Enums.LowBandwithMode.Off);
            }
        }

        private void UpdateLowBandwidthModeAlterante()
        {
            // The alternate low-bandwidth box follows the same rule: it needs more than one frame
            // rate, and is forced to Off otherwise.
            comboBoxLowBandwidthModeAlt.Enabled = comboBoxFrameRateAlt.Items.Count > 1;

            if (!comboBoxLowBandwidthModeAlt.Enabled)
            {
                ConfigUtilities.SetValue(comboBoxLowBandwidthModeAlt, (int?)Tvn40Enums.LowBandwithMode.Off);
            }
        }

        /// <summary>
        /// Updates all the recoriding values based off the. Primary Life Stream
        /// </summary>
        private void SetRecordingValuesPrimary()
        {
            // With no recording section, the primary low-bandwidth box is disabled and the
            // recording type is left at its current selection.
            if (_videoInput.Recording == null)
            {
                comboBoxLowBandwidthModePrimary.Enabled = false;
                return;
            }
            
            // Continuous entries are scanned before event entries. An input holding both kinds of
            // Primary entry therefore loads as Event, and any PrimaryDecimated_0 entry sets
            // LiveAndRecord.
            if (_videoInput.Recording.ContinuousRecording != null)
            {
                comboBoxLowBandwidthModePrimary.Enabled = true;
                foreach (VisioWaveConfigurationVideoInputRecordingContinuousRecording rec in _videoInput.Recording.ContinuousRecording)
                {
                    if (rec.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Primary)
                    {
                        ConfigUtilities.SetValue(comboBoxRecordingTypePrimary, (int?)Tvn40Enums.RecordingType.Continous);
                    }

                    if (rec.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_0)
                    {
                        ConfigUtilities.SetValue(comboBoxLowBandwidthModePrimary, (int?)Tvn40Enums.LowBandwithMode.LiveAndRecord);
                    }
                }
            }

            if (_videoInput.Recording.EventRecording != null)
            {
                comboBoxLowBandwidthModePrimary.Enabled = true;
                foreach (VisioWaveConfigurationVideoInputRecordingEventRecording rec in _videoInput.Recording.EventRecording)
                {
                    if (rec.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Primary)
                    {
                        ConfigUtilities.SetValue(comboBoxRecordingTypePrimary, (int?)Tvn40Enums.RecordingType.Event);
                    }

                    if (rec.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_0)
                    {
                        ConfigUtilities.SetValue(comboBoxLowBandwidthModePrimary, (int?)Tvn40Enums.LowBandwithMode.LiveAndRecord);
                    }
                }
            }
        }

        /// <summary>
        /// Updates all the recoriding values based off the. Alternate Stream
        /// </summary>
        private void SetRecordingValuesAlternate()
        {
            // Mirrors the primary scan over both stream-id pairs. Alternate and PrimaryDecimated_1
            // set the recording type, and AlternateDecimated_0 and PrimaryDecimated_2 set
            // LiveAndRecord.
            if (_videoInput.Recording == null)
            {
                return;
            }

            if (_videoInput.Recording.ContinuousRecording != null)
            {
                foreach (VisioWaveConfigurationVideoInputRecordingContinuousRecording rec in _videoInput.Recording.ContinuousRecording)
                {

                    if (rec.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Alternate ||
                        rec.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_1)
                    {
                        ConfigUtilities.SetValue(comboBoxRecordingTypeAlt, (int?)Tvn40Enums.RecordingType.Continous);
                    }

                    if (rec.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.AlternateDecimated_0 ||
                        rec.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_2)
                    {
                        ConfigUtilities.SetValue(comboBoxLowBandwidthModeAlt, (int?)Tvn40Enums.LowBandwithMode.LiveAndRecord);
                    }
                }
            }

            if (_videoInput.Recording.EventRecording != null)
            {
                foreach (VisioWaveConfigurationVideoInputRecordingEventRecording rec in _videoInput.Recording.EventRecording)
                {
                    if (rec.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Alternate ||
                        rec.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_1)
                    {
                        ConfigUtilities.SetValue(comboBoxRecordingTypeAlt, (int?)Tvn40Enums.RecordingType.Event);
                    }

                    if (rec.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.AlternateDecimated_0 ||
                        rec.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_2)
                    {
                        ConfigUtilities.SetValue(comboBoxLowBandwidthModeAlt, (int?)Tvn40Enums.LowBandwithMode.LiveAndRecord);
                    }
                }
            }
        }

        /// <summary>
        /// Rounds the pasased number to a multiple of 50.
        /// </summary>
        /// <param name="number">Number to round</param>
        /// <returns>number round to a multiple of 50</returns>
        private int RoundToNearestNumber(int number)
        {
            // Integer division rounds down to a multiple of 50: 1234 gives 1200 and 1299 gives
            // 1250.
            return (number / 50) * 50;
        }

        /// <summary>
        /// Updates the primary stream bandwidth controls.
        /// </summary>
        private void UpdateBandwidthValuesPrimary()
        {
            // Updates the primary bitrate labels from the slider. It does nothing before the first
            // PopulateTrackBarPrimaryStream has set Tag.
            if (trackBarQualityPrimary.Tag == null)
            {
                return;
            }

            bool isFixed = false;

            // In Fixed mode the label shows the list value at the slider index. In variable mode
            // the slider value is rounded down to a multiple of 50.
            if (trackBarQualityPrimary.Tag.ToString().Equals("Fixed"))
            {
                labelBitrateValuePrimary.Text = _trackBarRangePrimary[trackBarQualityPrimary.Value].ToString();
                isFixed = true;
            }
            else
            {
                int value = RoundToNearestNumber(trackBarQualityPrimary.Value);
                labelBitrateValuePrimary.Text = value.ToString();
            }

            if (comboBoxFrameRatePrimary.SelectedItem != null)
            {
                // Any low-bandwidth mode past the first item shows a low-bandwidth bitrate. Fixed
                // mode shows the smallest list value, and variable mode uses
                // CalculateLowBandwithBitrate.
                if (comboBoxLowBandwidthModePrimary.SelectedIndex > 0)
                {
                    if (isFixed)
                    {
                        labelBitrateLowBandwidthValuePrimary.Text = _trackBarRangePrimary[0].ToString();
                    }
                    else
                    {
                        float frameRate = Converters.FloatParse((string)comboBoxFrameRatePrimary.SelectedItem);
                        int bitrate = CalculateLowBandwithBitrate(frameRate);
                        labelBitrateLowBandwidthValuePrimary.Text = bitrate.ToString();
                    }
                }
                else
                {
                    labelBitrateLowBandwidthValuePrimary.Text = "N/A";
                }
            }

            // On DC105E cameras the alternate bitrate is derived from the primary, so it is
            // recalculated whenever the primary changes.
            if (_videoInput.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E)
            {
                UpdateBandwidthValuesAlternateForD105();
            }
        }

        /// <summary>
        /// Derives the DC105E alternate bitrate from the primary frame rate, the primary bitrate
        /// and the alternate frame rate. When alternate low bandwidth is on, it copies the primary
        /// low-bandwidth label.
        /// </summary>
        private void UpdateBandwidthValuesAlternateForD105()
        {
            if (checkBoxEnableAlternateStream.Checked)
            {
                float frameRatePrimary = Converters.FloatParse((string)comboBoxFrameRatePrimary.SelectedItem);

                int bitRate = Convert.ToInt32(labelBitrateValuePrimary.Text);
                float frameRateAlt = Converters.FloatParse((string)comboBoxFrameRateAlt.SelectedItem);

                labelBitrateValueAlt.Text = Tvn40DriverUtilities.CalculateLowBandwithBitrate(frameRatePrimary, bitRate, frameRateAlt).ToString();
                
                if (comboBoxLowBandwidthModeAlt.SelectedIndex > 0)
                {
                    labelBitrateLowBandwithValueAlt.Text = labelBitrateLowBandwidthValuePrimary.Text;
                }
            }
        }

        /// <summary>
        /// Updates the alternate stream bandwidth controls.
        /// </summary>
        private void UpdateBandwidthValuesAlternate()
        {
            // DC105E cameras never use the alternate slider, so their labels are always derived
            // from the primary.
            if(_videoInput.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E)
            {
                UpdateBandwidthValuesAlternateForD105();
                return;
            }

            if (trackBarQualityAlt.Tag == null)
            {
                return;
            }

            bool isFixed = false;

            // Fixed mode shows the list value at the slider index, but only while the index is
            // inside the list.
            if (trackBarQualityAlt.Tag.ToString().Equals("Fixed"))
            {
                if(_trackBarRangeAlt.Count > trackBarQualityAlt.Value)
                {
                    //on 105, index is out of bounds which causes the crash
                    labelBitrateValueAlt.Text = _trackBarRangeAlt[trackBarQualityAlt.Value].ToString();
                }
                isFixed = true;
            }
            else
            {
                int value = RoundToNearestNumber(trackBarQualityAlt.Value);
                labelBitrateValueAlt.Text = value.ToString();
            }

            if (comboBoxFrameRateAlt.SelectedItem != null)
            {
                if (comboBoxLowBandwidthModeAlt.SelectedIndex > 0)
                {
                    if (isFixed)
                    {
                        // Fixed mode shows the smallest alternate value as the low-bandwidth
                        // bitrate. Variable mode uses CalculateLowBandwithBitrate, which reads
                        // primary-stream values.
                        labelBitrateLowBandwithValueAlt.Text = _trackBarRangeAlt[0].ToString();
                    }
                    else
                    {
                        float frameRate = Converters.FloatParse((string)comboBoxFrameRateAlt.SelectedItem);
                        int bitrate = CalculateLowBandwithBitrate(frameRate);
                        labelBitrateLowBandwithValueAlt.Text = bitrate.ToString();
                    }
                }
                else
                {
                    labelBitrateLowBandwithValueAlt.Text = "N/A";
                }
            }
        }

        /// <summary>
        /// Fires when the resolution is updated in the UI for the primary stream
        /// </summary>
        private void comboBoxResolution_SelectedValueChanged(object sender, EventArgs e)
        {
            // Any exception from the repopulation cascade is swallowed. The controls are then left
            // as far as the cascade got.
            try
            {
                PopulateFrameRatesPrimary();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fires when the resolution is updated in the UI for the alternate stream
        /// </summary>
        private void comboBoxResolutionAlt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while the alternate stream is off, including the index set on the alternate
            // box by PopulateResolutionPrimary.
            try
            {
                if (checkBoxEnableAlternateStream.Checked)
                {
                    PopulateFrameRatesAlternate();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fires when the codec list is updated for the primary stream
        /// </summary>
        private void comboBoxCodecPrimary_SelectedValueChanged(object sender, EventArgs e)
        {
            // The duplicate check runs only when more than one codec exists. The error is shown on
            // the alternate box, then frame rates are repopulated with any exception swallowed.
            if (comboBoxCodecPrimary.Items.Count > 1)
            {
                if (!IsValid)
                {
                    errorProvider.SetError(comboBoxCodecAlt, CoordinatorText.GetText(TextId.VisioWaveCameraIpConfigVideoUi_DuplicateCodecErrorMessage));
                }
                else
                {
                    errorProvider.Clear();
                }
            }

            try
            {
                PopulateFrameRatesPrimary();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fires when the codec list is updated for the alternate stream
        /// </summary>
        private void comboBoxCodecAlt_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same duplicate-codec check as the primary handler, followed by an alternate
            // frame-rate refresh.
            if (comboBoxCodecAlt.Items.Count > 1)
            {
                if (!IsValid)
                {
                    errorProvider.SetError(comboBoxCodecAlt, CoordinatorText.GetText(TextId.VisioWaveCameraIpConfigVideoUi_DuplicateCodecErrorMessage));
                }
                else
                {
                    errorProvider.Clear();
                }
            }

            try
            {
                PopulateFrameRatesAlternate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fires when the bandwidth quality control is updated for the primary stream
        /// </summary>
        private void trackBarQualityPrimary_ValueChanged(object sender, EventArgs e)
        {
            // Raised by user moves and by PopulateTrackBarPrimaryStream setting the midpoint; any
            // exception is swallowed.
            try
            {
                UpdateBandwidthValuesPrimary();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fires when the bandwidth quality control is updated for the alternate stream
        /// </summary>
        private void trackBarQualityAlt_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateBandwidthValuesAlternate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fires when the low bandwitdh lists is updated for the primary stream
        /// </summary>
        private void comboBoxLowBandwidthPrimary_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Changing the low-bandwidth mode switches the low-bandwidth label between a value
                // and "N/A".
                UpdateBandwidthValuesPrimary();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fires when the alternate stream check box is chagned
        /// </summary>
        private void checkBoxEnableAlternateStream_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box fills the alternate codecs, which cascades to frame rates and
            // slider. Unchecking only hides the panel; the alternate data is removed when
            // SaveStateAlternate runs.
            if (checkBoxEnableAlternateStream.Checked)
            {
                panelAlternateStream.Visible = true;
                PopulateCodecAlternate();
            }
            else
            {
                panelAlternateStream.Visible = false;
            }
        }

        /// <summary>
        /// Fires when the frame rate lists is updated for the primary stream
        /// </summary>
        private void comboBoxFrameRatePrimary_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A new primary frame rate rebuilds the slider. That resets the slider to its
                // midpoint and refreshes the bitrate labels.
                PopulateTrackBarPrimaryStream();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fires whent the recording type lists is updated for the primary stream
        /// </summary>
        private void comboBoxRecordingTypePrimary_SelectedValueChanged(object sender, EventArgs e)
        {
            // Index 0 is the first recording-type entry. Selecting it turns LiveAndRecord down to
            // Live and disables the box, because nothing is recorded.
            if (comboBoxRecordingTypePrimary.SelectedIndex == 0)
            {
                if (comboBoxLowBandwidthModePrimary.SelectedIndex == (int)Tvn40Enums.LowBandwithMode.LiveAndRecord)
                {
                    ConfigUtilities.SetValue(comboBoxLowBandwidthModePrimary, (int?)Tvn40Enums.LowBandwithMode.Live );
                }

                comboBoxLowBandwidthModePrimary.Enabled = false;
            }
            else
            {
                // When recording is chosen, PSIA generic cameras still keep the low-bandwidth box
                // disabled.
                if (_videoInput.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.GenericIPCameraPSIA)
                {
                    comboBoxLowBandwidthModePrimary.Enabled = false;
                    return;
                }
                comboBoxLowBandwidthModePrimary.Enabled = true;
            }
        }

        /// <summary>
        /// Fires whent the recording type lists is updated for the alternate stream
        /// </summary>
        private void comboBoxRecordingTypeAlt_SelectedValueChanged(object sender, EventArgs e)
        {
            // Selecting the first alternate recording type sets the alternate low-bandwidth mode
            // to Live, whatever it was before.
            if (comboBoxRecordingTypeAlt.SelectedIndex == 0)
            {
                ConfigUtilities.SetValue(comboBoxLowBandwidthModeAlt, (int?)Tvn40Enums.LowBandwithMode.Live);
            }
        }

        /// <summary>
        /// Fires when the alternate stream live checkbox is chagned.
        /// </summary>
        private void radioButtonAltStreamLive_CheckedChanged(object sender, EventArgs e)
        {
            // The two live-stream radio buttons sit in different containers, so WinForms does not
            // group them. Each handler therefore sets the other button to the opposite state.
            if (radioButtonAltStreamLive.Checked)
            {
                radioPrimaryStream.Checked = false;
            }
            else
            {
                radioPrimaryStream.Checked = true;
            }
        }

        /// <summary>
        /// Fires when the primary stream live checkbox is chagned.
        /// </summary>
        private void radioPrimaryStream_CheckedChanged(object sender, EventArgs e)
        {
            // Counterpart of the alternate handler, keeping exactly one of the two live-stream
            // buttons checked.
            if (radioPrimaryStream.Checked)
            {
                radioButtonAltStreamLive.Checked = false;
            }
            else
            {
                radioButtonAltStreamLive.Checked = true;
            }
        }

        /// <summary>
        /// Fires when the high quality frame rate lists is updated for the alternate stream
        /// </summary>
        private void comboBoxFrameRateAlt_SelectedValueChanged(object sender, EventArgs e)
        {
            // A new alternate frame rate refreshes only the bitrate labels. The slider range stays
            // as it was.
            try
            {
                UpdateBandwidthValuesAlternate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fires when any of the input conrols change on the UI.
        /// </summary>
        private void InputControls_OnChange(object sender, EventArgs e)
        {
            // Counts only changes after construction. Any non-checkbox control that changes is
            // painted with the standard window background.
            if (_init)
            {
                Control input = (Control)sender;
                _isDirty = true;

                if (input is CheckBox == false)
                {
                    input.BackColor = System.Drawing.SystemColors.Window;
                }
            }
        }
        #endregion

        #region WINFORMS DESIGNER GENERATED CODE 

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container, and with it errorProvider, before the base control
            // releases its handles.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls of the user control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelBitrateLowBandwidth = new System.Windows.Forms.Label();
            this.groupBoxAltStream = new System.Windows.Forms.GroupBox();
            this.panelAlternateStream = new System.Windows.Forms.Panel();
            this.labelQualityAlternateLow = new System.Windows.Forms.Label();
            this.labelQualityAlternateHigh = new System.Windows.Forms.Label();
            this.comboBoxLowBandwidthModeAlt = new System.Windows.Forms.ComboBox();
            this.labelBitrateLowBandwithValueAlt = new System.Windows.Forms.Label();
            this.labelBitrateValueAlt = new System.Windows.Forms.Label();
            this.comboBoxCodecAlt = new System.Windows.Forms.ComboBox();
            this.comboBoxRecordingTypeAlt = new System.Windows.Forms.ComboBox();
            this.labelVideoFormatAlt = new System.Windows.Forms.Label();
            this.trackBarQualityAlt = new System.Windows.Forms.TrackBar();
            this.comboBoxRotationAlt = new System.Windows.Forms.ComboBox();
            this.radioButtonAltStreamLive = new System.Windows.Forms.RadioButton();
            this.comboBoxFrameRateAlt = new System.Windows.Forms.ComboBox();
            this.comboBoxResolutionAlt = new System.Windows.Forms.ComboBox();
            this.checkBoxEnableAlternateStream = new System.Windows.Forms.CheckBox();
            this.groupBoxPrimaryStream = new System.Windows.Forms.GroupBox();
            this.labelQualityPrimaryLow = new System.Windows.Forms.Label();
            this.labelQualityPrimaryHigh = new System.Windows.Forms.Label();
            this.comboBoxLowBandwidthModePrimary = new System.Windows.Forms.ComboBox();
            this.labelBitrateLowBandwidthValuePrimary = new System.Windows.Forms.Label();
            this.labelBitrateValuePrimary = new System.Windows.Forms.Label();
            this.comboBoxCodecPrimary = new System.Windows.Forms.ComboBox();
            this.comboBoxRecordingTypePrimary = new System.Windows.Forms.ComboBox();
            this.labelVideoInputFormatPrimary = new System.Windows.Forms.Label();
            this.trackBarQualityPrimary = new System.Windows.Forms.TrackBar();
            this.comboBoxRotationPrimary = new System.Windows.Forms.ComboBox();
            this.radioPrimaryStream = new System.Windows.Forms.RadioButton();
            this.checkBoxEnabledPrimaryStream = new System.Windows.Forms.CheckBox();
            this.comboBoxFrameRatePrimary = new System.Windows.Forms.ComboBox();
            this.comboBoxResolutionPrimary = new System.Windows.Forms.ComboBox();
            this.labelLowBandwidth = new System.Windows.Forms.Label();
            this.labelBitrate = new System.Windows.Forms.Label();
            this.labelEnabled = new System.Windows.Forms.Label();
            this.labelLiveStream = new System.Windows.Forms.Label();
            this.labelRecordingType = new System.Windows.Forms.Label();
            this.labelRotation = new System.Windows.Forms.Label();
            this.labelInputFormat = new System.Windows.Forms.Label();
            this.labelQuality = new System.Windows.Forms.Label();
            this.labelFrameRate = new System.Windows.Forms.Label();
            this.labelResolution = new System.Windows.Forms.Label();
            this.labelCodec = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxAltStream.SuspendLayout();
            this.panelAlternateStream.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarQualityAlt)).BeginInit();
            this.groupBoxPrimaryStream.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarQualityPrimary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labelBitrateLowBandwidth
            // 
            this.labelBitrateLowBandwidth.AutoEllipsis = true;
            this.labelBitrateLowBandwidth.ForeColor = System.Drawing.Color.Black;
            this.labelBitrateLowBandwidth.Location = new System.Drawing.Point(7, 384);
            this.labelBitrateLowBandwidth.Name = "labelBitrateLowBandwidth";
            this.labelBitrateLowBandwidth.Size = new System.Drawing.Size(132, 13);
            this.labelBitrateLowBandwidth.TabIndex = 150;
            this.labelBitrateLowBandwidth.Text = "LB Bitrate (Kbps):";
            // 
            // groupBoxAltStream
            // 
            this.groupBoxAltStream.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxAltStream.Controls.Add(this.panelAlternateStream);
            this.groupBoxAltStream.Controls.Add(this.checkBoxEnableAlternateStream);
            this.groupBoxAltStream.Location = new System.Drawing.Point(309, 18);
            this.groupBoxAltStream.Name = "groupBoxAltStream";
            this.groupBoxAltStream.Size = new System.Drawing.Size(147, 400);
            this.groupBoxAltStream.TabIndex = 149;
            this.groupBoxAltStream.TabStop = false;
            this.groupBoxAltStream.Text = "Alternate Stream";
            // 
            // panelAlternateStream
            // 
            this.panelAlternateStream.Controls.Add(this.labelQualityAlternateLow);
            this.panelAlternateStream.Controls.Add(this.labelQualityAlternateHigh);
            this.panelAlternateStream.Controls.Add(this.comboBoxLowBandwidthModeAlt);
            this.panelAlternateStream.Controls.Add(this.labelBitrateLowBandwithValueAlt);
            this.panelAlternateStream.Controls.Add(this.labelBitrateValueAlt);
            this.panelAlternateStream.Controls.Add(this.comboBoxCodecAlt);
            this.panelAlternateStream.Controls.Add(this.comboBoxRecordingTypeAlt);
            this.panelAlternateStream.Controls.Add(this.labelVideoFormatAlt);
            this.panelAlternateStream.Controls.Add(this.trackBarQualityAlt);
            this.panelAlternateStream.Controls.Add(this.comboBoxRotationAlt);
            this.panelAlternateStream.Controls.Add(this.radioButtonAltStreamLive);
            this.panelAlternateStream.Controls.Add(this.comboBoxFrameRateAlt);
            this.panelAlternateStream.Controls.Add(this.comboBoxResolutionAlt);
            this.panelAlternateStream.Location = new System.Drawing.Point(0, 53);
            this.panelAlternateStream.Name = "panelAlternateStream";
            this.panelAlternateStream.Size = new System.Drawing.Size(147, 347);
            this.panelAlternateStream.TabIndex = 135;
            this.panelAlternateStream.Visible = false;
            // 
            // labelQualityAlternateLow
            // 
            this.labelQualityAlternateLow.AutoEllipsis = true;
            this.labelQualityAlternateLow.ForeColor = System.Drawing.Color.Black;
            this.labelQualityAlternateLow.Location = new System.Drawing.Point(3, 264);
            this.labelQualityAlternateLow.Name = "labelQualityAlternateLow";
            this.labelQualityAlternateLow.Size = new System.Drawing.Size(66, 13);
            this.labelQualityAlternateLow.TabIndex = 162;
            this.labelQualityAlternateLow.Text = "Low";
            // 
            // labelQualityAlternateHigh
            // 
            this.labelQualityAlternateHigh.AutoEllipsis = true;
            this.labelQualityAlternateHigh.ForeColor = System.Drawing.Color.Black;
            this.labelQualityAlternateHigh.Location = new System.Drawing.Point(78, 264);
            this.labelQualityAlternateHigh.Name = "labelQualityAlternateHigh";
            this.labelQualityAlternateHigh.Size = new System.Drawing.Size(64, 13);
            this.labelQualityAlternateHigh.TabIndex = 163;
            this.labelQualityAlternateHigh.Text = "High";
            this.labelQualityAlternateHigh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxLowBandwidthModeAlt
            // 
            this.comboBoxLowBandwidthModeAlt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLowBandwidthModeAlt.FormattingEnabled = true;
            this.comboBoxLowBandwidthModeAlt.Location = new System.Drawing.Point(14, 64);
            this.comboBoxLowBandwidthModeAlt.Name = "comboBoxLowBandwidthModeAlt";
            this.comboBoxLowBandwidthModeAlt.Size = new System.Drawing.Size(117, 21);
            this.comboBoxLowBandwidthModeAlt.TabIndex = 161;
            // 
            // labelBitrateLowBandwithValueAlt
            // 
            this.labelBitrateLowBandwithValueAlt.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelBitrateLowBandwithValueAlt.AutoEllipsis = true;
            this.labelBitrateLowBandwithValueAlt.BackColor = System.Drawing.Color.Transparent;
            this.labelBitrateLowBandwithValueAlt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBitrateLowBandwithValueAlt.ForeColor = System.Drawing.Color.Black;
            this.labelBitrateLowBandwithValueAlt.Location = new System.Drawing.Point(14, 313);
            this.labelBitrateLowBandwithValueAlt.Name = "labelBitrateLowBandwithValueAlt";
            this.labelBitrateLowBandwithValueAlt.Size = new System.Drawing.Size(111, 13);
            this.labelBitrateLowBandwithValueAlt.TabIndex = 160;
            this.labelBitrateLowBandwithValueAlt.Text = "N/A";
            // 
            // labelBitrateValueAlt
            // 
            this.labelBitrateValueAlt.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelBitrateValueAlt.AutoSize = true;
            this.labelBitrateValueAlt.BackColor = System.Drawing.Color.Transparent;
            this.labelBitrateValueAlt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBitrateValueAlt.ForeColor = System.Drawing.Color.Black;
            this.labelBitrateValueAlt.Location = new System.Drawing.Point(14, 288);
            this.labelBitrateValueAlt.Name = "labelBitrateValueAlt";
            this.labelBitrateValueAlt.Size = new System.Drawing.Size(13, 13);
            this.labelBitrateValueAlt.TabIndex = 159;
            this.labelBitrateValueAlt.Text = "0";
            // 
            // comboBoxCodecAlt
            // 
            this.comboBoxCodecAlt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCodecAlt.FormattingEnabled = true;
            this.comboBoxCodecAlt.Location = new System.Drawing.Point(14, 117);
            this.comboBoxCodecAlt.Name = "comboBoxCodecAlt";
            this.comboBoxCodecAlt.Size = new System.Drawing.Size(117, 21);
            this.comboBoxCodecAlt.TabIndex = 153;
            this.comboBoxCodecAlt.SelectedValueChanged += new System.EventHandler(this.comboBoxCodecAlt_SelectedValueChanged);
            // 
            // comboBoxRecordingTypeAlt
            // 
            this.comboBoxRecordingTypeAlt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecordingTypeAlt.FormattingEnabled = true;
            this.comboBoxRecordingTypeAlt.Location = new System.Drawing.Point(14, 35);
            this.comboBoxRecordingTypeAlt.Name = "comboBoxRecordingTypeAlt";
            this.comboBoxRecordingTypeAlt.Size = new System.Drawing.Size(117, 21);
            this.comboBoxRecordingTypeAlt.TabIndex = 152;
            this.comboBoxRecordingTypeAlt.SelectedValueChanged += new System.EventHandler(this.comboBoxRecordingTypeAlt_SelectedValueChanged);
            // 
            // labelVideoFormatAlt
            // 
            this.labelVideoFormatAlt.AutoSize = true;
            this.labelVideoFormatAlt.BackColor = System.Drawing.Color.Transparent;
            this.labelVideoFormatAlt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVideoFormatAlt.ForeColor = System.Drawing.Color.Black;
            this.labelVideoFormatAlt.Location = new System.Drawing.Point(15, 96);
            this.labelVideoFormatAlt.Name = "labelVideoFormatAlt";
            this.labelVideoFormatAlt.Size = new System.Drawing.Size(13, 13);
            this.labelVideoFormatAlt.TabIndex = 158;
            this.labelVideoFormatAlt.Text = "--";
            // 
            // trackBarQualityAlt
            // 
            this.trackBarQualityAlt.AutoSize = false;
            this.trackBarQualityAlt.BackColor = System.Drawing.Color.White;
            this.trackBarQualityAlt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trackBarQualityAlt.LargeChange = 1;
            this.trackBarQualityAlt.Location = new System.Drawing.Point(7, 240);
            this.trackBarQualityAlt.Margin = new System.Windows.Forms.Padding(0);
            this.trackBarQualityAlt.Name = "trackBarQualityAlt";
            this.trackBarQualityAlt.Size = new System.Drawing.Size(135, 30);
            this.trackBarQualityAlt.TabIndex = 157;
            this.trackBarQualityAlt.TickFrequency = 2;
            this.trackBarQualityAlt.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarQualityAlt.ValueChanged += new System.EventHandler(this.trackBarQualityAlt_ValueChanged);
            // 
            // comboBoxRotationAlt
            // 
            this.comboBoxRotationAlt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRotationAlt.FormattingEnabled = true;
            this.comboBoxRotationAlt.Location = new System.Drawing.Point(14, 204);
            this.comboBoxRotationAlt.Name = "comboBoxRotationAlt";
            this.comboBoxRotationAlt.Size = new System.Drawing.Size(55, 21);
            this.comboBoxRotationAlt.TabIndex = 156;
            // 
            // radioButtonAltStreamLive
            // 
            this.radioButtonAltStreamLive.AutoSize = true;
            this.radioButtonAltStreamLive.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAltStreamLive.Location = new System.Drawing.Point(14, 9);
            this.radioButtonAltStreamLive.Name = "radioButtonAltStreamLive";
            this.radioButtonAltStreamLive.Size = new System.Drawing.Size(14, 13);
            this.radioButtonAltStreamLive.TabIndex = 151;
            this.radioButtonAltStreamLive.UseVisualStyleBackColor = false;
            this.radioButtonAltStreamLive.CheckedChanged += new System.EventHandler(this.radioButtonAltStreamLive_CheckedChanged);
            // 
            // comboBoxFrameRateAlt
            // 
            this.comboBoxFrameRateAlt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFrameRateAlt.FormattingEnabled = true;
            this.comboBoxFrameRateAlt.Location = new System.Drawing.Point(14, 175);
            this.comboBoxFrameRateAlt.Name = "comboBoxFrameRateAlt";
            this.comboBoxFrameRateAlt.Size = new System.Drawing.Size(55, 21);
            this.comboBoxFrameRateAlt.TabIndex = 155;
            this.comboBoxFrameRateAlt.SelectedValueChanged += new System.EventHandler(this.comboBoxFrameRateAlt_SelectedValueChanged);
            // 
            // comboBoxResolutionAlt
            // 
            this.comboBoxResolutionAlt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxResolutionAlt.FormattingEnabled = true;
            this.comboBoxResolutionAlt.Location = new System.Drawing.Point(14, 146);
            this.comboBoxResolutionAlt.Name = "comboBoxResolutionAlt";
            this.comboBoxResolutionAlt.Size = new System.Drawing.Size(117, 21);
            this.comboBoxResolutionAlt.TabIndex = 154;
            this.comboBoxResolutionAlt.SelectedIndexChanged += new System.EventHandler(this.comboBoxResolutionAlt_SelectedIndexChanged);
            // 
            // checkBoxEnableAlternateStream
            // 
            this.checkBoxEnableAlternateStream.AutoSize = true;
            this.checkBoxEnableAlternateStream.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEnableAlternateStream.Location = new System.Drawing.Point(14, 33);
            this.checkBoxEnableAlternateStream.Name = "checkBoxEnableAlternateStream";
            this.checkBoxEnableAlternateStream.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEnableAlternateStream.TabIndex = 134;
            this.checkBoxEnableAlternateStream.UseVisualStyleBackColor = false;
            this.checkBoxEnableAlternateStream.CheckedChanged += new System.EventHandler(this.checkBoxEnableAlternateStream_CheckedChanged);
            // 
            // groupBoxPrimaryStream
            // 
            this.groupBoxPrimaryStream.Controls.Add(this.labelQualityPrimaryLow);
            this.groupBoxPrimaryStream.Controls.Add(this.labelQualityPrimaryHigh);
            this.groupBoxPrimaryStream.Controls.Add(this.comboBoxLowBandwidthModePrimary);
            this.groupBoxPrimaryStream.Controls.Add(this.labelBitrateLowBandwidthValuePrimary);
            this.groupBoxPrimaryStream.Controls.Add(this.labelBitrateValuePrimary);
            this.groupBoxPrimaryStream.Controls.Add(this.comboBoxCodecPrimary);
            this.groupBoxPrimaryStream.Controls.Add(this.comboBoxRecordingTypePrimary);
            this.groupBoxPrimaryStream.Controls.Add(this.labelVideoInputFormatPrimary);
            this.groupBoxPrimaryStream.Controls.Add(this.trackBarQualityPrimary);
            this.groupBoxPrimaryStream.Controls.Add(this.comboBoxRotationPrimary);
            this.groupBoxPrimaryStream.Controls.Add(this.radioPrimaryStream);
            this.groupBoxPrimaryStream.Controls.Add(this.checkBoxEnabledPrimaryStream);
            this.groupBoxPrimaryStream.Controls.Add(this.comboBoxFrameRatePrimary);
            this.groupBoxPrimaryStream.Controls.Add(this.comboBoxResolutionPrimary);
            this.groupBoxPrimaryStream.Location = new System.Drawing.Point(145, 17);
            this.groupBoxPrimaryStream.Name = "groupBoxPrimaryStream";
            this.groupBoxPrimaryStream.Size = new System.Drawing.Size(148, 401);
            this.groupBoxPrimaryStream.TabIndex = 148;
            this.groupBoxPrimaryStream.TabStop = false;
            this.groupBoxPrimaryStream.Text = "Primary Stream";
            // 
            // labelQualityPrimaryLow
            // 
            this.labelQualityPrimaryLow.AutoEllipsis = true;
            this.labelQualityPrimaryLow.ForeColor = System.Drawing.Color.Black;
            this.labelQualityPrimaryLow.Location = new System.Drawing.Point(3, 318);
            this.labelQualityPrimaryLow.Name = "labelQualityPrimaryLow";
            this.labelQualityPrimaryLow.Size = new System.Drawing.Size(69, 13);
            this.labelQualityPrimaryLow.TabIndex = 151;
            this.labelQualityPrimaryLow.Text = "Low";
            // 
            // labelQualityPrimaryHigh
            // 
            this.labelQualityPrimaryHigh.AutoEllipsis = true;
            this.labelQualityPrimaryHigh.ForeColor = System.Drawing.Color.Black;
            this.labelQualityPrimaryHigh.Location = new System.Drawing.Point(78, 318);
            this.labelQualityPrimaryHigh.Name = "labelQualityPrimaryHigh";
            this.labelQualityPrimaryHigh.Size = new System.Drawing.Size(64, 13);
            this.labelQualityPrimaryHigh.TabIndex = 152;
            this.labelQualityPrimaryHigh.Text = "High";
            this.labelQualityPrimaryHigh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxLowBandwidthModePrimary
            // 
            this.comboBoxLowBandwidthModePrimary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLowBandwidthModePrimary.FormattingEnabled = true;
            this.comboBoxLowBandwidthModePrimary.Location = new System.Drawing.Point(17, 117);
            this.comboBoxLowBandwidthModePrimary.Name = "comboBoxLowBandwidthModePrimary";
            this.comboBoxLowBandwidthModePrimary.Size = new System.Drawing.Size(117, 21);
            this.comboBoxLowBandwidthModePrimary.TabIndex = 150;
            this.comboBoxLowBandwidthModePrimary.SelectedValueChanged += new System.EventHandler(this.comboBoxLowBandwidthPrimary_SelectedValueChanged);
            // 
            // labelBitrateLowBandwidthValuePrimary
            // 
            this.labelBitrateLowBandwidthValuePrimary.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelBitrateLowBandwidthValuePrimary.AutoEllipsis = true;
            this.labelBitrateLowBandwidthValuePrimary.BackColor = System.Drawing.Color.Transparent;
            this.labelBitrateLowBandwidthValuePrimary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBitrateLowBandwidthValuePrimary.ForeColor = System.Drawing.Color.Black;
            this.labelBitrateLowBandwidthValuePrimary.Location = new System.Drawing.Point(17, 367);
            this.labelBitrateLowBandwidthValuePrimary.Name = "labelBitrateLowBandwidthValuePrimary";
            this.labelBitrateLowBandwidthValuePrimary.Size = new System.Drawing.Size(111, 13);
            this.labelBitrateLowBandwidthValuePrimary.TabIndex = 149;
            this.labelBitrateLowBandwidthValuePrimary.Text = "N/A";
            // 
            // labelBitrateValuePrimary
            // 
            this.labelBitrateValuePrimary.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelBitrateValuePrimary.AutoSize = true;
            this.labelBitrateValuePrimary.BackColor = System.Drawing.Color.Transparent;
            this.labelBitrateValuePrimary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBitrateValuePrimary.ForeColor = System.Drawing.Color.Black;
            this.labelBitrateValuePrimary.Location = new System.Drawing.Point(17, 342);
            this.labelBitrateValuePrimary.Name = "labelBitrateValuePrimary";
            this.labelBitrateValuePrimary.Size = new System.Drawing.Size(13, 13);
            this.labelBitrateValuePrimary.TabIndex = 146;
            this.labelBitrateValuePrimary.Text = "0";
            // 
            // comboBoxCodecPrimary
            // 
            this.comboBoxCodecPrimary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCodecPrimary.FormattingEnabled = true;
            this.comboBoxCodecPrimary.Location = new System.Drawing.Point(17, 170);
            this.comboBoxCodecPrimary.Name = "comboBoxCodecPrimary";
            this.comboBoxCodecPrimary.Size = new System.Drawing.Size(117, 21);
            this.comboBoxCodecPrimary.TabIndex = 139;
            this.comboBoxCodecPrimary.SelectedValueChanged += new System.EventHandler(this.comboBoxCodecPrimary_SelectedValueChanged);
            // 
            // comboBoxRecordingTypePrimary
            // 
            this.comboBoxRecordingTypePrimary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecordingTypePrimary.FormattingEnabled = true;
            this.comboBoxRecordingTypePrimary.Location = new System.Drawing.Point(17, 88);
            this.comboBoxRecordingTypePrimary.Name = "comboBoxRecordingTypePrimary";
            this.comboBoxRecordingTypePrimary.Size = new System.Drawing.Size(117, 21);
            this.comboBoxRecordingTypePrimary.TabIndex = 137;
            this.comboBoxRecordingTypePrimary.SelectedValueChanged += new System.EventHandler(this.comboBoxRecordingTypePrimary_SelectedValueChanged);
            // 
            // labelVideoInputFormatPrimary
            // 
            this.labelVideoInputFormatPrimary.AutoSize = true;
            this.labelVideoInputFormatPrimary.BackColor = System.Drawing.Color.Transparent;
            this.labelVideoInputFormatPrimary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVideoInputFormatPrimary.ForeColor = System.Drawing.Color.Black;
            this.labelVideoInputFormatPrimary.Location = new System.Drawing.Point(14, 149);
            this.labelVideoInputFormatPrimary.Name = "labelVideoInputFormatPrimary";
            this.labelVideoInputFormatPrimary.Size = new System.Drawing.Size(13, 13);
            this.labelVideoInputFormatPrimary.TabIndex = 144;
            this.labelVideoInputFormatPrimary.Text = "--";
            // 
            // trackBarQualityPrimary
            // 
            this.trackBarQualityPrimary.AutoSize = false;
            this.trackBarQualityPrimary.BackColor = System.Drawing.Color.White;
            this.trackBarQualityPrimary.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trackBarQualityPrimary.LargeChange = 1;
            this.trackBarQualityPrimary.Location = new System.Drawing.Point(9, 294);
            this.trackBarQualityPrimary.Margin = new System.Windows.Forms.Padding(0);
            this.trackBarQualityPrimary.Name = "trackBarQualityPrimary";
            this.trackBarQualityPrimary.Size = new System.Drawing.Size(132, 30);
            this.trackBarQualityPrimary.TabIndex = 143;
            this.trackBarQualityPrimary.TickFrequency = 2;
            this.trackBarQualityPrimary.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarQualityPrimary.ValueChanged += new System.EventHandler(this.trackBarQualityPrimary_ValueChanged);
            // 
            // comboBoxRotationPrimary
            // 
            this.comboBoxRotationPrimary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRotationPrimary.FormattingEnabled = true;
            this.comboBoxRotationPrimary.Location = new System.Drawing.Point(17, 262);
            this.comboBoxRotationPrimary.Name = "comboBoxRotationPrimary";
            this.comboBoxRotationPrimary.Size = new System.Drawing.Size(55, 21);
            this.comboBoxRotationPrimary.TabIndex = 142;
            // 
            // radioPrimaryStream
            // 
            this.radioPrimaryStream.AutoSize = true;
            this.radioPrimaryStream.BackColor = System.Drawing.Color.Transparent;
            this.radioPrimaryStream.Checked = true;
            this.radioPrimaryStream.Location = new System.Drawing.Point(17, 62);
            this.radioPrimaryStream.Name = "radioPrimaryStream";
            this.radioPrimaryStream.Size = new System.Drawing.Size(14, 13);
            this.radioPrimaryStream.TabIndex = 136;
            this.radioPrimaryStream.TabStop = true;
            this.radioPrimaryStream.UseVisualStyleBackColor = false;
            this.radioPrimaryStream.CheckedChanged += new System.EventHandler(this.radioPrimaryStream_CheckedChanged);
            // 
            // checkBoxEnabledPrimaryStream
            // 
            this.checkBoxEnabledPrimaryStream.AutoSize = true;
            this.checkBoxEnabledPrimaryStream.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEnabledPrimaryStream.Checked = true;
            this.checkBoxEnabledPrimaryStream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnabledPrimaryStream.Enabled = false;
            this.checkBoxEnabledPrimaryStream.Location = new System.Drawing.Point(17, 33);
            this.checkBoxEnabledPrimaryStream.Name = "checkBoxEnabledPrimaryStream";
            this.checkBoxEnabledPrimaryStream.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEnabledPrimaryStream.TabIndex = 135;
            this.checkBoxEnabledPrimaryStream.UseVisualStyleBackColor = false;
            // 
            // comboBoxFrameRatePrimary
            // 
            this.comboBoxFrameRatePrimary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFrameRatePrimary.FormattingEnabled = true;
            this.comboBoxFrameRatePrimary.Location = new System.Drawing.Point(17, 228);
            this.comboBoxFrameRatePrimary.Name = "comboBoxFrameRatePrimary";
            this.comboBoxFrameRatePrimary.Size = new System.Drawing.Size(55, 21);
            this.comboBoxFrameRatePrimary.TabIndex = 141;
            this.comboBoxFrameRatePrimary.SelectedValueChanged += new System.EventHandler(this.comboBoxFrameRatePrimary_SelectedValueChanged);
            // 
            // comboBoxResolutionPrimary
            // 
            this.comboBoxResolutionPrimary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxResolutionPrimary.FormattingEnabled = true;
            this.comboBoxResolutionPrimary.Location = new System.Drawing.Point(17, 199);
            this.comboBoxResolutionPrimary.Name = "comboBoxResolutionPrimary";
            this.comboBoxResolutionPrimary.Size = new System.Drawing.Size(117, 21);
            this.comboBoxResolutionPrimary.TabIndex = 140;
            this.comboBoxResolutionPrimary.SelectedValueChanged += new System.EventHandler(this.comboBoxResolution_SelectedValueChanged);
            // 
            // labelLowBandwidth
            // 
            this.labelLowBandwidth.AutoEllipsis = true;
            this.labelLowBandwidth.ForeColor = System.Drawing.Color.Black;
            this.labelLowBandwidth.Location = new System.Drawing.Point(7, 137);
            this.labelLowBandwidth.Name = "labelLowBandwidth";
            this.labelLowBandwidth.Size = new System.Drawing.Size(132, 13);
            this.labelLowBandwidth.TabIndex = 147;
            this.labelLowBandwidth.Text = "Low Bandwidth (LB):";
            // 
            // labelBitrate
            // 
            this.labelBitrate.AutoEllipsis = true;
            this.labelBitrate.ForeColor = System.Drawing.Color.Black;
            this.labelBitrate.Location = new System.Drawing.Point(7, 359);
            this.labelBitrate.Name = "labelBitrate";
            this.labelBitrate.Size = new System.Drawing.Size(132, 13);
            this.labelBitrate.TabIndex = 146;
            this.labelBitrate.Text = "Bitrate (Kbps):";
            // 
            // labelEnabled
            // 
            this.labelEnabled.AutoEllipsis = true;
            this.labelEnabled.ForeColor = System.Drawing.Color.Black;
            this.labelEnabled.Location = new System.Drawing.Point(7, 50);
            this.labelEnabled.Name = "labelEnabled";
            this.labelEnabled.Size = new System.Drawing.Size(132, 13);
            this.labelEnabled.TabIndex = 145;
            this.labelEnabled.Text = "Enabled:";
            // 
            // labelLiveStream
            // 
            this.labelLiveStream.AutoEllipsis = true;
            this.labelLiveStream.ForeColor = System.Drawing.Color.Black;
            this.labelLiveStream.Location = new System.Drawing.Point(7, 79);
            this.labelLiveStream.Name = "labelLiveStream";
            this.labelLiveStream.Size = new System.Drawing.Size(132, 13);
            this.labelLiveStream.TabIndex = 143;
            this.labelLiveStream.Text = "Live Stream:";
            // 
            // labelRecordingType
            // 
            this.labelRecordingType.AutoEllipsis = true;
            this.labelRecordingType.ForeColor = System.Drawing.Color.Black;
            this.labelRecordingType.Location = new System.Drawing.Point(7, 108);
            this.labelRecordingType.Name = "labelRecordingType";
            this.labelRecordingType.Size = new System.Drawing.Size(132, 13);
            this.labelRecordingType.TabIndex = 144;
            this.labelRecordingType.Text = "Recording Type:";
            // 
            // labelRotation
            // 
            this.labelRotation.AutoEllipsis = true;
            this.labelRotation.ForeColor = System.Drawing.Color.Black;
            this.labelRotation.Location = new System.Drawing.Point(7, 282);
            this.labelRotation.Name = "labelRotation";
            this.labelRotation.Size = new System.Drawing.Size(132, 13);
            this.labelRotation.TabIndex = 142;
            this.labelRotation.Text = "Rotation:";
            // 
            // labelInputFormat
            // 
            this.labelInputFormat.AutoEllipsis = true;
            this.labelInputFormat.ForeColor = System.Drawing.Color.Black;
            this.labelInputFormat.Location = new System.Drawing.Point(7, 166);
            this.labelInputFormat.Name = "labelInputFormat";
            this.labelInputFormat.Size = new System.Drawing.Size(132, 13);
            this.labelInputFormat.TabIndex = 141;
            this.labelInputFormat.Text = "Input Format:";
            // 
            // labelQuality
            // 
            this.labelQuality.AutoEllipsis = true;
            this.labelQuality.ForeColor = System.Drawing.Color.Black;
            this.labelQuality.Location = new System.Drawing.Point(7, 311);
            this.labelQuality.Name = "labelQuality";
            this.labelQuality.Size = new System.Drawing.Size(132, 13);
            this.labelQuality.TabIndex = 140;
            this.labelQuality.Text = "Quality:";
            // 
            // labelFrameRate
            // 
            this.labelFrameRate.AutoEllipsis = true;
            this.labelFrameRate.ForeColor = System.Drawing.Color.Black;
            this.labelFrameRate.Location = new System.Drawing.Point(7, 253);
            this.labelFrameRate.Name = "labelFrameRate";
            this.labelFrameRate.Size = new System.Drawing.Size(132, 13);
            this.labelFrameRate.TabIndex = 139;
            this.labelFrameRate.Text = "Frame Rate:";
            // 
            // labelResolution
            // 
            this.labelResolution.AutoEllipsis = true;
            this.labelResolution.ForeColor = System.Drawing.Color.Black;
            this.labelResolution.Location = new System.Drawing.Point(7, 224);
            this.labelResolution.Name = "labelResolution";
            this.labelResolution.Size = new System.Drawing.Size(132, 13);
            this.labelResolution.TabIndex = 138;
            this.labelResolution.Text = "Resolution:";
            // 
            // labelCodec
            // 
            this.labelCodec.AutoEllipsis = true;
            this.labelCodec.ForeColor = System.Drawing.Color.Black;
            this.labelCodec.Location = new System.Drawing.Point(7, 195);
            this.labelCodec.Name = "labelCodec";
            this.labelCodec.Size = new System.Drawing.Size(132, 13);
            this.labelCodec.TabIndex = 137;
            this.labelCodec.Text = "Codec:";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // Tvn40CameraIpConfigurationVideoUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labelBitrateLowBandwidth);
            this.Controls.Add(this.groupBoxAltStream);
            this.Controls.Add(this.groupBoxPrimaryStream);
            this.Controls.Add(this.labelLowBandwidth);
            this.Controls.Add(this.labelBitrate);
            this.Controls.Add(this.labelEnabled);
            this.Controls.Add(this.labelLiveStream);
            this.Controls.Add(this.labelRecordingType);
            this.Controls.Add(this.labelRotation);
            this.Controls.Add(this.labelInputFormat);
            this.Controls.Add(this.labelQuality);
            this.Controls.Add(this.labelFrameRate);
            this.Controls.Add(this.labelResolution);
            this.Controls.Add(this.labelCodec);
            this.Name = "Tvn40CameraIpConfigurationVideoUi";
            this.Size = new System.Drawing.Size(471, 441);
            this.groupBoxAltStream.ResumeLayout(false);
            this.groupBoxAltStream.PerformLayout();
            this.panelAlternateStream.ResumeLayout(false);
            this.panelAlternateStream.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarQualityAlt)).EndInit();
            this.groupBoxPrimaryStream.ResumeLayout(false);
            this.groupBoxPrimaryStream.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarQualityPrimary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion



    }
}
