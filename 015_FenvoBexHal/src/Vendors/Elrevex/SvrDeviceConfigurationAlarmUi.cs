/*
 * Edits the alarm inputs and outputs of one camera channel. The camera's IO capability ranges
 * decide which input and output numbers are offered. Chosen values go into the camera state's
 * IVServerId entries and into the driver settings' alarm input and output arrays. LoadData builds
 * the combo boxes and tree views from stored settings; picking a combo entry or tree node loads
 * that slot into the editors, and the Add buttons write the editors back and add or rename a tree
 * node. Output edits are staged in _newOutputs as id, title and duration strings and reach the
 * driver settings only when SaveData runs, while input edits go straight into the shared state
 * objects. Driver events for codec and camera type changes rebind or reload the page, and the
 * output context menu raises AlarmOutputActivated or AlarmOutputDeactivated so a listener can act
 * on the command just placed in the camera state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
	public partial class SvrDeviceConfigurationAlarmUi : UserControl
	{
		/// <summary>
		/// Signature of the two output events below; the handler receives the camera data whose
		/// CameraAlarmOutputSettings was just replaced.
		/// </summary>
		public delegate void CameraDataHandler(CameraData cameraData);

		#region PrivateMembers

		/// <summary>
		/// Device state of the current camera, taken again from the camera data in LoadData and on
		/// codec changes, and used to reach the driver.
		/// </summary>
		private SvrStateDevice _deviceState;
		private CameraData _cameraData;
		/// <summary>
		/// Driver settings holding the alarm input titles and the output id, title and duration
		/// arrays. Any method that finds it null fetches it from the driver by channel id, and it
		/// is not fetched again once set.
		/// </summary>
		private SvrCameraDriverSettings cameraDriverSettings;
		/// <summary>
		/// Zero-based input slot shown in the editor, set from the combo index or from a tree
		/// node's id minus one.
		/// </summary>
		private int _selectedAlarmInput;
		/// <summary>
		/// Zero-based index of the output shown in the editor.
		/// </summary>
		private int _selectedAlarmOutputIndex;
		private int _selectedAlarmOutputValue;//used to save changes that's only made to one output without selecting delete or add
		/// <summary>
		/// Scratch list rebuilt on every GetNextAvailableConditionId call; after a call it holds
		/// that call's sorted condition ids.
		/// </summary>
		private List<int> _listConditionId;

		/// <summary>
		/// Snapshot of the driver's outputs as [id, title, duration] string triples, rebuilt by
		/// AddAlarmOutputsToList.
		/// </summary>
		private List<List<string>> _existingOutputs = new List<List<string>>();
		/// <summary>
		/// Working list edited by the output editor and tree; SaveData copies it by position into
		/// the driver's output array.
		/// </summary>
		private List<List<string>> _newOutputs = new List<List<string>>();
		#endregion

		/// <summary>
		/// The order matters: InitializeComponent creates the controls that the next calls touch,
		/// and the device state must be read before InitializeControls subscribes to its driver.
		/// The input and output number combos stay empty until LoadData or a codec change binds
		/// them.
		/// </summary>
		public SvrDeviceConfigurationAlarmUi(CameraData cameraData)
		{
			InitializeComponent();

			_cameraData = cameraData;
			_deviceState = cameraData.SvrStateDevice;
			LocalizeControls();
			InitializeControls();
		}

		/// <summary>
		/// Applies localized strings to the ui controls.
		/// </summary>
		private void LocalizeControls()
		{

			// Each caption is looked up by text id; both title labels use the same id.
			groupBoxOn_CameraInputs.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationAlarmOnCameraInputs);
			labelInputNumber.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationAlarmInputNumber);
			labelOnCameraInputTitle.Text = CoordinatorText.GetText(TextId.CommonLabelCameraTitle); 
			labelSensorType.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationAlarmSuperVision);
			labelSchedule.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelSchedule); 
			checkBoxTriggerAlarm.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForTriggerAlarm); 
			checkBoxTriggerEventRecording.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForTriggerEventRecording); 
			buttonAddInput.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationAlarmAddInput); 
			
			groupBoxOn_CameraOutputs.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationAlarmOnCameraOutputs); 
			labelOutputNumber.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationAlarmOutputNumber); 
			labelOnCameraOutputTitle.Text = CoordinatorText.GetText(TextId.CommonLabelCameraTitle); 
			labelDuration.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForDuration); 
			label1.Text = CoordinatorText.GetText(TextId.CommonLabelSecs); 
			buttonAddOutput.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationAlarmAddOutput); 
			groupBoxInputs.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationAlarmInputs); 
			groupBoxOutputs.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationAlarmOutputs);
		}

		/// <summary>
		/// Hooks the driver events and fills the schedule and sensor combos. When the device
		/// settings have no schedules, the list returned by
		/// CreateDefaultSchedulesStatesIfNoSchedulesStatesFound is stored into the device settings
		/// before being shown, so later code finds SchedulesStates set.
		/// </summary>
		private void InitializeControls()
		{
			// Subscribe to the driver event for when the encoder state changes to codec.
			// This will allow us to enable or disable controls that depend on codec.
			_deviceState.Driver.CodecChanged += new SvrDriver.CodecChangedCallbackDelegate(CameraCodecChanged);
			// A camera type change rebuilds the whole page through LoadData.
			_deviceState.Driver.CameraTypeChanged += new SvrDriver.CameraDataHandler(Driver_CameraTypeChanged);
			if(_deviceState.DeviceDriverSettings.SchedulesStates != null && _deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState != null)
			{
				PopulateControls(_deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState);
			}
			else
			{
				List<SchedulesState> schedulesState = new List<SchedulesState>();
				schedulesState = _deviceState.CreateDefaultSchedulesStatesIfNoSchedulesStatesFound(schedulesState);
				_deviceState.DeviceDriverSettings.SchedulesStates = new SchedulesStates();
				// The array assigned on the next line replaces this one, so the stored count comes
				// from the default list.
				_deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState = new SchedulesState[2];
				_deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState = schedulesState.ToArray();
				PopulateControls(_deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState);
			}
		}

		/// <summary>
		/// Populates the schedules and sensor types data.
		/// </summary>
		/// <param name="SchedulesState"></param>
		public void PopulateControls(SchedulesState[] SchedulesState)
		{
			// Keyed by schedule id and shown by title; Dictionary.Add throws ArgumentException if
			// two schedules share an id.
			Dictionary<int, string> schedulescollection = new Dictionary<int, string>();
			foreach (SchedulesState schedules in SchedulesState)
			{
				schedulescollection.Add(schedules.Id, schedules.Title);
			}

			ComboboxesSchedulesSetDisplayAndValueMembers(schedulescollection, comboBoxSchedule);

			// Clearing DataSource first forces a rebind. The entries are the enum names in
			// declaration order, so SelectedIndex is the value later stored as Supervision.
			comboBoxSensorType.DataSource = null;
			comboBoxSensorType.DataSource = Enum.GetNames(typeof (SvrConfigurationEnums.SensorType));
		}

		/// <summary>
		/// Clears the ui so it contains blank data.
		/// </summary>
		private void AlarmInputsSetDefaults()
		{
			textBoxOnCameraInputTitle.Clear();
			// These are the values shown for an empty slot: the second sensor type and the
			// schedule whose id is 2.
			comboBoxSensorType.SelectedIndex = 1;
			comboBoxSchedule.SelectedValue = 2;
			checkBoxTriggerAlarm.Checked = false;
			checkBoxTriggerEventRecording.Checked = false;
		}

		/// <summary>
		/// Clears the ui so it contains blank data.
		/// </summary>
		private void AlarmOutputsSetDefaults()
		{
			textBoxOnCameraOutputTitle.Clear();
			numericOutputDuration.Value = 0;
		}

		/// <summary>
		/// Rebinds a combo to an id to title dictionary while keeping the selection. The selected
		/// id is read before rebinding, with 2 when nothing is selected, and reapplied afterwards.
		/// For example, with schedule 3 selected the rebind keeps 3, and the first fill selects 2.
		/// </summary>
		private void ComboboxesSchedulesSetDisplayAndValueMembers(Dictionary<int, string> schedules, ComboBox comboBox)
		{
			int selectedValue = 2;
			if (comboBox.SelectedValue != null)
				selectedValue = (int)comboBox.SelectedValue;

			comboBox.DataSource = null;
			// Items.Clear is only allowed once DataSource is null, which is why the data source is
			// cleared first.
			comboBox.Items.Clear();
			// A BindingSource over a dictionary lists KeyValuePair entries, so Value is the title
			// shown and Key is the id that SelectedValue returns.
			comboBox.DataSource = new BindingSource(schedules, null);
			comboBox.DisplayMember = "Value";
			comboBox.ValueMember = "Key";
			comboBox.SelectedValue = selectedValue;
		}

		/// <summary>
		/// Ignores null; otherwise rebuilds the page for the camera the driver reports.
		/// </summary>
		void Driver_CameraTypeChanged(CameraData cameraData)
		{
			if (cameraData == null)
			{
				return;
			}
			_cameraData = cameraData;
			LoadData(_cameraData);
		}

		/// <summary>
		/// On a codec change only the number combos are rebound, from the new source capabilities;
		/// the trees and editors are not reloaded here.
		/// </summary>
		private void CameraCodecChanged(CameraData cameraData, string source, string codec, dynamic capabilities)
		{
			if (cameraData == null)
			{
				return;
			}
			_cameraData = cameraData;
			_deviceState = cameraData.SvrStateDevice;
			BindInputdata(cameraData.SvrStateCamera, capabilities.SourceCapabilities, true); 
			BindOutputdata(cameraData.SvrStateCamera, capabilities.SourceCapabilities, true); 
		}

		/// <summary>
		/// Rebuilds both output lists from the driver settings. When there are no outputs both
		/// lists stay empty, so LoadOutputData keeps the driver values and SaveData writes no
		/// outputs.
		/// </summary>
		protected void AddAlarmOutputsToList()
		{
			_existingOutputs.Clear();
			_newOutputs.Clear();

			if (cameraDriverSettings.CameraAlarmsOutputs == null) return;
			if (cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput == null) return;
			if (cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput.Length == 0) return;

			// Each entry becomes [id, title, duration] as strings; for example Id 2, title Door
			// and duration 5 give ["2","Door","5"].
			int noOfAlarms = cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput.Length;
			for (int index = 0; index < noOfAlarms; index++)
			{
				List<string> existingOutput = new List<string>();
				existingOutput.Add(Convert.ToString(cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput[index].Id));
				existingOutput.Add(cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput[index].Title);
				existingOutput.Add(Convert.ToString(cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput[index].Duration));
				_existingOutputs.Add(existingOutput);
			}

			// Only the outer list is copied. Each inner triple is the same object in both lists,
			// so an edit made through _newOutputs also shows in _existingOutputs.
			_newOutputs = new List<List<string>>(_existingOutputs);
		}

		/// <summary>
		/// Rebuilds the page for one camera in this order: bind the number combos from the camera's
		/// IO caps, make sure the driver settings have input and output arrays, load and list the
		/// inputs, then load and list the outputs. Without alarm input settings it returns right
		/// after binding the combos.
		/// </summary>
		public void LoadData(CameraData cameraData)
		{
			_cameraData = cameraData;
			_deviceState = cameraData.SvrStateDevice;
			#region Alarm input

			SvrStateCamera cameraState = _cameraData.SvrStateCamera;
			BindInputdata(cameraState, cameraState.JsonCameraCaps, false); 
			BindOutputdata(cameraState, cameraState.JsonCameraCaps, false); 

			if (cameraState.CameraAlarmInputSettings == null) return;
			if (cameraState.CameraAlarmInputSettings.IVServerId == null) return;
			if (cameraDriverSettings == null)
			{
				cameraDriverSettings = _deviceState.Driver.GetCameraDataByChannelId(_cameraData.ChannelId).CameraDriverSettings;
			}

			// Creation sizes the arrays from the combo item counts, so the Bind calls above must
			// run first.
			if (cameraDriverSettings.CameraAlarmInputs == null)
			{
				CreateCameraAlarmInputs();
			}

			if (cameraDriverSettings.CameraAlarmsOutputs == null)
			{
				CreateCameraAlarmOutputs();
			}

			#endregion

			// The input part runs only when an input number is selected; it loads the first
			// IVServerId entry whose InputNumber text equals the combo text.
			if (comboBoxInputNumber.SelectedIndex != -1)
			{
				int noOfInputAlarms = cameraState.CameraAlarmInputSettings.IVServerId.Length;
				for (int index = 0; index < noOfInputAlarms; index++)
				{
					if (cameraState.CameraAlarmInputSettings.IVServerId[index] == null) continue;
					if (cameraState.CameraAlarmInputSettings.IVServerId[index].InputNumber != comboBoxInputNumber.Text) continue;
					LoadInputData(index);
					break;
				}

				if ((cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput != null) && (cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput.Length != 0))
				{
					treeViewAlarmInputs.Nodes.Clear();
					int noOfAlarms = cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput.Length;
					for (int index = 0; index < noOfAlarms; index++)
					{
						// Only slots that have both a title and an IVServerId entry get a node.
						// The node key is the slot id, which CreateCameraAlarmInputs sets to index
						// + 1, so click handlers subtract one to find the slot. IVServerId is read
						// at the same index, so it must be at least as long as the title array.
						if (string.IsNullOrEmpty(cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput[index].Title) || (cameraState.CameraAlarmInputSettings.IVServerId[index] == null))
							continue;
						string nodeName = Convert.ToString(cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput[index].Id);
						TreeNode treeNode = treeViewAlarmInputs.Nodes.Add(nodeName, cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput[index].Title);
						treeNode.ContextMenuStrip = contextMenuStripAlarmInputs;
					}
				}
			}

			#region Alarm Output

			// The output part stops here when no output number is selected.
			if (comboBoxOutputNumber.SelectedIndex == -1) return;

			_selectedAlarmOutputIndex = comboBoxOutputNumber.SelectedIndex;
			// Parses the combo's display text, which is the bound integer.
			_selectedAlarmOutputValue = Convert.ToInt32(comboBoxOutputNumber.Text);

			AddAlarmOutputsToList();//store the original data

			if (cameraDriverSettings == null) return;
			if (cameraDriverSettings.CameraAlarmsOutputs == null) return;
			if (cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput == null) return;
			if (cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput.Length == 0) return;

			// The combo's selected index is used as the array position, so combo order and output
			// array order must match.
			LoadOutputData(_selectedAlarmOutputIndex);

			treeViewAlarmOutputs.Nodes.Clear();
			int numAlarms = cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput.Length;
			for (int index = 0; index < numAlarms; index++)
			{
				// Outputs without a title are left out. Deleting an output blanks its title in
				// _newOutputs, so after SaveData it disappears from this list.
				if (!string.IsNullOrEmpty(cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput[index].Title))
				{
					string nodeName = Convert.ToString(cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput[index].Id);
					TreeNode treeNode = treeViewAlarmOutputs.Nodes.Add(nodeName, cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput[index].Title);
					treeNode.ContextMenuStrip = contextMenuStripAlarmOutputs;
				}
			}
			#endregion
		}

		/// <summary>
		/// Shows input slot selectedInput in the editor. It does nothing when the caps have no IO
		/// input section, and an empty IVServerId slot resets the editor to defaults. For a filled
		/// slot it also writes back a fresh ConditionID and sets the processor id if it is missing.
		/// selectedInput must be a valid index into both IVServerId and the title array.
		/// </summary>
		private void LoadInputData(int selectedInput)
		{
			SvrStateCamera cameraState = _cameraData.SvrStateCamera;
			if (cameraState.JsonCameraCaps.IO == null)
			{
				return;
			}
			if (cameraState.JsonCameraCaps.IO.IO_Input == null)
			{
				return;
			}
			if(cameraDriverSettings == null)
			{
				cameraDriverSettings = _deviceState.Driver.GetCameraDataByChannelId(_cameraData.ChannelId).CameraDriverSettings;
			}
			if (cameraDriverSettings.CameraAlarmInputs == null)
			{
				CreateCameraAlarmInputs();
			}

			if (cameraState.CameraAlarmInputSettings.IVServerId[selectedInput] == null)
			{
				AlarmInputsSetDefaults();
				return;
			}

			textBoxOnCameraInputTitle.Text = cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput[selectedInput].Title;
			// Setting Text on a DropDownList combo selects the item with matching text, so the
			// input number selection follows the slot's id.
			comboBoxInputNumber.Text = Convert.ToString(cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput[selectedInput].Id);
			// Supervision holds the sensor type index as text; for example "1" selects the second
			// enum name.
			comboBoxSensorType.SelectedIndex = Convert.ToInt32(cameraState.CameraAlarmInputSettings.IVServerId[selectedInput].Supervision);
			// The value this slot already holds counts as taken when the next id is computed.
			cameraState.CameraAlarmInputSettings.IVServerId[selectedInput].ConditionID = Convert.ToString(GetNextAvailableConditionId());
			if (cameraState.CameraAlarmInputSettings.IVServerId[selectedInput].ProcessorId == null)
				cameraState.CameraAlarmInputSettings.IVServerId[selectedInput].ProcessorId = StringConstants.ProcessorIdForAlarmInputs; // Fixed this to 30, shouldn't be changed.
			// A missing TzId shows schedule 1; otherwise the stored text is parsed as the schedule
			// id.
			if (cameraState.CameraAlarmInputSettings.IVServerId[selectedInput].TzId == null)
			{
				comboBoxSchedule.SelectedValue = 1;
			}
			else
			{
				comboBoxSchedule.SelectedValue = Convert.ToInt32(cameraState.CameraAlarmInputSettings.IVServerId[selectedInput].TzId);
			}
			// Trigger flags are stored as "1" or "0"; any other value shows unchecked.
			if (cameraState.CameraAlarmInputSettings.IVServerId[selectedInput].TriggerEvent == "1")
				checkBoxTriggerEventRecording.Checked = true;
			else
				checkBoxTriggerEventRecording.Checked = false;

			if (cameraState.CameraAlarmInputSettings.IVServerId[selectedInput].TriggerAlarm == "1")
				checkBoxTriggerAlarm.Checked = true;
			else
				checkBoxTriggerAlarm.Checked = false;

		}

		/// <summary>
		/// Get the next conditionId to be save in driver
		/// </summary>
		/// <returns></returns>
		private int GetNextAvailableConditionId()
		{
			// Returns the smallest positive integer not used as a ConditionID by a non-null
			// IVServerId slot. The ids are sorted and walked with a counter starting at 1, and the
			// first id that differs from the counter marks the gap. For example, {1,2,4} gives 3,
			// {2,3} gives 1, {1,2,3} gives 4 and no ids gives 1. Each ConditionID must parse as an
			// integer.
			SvrStateCamera cameraState = _cameraData.SvrStateCamera;
			_listConditionId = new List<int>();
			for (int index = 0; index < cameraState.CameraAlarmInputSettings.IVServerId.Length; index++)
			{
				if ((cameraState.CameraAlarmInputSettings.IVServerId[index] != null) && (cameraState.CameraAlarmInputSettings.IVServerId[index].ConditionID != null))
					_listConditionId.Add(Convert.ToInt32(cameraState.CameraAlarmInputSettings.IVServerId[index].ConditionID));
			}

			int nextAvailableId = 1;
			if (_listConditionId.Count == 0)
			{
				return nextAvailableId;
			}
			else
			{
				_listConditionId.Sort();
				foreach (var conditionId in _listConditionId)
				{
					if (conditionId != nextAvailableId)
					{
						return nextAvailableId;
					}
					nextAvailableId++;
				}
			}
			return nextAvailableId;
		}

		private void LoadOutputData(int selectedOutput)
		{
			// Shows output slot selectedOutput from the driver array, then overwrites the editors
			// with the staged triple at the same position when one exists, so unsaved staged edits
			// win over stored values.
			if (cameraDriverSettings == null)
			{
				cameraDriverSettings = _deviceState.Driver.GetCameraDataByChannelId(_cameraData.ChannelId).CameraDriverSettings;
			}
			if (cameraDriverSettings.CameraAlarmsOutputs == null)
			{
				CreateCameraAlarmOutputs();
			}

			if ((cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput != null) && (cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput[selectedOutput] != null))
			{
				comboBoxOutputNumber.Text = Convert.ToString(cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput[selectedOutput].Id);
				textBoxOnCameraOutputTitle.Text = cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput[selectedOutput].Title;
				// The designer limits the duration control to 0 through 32; a stored duration
				// outside that range makes the Value setter throw ArgumentOutOfRangeException.
				numericOutputDuration.Value = cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput[selectedOutput].Duration;
			}

			//save the changes in the saved list
			_selectedAlarmOutputIndex = selectedOutput;
			// Output number taken as position + 1, matching ids that CreateCameraAlarmOutputs sets
			// to index + 1.
			_selectedAlarmOutputValue = selectedOutput + 1;
			if (_newOutputs.Count == 0) return;
			// Positions beyond the staged list keep the driver values just shown.
			if (_newOutputs.Count <= selectedOutput) return;

			comboBoxOutputNumber.Text = _newOutputs[selectedOutput][0];
			textBoxOnCameraOutputTitle.Text = _newOutputs[selectedOutput][1];
			numericOutputDuration.Value = Convert.ToDecimal(_newOutputs[selectedOutput][2]);

		}

		/// <summary>
		/// Builds one blank output for each entry in comboBoxOutputNumber, with ids 1 to count,
		/// empty titles and zero duration. For example, a combo bound to 1 and 2 yields ids 1 and 2
		/// at indexes 0 and 1. The ids always count from 1, whatever values the combo holds.
		/// cameraDriverSettings must already be set.
		/// </summary>
		private void CreateCameraAlarmOutputs()
		{
			int count = comboBoxOutputNumber.Items.Count;
			cameraDriverSettings.CameraAlarmsOutputs = new CameraAlarmsOutputs();
			cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput = new CameraAlarmsOutput[count];
			for (int index = 0; index < count; index++)
			{
				cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput[index] = new CameraAlarmsOutput();
				cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput[index].Id = index + 1;
				cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput[index].Title = string.Empty;
				cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput[index].Duration = 0;
			}
		}

		/// <summary>
		/// Same as for outputs: one blank input for each comboBoxInputNumber entry, ids index + 1
		/// and empty titles; cameraDriverSettings must already be set.
		/// </summary>
		private void CreateCameraAlarmInputs()
		{
			int count = comboBoxInputNumber.Items.Count;
			cameraDriverSettings.CameraAlarmInputs = new CameraAlarmInputs();
			cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput = new CameraAlarmInput[count];
			for (int index = 0; index < count; index++)
			{
				cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput[index] = new CameraAlarmInput();
				cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput[index].Id = index + 1;
				cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput[index].Title = string.Empty;
			}
		}

		/// <summary>
		/// Returns true and marks the given control with an error when text is already in
		/// listAlarmTitle. Callers leave the edited alarm out of the list, so keeping an alarm's
		/// own title passes.
		/// </summary>
		private bool IsAlarmTitleExists(int index, List<string> listAlarmTitle,Control textBoxAlarmTitle, string text)
		{
			//retValue = true, if alarm Title Already Exists, else retValue = false
			if (listAlarmTitle.Contains(text))
			{
				errorProvider.SetError(textBoxAlarmTitle, "Title already exists");
				return true;
			}
			return false;
		}

		#region update  on-camera alarm page 
		/// <summary>
		/// update alarm input page 
		/// </summary>
		private void BindInputdata(SvrStateCamera _cameraState, dynamic caps, bool defaultSettings)
		{
			// With no IO section or no IO input section, both input group boxes are disabled.
			// Otherwise comboBoxInputNumber is filled from the min, max and step strings under
			// caps.IO.IO_Input.Manual, and the input editor group is enabled.
			dynamic _IO = caps.IO;
			List<int> listInput = new List<int>();
			if (_IO == null)
			{
				groupBoxOn_CameraInputs.Enabled = false;
				groupBoxInputs.Enabled = false;
				return;
			} 
			
			if (_IO.IO_Input != null)
			{
				groupBoxOn_CameraInputs.Enabled = true;
				int inputType = int.Parse(caps.IO.IO_Input.Manual.min.Value);
				int max = int.Parse(caps.IO.IO_Input.Manual.max.Value);
				int step = int.Parse(caps.IO.IO_Input.Manual.step.Value);
				// The loop runs while i is below max + step. For example, min 1, max 4 and step 1
				// give 1,2,3,4, and min 0, max 6 and step 2 give 0,2,4,6. Step must be positive
				// for the loop to end.
				for (int i = inputType; i < (max + step); i = i + step)
				{
					listInput.Add(i);
				}
				BindingSource source = new BindingSource();
				source.DataSource = listInput;
				comboBoxInputNumber.DataSource = source;
				comboBoxInputNumber.EndUpdate();
			}
			else
			{
				groupBoxOn_CameraInputs.Enabled = false;
				groupBoxInputs.Enabled = false;
				return;
			}

		}

		/// <summary>
		/// update alarm output page 
		/// </summary>
		private void BindOutputdata(SvrStateCamera _cameraState, dynamic caps, bool defaultSettings)
		{
			// Same pattern for outputs; when IO is present but has no output section, only the
			// output editor group is disabled.
			dynamic _IO = caps.IO;
			List<int> listOutput = new List<int>();
			if (_IO == null) { 
				groupBoxOn_CameraOutputs.Enabled = false;
				groupBoxOutputs.Enabled = false;
				return;
			} 
			
			if (_IO.IO_Output != null)
			{
				groupBoxOn_CameraOutputs.Enabled = true;
				int outpuType = int.Parse(caps.IO.IO_Output.Manual.min.Value);
				int max = int.Parse(caps.IO.IO_Output.Manual.max.Value);
				int step = int.Parse(caps.IO.IO_Output.Manual.step.Value);
				for (int i = outpuType; i < (max + step); i = i + step)
				{
					listOutput.Add(i);
				}
				BindingSource source = new BindingSource();
				source.DataSource = listOutput;
				comboBoxOutputNumber.DataSource = source;
				comboBoxOutputNumber.EndUpdate();
			}
			else
			{
				groupBoxOn_CameraOutputs.Enabled = false;
				return;
			}

		}
		#endregion

		/// <summary>
		/// Commits the page. Staged output triples are written by position into the driver's output
		/// array, so that array must have at least as many entries as _newOutputs. The editor's
		/// input values then go into each titled slot whose IVServerId InputNumber matches the
		/// selected input number. Inputs are left alone when the caps have no IO input section or
		/// any input array is missing.
		/// </summary>
		public void SaveData()
		{
			SvrStateCamera cameraState = _cameraData.SvrStateCamera;
			if (cameraState.JsonCameraCaps.IO == null)
			{
				return;
			}
			if ((cameraState.JsonCameraCaps.IO.IO_Output != null) && (_newOutputs.Count != 0))
			{
				for (int index = 0; index < _newOutputs.Count; index++)
				{
					// Id, title and duration are parsed back from the staged strings; a deleted
					// output is saved with an empty title and duration 0.
					cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput[index].Id = Convert.ToInt32(_newOutputs[index][0]);
					cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput[index].Title = _newOutputs[index][1];
					cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput[index].Duration = Convert.ToInt32(_newOutputs[index][2]);
				}
			}
			
			if (cameraState.JsonCameraCaps.IO.IO_Input == null)
			{
				return;
			}
			if (cameraState == null) return;
			if (cameraState.CameraAlarmInputSettings == null) return;
			if (cameraState.CameraAlarmInputSettings.IVServerId == null) return;

			if (cameraDriverSettings == null) return;
			if (cameraDriverSettings.CameraAlarmInputs == null) return;
			if (cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput == null) return;
			if (cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput.Length == 0) return;

			int noOfAlarms = cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput.Length;
			for (int index = 0; index < noOfAlarms; index++)
			{
				if (!string.IsNullOrEmpty(cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput[index].Title) && (cameraState.CameraAlarmInputSettings.IVServerId[index] != null) && (cameraState.CameraAlarmInputSettings.IVServerId[index].InputNumber == comboBoxInputNumber.Text))
				{
					if (cameraState.CameraAlarmInputSettings.IVServerId[index].ProcessorId == null)
						cameraState.CameraAlarmInputSettings.IVServerId[index].ProcessorId = StringConstants.ProcessorIdForAlarmInputs; // Fixed this to 30, shouldn't be changed.
					// The condition id is computed again at save time from the current slots.
					cameraState.CameraAlarmInputSettings.IVServerId[index].ConditionID = Convert.ToString(GetNextAvailableConditionId());
					cameraState.CameraAlarmInputSettings.IVServerId[index].Supervision = comboBoxSensorType.SelectedIndex.ToString();
					cameraState.CameraAlarmInputSettings.IVServerId[index].TzId = Convert.ToString(comboBoxSchedule.SelectedValue);
					cameraState.CameraAlarmInputSettings.IVServerId[index].TriggerAlarm = (checkBoxTriggerAlarm.Checked ? "1" : "0");
					cameraState.CameraAlarmInputSettings.IVServerId[index].TriggerEvent = (checkBoxTriggerEventRecording.Checked ? "1" : "0");
					cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput[index].Title = textBoxOnCameraInputTitle.Text;
				}
			}
		}

		/// <summary>
		/// Writes the editor into IVServerId slot value and creates the slot if it is empty; the
		/// processor id and ConditionID are set again each time. The title is copied only when the
		/// editor has text and the stored title is empty, so an existing title is not renamed here.
		/// InputNumber is not set by this method.
		/// </summary>
		private void SaveInputData(int value)
		{
			SvrStateCamera cameraState = _cameraData.SvrStateCamera;
			if (cameraState.CameraAlarmInputSettings.IVServerId[value] == null)
			{
				cameraState.CameraAlarmInputSettings.IVServerId[value] = new IVServerId();
			}
			cameraState.CameraAlarmInputSettings.IVServerId[value].ProcessorId = StringConstants.ProcessorIdForAlarmInputs; // Fixed this to 30, shouldn't be changed.
			cameraState.CameraAlarmInputSettings.IVServerId[value].ConditionID = Convert.ToString(GetNextAvailableConditionId());
			cameraState.CameraAlarmInputSettings.IVServerId[value].Supervision = comboBoxSensorType.SelectedIndex.ToString();
			cameraState.CameraAlarmInputSettings.IVServerId[value].TzId = Convert.ToString(comboBoxSchedule.SelectedValue);
			cameraState.CameraAlarmInputSettings.IVServerId[value].TriggerAlarm = (checkBoxTriggerAlarm.Checked ? "1" : "0");
			cameraState.CameraAlarmInputSettings.IVServerId[value].TriggerEvent = (checkBoxTriggerEventRecording.Checked ? "1" : "0");

			if (string.IsNullOrEmpty(textBoxOnCameraInputTitle.Text))
				return;
			if (string.IsNullOrEmpty(cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput[value].Title))
			{
				cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput[value].Title = textBoxOnCameraInputTitle.Text;
			}
		}

		/// <summary>
		/// Stages the editor as an [output number, title, duration] triple, matched by output
		/// number text rather than position. For example, with ["2","Old","0"] staged, the editor
		/// values 2, Door, 5 turn that entry into ["2","Door","5"], while output 3 with no staged
		/// entry 3 is appended at the end.
		/// </summary>
		private void SaveOutputData(int selectedOutputIndex, int selectedinputValue)
		{
			List<string> alarmOutput = new List<string>();
			alarmOutput.Add(Convert.ToString(selectedinputValue));
			alarmOutput.Add(textBoxOnCameraOutputTitle.Text);
			alarmOutput.Add(Convert.ToString(numericOutputDuration.Value));

			if (_newOutputs.Count != 0)
			{
				bool found = false;
				for (int index = 0; index < _newOutputs.Count; index++)
				{
					// An entry whose id equals this output number gets its title and duration
					// replaced. A new entry is added when no entry has this output number.
					if (_newOutputs[index][0] == alarmOutput[0])
					{
						found = true;
						if ((_newOutputs[index][1] != alarmOutput[1]) || (_newOutputs[index][2] != alarmOutput[2]))
						{
							_newOutputs[index][1] = alarmOutput[1];
							_newOutputs[index][2] = alarmOutput[2];
						}
					}
				}
				if (!found)
					_newOutputs.Add(alarmOutput);
			}
			else
			{
				_newOutputs.Add(alarmOutput);
			}

		}

		#region Events

		/// <summary>
		/// Replaces the camera's output command with one for the combo's output number and
		/// DurationMs 0, then hands the camera data to the AlarmOutputActivated handlers.
		/// </summary>
		private void toolStripMenuItemActivate_Click(object sender, EventArgs e)
		{
			SvrStateCamera cameraState = _cameraData.SvrStateCamera;
			cameraState.CameraAlarmOutputSettings = new SvrStateCameraAlarmOutput();
			cameraState.CameraAlarmOutputSettings.ChannelID = Convert.ToString(_cameraData.ChannelId);
			cameraState.CameraAlarmOutputSettings.DurationMs = 0;
			cameraState.CameraAlarmOutputSettings.OutputID = comboBoxOutputNumber.Text;
			AlarmOutputActivated(_cameraData);
		}

		private void toolStripMenuItemPulse_Click(object sender, EventArgs e)
		{
			// A pulse needs a nonzero duration. The seconds in the editor become milliseconds, so
			// 5 becomes 5000.
			if (numericOutputDuration.Value == 0)
			{
				MessageBox.Show("Please enter the Duration to activate pulse", "Notification", MessageBoxButtons.OK);
				return;
			}
			SvrStateCamera cameraState = _cameraData.SvrStateCamera;
			cameraState.CameraAlarmOutputSettings = new SvrStateCameraAlarmOutput();
			cameraState.CameraAlarmOutputSettings.DurationMs = Convert.ToInt32(numericOutputDuration.Value);
			cameraState.CameraAlarmOutputSettings.DurationMs = cameraState.CameraAlarmOutputSettings.DurationMs * 1000;
			cameraState.CameraAlarmOutputSettings.ChannelID = Convert.ToString(_cameraData.ChannelId);
			cameraState.CameraAlarmOutputSettings.OutputID = comboBoxOutputNumber.Text;
			AlarmOutputActivated(_cameraData);
		}

		/// <summary>
		/// Builds a new command object with only the channel and output id set and passes it to the
		/// AlarmOutputDeactivated handlers.
		/// </summary>
		private void toolStripMenuItemDeactivate_Click(object sender, EventArgs e)
		{
			SvrStateCamera cameraState = _cameraData.SvrStateCamera;
			cameraState.CameraAlarmOutputSettings = new SvrStateCameraAlarmOutput();
			cameraState.CameraAlarmOutputSettings.ChannelID = Convert.ToString(_cameraData.ChannelId);
			cameraState.CameraAlarmOutputSettings.OutputID = comboBoxOutputNumber.Text;
			AlarmOutputDeactivated(_cameraData);
		}

		/// <summary>
		/// Before switching, the editor is saved into the previously selected slot if it has a
		/// title; then the new slot is loaded. Clearing errorProvider removes marks left by earlier
		/// validation.
		/// </summary>
		private void comboBoxInputNumber_SelectionChangeCommitted(Object sender, EventArgs e)
		{
			errorProvider.Clear();
			if (!string.IsNullOrEmpty(textBoxOnCameraInputTitle.Text))
			{
				SaveInputData(_selectedAlarmInput);
			}
			_selectedAlarmInput = comboBoxInputNumber.SelectedIndex;
			LoadInputData(_selectedAlarmInput);
		}

		/// <summary>
		/// Switching outputs does not stage the editor, so edits to the previous output are kept
		/// only if Add Output was pressed.
		/// </summary>
		private void comboBoxOutputNumber_SelectionChangeCommitted(Object sender, EventArgs e)
		{
			errorProvider.Clear();
			_selectedAlarmOutputIndex = comboBoxOutputNumber.SelectedIndex;
			_selectedAlarmOutputValue = Convert.ToInt32(comboBoxOutputNumber.SelectedValue);
			LoadOutputData(_selectedAlarmOutputIndex);
		}

		/// <summary>
		/// Checks the title for emptiness, allowed characters and length. It then writes the slot
		/// settings and title for the selected input. Last, it either renames the node that already
		/// carries this input number or adds a new node.
		/// </summary>
		private void buttonAddInput_Click(Object sender, EventArgs e)
		{
			errorProvider.Clear();
			int selectedInput = comboBoxInputNumber.SelectedIndex;
			if(string.IsNullOrEmpty(textBoxOnCameraInputTitle.Text))
			{
				errorProvider.SetError(textBoxOnCameraInputTitle, "Please provide the alarm title");
			    return;			
			}
			if (!DataValidation.IsValidAlphaNumericOrWhitespace(textBoxOnCameraInputTitle.Text))
			{					
				errorProvider.SetError(textBoxOnCameraInputTitle, CoordinatorText.GetText(TextId.CommonErrorMessageOnlyAlphaNumericsAllowed));
				return;
			}
			if (!DataValidation.IsValidLength(textBoxOnCameraInputTitle.Text))
			{			
				errorProvider.SetError(textBoxOnCameraInputTitle,"Maximum 32 characters allowed.");
				return;
			}
			if (cameraDriverSettings == null)
			{
				cameraDriverSettings = _deviceState.Driver.GetCameraDataByChannelId(_cameraData.ChannelId).CameraDriverSettings;
			}
			if (cameraDriverSettings.CameraAlarmInputs == null)
			{
				CreateCameraAlarmInputs();
			}
			// Collects the titles of the other listed inputs for the duplicate check; the node for
			// the selected slot's id is left out, so keeping the same title is allowed.
			List<string> listAlarmInputTitle = new List<string>();
			
			int count = treeViewAlarmInputs.Nodes.Count;
			TreeNodeCollection allNodes = treeViewAlarmInputs.Nodes;
			foreach (TreeNode node in allNodes)
			{
				if (node.Name != Convert.ToString(cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput[selectedInput].Id))
					listAlarmInputTitle.Add(node.Text);
			}

			#region AlarmInput
			SvrStateCamera cameraState = _cameraData.SvrStateCamera;
				// A new IVServerId replaces any existing entry in this slot, so fields not set
				// below start from their defaults.
				cameraState.CameraAlarmInputSettings.IVServerId[selectedInput] = new IVServerId();
				if (cameraState.CameraAlarmInputSettings.IVServerId[selectedInput].ProcessorId == null)
					cameraState.CameraAlarmInputSettings.IVServerId[selectedInput].ProcessorId = StringConstants.ProcessorIdForAlarmInputs; // Fixed this to 30, shouldn't be changed.
				cameraState.CameraAlarmInputSettings.IVServerId[selectedInput].ConditionID = Convert.ToString(GetNextAvailableConditionId());
				cameraState.CameraAlarmInputSettings.IVServerId[selectedInput].InputNumber = comboBoxInputNumber.Text;
				cameraState.CameraAlarmInputSettings.IVServerId[selectedInput].TzId = Convert.ToString(comboBoxSchedule.SelectedValue);
				cameraState.CameraAlarmInputSettings.IVServerId[selectedInput].Supervision = Convert.ToString(comboBoxSensorType.SelectedIndex);
				cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput[selectedInput].Title = textBoxOnCameraInputTitle.Text;
                cameraState.CameraAlarmInputSettings.IVServerId[selectedInput].TriggerAlarm = (checkBoxTriggerAlarm.Checked ? "1" : "0");
                cameraState.CameraAlarmInputSettings.IVServerId[selectedInput].TriggerEvent = (checkBoxTriggerEventRecording.Checked ? "1" : "0");

				// Gathers every slot id. An id equal to the selected input number that also has a
				// node with that key means a listed input is being renamed.
				int totalTreeNode = cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput.Length;
				List<int> listExistingAlarmInputID = new List<int>();
				for(int i=0;i<totalTreeNode;i++)
				{
					listExistingAlarmInputID.Add(cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput[i].Id);
				}

				foreach (var eachAlarmInputID in listExistingAlarmInputID)
				{
					if((eachAlarmInputID == Convert.ToInt32(comboBoxInputNumber.Text))&&(treeViewAlarmInputs.Nodes.Count != 0)&&(treeViewAlarmInputs.Nodes.ContainsKey(comboBoxInputNumber.Text)))
					{
						TreeNodeCollection allNode = treeViewAlarmInputs.Nodes;
						foreach (TreeNode node in allNode)
						{
							if (node.Name == comboBoxInputNumber.Text)
							{
								if (IsAlarmTitleExists(selectedInput, listAlarmInputTitle, textBoxOnCameraInputTitle, textBoxOnCameraInputTitle.Text))
									return;
								node.Text = textBoxOnCameraInputTitle.Text;
								return;
							}
						}
					}
				}
				// No node carries this input number yet, so one is added.
				AddTreeNode(selectedInput, listAlarmInputTitle);
				#endregion
		}

		/// <summary>
		/// Adds a node keyed by the input number text with the slot's title, unless the title is
		/// empty or already used by another input; in those cases the title box is marked. The
		/// schedule check runs after the node step, so a missing schedule marks the schedule combo
		/// even when a node was added.
		/// </summary>
		protected void AddTreeNode(int index, List<string> listAlarmInputTitle)
		{
			if (!string.IsNullOrEmpty(cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput[index].Title))
			{
				if (IsAlarmTitleExists(index, listAlarmInputTitle, textBoxOnCameraInputTitle, textBoxOnCameraInputTitle.Text))
					return;
				TreeNode treeNode = treeViewAlarmInputs.Nodes.Add(comboBoxInputNumber.Text, Convert.ToString(cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput[index].Title));
				treeNode.ContextMenuStrip = contextMenuStripAlarmInputs;
			}
			else
			{
				errorProvider.SetError(textBoxOnCameraInputTitle, "Please provide the alarm title");
			}
			if (comboBoxSchedule.SelectedValue == null)
			{
				errorProvider.SetError(comboBoxSchedule, "Please select a valid Time Zone.");
				return;
			}
		}

		/// <summary>
		/// Checks the title the same way as the input path, then gathers ids and titles from the
		/// staged outputs. It either renames the node with this output number or adds a new node,
		/// and in both cases stages the editor through SaveOutputData.
		/// </summary>
		private void buttonAddOutput_Click(Object sender, EventArgs e)
		{
			errorProvider.Clear();
			int selectedOutput = comboBoxOutputNumber.SelectedIndex;
			if (string.IsNullOrEmpty(textBoxOnCameraOutputTitle.Text))
			{
				errorProvider.SetError(textBoxOnCameraOutputTitle, "Please provide the alarm title");
				return;
			}
			if (!DataValidation.IsValidAlphaNumericOrWhitespace(textBoxOnCameraOutputTitle.Text))
			{
				errorProvider.SetError(textBoxOnCameraOutputTitle, CoordinatorText.GetText(TextId.CommonErrorMessageOnlyAlphaNumericsAllowed));
                return;
			}
			if (!DataValidation.IsValidLength(textBoxOnCameraOutputTitle.Text))
			{
				errorProvider.SetError(textBoxOnCameraOutputTitle, "Maximum 32 characters allowed.");
				return;
			}
			List<string> listAlarmOutputTitle = new List<string>();
			List<int> listExistingAlarmOutputIDs = new List<int>();
			int alarmOutputNumber = Convert.ToInt32(comboBoxOutputNumber.Text);
			int count = _newOutputs.Count; ;
			for (int index = 0; index < count; index++)
			{
				listExistingAlarmOutputIDs.Add(Convert.ToInt32(_newOutputs[index][0]));
				// Needs a driver output entry at selectedOutput; titles staged under that entry's
				// id are left out of the duplicate check.
				if (_newOutputs[index][0] != Convert.ToString(cameraDriverSettings.CameraAlarmsOutputs.CameraAlarmsOutput[selectedOutput].Id))
					listAlarmOutputTitle.Add(_newOutputs[index][1]);
			}
			foreach (var eachAlarmInputID in listExistingAlarmOutputIDs)
			{
				if ((eachAlarmInputID == Convert.ToInt32(comboBoxOutputNumber.Text)) && (treeViewAlarmOutputs.Nodes.Count != 0) && (treeViewAlarmOutputs.Nodes.ContainsKey(comboBoxOutputNumber.Text)))
				{
					TreeNodeCollection allNodes = treeViewAlarmOutputs.Nodes;
					foreach (TreeNode node in allNodes)
					{
						if (node.Name == comboBoxOutputNumber.Text)
						{
							if (IsAlarmTitleExists(selectedOutput, listAlarmOutputTitle, textBoxOnCameraOutputTitle, textBoxOnCameraOutputTitle.Text))
								return;
							node.Text = textBoxOnCameraOutputTitle.Text;
							SaveOutputData(selectedOutput, alarmOutputNumber);
							return;
						}
					}
				}
			}
			// A new node is keyed by the output number text and its output is staged right away.
			if (!string.IsNullOrEmpty(textBoxOnCameraOutputTitle.Text) && DataValidation.IsValidAlphaNumericOrWhitespace(textBoxOnCameraOutputTitle.Text))
			{
				if (IsAlarmTitleExists(selectedOutput, listAlarmOutputTitle, textBoxOnCameraOutputTitle, textBoxOnCameraOutputTitle.Text))
					return;
				TreeNode treeNode = treeViewAlarmOutputs.Nodes.Add(comboBoxOutputNumber.Text, Convert.ToString(textBoxOnCameraOutputTitle.Text));
				treeNode.ContextMenuStrip = contextMenuStripAlarmOutputs;
				SaveOutputData(selectedOutput, alarmOutputNumber);
			}
			else
			{
				errorProvider.SetError(textBoxOnCameraOutputTitle, "Please provide the alarm title");
				return;
			}
		}

		/// <summary>
		/// Node names are slot ids, so the id minus one gives the array slot; for example node "3"
		/// loads slot 2. The editor is not saved before loading.
		/// </summary>
		private void treeViewAlarmInputs_Click(object sender, EventArgs e)
		{
			if (treeViewAlarmInputs.SelectedNode == null)
				return;
			_selectedAlarmInput = Convert.ToInt32(treeViewAlarmInputs.SelectedNode.Name) - 1;
			LoadInputData(_selectedAlarmInput);
		}

		/// <summary>
		/// Same id minus one mapping for outputs.
		/// </summary>
		private void treeViewAlarmOutputs_Click(object sender, EventArgs e)
		{
			if (treeViewAlarmOutputs.SelectedNode == null)
				return;
			_selectedAlarmOutputIndex = Convert.ToInt32(treeViewAlarmOutputs.SelectedNode.Name) - 1;
			LoadOutputData(_selectedAlarmOutputIndex);
		}

		/// <summary>
		/// Loads the slot when the selection changes, including keyboard navigation.
		/// </summary>
		private void treeViewAlarmInputs_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (treeViewAlarmInputs.SelectedNode == null)
				return;
			_selectedAlarmInput = Convert.ToInt32(treeViewAlarmInputs.SelectedNode.Name) - 1;
			LoadInputData(_selectedAlarmInput);
		}

		/// <summary>
		/// _selectedAlarmOutputIndex is set inside LoadOutputData.
		/// </summary>
		private void treeViewAlarmOutputs_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (treeViewAlarmOutputs.SelectedNode == null)
				return;
			int selectedIndex = Convert.ToInt32(treeViewAlarmOutputs.SelectedNode.Name) - 1;
			LoadOutputData(selectedIndex);
		}

		/// <summary>
		/// Matches slots by title equal to the selected node's text, removes the node and clears
		/// the IVServerId slot; the title in driver settings is kept. A cleared slot is skipped by
		/// SaveData and by the LoadData listing. When the deleted slot is the one selected in the
		/// combo, _selectedAlarmInput moves to the next slot if it is set, otherwise to the
		/// previous one, and to 0 when neither is set.
		/// </summary>
		private void toolStripMenuItemAlarmInputDelete_Click(Object sender, EventArgs e)
		{
			if (treeViewAlarmInputs.SelectedNode == null) 
				return;
			
			string nodeText = treeViewAlarmInputs.SelectedNode.Text;
			List<string> listAlarmInputTitle = new List<string>();
			int count = cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput.Length;
			SvrStateCamera cameraState = _cameraData.SvrStateCamera;  
			for (int index = 0; index < count; index++)
			{
				if (cameraDriverSettings.CameraAlarmInputs.CameraAlarmInput[index].Title == nodeText)
				{
					treeViewAlarmInputs.SelectedNode.Remove();
					cameraState.CameraAlarmInputSettings.IVServerId[index] = null;	
                    if (treeViewAlarmInputs.Nodes.Count == 0)
                    {
                        AlarmInputsSetDefaults();
                    }
					if (comboBoxInputNumber.SelectedIndex == index)
					{
						// The last slot has no next neighbour, so the search stops there; slot 0
						// returns without changing the selection.
						if (cameraState.CameraAlarmInputSettings.IVServerId.Length == index + 1)
                            break;
						if (index == 0)
							return;
						if (cameraState.CameraAlarmInputSettings.IVServerId[index+1] == null)
							_selectedAlarmInput = index - 1;
						else
							_selectedAlarmInput = index + 1;
						if ((cameraState.CameraAlarmInputSettings.IVServerId[index + 1] == null) && (cameraState.CameraAlarmInputSettings.IVServerId[index - 1] == null))
							_selectedAlarmInput = Convert.ToInt32("0");	
					}
				}
			}
		}

		/// <summary>
		/// Blanks every staged output whose title matches the node text, setting the title to empty
		/// and the duration to "0", instead of removing it. This keeps positions in _newOutputs
		/// aligned with the driver array, and SaveData writes the blank values.
		/// </summary>
		private void toolStripMenuItemAlarmOutputDelete_Click(Object sender, EventArgs e)
		{
			if(treeViewAlarmOutputs.SelectedNode == null)
				return;

			string nodeText = treeViewAlarmOutputs.SelectedNode.Text;

			if (_newOutputs.Count == 0)
				return;
			for (int index = 0; index < _newOutputs.Count; index++)
			{
				if (_newOutputs[index][1] == nodeText)
				{
					treeViewAlarmOutputs.SelectedNode.Remove();
					_newOutputs[index][1] = string.Empty;
					_newOutputs[index][2] = "0";
				
					// When no nodes remain, the editor is cleared.
					if (treeViewAlarmOutputs.Nodes.Count == 0)
					{
						AlarmOutputsSetDefaults();
					}
				}
			}
		}

		#endregion Events

		#region Events

		/// <summary>
		/// Raised after CameraAlarmOutputSettings is set for Activate (duration 0) or Pulse
		/// (duration in milliseconds).
		/// </summary>
		public event CameraDataHandler AlarmOutputActivated;

		/// <summary>
		/// Raises the event only when a handler is attached.
		/// </summary>
		private void FireAlarmOutputActivated(CameraData cameraData)
		{
			if (AlarmOutputActivated != null)
			{
				AlarmOutputActivated(cameraData);
			}
		}

		/// <summary>
		/// Raised by Deactivate with only the channel and output id set.
		/// </summary>
		public event CameraDataHandler AlarmOutputDeactivated;

		private void FireAlarmOutputDeactivated(CameraData cameraData)
		{
			if (AlarmOutputDeactivated != null)
			{
				AlarmOutputDeactivated(cameraData);
			}
		}

		#endregion
	}
}
