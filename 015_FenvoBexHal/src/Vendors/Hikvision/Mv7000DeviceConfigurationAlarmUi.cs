/*
 * Edits the alarm part of a device state in a WinForms control with two tabs: one for digital
 * inputs, analog inputs, two alarm outputs and acceleration alarms, and one for J1939 message type
 * names and per-message type assignments. The constructor only stores the working state and an
 * initial snapshot. The Load event then localizes the labels, adds the per-row controls to the
 * designer's grid tables and copies the state into them through LoadData. SaveData and IsValidData
 * read those controls back by grid position, so they do nothing useful before Load has run. In
 * every grid, row 0 holds the headers and row i maps to list entry i-1, except the J1939
 * assignment grid, which maps rows through _alarmTypeAssignIndex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenvoBex.Hal.Vendors.Hikvision;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Mv7000DeviceConfigurationAlarmUi : UserControl
    {
        #region -- Fields --

        /// <summary>
        /// Working state: every Load* method reads it and every Save* method writes into it.
        /// </summary>
        HikvisionMvStateDevice _deviceState;
        /// <summary>
        /// Snapshot of the starting state; in this control it is read only by the reset button,
        /// which copies its AlarmsMv back into _deviceState.
        /// </summary>
        HikvisionMvStateDevice _initialDeviceState;
        /// <summary>
        /// Set when Load runs. Until then the grid rows have no controls, so SaveData returns
        /// without writing and IsValidData reports true.
        /// </summary>
        bool _isloaded;
        /// <summary>
        /// Maps a row of tableLayoutPanelMsgToTypeAssign to an index in TypeAssignments. Unnamed
        /// and disabled entries get no row, so the two numberings drift apart. Example: entries [A,
        /// "", C disabled, D] give rows 0→0 and 1→3.
        /// </summary>
        private Dictionary<int, int> _alarmTypeAssignIndex;
        private IContainer components;
        private System.Windows.Forms.Label labelInput;
        private System.Windows.Forms.Label labelInputName;
        private System.Windows.Forms.Label labelInputDefState;
        private System.Windows.Forms.GroupBox groupBoxDigitalInput;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDigitalInput;
        private System.Windows.Forms.Label labelOutputName;
        private System.Windows.Forms.Label labelOutput1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAlmOut;
        private System.Windows.Forms.Label labelOutput;
        private System.Windows.Forms.TextBox textBoxOutputName1;
        private System.Windows.Forms.GroupBox groupBoxAlarmOutput;
        private System.Windows.Forms.Label labelAlarmName;
        private System.Windows.Forms.Label labelEventTrigger;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAccelerationAlarms;
        private System.Windows.Forms.Label labelFaultLED;
        private System.Windows.Forms.GroupBox groupBoxAcceleroMeterAlarm;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox groupBoxAnalogInput;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAnalogInput;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.Label labelAnalogId;
        private System.Windows.Forms.Label labelAnalogInputName;
        private System.Windows.Forms.Label labelTriggerLevel;
        private System.Windows.Forms.Label labelCurLevel;
        private System.Windows.Forms.Label labelTriggerType;
        private System.Windows.Forms.Label labelAlmOutState;
        private System.Windows.Forms.TabControl tabControlAlarm;
        private System.Windows.Forms.TabPage tabPageAlarms;
        private System.Windows.Forms.TabPage tabPageJ1939;
        private System.Windows.Forms.GroupBox groupBoxJ1939MsgType;
        private System.Windows.Forms.GroupBox groupBoxMsg;
        private System.Windows.Forms.TextBox textBoxMsgType4;
        private System.Windows.Forms.Label labelType4;
        private System.Windows.Forms.TextBox textBoxMsgType3;
        private System.Windows.Forms.Label labelType3;
        private System.Windows.Forms.TextBox textBoxMsgType2;
        private System.Windows.Forms.Label labelType2;
        private System.Windows.Forms.TextBox textBoxMsgType1;
        private System.Windows.Forms.Label labelType1;
        private System.Windows.Forms.Label labelMemoryMsg;
        private System.Windows.Forms.Label labelExtMsg;
        private System.Windows.Forms.Label labelMemory;
        private System.Windows.Forms.Label labelExtension;
        private System.Windows.Forms.GroupBox groupBoxJ1939TypeAssign;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMsgToTypeAssign;
        private System.Windows.Forms.Label labelMsgTypeAssign;
        private System.Windows.Forms.Label labelMsgTypeOpts;
        private StatusRadioButtons statusRadioButtonsAlmOut2;
        private Label labelOutput2;
        private TextBox textBoxOutputName2;
        private StatusRadioButtons statusRadioButtonsAlmOut1;
        private GroupBox groupBox1;
        private Button buttonResetAlarm;

        #endregion

        #region -- Constructor --

        /// <summary>
        /// Only keeps the two state references and prepares the assignment grid; no state is read
        /// until the Load event.
        /// </summary>
        public Mv7000DeviceConfigurationAlarmUi(HikvisionMvStateDevice deviceState, HikvisionMvStateDevice initialDeviceState)
        {
            _deviceState = deviceState;
            _initialDeviceState = initialDeviceState;
            InitializeComponent();
            // The designer leaves this grid at one row with one style. Resetting it to zero makes
            // the first RowCount++ in PopulateTableLayoutJ1939TypeAssign return 0, so rows start
            // at 0. Otherwise LoadJ1939 and SaveJ1939Types would look up row 0, which is not a key
            // in _alarmTypeAssignIndex.
            tableLayoutPanelMsgToTypeAssign.RowCount = 0;
            tableLayoutPanelMsgToTypeAssign.RowStyles.Clear();
            tableLayoutPanelMsgToTypeAssign.AutoScroll = true;
            // Overrides the designer's Fill docking for this grid.
            tableLayoutPanelMsgToTypeAssign.Dock = DockStyle.Top;
        }
        #endregion

        #region -- Controls --

        /// <summary>
        /// Replaces the designer's default English texts with localized ones from CoordinatorText.
        /// It runs from the Load handler before any rows are built.
        /// </summary>
        private void LocalizeControls()
        {
            // Alarm controls.
            tabPageAlarms.Text = CoordinatorText.GetText(TextId.VideoPlayer_LabelAlarmsTooltip);
            groupBoxDigitalInput.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationGroupboxDigitalInput);
            labelInput.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelAlarmId);
            labelInputName.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelAlarmInputName);
            labelInputDefState.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelAlmDefState);
            labelState.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelAlmCurrentState);

            groupBoxAnalogInput.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationGroupboxAnalogInput);
            labelAnalogId.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelAlarmId);
            labelAnalogInputName.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelAlarmInputName);
            labelTriggerLevel.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelTriggerLevel);
            labelTriggerType.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelTriggerType);
            labelCurLevel.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelCurrentLevel);

            groupBoxAlarmOutput.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationGroupboxAlarmOutput);
            labelOutput.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelAlarmId);
            labelOutputName.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelAlarmOutputName);
            labelAlmOutState.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelAlmCurrentState);

            groupBoxAcceleroMeterAlarm.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationGroupboxAccelerationAlarms);
            labelAlarmName.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelAccAlarmName);
            labelEventTrigger.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelEventTrigger);
            labelFaultLED.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelFaultLed);

            //J1939 controls.
            groupBoxJ1939MsgType.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationAlmGroupBoxJ1939MsgType);
            labelExtension.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationAlmJ1939LabelExtension);
            labelMemory.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationAlmJ1939LabelMemory);
            groupBoxMsg.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationAlmJ1939GroupBoxMsg);
            // One shared type caption serves all four labels; String.Format puts "1" to "4"
            // wherever the text has a {0} placeholder.
            labelType1.Text = String.Format(CoordinatorText.GetText(TextId.MV7000ConfigurationAlmJ1939LabelType), "1");
            labelType2.Text = String.Format(CoordinatorText.GetText(TextId.MV7000ConfigurationAlmJ1939LabelType), "2");
            labelType3.Text = String.Format(CoordinatorText.GetText(TextId.MV7000ConfigurationAlmJ1939LabelType), "3");
            labelType4.Text = String.Format(CoordinatorText.GetText(TextId.MV7000ConfigurationAlmJ1939LabelType), "4");
            groupBoxJ1939TypeAssign.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationAlmGroupBoxJ1939TypeAssign);
            labelMsgTypeAssign.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationAlmJ1939LabelMessage);
            labelMsgTypeOpts.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationAlmJ1939LabelMessageType);
        }

        /// <summary>
        /// Order matters. The flag is set first so SaveData and IsValidData start working. Rows
        /// must be created by InitializeControls before LoadData, because LoadData fetches controls
        /// by grid position and casts them.
        /// </summary>
        private void Mv7000DeviceConfigurationAlarmUi_Load(object sender, EventArgs e)
        {
            _isloaded = true;
            LocalizeControls();
            InitializeControls();
            LoadData();
        }

        /// <summary>
        /// Initializes the control contain in this control.
        /// </summary>
        protected void InitializeControls()
        {
            // Each Populate method fills its grid from the designer's RowCount, except the output
            // status and J1939 rows, which depend on _deviceState.
            PopulateTableLayoutDigitalInput();
            PopulateTableLayoutAnalogInput();
            PopulateAlarmOutputStatus();
            PopulateTableLayoutAccelerateAlarm();
            PopulateTableLayoutJ1939TypeAssign();
        }

        /// <summary>
        /// Populate Table layout with Digital input for Alarms.
        /// </summary>
        private void PopulateTableLayoutDigitalInput()
        {
            // The designer gives this grid 13 rows, so rows 1 to 12 become inputs labelled "I-1"
            // to "I-12". Columns 0 to 3 hold the id, name, sensor type and status, and the Load,
            // Save and validation methods read them back by those positions.
            for (int i = 1; i < tableLayoutPanelDigitalInput.RowCount; i++)
            {
                Label alaramId = new Label();
                alaramId.Anchor = AnchorStyles.Right;
                alaramId.AutoEllipsis = true;
                alaramId.Name = "labelInputId";
                alaramId.Size = new Size(30, 13);
                alaramId.Text = string.Format("I-{0}", i);

                TextBox alaramTitle = new TextBox();
                alaramTitle.Name = "textBoxInputName";
                alaramTitle.Size = new Size(100, 20);
                // Names are capped at 32 characters, the same limit the designer puts on the
                // output and message type boxes.
                alaramTitle.MaxLength = 32;

                ComboBox type = new ComboBox();
                type.FormattingEnabled = true;
                type.Name = "comboBoxInputType";
                type.Size = new Size(85, 21);
                type.Items.Add(CoordinatorText.GetText(TextId.MV7000ConfigurationRadioButtonNormallyOpen));
                // The order of these two items defines the combo index that is stored as
                // SensorType.
                type.Items.Add(CoordinatorText.GetText(TextId.MV7000ConfigurationRadioButtonNormallyClose));

                StatusRadioButtons status = new StatusRadioButtons();
                status.Name = "statusRadioButtonsDInput";
                status.Size = new Size(72, 22);
                // Arguments are the inactive caption first, then the active caption.
                status.SetStatusLabel(CoordinatorText.GetText(TextId.CommonTextInActive), CoordinatorText.GetText(TextId.CommonTextActive));

                tableLayoutPanelDigitalInput.Controls.Add(alaramId, 0, i);
                tableLayoutPanelDigitalInput.Controls.Add(alaramTitle, 1, i);
                tableLayoutPanelDigitalInput.Controls.Add(type, 2, i);
                tableLayoutPanelDigitalInput.Controls.Add(status, 3, i);
            }
        }

        /// <summary>
        /// Populate Table layout with ANALOG input for Alarms.
        /// </summary>
        private void PopulateTableLayoutAnalogInput()
        {
            // The designer gives this grid 3 rows, so rows 1 and 2 hold the two analog inputs,
            // mapped to InputsAnalog[0] and [1].
            for (int i = 1; i < tableLayoutPanelAnalogInput.RowCount; i++)
            {
                Label alamId = new Label();
                alamId.Anchor = AnchorStyles.None;
                alamId.AutoSize = true;
                alamId.Name = "labelAnalogId";
                alamId.Size = new Size(13, 13);
                alamId.Text = string.Format("{0}", i);

                TextBox alaramTitle = new TextBox();
                alaramTitle.Name = "textBoxAnalogInputName";
                alaramTitle.Size = new Size(80, 20);
                alaramTitle.MaxLength = 32;

                NumericUpDown triggerLevel = new NumericUpDown();
                triggerLevel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                triggerLevel.Name = "numericUpDownAlarmInputAnalogTriggerLevel";
                triggerLevel.Size = new Size(79, 20);
                triggerLevel.Minimum = 0;
                // LoadAlarmInputsAnalog assigns TriggerLevel straight into Value. NumericUpDown
                // rejects values outside 0 to 4095 with an ArgumentOutOfRangeException, so stored
                // levels must stay in this range.
                triggerLevel.Maximum = 4095;

                StatusRadioButtons status = new StatusRadioButtons();
                status.Name = "statusRadioButtonsAnalogInput";
                status.Size = new Size(120, 22);
                status.SetStatusLabel(CoordinatorText.GetText(TextId.CommonTextInActive), CoordinatorText.GetText(TextId.CommonTextActive));

                ComboBox type = new ComboBox();
                type.FormattingEnabled = true;
                type.Name = "comboBoxInputType";
                type.Size = new Size(60, 21);
                type.Items.Add("Above");
                // Fixed, unlocalized texts. Their positions 0 and 1 are the TriggerType values
                // read and written through SelectedIndex.
                type.Items.Add("Below");

                // Column 3 sits under the "current level" header, so the status control in this
                // column shows the live level rather than an editable setting.
                tableLayoutPanelAnalogInput.Controls.Add(alamId, 0, i);
                tableLayoutPanelAnalogInput.Controls.Add(alaramTitle, 1, i);
                tableLayoutPanelAnalogInput.Controls.Add(triggerLevel, 2, i);
                tableLayoutPanelAnalogInput.Controls.Add(status, 3, i);
                tableLayoutPanelAnalogInput.Controls.Add(type, 4, i);
            }
        }

        /// <summary>
        /// Populate Alarm Output Status.
        /// </summary>
        private void PopulateAlarmOutputStatus()
        {
            statusRadioButtonsAlmOut1.SetStatusLabel(CoordinatorText.GetText(TextId.CommonTextInActive), CoordinatorText.GetText(TextId.CommonTextActive));
            statusRadioButtonsAlmOut2.SetStatusLabel(CoordinatorText.GetText(TextId.CommonTextInActive), CoordinatorText.GetText(TextId.CommonTextActive));
            // Reads Outputs[0] and Outputs[1] without the count and null checks used by
            // LoadAlarmOutputs. At least two entries with IsInActive set are therefore needed
            // here. The status is set only during Load; LoadData does not refresh it.
            statusRadioButtonsAlmOut1.SetStatus(_deviceState.AlarmsMv.Outputs[0].IsInActive.Value);
            statusRadioButtonsAlmOut2.SetStatus(_deviceState.AlarmsMv.Outputs[1].IsInActive.Value);
        }

        /// <summary>
        /// Populate Table layout with Acceleeration Alarms.
        /// </summary>
        private void PopulateTableLayoutAccelerateAlarm()
        {
            // The designer gives this grid 4 rows, so rows 1 to 3 are built; row 1 gets the
            // default label and rows 2 and 3 get their own case labels.
            for (int i = 1; i < tableLayoutPanelAccelerationAlarms.RowCount; i++)
            {
                Label accTypeName = new Label();
                accTypeName.Anchor = AnchorStyles.Left;
                accTypeName.AutoSize = true;
                accTypeName.Name = "labelAccType";
                accTypeName.Size = new Size(128, 13);

                switch (i)
                {
                    case 2:
                        accTypeName.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelSwerve);
                        break;
                    case 3:
                        accTypeName.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelHardTurn);
                        break;
                    case 4:
                        accTypeName.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelReverse);
                        break;
                    default:
                        accTypeName.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelRabbitStart);
                        break;
                }

                // Column 1 holds the event trigger box and column 2 the fault LED box; both
                // checkboxes share one Name, but other methods find them by position.
                CheckBox eventTriggerAccAlarms = new CheckBox();
                eventTriggerAccAlarms.Anchor = AnchorStyles.None;
                eventTriggerAccAlarms.AutoSize = true;
                eventTriggerAccAlarms.Name = "checkBoxEventTrigger";
                eventTriggerAccAlarms.Size = new Size(15, 14);
                eventTriggerAccAlarms.UseVisualStyleBackColor = true;

                CheckBox faultLedAccAlarms = new CheckBox();
                faultLedAccAlarms.Anchor = AnchorStyles.None;
                faultLedAccAlarms.AutoSize = true;
                faultLedAccAlarms.Name = "checkBoxEventTrigger";
                faultLedAccAlarms.Size = new Size(15, 14);
                faultLedAccAlarms.UseVisualStyleBackColor = true;

                tableLayoutPanelAccelerationAlarms.Controls.Add(accTypeName, 0, i);
                tableLayoutPanelAccelerationAlarms.Controls.Add(eventTriggerAccAlarms, 1, i);
                tableLayoutPanelAccelerationAlarms.Controls.Add(faultLedAccAlarms, 2, i);
            }
        }

        /// <summary>
        /// Populate a Tablelayout Panel that assign message with type.
        /// </summary>
        private void PopulateTableLayoutJ1939TypeAssign()
        {
            // Builds a fresh mapping on each call. It appends one row per entry that has a
            // non-empty MessageName and is not disabled, so the row count equals the number of
            // such entries.
            _alarmTypeAssignIndex = new Dictionary<int, int>();
            for (int index = 0; index < _deviceState.AlarmsMv.J1939.TypeAssignments.Count; index++)
            {
                if (!string.IsNullOrEmpty(_deviceState.AlarmsMv.J1939.TypeAssignments[index].MessageName))
                {
                    if (_deviceState.AlarmsMv.J1939.TypeAssignments[index].Enabled == false)
                    {
                        continue;
                    }
                    {
                        // Post-increment returns the row count before growing the grid, so the new
                        // row's index starts at 0 after the constructor reset.
                        var rowIndex = tableLayoutPanelMsgToTypeAssign.RowCount++;
                        _alarmTypeAssignIndex.Add(rowIndex, index);

                        TextBox textBoxJ1939Assign = new TextBox();
                        textBoxJ1939Assign.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                        // The row index is appended to the control name, so each row's name is
                        // distinct.
                        textBoxJ1939Assign.Name = string.Format("{0}{1}", "textBoxMsgAssign", rowIndex);
                        textBoxJ1939Assign.Size = new Size(150, 20);
                        textBoxJ1939Assign.Text = _deviceState.AlarmsMv.J1939.TypeAssignments[index].MessageName.Trim();
                        // Message names are shown read-only; SaveJ1939Types writes back only the
                        // chosen type.
                        textBoxJ1939Assign.ReadOnly = true;

                        ComboBox comboBoxAssigns = new ComboBox();
                        comboBoxAssigns.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                        comboBoxAssigns.FormattingEnabled = true;
                        comboBoxAssigns.Name = string.Format("{0}{1}", "comboBoxMsgTypeOpt", rowIndex);
                        comboBoxAssigns.Size = new Size(100, 21);
                        // Binds the combo to the four type names as they are when the row is
                        // built, with keys 0 to 3 as the value member.
                        BindComboboxWithDictionary(comboBoxAssigns, J1939TypeInfo);
                        // LoadJ1939 later sets SelectedIndex for this combo again from the same
                        // TypeId.
                        ConfigUtilities.SetValue(comboBoxAssigns, _deviceState.AlarmsMv.J1939.TypeAssignments[index].TypeId);

                        tableLayoutPanelMsgToTypeAssign.Controls.Add(textBoxJ1939Assign, 0, rowIndex);
                        tableLayoutPanelMsgToTypeAssign.Controls.Add(comboBoxAssigns, 1, rowIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Load J1939 Confog page
        /// </summary>
        private void LoadJ1939()
        {
            // Each name is trimmed, so a null TypeName would throw here and also in J1939TypeInfo.
            textBoxMsgType1.Text = _deviceState.AlarmsMv.J1939.TypeName1.Trim();
            textBoxMsgType2.Text = _deviceState.AlarmsMv.J1939.TypeName2.Trim();
            textBoxMsgType3.Text = _deviceState.AlarmsMv.J1939.TypeName3.Trim();
            textBoxMsgType4.Text = _deviceState.AlarmsMv.J1939.TypeName4.Trim();

            // A status of 0 shows the OK text, and any other value shows the missing text; memory
            // status below follows the same rule.
            if (_deviceState.AlarmsMv.J1939.ExtentionStatus == 0)
            {
                labelExtMsg.Text = CoordinatorText.GetText(TextId.CommonTextOk);
            }
            else
            {
                labelExtMsg.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationAlmJ1939StatusMissing);
            }
            if (_deviceState.AlarmsMv.J1939.MemoryStatus == 0)
            {
                labelMemoryMsg.Text = CoordinatorText.GetText(TextId.CommonTextOk);
            }
            else
            {
                labelMemoryMsg.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationAlmJ1939StatusMissing);
            }

            // Row index → _alarmTypeAssignIndex → list entry. TypeId.Value becomes the combo
            // index, so it must lie between 0 and 3. With no assignment rows the loop does
            // nothing.
            for (int index = 0; index < tableLayoutPanelMsgToTypeAssign.RowCount; index++)
            {
                ((ComboBox)tableLayoutPanelMsgToTypeAssign.GetControlFromPosition(1, index)).SelectedIndex = _deviceState.AlarmsMv.J1939.TypeAssignments[_alarmTypeAssignIndex[index]].TypeId.Value;
            }
        }

        /// <summary>
        /// Returns a new dictionary on each read, pairing keys 0 to 3 with the trimmed names of
        /// types 1 to 4.
        /// </summary>
        private Dictionary<int, string> J1939TypeInfo
        {
            get
            {
                return new Dictionary<int, string>()
                            {
                                { 0, _deviceState.AlarmsMv.J1939.TypeName1.Trim() },
                                { 1, _deviceState.AlarmsMv.J1939.TypeName2.Trim() },
                                { 2, _deviceState.AlarmsMv.J1939.TypeName3.Trim() },
                                { 3, _deviceState.AlarmsMv.J1939.TypeName4.Trim() }
                            };
            }
        }

        /// <summary>
        /// A new BindingContext gives this combo its own binding manager. DisplayMember is cleared
        /// before DataSource is assigned, then set to the KeyValuePair's Value for display, with
        /// Key as the selected value.
        /// </summary>
        private void BindComboboxWithDictionary(ComboBox comboBox, Dictionary<int, string> dictionaryList)
        {
            comboBox.BindingContext = new BindingContext();
            comboBox.DisplayMember = null;
            comboBox.DataSource = new BindingSource(dictionaryList, null);
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
        }

        /// <summary>
        /// Load Data into the controls from the device state.
        /// </summary>
        public void LoadData()
        {
            // Public, and also called again by the reset button. It needs the rows built during
            // Load, because every step fetches controls by grid position. The two output boxes are
            // loaded from Outputs[0] and Outputs[1].
            LoadAlarmDigitalInputs();
            LoadAlarmInputsAnalog();
            LoadAlarmOutputs(textBoxOutputName1, 0);
            LoadAlarmOutputs(textBoxOutputName2, 1);
            LoadAccelerationAlarms();
            LoadJ1939();
        }
        /// <summary>
        /// Row i shows InputsDigital[i-1], so the list needs at least 12 entries. A null entry
        /// leaves its row as it was.
        /// </summary>
        private void LoadAlarmDigitalInputs()
        {
            for (int i = 1; i < tableLayoutPanelDigitalInput.RowCount; ++i)
            {
                int index = i - 1;
                if (_deviceState.AlarmsMv.InputsDigital[index] != null)
                {
                    ((TextBox)tableLayoutPanelDigitalInput.GetControlFromPosition(1, i)).Text = _deviceState.AlarmsMv.InputsDigital[index].AlarmTitle;
                    // The type combo and status are set only when SensorType has a value;
                    // IsInActive must then have a value too.
                    if (_deviceState.AlarmsMv.InputsDigital[index].SensorType.HasValue)
                    {
                        ((ComboBox)tableLayoutPanelDigitalInput.GetControlFromPosition(2, i)).SelectedIndex = _deviceState.AlarmsMv.InputsDigital[index].SensorType.Value;
                        ((StatusRadioButtons)tableLayoutPanelDigitalInput.GetControlFromPosition(3, i)).SetStatus(_deviceState.AlarmsMv.InputsDigital[index].IsInActive.Value);
                    }
                }
            }
        }
        /// <summary>
        /// Leaves the box unchanged when the index is past the end of Outputs or the entry is null;
        /// otherwise shows its AlarmTitle.
        /// </summary>
        private void LoadAlarmOutputs(TextBox textBox, int index)
        {
            if (_deviceState.AlarmsMv.Outputs.Count <= index)
            {
                return;
            }
            if (_deviceState.AlarmsMv.Outputs[index] == null)
            {
                return;
            }
            HikvisionMvStateDeviceAlarmOutput alarmOutput = _deviceState.AlarmsMv.Outputs[index];
            if (alarmOutput == null)
            {
                return;
            }
            textBox.Text = alarmOutput.AlarmTitle;
        }
        /// <summary>
        /// An empty trigger list skips the whole section. Otherwise rows 1 to 3 read entries 0 to 2
        /// from both the trigger list and the fault LED list, so each needs three entries.
        /// </summary>
        private void LoadAccelerationAlarms()
        {
            if (_deviceState.AlarmsMv.AccelerateAlarmTrigger.Count == 0)
            {
                return;
            }
            for (int i = 1; i < tableLayoutPanelAccelerationAlarms.RowCount; ++i)
            {
                int index = i - 1;
                ((CheckBox)tableLayoutPanelAccelerationAlarms.GetControlFromPosition(1, i)).Checked = _deviceState.AlarmsMv.AccelerateAlarmTrigger[index];
                ((CheckBox)tableLayoutPanelAccelerationAlarms.GetControlFromPosition(2, i)).Checked = _deviceState.AlarmsMv.AccelerateAlarmFaultedLed[index];
            }
        }
        /// <summary>
        /// An empty list skips the section. Otherwise rows 1 and 2 show InputsAnalog[0] and [1],
        /// and null entries are skipped.
        /// </summary>
        private void LoadAlarmInputsAnalog()
        {
            if (_deviceState.AlarmsMv.InputsAnalog.Count == 0)
            {
                return;
            }
            for (int i = 1; i < tableLayoutPanelAnalogInput.RowCount; ++i)
            {
                int index = i - 1;
                if (_deviceState.AlarmsMv.InputsAnalog[index] != null)
                {
                    HikvisionMvStateDeviceAlarmInputAnalog inputAnalog = _deviceState.AlarmsMv.InputsAnalog[index];
                    ((TextBox)tableLayoutPanelAnalogInput.GetControlFromPosition(1, i)).Text = inputAnalog.AlarmTitle;
                    if (inputAnalog.TriggerLevel.HasValue)
                    {
                        ((NumericUpDown)tableLayoutPanelAnalogInput.GetControlFromPosition(2, i)).Value = inputAnalog.TriggerLevel.Value;
                    }

                    // When a current level exists, TriggerType and TriggerLevel are read unguarded
                    // as well. The status captions are prefixed with the level: a current level of
                    // 1200 gives "1200" plus the inactive or active text.
                    if (inputAnalog.CurrentLevel.HasValue)
                    {
                        StatusRadioButtons statusRadioButtons = (StatusRadioButtons)tableLayoutPanelAnalogInput.GetControlFromPosition(3, i);
                        int ckType = inputAnalog.TriggerType.Value;
                        int ckCurentlevel = inputAnalog.CurrentLevel.Value;
                        int ckTrglevel = inputAnalog.TriggerLevel.Value;
                        statusRadioButtons.SetStatusLabel(String.Format("{0} {1}", ckCurentlevel, CoordinatorText.GetText(TextId.CommonTextInActive)),
                                                            String.Format("{0} {1}", ckCurentlevel, CoordinatorText.GetText(TextId.CommonTextActive)));
                        // Worked case: trigger level 2000 and type 0. A current level of 2500
                        // calls SetStatus(false); a current level of 2000 is not greater than the
                        // trigger, so it calls SetStatus(true). Any type other than 0 flips both
                        // results.
                        if (ckCurentlevel > ckTrglevel)
                        {
                            if (ckType == 0)
                            {
                                statusRadioButtons.SetStatus(false);
                            }
                            else
                            {
                                statusRadioButtons.SetStatus(true);
                            }
                        }
                        else
                        {
                            if (ckType == 0)
                            {
                                statusRadioButtons.SetStatus(true);
                            }
                            else
                            {
                                statusRadioButtons.SetStatus(false);
                            }
                        }
                    }

                    // The trigger type combo is set last; its index follows the Above/Below item
                    // order.
                    if (inputAnalog.TriggerType.HasValue)
                    {
                        ((ComboBox)tableLayoutPanelAnalogInput.GetControlFromPosition(4, i)).SelectedIndex = inputAnalog.TriggerType.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Save Data into the device state from the controls.
        /// </summary>
        public void SaveData()
        {
            // Writes back only the editable fields: titles, sensor and trigger types, trigger
            // levels, acceleration checkboxes and J1939 names and assignments. Status displays and
            // current levels are left untouched.
            if (!_isloaded)
            {
                return;
            }
            SaveAlarmDigitalInput();
            SaveAlarmOutput(textBoxOutputName1, 0);
            SaveAlarmOutput(textBoxOutputName2, 1);
            SaveAccelerationAlarms();
            SaveAlarmInputsAnalog();
            SaveJ1939Types();
        }

        /// <summary>
        /// Type names are saved trimmed, matching how LoadJ1939 and J1939TypeInfo trim them on the
        /// way in.
        /// </summary>
        private void SaveJ1939Types()
        {
            _deviceState.AlarmsMv.J1939.TypeName1 = textBoxMsgType1.Text.Trim();
            _deviceState.AlarmsMv.J1939.TypeName2 = textBoxMsgType2.Text.Trim();
            _deviceState.AlarmsMv.J1939.TypeName3 = textBoxMsgType3.Text.Trim();
            _deviceState.AlarmsMv.J1939.TypeName4 = textBoxMsgType4.Text.Trim();

            // With no assignments there are no rows, and the loop below would have no entries to
            // write into.
            if (_deviceState.AlarmsMv.J1939.TypeAssignments.Count == 0)
            {
                return;
            }

            // Each row's combo index goes into the mapped TypeAssignments entry; a combo with
            // nothing selected gives -1.
            for (int i = 0; i < tableLayoutPanelMsgToTypeAssign.RowCount; ++i)
            {
                _deviceState.AlarmsMv.J1939.TypeAssignments[_alarmTypeAssignIndex[i]].TypeId = ((ComboBox)tableLayoutPanelMsgToTypeAssign.GetControlFromPosition(1, i)).SelectedIndex;
            }
        }

        /// <summary>
        /// Mirrors LoadAlarmDigitalInputs: title and SensorType for each non-null entry. SensorType
        /// becomes -1 when no type is selected, and status is not saved.
        /// </summary>
        private void SaveAlarmDigitalInput()
        {
            for (int i = 1; i < tableLayoutPanelDigitalInput.RowCount; ++i)
            {
                int index = i - 1;
                if (_deviceState.AlarmsMv.InputsDigital[index] != null)
                {
                    _deviceState.AlarmsMv.InputsDigital[index].AlarmTitle = ((TextBox)tableLayoutPanelDigitalInput.GetControlFromPosition(1, i)).Text;
                    _deviceState.AlarmsMv.InputsDigital[index].SensorType = ((ComboBox)tableLayoutPanelDigitalInput.GetControlFromPosition(2, i)).SelectedIndex;
                }
            }
        }
        /// <summary>
        /// Uses the same guards as LoadAlarmOutputs, so a missing or null output is skipped instead
        /// of created.
        /// </summary>
        private void SaveAlarmOutput(TextBox textBox, int index)
        {
            if (_deviceState.AlarmsMv.Outputs.Count <= index)
            {
                return;
            }
            if (_deviceState.AlarmsMv.Outputs[index] == null)
            {
                return;
            }
            _deviceState.AlarmsMv.Outputs[index].AlarmTitle = textBox.Text;
        }
        /// <summary>
        /// Mirrors LoadAccelerationAlarms: rows 1 to 3 are written to indexes 0 to 2 of both lists.
        /// </summary>
        private void SaveAccelerationAlarms()
        {
            if (_deviceState.AlarmsMv.AccelerateAlarmTrigger.Count == 0)
            {
                return;
            }
            for (int i = 1; i < tableLayoutPanelAccelerationAlarms.RowCount; ++i)
            {
                int index = i - 1;
                _deviceState.AlarmsMv.AccelerateAlarmTrigger[index] = ((CheckBox)tableLayoutPanelAccelerationAlarms.GetControlFromPosition(1, i)).Checked;
                _deviceState.AlarmsMv.AccelerateAlarmFaultedLed[index] = ((CheckBox)tableLayoutPanelAccelerationAlarms.GetControlFromPosition(2, i)).Checked;
            }
        }
        /// <summary>
        /// The NumericUpDown decimal is cast to int; its 0 to 4095 range keeps the cast exact.
        /// CurrentLevel is not changed.
        /// </summary>
        private void SaveAlarmInputsAnalog()
        {
            if (_deviceState.AlarmsMv.InputsAnalog.Count == 0)
            {
                return;
            }
            for (int i = 1; i < tableLayoutPanelAnalogInput.RowCount; ++i)
            {
                int index = i - 1;
                if (_deviceState.AlarmsMv.InputsAnalog[index] != null)
                {
                    HikvisionMvStateDeviceAlarmInputAnalog inputAnalog = _deviceState.AlarmsMv.InputsAnalog[index];
                    inputAnalog.AlarmTitle = ((TextBox)tableLayoutPanelAnalogInput.GetControlFromPosition(1, i)).Text;
                    inputAnalog.TriggerLevel = (int)((NumericUpDown)tableLayoutPanelAnalogInput.GetControlFromPosition(2, i)).Value;
                    inputAnalog.TriggerType = ((ComboBox)tableLayoutPanelAnalogInput.GetControlFromPosition(4, i)).SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Check for valid data entered in the control and display error message if invalid data found.
        /// </summary>
        public bool IsValidData()
        {
            // Before Load there is nothing on screen to check, so the data counts as valid.
            if (!_isloaded)
            {
                return true;
            }
            bool isValid = true;

            // Clears every error icon first, so fields fixed since the last check lose their mark.
            errorProvider.Clear();
            // The && operator short-circuits: while any alarm title fails, the J1939 type boxes
            // are not checked or marked.
            return isValid && IsValidAlarmTitles() && IsValidJ1939MessageTypes();
        }

        /// <summary>
        /// Checks all four boxes instead of stopping at the first failure, so every blank type name
        /// gets its own error icon.
        /// </summary>
        private bool IsValidJ1939MessageTypes()
        {
            var errorCount = 0;
            if (string.IsNullOrEmpty(textBoxMsgType1.Text.Trim()))
            {
                errorProvider.SetError(textBoxMsgType1, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                errorCount++;
            }
            if (string.IsNullOrEmpty(textBoxMsgType2.Text.Trim()))
            {
                errorProvider.SetError(textBoxMsgType2, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                errorCount++;
            }
            if (string.IsNullOrEmpty(textBoxMsgType3.Text.Trim()))
            {
                errorProvider.SetError(textBoxMsgType3, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                errorCount++;
            }
            if (string.IsNullOrEmpty(textBoxMsgType4.Text.Trim()))
            {
                errorProvider.SetError(textBoxMsgType4, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                errorCount++;
            }

            return errorCount == 0;
        }

        /// <summary>
        /// Digital titles must be non-blank and use only allowed characters. Analog and output
        /// titles are only checked for blanks. Every failing box is marked before the method
        /// returns.
        /// </summary>
        private bool IsValidAlarmTitles()
        {
            var errorCount = 0;
            for (int i = 1; i < tableLayoutPanelDigitalInput.RowCount; ++i)
            {
                int index = i - 1;
                if (_deviceState.AlarmsMv.InputsDigital[index] != null)
                {
                    TextBox textBox = (TextBox)tableLayoutPanelDigitalInput.GetControlFromPosition(1, i);
                    if (!IsValidAlarmTitle(textBox))
                    {
                        errorCount++;
                    }
                }
            }
            // The count test in the loop condition skips the analog rows entirely when
            // InputsAnalog is empty, as LoadAlarmInputsAnalog does.
            for (int i = 1; _deviceState.AlarmsMv.InputsAnalog.Count > 0 && i < tableLayoutPanelAnalogInput.RowCount; ++i)
            {
                int index = i - 1;
                if (_deviceState.AlarmsMv.InputsAnalog[index] != null)
                {
                    HikvisionMvStateDeviceAlarmInputAnalog inputAnalog = _deviceState.AlarmsMv.InputsAnalog[index];
                    TextBox textBoxAlarmTtile = (TextBox)tableLayoutPanelAnalogInput.GetControlFromPosition(1, i);
                    if (string.IsNullOrEmpty(textBoxAlarmTtile.Text.Trim()))
                    {
                        errorProvider.SetError(textBoxAlarmTtile, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                        errorCount++;
                    }
                }
            }
            if (string.IsNullOrEmpty(textBoxOutputName1.Text.Trim()))
            {
                errorProvider.SetError(textBoxOutputName1, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                errorCount++;
            }
            if (string.IsNullOrEmpty(textBoxOutputName2.Text.Trim()))
            {
                errorProvider.SetError(textBoxOutputName2, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                errorCount++;
            }
            return errorCount == 0;
        }
        /// <summary>
        /// Checks the trimmed text. A blank title gets the blank message; one with a disallowed
        /// character gets the invalid-name message. "Door 1" passes, and "Door#1" fails on '#'.
        /// </summary>
        private bool IsValidAlarmTitle(TextBox textBox)
        {
            if (string.IsNullOrEmpty(textBox.Text.Trim()))
            {
                errorProvider.SetError(textBox, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                return false;
            }
            if (!IsValidAlarmNameText(textBox.Text.Trim()))
            {
                errorProvider.SetError(textBox, CoordinatorText.GetText(TextId.MV7000ConfigurationAlarmInvalidTitleName));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Check is valid for alarm name.
        /// </summary>
        /// <param name="text">Argument pass.</param>
        private bool IsValidAlarmNameText(string text)
        {
            foreach (char c in text)
            {
                if (!(char.IsLetterOrDigit(c) || char.IsWhiteSpace(c) || c.Equals('@') || c.Equals('_') || c.Equals('-') || c.Equals('.')))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only a Cancel answer aborts. On OK, the initial AlarmsMv is copied into the working
        /// state and LoadData shows it again. The J1939 assignment rows built at Load are reused
        /// with their existing mapping.
        /// </summary>
        private void buttonResetAlarm_Click(object sender, EventArgs e)
        {
            if (DialogResult.Cancel == MessageBox.Show(CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationMessageBoxConfirmReset),
                                CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationMessageBoxCaptionReset), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
            {
                return;
            }
            _deviceState.AlarmsMv.Copy(_initialDeviceState.AlarmsMv);
            LoadData();
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the ErrorProvider, which was created with it, so it
            // is disposed here only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelInput = new System.Windows.Forms.Label();
            this.labelInputName = new System.Windows.Forms.Label();
            this.labelInputDefState = new System.Windows.Forms.Label();
            this.groupBoxDigitalInput = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelDigitalInput = new System.Windows.Forms.TableLayoutPanel();
            this.labelState = new System.Windows.Forms.Label();
            this.labelOutputName = new System.Windows.Forms.Label();
            this.labelOutput1 = new System.Windows.Forms.Label();
            this.tableLayoutPanelAlmOut = new System.Windows.Forms.TableLayoutPanel();
            this.statusRadioButtonsAlmOut2 = new StatusRadioButtons();
            this.labelOutput2 = new System.Windows.Forms.Label();
            this.labelOutput = new System.Windows.Forms.Label();
            this.textBoxOutputName1 = new System.Windows.Forms.TextBox();
            this.labelAlmOutState = new System.Windows.Forms.Label();
            this.textBoxOutputName2 = new System.Windows.Forms.TextBox();
            this.statusRadioButtonsAlmOut1 = new StatusRadioButtons();
            this.groupBoxAlarmOutput = new System.Windows.Forms.GroupBox();
            this.labelAlarmName = new System.Windows.Forms.Label();
            this.labelEventTrigger = new System.Windows.Forms.Label();
            this.tableLayoutPanelAccelerationAlarms = new System.Windows.Forms.TableLayoutPanel();
            this.labelFaultLED = new System.Windows.Forms.Label();
            this.groupBoxAcceleroMeterAlarm = new System.Windows.Forms.GroupBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxAnalogInput = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelAnalogInput = new System.Windows.Forms.TableLayoutPanel();
            this.labelAnalogId = new System.Windows.Forms.Label();
            this.labelAnalogInputName = new System.Windows.Forms.Label();
            this.labelCurLevel = new System.Windows.Forms.Label();
            this.labelTriggerLevel = new System.Windows.Forms.Label();
            this.labelTriggerType = new System.Windows.Forms.Label();
            this.groupBoxJ1939MsgType = new System.Windows.Forms.GroupBox();
            this.groupBoxMsg = new System.Windows.Forms.GroupBox();
            this.textBoxMsgType4 = new System.Windows.Forms.TextBox();
            this.labelType4 = new System.Windows.Forms.Label();
            this.textBoxMsgType3 = new System.Windows.Forms.TextBox();
            this.labelType3 = new System.Windows.Forms.Label();
            this.textBoxMsgType2 = new System.Windows.Forms.TextBox();
            this.labelType2 = new System.Windows.Forms.Label();
            this.textBoxMsgType1 = new System.Windows.Forms.TextBox();
            this.labelType1 = new System.Windows.Forms.Label();
            this.labelMemoryMsg = new System.Windows.Forms.Label();
            this.labelExtMsg = new System.Windows.Forms.Label();
            this.labelMemory = new System.Windows.Forms.Label();
            this.labelExtension = new System.Windows.Forms.Label();
            this.groupBoxJ1939TypeAssign = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelMsgToTypeAssign = new System.Windows.Forms.TableLayoutPanel();
            this.labelMsgTypeOpts = new System.Windows.Forms.Label();
            this.labelMsgTypeAssign = new System.Windows.Forms.Label();
            this.tabControlAlarm = new System.Windows.Forms.TabControl();
            this.tabPageAlarms = new System.Windows.Forms.TabPage();
            this.tabPageJ1939 = new System.Windows.Forms.TabPage();
            this.buttonResetAlarm = new System.Windows.Forms.Button();
            this.groupBoxDigitalInput.SuspendLayout();
            this.tableLayoutPanelDigitalInput.SuspendLayout();
            this.tableLayoutPanelAlmOut.SuspendLayout();
            this.groupBoxAlarmOutput.SuspendLayout();
            this.tableLayoutPanelAccelerationAlarms.SuspendLayout();
            this.groupBoxAcceleroMeterAlarm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxAnalogInput.SuspendLayout();
            this.tableLayoutPanelAnalogInput.SuspendLayout();
            this.groupBoxJ1939MsgType.SuspendLayout();
            this.groupBoxMsg.SuspendLayout();
            this.groupBoxJ1939TypeAssign.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControlAlarm.SuspendLayout();
            this.tabPageAlarms.SuspendLayout();
            this.tabPageJ1939.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelInput
            // 
            this.labelInput.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelInput.AutoEllipsis = true;
            this.labelInput.Location = new System.Drawing.Point(6, 9);
            this.labelInput.Name = "labelInput";
            this.labelInput.Size = new System.Drawing.Size(31, 13);
            this.labelInput.TabIndex = 0;
            this.labelInput.Text = "ID";
            // 
            // labelInputName
            // 
            this.labelInputName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelInputName.AutoEllipsis = true;
            this.labelInputName.Location = new System.Drawing.Point(55, 9);
            this.labelInputName.Name = "labelInputName";
            this.labelInputName.Size = new System.Drawing.Size(100, 13);
            this.labelInputName.TabIndex = 1;
            this.labelInputName.Text = "Input Name";
            // 
            // labelInputDefState
            // 
            this.labelInputDefState.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelInputDefState.AutoEllipsis = true;
            this.labelInputDefState.Location = new System.Drawing.Point(173, 9);
            this.labelInputDefState.Name = "labelInputDefState";
            this.labelInputDefState.Size = new System.Drawing.Size(85, 13);
            this.labelInputDefState.TabIndex = 2;
            this.labelInputDefState.Text = "Default State";
            // 
            // groupBoxDigitalInput
            // 
            this.groupBoxDigitalInput.Controls.Add(this.tableLayoutPanelDigitalInput);
            this.groupBoxDigitalInput.Location = new System.Drawing.Point(10, 24);
            this.groupBoxDigitalInput.Name = "groupBoxDigitalInput";
            this.groupBoxDigitalInput.Size = new System.Drawing.Size(364, 431);
            this.groupBoxDigitalInput.TabIndex = 39;
            this.groupBoxDigitalInput.TabStop = false;
            this.groupBoxDigitalInput.Text = "Digital Input";
            // 
            // tableLayoutPanelDigitalInput
            // 
            this.tableLayoutPanelDigitalInput.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelDigitalInput.ColumnCount = 4;
            this.tableLayoutPanelDigitalInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.29737F));
            this.tableLayoutPanelDigitalInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.04062F));
            this.tableLayoutPanelDigitalInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.04037F));
            this.tableLayoutPanelDigitalInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.62163F));
            this.tableLayoutPanelDigitalInput.Controls.Add(this.labelState, 3, 0);
            this.tableLayoutPanelDigitalInput.Controls.Add(this.labelInput, 0, 0);
            this.tableLayoutPanelDigitalInput.Controls.Add(this.labelInputName, 1, 0);
            this.tableLayoutPanelDigitalInput.Controls.Add(this.labelInputDefState, 2, 0);
            this.tableLayoutPanelDigitalInput.Location = new System.Drawing.Point(12, 29);
            this.tableLayoutPanelDigitalInput.Name = "tableLayoutPanelDigitalInput";
            this.tableLayoutPanelDigitalInput.RowCount = 13;
            this.tableLayoutPanelDigitalInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.917347F));
            this.tableLayoutPanelDigitalInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.661948F));
            this.tableLayoutPanelDigitalInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.68354F));
            this.tableLayoutPanelDigitalInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.543542F));
            this.tableLayoutPanelDigitalInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.543542F));
            this.tableLayoutPanelDigitalInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.543542F));
            this.tableLayoutPanelDigitalInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.543542F));
            this.tableLayoutPanelDigitalInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.543542F));
            this.tableLayoutPanelDigitalInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.543542F));
            this.tableLayoutPanelDigitalInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.543542F));
            this.tableLayoutPanelDigitalInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.543542F));
            this.tableLayoutPanelDigitalInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.694414F));
            this.tableLayoutPanelDigitalInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.694414F));
            this.tableLayoutPanelDigitalInput.Size = new System.Drawing.Size(343, 386);
            this.tableLayoutPanelDigitalInput.TabIndex = 37;
            // 
            // labelState
            // 
            this.labelState.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelState.AutoEllipsis = true;
            this.labelState.Location = new System.Drawing.Point(267, 9);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(72, 13);
            this.labelState.TabIndex = 16;
            this.labelState.Text = "Current State";
            // 
            // labelOutputName
            // 
            this.labelOutputName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelOutputName.AutoEllipsis = true;
            this.labelOutputName.Location = new System.Drawing.Point(90, 10);
            this.labelOutputName.Name = "labelOutputName";
            this.labelOutputName.Size = new System.Drawing.Size(148, 13);
            this.labelOutputName.TabIndex = 1;
            this.labelOutputName.Text = "Output Name";
            // 
            // labelOutput1
            // 
            this.labelOutput1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelOutput1.AutoSize = true;
            this.labelOutput1.Location = new System.Drawing.Point(34, 38);
            this.labelOutput1.Name = "labelOutput1";
            this.labelOutput1.Size = new System.Drawing.Size(13, 13);
            this.labelOutput1.TabIndex = 3;
            this.labelOutput1.Text = "1";
            // 
            // tableLayoutPanelAlmOut
            // 
            this.tableLayoutPanelAlmOut.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelAlmOut.ColumnCount = 3;
            this.tableLayoutPanelAlmOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.68675F));
            this.tableLayoutPanelAlmOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45.78313F));
            this.tableLayoutPanelAlmOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.53012F));
            this.tableLayoutPanelAlmOut.Controls.Add(this.statusRadioButtonsAlmOut2, 2, 2);
            this.tableLayoutPanelAlmOut.Controls.Add(this.labelOutput2, 0, 2);
            this.tableLayoutPanelAlmOut.Controls.Add(this.labelOutput, 0, 0);
            this.tableLayoutPanelAlmOut.Controls.Add(this.labelOutputName, 1, 0);
            this.tableLayoutPanelAlmOut.Controls.Add(this.labelOutput1, 0, 1);
            this.tableLayoutPanelAlmOut.Controls.Add(this.textBoxOutputName1, 1, 1);
            this.tableLayoutPanelAlmOut.Controls.Add(this.labelAlmOutState, 2, 0);
            this.tableLayoutPanelAlmOut.Controls.Add(this.textBoxOutputName2, 1, 2);
            this.tableLayoutPanelAlmOut.Controls.Add(this.statusRadioButtonsAlmOut1, 2, 1);
            this.tableLayoutPanelAlmOut.Location = new System.Drawing.Point(15, 19);
            this.tableLayoutPanelAlmOut.Name = "tableLayoutPanelAlmOut";
            this.tableLayoutPanelAlmOut.RowCount = 3;
            this.tableLayoutPanelAlmOut.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanelAlmOut.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelAlmOut.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelAlmOut.Size = new System.Drawing.Size(370, 83);
            this.tableLayoutPanelAlmOut.TabIndex = 37;
            // 
            // statusRadioButtonsAlmOut2
            // 
            this.statusRadioButtonsAlmOut2.Location = new System.Drawing.Point(252, 60);
            this.statusRadioButtonsAlmOut2.Name = "statusRadioButtonsAlmOut2";
            this.statusRadioButtonsAlmOut2.Size = new System.Drawing.Size(72, 17);
            this.statusRadioButtonsAlmOut2.TabIndex = 21;
            // 
            // labelOutput2
            // 
            this.labelOutput2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelOutput2.AutoSize = true;
            this.labelOutput2.Location = new System.Drawing.Point(34, 63);
            this.labelOutput2.Name = "labelOutput2";
            this.labelOutput2.Size = new System.Drawing.Size(13, 13);
            this.labelOutput2.TabIndex = 19;
            this.labelOutput2.Text = "2";
            // 
            // labelOutput
            // 
            this.labelOutput.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelOutput.AutoSize = true;
            this.labelOutput.Location = new System.Drawing.Point(31, 10);
            this.labelOutput.Name = "labelOutput";
            this.labelOutput.Size = new System.Drawing.Size(18, 13);
            this.labelOutput.TabIndex = 0;
            this.labelOutput.Text = "ID";
            // 
            // textBoxOutputName1
            // 
            this.textBoxOutputName1.Location = new System.Drawing.Point(84, 36);
            this.textBoxOutputName1.MaxLength = 32;
            this.textBoxOutputName1.Name = "textBoxOutputName1";
            this.textBoxOutputName1.Size = new System.Drawing.Size(140, 20);
            this.textBoxOutputName1.TabIndex = 15;
            // 
            // labelAlmOutState
            // 
            this.labelAlmOutState.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelAlmOutState.AutoEllipsis = true;
            this.labelAlmOutState.Location = new System.Drawing.Point(252, 10);
            this.labelAlmOutState.Name = "labelAlmOutState";
            this.labelAlmOutState.Size = new System.Drawing.Size(114, 13);
            this.labelAlmOutState.TabIndex = 17;
            this.labelAlmOutState.Text = "Current State";
            // 
            // textBoxOutputName2
            // 
            this.textBoxOutputName2.Location = new System.Drawing.Point(84, 60);
            this.textBoxOutputName2.MaxLength = 32;
            this.textBoxOutputName2.Name = "textBoxOutputName2";
            this.textBoxOutputName2.Size = new System.Drawing.Size(140, 20);
            this.textBoxOutputName2.TabIndex = 18;
            // 
            // statusRadioButtonsAlmOut1
            // 
            this.statusRadioButtonsAlmOut1.Location = new System.Drawing.Point(252, 36);
            this.statusRadioButtonsAlmOut1.Name = "statusRadioButtonsAlmOut1";
            this.statusRadioButtonsAlmOut1.Size = new System.Drawing.Size(72, 17);
            this.statusRadioButtonsAlmOut1.TabIndex = 20;
            // 
            // groupBoxAlarmOutput
            // 
            this.groupBoxAlarmOutput.Controls.Add(this.tableLayoutPanelAlmOut);
            this.groupBoxAlarmOutput.Location = new System.Drawing.Point(385, 180);
            this.groupBoxAlarmOutput.Name = "groupBoxAlarmOutput";
            this.groupBoxAlarmOutput.Size = new System.Drawing.Size(395, 117);
            this.groupBoxAlarmOutput.TabIndex = 40;
            this.groupBoxAlarmOutput.TabStop = false;
            this.groupBoxAlarmOutput.Text = "Alarm Output";
            // 
            // labelAlarmName
            // 
            this.labelAlarmName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelAlarmName.AutoSize = true;
            this.labelAlarmName.Location = new System.Drawing.Point(64, 7);
            this.labelAlarmName.Name = "labelAlarmName";
            this.labelAlarmName.Size = new System.Drawing.Size(64, 13);
            this.labelAlarmName.TabIndex = 0;
            this.labelAlarmName.Text = "Alarm Name";
            // 
            // labelEventTrigger
            // 
            this.labelEventTrigger.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelEventTrigger.AutoSize = true;
            this.labelEventTrigger.Location = new System.Drawing.Point(201, 7);
            this.labelEventTrigger.Name = "labelEventTrigger";
            this.labelEventTrigger.Size = new System.Drawing.Size(71, 13);
            this.labelEventTrigger.TabIndex = 1;
            this.labelEventTrigger.Text = "Event Trigger";
            // 
            // tableLayoutPanelAccelerationAlarms
            // 
            this.tableLayoutPanelAccelerationAlarms.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelAccelerationAlarms.ColumnCount = 3;
            this.tableLayoutPanelAccelerationAlarms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.08965F));
            this.tableLayoutPanelAccelerationAlarms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.83344F));
            this.tableLayoutPanelAccelerationAlarms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.07692F));
            this.tableLayoutPanelAccelerationAlarms.Controls.Add(this.labelFaultLED, 2, 0);
            this.tableLayoutPanelAccelerationAlarms.Controls.Add(this.labelAlarmName, 0, 0);
            this.tableLayoutPanelAccelerationAlarms.Controls.Add(this.labelEventTrigger, 1, 0);
            this.tableLayoutPanelAccelerationAlarms.Location = new System.Drawing.Point(15, 19);
            this.tableLayoutPanelAccelerationAlarms.Name = "tableLayoutPanelAccelerationAlarms";
            this.tableLayoutPanelAccelerationAlarms.RowCount = 4;
            this.tableLayoutPanelAccelerationAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelAccelerationAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelAccelerationAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelAccelerationAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelAccelerationAlarms.Size = new System.Drawing.Size(370, 107);
            this.tableLayoutPanelAccelerationAlarms.TabIndex = 0;
            // 
            // labelFaultLED
            // 
            this.labelFaultLED.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelFaultLED.AutoSize = true;
            this.labelFaultLED.Location = new System.Drawing.Point(299, 7);
            this.labelFaultLED.Name = "labelFaultLED";
            this.labelFaultLED.Size = new System.Drawing.Size(54, 13);
            this.labelFaultLED.TabIndex = 2;
            this.labelFaultLED.Text = "Fault LED";
            // 
            // groupBoxAcceleroMeterAlarm
            // 
            this.groupBoxAcceleroMeterAlarm.Controls.Add(this.tableLayoutPanelAccelerationAlarms);
            this.groupBoxAcceleroMeterAlarm.Location = new System.Drawing.Point(385, 313);
            this.groupBoxAcceleroMeterAlarm.Name = "groupBoxAcceleroMeterAlarm";
            this.groupBoxAcceleroMeterAlarm.Size = new System.Drawing.Size(395, 142);
            this.groupBoxAcceleroMeterAlarm.TabIndex = 42;
            this.groupBoxAcceleroMeterAlarm.TabStop = false;
            this.groupBoxAcceleroMeterAlarm.Text = "Acceleration Alarms";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // groupBoxAnalogInput
            // 
            this.groupBoxAnalogInput.Controls.Add(this.tableLayoutPanelAnalogInput);
            this.groupBoxAnalogInput.Location = new System.Drawing.Point(385, 24);
            this.groupBoxAnalogInput.Name = "groupBoxAnalogInput";
            this.groupBoxAnalogInput.Size = new System.Drawing.Size(395, 139);
            this.groupBoxAnalogInput.TabIndex = 43;
            this.groupBoxAnalogInput.TabStop = false;
            this.groupBoxAnalogInput.Text = "Analog Input ";
            // 
            // tableLayoutPanelAnalogInput
            // 
            this.tableLayoutPanelAnalogInput.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelAnalogInput.ColumnCount = 5;
            this.tableLayoutPanelAnalogInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.425802F));
            this.tableLayoutPanelAnalogInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.12811F));
            this.tableLayoutPanelAnalogInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.39612F));
            this.tableLayoutPanelAnalogInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.48525F));
            this.tableLayoutPanelAnalogInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.56471F));
            this.tableLayoutPanelAnalogInput.Controls.Add(this.labelAnalogId, 0, 0);
            this.tableLayoutPanelAnalogInput.Controls.Add(this.labelAnalogInputName, 1, 0);
            this.tableLayoutPanelAnalogInput.Controls.Add(this.labelCurLevel, 3, 0);
            this.tableLayoutPanelAnalogInput.Controls.Add(this.labelTriggerLevel, 2, 0);
            this.tableLayoutPanelAnalogInput.Controls.Add(this.labelTriggerType, 4, 0);
            this.tableLayoutPanelAnalogInput.Location = new System.Drawing.Point(15, 29);
            this.tableLayoutPanelAnalogInput.Name = "tableLayoutPanelAnalogInput";
            this.tableLayoutPanelAnalogInput.RowCount = 3;
            this.tableLayoutPanelAnalogInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanelAnalogInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelAnalogInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelAnalogInput.Size = new System.Drawing.Size(370, 102);
            this.tableLayoutPanelAnalogInput.TabIndex = 37;
            // 
            // labelAnalogId
            // 
            this.labelAnalogId.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelAnalogId.AutoEllipsis = true;
            this.labelAnalogId.Location = new System.Drawing.Point(4, 14);
            this.labelAnalogId.Name = "labelAnalogId";
            this.labelAnalogId.Size = new System.Drawing.Size(21, 13);
            this.labelAnalogId.TabIndex = 13;
            this.labelAnalogId.Text = "ID";
            // 
            // labelAnalogInputName
            // 
            this.labelAnalogInputName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelAnalogInputName.AutoEllipsis = true;
            this.labelAnalogInputName.Location = new System.Drawing.Point(32, 14);
            this.labelAnalogInputName.Name = "labelAnalogInputName";
            this.labelAnalogInputName.Size = new System.Drawing.Size(89, 13);
            this.labelAnalogInputName.TabIndex = 14;
            this.labelAnalogInputName.Text = "Input Name";
            // 
            // labelCurLevel
            // 
            this.labelCurLevel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelCurLevel.AutoSize = true;
            this.labelCurLevel.Location = new System.Drawing.Point(216, 14);
            this.labelCurLevel.Name = "labelCurLevel";
            this.labelCurLevel.Size = new System.Drawing.Size(70, 13);
            this.labelCurLevel.TabIndex = 16;
            this.labelCurLevel.Text = "Current Level";
            // 
            // labelTriggerLevel
            // 
            this.labelTriggerLevel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelTriggerLevel.AutoEllipsis = true;
            this.labelTriggerLevel.Location = new System.Drawing.Point(128, 13);
            this.labelTriggerLevel.Name = "labelTriggerLevel";
            this.labelTriggerLevel.Size = new System.Drawing.Size(71, 15);
            this.labelTriggerLevel.TabIndex = 15;
            this.labelTriggerLevel.Text = "Trigger Level";
            // 
            // labelTriggerType
            // 
            this.labelTriggerType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelTriggerType.AutoSize = true;
            this.labelTriggerType.Location = new System.Drawing.Point(313, 7);
            this.labelTriggerType.Name = "labelTriggerType";
            this.labelTriggerType.Size = new System.Drawing.Size(43, 26);
            this.labelTriggerType.TabIndex = 17;
            this.labelTriggerType.Text = "Trigger Type";
            // 
            // groupBoxJ1939MsgType
            // 
            this.groupBoxJ1939MsgType.Controls.Add(this.groupBoxMsg);
            this.groupBoxJ1939MsgType.Location = new System.Drawing.Point(6, 73);
            this.groupBoxJ1939MsgType.Name = "groupBoxJ1939MsgType";
            this.groupBoxJ1939MsgType.Size = new System.Drawing.Size(367, 185);
            this.groupBoxJ1939MsgType.TabIndex = 44;
            this.groupBoxJ1939MsgType.TabStop = false;
            this.groupBoxJ1939MsgType.Text = "J1939 MSG Type";
            // 
            // groupBoxMsg
            // 
            this.groupBoxMsg.Controls.Add(this.textBoxMsgType4);
            this.groupBoxMsg.Controls.Add(this.labelType4);
            this.groupBoxMsg.Controls.Add(this.textBoxMsgType3);
            this.groupBoxMsg.Controls.Add(this.labelType3);
            this.groupBoxMsg.Controls.Add(this.textBoxMsgType2);
            this.groupBoxMsg.Controls.Add(this.labelType2);
            this.groupBoxMsg.Controls.Add(this.textBoxMsgType1);
            this.groupBoxMsg.Controls.Add(this.labelType1);
            this.groupBoxMsg.Location = new System.Drawing.Point(12, 29);
            this.groupBoxMsg.Name = "groupBoxMsg";
            this.groupBoxMsg.Size = new System.Drawing.Size(339, 129);
            this.groupBoxMsg.TabIndex = 4;
            this.groupBoxMsg.TabStop = false;
            this.groupBoxMsg.Text = "J1939 Message Types";
            // 
            // textBoxMsgType4
            // 
            this.textBoxMsgType4.Location = new System.Drawing.Point(72, 100);
            this.textBoxMsgType4.MaxLength = 32;
            this.textBoxMsgType4.Name = "textBoxMsgType4";
            this.textBoxMsgType4.Size = new System.Drawing.Size(212, 20);
            this.textBoxMsgType4.TabIndex = 9;
            // 
            // labelType4
            // 
            this.labelType4.AutoEllipsis = true;
            this.labelType4.Location = new System.Drawing.Point(6, 103);
            this.labelType4.Name = "labelType4";
            this.labelType4.Size = new System.Drawing.Size(60, 13);
            this.labelType4.TabIndex = 8;
            this.labelType4.Text = "Type 4:";
            // 
            // textBoxMsgType3
            // 
            this.textBoxMsgType3.Location = new System.Drawing.Point(72, 73);
            this.textBoxMsgType3.MaxLength = 32;
            this.textBoxMsgType3.Name = "textBoxMsgType3";
            this.textBoxMsgType3.Size = new System.Drawing.Size(212, 20);
            this.textBoxMsgType3.TabIndex = 7;
            // 
            // labelType3
            // 
            this.labelType3.AutoEllipsis = true;
            this.labelType3.Location = new System.Drawing.Point(6, 76);
            this.labelType3.Name = "labelType3";
            this.labelType3.Size = new System.Drawing.Size(60, 13);
            this.labelType3.TabIndex = 6;
            this.labelType3.Text = "Type 3:";
            // 
            // textBoxMsgType2
            // 
            this.textBoxMsgType2.Location = new System.Drawing.Point(72, 49);
            this.textBoxMsgType2.MaxLength = 32;
            this.textBoxMsgType2.Name = "textBoxMsgType2";
            this.textBoxMsgType2.Size = new System.Drawing.Size(212, 20);
            this.textBoxMsgType2.TabIndex = 5;
            // 
            // labelType2
            // 
            this.labelType2.AutoEllipsis = true;
            this.labelType2.Location = new System.Drawing.Point(6, 52);
            this.labelType2.Name = "labelType2";
            this.labelType2.Size = new System.Drawing.Size(60, 13);
            this.labelType2.TabIndex = 4;
            this.labelType2.Text = "Type 2:";
            // 
            // textBoxMsgType1
            // 
            this.textBoxMsgType1.Location = new System.Drawing.Point(72, 23);
            this.textBoxMsgType1.MaxLength = 32;
            this.textBoxMsgType1.Name = "textBoxMsgType1";
            this.textBoxMsgType1.Size = new System.Drawing.Size(212, 20);
            this.textBoxMsgType1.TabIndex = 3;
            // 
            // labelType1
            // 
            this.labelType1.AutoEllipsis = true;
            this.labelType1.Location = new System.Drawing.Point(6, 26);
            this.labelType1.Name = "labelType1";
            this.labelType1.Size = new System.Drawing.Size(60, 13);
            this.labelType1.TabIndex = 2;
            this.labelType1.Text = "Type 1:";
            // 
            // labelMemoryMsg
            // 
            this.labelMemoryMsg.AutoEllipsis = true;
            this.labelMemoryMsg.Location = new System.Drawing.Point(101, 44);
            this.labelMemoryMsg.Name = "labelMemoryMsg";
            this.labelMemoryMsg.Size = new System.Drawing.Size(256, 13);
            this.labelMemoryMsg.TabIndex = 3;
            this.labelMemoryMsg.Text = "OK";
            // 
            // labelExtMsg
            // 
            this.labelExtMsg.AutoEllipsis = true;
            this.labelExtMsg.Location = new System.Drawing.Point(101, 17);
            this.labelExtMsg.Name = "labelExtMsg";
            this.labelExtMsg.Size = new System.Drawing.Size(256, 13);
            this.labelExtMsg.TabIndex = 2;
            this.labelExtMsg.Text = "Missing or unavailable";
            // 
            // labelMemory
            // 
            this.labelMemory.AutoEllipsis = true;
            this.labelMemory.Location = new System.Drawing.Point(15, 44);
            this.labelMemory.Name = "labelMemory";
            this.labelMemory.Size = new System.Drawing.Size(80, 13);
            this.labelMemory.TabIndex = 1;
            this.labelMemory.Text = "Memory:";
            // 
            // labelExtension
            // 
            this.labelExtension.AutoEllipsis = true;
            this.labelExtension.Location = new System.Drawing.Point(15, 17);
            this.labelExtension.Name = "labelExtension";
            this.labelExtension.Size = new System.Drawing.Size(80, 13);
            this.labelExtension.TabIndex = 0;
            this.labelExtension.Text = "Extension:";
            // 
            // groupBoxJ1939TypeAssign
            // 
            this.groupBoxJ1939TypeAssign.Controls.Add(this.groupBox1);
            this.groupBoxJ1939TypeAssign.Controls.Add(this.labelMsgTypeOpts);
            this.groupBoxJ1939TypeAssign.Controls.Add(this.labelMsgTypeAssign);
            this.groupBoxJ1939TypeAssign.Location = new System.Drawing.Point(388, 73);
            this.groupBoxJ1939TypeAssign.Name = "groupBoxJ1939TypeAssign";
            this.groupBoxJ1939TypeAssign.Size = new System.Drawing.Size(384, 445);
            this.groupBoxJ1939TypeAssign.TabIndex = 45;
            this.groupBoxJ1939TypeAssign.TabStop = false;
            this.groupBoxJ1939TypeAssign.Text = "J1939 Type Assign";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanelMsgToTypeAssign);
            this.groupBox1.Location = new System.Drawing.Point(6, 43);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(372, 400);
            this.groupBox1.TabIndex = 46;
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanelMsgToTypeAssign
            // 
            this.tableLayoutPanelMsgToTypeAssign.AutoScroll = true;
            this.tableLayoutPanelMsgToTypeAssign.AutoSize = true;
            this.tableLayoutPanelMsgToTypeAssign.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMsgToTypeAssign.ColumnCount = 2;
            this.tableLayoutPanelMsgToTypeAssign.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanelMsgToTypeAssign.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanelMsgToTypeAssign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMsgToTypeAssign.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelMsgToTypeAssign.MaximumSize = new System.Drawing.Size(366, 381);
            this.tableLayoutPanelMsgToTypeAssign.Name = "tableLayoutPanelMsgToTypeAssign";
            this.tableLayoutPanelMsgToTypeAssign.RowCount = 1;
            this.tableLayoutPanelMsgToTypeAssign.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMsgToTypeAssign.Size = new System.Drawing.Size(366, 381);
            this.tableLayoutPanelMsgToTypeAssign.TabIndex = 8;
            // 
            // labelMsgTypeOpts
            // 
            this.labelMsgTypeOpts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMsgTypeOpts.AutoEllipsis = true;
            this.labelMsgTypeOpts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMsgTypeOpts.Location = new System.Drawing.Point(235, 26);
            this.labelMsgTypeOpts.Name = "labelMsgTypeOpts";
            this.labelMsgTypeOpts.Size = new System.Drawing.Size(143, 13);
            this.labelMsgTypeOpts.TabIndex = 4;
            this.labelMsgTypeOpts.Text = "Message Type";
            // 
            // labelMsgTypeAssign
            // 
            this.labelMsgTypeAssign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMsgTypeAssign.AutoEllipsis = true;
            this.labelMsgTypeAssign.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMsgTypeAssign.Location = new System.Drawing.Point(15, 26);
            this.labelMsgTypeAssign.Name = "labelMsgTypeAssign";
            this.labelMsgTypeAssign.Size = new System.Drawing.Size(217, 13);
            this.labelMsgTypeAssign.TabIndex = 3;
            this.labelMsgTypeAssign.Text = "Message";
            // 
            // tabControlAlarm
            // 
            this.tabControlAlarm.Controls.Add(this.tabPageAlarms);
            this.tabControlAlarm.Controls.Add(this.tabPageJ1939);
            this.tabControlAlarm.Location = new System.Drawing.Point(13, 29);
            this.tabControlAlarm.Name = "tabControlAlarm";
            this.tabControlAlarm.SelectedIndex = 0;
            this.tabControlAlarm.Size = new System.Drawing.Size(796, 565);
            this.tabControlAlarm.TabIndex = 46;
            // 
            // tabPageAlarms
            // 
            this.tabPageAlarms.Controls.Add(this.groupBoxDigitalInput);
            this.tabPageAlarms.Controls.Add(this.groupBoxAnalogInput);
            this.tabPageAlarms.Controls.Add(this.groupBoxAlarmOutput);
            this.tabPageAlarms.Controls.Add(this.groupBoxAcceleroMeterAlarm);
            this.tabPageAlarms.Location = new System.Drawing.Point(4, 22);
            this.tabPageAlarms.Name = "tabPageAlarms";
            this.tabPageAlarms.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAlarms.Size = new System.Drawing.Size(788, 539);
            this.tabPageAlarms.TabIndex = 0;
            this.tabPageAlarms.Text = "Alarms";
            this.tabPageAlarms.UseVisualStyleBackColor = true;
            // 
            // tabPageJ1939
            // 
            this.tabPageJ1939.Controls.Add(this.groupBoxJ1939MsgType);
            this.tabPageJ1939.Controls.Add(this.labelMemoryMsg);
            this.tabPageJ1939.Controls.Add(this.labelExtMsg);
            this.tabPageJ1939.Controls.Add(this.groupBoxJ1939TypeAssign);
            this.tabPageJ1939.Controls.Add(this.labelMemory);
            this.tabPageJ1939.Controls.Add(this.labelExtension);
            this.tabPageJ1939.Location = new System.Drawing.Point(4, 22);
            this.tabPageJ1939.Name = "tabPageJ1939";
            this.tabPageJ1939.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageJ1939.Size = new System.Drawing.Size(788, 539);
            this.tabPageJ1939.TabIndex = 1;
            this.tabPageJ1939.Text = "J1939 ";
            this.tabPageJ1939.UseVisualStyleBackColor = true;
            // 
            // buttonResetAlarm
            // 
            this.buttonResetAlarm.Location = new System.Drawing.Point(13, 613);
            this.buttonResetAlarm.Name = "buttonResetAlarm";
            this.buttonResetAlarm.Size = new System.Drawing.Size(82, 23);
            this.buttonResetAlarm.TabIndex = 94;
            this.buttonResetAlarm.Text = "Reset";
            this.buttonResetAlarm.UseVisualStyleBackColor = true;
            this.buttonResetAlarm.Click += new System.EventHandler(this.buttonResetAlarm_Click);
            // 
            // Mv7000DeviceConfigurationAlarmUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonResetAlarm);
            this.Controls.Add(this.tabControlAlarm);
            this.Name = "Mv7000DeviceConfigurationAlarmUi";
            this.Size = new System.Drawing.Size(820, 662);
            this.Load += new System.EventHandler(this.Mv7000DeviceConfigurationAlarmUi_Load);
            this.groupBoxDigitalInput.ResumeLayout(false);
            this.tableLayoutPanelDigitalInput.ResumeLayout(false);
            this.tableLayoutPanelAlmOut.ResumeLayout(false);
            this.tableLayoutPanelAlmOut.PerformLayout();
            this.groupBoxAlarmOutput.ResumeLayout(false);
            this.tableLayoutPanelAccelerationAlarms.ResumeLayout(false);
            this.tableLayoutPanelAccelerationAlarms.PerformLayout();
            this.groupBoxAcceleroMeterAlarm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxAnalogInput.ResumeLayout(false);
            this.tableLayoutPanelAnalogInput.ResumeLayout(false);
            this.tableLayoutPanelAnalogInput.PerformLayout();
            this.groupBoxJ1939MsgType.ResumeLayout(false);
            this.groupBoxMsg.ResumeLayout(false);
            this.groupBoxMsg.PerformLayout();
            this.groupBoxJ1939TypeAssign.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControlAlarm.ResumeLayout(false);
            this.tabPageAlarms.ResumeLayout(false);
            this.tabPageJ1939.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
