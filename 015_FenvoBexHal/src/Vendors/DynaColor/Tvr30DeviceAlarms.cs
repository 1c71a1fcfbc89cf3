/*
 * A Windows Forms user control for editing per-channel alarm settings (alarm input, alarm output
 * and event trigger preset) held in a Tvr30StateDevice configuration. Setting Configuration stores
 * the object and snapshots its serialized XML, and the Load handler then fills the lists and shows
 * channel 0. From then on SaveState writes the visible values back into the arrays at
 * _currentChannel, and UpdateControls reads the selected channel's entries. Save,
 * ConfigurationHasChanged, WriteToXml and the copy button all flush the visible values with
 * SaveState first. PushToDevice passes the driver and the snapshot to the configuration's
 * SaveAlarms.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;


namespace FenvoBex.Hal.Vendors.DynaColor
{
    public partial class Tvr30DeviceAlarms : UserControl
    {
        /// <summary>
        /// Stays false until the Load handler finishes, so that selection changes made while
        /// filling the controls neither mark the control dirty nor write half-set values into the
        /// configuration.
        /// </summary>
        private bool _init = false;
        /// <summary>
        /// Index of the channel whose values the controls currently show; SaveState writes to this
        /// index, not to the combo box's selection.
        /// </summary>
        private int _currentChannel = 0;
        /// <summary>
        /// Set by any input change after initialization and cleared by a successful Save, which
        /// returns early while it is false.
        /// </summary>
        private bool _dirty = false;
        private Tvr30Driver _tvr30Driver;

        private Tvr30StateDevice _config;

        /// <summary>
        /// Serialized form of the configuration at the moment it was assigned, used as the baseline
        /// for change detection and for pushing to the device.
        /// </summary>
        string _initalStateXml = String.Empty;

        public Tvr30Driver Tvr30Driver
        {
            set { _tvr30Driver = value; }
        }

        public Tvr30DeviceAlarms()
        {
            InitializeComponent();
            LocalizeControls();

            // This runs after InitializeComponent because the controls must exist before the
            // change handler can be attached to them.
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, InputControls_OnChange);
        }

        #region properties

        // this control doesn't have a configurable ptz tab
        public bool ApplyPtzFlags
        {
            get { return false; }
        }

        public string[] CameraTitles
        {
            get
            {
                return null;
            }
        }

        public List<bool> CameraVisibleList
        {
            get
            {
                return null;
            }
        }

        public List<bool> PtzEnabledList
        {
            get
            {
                return null;
            }
        }

        public Tvr30StateDevice Configuration
        {
            get { return _config; }
            // The snapshot is taken here, so assigning Configuration again resets what
            // ConfigurationHasChanged compares against.
            set
            {
                _config = value;
                _initalStateXml = ConfigUtilities.GetXmlFromSerializedObject(typeof(Tvr30StateDevice), _config);
            }
        }

        #endregion

        #region public functions
        public void Reset()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool Save()
        {
            if (!_dirty )
                return true;

            if (!IsValid())
                return false;

            SaveState();
            _dirty = false;

            return true;
        }

        public void PushToDevice()
        {
            // Hands over the baseline XML with the driver; the edited state itself is read from
            // _config.
            _config.SaveAlarms(_tvr30Driver, _initalStateXml);
        }

        public bool ConfigurationHasChanged()
        {
            // Flushes the visible channel first so that edits not yet saved count; the XML
            // comparison ignores case.
            SaveState();
            return !_config.BaseXml.Equals(_initalStateXml, StringComparison.OrdinalIgnoreCase);
        }

        public bool IsValid()
        {
            return true;
        }

        public bool WriteToXml(XmlWriter writer)
        {
            // Flushes the on-screen values so the ConfigData string includes the channel being
            // edited; the output is an AlarmsTab element wrapping a single ConfigData element.
            SaveState();
            writer.WriteStartElement("AlarmsTab");

            writer.WriteElementString("ConfigData", _config.GetAlarmsSaveString());

            // end AlarmsTab
            writer.WriteEndElement();

            return true;
        }

        #endregion

        #region events
        private void AlarmsConfigControl_Load(object sender, EventArgs e)
        {
            // Both calls run while _init is still false, so InitControls is not skipped and the
            // programmatic selections it makes do not reach SaveState or set _dirty.
            InitControls();
            UpdateControls();
            _init = true;
        }

        private void alertIPTextBox_Leave(object sender, EventArgs e)
        {
            IsValid();
        }

        private void comboBoxChannel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!_init)
                return;
            // The order matters: SaveState stores the old channel's values under _currentChannel,
            // UpdateControls loads the newly selected index, and only then does _currentChannel
            // move. Updating it first would overwrite the new channel with the old channel's
            // values.
            SaveState();
            UpdateControls();
            _currentChannel = comboBoxChannel.SelectedIndex;
        }

        private void InputControls_OnChange(object sender, EventArgs e)
        {
            if (_init)        
            {
                _dirty = true;
                Control c = (Control)sender;
                // Every control except a checkbox gets its background reset to the normal window
                // color on each change.
                if (!(c is CheckBox))
                    c.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        private void setComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_init)
            {
                SaveState();
                UpdateControls();
            }
        }

        #endregion

        #region control helpers

        private void LocalizeControls()
        {
            // labels
            groupBoxAlarmIo.Text = CoordinatorText.GetText(TextId.DynacolorAlarmsGroupBoxAlarmIo);
            labelAlarmIn.Text = CoordinatorText.GetText(TextId.DynacolorAlarmsLabelAlarmIn);
            labelAlarmOut.Text = CoordinatorText.GetText(TextId.DynacolorAlarmsLabelAlarmOut);

            labelCamera.Text = CoordinatorText.GetText(TextId.CommonLabelCamera);

            //// buttons
            labelCopyTo.Text = CoordinatorText.GetText(TextId.CommonLabelCopyTo);
            buttonCopy.Text = CoordinatorText.GetText(TextId.CommonButtonCopy);
            labelCameraCopyToDescription.Text = CoordinatorText.GetText(TextId.DynacolorAlarmsLabelCopyToDescription);

            labelAlarmTriggerPreset.Text = CoordinatorText.GetText(TextId.DynacolorAlarmsLabelEventTriggerPreset);
        }

        private void InitControls()
        {
            if (_init)
                return;

            if (_config == null)
                return;

            // A count of zero is replaced with 16 in the configuration itself, which matches the
            // sixteen copy checkboxes.
            if (_config.MaxChannels == 0)
                _config.MaxChannels = 16;

            // Combo entries are the strings "1" to MaxChannels, so entry index i is channel i+1
            // and matches the zero-based index into the configuration arrays.
            for (int i = 1; i < _config.MaxChannels + 1; i++)
            {
                comboBoxChannel.Items.Add((i).ToString());
            }
            comboBoxChannel.SelectedIndex = 0;

            //alarmin
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxAlarmIn, typeof(Tvr30StateDeviceEnums.AlarmIn));
            //alarmout
            Dictionary<int, string> poList = new Dictionary<int, string>();
            // Each alarm-out name becomes an entry keyed by its position, so the selected key is
            // the index within AlarmOutRange; an empty range falls back to the eight fixed
            // defaults.
            string[] alarmOut = _config.AlarmOutRange.ToArray();
            for (int i = 0; i < alarmOut.Length; i++)
            {
                poList.Add(i, alarmOut[i]);
            }
            if (poList.Count == 0)
                AddDefaultsToAlarmOut(ref poList);

            BindingSource bs2 = new BindingSource();
            bs2.DataSource = poList;
            comboBoxAlarmOut.DataSource = bs2;
            comboBoxAlarmOut.DisplayMember = "value";
            comboBoxAlarmOut.ValueMember = "key";

            //copy settings
            foreach (var control in groupBoxCopyAlarmSettings.Controls)
            {
                // Copy checkboxes whose number is higher than the channel count are hidden; with
                // MaxChannels of 8, boxes 9 to 16 disappear. Every checkbox text must parse as an
                // integer.
                if (control is CheckBox)
                {
                    (control as CheckBox).Visible = int.Parse((control as CheckBox).Text) <= _config.MaxChannels;
                }
            }
        } // InitControls

        private void UpdateControls()
        {
            if (_config == null)
                return;

            int channel = comboBoxChannel.SelectedIndex;

            UpdateBulkConfigControls(_config.IsBulk);

            // A null entry for a channel is passed to SetValue as a null int? rather than being
            // converted to a value.
            ConfigUtilities.SetValue(comboBoxAlarmIn, _config.AlarmIn[channel] == null ? null : (int?)_config.AlarmIn[channel]);
            ConfigUtilities.SetValue(comboBoxAlarmOut, _config.AlarmOut[channel] == null ? null : (int?)_config.AlarmOut[channel]);
            ConfigUtilities.SetValue(numericUpDownTriggerPreset, _config.EventTriggerPreset[channel] == null ? null : (int?)_config.EventTriggerPreset[channel].Value);
        } // UpdateControls

        /// <summary>
        /// Updates display of all of the controls that differ for single/bulk configuration.
        /// Bulk = multiple cameras configured at same time with some controls hidden.
        /// Single = one camera, all controls displayed.
        /// </summary>
        /// <param name="isBulk">true / false to indicate which way controls should be displayed.</param>
        private void UpdateBulkConfigControls(bool isBulk)
        {
            if (isBulk)
            {
                labelCameraCopyToDescription.Enabled = false;
                labelCopyTo.Enabled = false;
                groupBoxCopyAlarmSettings.Enabled = false;
                buttonCopy.Enabled = false;
            }
            else // single
            {
                labelCameraCopyToDescription.Enabled = true;
                labelCopyTo.Enabled = true;
                groupBoxCopyAlarmSettings.Enabled = true;
                buttonCopy.Enabled = true;
            }
        }

        private void SaveState()
        {
            if (!_init)
                return; // config not initialized yet

            int channel = _currentChannel;
            if (comboBoxAlarmIn.SelectedValue != null)
                _config.AlarmIn[channel] = (Tvr30StateDeviceEnums.AlarmIn)comboBoxAlarmIn.SelectedValue;
            if (comboBoxAlarmOut.SelectedValue != null)
                _config.AlarmOut[channel] = (Tvr30StateDeviceEnums.AlarmOut)comboBoxAlarmOut.SelectedValue;
            if (numericUpDownTriggerPreset.Enabled)
                _config.EventTriggerPreset[channel] = (int)numericUpDownTriggerPreset.Value;
        }

        private void AddDefaultsToAlarmOut(ref Dictionary<int, string> alarmOut)
        {
            // Keys 0 to 7 are paired with fixed labels for the outputs A, B and C and their
            // combinations.
            alarmOut.Add(0, "None");
            alarmOut.Add(1, "A Only");
            alarmOut.Add(2, "B Only");
            alarmOut.Add(3, "A+B");
            alarmOut.Add(4, "C Only");
            alarmOut.Add(5, "A+C");
            alarmOut.Add(6, "B+C");
            alarmOut.Add(7, "All");
        }
        #endregion

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            // Saves the current screen first so that the copy uses the values being shown. A
            // checkbox text minus one gives the target index, and the source channel is skipped;
            // with source index 2, boxes "3" and "5" give targets [4].
            SaveState();
            int sourceIndex = comboBoxChannel.SelectedIndex;
            List<int> targetCameras = new List<int>();

            foreach (var control in groupBoxCopyAlarmSettings.Controls)
            {
                if (control is CheckBox)
                {
                    CheckBox checkBox = control as CheckBox;
                    if (checkBox.Checked && int.Parse(checkBox.Text) - 1 != sourceIndex)
                        targetCameras.Add(int.Parse(checkBox.Text) - 1);
                }
            }
            CopyCameraSetting(sourceIndex, targetCameras);
        }

        private void CopyCameraSetting(int sourceIndex, List<int> targetCameras)
        {
            foreach (int targetCamera in targetCameras)
            {
                // All three values are overwritten on each target, including null entries, and
                // _dirty is not changed here.
                _config.AlarmIn[targetCamera] = _config.AlarmIn[sourceIndex];
                _config.AlarmOut[targetCamera] = _config.AlarmOut[sourceIndex];
                _config.EventTriggerPreset[targetCamera] = _config.EventTriggerPreset[sourceIndex];
            }
        }
    }
}
