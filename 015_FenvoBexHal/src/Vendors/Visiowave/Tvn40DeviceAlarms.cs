using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    /// <summary>
    /// This class will manage the Alarm configuration for the TruVision NVR
    /// </summary>
    public partial class Tvn40DeviceAlarms : UserControl
    {
        #region Properties and Variables

        /// <summary> The alarm name is the prefix of all names considered by the NVR40 as being an alarm name.</summary>
        private const string DefaultAlarmName = "TRUVISION NVR40-OPTO-";

        /// <summary>List of cameras name/configuration</summary>
        private Dictionary<Camera, Tvn40Driver.CameraData> _cameraData;

        /// <summary>Browser configuration object</summary>
        private VisioWaveConfiguration _vosConfig;

        /// <summary>Contains the alarm in the Dictionary structure recognized by Browser configuration object</summary>
        Dictionary<string, string> _alarmMapping;

        /// <summary>Lists the user alarm selections to be used when saving the form</summary>
        private List<string> _userAlarmMapping;

        /// <summary>Specifies whether this configuration is to be blank</summary>
        private bool _isBlank;

        /// <summary>Specifies whether this configuration is to be bulkly added</summary>
        private bool _isBulk;

        /// <summary>Specifies whether or not this configuration form is dirty</summary>
        private bool _isDirty;

        /// <summary>Specifies whether or not this configuration form is initialized</summary>
        private bool _init;

        /// <summary>
        /// Indicates whether the form is dirty
        /// </summary>
        public bool IsFormDirty
        {
            // Nothing in this class clears the flag once it is set.
            get { return _isDirty; }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes the object with the required components.
        /// </summary>
        public Tvn40DeviceAlarms()
        {
            // This call is required by the Windows.Forms designer.
            InitializeComponent();

            // Localize the strings
            LocalizeControls();
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Initializes the control according to the configuration device
        /// </summary>
        /// <param name="vosConfig">The configuration device</param>
        /// <param name="cameraDataList">The list of available cameras</param>
        /// <param name="isBulk">Whether or not this device control will be used in bulk add</param>
        /// <param name="isBlank">Whether or not this device control will be blank</param>
        public void Initialize(VisioWaveConfiguration vosConfig, Dictionary<Camera, Tvn40Driver.CameraData> cameraDataList, bool isBulk, bool isBlank)
        {
            // Set the handler of the controls value change.
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, new EventHandler(InputControls_OnChange));

            // Initialize the alarm mapping objects from the Dictionary to the Combo Box
            _alarmMapping = new Dictionary<string, string>();

            // Initialize the user choices.
            _userAlarmMapping = new List<string>();
            // One slot per alarm input, indexed by combo box Tag minus 1; an empty string means no
            // camera is selected. SaveState uses the slot index of a camera title as the alarm
            // number.
            for (int i = 0; i < 4; ++i)
                _userAlarmMapping.Add("");

            _isBlank = isBlank;
            _isBulk = isBulk;
            _cameraData = cameraDataList;

            // With no configuration the combo boxes get no items and _vosConfig stays unset, yet
            // the control is still marked initialized.
            if (vosConfig != null)
            {
                _vosConfig = vosConfig;

                // Populate the list of trigger cameras.
                PopulateAlarmData();

                // Populate with the loaded data
                LoadState();
            }

            // Set last, so InputControls_OnChange ignores change events raised while the lists are
            // filled and loaded selections are applied.
            _init = true;
        }

        /// <summary>
        /// Update the alarm configuration when the underlying configuration has been modified
        /// </summary>
        /// <param name="vosConfig">The configuration device</param>
        public void UpdateAlarmData(VisioWaveConfiguration vosConfig)
        {
            // vosConfig must not be null, because PopulateAlarmData and LoadState dereference it.
            _vosConfig = vosConfig;

            // Start from empty mappings so entries from the previous configuration do not remain.
            _alarmMapping.Clear();
            for (int i = 0; i < _userAlarmMapping.Count; ++i)
                _userAlarmMapping[i] = "";

            // Populate the list of trigger cameras.
            PopulateAlarmData();

            // Populate with the loaded data
            LoadState();
        }

        /// <summary>
        /// Part of the initialization, will populate the trigger cameras 
        /// </summary>
        private void PopulateAlarmData()
        {
            // Cleared first so repeated calls from UpdateAlarmData do not stack duplicate entries.
            comboBoxAlarmIn1.Items.Clear();
            comboBoxAlarmIn2.Items.Clear();
            comboBoxAlarmIn3.Items.Clear();
            comboBoxAlarmIn4.Items.Clear();

            // Populate the combo box with an empty entry.
            comboBoxAlarmIn1.Items.Add("");
            // Index 0 is the empty entry. The change handler resets to it on a conflict and treats
            // it as clearing the input.
            comboBoxAlarmIn2.Items.Add("");
            comboBoxAlarmIn3.Items.Add("");
            comboBoxAlarmIn4.Items.Add("");

            if (_vosConfig.VideoInputList != null)
            {
                // Fill the alarm mapping and the combo box simultaneously
                foreach (VisioWaveConfigurationVideoInput input in _vosConfig.VideoInputList)
                {
                    if (input.Recording != null && input.Recording.EventRecording != null)
                    {
                        foreach (VisioWaveConfigurationVideoInputRecordingEventRecording eventRecording in input.Recording.EventRecording)
                        {
                            // Every recorded camera must be present in _cameraData. Otherwise
                            // population stops part way with an exception, and the lists are left
                            // partly filled.
                            Tvn40Driver.CameraData cameraData = GetByIpAddress(input.General.IpCamera.Address);
                            if (cameraData == null)
                            {
                                throw new Exception(string.Format("Unknown camera address ({0})", input.General.IpCamera.Address));
                            }

                            string cameraTitle = cameraData.Camera.Title;
                            // Primary and PrimaryDecimated_0 give the plain title; PrimaryDecimated_1/2,
                            // Alternate and AlternateDecimated_0 give the "(Alt)" title, as SaveState
                            // matches them. Other stream values add nothing here.
                            switch (eventRecording.Stream)
                            {
                                case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Primary:
                                case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_0:
                                    // Add the camera name in the combo box with associated the alarm code
                                    comboBoxAlarmIn1.Items.Add(cameraTitle);
                                    comboBoxAlarmIn2.Items.Add(cameraTitle);
                                    comboBoxAlarmIn3.Items.Add(cameraTitle);
                                    comboBoxAlarmIn4.Items.Add(cameraTitle);

                                    // Map based on camera name at this point 
                                    if (!_alarmMapping.ContainsKey(eventRecording.RecordOnEvent))
                                    {
                                        // When several recordings share an event name, the first
                                        // one found decides which title LoadState selects.
                                        _alarmMapping.Add(eventRecording.RecordOnEvent, cameraTitle);
                                    }

                                    break;

                                case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_1:
                                case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_2:
                                case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Alternate:
                                case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.AlternateDecimated_0:
                                    // Add the camera name in the combo box with associated the alarm code
                                    cameraTitle += "(Alt)";
                                    comboBoxAlarmIn1.Items.Add(cameraTitle);
                                    comboBoxAlarmIn2.Items.Add(cameraTitle);
                                    comboBoxAlarmIn3.Items.Add(cameraTitle);
                                    comboBoxAlarmIn4.Items.Add(cameraTitle);

                                    // Map based on camera name at this point 
                                    if (!_alarmMapping.ContainsKey(eventRecording.RecordOnEvent))
                                    {
                                        _alarmMapping.Add(eventRecording.RecordOnEvent, cameraTitle);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Will search and return the camera data given the IP address as parameter.
        /// </summary>
        /// <param name="ipAddress">The IP address for which we need to search</param>
        /// <returns>The camera data corresponding to the IP address given as parameter</returns>
        private Tvn40Driver.CameraData GetByIpAddress(string ipAddress)
        {
            foreach (var cameraData in _cameraData.Values)
            {
                // Addresses are compared ignoring case, and the first match wins. Returns null
                // when no camera matches.
                if (cameraData.Camera.Address.Equals(ipAddress, StringComparison.OrdinalIgnoreCase))
                {
                    return cameraData;
                }
            }

            return null;
        }

        /// <summary>
        /// Populates the configuration using the mapping
        /// </summary>
        private void LoadState()
        {
            // Setting SelectedItem raises ComboBoxAlarms_SelectedValueChanged, which is how loaded
            // selections reach _userAlarmMapping. The duplicate check therefore also runs during
            // load.
            if (_vosConfig.Device.DigitalInputList != null)
            {
                // Set the map for camera name to alarm mapping
                foreach (VisioWaveConfigurationDeviceDigitalInput input in _vosConfig.Device.DigitalInputList)
                {
                    if (_alarmMapping.ContainsKey(input.EventName))
                    {
                        // Device input indices are the strings "0" to "3", matching combo boxes 1
                        // to 4. Any other index, or an event name missing from _alarmMapping,
                        // leaves that combo box unchanged.
                        switch (input.Index)
                        {
                            case "0":
                                comboBoxAlarmIn1.SelectedItem = _alarmMapping[input.EventName];
                                break;
                            case "1":
                                comboBoxAlarmIn2.SelectedItem = _alarmMapping[input.EventName];
                                break;
                            case "2":
                                comboBoxAlarmIn3.SelectedItem = _alarmMapping[input.EventName];
                                break;
                            case "3":
                                comboBoxAlarmIn4.SelectedItem = _alarmMapping[input.EventName];
                                break;
                        }
                    }
                }
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// Saves the configuration form into its components.
        /// </summary>
        /// <param name="device">The configuration device</param>
        /// <param name="vosConfig">The VOS configuration</param>
        public void Save(Device device, ref VisioWaveConfiguration vosConfig)
        {
            if (vosConfig == null)
            {
                return;
            }

            // Blank and bulk configurations keep the recording setup unchanged.
            if (_isBlank || _isBulk)
            {
                // There is no data to save
                return;
            }

            // Create/reconfigure the Alarms
            SaveState(ref vosConfig);
        }

        /// <summary>
        /// Updates the content of device objects based on the UI state
        /// </summary>
        /// <param name="vosConfig">The VOS configuration</param>
        private void SaveState(ref VisioWaveConfiguration vosConfig)
        {
            // Repeated here so SaveState makes no changes even if it is reached without going
            // through Save.
            if (_isBulk || _isBlank)
            {
                // Nothing to save!
                return;
            }

            // Update the inputs
            if (vosConfig.VideoInputList != null)
            {
                foreach (VisioWaveConfigurationVideoInput input in vosConfig.VideoInputList)
                {
                    if (input.Recording != null && input.Recording.EventRecording != null)
                    {
                        Tvn40Driver.CameraData cameraData = GetByIpAddress(input.General.IpCamera.Address);
                        if (cameraData == null)
                        {
                            throw new Exception(string.Format("Unknown camera name ({0})", input.General.Name));
                        }
                        string nameOnly = cameraData.Camera.Title;
                        string nameWithAltStream = nameOnly + "(Alt)";
                        // DC105E cameras take the device name from their 105 discovery
                        // configuration, looked up by camera address. A missing address throws
                        // from the dictionary indexer. Other cameras use this device's name.
                        bool is105e = input.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E;
                        foreach (VisioWaveConfigurationVideoInputRecordingEventRecording inputRecordingEventRecording in input.Recording.EventRecording)
                        {
                            switch (inputRecordingEventRecording.Stream)
                            {
                                // PrimaryDecimated_0 is matched against the plain title, like
                                // Primary.
                                case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Primary:
                                case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_0:
                                    // The generated name is written first and then replaced only
                                    // when this camera's plain title sits in a slot. A camera that
                                    // is not selected therefore goes back to its generated name.
                                    // Example: "Lobby" chosen on input 3 gives
                                    // _userAlarmMapping[2] = "Lobby", IndexOf returns 2, and the
                                    // event becomes "TRUVISION NVR40-OPTO-3".
                                    int selectedIndex = _userAlarmMapping.IndexOf(nameOnly);
                                    if (is105e)
                                    {
                                    inputRecordingEventRecording.RecordOnEvent = Tvn40DriverUtilities.GenerateAlarmName(
                                        cameraData.ConfigurationData.Discovery105Configuration[cameraData.Camera.Address].Device.General.Name,
                                        input.General.Name);
                                    }
                                    else
                                    {
                                        inputRecordingEventRecording.RecordOnEvent = Tvn40DriverUtilities.GenerateAlarmName(vosConfig.Device.General.Name, input.General.Name);
                                    }
                                    if (selectedIndex >= 0)
                                        inputRecordingEventRecording.RecordOnEvent = string.Format("{0}{1}", DefaultAlarmName, selectedIndex + 1);

                                    break;

                                case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_1:
                                case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_2:
                                case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Alternate:
                                case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.AlternateDecimated_0:
                                    // Reuses selectedIndex from the case above, since a switch
                                    // shares one scope. The lookup is by the "(Alt)" title, so it
                                    // must match the text PopulateAlarmData adds.
                                    selectedIndex = _userAlarmMapping.IndexOf(nameWithAltStream); 
                                    if (is105e)
                                    {
                                    inputRecordingEventRecording.RecordOnEvent = Tvn40DriverUtilities.GenerateAlarmName(
                                        cameraData.ConfigurationData.Discovery105Configuration[cameraData.Camera.Address].Device.General.Name,
                                        input.General.Name);
                                    }
                                    else
                                    {
                                        inputRecordingEventRecording.RecordOnEvent = Tvn40DriverUtilities.GenerateAlarmName(vosConfig.Device.General.Name, input.General.Name);
                                    }
                                    if (selectedIndex >= 0)
                                        inputRecordingEventRecording.RecordOnEvent = string.Format("{0}{1}", DefaultAlarmName, selectedIndex + 1);

                                    break;
                            }
                        }
                    }
                }
            }
            
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Event handler for when the user selection of the combo box changes, this event is designed to 
        /// 1) Filter the user selection not to allow a camera to be attached to multiple inputs and 
        /// 2) Persist the user selection outside the scope of the form using the userselection object
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The parameters of the event.</param>
        private void ComboBoxAlarms_SelectedValueChanged(object sender, EventArgs e)
        {
            // Get the relevant combo box object and index
            ComboBox currentComboBox = (ComboBox) sender;
            // The item text is what gets stored, so slots hold display titles, including the
            // "(Alt)" suffix.
            string newSelection = currentComboBox.SelectedItem.ToString();

            // The indexing starts at 1, the current active index starts at 0.
            int currentActiveIndex = Int32.Parse(currentComboBox.Tag.ToString());

            // Clear any entry regardless of if its empty.
            if (string.IsNullOrEmpty(newSelection))
            {
                // Clears this input's slot so the camera becomes free for another input.
                _userAlarmMapping[currentActiveIndex - 1] = newSelection;
                return;
            }

            // We have a case where we are trying to attach a camera to another input
            if (_userAlarmMapping.Contains(newSelection) && _userAlarmMapping[currentActiveIndex - 1] != newSelection)
            {
                // Setting SelectedIndex to 0 below raises this handler again with an empty
                // selection. That clears this input's slot as well, not just the rejected choice.
                MessageBox.Show("Camera is already attached to another alarm!");
                // Clear the field of the combo box
                currentComboBox.SelectedIndex = 0;
                return;
            }

            // Reselecting the camera already held by this input passes the check above and
            // rewrites the same value.
            _userAlarmMapping[currentActiveIndex - 1] = newSelection;
        }
        #endregion

        #region Helper Methods

        /// <summary>Localizes all the controls in the form.</summary>
        private void LocalizeControls()
        {
            // Event Recording
            this.labelInput1.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationAlarms_labelInput1);
            this.labelInput2.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationAlarms_labelInput2);
            this.labelInput3.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationAlarms_labelInput3);
            this.labelInput4.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationAlarms_labelInput4);
            this.labelCameraName1.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationAlarms_labelCameraName);
            this.labelCameraName2.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationAlarms_labelCameraName);
            this.labelCameraName3.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationAlarms_labelCameraName);
            this.labelCameraName4.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationAlarms_labelCameraName);
            groupBoxAlarmInputs.Text  = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationAlarms_groupBoxAlarmInputs);
        }

        /// <summary>
        /// Indicates this form is dirty when a change occurs in any of its components.
        /// </summary>
        /// <param name="sender">The sender of this event.</param>
        /// <param name="e">The event arguments.</param>
        private void InputControls_OnChange(object sender, EventArgs e)
        {
            // CheckBox controls keep their background; other changed controls are reset to the
            // window color.
            if (_init)
            {
                Control control = (Control)sender;
                _isDirty = true;
                if (!(control is CheckBox))
                    control.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        #endregion
    }
}
